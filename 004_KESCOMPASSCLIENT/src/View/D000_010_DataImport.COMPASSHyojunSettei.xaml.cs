/*
 * Moves the data-import options between the application's user settings
 * (Properties.Settings.Default) and this window's radio buttons, check boxes and combo boxes.
 * LoadCOMPASSHyojunSettei fills the controls from the COMPASS standard settings.
 * SaveCOMPASSHyojunSettei reads the same controls back and persists them with Save().
 * LoadBCSKeishikiSettei fills several of those same controls from a separate BCS_ group of
 * settings, so the controls show whichever load ran last. Combo selections are restored by
 * comparing a stored number with each item's TOROKU_KAISHA_NO or HANYO_MEISHO_KBN, so they can
 * only be restored once the combos' ItemsSource is set.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Security.Policy;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D000_010_DataImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_010_DataImport : KXamRibbonWindow
    {
        #region 部材をCOMPASS標準に取込ボタンクリック時の処理
        /// <summary>
        /// COMPASS標準設定を読込む
        /// </summary>
        private void LoadCOMPASSHyojunSettei()
        {
            // A true setting checks action and otherwise checks notAction. SaveCOMPASSHyojunSettei
            // reads back only action.IsChecked, so this pair round-trips through a single bool.
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_IS_TANKA_HENKO)
            {
                action.IsChecked = true;
            }
            else
            {
                notAction.IsChecked = true;
            }

            // The stored index is applied only while it is below the item count. With 3 items, a
            // stored 3 fails the test and the current selection stays. A stored -1 passes (3 > -1)
            // and clears the selection. -1 is what SaveCOMPASSHyojunSettei writes when nothing was
            // selected.
            if (outCompMstVersion.Items.Count > K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_GAIBU_BUZAI)
            {
                outCompMstVersion.SelectedIndex = K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_GAIBU_BUZAI;
            }

            // notAction2 is checked as the default before the search. action2 is checked only when
            // the stored company number is found in the list, so a stored -1, or a number no
            // longer listed, leaves the option off.
            notAction2.IsChecked = true;

            // A negative stored number is the marker that SaveCOMPASSHyojunSettei writes for "no
            // selection", so the search is skipped for it.
            if (detailedStudy.Items.Count > 0 && K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_DETAILED_STUDY_NO >= 0)
            {
                // The cast assumes the combo was bound to a sequence of UdtMeisaiGakushuKaishaRet.
                // The first item whose number matches wins, and the loop stops there.
                var tempComboBoxItems = (IEnumerable<UdtMeisaiGakushuKaishaRet>)this.detailedStudy.ItemsSource;
                foreach (var item in tempComboBoxItems)
                {
                    // 最適化追加
                    if (item.TOROKU_KAISHA_NO == K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_DETAILED_STUDY_NO)
                    {
                        this.detailedStudy.SelectedItem = item;
                        this.action2.IsChecked = true;
                        break;
                    }
                }
            }
            // The character-recognition option follows the same pattern as the detailed-study
            // option above. notAction3 is the default, and action3 is checked only when the stored
            // number matches an item.
            notAction3.IsChecked = true;

            if (mojininshiki.Items.Count > 0 && K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOJININSHIKI_NO >= 0)
            {
                var tempComboBoxItems = (IEnumerable<UdtMeisaiGakushuKaishaRet>)this.mojininshiki.ItemsSource;
                foreach (var item in tempComboBoxItems)
                {
                    // 最適化追加
                    if (item.TOROKU_KAISHA_NO == K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOJININSHIKI_NO)
                    {
                        this.mojininshiki.SelectedItem = item;
                        this.action3.IsChecked = true;
                        break;
                    }
                }
            }


            // True selects ourPriority and false selects subConPriority. Save stores only
            // ourPriority.IsChecked.
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_IS_TOSHA)
            {
                ourPriority.IsChecked = true;
            }
            else
            {
                subConPriority.IsChecked = true;
            }

            // 最適化追加 オプション無でもブラネット呼出項目を初期化しないよう修正
            ClientConstant.OPT_CODE optCode = ((K_ESCOMPASS_CLIENT.App)Application.Current).OptionCode;

            // Under the BRANET option, the four MOTOTEI settings are overwritten with 0, 1, 2 and
            // 3 before the matching below. Each load therefore shows that fixed sequence, whatever
            // was saved last time. The overwrite is in memory only until SaveCOMPASSHyojunSettei
            // calls Save(). Any other option code keeps the stored values.
            switch (optCode)
            {
                case ClientConstant.OPT_CODE.BRANET:
                    // BRANET対応 COMPASS標準⇔BCS 取込詳細設定 モト丁1~4 初期化
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI1 = 0;
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI2 = 1;
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI3 = 2;
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI4 = 3;
                    break;
                default:
                    break;
            }

            // BRANET対応 取込詳細項目設定の読み込み
            if (motoTei1ES.ItemsSource != null)
            {
                // Each of the four MOTOTEI combos is matched on HANYO_MEISHO_KBN. There is no
                // count or negative check here, so a stored -1 simply matches nothing, and the
                // combo keeps whatever it already had selected.
                var tempComboBoxItems = (IEnumerable<UdtHanyoNameRet>)this.motoTei1ES.ItemsSource;
                foreach (var item in tempComboBoxItems)
                {
                    // 最適化追加
                    if (item.HANYO_MEISHO_KBN == K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI1)
                    {
                        this.motoTei1ES.SelectedItem = item;
                        break;
                    }
                }
            }
            // The second combo is matched against COMPASS_HYOJUN_MOTOTEI2, in the same way as the
            // first.
            if (motoTei2ES.ItemsSource != null)
            {
                    var tempComboBoxItems = (IEnumerable<UdtHanyoNameRet>)this.motoTei2ES.ItemsSource;
                    foreach (var item in tempComboBoxItems)
                    {
                        // 最適化追加
                        if (item.HANYO_MEISHO_KBN == K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI2)
                        {
                            this.motoTei2ES.SelectedItem = item;
                            break;
                        }
                    }
                }
            // The third combo uses COMPASS_HYOJUN_MOTOTEI3, which BRANET resets to 2.
            if (motoTei3ES.ItemsSource != null)
            {
                var tempComboBoxItems = (IEnumerable<UdtHanyoNameRet>)this.motoTei3ES.ItemsSource;
                foreach (var item in tempComboBoxItems)
                {
                    // 最適化追加
                    if (item.HANYO_MEISHO_KBN == K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI3)
                    {
                        this.motoTei3ES.SelectedItem = item;
                        break;
                    }
                }
            }
            // The fourth combo uses COMPASS_HYOJUN_MOTOTEI4, which BRANET resets to 3.
            if (motoTei4ES.ItemsSource != null)
            {
                var tempComboBoxItems = (IEnumerable<UdtHanyoNameRet>)this.motoTei4ES.ItemsSource;
                foreach (var item in tempComboBoxItems)
                {
                    // 最適化追加
                    if (item.HANYO_MEISHO_KBN == K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI4)
                    {
                        this.motoTei4ES.SelectedItem = item;
                        break;
                    }
                }
            }

            // BRANET対応 詳細名称、摘要、繰り返し明細を 条件⇔規格設定 取込詳細設定明の取込指定 表示初期化

            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_IS_MEISHO_TANI)
            {
                bui.IsChecked = true;
            }
            else
            {
                nameUpper.IsChecked = true;
            }

            // BRANET対応 項目摘要設定の繰り返し明細あり参考資料をグループ化 設定に応じて初期化
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_TEKIYO_GRP)
            {
                tekiyoLineCheck.IsChecked = true;
            }
            else
            {
                tekiyoLineCheck.IsChecked = false;
            }

            // The stored code maps to a radio button: 1 checks zero and 2 checks round. Any other
            // value, including the 0 that Save writes for nomal, checks nomal.
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA == 1)
            {
                zero.IsChecked = true;
            }
            else if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA == 2)
            {
                round.IsChecked = true;
            }
            else
            {
                nomal.IsChecked = true;
            }

            // The check box mirrors the bool setting directly. Save writes it back from
            // meishoKikakuLower.IsChecked.
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.OPT_CODE_4_COMPASS_HYOJUN_JODAN_GEDANTORIKOMI)
            {
                meishoKikakuLower.IsChecked = true;
            }
            else
            {
                meishoKikakuLower.IsChecked = false;
            }
        }

        /// <summary>
        /// COMPASS標準設定を保存する
        /// </summary>
        private void SaveCOMPASSHyojunSettei()
        {
            // The changed flag is set on every save, even if no value actually differs from what
            // was loaded.
            K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_CHANGED = true;

            // IsChecked is a bool?, so comparing it with true treats both false and null
            // (indeterminate) as off.
            if (this.action.IsChecked == true)
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_IS_TANKA_HENKO = true;
            }
            else
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_IS_TANKA_HENKO = false;
            }

            // SelectedIndex is -1 when nothing is selected. That -1 is stored as-is, and
            // LoadCOMPASSHyojunSettei applies it again as no selection.
            K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_GAIBU_BUZAI = outCompMstVersion.SelectedIndex;

            // Whether the detailed-study feature is on is derived from the combo selection alone;
            // the action2 and notAction2 buttons are not read. A selected item with a number
            // stores that number and ACTION true. No selection, or a null number, stores -1 and
            // ACTION false.
            if (detailedStudy.SelectedItem != null)
            {
                var selectedItem = (UdtMeisaiGakushuKaishaRet)detailedStudy.SelectedItem;
                if (selectedItem.TOROKU_KAISHA_NO != null)
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_DETAILED_STUDY_NO = selectedItem.TOROKU_KAISHA_NO.Value;
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_DETAILED_STUDY_ACTION = true;
                }
                else
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_DETAILED_STUDY_NO = -1;
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_DETAILED_STUDY_ACTION = false;
                }
            }
            else
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_DETAILED_STUDY_NO = -1;
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_DETAILED_STUDY_ACTION = false;
            }

            // The character-recognition settings follow the same rule: a number plus ACTION true,
            // otherwise -1 plus false. The load step skips its search for the -1.
            if (mojininshiki.SelectedItem != null)
            {
                var selectedItem = (UdtMeisaiGakushuKaishaRet)mojininshiki.SelectedItem;
                if (selectedItem.TOROKU_KAISHA_NO != null)
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOJININSHIKI_NO = selectedItem.TOROKU_KAISHA_NO.Value;
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOJININSHIKI_ACTION = true;
                }
                else
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOJININSHIKI_NO = -1;
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOJININSHIKI_ACTION = false;
                }
            }
            else
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOJININSHIKI_NO = -1;
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOJININSHIKI_ACTION = false;
            }

            // Only ourPriority is read; any other state, including subConPriority, stores false.
            if (ourPriority.IsChecked == true)
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_IS_TOSHA = true;
            }
            else
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_IS_TOSHA = false;
            }

            // BRANET対応 取込詳細項目設定の保存
           if (motoTei1ES.SelectedItem != null)
            {
                var selectedItem = (UdtHanyoNameRet)motoTei1ES.SelectedItem;
                if (selectedItem.HANYO_MEISHO_KBN != null)
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI1 = selectedItem.HANYO_MEISHO_KBN.Value;
                }
                else
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI1 = -1;
                }
            }
            // The second MOTOTEI combo is saved in the same way: its value when present, -1 for a
            // null code, and unchanged when nothing is selected.
            if (motoTei2ES.SelectedItem != null)
            {
                var selectedItem = (UdtHanyoNameRet)motoTei2ES.SelectedItem;
                if (selectedItem.HANYO_MEISHO_KBN != null)
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI2 = selectedItem.HANYO_MEISHO_KBN.Value;
                }
                else
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI2 = -1;
                }
            }
            if (motoTei3ES.SelectedItem != null)
            {
                var selectedItem = (UdtHanyoNameRet)motoTei3ES.SelectedItem;
                if (selectedItem.HANYO_MEISHO_KBN != null)
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI3 = selectedItem.HANYO_MEISHO_KBN.Value;
                }
                else
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI3 = -1;
                }
            }
            if (motoTei4ES.SelectedItem != null)
            {
                var selectedItem = (UdtHanyoNameRet)motoTei4ES.SelectedItem;
                if (selectedItem.HANYO_MEISHO_KBN != null)
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI4 = selectedItem.HANYO_MEISHO_KBN.Value;
                }
                else
                {
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI4 = -1;
                }
            }

            // 最適化追加
            if (bui.IsChecked == true)
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_IS_MEISHO_TANI = true;
            }
            else
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_IS_MEISHO_TANI = false;
            }

            // 最適化追加
            if (tekiyoLineCheck.IsChecked == true)
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_TEKIYO_GRP = true;
            }
            else
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMPASS_HYOJUN_TEKIYO_GRP = false;
            }

            // The radio choice is encoded as zero to 1, round to 2 and anything else to 0. For
            // example, if neither zero nor round is checked, 0 is stored, and the next load shows
            // nomal.
            if (zero.IsChecked == true)
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA = 1;
            }
            else if (round.IsChecked == true)
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA = 2;
            }
            else
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.OPT_CODE_4_COMPASS_MEISAI_SURYO_1KETA = 0;
            }

            // The lower-row option is stored straight from the check box, with null treated as
            // false.
            if (meishoKikakuLower.IsChecked == true)
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.OPT_CODE_4_COMPASS_HYOJUN_JODAN_GEDANTORIKOMI = true;
            }
            else
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.OPT_CODE_4_COMPASS_HYOJUN_JODAN_GEDANTORIKOMI = false;
            }
            // Save() persists every user setting at once, including the MOTOTEI values that the
            // load step may have overwritten under BRANET.
            K_ESCOMPASS_CLIENT.Properties.Settings.Default.Save();
        }
        #endregion

        #region BCS経師から取込ボタンクリック時の処理
        /// <summary>
        /// BCS経師設定を読込む
        /// </summary>
        private void LoadBCSKeishikiSettei()
        {
            // Only the detailed-study, character-recognition, priority, import-checklist and
            // bui/nameUpper controls are set here, from the BCS_ settings. action/notAction,
            // outCompMstVersion, the MOTOTEI combos, tekiyoLineCheck, the quantity radios and
            // meishoKikakuLower keep whatever they showed before.
            notAction2.IsChecked = true;

            // The search works as in the COMPASS load: it is skipped for an empty list or a
            // negative stored number, and action2 is checked only on a match.
            if (detailedStudy.Items.Count > 0 && K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_DETAILED_STUDY_NO >= 0)
            {
                var tempComboBoxItems = (IEnumerable<UdtMeisaiGakushuKaishaRet>)this.detailedStudy.ItemsSource;
                foreach (var item in tempComboBoxItems)
                {
                    // 最適化追加
                    if (item.TOROKU_KAISHA_NO == K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_DETAILED_STUDY_NO)
                    {
                        this.detailedStudy.SelectedItem = item;
                        this.action2.IsChecked = true;
                        break;
                    }
                }
            }
            notAction3.IsChecked = true;

            // The character-recognition combo is restored from BCS_MOJININSHIKI_NO using the same
            // match-and-check rule.
            if (mojininshiki.Items.Count > 0 && K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_MOJININSHIKI_NO >= 0)
            {
                var tempComboBoxItems = (IEnumerable<UdtMeisaiGakushuKaishaRet>)this.mojininshiki.ItemsSource;
                foreach (var item in tempComboBoxItems)
                {
                    // 最適化追加
                    if (item.TOROKU_KAISHA_NO == K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_MOJININSHIKI_NO)
                    {
                        this.mojininshiki.SelectedItem = item;
                        this.action3.IsChecked = true;
                        break;
                    }
                }
            }


            // The priority radio pair is driven by BCS_IS_TOSHA instead of the COMPASS setting.
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_IS_TOSHA)
            {
                ourPriority.IsChecked = true;
            }
            else
            {
                subConPriority.IsChecked = true;
            }

            // Each checklist entry's IsSelected is set from the bool setting chosen by its
            // HanyoMeishoKbn. Codes 0 and 1 map to BCS_NET and BCS_TS, and codes 2 to 9 map to
            // BCS_YOBI1 to BCS_YOBI8; for example, code 4 takes BCS_YOBI3. An entry with any other
            // code falls through the switch and keeps its current state.
            foreach (var item in torikomiCheckList)
            {
                switch (item.HanyoMeishoKbn)
                {
                    case 0:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_NET;
                        break;
                    case 1:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_TS;
                        break;
                    case 2:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_YOBI1;
                        break;
                    case 3:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_YOBI2;
                        break;
                    case 4:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_YOBI3;
                        break;
                    case 5:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_YOBI4;
                        break;
                    case 6:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_YOBI5;
                        break;
                    case 7:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_YOBI6;
                        break;
                    case 8:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_YOBI7;
                        break;
                    case 9:
                        item.IsSelected = K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_YOBI8;
                        break;
                }
            }

            // The bui/nameUpper pair takes BCS_IS_MEISHO_TANI, so after this load it no longer
            // reflects the COMPASS setting.
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_IS_MEISHO_TANI)
            {
                bui.IsChecked = true;
            }
            else
            {
                nameUpper.IsChecked = true;
            }
        }
        #endregion
    }
}
