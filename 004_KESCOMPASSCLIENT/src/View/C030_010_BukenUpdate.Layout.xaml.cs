/*
 * Builds the item edit window entirely in code: six tabs above a row of four buttons, with every
 * binding and event hookup. The controls are created as field initializers, so they exist before
 * any constructor body runs; InitializeComponent then adds each one to its tab's grid through the
 * Build* methods, attaches the handlers, collapses the mode-only controls and finally runs layOut
 * on each grid. layOut places children in the order they were added, so the add order in the
 * Build* methods is also the on-screen order. Bindings give only paths and read from the inherited
 * DataContext, such as bukenInf set on bukenUpdate.
 */
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using Newtonsoft.Json;
using System.Windows.Forms;
using Infragistics.Controls.Charts;
using SpreadGrid = GC_CLIENT_CUSTOM.KSpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Root of the whole window. InitializeComponent assigns it as the window content and adds
        /// the tab control first and the four bottom buttons after it; layOut puts the tab control
        /// in a row of its own and the buttons side by side in the row below.
        /// </summary>
        internal KGrid bukenUpdate = new KGrid { Name = "bukenUpdate" };
        /// <summary>
        /// Tab control holding six pages. The order of the Build* calls in InitializeComponent is
        /// the order the tabs appear.
        /// </summary>
        internal KTabControl buken = new KTabControl { Name = "buken" };

        // 物件情報タブ1
        internal System.Windows.Controls.TabItem bukenTab1 = new System.Windows.Controls.TabItem { Name = "bukenTab1" };
        /// <summary>
        /// Layout grid for the first tab. Every control on that tab is added to it in
        /// BuildBukenTab1.
        /// </summary>
        internal KGrid bukenInf1 = new KGrid { Name = "bukenInf1" };
        /// <summary>
        /// Caption of the first row. With bukenInf1's eight columns and the captions, boxes and
        /// combos counted as layOut's rule describes, it takes row 0, column 0, followed by the
        /// item and project code boxes in columns 1 and 2.
        /// </summary>
        internal KLabel bukenNumber = new KLabel { Name = "bukenNumber" };
        internal KTextBox writeBukenNumber = new KTextBox { Name = "writeBukenNumber" };
        internal KTextBox writeProjectNumber = new KTextBox { Name = "writeProjectNumber" };
        /// <summary>
        /// Starts collapsed in InitializeComponent. A collapsed control still holds its cell, so
        /// column 3 of row 0 stays blank until a mode shows it.
        /// </summary>
        internal KTextBox writeAnkenJuchuBango = new KTextBox { Name = "writeAnkenJuchuBango" };
        internal KTextBox writeMitsumoriJuchuBango = new KTextBox { Name = "writeMitsumoriJuchuBango" };
        /// <summary>
        /// writeMitsumoriJuchuBango (column 4), dGyoshuKbn (5) and iGyosyuKbn (6) also start
        /// collapsed, so in the default mode row 0 shows only columns 0 to 2.
        /// </summary>
        internal KLabel dGyoshuKbn = new KLabel { Name = "dGyoshuKbn" };
        internal KTextBox iGyosyuKbn = new KTextBox { Name = "iGyosyuKbn" };
        /// <summary>
        /// kojiName1 arrives at column 7, the last of eight; layOut never leaves a Label in the
        /// last column, so it opens row 1 at column 0 and column 7 of row 0 stays empty.
        /// </summary>
        internal KLabel kojiName1 = new KLabel { Name = "kojiName1" };
        internal KTextBox writekojiName1 = new KTextBox { Name = "writekojiName1" };
        internal KTextBox writePjName1 = new KTextBox { Name = "writePjName1" };
        internal KTextBox iBuken = new KTextBox { Name = "iBuken" };
        internal KTextBox iBukenCD = new KTextBox { Name = "iBukenCD" };
        internal KLabel kojiName2 = new KLabel { Name = "kojiName2" };
        internal KTextBox writekojiName2 = new KTextBox { Name = "writekojiName2" };
        internal KLabel shiten = new KLabel { Name = "shiten" };
        /// <summary>
        /// Branch selection. It shares shitenMitsumoriki_SelectionChanged with selectMitsumoriki,
        /// selectShishaName and selectMitsumoriKi, so that handler must work out from the sender
        /// which tab raised the change.
        /// </summary>
        internal KComboBox selectShiten = new KComboBox { Name = "selectShiten" };
        /// <summary>
        /// ShitenCd has no binding and starts collapsed; it holds row 2, column 2, between
        /// selectShiten and the period caption.
        /// </summary>
        internal KTextBox ShitenCd = new KTextBox { Name = "ShitenCd" };
        internal KLabel mitsumoriki = new KLabel { Name = "mitsumoriki" };
        internal KComboBox selectMitsumoriki = new KComboBox { Name = "selectMitsumoriki" };
        internal KLabel dChumonsha = new KLabel { Name = "dChumonsha" };
        internal KTextBox Chumonsha = new KTextBox { Name = "Chumonsha" };
        internal KTextBox ChumonshaCd = new KTextBox { Name = "ChumonshaCd" };
        internal KLabel hatyuNushi = new KLabel { Name = "hatyuNushi" };
        internal KComboBox selectHatyuNushi = new KComboBox { Name = "selectHatyuNushi" };
        internal KTextBox ChumonToritsugi = new KTextBox { Name = "ChumonToritsugi" };
        internal KTextBox ChumonToritsugiCd = new KTextBox { Name = "ChumonToritsugiCd" };
        internal KLabel kensetsuchi = new KLabel { Name = "kensetsuchi" };
        internal KComboBox selectKensetsuchi = new KComboBox { Name = "selectKensetsuchi" };
        internal KLabel dJuchuYoteiKingaku = new KLabel { Name = "dJuchuYoteiKingaku" };
        /// <summary>
        /// iJuchuYoteiKingaku has no binding in BuildBukenTab1 and starts collapsed with its
        /// caption, in row 3, columns 6 and 7.
        /// </summary>
        internal KNumTextBox iJuchuYoteiKingaku = new KNumTextBox { Name = "iJuchuYoteiKingaku" };
        internal KLabel dHachusaki = new KLabel { Name = "dHachusaki" };
        internal KTextBox Hachusaki = new KTextBox { Name = "Hachusaki" };
        /// <summary>
        /// Ordering party code. Its LostFocus runs HachusakiLostFocus, so leaving the box triggers
        /// handling of the typed code as well as the search button beside it.
        /// </summary>
        internal KTextBox HachusakiCD = new KTextBox { Name = "HachusakiCD" };
        /// <summary>
        /// Row 4 holds the six supplier controls in columns 0 to 5, all collapsed at start, so that
        /// row shows only the site caption and box in columns 6 and 7 until a mode reveals them.
        /// </summary>
        internal KButton HachusakiKensaku = new KButton { Name = "HachusakiKensaku" };
        internal KLabel dHachuBango = new KLabel { Name = "dHachuBango" };
        internal KTextBox iHachusakiBango = new KTextBox { Name = "iHachusakiBango" };
        internal KLabel kojiBasyo = new KLabel { Name = "kojiBasyo" };
        internal KTextBox writeKojiBasyo = new KTextBox { Name = "writeKojiBasyo" };
        internal KLabel dKoshu = new KLabel { Name = "dKoshu" };
        internal KComboBox ioKoshu = new KComboBox { Name = "ioKoshu" };
        internal KLabel kojiKubun = new KLabel { Name = "kojiKubun" };
        internal KComboBox selectKojiKubun = new KComboBox { Name = "selectKojiKubun" };
        internal KLabel bukenTanto = new KLabel { Name = "bukenTanto" };
        /// <summary>
        /// The items given to selectBukenTanto need LOGIN_ID and USER_NM members, because those are
        /// the paths bindCombo sets for it.
        /// </summary>
        internal KComboBox selectBukenTanto = new KComboBox { Name = "selectBukenTanto" };
        internal KTextBox writeBukenTanto = new KTextBox { Name = "writeBukenTanto" };
        internal KLabel sekeikubun = new KLabel { Name = "sekeikubun" };
        internal KComboBox selectSekeikubun = new KComboBox { Name = "selectSekeikubun" };
        internal KLabel sekeiJimusyo = new KLabel { Name = "sekeiJimusyo" };
        internal KComboBox selectSekeiJimusyo = new KComboBox { Name = "selectSekeiJimusyo" };
        internal KLabel chakoNengapi = new KLabel { Name = "chakoNengapi" };
        /// <summary>
        /// Start year, month and day boxes. Each one shares intTextBox_KeyDown with the other
        /// integer-only inputs.
        /// </summary>
        internal KYearTextBox writeChakoNen = new KYearTextBox { Name = "writeChakoNen" };
        internal KLabel chakoNen = new KLabel { Name = "chakoNen" };
        internal KMonthTextBox writeChakoTsuki = new KMonthTextBox { Name = "writeChakoTsuki" };
        internal KLabel chakoTsuki = new KLabel { Name = "chakoTsuki" };
        internal KDayTextBox writeChakoHi = new KDayTextBox { Name = "writeChakoHi" };
        /// <summary>
        /// Start day combo. It has its own selection handler, separate from the key handler on
        /// writeChakoHi next to it.
        /// </summary>
        internal KComboBox selectChakoHi = new KComboBox { Name = "selectChakoHi" };
        /// <summary>
        /// KokiKaishi and KokiShuryo are date pickers collapsed at start; each takes column 3 of
        /// its row (rows 7 and 8), between the day combo and the next caption.
        /// </summary>
        internal KDatePicker KokiKaishi = new KDatePicker { Name = "KokiKaishi" };
        internal KLabel syunkoNengapi = new KLabel { Name = "syunkoNengapi" };
        internal KYearTextBox writeSyunkoNen = new KYearTextBox { Name = "writeSyunkoNen" };
        internal KLabel syunkoNen = new KLabel { Name = "syunkoNen" };
        internal KMonthTextBox writeSyunkoTsuki = new KMonthTextBox { Name = "writeSyunkoTsuki" };
        internal KLabel syunkoTsuki = new KLabel { Name = "syunkoTsuki" };
        internal KDayTextBox writeSyunkoHi = new KDayTextBox { Name = "writeSyunkoHi" };
        internal KComboBox selectSyunkoHi = new KComboBox { Name = "selectSyunkoHi" };
        internal KDatePicker KokiShuryo = new KDatePicker { Name = "KokiShuryo" };
        internal KLabel kojiKikan = new KLabel { Name = "kojiKikan" };
        /// <summary>
        /// The period boxes sit in columns 5 and 7 of row 8; koki, the button that works on them,
        /// falls to column 1 of row 9.
        /// </summary>
        internal KYearTextBox writeKojiKikanNen = new KYearTextBox { Name = "writeKojiKikanNen" };
        internal KLabel kojiKikanNen = new KLabel { Name = "kojiKikanNen" };
        internal KMonthTextBox writeKojiKikanTsuki = new KMonthTextBox { Name = "writeKojiKikanTsuki" };
        internal KLabel kojiKikanTsuki = new KLabel { Name = "kojiKikanTsuki" };
        /// <summary>
        /// Period button. Its Click handler, koki_Click, is also wired to kokiKesan on the last
        /// tab, so the handler serves both tabs.
        /// </summary>
        internal KButton koki = new KButton { Name = "koki" };
        /// <summary>
        /// tashitenCaption, editUser and TashitenPermitedUser are the three controls viewGrid shows
        /// or collapses together.
        /// </summary>
        internal KLabel tashitenCaption = new KLabel { Name = "tashitenCaption" };
        internal KButton editUser = new KButton { Name = "editUser" };
        /// <summary>
        /// Grid of permitted users for this tab. It owns the USER_NM column; the last tab uses its
        /// own grid and its own column object, USER_NM_Brinetro, rather than sharing this one.
        /// </summary>
        internal SpreadGrid TashitenPermitedUser = new SpreadGrid { Name = "TashitenPermitedUser" };
        internal GrapeCity.Windows.SpreadGrid.Column USER_NM = new GrapeCity.Windows.SpreadGrid.Column();
        internal KLabel dTokushuyoin = new KLabel { Name = "dTokushuyoin" };
        /// <summary>
        /// ScrollViewer for the fifteen checkboxes. A ScrollViewer takes a single Content, so the
        /// checkboxes sit inside gridTokushuyoin rather than directly in it.
        /// </summary>
        internal System.Windows.Controls.ScrollViewer Tokushuyoin = new System.Windows.Controls.ScrollViewer { Name = "Tokushuyoin" };
        /// <summary>
        /// gridTokushuyoin gets five equal columns from layOut; setTokushuyoin later clears its
        /// rows and children but keeps those columns.
        /// </summary>
        internal KGrid gridTokushuyoin = new KGrid { Name = "gridTokushuyoin" };
        internal KCheckBox Tokoshuyoin1 = new KCheckBox { Name = "Tokoshuyoin1" };
        internal KCheckBox Tokoshuyoin2 = new KCheckBox { Name = "Tokoshuyoin2" };
        internal KCheckBox Tokoshuyoin3 = new KCheckBox { Name = "Tokoshuyoin3" };
        internal KCheckBox Tokoshuyoin4 = new KCheckBox { Name = "Tokoshuyoin4" };
        internal KCheckBox Tokoshuyoin5 = new KCheckBox { Name = "Tokoshuyoin5" };
        internal KCheckBox Tokoshuyoin6 = new KCheckBox { Name = "Tokoshuyoin6" };
        internal KCheckBox Tokoshuyoin7 = new KCheckBox { Name = "Tokoshuyoin7" };
        internal KCheckBox Tokoshuyoin8 = new KCheckBox { Name = "Tokoshuyoin8" };
        internal KCheckBox Tokoshuyoin9 = new KCheckBox { Name = "Tokoshuyoin9" };
        internal KCheckBox Tokoshuyoin10 = new KCheckBox { Name = "Tokoshuyoin10" };
        internal KCheckBox Tokoshuyoin11 = new KCheckBox { Name = "Tokoshuyoin11" };
        internal KCheckBox Tokoshuyoin12 = new KCheckBox { Name = "Tokoshuyoin12" };
        internal KCheckBox Tokoshuyoin13 = new KCheckBox { Name = "Tokoshuyoin13" };
        internal KCheckBox Tokoshuyoin14 = new KCheckBox { Name = "Tokoshuyoin14" };
        internal KCheckBox Tokoshuyoin15 = new KCheckBox { Name = "Tokoshuyoin15" };
        /// <summary>
        /// In the layOut trace keteiKubun opens row 13, after the full-width rows of the
        /// permitted-user sheet (row 10) and the special-factor scroll box (row 12).
        /// </summary>
        internal KLabel keteiKubun = new KLabel { Name = "keteiKubun" };
        internal KComboBox selectKeteiKubun = new KComboBox { Name = "selectKeteiKubun" };
        internal KLabel nengapi = new KLabel { Name = "nengapi" };
        internal KLabel nengapi1 = new KLabel { Name = "nengapi1" };
        internal KDatePicker writeNengapi1 = new KDatePicker { Name = "writeNengapi1" };
        /// <summary>
        /// Uriagebi starts collapsed and holds column 5 of row 13, between writeNengapi1 and the
        /// nengapi2 caption.
        /// </summary>
        internal KDatePicker Uriagebi = new KDatePicker { Name = "Uriagebi" };
        internal KLabel nengapi2 = new KLabel { Name = "nengapi2" };
        internal KDatePicker writeNengapi2 = new KDatePicker { Name = "writeNengapi2" };
        internal KLabel nengapi3 = new KLabel { Name = "nengapi3" };
        internal KDatePicker writeNengapi3 = new KDatePicker { Name = "writeNengapi3" };
        internal KLabel nengapi4 = new KLabel { Name = "nengapi4" };
        internal KDatePicker writeNengapi4 = new KDatePicker { Name = "writeNengapi4" };
        internal KLabel mitsumoriTanto = new KLabel { Name = "mitsumoriTanto" };
        internal KLabel mitsumoriKenchiku = new KLabel { Name = "mitsumoriKenchiku" };
        internal KComboBox selectKenchiku = new KComboBox { Name = "selectKenchiku" };
        internal KTextBox writeKenchiku = new KTextBox { Name = "writeKenchiku" };
        internal KLabel mitsumoriDenki = new KLabel { Name = "mitsumoriDenki" };
        internal KComboBox selectDenki = new KComboBox { Name = "selectDenki" };
        internal KTextBox writeDenki = new KTextBox { Name = "writeDenki" };
        internal KLabel mitsumoriEisei = new KLabel { Name = "mitsumoriEisei" };
        internal KComboBox selectEisei = new KComboBox { Name = "selectEisei" };
        internal KTextBox writeEisei = new KTextBox { Name = "writeEisei" };
        internal KLabel mitsumoriKucho = new KLabel { Name = "mitsumoriKucho" };
        internal KComboBox selectKucho = new KComboBox { Name = "selectKucho" };
        internal KTextBox writeKucho = new KTextBox { Name = "writeKucho" };
        internal KLabel mitsumoriOther = new KLabel { Name = "mitsumoriOther" };
        internal KComboBox selectOther = new KComboBox { Name = "selectOther" };
        internal KTextBox writeOther = new KTextBox { Name = "writeOther" };
        internal KLabel kuiSyubetsu = new KLabel { Name = "kuiSyubetsu" };
        internal KComboBox selectKuiSyubetsu = new KComboBox { Name = "selectKuiSyubetsu" };
        internal KLabel gaibuGrade = new KLabel { Name = "gaibuGrade" };
        internal KComboBox selectGaibuGrade = new KComboBox { Name = "selectGaibuGrade" };
        internal KLabel naibuGrade = new KLabel { Name = "naibuGrade" };
        internal KComboBox selectNaibuGrade = new KComboBox { Name = "selectNaibuGrade" };
        internal KLabel masterSedai = new KLabel { Name = "masterSedai" };
        internal KComboBox selectMasterSedai = new KComboBox { Name = "selectMasterSedai" };
        internal KLabel masterTeiKake = new KLabel { Name = "masterTeiKake" };
        internal KComboBox selectTeiKakeMaster = new KComboBox { Name = "selectTeiKakeMaster" };

        // 物件情報タブ2
        internal System.Windows.Controls.TabItem bukenTab2 = new System.Windows.Controls.TabItem { Name = "bukenTab2" };
        /// <summary>
        /// Layout grid for the second tab.
        /// </summary>
        internal KGrid bukenInf2 = new KGrid { Name = "bukenInf2" };
        internal KLabel seigaisanKbn = new KLabel { Name = "seigaisanKbn" };
        /// <summary>
        /// selectkojiSyubetsu (lower-case k) is bound to SEIGAISAN_NM; selectKojiSyubetsu with a
        /// capital K is a different control on the last tab.
        /// </summary>
        internal KComboBox selectkojiSyubetsu = new KComboBox { Name = "selectkojiSyubetsu" };
        internal KCheckBox isBunsekiHikaku = new KCheckBox { Name = "isBunsekiHikaku" };
        internal KLabel jutyuHoshiki = new KLabel { Name = "jutyuHoshiki" };
        internal KComboBox selectJutyuHoshiki = new KComboBox { Name = "selectJutyuHoshiki" };
        internal KLabel jutyuKeishiki = new KLabel { Name = "jutyuKeishiki" };
        internal KComboBox selectJutyuKeishiki = new KComboBox { Name = "selectJutyuKeishiki" };
        internal KLabel fukugoTanka = new KLabel { Name = "fukugoTanka" };
        /// <summary>
        /// Both radio buttons are children of bukenInf2 and no GroupName is set, so WPF groups them
        /// by that shared parent: checking selectFukugoTanka1 unchecks selectFukugoTanka2.
        /// </summary>
        internal KRadioButton selectFukugoTanka1 = new KRadioButton { Name = "selectFukugoTanka1" };
        internal KRadioButton selectFukugoTanka2 = new KRadioButton { Name = "selectFukugoTanka2" };
        internal KLabel kanminKubun = new KLabel { Name = "kanminKubun" };
        internal KComboBox selectKanminKubun = new KComboBox { Name = "selectKanminKubun" };
        internal KLabel setsubiKoji = new KLabel { Name = "setsubiKoji" };
        internal KComboBox selectSetsubiKoji = new KComboBox { Name = "selectSetsubiKoji" };
        internal KLabel jvKubun = new KLabel { Name = "jvKubun" };
        internal KComboBox selectJvKubun = new KComboBox { Name = "selectJvKubun" };
        internal KLabel kyodoKigyo = new KLabel { Name = "kyodoKigyo" };
        internal KTextBox writeKyodoKigyo = new KTextBox { Name = "writeKyodoKigyo" };
        internal KLabel tatemonoYoto = new KLabel { Name = "tatemonoYoto" };
        internal KComboBox selectTatemonoYotoSyu = new KComboBox { Name = "selectTatemonoYotoSyu" };
        /// <summary>
        /// Numeric inputs on this tab that take whole counts are given intTextBox_KeyDown in
        /// BuildBukenTab2. The height and area boxes are not given that handler.
        /// </summary>
        internal KNumTextBox writeTatemonoYotoSyu = new KNumTextBox { Name = "writeTatemonoYotoSyu" };
        internal KLabel tokuteiTatemono = new KLabel { Name = "tokuteiTatemono" };
        internal KComboBox selectTokuteiSyu = new KComboBox { Name = "selectTokuteiSyu" };
        internal KNumTextBox writeTokuteiSyuShisu = new KNumTextBox { Name = "writeTokuteiSyuShisu" };
        internal KLabel tatemonoYotoFuku1 = new KLabel { Name = "tatemonoYotoFuku1" };
        internal KComboBox selectTatemonoYotoFuku1 = new KComboBox { Name = "selectTatemonoYotoFuku1" };
        internal KNumTextBox writeTatemonoYotoFuku1 = new KNumTextBox { Name = "writeTatemonoYotoFuku1" };
        internal KLabel tokuteiTatemonoFuku1 = new KLabel { Name = "tokuteiTatemonoFuku1" };
        internal KComboBox selectTokuteiFuku1 = new KComboBox { Name = "selectTokuteiFuku1" };
        internal KNumTextBox writeTokuteiFuku1Shisu = new KNumTextBox { Name = "writeTokuteiFuku1Shisu" };
        internal KLabel tatemonoYotoFuku2 = new KLabel { Name = "tatemonoYotoFuku2" };
        internal KComboBox selectTatemonoYotoFuku2 = new KComboBox { Name = "selectTatemonoYotoFuku2" };
        internal KNumTextBox writeTatemonoYotoFuku2 = new KNumTextBox { Name = "writeTatemonoYotoFuku2" };
        internal KLabel tokuteiTatemonoFuku2 = new KLabel { Name = "tokuteiTatemonoFuku2" };
        internal KComboBox selectTokuteiFuku2 = new KComboBox { Name = "selectTokuteiFuku2" };
        internal KNumTextBox writeTokuteiShisuFuku2 = new KNumTextBox { Name = "writeTokuteiShisuFuku2" };
        internal KLabel kouzo = new KLabel { Name = "kouzo" };
        internal KComboBox selectKozu1 = new KComboBox { Name = "selectKozu1" };
        internal KLabel and1 = new KLabel { Name = "and1" };
        internal KComboBox selectKozu2 = new KComboBox { Name = "selectKozu2" };
        internal KLabel and2 = new KLabel { Name = "and2" };
        internal KComboBox selectKozu3 = new KComboBox { Name = "selectKozu3" };
        internal KLabel kaisu = new KLabel { Name = "kaisu" };
        internal KLabel chika = new KLabel { Name = "chika" };
        internal KNumTextBox writeChika = new KNumTextBox { Name = "writeChika" };
        internal KLabel chikaKai = new KLabel { Name = "chikaKai" };
        internal KLabel chijo = new KLabel { Name = "chijo" };
        internal KNumTextBox writeChijo = new KNumTextBox { Name = "writeChijo" };
        internal KLabel chijoKai = new KLabel { Name = "chijoKai" };
        internal KLabel ph = new KLabel { Name = "ph" };
        internal KNumTextBox writePh = new KNumTextBox { Name = "writePh" };
        internal KLabel phKai = new KLabel { Name = "phKai" };
        /// <summary>
        /// checkTatoFlag is a CheckBox and so a ButtonBase in layOut's test; it takes one cell like
        /// a button.
        /// </summary>
        internal KCheckBox checkTatoFlag = new KCheckBox { Name = "checkTatoFlag" };
        internal KLabel mune = new KLabel { Name = "mune" };
        internal KNumTextBox writeMune = new KNumTextBox { Name = "writeMune" };
        internal KLabel juko = new KLabel { Name = "juko" };
        internal KNumTextBox writeJuko = new KNumTextBox { Name = "writeJuko" };
        internal KLabel kaiko = new KLabel { Name = "kaiko" };
        internal KNumTextBox writeKaiko = new KNumTextBox { Name = "writeKaiko" };
        internal KLabel kaikoMeter = new KLabel { Name = "kaikoMeter" };
        internal KLabel nokidaka = new KLabel { Name = "nokidaka" };
        internal KNumTextBox writeNokidaka = new KNumTextBox { Name = "writeNokidaka" };
        internal KLabel nokidakaMeter = new KLabel { Name = "nokidakaMeter" };
        internal KLabel shikichiMenseki = new KLabel { Name = "shikichiMenseki" };
        internal KNumTextBox writeShikichiMenseki = new KNumTextBox { Name = "writeShikichiMenseki" };
        internal KLabel shikichiMensekiMeter = new KLabel { Name = "shikichiMensekiMeter" };
        /// <summary>
        /// The Tubo boxes beside each area box get no binding in BuildBukenTab2.
        /// </summary>
        internal KTextBox writeShikichiMensekiTubo = new KTextBox { Name = "writeShikichiMensekiTubo" };
        internal KLabel shikichiMensekiTubo = new KLabel { Name = "shikichiMensekiTubo" };
        internal KLabel kenchikuMenseki = new KLabel { Name = "kenchikuMenseki" };
        internal KNumTextBox writeKenchikuMenseki = new KNumTextBox { Name = "writeKenchikuMenseki" };
        internal KLabel kenchikuMensekiMeter = new KLabel { Name = "kenchikuMensekiMeter" };
        internal KTextBox writeKenchikuMensekiTubo = new KTextBox { Name = "writeKenchikuMensekiTubo" };
        internal KLabel kenchikuMensekiTubo = new KLabel { Name = "kenchikuMensekiTubo" };
        internal KLabel hoNobeyukaMenseki = new KLabel { Name = "hoNobeyukaMenseki" };
        internal KNumTextBox writeHoNobeyukaMenseki = new KNumTextBox { Name = "writeHoNobeyukaMenseki" };
        internal KLabel hoNobeyukaMensekiMeter = new KLabel { Name = "hoNobeyukaMensekiMeter" };
        internal KTextBox writeHoNobeyukaMensekiTubo = new KTextBox { Name = "writeHoNobeyukaMensekiTubo" };
        internal KLabel hoNobeyukaMensekiTubo = new KLabel { Name = "hoNobeyukaMensekiTubo" };
        internal KLabel seNobeyukaMenseki = new KLabel { Name = "seNobeyukaMenseki" };
        internal KNumTextBox writeSeNobeyukaMenseki = new KNumTextBox { Name = "writeSeNobeyukaMenseki" };
        internal KLabel seNobeyukaMensekiMeter = new KLabel { Name = "seNobeyukaMensekiMeter" };
        internal KTextBox writeSeNobeyukaMensekiTubo = new KTextBox { Name = "writeSeNobeyukaMensekiTubo" };
        internal KLabel seNobeyukaMensekiTubo = new KLabel { Name = "seNobeyukaMensekiTubo" };
        internal KLabel nobeyoseki = new KLabel { Name = "nobeyoseki" };
        internal KNumTextBox writeNobeyoseki = new KNumTextBox { Name = "writeNobeyoseki" };
        internal KLabel nobeyosekiMeter = new KLabel { Name = "nobeyosekiMeter" };

        // コメントタブ
        internal System.Windows.Controls.TabItem commentTab = new System.Windows.Controls.TabItem { Name = "commentTab" };
        /// <summary>
        /// Layout grid for the comment tab. The group box and the label and text pairs are all
        /// direct children of this grid, not of the group box.
        /// </summary>
        internal KGrid bukenInf3 = new KGrid { Name = "bukenInf3" };
        /// <summary>
        /// comment is a sibling of the captions and boxes in bukenInf3, not their container; layOut
        /// treats it as wide and gives it a full-width row of its own.
        /// </summary>
        internal KGroupBox comment = new KGroupBox { Name = "comment" };
        internal KLabel comment1 = new KLabel { Name = "comment1" };
        internal KTextBox writeComment1 = new KTextBox { Name = "writeComment1" };
        internal KLabel comment2 = new KLabel { Name = "comment2" };
        internal KTextBox writeComment2 = new KTextBox { Name = "writeComment2" };
        internal KLabel comment3 = new KLabel { Name = "comment3" };
        internal KTextBox writeComment3 = new KTextBox { Name = "writeComment3" };
        internal KLabel comment4 = new KLabel { Name = "comment4" };
        internal KTextBox writeComment4 = new KTextBox { Name = "writeComment4" };
        internal KLabel beko = new KLabel { Name = "beko" };
        /// <summary>
        /// writeBeko is a KEsTextBox, a different box type from the four comment boxes, bound to
        /// COMMENT_BIKO.
        /// </summary>
        internal KEsTextBox writeBeko = new KEsTextBox { Name = "writeBeko" };
        internal KLabel updateDT = new KLabel { Name = "updateDT" };
        /// <summary>
        /// IsChkInput reads this box's Text for an existing item, so its content is what decides
        /// whether a save may go on.
        /// </summary>
        internal KTextBox writeUpdateDT = new KTextBox { Name = "writeUpdateDT" };

        // 分析情報タブ
        internal System.Windows.Controls.TabItem bunsekiJohoTab = new System.Windows.Controls.TabItem { Name = "bunsekiJohoTab" };
        /// <summary>
        /// Layout grid for the analysis tab. It holds the cost box, two buttons and a dock manager
        /// that contains two spread sheets.
        /// </summary>
        internal KGrid bunsekiJohoTabGrid = new KGrid { Name = "bunsekiJohoTabGrid" };
        internal KLabel lSetsbuGenka = new KLabel { Name = "lSetsbuGenka" };
        /// <summary>
        /// ioSetsbuGenka has no binding in BuildBunsekiJohoTab; genioSetsbuGenka on the unit-cost
        /// tab is a separate box.
        /// </summary>
        internal KNumTextBox ioSetsbuGenka = new KNumTextBox { Name = "ioSetsbuGenka" };
        internal KLabel lYen = new KLabel { Name = "lYen" };
        internal KButton bSuchiSan = new KButton { Name = "bSuchiSan" };
        internal KButton bSanSai = new KButton { Name = "bSanSai" };
        /// <summary>
        /// The dock manager is wide in layOut, so it takes the second row of bunsekiJohoTabGrid
        /// with the height the first row leaves.
        /// </summary>
        internal KDockManager docManager = new KDockManager { Name = "docManager" };
        internal Infragistics.Windows.DockManager.DocumentContentHost docHost = new Infragistics.Windows.DockManager.DocumentContentHost { Name = "docHost" };
        internal Infragistics.Windows.DockManager.SplitPane splitPane = new Infragistics.Windows.DockManager.SplitPane { Name = "splitPane" };
        internal Infragistics.Windows.DockManager.TabGroupPane tabPane = new Infragistics.Windows.DockManager.TabGroupPane { Name = "tabPane" };
        internal Infragistics.Windows.DockManager.ContentPane baseBukenPane = new Infragistics.Windows.DockManager.ContentPane { Name = "baseBukenPane" };
        /// <summary>
        /// First analysis sheet. It shares all four event handlers with spread2, so those handlers
        /// must act on the sender rather than on a fixed field.
        /// </summary>
        internal SpreadGrid spread = new SpreadGrid { Name = "spread" };
        /// <summary>
        /// The second pane is a sibling of baseBukenPane in tabPane, so the two sheets are tabs of
        /// one group.
        /// </summary>
        internal Infragistics.Windows.DockManager.ContentPane baseBukenPane2 = new Infragistics.Windows.DockManager.ContentPane { Name = "baseBukenPane2" };
        internal SpreadGrid spread2 = new SpreadGrid { Name = "spread2" };

        // 原単位タブ
        internal System.Windows.Controls.TabItem gentaniTab = new System.Windows.Controls.TabItem { Name = "gentaniTab" };
        /// <summary>
        /// Layout grid for the unit-cost tab. Its structure mirrors the analysis tab, but every
        /// control uses the separate gen* handlers.
        /// </summary>
        internal KGrid gentaniTabGrid = new KGrid { Name = "gentaniTabGrid" };
        internal KLabel genlSetsbuGenka = new KLabel { Name = "genlSetsbuGenka" };
        /// <summary>
        /// Unit-cost copy of ioSetsbuGenka, also without a binding in its Build method.
        /// </summary>
        internal KNumTextBox genioSetsbuGenka = new KNumTextBox { Name = "genioSetsbuGenka" };
        internal KLabel genlYen = new KLabel { Name = "genlYen" };
        internal KButton genbSuchiSan = new KButton { Name = "genbSuchiSan" };
        internal KButton genbSanSai = new KButton { Name = "genbSanSai" };
        internal KDockManager gendocManager = new KDockManager { Name = "gendocManager" };
        internal Infragistics.Windows.DockManager.DocumentContentHost gendocHost = new Infragistics.Windows.DockManager.DocumentContentHost { Name = "gendocHost" };
        internal Infragistics.Windows.DockManager.SplitPane gensplitPane = new Infragistics.Windows.DockManager.SplitPane { Name = "gensplitPane" };
        internal Infragistics.Windows.DockManager.TabGroupPane gentabPane = new Infragistics.Windows.DockManager.TabGroupPane { Name = "gentabPane" };
        internal Infragistics.Windows.DockManager.ContentPane genbaseBukenPane = new Infragistics.Windows.DockManager.ContentPane { Name = "genbaseBukenPane" };
        /// <summary>
        /// First unit-cost sheet. It shares the genSpread_* handlers with genspread2.
        /// </summary>
        internal SpreadGrid genspread = new SpreadGrid { Name = "genspread" };
        internal Infragistics.Windows.DockManager.ContentPane genbaseBukenPane2 = new Infragistics.Windows.DockManager.ContentPane { Name = "genbaseBukenPane2" };
        internal SpreadGrid genspread2 = new SpreadGrid { Name = "genspread2" };

        // 物件情報タブ（Brinetro）
        internal System.Windows.Controls.TabItem bukenTab_Brinetro = new System.Windows.Controls.TabItem { Name = "bukenTab_Brinetro" };
        /// <summary>
        /// Layout grid for the last tab. It repeats many fields from the first two tabs under
        /// *_Brinetro names, each one a separate control.
        /// </summary>
        internal KGrid bukenInf_Brinetro = new KGrid { Name = "bukenInf_Brinetro" };
        /// <summary>
        /// First caption of the last tab; with writeMitsumoriNenTsuki it takes columns 0 and 1 of
        /// row 0.
        /// </summary>
        internal KLabel mitsumoriNenTsuki = new KLabel { Name = "mitsumoriNenTsuki" };
        internal KDatePicker writeMitsumoriNenTsuki = new KDatePicker { Name = "writeMitsumoriNenTsuki" };
        internal KLabel pjBukenCD = new KLabel { Name = "pjBukenCD" };
        /// <summary>
        /// Project, item and branch number boxes. All three run aToAChenge when they lose focus.
        /// </summary>
        internal KTextBox ProjectNumber = new KTextBox { Name = "ProjectNumber" };
        internal KTextBox BukenNumber = new KTextBox { Name = "BukenNumber" };
        internal KTextBox BukenEdaNumber = new KTextBox { Name = "BukenEdaNumber" };
        internal KLabel mitsumoriNM = new KLabel { Name = "mitsumoriNM" };
        internal KTextBox writeMitsumoriNM = new KTextBox { Name = "writeMitsumoriNM" };
        internal KTextBox writePjName1_Brinetro = new KTextBox { Name = "writePjName1_Brinetro" };
        internal KLabel kojiNM = new KLabel { Name = "kojiNM" };
        internal KTextBox WriteKojiNM = new KTextBox { Name = "WriteKojiNM" };
        internal KTextBox writePjName2_Brinetro = new KTextBox { Name = "writePjName2_Brinetro" };
        internal KLabel shitenNM = new KLabel { Name = "shitenNM" };
        /// <summary>
        /// selectShishaName is the only control on the last tab given a binding in
        /// BuildBukenTabBrinetro.
        /// </summary>
        internal KComboBox selectShishaName = new KComboBox { Name = "selectShishaName" };
        internal KLabel mitsumoriKi = new KLabel { Name = "mitsumoriKi" };
        internal KComboBox selectMitsumoriKi = new KComboBox { Name = "selectMitsumoriKi" };
        internal KLabel kenchikuChi = new KLabel { Name = "kenchikuChi" };
        internal KComboBox selectKenchikuChi = new KComboBox { Name = "selectKenchikuChi" };
        internal KLabel seiGaisanKbn = new KLabel { Name = "seiGaisanKbn" };
        internal KComboBox selectKojiSyubetsu = new KComboBox { Name = "selectKojiSyubetsu" };
        internal KLabel kojiBasyo_Brinetro = new KLabel { Name = "kojiBasyo_Brinetro" };
        internal KTextBox writeKojiBasyo_Brinetro = new KTextBox { Name = "writeKojiBasyo_Brinetro" };
        internal KLabel kokiKaishi_Brinetro = new KLabel { Name = "kokiKaishi_Brinetro" };
        /// <summary>
        /// writeKokiFrom lands in row 2, column 7, and writeKokiTo in row 3, column 1, so the two
        /// dates of the period are split across rows in layOut's placement.
        /// </summary>
        internal KDatePicker writeKokiFrom = new KDatePicker { Name = "writeKokiFrom" };
        internal KLabel koki_Kara = new KLabel { Name = "koki_Kara" };
        internal KDatePicker writeKokiTo = new KDatePicker { Name = "writeKokiTo" };
        /// <summary>
        /// Month count beside writeKokiFrom and writeKokiTo. The button next to it, kokiKesan, uses
        /// the same koki_Click as the first tab's period button.
        /// </summary>
        internal KNumTextBox Calc_Kagetsu = new KNumTextBox { Name = "Calc_Kagetsu" };
        internal KLabel kagetsu = new KLabel { Name = "kagetsu" };
        /// <summary>
        /// kokiKesan takes row 3, column 4, after Calc_Kagetsu and its unit caption.
        /// </summary>
        internal KButton kokiKesan = new KButton { Name = "kokiKesan" };
        internal KLabel sesyu = new KLabel { Name = "sesyu" };
        internal KTextBox writeSesyu = new KTextBox { Name = "writeSesyu" };
        internal KLabel sekeiJimusyo_Brinetro = new KLabel { Name = "sekeiJimusyo_Brinetro" };
        internal KComboBox selectsekeiJimusyo_Brinetro = new KComboBox { Name = "selectsekeiJimusyo_Brinetro" };
        internal KLabel tatemonoShuYoto = new KLabel { Name = "tatemonoShuYoto" };
        internal KLabel daiBunruiShu = new KLabel { Name = "daiBunruiShu" };
        internal KComboBox selectDaiBunruiShu = new KComboBox { Name = "selectDaiBunruiShu" };
        internal KLabel chuBunruiShu = new KLabel { Name = "chuBunruiShu" };
        internal KComboBox selectChuBunruiShu = new KComboBox { Name = "selectChuBunruiShu" };
        internal KLabel syuYotoRT = new KLabel { Name = "syuYotoRT" };
        internal KNumTextBox writeSyuYotoRT = new KNumTextBox { Name = "writeSyuYotoRT" };
        internal KLabel syuYotoRT_TANI = new KLabel { Name = "syuYotoRT_TANI" };
        internal KLabel yotoShisuShu = new KLabel { Name = "yotoShisuShu" };
        internal KComboBox selectYotoShisuShu = new KComboBox { Name = "selectYotoShisuShu" };
        internal KLabel yotoSuShu_Brinetro = new KLabel { Name = "yotoSuShu_Brinetro" };
        internal KNumTextBox writeYotoSuShu_Brinetro = new KNumTextBox { Name = "writeYotoSuShu_Brinetro" };
        internal KLabel hekinMensekiSyu = new KLabel { Name = "hekinMensekiSyu" };
        internal KNumTextBox writeHekinMensekiSyu = new KNumTextBox { Name = "writeHekinMensekiSyu" };
        internal KLabel tatemonoYotoFuku1_Brinetro = new KLabel { Name = "tatemonoYotoFuku1_Brinetro" };
        internal KLabel daiBunruiFuku1 = new KLabel { Name = "daiBunruiFuku1" };
        internal KComboBox selectDaiBunruiFuku1 = new KComboBox { Name = "selectDaiBunruiFuku1" };
        internal KLabel chuBunruiFuku1 = new KLabel { Name = "chuBunruiFuku1" };
        internal KComboBox selectChuBunruiFuku1 = new KComboBox { Name = "selectChuBunruiFuku1" };
        internal KLabel yotoShisuFuku1 = new KLabel { Name = "yotoShisuFuku1" };
        internal KComboBox selectYotoShisuFuku1 = new KComboBox { Name = "selectYotoShisuFuku1" };
        internal KLabel yotoSuFuku1_Brinetro = new KLabel { Name = "yotoSuFuku1_Brinetro" };
        internal KNumTextBox writeYotoSuFuku1_Brinetro = new KNumTextBox { Name = "writeYotoSuFuku1_Brinetro" };
        internal KLabel hekinMensekiFuku1 = new KLabel { Name = "hekinMensekiFuku1" };
        internal KNumTextBox writeHekinMensekiFuku1 = new KNumTextBox { Name = "writeHekinMensekiFuku1" };
        internal KLabel tatemonoYotoFuku2_Brinetro = new KLabel { Name = "tatemonoYotoFuku2_Brinetro" };
        internal KLabel daiBunruiFuku2 = new KLabel { Name = "daiBunruiFuku2" };
        internal KComboBox selectDaiBunruiFuku2 = new KComboBox { Name = "selectDaiBunruiFuku2" };
        internal KLabel chuBunruiFuku2 = new KLabel { Name = "chuBunruiFuku2" };
        internal KComboBox selectChuBunruiFuku2 = new KComboBox { Name = "selectChuBunruiFuku2" };
        internal KLabel yotoShisuFuku2 = new KLabel { Name = "yotoShisuFuku2" };
        internal KComboBox selectYotoShisuFuku2 = new KComboBox { Name = "selectYotoShisuFuku2" };
        internal KLabel yotoSuFuku2_Brinetro = new KLabel { Name = "yotoSuFuku2_Brinetro" };
        internal KNumTextBox writeYotoSuFuku2_Brinetro = new KNumTextBox { Name = "writeYotoSuFuku2_Brinetro" };
        internal KLabel hekinMensekiFuku2 = new KLabel { Name = "hekinMensekiFuku2" };
        internal KNumTextBox writeHekinMensekiFuku2 = new KNumTextBox { Name = "writeHekinMensekiFuku2" };
        internal KLabel kojiSyubetsu_Brinetro = new KLabel { Name = "kojiSyubetsu_Brinetro" };
        internal KComboBox selectKojiSyubetsu_Brinetro = new KComboBox { Name = "selectKojiSyubetsu_Brinetro" };
        internal KLabel sekoKeitai_Brinetro = new KLabel { Name = "sekoKeitai_Brinetro" };
        internal KComboBox selectSekoKeitai_Brinetro = new KComboBox { Name = "selectSekoKeitai_Brinetro" };
        internal KLabel JV_RT_Brinetro = new KLabel { Name = "JV_RT_Brinetro" };
        internal KNumTextBox writeJV_RT_Brinetro = new KNumTextBox { Name = "writeJV_RT_Brinetro" };
        internal KLabel JV_RT_Tani_Brinetro = new KLabel { Name = "JV_RT_Tani_Brinetro" };
        internal KLabel setsubiKoji_Brinetro = new KLabel { Name = "setsubiKoji_Brinetro" };
        internal KComboBox selectSetsubiKoji_Brinetro = new KComboBox { Name = "selectSetsubiKoji_Brinetro" };
        internal KLabel keteiKbn_Brinetro = new KLabel { Name = "keteiKbn_Brinetro" };
        internal KComboBox selectKeteiKbn_Brinetro = new KComboBox { Name = "selectKeteiKbn_Brinetro" };
        internal KLabel sekininSya_Brinetro = new KLabel { Name = "sekininSya_Brinetro" };
        internal KComboBox selectSekininSya_Brinetro = new KComboBox { Name = "selectSekininSya_Brinetro" };
        /// <summary>
        /// ID boxes beside the person and structure combos. Each takes intTextBox_KeyDown.
        /// </summary>
        internal KTextBox sekininSya_ID_Brinetro = new KTextBox { Name = "sekininSya_ID_Brinetro" };
        /// <summary>
        /// tantosya_Brinetro follows the responsible-person ID box and comes before the designer
        /// caption.
        /// </summary>
        internal KLabel tantosya_Brinetro = new KLabel { Name = "tantosya_Brinetro" };
        internal KLabel isho_Brinetro = new KLabel { Name = "isho_Brinetro" };
        internal KComboBox selectIsho1_Brinetro = new KComboBox { Name = "selectIsho1_Brinetro" };
        internal KTextBox Isho1_ID_Brinetro = new KTextBox { Name = "Isho1_ID_Brinetro" };
        internal KComboBox selectIsho2_Brinetro = new KComboBox { Name = "selectIsho2_Brinetro" };
        internal KTextBox Isho2_ID_Brinetro = new KTextBox { Name = "Isho2_ID_Brinetro" };
        internal KComboBox selectIsho3_Brinetro = new KComboBox { Name = "selectIsho3_Brinetro" };
        internal KTextBox Isho3_ID_Brinetro = new KTextBox { Name = "Isho3_ID_Brinetro" };
        internal KLabel kozo_Brinetro = new KLabel { Name = "kozo_Brinetro" };
        internal KComboBox selectKozo1_Brinetro = new KComboBox { Name = "selectKozo1_Brinetro" };
        internal KTextBox Kozo1_ID_Brinetro = new KTextBox { Name = "Kozo1_ID_Brinetro" };
        internal KComboBox selectKozo2_Brinetro = new KComboBox { Name = "selectKozo2_Brinetro" };
        internal KTextBox Kozo2_ID_Brinetro = new KTextBox { Name = "Kozo2_ID_Brinetro" };
        internal KComboBox selectKozo3_Brinetro = new KComboBox { Name = "selectKozo3_Brinetro" };
        internal KTextBox Kozo3_ID_Brinetro = new KTextBox { Name = "Kozo3_ID_Brinetro" };
        internal KLabel comment_Brinetro = new KLabel { Name = "comment_Brinetro" };
        internal KTextBox writeComment_Brinetro = new KTextBox { Name = "writeComment_Brinetro" };
        internal KLabel tashitenCaption_Brinetro = new KLabel { Name = "tashitenCaption_Brinetro" };
        /// <summary>
        /// Inner grid that keeps the permitted-user sheet and its edit button together. On the
        /// first tab, the equivalent controls are added directly to bukenInf1.
        /// </summary>
        internal KGrid tashitenGrid_Brinetro = new KGrid { Name = "tashitenGrid_Brinetro" };
        /// <summary>
        /// A separate sheet from TashitenPermitedUser: viewGrid shows or hides only the first tab's
        /// sheet, not this one.
        /// </summary>
        internal SpreadGrid TashitenPermitedUser_Brinetro = new SpreadGrid { Name = "TashitenPermitedUser_Brinetro" };
        internal GrapeCity.Windows.SpreadGrid.Column USER_NM_Brinetro = new GrapeCity.Windows.SpreadGrid.Column();
        /// <summary>
        /// Edit button for this tab. It uses the same editUser_Click as the first tab's editUser,
        /// so that handler is reached from two different grids.
        /// </summary>
        internal KButton editUser_Brinetro = new KButton { Name = "editUser_Brinetro" };
        internal KLabel masterSedai_Brinetro = new KLabel { Name = "masterSedai_Brinetro" };
        /// <summary>
        /// selectMasterSedai_Brinetro is not the combo IsChkInput checks; that check reads
        /// selectMasterSedai on the first tab.
        /// </summary>
        internal KComboBox selectMasterSedai_Brinetro = new KComboBox { Name = "selectMasterSedai_Brinetro" };
        internal KLabel mensekiGroup_Brinetro = new KLabel { Name = "mensekiGroup_Brinetro" };
        internal KLabel shikichiMenseki_Brinetro = new KLabel { Name = "shikichiMenseki_Brinetro" };
        internal KNumTextBox writeShikichiMenseki_Brinetro = new KNumTextBox { Name = "writeShikichiMenseki_Brinetro" };
        internal KLabel shikichiMensekiTani = new KLabel { Name = "shikichiMensekiTani" };
        internal KLabel kenchikuMenseki_Brinetro = new KLabel { Name = "kenchikuMenseki_Brinetro" };
        internal KNumTextBox writeKenchikuMenseki_Brinetro = new KNumTextBox { Name = "writeKenchikuMenseki_Brinetro" };
        internal KLabel kenchikuMensekiTani = new KLabel { Name = "kenchikuMensekiTani" };
        internal KLabel nobeyukaMenseki_Brinetro = new KLabel { Name = "nobeyukaMenseki_Brinetro" };
        internal KNumTextBox writeNobeyukaMenseki_Brinetro = new KNumTextBox { Name = "writeNobeyukaMenseki_Brinetro" };
        internal KLabel nobeyukaMensekiTani = new KLabel { Name = "nobeyukaMensekiTani" };
        internal KTextBox writeHoNobeyukaMensekiTubo_Brinetro = new KTextBox { Name = "writeHoNobeyukaMensekiTubo_Brinetro" };
        internal KLabel nobeyukaMensekiTubo = new KLabel { Name = "nobeyukaMensekiTubo" };
        internal KLabel sekoYukaMenseki_Brinetro = new KLabel { Name = "sekoYukaMenseki_Brinetro" };
        internal KNumTextBox writeSekoNobeyukaMenseki = new KNumTextBox { Name = "writeSekoNobeyukaMenseki" };
        internal KLabel sekoYukaMensekiTani = new KLabel { Name = "sekoYukaMensekiTani" };
        internal KTextBox writeSeYukaMensekiTubo_Brinetro = new KTextBox { Name = "writeSeYukaMensekiTubo_Brinetro" };
        internal KLabel SekoYukaMensekiTubo = new KLabel { Name = "SekoYukaMensekiTubo" };
        internal KLabel chikaMenseki_Brinetro = new KLabel { Name = "chikaMenseki_Brinetro" };
        internal KNumTextBox writeChikaMenseki_Brinetro = new KNumTextBox { Name = "writeChikaMenseki_Brinetro" };
        internal KLabel chika_Tani = new KLabel { Name = "chika_Tani" };
        internal KLabel chijoMenseki_Brinetro = new KLabel { Name = "chijoMenseki_Brinetro" };
        internal KNumTextBox writeChijoMenseki_Brinetro = new KNumTextBox { Name = "writeChijoMenseki_Brinetro" };
        internal KLabel chijo_Tani = new KLabel { Name = "chijo_Tani" };
        internal KLabel kikaiChushajoMenseki_Brinetro = new KLabel { Name = "kikaiChushajoMenseki_Brinetro" };
        internal KNumTextBox writeKikaiChushajoMenseki_Brinetro = new KNumTextBox { Name = "writeKikaiChushajoMenseki_Brinetro" };
        internal KLabel kikaiChusha_Tani = new KLabel { Name = "kikaiChusha_Tani" };
        internal KLabel senyuMenseki_Brinetro = new KLabel { Name = "senyuMenseki_Brinetro" };
        internal KNumTextBox writeSenyuMenseki_Brinetro = new KNumTextBox { Name = "writeSenyuMenseki_Brinetro" };
        internal KLabel senyuMenseki_Tani = new KLabel { Name = "senyuMenseki_Tani" };
        internal KLabel hoYukaSekoNoSa = new KLabel { Name = "hoYukaSekoNoSa" };
        internal KTextBox WriteHoYukaSekoNoSa = new KTextBox { Name = "WriteHoYukaSekoNoSa" };
        internal KLabel shokuinGroup_Brinetro = new KLabel { Name = "shokuinGroup_Brinetro" };
        internal KLabel shokuinNinku_Brinetro = new KLabel { Name = "shokuinNinku_Brinetro" };
        internal KNumTextBox writeShokuinNinku_Brinetro = new KNumTextBox { Name = "writeShokuinNinku_Brinetro" };
        internal KLabel shokuinNinkuTani = new KLabel { Name = "shokuinNinkuTani" };
        internal KLabel hojoNinku_Brinetro = new KLabel { Name = "hojoNinku_Brinetro" };
        internal KNumTextBox writeHojoNinku_Brinetro = new KNumTextBox { Name = "writeHojoNinku_Brinetro" };
        internal KLabel hojoNinkuTani = new KLabel { Name = "hojoNinkuTani" };
        internal KTextBox writeJiyuNinkuNm_Brinetro = new KTextBox { Name = "writeJiyuNinkuNm_Brinetro" };
        internal KNumTextBox writeJiyuNinku_Brinetro = new KNumTextBox { Name = "writeJiyuNinku_Brinetro" };
        internal KLabel jiyuNyuryokuTani = new KLabel { Name = "jiyuNyuryokuTani" };
        internal KLabel kouzoGroup_Brinetro = new KLabel { Name = "kouzoGroup_Brinetro" };
        internal KLabel kouzo_Brinetro = new KLabel { Name = "kouzo_Brinetro" };
        internal KComboBox selectKozu1_Brinetro = new KComboBox { Name = "selectKozu1_Brinetro" };
        internal KLabel and1_Brinetro = new KLabel { Name = "and1_Brinetro" };
        internal KComboBox selectKozu2_Brinetro = new KComboBox { Name = "selectKozu2_Brinetro" };
        internal KLabel and2_Brinetro = new KLabel { Name = "and2_Brinetro" };
        internal KComboBox selectKozu3_Brinetro = new KComboBox { Name = "selectKozu3_Brinetro" };
        internal KLabel kaisu_Brinetro = new KLabel { Name = "kaisu_Brinetro" };
        internal KLabel chika_Brinetro = new KLabel { Name = "chika_Brinetro" };
        internal KNumTextBox writeChika_Brinetro = new KNumTextBox { Name = "writeChika_Brinetro" };
        internal KLabel chikaKai_Brinetro = new KLabel { Name = "chikaKai_Brinetro" };
        internal KLabel chijo_Brinetro = new KLabel { Name = "chijo_Brinetro" };
        internal KNumTextBox writeChijo_Brinetro = new KNumTextBox { Name = "writeChijo_Brinetro" };
        internal KLabel chijoKai_Brinetro = new KLabel { Name = "chijoKai_Brinetro" };
        internal KLabel ph_Brinetro = new KLabel { Name = "ph_Brinetro" };
        internal KNumTextBox writePh_Brinetro = new KNumTextBox { Name = "writePh_Brinetro" };
        internal KLabel phKai_Brinetro = new KLabel { Name = "phKai_Brinetro" };
        internal KLabel kisoFukasa_Brinetro = new KLabel { Name = "kisoFukasa_Brinetro" };
        internal KLabel kiso_GL = new KLabel { Name = "kiso_GL" };
        internal KNumTextBox writeKisoFukasa_Brinetro = new KNumTextBox { Name = "writeKisoFukasa_Brinetro" };
        internal KLabel kisoFukasaMeter_Brinetro = new KLabel { Name = "kisoFukasaMeter_Brinetro" };
        internal KLabel kaiko_Brinetro = new KLabel { Name = "kaiko_Brinetro" };
        internal KLabel kaiko_GL = new KLabel { Name = "kaiko_GL" };
        internal KNumTextBox writeKaiko_Brinetro = new KNumTextBox { Name = "writeKaiko_Brinetro" };
        internal KLabel kaikoMeter_Brinetro = new KLabel { Name = "kaikoMeter_Brinetro" };
        internal KLabel nokidaka_Brinetro = new KLabel { Name = "nokidaka_Brinetro" };
        internal KLabel nokidaka_GL = new KLabel { Name = "nokidaka_GL" };
        internal KNumTextBox writeNokidaka_Brinetro = new KNumTextBox { Name = "writeNokidaka_Brinetro" };
        internal KLabel nokidakaMeter_Brinetro = new KLabel { Name = "nokidakaMeter_Brinetro" };
        internal KLabel tekotsuInKaisu = new KLabel { Name = "tekotsuInKaisu" };
        internal KLabel tekotsuInChika_Brinetro = new KLabel { Name = "tekotsuInChika_Brinetro" };
        internal KNumTextBox writeTekotsuInChika_Brinetro = new KNumTextBox { Name = "writeTekotsuInChika_Brinetro" };
        internal KLabel tekotsuInChikaKai_Brinetro = new KLabel { Name = "tekotsuInChikaKai_Brinetro" };
        internal KLabel tekotsuInChijo_Brinetro = new KLabel { Name = "tekotsuInChijo_Brinetro" };
        internal KNumTextBox writeTekotsuInChijo_Brinetro = new KNumTextBox { Name = "writeTekotsuInChijo_Brinetro" };
        internal KLabel tekotsuInChijoKai_Brinetro = new KLabel { Name = "tekotsuInChijoKai_Brinetro" };
        internal KLabel tekotsuInMenseki_Brinetro = new KLabel { Name = "tekotsuInMenseki_Brinetro" };
        internal KNumTextBox writeTekotsuInSenyuMenseki_Brinetro = new KNumTextBox { Name = "writeTekotsuInSenyuMenseki_Brinetro" };
        internal KLabel tekotsuInMenseki_Tani = new KLabel { Name = "tekotsuInMenseki_Tani" };
        internal KLabel kuiKoji_Brinetro = new KLabel { Name = "kuiKoji_Brinetro" };
        internal KLabel kuiSyubetsu_Brinetro = new KLabel { Name = "kuiSyubetsu_Brinetro" };
        internal KComboBox selectKuiSyubetsu_Brinetro = new KComboBox { Name = "selectKuiSyubetsu_Brinetro" };
        internal KLabel kuiKoho_Brinetro = new KLabel { Name = "kuiKoho_Brinetro" };
        internal KComboBox selectKuiKoho_Brinetro = new KComboBox { Name = "selectKuiKoho_Brinetro" };
        internal KTextBox writeKuiBiko_Brinetro = new KTextBox { Name = "writeKuiBiko_Brinetro" };
        internal KLabel yamadome_Brinetro = new KLabel { Name = "yamadome_Brinetro" };
        internal KLabel yamadomeSyubetsu_Brinetro = new KLabel { Name = "yamadomeSyubetsu_Brinetro" };
        internal KComboBox selectYamadomeSyubetsu_Brinetro = new KComboBox { Name = "selectYamadomeSyubetsu_Brinetro" };
        internal KLabel yamadomeKoho_Brinetro = new KLabel { Name = "yamadomeKoho_Brinetro" };
        internal KComboBox selectYamadomeKoho_Brinetro = new KComboBox { Name = "selectYamadomeKoho_Brinetro" };
        internal KLabel F1YukaKeishiki_Brinetro = new KLabel { Name = "F1YukaKeishiki_Brinetro" };
        internal KComboBox select1FYukaKeishiki_Brinetro = new KComboBox { Name = "select1FYukaKeishiki_Brinetro" };
        internal KLabel sakauchi_Brinetro = new KLabel { Name = "sakauchi_Brinetro" };
        internal KComboBox selectSakauchi_Brinetro = new KComboBox { Name = "selectSakauchi_Brinetro" };
        internal KLabel menseishin_Brinetro = new KLabel { Name = "menseishin_Brinetro" };
        internal KComboBox selectMenseishin_Brinetro = new KComboBox { Name = "selectMenseishin_Brinetro" };
        internal KLabel yojuki = new KLabel { Name = "yojuki" };
        internal KTextBox WriteYojuki = new KTextBox { Name = "WriteYojuki" };
        internal KLabel kozoTokucho = new KLabel { Name = "kozoTokucho" };
        internal KTextBox WriteKozoTokucho = new KTextBox { Name = "WriteKozoTokucho" };
        internal KLabel shiageGroup_Brinetro = new KLabel { Name = "shiageGroup_Brinetro" };
        internal KLabel yaneshiage_Brinetro = new KLabel { Name = "yaneshiage_Brinetro" };
        internal KComboBox selectYaneshiage_Brinetro = new KComboBox { Name = "selectYaneshiage_Brinetro" };
        internal KLabel gaihekishiage_Brinetro = new KLabel { Name = "gaihekishiage_Brinetro" };
        internal KComboBox selectGaihekishiage_Brinetro = new KComboBox { Name = "selectGaihekishiage_Brinetro" };
        internal KLabel tategushiage_Brinetro = new KLabel { Name = "tategushiage_Brinetro" };
        internal KComboBox selectTategushiage_Brinetro = new KComboBox { Name = "selectTategushiage_Brinetro" };
        internal KLabel naibuyukashiage_Brinetro = new KLabel { Name = "naibuyukashiage_Brinetro" };
        internal KTextBox Writenaibuyukashiage_Brinetro = new KTextBox { Name = "Writenaibuyukashiage_Brinetro" };
        internal KLabel naibukabeshiage_Brinetro = new KLabel { Name = "naibukabeshiage_Brinetro" };
        internal KTextBox Writenaibukabeshiage_Brinetro = new KTextBox { Name = "Writenaibukabeshiage_Brinetro" };
        internal KLabel naibutenjoshiage_Brinetro = new KLabel { Name = "naibutenjoshiage_Brinetro" };
        internal KTextBox Writenaibutenjoshiage_Brinetro = new KTextBox { Name = "Writenaibutenjoshiage_Brinetro" };
        internal KLabel gaikoshiage_Brinetro = new KLabel { Name = "gaikoshiage_Brinetro" };
        internal KTextBox Writeaikoshiage_Chika_Brinetro = new KTextBox { Name = "Writeaikoshiage_Chika_Brinetro" };
        internal KLabel tokushusetsubishiage_Brinetro = new KLabel { Name = "tokushusetsubishiage_Brinetro" };
        internal KTextBox Writetokushusetsubishiage_Brinetro = new KTextBox { Name = "Writetokushusetsubishiage_Brinetro" };
        internal KLabel shiageTokucho_Brinetro = new KLabel { Name = "shiageTokucho_Brinetro" };
        internal KTextBox WriteshiageTokucho_Brinetro = new KTextBox { Name = "WriteshiageTokucho_Brinetro" };
        internal KLabel soGaihekiMenseki_Brinetro = new KLabel { Name = "soGaihekiMenseki_Brinetro" };
        internal KNumTextBox writesoGaihekiMenseki_Brinetro = new KNumTextBox { Name = "writesoGaihekiMenseki_Brinetro" };
        internal KLabel soGaihekiMenseki_Brinetro_Tani = new KLabel { Name = "soGaihekiMenseki_Brinetro_Tani" };
        internal KLabel geihekishiage_RT_Brinetro = new KLabel { Name = "geihekishiage_RT_Brinetro" };
        internal KNumTextBox Writegeihekishiage_RT_Brinetro = new KNumTextBox { Name = "Writegeihekishiage_RT_Brinetro" };
        internal KLabel geihekishiage_RT_Brinetro_Tani = new KLabel { Name = "geihekishiage_RT_Brinetro_Tani" };
        internal KLabel geihekikaiko_RT_Brinetro = new KLabel { Name = "geihekikaiko_RT_Brinetro" };
        internal KNumTextBox Writegeihekikaiko_RT_Brinetro = new KNumTextBox { Name = "Writegeihekikaiko_RT_Brinetro" };
        internal KLabel geihekikaiko_RT_Brinetro_Tani = new KLabel { Name = "geihekikaiko_RT_Brinetro_Tani" };
        internal KLabel naihekishiage_RT_Brinetro = new KLabel { Name = "naihekishiage_RT_Brinetro" };
        internal KNumTextBox Writenaihekishiage_RT_Brinetro = new KNumTextBox { Name = "Writenaihekishiage_RT_Brinetro" };
        internal KLabel naihekishiage_RT_Brinetro_Tani = new KLabel { Name = "naihekishiage_RT_Brinetro_Tani" };

        // ボタン
        internal KButton taBukenSearch = new KButton { Name = "taBukenSearch" };
        /// <summary>
        /// btnSokatsuhyoEdit runs EditComment_Click and ok runs Toroku_Click.
        /// </summary>
        internal KButton btnSokatsuhyoEdit = new KButton { Name = "btnSokatsuhyoEdit" };
        /// <summary>
        /// With taBukenSearch before them and cancel after, the four buttons fill row 1 of
        /// bukenUpdate's four columns, one each, below the tab control in row 0.
        /// </summary>
        internal KButton ok = new KButton { Name = "ok" };
        internal KButton cancel = new KButton { Name = "cancel" };

        /// <summary>
        /// Builds the whole visual tree in code and wires every event. It must run once only. A
        /// second call would re-add elements that already have a parent, which WPF rejects, and
        /// would also subscribe every handler twice.
        /// </summary>
        public void InitializeComponent()
        {
            this.Loaded += KRibbonWindow_Loaded;
            this.Closing += C030_010_Closing;
            this.SizeChanged += C030_010_BukenUpdate_SizeChanged;

            this.Content = bukenUpdate;
            bukenUpdate.Children.Add(buken);

            BuildBukenTab1();
            BuildBukenTab2();
            BuildCommentTab();
            BuildBunsekiJohoTab();
            BuildGentaniTab();
            BuildBukenTabBrinetro();

            bukenUpdate.Children.Add(taBukenSearch);
            taBukenSearch.Click += taBukenSearch_Click;
            bukenUpdate.Children.Add(btnSokatsuhyoEdit);
            btnSokatsuhyoEdit.Click += EditComment_Click;
            bukenUpdate.Children.Add(ok);
            ok.Click += Toroku_Click;
            bukenUpdate.Children.Add(cancel);
            cancel.Click += cancel_Click;

            // Controls that only a mode shows start collapsed: Syleromode's project, building and
            // common fields, the rate master that initDispAsync shows for a building under system
            // type 1, and the tab that brinetroMode shows.
            foreach (UIElement modeOnly in new UIElement[] { writeAnkenJuchuBango, dJuchuYoteiKingaku, iJuchuYoteiKingaku,
                writeMitsumoriJuchuBango, dHachusaki, Hachusaki, HachusakiCD, HachusakiKensaku, dHachuBango, iHachusakiBango, dKoshu, ioKoshu,
                dGyoshuKbn, iGyosyuKbn, iBuken, iBukenCD, ShitenCd, dChumonsha, Chumonsha, ChumonshaCd, ChumonToritsugi, ChumonToritsugiCd,
                KokiKaishi, KokiShuryo, Uriagebi, dTokushuyoin, Tokushuyoin, masterTeiKake, selectTeiKakeMaster, bukenTab_Brinetro })
            {
                modeOnly.Visibility = Visibility.Collapsed;
            }

            layOut(bukenUpdate, 4, null);
            layOut(bukenInf1, 8, bukenTab1);
            layOut(gridTokushuyoin, 5, null);
            layOut(bukenInf2, 8, bukenTab2);
            layOut(bukenInf3, 2, commentTab);
            layOut(bunsekiJohoTabGrid, 5, null);
            layOut(gentaniTabGrid, 5, null);
            layOut(bukenInf_Brinetro, 8, bukenTab_Brinetro);
            layOut(tashitenGrid_Brinetro, 1, null);
        }

        /// <summary>
        /// Gives a grid that the Build* methods fill without rows or columns its rows and columns:
        /// the children, in the order they were added, fill rows of equal cells (a caption does not
        /// take a row's last cell, so that the box after it stands beside it); a child that is no
        /// caption, box, combo, date or button (the tab control, a sheet, a dock manager, a scroll
        /// box, a group, an inner grid) takes a row of its own across the grid, with the height
        /// left over. A tab's grid is put in a scroll box, so that each of its rows can be reached.
        /// </summary>
        private static void layOut(Grid grid, int columns, TabItem tab)
        {
            // One equal-width column per requested cell, added before placing anything: with 8
            // columns each gets an eighth of the width. The grid must reach layOut only once, as a
            // second call would add another set of columns.
            for (int c = 0; c < columns; c++) grid.ColumnDefinitions.Add(new ColumnDefinition());
            // row starts at -1 and col at columns so that the first child always opens row 0: col
            // == columns forces a new row, and row++ turns -1 into 0.
            int row = -1, col = columns;
            foreach (UIElement child in grid.Children)
            {
                // A child is wide unless it is one of the five kinds listed. CheckBox and
                // RadioButton derive from ButtonBase, so they take one cell like buttons; a
                // ScrollViewer, a GroupBox or a Grid is none of the five and so is wide.
                bool wide = !(child is System.Windows.Controls.Label || child is System.Windows.Controls.TextBox || child is System.Windows.Controls.ComboBox
                    || child is System.Windows.Controls.Primitives.ButtonBase || child is DatePicker);
                // A new row opens for a wide child, when the current row is full, or when a Label
                // would land in the last column of a grid wider than one. Example with 8 columns:
                // a Label arriving at column 7 leaves that cell empty and starts the next row at
                // column 0, beside its box.
                if (wide || col == columns || (child is System.Windows.Controls.Label && col == columns - 1 && columns > 1))
                {
                    // A wide child gets a star row that takes the height left after the Auto rows;
                    // every other row is Auto and as tall as its tallest child.
                    grid.RowDefinitions.Add(new RowDefinition { Height = wide ? new GridLength(1, GridUnitType.Star) : GridLength.Auto });
                    row++;
                    col = 0;
                }
                // Every child is given a cell whether visible or collapsed, so a control collapsed
                // in InitializeComponent still holds its place and leaves a gap until it is shown.
                Grid.SetRow(child, row);
                Grid.SetColumn(child, col);
                // A wide child spans every column, and col is then set to columns, so the next
                // child always opens a fresh row below it.
                Grid.SetColumnSpan(child, wide ? columns : 1);
                col = wide ? columns : col + 1;
            }
            // Only grids passed with their TabItem are wrapped; bukenUpdate and the inner grids
            // stay where they are.
            if (tab != null)
            {
                // The grid is first detached from the tab: a WPF element can have only one logical
                // parent, so making it the ScrollViewer's Content while it is still the tab's
                // Content would throw.
                tab.Content = null;
                // The vertical bar appears only when the rows are taller than the tab; the
                // horizontal bar keeps the ScrollViewer default, Disabled, so the columns are
                // sized to the tab's width rather than scrolling sideways.
                tab.Content = new System.Windows.Controls.ScrollViewer { Content = grid, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            }
        }

        /// <summary>
        /// Binds a combo's selected value to a field of the record in DataContext (projectInf or
        /// bukenInf), with the value and display members of the items its ItemsSource gets.
        /// </summary>
        private static void bindCombo(KComboBox combo, string valuePath, string displayPath, string field)
        {
            // The value path names the member of each item written to the bound field; the display
            // path names what the user sees. When both are HANYO_NM, as for many combos here, the
            // shown name itself is what gets stored.
            combo.SelectedValuePath = valuePath;
            combo.DisplayMemberPath = displayPath;
            // SelectedValue binds two-way by default in WPF, so picking an item writes its value
            // to the field, and a field value changed in code selects the item with that value; a
            // value with no matching item leaves nothing selected.
            combo.SetBinding(KComboBox.SelectedValueProperty, field);
        }

        /// <summary>
        /// Fills the first tab. Adding the TabItem to buken before filling it is harmless, because
        /// WPF lays out the tab only when it is shown.
        /// </summary>
        private void BuildBukenTab1()
        {
            // bukenInf1 becomes the tab's Content here; layOut later swaps it for a ScrollViewer
            // that holds the same grid.
            buken.Items.Add(bukenTab1);
            bukenTab1.Content = bukenInf1;

            // Add order inside the grid decides which control draws on top when controls overlap,
            // and the default Tab-key order when no TabIndex is set. Keep each label before its
            // input.
            bukenInf1.Children.Add(bukenNumber);
            bukenInf1.Children.Add(writeBukenNumber);
            // A path-only binding on Text keeps the TextBox default trigger, which writes the
            // value back when the box loses focus.
            writeBukenNumber.SetBinding(KTextBox.TextProperty, "MITSUMORICODE_TXT");
            bukenInf1.Children.Add(writeProjectNumber);
            writeProjectNumber.SetBinding(KTextBox.TextProperty, "PROJECTCODE_TXT");
            // writeAnkenJuchuBango, writeMitsumoriJuchuBango, dGyoshuKbn and iGyosyuKbn get no
            // binding here; all four start collapsed.
            bukenInf1.Children.Add(writeAnkenJuchuBango);
            bukenInf1.Children.Add(writeMitsumoriJuchuBango);
            bukenInf1.Children.Add(dGyoshuKbn);
            bukenInf1.Children.Add(iGyosyuKbn);
            bukenInf1.Children.Add(kojiName1);
            bukenInf1.Children.Add(writekojiName1);
            writekojiName1.SetBinding(KTextBox.TextProperty, "BUKEN_NM_1");
            bukenInf1.Children.Add(writePjName1);
            writePjName1.SetBinding(KTextBox.TextProperty, "PROJECT_NM");
            bukenInf1.Children.Add(iBuken);
            bukenInf1.Children.Add(iBukenCD);
            bukenInf1.Children.Add(kojiName2);
            bukenInf1.Children.Add(writekojiName2);
            writekojiName2.SetBinding(KTextBox.TextProperty, "BUKEN_NM_2");
            bukenInf1.Children.Add(shiten);
            bukenInf1.Children.Add(selectShiten);
            // The branch code, not the name, is what the bound SHITEN_CD field receives; SHITEN_NM
            // is only shown.
            bindCombo(selectShiten, "SHITEN_CD", "SHITEN_NM", "SHITEN_CD");
            // The same handler is attached to both the branch and the period combos. A change to
            // either one runs identical logic.
            selectShiten.SelectionChanged += shitenMitsumoriki_SelectionChanged;
            // Because layOut places children in add order, moving any line of this method moves
            // every control after it by one cell.
            bukenInf1.Children.Add(ShitenCd);
            bukenInf1.Children.Add(mitsumoriki);
            bukenInf1.Children.Add(selectMitsumoriki);
            // The period combo writes HANYO_MEISHO_KBN to MITSUMORIKI_KBN while showing HANYO_NM.
            bindCombo(selectMitsumoriki, "HANYO_MEISHO_KBN", "HANYO_NM", "MITSUMORIKI_KBN");
            // A period change reloads the generation list through setMasterCombo, exactly as a
            // branch change does.
            selectMitsumoriki.SelectionChanged += shitenMitsumoriki_SelectionChanged;
            bukenInf1.Children.Add(dChumonsha);
            bukenInf1.Children.Add(Chumonsha);
            Chumonsha.SetBinding(KTextBox.TextProperty, "CHUMONSHA_NM");
            bukenInf1.Children.Add(ChumonshaCd);
            // Name and customer code are two boxes bound to separate fields, so editing one does
            // not change the other through these bindings.
            ChumonshaCd.SetBinding(KTextBox.TextProperty, "CHUMONSHA_TOKUISAKI_CD");
            bukenInf1.Children.Add(hatyuNushi);
            bukenInf1.Children.Add(selectHatyuNushi);
            // Value and display are both HANYO_NM, so KENCHIKUNUSHI_NM receives the shown name,
            // and a stored name missing from the list shows no selection.
            bindCombo(selectHatyuNushi, "HANYO_NM", "HANYO_NM", "KENCHIKUNUSHI_NM");
            bukenInf1.Children.Add(ChumonToritsugi);
            ChumonToritsugi.SetBinding(KTextBox.TextProperty, "CHUMONTORITSUGI_NM");
            bukenInf1.Children.Add(ChumonToritsugiCd);
            ChumonToritsugiCd.SetBinding(KTextBox.TextProperty, "TORITSUGI_TOKUISAKI_CD");
            bukenInf1.Children.Add(kensetsuchi);
            bukenInf1.Children.Add(selectKensetsuchi);
            bindCombo(selectKensetsuchi, "HANYO_NM", "HANYO_NM", "KENCHIKUCHI_NM");
            bukenInf1.Children.Add(dJuchuYoteiKingaku);
            bukenInf1.Children.Add(iJuchuYoteiKingaku);
            bukenInf1.Children.Add(dHachusaki);
            bukenInf1.Children.Add(Hachusaki);
            // This box and the start and completion date boxes below pass each change on at once:
            // the supplier lookups (HachusakiCD_LostFocus, the search), the day combos' handlers and
            // koki_Click set their text in code, which a binding that waits for the box to lose
            // focus would not pass on.
            Hachusaki.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("HACHUSAKI_NM") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            // HachusakiCD has no binding of its own; only its LostFocus handler reacts to what is
            // typed in it.
            bukenInf1.Children.Add(HachusakiCD);
            // LostFocus fires for any focus change, including a click on HachusakiKensaku just
            // below. A search click can therefore run both handlers, with the LostFocus handler
            // first.
            HachusakiCD.LostFocus += HachusakiLostFocus;
            bukenInf1.Children.Add(HachusakiKensaku);
            // The search button opens the supplier search through HachusakiSearchWindowStartUp.
            HachusakiKensaku.Click += click_Hachusaki;
            bukenInf1.Children.Add(dHachuBango);
            bukenInf1.Children.Add(iHachusakiBango);
            bukenInf1.Children.Add(kojiBasyo);
            bukenInf1.Children.Add(writeKojiBasyo);
            writeKojiBasyo.SetBinding(KTextBox.TextProperty, "KOJIBASHO");
            bukenInf1.Children.Add(dKoshu);
            bukenInf1.Children.Add(ioKoshu);
            bukenInf1.Children.Add(kojiKubun);
            bukenInf1.Children.Add(selectKojiKubun);
            bindCombo(selectKojiKubun, "HANYO_NM", "HANYO_NM", "KOJI_SHUBETSU_NM");
            bukenInf1.Children.Add(bukenTanto);
            bukenInf1.Children.Add(selectBukenTanto);
            // Person combos store LOGIN_ID and show USER_NM, so the bound field receives the login
            // ID; writeBukenTanto beside it has no binding.
            bindCombo(selectBukenTanto, "LOGIN_ID", "USER_NM", "BUKEN_TANTO_LOGIN_ID");
            bukenInf1.Children.Add(writeBukenTanto);
            bukenInf1.Children.Add(sekeikubun);
            bukenInf1.Children.Add(selectSekeikubun);
            bindCombo(selectSekeikubun, "HANYO_NM", "HANYO_NM", "SEKEI_KBN_NM");
            bukenInf1.Children.Add(sekeiJimusyo);
            bukenInf1.Children.Add(selectSekeiJimusyo);
            bindCombo(selectSekeiJimusyo, "HANYO_NM", "HANYO_NM", "SEKEI_JIMUSHO_NM");
            bukenInf1.Children.Add(chakoNengapi);
            bukenInf1.Children.Add(writeChakoNen);
            // Year, month and day are three text boxes bound to separate fields; isChkDate joins
            // them only to check that they form a real date.
            writeChakoNen.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("CHAKO_NEN") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            // intTextBox_KeyDown is shared by every integer-only box in the window. A change to it
            // affects all the year, month, day, count and ID inputs at once.
            writeChakoNen.KeyDown += intTextBox_KeyDown;
            bukenInf1.Children.Add(chakoNen);
            bukenInf1.Children.Add(writeChakoTsuki);
            writeChakoTsuki.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("CHAKO_TSUKI") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            writeChakoTsuki.KeyDown += intTextBox_KeyDown;
            bukenInf1.Children.Add(chakoTsuki);
            bukenInf1.Children.Add(writeChakoHi);
            writeChakoHi.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("CHAKO_NICHI") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            writeChakoHi.KeyDown += intTextBox_KeyDown;
            bukenInf1.Children.Add(selectChakoHi);
            // The day-expression combo is bound to CHAKO_NENGAPI_HYOGEN_KBN by HANYO_MEISHO_KBN,
            // separately from the CHAKO_NICHI text in writeChakoHi.
            bindCombo(selectChakoHi, "HANYO_MEISHO_KBN", "HANYO_NM", "CHAKO_NENGAPI_HYOGEN_KBN");
            // Only the day combos get a selection handler. The year and month boxes rely on the
            // key handler alone.
            selectChakoHi.SelectionChanged += selectChakoHi_SelectionChanged;
            bukenInf1.Children.Add(KokiKaishi);
            // KokiKaishi binds the start as a date field while the three boxes above bind text; it
            // starts collapsed.
            KokiKaishi.SetBinding(KDatePicker.SelectedDateProperty, "KIKAN_KAISHI_DT");
            bukenInf1.Children.Add(syunkoNengapi);
            bukenInf1.Children.Add(writeSyunkoNen);
            writeSyunkoNen.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KANSEI_NEN") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            writeSyunkoNen.KeyDown += intTextBox_KeyDown;
            bukenInf1.Children.Add(syunkoNen);
            bukenInf1.Children.Add(writeSyunkoTsuki);
            writeSyunkoTsuki.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KANSEI_TSUKI") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            writeSyunkoTsuki.KeyDown += intTextBox_KeyDown;
            bukenInf1.Children.Add(syunkoTsuki);
            bukenInf1.Children.Add(writeSyunkoHi);
            writeSyunkoHi.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KANSEI_NICHI") { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            writeSyunkoHi.KeyDown += intTextBox_KeyDown;
            bukenInf1.Children.Add(selectSyunkoHi);
            bindCombo(selectSyunkoHi, "HANYO_MEISHO_KBN", "HANYO_NM", "KANSEI_NENGAPI_HYOGEN_KBN");
            // Completion-day combo, wired like selectChakoHi but to its own handler.
            selectSyunkoHi.SelectionChanged += selectSyunkoHi_SelectionChanged;
            bukenInf1.Children.Add(KokiShuryo);
            KokiShuryo.SetBinding(KDatePicker.SelectedDateProperty, "KIKAN_SHURYO_DT");
            bukenInf1.Children.Add(kojiKikan);
            bukenInf1.Children.Add(writeKojiKikanNen);
            // Number boxes bind with TargetNullValue "", so an emptied box sets its field to null;
            // the empty text converts to no number and would leave the field as it was.
            writeKojiKikanNen.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KOKI_KIKAN_NEN") { TargetNullValue = "" });
            writeKojiKikanNen.KeyDown += intTextBox_KeyDown;
            bukenInf1.Children.Add(kojiKikanNen);
            bukenInf1.Children.Add(writeKojiKikanTsuki);
            writeKojiKikanTsuki.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KOKI_KIKAN_TSUKI") { TargetNullValue = "" });
            writeKojiKikanTsuki.KeyDown += intTextBox_KeyDown;
            bukenInf1.Children.Add(kojiKikanTsuki);
            bukenInf1.Children.Add(koki);
            koki.Click += koki_Click;
            bukenInf1.Children.Add(tashitenCaption);
            bukenInf1.Children.Add(editUser);
            // editUser_Click calls editablePermition; editUser_Brinetro on the last tab reaches
            // the same path, but only editUser is switched by viewGrid.
            editUser.Click += editUser_Click;
            // The sheet is wide, so layOut puts it alone in row 10, spanning all eight columns
            // with star height.
            bukenInf1.Children.Add(TashitenPermitedUser);
            // The column must be added to the sheet's Columns for USER_NM to show. This column
            // object is used by this sheet only.
            TashitenPermitedUser.Columns.Add(USER_NM);
            // Caption and scroll box both start collapsed; the scroll box is wide, so it still
            // takes full-width row 12 of its own.
            bukenInf1.Children.Add(dTokushuyoin);
            bukenInf1.Children.Add(Tokushuyoin);
            // The checkboxes go into the inner grid, not into the ScrollViewer, because the
            // ScrollViewer holds one child only.
            Tokushuyoin.Content = gridTokushuyoin;
            // These fifteen boxes stay in gridTokushuyoin only until setTokushuyoin clears its
            // children and rows and fills it from a list.
            gridTokushuyoin.Children.Add(Tokoshuyoin1);
            gridTokushuyoin.Children.Add(Tokoshuyoin2);
            gridTokushuyoin.Children.Add(Tokoshuyoin3);
            gridTokushuyoin.Children.Add(Tokoshuyoin4);
            gridTokushuyoin.Children.Add(Tokoshuyoin5);
            // With five columns, layOut puts Tokoshuyoin1 to 5 in row 0, Tokoshuyoin6 opens row 1
            // and Tokoshuyoin11 opens row 2, giving three Auto rows.
            gridTokushuyoin.Children.Add(Tokoshuyoin6);
            gridTokushuyoin.Children.Add(Tokoshuyoin7);
            gridTokushuyoin.Children.Add(Tokoshuyoin8);
            gridTokushuyoin.Children.Add(Tokoshuyoin9);
            gridTokushuyoin.Children.Add(Tokoshuyoin10);
            gridTokushuyoin.Children.Add(Tokoshuyoin11);
            gridTokushuyoin.Children.Add(Tokoshuyoin12);
            gridTokushuyoin.Children.Add(Tokoshuyoin13);
            gridTokushuyoin.Children.Add(Tokoshuyoin14);
            gridTokushuyoin.Children.Add(Tokoshuyoin15);
            bukenInf1.Children.Add(keteiKubun);
            bukenInf1.Children.Add(selectKeteiKubun);
            // Work-status combo, bound to SAGYOJOKYO_KBN by HANYO_MEISHO_KBN.
            bindCombo(selectKeteiKubun, "HANYO_MEISHO_KBN", "HANYO_NM", "SAGYOJOKYO_KBN");
            bukenInf1.Children.Add(nengapi);
            bukenInf1.Children.Add(nengapi1);
            bukenInf1.Children.Add(writeNengapi1);
            // Date pickers bind SelectedDate by path only; SelectedDate is a nullable date and
            // binds two-way by default, so clearing a picker writes null back.
            writeNengapi1.SetBinding(KDatePicker.SelectedDateProperty, "NENGAPI_1");
            bukenInf1.Children.Add(Uriagebi);
            // Uriagebi sits between writeNengapi1 and the nengapi2 caption and starts collapsed,
            // leaving column 5 of row 13 empty in the default mode.
            Uriagebi.SetBinding(KDatePicker.SelectedDateProperty, "URIAGE_DT");
            bukenInf1.Children.Add(nengapi2);
            bukenInf1.Children.Add(writeNengapi2);
            writeNengapi2.SetBinding(KDatePicker.SelectedDateProperty, "NENGAPI_2");
            bukenInf1.Children.Add(nengapi3);
            bukenInf1.Children.Add(writeNengapi3);
            writeNengapi3.SetBinding(KDatePicker.SelectedDateProperty, "NENGAPI_3");
            bukenInf1.Children.Add(nengapi4);
            bukenInf1.Children.Add(writeNengapi4);
            writeNengapi4.SetBinding(KDatePicker.SelectedDateProperty, "NENGAPI_4");
            bukenInf1.Children.Add(mitsumoriTanto);
            bukenInf1.Children.Add(mitsumoriKenchiku);
            bukenInf1.Children.Add(selectKenchiku);
            // The five person combos each store LOGIN_ID into their own *_TANTO_LOGIN_ID field;
            // the text box after each has no binding.
            bindCombo(selectKenchiku, "LOGIN_ID", "USER_NM", "KENCHIKU_TANTO_LOGIN_ID");
            bukenInf1.Children.Add(writeKenchiku);
            bukenInf1.Children.Add(mitsumoriDenki);
            bukenInf1.Children.Add(selectDenki);
            bindCombo(selectDenki, "LOGIN_ID", "USER_NM", "DENKI_TANTO_LOGIN_ID");
            bukenInf1.Children.Add(writeDenki);
            bukenInf1.Children.Add(mitsumoriEisei);
            bukenInf1.Children.Add(selectEisei);
            bindCombo(selectEisei, "LOGIN_ID", "USER_NM", "EISEI_TANTO_LOGIN_ID");
            bukenInf1.Children.Add(writeEisei);
            // The placement drifts across rows here: mitsumoriKucho and selectKucho end row 15 in
            // columns 6 and 7, and writeKucho opens row 16 at column 0.
            bukenInf1.Children.Add(mitsumoriKucho);
            bukenInf1.Children.Add(selectKucho);
            bindCombo(selectKucho, "LOGIN_ID", "USER_NM", "KUCHO_TANTO_LOGIN_ID");
            bukenInf1.Children.Add(writeKucho);
            bukenInf1.Children.Add(mitsumoriOther);
            bukenInf1.Children.Add(selectOther);
            bindCombo(selectOther, "LOGIN_ID", "USER_NM", "SONOTA_TANTO_LOGIN_ID");
            bukenInf1.Children.Add(writeOther);
            bukenInf1.Children.Add(kuiSyubetsu);
            bukenInf1.Children.Add(selectKuiSyubetsu);
            bindCombo(selectKuiSyubetsu, "HANYO_NM", "HANYO_NM", "KUIKO_SHUBETSU_NM");
            bukenInf1.Children.Add(gaibuGrade);
            bukenInf1.Children.Add(selectGaibuGrade);
            bindCombo(selectGaibuGrade, "HANYO_NM", "HANYO_NM", "GAIBU_GRADE_NM");
            bukenInf1.Children.Add(naibuGrade);
            bukenInf1.Children.Add(selectNaibuGrade);
            bindCombo(selectNaibuGrade, "HANYO_NM", "HANYO_NM", "NAIBU_GRADE_NM");
            bukenInf1.Children.Add(masterSedai);
            bukenInf1.Children.Add(selectMasterSedai);
            // IsChkInput rejects an item save while this combo has no selection, so its items must
            // include the bound SEDAI_KANRI_NO for an existing item to pass.
            bindCombo(selectMasterSedai, "SEDAI_KANRI_NO", "SEDAI_KANRI_NM", "SEDAI_KANRI_NO");
            bukenInf1.Children.Add(masterTeiKake);
            bukenInf1.Children.Add(selectTeiKakeMaster);
            // The rate master combo stores SEDAI_NO in TEI_KAKERITSU_SEDAI_NO and starts
            // collapsed; with its caption it ends row 17, the last row of the tab.
            bindCombo(selectTeiKakeMaster, "SEDAI_NO", "SEDAI_NM", "TEI_KAKERITSU_SEDAI_NO");
        }

        /// <summary>
        /// Fills the second tab. It wires only the integer key handler, on the count-type inputs.
        /// </summary>
        private void BuildBukenTab2()
        {
            // bukenInf2 gets eight columns from layOut, the same as the first tab.
            buken.Items.Add(bukenTab2);
            bukenTab2.Content = bukenInf2;

            // layOut trace: the class caption and its combo take columns 0 and 1, isBunsekiHikaku
            // column 2 and the two order pairs columns 3 to 6; fukugoTanka, a Label arriving at
            // column 7, moves to row 1.
            bukenInf2.Children.Add(seigaisanKbn);
            bukenInf2.Children.Add(selectkojiSyubetsu);
            bindCombo(selectkojiSyubetsu, "HANYO_NM", "HANYO_NM", "SEIGAISAN_NM");
            // isBunsekiHikaku gets no binding here.
            bukenInf2.Children.Add(isBunsekiHikaku);
            bukenInf2.Children.Add(jutyuHoshiki);
            bukenInf2.Children.Add(selectJutyuHoshiki);
            bindCombo(selectJutyuHoshiki, "HANYO_NM", "HANYO_NM", "NYUSATSU_HOSHIKI_NM");
            bukenInf2.Children.Add(jutyuKeishiki);
            bukenInf2.Children.Add(selectJutyuKeishiki);
            bindCombo(selectJutyuKeishiki, "HANYO_NM", "HANYO_NM", "NYUSATSU_KEISHIKI_NM");
            bukenInf2.Children.Add(fukugoTanka);
            bukenInf2.Children.Add(selectFukugoTanka1);
            bukenInf2.Children.Add(selectFukugoTanka2);
            // Only the second radio button is bound; checking selectFukugoTanka1 unchecks it
            // through the shared parent and so writes false to FUKUGO_FLG.
            selectFukugoTanka2.SetBinding(KRadioButton.IsCheckedProperty, "FUKUGO_FLG");
            bukenInf2.Children.Add(kanminKubun);
            bukenInf2.Children.Add(selectKanminKubun);
            bindCombo(selectKanminKubun, "HANYO_NM", "HANYO_NM", "SOKATSU_KANMIN_NM");
            bukenInf2.Children.Add(setsubiKoji);
            bukenInf2.Children.Add(selectSetsubiKoji);
            bindCombo(selectSetsubiKoji, "HANYO_NM", "HANYO_NM", "SETSUBI_KOJI_KBN_NM");
            bukenInf2.Children.Add(jvKubun);
            bukenInf2.Children.Add(selectJvKubun);
            bindCombo(selectJvKubun, "HANYO_NM", "HANYO_NM", "JV_KBN_NM");
            bukenInf2.Children.Add(kyodoKigyo);
            bukenInf2.Children.Add(writeKyodoKigyo);
            writeKyodoKigyo.SetBinding(KTextBox.TextProperty, "KYODO_KIGYOTAI_NM");
            bukenInf2.Children.Add(tatemonoYoto);
            bukenInf2.Children.Add(selectTatemonoYotoSyu);
            bindCombo(selectTatemonoYotoSyu, "HANYO_NM", "HANYO_NM", "TATEMONO_YOTO_NM_1");
            bukenInf2.Children.Add(writeTatemonoYotoSyu);
            writeTatemonoYotoSyu.SetBinding(KTextBox.TextProperty, "TATEMONO_YOTO_KBN_1");
            // Every numeric box followed by intTextBox_KeyDown is meant for integers. The boxes
            // for height, area and volume (writeKaiko, writeNokidaka, the Menseki boxes,
            // writeNobeyoseki) are left without it.
            writeTatemonoYotoSyu.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(tokuteiTatemono);
            bukenInf2.Children.Add(selectTokuteiSyu);
            // The function-type combos bind KINO_KBN_NM_1 to _3, each followed by its count box
            // bound to KINO_SU_1 to _3.
            bindCombo(selectTokuteiSyu, "HANYO_NM", "HANYO_NM", "KINO_KBN_NM_1");
            bukenInf2.Children.Add(writeTokuteiSyuShisu);
            // As on the first tab, an emptied number box sets its field to null (TargetNullValue "").
            writeTokuteiSyuShisu.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KINO_SU_1") { TargetNullValue = "" });
            writeTokuteiSyuShisu.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(tatemonoYotoFuku1);
            bukenInf2.Children.Add(selectTatemonoYotoFuku1);
            bindCombo(selectTatemonoYotoFuku1, "HANYO_NM", "HANYO_NM", "TATEMONO_YOTO_NM_2");
            bukenInf2.Children.Add(writeTatemonoYotoFuku1);
            writeTatemonoYotoFuku1.SetBinding(KTextBox.TextProperty, "TATEMONO_YOTO_KBN_2");
            writeTatemonoYotoFuku1.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(tokuteiTatemonoFuku1);
            bukenInf2.Children.Add(selectTokuteiFuku1);
            bindCombo(selectTokuteiFuku1, "HANYO_NM", "HANYO_NM", "KINO_KBN_NM_2");
            bukenInf2.Children.Add(writeTokuteiFuku1Shisu);
            writeTokuteiFuku1Shisu.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KINO_SU_2") { TargetNullValue = "" });
            writeTokuteiFuku1Shisu.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(tatemonoYotoFuku2);
            bukenInf2.Children.Add(selectTatemonoYotoFuku2);
            bindCombo(selectTatemonoYotoFuku2, "HANYO_NM", "HANYO_NM", "TATEMONO_YOTO_NM_3");
            bukenInf2.Children.Add(writeTatemonoYotoFuku2);
            writeTatemonoYotoFuku2.SetBinding(KTextBox.TextProperty, "TATEMONO_YOTO_KBN_3");
            writeTatemonoYotoFuku2.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(tokuteiTatemonoFuku2);
            bukenInf2.Children.Add(selectTokuteiFuku2);
            bindCombo(selectTokuteiFuku2, "HANYO_NM", "HANYO_NM", "KINO_KBN_NM_3");
            bukenInf2.Children.Add(writeTokuteiShisuFuku2);
            writeTokuteiShisuFuku2.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KINO_SU_3") { TargetNullValue = "" });
            writeTokuteiShisuFuku2.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(kouzo);
            // The three structure combos bind KOZO_KBN_NM_1 to _3; and1 and and2 between them are
            // captions that take cells of their own.
            bukenInf2.Children.Add(selectKozu1);
            bindCombo(selectKozu1, "HANYO_NM", "HANYO_NM", "KOZO_KBN_NM_1");
            bukenInf2.Children.Add(and1);
            bukenInf2.Children.Add(selectKozu2);
            bindCombo(selectKozu2, "HANYO_NM", "HANYO_NM", "KOZO_KBN_NM_2");
            bukenInf2.Children.Add(and2);
            bukenInf2.Children.Add(selectKozu3);
            bindCombo(selectKozu3, "HANYO_NM", "HANYO_NM", "KOZO_KBN_NM_3");
            bukenInf2.Children.Add(kaisu);
            bukenInf2.Children.Add(chika);
            bukenInf2.Children.Add(writeChika);
            writeChika.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("CHIKA_KAI_SU") { TargetNullValue = "" });
            writeChika.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(chikaKai);
            bukenInf2.Children.Add(chijo);
            bukenInf2.Children.Add(writeChijo);
            writeChijo.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("CHIJO_KAI_SU") { TargetNullValue = "" });
            writeChijo.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(chijoKai);
            bukenInf2.Children.Add(ph);
            bukenInf2.Children.Add(writePh);
            writePh.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("TOYA_KAI_SU") { TargetNullValue = "" });
            writePh.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(phKai);
            // The checkbox sits between the floor counts and the building count. Its position in
            // the add order affects only the drawing and tab order.
            bukenInf2.Children.Add(checkTatoFlag);
            // IsChecked binds two-way by default, so each click writes true or false to TATO_FLG.
            checkTatoFlag.SetBinding(KCheckBox.IsCheckedProperty, "TATO_FLG");
            bukenInf2.Children.Add(mune);
            bukenInf2.Children.Add(writeMune);
            writeMune.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("TO_SU") { TargetNullValue = "" });
            writeMune.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(juko);
            bukenInf2.Children.Add(writeJuko);
            writeJuko.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("JUKO_SU") { TargetNullValue = "" });
            writeJuko.KeyDown += intTextBox_KeyDown;
            bukenInf2.Children.Add(kaiko);
            bukenInf2.Children.Add(writeKaiko);
            writeKaiko.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KAIDAKA") { TargetNullValue = "" });
            bukenInf2.Children.Add(kaikoMeter);
            bukenInf2.Children.Add(nokidaka);
            bukenInf2.Children.Add(writeNokidaka);
            writeNokidaka.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("NOKIDAKA") { TargetNullValue = "" });
            bukenInf2.Children.Add(nokidakaMeter);
            bukenInf2.Children.Add(shikichiMenseki);
            bukenInf2.Children.Add(writeShikichiMenseki);
            // Each area value is bound on the numeric box only; the Tubo box after it gets no
            // binding in this method.
            writeShikichiMenseki.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("SHIKICHI_MENSEKI") { TargetNullValue = "" });
            bukenInf2.Children.Add(shikichiMensekiMeter);
            bukenInf2.Children.Add(writeShikichiMensekiTubo);
            bukenInf2.Children.Add(shikichiMensekiTubo);
            bukenInf2.Children.Add(kenchikuMenseki);
            bukenInf2.Children.Add(writeKenchikuMenseki);
            writeKenchikuMenseki.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("KENCHIKU_MENSEKI") { TargetNullValue = "" });
            bukenInf2.Children.Add(kenchikuMensekiMeter);
            bukenInf2.Children.Add(writeKenchikuMensekiTubo);
            bukenInf2.Children.Add(kenchikuMensekiTubo);
            bukenInf2.Children.Add(hoNobeyukaMenseki);
            bukenInf2.Children.Add(writeHoNobeyukaMenseki);
            writeHoNobeyukaMenseki.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("NOBEYUKA_MENSEKI") { TargetNullValue = "" });
            bukenInf2.Children.Add(hoNobeyukaMensekiMeter);
            bukenInf2.Children.Add(writeHoNobeyukaMensekiTubo);
            bukenInf2.Children.Add(hoNobeyukaMensekiTubo);
            bukenInf2.Children.Add(seNobeyukaMenseki);
            bukenInf2.Children.Add(writeSeNobeyukaMenseki);
            writeSeNobeyukaMenseki.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("SEKO_MENSEKI") { TargetNullValue = "" });
            bukenInf2.Children.Add(seNobeyukaMensekiMeter);
            bukenInf2.Children.Add(writeSeNobeyukaMensekiTubo);
            bukenInf2.Children.Add(seNobeyukaMensekiTubo);
            bukenInf2.Children.Add(nobeyoseki);
            bukenInf2.Children.Add(writeNobeyoseki);
            writeNobeyoseki.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding("NOBEYOSEKI") { TargetNullValue = "" });
            // nobeyosekiMeter is the last child, so the tab's final row ends with the volume pair.
            bukenInf2.Children.Add(nobeyosekiMeter);
        }

        /// <summary>
        /// Fills the comment tab. It wires no events, so edits here are read back elsewhere and not
        /// handled as they are typed.
        /// </summary>
        private void BuildCommentTab()
        {
            buken.Items.Add(commentTab);
            // layOut gives bukenInf3 two columns, so each caption and its box make one row.
            commentTab.Content = bukenInf3;

            // The group box is added first, so the labels and boxes added after it draw above it
            // in the same grid.
            bukenInf3.Children.Add(comment);
            // Trace: the group box is wide and takes row 0 across both columns; comment1 then
            // opens row 1 with writeComment1 in column 1, and each later pair takes the next row,
            // ending with updateDT and writeUpdateDT in row 6.
            bukenInf3.Children.Add(comment1);
            bukenInf3.Children.Add(writeComment1);
            writeComment1.SetBinding(KTextBox.TextProperty, "COMMENT_1");
            bukenInf3.Children.Add(comment2);
            bukenInf3.Children.Add(writeComment2);
            writeComment2.SetBinding(KTextBox.TextProperty, "COMMENT_2");
            bukenInf3.Children.Add(comment3);
            bukenInf3.Children.Add(writeComment3);
            writeComment3.SetBinding(KTextBox.TextProperty, "COMMENT_3");
            bukenInf3.Children.Add(comment4);
            bukenInf3.Children.Add(writeComment4);
            writeComment4.SetBinding(KTextBox.TextProperty, "COMMENT_4");
            bukenInf3.Children.Add(beko);
            bukenInf3.Children.Add(writeBeko);
            writeBeko.SetBinding(KTextBox.TextProperty, "COMMENT_BIKO");
            bukenInf3.Children.Add(updateDT);
            bukenInf3.Children.Add(writeUpdateDT);
            // This is the text IsChkInput parses for an existing item; empty or unparsable text
            // blocks the save with EZ999_002.
            writeUpdateDT.SetBinding(KTextBox.TextProperty, "UPDATE_DT");
        }

        /// <summary>
        /// Fills the analysis tab, including the Infragistics dock structure that hosts two spread
        /// sheets as tabbed panes.
        /// </summary>
        private void BuildBunsekiJohoTab()
        {
            buken.Items.Add(bunsekiJohoTab);
            // bunsekiJohoTabGrid gets five columns from layOut and no ScrollViewer, because it is
            // passed without its TabItem.
            bunsekiJohoTab.Content = bunsekiJohoTabGrid;

            // Trace: the cost caption, box and unit take columns 0 to 2 and the two buttons
            // columns 3 and 4, filling row 0.
            bunsekiJohoTabGrid.Children.Add(lSetsbuGenka);
            bunsekiJohoTabGrid.Children.Add(ioSetsbuGenka);
            bunsekiJohoTabGrid.Children.Add(lYen);
            bunsekiJohoTabGrid.Children.Add(bSuchiSan);
            // The two buttons have handlers only on this tab. The unit-cost tab has its own gen*
            // handlers.
            bSuchiSan.Click += bSuchiSan_Click;
            bunsekiJohoTabGrid.Children.Add(bSanSai);
            bSanSai.Click += bSanSai_Click;
            // The dock manager is wide, so it takes row 1 across all five columns with the height
            // the button row leaves.
            bunsekiJohoTabGrid.Children.Add(docManager);
            // The nesting is DockManager, then DocumentContentHost, then SplitPane, then
            // TabGroupPane, then ContentPane. A ContentPane is placed in a TabGroupPane, which is
            // placed in a SplitPane inside the document host, as the Infragistics dock manager
            // expects.
            docManager.Content = docHost;
            docHost.Panes.Add(splitPane);
            splitPane.Panes.Add(tabPane);
            // Each ContentPane added to tabPane becomes one tab in the group. baseBukenPane comes
            // first, so it is the first tab shown.
            tabPane.Items.Add(baseBukenPane);
            // The pane's Content is the sheet itself.
            baseBukenPane.Content = spread;
            // The four handlers cover key release, the end of a cell edit, and the moments before
            // and after a clipboard paste. Together they catch changes made by typing and by
            // pasting.
            spread.PreviewKeyUp += spread_PreviewKeyUp;
            spread.CellEditEnded += spread_CellEditEnded;
            spread.ClipboardPasting += spread_ClipboardPasting;
            spread.ClipboardPasted += spread_ClipboardPasted;
            // The second pane joins the same TabGroupPane, so the two sheets are tabs of one group
            // and only one is shown at a time.
            tabPane.Items.Add(baseBukenPane2);
            baseBukenPane2.Content = spread2;
            // spread2 gets the same four handlers as spread. Any handler that reads a sheet must
            // use the sender, or it will always act on spread.
            spread2.PreviewKeyUp += spread_PreviewKeyUp;
            spread2.CellEditEnded += spread_CellEditEnded;
            spread2.ClipboardPasting += spread_ClipboardPasting;
            spread2.ClipboardPasted += spread_ClipboardPasted;
        }

        /// <summary>
        /// Fills the unit-cost tab. Its structure matches BuildBunsekiJohoTab, but it uses the gen*
        /// controls and handlers, so changes to one tab's handlers do not reach the other.
        /// </summary>
        private void BuildGentaniTab()
        {
            buken.Items.Add(gentaniTab);
            // gentaniTabGrid is laid out like bunsekiJohoTabGrid: five columns, no ScrollViewer.
            gentaniTab.Content = gentaniTabGrid;

            // Same trace as the analysis tab: the cost row fills columns 0 to 4 of row 0, and
            // gendocManager takes row 1.
            gentaniTabGrid.Children.Add(genlSetsbuGenka);
            gentaniTabGrid.Children.Add(genioSetsbuGenka);
            gentaniTabGrid.Children.Add(genlYen);
            gentaniTabGrid.Children.Add(genbSuchiSan);
            // Handler names here start with genB and genSpread, unlike the bSuchiSan and spread
            // handlers on the analysis tab.
            genbSuchiSan.Click += genBSuchiSan_Click;
            gentaniTabGrid.Children.Add(genbSanSai);
            genbSanSai.Click += genBSanSai_Click;
            // gendocManager is a separate dock manager, so panes moved on this tab do not affect
            // the analysis tab.
            gentaniTabGrid.Children.Add(gendocManager);
            gendocManager.Content = gendocHost;
            gendocHost.Panes.Add(gensplitPane);
            gensplitPane.Panes.Add(gentabPane);
            gentabPane.Items.Add(genbaseBukenPane);
            genbaseBukenPane.Content = genspread;
            // genspread and genspread2 share this set of four handlers, in the same way that
            // spread and spread2 share theirs.
            genspread.PreviewKeyUp += genSpread_PreviewKeyUp;
            genspread.CellEditEnded += genSpread_CellEditEnded;
            genspread.ClipboardPasting += genSpread_ClipboardPasting;
            genspread.ClipboardPasted += genSpread_ClipboardPasted;
            // genbaseBukenPane2 joins gentabPane, making the two unit-cost sheets tabs of one
            // group.
            gentabPane.Items.Add(genbaseBukenPane2);
            genbaseBukenPane2.Content = genspread2;
            genspread2.PreviewKeyUp += genSpread_PreviewKeyUp;
            genspread2.CellEditEnded += genSpread_CellEditEnded;
            genspread2.ClipboardPasting += genSpread_ClipboardPasting;
            genspread2.ClipboardPasted += genSpread_ClipboardPasted;
        }

        /// <summary>
        /// Fills the last tab. Many of its fields repeat those on the first and second tabs as
        /// separate controls, and several handlers are shared with those tabs.
        /// </summary>
        private void BuildBukenTabBrinetro()
        {
            // Added last, so this is the sixth tab; InitializeComponent collapses it, and a
            // collapsed TabItem shows no header either.
            buken.Items.Add(bukenTab_Brinetro);
            // brinetroControlBind gives this TabItem its own DataContext, a DALRIVO record, so
            // bindings in this grid read that record and not bukenInf.
            bukenTab_Brinetro.Content = bukenInf_Brinetro;

            // selectShishaName is the only control given a binding in this method; every other
            // input on the tab is added without one.
            bukenInf_Brinetro.Children.Add(mitsumoriNenTsuki);
            bukenInf_Brinetro.Children.Add(writeMitsumoriNenTsuki);
            bukenInf_Brinetro.Children.Add(pjBukenCD);
            // Trace: the caption and picker take columns 0 and 1, pjBukenCD column 2 and the three
            // number boxes columns 3 to 5 of row 0.
            bukenInf_Brinetro.Children.Add(ProjectNumber);
            // aToAChenge runs on leaving any of the three number boxes. It must handle whichever
            // box is the sender.
            ProjectNumber.LostFocus += aToAChenge;
            bukenInf_Brinetro.Children.Add(BukenNumber);
            BukenNumber.LostFocus += aToAChenge;
            bukenInf_Brinetro.Children.Add(BukenEdaNumber);
            BukenEdaNumber.LostFocus += aToAChenge;
            bukenInf_Brinetro.Children.Add(mitsumoriNM);
            bukenInf_Brinetro.Children.Add(writeMitsumoriNM);
            // writePjName1_Brinetro is a separate box from writePjName1 on the first tab, and no
            // binding links the two.
            bukenInf_Brinetro.Children.Add(writePjName1_Brinetro);
            bukenInf_Brinetro.Children.Add(kojiNM);
            bukenInf_Brinetro.Children.Add(WriteKojiNM);
            bukenInf_Brinetro.Children.Add(writePjName2_Brinetro);
            bukenInf_Brinetro.Children.Add(shitenNM);
            bukenInf_Brinetro.Children.Add(selectShishaName);
            // Unlike selectShiten, which stores SHITEN_CD, this combo stores and shows SHITEN_NM
            // and writes it to SOKATSU_SHISHA_NM of the DALRIVO record.
            bindCombo(selectShishaName, "SHITEN_NM", "SHITEN_NM", "SOKATSU_SHISHA_NM");
            // These two combos share the branch and period handler with selectShiten and
            // selectMitsumoriki on the first tab.
            selectShishaName.SelectionChanged += shitenMitsumoriki_SelectionChanged;
            bukenInf_Brinetro.Children.Add(mitsumoriKi);
            bukenInf_Brinetro.Children.Add(selectMitsumoriKi);
            // selectMitsumoriKi gets no binding here but still triggers setMasterCombo on every
            // selection change.
            selectMitsumoriKi.SelectionChanged += shitenMitsumoriki_SelectionChanged;
            bukenInf_Brinetro.Children.Add(kenchikuChi);
            bukenInf_Brinetro.Children.Add(selectKenchikuChi);
            bukenInf_Brinetro.Children.Add(seiGaisanKbn);
            bukenInf_Brinetro.Children.Add(selectKojiSyubetsu);
            bukenInf_Brinetro.Children.Add(kojiBasyo_Brinetro);
            bukenInf_Brinetro.Children.Add(writeKojiBasyo_Brinetro);
            bukenInf_Brinetro.Children.Add(kokiKaishi_Brinetro);
            // writeKokiFrom takes column 7 of row 2, so its partner writeKokiTo starts row 3 after
            // koki_Kara.
            bukenInf_Brinetro.Children.Add(writeKokiFrom);
            bukenInf_Brinetro.Children.Add(koki_Kara);
            bukenInf_Brinetro.Children.Add(writeKokiTo);
            // Calc_Kagetsu, its unit caption and kokiKesan take columns 2 to 4 of row 3.
            bukenInf_Brinetro.Children.Add(Calc_Kagetsu);
            bukenInf_Brinetro.Children.Add(kagetsu);
            bukenInf_Brinetro.Children.Add(kokiKesan);
            // kokiKesan reuses koki_Click. That handler must therefore cope with being raised from
            // this tab, where the period fields are writeKokiFrom, writeKokiTo and Calc_Kagetsu.
            kokiKesan.Click += koki_Click;
            bukenInf_Brinetro.Children.Add(sesyu);
            bukenInf_Brinetro.Children.Add(writeSesyu);
            bukenInf_Brinetro.Children.Add(sekeiJimusyo_Brinetro);
            bukenInf_Brinetro.Children.Add(selectsekeiJimusyo_Brinetro);
            bukenInf_Brinetro.Children.Add(tatemonoShuYoto);
            bukenInf_Brinetro.Children.Add(daiBunruiShu);
            bukenInf_Brinetro.Children.Add(selectDaiBunruiShu);
            bukenInf_Brinetro.Children.Add(chuBunruiShu);
            bukenInf_Brinetro.Children.Add(selectChuBunruiShu);
            bukenInf_Brinetro.Children.Add(syuYotoRT);
            bukenInf_Brinetro.Children.Add(writeSyuYotoRT);
            bukenInf_Brinetro.Children.Add(syuYotoRT_TANI);
            bukenInf_Brinetro.Children.Add(yotoShisuShu);
            bukenInf_Brinetro.Children.Add(selectYotoShisuShu);
            bukenInf_Brinetro.Children.Add(yotoSuShu_Brinetro);
            bukenInf_Brinetro.Children.Add(writeYotoSuShu_Brinetro);
            // Only the use-count boxes on this tab take the integer key handler. The rate, index
            // and average-area inputs do not.
            writeYotoSuShu_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(hekinMensekiSyu);
            bukenInf_Brinetro.Children.Add(writeHekinMensekiSyu);
            bukenInf_Brinetro.Children.Add(tatemonoYotoFuku1_Brinetro);
            bukenInf_Brinetro.Children.Add(daiBunruiFuku1);
            bukenInf_Brinetro.Children.Add(selectDaiBunruiFuku1);
            bukenInf_Brinetro.Children.Add(chuBunruiFuku1);
            bukenInf_Brinetro.Children.Add(selectChuBunruiFuku1);
            bukenInf_Brinetro.Children.Add(yotoShisuFuku1);
            bukenInf_Brinetro.Children.Add(selectYotoShisuFuku1);
            bukenInf_Brinetro.Children.Add(yotoSuFuku1_Brinetro);
            bukenInf_Brinetro.Children.Add(writeYotoSuFuku1_Brinetro);
            writeYotoSuFuku1_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(hekinMensekiFuku1);
            bukenInf_Brinetro.Children.Add(writeHekinMensekiFuku1);
            bukenInf_Brinetro.Children.Add(tatemonoYotoFuku2_Brinetro);
            bukenInf_Brinetro.Children.Add(daiBunruiFuku2);
            bukenInf_Brinetro.Children.Add(selectDaiBunruiFuku2);
            bukenInf_Brinetro.Children.Add(chuBunruiFuku2);
            bukenInf_Brinetro.Children.Add(selectChuBunruiFuku2);
            bukenInf_Brinetro.Children.Add(yotoShisuFuku2);
            bukenInf_Brinetro.Children.Add(selectYotoShisuFuku2);
            bukenInf_Brinetro.Children.Add(yotoSuFuku2_Brinetro);
            bukenInf_Brinetro.Children.Add(writeYotoSuFuku2_Brinetro);
            writeYotoSuFuku2_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(hekinMensekiFuku2);
            bukenInf_Brinetro.Children.Add(writeHekinMensekiFuku2);
            bukenInf_Brinetro.Children.Add(kojiSyubetsu_Brinetro);
            // Work-type and construction-form combos on this tab get no binding and no handler
            // here.
            bukenInf_Brinetro.Children.Add(selectKojiSyubetsu_Brinetro);
            bukenInf_Brinetro.Children.Add(sekoKeitai_Brinetro);
            bukenInf_Brinetro.Children.Add(selectSekoKeitai_Brinetro);
            bukenInf_Brinetro.Children.Add(JV_RT_Brinetro);
            bukenInf_Brinetro.Children.Add(writeJV_RT_Brinetro);
            bukenInf_Brinetro.Children.Add(JV_RT_Tani_Brinetro);
            bukenInf_Brinetro.Children.Add(setsubiKoji_Brinetro);
            bukenInf_Brinetro.Children.Add(selectSetsubiKoji_Brinetro);
            bukenInf_Brinetro.Children.Add(keteiKbn_Brinetro);
            bukenInf_Brinetro.Children.Add(selectKeteiKbn_Brinetro);
            bukenInf_Brinetro.Children.Add(sekininSya_Brinetro);
            bukenInf_Brinetro.Children.Add(selectSekininSya_Brinetro);
            bukenInf_Brinetro.Children.Add(sekininSya_ID_Brinetro);
            // The ID boxes for the responsible person, designers and structure take the integer
            // key handler. Their paired combos get no handler here.
            sekininSya_ID_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(tantosya_Brinetro);
            bukenInf_Brinetro.Children.Add(isho_Brinetro);
            bukenInf_Brinetro.Children.Add(selectIsho1_Brinetro);
            bukenInf_Brinetro.Children.Add(Isho1_ID_Brinetro);
            Isho1_ID_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(selectIsho2_Brinetro);
            bukenInf_Brinetro.Children.Add(Isho2_ID_Brinetro);
            Isho2_ID_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(selectIsho3_Brinetro);
            bukenInf_Brinetro.Children.Add(Isho3_ID_Brinetro);
            Isho3_ID_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(kozo_Brinetro);
            bukenInf_Brinetro.Children.Add(selectKozo1_Brinetro);
            bukenInf_Brinetro.Children.Add(Kozo1_ID_Brinetro);
            Kozo1_ID_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(selectKozo2_Brinetro);
            bukenInf_Brinetro.Children.Add(Kozo2_ID_Brinetro);
            Kozo2_ID_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(selectKozo3_Brinetro);
            bukenInf_Brinetro.Children.Add(Kozo3_ID_Brinetro);
            Kozo3_ID_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(comment_Brinetro);
            bukenInf_Brinetro.Children.Add(writeComment_Brinetro);
            bukenInf_Brinetro.Children.Add(tashitenCaption_Brinetro);
            // tashitenGrid_Brinetro is a Grid and so wide: it takes a star row across all eight
            // columns, and its own one-column layOut stacks the sheet above the button.
            bukenInf_Brinetro.Children.Add(tashitenGrid_Brinetro);
            // The sheet and its edit button are children of tashitenGrid_Brinetro, not of
            // bukenInf_Brinetro. Any layout settings for them are relative to that inner grid.
            tashitenGrid_Brinetro.Children.Add(TashitenPermitedUser_Brinetro);
            // This sheet gets its own column object. USER_NM is already in TashitenPermitedUser's
            // Columns and is not reused here.
            TashitenPermitedUser_Brinetro.Columns.Add(USER_NM_Brinetro);
            // Added after the sheet, so in the one-column inner layout the button gets the Auto
            // row below the sheet's star row.
            tashitenGrid_Brinetro.Children.Add(editUser_Brinetro);
            // The same editUser_Click is used as on the first tab. It is reached from either
            // permitted-user area.
            editUser_Brinetro.Click += editUser_Click;
            bukenInf_Brinetro.Children.Add(masterSedai_Brinetro);
            // selectMasterSedai_Brinetro gets no binding and no handler here.
            bukenInf_Brinetro.Children.Add(selectMasterSedai_Brinetro);
            bukenInf_Brinetro.Children.Add(mensekiGroup_Brinetro);
            bukenInf_Brinetro.Children.Add(shikichiMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writeShikichiMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(shikichiMensekiTani);
            bukenInf_Brinetro.Children.Add(kenchikuMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writeKenchikuMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(kenchikuMensekiTani);
            bukenInf_Brinetro.Children.Add(nobeyukaMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writeNobeyukaMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(nobeyukaMensekiTani);
            // The Tubo boxes on this tab are plain text boxes next to the numeric area boxes, as
            // on the second tab.
            bukenInf_Brinetro.Children.Add(writeHoNobeyukaMensekiTubo_Brinetro);
            bukenInf_Brinetro.Children.Add(nobeyukaMensekiTubo);
            bukenInf_Brinetro.Children.Add(sekoYukaMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writeSekoNobeyukaMenseki);
            bukenInf_Brinetro.Children.Add(sekoYukaMensekiTani);
            bukenInf_Brinetro.Children.Add(writeSeYukaMensekiTubo_Brinetro);
            bukenInf_Brinetro.Children.Add(SekoYukaMensekiTubo);
            bukenInf_Brinetro.Children.Add(chikaMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writeChikaMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(chika_Tani);
            bukenInf_Brinetro.Children.Add(chijoMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writeChijoMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(chijo_Tani);
            bukenInf_Brinetro.Children.Add(kikaiChushajoMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writeKikaiChushajoMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(kikaiChusha_Tani);
            bukenInf_Brinetro.Children.Add(senyuMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writeSenyuMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(senyuMenseki_Tani);
            bukenInf_Brinetro.Children.Add(hoYukaSekoNoSa);
            bukenInf_Brinetro.Children.Add(WriteHoYukaSekoNoSa);
            bukenInf_Brinetro.Children.Add(shokuinGroup_Brinetro);
            bukenInf_Brinetro.Children.Add(shokuinNinku_Brinetro);
            bukenInf_Brinetro.Children.Add(writeShokuinNinku_Brinetro);
            bukenInf_Brinetro.Children.Add(shokuinNinkuTani);
            bukenInf_Brinetro.Children.Add(hojoNinku_Brinetro);
            bukenInf_Brinetro.Children.Add(writeHojoNinku_Brinetro);
            bukenInf_Brinetro.Children.Add(hojoNinkuTani);
            // A free-entry name box and its numeric box follow each other with no caption of their
            // own; jiyuNyuryokuTani gives the unit.
            bukenInf_Brinetro.Children.Add(writeJiyuNinkuNm_Brinetro);
            bukenInf_Brinetro.Children.Add(writeJiyuNinku_Brinetro);
            bukenInf_Brinetro.Children.Add(jiyuNyuryokuTani);
            bukenInf_Brinetro.Children.Add(kouzoGroup_Brinetro);
            bukenInf_Brinetro.Children.Add(kouzo_Brinetro);
            bukenInf_Brinetro.Children.Add(selectKozu1_Brinetro);
            bukenInf_Brinetro.Children.Add(and1_Brinetro);
            bukenInf_Brinetro.Children.Add(selectKozu2_Brinetro);
            bukenInf_Brinetro.Children.Add(and2_Brinetro);
            bukenInf_Brinetro.Children.Add(selectKozu3_Brinetro);
            bukenInf_Brinetro.Children.Add(kaisu_Brinetro);
            bukenInf_Brinetro.Children.Add(chika_Brinetro);
            bukenInf_Brinetro.Children.Add(writeChika_Brinetro);
            // The floor-count boxes take the integer key handler. The depth and height boxes
            // below, writeKisoFukasa, writeKaiko and writeNokidaka, do not.
            writeChika_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(chikaKai_Brinetro);
            bukenInf_Brinetro.Children.Add(chijo_Brinetro);
            bukenInf_Brinetro.Children.Add(writeChijo_Brinetro);
            writeChijo_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(chijoKai_Brinetro);
            bukenInf_Brinetro.Children.Add(ph_Brinetro);
            bukenInf_Brinetro.Children.Add(writePh_Brinetro);
            writePh_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(phKai_Brinetro);
            bukenInf_Brinetro.Children.Add(kisoFukasa_Brinetro);
            bukenInf_Brinetro.Children.Add(kiso_GL);
            // kiso_GL sits between the depth caption and its box, so the depth pair takes four
            // cells with its unit.
            bukenInf_Brinetro.Children.Add(writeKisoFukasa_Brinetro);
            bukenInf_Brinetro.Children.Add(kisoFukasaMeter_Brinetro);
            bukenInf_Brinetro.Children.Add(kaiko_Brinetro);
            bukenInf_Brinetro.Children.Add(kaiko_GL);
            bukenInf_Brinetro.Children.Add(writeKaiko_Brinetro);
            bukenInf_Brinetro.Children.Add(kaikoMeter_Brinetro);
            bukenInf_Brinetro.Children.Add(nokidaka_Brinetro);
            bukenInf_Brinetro.Children.Add(nokidaka_GL);
            bukenInf_Brinetro.Children.Add(writeNokidaka_Brinetro);
            bukenInf_Brinetro.Children.Add(nokidakaMeter_Brinetro);
            bukenInf_Brinetro.Children.Add(tekotsuInKaisu);
            bukenInf_Brinetro.Children.Add(tekotsuInChika_Brinetro);
            bukenInf_Brinetro.Children.Add(writeTekotsuInChika_Brinetro);
            // The two steel-frame floor counts take the integer key handler. The area box after
            // them does not.
            writeTekotsuInChika_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(tekotsuInChikaKai_Brinetro);
            bukenInf_Brinetro.Children.Add(tekotsuInChijo_Brinetro);
            bukenInf_Brinetro.Children.Add(writeTekotsuInChijo_Brinetro);
            writeTekotsuInChijo_Brinetro.KeyDown += intTextBox_KeyDown;
            bukenInf_Brinetro.Children.Add(tekotsuInChijoKai_Brinetro);
            bukenInf_Brinetro.Children.Add(tekotsuInMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writeTekotsuInSenyuMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(tekotsuInMenseki_Tani);
            bukenInf_Brinetro.Children.Add(kuiKoji_Brinetro);
            bukenInf_Brinetro.Children.Add(kuiSyubetsu_Brinetro);
            bukenInf_Brinetro.Children.Add(selectKuiSyubetsu_Brinetro);
            bukenInf_Brinetro.Children.Add(kuiKoho_Brinetro);
            bukenInf_Brinetro.Children.Add(selectKuiKoho_Brinetro);
            // writeKuiBiko_Brinetro follows the pile method combo without a caption of its own.
            bukenInf_Brinetro.Children.Add(writeKuiBiko_Brinetro);
            bukenInf_Brinetro.Children.Add(yamadome_Brinetro);
            bukenInf_Brinetro.Children.Add(yamadomeSyubetsu_Brinetro);
            bukenInf_Brinetro.Children.Add(selectYamadomeSyubetsu_Brinetro);
            bukenInf_Brinetro.Children.Add(yamadomeKoho_Brinetro);
            bukenInf_Brinetro.Children.Add(selectYamadomeKoho_Brinetro);
            bukenInf_Brinetro.Children.Add(F1YukaKeishiki_Brinetro);
            bukenInf_Brinetro.Children.Add(select1FYukaKeishiki_Brinetro);
            bukenInf_Brinetro.Children.Add(sakauchi_Brinetro);
            bukenInf_Brinetro.Children.Add(selectSakauchi_Brinetro);
            bukenInf_Brinetro.Children.Add(menseishin_Brinetro);
            bukenInf_Brinetro.Children.Add(selectMenseishin_Brinetro);
            bukenInf_Brinetro.Children.Add(yojuki);
            bukenInf_Brinetro.Children.Add(WriteYojuki);
            bukenInf_Brinetro.Children.Add(kozoTokucho);
            bukenInf_Brinetro.Children.Add(WriteKozoTokucho);
            bukenInf_Brinetro.Children.Add(shiageGroup_Brinetro);
            bukenInf_Brinetro.Children.Add(yaneshiage_Brinetro);
            bukenInf_Brinetro.Children.Add(selectYaneshiage_Brinetro);
            bukenInf_Brinetro.Children.Add(gaihekishiage_Brinetro);
            bukenInf_Brinetro.Children.Add(selectGaihekishiage_Brinetro);
            bukenInf_Brinetro.Children.Add(tategushiage_Brinetro);
            bukenInf_Brinetro.Children.Add(selectTategushiage_Brinetro);
            bukenInf_Brinetro.Children.Add(naibuyukashiage_Brinetro);
            bukenInf_Brinetro.Children.Add(Writenaibuyukashiage_Brinetro);
            bukenInf_Brinetro.Children.Add(naibukabeshiage_Brinetro);
            bukenInf_Brinetro.Children.Add(Writenaibukabeshiage_Brinetro);
            bukenInf_Brinetro.Children.Add(naibutenjoshiage_Brinetro);
            bukenInf_Brinetro.Children.Add(Writenaibutenjoshiage_Brinetro);
            bukenInf_Brinetro.Children.Add(gaikoshiage_Brinetro);
            // The outside-works caption is paired with Writeaikoshiage_Chika_Brinetro, which has
            // no binding here.
            bukenInf_Brinetro.Children.Add(Writeaikoshiage_Chika_Brinetro);
            bukenInf_Brinetro.Children.Add(tokushusetsubishiage_Brinetro);
            bukenInf_Brinetro.Children.Add(Writetokushusetsubishiage_Brinetro);
            bukenInf_Brinetro.Children.Add(shiageTokucho_Brinetro);
            bukenInf_Brinetro.Children.Add(WriteshiageTokucho_Brinetro);
            bukenInf_Brinetro.Children.Add(soGaihekiMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(writesoGaihekiMenseki_Brinetro);
            bukenInf_Brinetro.Children.Add(soGaihekiMenseki_Brinetro_Tani);
            bukenInf_Brinetro.Children.Add(geihekishiage_RT_Brinetro);
            bukenInf_Brinetro.Children.Add(Writegeihekishiage_RT_Brinetro);
            bukenInf_Brinetro.Children.Add(geihekishiage_RT_Brinetro_Tani);
            bukenInf_Brinetro.Children.Add(geihekikaiko_RT_Brinetro);
            bukenInf_Brinetro.Children.Add(Writegeihekikaiko_RT_Brinetro);
            bukenInf_Brinetro.Children.Add(geihekikaiko_RT_Brinetro_Tani);
            bukenInf_Brinetro.Children.Add(naihekishiage_RT_Brinetro);
            bukenInf_Brinetro.Children.Add(Writenaihekishiage_RT_Brinetro);
            // The last child of the tab; layOut runs on this grid only after this method returns,
            // from InitializeComponent.
            bukenInf_Brinetro.Children.Add(naihekishiage_RT_Brinetro_Tani);
        }
    }
}
