/*
 * Runs once when the estimate window finishes loading, and prepares it to edit one buken. It
 * copies the app's buken info and restores the previous session's state and the user's settings
 * into MitViewModel. It then shows or hides ribbon groups and sets tab brushes according to
 * SystemType and OptionCode. Next it awaits the server loads (initial data and, for one option,
 * the budget master) and works out whether the buken opens read-only. It fills baseBuken and opens
 * the base panel. Any failed load shows an error and closes the window. When BUKEN_NO is null, the
 * same handler then saves and tears down the base pane it just opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Serialization;
using System.Windows.Markup;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager;
using Infragistics.Windows;
using Infragistics.Windows.Ribbon;
using Infragistics.Controls.Charts;
using IG_CLIENT_CUSTOM;
// K_ESCOMPASS Add
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Diagnostics.Eventing;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {

        /// <summary>
        /// E010_010_InputMitsumori起動ハンドラー
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //「概算書・参考資料」側のレイアウトのDockManager:RestoringLayout、RestoringLayout_Resizedが呼ばれるたび、レイアウトを強制更新する
            //ウインドウのサイズの縮小、展開、当該ウインドウ以外のメニューバーの情報が反映されない不具合対応
            this.docManager.LayoutUpdated += DockManager_LayoutUpdated;

            //概算書部件情報保持
            this.bukenInfo = CommonUtility.DeepCopy(((App)Application.Current).bukenInfo);

            //容量による変化を抑制
            ribbon.IsEnabled = false;

            // 前回の情報保持を読込む
            readLastTimeInf();

            //リボン折り畳み状態復元
            ribbon.IsMinimized = Properties.Settings.Default.MITSUMORI_RIBBON_MINIMIZE;

            //前回の表示情報を設定
            MitViewModel.ViewType = lastTimeViewType;

            //列幅保持用Dictionary
            MitViewModel.SpreadWidthInfo = new Dictionary<string, double>();

            //協力会社情報
            MitViewModel.IsKyouryokuGyoushaDisplay = lastTimeKyouryokuGyoushaDisplay;

            // 単位連動
            MitViewModel.IsTaniRendo = false;

            // 備考連動
            MitViewModel.IsBikoRendo = false;

            switch (this.SystemType)
            {
                //本社版
                case 1:

                    // 前回カーソル移動方向が縦であれば「垂直移動」を実装
                    if (this.lastTimeCursorKbn == E010_MitsumoriCommon.MOVE_CURSOR_KBN.VERTICAL)
                    {
                        // Vertical movement is turned on only for the VERTICAL value. Every other
                        // saved direction, including an unset one, falls to false, so the flag
                        // always gets an explicit value before ChangeMoveaCoursor runs.
                        MitViewModel.IsMoveVertical = true;
                    }
                    else
                    {
                        // Any saved direction other than VERTICAL ends up here.
                        MitViewModel.IsMoveVertical = false;
                    }

                    // 横計モード変更
                    this.ChangeMoveaCoursor(this.lastTimeCursorKbn);

                    // 一覧スプレッドの列幅を作成する。
                    if ((Properties.Settings.Default.ESCORT_SPREAD_COLUMN != null) && (Properties.Settings.Default.ESCORT_SPREAD_WIDTH != null))
                    {
                        // Saved column names and widths are used only when both settings are
                        // non-null. If either one is missing, both fall back to the DEF_ pair, so
                        // names and widths always come from the same source. The third argument is
                        // false for saved values and true for the defaults.
                        MitViewModel.SpreadWidthInfo = this.MakeSpreadWidthInfo(Properties.Settings.Default.ESCORT_SPREAD_COLUMN, Properties.Settings.Default.ESCORT_SPREAD_WIDTH, false);
                    }
                    else
                    {
                        // Fallback used when either ESCORT_ setting is null.
                        MitViewModel.SpreadWidthInfo = this.MakeSpreadWidthInfo(Properties.Settings.Default.DEF_SPREAD_COLUMN, Properties.Settings.Default.DEF_SPREAD_WIDTH, true);
                    }

                    //部材使用チェック

                    MitViewModel.IsBuzaiUpdateMode = Properties.Settings.Default.BUZAI_UPDATE_MODE;

                    // Maps the stored mode 0 to 4 onto exactly one of the five IsBuzaiUpdate
                    // flags. For example, BUZAI_UPDATE_MODE = 2 sets IsBuzaiUpdate3 true. These
                    // branches write only the matching flag and leave the other four as they were.
                    // Only a value outside 0 to 4 clears all five.
                    if (MitViewModel.IsBuzaiUpdateMode == 0)
                    {
                        MitViewModel.IsBuzaiUpdate1 = true;
                    }
                    else if (MitViewModel.IsBuzaiUpdateMode == 1)
                    {
                        MitViewModel.IsBuzaiUpdate2 = true;
                    }
                    else if (MitViewModel.IsBuzaiUpdateMode == 2)
                    {
                        MitViewModel.IsBuzaiUpdate3 = true;
                    }
                    else if (MitViewModel.IsBuzaiUpdateMode == 3)
                    {
                        MitViewModel.IsBuzaiUpdate4 = true;
                    }
                    else if (MitViewModel.IsBuzaiUpdateMode == 4)
                    {
                        MitViewModel.IsBuzaiUpdate5 = true;
                    }
                    else
                    {
                        // Reached for any mode outside 0 to 4, such as -1 or 5. No button is shown
                        // as selected.
                        MitViewModel.IsBuzaiUpdate1 = false;
                        MitViewModel.IsBuzaiUpdate2 = false;
                        MitViewModel.IsBuzaiUpdate3 = false;
                        MitViewModel.IsBuzaiUpdate4 = false;
                        MitViewModel.IsBuzaiUpdate5 = false;
                    }

                    // The captions of the five mode buttons come from the settings whose names end
                    // in _2, one per mode.
                    MitViewModel.BtnBuzaiUpdate1 = Properties.Settings.Default.BUZAI_UPDATE_MODE1_NAME_2;
                    MitViewModel.BtnBuzaiUpdate2 = Properties.Settings.Default.BUZAI_UPDATE_MODE2_NAME_2;
                    MitViewModel.BtnBuzaiUpdate3 = Properties.Settings.Default.BUZAI_UPDATE_MODE3_NAME_2;
                    MitViewModel.BtnBuzaiUpdate4 = Properties.Settings.Default.BUZAI_UPDATE_MODE4_NAME_2;
                    MitViewModel.BtnBuzaiUpdate5 = Properties.Settings.Default.BUZAI_UPDATE_MODE5_NAME_2;

                    // For each mode, ten field values and ten matching ONOFF switches are copied
                    // one-to-one from settings. Modes 2 to 5 below repeat this block with their
                    // own setting names, so a new field has to be added to all five blocks.
                    MitViewModel.BtnBuzaiUpdate1_TeiKakeritsuCode = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE;
                    MitViewModel.BtnBuzaiUpdate1_KohiShubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KOHISHUBETSU;
                    MitViewModel.BtnBuzaiUpdate1_Bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE1_BUGAKARI;
                    MitViewModel.BtnBuzaiUpdate1_Meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE1_MEISHO;
                    MitViewModel.BtnBuzaiUpdate1_Kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KIKAKU;
                    MitViewModel.BtnBuzaiUpdate1_Teika = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TEIKA;
                    MitViewModel.BtnBuzaiUpdate1_KijunTanka = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KIJUNTANKA;
                    MitViewModel.BtnBuzaiUpdate1_Tani = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TANI;
                    MitViewModel.BtnBuzaiUpdate1_MeishoTekiyoCode = Properties.Settings.Default.BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE;
                    MitViewModel.BtnBuzaiUpdate1_Tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TANKA;
                    MitViewModel.BtnBuzaiUpdate1_TeiKakeritsuCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate1_KohiShubetsuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KOHISHUBETSU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate1_BugakariOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_BUGAKARI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate1_MeishoOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_MEISHO_ONOFF;
                    MitViewModel.BtnBuzaiUpdate1_KikakuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KIKAKU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate1_TeikaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TEIKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate1_KijunTankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_KIJUNTANKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate1_TaniOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TANI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate1_MeishoTekiyoCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate1_TankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE1_TANKA_ONOFF;

                    // Mode 2 copy of the same ten values and ten switches.
                    MitViewModel.BtnBuzaiUpdate2_TeiKakeritsuCode = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE;
                    MitViewModel.BtnBuzaiUpdate2_KohiShubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KOHISHUBETSU;
                    MitViewModel.BtnBuzaiUpdate2_Bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE2_BUGAKARI;
                    MitViewModel.BtnBuzaiUpdate2_Meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE2_MEISHO;
                    MitViewModel.BtnBuzaiUpdate2_Kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KIKAKU;
                    MitViewModel.BtnBuzaiUpdate2_Teika = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TEIKA;
                    MitViewModel.BtnBuzaiUpdate2_KijunTanka = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KIJUNTANKA;
                    MitViewModel.BtnBuzaiUpdate2_Tani = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TANI;
                    MitViewModel.BtnBuzaiUpdate2_MeishoTekiyoCode = Properties.Settings.Default.BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE;
                    MitViewModel.BtnBuzaiUpdate2_Tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TANKA;
                    MitViewModel.BtnBuzaiUpdate2_TeiKakeritsuCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate2_KohiShubetsuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KOHISHUBETSU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate2_BugakariOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_BUGAKARI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate2_MeishoOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_MEISHO_ONOFF;
                    MitViewModel.BtnBuzaiUpdate2_KikakuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KIKAKU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate2_TeikaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TEIKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate2_KijunTankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_KIJUNTANKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate2_TaniOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TANI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate2_MeishoTekiyoCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate2_TankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE2_TANKA_ONOFF;

                    // Mode 3 copy of the same ten values and ten switches.
                    MitViewModel.BtnBuzaiUpdate3_TeiKakeritsuCode = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE;
                    MitViewModel.BtnBuzaiUpdate3_KohiShubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KOHISHUBETSU;
                    MitViewModel.BtnBuzaiUpdate3_Bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE3_BUGAKARI;
                    MitViewModel.BtnBuzaiUpdate3_Meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE3_MEISHO;
                    MitViewModel.BtnBuzaiUpdate3_Kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KIKAKU;
                    MitViewModel.BtnBuzaiUpdate3_Teika = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TEIKA;
                    MitViewModel.BtnBuzaiUpdate3_KijunTanka = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KIJUNTANKA;
                    MitViewModel.BtnBuzaiUpdate3_Tani = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TANI;
                    MitViewModel.BtnBuzaiUpdate3_MeishoTekiyoCode = Properties.Settings.Default.BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE;
                    MitViewModel.BtnBuzaiUpdate3_Tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TANKA;
                    MitViewModel.BtnBuzaiUpdate3_TeiKakeritsuCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate3_KohiShubetsuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KOHISHUBETSU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate3_BugakariOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_BUGAKARI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate3_MeishoOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_MEISHO_ONOFF;
                    MitViewModel.BtnBuzaiUpdate3_KikakuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KIKAKU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate3_TeikaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TEIKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate3_KijunTankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_KIJUNTANKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate3_TaniOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TANI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate3_MeishoTekiyoCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate3_TankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE3_TANKA_ONOFF;

                    // Mode 4 copy of the same ten values and ten switches.
                    MitViewModel.BtnBuzaiUpdate4_TeiKakeritsuCode = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE;
                    MitViewModel.BtnBuzaiUpdate4_KohiShubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KOHISHUBETSU;
                    MitViewModel.BtnBuzaiUpdate4_Bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE4_BUGAKARI;
                    MitViewModel.BtnBuzaiUpdate4_Meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE4_MEISHO;
                    MitViewModel.BtnBuzaiUpdate4_Kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KIKAKU;
                    MitViewModel.BtnBuzaiUpdate4_Teika = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TEIKA;
                    MitViewModel.BtnBuzaiUpdate4_KijunTanka = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KIJUNTANKA;
                    MitViewModel.BtnBuzaiUpdate4_Tani = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TANI;
                    MitViewModel.BtnBuzaiUpdate4_MeishoTekiyoCode = Properties.Settings.Default.BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE;
                    MitViewModel.BtnBuzaiUpdate4_Tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TANKA;
                    MitViewModel.BtnBuzaiUpdate4_TeiKakeritsuCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate4_KohiShubetsuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KOHISHUBETSU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate4_BugakariOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_BUGAKARI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate4_MeishoOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_MEISHO_ONOFF;
                    MitViewModel.BtnBuzaiUpdate4_KikakuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KIKAKU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate4_TeikaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TEIKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate4_KijunTankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_KIJUNTANKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate4_TaniOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TANI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate4_MeishoTekiyoCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate4_TankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE4_TANKA_ONOFF;

                    // Mode 5 copy of the same ten values and ten switches.
                    MitViewModel.BtnBuzaiUpdate5_TeiKakeritsuCode = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE;
                    MitViewModel.BtnBuzaiUpdate5_KohiShubetsu = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KOHISHUBETSU;
                    MitViewModel.BtnBuzaiUpdate5_Bugakari = Properties.Settings.Default.BUZAI_UPDATE_MODE5_BUGAKARI;
                    MitViewModel.BtnBuzaiUpdate5_Meisho = Properties.Settings.Default.BUZAI_UPDATE_MODE5_MEISHO;
                    MitViewModel.BtnBuzaiUpdate5_Kikaku = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KIKAKU;
                    MitViewModel.BtnBuzaiUpdate5_Teika = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TEIKA;
                    MitViewModel.BtnBuzaiUpdate5_KijunTanka = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KIJUNTANKA;
                    MitViewModel.BtnBuzaiUpdate5_Tani = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TANI;
                    MitViewModel.BtnBuzaiUpdate5_MeishoTekiyoCode = Properties.Settings.Default.BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE;
                    MitViewModel.BtnBuzaiUpdate5_Tanka = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TANKA;
                    MitViewModel.BtnBuzaiUpdate5_TeiKakeritsuCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate5_KohiShubetsuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KOHISHUBETSU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate5_BugakariOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_BUGAKARI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate5_MeishoOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_MEISHO_ONOFF;
                    MitViewModel.BtnBuzaiUpdate5_KikakuOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KIKAKU_ONOFF;
                    MitViewModel.BtnBuzaiUpdate5_TeikaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TEIKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate5_KijunTankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_KIJUNTANKA_ONOFF;
                    MitViewModel.BtnBuzaiUpdate5_TaniOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TANI_ONOFF;
                    MitViewModel.BtnBuzaiUpdate5_MeishoTekiyoCodeOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE_ONOFF;
                    MitViewModel.BtnBuzaiUpdate5_TankaOnOff = Properties.Settings.Default.BUZAI_UPDATE_MODE5_TANKA_ONOFF;


                    // The free-text comment for each of the five modes, also taken straight from
                    // settings.
                    MitViewModel.BtnBuzaiUpdate1_Comment = Properties.Settings.Default.BUZAI_UPDATE_MODE1_COMMENT;
                    MitViewModel.BtnBuzaiUpdate2_Comment = Properties.Settings.Default.BUZAI_UPDATE_MODE2_COMMENT;
                    MitViewModel.BtnBuzaiUpdate3_Comment = Properties.Settings.Default.BUZAI_UPDATE_MODE3_COMMENT;
                    MitViewModel.BtnBuzaiUpdate4_Comment = Properties.Settings.Default.BUZAI_UPDATE_MODE4_COMMENT;
                    MitViewModel.BtnBuzaiUpdate5_Comment = Properties.Settings.Default.BUZAI_UPDATE_MODE5_COMMENT;

                    MitViewModel.IsBuzaiInsertMode = Properties.Settings.Default.BUZAI_INSERT_MODE;
                    MitViewModel.SelectedUwagakiMode = Properties.Settings.Default.BUZAI_UWAGAKI_MODE;

                    // The insert mode follows the uwagaki mode: a value of 3 gives 1, and any
                    // other value gives 0. For example, uwagaki mode 1 gives insert mode 0, which
                    // takes the branch below, selects the BtnUpdateManual caption and sets
                    // IsBuzaiInsertOnOff to true.
                    MitViewModel.IsBuzaiInsertMode = MitViewModel.SelectedUwagakiMode != 3 ? 0 : 1;
                    if (MitViewModel.IsBuzaiInsertMode == 0)
                    {
                        // Uwagaki modes 0, 1 and 2 each pick a caption. Any other value that is
                        // not 3, such as 4, matches no case. It leaves BtnBuzaiInsertOnOff
                        // unchanged, but the flag below is still set to true.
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

                        // Insert mode 0 means the switch is on, whichever caption was chosen
                        // above.
                        MitViewModel.IsBuzaiInsertOnOff = true;
                    }
                    else
                    {
                        // Only uwagaki mode 3 arrives here. The switch is turned off and shows the
                        // off caption.
                        MitViewModel.IsBuzaiInsertOnOff = false;
                        MitViewModel.BtnBuzaiInsertOnOff = MitViewModel.BtnUpdateOff;
                    }

                    // Called only after the insert mode, its caption and its on/off flag have all
                    // been assigned for this load.
                    SetStatusUwagaki();

                    //概算明細一覧
                    this.escMeisaiIchiranGroup.Visibility = Visibility.Visible;

                    this.escGaibuTorikomiEditGroup.Visibility = Visibility.Visible;
                    // BrushConverter parses the hex colour string. The "as Brush" cast yields null
                    // if the converted object is not a Brush.
                    string hexColor = "#FFDD99";
                    var hex = new BrushConverter();
                    var brush = (hex.ConvertFromString(hexColor) as Brush);
                    //画面表示
                    this.comViewTypeGroup.Visibility = Visibility.Visible;
                    // These three DockManager brush keys set the active tab fill, the header text
                    // and the list border of tabPane. ResourceDictionary.Add throws if a key is
                    // already present, which is why the later option branch clears
                    // tabPane.Resources before adding the same keys.
                    this.tabPane.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, brush);
                    this.tabPane.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, brush);
                    this.tabPane.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, brush);

                    //明細編集アンドゥ/リドゥ
                    this.escMeisaiUndoRedoGroup.Visibility = Visibility.Visible;

                    // The collaborating-company comparison group is shown only for the jalrozo
                    // option code and is collapsed for every other option.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.jalrozo)
                    {
                        //協力会社見積比較
                        this.escKyoryokugaishaHikakuGroup.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        //協力会社見積比較
                        this.escKyoryokugaishaHikakuGroup.Visibility = Visibility.Collapsed;
                    }
                    // The head-office case ends here. The outdoor case below sets only the cursor
                    // mode, two copy/propagation settings and the column widths.
                    break;
                //屋外版
                case 0:

                    // 前回カーソル移動方向にて横計モードを変更
                    this.ChangeMoveaCoursor(this.lastTimeCursorKbn);

                    // 建築r全コピーの設定を保持(コンパスのみ依存させる)
                    MitViewModel.MoveAllTankaCell = Properties.Settings.Default.ENV_MOVE_ALL_TANKA_CELL;

                    // 下位レベルに単価反映の設定を保持(コンパスのみ依存させる)
                    MitViewModel.TargetLowerLevel = Properties.Settings.Default.ENV_TARGET_LOWER_LEVEL;

                    // 一覧スプレッドの列幅を作成する。
                    if ((Properties.Settings.Default.COMPASS_SPREAD_COLUMN != null) && (Properties.Settings.Default.COMPASS_SPREAD_WIDTH != null))
                    {
                        // Same rule as the other case: the COMPASS_ pair is used only when both
                        // are non-null, and otherwise the DEF_ pair is used with the default flag
                        // set to true.
                        MitViewModel.SpreadWidthInfo = this.MakeSpreadWidthInfo(Properties.Settings.Default.COMPASS_SPREAD_COLUMN, Properties.Settings.Default.COMPASS_SPREAD_WIDTH, false);
                    }
                    else
                    {
                        MitViewModel.SpreadWidthInfo = this.MakeSpreadWidthInfo(Properties.Settings.Default.DEF_SPREAD_COLUMN, Properties.Settings.Default.DEF_SPREAD_WIDTH, true);
                    }

                    break;
            }
            
            //改ページ線
            MitViewModel.IsCheckKaiPageLine = Properties.Settings.Default.KAIPAGE_LINE;
            // The caption is the base label followed by the ON or OFF text, so the button always
            // shows the current state. The hasu, tani and biko buttons below follow the same
            // pattern.
            if (MitViewModel.IsCheckKaiPageLine)
            {
                // For example, a true setting gives BTN_KAIPAGE_LINE followed by TXT_ON.
                MitViewModel.BtnKaiPageLine = Resource.Display.BTN_KAIPAGE_LINE + Resource.Display.TXT_ON;
            }
            else
            {
                MitViewModel.BtnKaiPageLine = Resource.Display.BTN_KAIPAGE_LINE + Resource.Display.TXT_OFF;
            }
            
            // Only the tellador option reads these settings. For every other option, IsTaniRendo
            // and IsBikoRendo stay false as set earlier, and their captions and the hasu caption
            // are not assigned here.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                //端数調整／切上げ・切捨て表示
                MitViewModel.IsCheckHasuChoseiDisplay = Properties.Settings.Default.HASU_CHOSEI_DISPLAY;
                // The display flag comes from HASU_CHOSEI_DISPLAY, and its caption gets the ON or
                // OFF suffix in the same way.
                if (MitViewModel.IsCheckHasuChoseiDisplay)
                {
                    MitViewModel.BtnHasuChoseiDisplay = Resource.Display.BTN_HASU_CHOSEI_DISPLAY + Resource.Display.TXT_ON;
                }
                else
                {
                    MitViewModel.BtnHasuChoseiDisplay = Resource.Display.BTN_HASU_CHOSEI_DISPLAY + Resource.Display.TXT_OFF;
                }

                // samePanelOpen is made visible only on this tellador path.
                this.samePanelOpen.Visibility = Visibility.Visible;

                // These replace the false values set at the start of the handler.
                MitViewModel.IsTaniRendo = Properties.Settings.Default.TANI_RENDO;
                MitViewModel.IsBikoRendo = Properties.Settings.Default.BIKO_RENDO;

                // The caption for unit linking follows IsTaniRendo.
                if (MitViewModel.IsTaniRendo)
                {
                    MitViewModel.BtnTaniRendo = Resource.Display.TXT_TANI_RENDO + Resource.Display.TXT_ON;
                }
                else
                {
                    MitViewModel.BtnTaniRendo = Resource.Display.TXT_TANI_RENDO + Resource.Display.TXT_OFF;
                }

                // The caption for remark linking follows IsBikoRendo.
                if (MitViewModel.IsBikoRendo)
                {
                    MitViewModel.BtnBikoRendo = Resource.Display.TXT_BIKO_RENDO + Resource.Display.TXT_ON;
                }
                else
                {
                    MitViewModel.BtnBikoRendo = Resource.Display.TXT_BIKO_RENDO + Resource.Display.TXT_OFF;
                }
            }

            // リボン・ペインの初期化及び初期データのロード
            bool ableLoad = await loadMitsumoriInit();

            // If the initial load fails, the window shows the load-error dialog, closes and
            // returns. None of the later steps run, and the ribbon is never re-enabled.
            if (!ableLoad)
            {
                MessageBox.Show(this, Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }

            // 初期値のセット
            addBlankRec(this.MitsumoriInitData);

            // オプション設定がOPTION_9の場合のみ予算マスタを取得する
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.林建設実行予算)
            {
                // The budget master is requested with ShoriMode 0, and the reply object replaces
                // this request in MstYosan.
                this.MstYosan = new WsMstYosan
                {
                    ShoriMode = 0
                };

                // サービスの実行
                HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/GetYosanMst", this.MstYosan);

                // Enum.Parse throws if the status text names no member of the enum, so only a
                // parsed StatusOK continues. Any other recognised status shows the error and
                // closes the window.
                string status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.B010_GET_YOSAN_MST)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_YOSAN_MST), status) == ServiceStatusConstant.B010_GET_YOSAN_MST.StatusOK)
                {
                    // The deserialised response overwrites the request object.
                    this.MstYosan = ServiceUtility.GetResponseObject<WsMstYosan>(response);
                }
                else
                {
                    // Same failure handling as the initial load: a dialog, then Close, then
                    // return.
                    MessageBox.Show(this, Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                    return;
                }
            }

            // These are the two category numbers passed to GetHanyoNameList. Later, mototeiList
            // supplies the captions of the copy buttons, looked up by HANYO_MEISHO_KBN 0, 1 and 2.
            int[] nums = { 1, 2 };
            // The result is kept on the window and is also handed to the view model just below.
            this.mototeiList = HanyoNameUtility.GetHanyoNameList(this.MitsumoriInitData.HanyoNameList, nums, false);

           
            //画面表示の始めだけ
            this.MitViewModel.MototeiList = this.mototeiList;

            //概算書画面開閉情報から画面の出し方を決める
            this.MitViewModel.MitsumoriHideSettings = makeMitHideSettings();



            //お気に入りの初期値を出す
            this.initOkiniiri();

            //お気に入りの情報をリボンに
            this.setOkiniiriRibbon(okiniiriNode);

            //編集状態フラグ設定
            bool isReadOnly = false;

            // オプションコードが鉄筋の場合は、オプションの有無チェック後に下記チェックを実施する
            // コンパスの場合は不要
            if (KengenUtility.GetOptionCode() == (int)ClientConstant.OPT_CODE.jalrozo)
            {
                // Excel集計依頼済みや適用中の場合は読み取り専用にする。
                if ((this.MitsumoriInitData.ReadOnlyFlg) != 0)
                {
                    // For jalrozo, any non-zero ReadOnlyFlg forces read-only without asking the
                    // user.
                    isReadOnly = true;
                }
                // 確認メッセージ
                if (!isReadOnly)
                {
                    // The user is asked only when the data itself allows editing.
                    MessageBoxResult _result = MessageBox.Show(this, "編集可能で開きますか？", "編集確認", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (_result != MessageBoxResult.Yes)
                    {
                        // Any answer other than Yes opens the buken read-only.
                        isReadOnly = true;
                    }
                }
            }

            //データ含め権限を見る
            if (this.bukenInfo.BUKEN_NO != null && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
            {
                // Excel集計を実施したときは編集不可。
                if (this.MitsumoriInitData.ReadOnlyFlg != 0)
                {
                    // For belsavex with an existing buken, a non-zero ReadOnlyFlg makes it
                    // read-only. The checks below can still add to this but never clear it.
                    isReadOnly = true;
                }
                // 部件の発注先が自社の場合読み取り専用
                string _hacyusaki = ((App)Application.Current).loginInfo.shitenCode;
                // shitenCode is trimmed only when it is present.
                if (_hacyusaki != null)
                {
                    _hacyusaki = _hacyusaki.Trim();
                }
                // The first name with CATEGORY_NO 8810 and HANYO_MEISHO_KBN 0 is compared with the
                // login's shitenCode.
                var _cpList = this.MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 8810
                                                                               && A.HANYO_MEISHO_KBN == 0);
                var _cpName = _cpList.Select(A => A.HANYO_NM).FirstOrDefault();
                // Both sides can be null: FirstOrDefault returns null when no row matches. A null
                // shitenCode together with no matching row therefore compares equal and also makes
                // the buken read-only.
                if (_hacyusaki == _cpName)
                {
                    isReadOnly = true;
                }

                //編集不可
                if (isReadOnly)
                {
                    // In read-only mode four ribbon controls are disabled, while generic search is
                    // explicitly enabled so that it stays usable.
                    this.escSLMitsumoriWarihuri.IsEnabled = false;      //共通費按分
                    this.escKyocho.IsEnabled = false;                   //強調
                    this.escIkatsuNebiki.IsEnabled = false;             //一括値引き
                    this.escMeisaiIchiranHyoji.IsEnabled = false;       //実行予算明細一覧表示
                    // Generic search is set enabled even though the other controls here are
                    // disabled.
                    this.escHanyoKensaku.IsEnabled = true;              //汎用検索
                }

                // isReadOnlyはif文のあとも使うので初期化しない
                if (!isReadOnly)
                {
                    //工期(終)取得
                    UdtProjectInf _wsProjectInf = await GetProjectInfAsync(this.bukenInfo.PROJECT_NO);

                    // 取得結果が存在しない場合または削除済みの場合
                    if (_wsProjectInf == null || _wsProjectInf.DELETE_FLG == true)
                    {
                        // A missing or deleted project shows a warning, closes the window and ends
                        // the load. This dialog is shown without an owner window.
                        MessageBox.Show(Resource.Message.IC010_008, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                        this.Close();
                        return;
                    }

                    //工期(終)が過ぎていたら編集モードにしない
                    if (_wsProjectInf.KIKAN_SHURYO_DT != null && _wsProjectInf.KIKAN_SHURYO_DT < DateTime.Today)
                    {
                        // KIKAN_SHURYO_DT is nullable, and a null end date skips this check. For
                        // example, an end date of yesterday with no buken/master management right
                        // opens read-only. With that right, the user is only told and editing
                        // remains allowed.
                        if (!KengenUtility.HasBukenAndMasterManage())
                        {
                            MessageBox.Show(this, "工期(終)を過ぎているため、編集不可で開きます。", "警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                            // This read-only result then flows into baseBuken.IsReadOnly.
                            isReadOnly = true;
                        } else
                        {
                            // This is information only. isReadOnly is left unchanged.
                            MessageBox.Show(this, "工期(終)を過ぎていますが、管理者権限のため編集可能で開きます。", "確認", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }

                    // Gyosyuflg is assigned only on this editable belsavex path. On every other
                    // path it keeps whatever value it already had.
                    this.Gyosyuflg = true; //初期値としてTrueを入れておく。

                    //建物用途 給排水工事申請対応
                    var _shutoNms = this.MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 8815
                                                                                   && A.HANYO_MEISHO_KBN == 0);
                    var _sikakuNm = _shutoNms.Select(A => A.HANYO_NM).FirstOrDefault();
                    // The flag becomes false when the project's GYOSHU_NM differs from the first
                    // CATEGORY_NO 8815, HANYO_MEISHO_KBN 0 name, including when that lookup finds
                    // nothing and returns null.
                    if (_wsProjectInf.GYOSHU_NM != _sikakuNm) //予算入力時画面制御機能が働く。
                    {
                        // Any mismatch clears the flag, which starts out true.
                        this.Gyosyuflg = false;
                    }


                }
            }
            //オプションコードがOPTION_6の場合、且つ部件NOが入っている場合
            //ワークフロー状態によっては編集不可
            if ((((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix) && this.bukenInfo.BUKEN_NO != null)
            {
                //読み取り専用フラグの設定
                this.bukenInfo = await this.getBukenInfAsync(this.bukenInfo.BUKEN_NO);
                // For teldalix, bukenInfo is replaced by a fresh server copy, and the header and
                // baseBuken below use that copy. The buken is read-only when
                // SOKATSU_SONOTA_YOBI_MIDASHI_1 equals the status dictionary value stored under
                // the key C030 or the key C010.
                if (this.bukenInfo.SOKATSU_SONOTA_YOBI_MIDASHI_1 == Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString()
                    || this.bukenInfo.SOKATSU_SONOTA_YOBI_MIDASHI_1 == Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString())
                {
                    // This adds to any read-only result from the checks above; it never resets it.
                    isReadOnly = true;
                }
            }
            //編集モード判定
            this.baseBuken.IsReadOnly = isReadOnly;
            // ProjectInf is taken from DeepCopy of the app's projectInfo. All of the baseBuken
            // values must be assigned before initPanelTaskAsync reads baseBuken.
            this.baseBuken.ProjectInf = CommonUtility.DeepCopy(((App)Application.Current).projectInfo);
            // BukenInfo uses the window's own field, which may have been refreshed just above for
            // teldalix.
            this.baseBuken.BukenInfo = this.bukenInfo;

            // 部件名をヘッダーに設定する
            string bukenNmWithShinki = this.bukenInfo.BUKEN_NM_1 + this.bukenInfo.BUKEN_NM_2;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex &&
                ((this.bukenInfo.SOKATSU_ARARI_NYURYOKUZUMI_FLG ?? false)))
            {
                // A null SOKATSU_ARARI_NYURYOKUZUMI_FLG counts as false because of the ??
                // operator, so only an explicit true adds this suffix.
                bukenNmWithShinki += " 発注先統合";
            }
            else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
            {
                // For example, KYODO_KIGYOTAI_NM "A" and HACHUSAKI_NM "B" append " A:B" to the
                // joined buken name.
                bukenNmWithShinki += " " + this.bukenInfo.KYODO_KIGYOTAI_NM + ":" + this.bukenInfo.HACHUSAKI_NM;
            }
            // The combined name passes through EscapeAccessKey before it becomes the pane header.
            this.baseBukenPane.Header = EsClientUtility.EscapeAccessKey(bukenNmWithShinki);

            // 内訳No指定なしで起動し、前回と部件番号一致していたら内訳Noなど前回の値を初期値としセットする。
            if (this.lastTimeBukenNo != null && this.bukenInfo.BUKEN_NO == this.lastTimeBukenNo)
            {
                // The last uchiwake number and the two mototei kbns are restored only when a
                // previous buken number exists and equals the current one. Opening a different
                // buken keeps the defaults.
                this.baseBuken.LastUchiwakeNo = this.lastTimeUchiwakeNo;
                this.baseBuken.UpperMototeiKbn = this.lastTimeUpperMototeiKbn;
                this.baseBuken.UnderMototeiKbn = this.lastTimeUnderMototeiKbn;
            }
            // Both pattern numbers are restored for every buken, whether or not it matches the
            // previous one.
            this.baseBuken.UchiwakePatternNo = this.lastTimeUchiwakePatternNo;
            this.baseBuken.MeisaiPatternNo = this.lastTimeMeisaiPatternNo;

            // 取得データの初期配置
            bool ret = await this.initPanelTaskAsync(this.baseBuken);
            // If panel initialisation fails, the window closes only for an existing buken. A new
            // registration, with a null BUKEN_NO, continues.
            if (!ret)
            {
                // With no buken number, the new-registration teardown further below handles the
                // pane instead.
                if (this.bukenInfo.BUKEN_NO != null)
                {
                    this.Close();
                    return;
                }
            }

            //閉じるイベント追加
            this.baseBukenPane.OptionsMenuOpening += new EventHandler<Infragistics.Windows.DockManager.Events.PaneOptionsMenuOpeningEventArgs>(pane_OptionsMenuOpening);

            //移動元取得ボタン
            this.MitViewModel.BtnCopyMototei_FromKakutei = string.Format(Resource.Display.BTN_COPY_MOTOTEI_FROM, this.mototeiList.Where(x => x.HANYO_MEISHO_KBN == 0).Select(x => x.HANYO_NM).ToArray().FirstOrDefault());
            // string.Format writes an empty string when the argument is null, so a missing name
            // for a kbn still produces a caption, just without the name.
            this.MitViewModel.BtnCopyMototei_FromSagyo1 = string.Format(Resource.Display.BTN_COPY_MOTOTEI_FROM, this.mototeiList.Where(x => x.HANYO_MEISHO_KBN == 1).Select(x => x.HANYO_NM).ToArray().FirstOrDefault());
            // Same lookup as above for HANYO_MEISHO_KBN 2, using the "to" format string.
            this.MitViewModel.BtnCopyMototei_ToSagyo2 = string.Format(Resource.Display.BTN_COPY_MOTOTEI_TO, this.mototeiList.Where(x => x.HANYO_MEISHO_KBN == 2).Select(x => x.HANYO_NM).ToArray().FirstOrDefault());
            // These two captions are fixed texts.
            this.MitViewModel.BtnCopyMototei_SpcToSpc = Resource.Display.BTN_COPY_MOTOTEI_SPC_TO_SPC;
            // Caption of the button that copies unit and remark.
            this.MitViewModel.BtnCopyTaniBikou = Resource.Display.BTN_COPY_MOTOTEI_TANI_BIKOU;

            // リボンのコマンド設定
            this.ribbon.IsEnabled = true;
            // Commands are bound only once the ribbon is enabled again and the panels exist.
            this.setRibbonCommand();

            // 建物科目が選択されていた場合、アクティブなアプリケーションをリボンにする
            if (this.ActivePanel != null)
            {
                // When the active panel is in KAMOKUBETSU mode, the window itself takes focus.
                if (this.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
                {
                    // This moves keyboard focus back to the window.
                    this.Focus();
                }
            }
            // 新規登録時
            if (this.bukenInfo.BUKEN_NO == null)
            {
                // New registration: the base pane opened above is saved if it was edited, then its
                // panel is closed and the pane is detached. The pane stays disabled for the whole
                // block and is re-enabled in finally, even after the early return below.
                var paneToolWin = this.baseBukenPane;
                // The content is cast to E010_MitsumoriPanel, and the cast throws if the pane
                // holds anything else.
                var panel = (E010_MitsumoriPanel)paneToolWin.Content;
                // The pane's parent is either a SplitPane directly or a TabGroupPane that sits
                // inside a SplitPane, so both casts are tried.
                var splitPane = paneToolWin.Parent as SplitPane;
                var tabPane = paneToolWin.Parent as TabGroupPane;
                // This blocks input while the save and teardown are running.
                paneToolWin.IsEnabled = false;
                // isClosed stays true unless the floating-window branch below clears it. It
                // decides whether the pane is removed from tabPane.
                bool isClosed = true;
                // Stays null when the pane is not inside a floating window.
                PaneToolWindow paneToolWindow = null;
                try
                {
                    // A tab group is looked through to reach its SplitPane.
                    if (tabPane != null)
                    {
                        splitPane = (tabPane.Parent as SplitPane);
                    }
                    // A SplitPane whose parent is a PaneToolWindow means the pane is floating.
                    if (splitPane != null)
                    {
                        // The cast yields null when the SplitPane is not hosted by a
                        // PaneToolWindow.
                        paneToolWindow = (splitPane.Parent as PaneToolWindow);
                    }//概算ペイン最終明細取得
                    // No floating window, or a window listed in pToolWinList with the value false,
                    // takes the save-if-edited path. A floating window that is unlisted or marked
                    // true is updated and then kept, with isClosed set to false.
                    if (paneToolWindow == null || (this.pToolWinList.ContainsKey(paneToolWindow) && !this.pToolWinList[paneToolWindow]))
                    {
                        // Read-only panels skip every save step.
                        if (!panel.IsReadOnly)
                        {
                            //明細更新
                            if (panel.spreadMeisho.IsVisible)
                            {
                                //明細入力中のセル、行変更を保持
                                panel.spreadMeisho.CommitCellEdit(true);
                                // The cell edit is committed before the row edit, so the value
                                // being typed is written into the row before WriteMeisaiDataAsync
                                // reads the data.
                                panel.spreadMeisho.CommitRowEdit(true);
                                // The write goes through ActivePanel, and the undo/redo update
                                // flag is reset to 0 after it.
                                await this.ActivePanel.WriteMeisaiDataAsync();
                                //明細編集Undo Redo情報を初期化
                                panel.meisaiUndoRedo.UpdateFlg = 0;
                            }
                            else
                            {
                                //明細入力中のセル、行変更を保持
                                panel.Spread.CommitCellEdit(true);
                                // Each of the three spreads is committed cell first, then row.
                                // FixHeaderControl runs between the main spread and the lower
                                // spreads.
                                panel.Spread.CommitRowEdit(true);
                                panel.FixHeaderControl();
                                // The lower spread is committed in the same cell-then-row order.
                                panel.ShitaSpread.CommitCellEdit(true);
                                panel.ShitaSpread.CommitRowEdit(true);
                                // The per-subject spread is committed last.
                                panel.KamokubetsuSpread.CommitCellEdit(true);
                                panel.KamokubetsuSpread.CommitRowEdit(true);

                                // The panel is saved only when it reports edited data.
                                if (panel.IsUpdateData()) //編集フラグがオンだったら
                                {
                                    //binding値更新チェック
                                    if (!panel.UpdateCheckByPanelClose(true))
                                    {
                                        // A failed binding check returns out of the whole handler.
                                        // Teardown, window sizing and the later option styling are
                                        // skipped, and only the finally block runs.
                                        return;
                                    }
                                    // This saves the edited panel before it is closed.
                                    await panel.UpdateMitsumoriByPanelCloseAsync();
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is the floating-window path. It saves the panel, and the pane is
                        // not removed from tabPane afterwards.
                        await panel.UpdateMitsumoriByPanelCloseAsync();
                        // Clearing isClosed keeps the pane in its tab group.
                        isClosed = false;
                    }


                    // 工種別情報ツリーを折り畳む
                    foreach (ContentPane item in panel.pnlDockManager.GetPanes(PaneNavigationOrder.ActivationOrder))
                    {
                        // Among the inner panes in activation order, only the tree pane is
                        // affected, and only while it is docked as a document.
                        if (item.Equals(panel.treeContent))
                        {
                            var temppane = item;
                            if (temppane.PaneLocation == PaneLocation.Document)
                            {
                                // Toggling the docked state takes the tree out of the document
                                // area.
                                temppane.ExecuteCommand(ContentPaneCommands.ToggleDockedState);
                            }
                        }
                    }
                    // This call is not awaited, so event removal and pane removal start without
                    // waiting for it to finish.
                    panel.CloseActionAsync();

                    //閉じた概算書パネルの閉じるイベントを取る
                    removePanelEvent(panel);
                    // The handlers added to the pane are removed so that the detached pane no
                    // longer reaches this window.
                    paneToolWin.OptionsMenuOpening -= new EventHandler<Infragistics.Windows.DockManager.Events.PaneOptionsMenuOpeningEventArgs>(this.pane_OptionsMenuOpening);
                    paneToolWin.Closing -= new EventHandler<Infragistics.Windows.DockManager.Events.PaneClosingEventArgs>(this.ContentPane_Closing);
                    paneToolWin.ExecutedCommand -= new EventHandler<Infragistics.Windows.Controls.Events.ExecutedCommandEventArgs>(this.pane_ExecutedCommand);
                    paneToolWin.Closing -= new EventHandler<Infragistics.Windows.DockManager.Events.PaneClosingEventArgs>(ContentPane_Closing);
                    // The panel is detached from the pane before the pane is removed.
                    paneToolWin.Content = null;
                    // Only a closed, non-floating pane is removed from tabPane and followed by the
                    // selection update.
                    if (isClosed)
                    {
                        //パネルの削除
                        this.tabPane.Items.Remove(paneToolWin);

                        //ガベージコレクションによるメモリー解放処理
                        System.GC.Collect();

                        // When no panels remain, the current state is saved through this closing
                        // panel.
                        if (this.PanelList.Count == 0)
                        {
                            // This saves through the panel being closed.
                            saveCurrentTimeInf(panel);
                        }
                        // タブを閉じた時の、開いているタブの選択設定
                        this.nextActivePanelSetting();
                    }
                    //タブに基本情報が入っていた時削除できるように
                    if (this.baseBukenPane != null)
                    {
                        // In this flow paneToolWin is baseBukenPane itself, so the base pane and
                        // baseBuken are always cleared here.
                        if (paneToolWin.Equals(this.baseBukenPane))
                        {
                            this.baseBukenPane.Content = null;
                            this.baseBukenPane = null;
                            this.baseBuken = null;
                        }
                    }
                }
                finally
                {
                    // This runs on every exit from the try, including the early return.
                    paneToolWin.IsEnabled = true;
                }

            }
            // ブランド標準化機能を反映
            this.Height = 768;
            // The window size is set to 1024x768 for every option, but only when the handler
            // reaches this point.
            this.Width = 1024;
            // For norrovik the active panel is put out of edit mode, its spread is locked, and the
            // tab brushes are replaced with a grey brush.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
            {
                // This relies on ActivePanel having been set by the panel initialisation above.
                this.ActivePanel.EditMode = false;
                // Locking the spread comes on top of turning edit mode off.
                this.ActivePanel.Spread.Locked = true;
                //使用不可時の表示色を定義
                string hexColor = "#D1D1D1";
                // This is the same BrushConverter parsing as the other case, here for the colour
                // that marks the unusable state.
                var hex = new BrushConverter();
                var brush = (hex.ConvertFromString(hexColor) as Brush);

                //画面表示
                this.comViewTypeGroup.Visibility = Visibility.Visible;
                //テーマの変更
                this.tabPane.Resources.Clear();
                // The resources were cleared just before, so adding the same three keys does not
                // collide with the brushes added by the head-office case.
                this.tabPane.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, brush);
                this.tabPane.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, brush);
                this.tabPane.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, brush);
            }
        }

    }
}
