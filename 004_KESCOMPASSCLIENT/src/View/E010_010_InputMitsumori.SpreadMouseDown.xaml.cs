/*
 * Routes mouse clicks on the ActivePanel spread grids, plus a second entry point that starts the
 * same cell input for the active cell. A mouse-down is hit-tested and handled by area. Cell clicks
 * may first go to the WinBuzaiSelect window. On an editable panel they then run column-specific
 * input while the clicked cell is temporarily locked. Row-header clicks select the matching tree
 * node or open a child detail level, and column-header clicks toggle the IsTaniRendo or
 * IsBikoRendo flag. Both mouse handlers need ActivePanel and stop with the event handled when it
 * is null; SaveChangeToCell repeats the cell checks and InputType 2/3 steps without the click-only
 * branches.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region イベント

        /// <summary>
        /// Spreadのマウスクリックアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            //ActivePanelがNullの場合、処理終了
            if (this.ActivePanel == null)
            {
                // Marking the event handled keeps the grid from processing the mouse-up when no
                // panel is active, matching the early exit in Spread_MouseDown.
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Spreadのマウスクリックダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spread_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // 工事台帳、作業日報等の関連参照画面では非活性
            if (this.ActivePanel == null)
            {
                e.Handled = true;
                return;
            }

            // The sender must be a KSpreadGrid; any other sender makes this cast throw
            // InvalidCastException.
            KSpreadGrid spread = (KSpreadGrid)sender;

            // isSpreadMeisho is cleared on every mouse-down that reaches here, whatever area was
            // clicked.
            this.isSpreadMeisho = false;

            int activeColIndex = spread.ActiveColumnIndex;

            // Undo state is reset before the hit test, so a click on any area of the grid,
            // including headers and empty space, starts a fresh undo state.
            this.ActivePanel.InitUndo();

            // Only cell-type hit results are handled below. Any other hit result leaves the
            // handler without further action.
            HitTestInfo hitTestInfo = spread.HitTest(e.GetPosition(spread));
            if (hitTestInfo is CellHitTestInfo)
            {
                var hitInfo = (CellHitTestInfo)hitTestInfo;
                switch (hitInfo.Area)
                {
                    // Cell clicks have two stages. When SystemType is 1 and CmdBuzaiUpdateButtons
                    // can execute, the click may be consumed by the WinBuzaiSelect window and
                    // never reach the normal cell input.
                    case SpreadArea.Cells:
                        //セルクリック時
                        if (SystemType == 1 &&
                            this.MitViewModel.CmdBuzaiUpdateButtons.CanExecute(null))
                        {
                            if (this.MitViewModel.SelectedUwagakiMode != 2)
                            {
                                // The window must be visible, not minimized, and IsBuzaiInsertMode
                                // must be 0 for the click to insert. Otherwise control falls
                                // through to the normal cell handling below.
                                if (ActivePanel.WinBuzaiSelect.IsVisible && ActivePanel.WinBuzaiSelect.WindowState != System.Windows.WindowState.Minimized && MitViewModel.IsBuzaiInsertMode == 0)
                                {
                                    // The detail data is inserted from the selection window
                                    // instead of editing the clicked cell.
                                    ActivePanel.WinBuzaiSelect.InsertDetailData();

                                    //標準クリックイベント内の処理を実行させない様にする
                                    e.Handled = true;
                                    return;
                                }
                            }
                            else
                            {
                                // In this branch every path either inserts or calls Haijo, and
                                // then returns with the event handled, so the normal cell input
                                // never runs while SelectedUwagakiMode is 2.
                                if (this.MitViewModel.SelectedUwagakiMode == 2)
                                {
                                    if (ActivePanel.WinBuzaiSelect.IsVisible && ActivePanel.WinBuzaiSelect.WindowState != System.Windows.WindowState.Minimized && MitViewModel.IsBuzaiInsertMode == 0)
                                    {
                                        // With no selected item there is nothing to insert, so
                                        // Haijo(true) runs regardless of option code.
                                        if (ActivePanel.WinBuzaiSelect.SelectedItem != null)
                                        {
                                            // Only jalrozo inserts the selected material in mode 2.
                                            // Other option codes exclude instead.
                                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.jalrozo)
                                            {
                                                ActivePanel.WinBuzaiSelect.InsertDetailData(true);
                                            }
                                            else
                                            {
                                                this.Haijo(true);
                                            }
                                        }
                                        else
                                        {
                                            this.Haijo(true);
                                        }

                                        //標準クリックイベント内の処理を実行させない様にする
                                        e.Handled = true;
                                        return;
                                    }
                                    else
                                    {
                                        // When the selection window is hidden, minimized or
                                        // IsBuzaiInsertMode is not 0, the click still calls
                                        // Haijo(true) and swallows the click.
                                        this.Haijo(true);

                                        //標準クリックイベント内の処理を実行させない様にする
                                        e.Handled = true;
                                        return;
                                    }
                                }
                            }
                        }

                        // 編集可能状態のみイベントを実行
                        if (this.ActivePanel.CanEdit == false)
                            break;

                        // The cell is taken from the hit-test row and column, not from the grid's
                        // active cell.
                        Cell cell = spread.Rows[hitInfo.RowIndex].Cells[hitInfo.ColumnIndex];
                        // The current Locked value is saved so the finally block can put it back
                        // after the column checks and any awaited input have finished.
                        bool locked = cell.Locked;
                        // The cell stays locked for the whole try block. The finally block
                        // restores the saved value on every exit, including the early returns
                        // below and exceptions.
                        cell.Locked = true;

                        try
                        {
                            var columnheader = E010_MitsumoriCommon.GetColumnHeaderInfo(hitInfo.ColumnName);
                            // The returned name is used only to fill the message shown when the
                            // column cannot be edited.
                            string canInputColumnName = this.ActivePanel.GetCanInputColumnName(columnheader.ItemName);

                            if (this.ActivePanel.CanInputColumn(columnheader.ItemName) == false)
                            {
                                // The message is formatted with the column name and the
                                // Display.BTN_CHANGE label, and the click ends with no input
                                // started.
                                MessageBox.Show(this, string.Format(Message.EE010_012, canInputColumnName, Display.BTN_CHANGE), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }

                            // isCellCanInput returns silently on false, unlike the column check
                            // above, which shows a message.
                            if (!this.isCellCanInput(cell))
                                return;

                            // 列ヘッダの情報を取得
                            string itemname = E010_MitsumoriCommon.GetItemName(hitInfo.ColumnName);
                            // The column information is looked up by the item name parsed from the
                            // hit column's name; its InputType and ColumnName choose the branch
                            // below.
                            var inf = this.ColumnInf[itemname];

                            // 列ヘッダの変換区分にて判断
                            switch (inf.InputType)
                            {
                                // InputType 2 and 3 share one path: chgCellDataACUchiwake runs
                                // first, and inputSelectCellAfterAsync follows only when it
                                // returns true.
                                case 2: //対象データ選択
                                case 3:
                                    // Under norrovik the USER_CODE2_TXT column opens the
                                    // building-code master instead of the normal lookup input.
                                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
                                    {
                                        switch (inf.ColumnName)
                                        {
                                            case "USER_CODE2_TXT":
                                                {
                                                    // This master opens only when the panel's DataKbn is
                                                    // UCHIWAKE. For any other DataKbn the click returns
                                                    // without opening it.
                                                    if (this.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                                                    {
                                                        // The row comes from the panel spread's
                                                        // ActiveRowIndex, not from the hit-test row used for
                                                        // the cell above.
                                                        UdtIOUchiwakeInf buzaiInfo = ActivePanel.DataControl.GetUchiwakeViewKihon(ActivePanel.Spread.ActiveRowIndex);

                                                        if (buzaiInfo != null)
                                                        {
                                                            //  直接の親階層ノードを取得
                                                            VmTree<UdtReadBeshiOyaTreeRet> oyaTreenode = ActivePanel.DataControl.GetBeshiOyaTreeNode(buzaiInfo.UCHIWAKE_NO);

                                                            // existInputTouCode reports its result through the
                                                            // isInputTouCode field, so the field must be read
                                                            // only after this await completes.
                                                            await this.existInputTouCode(oyaTreenode);
                                                            if (this.isInputTouCode)
                                                            {
                                                                // Opening is refused when a lower level already has
                                                                // a value set, and the user must clear it first.
                                                                MessageBox.Show(this, "下位階層に既に棟区分が入力されています。" + Environment.NewLine + "下位階層の棟区分をクリアしてください。", Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        return;
                                                    }

                                                    // 棟コードマスタ参照画面
                                                    if (this.ActivePanel.WinMstUserCd2_Brinetro != null && this.ActivePanel.WinMstUserCd2_Brinetro.IsLoaded)
                                                    {
                                                        this.ActivePanel.WinMstUserCd2_Brinetro.Activate();
                                                    }
                                                    else
                                                    {
                                                        // The window opens in REFERENCE mode, with this
                                                        // panel and the argument 2 passed to it.
                                                        this.ActivePanel.WinMstUserCd2_Brinetro = new E010_360_TouCodeMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.REFERENCE, this.ActivePanel, 2);

                                                        // Setting Owner keeps the reference window above
                                                        // this window and ties its minimize and close to it,
                                                        // as WPF does for owned windows.
                                                        this.ActivePanel.WinMstUserCd2_Brinetro.Owner = this;

                                                        // The Return gesture is bound to a Z000_None command
                                                        // on the master grid, and the window's own Enter
                                                        // handler is attached. Both are added only when the
                                                        // window is first created, so a reactivated window
                                                        // keeps the bindings it already has.
                                                        KeyGesture kGesture_Enter = new KeyGesture(Key.Return);
                                                        InputBinding iBinding_Enter = new InputBinding(new Z000_None(), kGesture_Enter);
                                                        this.ActivePanel.WinMstUserCd2_Brinetro.masterSpread.InputBindings.Add(iBinding_Enter);
                                                        this.ActivePanel.WinMstUserCd2_Brinetro.masterSpread.PreviewKeyDown += new KeyEventHandler(this.ActivePanel.WinMstUserCd2_Brinetro.masterSpread_PreviewKeyDown_Enter);

                                                        this.ActivePanel.WinMstUserCd2_Brinetro.Show();
                                                    }
                                                }
                                                break;
                                            default:
                                                // The column header information is fetched again
                                                // from the cell's own position rather than reusing
                                                // the value read earlier; both come from the clicked
                                                // cell's column.
                                                if (!await this.chgCellDataACUchiwake(cell, E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName)))
                                                    break;
                                                await this.inputSelectCellAfterAsync(cell, inf);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // For option codes other than the one tested above, every
                                        // InputType 2 or 3 column takes the normal path, including
                                        // USER_CODE2_TXT.
                                        if (!await this.chgCellDataACUchiwake(cell, E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName)))
                                            break;
                                        await this.inputSelectCellAfterAsync(cell, inf);
                                    }
                                    break;
                                // それ以外のセルは、通常のセルとして
                                default:
                                    // Columns with other InputType values start no input here.
                                    // Only the price and quantity columns below can cancel the
                                    // start of editing, and all other columns edit normally.
                                    switch (inf.ColumnName)
                                    {
                                        //単価が0以外の時チェック
                                        case "UCHIWAKE_TN":
                                        case "UCHIWAKE_TN_KEISANSHIKI":
                                        case "MEISAI_TN":
                                        case "MEISAI_TN_KEISANSHIKI":
                                            // ChkCanInputTanka is called with true. When it
                                            // returns false, the event is marked handled and the
                                            // grid does not begin editing.
                                            if (!this.ActivePanel.ChkCanInputTanka(cell, true))
                                            {
                                                //セルの編集開始を行わない
                                                e.Handled = true;
                                            }
                                            break;
                                        //数量が0以外の時チェック
                                        case "MEISAI_SU":
                                            // The quantity check applies only under belnolia in
                                            // GYOUSHABETSU mode. Everywhere else MEISAI_SU edits
                                            // normally.
                                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia
                                                && this.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU
                                                && !this.ActivePanel.ChkCanInputSuryo(cell, true))
                                            {
                                                //セルの編集開始を行わない
                                                e.Handled = true;
                                            }
                                            break;
                                    }
                                    // Cell.Locked is still true at this point and is put back by
                                    // the finally block below.
                                    break;
                            }
                        }
                        finally
                        {
                            // The saved lock value is restored only while the cell still has a
                            // position. If the position has become empty by the time this runs,
                            // the cell is left as it is.
                            if (cell.Position != CellPosition.Empty)
                            {
                                cell.Locked = locked;
                            }
                        }

                        break;

                    // The row used for the tree lookup comes from whichever spread is visible, not
                    // from the hit-test row.
                    case SpreadArea.RowHeader:
                        //  表示されている行情報取得
                        int row = 0;
                        if (ActivePanel.Spread.IsVisible)
                        {
                            row = ActivePanel.Spread.ActiveRowIndex;
                        }
                        else
                        {
                            // For ViewType 2, 3 or 4 the lower spread's active row index is
                            // doubled. For example, active row 5 becomes 10 before the lookups
                            // below.
                            if (this.MitViewModel.ViewType != 2 &&
                                this.MitViewModel.ViewType != 3 &&
                                this.MitViewModel.ViewType != 4)
                                row = ActivePanel.ShitaSpread.ActiveRowIndex;
                            else
                                row = ActivePanel.ShitaSpread.ActiveRowIndex * 2;
                        }

                        // ツリー選択処理
                        switch (ActivePanel.DataKbn)
                        {
                            // For UCHIWAKE panels the click only changes the tree selection; no
                            // cell input is started.
                            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                //  クリックした行情報から集計画面、内訳画面の情報を取得
                                if (ActivePanel.KamokuControl.Tree.Visibility == Visibility.Visible)
                                {
                                    //  集計画面の選択情報から、科目内訳内容表示画面の対象行へスクロール
                                    VmShitaMitsumoriKamokubetsuShukieiView shitaMitView =
                                        ActivePanel.ShitaMitControl.GetShitaMitsumoriShukeiView(row);
                                    // The node is found by the kamoku code, shumoku code and
                                    // meisai name from the summary row. When no node matches,
                                    // nothing is selected.
                                    VmTree<UdtKamokubetsuMeisaiTreeRet> treenode =
                                        ActivePanel.KamokuControl.getTreeNode(
                                            ActivePanel.KamokuControl.TreeData, shitaMitView.KamokuCode,
                                            shitaMitView.ShumokuCode, shitaMitView.MeisaiName);

                                    if (treenode == null)
                                        break;

                                    // Setting IsSelected on the tree node lets the bound tree do
                                    // the selection and scrolling.
                                    treenode.IsSelected = true;
                                }
                                else
                                {
                                    //  クリックした行情報から、内訳画面の情報を取得
                                    UdtIOUchiwakeInf funcViewKihon = ActivePanel.DataControl.GetUchiwakeViewKihon(row);

                                    //  下位内訳データチェック
                                    if (!checkUchiwakeInputBeforeChild())
                                        break;

                                    //  直接の親階層ノードを選択
                                    VmTree<UdtReadBeshiOyaTreeRet> oyaTreenode = ActivePanel.DataControl.GetBeshiOyaTreeNode(funcViewKihon.OYA_UCHIWAKE_NO);
                                    // The parent node is expanded first so the child node selected
                                    // below is visible in the tree.
                                    if (oyaTreenode != null)
                                    {
                                        oyaTreenode.IsExpanded = true;
                                    }

                                    //  クリックした内訳行情報の内訳ノードを選択
                                    VmTree<UdtReadBeshiOyaTreeRet> funcTreenode = null;

                                    #region 集計単位が行者別
                                    // GYOUSHABETSU mode uses its own lookup, passing null for the
                                    // last two keys. Other modes look up by UCHIWAKE_NO and
                                    // KARI_UCHIWAKE_NO.
                                    if (ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                                    {
                                        funcTreenode = ActivePanel.DataControl.GetGyoushabetsuBeshiOyaTreeNode(funcViewKihon.UCHIWAKE_NO, funcViewKihon.KARI_UCHIWAKE_NO, null, null);
                                    }
                                    else
                                    {
                                        funcTreenode = ActivePanel.DataControl.GetBeshiOyaTreeNode(funcViewKihon.UCHIWAKE_NO, funcViewKihon.KARI_UCHIWAKE_NO);
                                    }
                                    #endregion

                                    // If no node matches the row, the tree is left unchanged.
                                    if (funcTreenode == null)
                                        break;

                                    funcTreenode.IsSelected = true;
                                }
                                break;

                            // For MEISAI panels the click either selects tree nodes or opens a
                            // child detail screen, and it is marked handled in both cases.
                            case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                //  明細行ヘッダークリック時
                                if (!isMeisaiRowHeaderClick())
                                    break;

                                // 下位明細が編集可能の場合は明細行追加は行わない
                                if (!checkMeisaiInputBeforeChild())
                                    break;

                                // The screen state is switched with false here and back with true
                                // in the finally block, so the paired call runs even if loading
                                // throws.
                                ChangeScreenStateOnHighLoadProc(false);

                                try
                                {
                                    //  クリックした行情報から、明細画面の情報を取得
                                    UdtIOMeisaiInf funcViewMeisai = ActivePanel.DataControl.GetMeisaiViewKihon(row);

                                    // The detail level is raised before the child is opened so the
                                    // child screen is built at the new level. It is lowered again
                                    // below when no child is opened, keeping the level equal to
                                    // the number of levels actually shown.
                                    ActivePanel.MeisaiKaisoKbn = ActivePanel.MeisaiKaisoKbn + 1;

                                    // Under garretia, or norrovik with ENV_UCHIWAKE_TREE_BESHI_OYA set,
                                    // the click only syncs the tree to this detail row. No child
                                    // screen is opened.
                                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia
                                        || (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik 
                                            && Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA))
                                    {   // (奉行)内訳ツリーにて同じ階層を開いた時に明細側も同じにする
                                        // 直接の親階層ノードを選択
                                        VmTree<UdtReadBeshiOyaTreeRet> oyaTreenode = ActivePanel.DataControl.GetBeshiOyaTreeNode(funcViewMeisai.UCHIWAKE_NO, funcViewMeisai.KARI_UCHIWAKE_NO, funcViewMeisai.OYA_MEISAI_NO, funcViewMeisai.OYA_KARI_MEISAI_NO);
                                        // The parent node is found with the detail's own
                                        // UCHIWAKE/KARI_UCHIWAKE numbers plus the parent detail
                                        // numbers, then expanded.
                                        if (oyaTreenode != null)
                                        {
                                            oyaTreenode.IsExpanded = true;
                                        }

                                        //  クリックした明細行情報の明細ノードを選択
                                        VmTree<UdtReadBeshiOyaTreeRet> funcTreenode = null;

                                        // The clicked detail's node is found with its own
                                        // MEISAI_NO and KARI_MEISAI_NO. When none matches, the
                                        // selection is left unchanged.
                                        funcTreenode = ActivePanel.DataControl.GetBeshiOyaTreeNode(funcViewMeisai.UCHIWAKE_NO, funcViewMeisai.KARI_UCHIWAKE_NO, funcViewMeisai.MEISAI_NO, funcViewMeisai.KARI_MEISAI_NO);

                                        if (funcTreenode != null)
                                            funcTreenode.IsSelected = true;

                                        // No child screen is opened on this path, so the level
                                        // raised above is lowered again and its net change is
                                        // zero. For example, a level of 1 goes to 2 and back to 1.
                                        ActivePanel.MeisaiKaisoKbn = ActivePanel.MeisaiKaisoKbn - 1;
                                    }
                                    else
                                    {
                                        // When the child screen opens, the raised level is kept.
                                        // When it does not, the level is restored and the pane
                                        // header is reset.
                                        if (await ActivePanel.ShowMeisaiChildAsync(funcViewMeisai) == false)
                                        {
                                            ActivePanel.MeisaiKaisoKbn = ActivePanel.MeisaiKaisoKbn - 1;

                                            // アクティブ情報のリセット
                                            // 同一内訳、明細の存在チェック時に防火帯や割増などが選択されてしまう時があるため
                                            ActivePanel.SetContentPaneHeader();
                                        }
                                    }
                                }
                                finally
                                {
                                    ChangeScreenStateOnHighLoadProc(true);
                                    // InvalidateRequerySuggested makes WPF re-evaluate CanExecute
                                    // on bound commands, so buttons reflect the new state after
                                    // the screen change.
                                    CommandManager.InvalidateRequerySuggested();
                                }

                                // The row-header click is marked handled for every MEISAI outcome
                                // except the two early breaks above.
                                e.Handled = true;
                                break;
                        }

                        break;

                    case SpreadArea.ColumnHeader:
                        // Column header toggles exist only for SystemType 0 (COMPASS) with tellador.
                        if (((App)Application.Current).SystemType == (int)ApplicationConstant.SYSTEM_TYPE.CP && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                        {
                            // The header is resolved from the panel spread's ActiveColumn, not
                            // from the hit-test column.
                            DObjMitsumoriColumnHeader columnheader = null;

                            Column col = ((GcSpreadGrid)this.ActivePanel.Spread).ActiveColumn;

                            columnheader = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

                            // Only headers whose MototeiKbn is 1 or 2 toggle anything. For every
                            // other header the click does nothing.
                            if (columnheader.MototeiKbn != 2 && columnheader.MototeiKbn != 1)
                                break;

                            switch (columnheader.ItemName)
                            {
                                case "TANI_NM":
                                    // Each click on the TANI_NM header flips IsTaniRendo.
                                    // MEISAI_BIKO and UCHIWAKE_BIKO share IsBikoRendo below.
                                    this.MitViewModel.IsTaniRendo = !this.MitViewModel.IsTaniRendo;
                                    break;
                                case "MEISAI_BIKO":
                                case "UCHIWAKE_BIKO":
                                    this.MitViewModel.IsBikoRendo = !this.MitViewModel.IsBikoRendo;
                                    break;
                            }

                            // Header font weights are refreshed after any header click with
                            // MototeiKbn 1 or 2, even when the item name matched neither toggle.
                            this.setTaniBikoHeaderFontWeight();
                        }

                        break;
                }
            }
        }
        #endregion

        #region セルでの値の取り扱い

        /// <summary>
        /// ダブルクリック時とは別の初期値入力処理
        /// </summary>
        private async void SaveChangeToCell()
        {
            // Works on the grid's active cell, with no hit test, lock handling or option-code
            // branches.
            Cell cel = this.ActivePanel.Spread.ActiveCell;

            var columnHeaderInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(cel.Position.ColumnName);
            // Unlike the click path, a column that cannot be edited or a cell that fails
            // isCellCanInput ends the method with no message.
            if (this.ActivePanel.CanInputColumn(columnHeaderInfo.ItemName) == false)
                return;

            if (!this.isCellCanInput(cel))
                return;

            //列ヘッダの情報を取得
            string itemname = E010_MitsumoriCommon.GetItemName(cel.Position.ColumnName);

            var inf = this.ColumnInf[itemname];

            //列ヘッダの変換区分にて判断
            switch (inf.InputType)
            {
                // InputType 2 and 3 follow the same two steps as a click: chgCellDataACUchiwake
                // first, and inputSelectCellAfterAsync only when it returns true.
                case 2: //対象データ選択
                case 3:
                    if (!await this.chgCellDataACUchiwake(cel, E010_MitsumoriCommon.GetColumnHeaderInfo(cel.Position.ColumnName)))
                        break;
                    await this.inputSelectCellAfterAsync(cel, inf);
                    break;
                // それ以外のセルは、通常のセルとして
                default:
                    // All other InputType values take no action here.
                    break;
            }
        }
        #endregion
    }
}
