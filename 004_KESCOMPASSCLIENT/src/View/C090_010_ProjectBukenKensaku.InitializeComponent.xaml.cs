/*
 * Builds the property search window in code. Every label, input, tab and button is an internal
 * field, and fields are initialized before InitializeComponent runs. InitializeComponent places
 * the fields into three tabs of wrap panels, with an expander section at the end of the first tab.
 * It docks a clear, OK and cancel button row to the bottom, and the tab control fills the rest as
 * the root DockPanel's last child. It then attaches the combo, numeric-box, button and Loaded
 * handlers and finally calls bindConditions. Those bindings name members of whatever conditions
 * object becomes DataContext, so they resolve only once DataContext is set.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using Newtonsoft.Json;
using IG_CLIENT_CUSTOM;
using KGrid = SYMETEC_CLIENT_CUSTOM.KGrid;
using KLabel = SYMETEC_CLIENT_CUSTOM.KLabel;
using KTextBox = SYMETEC_CLIENT_CUSTOM.KTextBox;
using KComboBox = SYMETEC_CLIENT_CUSTOM.KComboBox;
using KDatePicker = SYMETEC_CLIENT_CUSTOM.KDatePicker;
using KYearTextBox = SYMETEC_CLIENT_CUSTOM.KYearTextBox;
using KMonthTextBox = SYMETEC_CLIENT_CUSTOM.KMonthTextBox;
using KDayTextBox = SYMETEC_CLIENT_CUSTOM.KDayTextBox;
using KExpander = SYMETEC_CLIENT_CUSTOM.KExpander;
using KNumTextBox = SYMETEC_CLIENT_CUSTOM.KNumTextBox;
using KRadioButton = SYMETEC_CLIENT_CUSTOM.KRadioButton;
using KCheckBox = SYMETEC_CLIENT_CUSTOM.KCheckBox;
using KButton = SYMETEC_CLIENT_CUSTOM.KButton;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C090_010_ProjectBukenKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C090_010_ProjectBukenKensaku : KXamRibbonWindow
    {
        private System.Windows.FrameworkElement lastFocusedControl;

        /// <summary>
        /// Root grid of the window. InitializeComponent adds the docked tab and button layout as
        /// its only child and then sets it as the window Content, so anything added here later
        /// stacks over that layout unless placed explicitly.
        /// </summary>
        internal KGrid projectBukenKensaku = new KGrid();

        // 入力項目1
        internal TabItem inputItems1 = new TabItem();
        /// <summary>
        /// The fields from here down to iTantosha_CD go to the first tab's CreatePanel call in this
        /// same order, so declaration order mirrors on-screen order.
        /// </summary>
        internal KLabel dProjectNm = new KLabel();
        /// <summary>
        /// bindConditions gives this box no binding, unlike the start and completion year, month
        /// and day boxes.
        /// </summary>
        internal KTextBox iProjectNm = new KTextBox();
        /// <summary>
        /// The two order-number boxes sit on either side of the dHaifun label in panel order, and
        /// neither is bound in bindConditions.
        /// </summary>
        internal KTextBox iJuchuBangoOya = new KTextBox();
        internal KLabel dHaifun = new KLabel();
        internal KTextBox iJuchuBangoEda = new KTextBox();
        internal KLabel dGyoshuKbn = new KLabel();
        internal KTextBox iGyosyuKbn = new KTextBox();
        internal KLabel dBukenNm = new KLabel();
        internal KTextBox iBukenNm = new KTextBox();
        internal KTextBox iBuken = new KTextBox();
        internal KLabel dBukenCD = new KLabel();
        internal KTextBox iBukenCD = new KTextBox();
        internal KLabel dProjectCode = new KLabel();
        internal KTextBox iProjectCode = new KTextBox();
        internal KLabel dShitenCd = new KLabel();
        /// <summary>
        /// Its SelectionChanged handler is also attached to ioBumon.
        /// </summary>
        internal KComboBox ioShitenCd = new KComboBox();
        /// <summary>
        /// Shares the SelectionChanged handler with ioShitenCd, so a change to either combo runs
        /// the same logic. A handler change that assumes the sender is ioShitenCd also affects this
        /// combo.
        /// </summary>
        internal KComboBox ioBumon = new KComboBox();
        internal KLabel dKoShu = new KLabel();
        /// <summary>
        /// bindConditions gives this combo the HANYO_MEISHO_KBN value path and the HANYO_NM display
        /// path but no SelectedValue binding, so no binding writes its selection to the conditions.
        /// </summary>
        internal KComboBox ioKoshu = new KComboBox();
        internal KLabel dMitsumoriKbn = new KLabel();
        /// <summary>
        /// Besides the four expression combos, this is the only general-name combo with a bound
        /// SelectedValue, bound to MITSUMORIKI_KBN. It also has its own SelectionChanged handler.
        /// </summary>
        internal KComboBox ioMitsumoriKbn = new KComboBox();
        /// <summary>
        /// No label precedes this box. The Tyumon and TyumonToritsugi groups start with the name
        /// box, while the Hatyusaki group starts with its dHatyusaki_NM label.
        /// </summary>
        internal KTextBox iTyumon_NM = new KTextBox();
        internal KLabel dTyumon_KensakuKey = new KLabel();
        internal KTextBox iTyumon_KensakuKey = new KTextBox();
        internal KLabel dTyumon_CD = new KLabel();
        internal KTextBox iTyumon_CD = new KTextBox();
        internal KLabel dMitumoriCode = new KLabel();
        internal KTextBox iMitumoriCode = new KTextBox();
        internal KTextBox iTyumonToritsugi_NM = new KTextBox();
        internal KLabel dTyumonToritsugi_KensakuKey = new KLabel();
        internal KTextBox iTyumonToritsugi_KensakuKey = new KTextBox();
        internal KLabel dTyumonToritsugi_CD = new KLabel();
        internal KTextBox iTyumonToritsugi_CD = new KTextBox();
        internal KLabel dKojibasho = new KLabel();
        internal KTextBox iKojibasho = new KTextBox();
        /// <summary>
        /// The date-picker pair and the separate year, month and day boxes below are independent
        /// controls for the same date label area. Each sits in the first tab's panel.
        /// </summary>
        internal KDatePicker iChakoNengapi2From = new KDatePicker();
        /// <summary>
        /// Each tilde label sits between the From and To inputs of one range in panel order, so
        /// moving a range in the CreatePanel arguments means moving its tilde too.
        /// </summary>
        internal KLabel tildeChakoNengapi2 = new KLabel();
        internal KDatePicker iChakoNengapi2To = new KDatePicker();
        /// <summary>
        /// This label follows the date-picker pair rather than preceding it, so it heads the year,
        /// month and day boxes in the wrapped layout.
        /// </summary>
        internal KLabel dChakoNengapi = new KLabel();
        /// <summary>
        /// Year, month and day boxes plus an expression combo form one side of a range. The From
        /// and To sides are separate controls with their own handlers.
        /// </summary>
        internal KYearTextBox iChakouNenFrom = new KYearTextBox();
        internal KLabel nenChakoNengapiFrom = new KLabel();
        internal KMonthTextBox iChakouTukiFrom = new KMonthTextBox();
        internal KLabel getsuChakoNengapiFrom = new KLabel();
        /// <summary>
        /// One of the twelve year, month and day boxes that bindConditions binds by text to CHAKO_
        /// and KANSEI_ members, writing on every keystroke.
        /// </summary>
        internal KDayTextBox iChakouNichiFrom = new KDayTextBox();
        /// <summary>
        /// Each of the four expression combos for start and completion dates has its own
        /// SelectionChanged handler, attached in InitializeComponent.
        /// </summary>
        internal KComboBox ioChakouHyogenFrom = new KComboBox();
        /// <summary>
        /// This tilde separates the From and To sets, each set made of year, month and day boxes
        /// and an expression combo.
        /// </summary>
        internal KLabel tildeChakoNengapi = new KLabel();
        internal KYearTextBox iChakouNenTo = new KYearTextBox();
        internal KLabel nenChakoNengapiTo = new KLabel();
        internal KMonthTextBox iChakouTukiTo = new KMonthTextBox();
        internal KLabel getsuChakoNengapiTo = new KLabel();
        internal KDayTextBox iChakouNichiTo = new KDayTextBox();
        /// <summary>
        /// Its SelectedValue binds two-way to CHAKO_HYOGEN_KBN_TO. Assigning a new DataContext can
        /// therefore change the selection and run its SelectionChanged handler.
        /// </summary>
        internal KComboBox ioChakouHyogenTo = new KComboBox();
        /// <summary>
        /// Like the first start-date picker pair and iUriagebiFrom and iUriagebiTo, this pair has
        /// no binding in bindConditions.
        /// </summary>
        internal KDatePicker iShunkoNengapi2From = new KDatePicker();
        internal KLabel tildeShunkooNengapi2 = new KLabel();
        internal KDatePicker iShunkoNengapi2To = new KDatePicker();
        internal KLabel dSyunkoNengapi = new KLabel();
        /// <summary>
        /// The completion set mirrors the start set: its year, month and day boxes bind to KANSEI_
        /// members, and its expression combos bind to KANSEI_HYOGEN_KBN_FROM and
        /// KANSEI_HYOGEN_KBN_TO.
        /// </summary>
        internal KYearTextBox iKanseiNenFrom = new KYearTextBox();
        internal KLabel nenSyunkoNengapiFrom = new KLabel();
        internal KMonthTextBox iKanseiTukiFrom = new KMonthTextBox();
        internal KLabel getsuSyunkoNengapiFrom = new KLabel();
        internal KDayTextBox iKanseiNichiFrom = new KDayTextBox();
        internal KComboBox ioKanseiHyogenFrom = new KComboBox();
        internal KLabel tildeSyunkoNengapi = new KLabel();
        internal KYearTextBox iKanseiNenTo = new KYearTextBox();
        internal KLabel nenSyunkoNengapiTo = new KLabel();
        internal KMonthTextBox iKanseiTukiTo = new KMonthTextBox();
        internal KLabel getsuSyunkoNengapiTo = new KLabel();
        internal KDayTextBox iKanseiNichiTo = new KDayTextBox();
        internal KComboBox ioKanseiHyogenTo = new KComboBox();
        internal KDatePicker iUriagebiFrom = new KDatePicker();
        internal KLabel tildeUriagebi = new KLabel();
        internal KDatePicker iUriagebiTo = new KDatePicker();
        internal KLabel dComment = new KLabel();
        /// <summary>
        /// Neither comment box is bound in bindConditions.
        /// </summary>
        internal KTextBox iComment = new KTextBox();
        internal KLabel dRemarks = new KLabel();
        internal KTextBox iCommentBiko = new KTextBox();
        internal KLabel dHachuNushi = new KLabel();
        /// <summary>
        /// Gets only the general-name value and display paths; no SelectedValue binding.
        /// </summary>
        internal KComboBox ioKenchikunushiNw = new KComboBox();
        internal KLabel dHatyusaki_NM = new KLabel();
        internal KTextBox iHatyusaki_NM = new KTextBox();
        internal KLabel dHatyusaki_KensakuKey = new KLabel();
        internal KTextBox iHatyusaki_KensakuKey = new KTextBox();
        internal KLabel dHatyusaki_CD = new KLabel();
        internal KTextBox iHatyusaki_CD = new KTextBox();
        internal KLabel dSekeiJimushoMei = new KLabel();
        internal KComboBox ioSekeiJimushoNm = new KComboBox();
        internal KLabel dProjectTantosya = new KLabel();
        /// <summary>
        /// Only this first of the three combos has its SelectedValue bound, to
        /// PROJECT_TANTO_LOGIN_ID_1. ioProjectTanto2 and ioProjectTanto3 get only the LOGIN_ID and
        /// USER_NM paths.
        /// </summary>
        internal KComboBox ioProjectTanto1 = new KComboBox();
        internal KComboBox ioProjectTanto2 = new KComboBox();
        internal KComboBox ioProjectTanto3 = new KComboBox();
        /// <summary>
        /// The Tantosha name, key and code boxes are plain text boxes with no binding in
        /// bindConditions.
        /// </summary>
        internal KTextBox iTantoshai_NM = new KTextBox();
        internal KLabel dTantosha_KensakuKey = new KLabel();
        internal KTextBox iTantosha_KensakuKey = new KTextBox();
        internal KLabel dTantosha_CD = new KLabel();
        internal KTextBox iTantosha_CD = new KTextBox();

        // 詳細
        internal KExpander detail = new KExpander();
        /// <summary>
        /// These labels and the Tanto combos form the expander's own wrap panel, and the expander
        /// is the last child of the first tab. Expanding it therefore adds height at the end of
        /// that tab, and Collapsed and Expanded each have a handler. All five Tanto combos use
        /// LOGIN_ID as value and USER_NM as display, each bound to its own _TANTO_LOGIN_ID member.
        /// </summary>
        internal KLabel dMitsumoriTantosya = new KLabel();
        internal KLabel dConstruction = new KLabel();
        internal KLabel dElectricity = new KLabel();
        internal KLabel dAirCtrl = new KLabel();
        internal KComboBox ioKenchikuTanto = new KComboBox();
        internal KLabel dHygiene = new KLabel();
        internal KComboBox ioEiseiTanto = new KComboBox();
        internal KComboBox ioDenkiTanto = new KComboBox();
        internal KLabel dOther = new KLabel();
        internal KComboBox ioSonotaTanto = new KComboBox();
        internal KComboBox ioKuchouTanto = new KComboBox();
        internal KLabel dConstructionAddress = new KLabel();
        /// <summary>
        /// The address, work, plan and decision combos in this section get only general-name paths,
        /// without SelectedValue bindings.
        /// </summary>
        internal KComboBox ioKenchikuchi = new KComboBox();
        internal KLabel dWorkKind = new KLabel();
        internal KComboBox ioKojiShubetsu = new KComboBox();
        internal KLabel dPlanKind = new KLabel();
        internal KComboBox ioSekeiKbn = new KComboBox();
        internal KLabel dDecisionKind = new KLabel();
        internal KComboBox ioSagyojoho = new KComboBox();

        // 入力項目2
        internal TabItem inputItems2 = new TabItem();
        /// <summary>
        /// The fields from here down to ioKozo3 fill the second tab's panel in declaration order.
        /// </summary>
        internal KLabel dWorkTerm = new KLabel();
        /// <summary>
        /// The year and month boxes of this term range are not in the numeric-box KeyDown array and
        /// get no binding in bindConditions.
        /// </summary>
        internal KYearTextBox iKokiKikanNenFrom = new KYearTextBox();
        internal KLabel yearWorkTermF = new KLabel();
        internal KMonthTextBox iKokiKikanTukiFrom = new KMonthTextBox();
        internal KLabel monthTermWorkTermF = new KLabel();
        internal KLabel tildeWorkTermF = new KLabel();
        internal KYearTextBox iKokiKikanNenTo = new KYearTextBox();
        internal KLabel yearWorkTermT = new KLabel();
        internal KMonthTextBox iKokiKikanTukiTo = new KMonthTextBox();
        internal KLabel monthTermWorkTermT = new KLabel();
        internal KLabel dCostomDate = new KLabel();
        internal KLabel dCostomDate1 = new KLabel();
        /// <summary>
        /// Pairs 1 and 2 bind SelectedDate to their NENGAPI_ members as dates; pairs 3 and 4 bind
        /// the displayed text instead.
        /// </summary>
        internal KDatePicker ioNengappi1From = new KDatePicker();
        internal KLabel tildeCostomDate1 = new KLabel();
        internal KDatePicker ioNengappi1To = new KDatePicker();
        internal KLabel dCostomDate2 = new KLabel();
        internal KDatePicker ioNengappi2From = new KDatePicker();
        internal KLabel tildeCostomDate2 = new KLabel();
        internal KDatePicker ioNengappi2To = new KDatePicker();
        internal KLabel dCostomDate3 = new KLabel();
        /// <summary>
        /// Pairs 3 and 4 bind Text two-way, so their conditions carry the text the picker shows
        /// rather than a date value.
        /// </summary>
        internal KDatePicker ioNengappi3From = new KDatePicker();
        internal KLabel tildeCostomDate3 = new KLabel();
        internal KDatePicker ioNengappi3To = new KDatePicker();
        internal KLabel dCostomDate4 = new KLabel();
        internal KDatePicker ioNengappi4From = new KDatePicker();
        internal KLabel tildeCostomDate4 = new KLabel();
        internal KDatePicker ioNengappi4To = new KDatePicker();
        internal KLabel dDeepFoundation = new KLabel();
        internal KComboBox ioKuikoSyubetsu = new KComboBox();
        internal KLabel dOutGlade = new KLabel();
        internal KComboBox ioGaibuGrade = new KComboBox();
        internal KLabel dInGlade = new KLabel();
        internal KComboBox ioNaibuGrade = new KComboBox();
        internal KLabel dMasterGeneration = new KLabel();
        /// <summary>
        /// Uses its own SEDAI_KANRI_NO and SEDAI_KANRI_NM paths rather than the general-name ones,
        /// with no SelectedValue binding.
        /// </summary>
        internal KComboBox ioSedaiKanriNo = new KComboBox();
        internal KLabel dCalcKind = new KLabel();
        internal KComboBox ioSeigaisan = new KComboBox();
        internal KLabel dOrderSystem = new KLabel();
        internal KComboBox ioNyusatsuHoshiki = new KComboBox();
        internal KLabel dOrderForm = new KLabel();
        internal KComboBox ioNyusatsuKeishiki = new KComboBox();
        internal KLabel dPriceKind = new KLabel();
        /// <summary>
        /// Both radio buttons are added to the same panel, so WPF treats them as one group unless
        /// GroupName is set elsewhere.
        /// </summary>
        internal KRadioButton ioFukugoTanitsuFlag = new KRadioButton();
        internal KRadioButton ioFukugoFukugoFlag = new KRadioButton();
        internal KLabel dOfficeAndPeopleKind = new KLabel();
        internal KComboBox ioKanminKbn = new KComboBox();
        internal KLabel dFacilitiesWork = new KLabel();
        internal KComboBox ioSetsubiKoji = new KComboBox();
        internal KLabel dJVKind = new KLabel();
        internal KComboBox ioJVKbn = new KComboBox();
        internal KLabel dCompanyGroupName = new KLabel();
        /// <summary>
        /// A free text box with no binding in bindConditions.
        /// </summary>
        internal KTextBox iKyodoKigyotaiNw = new KTextBox();
        internal KLabel dUsageOfBuliding = new KLabel();
        internal KComboBox ioTatemonoYoto = new KComboBox();
        /// <summary>
        /// Numeric box that is not a From/To pair but still gets the shared intTextBox_KeyDown
        /// handler along with the range boxes.
        /// </summary>
        internal KNumTextBox iTatemonoYotoKensakuKbn = new KNumTextBox();
        internal KLabel dBulidingFactor = new KLabel();
        internal KComboBox ioKinou = new KComboBox();
        internal KLabel dBulidingFactorNum = new KLabel();
        /// <summary>
        /// From/To pairs on the second and third tabs are all listed in the numeric-box array in
        /// InitializeComponent so they share the intTextBox_KeyDown handler. A new numeric field
        /// must be added to that array to get the same key handling.
        /// </summary>
        internal KNumTextBox iKinouSuFrom = new KNumTextBox();
        internal KLabel tildeBulidingFactorNum = new KLabel();
        internal KNumTextBox iKinouSuTo = new KNumTextBox();
        internal KLabel dStructure = new KLabel();
        /// <summary>
        /// All three structure combos get the general-name paths but no SelectedValue binding.
        /// </summary>
        internal KComboBox ioKozo1 = new KComboBox();
        internal KComboBox ioKozo2 = new KComboBox();
        internal KComboBox ioKozo3 = new KComboBox();

        // 入力項目3
        internal TabItem inputItems3 = new TabItem();
        /// <summary>
        /// The fields from here down to yenTeiSogokei fill the third tab's panel. The four floor
        /// labels come first and the ranges follow, so a label is not directly beside its inputs.
        /// </summary>
        internal KLabel dFloorNum = new KLabel();
        internal KLabel dOverFloorNum = new KLabel();
        internal KLabel dUnderFloorNum = new KLabel();
        internal KLabel dPHFloorNum = new KLabel();
        /// <summary>
        /// Every From/To KNumTextBox on this tab is listed in the KeyDown array, and none of them
        /// is bound in bindConditions.
        /// </summary>
        internal KNumTextBox ioChijyoKaisuFrom = new KNumTextBox();
        internal KLabel tildeOverFloorNum = new KLabel();
        internal KNumTextBox ioChijyoKaisuTo = new KNumTextBox();
        internal KLabel floorOverFloorNum = new KLabel();
        /// <summary>
        /// Checkbox placed between the above-ground and below-ground floor ranges in the third
        /// tab's panel.
        /// </summary>
        internal KCheckBox ioTatoFlag = new KCheckBox();
        /// <summary>
        /// Comes after ioTatoFlag in the panel, so it shows to the right of the checkbox.
        /// </summary>
        internal KLabel dPluralFlag = new KLabel();
        internal KNumTextBox ioChikaKaisuFrom = new KNumTextBox();
        internal KLabel tildeUnderFloorNum = new KLabel();
        internal KNumTextBox ioChikaKaisuTo = new KNumTextBox();
        internal KLabel floorUnderFloorNum = new KLabel();
        internal KLabel dBulidingNum = new KLabel();
        internal KNumTextBox ioTosuFrom = new KNumTextBox();
        internal KLabel tildeBulidingNum = new KLabel();
        internal KNumTextBox ioTosuTo = new KNumTextBox();
        internal KNumTextBox ioYoyaKaisuFrom = new KNumTextBox();
        internal KLabel tildePHFloorNum = new KLabel();
        internal KNumTextBox ioYoyaKaisuTo = new KNumTextBox();
        internal KLabel floorPHFloorNum = new KLabel();
        internal KLabel dFamilyNum = new KLabel();
        internal KNumTextBox ioJukosuFrom = new KNumTextBox();
        internal KLabel tildeFamilyNum = new KLabel();
        internal KNumTextBox ioJukosuTo = new KNumTextBox();
        internal KLabel dAverageHigh = new KLabel();
        internal KNumTextBox ioKaikoFrom = new KNumTextBox();
        internal KLabel tildeAverageHigh = new KLabel();
        internal KNumTextBox ioKaikoTo = new KNumTextBox();
        /// <summary>
        /// Each unit label follows its range's To box and wraps with it.
        /// </summary>
        internal KLabel meterAverageHigh = new KLabel();
        internal KLabel dNokidaka = new KLabel();
        internal KNumTextBox ioNokidakaFrom = new KNumTextBox();
        internal KLabel tildeNokidaka = new KLabel();
        internal KNumTextBox ioNokidakaTo = new KNumTextBox();
        internal KLabel meterNokidaka = new KLabel();
        internal KLabel dShikitiMenseki = new KLabel();
        internal KNumTextBox ioShikitiMensekiFrom = new KNumTextBox();
        internal KLabel tildeShikitiMenseki = new KLabel();
        internal KNumTextBox ioShikitiMensekiTo = new KNumTextBox();
        internal KLabel hehoMeterShikitiMenseki = new KLabel();
        internal KLabel dKenchikuMenseki = new KLabel();
        internal KNumTextBox ioKenchikuMensekiFrom = new KNumTextBox();
        internal KLabel tildeKenchikuMenseki = new KLabel();
        internal KNumTextBox ioKenchikuMensekiTo = new KNumTextBox();
        internal KLabel hehoMeterKenchikuMenseki = new KLabel();
        internal KLabel dNobeyukaMenseki = new KLabel();
        internal KNumTextBox ioNobeyukaMensekiFrom = new KNumTextBox();
        internal KLabel tildeNobeyukaMenseki = new KLabel();
        internal KNumTextBox ioNobeyukaMensekiTo = new KNumTextBox();
        internal KLabel hehoMeterNobeyukaMenseki = new KLabel();
        internal KLabel dSekoMenseki = new KLabel();
        internal KNumTextBox ioSekoMensekiFrom = new KNumTextBox();
        internal KLabel tildeSekoMenseki = new KLabel();
        internal KNumTextBox ioSekoMensekiTo = new KNumTextBox();
        internal KLabel hehoMeterSekoMenseki = new KLabel();
        internal KLabel dNobeYoseki = new KLabel();
        internal KNumTextBox ioNobeyosekiFrom = new KNumTextBox();
        internal KLabel tildeNobeYoseki = new KLabel();
        internal KNumTextBox ioNobeyosekiTo = new KNumTextBox();
        internal KLabel repoMeterNobeYoseki = new KLabel();
        internal KLabel dCreateDt = new KLabel();
        /// <summary>
        /// The created and updated picker pairs have no binding in bindConditions.
        /// </summary>
        internal KDatePicker ioCreateDtFrom = new KDatePicker();
        internal KLabel tildeCreateDt = new KLabel();
        internal KDatePicker ioCreateDtTo = new KDatePicker();
        internal KLabel dUpdateDt = new KLabel();
        internal KDatePicker ioUpdateDtFrom = new KDatePicker();
        internal KLabel tildeUpdateDt = new KLabel();
        internal KDatePicker ioUpdateDtTo = new KDatePicker();
        /// <summary>
        /// These four amount labels head the amount ranges as a group, as the floor labels do; only
        /// dMotoTuboTanka and dTeiTuboTanka sit directly before their own ranges.
        /// </summary>
        internal KLabel dMotoMitsumoriKg = new KLabel();
        internal KLabel dTeiMitsumoriKg = new KLabel();
        internal KLabel dMotoSogokei = new KLabel();
        internal KLabel dTeiSogokei = new KLabel();
        /// <summary>
        /// Amount ranges in yen. They are entered through KNumTextBox and share the same KeyDown
        /// handler as the count and area ranges.
        /// </summary>
        internal KNumTextBox ioMotoMitsumoriKgFrom = new KNumTextBox();
        internal KLabel tildeMotoMitsumoriKg = new KLabel();
        internal KNumTextBox ioMotoMitsumoriKgTo = new KNumTextBox();
        internal KLabel yenMotoMitsumoriKg = new KLabel();
        internal KLabel dMotoTuboTanka = new KLabel();
        internal KNumTextBox ioMotoTuboTankaFrom = new KNumTextBox();
        internal KLabel tildeMotoTuboTanka = new KLabel();
        internal KNumTextBox ioMotoTuboTankaTo = new KNumTextBox();
        internal KLabel yenMotoTuboTanka = new KLabel();
        internal KNumTextBox ioTeiMitsumoriKgFrom = new KNumTextBox();
        internal KLabel tildeTeiMitsumoriKg = new KLabel();
        internal KNumTextBox ioTeiMitsumoriKgTo = new KNumTextBox();
        internal KLabel yenTeiMitsumoriKg = new KLabel();
        internal KLabel dTeiTuboTanka = new KLabel();
        internal KNumTextBox ioTeiTuboTankaFrom = new KNumTextBox();
        internal KLabel tildeTeiTuboTanka = new KLabel();
        internal KNumTextBox ioTeiTuboTankaTo = new KNumTextBox();
        internal KLabel yenTeiTuboTanka = new KLabel();
        internal KNumTextBox ioMotoSogokeiFrom = new KNumTextBox();
        internal KLabel tildeMotoSogokei = new KLabel();
        internal KNumTextBox ioMotoSogokeiTo = new KNumTextBox();
        internal KLabel yenMotoSogokei = new KLabel();
        internal KNumTextBox ioTeiSogokeiFrom = new KNumTextBox();
        internal KLabel tildeTeiSogokei = new KLabel();
        internal KNumTextBox ioTeiSogokeiTo = new KNumTextBox();
        /// <summary>
        /// The last child of the third tab's panel.
        /// </summary>
        internal KLabel yenTeiSogokei = new KLabel();

        // ボタン
        internal KButton clear = new KButton();
        /// <summary>
        /// Click is wired to ok_Click in InitializeComponent.
        /// </summary>
        internal KButton ok = new KButton();
        /// <summary>
        /// Click is wired to cancel_Click in InitializeComponent.
        /// </summary>
        internal KButton cancel = new KButton();

        /// <summary>
        /// 画面レイアウトの構築とイベントの登録
        /// </summary>
        private void InitializeComponent()
        {
            // 入力項目1
            inputItems1.Content = CreatePanel(
                dProjectNm, iProjectNm, iJuchuBangoOya, dHaifun, iJuchuBangoEda,
                dGyoshuKbn, iGyosyuKbn, dBukenNm, iBukenNm, iBuken, dBukenCD, iBukenCD,
                dProjectCode, iProjectCode, dShitenCd, ioShitenCd, ioBumon,
                dKoShu, ioKoshu, dMitsumoriKbn, ioMitsumoriKbn,
                iTyumon_NM, dTyumon_KensakuKey, iTyumon_KensakuKey, dTyumon_CD, iTyumon_CD,
                dMitumoriCode, iMitumoriCode,
                iTyumonToritsugi_NM, dTyumonToritsugi_KensakuKey, iTyumonToritsugi_KensakuKey,
                dTyumonToritsugi_CD, iTyumonToritsugi_CD,
                dKojibasho, iKojibasho,
                iChakoNengapi2From, tildeChakoNengapi2, iChakoNengapi2To,
                dChakoNengapi, iChakouNenFrom, nenChakoNengapiFrom, iChakouTukiFrom, getsuChakoNengapiFrom,
                iChakouNichiFrom, ioChakouHyogenFrom, tildeChakoNengapi,
                iChakouNenTo, nenChakoNengapiTo, iChakouTukiTo, getsuChakoNengapiTo,
                iChakouNichiTo, ioChakouHyogenTo,
                iShunkoNengapi2From, tildeShunkooNengapi2, iShunkoNengapi2To,
                dSyunkoNengapi, iKanseiNenFrom, nenSyunkoNengapiFrom, iKanseiTukiFrom, getsuSyunkoNengapiFrom,
                iKanseiNichiFrom, ioKanseiHyogenFrom, tildeSyunkoNengapi,
                iKanseiNenTo, nenSyunkoNengapiTo, iKanseiTukiTo, getsuSyunkoNengapiTo,
                iKanseiNichiTo, ioKanseiHyogenTo,
                iUriagebiFrom, tildeUriagebi, iUriagebiTo,
                dComment, iComment, dRemarks, iCommentBiko,
                dHachuNushi, ioKenchikunushiNw,
                dHatyusaki_NM, iHatyusaki_NM, dHatyusaki_KensakuKey, iHatyusaki_KensakuKey,
                dHatyusaki_CD, iHatyusaki_CD,
                dSekeiJimushoMei, ioSekeiJimushoNm,
                dProjectTantosya, ioProjectTanto1, ioProjectTanto2, ioProjectTanto3,
                iTantoshai_NM, dTantosha_KensakuKey, iTantosha_KensakuKey, dTantosha_CD, iTantosha_CD,
                detail);

            // 詳細
            detail.Content = CreatePanel(
                dMitsumoriTantosya, dConstruction, dElectricity, dAirCtrl,
                ioKenchikuTanto, dHygiene, ioEiseiTanto, ioDenkiTanto,
                dOther, ioSonotaTanto, ioKuchouTanto,
                dConstructionAddress, ioKenchikuchi, dWorkKind, ioKojiShubetsu,
                dPlanKind, ioSekeiKbn, dDecisionKind, ioSagyojoho);
            detail.Collapsed += detail_Collapsed;
            detail.Expanded += detail_Expanded;

            // 入力項目2
            inputItems2.Content = CreatePanel(
                dWorkTerm, iKokiKikanNenFrom, yearWorkTermF, iKokiKikanTukiFrom, monthTermWorkTermF,
                tildeWorkTermF, iKokiKikanNenTo, yearWorkTermT, iKokiKikanTukiTo, monthTermWorkTermT,
                dCostomDate,
                dCostomDate1, ioNengappi1From, tildeCostomDate1, ioNengappi1To,
                dCostomDate2, ioNengappi2From, tildeCostomDate2, ioNengappi2To,
                dCostomDate3, ioNengappi3From, tildeCostomDate3, ioNengappi3To,
                dCostomDate4, ioNengappi4From, tildeCostomDate4, ioNengappi4To,
                dDeepFoundation, ioKuikoSyubetsu, dOutGlade, ioGaibuGrade, dInGlade, ioNaibuGrade,
                dMasterGeneration, ioSedaiKanriNo, dCalcKind, ioSeigaisan,
                dOrderSystem, ioNyusatsuHoshiki, dOrderForm, ioNyusatsuKeishiki,
                dPriceKind, ioFukugoTanitsuFlag, ioFukugoFukugoFlag,
                dOfficeAndPeopleKind, ioKanminKbn, dFacilitiesWork, ioSetsubiKoji,
                dJVKind, ioJVKbn, dCompanyGroupName, iKyodoKigyotaiNw,
                dUsageOfBuliding, ioTatemonoYoto, iTatemonoYotoKensakuKbn,
                dBulidingFactor, ioKinou, dBulidingFactorNum, iKinouSuFrom, tildeBulidingFactorNum, iKinouSuTo,
                dStructure, ioKozo1, ioKozo2, ioKozo3);

            // 入力項目3
            inputItems3.Content = CreatePanel(
                dFloorNum, dOverFloorNum, dUnderFloorNum, dPHFloorNum,
                ioChijyoKaisuFrom, tildeOverFloorNum, ioChijyoKaisuTo, floorOverFloorNum,
                ioTatoFlag, dPluralFlag,
                ioChikaKaisuFrom, tildeUnderFloorNum, ioChikaKaisuTo, floorUnderFloorNum,
                dBulidingNum, ioTosuFrom, tildeBulidingNum, ioTosuTo,
                ioYoyaKaisuFrom, tildePHFloorNum, ioYoyaKaisuTo, floorPHFloorNum,
                dFamilyNum, ioJukosuFrom, tildeFamilyNum, ioJukosuTo,
                dAverageHigh, ioKaikoFrom, tildeAverageHigh, ioKaikoTo, meterAverageHigh,
                dNokidaka, ioNokidakaFrom, tildeNokidaka, ioNokidakaTo, meterNokidaka,
                dShikitiMenseki, ioShikitiMensekiFrom, tildeShikitiMenseki, ioShikitiMensekiTo, hehoMeterShikitiMenseki,
                dKenchikuMenseki, ioKenchikuMensekiFrom, tildeKenchikuMenseki, ioKenchikuMensekiTo, hehoMeterKenchikuMenseki,
                dNobeyukaMenseki, ioNobeyukaMensekiFrom, tildeNobeyukaMenseki, ioNobeyukaMensekiTo, hehoMeterNobeyukaMenseki,
                dSekoMenseki, ioSekoMensekiFrom, tildeSekoMenseki, ioSekoMensekiTo, hehoMeterSekoMenseki,
                dNobeYoseki, ioNobeyosekiFrom, tildeNobeYoseki, ioNobeyosekiTo, repoMeterNobeYoseki,
                dCreateDt, ioCreateDtFrom, tildeCreateDt, ioCreateDtTo,
                dUpdateDt, ioUpdateDtFrom, tildeUpdateDt, ioUpdateDtTo,
                dMotoMitsumoriKg, dTeiMitsumoriKg, dMotoSogokei, dTeiSogokei,
                ioMotoMitsumoriKgFrom, tildeMotoMitsumoriKg, ioMotoMitsumoriKgTo, yenMotoMitsumoriKg,
                dMotoTuboTanka, ioMotoTuboTankaFrom, tildeMotoTuboTanka, ioMotoTuboTankaTo, yenMotoTuboTanka,
                ioTeiMitsumoriKgFrom, tildeTeiMitsumoriKg, ioTeiMitsumoriKgTo, yenTeiMitsumoriKg,
                dTeiTuboTanka, ioTeiTuboTankaFrom, tildeTeiTuboTanka, ioTeiTuboTankaTo, yenTeiTuboTanka,
                ioMotoSogokeiFrom, tildeMotoSogokei, ioMotoSogokeiTo, yenMotoSogokei,
                ioTeiSogokeiFrom, tildeTeiSogokei, ioTeiSogokeiTo, yenTeiSogokei);

            var tabControl = new TabControl();
            tabControl.Items.Add(inputItems1);
            tabControl.Items.Add(inputItems2);
            tabControl.Items.Add(inputItems3);

            var buttonPanel = new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal };
            buttonPanel.Children.Add(clear);
            buttonPanel.Children.Add(ok);
            buttonPanel.Children.Add(cancel);

            var rootPanel = new DockPanel();
            DockPanel.SetDock(buttonPanel, System.Windows.Controls.Dock.Bottom);
            rootPanel.Children.Add(buttonPanel);
            rootPanel.Children.Add(tabControl);

            projectBukenKensaku.Children.Add(rootPanel);
            Content = projectBukenKensaku;

            // イベント登録
            Loaded += C090_010_Loaded;
            ioShitenCd.SelectionChanged += ioShitenCd_SelectionChanged;
            ioBumon.SelectionChanged += ioShitenCd_SelectionChanged;
            ioMitsumoriKbn.SelectionChanged += ioMitsumoriKbn_SelectionChanged;
            ioChakouHyogenFrom.SelectionChanged += ioChakouHyogenFrom_SelectionChanged;
            ioChakouHyogenTo.SelectionChanged += ioChakouHyogenTo_SelectionChanged;
            ioKanseiHyogenFrom.SelectionChanged += ioKanseiHyogenFrom_SelectionChanged;
            ioKanseiHyogenTo.SelectionChanged += ioKanseiHyogenTo_SelectionChanged;

            KNumTextBox[] numTextBoxes =
            {
                iTatemonoYotoKensakuKbn, iKinouSuFrom, iKinouSuTo,
                ioChijyoKaisuFrom, ioChijyoKaisuTo, ioChikaKaisuFrom, ioChikaKaisuTo,
                ioTosuFrom, ioTosuTo, ioYoyaKaisuFrom, ioYoyaKaisuTo,
                ioJukosuFrom, ioJukosuTo, ioKaikoFrom, ioKaikoTo, ioNokidakaFrom, ioNokidakaTo,
                ioShikitiMensekiFrom, ioShikitiMensekiTo, ioKenchikuMensekiFrom, ioKenchikuMensekiTo,
                ioNobeyukaMensekiFrom, ioNobeyukaMensekiTo, ioSekoMensekiFrom, ioSekoMensekiTo,
                ioNobeyosekiFrom, ioNobeyosekiTo,
                ioMotoMitsumoriKgFrom, ioMotoMitsumoriKgTo, ioMotoTuboTankaFrom, ioMotoTuboTankaTo,
                ioTeiMitsumoriKgFrom, ioTeiMitsumoriKgTo, ioTeiTuboTankaFrom, ioTeiTuboTankaTo,
                ioMotoSogokeiFrom, ioMotoSogokeiTo, ioTeiSogokeiFrom, ioTeiSogokeiTo
            };
            foreach (var numTextBox in numTextBoxes)
            {
                numTextBox.KeyDown += intTextBox_KeyDown;
            }

            clear.Click += clear_Click;
            ok.Click += ok_Click;
            cancel.Click += cancel_Click;

            bindConditions();
        }

        /// <summary>
        /// Binds each box and combo whose condition UdtSearchBukenPrm holds to that member of the
        /// conditions that form_Load and clear_Click set as DataContext, so that OK hands back what
        /// was entered; each combo gets the value and display members of the list setComboAsync
        /// fills it with. Text goes to the conditions as it is typed, so the day boxes that the
        /// expression handlers clear and the parts the date check fills in reach them as well; an
        /// emptied box leaves its condition null, as a new set of conditions has it.
        /// </summary>
        private void bindConditions()
        {
            // These 26 combos list general names, taking HANYO_MEISHO_KBN as value and HANYO_NM as
            // display text. Only ioMitsumoriKbn and the four expression combos also get a
            // SelectedValue binding below.
            foreach (var combo in new[] { ioKoshu, ioMitsumoriKbn, ioChakouHyogenFrom, ioChakouHyogenTo, ioKanseiHyogenFrom, ioKanseiHyogenTo,
                ioKenchikunushiNw, ioSekeiJimushoNm, ioKenchikuchi, ioKojiShubetsu, ioSekeiKbn, ioSagyojoho, ioKuikoSyubetsu, ioGaibuGrade,
                ioNaibuGrade, ioSeigaisan, ioNyusatsuHoshiki, ioNyusatsuKeishiki, ioKanminKbn, ioSetsubiKoji, ioJVKbn, ioTatemonoYoto,
                ioKinou, ioKozo1, ioKozo2, ioKozo3 })
            {
                // With the value path set, SelectedValue is the KBN member of the chosen item
                // rather than the item itself, which is what the bindings below compare and store.
                combo.SelectedValuePath = "HANYO_MEISHO_KBN";
                combo.DisplayMemberPath = "HANYO_NM";
            }
            // ioShitenCd and ioBumon are both bound to SHITEN_CD. Selecting in either writes the
            // one member, and the other combo's selection then follows that value, with the shared
            // handler running for both.
            foreach (var combo in new[] { ioShitenCd, ioBumon })
            {
                combo.SelectedValuePath = "SHITEN_CD";
                combo.DisplayMemberPath = "SHITEN_NM";
                // With a path string and no mode, SelectedValue takes its default, which is
                // two-way, so the conditions and the combo update each other.
                combo.SetBinding(KComboBox.SelectedValueProperty, "SHITEN_CD");
            }
            // The eight user combos list users by LOGIN_ID with USER_NM shown; which of them get a
            // SelectedValue binding is decided below, not here.
            foreach (var combo in new[] { ioProjectTanto1, ioProjectTanto2, ioProjectTanto3, ioKenchikuTanto, ioDenkiTanto, ioKuchouTanto, ioEiseiTanto, ioSonotaTanto })
            {
                combo.SelectedValuePath = "LOGIN_ID";
                combo.DisplayMemberPath = "USER_NM";
            }
            // This combo gets display paths only; nothing here binds its selection.
            ioSedaiKanriNo.SelectedValuePath = "SEDAI_KANRI_NO";
            ioSedaiKanriNo.DisplayMemberPath = "SEDAI_KANRI_NM";

            // These bindings are also two-way by default, so a new DataContext pushes its stored
            // KBN values back into the combos.
            ioMitsumoriKbn.SetBinding(KComboBox.SelectedValueProperty, "MITSUMORIKI_KBN");
            ioChakouHyogenFrom.SetBinding(KComboBox.SelectedValueProperty, "CHAKO_HYOGEN_KBN_FROM");
            ioChakouHyogenTo.SetBinding(KComboBox.SelectedValueProperty, "CHAKO_HYOGEN_KBN_TO");
            ioKanseiHyogenFrom.SetBinding(KComboBox.SelectedValueProperty, "KANSEI_HYOGEN_KBN_FROM");
            ioKanseiHyogenTo.SetBinding(KComboBox.SelectedValueProperty, "KANSEI_HYOGEN_KBN_TO");
            // Only ioProjectTanto1 among the three project combos is bound.
            ioProjectTanto1.SetBinding(KComboBox.SelectedValueProperty, "PROJECT_TANTO_LOGIN_ID_1");
            ioKenchikuTanto.SetBinding(KComboBox.SelectedValueProperty, "KENCHIKU_TANTO_LOGIN_ID");
            ioDenkiTanto.SetBinding(KComboBox.SelectedValueProperty, "DENKI_TANTO_LOGIN_ID");
            ioKuchouTanto.SetBinding(KComboBox.SelectedValueProperty, "KUCHO_TANTO_LOGIN_ID");
            ioEiseiTanto.SetBinding(KComboBox.SelectedValueProperty, "EISEI_TANTO_LOGIN_ID");
            ioSonotaTanto.SetBinding(KComboBox.SelectedValueProperty, "SONOTA_TANTO_LOGIN_ID");

            // The dictionary pairs each year, month or day box with its condition member; listing
            // one box twice would throw a duplicate-key ArgumentException while the collection
            // initializer runs.
            var texts = new Dictionary<KTextBox, string>
            {
                { iChakouNenFrom, "CHAKO_NEN_FROM" }, { iChakouTukiFrom, "CHAKO_TSUKI_FROM" }, { iChakouNichiFrom, "CHAKO_NICHI_FROM" },
                { iChakouNenTo, "CHAKO_NEN_TO" }, { iChakouTukiTo, "CHAKO_TSUKI_TO" }, { iChakouNichiTo, "CHAKO_NICHI_TO" },
                { iKanseiNenFrom, "KANSEI_NEN_FROM" }, { iKanseiTukiFrom, "KANSEI_TSUKI_FROM" }, { iKanseiNichiFrom, "KANSEI_NICHI_FROM" },
                { iKanseiNenTo, "KANSEI_NEN_TO" }, { iKanseiTukiTo, "KANSEI_TSUKI_TO" }, { iKanseiNichiTo, "KANSEI_NICHI_TO" },
            };
            foreach (var text in texts)
            {
                // PropertyChanged writes on every keystroke, so typing "1" then "12" stores "1"
                // and then "12". TargetNullValue shows a null member as an empty box.
                text.Key.SetBinding(KTextBox.TextProperty, new System.Windows.Data.Binding(text.Value) { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged, TargetNullValue = string.Empty });
            }

            // Pairs 1 and 2 bind the date itself, so clearing a picker stores null rather than
            // text.
            ioNengappi1From.SetBinding(DatePicker.SelectedDateProperty, "NENGAPI_1_FROM");
            ioNengappi1To.SetBinding(DatePicker.SelectedDateProperty, "NENGAPI_1_TO");
            ioNengappi2From.SetBinding(DatePicker.SelectedDateProperty, "NENGAPI_2_FROM");
            ioNengappi2To.SetBinding(DatePicker.SelectedDateProperty, "NENGAPI_2_TO");
            // Dates 3 and 4 are held as text: the date as the picker shows it.
            var dateTexts = new Dictionary<KDatePicker, string>
            {
                { ioNengappi3From, "NENGAPI_3_FROM" }, { ioNengappi3To, "NENGAPI_3_TO" }, { ioNengappi4From, "NENGAPI_4_FROM" }, { ioNengappi4To, "NENGAPI_4_TO" },
            };
            // The mode is set explicitly so edits in the picker flow back to the conditions, and
            // TargetNullValue shows a null member as an empty picker.
            foreach (var dateText in dateTexts)
            {
                dateText.Key.SetBinding(DatePicker.TextProperty, new System.Windows.Data.Binding(dateText.Value) { Mode = System.Windows.Data.BindingMode.TwoWay, TargetNullValue = string.Empty });
            }
        }

        /// <summary>
        /// 指定のコントロールを並べたパネルを作成する
        /// </summary>
        private static WrapPanel CreatePanel(params UIElement[] children)
        {
            // Horizontal WrapPanel places children left to right in argument order and moves to a
            // new row when the width runs out. Which label stays beside which input therefore
            // depends on the window width, not on any fixed grid position.
            var panel = new WrapPanel { Orientation = System.Windows.Controls.Orientation.Horizontal };
            // A WPF element can have only one visual parent. Passing a control that already
            // belongs to another panel makes Children.Add throw, so each field must appear in
            // exactly one CreatePanel call.
            foreach (var child in children)
            {
                // Order of addition is display order and also the default Tab order, so reordering
                // arguments changes both the layout and the keyboard navigation.
                panel.Children.Add(child);
            }
            // An empty argument list returns an empty panel rather than null, so callers can
            // assign the result to Content without checking.
            return panel;
        }
    }
}
