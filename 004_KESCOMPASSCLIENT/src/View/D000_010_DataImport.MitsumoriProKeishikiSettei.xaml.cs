/*
 * Moves import settings in both directions between the data import window's controls and the
 * application's Settings.Default, with one set of setting keys for each import format
 * (MITSUMORIKUNPRO_, EXCEL_SETSUBI_, CV3_). Each Load method reads the stored values into the same
 * shared controls: the radio-button pairs, the detailedStudy and mojininshiki combo boxes, the
 * priority radios and torikomiCheckList. Each Save method reads those same controls back into its
 * own keys, sets the format's CHANGED flag and calls Settings.Default.Save(). Company numbers are
 * stored as ints, and -1 means none; on load, that value skips the company search. Only the
 * MitsumoriPro pair also handles the unit-price radios and the outCompMstVersion index.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Properties;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Reflection.Emit;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_CUSTOM;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Security.Policy;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Net.Http;
using Microsoft.SqlServer.Server;
using DateTime = System.DateTime;
using KProgressBar = SYMETEC_CLIENT_CUSTOM.KProgressBar;
using System.Dynamic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D000_010_DataImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_010_DataImport : KXamRibbonWindow
    {
        /// <summary>
        /// 見積こだわり、ZEROプロの初期化とセットを行います。
        /// </summary>
        private void LoadMitsumoriProKeishikiSettei()
        {
            // The stored bool picks which radio of the unit-price pair is checked here;
            // SaveMitsumoriProKeishikiSettei writes it back from action.IsChecked.
            if(Settings.Default.MITSUMORIKUNPRO_IS_TANKA_HENKO)
                action.IsChecked = true;
            else
                notAction.IsChecked = true;

            // The stored int is applied only when it is below the item count. For example, a
            // stored 2 with three items selects index 2, but a stored 3 with three items leaves
            // the current selection unchanged. A stored -1, which Save writes when nothing was
            // selected, also passes this check, and WPF then clears the selection.
            if (outCompMstVersion.Items.Count > Settings.Default.MITSUMORIKUNPRO_GAIBU_BUZAI)
                outCompMstVersion.SelectedIndex = Settings.Default.MITSUMORIKUNPRO_GAIBU_BUZAI;


            // notAction2 is checked first as the default, so the action2 radio ends up checked
            // only when a stored company is actually found in the list below. A stored number of
            // -1 skips the search entirely.
            notAction2.IsChecked = true;
            if (detailedStudy.Items.Count > 0 && Settings.Default.MITSUMORIKUNPRO_DETAILED_STUDY_NO >= 0)
            {
                //見積こだわりは工事会社ラジオボタンがない
                var items = (IEnumerable<UdtMeisaiGakushuKaishaRet>)detailedStudy.ItemsSource;
                foreach (var item in items)
                {
                    // TOROKU_KAISHA_NO is nullable, so this comparison is lifted: an item with no
                    // number never matches, and a stored 5 matches only an item whose number is 5.
                    if (item.TOROKU_KAISHA_NO == Settings.Default.MITSUMORIKUNPRO_DETAILED_STUDY_NO)
                    {
                        // The first matching item wins. Its selection and the action2 radio are
                        // set together so that the combo and the radio agree.
                        detailedStudy.SelectedItem = item;
                        action2.IsChecked = true;
                        break;
                    }
                }
            }

            // The same default-then-search pattern as detailedStudy, applied to the mojininshiki
            // combo and the action3/notAction3 pair, using the MOJININSHIKI_NO key.
            notAction3.IsChecked = true;
            if (mojininshiki.Items.Count > 0 && Settings.Default.MITSUMORIKUNPRO_MOJININSHIKI_NO >= 0)
            {
                //見積こだわりは工事会社ラジオボタンがない
                var items = (IEnumerable<UdtMeisaiGakushuKaishaRet>)mojininshiki.ItemsSource;
                foreach (var item in items)
                {
                    // A stored company number that no longer appears in the list leaves notAction3
                    // checked and the combo selection untouched.
                    if (item.TOROKU_KAISHA_NO == Settings.Default.MITSUMORIKUNPRO_MOJININSHIKI_NO)
                    {
                        mojininshiki.SelectedItem = item;
                        action3.IsChecked = true;
                        break;
                    }
                }
            }

            // A true value checks ourPriority and a false value checks subConPriority.
            // SaveMitsumoriProKeishikiSettei stores true only when ourPriority.IsChecked is
            // exactly true.
            if (Settings.Default.MITSUMORIKUNPRO_IS_TOSHA)
                ourPriority.IsChecked = true;
            else
                subConPriority.IsChecked = true;

            // Each check item is matched by its HanyoMeishoKbn code to one setting. Items whose
            // code is not listed in the switch keep their current IsSelected value.
            foreach (var item in torikomiCheckList)
            {
                switch(item.HanyoMeishoKbn)
                {
                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI_FURIGANA:
                        // NYUBEL_SETSUMEI_FURIGANA maps to the _NET key and NYUBEL_SETSUMEI to the
                        // _TS key. The same pairing is repeated in every Load and Save method and
                        // must stay identical in each of them.
                        item.IsSelected = Settings.Default.MITSUMORIKUNPRO_NET;
                        break;

                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI:
                        item.IsSelected = Settings.Default.MITSUMORIKUNPRO_TS;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI1:
                        // The EXCEL_YOBI1 to EXCEL_YOBI8 codes map one-to-one onto settings of the
                        // same number. In the MitsumoriPro methods those settings are the bare
                        // EXCEL_YOBIn keys, with no format prefix.
                        item.IsSelected = Settings.Default.EXCEL_YOBI1;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI2:
                        item.IsSelected = Settings.Default.EXCEL_YOBI2;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI3:
                        item.IsSelected = Settings.Default.EXCEL_YOBI3;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI4:
                        item.IsSelected = Settings.Default.EXCEL_YOBI4;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI5:
                        item.IsSelected = Settings.Default.EXCEL_YOBI5;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI6:
                        item.IsSelected = Settings.Default.EXCEL_YOBI6;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI7:
                        item.IsSelected = Settings.Default.EXCEL_YOBI7;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI8:
                        item.IsSelected = Settings.Default.EXCEL_YOBI8;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 見積こだわり、ZEROプロの設定を保存します。
        /// </summary>
        private void SaveMitsumoriProKeishikiSettei()
        {
            // The CHANGED flag is set on every save, even when no control value differs from what
            // was loaded.
            Settings.Default.MITSUMORIKUNPRO_CHANGED = true;

            // 単価変更のする/しない
            if (action.IsChecked == true)
            {
                // IsChecked is a bool?, and the == true test treats both false and null as not
                // checked, so only an explicit check stores true.
                Settings.Default.MITSUMORIKUNPRO_IS_TANKA_HENKO = true;
            }
            else
            {
                Settings.Default.MITSUMORIKUNPRO_IS_TANKA_HENKO = false;
            }

            // 歩掛外部部材マスタ版
            Settings.Default.MITSUMORIKUNPRO_GAIBU_BUZAI = outCompMstVersion.SelectedIndex;

            // こだわり詳細会社
            if (detailedStudy.SelectedItem != null)
            {
                // The cast assumes that the selected item is a UdtMeisaiGakushuKaishaRet, the same
                // type that the load search enumerates.
                var item = (UdtMeisaiGakushuKaishaRet)detailedStudy.SelectedItem;
                // A selected item without a company number is stored exactly like having no
                // selection (-1 and ACTION false), and on the next load that value is skipped by
                // the >= 0 check. The ACTION flag comes from the combo selection alone; the
                // action2/notAction2 radios are not read here.
                if (item.TOROKU_KAISHA_NO != null)
                {
                    Settings.Default.MITSUMORIKUNPRO_DETAILED_STUDY_NO = item.TOROKU_KAISHA_NO.Value;
                    Settings.Default.MITSUMORIKUNPRO_DETAILED_STUDY_ACTION = true;
                }
                else
                {
                    Settings.Default.MITSUMORIKUNPRO_DETAILED_STUDY_NO = -1;
                    Settings.Default.MITSUMORIKUNPRO_DETAILED_STUDY_ACTION = false;
                }
            }
            else
            {
                Settings.Default.MITSUMORIKUNPRO_DETAILED_STUDY_NO = -1;
                Settings.Default.MITSUMORIKUNPRO_DETAILED_STUDY_ACTION = false;
            }

            // 文字認識会社
            if (mojininshiki.SelectedItem != null)
            {
                // The same logic as the detailed-study company, writing the MOJININSHIKI_NO and
                // MOJININSHIKI_ACTION keys from the mojininshiki selection.
                var item = (UdtMeisaiGakushuKaishaRet)mojininshiki.SelectedItem;
                if (item.TOROKU_KAISHA_NO != null)
                {
                    Settings.Default.MITSUMORIKUNPRO_MOJININSHIKI_NO = item.TOROKU_KAISHA_NO.Value;
                    Settings.Default.MITSUMORIKUNPRO_MOJININSHIKI_ACTION = true;
                }
                else
                {
                    Settings.Default.MITSUMORIKUNPRO_MOJININSHIKI_NO = -1;
                    Settings.Default.MITSUMORIKUNPRO_MOJININSHIKI_ACTION = false;
                }
            }
            else
            {
                Settings.Default.MITSUMORIKUNPRO_MOJININSHIKI_NO = -1;
                Settings.Default.MITSUMORIKUNPRO_MOJININSHIKI_ACTION = false;
            }

            //（自社採用/下請採用）
            if (ourPriority.IsChecked == true)
            {
                // Only ourPriority is read. When ourPriority is not checked, the value false is
                // stored whatever state subConPriority is in.
                Settings.Default.MITSUMORIKUNPRO_IS_TOSHA = true;
            }
            else
            {
                Settings.Default.MITSUMORIKUNPRO_IS_TOSHA = false;
            }

            // 取込内訳
            foreach (var item in torikomiCheckList)
            {
                // This is the mirror of the load switch: each IsSelected value is written into the
                // setting that the load reads, so each checkbox survives a save-and-load round
                // trip.
                switch (item.HanyoMeishoKbn)
                {
                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI_FURIGANA:
                        Settings.Default.MITSUMORIKUNPRO_NET = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI:
                        Settings.Default.MITSUMORIKUNPRO_TS = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI1:
                        Settings.Default.EXCEL_YOBI1 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI2:
                        Settings.Default.EXCEL_YOBI2 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI3:
                        Settings.Default.EXCEL_YOBI3 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI4:
                        Settings.Default.EXCEL_YOBI4 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI5:
                        Settings.Default.EXCEL_YOBI5 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI6:
                        Settings.Default.EXCEL_YOBI6 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI7:
                        Settings.Default.EXCEL_YOBI7 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI8:
                        Settings.Default.EXCEL_YOBI8 = item.IsSelected;
                        break;

                    default:
                        break;
                }
            }

            // The values assigned above live only in memory until this call writes them to the
            // settings store.
            Settings.Default.Save();
        }


        /// <summary>
        /// Excel設備の初期化とセットを行います。
        /// </summary>
        private void LoadExcelSetsubiProKeishikiSettei()
        {
            // This is the same company-search pattern as the MitsumoriPro load, but it reads the
            // EXCEL_SETSUBI_ keys. The unit-price radios and outCompMstVersion are not touched, so
            // they keep whatever state they already had.
            notAction2.IsChecked = true;
            if (detailedStudy.Items.Count > 0 && Settings.Default.EXCEL_SETSUBI_DETAILED_STUDY_NO >= 0)
            {
                //見積こだわりは工事会社ラジオボタンがない
                var items = (IEnumerable<UdtMeisaiGakushuKaishaRet>)detailedStudy.ItemsSource;
                foreach (var item in items)
                {
                    // The match uses the same lifted nullable comparison, so an item without a
                    // number can never be reselected.
                    if (item.TOROKU_KAISHA_NO == Settings.Default.EXCEL_SETSUBI_DETAILED_STUDY_NO)
                    {
                        detailedStudy.SelectedItem = item;
                        action2.IsChecked = true;
                        break;
                    }
                }
            }

            notAction3.IsChecked = true;
            // The mojininshiki search for this format. If the stored number is -1 or has no match,
            // notAction3 stays checked.
            if (mojininshiki.Items.Count > 0 && Settings.Default.EXCEL_SETSUBI_MOJININSHIKI_NO >= 0)
            {
                //見積こだわりは工事会社ラジオボタンがない
                var items = (IEnumerable<UdtMeisaiGakushuKaishaRet>)mojininshiki.ItemsSource;
                foreach (var item in items)
                {
                    if (item.TOROKU_KAISHA_NO == Settings.Default.EXCEL_SETSUBI_MOJININSHIKI_NO)
                    {
                        mojininshiki.SelectedItem = item;
                        action3.IsChecked = true;
                        break;
                    }
                }
            }

            // The priority radios are shared with the other formats and are overwritten here with
            // the EXCEL_SETSUBI_IS_TOSHA value.
            if (Settings.Default.EXCEL_SETSUBI_IS_TOSHA)
                ourPriority.IsChecked = true;
            else
                subConPriority.IsChecked = true;

            // This switch maps the same codes as the MitsumoriPro load, but into the
            // EXCEL_SETSUBI_YOBIn keys rather than the bare EXCEL_YOBIn keys.
            foreach (var item in torikomiCheckList)
            {
                switch (item.HanyoMeishoKbn)
                {
                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI_FURIGANA:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_NET;
                        break;

                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_TS;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI1:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_YOBI1;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI2:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_YOBI2;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI3:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_YOBI3;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI4:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_YOBI4;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI5:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_YOBI5;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI6:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_YOBI6;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI7:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_YOBI7;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI8:
                        item.IsSelected = Settings.Default.EXCEL_SETSUBI_YOBI8;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Excel設備の設定を保存します。
        /// </summary>
        private void SaveExcelSetsubiProKeishikiSettei()
        {
            // The CHANGED flag for this format is set on every call, just as in the MitsumoriPro
            // save.
            Settings.Default.EXCEL_SETSUBI_CHANGED = true;

            // こだわり詳細会社
            if (detailedStudy.SelectedItem != null)
            {
                var item = (UdtMeisaiGakushuKaishaRet)detailedStudy.SelectedItem;
                // A null company number is stored as -1 with ACTION false, which is the same as
                // having nothing selected.
                if (item.TOROKU_KAISHA_NO != null)
                {
                    Settings.Default.EXCEL_SETSUBI_DETAILED_STUDY_NO = item.TOROKU_KAISHA_NO.Value;
                    Settings.Default.EXCEL_SETSUBI_DETAILED_STUDY_ACTION = true;
                }
                else
                {
                    Settings.Default.EXCEL_SETSUBI_DETAILED_STUDY_NO = -1;
                    Settings.Default.EXCEL_SETSUBI_DETAILED_STUDY_ACTION = false;
                }
            }
            else
            {
                Settings.Default.EXCEL_SETSUBI_DETAILED_STUDY_NO = -1;
                Settings.Default.EXCEL_SETSUBI_DETAILED_STUDY_ACTION = false;
            }

            // 文字認識会社
            if (mojininshiki.SelectedItem != null)
            {
                var item = (UdtMeisaiGakushuKaishaRet)mojininshiki.SelectedItem;
                // The mojininshiki selection is saved under the EXCEL_SETSUBI_MOJININSHIKI keys
                // using the same null-to-minus-one rule.
                if (item.TOROKU_KAISHA_NO != null)
                {
                    Settings.Default.EXCEL_SETSUBI_MOJININSHIKI_NO = item.TOROKU_KAISHA_NO.Value;
                    Settings.Default.EXCEL_SETSUBI_MOJININSHIKI_ACTION = true;
                }
                else
                {
                    Settings.Default.EXCEL_SETSUBI_MOJININSHIKI_NO = -1;
                    Settings.Default.EXCEL_SETSUBI_MOJININSHIKI_ACTION = false;
                }
            }
            else
            {
                Settings.Default.EXCEL_SETSUBI_MOJININSHIKI_NO = -1;
                Settings.Default.EXCEL_SETSUBI_MOJININSHIKI_ACTION = false;
            }

            //（自社採用/下請採用）
            if (ourPriority.IsChecked == true)
            {
                // Only an explicit true on ourPriority stores true; a null or false check state
                // stores false.
                Settings.Default.EXCEL_SETSUBI_IS_TOSHA = true;
            }
            else
            {
                Settings.Default.EXCEL_SETSUBI_IS_TOSHA = false;
            }

            // 取込内訳
            foreach (var item in torikomiCheckList)
            {
                // Each checkbox is written into the EXCEL_SETSUBI key that
                // LoadExcelSetsubiProKeishikiSettei reads for the same code.
                switch (item.HanyoMeishoKbn)
                {
                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI_FURIGANA:
                        Settings.Default.EXCEL_SETSUBI_NET = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI:
                        Settings.Default.EXCEL_SETSUBI_TS = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI1:
                        Settings.Default.EXCEL_SETSUBI_YOBI1 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI2:
                        Settings.Default.EXCEL_SETSUBI_YOBI2 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI3:
                        Settings.Default.EXCEL_SETSUBI_YOBI3 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI4:
                        Settings.Default.EXCEL_SETSUBI_YOBI4 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI5:
                        Settings.Default.EXCEL_SETSUBI_YOBI5 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI6:
                        Settings.Default.EXCEL_SETSUBI_YOBI6 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI7:
                        Settings.Default.EXCEL_SETSUBI_YOBI7 = item.IsSelected;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI8:
                        Settings.Default.EXCEL_SETSUBI_YOBI8 = item.IsSelected;
                        break;

                    default:
                        break;
                }
            }

            // This persists every EXCEL_SETSUBI_ value assigned above, including the CHANGED flag.
            Settings.Default.Save();
        }

        /// <summary>
        /// V3の初期化とセットを行います。
        /// </summary>
        private void LoadCV3ProKeishikiSettei()
        {
            // This is the same load pattern with the CV3_ keys. notAction2 is checked first and
            // switches to action2 only when a stored number of 0 or more matches an item in the
            // list.
            notAction2.IsChecked = true;
            if (detailedStudy.Items.Count > 0 && Settings.Default.CV3_DETAILED_STUDY_NO >= 0)
            {
                //見積こだわりは工事会社ラジオボタンがない
                var items = (IEnumerable<UdtMeisaiGakushuKaishaRet>)detailedStudy.ItemsSource;
                foreach (var item in items)
                {
                    // A stored CV3_DETAILED_STUDY_NO of -1 never gets this far, and null item
                    // numbers never compare equal.
                    if (item.TOROKU_KAISHA_NO == Settings.Default.CV3_DETAILED_STUDY_NO)
                    {
                        detailedStudy.SelectedItem = item;
                        action2.IsChecked = true;
                        break;
                    }
                }
            }

            notAction3.IsChecked = true;
            // The mojininshiki company for this format is restored from CV3_MOJININSHIKI_NO under
            // the same rules as the other formats.
            if (mojininshiki.Items.Count > 0 && Settings.Default.CV3_MOJININSHIKI_NO >= 0)
            {
                //見積こだわりは工事会社ラジオボタンがない
                var items = (IEnumerable<UdtMeisaiGakushuKaishaRet>)mojininshiki.ItemsSource;
                foreach (var item in items)
                {
                    if (item.TOROKU_KAISHA_NO == Settings.Default.CV3_MOJININSHIKI_NO)
                    {
                        mojininshiki.SelectedItem = item;
                        action3.IsChecked = true;
                        break;
                    }
                }
            }

            // CV3_IS_TOSHA picks which of the two shared priority radios is checked.
            if (Settings.Default.CV3_IS_TOSHA)
                ourPriority.IsChecked = true;
            else
                subConPriority.IsChecked = true;

            // The check items are restored from the CV3_ keys. Items whose codes are not in the
            // switch keep their previous IsSelected value.
            foreach (var item in torikomiCheckList)
            {
                switch (item.HanyoMeishoKbn)
                {
                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI_FURIGANA:
                        // The same FURIGANA-to-NET and SETSUMEI-to-TS pairing used in the other
                        // formats, here reading the CV3_NET and CV3_TS keys.
                        item.IsSelected = Settings.Default.CV3_NET;
                        break;

                    case (int)EnumHanyoMeisho.NYUBEL_SETSUMEI:
                        item.IsSelected = Settings.Default.CV3_TS;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI1:
                        item.IsSelected = Settings.Default.CV3_YOBI1;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI2:
                        item.IsSelected = Settings.Default.CV3_YOBI2;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI3:
                        item.IsSelected = Settings.Default.CV3_YOBI3;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI4:
                        item.IsSelected = Settings.Default.CV3_YOBI4;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI5:
                        item.IsSelected = Settings.Default.CV3_YOBI5;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI6:
                        item.IsSelected = Settings.Default.CV3_YOBI6;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI7:
                        item.IsSelected = Settings.Default.CV3_YOBI7;
                        break;

                    case (int)EnumHanyoMeisho.EXCEL_YOBI8:
                        item.IsSelected = Settings.Default.CV3_YOBI8;
                        break;

                    default:
                        break;
                }
            }
        }
    }
}
