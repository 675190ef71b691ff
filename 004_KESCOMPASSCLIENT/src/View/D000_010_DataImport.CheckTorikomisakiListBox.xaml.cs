/*
 * Validates the user's import choices before a data import, forwards several async lookups to
 * other members of the same class, and reads and writes the user's settings for the multi-level
 * Excel import. Validation depends on the import format in torikomiParameter.DATA_KEISHIKI. For
 * Compass and SELTAVIK, the chosen price columns are checked for a missing or duplicate choice.
 * For any other format, at least one entry of torikomiCheckList must be ticked.
 * LoadExcelTorikomiKaisoSettei and SaveExcelTorikomiKaisoSettei work as a pair over
 * Settings.Default, using the same keys and the same HanyoMeishoKbn mapping, so a value written by
 * one is restored by the other. The Closing handler keeps the four COMPASS combo indexes in
 * memory, and setCinetToTorikomiCheckList copies CINET selections onto the main check list.
 */
namespace K_ESCOMPASS_CLIENT.View {
    using K_ESCOMPASS_CLIENT.Properties;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT_LIB;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_CLIENT_LIB.Utility;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.Utility;
    using SYMETEC_CLIENT_CUSTOM;
    using SYMETEC_COMMON_LIB.Constant;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// D000_010_DataImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_010_DataImport
    {

        /// <summary>
        /// 取込チェックリストにセットしているかのチェック
        /// </summary>
        /// <returns></returns>
        private bool checkTorikomisakiListBox()
        {
            // Becomes true when any two chosen price columns hold the same value. It is only read
            // inside the Compass and SELTAVIK branches, so other formats never use it.
            var result = false;

            // These hold the display names of the duplicate pair that fill ED000_020's two
            // placeholders. They stay empty unless result becomes true.
            string firstChange = string.Empty;
            string secondChange = string.Empty;

            // The Compass (4) and SELTAVIK (201) cases return from inside the switch, so the
            // check-list test below only runs for other formats.
            switch (this.torikomiParameter.DATA_KEISHIKI)
            {
                //コンパス
                case 4:
                    // 単価1～4がnull
                    if (this.compassTorikomisaki.Tanka1 == null && this.compassTorikomisaki.Tanka2 == null && this.compassTorikomisaki.Tanka3 == null && this.compassTorikomisaki.Tanka4 == null)
                    {
                        // When no price column is chosen at all, the same ED000_010 message as for
                        // an empty check list is shown, and the method stops before any duplicate
                        // test.
                        MessageBox.Show(Message.ED000_010, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                        return false;
                    }

                    // 単価３＝単価４
                    if (this.compassTorikomisaki.Tanka3 != null && this.compassTorikomisaki.Tanka4 != null)
                    {
                        // A duplicate is only flagged when both sides are non-null, so two
                        // unchosen columns never count as equal.
                        if (this.compassTorikomisaki.Tanka3 == this.compassTorikomisaki.Tanka4)
                        {
                            // Setting result does not end the checks. The remaining pairs still
                            // run, so all six pairs are tested before any message appears.
                            result = true;
                            firstChange = Display.CMP_TANKA_3;
                            secondChange = Display.CMP_TANKA_4;
                        }
                    }

                    // 単価２＝単価４
                    if (this.compassTorikomisaki.Tanka2 != null && this.compassTorikomisaki.Tanka4 != null)
                    {
                        if (this.compassTorikomisaki.Tanka2 == this.compassTorikomisaki.Tanka4)
                        {
                            result = true;
                            firstChange = Display.CMP_TANKA_2;
                            secondChange = Display.CMP_TANKA_4;
                        }
                    }

                    // 単価２＝単価３
                    if (this.compassTorikomisaki.Tanka2 != null && this.compassTorikomisaki.Tanka3 != null)
                    {
                        if (this.compassTorikomisaki.Tanka2 == this.compassTorikomisaki.Tanka3)
                        {
                            result = true;
                            firstChange = Display.CMP_TANKA_2;
                            secondChange = Display.CMP_TANKA_3;
                        }
                    }

                    // 単価１＝単価４
                    if (this.compassTorikomisaki.Tanka1 != null && this.compassTorikomisaki.Tanka4 != null)
                    {
                        if (this.compassTorikomisaki.Tanka1 == this.compassTorikomisaki.Tanka4)
                        {
                            result = true;
                            firstChange = Display.CMP_TANKA_1;
                            secondChange = Display.CMP_TANKA_4;
                        }
                    }

                    // 単価１＝単価３
                    if (this.compassTorikomisaki.Tanka1 != null && this.compassTorikomisaki.Tanka3 != null)
                    {
                        if (this.compassTorikomisaki.Tanka1 == this.compassTorikomisaki.Tanka3)
                        {
                            result = true;
                            firstChange = Display.CMP_TANKA_1;
                            secondChange = Display.CMP_TANKA_3;
                        }
                    }

                    // 単価１＝単価２
                    if (this.compassTorikomisaki.Tanka1 != null && this.compassTorikomisaki.Tanka2 != null)
                    {
                        if (this.compassTorikomisaki.Tanka1 == this.compassTorikomisaki.Tanka2)
                        {
                            result = true;
                            firstChange = Display.CMP_TANKA_1;
                            secondChange = Display.CMP_TANKA_2;
                        }
                    }

                    // Pairs are checked from 3/4 down to 1/2 and each match overwrites the names,
                    // so the message names the lowest-numbered duplicate pair. For example, if 1=2
                    // and 3=4 both hold, it reports 単価1 and 単価2.
                    if (result)
                    {
                        // The error dialog is modal, so false is returned only after the user
                        // closes it. The caller gets the same false for a missing choice and for a
                        // duplicate.
                        MessageBox.Show(
                            string.Format(Message.ED000_020, firstChange, secondChange),
                            Display.DLG_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        return false;
                    }

                    // Reaching this point means at least one column is set and no two set columns
                    // are equal. For example, Tanka1 = 1 and Tanka2 = 3 with the rest null passes.
                    return true;
                //SELTAVIK
                case 201:
                    // 上段、下段がnull
                    if (this.seltavikTorikomisaki.Tanka1 == null && this.seltavikTorikomisaki.Tanka2 == null)
                    {
                        // SELTAVIK has only upper and lower rows. With both unset, the same
                        // ED000_010 error as for an empty check list is shown.
                        MessageBox.Show(Message.ED000_010, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                        return false;
                    }

                    // 上段＝下段
                    if (this.seltavikTorikomisaki.Tanka1 != null && this.seltavikTorikomisaki.Tanka2 != null)
                    {
                        // Only one pair exists here, so a match always reports TXT_JODAN and
                        // TXT_GEDAN.
                        if (this.seltavikTorikomisaki.Tanka1 == this.seltavikTorikomisaki.Tanka2)
                        {
                            result = true;
                            firstChange = Display.TXT_JODAN;
                            secondChange = Display.TXT_GEDAN;
                        }
                    }

                    if (result)
                    {
                        MessageBox.Show(
                            string.Format(Message.ED000_020, firstChange, secondChange),
                            Display.DLG_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        return false;
                    }
                    // A SELTAVIK choice passes when only one row is set, or when both are set to
                    // different values.
                    return true;
                // Every other format value falls through to the check-list test after the switch,
                // and its price-column fields are not examined.
                default:
                    break;
            }

            // チェックリストの中で一つでもチェックがあるかどうかを判定
            bool check = this.torikomiCheckList.Any(x => x.IsSelected);
            // If no import category is ticked, the error is shown and focus moves to the list so
            // the user can tick one.
            if (!check)
            {
                MessageBox.Show(Message.ED000_010, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.takeInPlaceList.Focus();
                return false;
            }

            // True here means at least one entry of torikomiCheckList has IsSelected set.
            return true;
        }

        /// <summary>
        /// 目次工種画面の名称コンボボックスにデータを設定し、コンボボックスのインデックスを0にセットします
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setMeisaiGakushuMasterComboBoxAsync()
        {
            // Only forwards to getMeisaiGakushuKaishaRet and returns its bool unchanged. Any
            // filling of a combo box happens inside that call, not here.
            return await this.getMeisaiGakushuKaishaRet();
        }


        /// <summary>
        /// VIEWに表示されている値から掛率区分を取得して返却します
        /// </summary>
        /// <returns>渡された施設ヘッダレコードから構築した掛率区分</returns>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getHasuKbnDetail()
        {
            // Returns exactly what GetKoshuKbnMst yields. No view values are read in this method
            // itself.
            return await this.GetKoshuKbnMst();
        }

        /// <summary>
        /// 掛率区分マスタから掛率を取得して、掛率区分のオブジェクトに掛率をセットします
        /// </summary>
        /// <returns></returns>
        private async Task<UdtIOBukenSetei> getBukenSeteiDataAsync()
        {
            // Passes straight through to GetIOBukenSetei. No rate is set in this method itself.
            return await this.GetIOBukenSetei();
        }

        /// <summary>
        /// 掛率区分マスタから掛率を取得して、掛率区分のオブジェクトに掛率をセットします
        /// </summary>
        /// <returns></returns>
        private async Task<VmBukenSetei> getBukenSetei()
        {
            // Passes straight through to GetBukenSeteiConektMTRC, so any failure from that call
            // reaches the caller unchanged.
            return await this.GetBukenSeteiConektMTRC();
        }

        /// <summary>
        /// 「COMPASSのTEXTを変更している時だけ」COMPASS_TEXT設定を保存する。
        /// </summary>
        private void SaveCOMPASS_TEXTSettings()
        {
            // The list is serialized into IN_OUT_CP_TEXT only in memory. This method does not call
            // Settings.Default.Save, so the value is persisted only when Save runs later, for
            // example at the end of SaveExcelTorikomiKaisoSettei.
            List<int> changeFlag = new List<int>();

            // Nothing is saved unless all four combo boxes exist. The list is always written in
            // the order 1 to 4, and a combo with no selection stores -1.
            if (this.motoTei1CP != null && this.motoTei2CP != null && this.motoTei3CP != null && this.motoTei4CP != null)
            {
                // 各コンボボックスの現在のインデックスから、フラグリストを作成する
                changeFlag.Add(this.motoTei1CP.SelectedIndex);
                changeFlag.Add(this.motoTei2CP.SelectedIndex);
                changeFlag.Add(this.motoTei3CP.SelectedIndex);
                changeFlag.Add(this.motoTei4CP.SelectedIndex);

                // フラグリストをXML化してそれをユーザー設定に保存
                Settings.Default.IN_OUT_CP_TEXT = XmlSerializerUtility.InstanceToString<List<int>>(changeFlag);
            }
        }

        /// <summary>
        /// データ変換設定画面クローズ時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // OptionCode is compared directly with the OPT_CODE value. The handler never sets
            // e.Cancel, so the window always goes on closing.
            var option = ((App)Application.Current).OptionCode;

            // 積算入力起動の時にこの制御が走っていた。
            if (option != ClientConstant.OPT_CODE.REKIZEN)
            {
                // For any option code except REKIZEN, the four COMPASS combo indexes are stored on
                // every close, whether or not the user touched them.
                this.SaveCOMPASS_TEXTSettings();
            }
        }

        /// <summary>
        /// ファイル変換タイプにCINETを選択した状態で「品名」以外が押された時の処理
        /// </summary>
        /// <param name="dataType"></param>
        private void setCinetToTorikomiCheckList(int? dataType)
        {
            // This only applies when dataType is 0 and SystemType is 1.
            if (dataType == 0 && ((App)Application.Current).SystemType == 1)
            {
                // The CINET list is indexed by position in parallel with torikomiCheckList, so it
                // must have at least as many entries.
                for (var i = 0; i < torikomiCheckList.Count; i++)
                {
                    // Entries are matched by position only, not by HanyoMeishoKbn, so both lists
                    // must hold the categories in the same order. CINET entries beyond
                    // torikomiCheckList.Count are ignored.
                    this.torikomiCheckList[i].IsSelected = this.torikomiCheckListCINET[i].IsSelected;
                }
                // The CINET list must contain an entry with HanyoMeishoKbn 0, or this member
                // access throws.
                this.torikomiParameter.CINET_TORIKOMI_JOKEN = this.torikomiCheckListCINET.FirstOrDefault(x => x.HanyoMeishoKbn == 0).TorikomiJoken;
            }
        }

        /// <summary>
        /// 複数明細工種設定
        /// </summary>
        private void LoadExcelTorikomiKaisoSettei()
        {
            //明細工種3
            if (Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION)
            {
                this.action2.IsChecked = true;
            }
            else
            {
                this.notAction2.IsChecked = true;
            }
            this.notAction2.IsChecked = true;

            // The saved company number is only applied when the combo has items and the stored
            // number is 0 or more. -1 means nothing was saved.
            if (this.detailedStudy.Items.Count > 0)
            {
                if (Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO >= 0)
                {
                    // The items source is assumed to be UdtMeisaiGakushuKaishaRet records matched
                    // on TOROKU_KAISHA_NO. When no record matches, the current selection is kept.
                    var source = this.detailedStudy.ItemsSource as IEnumerable<UdtMeisaiGakushuKaishaRet>;

                    foreach (var rec in source)
                    {
                        // TOROKU_KAISHA_NO is compared as a nullable value, so a record with no
                        // number never matches. For example, a saved 5 with records numbered 3,
                        // null and 5 selects the third record.
                        if (rec.TOROKU_KAISHA_NO == Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO)
                        {
                            this.detailedStudy.SelectedItem = (object)rec;
                            // A matching saved selection turns the option on, whatever the saved
                            // action flag was.
                            this.action2.IsChecked = true;
                            // Break keeps the first matching record when several records share the
                            // saved number.
                            break;
                        }
                    }
                }
            }

            //目次印刷
            if (Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION)
            {
                // MOJININSHIKI_ACTION sets the starting radio choice. A matching saved number
                // found below can still turn action3 on.
                this.action3.IsChecked = true;
            }
            else
            {
                this.notAction3.IsChecked = true;
            }

            //工種分類
            {
                // The restore works the same way as for detailedStudy. The combo must have items,
                // the saved number must be 0 or more, and the first matching record wins.
                if (this.mojininshiki.Items.Count > 0)
                {
                    if (Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO >= 0)
                    {
                        var source = this.mojininshiki.ItemsSource as IEnumerable<UdtMeisaiGakushuKaishaRet>;

                        foreach (var rec in source)
                        {
                            if (rec.TOROKU_KAISHA_NO == Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO)
                            {
                                this.mojininshiki.SelectedItem = (object)rec;
                                // As with action2, a found record turns the option on even when
                                // the saved action flag was false.
                                this.action3.IsChecked = true;
                                break;
                            }
                        }
                    }
                }


                // Each category is mapped to its setting by HanyoMeishoKbn 0 to 9. Categories with
                // other values keep their current state.
                foreach (var checkItem in this.torikomiCheckList)
                {
                    switch (checkItem.HanyoMeishoKbn)
                    {
                        case 0:
                            // Each case reads one setting per HanyoMeishoKbn. For example, an item
                            // with HanyoMeishoKbn 3 takes YOBI2, because the YOBI numbering starts
                            // at value 2.
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_NET;
                            break;
                        case 1:
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_TS;
                            break;
                        case 2:
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI1;
                            break;
                        case 3:
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI2;
                            break;
                        case 4:
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI3;
                            break;
                        case 5:
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI4;
                            break;
                        case 6:
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI5;
                            break;
                        case 7:
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI6;
                            break;
                        case 8:
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI7;
                            break;
                        case 9:
                            checkItem.IsSelected = Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI8;
                            break;
                    }
                }

                //優先発注者
                if (Settings.Default.EXCEL_TORIKOMI_KAISO_TOSHA)
                {
                    // A saved TOSHA of true restores ourPriority, and false restores
                    // subConPriority, matching how the save method writes the flag.
                    this.ourPriority.IsChecked = true;
                }
                else
                {
                    this.subConPriority.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// 複数明細工種設定
        /// </summary>
        private void SaveExcelTorikomiKaisoSettei()
        {
            // This marks that the user has saved these settings at least once.
            Settings.Default.EXCEL_TORIKOMI_KAISO_CHANGED = true;

            //明細工種
            if (this.action2.IsChecked ?? false)
            {
                // This value from the radio button is provisional, because the block below
                // overwrites it when detailedStudy has items. With an empty combo,
                // DETAILED_STUDY_NO keeps whatever was stored before, and this radio value stands.
                Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION = true;
            }
            else
            {
                Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION = false;
            }
            //明細工種3
            if (this.detailedStudy.Items.Count > 0)
            {
                // With no selection, or a selection that has no company number, -1 is stored and
                // the action is turned off. This way a later load selects nothing.
                if (this.detailedStudy.SelectedItem != null)
                {
                    // The direct cast requires SelectedItem to be a UdtMeisaiGakushuKaishaRet. Any
                    // other item type throws InvalidCastException before this block stores
                    // anything.
                    var sel = (UdtMeisaiGakushuKaishaRet)this.detailedStudy.SelectedItem;

                    if (sel.TOROKU_KAISHA_NO != null)
                    {
                        // The int cast cannot fail here because of the null check above. For
                        // example, a selected company number of 12 stores 12, which the load
                        // method later matches against TOROKU_KAISHA_NO.
                        Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO = (int)sel.TOROKU_KAISHA_NO;
                        // Selecting a company forces the action on, overriding the radio button
                        // value stored above.
                        Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION = true;
                    }
                    else
                    {
                        Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO = -1;
                        Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION = false;
                    }
                }
                else
                {
                    Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_NO = -1;
                    Settings.Default.EXCEL_TORIKOMI_KAISO_DETAILED_STUDY_ACTION = false;
                }
            }

            //目次印刷
            if (this.action3.IsChecked ?? false)
            {
                // Like the detailed-study flag, this radio value is overwritten below whenever
                // mojininshiki has items.
                Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION = true;
            }
            else
            {
                Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION = false;
            }

            // With an empty mojininshiki combo, MOJININSHIKI_NO is left unchanged. An older number
            // can then still be restored on a later load once the combo has items.
            if (this.mojininshiki.Items.Count > 0)
            {
                if (this.mojininshiki.SelectedItem != null)
                {
                    // The same cast rule as for detailedStudy applies here: the selected item must
                    // be a UdtMeisaiGakushuKaishaRet.
                    var sel = (UdtMeisaiGakushuKaishaRet)this.mojininshiki.SelectedItem;

                    if (sel.TOROKU_KAISHA_NO != null)
                    {
                        // The load method only looks up numbers of 0 or more. A company number
                        // below 0 stored here would therefore be ignored on load, just like -1.
                        Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO = (int)sel.TOROKU_KAISHA_NO;
                        Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION = true;
                    }
                    else
                    {
                        Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO = -1;
                        Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION = false;
                    }
                }
                else
                {
                    Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_NO = -1;
                    Settings.Default.EXCEL_TORIKOMI_KAISO_MOJININSHIKI_ACTION = false;
                }
            }

            //工種分類
            {
                // This uses the same HanyoMeishoKbn to setting mapping as the load, so the two
                // switches must be kept in step.
                foreach (var checkItem in this.torikomiCheckList)
                {
                    switch (checkItem.HanyoMeishoKbn)
                    {
                        case 0:
                            // Items whose HanyoMeishoKbn is outside 0 to 9 write nothing, so their
                            // settings keep their earlier values.
                            Settings.Default.EXCEL_TORIKOMI_KAISO_NET = checkItem.IsSelected;
                            break;
                        case 1:
                            Settings.Default.EXCEL_TORIKOMI_KAISO_TS = checkItem.IsSelected;
                            break;
                        case 2:
                            Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI1 = checkItem.IsSelected;
                            break;
                        case 3:
                            Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI2 = checkItem.IsSelected;
                            break;
                        case 4:
                            Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI3 = checkItem.IsSelected;
                            break;
                        case 5:
                            Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI4 = checkItem.IsSelected;
                            break;
                        case 6:
                            Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI5 = checkItem.IsSelected;
                            break;
                        case 7:
                            Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI6 = checkItem.IsSelected;
                            break;
                        case 8:
                            Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI7 = checkItem.IsSelected;
                            break;
                        case 9:
                            Settings.Default.EXCEL_TORIKOMI_KAISO_YOBI8 = checkItem.IsSelected;
                            break;
                    }
                }

                //優先発注者
                if (this.ourPriority.IsChecked ?? false)
                {
                    // A null IsChecked counts as false, so TOSHA is stored as false, and on reload
                    // subConPriority is checked.
                    Settings.Default.EXCEL_TORIKOMI_KAISO_TOSHA = true;
                }
                else
                {
                    Settings.Default.EXCEL_TORIKOMI_KAISO_TOSHA = false;
                }

                // Only this method calls Save, so the values changed above persist only if it
                // reaches this point.
                Settings.Default.Save();
            }
        }
    }
}
