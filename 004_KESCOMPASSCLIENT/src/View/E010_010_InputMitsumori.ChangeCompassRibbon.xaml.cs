/*
 * Switches the estimate window's ribbon between editions and processing modes, and handles a set
 * of ribbon buttons and toggles. changeCompassRibbon first sets the copy, output and summary
 * buttons from App.Current.OptionCode, then collapses every mode-specific tab and group, then
 * shows the tabs for the active panel's ShoriMode, or for NORMAL when no panel is given. The
 * beforeRibbonTab field is shared across calls: entering a mode stores the tab in use, and a later
 * NORMAL call selects it again and clears it. The other members refresh the paste button label,
 * toggle sorting, undo/redo and the detail list on the active panel, delete records through a
 * server call, and find open summary-sheet dialogs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;
using IG_CLIENT_CUSTOM;
using Infragistics.Controls.Charts;
using Infragistics.Windows.Ribbon.Events;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using Microsoft.VisualBasic;
using Newtonsoft.Json;




namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region private-method

        /// <summary>
        /// コンパスモード時のリボン編集
        /// </summary>
        private void changeCompassRibbon(E010_MitsumoriPanel panel = null)
        {
            // Defaults match NORMAL mode; modes without a branch of their own fall to default and
            // keep these values.
            var okiniiriTabVisivility = Visibility.Visible;
            // These two tab flags stay Collapsed unless the mode switch below changes them, and at
            // most one of them ends Visible: only SIMULATION sets the first and only
            // UPDATE_TN_JIDO sets the second.
            var simulationViewTabVisivility = Visibility.Collapsed;
            var updateTankaTabVisivility = Visibility.Collapsed;

            // Applied to quick save, save and print-estimate after the mode switch; only
            // SIMULATION and UPDATE_TN_JIDO set it to Collapsed.
            var visible = Visibility.Visible;

            // Read before anything changes, so that the mode branches can store the tab the user
            // was on into beforeRibbonTab.
            var currentRibbonTab = this.ribbon.SelectedTab;

            // 積上リボン表示を変更
            switch (App.Current.OptionCode)
            {
                // This switch depends only on OptionCode, not on the panel. Apart from the
                // COOP_ZENNOMEX override further down, these buttons are therefore the same in
                // every processing mode.
                case ClientConstant.OPT_CODE.COMPASS_ZENNOMEX:
                    comCopyMototei.Visibility = Visibility.Collapsed;
                    // This edition hides the single copy button and shows its own set of copy
                    // variants; every other branch does the reverse.
                    comCopyMototei_Zennomex_CS.Visibility = Visibility.Visible;
                    comCopyMototei_FromKakutei.Visibility = Visibility.Visible;
                    comCopyMototei_FromSagyo1.Visibility = Visibility.Visible;
                    comCopyMototei_ToSagyo2.Visibility = Visibility.Visible;
                    comCopyMototei_SpcToSpc.Visibility = Visibility.Visible;
                    comCopyTaniBikou.Visibility = Visibility.Visible;
                    appOutputRncp.Visibility = Visibility.Visible;
                    appHyoshiKagami.Visibility = Visibility.Visible;
                    // The app-menu cover button replaces the command-tab one here. The
                    // summary-sheet buttons below are swapped the same way, and the default branch
                    // makes that summary swap as well.
                    comHyoshiKagami.Visibility = Visibility.Collapsed;
                    // 合体バーを隠す
                    comSokatsuGroup.Visibility = Visibility.Collapsed;
                    appSokatsuHyo.Visibility = Visibility.Visible;
                    comSokatsuHyo.Visibility = Visibility.Collapsed;

                    comTankaSetDispGroup.Visibility = Visibility.Collapsed;
                    // No other line in this method touches faq.
                    faq.Visibility = Visibility.Collapsed;
                    break;
                // KE_COMPASS and BRIRILIA differ only in the unit-price display group and the
                // shukei reference flag. Neither touches comSokatsuHyo or comHyoshiKagami, so
                // those keep whatever state they already had.
                case ClientConstant.OPT_CODE.OPT_KE_COMPASS:
                    comCopyMototei.Visibility = Visibility.Visible;
                    comCopyMototei_Zennomex_CS.Visibility = Visibility.Collapsed;
                    comCopyMototei_FromKakutei.Visibility = Visibility.Collapsed;
                    comCopyMototei_FromSagyo1.Visibility = Visibility.Collapsed;
                    comCopyMototei_ToSagyo2.Visibility = Visibility.Collapsed;
                    comCopyMototei_SpcToSpc.Visibility = Visibility.Collapsed;
                    comCopyTaniBikou.Visibility = Visibility.Collapsed;
                    appOutputRncp.Visibility = Visibility.Collapsed;
                    appHyoshiKagami.Visibility = Visibility.Collapsed;
                    appSokatsuHyo.Visibility = Visibility.Collapsed;
                    comSokatsuGroup.Visibility = Visibility.Collapsed;
                    // The shukei group reference is only turned on when a panel is supplied;
                    // without one it is reset to false.
                    MitViewModel.IsShukeiGroupRef = true;
                    if (panel is null)
                        MitViewModel.IsShukeiGroupRef = false;
                    comTankaSetDispGroup.Visibility = Visibility.Collapsed;
                    break;
                case ClientConstant.OPT_CODE.OPT_BRIRILIA:
                    comCopyMototei.Visibility = Visibility.Visible;
                    comCopyMototei_Zennomex_CS.Visibility = Visibility.Collapsed;
                    comCopyMototei_FromKakutei.Visibility = Visibility.Collapsed;
                    comCopyMototei_FromSagyo1.Visibility = Visibility.Collapsed;
                    comCopyMototei_ToSagyo2.Visibility = Visibility.Collapsed;
                    comCopyMototei_SpcToSpc.Visibility = Visibility.Collapsed;
                    comCopyTaniBikou.Visibility = Visibility.Collapsed;
                    appOutputRncp.Visibility = Visibility.Collapsed;
                    appHyoshiKagami.Visibility = Visibility.Collapsed;
                    appSokatsuHyo.Visibility = Visibility.Collapsed;
                    comSokatsuGroup.Visibility = Visibility.Collapsed;
                    // Only this edition shows the unit-price display group; every other branch
                    // collapses it.
                    comTankaSetDispGroup.Visibility = Visibility.Visible;
                    break;
                default:
                    comCopyMototei.Visibility = Visibility.Visible;
                    comCopyMototei_Zennomex_CS.Visibility = Visibility.Collapsed;
                    comCopyMototei_FromKakutei.Visibility = Visibility.Collapsed;
                    comCopyMototei_FromSagyo1.Visibility = Visibility.Collapsed;
                    comCopyMototei_ToSagyo2.Visibility = Visibility.Collapsed;
                    comCopyMototei_SpcToSpc.Visibility = Visibility.Collapsed;
                    comCopyTaniBikou.Visibility = Visibility.Collapsed;
                    appOutputRncp.Visibility = Visibility.Collapsed;
                    appHyoshiKagami.Visibility = Visibility.Collapsed;
                    appSokatsuHyo.Visibility = Visibility.Collapsed;
                    comSokatsuGroup.Visibility = Visibility.Collapsed;
                    // appSokatsuHyo is collapsed a few lines up and made visible here; the later
                    // assignment wins.
                    appSokatsuHyo.Visibility = Visibility.Visible;
                    comSokatsuHyo.Visibility = Visibility.Collapsed;
                    comTankaSetDispGroup.Visibility = Visibility.Collapsed;
                    // Editions other than the three named ones share this branch; only OPT_MELBERIX
                    // also hides the return-to-rate button.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.OPT_MELBERIX)
                        comReturnKakeritsu.Visibility = Visibility.Collapsed;
                    break;
            }

            // Every mode-specific tab and group starts collapsed here; each mode branch below then
            // shows only its own, so a tab left from a previous mode never stays visible.
            comShitamitsumoriTab.Visibility = Visibility.Collapsed;
            comGyoshaMitsuHikaku.Visibility = Visibility.Collapsed;
            comMitsumoriReturn.Visibility = Visibility.Collapsed;
            comGyoshaGroup.Visibility = Visibility.Collapsed;
            // Reset only for MELBERIX. The SHITA_MITSUMORI branch is the one place in this method
            // that shows this group.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.OPT_MELBERIX)
            {
                comSateiHikakuGroup.Visibility = Visibility.Collapsed;
            }
            comShitamitsumoriDispTab.Visibility = Visibility.Collapsed;
            comKamokubetsuTab.Visibility = Visibility.Collapsed;
            comKamokubetsu.Visibility = Visibility.Collapsed;
            comKamokubetsuReturn.Visibility = Visibility.Collapsed;

            comKamokuEditGroup.Visibility = Visibility.Collapsed;
            comKamokuViewGroup.Visibility = Visibility.Collapsed;
            comKamokuMeisaiGroup.Visibility = Visibility.Collapsed;
            comKamokuCursorGroup.Visibility = Visibility.Collapsed;
            comKamokuUpdateGroup.Visibility = Visibility.Collapsed;
            comKamokuFusenGroup.Visibility = Visibility.Collapsed;
            comKamokuSimuGroup.Visibility = Visibility.Collapsed;
            comKamokubetsuShitaMitsumoriTab.Visibility = Visibility.Collapsed;
            comKamokubetsuShitamitsumoriGroup.Visibility = Visibility.Collapsed;

            // With no panel the method behaves as NORMAL mode, so calling it before any panel
            // exists still restores the standard ribbon.
            var tmpShoriMode = E010_MitsumoriCommon.SHORI_MODE.NORMAL;
            if (!(panel is null))
            {
                tmpShoriMode = panel.ShoriMode;
            }

            // Modes without a case here, such as GYOUSHABETSU, leave searchArea and the selected
            // tab as they were and keep the mode tabs collapsed by the reset. The toolbar and main
            // tabs keep their NORMAL defaults.
            switch (tmpShoriMode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.NORMAL:

                    // ツールバー再表示(×ボタンでは解除される)
                    this.searchArea.IsEnabled = true;

                    // ツールバーの「実行」
                    visible = Visibility.Visible;
                    okiniiriTabVisivility = Visibility.Visible;
                    simulationViewTabVisivility = Visibility.Collapsed;

                    // コンパスモードのとき、P05ビューは非表示
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.OPT_COMPASS)
                    {
                        comShitamitsumoriTab.Visibility = Visibility.Collapsed;
                        comKamokubetsuTab.Visibility = Visibility.Collapsed;
                        comKamokubetsuShitaMitsumoriTab.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        comShitamitsumoriTab.Visibility = Visibility.Visible;
                        comKamokubetsuTab.Visibility = Visibility.Visible;
                        comKamokubetsuShitaMitsumoriTab.Visibility = Visibility.Visible;
                    }
                    comGyoshaMitsuHikaku.Visibility = Visibility.Visible;
                    comKamokubetsu.Visibility = Visibility.Visible;
                    // comMeisaiTab is assigned again from okiniiriTabVisivility at the end. That
                    // value is Visible in this mode, so the result is the same.
                    comMeisaiTab.Visibility = Visibility.Visible;
                    comShitamitsumoriDispTab.Visibility = Visibility.Collapsed;
                    // This re-collapses the by-account sub-estimate tab just shown above, so in
                    // NORMAL mode it ends up hidden for every edition.
                    comKamokubetsuShitaMitsumoriTab.Visibility = Visibility.Collapsed;

                    // beforeRibbonTab is set when entering a sub-estimate, by-account, simulation
                    // or unit-price mode and is cleared here on return, so the user lands back on
                    // the tab they left. While the ribbon is minimized neither the save nor the
                    // restore happens, and the saved tab survives until a later non-minimized
                    // return.
                    if (!ribbon.IsMinimized)
                    {
                        if (!(beforeRibbonTab is null))
                        {
                            ribbon.SelectedTab = beforeRibbonTab;
                            beforeRibbonTab = null;
                        }
                        else if (!(currentRibbonTab is null) && currentRibbonTab.Visibility == Visibility.Visible)
                        {
                            ribbon.SelectedTab = currentRibbonTab;
                        }
                        else
                        {
                            ribbon.SelectedTab = comOkiniiriTab;
                        }
                    }
                    // SHITA_MITSUMORI hides the rate-editing group for MELBERIX, and this is where
                    // it is shown again. The zero-check group is made visible only here.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.OPT_MELBERIX)
                    {
                        comKakeritsuHenshu.Visibility = Visibility.Visible;
                        zeroCheckGroup.Visibility = Visibility.Visible;
                    }
                    // Shown in NORMAL and hidden in KAMOKUBETSU. SHITA_MITSUMORI, SIMULATION and
                    // UPDATE_TN_JIDO leave this tab as it was.
                    comOneClickLCATab.Visibility = Visibility.Visible;
                    break;
                case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                    // Among the editions, only COMPASS_ZENNOMEX gets the sub-estimate display tab
                    // in this mode.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.COMPASS_ZENNOMEX)
                    {
                        comShitamitsumoriDispTab.Visibility = Visibility.Visible;
                    }

                    // ツールバー非表示
                    this.searchArea.IsEnabled = false;

                    // ツールバーの「実行」
                    visible = Visibility.Visible;
                    // All three flags are Collapsed, so at the end the favourites, file, edit and
                    // other main tabs are hidden and only this mode's own tabs remain up.
                    simulationViewTabVisivility = Visibility.Collapsed;
                    okiniiriTabVisivility = Visibility.Collapsed;
                    updateTankaTabVisivility = Visibility.Collapsed;

                    // 品目類別Ｔａｂを表示
                    comShitamitsumoriTab.Visibility = Visibility.Visible;
                    comGyoshaGroup.Visibility = Visibility.Visible;
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.OPT_MELBERIX)
                    {
                        comKakeritsuHenshu.Visibility = Visibility.Collapsed;
                        comSateiHikakuGroup.Visibility = Visibility.Visible;
                    }
                    comMitsumoriReturn.Visibility = Visibility.Visible;
                    if (!ribbon.IsMinimized)
                    {
                        // Remembers the tab in use before switching, so the NORMAL branch can
                        // restore it when the sub-estimate view closes.
                        beforeRibbonTab = currentRibbonTab;
                        ribbon.SelectedTab = comShitamitsumoriTab;
                    }
                    break;

                // The by-account groups collapsed by the reset are shown only in this branch. The
                // by-account tab itself is also shown in NORMAL.
                case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    // ツールバー非表示
                    this.searchArea.IsEnabled = false;

                    // ツールバーの「実行」
                    visible = Visibility.Visible;
                    simulationViewTabVisivility = Visibility.Collapsed;
                    okiniiriTabVisivility = Visibility.Collapsed;
                    updateTankaTabVisivility = Visibility.Collapsed;

                    // 科目別Ｌａｂを表示
                    comKamokubetsuTab.Visibility = Visibility.Visible;
                    comKamokubetsuReturn.Visibility = Visibility.Visible;
                    comKamokuEditGroup.Visibility = Visibility.Visible;
                    comKamokuViewGroup.Visibility = Visibility.Visible;
                    comKamokuMeisaiGroup.Visibility = Visibility.Visible;
                    comKamokuCursorGroup.Visibility = Visibility.Visible;
                    comKamokuUpdateGroup.Visibility = Visibility.Visible;
                    comKamokuFusenGroup.Visibility = Visibility.Visible;
                    comKamokuSimuGroup.Visibility = Visibility.Visible;
                    comKamokubetsuShitaMitsumoriTab.Visibility = Visibility.Visible;
                    comKamokubetsuShitamitsumoriGroup.Visibility = Visibility.Visible;
                    if (!ribbon.IsMinimized)
                    {
                        // Same save-and-switch as the sub-estimate branch; NORMAL mode restores
                        // this tab on return.
                        beforeRibbonTab = currentRibbonTab;
                        ribbon.SelectedTab = comKamokubetsuTab;
                    }
                    comOneClickLCATab.Visibility = Visibility.Collapsed;
                    break;
                // visible is Collapsed here, so quick save, save and print-estimate are hidden
                // while simulating. The main tabs also go, which leaves comSimulationTab.
                case E010_MitsumoriCommon.SHORI_MODE.SIMULATION:
                    // ツールバー非表示
                    this.searchArea.IsEnabled = false;

                    // ツールバーの「実行」
                    visible = Visibility.Collapsed;
                    okiniiriTabVisivility = Visibility.Collapsed;
                    simulationViewTabVisivility = Visibility.Visible;
                    updateTankaTabVisivility = Visibility.Collapsed;

                    // The selection moves to comSimulationTab before its Visibility is set at the
                    // end. The final check still keeps it, because it reads Visibility after that
                    // assignment, when the tab is Visible.
                    if (!ribbon.IsMinimized)
                    {
                        beforeRibbonTab = currentRibbonTab;
                        ribbon.SelectedTab = comSimulationTab;
                    }
                    break;
                // Mirrors SIMULATION, except that the automatic unit-price tab is the only tab
                // flag turned on and is the one selected.
                case E010_MitsumoriCommon.SHORI_MODE.UPDATE_TN_JIDO:
                    // ツールバー非表示
                    this.searchArea.IsEnabled = false;

                    // ツールバーの「実行」
                    visible = Visibility.Collapsed;
                    simulationViewTabVisivility = Visibility.Collapsed;
                    okiniiriTabVisivility = Visibility.Collapsed;
                    updateTankaTabVisivility = Visibility.Visible;

                    if (!ribbon.IsMinimized)
                    {
                        beforeRibbonTab = currentRibbonTab;
                        ribbon.SelectedTab = comUpdateTankaJidoTab;
                    }
                    break;

                default:
                    break;
            }

            // ツールバー「実行」
            this.quickSave.Visibility = visible;
            this.appSave.Visibility = visible;
            this.appPrintMitsumori.Visibility = visible;

            // In this edition only the SEKO system in GYOUSHABETSU mode gets the Excel submission
            // outputs. Save-as, disk open, printing, other outputs and row editing are turned off
            // there. Any other mode turns them back on, so leaving the mode restores them.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.COMPASS_COOP_ZENNOMEX)
            {
                // SystemType is compared as an int against SYSTEM_KBN.SEKO. Other system types in
                // this edition skip the block and keep the values set above.
                if (this.SystemType == (int)SYSTEM_KBN.SEKO)
                {
                    if (tmpShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                    {
                        this.appExcelOutputTeisyutsu.Visibility = Visibility.Visible;
                        this.appExcelOutputShanai.Visibility = Visibility.Visible;

                        // 保存(保存名)
                        this.appNameSave.Visibility = Visibility.Collapsed;

                        // 開く(ディスク)
                        this.panelOpen.Visibility = Visibility.Collapsed;

                        this.appPrintMitsumori.Visibility = Visibility.Collapsed;
                        this.appSokatsuHyo.Visibility = Visibility.Collapsed;
                        this.appCodeShukeiBukenSakusei.Visibility = Visibility.Collapsed;
                        this.appOutputCompass.Visibility = Visibility.Collapsed;
                        this.appOutputBcs.Visibility = Visibility.Collapsed;
                        this.appOutputGACCI.Visibility = Visibility.Collapsed;
                        this.appOutputExcel.Visibility = Visibility.Collapsed;
                        this.appOutputCompassCsv.Visibility = Visibility.Collapsed;

                        // 行追加、行削除、行入力、リアルタイムシミュレーション
                        this.comAddRowMenu.IsEnabled = false;
                        this.comDelRowMenu.IsEnabled = false;
                        this.comSimulationMenu.IsEnabled = false;
                    }
                    else
                    {
                        this.appExcelOutputTeisyutsu.Visibility = Visibility.Collapsed;
                        this.appExcelOutputShanai.Visibility = Visibility.Collapsed;

                        // 保存(保存名)
                        this.appNameSave.Visibility = Visibility.Visible;

                        // 開く(ディスク)
                        this.panelOpen.Visibility = Visibility.Visible;

                        // This overrides the value taken from visible. For example, in SIMULATION
                        // a SEKO system in this edition still ends with print-estimate shown.
                        // appSokatsuHyo likewise replaces what the edition switch set.
                        this.appPrintMitsumori.Visibility = Visibility.Visible;
                        this.appSokatsuHyo.Visibility = Visibility.Visible;
                        this.appCodeShukeiBukenSakusei.Visibility = Visibility.Visible;
                        this.appOutputCompass.Visibility = Visibility.Visible;
                        this.appOutputBcs.Visibility = Visibility.Visible;
                        this.appOutputGACCI.Visibility = Visibility.Visible;
                        this.appOutputExcel.Visibility = Visibility.Visible;
                        this.appOutputCompassCsv.Visibility = Visibility.Visible;

                        // 行追加、行削除、行入力、リアルタイムシミュレーション
                        this.comAddRowMenu.IsEnabled = true;
                        this.comDelRowMenu.IsEnabled = true;
                        this.comSimulationMenu.IsEnabled = true;
                    }
                }
            }

            // 名前を付けて保存
            if (App.Current.OptionCode != ClientConstant.OPT_CODE.COMPASS_ZENNOMEX)
            {
                // Runs after the COOP block, so every edition other than COMPASS_ZENNOMEX ends
                // with the save-as button collapsed, even where that block set it visible.
                this.appNameSave.Visibility = Visibility.Collapsed;
            }


            // Captured after the mode switch may have moved the selection, so the fallback below
            // sees the tab chosen for the new mode rather than the one active on entry.
            var ribbonSelTab = this.ribbon.SelectedTab;

            // リボン表示変更
            comOkiniiriTab.Visibility = okiniiriTabVisivility;
            comFileTab.Visibility = okiniiriTabVisivility;
            comEditTab.Visibility = okiniiriTabVisivility;
            comViewTab.Visibility = okiniiriTabVisivility;
            comAttributeTab.Visibility = okiniiriTabVisivility;
            comMeisaiTab.Visibility = okiniiriTabVisivility;
            comOptionTab.Visibility = okiniiriTabVisivility;
            comReferenceTab.Visibility = okiniiriTabVisivility;
            comHelpTab.Visibility = okiniiriTabVisivility;
            comSimulationTab.Visibility = simulationViewTabVisivility;
            comUpdateTankaJidoTab.Visibility = updateTankaTabVisivility;

            // Hiding a tab that is still selected would leave the ribbon pointing at a collapsed
            // tab; keep the selection only while it stays visible, else fall back to the
            // favourites tab.
            if (!(ribbonSelTab is null)
             && ribbonSelTab.Visibility == Visibility.Visible)
            {
                ribbon.SelectedTab = ribbonSelTab;
            }
            else if (!(ribbon is null)
             && !(comOkiniiriTab is null)
             && comOkiniiriTab.Visibility == Visibility.Visible)
            {
                ribbon.SelectedTab = comOkiniiriTab;
            }
        }

        /// <summary>
        /// 貼り付け／行挿入貼り付けボタンの表記を現在の状態で更新する
        /// </summary>
        public void RefreshPasteOrIsnRowCommand()
        {
            // The handler reads neither argument, so passing nulls lets the label be refreshed
            // outside the split button's Opening event.
            RibbonPasteSplit_Opening(null, null);
        }

        /// <summary>
        /// Runs each time the paste split button opens, so the label and tooltip reflect whether a
        /// row can be pasted at that moment.
        /// </summary>
        private void RibbonPasteSplit_Opening(object sender, ToolOpeningEventArgs e)
        {
            // CanPasteRow decides which of the two Display labels the button shows. The tooltip
            // below is built from that label, so the label must be set first.
            if (this.CanPasteRow())
            {
                MitViewModel.BtnPasteOrInsRow = Display.BTN_PASTE_INS_ROW;
            }
            else
            {
                MitViewModel.BtnPasteOrInsRow = Display.BTN_PASTE;
            }
            // The tooltip is the current button label followed by the Ctrl+V shortcut text.
            MitViewModel.TipBtnPaste = MitViewModel.BtnPasteOrInsRow + this.getToolTipDescription(
                Display.TXT_KEY_CTRL, Display.TXT_KEY_V);
        }

        /// <summary>
        /// 「積上部件削除白杭」
        /// </summary>
        private async Task<bool> DelBukenHaitaAsync(int? BUKKENNO)
        {
            // 配他テーブルから引数の物件番号のデータを削除
            var httpResponse = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm>(
                this, "E010_Mitsumori.svc/DelHaitaInfo", new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm { BUKEN_NO = BUKKENNO, UCHIWAKE_NO = null });

            // GetStatus takes the status string from the response, and Enum.Parse maps it to an
            // E010_DEL_HAITA_INFO member by name. A string that names no member makes Enum.Parse
            // throw, and the exception reaches the caller instead of a false result.
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpResponse);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA_INFO), status)
                == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA_INFO.Get_HAITA_INFO_NG)
            {
                // Only Get_HAITA_INFO_NG counts as failure; every other parsed status returns
                // true.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first owned window that is one of the summary-sheet dialogs, or null when
        /// none is open. Only windows owned by this window are searched.
        /// </summary>
        private System.Windows.Window getOpendSokatsuHyo()
        {
            // Windows are checked in OwnedWindows order, so with several summary dialogs open the
            // first one listed is returned.
            foreach (var window in this.OwnedWindows)
            {
                if (window is N010_010_SelectSokatsu)
                    return window as Window;

                if (window is N010_020_SetArarieki)
                    return window as Window;

                if (window is N010_030_SetTandokuHeiretsu)
                    return window as Window;

                if (window is N010_040_SetIchiran)
                    return window as Window;

                if (window is N010_050_SetTobetsu)
                    return window as Window;

                if (window is N010_060_SetTobetsuUchiwake)
                    return window as Window;
            }

            // Reached when no owned window matches any of the six types, including when this
            // window owns none.
            return null;
        }

        /// <summary>
        /// 項目設定Window表示
        /// </summary>
        public async Task<bool> ShowKomokuSeteiWindowAsync(E010_MitsumoriPanel panel, int kbn)
        {
            // 項目設定画面（E012_020_KomokuSetei）を開く
            return await this.pop_MitsumoriKomokuEditAsync(panel, kbn);
        }
        #endregion

        #region "日報合計(発行)"での動作
        /// <summary>
        /// Rebuilds the spread layout for the detail-list toggle, then reruns the linked totals for
        /// the active panel.
        /// </summary>
        private async void escMeisaiIchiranHyoji_Checked(object sender, RoutedEventArgs e)
        {
            // The current toggle value is read from the view model and passed in, and the linked
            // totals run only after the spread layout has been rebuilt.
            this.changeSpreadInfo(this.ActivePanel, this.MitViewModel.IsHyojiMeisaiIchiran);
            this.ActivePanel.execDendoShukei(false);
        }
        #endregion

        #region ユーザー設定/並べ換え条件保存

        private void escNarabeKaeSettei_Click(object sender, RoutedEventArgs e)
        {
            // Reads the general name list for category 8640 and passes it to the sort dialog.
            var hanyomei = HanyoNameUtility.GetHanyoNameList(MitsumoriInitData.HanyoNameList, new[] { 8640 }, true);
            // The dialog is owned by this window and centred over it, and ShowDialog blocks until
            // it closes. Comparing the result with true treats a null result the same as cancel.
            var n = new E010_095_IchiranMeisaiNarabeKae(hanyomei);
            n.Owner = this;
            n.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Sorting is redone only when the dialog is confirmed and sorting is already on;
            // cancelling leaves the current order alone.
            if (n.ShowDialog() == true)
            {
                // 並び替え中ならば、並び替え処理をする
                if (MitViewModel.IsNarabeKae == true)
                {
                    // This is the same call the sort toggle makes when it is switched on, so the
                    // saved conditions are applied to the current spread at once.
                    this.ActivePanel.sortMeisaiSpread(true);
                }
            }
        }

        #endregion

        #region リボンボタン動作
        /// <summary>
        /// Toggle on sorts the active panel's detail spread, and toggle off restores it through
        /// returnSortMeisaiSpread. The window stays disabled while either call runs.
        /// </summary>
        private void escNarabeKae_Checked(object sender, RoutedEventArgs e)
        {
            // 操作無効にする。
            this.IsEnabled = false;

            // 並べ替えする
            if (MitViewModel.IsNarabeKae == true)
            {
                // The panel's isMeisaiSortOn flag is set to match the toggle before the spread is
                // sorted or restored.
                this.ActivePanel.isMeisaiSortOn = true;
                this.ActivePanel.sortMeisaiSpread(true);
            }
            else
            {
                this.ActivePanel.isMeisaiSortOn = false;
                this.ActivePanel.returnSortMeisaiSpread();
            }

            this.IsEnabled = true;
        }

        /// <summary>
        /// Any value other than true takes the notice path. The panel's isMeisaiUndoRedoEnable flag
        /// always ends equal to the toggle.
        /// </summary>
        private async void escMeisaiUndoRedoEnable_Checked(object sender, RoutedEventArgs e)
        {
            // Turning undo/redo off shows a notice first, then disables it on the active panel.
            if (MitViewModel.IsMeisaiUndoRedoEnable is not true)
            {
                // The message box is modal and owned by this window, so the panel flag is cleared
                // only after the user dismisses the notice.
                System.Windows.MessageBox.Show(this, Resource.Message.IE010_079, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                this.ActivePanel.isMeisaiUndoRedoEnable = false;
            }
            else
            {
                this.ActivePanel.isMeisaiUndoRedoEnable = true;
            }
        }
        #endregion

        #region データチェック
        /// <returns>データチェック完了ならば、true</returns>
        private async Task<bool> escDataCheck_Click()
        {
            // Awaits ShowCheckCode and hands its result back to the caller unchanged.
            return await this.ShowCheckCode();
        }

        #endregion


    }
}
