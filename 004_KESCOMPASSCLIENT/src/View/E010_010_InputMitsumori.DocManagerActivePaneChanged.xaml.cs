/*
 * Handles the dock manager's active-pane change for this window. It saves pending edits in the
 * pane being left and finds the E010_MitsumoriPanel to activate, either from the new pane or by
 * searching the tab groups in splitPane. It then closes helper windows owned by the previous panel
 * and makes the found panel ActivePanel. Finally it copies that panel's per-panel state into
 * MitViewModel, which drives tab colours, ribbon captions, the quick access toolbar, undo/redo
 * availability and focus. If no panel is found, or the found panel is already ActivePanel, it
 * returns before changing anything.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Windows.Threading;
using System.Windows.Interactivity;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager.Events;
using System.Windows.Markup;
using K_ESCOMPASS_CLIENT.Resource;
using Infragistics.Windows.DockManager;
using System.Windows.Media.Effects;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.Windows.Controls.Primitives;
using Infragistics.Windows.Helpers;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using BRATEFEN.Utility;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using System.Windows.Markup;
using K_ESCOMPASS_CLIENT.Resource;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.Windows.Controls.Primitives;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// Because this is an async void handler, everything after the single await on
        /// ResetAllPanelAsyncViewAfterAsync runs only once that call completes, and the caller
        /// cannot observe exceptions from it.
        /// </summary>
        private async void docManager_ActivePaneChanged(object sender, RoutedPropertyChangedEventArgs<ContentPane> e)
        {
            // ActivePaneChanged is a routed event, so it can arrive from other sources. Only
            // changes raised by this.docManager itself are handled.
            if (e.OriginalSource != this.docManager)
            {
                return;
            }

            // Edits are committed only when focus moves from one pane to another. When a pane
            // becomes active with none before it, or all panes are deactivated, this step is
            // skipped.
            if (e.OldValue != null && e.NewValue != null)
            {
                // The commit is skipped only when both the old and the new pane are unpinned. If
                // either one is docked, the old pane's edits are saved.
                if (e.OldValue.PaneLocation != PaneLocation.Unpinned || e.NewValue.PaneLocation != PaneLocation.Unpinned)
                {
                    var panel = e.OldValue.Content as E010_MitsumoriPanel;
                    if (panel != null && panel.IsReadOnly == false)
                    {
                        // The open cell edit is committed before the row edit, so the typed value
                        // is part of the row that gets committed. Read-only panels are skipped.
                        panel.Spread.CommitCellEdit(true);
                        panel.Spread.CommitRowEdit(true);
                    }

                    // Clears the element that keeps logical focus inside the old pane, so it does
                    // not hold focus after it stops being active.
                    FocusManager.SetFocusedElement(e.OldValue, null);
                }
            }

            E010_MitsumoriPanel mitsumoriPanel = null;
            if (e.NewValue != null)
            {
                var newPane = e.NewValue;
                if (newPane != null)
                {
                    mitsumoriPanel = newPane.Content as E010_MitsumoriPanel;
                }
            }
            else
            {
                // When no pane becomes active, work continues only if the deactivated pane is the
                // tab currently selected in tabPane. Otherwise the handler returns.
                var oldPane = e.OldValue;
                if (oldPane != this.tabPane.SelectedContent)
                {
                    return;
                }
            }

            // This fallback runs when the new pane's content is not an E010_MitsumoriPanel, or
            // when NewValue was null. The loop stops at the first tab group whose selected content
            // is a ContentPane, even if that content is not a panel, so mitsumoriPanel can still
            // be null afterwards.
            if (mitsumoriPanel == null)
            {
                TabGroupPane tabPane = null;
                foreach (var pane in this.splitPane.Panes)
                {
                    if (pane is TabGroupPane)
                    {
                        tabPane = (TabGroupPane)pane;
                    }
                    else
                    {
                        // For a pane that is not itself a TabGroupPane, its visual tree is
                        // searched for one.
                        tabPane = ClientUtility.FindVisualChild<TabGroupPane>(pane);
                    }

                    if (tabPane != null && tabPane.SelectedContent != null)
                    {
                        var contentPane = tabPane.SelectedContent as ContentPane;
                        if (contentPane != null)
                        {
                            mitsumoriPanel = contentPane.Content as E010_MitsumoriPanel;
                            break;
                        }
                    }
                }
            }

            // No panel could be resolved, so the ribbon and view model keep their current state.
            if (mitsumoriPanel == null)
            {
                return;
            }

            // The panel is already active, so the refresh work below is not repeated.
            if (this.ActivePanel != null && this.ActivePanel.Equals(mitsumoriPanel))
            {
                return;
            }

            // Helper windows belonging to the outgoing panel are closed before ActivePanel is
            // replaced. HasuWindow_Cell is closed only while it is loaded.
            if (this.ActivePanel != null)
            {
                if (this.ActivePanel.HasuWindow_Cell != null && this.ActivePanel.HasuWindow_Cell.IsLoaded == true)
                {
                    this.ActivePanel.HasuWindow_Cell.Close();
                }

                //学種マスタ登録Viewを閉じる
                this.ActivePanel.CloseWinRegistGakusuMaster();
            }

            // Every following step reads its state from this newly assigned ActivePanel.
            this.ActivePanel = mitsumoriPanel;

            // The tab's active colours come from three brush keys: white (#FFFFFF) when the panel
            // can be edited, gray (#D1D1D1) when it cannot. Resources are cleared before adding
            // because ResourceDictionary.Add throws on a key that already exists, which would
            // happen on every later switch.
            if (this.ActivePanel.CanEdit == true)
            {
                //タブの色を白にする
                var backColorCode = "#FFFFFF";
                BrushConverter brushConverter = new BrushConverter();
                var canEditColor = (Brush)brushConverter.ConvertFromString(backColorCode);

                this.ActivePanel.Win.comViewTypeGroup.Visibility = Visibility.Visible;
                this.ActivePanel.Win.tabPane.Resources.Clear();
                this.ActivePanel.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, canEditColor);
                this.ActivePanel.Win.tabPane.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, canEditColor);
                this.ActivePanel.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, canEditColor);
            }
            else
            {
                //タブの色をグレーにする
                var backColorCode = "#D1D1D1";
                BrushConverter brushConverter = new BrushConverter();
                var canNotEditColor = (Brush)brushConverter.ConvertFromString(backColorCode);

                this.ActivePanel.Win.comViewTypeGroup.Visibility = Visibility.Visible;
                this.ActivePanel.Win.tabPane.Resources.Clear();
                this.ActivePanel.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, canNotEditColor);
                this.ActivePanel.Win.tabPane.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, canNotEditColor);
                this.ActivePanel.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, canNotEditColor);
            }

            // setTaniBikoHeaderFontWeight runs here and again at the very end, after focus and the
            // selection handlers have run.
            this.setIsActive(mitsumoriPanel);

            this.setTaniBikoHeaderFontWeight();

            // Auto-calculation, ribbon rows and the quick access toolbar follow the new panel; the
            // toolbar is chosen by its DataKbn.
            this.MitViewModel.IsAutoCalc = this.ActivePanel.MitsumoriCalc.AutoCalc;
            this.renewRibbonRow();
            this.initQuickAccessToolbar(this.ActivePanel.DataKbn);

            // BukenSetei is copied only from a panel whose IsInited is true. Otherwise
            // MitViewModel keeps the previous value.
            if (this.ActivePanel.IsInited == true)
            {
                this.MitViewModel.BukenSetei = this.ActivePanel.BukenSetei;
            }

            // When any entry in pToolWinList is true, the handler waits for
            // ResetAllPanelAsyncViewAfterAsync before updating the ribbon visibility.
            if (this.pToolWinList.ContainsValue(true))
            {
                bool isOk = await this.ResetAllPanelAsyncViewAfterAsync();
            }

            this.ChangeRibbonVisible(this.ActivePanel);

            this.MitViewModel.IsMeisaiIchiran = this.ActivePanel.IsMeisaiIchiran;
            this.MitViewModel.IsHyojiMeisaiIchiran = this.ActivePanel.IsMeisaiIchiran;
            this.MitViewModel.IsGaibuEdit = this.ActivePanel.IsGaibuEdit;
            // The lock button's caption is picked from IsGaibuEdit: ON text when true, OFF text
            // otherwise.
            if (this.ActivePanel.IsGaibuEdit == true)
            {
                this.MitViewModel.BtnGaibuLock = CaptionChangeUtility.CaptionChange(2, 90, Display.BTN_GAIBU_LOCK_ON); ;
            }
            else
            {
                this.MitViewModel.BtnGaibuLock = CaptionChangeUtility.CaptionChange(2, 90, Display.BTN_GAIBU_LOCK_OFF); ;
            }

            this.MitViewModel.IsBuzaiUpdateMode = this.ActivePanel.IsBuzaiUpdateMode;

            // This branch covers a HYOUSHI panel whose spreadMeisho is hidden. Sorting, the five
            // attachment-edit options, hiding, the insert toggle and undo/redo are all turned off,
            // and the insert caption is reset to WIN_E012_016.
            if (this.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.HYOUSHI && this.ActivePanel.spreadMeisho.IsVisible == false)
            {
                //表紙・明細一覧画面の場合、ならべ替え・付属見積行操作選択は表示しない
                this.MitViewModel.IsNarabeKae = false;
                this.MitViewModel.IsBuzaiUpdate1 = false;
                this.MitViewModel.IsBuzaiUpdate2 = false;
                this.MitViewModel.IsBuzaiUpdate3 = false;
                this.MitViewModel.IsBuzaiUpdate4 = false;
                this.MitViewModel.IsBuzaiUpdate5 = false;
                this.MitViewModel.IsHaijo = false;
                this.MitViewModel.IsBuzaiInsertOnOff = false;
                this.MitViewModel.BtnBuzaiInsertOnOff = Display.WIN_E012_016;

                //Undo / Redo
                this.MitViewModel.IsUndoRedoEnabled = false;
                this.MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_DISABLE;
            }
            else
            {
                this.MitViewModel.IsNarabeKae = this.ActivePanel.IsNarabeKae;
                //付属編集表示切替コンボボックス表示
                this.MitViewModel.IsBuzaiUpdate1 = this.ActivePanel.IsBuzaiUpdate1;
                this.MitViewModel.IsBuzaiUpdate2 = this.ActivePanel.IsBuzaiUpdate2;
                this.MitViewModel.IsBuzaiUpdate3 = this.ActivePanel.IsBuzaiUpdate3;
                this.MitViewModel.IsBuzaiUpdate4 = this.ActivePanel.IsBuzaiUpdate4;
                this.MitViewModel.IsBuzaiUpdate5 = this.ActivePanel.IsBuzaiUpdate5;

                this.MitViewModel.IsBuzaiUpdateMode = this.ActivePanel.IsBuzaiUpdateMode;

                this.MitViewModel.SelectedUwagakiMode = this.ActivePanel.SelectedUwagakiMode;
                // IsHaijo is true only when the selected mode is HIDE.
                this.MitViewModel.IsHaijo = this.MitViewModel.SelectedUwagakiMode == E010_MitsumoriCommon.BUZAIGYO_SELECT.HIDE;

                // The panel's value is then replaced by one derived from SelectedUwagakiMode.
                // INSERT gives CAN_INSERT, and any other mode gives CANNOT_INSERT.
                this.MitViewModel.IsBuzaiInsertMode = this.ActivePanel.IsBuzaiInsertMode;

                //入力モードをゲット
                this.MitViewModel.IsBuzaiInsertMode = this.MitViewModel.SelectedUwagakiMode == E010_MitsumoriCommon.BUZAIGYO_SELECT.INSERT ? E010_MitsumoriCommon.BUZAIGYO_INSERT.CAN_INSERT : E010_MitsumoriCommon.BUZAIGYO_INSERT.CANNOT_INSERT;

                //Undo / Redo
                if (this.ActivePanel.spreadMeisho.IsVisible == false)
                {
                    //付属編集の時はUndo / Redo押下不可
                    this.MitViewModel.IsUndoRedoEnabled = false;
                    // While spreadMeisho is hidden, which is attachment editing, undo/redo stays
                    // disabled whatever the panel reports.
                    this.MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_DISABLE;
                }

                else
                {
                    // Otherwise the enabled flag and the button caption both mirror the panel's
                    // IsUndoRedoEnabled.
                    this.MitViewModel.IsUndoRedoEnabled = this.ActivePanel.IsUndoRedoEnabled;

                    if (this.ActivePanel.IsUndoRedoEnabled == true)
                    {
                        this.MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_ENABLE;
                    }
                    else
                    {
                        this.MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_DISABLE;
                    }

                }

                //入力モードで付属編集ボタンの表示を切り替える
                if (this.MitViewModel.IsBuzaiInsertMode == E010_MitsumoriCommon.BUZAIGYO_INSERT.CANNOT_INSERT)
                {
                    // Only non-INSERT modes reach this switch, since INSERT maps to CAN_INSERT.
                    // For example, MANUAL shows BtnUpdateManual. A mode not listed leaves the
                    // caption unchanged, but the toggle is still shown.
                    switch (this.MitViewModel.SelectedUwagakiMode)
                    {
                        case E010_MitsumoriCommon.BUZAIGYO_SELECT.AUTO:
                            this.MitViewModel.BtnBuzaiInsertOnOff = this.MitViewModel.BtnUpdateAuto;
                            break;
                        case E010_MitsumoriCommon.BUZAIGYO_SELECT.MANUAL:
                            this.MitViewModel.BtnBuzaiInsertOnOff = this.MitViewModel.BtnUpdateManual;
                            break;
                        case E010_MitsumoriCommon.BUZAIGYO_SELECT.HIDE:
                            this.MitViewModel.BtnBuzaiInsertOnOff = this.MitViewModel.BtnUpdateHide;
                            break;
                    }

                    this.MitViewModel.IsBuzaiInsertOnOff = true;
                }

                else
                {
                    // In insert mode the toggle is turned off and the caption falls back to
                    // WIN_E012_016.
                    this.MitViewModel.IsBuzaiInsertOnOff = false;
                    this.MitViewModel.BtnBuzaiInsertOnOff = Display.WIN_E012_016;
                }
            }

            // The status is refreshed after SelectedUwagakiMode and the insert flags have been
            // updated for the new panel.
            this.SetStatusUwagaki();

            this.MitViewModel.IsFixedBorder = this.ActivePanel.IsFixedBorder;
            // The fixed-frame button caption follows IsFixedBorder: ON when true, OFF when false.
            if (this.ActivePanel.IsFixedBorder == true)
            {
                this.MitViewModel.BtnFixWindowFrmOnOff = Display.BTN_FIX_WINDOW_FRM_ON;
            }
            else
            {
                this.MitViewModel.BtnFixWindowFrmOnOff = Display.BTN_FIX_WINDOW_FRM_OFF;
            }

            // Focus goes to spreadMeisho if it is visible, otherwise to spread. The matching
            // selection handler is then called directly, with null event args for spreadMeisho, so
            // the ribbon reflects the current selection without waiting for a user click.
            if (this.ActivePanel.spreadMeisho.IsVisible == true)
            {
                this.ActivePanel.spreadMeisho.Focus();
                spreadMeisho_SelectionChanged(this.ActivePanel.spreadMeisho, null);
            }
            else if (this.ActivePanel.spread.IsVisible == true)
            {
                this.ActivePanel.spread.Focus();
                spreadSelChange(this.ActivePanel.spread);
            }

            // These captions are updated only when the running App has the PLATINUM option code
            // and the MITSUMORI system type. In other setups they keep whatever values they had
            // before.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PLATINUM 
                && ((App)Application.Current).SystemType == (int)SYSTEM_KBN.MITSUMORI)
            {
                // In GYOUSHABETSU mode the button shows the return caption; any other mode shows
                // the grouping caption.
                if (this.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                {
                    //業者別見積書の場合
                    this.MitViewModel.BtnGyoushabetsu = Display.BTN_MITSU_RETURN;
                }
                else
                {
                    this.MitViewModel.BtnGyoushabetsu = Display.BTN_GYOUSHABETSU_BUNRUI;
                }

                this.MitViewModel.IsTaihiScroll = this.ActivePanel.IsTaihiScroll;
                // The scroll button caption follows IsTaihiScroll: ON when true, OFF when false.
                if (this.ActivePanel.IsTaihiScroll == true)
                {
                    this.MitViewModel.BtnTaihiScrollOnOff = Display.BTN_TAIHI_SCROLL_ON;
                }
                else
                {
                    this.MitViewModel.BtnTaihiScrollOnOff = Display.BTN_TAIHI_SCROLL_OFF;
                }
            }

            //太字でない時は、太字にする
            this.setTaniBikoHeaderFontWeight();
        }
    }
}
