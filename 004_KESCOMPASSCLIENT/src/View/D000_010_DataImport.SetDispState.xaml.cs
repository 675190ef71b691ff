/*
 * Configures the data import window from the selected import template and from the estimate lists.
 * Selection handlers on detailedStudy and mojininshiki preset their run/skip radio pairs from the
 * selected row's TOROKU_KAISHA_NO. setVirsionCombo and setDispState both read HANYO_MEISHO_KBN
 * from dataType.SelectedItem, so they need a selected UdtHanyoNameRet there. Together they decide
 * which versions exist and whether the version combo can be used. setDispState combines that value
 * with the shared gaibuBuzaiCdMstExist and compassFlg fields and the application's SystemType and
 * OptionCode. initDataAsync only awaits getHanyoNameList, and the master version combo method
 * fills nothing and reports success.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Collections;
using K_ESCOMPASS_CLIENT.Resource;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D000_010_DataImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_010_DataImport : KXamRibbonWindow
    {
        /// <summary>
        /// 専門工事明細見積情報が選択されている場合、実行が 専門工事会社見積情報が選択されている場合は実行が選択されます。
        /// 専門工事明細見積情報と専門工事会社見積情報がない場合は非実行選択されます
        /// </summary>
        private void detailedStudy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty list always forces skip. When the list has items but nothing is selected,
            // neither radio button is touched, so the previous run/skip choice stays.
            if (detailedStudy.HasItems == true)
            {
                // The null check keeps TOROKU_KAISHA_NO from being read off a missing row, and it
                // is why a non-empty list with no selection leaves action2 and notAction2
                // untouched.
                if (detailedStudy.SelectedItem != null)
                {
                    // The direct cast assumes every item in detailedStudy is a
                    // UdtMeisaiGakushuKaishaRet. An item of any other type would throw
                    // InvalidCastException here.
                    UdtMeisaiGakushuKaishaRet udtDetailedRet =
                        (UdtMeisaiGakushuKaishaRet)detailedStudy.SelectedItem;
                    // A company with a registration number is preselected to run, and a row
                    // without one to skip. The check is on the selected row only, not on the list
                    // as a whole.
                    if (udtDetailedRet.TOROKU_KAISHA_NO != null)
                    {
                        // This runs on every selection change, so picking another row overrides
                        // any run/skip choice the user made by hand for the previous row.
                        action2.IsChecked = true;
                    }
                    else
                    {
                        notAction2.IsChecked = true;
                    }
                }
            }
            else
            {
                // notAction2 is checked even if run was chosen before, so an emptied list never
                // leaves a run selection behind.
                notAction2.IsChecked = true;
            }
        }
        /// <summary>
        /// モジュールセットの見積情報が選択されている場合は実行選択されます
        /// モジュールセットの見積情報がない場合は非実行選択されます
        /// </summary>
        private void mojininshiki_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This follows the same rules as detailedStudy_SelectionChanged, but drives
            // action3/notAction3. An empty list forces skip, and a null selection in a non-empty
            // list leaves the radio buttons as they were.
            if (mojininshiki.HasItems == true)
            {
                if (mojininshiki.SelectedItem != null)
                {
                    // The same cast rule applies: every item in mojininshiki must be a
                    // UdtMeisaiGakushuKaishaRet.
                    UdtMeisaiGakushuKaishaRet udtMojinRet =
                         (UdtMeisaiGakushuKaishaRet)mojininshiki.SelectedItem;
                    // A null TOROKU_KAISHA_NO means the selected row has no registered company, so
                    // skip is preselected.
                    if (udtMojinRet.TOROKU_KAISHA_NO != null)
                    {
                        // As with action2, a new selection replaces any manual choice made on
                        // action3 and notAction3.
                        action3.IsChecked = true;
                    }
                    else
                    {
                        notAction3.IsChecked = true;
                    }
                }
            }
            else
            {
                // An emptied mojininshiki list resets the pair to skip, whatever was chosen
                // before.
                notAction3.IsChecked = true;
            }
        }

        /// <summary>
        /// データ取込画面を初期化します。
        /// </summary>
        /// <returns>初期化が成功したか示すValue</returns>
        private async Task<bool> initDataAsync()
        {
            // Initialization succeeds or fails exactly as getHanyoNameList does. Its boolean is
            // passed through unchanged.
            return await this.getHanyoNameList();
        }

        /// <summary>
        /// バージョンコンボボックスのアイテムを積み込む
        /// </summary>
        private void setVirsionCombo()
        {
            //バージョンコンボ初期化
            version.Items.Clear();
            // Template 0 offers two versions (1 and 2), templates 1 and 205 offer version 1 only,
            // and every other template gets one "no version" entry with value 0. VALUE is always
            // decimal, so version.SelectedValue compares against decimal values such as
            // decimal.Zero.
            switch (((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN)
            {
                case 0:
                    // The items are anonymous objects whose only members are NAME and VALUE. Any
                    // member path or binding that reads them has to use exactly those property
                    // names.
                    version.Items.Add(new
                    {
                        NAME = Display.TXT_VERSION1_CII,
                        VALUE = 1m,
                    });
                    version.Items.Add(new
                    {
                        NAME = Display.TXT_VERSION2_DAT,
                        VALUE = 2m,
                    });
                    break;
                // Templates 1 and 205 get a single entry, and setDispState then disables the
                // version combo for them, so version 1 is fixed for these templates.
                case 1:
                case 205:
                    version.Items.Add(new
                    {
                        NAME = Display.TXT_VERSION1,
                        VALUE = 1m,
                    });
                    break;
                // Every value not listed falls here, including 2 to 11 and the 200-series values
                // other than 205. version.SelectedValue is then decimal zero.
                default:
                    version.Items.Add(new
                    {
                        NAME = Display.TXT_VERSION_NOTHING,
                        VALUE = 0m,
                    });
                    break;
            }
            // The first entry is always selected, so template 0 defaults to version 1 and unknown
            // templates default to 0.
            version.SelectedIndex = 0;
        }

        /// <summary>
        /// Each handled case writes the same set of controls: the enabled flags, the visibility of
        /// the estimate, unit-price, header, comment and subtotal boxes, and the subtotal box's
        /// grid row. So moving between handled templates fully replaces the previous layout. When
        /// SystemType is not 1, takeInPlaceHeader2, ourPriority, subConPriority,
        /// takeInPlaceHeaderCINET and honTaniHenkan are never written here, and they keep the
        /// values they already had.
        /// </summary>
        private void setDispState()
        {
            // HANYO_MEISHO_KBN picks the panel layout. Templates 6, 9, 10 and 202, and any
            // unlisted value, change nothing, so the layout of the previously shown template
            // stays.
            switch (((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN)
            {
                case 6:
                case 9:
                case 10:
                case 202:
                    // Nothing is reset on this path. For example, choosing template 4 and then
                    // template 6 keeps the unit-price selectors and tekiyoLineCheck visible.
                    break;
                case 0:
                    // Only template 0 enables the version combo, matching the two versions
                    // setVirsionCombo gives it.
                    this.version.IsEnabled = true;
                    // The master version, run and skip controls are usable only when the
                    // external-part master file was found at start-up.
                    this.outCompMstVersion.IsEnabled = this.gaibuBuzaiCdMstExist;
                    // action and notAction follow gaibuBuzaiCdMstExist in every handled template,
                    // so the run/skip choice for the master stays locked whenever that file is
                    // absent.
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = true;
                    this.nameUpper.IsEnabled = true;
                    // The original-estimate and unit-price boxes are set in CP/ES pairs with
                    // opposite visibility. Only template 4 swaps them and only template 201
                    // collapses all four.
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    // compassFlg picks which header is shown and which of the two subtotal options
                    // is shown. For template 0 exactly one of notImpSubTotal and notImportSubTotal
                    // is visible.
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    // The Nes header is collapsed here and in every case except template 201,
                    // which is the only one that can show it.
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    // meishoKikakuLower is Hidden in every handled case except the Lanlarix branch
                    // of template 4. Hidden keeps its layout space, unlike Collapsed.
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    // Example: with compassFlg true, takeInPlaceHeaderKen and notImpSubTotal show
                    // and notImportSubTotal collapses. With it false, the header hides and
                    // notImportSubTotal shows instead.
                    notImpSubTotal.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    notImportSubTotal.Visibility = compassFlg
                        ? Visibility.Collapsed : Visibility.Visible;
                    // The subtotal box moves to row 3 only for template 0; every other branch uses
                    // row 5.
                    Grid.SetRow(subTotalViewBox, 3);

                    // SystemType is compared with the literal 1 here and in each branch below.
                    // Template 0 shows the CINET header and unit conversion and hides the priority
                    // options; the other templates do the reverse.
                    if (((App)Application.Current).SystemType == 1)
                    {
                        // This overrides the Visible set on motoTeiBoxES a few lines above. No
                        // other template collapses it, so the ES original-estimate box stays
                        // visible for them under SystemType 1.
                        motoTeiBoxES.Visibility = Visibility.Collapsed;
                        takeInPlaceHeader2.Visibility = Visibility.Collapsed;
                        ourPriority.Visibility = Visibility.Collapsed;
                        subConPriority.Visibility = Visibility.Collapsed;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Visible;
                        // honTaniHenkan is made visible only here, for template 0 under SystemType
                        // 1. Every other handled template collapses it under the same SystemType.
                        honTaniHenkan.Visibility = Visibility.Visible;
                    }
                    break;
                case 1:
                case 205:
                    // For templates 1 and 205 the master version combo is always disabled, while
                    // action and notAction still follow gaibuBuzaiCdMstExist. The run/skip choice
                    // can therefore be usable while the version cannot.
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = false;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = true;
                    this.nameUpper.IsEnabled = true;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    // Both subtotal options are collapsed for every template except 0, whatever
                    // compassFlg holds.
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    // Row 5 puts back the position that template 0 moves the box away from.
                    // Without it, switching from template 0 would leave the box in row 3.
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        // Example: under SystemType 1, going from template 0 to template 1 turns
                        // takeInPlaceHeaderCINET and honTaniHenkan off and brings back
                        // takeInPlaceHeader2 and both priority options.
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                // Template 2 writes the same value to every control as templates 1 and 205.
                case 2:
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = false;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = true;
                    this.nameUpper.IsEnabled = true;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 3:
                case 7:
                case 8:
                case 203:
                case 204:
                    // These templates differ from template 2 only in disabling bui and nameUpper.
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = false;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    // Templates 3, 7, 8, 203, 204, 4, 5 and 201 show bui and nameUpper but disable
                    // them.
                    this.bui.IsEnabled = false;
                    this.nameUpper.IsEnabled = false;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 4:
                    this.version.IsEnabled = false;
                    // outCompMstVersion follows gaibuBuzaiCdMstExist for templates 0, 4, 5 and
                    // 201. Templates 1, 2, 3, 7, 8, 11, 203, 204 and 205 always disable it.
                    this.outCompMstVersion.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = false;
                    this.nameUpper.IsEnabled = false;
                    // Template 4 is the only one that shows the unit-price selectors in place of
                    // the original-estimate boxes. It also shows the summary-line check box.
                    motoTeiBoxCP.Visibility = Visibility.Collapsed;
                    tankaSelectBoxCP.Visibility = Visibility.Visible;
                    motoTeiBoxES.Visibility = Visibility.Collapsed;
                    tankaSelectBoxES.Visibility = Visibility.Visible;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    // tekiyoLineCheck is made visible only for template 4. Every other handled
                    // case collapses it.
                    tekiyoLineCheck.Visibility = Visibility.Visible;
                    // Lanlarix alone shows the detail quantity box and the lower name/spec field.
                    // It hides bui and nameUpper with Hidden, so their layout space is kept.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Lanlarix)
                    {
                        meisaiSuryoViewBox.Visibility = Visibility.Visible;
                        bui.Visibility = Visibility.Hidden;
                        nameUpper.Visibility = Visibility.Hidden;
                        meishoKikakuLower.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // Outside Lanlarix only the quantity box is written. bui, nameUpper and
                        // meishoKikakuLower keep whatever visibility the previously shown template
                        // left, such as Hidden from an earlier Lanlarix pass.
                        meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    }
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 5:
                    // Template 5 matches template 4 except that it keeps the original-estimate
                    // boxes, hides tekiyoLineCheck and the quantity box, and sets bui, nameUpper
                    // and meishoKikakuLower whatever OptionCode holds.
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = false;
                    this.nameUpper.IsEnabled = false;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 201:
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = false;
                    this.nameUpper.IsEnabled = false;
                    // Template 201 collapses every original-estimate and unit-price box. It shows
                    // the Nes header and the second comment choice only when compassFlg is set.
                    motoTeiBoxCP.Visibility = Visibility.Collapsed;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Collapsed;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    // Template 201 is the only case that collapses takeInPlaceHeaderKen regardless
                    // of compassFlg. With compassFlg false, neither header is shown.
                    takeInPlaceHeaderKen.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    comment2Select.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 11:
                    this.version.IsEnabled = false;
                    // Apart from the priority options handled below, template 11 has the same
                    // settings as template 1, including a disabled master version combo.
                    this.outCompMstVersion.IsEnabled = false;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = true;
                    this.nameUpper.IsEnabled = true;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        // Template 11 differs from template 1 only here: the header stays visible
                        // but both priority options are collapsed.
                        ourPriority.Visibility = Visibility.Collapsed;
                        subConPriority.Visibility = Visibility.Collapsed;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                default:
                    break;
            }

            // This runs for every template, including those that change nothing above. So the new
            // estimate number fields appear whenever the option is ShisanniMitsumori.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ShisanniMitsumori)
            {
                // Nothing in this method hides these fields again for any template or option, so
                // once shown they stay visible across later template changes.
                this.newBukenviewbox.Visibility = Visibility.Visible;
                // The label text is replaced by the Display.TXT_MITSUMORICODE_TXT resource only
                // under this option. Otherwise the label keeps its existing content.
                this.newBukenLabel.Content = Display.TXT_MITSUMORICODE_TXT;
                this.bukenCodeViewbox.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 外部部材CDマスターの選択Comboの内容を更新する
        /// </summary>
        /// <returns>TRUE：正常終了、FALSE：失敗</returns>
        private async Task<bool> setOutCompMstVersionComboAsync()
        {
            // The master version combo is no longer filled, because the master location is fixed.
            // This always returns true.
            return await Task.Run(() =>
            {
                //如何なる条件であっても固定としてbase\部材フォルダに強制で固定されるので、「外部部材CDマスタ」にitemを積む処理を辞める。
                return true;
            });
        }
    }
}
