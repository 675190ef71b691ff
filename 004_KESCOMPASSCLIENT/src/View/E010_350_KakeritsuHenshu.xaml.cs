/*
 * A dialog for editing a changed assessment rate, shown as a percentage, for groups of estimate
 * detail rows and saving it through a web service, with an Excel export of the grid. The
 * constructor keeps the selected breakdown entries. On load, setSpreadInfo binds and formats the
 * grid columns, then getKakeritsuHenshu requests the detail rows, folds them into one grid row per
 * group and records each row's detail numbers in dicMeisaiNo. Editing the one unlocked rate column
 * recomputes that row's changed amount in the cell event handlers. OK runs writeKakeritsuHenshu,
 * which turns each edited grid row back into one update item per recorded detail number, and the
 * Excel button writes the grid's current cell texts to an .xlsx file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading.Tasks;
using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_350_KakeritsuHenshu.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_350_KakeritsuHenshu : KXamRibbonWindow
    {
        private const int EXCELCREATOR_RESULT = 0;
        /// <summary>
        /// Name given to the single worksheet of the exported book; it is also used to look up that
        /// sheet's number before anything is written.
        /// </summary>
        private const string OUTPUT_SHEET_NAME = "単価編集";
        #region EXCELの出力位置等
        /// <summary>
        /// ヘッダ描画位置
        /// </summary>
        private const int ROW_TANKA_EXCEL_TITLE = 0;
        /// <summary>
        /// データ描画開始位置
        /// </summary>
        private const int ROW_TANKA_EXCEL_LIST_START = 1;
        /// <summary>
        /// 棟CODE
        /// </summary>
        private const int COL_TANKA_EXCEL_TOU_CODE = 0;
        /// <summary>
        /// 棟名称
        /// </summary>
        private const int COL_TANKA_EXCEL_TOU_NAME = 1;
        /// <summary>
        /// 科目CODE
        /// </summary>
        private const int COL_TANKA_EXCEL_KAMOKU_CODE = 2;
        /// <summary>
        /// 科目名称
        /// </summary>
        private const int COL_TANKA_EXCEL_KAMOKU_NAME = 3;
        /// <summary>
        /// 業者CODE
        /// </summary>
        private const int COL_TANKA_EXCEL_GYOSYA_CODE = 4;
        /// <summary>
        /// 業者名
        /// </summary>
        private const int COL_TANKA_EXCEL_GYOSYA_NAME = 5;
        /// <summary>
        /// 下見積金額
        /// </summary>
        private const int COL_TANKA_EXCEL_SHITA_MITSUMORI = 6;
        /// <summary>
        /// 掛率
        /// </summary>
        private const int COL_TANKA_EXCEL_KAKERITSU = 7;
        /// <summary>
        /// 外注費
        /// </summary>
        private const int COL_TANKA_EXCEL_GAICHUHI = 8;

        /// <summary>
        /// 棟CODE
        /// </summary>
        private const string TITLE_COL_TOU_CODE = "棟CODE";
        /// <summary>
        /// 棟名称
        /// </summary>
        private const string TITLE_COL_TOU_NAME = "棟名称";
        /// <summary>
        /// 科目CODE
        /// </summary>
        private const string TITLE_COL_KAMOKU_CODE = "科目CODE";
        /// <summary>
        /// 科目名
        /// </summary>
        private const string TITLE_COL_KAMOKU_NAME = "科目名称";
        /// <summary>
        /// 業者CODE
        /// </summary>
        private const string TITLE_COL_GYOSYA_CODE = "業者CODE";
        /// <summary>
        /// 業者名
        /// </summary>
        private const string TITLE_COL_GYOSYA_NAME = "業者名";
        /// <summary>
        /// 下見積金額
        /// </summary>
        private const string TITLE_COL_SHITA_MITSUMORI = "下見積金額";
        /// <summary>
        /// 掛率
        /// </summary>
        private const string TITLE_COL_KAKERITSU = "掛率";
        /// <summary>
        /// 外注費
        /// </summary>
        private const string TITLE_COL_GAICHUHI = "外注費";
        #endregion

        /// <summary>
        /// スプレッドに設定するPrpperty
        /// </summary>
        private struct typeSpreadInfo
        {
            /// <summary>
            /// PropertyPath
            /// </summary>
            public string PropertyPath { get; set; }

            /// <summary>
            /// 列名
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// ヘッダ名
            /// </summary>
            public string HeaderName { get; set; }

            /// <summary>
            /// 列幅
            /// </summary>
            public double Width { get; set; }

            /// <summary>
            /// 背景色
            /// </summary>
            public Brush Background { get; set; }

            /// <summary>
            /// 列表示
            /// </summary>
            public bool IsVisible { get; set; }

            /// <summary>
            /// 列ロック
            /// </summary>
            public bool Locked { get; set; }

            /// <summary>
            /// セル書式
            /// </summary>
            public string Format { get; set; }
        }

        /// <summary>
        /// スプレッド列名
        /// </summary>
        private enum SPREAD_COL : int
        {
            /// <summary>
            /// 棟名称
            /// </summary>
            TOU_NM,
            /// <summary>
            /// 科目名称
            /// </summary>
            KAMOKU_NM,
            /// <summary>
            /// 採用業者
            /// </summary>
            SAIYO_GYOSHA,
            /// <summary>
            /// 採用経費込
            /// </summary>
            SAIYO_KEIHIKOMI,
            /// <summary>
            /// 採用査定％
            /// </summary>
            SAIYO_SATEI,
            /// <summary>
            /// 査定金額
            /// </summary>
            SATEI_KG,
            /// <summary>
            /// 変更査定％
            /// </summary>
            HENKO_SATEI,
            /// <summary>
            /// 変更査定金額
            /// </summary>
            HENKO_SATEI_KG,
            /// <summary>
            /// 元帳区分
            /// </summary>
            TOU_KBN,
            /// <summary>
            /// 科目CD
            /// </summary>
            KAMOKU_CD
        }

        /// <summary>
        /// 排他ユーザ一覧
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> haitaUserList { get; set; }

        /// <summary>
        /// 選択内訳一覧
        /// </summary>
        public List<UdtReadUchiwakeTreeRet> uchiwakeSelectList { get; set; }

        /// <summary>
        /// 元定区分
        /// </summary>
        public int mototeiKbn { get; set; }

        /// <summary>
        /// 表示行番号毎の明細番号一覧
        /// </summary>
        public Dictionary<int, List<long>> dicMeisaiNo = new Dictionary<int, List<long>>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_350_KakeritsuHenshu(IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeSelectList, int mototeiKbn)
        {
            // The grid named kakeritsuHenshuList and the buttons exist only after
            // InitializeComponent, so it must run before anything touches them.
            InitializeComponent();
            // A fresh list is built here, so the caller's sequence is enumerated once and later
            // changes to it do not affect this window.
            this.uchiwakeSelectList = new List<UdtReadUchiwakeTreeRet>();
            foreach (var uchiwake in uchiwakeSelectList)
            {
                // Entries without a UCHIWAKE_NO are dropped, so getKakeritsuHenshu only ever sends
                // breakdowns that have a number.
                if (uchiwake.UCHIWAKE_NO != null)
                {
                    this.uchiwakeSelectList.Add(uchiwake);
                }
            }
            // This category value is sent unchanged as MotoTeiKbn with both the read request and
            // the update request.
            this.mototeiKbn = mototeiKbn;
        }
        /// <summary>
        /// ウィンドウタイトル設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = "掛率編集";
            excelOutput.Content = Display.BTN_EXCEL_OUTPUT;
            ok.Content = Display.BTN_OK;
            cancel.Content = Display.BTN_CANCEL;

            #region 留意事項

            // Group box for the notes text set just below, which explains why the summed amounts
            // can differ from keihikomi × rate.
            recordZokuseiGroup_kensaku.Header = "留意事項";
            
            ryuuiJikou.Content = "※　査定金額は個別の明細を合算した値なので" + Environment.NewLine + "　　採用経費込×採用と等しくならない場合があります。" + Environment.NewLine + "※　変更査定金額は採用経費込×変更を四捨五入した" + Environment.NewLine + "　　参考値です。";

            #endregion


            // Several header captions below contain Environment.NewLine and span two lines, so the
            // first header row is made taller to show both lines.
            kakeritsuHenshuList.ColumnHeader.Rows[0].Height = 35;
            // Header cells are addressed by SPREAD_COL, so their order must match the column order
            // that setSpreadInfo assigns. The two hidden columns, TOU_KBN and KAMOKU_CD, get no
            // caption.
            kakeritsuHenshuList.ColumnHeader[0, (int)SPREAD_COL.TOU_NM].Value = "棟区分";
            kakeritsuHenshuList.ColumnHeader[0, (int)SPREAD_COL.KAMOKU_NM].Value = "科目";
            kakeritsuHenshuList.ColumnHeader[0, (int)SPREAD_COL.SAIYO_GYOSHA].Value = "採用業者";
            kakeritsuHenshuList.ColumnHeader[0, (int)SPREAD_COL.SAIYO_KEIHIKOMI].Value = "採用経費込" + Environment.NewLine + "(査定％毎合算)";
            kakeritsuHenshuList.ColumnHeader[0, (int)SPREAD_COL.SAIYO_SATEI].Value = "採用" + Environment.NewLine + "査定％";
            kakeritsuHenshuList.ColumnHeader[0, (int)SPREAD_COL.SATEI_KG].Value = "査定金額" + Environment.NewLine + "(査定％毎合算)";
            kakeritsuHenshuList.ColumnHeader[0, (int)SPREAD_COL.HENKO_SATEI].Value = "変更" + Environment.NewLine + "査定％";
            kakeritsuHenshuList.ColumnHeader[0, (int)SPREAD_COL.HENKO_SATEI_KG].Value = "変更査定金額" + Environment.NewLine + "(査定％毎合算)";
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void E010_350_Loaded(object sender, RoutedEventArgs e)
        {
            // Column names, bindings and cell types are set first, so the rows assigned next are
            // shown through the configured bindings and number formats.
            setSpreadInfo();

            // If the service reports anything other than Success, getKakeritsuHenshu returns null
            // and the grid is left without rows.
            kakeritsuHenshuList.ItemsSource = await getKakeritsuHenshu();
        }

        /// <summary>
        /// Excel出力ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelOutput_Click(object sender, RoutedEventArgs e)
        {
            // The chosen path is only a target name here; the book is created at that path later
            // by outputKakeritsuHenshuExcel.
            var dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Title = Resource.Display.DLG_CODECHECK_SAVE_CHECK;    // ダイアログのタイトル.
            dlg.DefaultExt = ".xlsx";                                 // デフォルトの拡張子
            dlg.Filter = "EXCEL files (*.xlsx)|*.xlsx";               // 拡張子で表示されるファイルをフィルタする

            if (dlg.ShowDialog() == true)
            {
                // A second OK/Cancel confirmation follows the file choice, and nothing is written
                // unless the user presses OK.
                var msg = MessageBox.Show(string.Format(Message.QH000_001, "Excelファイル"), Display.DLG_CODECHECK_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question);

                if (msg == MessageBoxResult.OK)
                {
                    // The wait cursor and the disabled window cover the synchronous export, which
                    // runs on the UI thread. Both are reset right after it returns, whatever the
                    // result.
                    Mouse.OverrideCursor = Cursors.Wait;
                    IsEnabled = false;
                    bool result = false;
                    // The result is true only when the Excel library reports NoError after the
                    // book is closed.
                    result = outputKakeritsuHenshuExcel(dlg.FileName);
                    Mouse.OverrideCursor = null;
                    //ウィンドウを活性状態にし、操作を行えるようにする
                    IsEnabled = true;

                    // On success the user gets a completion message, and the folder that contains
                    // the saved file is opened. On failure no message is shown here.
                    if (result)
                    {
                        MessageBox.Show(Message.IC010_007, Display.BTN_EXPORT_EXCEL, MessageBoxButton.OK, MessageBoxImage.None);
                        ClientUtility.OpenExplorer(System.IO.Path.GetDirectoryName(dlg.FileName));
                    }
                }
            }
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // The update starts only after explicit confirmation; Cancel leaves the grid and the
            // window as they are.
            var msg = MessageBox.Show(this, "掛率編集情報を更新します。よろしいですか？", Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question);

            if (msg.Equals(MessageBoxResult.OK))
            {
                // Selects the whole first row, using the same Select-then-SelectedItem pattern
                // that writeKakeritsuHenshu uses to reach each row's bound item.
                kakeritsuHenshuList.Select(new GrapeCity.Windows.SpreadGrid.CellRange(0, 0, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Row);
                var kakeritsuHenshuInfo = (UdtKakeritsuHenshu)kakeritsuHenshuList.SelectedItem;
                bool isSuccess = false;
                // Returns true when there was nothing to send or when the service answered
                // Success, and false for any other status.
                isSuccess = await writeKakeritsuHenshu();

                string errMsg = "掛率編集情報の更新が完了しました。";
                string title = Display.DLG_SAVE;
                MessageBoxImage image = MessageBoxImage.Asterisk;
                // On failure, the message, title and icon switch to the error set, and the window
                // stays open so the edits can be retried.
                if (!isSuccess)
                {
                    errMsg = Message.EZ999_006;
                    title = Display.DLG_SAVE_ERROR;
                    image = MessageBoxImage.Hand;
                }
                MessageBox.Show(this, errMsg, title, MessageBoxButton.OK, image);

                // Only a successful save closes the dialog with DialogResult true, so the caller
                // can tell that an update happened.
                if (isSuccess)
                {
                    DialogResult = true;
                    Close();
                }
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel closes the dialog with DialogResult false and sends nothing, so edits made in
            // the grid are discarded.
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// ウィンドウの高さ設定
        /// </summary>
        /// <param name="height">設定高さ</param>
        private void setWindowHeight(double height)
        {
            // 最小の高さで上書きされないように設定する
            this.MinHeight = 0;
            this.Height = height;
            // Raising MinHeight to the same value afterwards stops the window from being resized
            // below the requested height.
            this.MinHeight = height;
        }

        #region Private

        /// <summary>
        /// スプレッドプロパティの設定
        /// </summary>
        private void setSpreadInfo()
        {
            // An empty instance whose only use is inside the lambdas below, where GetPropertyName
            // turns each property access into its name for binding paths and column names.
            UdtKakeritsuHenshu kakeritsuHenshuInfo = new UdtKakeritsuHenshu();

            // One entry per grid column, in the same order as SPREAD_COL, because the loop below
            // pairs them by index. Only HENKOU_SATEI is unlocked and shown on white; every other
            // column is locked and grey. The last two entries are hidden and keep the default
            // width and a null background.
            IList<typeSpreadInfo> spreadInfoList = new List<typeSpreadInfo>()
            {
                #region 列設定
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.TOU_NM),
                                      Name = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.TOU_NM),
                                      IsVisible = true,
                                      Locked = true,
                                      Width = 80,
                                      Background = new SolidColorBrush(Colors.LightGray)
                },
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.KAMOKU_NM),
                                      Name = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.KAMOKU_NM),
                                      IsVisible = true,
                                      Locked = true,
                                      Width = 80,
                                      Background = new SolidColorBrush(Colors.LightGray)
                },
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.GYOSHA_NM),
                                      Name = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.GYOSHA_NM),
                                      IsVisible = true,
                                      Locked = true,
                                      Width = 80,
                                       Background = new SolidColorBrush(Colors.LightGray)
                },
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.KEIHIKOMI),
                                      Name =  CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.KEIHIKOMI) ,
                                      IsVisible = true,
                                      Locked = true,
                                      Width = 120,
                                      Background = new SolidColorBrush(Colors.LightGray)
                },
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.SATEI),
                                      Name = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.SATEI) ,
                                      IsVisible = true,
                                      Locked = true,
                                      Width = 60,
                                      Background = new SolidColorBrush(Colors.LightGray)
                },
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.SATEI_KG),
                                      Name = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.SATEI_KG) ,
                                      IsVisible = true,
                                      Locked = true,
                                      Width = 120,
                                      Background = new SolidColorBrush(Colors.LightGray)
                },
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.HENKOU_SATEI),
                                      Name = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.HENKOU_SATEI) ,
                                      IsVisible = true,
                                      Locked = false,
                                      Width = 60,
                                      Background = new SolidColorBrush(Colors.White)
                },
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.HENKOU_SATEI_KG),
                                      Name = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.HENKOU_SATEI_KG) ,
                                      IsVisible = true,
                                      Locked = true,
                                      Width = 120,
                                      Background = new SolidColorBrush(Colors.LightGray)
                },
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(()=>kakeritsuHenshuInfo.TOU_KBN),
                                      Name = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.TOU_KBN),
                                      IsVisible = false,
                                      Locked = true
                },
                new typeSpreadInfo {
                                      PropertyPath = CommonUtility.GetPropertyName(()=>kakeritsuHenshuInfo.KAMOKU_CD) ,
                                      Name = CommonUtility.GetPropertyName(() => kakeritsuHenshuInfo.KAMOKU_CD),
                                      IsVisible = false,
                                      Locked = true
                },
            #endregion
            };

            string spreadInfoPropertyPath;

            // The loop runs to the grid's ColumnCount and indexes spreadInfoList by the same i, so
            // the grid may have at most as many columns as this list has entries, or the index
            // goes out of range.
            for (int i = 0; i < kakeritsuHenshuList.ColumnCount; i++)
            {
                typeSpreadInfo spreadInfo = spreadInfoList[i];

                spreadInfoPropertyPath = spreadInfo.PropertyPath;
                // Each column is bound by the property name of UdtKakeritsuHenshu, so renaming a
                // property there changes the path here too, through GetPropertyName.
                Binding spreadInfoBinding = new Binding { Path = new PropertyPath(spreadInfoPropertyPath) };

                kakeritsuHenshuList.Columns[i].Name = spreadInfoList[i].Name;
                kakeritsuHenshuList.Columns[i].IsVisible = spreadInfoList[i].IsVisible;
                kakeritsuHenshuList.Columns[i].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField
                {
                    Binding = spreadInfoBinding
                };
                kakeritsuHenshuList.Columns[i].Width = spreadInfoList[i].Width;
                kakeritsuHenshuList.Columns[i].Background = spreadInfoList[i].Background;
                kakeritsuHenshuList.Columns[i].Locked = spreadInfoList[i].Locked;
            }

            // A one-decimal number format, so a rate shown as 85 appears as 85.0. One instance is
            // shared by the adopted rate column and the editable changed rate column, and spin
            // buttons are switched off.
            var numCellHenkouSatei = new GrapeCity.Windows.SpreadGrid.NumberCellType
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Never,
                AllowSpin = false,
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.0,,,-,"),
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.0,,,-,"),
                IsReadOnly = false
            };
            kakeritsuHenshuList.Columns[(int)SPREAD_COL.HENKO_SATEI].CellType = numCellHenkouSatei;
            kakeritsuHenshuList.Columns[(int)SPREAD_COL.SAIYO_SATEI].CellType = numCellHenkouSatei;

            // A format without decimals for the three amount columns. It sets only the display
            // field set, because those columns are locked and never edited.
            var numCellSatei = new GrapeCity.Windows.SpreadGrid.NumberCellType
            {
                SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Never,
                AllowSpin = false,
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,###,,,-,"),
            };
            kakeritsuHenshuList.Columns[(int)SPREAD_COL.SAIYO_KEIHIKOMI].CellType = numCellSatei;
            kakeritsuHenshuList.Columns[(int)SPREAD_COL.SATEI_KG].CellType = numCellSatei;
            kakeritsuHenshuList.Columns[(int)SPREAD_COL.HENKO_SATEI_KG].CellType = numCellSatei;
        }

        /// <summary>
        /// 掛率編集情報を取得.
        /// </summary>
        /// <returns>掛率編集情報</returns>
        private async Task<IEnumerable<UdtKakeritsuHenshu>> getKakeritsuHenshu()
        {
            // The request carries only BUKEN_NO and UCHIWAKE_NO for each selected breakdown;
            // everything else comes back from the service.
            var uchiwakes = new List<UdtKakeritsuHenshu>();
            UdtKakeritsuHenshu uchiwake;
            foreach (var uchiwakeSelect in this.uchiwakeSelectList)
            {
                uchiwake = new UdtKakeritsuHenshu();
                uchiwake.BUKEN_NO = uchiwakeSelect.BUKEN_NO;
                uchiwake.UCHIWAKE_NO = uchiwakeSelect.UCHIWAKE_NO;
                uchiwakes.Add(uchiwake);
            }

            var param = new WsKakeritsuHenshuPrm();
            param.KakeritsuHenshuUchiwakeList = uchiwakes;
            param.MotoTeiKbn = this.mototeiKbn;

            var client = EsHttpClient.Instance;

            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetKakeritsuHenshu", param);

            var status = ServiceUtility.GetStatus(response);

            // The status string is parsed into the enum by name, so Enum.Parse throws if the
            // service returns a name the enum lacks. Any status other than Success makes the
            // method return null.
            if ((ServiceStatusConstant.E010_GET_KAKERITSU_HENSHU_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAKERITSU_HENSHU_LIST), status) != ServiceStatusConstant.E010_GET_KAKERITSU_HENSHU_LIST.Success) return null;

            var dataList = ServiceUtility.GetResponseObject<IEnumerable<UdtKakeritsuHenshu>>(response);

            List<UdtKakeritsuHenshu> kakeritsuKanriInfoList = new List<UdtKakeritsuHenshu>();
            List<long> meisaiNoList = new List<long>();

            // Display row numbers start at 1 and go up by one per group. Each value becomes both
            // the row's DISP_NO and its key in dicMeisaiNo.
            int rowNo = 1;

            // Detail rows that share item code, supplier name, adopted rate and building category
            // become one grid row. The adopted rate is part of the key, so the same item with two
            // different rates yields two rows.
            var groupResult = dataList.GroupBy(
                                     x => new
                                     {
                                         x.KAMOKU_CD,
                                         x.GYOSHA_NM,
                                         x.SATEI,
                                         x.TOU_KBN,
                                     }
                                   );

            foreach (var group in groupResult)
            {
                // The three running sums start at zero so that the += lines below add to a value
                // rather than to null.
                var kakeritsuAdd = new UdtKakeritsuHenshu();
                kakeritsuAdd.KEIHIKOMI = 0;
                kakeritsuAdd.SATEI_KG = 0;
                kakeritsuAdd.HENKOU_SATEI_KG = 0;
                // A new list for each group, so every dicMeisaiNo entry owns its own detail
                // numbers.
                meisaiNoList = new List<long>();
                foreach (var kakeritsu in group)
                {
                    // Every detail number in the group is recorded before the zero check, so the
                    // update later goes to all details of the group, including those skipped
                    // below. MEISAI_NO must be non-null here, or Value throws.
                    meisaiNoList.Add(kakeritsu.MEISAI_NO.Value);
                    // Details whose changed rate is exactly zero add nothing to the sums and set
                    // no fields. A null changed rate does not equal zero, so such a detail is
                    // still counted.
                    if (kakeritsu.HENKOU_SATEI == 0) continue;

                    kakeritsuAdd.BUKEN_NO = kakeritsu.BUKEN_NO;
                    kakeritsuAdd.UCHIWAKE_NO = kakeritsu.UCHIWAKE_NO;
                    kakeritsuAdd.MEISAI_NO = kakeritsu.MEISAI_NO;
                    kakeritsuAdd.MOTO_TEI_KBN = kakeritsu.MOTO_TEI_KBN;
                    // DISP_NO is the only link from a grid row back to its dicMeisaiNo entry when
                    // saving.
                    kakeritsuAdd.DISP_NO = rowNo;
                    kakeritsuAdd.TOU_KBN = kakeritsu.TOU_KBN;
                    kakeritsuAdd.TOU_NM = kakeritsu.TOU_NM;
                    kakeritsuAdd.KAMOKU_CD = kakeritsu.KAMOKU_CD;
                    kakeritsuAdd.KAMOKU_NM = kakeritsu.KAMOKU_NM;
                    kakeritsuAdd.GYOSHA_NM = kakeritsu.GYOSHA_NM;
                    if (kakeritsu.SATEI != null)
                    {
                        // Rates arrive as fractions and are shown as percentages: 0.9 becomes 90.
                        // Each counted detail overwrites the value, so the last counted one wins.
                        kakeritsuAdd.SATEI = kakeritsu.SATEI * 100;
                    }
                    if (kakeritsu.HENKOU_SATEI != null)
                    {
                        kakeritsuAdd.HENKOU_SATEI = kakeritsu.HENKOU_SATEI * 100;
                    }
                    kakeritsuAdd.KEIHIKOMI += kakeritsu.KEIHIKOMI;
                    // The assessed amount is summed detail by detail from the raw fractional rate,
                    // not from the percent value above. For example, details with keihikomi
                    // 100,000 and 200,000, rate 0.9 and changed rate 0.8 give KEIHIKOMI 300,000,
                    // SATEI 90, SATEI_KG 270,000, HENKOU_SATEI 80 and HENKOU_SATEI_KG 240,000.
                    kakeritsuAdd.SATEI_KG += kakeritsu.KEIHIKOMI * kakeritsu.SATEI;
                    // The operands are nullable, so a counted detail with a null changed rate
                    // makes this sum null for the rest of the group under lifted arithmetic.
                    kakeritsuAdd.HENKOU_SATEI_KG += kakeritsu.KEIHIKOMI * kakeritsu.HENKOU_SATEI;
                }
                kakeritsuKanriInfoList.Add(kakeritsuAdd);
                // Add throws on an existing key, so this relies on the dictionary being empty at
                // the start, with this method run once per window instance.
                this.dicMeisaiNo.Add(rowNo, meisaiNoList);
                rowNo++;
            }

            // Groups in which no counted detail gave a non-null changed rate, such as groups whose
            // details are all zero, are dropped from the grid. Their dicMeisaiNo entries remain,
            // but no shown row carries their DISP_NO.
            kakeritsuKanriInfoList.RemoveAll(x => x.HENKOU_SATEI == null);

            return kakeritsuKanriInfoList;
        }

        /// <summary>
        /// 掛率編集情報を更新します。
        /// </summary>
        /// <returns>正常終了時 : true, エラー時: false</returns>
        private async Task<bool> writeKakeritsuHenshu()
        {
            var param = new WsKakeritsuHenshuPrm();
            param.KakeritsuHenshuUchiwakeList = new List<UdtKakeritsuHenshu>();

            var spreadDataList = kakeritsuHenshuList;
            // Walks the grid's rows in display order; these are the rows left after the filter in
            // getKakeritsuHenshu.
            for (int i = 0; i < spreadDataList.Rows.Count; i++)
            {
                // Column 6 is SPREAD_COL.HENKO_SATEI. Rows whose changed rate cell is blank send
                // nothing.
                if (!string.IsNullOrEmpty(spreadDataList[i, 6].Text))
                {
                    // Selecting row i is how the bound UdtKakeritsuHenshu for that row is reached,
                    // through SelectedItem, which supplies the DISP_NO used as the dictionary key.
                    kakeritsuHenshuList.Select(new GrapeCity.Windows.SpreadGrid.CellRange(i, 0, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Row);
                    var uchiwake = kakeritsuHenshuList.SelectedItem as UdtKakeritsuHenshu;

                    // One update item is made for each detail number recorded for this display
                    // row, so a single edited grid row updates every detail in its group.
                    foreach (long meisaiNo in dicMeisaiNo[uchiwake.DISP_NO.Value])
                    {
                        UdtKakeritsuHenshu sendUchiwake = new UdtKakeritsuHenshu();
                        sendUchiwake.BUKEN_NO = uchiwake.BUKEN_NO;
                        sendUchiwake.UCHIWAKE_NO = uchiwake.UCHIWAKE_NO;
                        sendUchiwake.MEISAI_NO = meisaiNo;
                        // The percentage text is turned back into a fraction: "85.0" gives 85.0 ×
                        // 0.01, which is 0.85. The text must parse as a number in the current
                        // culture, or double.Parse throws.
                        sendUchiwake.HENKOU_SATEI = (decimal)(double.Parse(spreadDataList[i, 6].Text) * 0.01);
                        // Column 7 is SPREAD_COL.HENKO_SATEI_KG. A null text sends a null amount;
                        // any other text must parse as a decimal, thousands separators included.
                        if (spreadDataList[i, 7].Text == null)
                        {
                            sendUchiwake.HENKOU_SATEI_KG = null;
                        }
                        else
                        {
                            sendUchiwake.HENKOU_SATEI_KG = decimal.Parse(spreadDataList[i, 7].Text);
                        }
                        sendUchiwake.GYOSHA_NM = uchiwake.GYOSHA_NM;
                        // SATEI is the percent value set at load, such as 90, and KEIHIKOMI is the
                        // group total. Both are copied unchanged into every detail item of the
                        // group.
                        sendUchiwake.SATEI = uchiwake.SATEI;
                        sendUchiwake.KEIHIKOMI = uchiwake.KEIHIKOMI;
                        param.KakeritsuHenshuUchiwakeList.Add(sendUchiwake);
                    }
                }
            }

            param.MotoTeiKbn = this.mototeiKbn;

            // When no row had a changed rate, the method reports success without calling the
            // service, so OK still shows the completion message and closes the window.
            if (param.KakeritsuHenshuUchiwakeList.Count.Equals(0))
            {
                return true;
            }

            var client = EsHttpClient.Instance;

            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/UpdateKakeritsuHenshu", param);

            var status = ServiceUtility.GetStatus(response);
            // The same parse-by-name status check as on read; anything other than Success returns
            // false, and ok_Click shows the save error.
            if ((ServiceStatusConstant.E010_UPDATE_KAKERITSU_HENSHU)Enum.Parse(typeof(ServiceStatusConstant.E010_UPDATE_KAKERITSU_HENSHU), status) != ServiceStatusConstant.E010_UPDATE_KAKERITSU_HENSHU.Success) return false;

            return true;
        }

        /// <summary>
        /// 掛率編集情報出力
        /// </summary>
        /// <param name="saveFileName">ファイル保存先パス</param>
        private bool outputKakeritsuHenshuExcel(string saveFileName)
        {
            // The using block disposes the creator on every path, including the early returns
            // below.
            using (XlsxCreator excelCreator = new XlsxCreator())
            {
                // The book is created at the chosen path with one sheet and closed, then reopened
                // from that path, and the remaining calls work on the reopened book.
                excelCreator.CreateBook(saveFileName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2013);
                excelCreator.CloseBook(true);
                excelCreator.OpenBook(saveFileName, string.Empty);
                excelCreator.SheetName = OUTPUT_SHEET_NAME;
                // The sheet is selected by looking up its number through the name set on the line
                // above.
                excelCreator.SheetNo = excelCreator.SheetNo2(OUTPUT_SHEET_NAME);
                // ヘッダ
                editGenkaExcelHeader(excelCreator, 
                    COL_TANKA_EXCEL_TOU_CODE ,COL_TANKA_EXCEL_TOU_CODE,
                    ROW_TANKA_EXCEL_TITLE, ROW_TANKA_EXCEL_TITLE, TITLE_COL_TOU_CODE);

                // Each header is a single cell in row 0, since start and end are equal.
                // editGenkaExcelHeader merges that one-cell range and draws a thin black border
                // around it.
                editGenkaExcelHeader(excelCreator,
                    COL_TANKA_EXCEL_TOU_NAME, COL_TANKA_EXCEL_TOU_NAME,
                    ROW_TANKA_EXCEL_TITLE, ROW_TANKA_EXCEL_TITLE, TITLE_COL_TOU_NAME);

                editGenkaExcelHeader(excelCreator,
                    COL_TANKA_EXCEL_KAMOKU_CODE, COL_TANKA_EXCEL_KAMOKU_CODE,
                    ROW_TANKA_EXCEL_TITLE, ROW_TANKA_EXCEL_TITLE, TITLE_COL_KAMOKU_CODE);

                editGenkaExcelHeader(excelCreator,
                    COL_TANKA_EXCEL_KAMOKU_NAME, COL_TANKA_EXCEL_KAMOKU_NAME,
                    ROW_TANKA_EXCEL_TITLE, ROW_TANKA_EXCEL_TITLE, TITLE_COL_KAMOKU_NAME);

                editGenkaExcelHeader(excelCreator,
                    COL_TANKA_EXCEL_GYOSYA_CODE, COL_TANKA_EXCEL_GYOSYA_CODE,
                    ROW_TANKA_EXCEL_TITLE, ROW_TANKA_EXCEL_TITLE, TITLE_COL_GYOSYA_CODE);

                editGenkaExcelHeader(excelCreator,
                    COL_TANKA_EXCEL_GYOSYA_NAME, COL_TANKA_EXCEL_GYOSYA_NAME,
                    ROW_TANKA_EXCEL_TITLE, ROW_TANKA_EXCEL_TITLE, TITLE_COL_GYOSYA_NAME);

                editGenkaExcelHeader(excelCreator,
                    COL_TANKA_EXCEL_SHITA_MITSUMORI, COL_TANKA_EXCEL_SHITA_MITSUMORI,
                    ROW_TANKA_EXCEL_TITLE, ROW_TANKA_EXCEL_TITLE,TITLE_COL_SHITA_MITSUMORI);

                editGenkaExcelHeader(excelCreator,
                    COL_TANKA_EXCEL_KAKERITSU, COL_TANKA_EXCEL_KAKERITSU,
                    ROW_TANKA_EXCEL_TITLE, ROW_TANKA_EXCEL_TITLE,TITLE_COL_KAKERITSU);

                editGenkaExcelHeader(excelCreator,
                    COL_TANKA_EXCEL_GAICHUHI, COL_TANKA_EXCEL_GAICHUHI,
                    ROW_TANKA_EXCEL_TITLE, ROW_TANKA_EXCEL_TITLE,TITLE_COL_GAICHUHI);

                // データ
                int rowCnt = ROW_TANKA_EXCEL_LIST_START;

                var kakeritsuHenshu = this.kakeritsuHenshuList;

                for (int i = 0; i < kakeritsuHenshu.Rows.Count; i++)
                {
                    // Cells are taken from the grid's displayed Text, so hidden columns such as
                    // TOU_KBN and KAMOKU_CD are read the same way, and the values carry the grid's
                    // formatting.
                    excelCreator.Pos(COL_TANKA_EXCEL_TOU_CODE, rowCnt).Value = kakeritsuHenshu[i, (int)SPREAD_COL.TOU_KBN].Text;
                    excelCreator.Pos(COL_TANKA_EXCEL_TOU_NAME, rowCnt).Value = kakeritsuHenshu[i, (int)SPREAD_COL.TOU_NM].Text;
                    excelCreator.Pos(COL_TANKA_EXCEL_KAMOKU_CODE, rowCnt).Value = kakeritsuHenshu[i, (int)SPREAD_COL.KAMOKU_CD].Text;
                    excelCreator.Pos(COL_TANKA_EXCEL_KAMOKU_NAME, rowCnt).Value = kakeritsuHenshu[i, (int)SPREAD_COL.KAMOKU_NM].Text;

                    // The supplier code column is always written empty; the grid has no such
                    // value.
                    excelCreator.Pos(COL_TANKA_EXCEL_GYOSYA_CODE, rowCnt).Value = string.Empty;
                    excelCreator.Pos(COL_TANKA_EXCEL_GYOSYA_NAME, rowCnt).Value = kakeritsuHenshu[i, (int)SPREAD_COL.SAIYO_GYOSHA].Text;
                    long numResult;
                    // Thousands separators are removed before parsing: "1,234,567" becomes 1234567
                    // and is written as a number with format #,##0. Null text or text that fails
                    // to parse leaves the cell empty.
                    if (kakeritsuHenshu[i, (int)SPREAD_COL.SAIYO_KEIHIKOMI].Text != null && long.TryParse(kakeritsuHenshu[i, (int)SPREAD_COL.SAIYO_KEIHIKOMI].Text.Replace(",", ""), out numResult))
                    {
                        excelCreator.Pos(COL_TANKA_EXCEL_SHITA_MITSUMORI, rowCnt).Value = numResult;
                        excelCreator.Pos(COL_TANKA_EXCEL_SHITA_MITSUMORI, rowCnt).Attr.Format = "#,##0";
                    }

                    decimal decimalNum;
                    // The adopted rate is parsed as a decimal, so a shown "90.0" is written as
                    // 90.0 with one decimal place. It stays in percent form and is not turned back
                    // into a fraction.
                    if (kakeritsuHenshu[i, (int)SPREAD_COL.SAIYO_SATEI].Text != null && decimal.TryParse(kakeritsuHenshu[i, (int)SPREAD_COL.SAIYO_SATEI].Text.Replace(",", ""), out decimalNum))
                    {
                        excelCreator.Pos(COL_TANKA_EXCEL_KAKERITSU, rowCnt).Value = decimalNum;
                        excelCreator.Pos(COL_TANKA_EXCEL_KAKERITSU, rowCnt).Attr.Format = "#,##0.0";
                    }
                    // The outsourcing cost column gets the summed assessed amount SATEI_KG, not
                    // the changed amount, with the same comma stripping and empty-on-failure rule.
                    if (kakeritsuHenshu[i, (int)SPREAD_COL.SATEI_KG].Text != null && long.TryParse(kakeritsuHenshu[i, (int)SPREAD_COL.SATEI_KG].Text.Replace(",", ""), out numResult))
                    {
                        excelCreator.Pos(COL_TANKA_EXCEL_GAICHUHI, rowCnt).Value = numResult;
                        excelCreator.Pos(COL_TANKA_EXCEL_GAICHUHI, rowCnt).Attr.Format = "#,##0";
                    }
                    rowCnt++;
                }

                // 非表示にするカラムの幅調整
                excelCreator.Pos(4, 1).ColWidth = 0;
                excelCreator.CloseBook(true);

                // Success depends only on the library's ErrorNo after the final close. The caller
                // turns false into "no message" and true into a message plus an opened folder.
                if (excelCreator.ErrorNo == JalvoRia.ExcelCreator.ErrorNo.NoError)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// EXCELのヘッダ出力用メソッド
        /// </summary>
        /// <param name="excelCreator">Excel出力用のインスタンス</param>
        /// <param name="startCol">出力開始列</param>
        /// <param name="endCol">出力終了列</param>
        /// <param name="startRow">出力開始行</param>
        /// <param name="endRow">出力終了行</param>
        /// <param name="headerValue">出力する値</param>
        private void editGenkaExcelHeader(XlsxCreator excelCreator, int startCol, int endCol, int startRow, int endRow, string headerValue)
        {
            // Writes the header text into the start cell. The merge and borders below apply to the
            // whole start-to-end range.
            excelCreator.Pos(startCol, startRow).Value = headerValue;
            // The two positions are turned into address strings and joined with a colon, giving
            // the range string that Cell takes for merging and borders.
            string columnStart = ExcelUtility.Point2Alphabet(new System.Drawing.Point(startCol, startRow));
            string columnEnd = ExcelUtility.Point2Alphabet(new System.Drawing.Point(endCol, endRow));
            string columns = columnStart + ":" + columnEnd;

            excelCreator.Cell(columns).Attr.MergeCells = true;
            excelCreator.Cell(columns).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.Black);
            excelCreator.Cell(columns).Attr.LineTop(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.Black);
            excelCreator.Cell(columns).Attr.LineRight(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.Black);
            excelCreator.Cell(columns).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.Black);
        }
        #endregion

        /// <summary>
        /// セル編集後
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void kakeritsuHenshuList_CellEditEnded(object sender, GrapeCity.Windows.SpreadGrid.SpreadCellEditEndedEventArgs e)
        {
            // The sender is cast to the custom grid type, so this handler works only when attached
            // to that grid.
            var spreadInfo = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            var row = e.CellPosition.Row;
            var col = e.CellPosition.Column;

            // Only edits to the changed rate column trigger a recalculation. Edits anywhere else
            // leave the row as it is.
            if (col == (int)SPREAD_COL.HENKO_SATEI)
            {
                var henkouSatei = spreadInfo.Rows[row].Cells[(int)SPREAD_COL.HENKO_SATEI];
                var keihikomi = spreadInfo.Rows[row].Cells[(int)SPREAD_COL.SAIYO_KEIHIKOMI];
                var henkouSateiKg = spreadInfo.Rows[row].Cells[(int)SPREAD_COL.HENKO_SATEI_KG];

                if (!string.IsNullOrEmpty(henkouSatei.Text))
                {
                    if (!string.IsNullOrEmpty(keihikomi.Text))
                    {
                        // The amount is rate% × 0.01 × keihikomi: 80.0 and 300,000 give 240,000.
                        // Both cell values must hold boxed decimals, or the casts throw. If
                        // keihikomi is blank, the amount keeps its old value.
                        henkouSateiKg.Value = (decimal)henkouSatei.Value * 0.01m * (decimal)keihikomi.Value;
                    }
                }
                else
                {
                    // Clearing the rate sets the amount to 0. writeKakeritsuHenshu still skips
                    // this row, because its rate text is blank.
                    henkouSateiKg.Value = 0;
                }
            }
        }

        /// <summary>
        /// セルの値変更時
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントデータ</param>
        private void kakeritsuHenshuList_CellValueChanged(object sender, GrapeCity.Windows.SpreadGrid.CellValueChangedEventArgs e)
        {
            var spreadInfo = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
            int row = e.Row;
            int col = e.Column;

            // The same calculation as in the edit-ended handler, so the changed amount also
            // follows changes to the rate value that are reported through this event.
            if (col == (int)SPREAD_COL.HENKO_SATEI)
            {
                var henkouSatei = spreadInfo.Rows[row].Cells[(int)SPREAD_COL.HENKO_SATEI];
                var keihikomi = spreadInfo.Rows[row].Cells[(int)SPREAD_COL.SAIYO_KEIHIKOMI];
                var henkouSateiKg = spreadInfo.Rows[row].Cells[(int)SPREAD_COL.HENKO_SATEI_KG];

                if (!string.IsNullOrEmpty(henkouSatei.Text))
                {
                    if (!string.IsNullOrEmpty(keihikomi.Text))
                    {
                        // Rate% × 0.01 × keihikomi: 85.0 and 1,000,000 give 850,000. The boxed
                        // values must be decimals for the casts to succeed.
                        henkouSateiKg.Value = (decimal)henkouSatei.Value * 0.01m * (decimal)keihikomi.Value;
                    }
                }
                else
                {
                    // An empty rate resets the changed amount to 0, the same as in the edit-ended
                    // handler.
                    henkouSateiKg.Value = 0;
                }
            }
        }
    }
}
