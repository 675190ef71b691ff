/*
 * Copies the estimate window's current state into the shared Settings.Default store and writes it
 * to disk with one Save call at the end. The panel is the one passed in or else the active panel.
 * SystemType then picks one of two key sets: case 1 writes the ESCORT keys plus the
 * material-update button setup, and case 0 writes the COMPASS keys plus the upper and lower
 * mototei divisions. After the switch, every call that has a panel also writes the ribbon, header,
 * sticky-note colour, header-division and linkage values. Save must stay last, because the
 * assignments before it only change the in-memory settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Model;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {

        //終了前の保存
        private void saveCurrentTimeInf(E010_MitsumoriPanel wkPanel)
        {
            // A caller can pass a specific panel to save one that is not the active panel; passing
            // null falls back to ActivePanel.
            E010_MitsumoriPanel pnl = (wkPanel != null) ? wkPanel : this.ActivePanel;
            // With no panel at all the method returns before any assignment, so nothing is changed
            // and Save is not called; the values stored by an earlier run stay as they were.
            if (pnl == null) return;
            // Only 0 and 1 have cases. Any other SystemType skips both branches, but the shared
            // keys after the switch are still written and saved.
            switch (this.SystemType)
            {
                case 1:
                    // The property number is stored as text through ToString, in the
                    // ESCORT-specific key, so the two system types keep separate "last opened"
                    // values.
                    Settings.Default.MITSUMORI_LAST_ESCORT_BUKEN_NO = pnl.BukenInfo.BUKEN_NO.ToString();
                    // When the panel has no current tree node, the uchiwake key is left untouched,
                    // so it keeps whatever an earlier save stored.
                    if (pnl.CurrentNode != null)
                    {
                        Settings.Default.MITSUMORI_LAST_ESCORT_UCHIWAKE_NO = E010_MitsumoriCommon.ObjectToString(pnl.CurrentNode.Tree.UCHIWAKE_NO);
                    }
                    // Reads the underlying value of ViewType, which is stored unchanged here; only
                    // the case 0 branch remaps view types.
                    Settings.Default.MITSUMORI_LAST_ESCORT_VIEW_TYPE = this.MitViewModel.ViewType.Value;
                    Settings.Default.MITSUMORI_LAST_ESCORT_UCHIWAKE_PATTERN_NO = E010_MitsumoriCommon.ObjectToString(pnl.UchiwakePatternNo);
                    Settings.Default.MITSUMORI_LAST_ESCORT_MEISAI_PATTERN_NO = E010_MitsumoriCommon.ObjectToString(pnl.MeisaiPatternNo);
                    // Enum.GetName stores the member name, not its number, so the saved value
                    // follows the MOVE_CURSOR_KBN name. If CursorMoveKbn matches no defined
                    // member, GetName returns null and null is stored.
                    Settings.Default.MITSUMORI_LAST_ESCORT_CURSOR_KBN = Enum.GetName(typeof(E010_MitsumoriCommon.MOVE_CURSOR_KBN), this.MitViewModel.CursorMoveKbn);
                    // Runs before the single Save at the end, so any settings this call assigns
                    // are included in the same write.
                    setSpreadInfoForSave();

                    // The material-update setup is saved only for SystemType 1. It covers the mode
                    // flag, then five button slots, each with a name and a comment, then per slot
                    // a block of values.
                    Settings.Default.BUZAI_UPDATE_MODE = MitViewModel.IsBuzaiUpdateMode;
                    Settings.Default.BUZAI_UPDATE_MODE1_NAME_2 = MitViewModel.BtnBuzaiUpdate1;
                    Settings.Default.BUZAI_UPDATE_MODE2_NAME_2 = MitViewModel.BtnBuzaiUpdate2;
                    Settings.Default.BUZAI_UPDATE_MODE3_NAME_2 = MitViewModel.BtnBuzaiUpdate3;
                    Settings.Default.BUZAI_UPDATE_MODE4_NAME_2 = MitViewModel.BtnBuzaiUpdate4;
                    Settings.Default.BUZAI_UPDATE_MODE5_NAME_2 = MitViewModel.BtnBuzaiUpdate5;
                    // Comments for slots 1 to 5 follow the names in the same slot order, so
                    // MODEn_COMMENT always pairs with MODEn_NAME_2.
                    Settings.Default.BUZAI_UPDATE_MODE1_COMMENT = MitViewModel.BtnBuzaiUpdate1_Comment;
                    Settings.Default.BUZAI_UPDATE_MODE2_COMMENT = MitViewModel.BtnBuzaiUpdate2_Comment;
                    Settings.Default.BUZAI_UPDATE_MODE3_COMMENT = MitViewModel.BtnBuzaiUpdate3_Comment;
                    Settings.Default.BUZAI_UPDATE_MODE4_COMMENT = MitViewModel.BtnBuzaiUpdate4_Comment;
                    Settings.Default.BUZAI_UPDATE_MODE5_COMMENT = MitViewModel.BtnBuzaiUpdate5_Comment;
                    // Slot 1 value block: ten field values in fixed order, from TEIKAKERITSUCODE
                    // to TANKA, followed by the same ten fields as _ONOFF flags. Adding a field
                    // means adding both a value key and an _ONOFF key to every slot.
                    Settings.Default.BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE = MitViewModel.BtnBuzaiUpdate1_TeiKakeritsuCode;
                    Settings.Default.BUZAI_UPDATE_MODE1_KOHISHUBETSU = MitViewModel.BtnBuzaiUpdate1_KohiShubetsu;
                    Settings.Default.BUZAI_UPDATE_MODE1_BUGAKARI = MitViewModel.BtnBuzaiUpdate1_Bugakari;
                    Settings.Default.BUZAI_UPDATE_MODE1_MEISHO = MitViewModel.BtnBuzaiUpdate1_Meisho;
                    Settings.Default.BUZAI_UPDATE_MODE1_KIKAKU = MitViewModel.BtnBuzaiUpdate1_Kikaku;
                    Settings.Default.BUZAI_UPDATE_MODE1_TEIKA = MitViewModel.BtnBuzaiUpdate1_Teika;
                    Settings.Default.BUZAI_UPDATE_MODE1_KIJUNTANKA = MitViewModel.BtnBuzaiUpdate1_KijunTanka;
                    Settings.Default.BUZAI_UPDATE_MODE1_TANI = MitViewModel.BtnBuzaiUpdate1_Tani;
                    Settings.Default.BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE = MitViewModel.BtnBuzaiUpdate1_MeishoTekiyoCode;
                    Settings.Default.BUZAI_UPDATE_MODE1_TANKA = MitViewModel.BtnBuzaiUpdate1_Tanka;
                    Settings.Default.BUZAI_UPDATE_MODE1_TEIKAKERITSUCODE_ONOFF = MitViewModel.BtnBuzaiUpdate1_TeiKakeritsuCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE1_KOHISHUBETSU_ONOFF = MitViewModel.BtnBuzaiUpdate1_KohiShubetsuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE1_BUGAKARI_ONOFF = MitViewModel.BtnBuzaiUpdate1_BugakariOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE1_MEISHO_ONOFF = MitViewModel.BtnBuzaiUpdate1_MeishoOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE1_KIKAKU_ONOFF = MitViewModel.BtnBuzaiUpdate1_KikakuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE1_TEIKA_ONOFF = MitViewModel.BtnBuzaiUpdate1_TeikaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE1_KIJUNTANKA_ONOFF = MitViewModel.BtnBuzaiUpdate1_KijunTankaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE1_TANI_ONOFF = MitViewModel.BtnBuzaiUpdate1_TaniOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE1_MEISHOTEKIYOCODE_ONOFF = MitViewModel.BtnBuzaiUpdate1_MeishoTekiyoCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE1_TANKA_ONOFF = MitViewModel.BtnBuzaiUpdate1_TankaOnOff;
                    // Slot 2 repeats slot 1's layout exactly, with ten values then ten _ONOFF
                    // flags, read from the BtnBuzaiUpdate2 properties.
                    Settings.Default.BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE = MitViewModel.BtnBuzaiUpdate2_TeiKakeritsuCode;
                    Settings.Default.BUZAI_UPDATE_MODE2_KOHISHUBETSU = MitViewModel.BtnBuzaiUpdate2_KohiShubetsu;
                    Settings.Default.BUZAI_UPDATE_MODE2_BUGAKARI = MitViewModel.BtnBuzaiUpdate2_Bugakari;
                    Settings.Default.BUZAI_UPDATE_MODE2_MEISHO = MitViewModel.BtnBuzaiUpdate2_Meisho;
                    Settings.Default.BUZAI_UPDATE_MODE2_KIKAKU = MitViewModel.BtnBuzaiUpdate2_Kikaku;
                    Settings.Default.BUZAI_UPDATE_MODE2_TEIKA = MitViewModel.BtnBuzaiUpdate2_Teika;
                    Settings.Default.BUZAI_UPDATE_MODE2_KIJUNTANKA = MitViewModel.BtnBuzaiUpdate2_KijunTanka;
                    Settings.Default.BUZAI_UPDATE_MODE2_TANI = MitViewModel.BtnBuzaiUpdate2_Tani;
                    Settings.Default.BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE = MitViewModel.BtnBuzaiUpdate2_MeishoTekiyoCode;
                    Settings.Default.BUZAI_UPDATE_MODE2_TANKA = MitViewModel.BtnBuzaiUpdate2_Tanka;
                    Settings.Default.BUZAI_UPDATE_MODE2_TEIKAKERITSUCODE_ONOFF = MitViewModel.BtnBuzaiUpdate2_TeiKakeritsuCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE2_KOHISHUBETSU_ONOFF = MitViewModel.BtnBuzaiUpdate2_KohiShubetsuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE2_BUGAKARI_ONOFF = MitViewModel.BtnBuzaiUpdate2_BugakariOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE2_MEISHO_ONOFF = MitViewModel.BtnBuzaiUpdate2_MeishoOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE2_KIKAKU_ONOFF = MitViewModel.BtnBuzaiUpdate2_KikakuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE2_TEIKA_ONOFF = MitViewModel.BtnBuzaiUpdate2_TeikaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE2_KIJUNTANKA_ONOFF = MitViewModel.BtnBuzaiUpdate2_KijunTankaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE2_TANI_ONOFF = MitViewModel.BtnBuzaiUpdate2_TaniOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE2_MEISHOTEKIYOCODE_ONOFF = MitViewModel.BtnBuzaiUpdate2_MeishoTekiyoCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE2_TANKA_ONOFF = MitViewModel.BtnBuzaiUpdate2_TankaOnOff;
                    // Slot 3 uses the same twenty-key layout, read from the BtnBuzaiUpdate3
                    // properties.
                    Settings.Default.BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE = MitViewModel.BtnBuzaiUpdate3_TeiKakeritsuCode;
                    Settings.Default.BUZAI_UPDATE_MODE3_KOHISHUBETSU = MitViewModel.BtnBuzaiUpdate3_KohiShubetsu;
                    Settings.Default.BUZAI_UPDATE_MODE3_BUGAKARI = MitViewModel.BtnBuzaiUpdate3_Bugakari;
                    Settings.Default.BUZAI_UPDATE_MODE3_MEISHO = MitViewModel.BtnBuzaiUpdate3_Meisho;
                    Settings.Default.BUZAI_UPDATE_MODE3_KIKAKU = MitViewModel.BtnBuzaiUpdate3_Kikaku;
                    Settings.Default.BUZAI_UPDATE_MODE3_TEIKA = MitViewModel.BtnBuzaiUpdate3_Teika;
                    Settings.Default.BUZAI_UPDATE_MODE3_KIJUNTANKA = MitViewModel.BtnBuzaiUpdate3_KijunTanka;
                    Settings.Default.BUZAI_UPDATE_MODE3_TANI = MitViewModel.BtnBuzaiUpdate3_Tani;
                    Settings.Default.BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE = MitViewModel.BtnBuzaiUpdate3_MeishoTekiyoCode;
                    Settings.Default.BUZAI_UPDATE_MODE3_TANKA = MitViewModel.BtnBuzaiUpdate3_Tanka;
                    Settings.Default.BUZAI_UPDATE_MODE3_TEIKAKERITSUCODE_ONOFF = MitViewModel.BtnBuzaiUpdate3_TeiKakeritsuCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE3_KOHISHUBETSU_ONOFF = MitViewModel.BtnBuzaiUpdate3_KohiShubetsuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE3_BUGAKARI_ONOFF = MitViewModel.BtnBuzaiUpdate3_BugakariOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE3_MEISHO_ONOFF = MitViewModel.BtnBuzaiUpdate3_MeishoOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE3_KIKAKU_ONOFF = MitViewModel.BtnBuzaiUpdate3_KikakuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE3_TEIKA_ONOFF = MitViewModel.BtnBuzaiUpdate3_TeikaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE3_KIJUNTANKA_ONOFF = MitViewModel.BtnBuzaiUpdate3_KijunTankaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE3_TANI_ONOFF = MitViewModel.BtnBuzaiUpdate3_TaniOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE3_MEISHOTEKIYOCODE_ONOFF = MitViewModel.BtnBuzaiUpdate3_MeishoTekiyoCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE3_TANKA_ONOFF = MitViewModel.BtnBuzaiUpdate3_TankaOnOff;
                    // Slot 4 uses the same twenty-key layout, read from the BtnBuzaiUpdate4
                    // properties.
                    Settings.Default.BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE = MitViewModel.BtnBuzaiUpdate4_TeiKakeritsuCode;
                    Settings.Default.BUZAI_UPDATE_MODE4_KOHISHUBETSU = MitViewModel.BtnBuzaiUpdate4_KohiShubetsu;
                    Settings.Default.BUZAI_UPDATE_MODE4_BUGAKARI = MitViewModel.BtnBuzaiUpdate4_Bugakari;
                    Settings.Default.BUZAI_UPDATE_MODE4_MEISHO = MitViewModel.BtnBuzaiUpdate4_Meisho;
                    Settings.Default.BUZAI_UPDATE_MODE4_KIKAKU = MitViewModel.BtnBuzaiUpdate4_Kikaku;
                    Settings.Default.BUZAI_UPDATE_MODE4_TEIKA = MitViewModel.BtnBuzaiUpdate4_Teika;
                    Settings.Default.BUZAI_UPDATE_MODE4_KIJUNTANKA = MitViewModel.BtnBuzaiUpdate4_KijunTanka;
                    Settings.Default.BUZAI_UPDATE_MODE4_TANI = MitViewModel.BtnBuzaiUpdate4_Tani;
                    Settings.Default.BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE = MitViewModel.BtnBuzaiUpdate4_MeishoTekiyoCode;
                    Settings.Default.BUZAI_UPDATE_MODE4_TANKA = MitViewModel.BtnBuzaiUpdate4_Tanka;
                    Settings.Default.BUZAI_UPDATE_MODE4_TEIKAKERITSUCODE_ONOFF = MitViewModel.BtnBuzaiUpdate4_TeiKakeritsuCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE4_KOHISHUBETSU_ONOFF = MitViewModel.BtnBuzaiUpdate4_KohiShubetsuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE4_BUGAKARI_ONOFF = MitViewModel.BtnBuzaiUpdate4_BugakariOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE4_MEISHO_ONOFF = MitViewModel.BtnBuzaiUpdate4_MeishoOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE4_KIKAKU_ONOFF = MitViewModel.BtnBuzaiUpdate4_KikakuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE4_TEIKA_ONOFF = MitViewModel.BtnBuzaiUpdate4_TeikaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE4_KIJUNTANKA_ONOFF = MitViewModel.BtnBuzaiUpdate4_KijunTankaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE4_TANI_ONOFF = MitViewModel.BtnBuzaiUpdate4_TaniOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE4_MEISHOTEKIYOCODE_ONOFF = MitViewModel.BtnBuzaiUpdate4_MeishoTekiyoCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE4_TANKA_ONOFF = MitViewModel.BtnBuzaiUpdate4_TankaOnOff;
                    // Slot 5 uses the same twenty-key layout and is the last slot; the five slots
                    // use keys MODE1 to MODE5 and nothing beyond.
                    Settings.Default.BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE = MitViewModel.BtnBuzaiUpdate5_TeiKakeritsuCode;
                    Settings.Default.BUZAI_UPDATE_MODE5_KOHISHUBETSU = MitViewModel.BtnBuzaiUpdate5_KohiShubetsu;
                    Settings.Default.BUZAI_UPDATE_MODE5_BUGAKARI = MitViewModel.BtnBuzaiUpdate5_Bugakari;
                    Settings.Default.BUZAI_UPDATE_MODE5_MEISHO = MitViewModel.BtnBuzaiUpdate5_Meisho;
                    Settings.Default.BUZAI_UPDATE_MODE5_KIKAKU = MitViewModel.BtnBuzaiUpdate5_Kikaku;
                    Settings.Default.BUZAI_UPDATE_MODE5_TEIKA = MitViewModel.BtnBuzaiUpdate5_Teika;
                    Settings.Default.BUZAI_UPDATE_MODE5_KIJUNTANKA = MitViewModel.BtnBuzaiUpdate5_KijunTanka;
                    Settings.Default.BUZAI_UPDATE_MODE5_TANI = MitViewModel.BtnBuzaiUpdate5_Tani;
                    Settings.Default.BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE = MitViewModel.BtnBuzaiUpdate5_MeishoTekiyoCode;
                    Settings.Default.BUZAI_UPDATE_MODE5_TANKA = MitViewModel.BtnBuzaiUpdate5_Tanka;
                    Settings.Default.BUZAI_UPDATE_MODE5_TEIKAKERITSUCODE_ONOFF = MitViewModel.BtnBuzaiUpdate5_TeiKakeritsuCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE5_KOHISHUBETSU_ONOFF = MitViewModel.BtnBuzaiUpdate5_KohiShubetsuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE5_BUGAKARI_ONOFF = MitViewModel.BtnBuzaiUpdate5_BugakariOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE5_MEISHO_ONOFF = MitViewModel.BtnBuzaiUpdate5_MeishoOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE5_KIKAKU_ONOFF = MitViewModel.BtnBuzaiUpdate5_KikakuOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE5_TEIKA_ONOFF = MitViewModel.BtnBuzaiUpdate5_TeikaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE5_KIJUNTANKA_ONOFF = MitViewModel.BtnBuzaiUpdate5_KijunTankaOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE5_TANI_ONOFF = MitViewModel.BtnBuzaiUpdate5_TaniOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE5_MEISHOTEKIYOCODE_ONOFF = MitViewModel.BtnBuzaiUpdate5_MeishoTekiyoCodeOnOff;
                    Settings.Default.BUZAI_UPDATE_MODE5_TANKA_ONOFF = MitViewModel.BtnBuzaiUpdate5_TankaOnOff;

                    // The insert and overwrite modes are also saved only in the SystemType 1
                    // branch; a case 0 save leaves these keys as they were.
                    Settings.Default.BUZAI_INSERT_MODE = MitViewModel.IsBuzaiInsertMode;
                    Settings.Default.BUZAI_UWAGAKI_MODE = MitViewModel.SelectedUwagakiMode;

                    break;
                // The COMPASS branch mirrors the ESCORT keys for property, uchiwake, view type,
                // patterns and cursor. It writes no material-update keys, and adds the mototei
                // divisions and the contractor-view flag.
                case 0:
                    Settings.Default.MITSUMORI_LAST_COMPASS_BUKEN_NO = pnl.BukenInfo.BUKEN_NO.ToString();
                    // As in case 1, the uchiwake key is written only when a current node exists;
                    // otherwise the previous value stays.
                    if (pnl.CurrentNode != null)
                    {
                        Settings.Default.MITSUMORI_LAST_COMPASS_UCHIWAKE_NO = E010_MitsumoriCommon.ObjectToString(pnl.CurrentNode.Tree.UCHIWAKE_NO);
                    }
                    // The raw view type is written first and may be overwritten just below, so the
                    // remapping must stay after this line.
                    Settings.Default.MITSUMORI_LAST_COMPASS_VIEW_TYPE = this.MitViewModel.ViewType.Value;
                    //マルチ拠点対応して、配置図ビューと図面ビューは統合する。
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.マルチ拠点対応版)
                    {
                        // Worked case: with the multi-site option, ViewType 3 and
                        // IsCheckTwoRecordWork true, the stored view type becomes 4. With ViewType
                        // 3 and the flag false, or under any other option code, 3 is stored as is.
                        // The explicit == true comparison means only a true value triggers the
                        // remap.
                        if (this.MitViewModel.ViewType == 3 && this.MitViewModel.IsCheckTwoRecordWork == true)
                        {
                            Settings.Default.MITSUMORI_LAST_COMPASS_VIEW_TYPE = 4;
                        }
                    }
                    // Pattern numbers go through the same ObjectToString conversion as in case 1,
                    // but into COMPASS-specific keys.
                    Settings.Default.MITSUMORI_LAST_COMPASS_UCHIWAKE_PATTERN_NO = E010_MitsumoriCommon.ObjectToString(pnl.UchiwakePatternNo);
                    Settings.Default.MITSUMORI_LAST_COMPASS_MEISAI_PATTERN_NO = E010_MitsumoriCommon.ObjectToString(pnl.MeisaiPatternNo);
                    Settings.Default.MITSUMORI_LAST_COMPASS_CURSOR_KBN = Enum.GetName(typeof(E010_MitsumoriCommon.MOVE_CURSOR_KBN), this.MitViewModel.CursorMoveKbn);

                    // The upper and lower mototei divisions are kept only for SystemType 0. They
                    // are stored as text, like the pattern numbers.
                    Settings.Default.MITSUMORI_LAST_UPPER_MOTOTEI_KBN = E010_MitsumoriCommon.ObjectToString(pnl.UpperMototeiKbn);
                    Settings.Default.MITSUMORI_LAST_UNDER_MOTOTEI_KBN = E010_MitsumoriCommon.ObjectToString(pnl.UnderMototeiKbn);

                    // Reads the underlying value of IsKyouryokuGyoushaDisplay, so the
                    // contractor-display flag is saved as a plain bool.
                    Settings.Default.MITSUMORI_LAST_COMPASS_KYOURYOKU_GYOUSHA_VIEW = this.MitViewModel.IsKyouryokuGyoushaDisplay.Value;
                    // Called in both branches, so the spread information is saved whichever system
                    // type is active, and before the final Save.
                    setSpreadInfoForSave();
                    break;
            }
            // From here on the keys are shared by every SystemType value, including values that
            // matched neither case above.
            Settings.Default.MITSUMORI_RIBBON_MINIMIZE = this.ribbon.IsMinimized;
            // Header expansion is taken from the chosen panel, not always from the active one,
            // which matters when a non-active panel was passed in.
            Settings.Default.MITSUMORI_HEADER_EXPAND = pnl.NormalHeader.IsExpanded;
            // The three sticky-note colours come from the view model, not the panel, so they are
            // the same whichever panel is saved.
            Settings.Default.LAST_HUSEN1_COLOR = this.MitViewModel.Color1;
            Settings.Default.LAST_HUSEN2_COLOR = this.MitViewModel.Color2;
            Settings.Default.LAST_HUSEN3_COLOR = this.MitViewModel.Color3;


            // Each header division falls back to a fixed default when nothing is selected: 0 for
            // the first and 1 for the second. For example, with no first selection and a second
            // selection of division 2, the stored pair is 0 and 2.
            if (pnl.SelectTargetMotoTeiKbn_1ForItem != null)
            {
                Settings.Default.LAST_HEADER_KBN_1 = pnl.SelectTargetMotoTeiKbn_1ForItem.HANYO_MEISHO_KBN.Value;
            }
            else
            {
                Settings.Default.LAST_HEADER_KBN_1 = 0;
            }
            // The second division is chosen the same way as the first, with its own fallback of 1.
            if (pnl.SelectTargetMotoTeiKbn_2ForItem != null)
            {
                Settings.Default.LAST_HEADER_KBN_2 = pnl.SelectTargetMotoTeiKbn_2ForItem.HANYO_MEISHO_KBN.Value;
            }
            else
            {
                Settings.Default.LAST_HEADER_KBN_2 = 1;
            }

            // The per-contractor selections run after the normal ones and overwrite the same two
            // keys. When both are set, the per-contractor value wins; when it is null, the value
            // chosen above stays. Example: normal first selection 3 and per-contractor first
            // selection 5 store 5; if the per-contractor selection is null, 3 is stored.
            if (pnl.SelectTargetGyoushabetsuMotoTeiKbn_1ForItem != null)
            {
                Settings.Default.LAST_HEADER_KBN_1 = pnl.SelectTargetGyoushabetsuMotoTeiKbn_1ForItem.HANYO_MEISHO_KBN.Value;
            }
            // The second key follows the same override rule; a null per-contractor selection
            // leaves the earlier value or the default of 1.
            if (pnl.SelectTargetGyoushabetsuMotoTeiKbn_2ForItem != null)
            {
                Settings.Default.LAST_HEADER_KBN_2 = pnl.SelectTargetGyoushabetsuMotoTeiKbn_2ForItem.HANYO_MEISHO_KBN.Value;
            }
            //階ページ区間線
            Settings.Default.KAIPAGE_LINE = this.MitViewModel.IsCheckKaiPageLine;

            // This switch has one case; under any other option code HASU_CHOSEI_DISPLAY is not
            // assigned and keeps its earlier stored value.
            switch (((App)Application.Current).OptionCode)
            {
                case ClientConstant.OPT_CODE.マルチ拠点対応版:
                    //端数調整掛けの表示はマルチ拠点対応版のみ
                    Settings.Default.HASU_CHOSEI_DISPLAY = this.MitViewModel.IsCheckHasuChoseiDisplay;
                    break;
            }
            // The unit and remarks linkage flags are saved for every system type and option code,
            // with no condition.
            Settings.Default.TANI_RENDO = this.MitViewModel.IsTaniRendo;
            Settings.Default.BIKO_RENDO = this.MitViewModel.IsBikoRendo;
            // All assignments above only change the in-memory Settings.Default values; this call
            // writes them out. If any earlier step throws, Save is never reached, and the changed
            // values stay in memory only.
            Settings.Default.Save();

        }

    }
}
