using System.Net.Http;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.View;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : IG_CLIENT_CUSTOM.KXamRibbonWindow, IComponentConnector
    {
        /// <summary>
        /// The XAML loader calls this once per named or event-bearing element, and each connection
        /// id must match the id the markup gives that element. Reordering or inserting elements in
        /// the markup without changing these cases would wire fields and handlers to the wrong
        /// controls, or fail on the cast.
        /// </summary>
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                // Id 1 is the window itself, so the target is cast to this class and the
                // window-level Loaded and Closed handlers are attached here.
                case 1:
                    ((G010_000_MitsuMorishoInsatsu)target).Loaded += G010_010_Loaded;
                    ((G010_000_MitsuMorishoInsatsu)target).Closed += Window_Closed;
                    return;
                case 2:
                    syosiki = (KButton)target;
                    syosiki.Click += syosiki_Click;
                    return;
                case 3:
                    preview = (KButton)target;
                    preview.Click += preview_Click;
                    return;
                case 4:
                    excel = (KButton)target;
                    excel.Click += excel_Click;
                    return;
                case 5:
                    pdf = (KButton)target;
                    pdf.Click += pdf_Click;
                    return;
                case 6:
                    print = (KButton)target;
                    print.Click += print_Click;
                    return;
                case 7:
                    cancel = (KButton)target;
                    cancel.Click += cancel_Click;
                    return;
                case 8:
                    syosikiSentakuLbl = (KLabel)target;
                    return;
                case 9:
                    syosikiSentaku = (KComboBox)target;
                    return;
                case 10:
                    mitsumoriShoshikiG = (KBorder)target;
                    return;
                case 11:
                    mitsumoriShoshikiLbl = (KLabel)target;
                    return;
                case 12:
                    mitsumoriShoshiki = (KComboBox)target;
                    return;
                case 13:
                    motoTeiKbnG = (KBorder)target;
                    return;
                case 14:
                    kobetsuHaniG = (KGroupBox)target;
                    return;
                case 15:
                    // Both Checked and Unchecked are wired on each range radio button. Switching
                    // the selection in the group raises the handler twice: once for the button
                    // that clears and once for the one that sets. The handler must give the same
                    // result whichever event it sees last.
                    kobetsuHaniAll = (KRadioButton)target;
                    kobetsuHaniAll.Checked += kobetsuHani_CheckChanged;
                    kobetsuHaniAll.Unchecked += kobetsuHani_CheckChanged;
                    return;
                case 16:
                    kobetsuHaniSitei = (KRadioButton)target;
                    kobetsuHaniSitei.Checked += kobetsuHani_CheckChanged;
                    kobetsuHaniSitei.Unchecked += kobetsuHani_CheckChanged;
                    return;
                case 17:
                    // The page-range button shares the handler with the two buttons above, so one
                    // handler has to cover all three range modes.
                    pageHaniSitei = (KRadioButton)target;
                    pageHaniSitei.Checked += kobetsuHani_CheckChanged;
                    pageHaniSitei.Unchecked += kobetsuHani_CheckChanged;
                    return;
                case 18:
                    hjyOnly = (KGrid)target;
                    return;
                case 19:
                    oUchiwake2 = (KCheckBox)target;
                    return;
                case 20:
                    uchiwake2 = (KCheckBox)target;
                    return;
                case 21:
                    meisai2 = (KCheckBox)target;
                    return;
                case 22:
                    bessiMeisai2 = (KCheckBox)target;
                    return;
                case 23:
                    kagamiPrt = (KCheckBox)target;
                    return;
                case 24:
                    meisai = (KCheckBox)target;
                    return;
                case 25:
                    yokoPrt = (KCheckBox)target;
                    return;
                case 26:
                    bessiMeisai = (KCheckBox)target;
                    return;
                case 27:
                    oUchiwake = (KCheckBox)target;
                    return;
                case 28:
                    nijisanjiMeisai = (KCheckBox)target;
                    return;
                case 29:
                    uchiwake = (KCheckBox)target;
                    return;
                case 30:
                    uchiwakePrtHani = (KGroupBox)target;
                    return;
                case 31:
                    uchiwakePrtAll = (KRadioButton)target;
                    // As with the range buttons, the handler runs for both the button being
                    // cleared and the one being set.
                    uchiwakePrtAll.Checked += uchiwakePrt_CheckChanged;
                    uchiwakePrtAll.Unchecked += uchiwakePrt_CheckChanged;
                    return;
                case 32:
                    uchiwakePrtShitei = (KRadioButton)target;
                    // Here Unchecked is attached before Checked. That makes no difference, because
                    // they are separate events; the order the runtime raises them is what counts.
                    uchiwakePrtShitei.Unchecked += uchiwakePrt_CheckChanged;
                    uchiwakePrtShitei.Checked += uchiwakePrt_CheckChanged;
                    return;
                case 33:
                    uchiwakePrtKaisoShitei = (KRadioButton)target;
                    uchiwakePrtKaisoShitei.Unchecked += uchiwakePrt_CheckChanged;
                    uchiwakePrtKaisoShitei.Checked += uchiwakePrt_CheckChanged;
                    return;
                case 34:
                    uchiwakeSelect = (KButton)target;
                    // The plain select button and the hierarchy select button share one handler.
                    // Telling them apart has to rely on the sender or on which radio button is
                    // checked.
                    uchiwakeSelect.Click += uchiwakeSelect_Click;
                    return;
                case 35:
                    uchiwakeKaisoSelect = (KButton)target;
                    uchiwakeKaisoSelect.Click += uchiwakeSelect_Click;
                    return;
                case 36:
                    prtPageSetG = (KGroupBox)target;
                    return;
                case 37:
                    yokoSPageLbl = (KLabel)target;
                    return;
                case 38:
                    yokoEPageLbl = (KLabel)target;
                    return;
                case 39:
                    yokoSPage = (KTextBox)target;
                    return;
                case 40:
                    yokoEPage = (KTextBox)target;
                    return;
                case 41:
                    pageseteiG = (KGroupBox)target;
                    return;
                case 42:
                    yokoPageTrue = (KRadioButton)target;
                    // Both events are wired, so the page-setting handler runs twice on every
                    // switch between these two buttons.
                    yokoPageTrue.Checked += yokoPage_CheckChanged;
                    yokoPageTrue.Unchecked += yokoPage_CheckChanged;
                    return;
                case 43:
                    yokoPageChange = (KRadioButton)target;
                    yokoPageChange.Checked += yokoPage_CheckChanged;
                    yokoPageChange.Unchecked += yokoPage_CheckChanged;
                    return;
                case 44:
                    yokoPageChangeLbl = (KLabel)target;
                    return;
                case 45:
                    pageChangeTxt = (KTextBox)target;
                    return;
                case 46:
                    pageHenkouLbl = (KLabel)target;
                    return;
                case 47:
                    pageInjiSeteiG = (KGroupBox)target;
                    return;
                case 48:
                    // Only Checked is wired for the numbering buttons, so the handler runs once
                    // per switch, for the newly chosen button only.
                    yokoPageTobiban = (KRadioButton)target;
                    yokoPageTobiban.Checked += yokoPageTsuTobi_Checked;
                    return;
                case 49:
                    yokoPageTsuban = (KRadioButton)target;
                    yokoPageTsuban.Checked += yokoPageTsuTobi_Checked;
                    return;
                case 50:
                    shanaiKanriChohyoG = (KGroupBox)target;
                    return;
                case 51:
                    selectPrintItemRow = (RowDefinition)target;
                    return;
                case 52:
                    shanaiKanriChohyoS = (GC_CLIENT_CUSTOM.KSpreadGrid)target;
                    // Checking or unchecking a cell and changing the row collection each reach
                    // their own handler. Rows added or removed in code also raise the
                    // row-collection handler.
                    shanaiKanriChohyoS.CheckBoxCellChecked += shanaiKanriChohyoS_CheckBoxCellChecked;
                    shanaiKanriChohyoS.CheckBoxCellUnchecked += shanaiKanriChohyoS_CheckBoxCellUnChecked;
                    shanaiKanriChohyoS.RowCollectionChanged += shanaiKanriChohyoS_RowCollectionChanged;
                    return;
                case 53:
                    heiki_col = (Column)target;
                    return;
                case 54:
                    mototei_col = (Column)target;
                    return;
                case 55:
                    title_col = (Column)target;
                    return;
                case 56:
                    toUpper = (KButton)target;
                    toUpper.Click += toUpper_Click;
                    return;
                case 57:
                    toLower = (KButton)target;
                    toLower.Click += toLower_Click;
                    return;
                case 58:
                    selectPrintItem = (KButton)target;
                    selectPrintItem.Click += selectPrintItem_Click;
                    return;
                case 59:
                    titleSetG = (KGroupBox)target;
                    return;
                case 60:
                    besshiMeisaiLbl = (KLabel)target;
                    return;
                case 61:
                    besshiMeisaiTxt = (KTextBox)target;
                    return;
                case 62:
                    mDojoNameG = (KGroupBox)target;
                    return;
                case 63:
                    mDojoNameLbl = (KLabel)target;
                    return;
                case 64:
                    mDojoTekiyoLbl = (KLabel)target;
                    return;
                case 65:
                    mDojoBuiLbl = (KLabel)target;
                    return;
                case 66:
                    mDojoTaniLbl = (KLabel)target;
                    return;
                case 67:
                    mDojoName = (KComboBox)target;
                    return;
                case 68:
                    mDojoTekiyo = (KComboBox)target;
                    return;
                case 69:
                    mDojoBui = (KComboBox)target;
                    return;
                case 70:
                    mDojoTani = (KComboBox)target;
                    return;
                case 71:
                    hyojiSelectG = (KGroupBox)target;
                    return;
                case 72:
                    kagamiTitleLbl = (KLabel)target;
                    return;
                case 73:
                    kagamiTitle = (KTextBox)target;
                    return;
                case 74:
                    kagamiTypeLbl = (KLabel)target;
                    return;
                case 75:
                    kagamiType = (KComboBox)target;
                    return;
                case 76:
                    hyoshiSelectLbl = (KLabel)target;
                    return;
                case 77:
                    hyoshiSelect = (KComboBox)target;
                    hyoshiSelect.SelectionChanged += hyoshiSelect_SelectionChanged;
                    return;
                case 78:
                    hyoshiSelectPageLbl = (KLabel)target;
                    return;
                case 79:
                    hyoshiSelectPage = (KTextBox)target;
                    return;
                case 80:
                    kagamiFontLbl = (KLabel)target;
                    return;
                case 81:
                    kagamiFont = (KComboBox)target;
                    return;
                case 82:
                    YokoFontLbl = (KLabel)target;
                    return;
                case 83:
                    YokoFont = (KComboBox)target;
                    return;
                case 84:
                    kobetsuHani = (KBorder)target;
                    return;
                case 85:
                    KobetsuHaniGrid = (KGrid)target;
                    return;
                case 86:
                    injiSiteiG = (KGroupBox)target;
                    return;
                case 87:
                    InjiGrid = (KGrid)target;
                    return;
                case 88:
                    suryoPrt = (KLabel)target;
                    return;
                case 89:
                    taniPrt = (KLabel)target;
                    return;
                case 90:
                    tankaPrt = (KLabel)target;
                    return;
                case 91:
                    kingakuPrt = (KLabel)target;
                    return;
                case 92:
                    bikoPrt = (KLabel)target;
                    return;
                case 93:
                    suryoPrtOn = (KRadioButton)target;
                    return;
                case 94:
                    suryoPrtOff = (KRadioButton)target;
                    return;
                case 95:
                    taniPrtOn = (KRadioButton)target;
                    return;
                case 96:
                    taniPrtOff = (KRadioButton)target;
                    return;
                case 97:
                    tankaPrtOn = (KRadioButton)target;
                    return;
                case 98:
                    tankaPrtOff = (KRadioButton)target;
                    return;
                case 99:
                    kingakuPrtOn = (KRadioButton)target;
                    return;
                case 100:
                    kingakuPrtOff = (KRadioButton)target;
                    return;
                case 101:
                    bikoPrtOn = (KRadioButton)target;
                    return;
                case 102:
                    bikoPrtOff = (KRadioButton)target;
                    return;
                case 103:
                    AmikakeCommentinji = (KGrid)target;
                    return;
                case 104:
                    AmiLbl = (KLabel)target;
                    return;
                case 105:
                    ComLbl = (KLabel)target;
                    return;
                case 106:
                    ComPrtOn = (KRadioButton)target;
                    return;
                case 107:
                    ComPrtOff = (KRadioButton)target;
                    return;
                case 108:
                    AmiCheckFusen = (KCheckBox)target;
                    return;
                case 109:
                    AmiCheckCom = (KCheckBox)target;
                    return;
                case 110:
                    sheetbunkatsu = (KGroupBox)target;
                    return;
                case 111:
                    // Only Checked is wired for the split buttons, so the handler never sees the
                    // button being cleared.
                    bunkatsu_OFF = (KRadioButton)target;
                    bunkatsu_OFF.Checked += bunkatsu_Checked;
                    return;
                case 112:
                    bunkatsu_ON = (KRadioButton)target;
                    bunkatsu_ON.Checked += bunkatsu_Checked;
                    return;
                case 113:
                    haijo_grid = (KGrid)target;
                    return;
                case 114:
                    haijoLbl = (KLabel)target;
                    return;
                case 115:
                    // The exclusion, note-position, priroza and on/off print buttons have no
                    // handlers. Their state is only read when needed.
                    haijo_ON = (KRadioButton)target;
                    return;
                case 116:
                    haijo_OFF = (KRadioButton)target;
                    return;
                case 117:
                    shanaiKanriChohyoTateBikoG = (KGroupBox)target;
                    return;
                case 118:
                    shanaiKanriTateBikoPrtJodan = (KRadioButton)target;
                    return;
                case 119:
                    shanaiKanriTateBikoPrtGedan = (KRadioButton)target;
                    return;
                case 120:
                    shanaiKanriTateBikoPrtJogedan = (KRadioButton)target;
                    return;
                case 121:
                    insatsuSetei_priroza = (KGroupBox)target;
                    return;
                case 122:
                    kagamiSentaku_priroza = (KLabel)target;
                    return;
                case 123:
                    shohizei_priroza = (KLabel)target;
                    return;
                case 124:
                    shachoMeiInji_priroza = (KLabel)target;
                    return;
                case 125:
                    mitsumoriOn_priroza = (KRadioButton)target;
                    return;
                case 126:
                    uchiwakOn_priroza = (KRadioButton)target;
                    return;
                case 127:
                    shohizeiOn_priroza = (KRadioButton)target;
                    return;
                case 128:
                    shohizeiOff_priroza = (KRadioButton)target;
                    return;
                case 129:
                    shachoMeiOn_priroza = (KRadioButton)target;
                    return;
                case 130:
                    ShachoMeiOff_priroza = (KRadioButton)target;
                    return;
                case 131:
                    yokoPrtSetG = (KGroupBox)target;
                    return;
                case 132:
                    yokoPrtSetLbl = (KLabel)target;
                    return;
                case 133:
                    yokoPrtAll = (KRadioButton)target;
                    yokoPrtAll.Checked += yokoPrt_CheckChanged;
                    yokoPrtAll.Unchecked += yokoPrt_CheckChanged;
                    return;
                case 134:
                    yokoPrtShitei = (KRadioButton)target;
                    yokoPrtShitei.Checked += yokoPrt_CheckChanged;
                    yokoPrtShitei.Unchecked += yokoPrt_CheckChanged;
                    return;
                case 135:
                    yokoPagePrt = (KListBox)target;
                    return;
                case 136:
                    Grid_daiichikaisoKojiName = (KGrid)target;
                    return;
                case 137:
                    GB_daiichikaisoKojiName = (KGroupBox)target;
                    return;
                case 138:
                    daiichikaisoKojiName = (KTextBox)target;
                    return;
                case 139:
                    BTN_DAIICHI_KAISOU_PJ = (KButton)target;
                    BTN_DAIICHI_KAISOU_PJ.Click += BTN_DAIICHI_KAISOU_PJ_Click;
                    return;
                case 140:
                    BTN_DAIICHI_KAISOU_KOUJIMAIESHI1 = (KButton)target;
                    BTN_DAIICHI_KAISOU_KOUJIMAIESHI1.Click += BTN_DAIICHI_KAISOU_KOUJIMAIESHI1_Click;
                    return;
                case 141:
                    BTN_DAIICHI_KAISOU_KOUJIMAIESHI2 = (KButton)target;
                    BTN_DAIICHI_KAISOU_KOUJIMAIESHI2.Click += BTN_DAIICHI_KAISOU_KOUJIMAIESHI2_Click;
                    return;
                case 142:
                    BTN_DAIICHI_KAISOU_CLEAR = (KButton)target;
                    BTN_DAIICHI_KAISOU_CLEAR.Click += BTN_DAIICHI_KAISOU_CLEAR_Click;
                    return;
                default:
                    // Any id not handled above marks the content as loaded. An unexpected id
                    // therefore does not throw; it only sets the flag.
                    _contentLoaded = true;
                    return;
            }
        }

        /// <summary>
        /// The stored format number is compared with the combo box position, so the combo items
        /// must be listed in format-number order starting at 0. While nothing is selected,
        /// SelectedIndex is -1 and no record with a non-negative number matches.
        /// </summary>
        private bool IsSelectedShoshiki(UdtMstPrintSetei x)
        {
            return x.SHOSHIKI_NO == syosikiSentaku.SelectedIndex;
        }

        /// <summary>
        /// This gives the same result as IsSelectedShoshiki, so both depend on the same ordering
        /// rule.
        /// </summary>
        private bool IsSelectedShoshikiSetei(UdtMstPrintSetei x)
        {
            return x.SHOSHIKI_NO == syosikiSentaku.SelectedIndex;
        }

        /// <summary>
        /// This reads ioProjectBukenInf each time it is called, so the project info must be
        /// assigned before any branch list is filtered with it. If it is null, the call throws.
        /// </summary>
        private bool IsBukenShiten(UdtReadShitenListRet x)
        {
            return x.SHITEN_CD == ioProjectBukenInf.SHITEN_CD;
        }

        /// <summary>
        /// This returns the name as stored and may be null. Callers that show it must allow for
        /// that.
        /// </summary>
        private static string GetShitenName(UdtReadShitenListRet x)
        {
            return x.SHITEN_NM;
        }

        /// <summary>
        /// This is the same test as IsBukenShiten. It is used when the branch is looked up for its
        /// name.
        /// </summary>
        private bool IsBukenShitenForName(UdtReadShitenListRet x)
        {
            return x.SHITEN_CD == ioProjectBukenInf.SHITEN_CD;
        }

        private static string GetShitenNameForBuken(UdtReadShitenListRet x)
        {
            return x.SHITEN_NM;
        }

        /// <summary>
        /// This uses the current tempDirectory and chukanFileInfo fields, so both must be set up
        /// before this runs. The third argument is always null.
        /// </summary>
        private void CreateUploadPdf()
        {
            create_upload_PDF(tempDirectory, chukanFileInfo, null);
        }

        /// <summary>
        /// A record counts as updated only when UPDATE_CD is non-null. An empty string still
        /// passes.
        /// </summary>
        private static bool HasUpdateCd(UdtMstPrintSetei x)
        {
            return x.UPDATE_CD != null;
        }

        /// <summary>
        /// This separates records that carry a cover font from ones that never set it. A zero value
        /// still counts as having a font.
        /// </summary>
        private static bool HasKagamiFontKbn(UdtMstPrintSetei x)
        {
            return x.KAGAMI_FONT_KBN.HasValue;
        }

        /// <summary>
        /// The Excel output number follows the same position rule as the format number: the combo
        /// order must match EXCEL_TEIKYO_NO, starting at 0, and -1 (no selection) matches nothing.
        /// </summary>
        private bool IsSelectedExcelTeikyo(UdtExcelTeikyo x)
        {
            return x.EXCEL_TEIKYO_NO == syosikiSentaku.SelectedIndex;
        }

        /// <summary>
        /// The flag is compared with true, so a null flag counts as not selected if the field is
        /// nullable.
        /// </summary>
        private static bool IsYokoSelected(VmMitsumoriYokoInf x)
        {
            return x.selectflg == true;
        }

        /// <summary>
        /// Only the project number, page number, title and title-print flag are copied. Every other
        /// member of the new record keeps its default value.
        /// </summary>
        private static UdtMstYoko ToMstYoko(VmMitsumoriYokoInf x)
        {
            return new UdtMstYoko()
            {
                BUKEN_NO = x.bukkenNo,
                PAGE_NO = x.pageNo,
                YOKOSHO_TITLE = x.title,
                YOKOSHO_TITLE_PRT_FLG = x.printflg
            };
        }

        /// <summary>
        /// This reads mstPrintSetei on each call, so the print settings must be loaded first. If
        /// both kinds are nullable, a null on both sides counts as equal under C# lifted equality,
        /// so amounts without a kind match settings without a kind.
        /// </summary>
        private bool IsSameMotoTeiKbn(UdtKagamiKingakuRet kingaku)
        {
            return kingaku.MOTO_TEI_KBN == mstPrintSetei.MOTO_TEI_KBN;
        }

        /// <summary>
        /// This is the same comparison as IsSameMotoTeiKbn, used when picking the amount rows.
        /// </summary>
        private bool IsSameMotoTeiKbnForKingaku(UdtKagamiKingakuRet kingaku)
        {
            return kingaku.MOTO_TEI_KBN == mstPrintSetei.MOTO_TEI_KBN;
        }

        /// <summary>
        /// This is the same comparison again, used for the total. All three must stay in step if
        /// the matching rule changes.
        /// </summary>
        private bool IsSameMotoTeiKbnForTotal(UdtKagamiKingakuRet kingaku)
        {
            return kingaku.MOTO_TEI_KBN == mstPrintSetei.MOTO_TEI_KBN;
        }

        /// <summary>
        /// The kind can be null. Code that groups or compares on it must treat null as a value of
        /// its own.
        /// </summary>
        private static int? GetDetailMotoTeiKbn(UdtMstPrintSeteiDetail detail)
        {
            return detail.MOTO_TEI_KBN;
        }

        /// <summary>
        /// The in-house row's kind may also be null. Comparing it with a detail's kind through int?
        /// equality treats two nulls as equal.
        /// </summary>
        private static int? GetShanaiMotoTeiKbn(VmMitsumoriShanaiInf shanai)
        {
            return shanai.mototeiKbn;
        }
    }
}
