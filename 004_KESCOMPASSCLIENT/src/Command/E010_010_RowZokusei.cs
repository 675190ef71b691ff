/*
 * Applies the row attribute chosen by the command parameter to the active panel's grid. CanExecute
 * checks that there is an active panel, that it is enabled, that it has an active cell and that
 * the parameter is a ROW_ZOKUSEI_KBN; read-only or tree-changing panels allow only ZOKUSEI, and
 * MEISAI panels block SHOHIZEI and NO_NUMBER. Execute prepares undo and commits pending edits,
 * then switches on the attribute. Toggle cases read the wanted state from the window's view model,
 * apply it, and push an undo step if something changed. Row-type cases go through ChangeRowZokusei
 * and clear a view-model flag when it returns false. CanExecuteChanged is forwarded to
 * CommandManager.RequerySuggested, so WPF re-queries availability on its own schedule.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_RowZokusei : ICommand
    {
        #region プロパティ

        /// <summary>
        /// Both CanExecute and Execute work through this window: ActivePanel supplies the grid,
        /// data control and undo calls, and MitViewModel holds the IsRow flags whose values the
        /// toggle cases apply.
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }

        #endregion

        #region イベント

        /// <summary>
        /// Handlers go straight to CommandManager.RequerySuggested, so this command never raises
        /// the event itself; availability is rechecked whenever WPF suggests a requery.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        #endregion

        #region メソッド

        public E010_010_RowZokusei(View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// 実行可能か判定
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // アクティブパネルがない場合
            if (this.Win.ActivePanel == null) return false;

            // アクティブパネルが不活性の場合
            if (!this.Win.ActivePanel.IsEnabled) return false;

            // アクティブセルがない場合
            if (this.Win.ActivePanel.Spread.ActiveCell == null) return false;

            // A null or non-enum parameter disables the command; Execute casts without checking,
            // so it relies on the parameter having passed this test.
            if (!(parameter is ROW_ZOKUSEI_KBN)) return false;

            ROW_ZOKUSEI_KBN rowZokuseiKbn = (ROW_ZOKUSEI_KBN)parameter;

            // 参照または他者編集中の場合、設定値の表示を可能とする。
            if (!(this.Win.ActivePanel.CanEdit && !this.Win.ActivePanel.IsTreeChanging))
            {
                // When the panel cannot be edited or its tree is changing, every attribute except
                // ZOKUSEI is disabled. ZOKUSEI only calls ShowZokusei in Execute, so it stays
                // usable in that state; a request such as SHO_KEI returns false here.
                if (rowZokuseiKbn != ROW_ZOKUSEI_KBN.ZOKUSEI)
                {
                    return false;
                }
            }

            DATA_KBN dataKbn = this.Win.ActivePanel.DataKbn;

            // 明細の場合：以下の行属性は無効とする
            if (dataKbn == DATA_KBN.MEISAI)
            {
                // On MEISAI data, SHOHIZEI and NO_NUMBER are disabled, while every other attribute
                // falls through to true.
                switch (rowZokuseiKbn)
                {
                    case ROW_ZOKUSEI_KBN.SHOHIZEI: // 消費税
                    case ROW_ZOKUSEI_KBN.NO_NUMBER: // 番号非表示
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="parameter"></param>
        public async void Execute(object parameter)
        {
            // InitUndo runs before the parameter is even cast, so it happens for every attribute,
            // including ZOKUSEI and the row-type cases that return early.
            this.Win.ActivePanel.InitUndo();

            ROW_ZOKUSEI_KBN rowZoku = (ROW_ZOKUSEI_KBN)parameter;
            View.E010_MitsumoriPanel panel = this.Win.ActivePanel;
            KSpreadGrid spread = panel.Spread;

            int current = spread.ActiveCell.Position.Row;

            bool isChanged = false;
            bool selectRow = false;

            // 編集中の行を確定
            spread.CommitCellEdit(true);
            // Pending cell and row edits are committed before any case reads or changes rows, so
            // SetRowState and ChangeRowZokusei work on the committed values rather than on text
            // still open in the editor.
            spread.CommitRowEdit(true);

            // Only SHOHIZEI, RELATION_OFF, KAI_PAGE and NO_NUMBER break out of the switch to the
            // undo push and focus at the end. The row-type cases, ZOKUSEI and unknown values
            // return early and skip both.
            switch (rowZoku)
            {
                case ROW_ZOKUSEI_KBN.SHOHIZEI:

                    // The view-model flag holds the state to apply: true turns the consumption-tax
                    // attribute on for the rows and false turns it off.
                    bool vmShoHiZei = this.Win.MitViewModel.IsRowShohizei.Value;
                    // Only turning the attribute on is checked. If CanChangeShohizei refuses, the
                    // flag is reset to false and the method returns, so no rows are written and no
                    // undo step is pushed.
                    if (vmShoHiZei && !this.Win.ActivePanel.CanChangeShohizei(vmShoHiZei))
                    {
                        this.Win.MitViewModel.IsRowShohizei = false;
                        return;
                    }

                    // SetRowState reports whether any row actually changed, and that result alone
                    // decides whether PushUndo runs below.
                    isChanged = this.Win.ActivePanel.DataControl.SetRowState(spread, rowZoku, vmShoHiZei);

                    break;

                case ROW_ZOKUSEI_KBN.RELATION_OFF:

                    bool vmIsRelationOff = this.Win.MitViewModel.IsRowRelationOff.Value;
                    // Only turning RELATION_OFF on asks for confirmation; answering anything but
                    // Yes resets the flag and returns before any change. Turning it back off skips
                    // the dialog.
                    if (vmIsRelationOff)
                    {
                        MessageBoxResult res = MessageBox.Show(this.Win, Message.QE010_013, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (res != MessageBoxResult.Yes)
                        {
                            this.Win.MitViewModel.IsRowRelationOff = false;
                            return;
                        }
                    }

                    isChanged = await this.Win.ActivePanel.ChangeKankeigiriAsync(vmIsRelationOff);
                    break;

                case ROW_ZOKUSEI_KBN.KAI_PAGE:
                    bool vmIsKaiPage = this.Win.MitViewModel.IsRowKaiPage.Value;
                    isChanged = this.Win.ActivePanel.DataControl.SetRowState(spread, rowZoku, vmIsKaiPage);
                    // The design and page-break status are refreshed even when SetRowState reports
                    // no change.
                    this.Win.ActivePanel.SetSpreadDesign();
                    this.Win.ActivePanel.SetStatusKaiPage(spread);
                    break;

                case ROW_ZOKUSEI_KBN.NO_NUMBER:
                    bool vmNoNumber = this.Win.MitViewModel.IsRowNoNumber.Value;
                    isChanged = this.Win.ActivePanel.DataControl.SetRowState(spread, rowZoku, vmNoNumber);

                    // If no row changed, the header colours are left as they are.
                    if (!isChanged)
                    {
                        break;
                    }

                    System.Windows.Media.Brush foreBrush = this.Win.ActivePanel.bangoNashiForeground;
                    {
                        // Each selected range covers rows Row through Row + RowCount - 1; for
                        // example, Row = 3 with RowCount = 2 recolours the headers of rows 3 and
                        // 4. Each row's Tag is read as a VmUchiwakeView to get its skip flag.
                        foreach (GrapeCity.Windows.SpreadGrid.CellRange selection in spread.SelectedRanges)
                        {
                            for (int i = selection.Row; i < selection.Row + selection.RowCount; i++)
                            {
                                VmUchiwakeView currentUw = spread.Rows[i].Tag as VmUchiwakeView;
                                // The == true comparison treats any value other than true as off,
                                // and those rows fall to the else branch.
                                if (currentUw.UchiwakeKihon.PRINT_AUTOKIGO_SKIP_FLG == true)
                                {
                                    spread.RowHeader[i, 0].Foreground = foreBrush;
                                }
                                else
                                {
                                    // Setting Foreground to null removes the bangoNashiForeground
                                    // brush from a row whose skip flag is now off.
                                    spread.RowHeader[i, 0].Foreground = null;
                                }
                            }
                        }
                    }
                    break;

                case ROW_ZOKUSEI_KBN.MEISAI:

                    // ChangeRowZokusei reports whether the row type was applied. When it returns
                    // false, the matching view-model flag is set to false. Every row-type case
                    // below follows this pattern and returns without PushUndo or refocusing the
                    // grid.
                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowMeisai = false;
                    return;

                case ROW_ZOKUSEI_KBN.COMMENT_C:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowMeisai = false;
                    return;

                case ROW_ZOKUSEI_KBN.COMMENT_P:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowCommentP = false;
                    return;

                case ROW_ZOKUSEI_KBN.SHOSHO_KEI:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowShoshoKei = false;
                    return;

                case ROW_ZOKUSEI_KBN.SHO_KEI:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowShoKei = false;
                    return;

                case ROW_ZOKUSEI_KBN.KEI:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowKei = false;
                    return;

                case ROW_ZOKUSEI_KBN.CHU_KEI:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowChuKei = false;
                    return;

                case ROW_ZOKUSEI_KBN.DAI_KEI:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowDaiKei = false;
                    return;


                case ROW_ZOKUSEI_KBN.GO_KEI:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowGoKei = false;
                    return;

                case ROW_ZOKUSEI_KBN.KAI_KEI:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowKaiKei = false;
                    return;

                case ROW_ZOKUSEI_KBN.SO_KEI:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowSoKei = false;
                    return;

                case ROW_ZOKUSEI_KBN.SANKO_KEI:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowSankoKei = false;
                    return;

                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_5:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowDaiDaiKei5 = false;
                    return;

                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_6:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowDaiDaiKei6 = false;
                    return;

                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_7:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowDaiDaiKei7 = false;
                    return;

                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_8:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowDaiDaiKei8 = false;
                    return;

                case ROW_ZOKUSEI_KBN.DAIDAI_KEI_9:

                    selectRow = await this.Win.ActivePanel.ChangeRowZokusei(rowZoku);
                    if (selectRow) return;
                    this.Win.MitViewModel.IsRowDaiDaiKei9 = false;
                    return;

                case ROW_ZOKUSEI_KBN.ZOKUSEI:

                    // ShowZokusei is the only action available in read-only panels. Focus goes
                    // back to the grid here because the method returns before the common focus
                    // call.
                    this.Win.ShowZokusei();
                    spread.Focus();
                    return;

                // Values not handled by a case do nothing: no undo step is pushed and focus does
                // not change.
                default:
                    return;
            }

            // An undo step is recorded only when a toggle case actually changed rows, so a no-op
            // toggle leaves the undo history unchanged.
            if (isChanged)
            {
                this.Win.ActivePanel.PushUndo(true);
            }
            this.Win.ActivePanel.Spread.Focus();
        }

        #endregion
    }
}
