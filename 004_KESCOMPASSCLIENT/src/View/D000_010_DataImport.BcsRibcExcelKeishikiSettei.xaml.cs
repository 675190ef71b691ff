/*
 * Copies the import-format options of the data import screen to and from the application's user
 * settings. Each of the three formats, BCS, RIBC and Excel, has its own group of settings. Each
 * Save method marks its format as changed and stores several values: the registered company number
 * chosen in the detailedStudy and mojininshiki lists (or -1 when there is none), the priority
 * choice, each checklist entry's selection and, for BCS and RIBC, the bui choice. It then calls
 * Settings.Default.Save(). Each Load method does the reverse: it checks the notAction radio
 * buttons first and selects the saved company and its action button only when a matching row is
 * found, relying on the -1 written on save to skip that search.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D000_010_DataImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_010_DataImport
    {
        /// <summary>
        /// BCS形式設定保存処理
        /// </summary>
        private void SaveBCSKeishikiSettei()
        {
            // Sets the BCS changed flag before anything else is written, on every call, even when
            // nothing on screen differs from the stored values. Like the other assignments, it
            // only reaches storage through the Save() call at the end of the method.
            K_ESCOMPASS_CLIENT.Properties.Settings.Default.BCS_CHANGED = true;

            // 詳細研究行番号の保存
            if (this.detailedStudy.SelectedItem != null)
            {
                // SelectedItem is cast directly, so every row in detailedStudy is taken to be a
                // UdtMeisaiGakushuKaishaRet. TOROKU_KAISHA_NO is tested against null and then cast
                // to int, so a row without a number is saved the same way as no selection at all.
                var item = ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet)this.detailedStudy.SelectedItem);
                if (item.TOROKU_KAISHA_NO != null)
                {
                    // 選択されている行の登録会社番号を取得して設定へ格納する
                    Properties.Settings.Default.BCS_DETAILED_STUDY_NO = (int)item.TOROKU_KAISHA_NO;
                    Properties.Settings.Default.BCS_DETAILED_STUDY_ACTION = true;
                }
                else
                {
                    // -1 marks that no company is chosen. The load methods test the stored number
                    // with >= 0 and skip the row search when it is -1, which leaves the not-action
                    // radio button checked.
                    Properties.Settings.Default.BCS_DETAILED_STUDY_NO = -1;
                    Properties.Settings.Default.BCS_DETAILED_STUDY_ACTION = false;
                }
            }
            else
            {
                // Same -1 and false pair as the null-number case. A saved BCS_DETAILED_STUDY_NO is
                // therefore either a registered company number with ACTION true, or -1 with ACTION
                // false.
                Properties.Settings.Default.BCS_DETAILED_STUDY_NO = -1;
                Properties.Settings.Default.BCS_DETAILED_STUDY_ACTION = false;
            }

            // 文字認識行番号の保存
            if (this.mojininshiki.Items.Count > 0)
            {
                // This block runs only when mojininshiki has at least one item. With an empty
                // list, neither BCS_MOJININSHIKI_NO nor BCS_MOJININSHIKI_ACTION is written, so the
                // values from an earlier save are kept. The RIBC and Excel save methods below have
                // no such check and write -1 and false in that case.
                if (this.mojininshiki.SelectedItem != null)
                {
                    var item = ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet)this.mojininshiki.SelectedItem);
                    if (item.TOROKU_KAISHA_NO != null)
                    {
                        // 選択されている行の登録会社番号を取得して設定へ格納する
                        Properties.Settings.Default.BCS_MOJININSHIKI_NO = (int)item.TOROKU_KAISHA_NO;
                        Properties.Settings.Default.BCS_MOJININSHIKI_ACTION = true;
                    }
                    else
                    {
                        Properties.Settings.Default.BCS_MOJININSHIKI_NO = -1;
                        Properties.Settings.Default.BCS_MOJININSHIKI_ACTION = false;
                    }
                }
                else
                {
                    // Items exist but none is selected, so the pair is stored as -1 with ACTION
                    // false, as for detailedStudy.
                    Properties.Settings.Default.BCS_MOJININSHIKI_NO = -1;
                    Properties.Settings.Default.BCS_MOJININSHIKI_ACTION = false;
                }
            }

            // 自社優先にチェックが入っている場合にはtrueを設定する
            if (this.ourPriority.IsChecked == true)
            {
                // IsChecked is a nullable bool, so the comparison with true treats both unchecked
                // and indeterminate as false. Any state other than ourPriority checked is stored
                // as false, which the load methods turn into subConPriority being checked.
                Properties.Settings.Default.BCS_IS_TOSHA = true;
            }
            else
            {
                Properties.Settings.Default.BCS_IS_TOSHA = false;
            }

            // データ取込チェックリストの選択状態を保存
            foreach (var list in this.torikomiCheckList)
            {
                // Each checklist entry is routed by HanyoMeishoKbn: 0 goes to BCS_NET, 1 to
                // BCS_TS, and 2 to 9 go to BCS_YOBI1 to BCS_YOBI8. A value outside 0 to 9 matches
                // no case and is not saved. If two entries share a value, the later one in the
                // list overwrites the earlier, and settings with no matching entry keep what they
                // had.
                switch (list.HanyoMeishoKbn)
                {
                    case 0:
                        Properties.Settings.Default.BCS_NET = list.IsSelected;
                        break;
                    case 1:
                        Properties.Settings.Default.BCS_TS = list.IsSelected;
                        break;
                    case 2:
                        Properties.Settings.Default.BCS_YOBI1 = list.IsSelected;
                        break;
                    case 3:
                        Properties.Settings.Default.BCS_YOBI2 = list.IsSelected;
                        break;
                    case 4:
                        Properties.Settings.Default.BCS_YOBI3 = list.IsSelected;
                        break;
                    case 5:
                        Properties.Settings.Default.BCS_YOBI4 = list.IsSelected;
                        break;
                    case 6:
                        Properties.Settings.Default.BCS_YOBI5 = list.IsSelected;
                        break;
                    case 7:
                        Properties.Settings.Default.BCS_YOBI6 = list.IsSelected;
                        break;
                    case 8:
                        Properties.Settings.Default.BCS_YOBI7 = list.IsSelected;
                        break;
                    case 9:
                        Properties.Settings.Default.BCS_YOBI8 = list.IsSelected;
                        break;
                }
            }

            // 名称_単位が選択された場合は名称として扱う
            if (this.bui.IsChecked == true)
            {
                // Only a checked bui stores true; every other state stores false, which the RIBC
                // load turns into nameUpper being checked.
                Properties.Settings.Default.BCS_IS_MEISHO_TANI = true;
            }
            else
            {
                Properties.Settings.Default.BCS_IS_MEISHO_TANI = false;
            }
            // Writes all values assigned above to the user settings store in one call. Until it
            // runs, the assignments exist only in the in-memory Settings.Default instance.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// RIBC形式設定読込処理
        /// </summary>
        private void LoadRIBCKeishikiSettei()
        {
            // 対象外のラジオボタンを選択状態に設定を行う
            this.notAction2.IsChecked = true;

            // 先にデフォルトの状態にする
            if (this.detailedStudy.Items.Count > 0 && Properties.Settings.Default.RIBC_DETAILED_STUDY_NO >= 0)
            {
                // The saved number is looked up in ItemsSource rather than Items, and each element
                // is taken as a UdtMeisaiGakushuKaishaRet. The block is entered only when the list
                // has items and the stored number is not -1. notAction2 has already been checked
                // before it, so that state stands when no row matches.
                var items = (IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet>)this.detailedStudy.ItemsSource;
                foreach (var item in items)
                {
                    // The nullable TOROKU_KAISHA_NO is compared with an int, so rows without a
                    // number never match. For example, with RIBC_DETAILED_STUDY_NO at 12, the
                    // first row whose number is 12 is selected and the loop stops, so a later row
                    // with the same number is never chosen.
                    if (item.TOROKU_KAISHA_NO == Properties.Settings.Default.RIBC_DETAILED_STUDY_NO)
                    {
                        // 会社を選択状態にする
                        this.detailedStudy.SelectedItem = item;

                        // action2 is checked only when a row was found. RIBC_DETAILED_STUDY_ACTION
                        // is not read, so the action state follows from the stored number and the
                        // list contents alone.
                        this.action2.IsChecked = true;
                        break;
                    }
                }
            }

            // 対象外のラジオボタンを選択状態に設定を行う
            this.notAction3.IsChecked = true;

            // 文字認識のリストを選択状態にする
            if (this.mojininshiki.Items.Count > 0 && Properties.Settings.Default.RIBC_MOJININSHIKI_NO >= 0)
            {
                // Same lookup for the mojininshiki list against RIBC_MOJININSHIKI_NO. It starts
                // from notAction3 checked and switches to action3 only on a match.
                var items = (IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet>)this.mojininshiki.ItemsSource;
                foreach (var item in items)
                {
                    if (item.TOROKU_KAISHA_NO == Properties.Settings.Default.RIBC_MOJININSHIKI_NO)
                    {
                        // 会社を選択状態にする
                        this.mojininshiki.SelectedItem = item;

                        this.action3.IsChecked = true;
                        break;
                    }
                }
            }

            // 自社を選択状態にする
            if (Properties.Settings.Default.RIBC_IS_TOSHA)
            {
                // Exactly one of ourPriority and subConPriority is checked from the stored flag.
                // This matches the save side, which stores true only when ourPriority is checked.
                this.ourPriority.IsChecked = true;
            }
            // 下受け先を選択状態にする
            else
            {
                this.subConPriority.IsChecked = true;
            }

            // データ取込チェックリストの選択状態を設定
            foreach (var list in this.torikomiCheckList)
            {
                // Mirrors the save mapping: HanyoMeishoKbn 0 reads RIBC_NET, 1 reads RIBC_TS, and
                // 2 to 9 read RIBC_YOBI1 to RIBC_YOBI8. Entries with any other value keep their
                // current IsSelected.
                switch (list.HanyoMeishoKbn)
                {
                    case 0:
                        list.IsSelected = Properties.Settings.Default.RIBC_NET;
                        break;
                    case 1:
                        list.IsSelected = Properties.Settings.Default.RIBC_TS;
                        break;
                    case 2:
                        list.IsSelected = Properties.Settings.Default.RIBC_YOBI1;
                        break;
                    case 3:
                        list.IsSelected = Properties.Settings.Default.RIBC_YOBI2;
                        break;
                    case 4:
                        list.IsSelected = Properties.Settings.Default.RIBC_YOBI3;
                        break;
                    case 5:
                        list.IsSelected = Properties.Settings.Default.RIBC_YOBI4;
                        break;
                    case 6:
                        list.IsSelected = Properties.Settings.Default.RIBC_YOBI5;
                        break;
                    case 7:
                        list.IsSelected = Properties.Settings.Default.RIBC_YOBI6;
                        break;
                    case 8:
                        list.IsSelected = Properties.Settings.Default.RIBC_YOBI7;
                        break;
                    case 9:
                        list.IsSelected = Properties.Settings.Default.RIBC_YOBI8;
                        break;                        
                }
            }

            // 名称_単位のラジオボタン選択
            if (Properties.Settings.Default.RIBC_IS_MEISHO_TANI)
            {
                // true selects bui and false selects nameUpper. These are the two choices the save
                // side reduces to one flag by testing bui only.
                this.bui.IsChecked = true;
            }
            else
            {
                this.nameUpper.IsChecked = true;
            }
        }

        /// <summary>
        /// RIBC形式設定保存処理
        /// </summary>
        private void SaveRIBCKeishikiSettei()
        {
            // Marks the RIBC settings as changed. As in the BCS version, the flag is set on every
            // save and persisted by the Save() call at the end.
            K_ESCOMPASS_CLIENT.Properties.Settings.Default.RIBC_CHANGED = true;

            // 詳細研究行番号の保存
            if (this.detailedStudy.SelectedItem != null)
            {
                var item = ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet)this.detailedStudy.SelectedItem);
                if (item.TOROKU_KAISHA_NO != null)
                {
                    // 選択されている行の登録会社番号を取得して設定へ格納する
                    Properties.Settings.Default.RIBC_DETAILED_STUDY_NO = (int)item.TOROKU_KAISHA_NO;
                    Properties.Settings.Default.RIBC_DETAILED_STUDY_ACTION = true;
                }
                else
                {
                    Properties.Settings.Default.RIBC_DETAILED_STUDY_NO = -1;
                    Properties.Settings.Default.RIBC_DETAILED_STUDY_ACTION = false;
                }
            }
            else
            {
                Properties.Settings.Default.RIBC_DETAILED_STUDY_NO = -1;
                Properties.Settings.Default.RIBC_DETAILED_STUDY_ACTION = false;
            }

            // 文字認識行番号の保存
            if (this.mojininshiki.SelectedItem != null)
            {
                // Unlike the BCS save, there is no Items.Count check here. An empty or unselected
                // mojininshiki list always overwrites RIBC_MOJININSHIKI_NO with -1 and
                // RIBC_MOJININSHIKI_ACTION with false.
                var item = ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet)this.mojininshiki.SelectedItem);
                if (item.TOROKU_KAISHA_NO != null)
                {
                    // 選択されている行の登録会社番号を取得して設定へ格納する
                    Properties.Settings.Default.RIBC_MOJININSHIKI_NO = (int)item.TOROKU_KAISHA_NO;
                    Properties.Settings.Default.RIBC_MOJININSHIKI_ACTION = true;
                }
                else
                {
                    Properties.Settings.Default.RIBC_MOJININSHIKI_NO = -1;
                    Properties.Settings.Default.RIBC_MOJININSHIKI_ACTION = false;
                }
            }
            else
            {
                Properties.Settings.Default.RIBC_MOJININSHIKI_NO = -1;
                Properties.Settings.Default.RIBC_MOJININSHIKI_ACTION = false;
            }

            // 自社優先にチェックが入っている場合にはtrueを設定する
            if (this.ourPriority.IsChecked == true)
            {
                Properties.Settings.Default.RIBC_IS_TOSHA = true;
            }
            else
            {
                Properties.Settings.Default.RIBC_IS_TOSHA = false;
            }

            // データ取込チェックリストの選択状態を保存
            foreach (var list in this.torikomiCheckList)
            {
                // Same HanyoMeishoKbn routing as the BCS save, into the RIBC settings. Values
                // outside 0 to 9 are ignored, and the last entry with a given value wins.
                switch (list.HanyoMeishoKbn)
                {
                    case 0:
                        Properties.Settings.Default.RIBC_NET = list.IsSelected;
                        break;
                    case 1:
                        Properties.Settings.Default.RIBC_TS = list.IsSelected;
                        break;
                    case 2:
                        Properties.Settings.Default.RIBC_YOBI1 = list.IsSelected;
                        break;
                    case 3:
                        Properties.Settings.Default.RIBC_YOBI2 = list.IsSelected;
                        break;
                    case 4:
                        Properties.Settings.Default.RIBC_YOBI3 = list.IsSelected;
                        break;
                    case 5:
                        Properties.Settings.Default.RIBC_YOBI4 = list.IsSelected;
                        break;
                    case 6:
                        Properties.Settings.Default.RIBC_YOBI5 = list.IsSelected;
                        break;
                    case 7:
                        Properties.Settings.Default.RIBC_YOBI6 = list.IsSelected;
                        break;
                    case 8:
                        Properties.Settings.Default.RIBC_YOBI7 = list.IsSelected;
                        break;
                    case 9:
                        Properties.Settings.Default.RIBC_YOBI8 = list.IsSelected;
                        break;
                }
            }

            // 名称_単位が選択された場合は名称として扱う
            if (this.bui.IsChecked == true)
            {
                // LoadRIBCKeishikiSettei reads this flag back to choose between bui and nameUpper.
                Properties.Settings.Default.RIBC_IS_MEISHO_TANI = true;
            }
            else
            {
                Properties.Settings.Default.RIBC_IS_MEISHO_TANI = false;
            }
            // Persists the RIBC values. The BCS and Excel values held in the same settings object
            // are written by this call as well, whatever they currently contain.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Excel形式設定読込処理
        /// </summary>
        private void LoadExcelKeishikiSettei()
        {
            // 対象外のラジオボタンを選択状態に設定を行う
            this.notAction2.IsChecked = true;

            // 先にデフォルトの状態にする
            if (this.detailedStudy.Items.Count > 0 && Properties.Settings.Default.EXCEL_DETAILED_STUDY_NO >= 0)
            {
                // Same lookup as the RIBC load, against EXCEL_DETAILED_STUDY_NO. A stored -1 or an
                // empty list skips it and leaves notAction2 checked.
                var items = (IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet>)this.detailedStudy.ItemsSource;
                foreach (var item in items)
                {
                    if (item.TOROKU_KAISHA_NO == Properties.Settings.Default.EXCEL_DETAILED_STUDY_NO)
                    {
                        // 会社を選択状態にする
                        this.detailedStudy.SelectedItem = item;

                        this.action2.IsChecked = true;
                        break;
                    }
                }
            }

            // 対象外のラジオボタンを選択状態に設定を行う
            this.notAction3.IsChecked = true;

            // 文字認識のリストを選択状態にする
            if (this.mojininshiki.Items.Count > 0 && Properties.Settings.Default.EXCEL_MOJININSHIKI_NO >= 0)
            {
                var items = (IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet>)this.mojininshiki.ItemsSource;
                foreach (var item in items)
                {
                    // Lookup against EXCEL_MOJININSHIKI_NO. The first matching row wins, and only
                    // then is action3 checked in place of notAction3.
                    if (item.TOROKU_KAISHA_NO == Properties.Settings.Default.EXCEL_MOJININSHIKI_NO)
                    {
                        // 会社を選択状態にする
                        this.mojininshiki.SelectedItem = item;

                        this.action3.IsChecked = true;
                        break;
                    }
                }
            }

            // 自社を選択状態にする
            if (Properties.Settings.Default.EXCEL_IS_TOSHA)
            {
                // The Excel format drives the same pair of priority radio buttons from
                // EXCEL_IS_TOSHA.
                this.ourPriority.IsChecked = true;
            }
            // 下受け先を選択状態にする
            else
            {
                this.subConPriority.IsChecked = true;
            }

            // データ取込チェックリストの選択状態を設定
            foreach (var list in this.torikomiCheckList)
            {
                // Maps HanyoMeishoKbn 0 to 9 onto EXCEL_NET, EXCEL_TS and EXCEL_YOBI1 to
                // EXCEL_YOBI8, in the same order as every other method here. After this loop the
                // method ends without touching bui or nameUpper, which matches
                // SaveExcelKeishikiSettei storing no such flag.
                switch (list.HanyoMeishoKbn)
                {
                    case 0:
                        list.IsSelected = Properties.Settings.Default.EXCEL_NET;
                        break;
                    case 1:
                        list.IsSelected = Properties.Settings.Default.EXCEL_TS;
                        break;
                    case 2:
                        list.IsSelected = Properties.Settings.Default.EXCEL_YOBI1;
                        break;
                    case 3:
                        list.IsSelected = Properties.Settings.Default.EXCEL_YOBI2;
                        break;
                    case 4:
                        list.IsSelected = Properties.Settings.Default.EXCEL_YOBI3;
                        break;
                    case 5:
                        list.IsSelected = Properties.Settings.Default.EXCEL_YOBI4;
                        break;
                    case 6:
                        list.IsSelected = Properties.Settings.Default.EXCEL_YOBI5;
                        break;
                    case 7:
                        list.IsSelected = Properties.Settings.Default.EXCEL_YOBI6;
                        break;
                    case 8:
                        list.IsSelected = Properties.Settings.Default.EXCEL_YOBI7;
                        break;
                    case 9:
                        list.IsSelected = Properties.Settings.Default.EXCEL_YOBI8;
                        break;                        
                }
            }
        }

        /// <summary>
        /// Excel形式設定保存処理
        /// </summary>
        private void SaveExcelKeishikiSettei()
        {
            // Marks the Excel settings as changed. The flag is persisted together with the rest by
            // the Save() call at the end.
            K_ESCOMPASS_CLIENT.Properties.Settings.Default.EXCEL_CHANGED = true;

            // 詳細研究行番号の保存
            if (this.detailedStudy.SelectedItem != null)
            {
                // Same rule as for the other formats: a selected row with a number stores that
                // number and ACTION true. No selection, or a null number, stores -1 and false.
                var item = ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet)this.detailedStudy.SelectedItem);
                if (item.TOROKU_KAISHA_NO != null)
                {
                    // 選択されている行の登録会社番号を取得して設定へ格納する
                    Properties.Settings.Default.EXCEL_DETAILED_STUDY_NO = (int)item.TOROKU_KAISHA_NO;
                    Properties.Settings.Default.EXCEL_DETAILED_STUDY_ACTION = true;
                }
                else
                {
                    Properties.Settings.Default.EXCEL_DETAILED_STUDY_NO = -1;
                    Properties.Settings.Default.EXCEL_DETAILED_STUDY_ACTION = false;
                }
            }
            else
            {
                Properties.Settings.Default.EXCEL_DETAILED_STUDY_NO = -1;
                Properties.Settings.Default.EXCEL_DETAILED_STUDY_ACTION = false;
            }

            // 文字認識行番号の保存
            if (this.mojininshiki.SelectedItem != null)
            {
                // Like the RIBC save, this writes -1 and false whenever nothing is selected,
                // including when the mojininshiki list is empty.
                var item = ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMeisaiGakushuKaishaRet)this.mojininshiki.SelectedItem);
                if (item.TOROKU_KAISHA_NO != null)
                {
                    // 選択されている行の登録会社番号を取得して設定へ格納する
                    Properties.Settings.Default.EXCEL_MOJININSHIKI_NO = (int)item.TOROKU_KAISHA_NO;
                    Properties.Settings.Default.EXCEL_MOJININSHIKI_ACTION = true;
                }
                else
                {
                    Properties.Settings.Default.EXCEL_MOJININSHIKI_NO = -1;
                    Properties.Settings.Default.EXCEL_MOJININSHIKI_ACTION = false;
                }
            }
            else
            {
                Properties.Settings.Default.EXCEL_MOJININSHIKI_NO = -1;
                Properties.Settings.Default.EXCEL_MOJININSHIKI_ACTION = false;
            }

            // 自社優先にチェックが入っている場合にはtrueを設定する
            if (this.ourPriority.IsChecked == true)
            {
                Properties.Settings.Default.EXCEL_IS_TOSHA = true;
            }
            else
            {
                Properties.Settings.Default.EXCEL_IS_TOSHA = false;
            }

            // データ取込チェックリストの選択状態を保存
            foreach (var list in this.torikomiCheckList)
            {
                // Same routing as the other save methods, into the EXCEL settings. Out-of-range
                // values are ignored, and the last entry with a given value wins.
                switch (list.HanyoMeishoKbn)
                {
                    case 0:
                        Properties.Settings.Default.EXCEL_NET = list.IsSelected;
                        break;
                    case 1:
                        Properties.Settings.Default.EXCEL_TS = list.IsSelected;
                        break;
                    case 2:
                        Properties.Settings.Default.EXCEL_YOBI1 = list.IsSelected;
                        break;
                    case 3:
                        Properties.Settings.Default.EXCEL_YOBI2 = list.IsSelected;
                        break;
                    case 4:
                        Properties.Settings.Default.EXCEL_YOBI3 = list.IsSelected;
                        break;
                    case 5:
                        Properties.Settings.Default.EXCEL_YOBI4 = list.IsSelected;
                        break;
                    case 6:
                        Properties.Settings.Default.EXCEL_YOBI5 = list.IsSelected;
                        break;
                    case 7:
                        Properties.Settings.Default.EXCEL_YOBI6 = list.IsSelected;
                        break;
                    case 8:
                        Properties.Settings.Default.EXCEL_YOBI7 = list.IsSelected;
                        break;
                    case 9:
                        Properties.Settings.Default.EXCEL_YOBI8 = list.IsSelected;
                        break;
                }
            }
            // The Excel save stores no bui flag and goes straight from the checklist to Save(). A
            // bui or nameUpper choice made while the Excel format is active is therefore not kept
            // in the settings.
            Properties.Settings.Default.Save();
        }
    }
}
