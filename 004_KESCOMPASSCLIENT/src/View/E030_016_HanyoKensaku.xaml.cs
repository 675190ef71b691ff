/*
 * Runs a search window that fetches estimate detail rows from the server, shows them in a
 * SpreadGrid, and can export them to CSV or pass them to a scatter-chart window. Show seeds the
 * bound search condition from a given detail row and the saved search mode. The Loaded handler
 * then fetches display settings, name lists, branches and saved conditions in turn, relabelling
 * and hiding columns as it goes. Saved conditions are loaded, saved and deleted through the same
 * service. Label names fetched on load serve as both grid headers and CSV column keys, so
 * createColumnNameList and outputCsv must build identical strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.Utility;
using System.IO;
using System.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 汎用検索
    /// </summary>
    public partial class E030_016_HanyoKensaku : Model.E000_MitWindow
    {
        #region 定数
        /// <summary>
        /// Row index of the column-header row used when the Loaded handler colours header cells.
        /// ColumnHeader is indexed as [row, column], so 0 addresses the first header row of each
        /// column.
        /// </summary>
        private const int NO_COLUMN_INIT_LINE = 0;
        /// <summary>
        /// ダブルクォーテーション
        /// </summary>
        private const string DOUBLE_QUOTATION = "\"";
        /// <summary>
        /// ダブルクォーテーション２つ
        /// </summary>
        private const string DOUBLE_QUOTATION_TWO = "\"\"";
        #endregion

        #region フィールド
        /// <summary>
        /// 非表示支店かどうか
        /// </summary>
        private bool netHiddenShiten { get; set; }
        #endregion

        #region プロパティ
        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNo { get; set; }

        /// <summary>
        /// 入力欄項目名
        /// </summary>
        private string netHyojiyoRetsuMeisho { get; set; }

        /// <summary>
        /// 入力欄項目名
        /// </summary>
        private string teiHyojiyoRetsuMeisho { get; set; }

        /// <summary>
        /// 検索条件
        /// </summary>
        private VmHanyoKensaku kensakuJoken { get; set; }

        /// <summary>
        /// 検索結果一覧
        /// </summary>
        public List<UdtReadMeisaiHanyoKensakuListRet> kensakuKekkaList { get; set; }

        /// <summary>
        /// 散布図ウィンドウクラス
        /// </summary>
        public E030_017_Sanpuzu WinSanpuzu { get; set; }

        #endregion

        /// <summary>
        /// 汎用検索画面クラスのインスタンスを生成します
        /// </summary>
        public E030_016_HanyoKensaku()
        {
            // Only loads the XAML. The search condition and the result list stay null until
            // Show(UdtIOMeisaiInf) runs, and the handlers below read kensakuJoken on the
            // assumption that Show came first.
            InitializeComponent();
        }

        /// <summary>
        /// 汎用検索画面クラスのインスタンスを生成します
        /// </summary>
        /// <param name="mWindow">E010_MitsumoriPanel</param>
        public E030_016_HanyoKensaku(E010_MitsumoriPanel mWindow)
            : base(mWindow)
        {
            // Hands mWindow to the base window before loading the XAML. As with the other
            // constructor, the form is not usable until Show(UdtIOMeisaiInf) fills kensakuJoken.
            InitializeComponent();
        }

        /// <summary>
        /// ウィンドウ表示
        /// </summary>
        [Obsolete("表示方法が間違っています。", true)]
        public new void Show()
        {
        }

        /// <summary>
        /// ウィンドウ表示
        /// </summary>
        /// <returns></returns>
        [Obsolete("表示方法が間違っています。", true)]
        public new bool? ShowDialog()
        {
            // Obsolete with error set to true turns any call made through this type into a compile
            // error, so this body does not run when called as E030_016_HanyoKensaku. The new
            // modifier only hides the base method, so a call through a base-class reference still
            // reaches the base. The same holds for the parameterless Show above.
            return false;
        }

        /// <summary>
        /// ウィンドウ表示
        /// </summary>
        /// <param name="meisaiInfo">見積明細情報</param>
        public void Show(UdtIOMeisaiInf meisaiInfo)
        {
            //初期化
            this.bukenNo = null;

            //検索条件
            this.kensakuJoken = new VmHanyoKensaku();
            // The detail row becomes MeisaiInf of the condition that getMeisai sends. search_Click
            // requires its MEISHO_CD and TEKIYO_CD when the search mode is 0.
            this.kensakuJoken.MeisaiInf = CommonUtility.DeepCopy(meisaiInfo);
            this.kensakuJoken.MyJoken = new UdtMyJoken();
            // The saved-condition record carries the logged-in user id. getMyJokenMaster lists
            // saved conditions for that same id.
            this.kensakuJoken.MyJoken.LOGIN_ID = ((App)Application.Current).loginInfo.userId;
            // Starts with the order-number flag off. myJoken_SelectionChanged maps false to the
            // hachuBangoNashiFlag radio button, so this default matches the "none" choice.
            this.kensakuJoken.MyJoken.HACHU_NO_HISU_FLG = false;
            // The mode comes from the user setting that the Closing handler writes, so the window
            // reopens in the mode last used. kensaku_CheckChanged treats 0 as same-item search and
            // 1 as name search.
            this.kensakuJoken.MyJoken.KENSAKU_MODE_KBN = K_ESCOMPASS_CLIENT.Properties.Settings.Default.HANYO_KENSAKU_MODE;
            this.kensakuJoken.MyJoken.MEISHOKIKAKU_ANDOR_KBN = 0;
            // The input area takes this object as its DataContext. The save and search calls send
            // kensakuJoken itself and read no control directly.
            this.kensakuArea.DataContext = this.kensakuJoken;

            //一覧作成
            this.kensakuKekkaList = new List<UdtReadMeisaiHanyoKensakuListRet>();
            // Starts with an empty list, so the grid shows no rows. getMeisai replaces both the
            // list object and the ItemsSource after each successful search.
            this.kensakuKekkaSpread.ItemsSource = this.kensakuKekkaList;

            //ボタン
            this.sanpuGraph.IsEnabled = false;
            // Scatter chart and CSV export stay disabled until getMeisai returns at least one row.
            this.csvOutput.IsEnabled = false;

            // Display goes through the base-class helper, because the plain Show and ShowDialog
            // overloads are blocked above.
            this.ShowMitWindow(this);

        }

        /// <summary>
        /// フレームワーク制御ウィンドウに表示する画面名を設定します
        /// </summary>
        public override void setWindowText()
        {
            // Assigns every static label and most column headers. Three headers set here ("物件",
            // "税率区分", "税額") are read back from the columns by createColumnNameList, while
            // outputCsv compares against the same literal text. Editing any one of them here
            // therefore means editing outputCsv's matching literals too.
            this.Title = Display.WIN_E030_016;
            this.juchuBango.Content = Display.TXT_JUCHU_BANGO;
            this.juchuBangoHyphen.Content = "-";
            this.chumonsha.Content = "注文者名";
            this.uriageDt.Content = Display.TXT_URIAGEBI;
            this.uriageDtAida.Content = Display.TXT_TILDE;
            this.hachuBango.Content = Display.TXT_HACHU_BANGO;
            this.hachusaki.Content = Display.TXT_HACHUSAKI_NM;
            this.baikaAida.Content = Display.TXT_TILDE;
            this.baikaPer.Content = Display.TXT_PERCENT;
            this.hachuBangoAriFlag.Content = Display.TXT_HACHU_BANGO_ARI;
            this.hachuBangoNashiFlag.Content = Display.TXT_HACHU_BANGO_NASHI;
            this.tatemonoNm.Content = Display.TXT_BUKEN_MEI_OP12;
            this.genkaAida.Content = Display.TXT_TILDE;
            this.genkaPer.Content = Display.TXT_PERCENT;
            this.koshu.Content = Display.TXT_KOSHU;
            this.sagyoKenmei.Content = Display.TXT_SAGYO_KENMEI;
            this.slMitsumoriWarimodoshiritsu.Content = Display.TXT_SL_MITSUMORI_WARIMODOSHIRITSU;
            this.slMitsumoriWarimodoshiritsuAida.Content = Display.TXT_TILDE;
            this.slMitsumoriWarimodoshiritsuPer.Content = Display.TXT_PERCENT;
            this.bumon.Content = Display.TXT_BUMON;
            this.tanto.Content = "見積担当者名";
            this.tokushuYoin.Content = Display.TXT_TOKUSHU_YOIN;
            this.isTokushuYoin1.Content = "1";
            this.isTokushuYoin2.Content = "2";
            this.isTokushuYoin3.Content = "3";
            this.isTokushuYoin4.Content = "4";
            this.isTokushuYoin5.Content = "5";
            this.isTokushuYoin6.Content = "6";
            this.isTokushuYoin7.Content = "7";
            this.isTokushuYoin8.Content = "8";
            this.isTokushuYoin9.Content = "9";
            this.isTokushuYoin10.Content = "10";
            this.isTokushuYoin11.Content = "11";
            this.isTokushuYoin12.Content = "12";
            this.isTokushuYoin13.Content = "13";
            this.isTokushuYoin14.Content = "14";
            this.isTokushuYoin15.Content = "15";
            this.douitsuHinmokuKensakuFlag.Content = Display.TXT_DOITSU_HINMOKU_SEARCH;
            this.meishoKensakuFlag.Content = Display.TXT_MEISHO_SEARCH; ;
            this.meishoCode.Content = Display.TXT_MEISHO_CD;
            this.kikakuCode.Content = Display.TXT_TEKIYO_CD;
            this.mstMeisho.Content = Display.TXT_MST_MEISHO;
            this.mstKikaku.Content = Display.TXT_MST_KIKAKU;
            this.meishoKikakuMongon.Content = Display.TXT_MEISHO_KIKAKU_MONGON;
            this.isAnd.Content = "and";
            this.isOr.Content = "or";
            this.mongon1.Content = "①";
            this.mongon2.Content = "②";
            this.mongon3.Content = "③";
            this.myJokenYobidashi.Content = Display.TXT_MY_JOKEN_YOBIDASHI;
            this.myJokenSave.Content = Display.BTN_MY_JOKEN_SAVE;
            this.myJokenDelete.Content = Display.BTN_MY_JOKEN_DELETE;
            this.search.Content = Display.BTN_SEARCH;
            // The headers of the cost and list-price unit, price, quantity, amount and rate
            // columns are not set here. The Loaded handler builds them from the label names
            // returned by the settings service.
            this.juchuBangoColumn.Header = Display.TXT_JUCHU_BANGO;
            this.tatemonoColumn.Header = "物件";
            this.chumonshaColumn.Header = Display.TXT_CHUMONSHA;
            this.tantoColumn.Header = Display.TXT_TANTO;
            this.meishoColumn.Header = Display.TXT_MEISHO;
            this.kikakuColumn.Header = Display.TXT_TEKIYO;
            this.zeiritsuColumn.Header = "税率区分";
            this.zeigakuColumn.Header = "税額";
            this.hachuBangoColumn.Header = Display.TXT_HACHU_BANGO;
            this.hachusakiCdColumn.Header = Display.TXT_HACHUSAKI;
            this.hachusakiNmColumn.Header = Display.TXT_HACHUSAKI_NM;
            this.teikaColumn.Header = Display.TXT_TEIKA_KG;
            this.warimodoshiColumn.Header = Display.TXT_SL_MITSUMORI_WARIMODOSHIRITSU;
            this.chakouColumn.Header = Display.TXT_CHAKO;
            this.shunkouColumn.Header = Display.TXT_SHUNKO;
            this.koshuColumn.Header = Display.TXT_KOSHU;
            this.bumonColumn.Header = Display.TXT_BUMON;
            this.sagyoKenmeiColumn.Header = Display.TXT_SAGYO_KENMEI;
            // The grid shows the fifteen special-factor flags under short headers. The CSV uses
            // the separate names "特殊要因1" to "特殊要因15" from createColumnNameList, so changing these
            // headers does not affect the export.
            this.yoin1Column.Header = "特1";
            this.yoin2Column.Header = "特2";
            this.yoin3Column.Header = "特3";
            this.yoin4Column.Header = "特4";
            this.yoin5Column.Header = "特5";
            this.yoin6Column.Header = "特6";
            this.yoin7Column.Header = "特7";
            this.yoin8Column.Header = "特8";
            this.yoin9Column.Header = "特9";
            this.yoin10Column.Header = "特10";
            this.yoin11Column.Header = "特11";
            this.yoin12Column.Header = "特12";
            this.yoin13Column.Header = "特13";
            this.yoin14Column.Header = "特14";
            this.yoin15Column.Header = "特15";
            //年コントロールの日付設定
            GrapeCity.Windows.SpreadGrid.DateTimeCellType controlColumnDt = new GrapeCity.Windows.SpreadGrid.DateTimeCellType();
            // The start-date column shows and edits dates in FMT_DATETIME_YMD, the same format
            // outputCsv uses when writing KIKAN_KAISHI_DT. The drop-down button is shown on every
            // cell, not only the active one.
            controlColumnDt.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.DateFieldSet(Display.FMT_DATETIME_YMD);
            controlColumnDt.DropDownButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.ShowAlways;

            this.chakouColumn.CellType = controlColumnDt;

            // The end-date column gets its own cell-type instance instead of sharing
            // controlColumnDt, with the same format and button setting.
            GrapeCity.Windows.SpreadGrid.DateTimeCellType controlColumnDt2 = new GrapeCity.Windows.SpreadGrid.DateTimeCellType();
            controlColumnDt2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.DateFieldSet(Display.FMT_DATETIME_YMD);
            controlColumnDt2.DropDownButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.ShowAlways;

            this.shunkouColumn.CellType = controlColumnDt2;

            this.sanpuGraph.Content = Display.BTN_SANPU_GRAPH;
            this.csvOutput.Content = Display.BTN_CSV_OUTPUT;
            this.close.Content = Display.BTN_CLOSE;
        }

        /// <summary>
        ///  画面ロード処理
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private async void E030_016_Loaded(object sender, RoutedEventArgs e)
        {
            //物件設定取得
            var response = await this.getBukenSetei();
            // Four lookups run one after another: display settings, name lists, branch master,
            // then saved conditions. Each helper returns null when its service call fails, and
            // every failure here shows EZ999_003 under the load-error title and then calls Close.
            if (response == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
            else
            {
                //列名を変更
                var netHanyoIndex0 = response.BukenSeteiDetailList.Where(x => x.MOTO_TEI_KBN == 0).First();
                // The setting with MOTO_TEI_KBN 0 names the cost (Net) columns. First needs at
                // least one such row and throws InvalidOperationException when there is none. The
                // name is also reused as a CSV key, so for a name "X" the quantity header and its
                // CSV key are both "X" + TXT_SURYO.
                this.netHyojiyoRetsuMeisho = netHanyoIndex0.HYOJIYO_RETSU_MEISHO;
                this.genka.Content = Display.TXT_KAKERITSU + "(" + this.netHyojiyoRetsuMeisho + ")";
                this.genkaTaniColumn.Header = this.netHyojiyoRetsuMeisho + Display.TXT_TANI;
                this.genkaTankaColumn.Header = this.netHyojiyoRetsuMeisho + Display.TXT_TANKA;
                this.genkaSuryoColumn.Header = this.netHyojiyoRetsuMeisho + Display.TXT_SURYO;
                this.genkaKingakuColumn.Header = this.netHyojiyoRetsuMeisho + Display.TXT_KINGAKU;
                this.kakeGenkaColumn.Header = Display.TXT_KAKERITSU + "(" + this.netHyojiyoRetsuMeisho + ")";

                // GAMEN_BACK_COLOR is nullable. When it is absent, the cost headers keep their
                // default background. Int2Color turns the stored integer into the brush colour.
                if (netHanyoIndex0.GAMEN_BACK_COLOR != null)
                {
                    //見積単価の背景色を設定
                    SolidColorBrush netColor = new SolidColorBrush(CommonUtility.Int2Color(netHanyoIndex0.GAMEN_BACK_COLOR.Value));
                    // Only the header cells in row NO_COLUMN_INIT_LINE of the cost columns are
                    // coloured; data cells keep their own background.
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.genkaSuryoColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.genkaTaniColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.genkaTankaColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.genkaKingakuColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.kakeGenkaColumn.Index].Background = netColor;
                }

                //列名を変更
                var teiHanyoIndex0 = response.BukenSeteiDetailList.Where(x => x.MOTO_TEI_KBN == 1).First();

                // MOTO_TEI_KBN 1 names the list-price columns. The same rule applies: First throws
                // if no row matches, and the name feeds both the headers and the CSV keys.
                this.teiHyojiyoRetsuMeisho = teiHanyoIndex0.HYOJIYO_RETSU_MEISHO;

                this.baika.Content = Display.TXT_KAKERITSU + "(" + this.teiHyojiyoRetsuMeisho + ")";
                this.baikaTaniColumn.Header = this.teiHyojiyoRetsuMeisho + Display.TXT_TANI;
                this.baikaTankaColumn.Header = this.teiHyojiyoRetsuMeisho + Display.TXT_TANKA;
                this.baikaSuryoColumn.Header = this.teiHyojiyoRetsuMeisho + Display.TXT_SURYO;
                this.baikaKingakuColumn.Header = this.teiHyojiyoRetsuMeisho + Display.TXT_KINGAKU;
                this.kakeBaikaColumn.Header = Display.TXT_KAKERITSU + "(" + this.teiHyojiyoRetsuMeisho + ")";

                if (teiHanyoIndex0.GAMEN_BACK_COLOR != null)
                {
                    //定価単価の背景色を設定
                    SolidColorBrush netColor = new SolidColorBrush(CommonUtility.Int2Color(teiHanyoIndex0.GAMEN_BACK_COLOR.Value));
                    // The list-price colour also covers the name, spec and tax columns, so those
                    // headers share its background.
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.meishoColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.kikakuColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.baikaSuryoColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.baikaTaniColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.baikaTankaColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.baikaKingakuColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.zeiritsuColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.zeigakuColumn.Index].Background = netColor;
                    this.kensakuKekkaSpread.ColumnHeader[NO_COLUMN_INIT_LINE, this.kakeBaikaColumn.Index].Background = netColor;

                }
            }

            //汎用名称ヘッダ
            var kbnMiList = new List<UdtHanyoNamePrm>();
            // Three name-list categories are fetched in one request. GetHanyoNameList then splits
            // the combined response by these same codes, so any code added here must be read back
            // under the same number.
            kbnMiList.Add(new UdtHanyoNamePrm(8800));
            kbnMiList.Add(new UdtHanyoNamePrm(8795));
            kbnMiList.Add(new UdtHanyoNamePrm(8810));
            IEnumerable<UdtHanyoNameRet> response2 = await this.getHanyoNameListAsync(kbnMiList);
            if (response2 == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
            else
            {
                //工種取得
                IEnumerable<UdtHanyoNameRet> netHanyoIndex1 = HanyoNameUtility.GetHanyoNameList(response2, 8800, true);
                // An empty list for code 8800 counts as a load failure, the same as a failed call.
                // Otherwise the list fills the selectKoshu combo box.
                if (netHanyoIndex1.Count() > 0)
                {
                    this.selectKoshu.ItemsSource = netHanyoIndex1;
                }
                else
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                }

                //ツールチップ
                IEnumerable<UdtHanyoNameRet> netHanyoIndex4 = HanyoNameUtility.GetHanyoNameList(response2, 8795, true);
                //汎用マスタ様式順序に並び換えを追加
                List<UdtHanyoNameRet> lstTokushuYoin = netHanyoIndex4.OrderBy(x => x.HANYO_MEISHO_KBN).ToList();
                // Items are sorted by HANYO_MEISHO_KBN, and their non-empty HANYO_NM values are
                // joined by line breaks into one tooltip. For names A, (empty), C the loop writes
                // A, then "\n" because A is not last, skips the empty name, then writes C without
                // a break, giving "A\nC".
                if (lstTokushuYoin.Count() > 0)
                {
                    string toolTipContent = "";
                    for (int i = 0; i < lstTokushuYoin.Count(); i++)
                    {
                        if (!string.IsNullOrEmpty(lstTokushuYoin[i].HANYO_NM))
                        {
                            toolTipContent += lstTokushuYoin[i].HANYO_NM;

                            //汎用名称が一つの場合は、改行なしになる
                            if (i != lstTokushuYoin.Count() - 1)
                            {
                                toolTipContent += "\n";
                            }
                        }
                    }
                    // One ToolTip instance is assigned to all fifteen special-factor check boxes.
                    // Each box therefore shows the whole list, not only its own entry.
                    ToolTip toolTip = new ToolTip()
                    {
                        Content = toolTipContent
                    };
                    this.isTokushuYoin1.ToolTip = toolTip;
                    this.isTokushuYoin2.ToolTip = toolTip;
                    this.isTokushuYoin3.ToolTip = toolTip;
                    this.isTokushuYoin4.ToolTip = toolTip;
                    this.isTokushuYoin5.ToolTip = toolTip;
                    this.isTokushuYoin6.ToolTip = toolTip;
                    this.isTokushuYoin7.ToolTip = toolTip;
                    this.isTokushuYoin8.ToolTip = toolTip;
                    this.isTokushuYoin9.ToolTip = toolTip;
                    this.isTokushuYoin10.ToolTip = toolTip;
                    this.isTokushuYoin11.ToolTip = toolTip;
                    this.isTokushuYoin12.ToolTip = toolTip;
                    this.isTokushuYoin13.ToolTip = toolTip;
                    this.isTokushuYoin14.ToolTip = toolTip;
                    this.isTokushuYoin15.ToolTip = toolTip;
                }
                else
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                }

                //非表示支店の取得
                IEnumerable<UdtHanyoNameRet> netHanyoIndex5 = HanyoNameUtility.GetHanyoNameList(response2, 8810, true);
                // The hidden-branch result decides whether the cost (Net) inputs and grid columns
                // are shown, which cost columns createColumnNameList exports, and what the scatter
                // window receives when it is first created.
                this.netHiddenShiten = isNetHiddenShiten(netHanyoIndex5);
                // Both branches set every affected control explicitly, so the Net items end up in
                // a defined state whatever the XAML defaults are.
                if (this.netHiddenShiten)
                {
                    //Net見積項目
                    this.genka.Visibility = Visibility.Collapsed;
                    this.writeGenkaFrom.Visibility = Visibility.Collapsed;
                    this.genkaAida.Visibility = Visibility.Collapsed;
                    this.writeGenkaTo.Visibility = Visibility.Collapsed;
                    this.genkaPer.Visibility = Visibility.Collapsed;
                    this.slMitsumoriWarimodoshiritsu.Visibility = Visibility.Collapsed;
                    this.writeSlWarimodoshiFrom.Visibility = Visibility.Collapsed;
                    this.slMitsumoriWarimodoshiritsuAida.Visibility = Visibility.Collapsed;
                    this.writeSlWarimodoshiTo.Visibility = Visibility.Collapsed;
                    this.slMitsumoriWarimodoshiritsuPer.Visibility = Visibility.Collapsed;

                    // Grid columns are hidden through IsVisible. The input controls above use
                    // Collapsed, so they also give up their layout space.
                    this.genkaSuryoColumn.IsVisible = false;
                    this.genkaTaniColumn.IsVisible = false;
                    this.genkaTankaColumn.IsVisible = false;
                    this.genkaKingakuColumn.IsVisible = false;
                    this.kakeGenkaColumn.IsVisible = false;
                    this.warimodoshiColumn.IsVisible = false;

                }
                else
                {
                    //Net見積項目
                    this.genka.Visibility = Visibility.Visible;
                    this.writeGenkaFrom.Visibility = Visibility.Visible;
                    this.genkaAida.Visibility = Visibility.Visible;
                    this.writeGenkaTo.Visibility = Visibility.Visible;
                    this.genkaPer.Visibility = Visibility.Visible;
                    this.slMitsumoriWarimodoshiritsu.Visibility = Visibility.Visible;
                    this.writeSlWarimodoshiFrom.Visibility = Visibility.Visible;
                    this.slMitsumoriWarimodoshiritsuAida.Visibility = Visibility.Visible;
                    this.writeSlWarimodoshiTo.Visibility = Visibility.Visible;
                    this.slMitsumoriWarimodoshiritsuPer.Visibility = Visibility.Visible;

                    this.genkaSuryoColumn.IsVisible = true;
                    this.genkaTaniColumn.IsVisible = true;
                    this.genkaTankaColumn.IsVisible = true;
                    this.genkaKingakuColumn.IsVisible = true;
                    this.kakeGenkaColumn.IsVisible = true;
                    this.warimodoshiColumn.IsVisible = true;
                }
            }
            //拠点マスター
            IEnumerable<UdtMstShiten> response3 = await this.getShitenMaster();
            if (response3 == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
            else
            {
                // A blank UdtMstShiten goes first, so the branch combo box offers an empty choice
                // ahead of the server's branches.
                var shitenList = new List<UdtMstShiten>();
                shitenList.Add(new UdtMstShiten());
                shitenList.AddRange(response3);
                this.selectBumon.ItemsSource = shitenList;
            }

            //My条件リスト取得
            var response4 = await this.getMyJokenMaster();
            if (response4 == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
            else
            {
                // The items are UdtReadMyJokenListRet. getMyJoken and deleteMyJoken cast
                // SelectedItem to this type to read MY_JOKEN_NO.
                this.selectMyJoken.ItemsSource = response4;
            }
        }

        /// DBアクセス

        /// <summary>
        /// 物件設定取得
        /// </summary>
        /// <returns>物件設定</returns>
        private async Task<VmBukenSetei> getBukenSetei()
        {
            //API接続準備
            var httpClient = EsHttpClient.Instance;

            //物件設定取得
            var response =
                await httpClient.SendRequestAsync(this,
                    "C120_BukenSetei.svc/GetBukenSetei",
                    this.bukenNo);

            //ステータスコードを取得
            string statusCode = ServiceUtility.GetStatus(response);
            // The status text is parsed into the C120 enum, and Enum.Parse throws
            // ArgumentException for text not in that enum. Only ERROR maps to null; any other
            // status goes on to read the payload. The request carries bukenNo, which Show sets to
            // null.
            if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), statusCode) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.ERROR)
            {
                return null;
            }

            //返却値を取得
            VmBukenSetei y = ServiceUtility.GetResponseObject<VmBukenSetei>(response);

            //返却値返す
            return y;
        }

        /// <summary>
        /// 汎用名称取得
        /// </summary>
        /// <param name="kbnMeiList">区分名リスト</param>
        /// <returns>汎用名称のリスト</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // パラメタ設定
            var hanyoNameParam = new WsHanyoMeisho();
            // The whole category list goes in one request, together with the option code from
            // KengenUtility.
            hanyoNameParam.HanyoMeishoList = kbnMeiList;
            hanyoNameParam.OptionCd = KengenUtility.GetOptionCode();

            //API接続準備
            var httpClient = EsHttpClient.Instance;

            //汎用名称取得
            var response =
                await httpClient.SendRequestAsync(this,
                    "Z010_HanyoName.svc/GetHanyoNameList",
                    hanyoNameParam);

            //ステータスコードを取得
            string statusCode = ServiceUtility.GetStatus(response);
            // Only ERROR yields null. A successful call with few or no names still returns its
            // payload, so the Loaded handler checks each category's count itself.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), statusCode) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }

            //返却値を取得
            IEnumerable<UdtHanyoNameRet> y = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

            //返却値返す
            return y;
        }

        /// <summary>
        ///拠点マスター取得
        /// </summary>
        /// <returns>拠点マスターのリスト</returns>
        private async Task<IEnumerable<UdtMstShiten>> getShitenMaster()
        {
            //API接続準備
            var httpClient = EsHttpClient.Instance;

            //拠点マスター取得
            var response =
                await httpClient.SendRequestAsync(this, "K0A0_MstShiten.svc/GetMstShitenList");

            //ステータスコードを取得
            string statusCode = ServiceUtility.GetStatus(response);

            // Besides ERROR, a null payload also counts as failure here, so the Loaded handler
            // binds the branch list only when one was returned. The payload is read once for the
            // check and again for the return value.
            if ((ServiceStatusConstant.K0A0_MST_SHITEN)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_SHITEN), statusCode) == ServiceStatusConstant.K0A0_MST_SHITEN.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShiten>>(response) == null)
            {
                return null;
            }

            //返却値を取得
            IEnumerable<UdtMstShiten> y = ServiceUtility.GetResponseObject<IEnumerable<UdtMstShiten>>(response);

            //返却値返す
            return y;
        }

        /// <summary>
        /// My条件リスト取得
        /// </summary>
        /// <returns>My条件リスト</returns>
        private async Task<IEnumerable<UdtReadMyJokenListRet>> getMyJokenMaster()
        {
            //API接続準備
            var httpClient = EsHttpClient.Instance;

            //My条件リスト取得
            var response =
                await httpClient.SendRequestAsync(this,
                "E015_UchiwakeMeisaiKensakuChikan.svc/GetMyJokenList",
                ((App)Application.Current).loginInfo.userId);

            //ステータスコードを取得
            string statusCode = ServiceUtility.GetStatus(response);
            // Both ERROR and a null payload map to null. The Loaded handler and the save and
            // delete handlers all treat that as a failed fetch. The list is requested for the
            // logged-in user id.
            if ((ServiceStatusConstant.E015_GET_MY_JOKEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_MY_JOKEN_LIST), statusCode) == ServiceStatusConstant.E015_GET_MY_JOKEN_LIST.ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtReadMyJokenListRet>>(response) == null)
            {
                return null;
            }

            //返却値を取得
            IEnumerable<UdtReadMyJokenListRet> y = ServiceUtility.GetResponseObject<IEnumerable<UdtReadMyJokenListRet>>(response);

            //返却値返す
            return y;
        }
        /// <summary>
        /// 非表示支店かどうか
        /// </summary>
        /// <param name="netHiddenShitenList">非表示支店リスト</param>
        /// <returns>非表示支店の場合true</returns>
        private bool isNetHiddenShiten(IEnumerable<UdtHanyoNameRet> netHiddenShitenList)
        {
            // A null or empty list, or a login without a branch code, counts as not hidden, which
            // leaves the Net items visible.
            if (netHiddenShitenList == null)
            {
                return false;
            }
            if (netHiddenShitenList.Count() == 0)
            {
                return false;
            }
            if (((App)Application.Current).loginInfo.shitenCode == null)
            {
                return false;
            }
            foreach (var hiddenShiten in netHiddenShitenList)
            {
                // Every space is removed from the login branch code before an exact comparison
                // with each HANYO_NM. For example " 0 12" becomes "012" and matches only a name of
                // exactly "012". The first match returns true.
                if (((App)Application.Current).loginInfo.shitenCode.Replace(" ", "") == hiddenShiten.HANYO_NM)
                {
                    return true;
                }
            }

            return false;
        }

        /// コントロールイベント

        /// <summary>
        /// 発注No有無
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private void hachuBango_CheckChanged(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool. Comparing with true treats both false and the
            // indeterminate null as unchecked, which disables the order-number input.
            if (this.hachuBangoAriFlag.IsChecked == true)
            {
                this.writeHachuBango.IsEnabled = true;
            }
            else
            {
                this.writeHachuBango.IsEnabled = false;

            }
        }
        /// <summary>
        /// 検索方法
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private void kensaku_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Returns early while either search area reference is still null, so nothing below
            // touches an area that does not exist yet.
            if (this.douitsuHinmokuKensakuArea == null || this.meishoKensakuArea == null)
            {
                return;
            }

            // The state comes from the bound KENSAKU_MODE_KBN, not from the sender. Mode 0 shows
            // the same-item area and marks its label red; 1 does the reverse; any other value
            // leaves the display unchanged. Hidden keeps the unused area's layout space, so the
            // form does not shift.
            if (this.kensakuJoken.MyJoken.KENSAKU_MODE_KBN == 0)
            {
                this.douitsuHinmokuKensakuFlag.Foreground = System.Windows.Media.Brushes.Red;
                this.meishoKensakuFlag.Foreground = System.Windows.Media.Brushes.Black;
                this.douitsuHinmokuKensakuArea.Visibility = Visibility.Visible;
                this.meishoKensakuArea.Visibility = Visibility.Hidden;
            }
            else if (this.kensakuJoken.MyJoken.KENSAKU_MODE_KBN == 1)
            {
                this.douitsuHinmokuKensakuFlag.Foreground = System.Windows.Media.Brushes.Black;
                this.meishoKensakuFlag.Foreground = System.Windows.Media.Brushes.Red;
                this.douitsuHinmokuKensakuArea.Visibility = Visibility.Hidden;
                this.meishoKensakuArea.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// and/orチェックボックスの制限
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private void and_ChangedToUnchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking "and" checks "or", and the handler below does the reverse. Through these
            // two boxes the user cannot leave both unchecked.
            this.isOr.IsChecked = true;
        }

        /// <summary>
        /// and/orチェックボックスの制限
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private void or_ChangedToUnchecked(object sender, RoutedEventArgs e)
        {
            this.isAnd.IsChecked = true;
        }

        /// <summary>
        /// My条件選択
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private async void myJoken_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection loads nothing. This can happen when ItemsSource is replaced after a
            // save or delete.
            if (this.selectMyJoken.SelectedItem == null)
            {
                return;
            }

            // Fetches the full condition for the selected entry's MY_JOKEN_NO. On failure
            // EZ999_011 is shown and the current form values stay as they were.
            UdtMyJoken response = await this.getMyJoken();

            if (response == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The loaded condition replaces MyJoken as a whole, so the login id and defaults set
            // in Show become whatever the server returned. MeisaiInf is kept, so a same-item
            // search still uses the detail row passed to Show.
            kensakuJoken.MyJoken = response;
            kensakuArea.DataContext = kensakuJoken;

            //発注No有無
            if (this.kensakuJoken.MyJoken.HACHU_NO_HISU_FLG == true)
            {
                // A true flag selects "present"; false or null selects "none".
                this.hachuBangoAriFlag.IsChecked = true;
            }
            else
            {
                this.hachuBangoNashiFlag.IsChecked = true;
            }

            //検索方法
            if (kensakuJoken.MyJoken.KENSAKU_MODE_KBN == 0)
            {
                // Any mode other than 0, including null, selects the name-search radio button.
                this.douitsuHinmokuKensakuFlag.IsChecked = true;
            }
            else
            {
                this.meishoKensakuFlag.IsChecked = true;
            }
        }

        /// <summary>
        /// My条件取得
        /// </summary>
        /// <returns>My条件</returns>
        private async Task<UdtMyJoken> getMyJoken()
        {
            //API接続準備
            var httpClient = EsHttpClient.Instance;

            //My条件取得
            var response =
                await httpClient.SendRequestAsync(this,
                    "E015_UchiwakeMeisaiKensakuChikan.svc/GetMyJoken",
                    ((UdtReadMyJokenListRet)this.selectMyJoken.SelectedItem).MY_JOKEN_NO.Value);
            //ステータスコードを取得
            string statusCode = ServiceUtility.GetStatus(response);
            // IDENTITY_ERROR counts as failure here as well as ERROR; other statuses go on to read
            // the payload. The selected item must have a non-null MY_JOKEN_NO, because .Value
            // throws InvalidOperationException on null.
            var status = (ServiceStatusConstant.E015_GET_MY_JOKEN)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_MY_JOKEN), statusCode);
            if (status == ServiceStatusConstant.E015_GET_MY_JOKEN.ERROR ||
                status == ServiceStatusConstant.E015_GET_MY_JOKEN.IDENTITY_ERROR)
            {
                return null;
            }

            //返却値を取得
            UdtMyJoken y = ServiceUtility.GetResponseObject<UdtMyJoken>(response);

            //返却値返す
            return y;
        }

        /// <summary>
        /// My条件登録
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private async void myJokenSave_Click(object sender, RoutedEventArgs e)
        {
            // A condition without a name is rejected before any server call.
            if (string.IsNullOrEmpty(this.kensakuJoken.MyJoken.MY_JOKEN_NM))
            {
                MessageBox.Show("My条件の名称を入力してください。", Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // writeMyJoken rounds the rates in the bound condition before sending it. The rounded
            // values stay in MyJoken even if the save then fails.
            bool response = await this.writeMyJoken();

            // エラーの場合
            if (!response)
            {
                MessageBox.Show("My条件の保存に失敗しました。", "My条件保存", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            //My条件リスト取得
            IEnumerable<UdtReadMyJokenListRet> response2 = await this.getMyJokenMaster();

            // エラーの場合
            if (response2 == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The refreshed list is bound and its first entry selected. That fires
            // myJoken_SelectionChanged, which reloads that entry from the server into the form.
            // Whether it is the condition just saved depends on the order the service returns.
            this.selectMyJoken.ItemsSource = response2;
            this.selectMyJoken.SelectedIndex = 0;

            MessageBox.Show("My条件を保存しました。", "My条件保存", MessageBoxButton.OK, MessageBoxImage.Information);
        }
        /// <summary>
        /// My条件更新
        /// </summary>
        /// <returns>成否(true:成功、false:失敗)</returns>
        private async Task<bool> writeMyJoken()
        {
            // 率の丸め
            this.setRt();

            //API接続準備
            var httpClient = EsHttpClient.Instance;

            //My条件保存
            var response =
                await httpClient.SendRequestAsync(this,
                    "E015_UchiwakeMeisaiKensakuChikan.svc/WriteMyJoken",
                    this.kensakuJoken.MyJoken);

            //ステータスコードを取得
            string statusCode = ServiceUtility.GetStatus(response);
            // Only ERROR counts as failure. Any other parsed status returns true without reading a
            // payload.
            if ((ServiceStatusConstant.E015_WRITE_MY_JOKEN)Enum.Parse(typeof(ServiceStatusConstant.E015_WRITE_MY_JOKEN), statusCode) == ServiceStatusConstant.E015_WRITE_MY_JOKEN.ERROR)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 率の丸め
        /// </summary>
        private void setRt()
        {
            // 小数点以下4桁に丸める
            if (this.kensakuJoken.MyJoken.NET_KAKE_FROM_RT != null)
            {
                // Each of the six nullable rates is rounded to four decimals with AwayFromZero,
                // and null rates stay null. For example 0.12345 becomes 0.1235 and -0.12345
                // becomes -0.1235, where the default banker's rounding would give 0.1234. Both
                // save and search call this, so stored and searched rates share the same
                // precision.
                this.kensakuJoken.MyJoken.NET_KAKE_FROM_RT = System.Math.Round((Decimal)this.kensakuJoken.MyJoken.NET_KAKE_FROM_RT, 4, MidpointRounding.AwayFromZero);
            }
            if (this.kensakuJoken.MyJoken.NET_KAKE_TO_RT != null)
            {
                this.kensakuJoken.MyJoken.NET_KAKE_TO_RT = System.Math.Round((Decimal)this.kensakuJoken.MyJoken.NET_KAKE_TO_RT, 4, MidpointRounding.AwayFromZero);
            }
            if (this.kensakuJoken.MyJoken.TEI_KAKE_FROM_RT != null)
            {
                this.kensakuJoken.MyJoken.TEI_KAKE_FROM_RT = System.Math.Round((Decimal)this.kensakuJoken.MyJoken.TEI_KAKE_FROM_RT, 4, MidpointRounding.AwayFromZero);
            }
            if (this.kensakuJoken.MyJoken.TEI_KAKE_TO_RT != null)
            {
                this.kensakuJoken.MyJoken.TEI_KAKE_TO_RT = System.Math.Round((Decimal)this.kensakuJoken.MyJoken.TEI_KAKE_TO_RT, 4, MidpointRounding.AwayFromZero);
            }
            if (this.kensakuJoken.MyJoken.WARIMODOSHI_KAKE_FROM_RT != null)
            {
                this.kensakuJoken.MyJoken.WARIMODOSHI_KAKE_FROM_RT = System.Math.Round((Decimal)this.kensakuJoken.MyJoken.WARIMODOSHI_KAKE_FROM_RT, 4, MidpointRounding.AwayFromZero);
            }
            if (this.kensakuJoken.MyJoken.WARIMODOSHI_KAKE_TO_RT != null)
            {
                this.kensakuJoken.MyJoken.WARIMODOSHI_KAKE_TO_RT = System.Math.Round((Decimal)this.kensakuJoken.MyJoken.WARIMODOSHI_KAKE_TO_RT, 4, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// My条件削除
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private async void myJokenDelete_Click(object sender, RoutedEventArgs e)
        {
            // Delete needs a selected entry, because deleteMyJoken sends that entry's MY_JOKEN_NO.
            if (this.selectMyJoken.SelectedItem == null)
            {
                return;
            }

            // My条件の削除前に確認する
            MessageBoxResult result = MessageBox.Show("選択したMy条件を削除します。よろしいですか？", Display.DLG_DELETE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question);

            // キャンセルの場合、処理終了する
            if (result != MessageBoxResult.OK)
            {
                // Any answer but OK, including closing the box, ends the handler with nothing
                // deleted.
                return;
            }

            bool response = await this.deleteMyJoken();

            // エラーの場合
            if (!response)
            {
                MessageBox.Show("My条件の削除に失敗しました。", "My条件削除", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            //My条件取得
            IEnumerable<UdtReadMyJokenListRet> response2 = await this.getMyJokenMaster();

            // エラーの場合
            if (response2 == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The refreshed list is bound without selecting an entry. The form keeps the values of
            // the deleted condition until the user picks another one.
            this.selectMyJoken.ItemsSource = response2;

            MessageBox.Show("My条件を削除しました。", "My条件削除", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// My条件削除
        /// </summary>
        /// <returns>成否(true:成功、false:失敗)</returns>
        private async Task<bool> deleteMyJoken()
        {
            //API接続準備
            var httpClient = EsHttpClient.Instance;

            //My条件削除
            var response =
                await httpClient.SendRequestAsync(this,
                    "E015_UchiwakeMeisaiKensakuChikan.svc/DeleteMyJoken",
                    ((UdtReadMyJokenListRet)this.selectMyJoken.SelectedItem).MY_JOKEN_NO.Value);
            //ステータスコードを取得
            string statusCode = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E015_DELETE_MY_JOKEN)Enum.Parse(typeof(ServiceStatusConstant.E015_DELETE_MY_JOKEN), statusCode) == ServiceStatusConstant.E015_DELETE_MY_JOKEN.ERROR)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private async void search_Click(object sender, RoutedEventArgs e)
        {
            // Same-item search (mode 0) needs both codes from the detail row passed to Show; name
            // search makes no such check.
            if (this.kensakuJoken.MyJoken.KENSAKU_MODE_KBN == 0)
            {
                if (this.kensakuJoken.MeisaiInf.MEISHO_CD == null || this.kensakuJoken.MeisaiInf.TEKIYO_CD == null)
                {
                    MessageBox.Show("名称コード・規格コードがセットされていません。", Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            // 率の丸め
            this.setRt();

            // Rates were rounded just before this call, so the server gets at most four decimals.
            // On failure EZ999_011 is shown and the previous results stay in the grid, because
            // getMeisai returns before replacing them.
            bool response = await this.getMeisai();

            // エラーの場合
            if (!response)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 見積明細取得
        /// </summary>
        /// <returns>成否(true:成功、false:失敗)</returns>
        private async Task<bool> getMeisai()
        {
            //API接続準備
            var httpClient = EsHttpClient.Instance;

            //見積明細検索
            var response =
                await httpClient.SendRequestAsync(this,
                    "E015_UchiwakeMeisaiKensakuChikan.svc/GetHanyoKensakuList",
                    this.kensakuJoken);

            //ステータスコードを取得
            string statusCode = ServiceUtility.GetStatus(response);
            // The whole kensakuJoken, detail row and condition together, is the request. Only
            // ERROR fails; any other status goes on to read the payload as a list.
            if ((ServiceStatusConstant.E015_GET_HANYO_KENSAKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_HANYO_KENSAKU_LIST), statusCode) == ServiceStatusConstant.E015_GET_HANYO_KENSAKU_LIST.ERROR)
            {
                return false;
            }
            // The results replace the list object instead of being added to it. The grid's
            // ItemsSource has to be reassigned to show them.
            this.kensakuKekkaList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadMeisaiHanyoKensakuListRet>>(response).ToList();
            this.kensakuKekkaSpread.ItemsSource = this.kensakuKekkaList;
            //検索結果
            E030_017_Sanpuzu.dataSource = this.kensakuKekkaList;

            // The scatter window reads the static dataSource set just above. If that window
            // already exists, it redraws from the new rows.
            if (WinSanpuzu != null)
            {
                WinSanpuzu.setGraph();
            }

            //ボタン制御
            if (this.kensakuKekkaList.Count() == 0)
            {
                // Buttons follow the row count: zero rows disables chart and export, any rows
                // enable both.
                this.sanpuGraph.IsEnabled = false;
                this.csvOutput.IsEnabled = false;
            }
            else
            {
                this.sanpuGraph.IsEnabled = true;
                this.csvOutput.IsEnabled = true;
            }

            return true;
        }

        /// <summary>
        /// 散布図表示
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private void sanpuGraph_Click(object sender, RoutedEventArgs e)
        {
            // One scatter window is created lazily and then reused. It receives the hidden-branch
            // flag only at creation, and its Owner is this window's owner rather than this window.
            // The Closing handler closes it together with this one.
            if (WinSanpuzu == null)
            {
                WinSanpuzu = new E030_017_Sanpuzu(MitPanel, this.netHiddenShiten);
                WinSanpuzu.Owner = this.Owner;
            }

            WinSanpuzu.Show();
        }
        /// <summary>
        /// 結果返却値
        /// </summary>
        public enum RET_OUTPUT : int
        {
            /// <summary>
            /// CSVファイル出力OK
            /// </summary>
            CSV_OUTPUT_OK = 0,

            /// <summary>
            /// CSVファイル出力NG
            /// </summary>
            CSV_OUTPUT_NG,

            /// <summary>
            /// CSVファイル出力ｷｬﾝｾﾙ
            /// </summary>
            CSV_OUTPUT_CANCEL,
        }
        /// <summary>
        /// CSV出力
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private void csvOutput_Click(object sender, RoutedEventArgs e)
        {
            // A cancelled save dialog returns CSV_OUTPUT_CANCEL and falls to default, so no
            // message is shown.
            RET_OUTPUT result = outputCsv();
            switch (result)
            {
                case RET_OUTPUT.CSV_OUTPUT_OK:
                    // IC010_006 reports a finished export; EC010_011 below reports any failure.
                    System.Windows.MessageBox.Show(Resource.Message.IC010_006, Resource.Display.DLG_INFORMATION,
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    break;
                case RET_OUTPUT.CSV_OUTPUT_NG:
                    System.Windows.MessageBox.Show(Resource.Message.EC010_011, Resource.Display.DLG_ERROR,
                        System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// CSVファイル出力
        /// </summary>
        private RET_OUTPUT outputCsv()
        {
            try
            {
                // The CSV is first written into a temporary folder and copied over the chosen path
                // only after it is complete. A failure while writing therefore leaves the chosen
                // file as it was.
                System.Windows.Forms.SaveFileDialog fileDlg = new System.Windows.Forms.SaveFileDialog();
                fileDlg.Filter = "CSV files (*.csv)|*.csv";
                System.Windows.Forms.DialogResult result = fileDlg.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    //列名をリスト取得
                    List<string> columnNmList = this.createColumnNameList();
                    // Maps each column name to its position. ToDictionary throws ArgumentException
                    // on a duplicate name, for example if the list-price and cost label names were
                    // equal, and the outer catch turns that into CSV_OUTPUT_NG.
                    Dictionary<string, int> colDictionary = columnNmList.
                           Select((n, index) => new { n, index }).
                           ToDictionary(n => n.n, n => n.index);

                    //中間用一時ディレクトリ
                    DirectoryInfo middleTmpDir = FileUtility.CreateTempDirectory();
                    //一時ディレクトリ作成できない場合
                    if (middleTmpDir == null)
                    {
                        // Without a temporary folder there is nowhere to build the file, so the
                        // export stops here.
                        return RET_OUTPUT.CSV_OUTPUT_NG;
                    }

                    // モデルのClone
                    var kensakuKekkaList = CommonUtility.DeepCopy(this.kensakuKekkaList);

                    //CSVに書込み開始
                    string middleFile = null;
                    Stream middleFileStream = null;
                    try
                    {
                        // The intermediate file has a fixed name inside the temporary folder.
                        // FileMode.Create replaces any file already there.
                        middleFile = middleTmpDir.FullName + "\\MiddleFile.csv";

                        middleFileStream = new FileStream(
                            middleFile,
                            FileMode.Create, FileAccess.Write);
                        //1行分の文字列
                        string cellInfo = string.Empty;
                        //グリッド1行分のデータ情報列
                        string strBuffer = string.Empty;

                        //先に見出しを作る
                        IList<string> middleFileIList = new List<string>();
                        // j counts header cells so that a comma follows every name but the last.
                        // For names A, B, C the header line is "A","B","C", with each name quoted
                        // by convertCsvData.
                        int j = 0;

                        foreach (KeyValuePair<string, int> cell in colDictionary)
                        {
                            strBuffer = cell.Key;
                            strBuffer = this.convertCsvData(strBuffer);

                            //セルデータ編集
                            if (j < colDictionary.Count() - 1)
                            {
                                strBuffer += ",";
                            }

                            //行の文字列に追加編集
                            cellInfo = cellInfo + strBuffer;
                            j++;
                        }
                        //１行分ファイル書出しバッファへ格納
                        middleFileIList.Add(cellInfo);

                        //初期化
                        cellInfo = string.Empty;
                        strBuffer = string.Empty;
                        // One line per result row. Columns are walked in the same dictionary order
                        // as the header, so values line up under their names.
                        foreach (UdtReadMeisaiHanyoKensakuListRet meisaiHanyoKensakuList in kensakuKekkaList)
                        {
                            // i works like j above and puts a comma between cells but not after
                            // the last one.
                            int i = 0;
                            foreach (KeyValuePair<string, int> cell in colDictionary)
                            {
                                // 数値項目は文字列変換しない
                                bool isNotToBeConvert = false;
                                // Each column name is compared with the strings built by
                                // createColumnNameList, and the matching branch fills strBuffer.
                                // These comparisons must stay in step with that list. Text fields
                                // go through convertCsvData below; numeric and flag fields set
                                // isNotToBeConvert and are written bare.
                                if (cell.Key == Resource.Display.TXT_JUCHU_BANGO)
                                {
                                    strBuffer = meisaiHanyoKensakuList.MITSUMORICODE_TXT;
                                }
                                if (cell.Key == "物件")
                                {
                                    strBuffer = meisaiHanyoKensakuList.TATEMONO_NM;
                                }
                                if (cell.Key == Resource.Display.TXT_CHUMONSHA)
                                {
                                    strBuffer = meisaiHanyoKensakuList.TOKUISAKI_NM;
                                }
                                if (cell.Key == Resource.Display.TXT_TANTO)
                                {
                                    strBuffer = meisaiHanyoKensakuList.BUKEN_TANTO_NM;
                                }
                                if (cell.Key == Resource.Display.TXT_MEISHO)
                                {
                                    strBuffer = meisaiHanyoKensakuList.MEISAI_NM;
                                }
                                if (cell.Key == Resource.Display.TXT_TEKIYO)
                                {
                                    strBuffer = meisaiHanyoKensakuList.TEKIYO_NM;
                                }
                                // The list-price keys are rebuilt by the same concatenation as in
                                // createColumnNameList, so with label "X" this matches "X" +
                                // TXT_SURYO.
                                if (cell.Key == this.teiHyojiyoRetsuMeisho + Resource.Display.TXT_SURYO)
                                {
                                    if (!meisaiHanyoKensakuList.TEI_MEISAI_SU.HasValue)
                                    {
                                        // A null value becomes an empty, unquoted cell, so the
                                        // line shows two commas in a row at that position.
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        // Quantities use "0.####": up to four decimals without
                                        // trailing zeros, so 12.5000 becomes 12.5 and 3.0000
                                        // becomes 3.
                                        strBuffer = ((Decimal)meisaiHanyoKensakuList.TEI_MEISAI_SU).ToString("0.####");
                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == this.teiHyojiyoRetsuMeisho + Resource.Display.TXT_TANI)
                                {
                                    strBuffer = meisaiHanyoKensakuList.TEI_TANI_NM;
                                }
                                if (cell.Key == this.teiHyojiyoRetsuMeisho + Resource.Display.TXT_TANKA)
                                {
                                    if (!meisaiHanyoKensakuList.TEI_MEISAI_TN.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        // Prices and amounts use "0", which writes whole numbers
                                        // without group separators, so 1234.00 becomes 1234.
                                        strBuffer = ((Decimal)meisaiHanyoKensakuList.TEI_MEISAI_TN).ToString("0");
                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == this.teiHyojiyoRetsuMeisho + Resource.Display.TXT_KINGAKU)
                                {
                                    if (!meisaiHanyoKensakuList.TEI_MEISAI_KG.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((Decimal)meisaiHanyoKensakuList.TEI_MEISAI_KG).ToString("0");
                                    }
                                    isNotToBeConvert = true;
                                }
                                // "税率区分" and "税額" below must equal the headers set in
                                // setWindowText, because createColumnNameList copies them from
                                // those columns.
                                if (cell.Key == "税率区分")
                                {
                                    strBuffer = meisaiHanyoKensakuList.ZEIRITSU_NM;
                                }
                                if (cell.Key == "税額")
                                {
                                    if (!meisaiHanyoKensakuList.ZEIGAKU_KG.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((Decimal)meisaiHanyoKensakuList.ZEIGAKU_KG).ToString("0");
                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == this.netHyojiyoRetsuMeisho + Resource.Display.TXT_TANI)
                                {
                                    strBuffer = meisaiHanyoKensakuList.NET_TANI_NM;
                                }
                                if (cell.Key == this.netHyojiyoRetsuMeisho + Resource.Display.TXT_TANKA)
                                {
                                    if (!meisaiHanyoKensakuList.NET_MEISAI_TN.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((Decimal)meisaiHanyoKensakuList.NET_MEISAI_TN).ToString("0");
                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == this.netHyojiyoRetsuMeisho + Resource.Display.TXT_SURYO)
                                {
                                    if (!meisaiHanyoKensakuList.NET_MEISAI_SU.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((Decimal)meisaiHanyoKensakuList.NET_MEISAI_SU).ToString("0.####");
                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == this.netHyojiyoRetsuMeisho + Resource.Display.TXT_KINGAKU)
                                {
                                    if (!meisaiHanyoKensakuList.NET_MEISAI_KG.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((Decimal)meisaiHanyoKensakuList.NET_MEISAI_KG).ToString("0");
                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == Resource.Display.TXT_HACHU_BANGO)
                                {
                                    // The order-number key exports SOKATSU_NOTXT. The two supplier
                                    // keys below export KYODO_KIGYOTAI_NM and HACHUSAKI_NM.
                                    strBuffer = meisaiHanyoKensakuList.SOKATSU_NOTXT;
                                }
                                if (cell.Key == Resource.Display.TXT_HACHUSAKI)
                                {
                                    strBuffer = meisaiHanyoKensakuList.KYODO_KIGYOTAI_NM;
                                }
                                if (cell.Key == Resource.Display.TXT_HACHUSAKI_NM)
                                {
                                    strBuffer = meisaiHanyoKensakuList.HACHUSAKI_NM;
                                }
                                if (cell.Key == Resource.Display.TXT_TEIKA_KG)
                                {
                                    if (!meisaiHanyoKensakuList.TEIKA_KG.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((Decimal)meisaiHanyoKensakuList.TEIKA_KG).ToString("0");
                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == Resource.Display.TXT_KAKERITSU + "(" + this.teiHyojiyoRetsuMeisho + ")")
                                {
                                    if (!meisaiHanyoKensakuList.TEI_KAKE_RT.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        // Rates are stored as fractions and written as percentages
                                        // with two decimals: 0.8525 × 100 gives 85.25.
                                        strBuffer = ((Decimal)(meisaiHanyoKensakuList.TEI_KAKE_RT * 100)).ToString("0.00");
                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == Resource.Display.TXT_KAKERITSU + "(" + this.netHyojiyoRetsuMeisho + ")")
                                {
                                    if (!meisaiHanyoKensakuList.NET_KAKE_RT.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((Decimal)(meisaiHanyoKensakuList.NET_KAKE_RT * 100)).ToString("0.00");
                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == Resource.Display.TXT_SL_MITSUMORI_WARIMODOSHIRITSU)
                                {
                                    if (!meisaiHanyoKensakuList.WARIMODOSHI_KAKE_RT.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((Decimal)(meisaiHanyoKensakuList.WARIMODOSHI_KAKE_RT * 100)).ToString("0.00");
                                    }
                                    isNotToBeConvert = true;
                                }
                                // Dates use FMT_DATETIME_YMD. Unlike numbers they stay on the text
                                // path, so convertCsvData quotes them.
                                if (cell.Key == Resource.Display.TXT_CHAKO)
                                {
                                    if (!meisaiHanyoKensakuList.KIKAN_KAISHI_DT.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((DateTime)meisaiHanyoKensakuList.KIKAN_KAISHI_DT).ToString(Resource.Display.FMT_DATETIME_YMD);
                                    }
                                }
                                if (cell.Key == Resource.Display.TXT_SHUNKO)
                                {
                                    if (!meisaiHanyoKensakuList.KIKAN_SHURYO_DT.HasValue)
                                    {
                                        strBuffer = string.Empty;
                                    }
                                    else
                                    {
                                        strBuffer = ((DateTime)meisaiHanyoKensakuList.KIKAN_SHURYO_DT).ToString(Resource.Display.FMT_DATETIME_YMD);
                                    }
                                }
                                if (cell.Key == Resource.Display.TXT_KOSHU)
                                {
                                    strBuffer = meisaiHanyoKensakuList.KOSHU_NM;
                                }
                                if (cell.Key == Resource.Display.TXT_BUMON)
                                {
                                    // The department key exports SHITEN_NM and the work-name key
                                    // exports BUKEN_NM_1.
                                    strBuffer = meisaiHanyoKensakuList.SHITEN_NM;
                                }
                                if (cell.Key == Resource.Display.TXT_SAGYO_KENMEI)
                                {
                                    strBuffer = meisaiHanyoKensakuList.BUKEN_NM_1;
                                }
                                // Each special-factor flag is written as 1 only when it is
                                // non-null and true; both null and false give 0.
                                if (cell.Key == "特殊要因1")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_1_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_1_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因2")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_2_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_2_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因3")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_3_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_3_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因4")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_4_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_4_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因5")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_5_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_5_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因6")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_6_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_6_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因7")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_7_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_7_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因8")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_8_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_8_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因9")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_9_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_9_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因10")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_10_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_10_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因11")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_11_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_11_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因12")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_12_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_12_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因13")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_13_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_13_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因14")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_14_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_14_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                if (cell.Key == "特殊要因15")
                                {
                                    if (meisaiHanyoKensakuList.YOIN_15_FLG != null && (bool)meisaiHanyoKensakuList.YOIN_15_FLG)
                                    {
                                        strBuffer = "1";
                                    }
                                    else
                                    {
                                        strBuffer = "0";

                                    }
                                    isNotToBeConvert = true;
                                }
                                // Only text values are escaped and quoted. Numeric, rate and flag
                                // values are written as they are.
                                if (!isNotToBeConvert)
                                {
                                    strBuffer = this.convertCsvData(strBuffer);
                                }

                                //セルデータ編集
                                if (i < colDictionary.Count() - 1)
                                {
                                    strBuffer += ",";
                                }

                                //行の文字列に追加編集
                                cellInfo = cellInfo + strBuffer;
                                i++;
                            }
                            //１行分ファイル書出しバッファへ格納
                            middleFileIList.Add(cellInfo);
                            //初期化
                            cellInfo = string.Empty;
                        }

                        if (middleFileIList == null)
                        {
                            return RET_OUTPUT.CSV_OUTPUT_NG;
                        }

                        // With Encoding.UTF8 the writer puts a UTF-8 byte order mark before the
                        // header line. Closing the writer also closes middleFileStream.
                        StreamWriter sw = new StreamWriter(middleFileStream, Encoding.UTF8);
                        // execute
                        foreach (var row in middleFileIList)
                        {
                            sw.WriteLine(row);
                        }
                        // finalize
                        sw.Close();

                    }
                    catch
                    {
                        // エラー
                        return RET_OUTPUT.CSV_OUTPUT_NG;
                    }
                    finally
                    {
                        //ファイルストリームが残っている可能性があるので閉じる
                        if (middleFileStream != null)
                        {
                            // Runs even when writing throws. Calling Close on a stream the writer
                            // already closed does nothing.
                            middleFileStream.Close();
                        }
                    }

                    // 正常にファイル作成が出来ていなければダイアログに返さない
                    if (string.IsNullOrEmpty(middleFile))
                    {
                        return RET_OUTPUT.CSV_OUTPUT_NG;
                    }

                    //ダイアログで指定されたファイルへコピー
                    System.IO.File.Copy(middleFile, fileDlg.FileName, true);

                    //中途ファイルのある一時ディレクトリを削除
                    middleTmpDir.Delete(true);

                    // The copy overwrites any file at the chosen path, and then the temporary
                    // folder and its intermediate file are removed. An exception in either step
                    // reaches the outer catch and is reported as CSV_OUTPUT_NG.
                    return RET_OUTPUT.CSV_OUTPUT_OK;
                }
                else
                {
                    // Closing the save dialog without OK writes nothing.
                    return RET_OUTPUT.CSV_OUTPUT_CANCEL;
                }
            }
            catch
            {
                // Any exception outside the inner write block, including those from the dialog,
                // the copy or the folder delete, is reported as CSV_OUTPUT_NG.
                return RET_OUTPUT.CSV_OUTPUT_NG;
            }
        }

        /// <summary>
        /// Builds the export column names in output order: 43 names normally, and 37 for a hidden
        /// branch, where the four cost price columns, the cost rate and the rebate rate are left
        /// out. These strings are both the CSV header text and the keys that outputCsv matches on.
        /// </summary>
        private List<string> createColumnNameList()
        {
            List<string> columnNmList = new List<string>();

            columnNmList.Add(Resource.Display.TXT_JUCHU_BANGO);
            // Three names come from grid headers set in setWindowText rather than from resources.
            // outputCsv compares them with matching literals.
            columnNmList.Add(tatemonoColumn.Header.ToString());
            columnNmList.Add(Resource.Display.TXT_CHUMONSHA);
            columnNmList.Add(Resource.Display.TXT_TANTO);
            columnNmList.Add(Resource.Display.TXT_MEISHO);
            columnNmList.Add(Resource.Display.TXT_TEKIYO);
            // List-price columns go quantity, unit, price, amount, while the cost columns below go
            // unit, price, quantity, amount. The CSV keeps these two different orders.
            columnNmList.Add(this.teiHyojiyoRetsuMeisho + Resource.Display.TXT_SURYO);
            columnNmList.Add(this.teiHyojiyoRetsuMeisho + Resource.Display.TXT_TANI);
            columnNmList.Add(this.teiHyojiyoRetsuMeisho + Resource.Display.TXT_TANKA);
            columnNmList.Add(this.teiHyojiyoRetsuMeisho + Resource.Display.TXT_KINGAKU);
            columnNmList.Add(this.zeiritsuColumn.Header.ToString());
            columnNmList.Add(this.zeigakuColumn.Header.ToString());

            if (this.netHiddenShiten == false)
            {
                columnNmList.Add(this.netHyojiyoRetsuMeisho + Resource.Display.TXT_TANI);
                columnNmList.Add(this.netHyojiyoRetsuMeisho + Resource.Display.TXT_TANKA);
                columnNmList.Add(this.netHyojiyoRetsuMeisho + Resource.Display.TXT_SURYO);
                columnNmList.Add(this.netHyojiyoRetsuMeisho + Resource.Display.TXT_KINGAKU);
            }

            columnNmList.Add(Resource.Display.TXT_HACHU_BANGO);
            columnNmList.Add(Resource.Display.TXT_HACHUSAKI);
            columnNmList.Add(Resource.Display.TXT_HACHUSAKI_NM);
            columnNmList.Add(Resource.Display.TXT_TEIKA_KG);
            columnNmList.Add(Resource.Display.TXT_KAKERITSU + "(" + this.teiHyojiyoRetsuMeisho + ")");

            if (this.netHiddenShiten == false)
            {
                columnNmList.Add(Resource.Display.TXT_KAKERITSU + "(" + this.netHyojiyoRetsuMeisho + ")");
                columnNmList.Add(Resource.Display.TXT_SL_MITSUMORI_WARIMODOSHIRITSU);
            }

            columnNmList.Add(Resource.Display.TXT_CHAKO);
            columnNmList.Add(Resource.Display.TXT_SHUNKO);
            columnNmList.Add(Resource.Display.TXT_KOSHU);
            columnNmList.Add(Resource.Display.TXT_BUMON);
            columnNmList.Add(Resource.Display.TXT_SAGYO_KENMEI);
            // These special-factor names are used only by the export and differ from the grid
            // headers "特1" to "特15".
            columnNmList.Add("特殊要因1");
            columnNmList.Add("特殊要因2");
            columnNmList.Add("特殊要因3");
            columnNmList.Add("特殊要因4");
            columnNmList.Add("特殊要因5");
            columnNmList.Add("特殊要因6");
            columnNmList.Add("特殊要因7");
            columnNmList.Add("特殊要因8");
            columnNmList.Add("特殊要因9");
            columnNmList.Add("特殊要因10");
            columnNmList.Add("特殊要因11");
            columnNmList.Add("特殊要因12");
            columnNmList.Add("特殊要因13");
            columnNmList.Add("特殊要因14");
            columnNmList.Add("特殊要因15");

            return columnNmList;
        }
    

        /// <summary>
        /// CSV変換(文字列)
        /// </summary>
        /// <param name="cellInfo">変換対象のセル情報</param>
        /// <returns>CSVに属す文字列情報</returns>
        private string convertCsvData(string cellInfo)
        {
            // Null becomes empty, so a missing text value is written as an empty pair of quotes.
            if (string.IsNullOrEmpty(cellInfo))
            {
                cellInfo = string.Empty;
            }
            // CSVのルール上必要なダブルクォーテーションを付与し、値がダブルクォーテーションを含んでいた場合、エスケープする
            if (cellInfo.IndexOf(DOUBLE_QUOTATION) >= 0)
            {
                // Embedded quotes are doubled as CSV requires: ab"c becomes ab""c and is written
                // as "ab""c".
                cellInfo = cellInfo.Replace(DOUBLE_QUOTATION, DOUBLE_QUOTATION_TWO);
            }

            //改行コード削除
            if (cellInfo.IndexOf("\r\n") >= 0)
            {
                // Only CR LF pairs are removed, which joins the text, so a\r\nb becomes ab. A lone
                // \n or \r stays inside the quoted value.
                cellInfo = cellInfo.Replace("\r\n", string.Empty);
            }

            // Every value passed in comes back wrapped in quotes, including the empty string,
            // which gives "".
            return DOUBLE_QUOTATION + cellInfo + DOUBLE_QUOTATION;
        }
        /// <summary>
        /// 画面左下 × ボタンのイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Closing this way also runs the Closing handler below, which closes the scatter
            // window and saves the mode.
            this.Close();
        }

        /// <summary>
        /// ウィンドウが閉じられたときに発生します。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">E</param>
        private void E030_016_HanyoKensaku_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The scatter window's Owner is this window's owner, not this window, so it is closed
            // here explicitly; otherwise it would stay open.
            if (WinSanpuzu != null)
            {
                WinSanpuzu.Close();
            }

            // A non-null mode is stored in HANYO_KENSAKU_MODE and persisted, and Show reads it so
            // the next search opens in the same mode. This line reads kensakuJoken, so it expects
            // Show to have run.
            if (kensakuJoken.MyJoken.KENSAKU_MODE_KBN != null) {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.HANYO_KENSAKU_MODE 
                    = (int)kensakuJoken.MyJoken.KENSAKU_MODE_KBN;
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.Save();
            }
        }
    }
}
