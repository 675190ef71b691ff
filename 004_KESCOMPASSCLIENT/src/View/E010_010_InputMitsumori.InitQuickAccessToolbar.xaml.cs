/*
 * Sets up the estimate input window's quick-access toolbar, optional ribbon buttons and start-up
 * state, mostly by reading Settings.Default and writing flags, labels and visibilities into
 * MitViewModel. initQuickAccessToolbar turns on the breakdown or detail tool set according to the
 * data kind, the system type and the active panel's stored toggles. That means ActivePanel and
 * MitViewModel.SelectedUwagakiMode must be set before it runs. The other methods have no shared
 * call order: they show option-dependent row buttons, build hide/show check items and column-width
 * dictionaries, put a blank entry at the front of the web-service classification lists, and read
 * back the values saved when the window was last used.
 */
using FocusChangedEventArgs = GrapeCity.Windows.SpreadGrid.FocusChangedEventArgs;
using CommandChangedEventArgs = GrapeCity.Windows.SpreadGrid.CommandChangedEventArgs;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_CLIENT.Properties;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using System.Windows.Media.Effects;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using System.ComponentModel;
using CMN = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_INPUT_MITSUMORI.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region privateMembers

        /// <summary>
        /// クイックアクセスツールバーを設定
        /// </summary>
        private void initQuickAccessToolbar(DATA_KBN dataKbn)
        {
            // Only UCHIWAKE and MEISAI are handled here, so any other DATA_KBN value leaves every
            // toolbar control and view model flag as it was.
            switch (dataKbn)
            {
                // The breakdown case first disables all material tools and shows subject
                // recalculation. Only the ESCORT branch further down turns the tools back on, and
                // it does so only while the active panel's name spread is visible.
                case DATA_KBN.UCHIWAKE:
                    //　科目再計算
                    quickKamokuSaimoku.Visibility = Visibility.Visible;
                    // 部材ツールボタン群を非表示にする。
                    quickBuzaiSentaku.Visibility = Visibility.Collapsed;

                    //　部材更新Ⅰ選択
                    escBuzaiUpdate1.IsEnabled = false;
                    //　部材更新Ⅱ選択
                    escBuzaiUpdate2.IsEnabled = false;
                    //　部材更新Ⅲ選択
                    escBuzaiUpdate3.IsEnabled = false;
                    //　部材更新Ⅳ選択
                    escBuzaiUpdate4.IsEnabled = false;
                    //　部材更新Ⅴ選択
                    escBuzaiUpdate5.IsEnabled = false;
                    //　撤去選択
                    escHaijo.IsEnabled = false;
                    //　部材追加ON/OFF
                    escBuzaiInsertOnOff.IsEnabled = false;

                    // Each toggle state in the view model is reset here. When the ESCORT branch
                    // runs, it overwrites these with the active panel's own values.
                    MitViewModel.IsNarabeKae = false;
                    MitViewModel.IsBuzaiUpdate1 = false;
                    MitViewModel.IsBuzaiUpdate2 = false;
                    MitViewModel.IsBuzaiUpdate3 = false;
                    MitViewModel.IsBuzaiUpdate4 = false;
                    MitViewModel.IsBuzaiUpdate5 = false;
                    MitViewModel.IsHaijo = false;
                    MitViewModel.IsBuzaiInsertOnOff = false;
                    MitViewModel.BuzaiInsertVisible = Visibility.Collapsed;
                    MitViewModel.IsBuzaiInsertMode = Settings.Default.BUZAI_INSERT_MODE;
                    // The settings value assigned just above is replaced here, so the result
                    // depends only on SelectedUwagakiMode. For example, mode 3 gives 1 and modes
                    // 0, 1 or 2 give 0.
                    MitViewModel.IsBuzaiInsertMode = (MitViewModel.SelectedUwagakiMode == 3) ? 1 : 0;
                    // This label stays in place unless the ESCORT branch below picks a
                    // mode-specific label.
                    MitViewModel.BtnBuzaiInsertOnOff = Display.WIN_E012_016;

                    // Undo/redo starts disabled for the breakdown view. Only the ESCORT branch can
                    // turn it on again, from the panel's flag.
                    MitViewModel.IsUndoRedoEnabled = false;
                    MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_DISABLE;

                    // 集計グループボタンの活性設定
                    MitViewModel.IsShukeiGroupRef = ActivePanel == null ? false : true;

                    // When the name spread is hidden, the system type is never checked and the
                    // breakdown view keeps the fully disabled layout set above.
                    if (ActivePanel.spreadMeisho.IsVisible)
                    {
                        // COMPASS keeps the disabled breakdown layout. ESCORT swaps to the
                        // material tool group and restores the panel's toggle states.
                        switch (SystemType)
                        {
                            case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS:
                                break;
                            case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.ESCORT:

                                //　科目再計算
                                quickKamokuSaimoku.Visibility = Visibility.Collapsed;
                                // 部材ツールボタン群を表示する。
                                quickBuzaiSentaku.Visibility = Visibility.Visible;

                                //　部材更新Ⅰ選択
                                escBuzaiUpdate1.IsEnabled = true;
                                //　部材更新Ⅱ選択
                                escBuzaiUpdate2.IsEnabled = true;
                                //　部材更新Ⅲ選択
                                escBuzaiUpdate3.IsEnabled = true;
                                //　部材更新Ⅳ選択
                                escBuzaiUpdate4.IsEnabled = true;
                                //　部材更新Ⅴ選択
                                escBuzaiUpdate5.IsEnabled = true;
                                //　撤去選択
                                escHaijo.IsEnabled = true;
                                //　部材追加ON/OFF
                                escBuzaiInsertOnOff.IsEnabled = true;

                                // These values are copied from the active panel, so each panel's
                                // toggle choices come back when it becomes active again.
                                MitViewModel.IsNarabeKae = ActivePanel.IsNarabeKae;
                                MitViewModel.IsBuzaiUpdate1 = ActivePanel.IsBuzaiUpdate1;
                                MitViewModel.IsBuzaiUpdate2 = ActivePanel.IsBuzaiUpdate2;
                                MitViewModel.IsBuzaiUpdate3 = ActivePanel.IsBuzaiUpdate3;
                                MitViewModel.IsBuzaiUpdate4 = ActivePanel.IsBuzaiUpdate4;
                                MitViewModel.IsBuzaiUpdate5 = ActivePanel.IsBuzaiUpdate5;
                                MitViewModel.IsHaijo = ActivePanel.IsHaijo;
                                MitViewModel.IsBuzaiInsertMode = ActivePanel.IsBuzaiInsertMode;
                                MitViewModel.IsUndoRedoEnabled = ActivePanel.IsUndoRedoEnabled;

                                // This recomputes the insert mode after the panel's value was
                                // copied, so SelectedUwagakiMode wins over the panel's stored
                                // insert mode.
                                MitViewModel.IsBuzaiInsertMode = (MitViewModel.SelectedUwagakiMode == 3) ? 1 : 0;
                                if (ActivePanel.IsUndoRedoEnabled)
                                {
                                    MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_ENABLE;
                                }
                                else
                                {
                                    MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_DISABLE;
                                }

                                // Insert mode 0 means SelectedUwagakiMode is not 3, so the label
                                // follows the overwrite mode. For example, mode 1 selects
                                // BtnUpdateManual and turns the on/off toggle on.
                                if (MitViewModel.IsBuzaiInsertMode == 0)
                                {
                                    // A mode outside 0 to 2 matches no case here, so the label set
                                    // earlier (WIN_E012_016) stays while IsBuzaiInsertOnOff still
                                    // becomes true.
                                    switch (MitViewModel.SelectedUwagakiMode)
                                    {
                                        case 0:
                                            MitViewModel.BtnBuzaiInsertOnOff = MitViewModel.BtnUpdateAuto;
                                            break;
                                        case 1:
                                            MitViewModel.BtnBuzaiInsertOnOff = MitViewModel.BtnUpdateManual;
                                            break;
                                        case 2:
                                            MitViewModel.BtnBuzaiInsertOnOff = MitViewModel.BtnUpdateHide;
                                            break;
                                    }
                                    MitViewModel.IsBuzaiInsertOnOff = true;
                                }
                                else
                                {
                                    // This branch is reached only when SelectedUwagakiMode is
                                    // already 3, so assigning 3 again keeps the mode and the off
                                    // label consistent.
                                    MitViewModel.IsBuzaiInsertOnOff = false;
                                    MitViewModel.SelectedUwagakiMode = 3;
                                    MitViewModel.BtnBuzaiInsertOnOff = MitViewModel.BtnUpdateOff;
                                }
                                break;
                        }
                    }

                    break;
                // The detail case always enables the material tools and hides subject
                // recalculation, whatever the system type. Only the visibility of the material
                // tool group depends on ESCORT, and that is handled at the end of this case.
                case DATA_KBN.MEISAI:
                    //　科目再計算
                    quickKamokuSaimoku.Visibility = Visibility.Collapsed;
                    //　部材更新Ⅰ選択
                    escBuzaiUpdate1.IsEnabled = true;
                    //　部材更新Ⅱ選択
                    escBuzaiUpdate2.IsEnabled = true;
                    //　部材更新Ⅲ選択
                    escBuzaiUpdate3.IsEnabled = true;
                    //　部材更新Ⅳ選択
                    escBuzaiUpdate4.IsEnabled = true;
                    //　部材更新Ⅴ選択
                    escBuzaiUpdate5.IsEnabled = true;
                    //　撤去選択
                    escHaijo.IsEnabled = true;
                    //　部材追加ON/OFF
                    escBuzaiInsertOnOff.IsEnabled = true;

                    // This case reads ActivePanel's properties straight away, so it expects an
                    // active panel to exist.
                    MitViewModel.IsNarabeKae = ActivePanel.IsNarabeKae;
                    MitViewModel.IsBuzaiUpdate1 = ActivePanel.IsBuzaiUpdate1;
                    MitViewModel.IsBuzaiUpdate2 = ActivePanel.IsBuzaiUpdate2;
                    MitViewModel.IsBuzaiUpdate3 = ActivePanel.IsBuzaiUpdate3;
                    MitViewModel.IsBuzaiUpdate4 = ActivePanel.IsBuzaiUpdate4;
                    MitViewModel.IsBuzaiUpdate5 = ActivePanel.IsBuzaiUpdate5;
                    // The removal toggle does not come from the panel. It is on only when
                    // overwrite mode 2 is selected, and off for every other mode.
                    MitViewModel.IsHaijo = (MitViewModel.SelectedUwagakiMode == 2) ? true : false;
                    MitViewModel.IsBuzaiInsertMode = ActivePanel.IsBuzaiInsertMode;

                    // As in the breakdown case, SelectedUwagakiMode replaces the panel's insert
                    // mode: 3 gives 1, and anything else gives 0.
                    MitViewModel.IsBuzaiInsertMode = (MitViewModel.SelectedUwagakiMode == 3) ? 1 : 0;

                    // 集計グループボタンの活性設定
                    MitViewModel.IsShukeiGroupRef = true;
                    if (ActivePanel == null)
                    {
                        // This falls back to false when no panel is active, matching the null
                        // check used in the breakdown case.
                        MitViewModel.IsShukeiGroupRef = false;
                    }

                    //　部材追加ON/OFFのツールチップを変更。（表示対象ステータス）
                    SetStatusUwagaki();

                    // Undo/redo follows the panel only while its name spread is visible. A hidden
                    // spread always forces the disabled state and label.
                    if (ActivePanel.spreadMeisho.IsVisible)
                    {
                        MitViewModel.IsUndoRedoEnabled = ActivePanel.IsUndoRedoEnabled;
                        if (ActivePanel.IsUndoRedoEnabled)
                        {
                            MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_ENABLE;
                        }
                        else
                        {
                            MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_DISABLE;
                        }
                    }
                    else
                    {
                        MitViewModel.IsUndoRedoEnabled = false;
                        MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_DISABLE;
                    }

                    // This uses the same label selection as the breakdown ESCORT branch. Modes 0,
                    // 1 and 2 map to the auto, manual and hide labels and turn the toggle on. Mode
                    // 3 shows the off label and turns it off.
                    if (MitViewModel.IsBuzaiInsertMode == 0)
                    {
                        switch (MitViewModel.SelectedUwagakiMode)
                        {
                            case 0:
                                MitViewModel.BtnBuzaiInsertOnOff = MitViewModel.BtnUpdateAuto;
                                break;
                            case 1:
                                MitViewModel.BtnBuzaiInsertOnOff = MitViewModel.BtnUpdateManual;
                                break;
                            case 2:
                                MitViewModel.BtnBuzaiInsertOnOff = MitViewModel.BtnUpdateHide;
                                break;
                        }
                        MitViewModel.IsBuzaiInsertOnOff = true;
                    }
                    else
                    {
                        MitViewModel.IsBuzaiInsertOnOff = false;
                        // This assigns the mode that produced insert mode 1 again, so the
                        // selection and BtnUpdateOff stay in step.
                        MitViewModel.SelectedUwagakiMode = 3;
                        MitViewModel.BtnBuzaiInsertOnOff = MitViewModel.BtnUpdateOff;
                    }

                    // For COMPASS the material tool group is not touched, so it keeps whatever
                    // visibility the previous call left. For example, it stays collapsed after a
                    // breakdown call.
                    switch (SystemType)
                    {
                        case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS:
                            break;
                        case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.ESCORT:
                            // 部材ツールボタン群を表示する。
                            quickBuzaiSentaku.Visibility = Visibility.Visible;
                            break;
                    }
                    break;
            }
        }


        /// <summary>
        /// 拡張機能のコントロールの表示・非表示設定
        /// </summary>
        private void setOptionalControlVisibility()
        {
            // Each case only sets buttons to Visible and never collapses any. A button not listed
            // for the current option keeps the visibility MitViewModel already holds.
            switch (((App)Application.Current).OptionCode)
            {
                // 完成工事原価管理
                case OPT_CODE.COMP_KNSGSKNKN_MANAGE:

                    // メニューボタン
                    MitViewModel.VisibilityBtnMoveUpperSuryoTanka = Visibility.Visible;
                    // Under this option, all three move menu buttons and all five summary-row
                    // buttons are shown.
                    MitViewModel.VisibilityBtnMoveUnderSuryoTanka = Visibility.Visible;
                    MitViewModel.VisibilityBtnMoveUpperAll = Visibility.Visible;

                    // 行クリックリボンボタン
                    MitViewModel.VisibilityBtnRowShoshoKei = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowKei = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowGoKei = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowKaiKei = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowSoKei = Visibility.Visible;
                    break;

                // 請求管理
                case OPT_CODE.SK_SEIKYUUDAKA_MANAGE:

                    // Under this option, only the total and period-total row buttons are made
                    // visible.
                    MitViewModel.VisibilityBtnRowGoKei = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowKaiKei = Visibility.Visible;
                    break;

                // 下請見積管理
                case OPT_CODE.SK_SEIKYUUDAKA_MANAGE_DAIDAIKEI:
                    //小計
                    MitViewModel.VisibilityBtnRowShoshoKei = Visibility.Visible;
                    //計
                    MitViewModel.VisibilityBtnRowKei = Visibility.Visible;
                    //合計
                    MitViewModel.VisibilityBtnRowGoKei = Visibility.Visible;
                    //回計
                    MitViewModel.VisibilityBtnRowKaiKei = Visibility.Visible;
                    //総計
                    MitViewModel.VisibilityBtnRowSoKei = Visibility.Visible;
                    //代表大計
                    MitViewModel.VisibilityBtnRowDaiDaiKei5 = Visibility.Visible;
                    // The DaiDaiKei 5 to 9 buttons are made visible only for this option, together
                    // with the five standard summary-row buttons.
                    MitViewModel.VisibilityBtnRowDaiDaiKei6 = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowDaiDaiKei7 = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowDaiDaiKei8 = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowDaiDaiKei9 = Visibility.Visible;
                    break;

                // Any option code not listed above, including none, shows the five standard
                // summary-row buttons and no move buttons.
                default:    // 拡張機能無し
                    MitViewModel.VisibilityBtnRowShoshoKei = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowKei = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowGoKei = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowKaiKei = Visibility.Visible;
                    MitViewModel.VisibilityBtnRowSoKei = Visibility.Visible;
                    break;
            }
        }


        #region 基本情報フォーム

        /// <summary>
        /// 表示非表示情報作成
        /// </summary>
        /// <returns>表示非表示情報</returns>
        private IList<VmCheckObject> makeMitHideSettings()
        {
            // 基本情報の中から、カテゴリ=1(表示非表示情報)で、処理文を作成
            var templeteList = mototeiList.Where(x => x.CATEGORY_NO == 1).Select(x =>
            {
                // Each category 1 entry of mototeiList becomes one check item, and the items keep
                // the list's order. The entry's HANYO_MEISHO_KBN decides which saved hide flag
                // supplies the checked state.
                var checkObject = new VmCheckObject { Name = x.HANYO_NM, Kbn = x.HANYO_MEISHO_KBN };
                // Kbn values 0 to 9 each map to one saved flag. For example, kbn 2 reads
                // HIDE_FLG_YOBI1. A kbn outside 0 to 9 leaves IsChecked at its default.
                switch (x.HANYO_MEISHO_KBN)
                {
                    case 0:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_MOTOZUMORI;
                        break;
                    case 1:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_TEISHUTSU;
                        break;
                    case 2:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_YOBI1;
                        break;
                    case 3:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_YOBI2;
                        break;
                    case 4:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_YOBI3;
                        break;
                    case 5:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_YOBI4;
                        break;
                    case 6:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_YOBI5;
                        break;
                    case 7:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_YOBI6;
                        break;
                    case 8:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_YOBI7;
                        break;
                    case 9:
                        checkObject.IsChecked = Settings.Default.HIDE_FLG_YOBI8;
                        break;
                }
                return checkObject;
            }).ToList();
            // mototeiList must contain a category 2 entry, because its name and kbn are read
            // directly for the extra item.
            var gaibuSetting = mototeiList.FirstOrDefault(x => x.CATEGORY_NO == 2);
            // The external-display item is always added last, after all category 1 items, and
            // takes its checked state from HIDE_FLG_GAIBU.
            templeteList.Add(new VmCheckObject { IsChecked = Settings.Default.HIDE_FLG_GAIBU, Name = gaibuSetting.HANYO_NM, Kbn = gaibuSetting.HANYO_MEISHO_KBN });
            return templeteList;
        }

        #endregion


        #region ＜ スプレッドデザイナ関連 ＞

        /// <summary>
        /// スプレッドデザイナを使用して取得した列情報辞書化
        /// </summary>
        /// <param name="colList">スプレッドデザイナ取得時の列IDリスト</param>
        /// <param name="widthList">スプレッドデザイナ取得時の列幅リスト</param>
        /// <param name="isDefaultChange">入力画面種類に対して、初期値を代入するかどうか</param>
        /// <returns>列ID：列幅の辞書</returns>
        public Dictionary<string, double> MakeSpreadWidthInfo(ArrayList colList, ArrayList widthList, bool isDefaultChange)
        {
            // Keys are the column IDs as strings, and values are widths taken from the matching
            // position in widthList.
            Dictionary<string, double> retWidthList = new Dictionary<string, double>();
            string colStr = null;
            double widthD = 0.0;

            // The loop stops at the shorter list, so extra IDs or widths are ignored. For example,
            // 3 IDs and 4 widths give at most 3 entries.
            for (int i = 0; i < colList.Count && i < widthList.Count; i++)
            {
                colStr = colList[i].ToString();
                // This is an unboxing cast, so each width element must be a boxed double. A boxed
                // int or other type throws InvalidCastException.
                widthD = (double)widthList[i];

                // When a column ID repeats, the first width wins. For example, IDs A, B, A with
                // widths 10, 20, 30 give A=10 and B=20.
                if (!retWidthList.ContainsKey(colStr))
                {
                    retWidthList.Add(colStr, widthD);
                }

            }

            //　SpreadDesignerを使用して作成したレイアウトは、取得できないため、
            //　初期値を設定する。
            if (isDefaultChange)
            {
                // These hold the default widths read from settings. They are written into the
                // dictionary only for the system type and option combinations below.
                double defSize_Comment = 0.0;
                double defSize_Comment_2 = 0.0;
                double defSize_Ichi = 0.0;

                //　スプレッドごとの表示項目が変わらない限りコードに書かなくて良い。
                // 摘要の幅（１）
                switch (SystemType)
                {
                    // COMPASS changes widths only under the COMP_KNSGSKNKN_MANAGE option. Other
                    // COMPASS options return the widths exactly as paired above.
                    case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS:
                        //　コンパスの項目を設定
                        switch (((App)Application.Current).OptionCode)
                        {
                            // 完成工事原価管理
                            case OPT_CODE.COMP_KNSGSKNKN_MANAGE:
                                defSize_Comment = Settings.Default.MODE2_DEF_SIZE_COMMENT;
                                // The MODE2 defaults replace any width already paired for COMMENT
                                // and COMMENT_2, or add these keys when the lists had no such
                                // column.
                                if (retWidthList.ContainsKey("COMMENT"))
                                {
                                    retWidthList["COMMENT"] = defSize_Comment;
                                }
                                else
                                {
                                    retWidthList.Add("COMMENT", defSize_Comment);
                                }
                                
                                defSize_Comment_2 = Settings.Default.MODE2_DEF_SIZE_COMMENT_2;
                                if (retWidthList.ContainsKey("COMMENT_2"))
                                {
                                    retWidthList["COMMENT_2"] = defSize_Comment_2;
                                }
                                else
                                {
                                    retWidthList.Add("COMMENT_2", defSize_Comment_2);
                                }
                                break;
                        }
                        break;
                    // ESCORT changes only COMMENT, and only under JUCHUU_KANRI, using
                    // MODE1_DEF_SIZE_COMMENT through defSize_Ichi.
                    case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.ESCORT:
                        //　エスコートの項目を設定
                        switch (((App)Application.Current).OptionCode)
                        {
                            case OPT_CODE.JUCHUU_KANRI:
                                defSize_Ichi = Settings.Default.MODE1_DEF_SIZE_COMMENT;
                                if (retWidthList.ContainsKey("COMMENT"))
                                {
                                    retWidthList["COMMENT"] = defSize_Ichi;
                                }
                                else
                                {
                                    retWidthList.Add("COMMENT", defSize_Ichi);
                                }
                                break;
                        }
                        break;
                }
            }

            // When isDefaultChange is false, or no combination matched, the result is just the
            // paired widths with duplicates removed.
            return retWidthList;
        }
        #endregion


        /// <summary>
        /// 空のレコードを付け足す
        /// </summary>
        /// <param name="wsInf">webSvから取得した情報クラス</param>
        private void addBlankRec(WsMitsumoriInitializeInf wsInf)
        {   // for 予定施工部分区分
            // A new list is built with a default-constructed entry first, followed by every entry
            // from the web service. So the blank entry is always at index 0.
            List<CMN.UdtMstMeishoBunrui> wk = new List<CMN.UdtMstMeishoBunrui>();
            wk.Add(new CMN.UdtMstMeishoBunrui());
            wk.AddRange(wsInf.MeishoBunruiList);
            // The property now holds a new list instance, so a reference to the old list taken
            // earlier does not see the blank entry. Each call adds one more blank at the front.
            wsInf.MeishoBunruiList = wk;

            // for 調達部分区分
            List<CMN.UdtMstChotatsuBunrui> wk2 = new List<CMN.UdtMstChotatsuBunrui>();
            // The same step as above is applied to the procurement classification list, and that
            // list must also be non-null for AddRange.
            wk2.Add(new CMN.UdtMstChotatsuBunrui());
            wk2.AddRange(wsInf.ChotatsuBunruiList);
            wsInf.ChotatsuBunruiList = wk2;

        }

        #endregion


        /// <summary>最後に開いた時の情報を取得する</summary>
        private void readLastTimeInf()
        {
            // ESCORT and COMPASS read separate sets of saved keys. Only COMPASS also restores the
            // view-type check boxes, the upper and lower mototei kbn, and the partner display
            // setting.
            switch (SystemType)
            {
                case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.ESCORT:
                    lastTimeBukenNo = ObjectToInt(Settings.Default.MITSUMORI_LAST_ESCORT_BUKEN_NO);
                    lastTimeUchiwakeNo = ObjectToLong(Settings.Default.MITSUMORI_LAST_ESCORT_UCHIWAKE_NO);
                    lastTimeUchiwakePatternNo = ObjectToLong(Settings.Default.MITSUMORI_LAST_ESCORT_UCHIWAKE_PATTERN_NO);
                    lastTimeMeisaiPatternNo = ObjectToLong(Settings.Default.MITSUMORI_LAST_ESCORT_MEISAI_PATTERN_NO);
                    lastTimeViewType = Settings.Default.MITSUMORI_LAST_ESCORT_VIEW_TYPE;
                    // The view model receives the saved view type before any adjustment, which
                    // matters for the COMPASS type 4 case below.
                    MitViewModel.LastViewType = lastTimeViewType;
                    lastTimeCursorKbn = ObjectToCursorKbn(Settings.Default.MITSUMORI_LAST_ESCORT_CURSOR_KBN);
                    break;
                case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS:
                    lastTimeBukenNo = ObjectToInt(Settings.Default.MITSUMORI_LAST_COMPASS_BUKEN_NO);
                    lastTimeUchiwakeNo = ObjectToLong(Settings.Default.MITSUMORI_LAST_COMPASS_UCHIWAKE_NO);
                    lastTimeUchiwakePatternNo = ObjectToLong(Settings.Default.MITSUMORI_LAST_COMPASS_UCHIWAKE_PATTERN_NO);
                    lastTimeMeisaiPatternNo = ObjectToLong(Settings.Default.MITSUMORI_LAST_COMPASS_MEISAI_PATTERN_NO);
                    lastTimeViewType = Settings.Default.MITSUMORI_LAST_COMPASS_VIEW_TYPE;
                    MitViewModel.LastViewType = lastTimeViewType;

                    // Only view types 3 and 4 change the two-record check boxes. Any other saved
                    // type leaves them as they were.
                    switch (lastTimeViewType)
                    {
                        case 3:
                            //　協力業者有りの場合
                            MitViewModel.IsCheckTwoRecord = true;
                            break;

                        case 4:
                            //　協力業者表示なし
                            lastTimeViewType = 3;
                            // A saved type 4 is always stored in lastTimeViewType as 3. The option
                            // code decides which of the two check boxes is set.
                            if (((App)Application.Current).OptionCode == OPT_CODE.COMP_KNSGSKNKN_MANAGE)
                            {
                                MitViewModel.IsCheckTwoRecordWork = true;
                                MitViewModel.IsCheckTwoRecord = false;
                                // Under COMP_KNSGSKNKN_MANAGE, type 4 checks the work check box,
                                // clears the two-record check box, and keeps the view model's view
                                // type at 4.
                                MitViewModel.LastViewType = 4;
                            }
                            else
                            {
                                // Under any other option, type 4 behaves like type 3 for the check
                                // boxes. For example, a saved 4 gives lastTimeViewType 3 and
                                // IsCheckTwoRecord true, while MitViewModel.LastViewType still
                                // holds 4 from the assignment above.
                                MitViewModel.IsCheckTwoRecordWork = false;
                                MitViewModel.IsCheckTwoRecord = true;
                            }
                            break;
                    }

                    // The cursor position and the mototei kbn values are read only for COMPASS,
                    // and they use COMPASS-specific or shared keys.
                    lastTimeCursorKbn = ObjectToCursorKbn(Settings.Default.MITSUMORI_LAST_COMPASS_CURSOR_KBN);
                    lastTimeUpperMototeiKbn = ObjectToInt(Settings.Default.MITSUMORI_LAST_UPPER_MOTOTEI_KBN);
                    lastTimeUnderMototeiKbn = ObjectToInt(Settings.Default.MITSUMORI_LAST_UNDER_MOTOTEI_KBN);
                    lastTimeKyouryokuGyoushaDisplay = Settings.Default.MITSUMORI_LAST_COMPASS_KYOURYOKU_GYOUSHA_VIEW;
                    break;
            }
            // The three sticky-note colors are restored for every system type, including a
            // SystemType that matches neither case above.
            MitViewModel.Color1 = Settings.Default.LAST_HUSEN1_COLOR;
            MitViewModel.Color2 = Settings.Default.LAST_HUSEN2_COLOR;
            MitViewModel.Color3 = Settings.Default.LAST_HUSEN3_COLOR;
        }




    }
}
