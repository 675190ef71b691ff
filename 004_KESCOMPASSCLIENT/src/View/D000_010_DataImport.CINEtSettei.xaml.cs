/*
 * Moves the CI-NET import options of the data import window between the application's user
 * settings and its controls, and presets the window for a re-import coming from the Excel edit
 * screen. LoadCINEtSettei copies stored values into combo boxes, check boxes and the
 * torikomiCheckListCINET items. SaveCINEtSettei reads the same controls back into the settings and
 * persists them with one Save call. Both methods key the per-source flags by HanyoMeishoKbn 0 to
 * 9, so a code handled in one switch must be handled in the other. The combo boxes and check lists
 * must already hold their items before loading, because selections are only applied to items that
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Interactivity;
using System.Windows.Threading;

using Microsoft.Win32;

using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB;

using IG_CLIENT_CUSTOM;

using GC_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT;

using K_ESCOMPASS_CLIENT_LIB;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    //コンパス:B_000_024
    //コンパス(受領者):B_000_025
    /// <summary>
    ///  データ取込画面のUIイベントを管理するクラス
    /// </summary>
    public partial class D000_010_DataImport : KXamRibbonWindow
    {
        /// <summary>
        /// Excel編集画面からの転記 取込設定
        /// </summary>
        /// <param name="reuptake">Excel編集画面からの転記入力情報</param>
        public void LoadExcelTorikomiKaisoSetteiExcelReuptake(VmExcelReuptakeInput reuptake)
        {
            Func<string, int> intSetting = c =>
            {
                //クライアント設定データのプロパティものから選択された物を取得
                var tar = Properties.Settings.Default.Properties[c].DefaultValue;

                int tarInt;
                //intに変換できるか
                if (int.TryParse(tar as string, out tarInt))
                {
                    return tarInt;
                }
                else
                {
                    return -1;
                }
            };

            Func<string, string> strSetting = c =>
            {
                //クライアント設定データのプロパティものから選択された物を取得
                var tar = Properties.Settings.Default.Properties[c].DefaultValue;

                return tar as string;
            };

            // notAction2 is checked first, so it remains the state when the list is empty or the
            // stored number is negative. The stored number only gates this step and is not
            // compared with any item, so the first item of the list is selected and action2 is
            // cleared.
            notAction2.IsChecked = true;
            if (detailedStudy.Items.Count > 0 && Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO >= 0)
            {
                var kaishaRetList = detailedStudy.ItemsSource as IEnumerable<UdtMeisaiGakushuKaishaRet>;

                foreach (var item in kaishaRetList)
                {
                    detailedStudy.SelectedItem = item;
                    action2.IsChecked = false;
                    break;
                }
            }

            // Same gating for character recognition: an empty list or a negative
            // EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO leaves notAction3 checked and nothing selected.
            notAction3.IsChecked = true;
            if (mojininshiki.Items.Count > 0 && Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO >= 0)
            {
                var kaishaRetList = mojininshiki.ItemsSource as IEnumerable<UdtMeisaiGakushuKaishaRet>;

                foreach (var item in kaishaRetList)
                {
                    mojininshiki.SelectedItem = item;
                    action3.IsChecked = false;
                    break;
                }
            }

            foreach (var item in torikomiCheckList)
            {
                // Items whose code equals Tanka1 or Tanka2 become selected and every other item is
                // cleared, so an earlier selection does not carry over.
                item.IsSelected = item.HanyoMeishoKbn == reuptake.Tanka1 || item.HanyoMeishoKbn == reuptake.Tanka2;
            }

            // The external code is appended as a new selected item, which is why the lookup for
            // GaibuKbn below always finds a match.
            torikomiCheckList.Add(new VmCheckList()
            {
                HanyoMeishoKbn = reuptake.GaibuKbn,
                IsSelected = true
            });

            // Builds the narrowed list in the order Tanka1, Tanka2, GaibuKbn. First throws
            // InvalidOperationException if no existing item carries Tanka1 or Tanka2.
            ObservableCollection<VmCheckList> wkTorikomiCheckList = new ObservableCollection<VmCheckList>();
            wkTorikomiCheckList.Add(torikomiCheckList.First(x => x.HanyoMeishoKbn == reuptake.Tanka1));
            wkTorikomiCheckList.Add(torikomiCheckList.First(x => x.HanyoMeishoKbn == reuptake.Tanka2));
            wkTorikomiCheckList.Add(torikomiCheckList.First(x => x.HanyoMeishoKbn == reuptake.GaibuKbn));

            // The field now refers to the three-item collection, and the items left out are no
            // longer reachable through torikomiCheckList.
            torikomiCheckList = wkTorikomiCheckList;

            // If an item with the GaibuKbn code already existed, First returns that earlier item,
            // which the first loop may have cleared. This loop makes all three selected
            // regardless.
            foreach (var item in torikomiCheckList)
            {
                item.IsSelected = true;
            }

            //本単価を取込み時に採用する
            ourPriority.IsChecked = true;
        }

        /// <summary>
        /// CINET設定読み込み
        /// </summary>
        private void LoadCINEtSettei()
        {

            // The stored index is applied only when it is below Items.Count. For example, with 3
            // versions a stored 2 selects the third entry, while a stored 3 leaves the current
            // selection.
            if (version.Items.Count > Properties.Settings.Default.CI_NET_VERSION)
            {
                //値の設定
                version.SelectedIndex = Properties.Settings.Default.CI_NET_VERSION;
            }

            if (Properties.Settings.Default.CI_NET_IS_TANKA_HENKO)
            {
                action.IsChecked = true;
            }
            else
            {
                notAction.IsChecked = true;
            }

            // Same bound check as the version index, applied to the external parts master list.
            if (outCompMstVersion.Items.Count > Properties.Settings.Default.CI_NET_GAIBU_BUZAI)
            {
                outCompMstVersion.SelectedIndex = Properties.Settings.Default.CI_NET_GAIBU_BUZAI;
            }

            // Unlike the re-import preset, the stored CI_NET_DETAILED_STUDY_NO is matched against
            // TOROKU_KAISHA_NO. If no item carries it, nothing is selected and notAction2 stays
            // checked. SaveCINEtSettei writes -1 when nothing was chosen, which skips this block.
            notAction2.IsChecked = true;
            if (detailedStudy.Items.Count > 0 && Properties.Settings.Default.CI_NET_DETAILED_STUDY_NO >= 0)
            {
                var kaishaRetList = detailedStudy.ItemsSource as IEnumerable<UdtMeisaiGakushuKaishaRet>;

                foreach (var item in kaishaRetList)
                {
                    if (item.TOROKU_KAISHA_NO == Properties.Settings.Default.CI_NET_DETAILED_STUDY_NO)
                    {
                        detailedStudy.SelectedItem = item;
                        action2.IsChecked = true;
                        break;
                    }
                }
            }

            // Same lookup for character recognition, using CI_NET_MOJININSHIKI_NO.
            notAction3.IsChecked = true;
            if (mojininshiki.Items.Count > 0 && Properties.Settings.Default.CI_NET_MOJININSHIKI_NO >= 0)
            {
                var kaishaRetList = mojininshiki.ItemsSource as IEnumerable<UdtMeisaiGakushuKaishaRet>;

                foreach (var item in kaishaRetList)
                {
                    if (item.TOROKU_KAISHA_NO == Properties.Settings.Default.CI_NET_MOJININSHIKI_NO)
                    {
                        mojininshiki.SelectedItem = item;
                        action3.IsChecked = true;
                        break;
                    }
                }
            }

            // Each code from 0 to 9 has its own flag stored under an EXCEL_TORIKOMI_KAISO_* key.
            // Items with any other code keep their current IsSelected.
            foreach (var item in torikomiCheckListCINET)
            {
                switch (item.HanyoMeishoKbn)
                {
                    //ネットスタジオ
                    case 0:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_NET;

                        // Import conditions above 1 are clamped in the settings object itself, so
                        // 3 becomes 1. Values below 0 pass through unchanged. The clamp is only
                        // persisted when SaveCINEtSettei later calls Save.
                        if (Properties.Settings.Default.CI_NET_TORIKOMI_JOKEN > 1)
                        {
                            Properties.Settings.Default.CI_NET_TORIKOMI_JOKEN = 1;
                        }

                        item.TorikomiJoken = Properties.Settings.Default.CI_NET_TORIKOMI_JOKEN;
                        break;

                    //TenStudio
                    case 1:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_TS;
                        break;

                    //予備1（KCMK）
                    case 2:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI1;
                        break;

                    //予備2（SI-CAL）
                    case 3:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI2;
                        break;

                    //予備3（海熊）
                    case 4:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI3;
                        break;

                    //予備4固定（DSE01)
                    case 5:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI4;
                        break;

                    //予備5（MICネット）
                    case 6:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI5;
                        break;

                    //予備6（環境コード）
                    case 7:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI6;
                        break;

                    //予備7（Nekocadネット）
                    case 8:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI7;
                        break;
                    //予備8（MtoM）
                    case 9:
                        item.IsSelected = Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI8;
                        break;
                }
            }

            // True checks bui and false checks nameUpper. SaveCINEtSettei reads only bui back.
            if (Properties.Settings.Default.CI_NET_IS_MEISHO_TANI)
            {
                bui.IsChecked = true;
            }
            else
            {
                nameUpper.IsChecked = true;
            }

            //本単位で受け取った場合合計を再計算
            honTaniHenkan.IsChecked = Properties.Settings.Default.CI_NET_KEISAN;

            // Both subtotal check boxes are set from the one setting, because SaveCINEtSettei
            // reads only one of them, chosen by compassFlg.
            if (Properties.Settings.Default.CI_NET_NOT_SUBTOTAL)
            {
                notImportSubTotal.IsChecked = true;
                notImpSubTotal.IsChecked = true;
            }
            else
            {
                notImportSubTotal.IsChecked = false;
                notImpSubTotal.IsChecked = false;
            }
        }

        /// <summary>
        /// CINET設定
        /// </summary>
        private void SaveCINEtSettei()
        {
            //設定変更
            Properties.Settings.Default.CI_NET_CHANGED = true;

            //設定保存
            Properties.Settings.Default.CI_NET_VERSION = version.SelectedIndex;

            // A checked action stores true; unchecked or indeterminate (null) stores false.
            if (action.IsChecked == true)
            {
                Properties.Settings.Default.CI_NET_IS_TANKA_HENKO = true;
            }
            else
            {
                Properties.Settings.Default.CI_NET_IS_TANKA_HENKO = false;
            }

            // SelectedIndex is -1 when nothing is selected. On the next load, -1 passes the
            // Items.Count check and clears the selection.
            Properties.Settings.Default.CI_NET_GAIBU_BUZAI = outCompMstVersion.SelectedIndex;

            // The selected item alone decides these values; action2 is not read. A missing
            // selection or a null TOROKU_KAISHA_NO stores -1 and false, which LoadCINEtSettei
            // treats as no selection. The cast throws InvalidCastException if the list holds
            // another item type.
            if (detailedStudy.SelectedItem != null)
            {
                UdtMeisaiGakushuKaishaRet kaishaData = (UdtMeisaiGakushuKaishaRet)detailedStudy.SelectedItem;

                if (kaishaData.TOROKU_KAISHA_NO != null)
                {
                    Properties.Settings.Default.CI_NET_DETAILED_STUDY_NO = (int)kaishaData.TOROKU_KAISHA_NO;
                    Properties.Settings.Default.CI_NET_DETAILED_STUDY_ACTION = true;
                }
                else
                {
                    Properties.Settings.Default.CI_NET_DETAILED_STUDY_NO = -1;
                    Properties.Settings.Default.CI_NET_DETAILED_STUDY_ACTION = false;
                }
            }
            else
            {
                Properties.Settings.Default.CI_NET_DETAILED_STUDY_NO = -1;
                Properties.Settings.Default.CI_NET_DETAILED_STUDY_ACTION = false;
            }

            // When the character recognition list is empty, the stored number and flag are left as
            // they were. The detailed study values, by contrast, are reset to -1 when nothing is
            // selected.
            if (mojininshiki.Items.Count > 0)
            {
                if (mojininshiki.SelectedItem != null)
                {
                    UdtMeisaiGakushuKaishaRet kaishaData = (UdtMeisaiGakushuKaishaRet)mojininshiki.SelectedItem;

                    if (kaishaData.TOROKU_KAISHA_NO != null)
                    {
                        Properties.Settings.Default.CI_NET_MOJININSHIKI_NO = (int)kaishaData.TOROKU_KAISHA_NO;
                        Properties.Settings.Default.CI_NET_MOJININSHIKI_ACTION = true;
                    }
                    else
                    {
                        Properties.Settings.Default.CI_NET_MOJININSHIKI_NO = -1;
                        Properties.Settings.Default.CI_NET_MOJININSHIKI_ACTION = false;
                    }
                }
                else
                {
                    Properties.Settings.Default.CI_NET_MOJININSHIKI_NO = -1;
                    Properties.Settings.Default.CI_NET_MOJININSHIKI_ACTION = false;
                }
            }

            // Mirrors the switch in LoadCINEtSettei. Only code 0 also stores its TorikomiJoken,
            // and it is written without the clamp applied at load.
            foreach (var item in torikomiCheckListCINET)
            {
                switch (item.HanyoMeishoKbn)
                {
                    //ネットスタジオ
                    case 0:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_NET = item.IsSelected;
                        Properties.Settings.Default.CI_NET_TORIKOMI_JOKEN = item.TorikomiJoken;
                        break;

                    //TenStudio
                    case 1:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_TS = item.IsSelected;
                        break;

                    //予備1（KCMK）
                    case 2:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI1 = item.IsSelected;
                        break;

                    //予備2（SI-CAL）
                    case 3:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI2 = item.IsSelected;
                        break;

                    //予備3（海熊）
                    case 4:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI3 = item.IsSelected;
                        break;

                    //予備4固定（DSE01)
                    case 5:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI4 = item.IsSelected;
                        break;

                    //予備5（MICネット）
                    case 6:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI5 = item.IsSelected;
                        break;

                    //予備6（環境コード）
                    case 7:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI6 = item.IsSelected;
                        break;

                    //予備7（Nekocadネット）
                    case 8:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI7 = item.IsSelected;
                        break;

                    //予備8（MtoM）
                    case 9:
                        Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI8 = item.IsSelected;
                        break;
                }
            }

            // Only bui is read, so an unchecked bui stores false and makes LoadCINEtSettei check
            // nameUpper.
            if (bui.IsChecked == true)
            {
                Properties.Settings.Default.CI_NET_IS_MEISHO_TANI = true;
            }
            else
            {
                Properties.Settings.Default.CI_NET_IS_MEISHO_TANI = false;
            }

            //本単位で受け取った場合合計を再計算
            if (honTaniHenkan.IsChecked == true)
            {
                Properties.Settings.Default.CI_NET_KEISAN = true;
            }
            else
            {
                Properties.Settings.Default.CI_NET_KEISAN = false;
            }

            //小計行は取込まない
            if ((compassFlg ? notImpSubTotal.IsChecked : notImportSubTotal.IsChecked) == true)
            {
                // compassFlg chooses which of the two subtotal check boxes is read, and a null
                // IsChecked counts as false.
                Properties.Settings.Default.CI_NET_NOT_SUBTOTAL = true;
            }
            else
            {
                Properties.Settings.Default.CI_NET_NOT_SUBTOTAL = false;
            }

            // Every value assigned above, including CI_NET_CHANGED and any clamp made earlier by
            // LoadCINEtSettei, is persisted only by this call.
            Properties.Settings.Default.Save();
        }
    }
}
