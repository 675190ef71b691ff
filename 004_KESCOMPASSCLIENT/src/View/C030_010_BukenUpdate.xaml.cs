using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// 物件情報更新画面用クラス
    /// partial : UI部分
    /// </summary>
    public partial class C030_010_BukenUpdate : IG_CLIENT_CUSTOM.KXamRibbonWindow {

        /// <summary>
        /// Holds a SpreadGrid cell range kept between events. It is private, so only this class's
        /// partial parts can read or change it.
        /// </summary>
        private GrapeCity.Windows.SpreadGrid.CellRange curCr;
        /// <summary>
        /// Project-info record for the project-code check. Being private, it stays within this
        /// class and is never set from outside.
        /// </summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf pjBukenCdCheck;
        /// <summary>
        /// Public, so code outside this assembly can read or set this flag directly. Every other
        /// field here is internal or private.
        /// </summary>
        public bool pjCopyFlg;

        #region 画面項目
        /// <summary>
        /// Outermost layout grid of the window. The controls below are internal, so any code in
        /// this assembly can reach them, not only this class.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KGrid bukenUpdate;
        /// <summary>
        /// Tab control holding the tab items declared in the regions below.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTabControl buken;

        #region 物件情報1
        internal System.Windows.Controls.TabItem bukenTab1;
        internal SYMETEC_CLIENT_CUSTOM.KGrid bukenInf1;
        internal SYMETEC_CLIENT_CUSTOM.KLabel bukenNumber;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeBukenNumber;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeProjectNumber;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeAnkenJuchuBango;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeMitsumoriJuchuBango;
        internal SYMETEC_CLIENT_CUSTOM.KLabel dGyoshuKbn;
        /// <summary>
        /// This field is spelled "Gyosyu", while its label above is spelled "Gyoshu". Searches by
        /// name must cover both spellings.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox iGyosyuKbn;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiName1;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writekojiName1;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writePjName1;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox iBuken;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox iBukenCD;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiName2;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writekojiName2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel shiten;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectShiten;
        /// <summary>
        /// The branch code sits in a separate text box next to the branch combo box. Reading or
        /// writing the branch may touch both controls.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox ShitenCd;
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriki;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectMitsumoriki;
        internal SYMETEC_CLIENT_CUSTOM.KLabel dChumonsha;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Chumonsha;
        /// <summary>
        /// The client name and its code are separate text boxes. The same name-plus-code pairing is
        /// used for the intermediary and the orderer below.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox ChumonshaCd;
        internal SYMETEC_CLIENT_CUSTOM.KLabel hatyuNushi;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectHatyuNushi;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox ChumonToritsugi;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox ChumonToritsugiCd;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kensetsuchi;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKensetsuchi;
        internal SYMETEC_CLIENT_CUSTOM.KLabel dJuchuYoteiKingaku;
        /// <summary>
        /// A numeric text box, unlike the plain text boxes around it.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox iJuchuYoteiKingaku;
        internal SYMETEC_CLIENT_CUSTOM.KLabel dHachusaki;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Hachusaki;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox HachusakiCD;
        /// <summary>
        /// A search button next to the orderer name and code boxes.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KButton HachusakiKensaku;
        internal SYMETEC_CLIENT_CUSTOM.KLabel dHachuBango;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox iHachusakiBango;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiBasyo;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeKojiBasyo;
        internal SYMETEC_CLIENT_CUSTOM.KLabel dKoshu;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox ioKoshu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiKubun;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKojiKubun;
        internal SYMETEC_CLIENT_CUSTOM.KLabel bukenTanto;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectBukenTanto;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeBukenTanto;
        internal SYMETEC_CLIENT_CUSTOM.KLabel sekeikubun;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectSekeikubun;
        internal SYMETEC_CLIENT_CUSTOM.KLabel sekeiJimusyo;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectSekeiJimusyo;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chakoNengapi;
        /// <summary>
        /// The start date is entered in two ways: separate year, month and day boxes plus a date
        /// picker. The day also has a combo box next to the day box.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KYearTextBox writeChakoNen;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chakoNen;
        internal SYMETEC_CLIENT_CUSTOM.KMonthTextBox writeChakoTsuki;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chakoTsuki;
        internal SYMETEC_CLIENT_CUSTOM.KDayTextBox writeChakoHi;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectChakoHi;
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker KokiKaishi;
        internal SYMETEC_CLIENT_CUSTOM.KLabel syunkoNengapi;
        /// <summary>
        /// The completion date uses the same year, month, day, combo and date-picker layout as the
        /// start date above.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KYearTextBox writeSyunkoNen;
        internal SYMETEC_CLIENT_CUSTOM.KLabel syunkoNen;
        internal SYMETEC_CLIENT_CUSTOM.KMonthTextBox writeSyunkoTsuki;
        internal SYMETEC_CLIENT_CUSTOM.KLabel syunkoTsuki;
        internal SYMETEC_CLIENT_CUSTOM.KDayTextBox writeSyunkoHi;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectSyunkoHi;
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker KokiShuryo;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiKikan;
        /// <summary>
        /// The construction period has only year and month boxes, with no day box.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KYearTextBox writeKojiKikanNen;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiKikanNen;
        internal SYMETEC_CLIENT_CUSTOM.KMonthTextBox writeKojiKikanTsuki;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiKikanTsuki;
        internal SYMETEC_CLIENT_CUSTOM.KButton koki;

        //他支店所見許可ユーザー
        internal SYMETEC_CLIENT_CUSTOM.KLabel tashitenCaption;
        internal SYMETEC_CLIENT_CUSTOM.KButton editUser;
        /// <summary>
        /// List of permitted users, one column per user name. The edit button above sits next to it
        /// on the same tab.
        /// </summary>
        internal GC_CLIENT_CUSTOM.KSpreadGrid TashitenPermitedUser;
        internal GrapeCity.Windows.SpreadGrid.Column USER_NM;

        //特殊要因
        internal SYMETEC_CLIENT_CUSTOM.KLabel dTokushuyoin;
        /// <summary>
        /// The special-factor check boxes sit inside a scroll viewer, so the grid can be taller
        /// than the visible area.
        /// </summary>
        internal System.Windows.Controls.ScrollViewer Tokushuyoin;
        internal SYMETEC_CLIENT_CUSTOM.KGrid gridTokushuyoin;
        /// <summary>
        /// Fifteen check boxes with numbered names, spelled "Tokoshuyoin" while the label and grid
        /// say "Tokushuyoin". Code that loops over them by name must use this spelling and the
        /// range 1 to 15.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin1;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin2;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin3;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin4;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin5;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin6;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin7;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin8;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin9;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin10;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin11;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin12;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin13;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin14;
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox Tokoshuyoin15;

        //決定経過
        internal SYMETEC_CLIENT_CUSTOM.KLabel keteiKubun;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKeteiKubun;//決定区分
        internal SYMETEC_CLIENT_CUSTOM.KLabel nengapi;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nengapi1;
        /// <summary>
        /// Only the first decision date has a separate sales date picker beside it. Dates 2 to 4
        /// have one picker each.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker writeNengapi1;//決定年月日
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker Uriagebi;//売上決定年月日
        internal SYMETEC_CLIENT_CUSTOM.KLabel nengapi2;
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker writeNengapi2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nengapi3;
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker writeNengapi3;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nengapi4;
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker writeNengapi4;

        //見積担当
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriTanto;//見積担当者
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriKenchiku;
        /// <summary>
        /// Each estimator discipline has a combo box paired with a text box. The same pairing
        /// repeats for the other disciplines below.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKenchiku;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeKenchiku;
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriDenki;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectDenki;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeDenki;
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriEisei;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectEisei;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeEisei;
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriKucho;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKucho;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeKucho;
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriOther;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectOther;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeOther;

        #region 業態系項目
        internal SYMETEC_CLIENT_CUSTOM.KLabel kuiSyubetsu;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKuiSyubetsu;//杭種別
        internal SYMETEC_CLIENT_CUSTOM.KLabel gaibuGrade;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectGaibuGrade;//外部グレード
        internal SYMETEC_CLIENT_CUSTOM.KLabel naibuGrade;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectNaibuGrade;//内部グレード
        internal SYMETEC_CLIENT_CUSTOM.KLabel masterSedai;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectMasterSedai;//マスター世代
        internal SYMETEC_CLIENT_CUSTOM.KLabel masterTeiKake;
        /// <summary>
        /// Field order differs from its label: the label is "masterTeiKake" but the combo box is
        /// "selectTeiKakeMaster".
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectTeiKakeMaster;
        #endregion
        #endregion

        #region 物件情報2
        internal System.Windows.Controls.TabItem bukenTab2;
        internal SYMETEC_CLIENT_CUSTOM.KGrid bukenInf2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel seigaisanKbn;
        /// <summary>
        /// This combo box shares its label's row with the analysis-comparison check box below.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectkojiSyubetsu;//工事種別
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox isBunsekiHikaku;//分析比較判定
        internal SYMETEC_CLIENT_CUSTOM.KLabel jutyuHoshiki;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectJutyuHoshiki;//受注方式
        internal SYMETEC_CLIENT_CUSTOM.KLabel jutyuKeishiki;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectJutyuKeishiki;//受注形式
        internal SYMETEC_CLIENT_CUSTOM.KLabel fukugoTanka;
        /// <summary>
        /// Two radio buttons for one choice. Both are declared separately, and neither one is
        /// marked as the default here.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KRadioButton selectFukugoTanka1;
        internal SYMETEC_CLIENT_CUSTOM.KRadioButton selectFukugoTanka2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kanminKubun;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKanminKubun;//官民区分
        internal SYMETEC_CLIENT_CUSTOM.KLabel setsubiKoji;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectSetsubiKoji;//設備工事
        internal SYMETEC_CLIENT_CUSTOM.KLabel jvKubun;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectJvKubun;//JV区分
        internal SYMETEC_CLIENT_CUSTOM.KLabel kyodoKigyo;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeKyodoKigyo;//共同企業
        internal SYMETEC_CLIENT_CUSTOM.KLabel tatemonoYoto;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectTatemonoYotoSyu;//建物用途（主版）
        /// <summary>
        /// Each building-use combo box is paired with a numeric box. The numeric box for the
        /// specific-building index is named "TokuteiSyuShisu" here, "TokuteiFuku1Shisu" for sub-use
        /// 1 and "TokuteiShisuFuku2" for sub-use 2. The word order is not the same across the
        /// three.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeTatemonoYotoSyu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tokuteiTatemono;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectTokuteiSyu;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeTokuteiSyuShisu;

        internal SYMETEC_CLIENT_CUSTOM.KLabel tatemonoYotoFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectTatemonoYotoFuku1;//建物用途1（副版）
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeTatemonoYotoFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tokuteiTatemonoFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectTokuteiFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeTokuteiFuku1Shisu;

        internal SYMETEC_CLIENT_CUSTOM.KLabel tatemonoYotoFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectTatemonoYotoFuku2;//建物用途2（副版）
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeTatemonoYotoFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tokuteiTatemonoFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectTokuteiFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeTokuteiShisuFuku2;

        internal SYMETEC_CLIENT_CUSTOM.KLabel kouzo;
        /// <summary>
        /// Up to three structure types, joined by the "and" labels between them. The structure
        /// label is "kouzo" but the combo boxes are spelled "Kozu".
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKozu1;
        internal SYMETEC_CLIENT_CUSTOM.KLabel and1;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKozu2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel and2;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKozu3;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kaisu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chika;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeChika;//地下
        internal SYMETEC_CLIENT_CUSTOM.KLabel chikaKai;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chijo;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeChijo;//地上
        internal SYMETEC_CLIENT_CUSTOM.KLabel chijoKai;
        internal SYMETEC_CLIENT_CUSTOM.KLabel ph;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writePh;//PH
        internal SYMETEC_CLIENT_CUSTOM.KLabel phKai;
        /// <summary>
        /// Multi-building flag, declared next to the building-count box.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox checkTatoFlag;//多棟フラグ
        internal SYMETEC_CLIENT_CUSTOM.KLabel mune;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeMune;//棟数
        internal SYMETEC_CLIENT_CUSTOM.KLabel juko;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeJuko;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kaiko;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeKaiko;//階高
        internal SYMETEC_CLIENT_CUSTOM.KLabel kaikoMeter;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nokidaka;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeNokidaka;//軒高
        internal SYMETEC_CLIENT_CUSTOM.KLabel nokidakaMeter;

        internal SYMETEC_CLIENT_CUSTOM.KLabel shikichiMenseki;
        /// <summary>
        /// Each area has a numeric box in square metres and a plain text box for its tsubo value.
        /// The tsubo box is a KTextBox, not a KNumTextBox, so it does not share the numeric input
        /// type.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeShikichiMenseki;//敷地面積
        internal SYMETEC_CLIENT_CUSTOM.KLabel shikichiMensekiMeter;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeShikichiMensekiTubo;//坪数
        internal SYMETEC_CLIENT_CUSTOM.KLabel shikichiMensekiTubo;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kenchikuMenseki;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeKenchikuMenseki;//建築面積
        internal SYMETEC_CLIENT_CUSTOM.KLabel kenchikuMensekiMeter;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeKenchikuMensekiTubo;//坪数
        internal SYMETEC_CLIENT_CUSTOM.KLabel kenchikuMensekiTubo;
        internal SYMETEC_CLIENT_CUSTOM.KLabel hoNobeyukaMenseki;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeHoNobeyukaMenseki;//法上延床面積
        internal SYMETEC_CLIENT_CUSTOM.KLabel hoNobeyukaMensekiMeter;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeHoNobeyukaMensekiTubo;//坪数
        internal SYMETEC_CLIENT_CUSTOM.KLabel hoNobeyukaMensekiTubo;
        internal SYMETEC_CLIENT_CUSTOM.KLabel seNobeyukaMenseki;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeSeNobeyukaMenseki;//施工延床面積
        internal SYMETEC_CLIENT_CUSTOM.KLabel seNobeyukaMensekiMeter;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeSeNobeyukaMensekiTubo;//坪数
        internal SYMETEC_CLIENT_CUSTOM.KLabel seNobeyukaMensekiTubo;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nobeyoseki;
        /// <summary>
        /// Volume has only the metre-unit box, with no tsubo counterpart.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeNobeyoseki;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nobeyosekiMeter;
        #endregion

        #region 備考情報
        internal System.Windows.Controls.TabItem commentTab;
        internal SYMETEC_CLIENT_CUSTOM.KGrid bukenInf3;
        internal SYMETEC_CLIENT_CUSTOM.KGroupBox comment;
        internal SYMETEC_CLIENT_CUSTOM.KLabel comment1;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeComment1;
        internal SYMETEC_CLIENT_CUSTOM.KLabel comment2;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeComment2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel comment3;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeComment3;
        internal SYMETEC_CLIENT_CUSTOM.KLabel comment4;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeComment4;
        //備考
        internal SYMETEC_CLIENT_CUSTOM.KLabel beko;
        /// <summary>
        /// The only control in this window typed from the client-custom library, rather than the
        /// shared custom-control library.
        /// </summary>
        internal K_ESCOMPASS_CLIENT_CUSTOM.KEsTextBox writeBeko;
        internal SYMETEC_CLIENT_CUSTOM.KLabel updateDT;
        /// <summary>
        /// Last-update timestamp, shown in a plain text box on the comment tab.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeUpdateDT;
        #endregion

        #region 分析情報
        internal System.Windows.Controls.TabItem bunsekiJohoTab;
        internal SYMETEC_CLIENT_CUSTOM.KGrid bunsekiJohoTabGrid;
        internal SYMETEC_CLIENT_CUSTOM.KLabel lSetsbuGenka;
        /// <summary>
        /// Amount field with a yen label, plus two buttons. Their action handlers are not declared
        /// in this part of the class.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox ioSetsbuGenka;
        internal SYMETEC_CLIENT_CUSTOM.KLabel lYen;
        internal SYMETEC_CLIENT_CUSTOM.KButton bSuchiSan;
        internal SYMETEC_CLIENT_CUSTOM.KButton bSanSai;
        /// <summary>
        /// The analysis tab hosts two spread grids in dock-manager content panes, inside a split
        /// pane and tab group.
        /// </summary>
        internal IG_CLIENT_CUSTOM.KDockManager docManager;
        internal Infragistics.Windows.DockManager.DocumentContentHost docHost;
        internal Infragistics.Windows.DockManager.SplitPane splitPane;
        internal Infragistics.Windows.DockManager.TabGroupPane tabPane;
        internal Infragistics.Windows.DockManager.ContentPane baseBukenPane;
        internal GC_CLIENT_CUSTOM.KSpreadGrid spread;
        internal Infragistics.Windows.DockManager.ContentPane baseBukenPane2;
        internal GC_CLIENT_CUSTOM.KSpreadGrid spread2;
        #endregion

        #region 原単位
        internal System.Windows.Controls.TabItem gentaniTab;
        internal SYMETEC_CLIENT_CUSTOM.KGrid gentaniTabGrid;
        internal SYMETEC_CLIENT_CUSTOM.KLabel genlSetsbuGenka;
        /// <summary>
        /// The unit-cost tab repeats the analysis tab's layout field for field, using a "gen"
        /// prefix. Changes to one layout usually need a matching change in the other.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox genioSetsbuGenka;
        internal SYMETEC_CLIENT_CUSTOM.KLabel genlYen;
        internal SYMETEC_CLIENT_CUSTOM.KButton genbSuchiSan;
        internal SYMETEC_CLIENT_CUSTOM.KButton genbSanSai;
        internal IG_CLIENT_CUSTOM.KDockManager gendocManager;
        internal Infragistics.Windows.DockManager.DocumentContentHost gendocHost;
        internal Infragistics.Windows.DockManager.SplitPane gensplitPane;
        internal Infragistics.Windows.DockManager.TabGroupPane gentabPane;
        internal Infragistics.Windows.DockManager.ContentPane genbaseBukenPane;
        internal GC_CLIENT_CUSTOM.KSpreadGrid genspread;
        internal Infragistics.Windows.DockManager.ContentPane genbaseBukenPane2;
        internal GC_CLIENT_CUSTOM.KSpreadGrid genspread2;
        #endregion

        #region 物件情報Fujita
        //物件情報
        internal System.Windows.Controls.TabItem bukenTab_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KGrid bukenInf_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriNenTsuki;
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker writeMitsumoriNenTsuki;
        internal SYMETEC_CLIENT_CUSTOM.KLabel pjBukenCD;
        /// <summary>
        /// The project code is split over three boxes: project, item and branch number.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox ProjectNumber;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox BukenNumber;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox BukenEdaNumber;
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriNM;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeMitsumoriNM;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writePjName1_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiNM;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox WriteKojiNM;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writePjName2_Brinetro;

        internal SYMETEC_CLIENT_CUSTOM.KLabel shitenNM;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectShishaName;
        internal SYMETEC_CLIENT_CUSTOM.KLabel mitsumoriKi;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectMitsumoriKi;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kenchikuChi;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKenchikuChi;
        internal SYMETEC_CLIENT_CUSTOM.KLabel seiGaisanKbn;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKojiSyubetsu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiBasyo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeKojiBasyo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kokiKaishi_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker writeKokiFrom;
        internal SYMETEC_CLIENT_CUSTOM.KLabel koki_Kara;
        internal SYMETEC_CLIENT_CUSTOM.KDatePicker writeKokiTo;
        /// <summary>
        /// Month count shown next to the start and end pickers, with a button beside it.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox Calc_Kagetsu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kagetsu;
        internal SYMETEC_CLIENT_CUSTOM.KButton kokiKesan;
        internal SYMETEC_CLIENT_CUSTOM.KLabel sesyu;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeSesyu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel sekeiJimusyo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectsekeiJimusyo_Brinetro;

        //建物用途(主版)
        internal SYMETEC_CLIENT_CUSTOM.KLabel tatemonoShuYoto;
        internal SYMETEC_CLIENT_CUSTOM.KLabel daiBunruiShu;
        /// <summary>
        /// Each building use has a main and a middle category, an index combo box, a count box and
        /// an average-area box. Only the main use also has a ratio box.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectDaiBunruiShu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chuBunruiShu;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectChuBunruiShu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel syuYotoRT;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeSyuYotoRT;
        internal SYMETEC_CLIENT_CUSTOM.KLabel syuYotoRT_TANI;
        internal SYMETEC_CLIENT_CUSTOM.KLabel yotoShisuShu;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectYotoShisuShu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel yotoSuShu_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeYotoSuShu_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel hekinMensekiSyu;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeHekinMensekiSyu;

        //建物用途(副版)
        internal SYMETEC_CLIENT_CUSTOM.KLabel tatemonoYotoFuku1_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel daiBunruiFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectDaiBunruiFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chuBunruiFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectChuBunruiFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KLabel yotoShisuFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectYotoShisuFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KLabel yotoSuFuku1_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeYotoSuFuku1_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel hekinMensekiFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeHekinMensekiFuku1;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tatemonoYotoFuku2_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel daiBunruiFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectDaiBunruiFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chuBunruiFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectChuBunruiFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel yotoShisuFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectYotoShisuFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KLabel yotoSuFuku2_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeYotoSuFuku2_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel hekinMensekiFuku2;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeHekinMensekiFuku2;

        //工事種類
        internal SYMETEC_CLIENT_CUSTOM.KLabel kojiSyubetsu_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKojiSyubetsu_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel sekoKeitai_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectSekoKeitai_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel JV_RT_Brinetro;
        /// <summary>
        /// JV ratio box with its own unit label.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeJV_RT_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel JV_RT_Tani_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel setsubiKoji_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectSetsubiKoji_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel keteiKbn_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKeteiKbn_Brinetro;//決定区分

        //責任者担当者
        internal SYMETEC_CLIENT_CUSTOM.KLabel sekininSya_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectSekininSya_Brinetro;
        /// <summary>
        /// Each person combo box has a hidden-style ID text box paired with it. The three "Isho"
        /// and three "Kozo" slots follow the same pattern.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox sekininSya_ID_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tantosya_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel isho_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectIsho1_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Isho1_ID_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectIsho2_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Isho2_ID_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectIsho3_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Isho3_ID_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kozo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKozo1_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Kozo1_ID_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKozo2_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Kozo2_ID_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKozo3_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Kozo3_ID_Brinetro;

        //所見コメント
        internal SYMETEC_CLIENT_CUSTOM.KLabel comment_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeComment_Brinetro;

        //他支店所見許可ユーザー
        internal SYMETEC_CLIENT_CUSTOM.KLabel tashitenCaption_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KGrid tashitenGrid_Brinetro;
        /// <summary>
        /// Second permitted-user grid and edit button for this tab, separate from the ones on the
        /// first tab.
        /// </summary>
        internal GC_CLIENT_CUSTOM.KSpreadGrid TashitenPermitedUser_Brinetro;
        internal GrapeCity.Windows.SpreadGrid.Column USER_NM_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KButton editUser_Brinetro;

        //敷地面積グループ
        internal SYMETEC_CLIENT_CUSTOM.KLabel masterSedai_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectMasterSedai_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel mensekiGroup_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel shikichiMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeShikichiMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel shikichiMensekiTani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kenchikuMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeKenchikuMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kenchikuMensekiTani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nobeyukaMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeNobeyukaMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nobeyukaMensekiTani;
        /// <summary>
        /// Tsubo values on this tab are plain text boxes, like those on tab 2. The
        /// construction-area tsubo box is spelled "SeYuka" while its area box is "SekoNobeyuka".
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeHoNobeyukaMensekiTubo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nobeyukaMensekiTubo;
        internal SYMETEC_CLIENT_CUSTOM.KLabel sekoYukaMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeSekoNobeyukaMenseki;
        internal SYMETEC_CLIENT_CUSTOM.KLabel sekoYukaMensekiTani;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeSeYukaMensekiTubo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel SekoYukaMensekiTubo;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chikaMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeChikaMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chika_Tani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chijoMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeChijoMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chijo_Tani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kikaiChushajoMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeKikaiChushajoMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kikaiChusha_Tani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel senyuMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeSenyuMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel senyuMenseki_Tani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel hoYukaSekoNoSa;
        /// <summary>
        /// Law-area versus construction-area difference, in a plain text box rather than a numeric
        /// one.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox WriteHoYukaSekoNoSa;

        //就業者数グループ
        internal SYMETEC_CLIENT_CUSTOM.KLabel shokuinGroup_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel shokuinNinku_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeShokuinNinku_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel shokuinNinkuTani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel hojoNinku_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeHojoNinku_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel hojoNinkuTani;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeJiyuNinkuNm_Brinetro;
        /// <summary>
        /// A free-entry headcount, with a user-entered name box before it.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeJiyuNinku_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel jiyuNyuryokuTani;

        //構造グループ
        internal SYMETEC_CLIENT_CUSTOM.KLabel kouzoGroup_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kouzo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKozu1_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel and1_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKozu2_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel and2_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKozu3_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kaisu_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chika_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeChika_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chikaKai_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chijo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeChijo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel chijoKai_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel ph_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writePh_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel phKai_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kisoFukasa_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kiso_GL;
        /// <summary>
        /// The foundation depth, storey height and eaves height each have a GL label before the
        /// value and a metre label after it.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeKisoFukasa_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kisoFukasaMeter_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kaiko_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kaiko_GL;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeKaiko_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kaikoMeter_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nokidaka_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nokidaka_GL;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeNokidaka_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel nokidakaMeter_Brinetro;

        internal SYMETEC_CLIENT_CUSTOM.KLabel tekotsuInKaisu;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tekotsuInChika_Brinetro;
        /// <summary>
        /// Steel-in floors for basement and above ground, plus an area box. The area field is named
        /// "SenyuMenseki" but its label is "tekotsuInMenseki".
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeTekotsuInChika_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tekotsuInChikaKai_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tekotsuInChijo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeTekotsuInChijo_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tekotsuInChijoKai_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tekotsuInMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writeTekotsuInSenyuMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tekotsuInMenseki_Tani;

        //杭工事グループ
        internal SYMETEC_CLIENT_CUSTOM.KLabel kuiKoji_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kuiSyubetsu_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKuiSyubetsu_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kuiKoho_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectKuiKoho_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox writeKuiBiko_Brinetro;

        //山留工事グループ
        internal SYMETEC_CLIENT_CUSTOM.KLabel yamadome_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel yamadomeSyubetsu_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectYamadomeSyubetsu_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel yamadomeKoho_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectYamadomeKoho_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel F1YukaKeishiki_Brinetro;
        /// <summary>
        /// Field name starts with "select1F" while its label starts with "F1".
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KComboBox select1FYukaKeishiki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel sakauchi_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectSakauchi_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel menseishin_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectMenseishin_Brinetro;

        //その他グループ
        internal SYMETEC_CLIENT_CUSTOM.KLabel yojuki;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox WriteYojuki;
        internal SYMETEC_CLIENT_CUSTOM.KLabel kozoTokucho;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox WriteKozoTokucho;

        //仕上げグループ
        internal SYMETEC_CLIENT_CUSTOM.KLabel shiageGroup_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel yaneshiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectYaneshiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel gaihekishiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectGaihekishiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tategushiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KComboBox selectTategushiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel naibuyukashiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Writenaibuyukashiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel naibukabeshiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Writenaibukabeshiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel naibutenjoshiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Writenaibutenjoshiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel gaikoshiage_Brinetro;
        /// <summary>
        /// Exterior-works finish box, named "Writeaikoshiage_Chika" while its label is
        /// "gaikoshiage". Its spelling differs from every other finish field.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Writeaikoshiage_Chika_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel tokushusetsubishiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox Writetokushusetsubishiage_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel shiageTokucho_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KTextBox WriteshiageTokucho_Brinetro;

        internal SYMETEC_CLIENT_CUSTOM.KLabel soGaihekiMenseki_Brinetro;
        /// <summary>
        /// Total exterior-wall area and three ratio boxes, each with its own unit label.
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox writesoGaihekiMenseki_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel soGaihekiMenseki_Brinetro_Tani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel geihekishiage_RT_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox Writegeihekishiage_RT_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel geihekishiage_RT_Brinetro_Tani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel geihekikaiko_RT_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox Writegeihekikaiko_RT_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel geihekikaiko_RT_Brinetro_Tani;
        internal SYMETEC_CLIENT_CUSTOM.KLabel naihekishiage_RT_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KNumTextBox Writenaihekishiage_RT_Brinetro;
        internal SYMETEC_CLIENT_CUSTOM.KLabel naihekishiage_RT_Brinetro_Tani;
        #endregion

        #region ボタン
        /// <summary>
        /// 他物件検索ボタン
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KButton taBukenSearch;
        /// <summary>
        /// 総括表編集ボタン
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KButton btnSokatsuhyoEdit;
        /// <summary>
        /// OKボタン
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KButton ok;

        /// <summary>
        /// 中止ボタン
        /// </summary>
        internal SYMETEC_CLIENT_CUSTOM.KButton cancel;
        #endregion
        #endregion
    }
}
