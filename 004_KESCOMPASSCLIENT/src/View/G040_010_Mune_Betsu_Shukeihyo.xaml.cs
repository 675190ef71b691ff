using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Drawing;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Collections;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using JalvoRia.ExcelCreator.Xlsx;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G040_010_Mune_Betsu_Shukeihyo.xaml の相互作用ロジック
    /// </summary>
    public partial class G040_010_Munebetsu_Shukeihyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 画面部品

        internal SYMETEC_CLIENT_CUSTOM.KLabel bukenMeisyo;
        internal SYMETEC_CLIENT_CUSTOM.KTextBlock bukenMei;
        internal SYMETEC_CLIENT_CUSTOM.KButton bukenSelect;
        internal SYMETEC_CLIENT_CUSTOM.KLabel motoTeiKbnSelect;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox motoTeiKbn;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiKomokuNaiyo;
        internal GC_CLIENT_CUSTOM.KSpreadGrid shukeiList;
        internal GrapeCity.Windows.SpreadGrid.Column shukeiListSentaku;
        internal GrapeCity.Windows.SpreadGrid.Column shukeiListKomokuNm;
        internal GrapeCity.Windows.SpreadGrid.Column shukeiListSuryo;
        internal GrapeCity.Windows.SpreadGrid.Column shukeiListTani;
        internal GrapeCity.Windows.SpreadGrid.Column shukeiListTanka;
        internal GrapeCity.Windows.SpreadGrid.Column shukeiListKingaku;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kubunbetsu;
        internal SYMETEC_CLIENT_CUSTOM.KButton delete;
        internal SYMETEC_CLIENT_CUSTOM.KButton toroku;
        internal SYMETEC_CLIENT_CUSTOM.KButton setting;
        internal GC_CLIENT_CUSTOM.KSpreadGrid munebetsuTotal;
        internal GrapeCity.Windows.SpreadGrid.Column munebetsuTotalKamoku;
        internal GrapeCity.Windows.SpreadGrid.Column munebetsuTotalSaimoku;
        internal GrapeCity.Windows.SpreadGrid.Column munebetsuTotalKomokuNm;
        internal GrapeCity.Windows.SpreadGrid.Column munebetsuTotalTotalKg;
        internal GrapeCity.Windows.SpreadGrid.Column munebetsuTotalTsuboTn;
        internal SYMETEC_CLIENT_CUSTOM.KButton preview;
        internal SYMETEC_CLIENT_CUSTOM.KButton pdfOutput;
        internal SYMETEC_CLIENT_CUSTOM.KButton excelOutput;
        internal SYMETEC_CLIENT_CUSTOM.KButton print;
        internal SYMETEC_CLIENT_CUSTOM.KButton cancel;

        #endregion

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

        private string NumberFormat1 = "###,###,###,##0,,,-,";
        private string NumberFormat2 = "###,###,###,##0.0000,,,-,";

        /// <summary>
        /// A building's amount column is named this prefix plus the building number, e.g. "KG3".
        /// Column deletion finds the column by this name.
        /// </summary>
        private readonly string HEAD_SHUKEI_KINGAKU = "KG";
        /// <summary>
        /// Prefix for a building's cost-per-area column; it pairs with the "KG" column of the same
        /// building number.
        /// </summary>
        private readonly string HEAD_TSUBOTANKA = "TN";
        /// <summary>
        /// Builds an indexed binding path; for example, ("A", 3, "B") gives "A[3].B".
        /// </summary>
        private readonly string FORMAT_PROPERTY_PATH = "{0}[{1}].{2}";
        /// <summary>
        /// Builds a range reference from two cell addresses, e.g. "D4" and "D20" give "D4:D20".
        /// </summary>
        private readonly string FORMAT_SELL = "{0}:{1}";
        /// <summary>
        /// A building's amount cell: blank when the summed range holds no values, else SUBTOTAL(9),
        /// which sums the range but skips other SUBTOTAL cells inside it, so nested subtotal rows
        /// are not counted twice.
        /// </summary>
        private readonly string FORMAT_SHUKEI_KINGAKU = "=IF(COUNTA({0}:{1})=0,\"\",SUBTOTAL(9,{0}:{1}))";
        /// <summary>
        /// Area unit conversion: a blank source stays blank rather than becoming 0; otherwise the
        /// source is divided by the factor passed as {1}.
        /// </summary>
        private readonly string FORMAT_MENSEKI_CONVERT = "=IF({0}=\"\",\"\",{0}/{1})";
        /// <summary>
        /// Cost per area unit = amount / area, e.g. 3,000,000 / 100 = 30,000. Blank when the area
        /// is 0 or blank or the amount is blank, so Excel shows an empty cell instead of #DIV/0!.
        /// </summary>
        private readonly string FORMAT_TUBOTANKA = "=IF(OR({0}=0,{0}=\"\",{1}=\"\"),\"\",{1}/{0})";

        /// <summary>
        /// These column indexes must match the column order defined in the XAML for each grid.
        /// </summary>
        private readonly int SHUKEI_LIST_SURYO = 2; //数量の列位置
        private readonly int SHUKEI_LIST_TANKA = 4; //単価の列位置
        private readonly int SHUKEI_LIST_KINGAKU = 5; //金額の列位置
        private readonly int MUNEBETSU_TOTAL_TOTAL_KG = 3; //棟別集計総額KG             
        private readonly int MUNEBETSU_TOTAL_TSUBO_TN = 4; //棟別集計坪当たりTN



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
        /// Keyed by int; each value holds per-category rows whose MuneData is keyed by building
        /// number. A building removal must clear that key in every entry.
        /// </summary>
        private Dictionary<int, IEnumerable<VmMunebetsuShukeiKbnbetsu>> dicMotoTeiKbnbetsuKamokuSaimoku { get; set; }
        /// <summary> 棟ごとの情報（データ有）が入ったdictionary </summary>
        private Dictionary<int, VmMunebetuKbnSetting> dicMuneNoBetsuKojiKomokuInfKbn { get; set; }
        /// <summary> 棟ごとの色リスト </summary>
        private List<System.Windows.Media.Color> colorList { get; set; }

        /// <summary>最新の棟番号</summary>
        private int assignedMuneNo { get; set; }

        private XlsxCreator excelCreator { get; set; }

        private System.Windows.Media.Color selectCellColor { get; set; }
        private System.Windows.Media.Color initialCellColor { get; set; }

        /// <summary>
        /// Index order fixes which colour each building gets. The template is copied per load so
        /// changes to the working list never alter it.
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
            // No building numbers are assigned yet when the screen opens.
            this.assignedMuneNo = 0;
            this.ioProjectBukenInf = bukenInf;
            // 棟別集計表情報
            this.munebetsuShukeihyoBindData = new VmMunebetsuShukeiInf();
            // 棟ごとの情報（データ有）が入ったdictionary
            this.dicMuneNoBetsuKojiKomokuInfKbn = new Dictionary<int, VmMunebetuKbnSetting>();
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
            // A null result means no project data can be shown, so the combo setup stops here.
            var udtBind = setBukenName(ioProjectBukenInf);
            if (udtBind == null)
            {
                return false;
            }

            var getMotoTeiKbnChild = await KblGetHanyoNameArrayUtil.GetHanyoNameArrayAsync(ToROptTxDefine.NORMAL,
                                                                      KblTableQueryKbn.READ,
                                                                      Table.MST_HANYO,
                                                                      Column.HANYO_MEI,
                                                                      Where.CONDITION + string.Format(KblSqlTypeConstFormat.
                                                                          得每コード,
                                                                          Comn.KBN_HANYO_MOTOTEI,
                                                                          ColumnId.KBN_MEISAI_ID,
                                                                          (int)K_ESCOMPASS_COMMON_LIB.Define.DefineCommon.
                                                                          MOTO_TEI_KBN_ID.JIKI_MESHIAGE_KBN,
                                                                          ColumnId.KBN_ID),
                                                                      Order.KEY + Column.SORT_JUN + Comn.SORT_ASC,
                                                                      "TEI_KBN,MOTO_KBN");
            if (getMotoTeiKbnChild == null)
            {
                return false;
            }
            // Stored only after the null check, so a failed read keeps the previous value.
            motoTeiKbnHanyoNameRet = getMotoTeiKbnChild;

            return true;
        }
        #endregion

        #region ページ再ロード部分の処理
        /// <summary>
        /// Load
        /// </summary>
        /// <returns></returns>
        private async Task ReadDbData()
        {
            #region 共通処理

            var infData = await UtilGetFkData.GetMunebetsuShukeihyoInfAsync(this.ioProjectBukenInf.BUKEN_NO);
            if (infData == null)
            {
                return;
            }
            //------------------------------
            // 棟別集計表情報
            //------------------------------
            {
                // The fresh result replaces the whole bound object. The row count is taken from it
                // right after, so the two cannot differ.
                this.munebetsuShukeihyoBindData = infData;
                this.munebetsuShukeihyoBindData.ResultRowCount = this.munebetsuShukeihyoBindData.VmMunebetsuShukeiInf1.Count();
            }

            // Cleared before re-initialising, so rows from an earlier load are not kept when the
            // screen is reloaded.
            clearShukeiList();
            this.initShukeiList();

            //------------------------------
            // 棟別集計表工事工項目情報
            //------------------------------
            GetMunebetsuShukeihyoKojiKomokuData();


            //------------------------------
            // 工事項目リスト読込
            //------------------------------
            var readGetKojiKomokuList = await UtilAttributeRefer.GetKojiKomokuListAsync(ioProjectBukenInf);
            if (readGetKojiKomokuList == null)
            {
                return;
            }
            // Stored only when the read succeeded; a null result returns before the per-building
            // columns are built.
            this.munebetsuShukeiListRet = readGetKojiKomokuList;


            #endregion
            #region 棟別集計表初期表示部分の処理


            //-----------------------------
            // 該当する本体工事項目情報が存在した場合棟N〇の列追加
            //-----------------------------
            if (infData.VmMunebetsuShukeiInf1.Count() != 0)
            {
                // One flag per building, all true, so every building in the loaded data gets its
                // column pair.
                int columnMuneCount = infData.VmMunebetsuShukeiInf1.Count();
                List<bool> isContainsKojiKomoku = new List<bool>();
                for (int i = 0; i < columnMuneCount; i++)
                {
                    isContainsKojiKomoku.Add(true);
                }

                this.addSpreadColumn(isContainsKojiKomoku);
            }

            //-----------------------------
            // グリッドビューに工項目一覧表示
            //-----------------------------

            GetKojiKomokuItemList();

            //-----------------------------
            // 工事項目削除ボタンを、工事項目未設定時は非活性に設定
            //-----------------------------
            this.delete.IsEnabled = false;

            //-----------------------------
            // 少し待機する
            //-----------------------------
            KCommon.Sleep1000();

            #endregion



            #region 工事項目リスト取得

            // 工事項目リストのレコード数が0件の場合
            if (readGetKojiKomokuList.Count() <= 0)
            {
                // An empty item list is reported only after the grids are built, and then the
                // window closes.
                MessageUtility.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.MSG_NO_TOUBETSU_KOJI_KOMOKU, MessageBoxButton.OK, MessageBoxImage.None);
                this.Close();
                return;
            }

            #endregion

        }
        #endregion
        #region 各ボタン押下時の動作

        /// <summary>
        /// 各ボタン押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KButton_Click(object sender, RoutedEventArgs e)
        {
            // One handler serves every button. Each button's Name must equal one of the Consts
            // values, or the click does nothing.
            Button button = (Button)sender;
            switch (button.Name)
            {
                #region 区分集計表画面へ
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_BACK_KUBUNBETSU_SHUKEIHYO:
                    break;
                #endregion

                #region 削除
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_DELETE_NAME:
                    //行選択チェックがされている場合
                    if (shukeiList.SelectedItem != null)
                    {
                        // 削除するよの確認
                        var stts = MessageUtility.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.MSG_DELETE_BUKKEN_INFO, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        // 無理であった場合戻る
                        if (stts != MessageBoxResult.Yes)
                        {
                            return;
                        }
                        Cursor = System.Windows.Input.Cursors.Wait;
                        shukeiList.IsEnabled = false;
                        setting.IsEnabled = false;
                        UdtMunebetsuShukeiKojiKomokuRet muneKojiKomoku = (UdtMunebetsuShukeiKojiKomokuRet)shukeiList.SelectedItem;
                        // The selected row's UCHIWAKE_NO goes to the same routine as the check box
                        // event; the registration branch below does the same.
                        int chosenMuneNo = muneKojiKomoku.UCHIWAKE_NO;
                        this.checkCheckBox(chosenMuneNo);
                    }
                    break;
                #endregion

                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_DELETE_COLUMN:
                    {
                        #region 棟列削除処理
                        // マウスがある列index
                        int deleteColumnIndex = this.munebetsuTotal.ActiveColumnIndex;
                        // 全体の列indexの場合は棟列を削除する対処ではない。
                        if (deleteColumnIndex < RETSUSU_SPREAD_TOTAL_ALLSHUKEI)
                            return;

                        // 対象棟の情報を取得する。
                        int deleteMuneNo = this.munebetsuTotal.Columns[deleteColumnIndex].Tag.ToInt32();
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

                        // 工事項目を削除する
                        var temp = this.munebetsuShukeihyoKojiKomokuRet.Where(mList => mList.TOU_NO == deleteMuneNo);
                        // Setting TOU_NO to null marks the items as belonging to no building; the
                        // filter is run lazily while this loop iterates.
                        foreach (var z in temp)
                        {
                            z.TOU_NO = null;
                        }


                        foreach (var i in this.dicMotoTeiKbnbetsuKamokuSaimoku)
                        {
                            var dicDatas = i.Value;
                            dicDatas.All(x => x.MuneData.Remove(deleteMuneNo));
                        }
                        // The building's entry is dropped last, after its columns, locks, colours
                        // and item assignments have been cleared.
                        this.dicMuneNoBetsuKojiKomokuInfKbn.Remove(deleteMuneNo);


                        return;
                        #endregion
                    }

                #region 登録
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_SHUKEI_TOROKU:
                    //行選択チェックがされている場合
                    if (shukeiList.SelectedItem != null)
                    {
                        // 登録するよの確認
                        MessageBoxResult stts = MessageUtility.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.MSG_REGIST_BUKKEN_INFO, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        // 処理判別
                        if (stts != MessageBoxResult.Yes)
                        {
                            // 戻る
                            return;
                        }
                        Cursor = System.Windows.Input.Cursors.Wait;
                        shukeiList.IsEnabled = false;
                        setting.IsEnabled = false;
                        UdtMunebetsuShukeiKojiKomokuRet muneKojiKomoku = (UdtMunebetsuShukeiKojiKomokuRet)shukeiList.SelectedItem;
                        int dakiNo = muneKojiKomoku.UCHIWAKE_NO;
                        this.checkCheckBox(dakiNo);
                    }
                    break;
                #endregion

                #region 坪面積単位変更
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_CHANGE_NM_MENSEKI:
                    Cursor = System.Windows.Input.Cursors.Wait;
                    this.IsEnabled = false;
                    // Toggles the area unit flag between "1" and "0"; any value other than 1
                    // becomes "1".
                    if (this.munebetsuShukeihyoBindData.CommonInf.TSUBO_SEISAN_KBN.ToShort() == 1)
                    {
                        this.munebetsuShukeihyoBindData.CommonInf.TSUBO_SEISAN_KBN = "0";
                        // Changing a field inside CommonInf does not notify the UI by itself, so
                        // the change is raised on CommonInf.
                        this.munebetsuShukeihyoBindData.OnPropertyChanged("CommonInf");

                    }
                    else
                    {
                        this.munebetsuShukeihyoBindData.CommonInf.TSUBO_SEISAN_KBN = "1";
                        this.munebetsuShukeihyoBindData.OnPropertyChanged("CommonInf");
                    }
                    // The view is refreshed so rows are sorted and displayed again under the new
                    // area unit.
                    System.Windows.Data.CollectionViewSource jyuChuCVS =
                        (System.Windows.Data.CollectionViewSource)
                        this.Resources[K_ESCOMPASS_COMMON_LIB.Define.DefineCommon.JYUCHU_CVS];
                    // 再ソート
                    jyuChuCVS.View.Refresh();
                    // Cursor and enabling are restored only after the pause; the return skips the
                    // common end of the switch.
                    KCommon.Sleep1000();
                    Cursor = System.Windows.Input.Cursors.Arrow;
                    this.IsEnabled = true;

                    return;
                #endregion

                #region プレビュー処理
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_PREVIEW:
                    doExcelOutput(true);
                    break;
                #endregion
                #region PDF
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_PDF_OUTPUT:
                    // The message is shown before output starts; the print branch does the same,
                    // while preview and Excel output do not.
                    openMessage();
                    doExcelOutput(false);
                    break;
                #endregion

                #region エクセル出力処理
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_EXCEL_OUTPUT:
                    doExcelOutput(false);

                    break;
                #endregion

                #region 印刷処理
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_PRINT:
                    openMessage();

                    doExcelOutput(false);

                    break;
                #endregion

                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_CLOSE:
                    // 工事項目リストのセルの色をデフォルトに戻す
                    var red = new KCalcuSaimokuKomoku(ioProjectBukenInf.BUKEN_NO);
                    // Row colours on the item list are reset before the window closes, so a later
                    // screen does not show this screen's highlights.
                    await red.ResetRowColorAsync();


                    this.Close();
                    return;

                case Consts.KOJIKOMOKU_ITEM:

                    this.setKojiSetumei();
                    return;

                case G040_010_Munebetsu_Shukeihyo.Consts.CHUKAN_TOROKU:
                    Cursor = System.Windows.Input.Cursors.Wait;
                    munebetsuTotal.IsEnabled = false;
                    //挿入棟番号の下限値を特定し取得
                    var reskbn = new KCalcuSaimokuKomoku(ioProjectBukenInf.BUKEN_NO);
                    if (it23 && !await reskbn.GetMunebetsuShukeihyoSumDataAsync())
                    {
                        DisplayUtil.ShowError("E001");
                        this.IsEnabled = true;
                        Cursor = System.Windows.Input.Cursors.Arrow;

                        return;
                    }


                    // The amounts are saved inside one transaction keyed by the project number, so
                    // a failure leaves no partial rows.
                    var results = await KblDataTransaction.Instance.BeginTransactionAsync((tran) =>
                    {

                        if (it23)
                        {
                            var _userParam = new KDelInsIO();
                            // 更新するテーブルに合わせて委譲プロパティを設定
                            _userParam.cmnBuilder = CmnModBindUtil.GetUpdCmnBuilder(ioProjectBukenInf.BUKEN_NO,
                                                        nameof(ioProjectBukenInf.BUKEN_NO), SystemValues.gsProcname,
                                                        SystemValues.gsUsrid, SystemValues.SSClientUid);
                            // 追加したレコードの主キーを返却しない場合
                            _userParam.cmnBuilder.OutputOption = new UdtInsertOutputOption() { ExistsFlg = false };

                            KComTransaction.Instance.SetTransactionSession(tran, _userParam);

                            if (!_userParam.Success)
                            {
                                // An entry in ReturnArySt marks the transaction as failed; an
                                // empty result means success.
                                return new UdtBeginTranReturns() { ReturnArySt = { new KeyValuePair<string, string>("0", "Insert_Query") } };
                            }
                        }

                        return new UdtBeginTranReturns();

                    }, false, false, ioProjectBukenInf.BUKEN_NO);


                    // Controls are re-enabled whatever the transaction returned.
                    munebetsuTotal.IsEnabled = true;
                    this.IsEnabled = true;
                    Cursor = System.Windows.Input.Cursors.Arrow;

                    return;
            }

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
            // Any category change recomputes the screen for the new selection.
            updateAtMotoTeiKbnChange();
        }

        /// <summary>
        /// 棟の列のチェックボックスが変更された場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shukeiList_CheckBoxCellChecked(object sender, RoutedEventArgs e)
        {
            // Uses the grid's selected row, not the row of the changed check box, to find the
            // item.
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
            int deleteMuneNo = this.munebetsuTotal.Columns[deleteColumnIndex].Tag.ToInt32();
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
            foreach (var kojiKomoku in deleteKojiKomokuList)
            {
                // Clearing TOU_NO returns the item to the unassigned state, so it can be assigned
                // to another building.
                kojiKomoku.TOU_NO = null;
            }

            foreach (var i in this.dicMotoTeiKbnbetsuKamokuSaimoku)
            {
                var dicDatas = i.Value;
                // Removes the deleted building's key from MuneData in each per-category row.
                dicDatas.All(x =>
                x.MuneData.Remove(deleteMuneNo)
                );
            }
            // The per-building entry is removed after all dependent state has been cleared,
            // matching the order in the column-delete button branch.
            this.dicMuneNoBetsuKojiKomokuInfKbn.Remove(deleteMuneNo);
        }

    }
}
