/*
 * Builds a monthly Excel workbook for a chosen base year, either opened as a preview or saved to a
 * path the user picks. On load, the window asks the service for the years that can be output,
 * fills the year dictionary, and selects the first year. Both buttons call outputGraph. It copies
 * the template into a temporary directory, reads branch names from the input sheet, requests data
 * for those branches and the selected year, and writes four blocks through setInputData. It then
 * saves and recalculates the copy, previews it or copies it out, and deletes the temporary
 * directory. A failed service call shows an error and closes the window, and callers detect this
 * through a null result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_USER;
using Microsoft.Win32;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_030_GetujiExcelOutput.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_030_GetujiExcelOutput : KXamRibbonWindow
    {
        #region Constants

        /// <summary>
        /// 支店数
        /// </summary>
        public const int SHITEN_COUNT = 11;

        /// <summary>
        /// データの出力対象年度の数
        /// </summary>
        public const int NENDO_COUNT = 5;

        /// <summary>
        /// グラフ出力項目列
        /// </summary>
        private enum GRAPH_COL
        {
            /// <summary>
            /// データ出力の１回め
            /// </summary>
            NO1 = 1,
            /// <summary>
            /// データ出力の２回目
            /// </summary>
            NO2 = 16
        }

        /// <summary>
        /// グラフ出力項目行
        /// </summary>
        private enum GRAPH_ROW
        {
            /// <summary>
            /// データ出力の１回め
            /// </summary>
            NO1 = 18,
            /// <summary>
            /// データ出力の２回目
            /// </summary>
            NO2 = 53,
            /// <summary>
            /// データ出力の３回目
            /// </summary>
            NO3 = 74
        }

        /// <summary>
        /// Excel出力項目
        /// </summary>
        private enum OUTPUT_ITEM
        {
            /// <summary>
            /// 初期値
            /// </summary>
            SYOKADAKA,
            /// <summary>
            /// 工事高
            /// </summary>
            KOJIDAKA,
            /// <summary>
            /// 非常駐初期値
            /// </summary>
            HIJOCHU_SYOKADAKA,
            /// <summary>
            /// 非常駐担当原場
            /// </summary>
            HIJOCHU_TANTOGENBASU
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 年度:リスト
        /// </summary>
        public Dictionary<int, string> nendoList
        {
            // Keys are years and values are display text such as 2024 → "2024年度". The loaded
            // handler fills it before setting DataContext, so the binding sees the filled
            // dictionary.
            get;
            set;
        }

        #endregion

        #region Constructor

        public C160_030_GetujiExcelOutput()
        {
            InitializeComponent();
        }

        #endregion

        #region Window Text Set

        /// <summary>
        /// 画面全ての文言設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_C180_010;

            //state 区分選択テキストラベル
            this.kijunNendoSelectLbl.Content = Resource.Display.TXT_KIJUN_NENDO_SELECT;
            //state プレビューボタン
            this.previewBtn.Content = Resource.Display.BTN_PREVIEW;
            //state Excel出力ボタン
            this.outputBtn.Content = Resource.Display.BTN_EXCEL_OUTPUT;
        }

        #endregion

        #region events

        /// <summary>
        /// Excel出力画面Load時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void C180_010_Loaded(object sender, RoutedEventArgs e)
        {
            // A null result means getGeppoOutputNendoList has already shown an error and closed
            // the window, so nothing else may touch the controls.
            var geppoOutputNendoList = await getGeppoOutputNendoList();
            if (geppoOutputNendoList == null)
            {
                return;
            }
            this.nendoList = new Dictionary<int, string>();
            foreach (var geppoOutputNendo in geppoOutputNendoList)
            {
                // Dictionary.Add throws on a repeated key, so the service list must contain each
                // YEAR only once.
                this.nendoList.Add(geppoOutputNendo.YEAR, string.Format("{0}年度", geppoOutputNendo.YEAR));
            }
            // Selecting index 0 gives kijunNendoCmb a value, which outputGraph and setInputData
            // later cast to int.
            if (this.nendoList.Count > 0)
            {
                //state 初期選択状態が一番上一番上の選択
                this.kijunNendoCmb.SelectedIndex = 0;
            }
            else
            {
                // With no years there is nothing to select, so both output paths are disabled
                // rather than left to cast an empty SelectedValue.
                this.previewBtn.IsEnabled = false;
                this.outputBtn.IsEnabled = false;
            }
            // DataContext is assigned last so the binding reads the completed nendoList.
            this.DataContext = this;
        }

        /// <summary>
        /// プレビューボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void previewBtn_Click(object sender, RoutedEventArgs e)
        {
            // true skips the save dialog and opens the generated copy instead.
            await outputGraph(true);
        }

        /// <summary>
        /// Excel出力ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void outputBtn_Click(object sender, RoutedEventArgs e)
        {
            await outputGraph(false);
        }

        #endregion

        /// <summary>
        /// Excel出力対象年度リスト取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOGeppo>> getGeppoOutputNendoList()
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "C010_ProjectBuken.svc/ReadGeppoOutputNendoList", "getGeppoOutputNendoList");

            var status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status text is not a member name of the enum. Only an NG
            // status or a missing payload is handled as a failure here.
            if ((ServiceStatusConstant.C010_GEPPO_OUTPUT_NENDO)Enum.Parse(typeof(ServiceStatusConstant.C010_GEPPO_OUTPUT_NENDO), status) == ServiceStatusConstant.C010_GEPPO_OUTPUT_NENDO.NG
                || ServiceUtility.GetResponseObject<IEnumerable<UdtIOGeppo>>(response) == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Closing the window and returning null lets the loaded handler stop before
                // filling the year list.
                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOGeppo>>(response);
        }

        /// <summary>
        /// Excel出力対象データ取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOGeppo>> getGeppoExcelOutputList(WsOutputGeppoGraph wsConditions)
        {
            var client = EsHttpClient.Instance;
            // The conditions carry the base year and the branch names read from the template, so
            // the service returns data for only those branches.
            var response = await client.SendRequestAsync<WsOutputGeppoGraph>(this, "C010_ProjectBuken.svc/ReadGeppoOutputGraphList", wsConditions, "getGeppoExcelOutputList");

            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C010_GEPPO_OUTPUT_GRAPH)Enum.Parse(typeof(ServiceStatusConstant.C010_GEPPO_OUTPUT_GRAPH), status) == ServiceStatusConstant.C010_GEPPO_OUTPUT_GRAPH.NG
                || ServiceUtility.GetResponseObject<IEnumerable<UdtIOGeppo>>(response) == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC010_012, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // outputGraph sees the null result, closes the workbook without saving and removes
                // its temporary copy.
                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOGeppo>>(response);
        }

        /// <summary>
        /// グラフ出力画面での出力処理を行う
        /// </summary>
        /// <param name="previewFlg"></param>
        /// <returns></returns>
        private async Task<bool> outputGraph(bool previewFlg)
        {
            var fileName         = Resource.Files.FILE_GETSUJI_GRAPH;
            // The template is resolved from the entry assembly's directory plus the TEMPLATE_PATH
            // setting, so it does not depend on the current working directory.
            var template         = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Settings.Default.TEMPLATE_PATH, fileName);

            if (!File.Exists(template))
            {
                MessageBox.Show(Resource.Message.EZ999_009, Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter   = "EXCELファイル (*.xlsx)|*.xlsx";
            sfd.FileName = fileName;

            //プレビューは非選択
            if ((!previewFlg && sfd.ShowDialog() == true) || (previewFlg))
            {
                JalvoRia.ExcelCreator.Xlsx.XlsxCreator excel;
                DirectoryInfo tmp;
                FileInfo fi_template;
                FileInfo fi;

                excel = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();

                //一時ディレクトリの作成
                tmp = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();

                //テンプレートの複製
                fi_template = new System.IO.FileInfo(template);
                fi = new System.IO.FileInfo(System.IO.Path.Combine(tmp.FullName, fileName));
                fi_template.CopyTo(fi.FullName);

                excel.OpenBook(fi.FullName, string.Empty);
                // Every later Pos read or write goes to the sheet selected here by name.
                excel.SheetNo = excel.SheetNo2(Resource.Files.SHEET_GETSUJI_GRAPH_INPUT);

                //支店名を取得
                List<UdtMstShiten> shitenList = new List<UdtMstShiten>();
                UdtMstShiten tmpShiten;

                int col = (int)GRAPH_COL.NO1;
                int rowNo = (int)GRAPH_ROW.NO1;

                // Reads eleven branch names from column 1, rows 18 to 28 (18 + SHITEN_COUNT = 29,
                // exclusive). These are the same cells setInputData later matches against
                // SHITEN_NM.
                for (int ix = rowNo; ix < rowNo + SHITEN_COUNT; ix++)
                {
                    tmpShiten = new UdtMstShiten();
                    tmpShiten.SHITEN_NM = excel.Pos(col, ix).Value.ToString();
                    shitenList.Add(tmpShiten);
                }

                WsOutputGeppoGraph wsConditions = new WsOutputGeppoGraph();
                // The selected combo value is used directly as the integer base year.
                wsConditions.KijunNendo = (int)this.kijunNendoCmb.SelectedValue;
                wsConditions.UdtShitenConditions = shitenList;

                IEnumerable<UdtIOGeppo> geppoGraphData = (await getGeppoExcelOutputList(wsConditions));

                // The service failure has already been reported, so the book is closed unsaved and
                // the temporary directory is removed before returning.
                if (geppoGraphData == null)
                {
                    excel.CloseBook(false);
                    this.deleteDirectory(fi.Directory);
                    return false;
                }

                // The wait cursor covers writing, saving and recalculation, and is cleared only
                // after ExcelUtility.RecalcExcelFile returns.
                Mouse.OverrideCursor = Cursors.Wait;
                // The four blocks sit at disjoint anchors, so their order does not matter. Each
                // spans 16 rows and 13 columns: (1,18), (1,53), (16,53) and (1,74).
                this.setInputData(excel, geppoGraphData, OUTPUT_ITEM.SYOKADAKA);
                this.setInputData(excel, geppoGraphData, OUTPUT_ITEM.KOJIDAKA);
                this.setInputData(excel, geppoGraphData, OUTPUT_ITEM.HIJOCHU_SYOKADAKA);
                this.setInputData(excel, geppoGraphData, OUTPUT_ITEM.HIJOCHU_TANTOGENBASU);

                // The book is flagged to recalculate fully when opened, saved, and then
                // recalculated on disk so formulas reflect the written values.
                excel.FullCalcOnLoad = true;

                excel.CloseBook(true);

                // Xlsx ファイルを再計算する
                ExcelUtility.RecalcExcelFile( fi );

                Mouse.OverrideCursor = null;

                if (previewFlg)
                {
                    //プレビューの場合
                    ExcelSave.PreviewExcel(fi.FullName);
                }
                else
                {
                    //保存
                    fi.CopyTo(sfd.FileName, true);
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IZ999_004, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.None);
                }

                // Runs for both preview and save, removing the temporary workbook copy and its
                // directory.
                this.deleteDirectory(fi.Directory);
            }
            // Also returned when the save dialog was cancelled. Both click handlers ignore the
            // result.
            return true;
        }

        /// <summary>
        /// グラフ表示可能順序に則ってデータを設定する
        /// </summary>
        /// <param name="excel"></param>
        /// <param name="geppoGraphDataList"></param>
        /// <param name="outputItem"></param>
        private void setInputData(JalvoRia.ExcelCreator.Xlsx.XlsxCreator excel, IEnumerable<UdtIOGeppo> geppoGraphDataList, OUTPUT_ITEM outputItem)
        {
            int col = 0;
            //初期値のため
            int row = 0;
            // Each item picks its block anchor. The column holds branch and year labels, and the
            // twelve cells to its right hold months.
            switch (outputItem)
            {
                case OUTPUT_ITEM.SYOKADAKA:
                    col = (int)GRAPH_COL.NO1;
                    row = (int)GRAPH_ROW.NO1;
                    break;
                case OUTPUT_ITEM.KOJIDAKA:
                    col = (int)GRAPH_COL.NO1;
                    row = (int)GRAPH_ROW.NO2;
                    break;
                case OUTPUT_ITEM.HIJOCHU_SYOKADAKA:
                    col = (int)GRAPH_COL.NO2;
                    row = (int)GRAPH_ROW.NO2;
                    break;
                case OUTPUT_ITEM.HIJOCHU_TANTOGENBASU:
                    col = (int)GRAPH_COL.NO1;
                    row = (int)GRAPH_ROW.NO3;
                    break;
            }

            // Rows row to row+10 are branch rows and row+11 is the base-year row. For SYOKADAKA
            // (row 18), branches are rows 18 to 28, the base year is row 29, and earlier years are
            // rows 30 to 33.
            int shitenRow = row + C160_030_GetujiExcelOutput.SHITEN_COUNT;                          //支店:年度行始点

            int nendoRow = row + C160_030_GetujiExcelOutput.SHITEN_COUNT + C160_030_GetujiExcelOutput.NENDO_COUNT;   //年度:年度行終点

            int nendoTmp = 1;

            for (int rowItem = row; rowItem < nendoRow; rowItem++)
            {
                List<UdtIOGeppo> geppoGraphDataFiteredList = new List<UdtIOGeppo>();

                if (rowItem < shitenRow)
                {
                    //項目説明の場所
                    String shitenName = excel.Pos(col, rowItem).Value.ToString();
                    // Branch rows match trimmed SHITEN_NM against the cell text and ignore YEAR.
                    // The month lookup therefore takes the first record for that month in the
                    // order the service returned.
                    geppoGraphDataFiteredList = geppoGraphDataList.Where(x => x.SHITEN_NM.Trim() == shitenName).ToList();
                }
                else if (rowItem == shitenRow)
                {
                    //年度設定
                    excel.Pos(col, rowItem).Value = string.Format("{0}年度", this.kijunNendoCmb.SelectedValue);
                }
                else
                {
                    // nendoTmp starts at 1, so with base year 2024 rows 30 to 33 are labelled and
                    // filled for 2023, 2022, 2021 and 2020. The base-year row only gets its label,
                    // because its filtered list stays empty.
                    int nendo = (int)this.kijunNendoCmb.SelectedValue - nendoTmp;
                    excel.Pos(col, rowItem).Value = string.Format("{0}年度", nendo);
                    // Year rows filter on YEAR alone, across every branch.
                    geppoGraphDataFiteredList = geppoGraphDataList.Where(x => x.YEAR == nendo).ToList();
                    nendoTmp++;
                }

                if (geppoGraphDataFiteredList.Count() > 0)
                {
                    // The lambda captures the variable month, not its value. It is built once but
                    // sees each increment below.
                    Func<UdtIOGeppo, bool> predicate = null; ;
                    int month = 4;

                    //出力月日
                    int colCol = col + 1 + 12;  //出力項目年度行終点
                    // Twelve month columns run from col+1 to col+12, starting in April. For col 1,
                    // April is column 2, December is column 10, January is column 11 and March is
                    // column 13.
                    int col4Loop = col + 1;     //出力項目年度行始点

                    for (int ix = col4Loop; ix < colCol; ix++)
                    {
                        List<UdtIOGeppo> geppoInfo = geppoGraphDataFiteredList;

                        if (predicate == null)
                        {
                            predicate = x => x.MONTH == month;
                        }

                        // A missing month leaves the cell as the template had it.
                        UdtIOGeppo tmp = geppoInfo.Where(predicate).FirstOrDefault();

                        if (tmp != null)
                        {
                            switch (outputItem)
                            {
                                case OUTPUT_ITEM.SYOKADAKA:
                                    excel.Pos(ix, rowItem).Value = tmp.SYOKADAKA_1;
                                    break;
                                case OUTPUT_ITEM.KOJIDAKA:
                                    excel.Pos(ix, rowItem).Value = tmp.PROGRESS_KOJIDAKA;
                                    break;
                                case OUTPUT_ITEM.HIJOCHU_SYOKADAKA:
                                    excel.Pos(ix, rowItem).Value = tmp.SYOKADAKA_2;
                                    break;
                                case OUTPUT_ITEM.HIJOCHU_TANTOGENBASU:
                                    excel.Pos(ix, rowItem).Value = tmp.HEIKINJYOTYUGENBA_AMMOUNT;
                                    break;
                            }
                        }

                        // After December, month is reset to 0 so the increment below makes it 1
                        // (January).
                        if (month == 12)
                        {
                            month = 0;
                        }

                        month++;
                    }
                }
            }
        }

        /// <summary>
        /// フォルダ再帰削除
        /// </summary>
        /// <param name="delDir"></param>
        private void deleteDirectory(DirectoryInfo delDir)
        {
            try
            {
                // Recursive delete. Any failure, such as a file still being open, is swallowed and
                // leaves the directory in place.
                delDir.Delete(true);
            }
            catch
            { }
        }
    }
}
