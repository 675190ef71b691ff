/*
 * Three WPF commands serve the estimate input window: moving tree nodes, pasting, and redo. Each
 * command keeps the window passed to its constructor and reads `Win.ActivePanel` on every call, so
 * it always acts on the panel that is active at that moment. `CanExecute` looks at the panel's
 * state: whether it is enabled or editable, which grid or tree is visible, `ShoriMode` and
 * `DataKbn`. `Execute` then routes the action to the panel or to its `KamokuControl`,
 * `SimulationControl` or `UpdateTankaJidoModel`, using the same checks. For paste, the one-shot
 * update flag is cleared before the awaited paste and read afterwards to decide whether to push an
 * undo entry. Under one option code, a static failure flag makes paste roll itself back through
 * `Undo`.
 */
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Infragistics.Windows.Ribbon.Events;

namespace K_ESCOMPASS_CLIENT.Command
{

    //木タブ、移動
    public class E010_010_MoveTree : ICommand
    {
        /// <summary>
        /// The window is read again on every call, so this command follows whichever panel is
        /// active rather than one fixed panel.
        /// </summary>
        private View.E010_010_InputMitsumori Win { get; set; }

        public E010_010_MoveTree(View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }
        /// <summary>
        /// Tying the event to `CommandManager.RequerySuggested` makes WPF run `CanExecute` again
        /// after input and focus changes, so the visibility side effect below is reapplied often.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        public bool CanExecute(object parameter)
        {
            // The parameter carries the `MOVE_TREE` direction; without one the command stays
            // disabled.
            if (parameter == null) return false;
            if(Win.ActivePanel == null) return false;

            if (!Win.ActivePanel.IsEnabled)
            {
                return false;
            }

            // `CanExecute` also shows or hides `commonUpperNode`, so that control follows the
            // visibility of `spreadMeisho` each time WPF re-queries. While the name grid is shown,
            // every move is disabled.
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                Win.commonUpperNode.Visibility = System.Windows.Visibility.Collapsed;
                return false;
            }
            else
            {
                Win.commonUpperNode.Visibility = System.Windows.Visibility.Visible;
            }


            // This dispatch mirrors `Execute`. `KAMOKUBETSU` always checks the kamokubetsu tree.
            // `SIMULATION` and all other modes check that tree only when `KamokuControl.Tree` is
            // visible, and otherwise check the main `Tree`.
            switch (Win.ActivePanel.ShoriMode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    return canExecuteKamokubetsu();
                case E010_MitsumoriCommon.SHORI_MODE.SIMULATION:
                    if (Win.ActivePanel.KamokuControl.Tree.Visibility == System.Windows.Visibility.Visible)
                    {
                        return canExecuteKamokubetsu();
                    }
                    // The parameter must be a boxed `MOVE_TREE`; any other boxed type makes this
                    // unboxing throw.
                    E010_MitsumoriCommon.MOVE_TREE moveTree = (E010_MitsumoriCommon.MOVE_TREE)parameter;
                    // With the `GROUP` simulation function, moving a node under another node is
                    // disabled. Every other direction falls through to the default level check.
                    if (Win.ActivePanel.SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP && moveTree == E010_MitsumoriCommon.MOVE_TREE.UNDER_NODE)
                    {
                        return false;
                    }
                    return canExecuteDefault(moveTree);
                default:
                    if (Win.ActivePanel.KamokuControl.Tree.Visibility == System.Windows.Visibility.Visible)
                    {
                        return canExecuteKamokubetsu();
                    }
                    return canExecuteDefault((E010_MitsumoriCommon.MOVE_TREE)parameter);
            }
        }

        /// <summary>
        /// Only the listed directions are refused at the root. For example, `UP` on an item with
        /// `TREE_LEVEL` 0 returns false, while a direction not listed here returns true at any
        /// level. `SelectedItem` is expected to be a `VmTree&lt;UdtReadBeshiOyaTreeRet&gt;` for the
        /// level to be read.
        /// </summary>
        private bool canExecuteDefault(E010_MitsumoriCommon.MOVE_TREE prm)
        {
            if (Win.ActivePanel.Tree.SelectedItem == null)
            {
                return false;
            }

            VmTree<UdtReadBeshiOyaTreeRet> tmp = Win.ActivePanel.Tree.SelectedItem as VmTree<UdtReadBeshiOyaTreeRet>;

            switch (prm)
            {
                case E010_MitsumoriCommon.MOVE_TREE.NONE:
                case E010_MitsumoriCommon.MOVE_TREE.UPPER_NODE:
                case E010_MitsumoriCommon.MOVE_TREE.UP:
                case E010_MitsumoriCommon.MOVE_TREE.DOWN:
                case E010_MitsumoriCommon.MOVE_TREE.TOP:
                    if (tmp.Tree.TREE_LEVEL == 0)
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Only a selection in `KamokubetsuTree` is required. There is no level check here, so
        /// every direction is allowed.
        /// </summary>
        private bool canExecuteKamokubetsu()
        {
            if (Win.ActivePanel.KamokubetsuTree.SelectedItem == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 移動（エクセルインポートを除く）
        /// </summary>
        /// <param name="parameter"></param>
        public async void Execute(object parameter)
        {
            // The same unboxing rule as in `CanExecute` applies; WPF calls `Execute` only after
            // `CanExecute` returned true for this parameter.
            E010_MitsumoriCommon.MOVE_TREE moveTree = (E010_MitsumoriCommon.MOVE_TREE)parameter;

            // The panel's undo state is initialised before the move in every mode, including the
            // kamoku tree branches.
            Win.ActivePanel.InitUndo();
            // `UPDATE_TN_JIDO` has its own move path here, but `CanExecute` has no case for it. In
            // that mode, enabling therefore follows the default branch: the kamoku tree if it is
            // visible, otherwise the main tree.
            switch (Win.ActivePanel.ShoriMode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.UPDATE_TN_JIDO:
                    await Win.ActivePanel.UpdateTankaJidoModel.MoveTreeAsync(moveTree);
                    break;
                case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    Win.ActivePanel.KamokuControl.MoveTree(moveTree);
                    break;
                case E010_MitsumoriCommon.SHORI_MODE.SIMULATION:
                    if (Win.ActivePanel.KamokuControl.Tree.Visibility == System.Windows.Visibility.Visible)
                    {
                        Win.ActivePanel.KamokuControl.MoveTree(moveTree);
                    }
                    else
                    {
                        await Win.ActivePanel.SimulationControl.MoveTreeAsync(moveTree);
                    }
                    break;
                default:
                    if (Win.ActivePanel.KamokuControl.Tree.Visibility == System.Windows.Visibility.Visible)
                    {
                        Win.ActivePanel.KamokuControl.MoveTree(moveTree);
                    }
                    else
                    {
                        await Win.ActivePanel.MoveTreeAsync(moveTree);
                    }
                    break;
            }
        }
    }


    //貼り付け
    public class E010_010_Paste : ICommand
    {
        /// <summary>
        /// Unlike the move command, the window is public and settable, so it can be swapped after
        /// construction.
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }
        public E010_010_Paste(View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        public bool CanExecute(object parameter)
        {
            // The parameter is a `PASTE_KBN` that selects the kind of paste; each switch below
            // unboxes it.
            if (parameter == null) return false;
            if(Win.ActivePanel == null) return false;

            // A disabled or read-only panel refuses every paste kind, and so does a tree change in
            // progress.
            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging) return false;

            // When new rows cannot be added, all six row-creating kinds are refused. Cell kinds
            // such as `NORMAL` and `CELL_UPPER` go on to the later checks.
            if (Win.ActivePanel.CanNotNewRow)
            {
                switch ((E010_MitsumoriCommon.PASTE_KBN)parameter)
                {
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_ONLY:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_MINUS:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_REPEAT:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_PREVIOUS_INS:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_CURRENT_INS:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_UPPER:
                        return false;
                }
            }

            // With the name grid shown, only `NORMAL` and `CELL_UPPER` are offered. This returns
            // before the `DataControl.IsPaste` check, so a name-grid paste is allowed even while
            // that flag is set.
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                switch ((E010_MitsumoriCommon.PASTE_KBN)parameter)
                {
                    case E010_MitsumoriCommon.PASTE_KBN.NORMAL:
                    case E010_MitsumoriCommon.PASTE_KBN.CELL_UPPER:
                        return true;
                    default:
                        return false;
                }
            }

            // In `GYOUSHABETSU` mode the same six row-creating kinds are refused as when
            // `CanNotNewRow` is set.
            if (Win.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                switch ((E010_MitsumoriCommon.PASTE_KBN)parameter)
                {
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_ONLY:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_MINUS:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_REPEAT:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_PREVIOUS_INS:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_CURRENT_INS:
                    case E010_MitsumoriCommon.PASTE_KBN.ROW_UPPER:
                        return false;
                }
            }

            // While a paste is already running in the data control, every remaining kind is
            // refused.
            if (Win.ActivePanel.DataControl.IsPaste) return false;

            // Row kinds also need no detail read in progress and sorting and filtering turned off
            // on `Spread`. `ROW_MINUS` and `ROW_REPEAT` are also refused for `UCHIWAKE`. For
            // example, `ROW_REPEAT` on `UCHIWAKE` with sorting off returns false, while `ROW_ONLY`
            // in the same state returns true.
            switch ((E010_MitsumoriCommon.PASTE_KBN)parameter)
            {
                case E010_MitsumoriCommon.PASTE_KBN.ROW_MINUS:
                case E010_MitsumoriCommon.PASTE_KBN.ROW_REPEAT:
                    if (Win.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && Win.ActivePanel.IsAsyncReadProcessing())
                    {
                        return false;
                    }
                    if (Win.ActivePanel.Spread.CanUserSortColumns || Win.ActivePanel.Spread.CanUserFilterColumns)
                    {
                        return false;
                    }

                    switch (Win.ActivePanel.DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            return false;
                    }
                    break;
                case E010_MitsumoriCommon.PASTE_KBN.ROW_ONLY:
                case E010_MitsumoriCommon.PASTE_KBN.ROW_PREVIOUS_INS:
                case E010_MitsumoriCommon.PASTE_KBN.ROW_CURRENT_INS:
                case E010_MitsumoriCommon.PASTE_KBN.ROW_UPPER:
                    if (Win.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && Win.ActivePanel.IsAsyncReadProcessing())
                    {
                        return false;
                    }
                    if (Win.ActivePanel.Spread.CanUserSortColumns || Win.ActivePanel.Spread.CanUserFilterColumns)
                    {
                        return false;
                    }
                    break;
            }

            return true;
        }
        public async void Execute(object parameter)
        {
            // The branch order decides the target: the name grid first, then the simulation grid,
            // and otherwise the main tree spread. Each target is refocused afterwards so keyboard
            // input returns to it.
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                switch ((E010_MitsumoriCommon.PASTE_KBN)parameter)
                {
                    case E010_MitsumoriCommon.PASTE_KBN.CELL_UPPER:
                        Win.cellUpperPasteMeisai();
                        break;
                    default:
                        // Every kind except `CELL_UPPER` falls back to the grid's built-in paste
                        // command.
                        Win.ActivePanel.spreadMeisho.EditCommands.Paste.Execute(null);
                        break;
                }
                Win.ActivePanel.spreadMeisho.Focus();
            }
            else if (Win.ActivePanel.simulationSpread.IsVisible)
            {
                switch ((E010_MitsumoriCommon.PASTE_KBN)parameter)
                {
                    case E010_MitsumoriCommon.PASTE_KBN.CELL_UPPER:
                        Win.cellUpperPasteSimulation(Win.ActivePanel.SimulationFunc);
                        break;
                    default:
                        Win.ActivePanel.simulationSpread.EditCommands.Paste.Execute(null);
                        break;
                }
                Win.ActivePanel.simulationSpread.Focus();
            }
            else
            {
                Win.ActivePanel.InitUndo();
                // This is reset before every paste. An undo entry is pushed only if the flag is on
                // again after the await, either set during the paste or by the option below.
                Win.ActivePanel.MitsumoriCalc.IsUpdateByOneOperation = false; //一発アップデートオフ

                // The paste is awaited so that the flag checks below see the state the paste left
                // behind.
                await Win.pasteSpreadTreeKyokuHan((E010_MitsumoriCommon.PASTE_KBN)parameter);

                //Lanranorカスタマイズ
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.LANRANOR && Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6)
                {
                    Win.ActivePanel.MitsumoriCalc.IsUpdateByOneOperation = true; //一発アップデートオン
                }

                if (Win.ActivePanel.MitsumoriCalc.IsUpdateByOneOperation)
                {                
                    Win.ActivePanel.PushUndo(true); //一発アップデートの場合はUndoをプッシュする
                }

                Win.ActivePanel.Spread.Focus();
            }

            //Lanranorカスタマイズ貼り付け失敗したら復元する
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.LANRANOR && Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 && Win.ActivePanel.CanUndo)
            {
                Win.ActivePanel.Undo();
                Win.ActivePanel.RedoClear();
                Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = false;

                //貼り付け失敗したものはフラグをリセットする
                Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG = false;
                Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG = false;
                Z006_LanranorCustomCommon.KG_MESSAGE_FLG = false;
                Z006_LanranorCustomCommon.TANI_MESSAGE_FLG = false;

                Z006_LanranorCustomCommon.SURYO_ONECE_FLG = true;
                Z006_LanranorCustomCommon.TANKA_ONECE_FLG = true;
                Z006_LanranorCustomCommon.KG_ONECE_FLG = true;
                Z006_LanranorCustomCommon.TANI_ONECE_FLG = true;
                Z006_LanranorCustomCommon.SHUMOKU_NOTSET_FLG = true;
            }
        }
    }


    public class E010_010_Redo : ICommand
    {
        public View.E010_010_InputMitsumori Win { get; set; }
        public E010_010_Redo(View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        public bool CanExecute(object parameter)
        {
            // The parameter is not used; redo always targets the active panel's current history.
            if(Win.ActivePanel == null) return false;

            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                if (!Win.ActivePanel.CanEdit) return false;

                // `curIdx` points into `meisaiSpreadUndoRedo`, and redo needs a later entry to
                // exist. With a Count of 3, a `curIdx` of 1 allows redo because 1 < 2, and a
                // `curIdx` of 2 refuses it.
                if (Win.ActivePanel.meisaiUndoRedo.curIdx >= (Win.ActivePanel.meisaiUndoRedo.meisaiSpreadUndoRedo.Count - 1))
                {
                    return false;
                }
                return true;
            }
            else
            {
                // `KAMOKUBETSU` mode allows redo even when `CanEdit` is false; every other mode
                // requires `CanEdit`.
                if (!Win.ActivePanel.IsEnabled || Win.ActivePanel.IsTreeChanging || (Win.ActivePanel.ShoriMode != E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU && !Win.ActivePanel.CanEdit))
                {
                    return false;
                }

                switch (Win.ActivePanel.ShoriMode)
                {
                    case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                        return Win.ActivePanel.KamokuControl.CanRedo;
                    default:
                        return Win.ActivePanel.CanRedo;
                }
            }
        }
        /// <summary>
        /// State is not checked again here, so `Execute` relies on `CanExecute` having passed. The
        /// routing matches it: the name grid, then `KamokuControl`, then the panel itself.
        /// </summary>
        public void Execute(object parameter)
        {
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                Win.ActivePanel.RedoMeisaiSpread();
            }
            else
            {
                switch (Win.ActivePanel.ShoriMode)
                {
                    case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                        Win.ActivePanel.KamokuControl.Redo();
                        break;
                    default:
                        Win.ActivePanel.Redo();
                        break;
                }
            }
        }
    }
}
