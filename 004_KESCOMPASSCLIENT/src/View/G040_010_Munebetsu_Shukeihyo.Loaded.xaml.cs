namespace K_ESCOMPASS_CLIENT.View
{
    #region Required namespaces.
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.Constant;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using JalvoRia.ExcelCreator;
    using JalvoRia.ExcelCreator.Xlsx;
    using System.IO;
    using K_ESCOMPASS_CLIENT.Utility;
    using GrapeCity.Windows.SpreadGrid;
    #endregion

    /// <summary>
    /// G040_010_Munebetsu_Shukeihyo.xaml の相互作用ロジック
    /// </summary>
    public partial class G040_010_Munebetsu_Shukeihyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 変数定義

        /// <summary>スプレッド行位置：ヘッダー開始行</summary>
        private readonly int SPREAD_TOTAL_ROW_HEADER_START = 0;
        /// <summary>スプレッドカラム位置：科目</summary>
        private readonly int SPREAD_TOTAL_COLUMN_KAMOKU = 0;
        /// <summary>スプレッドカラム位置：細目</summary>
        private readonly int SPREAD_TOTAL_COLUMN_SAIMOKU = 1;
        /// <summary>スプレッドカラム位置：項目名</summary>
        private readonly int SPREAD_TOTAL_COLUMN_KOMOKU = 2;
        /// <summary>スプレッドカラム位置：金額</summary>
        private readonly int SPREAD_TOTAL_COLUMN_KINGAKU = 3;
        /// <summary>スプレッドカラム位置：坪単価</summary>
        private readonly int SPREAD_TOTAL_COLUMN_TSUBOTANKA = 4;

        /// <summary>非存在列位置</summary>
        private readonly System.Drawing.Point HEADER_SPREAD_TOTAL_KBNNAME = new System.Drawing.Point(-1, 0);
        /// <summary>
        /// Like the point above, this uses -1 as its first coordinate and differs only in the
        /// second coordinate, 1 here instead of 0.
        /// </summary>
        private readonly System.Drawing.Point HEADER_SPREAD_TOTAL_NOBEYUKA = new System.Drawing.Point(-1, 1);
        /// <summary>棟1つ分の列数</summary>
        private readonly int RETSUSU_SPREAD_MUNE1BUN = 2;
        /// <summary>全棟集計の列数</summary>
        private readonly int RETSUSU_SPREAD_TOTAL_ALLSHUKEI = 5;
        /// <summary>ヘッダーの行数</summary>
        private readonly int HEADER_SPREAD_TOTAL_ROWCOUNT = 2;

        /// <summary>EXCELカラム位置（全棟集計)：延床面積</summary>
        private readonly System.Drawing.Point CELL_EXCEL_ALL_NOBEYUKA = new System.Drawing.Point(3, 1);
        /// <summary>EXCELカラム位置（全棟集計）：坪</summary>
        private readonly System.Drawing.Point CELL_EXCEL_ALL_TSUBO = new System.Drawing.Point(4, 1);
        /// <summary>EXCELカラム位置（全棟集計）：費目</summary>
        private readonly System.Drawing.Point CELL_EXCEL_ALL_HIMOKU = new System.Drawing.Point(0, 3);
        /// <summary>EXCELカラム位置（全棟集計）：項目名</summary>
        private readonly System.Drawing.Point CELL_EXCEL_ALL_KOJIKOMOKU = new System.Drawing.Point(1, -1);
        /// <summary>EXCELカラム位置（全棟集計）：集計金額</summary>
        private readonly System.Drawing.Point CELL_EXCEL_ALL_SHUKEIKINGAKU = new System.Drawing.Point(3, 3);
        /// <summary>EXCELカラム位置（全棟集計）：坪単価</summary>
        private readonly System.Drawing.Point CELL_EXCEL_ALL_TSUBOTANKA = new System.Drawing.Point(4, 3);
        /// <summary>EXCELカラム位置（棟別集計）：棟別の区分</summary>
        private readonly System.Drawing.Point CELL_EXCEL_MUNEBETSU_KBN = new System.Drawing.Point(5, 0);
        /// <summary>EXCELカラム位置（棟別集計）：延床面積</summary>
        private readonly System.Drawing.Point CELL_EXCEL_MUNEBETSU_NOBEYUKA = new System.Drawing.Point(5, 1);
        /// <summary>EXCELカラム位置（棟別集計）：坪</summary>
        private readonly System.Drawing.Point CELL_EXCEL_MUNEBETSU_TSUBO = new System.Drawing.Point(6, 1);
        /// <summary>EXCELカラム位置（棟別集計）：集計金額</summary>
        private readonly System.Drawing.Point CELL_EXCEL_MUNEBETSU_KINGAKU = new System.Drawing.Point(5, 3);
        /// <summary>EXCELカラム位置（棟別集計）：坪単価</summary>
        private readonly System.Drawing.Point CELL_EXCEL_MUNEBETSU_TSUBOTANKA = new System.Drawing.Point(6, 3);
        /// <summary>棟1つ分の列数</summary>
        private readonly int RETSUSU_EXCEL_1MUNEBUN = 2;

        /// <summary>
        /// Display format used by tankaCellType, which is applied in G040_010_Loaded to the unit
        /// price and amount columns of shukeiList and to the total amount column of munebetsuTotal.
        /// </summary>
        private string NumberFormat1 = "###,###,###,##0,,,-,";
        /// <summary>
        /// Format with four decimal places, used by shokeiCellType for the quantity column of
        /// shukeiList and the per-tsubo column of munebetsuTotal.
        /// </summary>
        private string NumberFormat2 = "###,###,###,##0.0000,,,-,";

        /// <summary>
        /// Prefix of the column name for a building's amount column; Sakujyo_Click appends the
        /// building number, so building 3 is looked up as "KG3".
        /// </summary>
        private readonly string HEAD_SHUKEI_KINGAKU = "KG";
        private readonly string HEAD_TSUBOTANKA = "TN";
        /// <summary>
        /// Composite format with three slots; for example, string.Format(FORMAT_PROPERTY_PATH, "A",
        /// 3, "B") gives "A[3].B".
        /// </summary>
        private readonly string FORMAT_PROPERTY_PATH = "{0}[{1}].{2}";
        /// <summary>
        /// Joins two values with a colon, so the arguments "A1" and "B5" give "A1:B5", the form of
        /// a range reference.
        /// </summary>
        private readonly string FORMAT_SELL = "{0}:{1}";
        /// <summary>
        /// Excel formula over the range {0}:{1}: it shows an empty string when the range has no
        /// non-blank cells, and otherwise shows SUBTOTAL function 9, a sum that skips other
        /// SUBTOTAL results inside the range.
        /// </summary>
        private readonly string FORMAT_SHUKEI_KINGAKU = "=IF(COUNTA({0}:{1})=0,\"\",SUBTOTAL(9,{0}:{1}))";
        /// <summary>
        /// Excel formula that stays blank when the cell {0} is blank and otherwise divides {0} by
        /// {1}.
        /// </summary>
        private readonly string FORMAT_MENSEKI_CONVERT = "=IF({0}=\"\",\"\",{0}/{1})";
        /// <summary>
        /// Excel formula that divides {1} by {0} and stays blank when {0} is zero or blank or when
        /// {1} is blank; with {0}=D2 and {1}=D4, it reads =IF(OR(D2=0,D2="",D4=""),"",D4/D2).
        /// </summary>
        private readonly string FORMAT_TUBOTANKA = "=IF(OR({0}=0,{0}=\"\",{1}=\"\"),\"\",{1}/{0})";

        /// <summary>
        /// Column indexes into shukeiList that G040_010_Loaded uses to pick the columns that get
        /// number cell types, so they must match the grid's column order.
        /// </summary>
        private readonly int SHUKEI_LIST_SURYO = 2; //数量の列位置
        private readonly int SHUKEI_LIST_TANKA = 4; //単価の列位置
        private readonly int SHUKEI_LIST_KINGAKU = 5; //金額の列位置
        /// <summary>
        /// Column indexes into munebetsuTotal; 3 and 4 are the same positions as
        /// SPREAD_TOTAL_COLUMN_KINGAKU and SPREAD_TOTAL_COLUMN_TSUBOTANKA.
        /// </summary>
        private readonly int MUNEBETSU_TOTAL_TOTAL_KG = 3; //棟別集計総額KG             
        private readonly int MUNEBETSU_TOTAL_TSUBO_TN = 4; //棟別集計坪当たりTN



        /// <summary>
        /// Property information received through the constructor.
        /// </summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf ioProjectBukenInf { get; set; }
        /// <summary>中間の帳票ファイル</summary>
        private FileInfo chukanFileInfo { get; set; }
        /// <summary> ViewModel  </summary>
        private VmMunebetsuShukeiInf munebetsuShukeihyoBindData { get; set; }
        /// <summary> 棟別集計表の工事項目情報 </summary>
        private IEnumerable<UdtMunebetsuShukeiKojiKomokuRet> munebetsuShukeihyoKojiKomokuRet { get; set; }
        private IEnumerable<UdtReadToubetsuShukeiListRet> munebetsuShukeiListRet { get; set; }
        /// <summary> テンポラリフォルダ </summary>
        private DirectoryInfo tempDirectory { get; set; }

        /// <summary>
        /// Keyed by an int, and each value is a sequence of items whose MuneData is keyed by
        /// building number; Sakujyo_Click removes a deleted building's entry from these items.
        /// </summary>
        private Dictionary<int, IEnumerable<VmMunebetsuShukeiKbnbetsu>> dicMotoTeiKbnbetsuKamokuSaimoku { get; set; }
        /// <summary> 棟ごとの情報（データ有）が入ったdictionary </summary>
        private Dictionary<int, VmMunebetuKbnSetting> dicMuneNoBetsuKojiKomokuInfKbn { get; set; }
        /// <summary> 棟ごとの色リスト </summary>
        private List<System.Windows.Media.Color> colorList { get; set; }

        /// <summary>最新の棟番号</summary>
        private int assignedMuneNo { get; set; }

        /// <summary>
        /// Workbook writer used by setPrintScope, which checks its ErrorNo after each call because
        /// the library reports failures there.
        /// </summary>
        private XlsxCreator excelCreator { get; set; }

        /// <summary>
        /// Both colours are read from colorTemplate in G040_010_Loaded by indexes stored in
        /// settings; initialCellColor is also what rows return to when they are cleared or their
        /// building is deleted.
        /// </summary>
        private System.Windows.Media.Color selectCellColor { get; set; }
        private System.Windows.Media.Color initialCellColor { get; set; }

        /// <summary>
        /// Palette that the colour settings index into, so a setting value of 0 means White and 1
        /// means LightPink.
        /// </summary>
        private System.Windows.Media.Color[] colorTemplate = new System.Windows.Media.Color[] {
            System.Windows.Media.Colors.White,
            System.Windows.Media.Colors.LightPink,
            System.Windows.Media.Colors.Turquoise,
            System.Windows.Media.Colors.Salmon,
            System.Windows.Media.Colors.CornflowerBlue,
            System.Windows.Media.Colors.DarkOrange,
            System.Windows.Media.Colors.MediumOrchid,
            System.Windows.Media.Colors.DarkKhaki,
            System.Windows.Media.Colors.Plum,
            System.Windows.Media.Colors.LightSlateGray,
            System.Windows.Media.Colors.ForestGreen,
            System.Windows.Media.Colors.Yellow
        };

        /// <summary>テンポラリフォルダの待ち行列</summary>
        private List<DirectoryInfo> tempDirectoryList = new List<DirectoryInfo>();

        /// <summary>元定区分の汎用名称情報</summary>
        private IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> motoTeiKbnHanyoNameRet { get; set; }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        public G040_010_Munebetsu_Shukeihyo(UdtIOProjectBukenInf bukenInf)
        {
            // 初期化
            InitializeComponent();
            // Building numbering starts from 0 for each window instance.
            this.assignedMuneNo = 0;
            this.ioProjectBukenInf = bukenInf;
            // 棟別集計表情報
            this.munebetsuShukeihyoBindData = new VmMunebetsuShukeiInf();
            // 棟ごとの情報（データ有）が入ったdictionary
            this.dicMuneNoBetsuKojiKomokuInfKbn = new Dictionary<int, VmMunebetuKbnSetting>();
            // Both dictionaries start empty, so the loops in Sakujyo_Click can run even before any
            // building has been added.
            this.dicMotoTeiKbnbetsuKamokuSaimoku = new Dictionary<int, IEnumerable<VmMunebetsuShukeiKbnbetsu>>();
        }
        #endregion


        #region ウィンドウ生成直後の処理

        /// <summary>
        /// ウィンドウの表示文字列を設定します
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_G040_010;
            // Puts the configurable property caption into the label template and then appends a
            // colon; bukenSelect uses the same caption without the colon.
            bukenMeisyo.Content = string.Format(Display.TXT_BUKEN_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Buken) + Display.TXT_COLON;
            bukenSelect.Content = string.Format(Display.BTN_BUKEN_SELECT, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            motoTeiKbnSelect.Content = Display.TXT_MOTO_TEI_SELECT + Display.TXT_COLON;
            kojiKomokuNaiyo.Content = Display.TXT_KOJI_KOMOKU_NAIYO;
            shukeiListSentaku.Header = Display.TXT_SELECT;
            shukeiListKomokuNm.Header = Display.TXT_KOMOKU_NM;
            shukeiListSuryo.Header = Display.TXT_SURYO;
            shukeiListTani.Header = Display.TXT_TANI;
            shukeiListTanka.Header = Display.TXT_TANKA;
            shukeiListKingaku.Header = Display.TXT_KINGAKU;
            // The delete and register buttons carry an up or down sign in front of their text.
            delete.Content = Display.BTN_UP_BY_SIGN + Display.BTN_DELETE;
            toroku.Content = Display.BTN_DOWN_BY_SIGN + Display.BTN_TOROKU;
            kubunbetsu.Content = Display.TXT_KUBUNBETSU;
            munebetsuTotalKamoku.Header = Display.TXT_SUBJECT;
            munebetsuTotalSaimoku.Header = Display.TXT_DETAILS;
            munebetsuTotalKomokuNm.Header = Display.TXT_KOMOKU_NM;
            munebetsuTotalTotalKg.Header = Display.TXT_TOTAL_KG;
            munebetsuTotalTsuboTn.Header = Display.TXT_TSUBO_TN;
            preview.Content = Display.BTN_PREVIEW;
            pdfOutput.Content = Display.BTN_PDF_OUTPUT;
            excelOutput.Content = Display.BTN_EXCEL_OUTPUT;
            print.Content = Display.BTN_PRINT;
            cancel.Content = Display.BTN_CLOSE;
            setting.Content = Display.BTN_NM_MENSEKI_CHANGE;
        }

        /// <summary>
        /// 各コンポネントデータ設定を行います
        /// </summary>
        private async Task<bool> setComboAsync()
        {
            // 元提区分（汎用名称カテゴリ1）を取得する
            IList<UdtHanyoNamePrm> selCondition = new List<UdtHanyoNamePrm>();
            // Asks only for category 1 of the general names.
            selCondition.Add(new UdtHanyoNamePrm(1));
            WsHanyoMeisho hanyoMeisho = new WsHanyoMeisho();
            hanyoMeisho.HanyoMeishoList = selCondition;
            hanyoMeisho.OptionCd = KengenUtility.GetOptionCode();
            // Posts the request to GetHanyoNameList on the shared HTTP client, passing this window
            // along with the request.
            HttpResponseMessage response =
                await EsHttpClient.Instance.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", hanyoMeisho);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name of the enum; among parsed
            // values, only ABNORMAL makes the method return false.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ABNORMAL)
            {
                return false;
            }
            // Keeps the category-1 entries of the response; a null result is treated as a load
            // failure just like an abnormal status.
            var getMotoTeiKbnChild = HanyoNameUtility.GetHanyoNameList(ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response), 1, false);
            if (getMotoTeiKbnChild == null)
            {
                return false;
            }
            motoTeiKbnHanyoNameRet = getMotoTeiKbnChild;
            // The combo shows the general names, and its DataContext is the view model, so its
            // bindings resolve against munebetsuShukeihyoBindData.
            this.motoTeiKbn.ItemsSource = motoTeiKbnHanyoNameRet;
            this.motoTeiKbn.DataContext = munebetsuShukeihyoBindData;

            return true;
        }
        #endregion

        #region イベントの処理

        /// <summary>
        /// 元帳区分が変更された際のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void motoTeiKbn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // All work for a selection change is left to updateAtMotoTeiKbnChange.
            updateAtMotoTeiKbnChange();
        }

        /// <summary>
        /// 棟の列のチェックボックスが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shukeiList_CheckBoxCellChecked(object sender, RoutedEventArgs e)
        {
            // Takes the grid's selected row as the row whose checkbox changed and passes its
            // UCHIWAKE_NO to checkCheckBox.
            UdtMunebetsuShukeiKojiKomokuRet readMunebetsuKojiKomokuInfRet = (UdtMunebetsuShukeiKojiKomokuRet)((GcSpreadGrid)this.shukeiList).SelectedItem;
            this.checkCheckBox(readMunebetsuKojiKomokuInfRet.UCHIWAKE_NO);
        }

        #endregion

        /// <summary>
        /// 棟列を削除するイベント。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Sakujyo_Click(object sender, RoutedEventArgs e)
        {
            // 合計の列以下はスルー
            if (this.munebetsuTotal.ActiveColumnIndex < RETSUSU_SPREAD_TOTAL_ALLSHUKEI)
                return;

            // マウスがある列index
            int deleteColumnIndex = this.munebetsuTotal.ActiveColumnIndex;
            // 対象棟の情報を取得する。
            int deleteMuneNo = Convert.ToInt32(this.munebetsuTotal.Columns[deleteColumnIndex].Tag);
            // ヘッダーテキスト
            string deleteColumnHeaderText = HEAD_SHUKEI_KINGAKU + deleteMuneNo.ToString();
            // スプレッドのカラム位置（棟列削除処理）
            var deleteSpreadColumnIndex = this.munebetsuTotal.Columns[deleteColumnHeaderText].Index;
            // カラム数から、棟のカラム番号をremoveして
            this.munebetsuTotal.Columns.Remove(deleteSpreadColumnIndex, RETSUSU_SPREAD_MUNE1BUN);
            // 工事項目をアンロックする
            this.unlockKojiKomoku(deleteMuneNo);
            // 工事項目の色を初期色に戻す
            this.setKojiKomokuColor(this.initialCellColor, deleteMuneNo);
            // 該当する棟の情報を削除する

            // 工事項目の棟番号をクリアする
            var deleteKojiKomokuList = this.munebetsuShukeihyoKojiKomokuRet.Where(kojiKomoku => kojiKomoku.TOU_NO == deleteMuneNo);
            // Clearing TOU_NO releases each construction item that was assigned to the deleted
            // building, so the item is no longer tied to any building.
            foreach (var kojiKomoku in deleteKojiKomokuList)
            {
                kojiKomoku.TOU_NO = null;
            }

            // Calls MuneData.Remove(deleteMuneNo) on the items of each dictionary value; All is
            // used here only to run that call, not for its Boolean result.
            foreach (var i in this.dicMotoTeiKbnbetsuKamokuSaimoku)
            {
                var dicDatas = i.Value;
                dicDatas.All(x =>
                x.MuneData.Remove(deleteMuneNo)
                );
            }
            // The building's settings entry is dropped last, after its columns, row locks, colours
            // and item numbers have been cleared.
            this.dicMuneNoBetsuKojiKomokuInfKbn.Remove(deleteMuneNo);
        }


        #region 集計リスト処理

        /// <summary>
        /// 集計リスト明細スプレッドの状態をクリアする
        /// </summary>
        private void uchiwakeListSpreadStatusClear()
        {
            // rowCount walks shukeiList rows in step with KojiKomokuInf items, so the nth item
            // resets the nth row; this relies on the grid rows being in the order of that list,
            // which G040_010_Loaded binds as the grid's ItemsSource.
            int rowCount = 0;
            //保持しているデータのクリア
            if (munebetsuShukeihyoBindData.KojiKomokuInf != null)
            {
                foreach (UdtMunebetsuShukeiKojiKomokuRet udtUchiwakeListDetailTyp in munebetsuShukeihyoBindData.KojiKomokuInf)
                {
                    // Each row is unlocked and given the initial colour, which undoes the locking
                    // and building colouring.
                    this.shukeiList.Rows[rowCount].Locked = false;
                    this.shukeiList.Rows[rowCount].Background = new SolidColorBrush(initialCellColor);
                    rowCount++;
                }
            }
            // Unlike KojiKomokuInf above, this list is not null-checked, so it must be assigned
            // before the method runs; every item loses its building number and its check mark.
            foreach (UdtMunebetsuShukeiKojiKomokuRet listData in munebetsuShukeihyoKojiKomokuRet)
            {
                //列Noクリア
                listData.TOU_NO = null;
                //選択チェックONOFF
                listData.SELECT_CHK = false;
            }
        }

        #endregion



        /// <summary>
        /// PrintAreaの設定を処理します。
        /// </summary>
        /// <returns>処理正常終了：trueまたは強制終了：true,処理異常終了：false</returns>
        private bool setPrintScope()
        {
            //取り得る最大の行,列を取得する。
            System.Drawing.Point maxCell = this.excelCreator.GetMaxData(MaxEndPoint.Exist);
            //Excel作成エラーの場合
            if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Success)
            {
                // A failure in GetMaxData stops the method before the print area is set.
                return false;
            }
            //印刷範囲の設定
            this.excelCreator.PrintArea(0, 0, (int)maxCell.X, (int)maxCell.Y);
            //Excel作成エラーの場合
            if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Success)
            {
                return false;
            }
            //処理正常終了
            return true;
        }

        #region コンボボックス初期化処理

        #endregion

        #region 画面ロード時処理

        /// <summary>
        /// 画面ロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void G040_010_Loaded(object sender, RoutedEventArgs e)
        {
            #region コンボボックス初期化
            //コンボボックスを初期化
            if (!(await setComboAsync()))
            {
                // Setting DialogResult to false closes a window opened with ShowDialog, so a load
                // failure shows the message and closes the window.
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                DialogResult = false;
                return;
            }
            #endregion
            #region 物件情報初期化
            //物件情報の変更ボタンによる、物件情報抽出の初期化
            if (!(await changeBukenInf()))
            {
                // Property information is loaded before the grids are bound below, because the
                // binding reads KojiKomokuInf and KbnbetsuTotal from the view model.
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                DialogResult = false;
                return;
            }
            #endregion

            #region スプレッド初期化関連
            // Each building colour is looked up in colorTemplate by the number stored in settings;
            // for example, entries "1" and "2" give LightPink and Turquoise.
            colorList = new List<Color>();
            for (var i = 0; i < Properties.Settings.Default.ENV_SET_MUNEBETSU_COLOR.Count; i++)
            {
                // Each entry of the setting is used as an index into colorTemplate, so each must
                // be a valid position in it.
                colorList.Add(colorTemplate[Convert.ToInt32(Properties.Settings.Default.ENV_SET_MUNEBETSU_COLOR[i])]);
            }
            // The default and selected colours are also indexes into colorTemplate, so a setting
            // of 0 gives White.
            initialCellColor = colorTemplate[Properties.Settings.Default.ENV_SET_MUNEBETSU_DEFAULT_COLOR];
            selectCellColor = colorTemplate[Properties.Settings.Default.ENV_SET_MUNEBETSU_SELECTED_COLOR];

            // Both grids get the initial colour as their default background, the same colour that
            // uchiwakeListSpreadStatusClear and building deletion restore.
            var header = this.shukeiList.DefaultStyle;
            header.Background = new SolidColorBrush(initialCellColor);
            var headerTotal = this.munebetsuTotal.DefaultStyle;
            headerTotal.Background = new SolidColorBrush(initialCellColor);

            // One cell type object with spin buttons hidden is shared by every column that uses
            // NumberFormat1.
            NumberCellType tankaCellType = new NumberCellType()
            {
                SpinButtonVisibility = CellButtonVisibility.Hide,
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NumberFormat1)
            };
            // The second cell type uses the four-decimal format for the quantity and per-tsubo
            // columns.
            NumberCellType shokeiCellType = new NumberCellType()
            {
                SpinButtonVisibility = CellButtonVisibility.Hide,
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NumberFormat2)
                
            };
            // The columns are picked by the index constants, so the cell types land on the
            // intended columns only while those constants match the grid layout.
            Column column = null;
            column = shukeiList.Columns[SHUKEI_LIST_SURYO];
            column.CellType = shokeiCellType;
            column = shukeiList.Columns[SHUKEI_LIST_TANKA];
            column.CellType = tankaCellType;
            column = shukeiList.Columns[SHUKEI_LIST_KINGAKU];
            column.CellType = tankaCellType;

            // In the total grid, the fixed amount column shows whole amounts and the per-tsubo
            // column shows four decimal places.
            column = munebetsuTotal.Columns[MUNEBETSU_TOTAL_TOTAL_KG];
            column.CellType = tankaCellType;
            column = munebetsuTotal.Columns[MUNEBETSU_TOTAL_TSUBO_TN];
            column.CellType = shokeiCellType;
            #endregion 

            #region データセット
            // The property name label binds to the same view model as the combo.
            bukenMei.DataContext = munebetsuShukeihyoBindData;

            //明細棒へ工事項目情報設定
            this.shukeiList.ItemsSource = munebetsuShukeihyoBindData.KojiKomokuInf;
            //区分別集計表へデータ設定
            this.munebetsuShukeihyoBindData.KbnbetsuTotal = this.munebetsuShukeihyoBindData.KbnbetsuTotal.OrderBy(x => x.KamokuDispNo).ThenBy(x => x.KamokuCd).ThenBy(x => x.ShumokuDispNo).ThenBy(x => x.SaimokuCd);
            // The sequence bound here was just reordered by kamoku display number, kamoku code,
            // shumoku display number and saimoku code; OrderBy is deferred, so the grid sees rows
            // in that order each time it enumerates.
            this.munebetsuTotal.ItemsSource = this.munebetsuShukeihyoBindData.KbnbetsuTotal;

            #region 区分別集計表ヘッダ設定
            //ヘッダ行数を設定
            this.munebetsuTotal.ColumnHeader.RowCount = HEADER_SPREAD_TOTAL_ROWCOUNT;
            //スプレッドの左の列番号表示なし
            this.munebetsuTotal.RowHeader.IsVisible = false;
            
            // 区分
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_KAMOKU].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            // 細目
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_SAIMOKU].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            // 工事項目名
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_KOMOKU].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            // 金額
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_KINGAKU].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            // 坪単価
            this.munebetsuTotal.ColumnHeader[SPREAD_TOTAL_ROW_HEADER_START, SPREAD_TOTAL_COLUMN_TSUBOTANKA].RowSpan = HEADER_SPREAD_TOTAL_ROWCOUNT;
            #endregion

            #endregion
        }
        #endregion
    }
}
