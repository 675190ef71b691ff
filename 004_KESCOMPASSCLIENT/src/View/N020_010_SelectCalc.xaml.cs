/*
 * Builds an Excel workbook of the breakdown items that carry a rate, for the category picked in
 * the combo box, then saves it to a chosen path or opens it in place. Both buttons run the same
 * sequence. getExportData fetches and deserializes the export data set into four fields, editData
 * filters and shapes them into fileWork rows, and writeExcel fills a copy of the template in a
 * temp directory. These fields are shared state, so the calls must run in that order. The temp
 * directory is removed right after saving, or at application exit when the file is only displayed.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class N020_010_SelectCalc : KXamRibbonWindow
    {
        #region Const
        private const string SUM_FORMAT_STR = "=SUM({0}{1}:{0}{2})";
        /// <summary>
        /// Sheet row of the first record; records are written every second row from here, and the
        /// totals start summing one row above it.
        /// </summary>
        private const int FIRST_ROW_INDEX = 4;
        #endregion

        #region Prop
        /// <summary>
        /// Project being exported, set by the constructor; supplies the project number sent to the
        /// service and the name parts used for the default file name.
        /// </summary>
        UdtIOProjectBukenInf pbInf { get; set; }
        IEnumerable<UdtHanyoNameRet> mototeiList { get; set; }
        /// <summary>
        /// This and the next three hold the result sets of the last successful getExportData call;
        /// editData and getKaisoName read them, so they are null until that call succeeds.
        /// </summary>
        IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInf { get; set; }
        IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetail { get; set; }
        IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf { get; set; }
        IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail { get; set; }
        /// <summary>
        /// One entry per exported breakdown item, rebuilt by editData and read in order by
        /// writeExcel.
        /// </summary>
        List<DObjHoteiFukuriFileWork> fileWork { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public N020_010_SelectCalc(UdtIOProjectBukenInf data, IEnumerable<UdtHanyoNameRet> mototei)
        {
            InitializeComponent();
            // Only stores the inputs; the combo box is bound later, in the Loaded handler.
            this.pbInf = data;
            this.mototeiList = mototei;
        }

        #region Common
        /// <summary>
        /// ウィンドウタイトルのセット
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_N020_010;
            save.Content = Resource.Display.BTN_SAVE;
            disp.Content = Resource.Display.BTN_DISPLAY;
        }
        #endregion

        #region Event
        /// <summary>
        /// ロード完了時に呼ばれます
        /// </summary>
        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            mototei.ItemsSource = mototeiList;
            // Preselects the item whose value is 1; both buttons cast SelectedItem to
            // UdtHanyoNameRet, so a selection must exist before they run.
            mototei.SelectedValue = 1;
        }

        /// <summary>
        /// 保存ボタンクリック時に呼ばれる
        /// </summary>
        private async void save_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Blocks the window and shows the wait cursor while the service call and Excel
                // generation run; the finally block restores both on every exit path, including
                // the early return below.
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;
                
                // SaveFileDialog.fileNameをセット
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                // The default name joins the two project name parts, a fixed label and the
                // selected item's name, passed through FileUtility.UpdateFileNameZenkaku before
                // the dialog offers it.
                dlg.FileName = FileUtility.UpdateFileNameZenkaku(pbInf.BUKEN_NM_1 + pbInf.BUKEN_NM_2 + "_" + Display.TXT_HOTEI_FUKURI + "(" + ((UdtHanyoNameRet)mototei.SelectedItem).HANYO_NM + ").xlsx");

                // SaveFileDialog 表示
                bool? result = dlg.ShowDialog();
                // Cancelling the dialog (false or null) leaves the window open and fetches
                // nothing.
                if (result == true)
                {
                    string filePath = dlg.FileName;

                    // 歩掛情報からデータ出力情報を取得
                    bool isSuccess = await getExportData();
                    if (isSuccess)
                    {
                        //内訳情報・明細情報の整形
                        editData();
                        //EXCEL出力
                        FileInfo excelFile = writeExcel();
                        //保存or表示
                        try
                        {
                            // The workbook is built in a temp directory and then copied to the
                            // chosen path, replacing any existing file there.
                            excelFile.CopyTo(filePath, true);
                        }
                        catch
                        {
                            // If the copy fails, the temp directory is removed and the handler
                            // returns with the window still open, so the user can choose another
                            // path.
                            MessageBox.Show(Message.EZ999_007,Display.DLG_SAVE_EXCEL_FILE,MessageBoxButton.OK,MessageBoxImage.Error);
                            // ディレクトリの削除
                            deleteDirectory(excelFile.Directory);
                            this.IsEnabled = true;
                            Mouse.OverrideCursor = null;
                            return;
                        }
                        // Opens the saved copy with the shell's associated program; the temp copy
                        // is no longer needed, so its directory is deleted at once.
                        Process.Start(filePath);
                        // ディレクトリの削除
                        deleteDirectory(excelFile.Directory);
                        // Setting DialogResult closes the window when it was shown as a dialog.
                        this.DialogResult = true;
                    }
                    else
                    {
                        MessageBox.Show(Resource.Message.EN020_001, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 表示ボタンクリック時に呼ばれる
        /// </summary>
        private async void disp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same fetch, shape and write sequence as save, but without a file dialog; the
                // temp file itself is what gets opened.
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;

                // 歩掛情報からデータ出力情報を取得
                bool isSuccess = await getExportData();
                if (isSuccess)
                {
                    //内訳情報・明細情報の整形
                    editData();
                    //EXCEL出力
                    FileInfo excelFile = writeExcel();
                    //保存or表示
                    Process.Start(excelFile.FullName);
                    // ディレクトリの削除（アプリケーション終了時）
                    System.IO.DirectoryInfo tempDir = excelFile.Directory;
                    // The opened file stays in the temp directory and may still be held by the
                    // viewer, so deletion waits for application exit; each click adds one handler
                    // capturing its own directory.
                    System.Windows.Application.Current.Exit += (s, args) => deleteDirectory(tempDir);
                    this.DialogResult = true;
                }
                else
                {
                    MessageBox.Show(Resource.Message.EN020_001, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // Unlike save, a fetch failure here closes the window with a false result.
                    this.DialogResult = false;   //close
                }
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// データの取得
        /// </summary>
        private async Task<bool> getExportData()
        {
            //パラメータの作成
            var prm = new WsDatateikyoPrm();
            // The request is built from the project number and fixed selection flags; only the
            // category list below depends on the user.
            prm.DataTeikyoInfo = new UdtDatateikyoPrm();
            prm.DataTeikyoInfo.BUKEN_NO = pbInf.BUKEN_NO;
            prm.DataTeikyoInfo.DATA_KEISHIKI = 1;
            prm.DataTeikyoInfo.MEISAI_LEVEL = 1;
            prm.DataTeikyoInfo.DANNETSU_SENTAKU = false;
            prm.DataTeikyoInfo.TOSOZAI_SENTAKU = false;
            prm.DataTeikyoInfo.KISOKOJI_SENTAKU = false;
            prm.DataTeikyoInfo.DOKOJI_SENTAKU = false;
            prm.DataTeikyoInfo.TANKA_TEIKYO = true;
            prm.DataTeikyoInfo.UCHIWAKE_COMMENT_GYO_FLG = false;
            prm.DataTeikyoInfo.MEISAI_SHOKEI_GYO_FLG = false;
            prm.DataTeikyoInfo.UCHIWAKE_COMMENT_GYO_FLG = false;
            prm.UchiwakeList = new UdtReadUchiwakeTreeRet[0];   // 内訳ツリー（デフォルトデータを取得するために空のデータを渡す）
            // A one-element array holding the combo box's current item.
            prm.MotoTeiKbnList = new UdtHanyoNameRet[] { ((UdtHanyoNameRet)mototei.SelectedItem) };  // 原本区分
            prm.NameSyubetsuList = new UdtHanyoNameRet[0];  // 名称種別（フィルターなし）
            prm.Option_Cd = 0;   // オプションコード（W011_歩掛作成画面、W012_歩掛編集画面のみ）

            var client = EsHttpClient.Instance;

            // Posts the parameters to the export service; a successful reply carries a
            // binary-serialized WsDatateikyoRet.
            HttpResponseMessage response = await client.SendRequestAsync(this, "H000_DataExport.svc/GetExportData", prm);

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member name of H000_GET_DATA_EXPORT;
            // only NG returns false, and any other member is treated as success.
            if ((ServiceStatusConstant.H000_GET_DATA_EXPORT)Enum.Parse(typeof(ServiceStatusConstant.H000_GET_DATA_EXPORT), status) == ServiceStatusConstant.H000_GET_DATA_EXPORT.NG)
            {
                return false;
            }
            else
            {
                //データの取得
                using (MemoryStream stream = BRATEFEN.Utility.ServiceUtility.GetResponseStream(response))
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    // The binder from H000_010_DataExport maps the serialized type names to types
                    // during deserialization.
                    formatter.Binder = new H000_010_DataExport.ExportDataBinder();

                    WsDatateikyoRet retData = formatter.Deserialize(stream) as WsDatateikyoRet;

                    //取得したデータセットから必要なテーブル(内訳情報)を取得する
                    uchiwakeInf = retData.UchiwakeInfRetList;
                    uchiwakeDetail = retData.UchiwakeDetailRetList;
                    meisaiInf = retData.MeisaiInfRetList;
                    meisaiDetail = retData.MeisaiDetailRetList;
                }
                return true;
            }
        }

        /// <summary>
        /// 保存用のデータを作成する。
        /// </summary>
        private void editData()
        {
            // Only breakdown items with a non-null SUCHI_1 become rows, sorted by
            // UCHIWAKE_DISP_NO_PATH so the sheet follows that order.
            var uInfs = uchiwakeInf.Where(x => x.SUCHI_1 != null).OrderBy(x => x.UCHIWAKE_DISP_NO_PATH).ToArray();

            fileWork = new List<DObjHoteiFukuriFileWork>();

            foreach (UdtDatateikyoUchiwakeInfRet uInf in uInfs)
            {
                DObjHoteiFukuriFileWork fileData = new DObjHoteiFukuriFileWork();
                // Takes the item's first detail row; the lines below dereference it, so every
                // selected item needs a detail row.
                UdtDatateikyoUchiwakeDetailRet uDetailWork = uchiwakeDetail.Where(x => x.UCHIWAKE_NO == uInf.UCHIWAKE_NO).FirstOrDefault();

                // Top-level detail items (no parent) of this breakdown whose SUCHI_2 equals 1;
                // their MEISAI_KG values form the amount.
                var mInfs = meisaiInf.Where(x => x.UCHIWAKE_NO == uInf.UCHIWAKE_NO && x.OYA_MEISAI_NO == null && x.SUCHI_2 == 1).ToArray();
                var mDetailWork = meisaiDetail.Where(x => mInfs.Any(y => y.MEISAI_NO == x.MEISAI_NO));

                fileData.meisho = Display.TXT_HOTEI_FUKURI_MEISHO;
                // Line breaks are removed so the name stays on one cell line; a null name becomes
                // empty.
                fileData.shiyo = (uDetailWork.UCHIWAKE_NM ?? string.Empty).Replace(System.Environment.NewLine, string.Empty);
                fileData.tani = uDetailWork.TANI_NM;
                fileData.suryo = uDetailWork.UCHIWAKE_SU;
                fileData.hoteiFukurihiRitsu = uInf.SUCHI_1;
                // Example: two matching items of 3,000 and 2,000 give 5,000; with no match the
                // whole UCHIWAKE_KG is used, so the amount equals the breakdown amount column.
                if (mInfs.Any())
                {
                    fileData.hoteiFukuriKingaku = mDetailWork.Sum(x => x.MEISAI_KG);
                }
                else
                {
                    fileData.hoteiFukuriKingaku = uDetailWork.UCHIWAKE_KG;
                }
                fileData.uchiwakeKingaku = uDetailWork.UCHIWAKE_KG;
                // The path of names from the root down to this item.
                fileData.kaiso = getKaisoName(uInf.UCHIWAKE_NO, null);

                fileWork.Add(fileData);
            }
        }

        /// <summary>
        /// 階層文字列の取得（正順）
        /// </summary>
        private string getKaisoName(long? uchiwakeNo, string name)
        {
            // The path builds up in name: each level prepends "/" and its own name, then recurses
            // to its parent, stopping at a null parent number. For B under root A: "" becomes
            // "/B", then "/A/B", which is returned.
            string parentName = name ?? string.Empty;

            if (uchiwakeNo != null)
            {
                // First throws if the number has no info or detail row, including a parent number
                // that points outside the loaded data.
                UdtDatateikyoUchiwakeInfRet uInf = uchiwakeInf.Where(x => x.UCHIWAKE_NO == uchiwakeNo).First();
                UdtDatateikyoUchiwakeDetailRet uDetailWork = uchiwakeDetail.Where(x => x.UCHIWAKE_NO == uchiwakeNo).First();
                parentName = "/" + (uDetailWork.UCHIWAKE_NM ?? string.Empty).Replace(System.Environment.NewLine, string.Empty) + parentName;
                parentName = getKaisoName(uInf.OYA_UCHIWAKE_NO, parentName);

            }
            return parentName;
        }

        /// <summary>
        /// EXCELファイルを生成する。
        /// </summary>
        /// <returns></returns>
        private FileInfo writeExcel()
        {
            JalvoRia.ExcelCreator.Xlsx.XlsxCreator xlsxCreator = new JalvoRia.ExcelCreator.Xlsx.XlsxCreator();

            //明細情報のテンプレートをExcel出力用フォルダにコピーする。
            //ダミーフォルダを作成
            //すでに作成されているディレクトリは作成されないため、中身はからでも事前にバックアップを実施しておく必要がある
            System.IO.DirectoryInfo directory = FileUtility.CreateTempDirectory();
            //テンプレートファイルのパスをコピー元にセット
            FileInfo fileTanka = new FileInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Settings.Default.TEMPLATE_PATH, Resource.Files.FILE_HOTEI_FUKURI));
            //テンプレートファイルをTempの直下のコピー先フォルダにコピーする
            FileInfo copyFileTanka = new FileInfo(Path.Combine(directory.FullName, Resource.Files.FILE_HOTEI_FUKURI));
            // CopyTo without overwrite throws if a file of that name already exists in the
            // directory.
            fileTanka.CopyTo(copyFileTanka.FullName);
            // All edits go to the copy, so the template file itself is not changed here.
            xlsxCreator.OpenBook(copyFileTanka.FullName, string.Empty);
            // シート設定
            xlsxCreator.SheetName = Resource.Files.SHEET_HOTEI_FUKUHI;

            //対象行を出力配列に沿ってデータをセット
            System.Drawing.Point point;
            point = ExcelUtility.Alphabet2Point("A1");
            // Cell A1 gets the selected category name in brackets as the sheet heading.
            xlsxCreator.Pos(point.X, point.Y).Value = "【" + ((UdtHanyoNameRet)mototei.SelectedItem).HANYO_NM + "】";
            int rowNum = FIRST_ROW_INDEX;
            // Each record takes two rows: before writing, the two rows just above rowNum are
            // copied to rowNum and rowNum + 1, carrying their formatting forward. Records land on
            // rows 4, 6, 8 and so on.
            foreach (DObjHoteiFukuriFileWork fileData in fileWork)
            {
                //テンプレートの行を出力行数分コピーし、空の行を作成する。
                xlsxCreator.RowCopy(rowNum - 2, rowNum);
                xlsxCreator.RowCopy(rowNum - 1, rowNum + 1);

                //品名
                point = ExcelUtility.Alphabet2Point(("A" + rowNum.ToString()));
                xlsxCreator.Pos(point.X, point.Y).Value = fileData.meisho;
                //仕様
                point = ExcelUtility.Alphabet2Point(("B" + rowNum.ToString()));
                xlsxCreator.Pos(point.X, point.Y).Value = fileData.shiyo;
                //単位
                point = ExcelUtility.Alphabet2Point(("C" + rowNum.ToString()));
                xlsxCreator.Pos(point.X, point.Y).Value = fileData.tani;
                //数量
                point = ExcelUtility.Alphabet2Point(("D" + rowNum.ToString()));
                xlsxCreator.Pos(point.X, point.Y).Value = fileData.suryo;
                //法定福利費（率）
                point = ExcelUtility.Alphabet2Point(("H" + rowNum.ToString()));
                xlsxCreator.Pos(point.X, point.Y).Value = fileData.hoteiFukurihiRitsu;
                //法定福利費（金額）
                point = ExcelUtility.Alphabet2Point(("I" + rowNum.ToString()));
                xlsxCreator.Pos(point.X, point.Y).Value = fileData.hoteiFukuriKingaku;
                //内訳金額
                point = ExcelUtility.Alphabet2Point(("J" + rowNum.ToString()));
                xlsxCreator.Pos(point.X, point.Y).Value = fileData.uchiwakeKingaku;
                //階層
                point = ExcelUtility.Alphabet2Point(("L" + rowNum.ToString()));
                xlsxCreator.Pos(point.X, point.Y).Value = fileData.kaiso;

                // After the loop, rowNum is two past the last record's row; with three records it
                // is 10, so RowDelete gets 8 and 2 and the totals cover rows 3 to 8.
                rowNum += 2;
            }
            //最終行の空行を削除
            xlsxCreator.RowDelete(rowNum - 2, 2);

            //合計行をセット
            //--F列
            point = ExcelUtility.Alphabet2Point("F1");
            xlsxCreator.Pos(point.X, point.Y).Func(string.Format(SUM_FORMAT_STR, "F", FIRST_ROW_INDEX - 1, rowNum - 2));
            //--法定福利費（金額）
            point = ExcelUtility.Alphabet2Point("I1");
            xlsxCreator.Pos(point.X, point.Y).Func(string.Format(SUM_FORMAT_STR, "I", FIRST_ROW_INDEX - 1, rowNum - 2));
            //--内訳金額
            point = ExcelUtility.Alphabet2Point("J1");
            xlsxCreator.Pos(point.X, point.Y).Func(string.Format(SUM_FORMAT_STR, "J", FIRST_ROW_INDEX - 1, rowNum - 2));

            //数式の再計算を行う
            xlsxCreator.InitFormulaAnswer = true;

            //保存
            xlsxCreator.CloseBook(true);

            //Excelファイルの再計算
            ExcelUtility.RecalcExcelFile(copyFileTanka);

            // Returns the filled copy inside the temp directory; callers use its Directory for
            // cleanup.
            return copyFileTanka;
        }

        /// <summary>
        /// 指定してディレクトリを削除する
        /// </summary>
        private void deleteDirectory(System.IO.DirectoryInfo delDir)
        {
            try
            {
                // Deletes recursively; any exception, such as a file still open, is swallowed so
                // cleanup never interrupts the caller.
                delDir.Delete(true);
            }
            catch
            {
            }
        }
        #endregion
    }
}
