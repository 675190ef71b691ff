/*
 * Supplies the WPF commands bound to the E010_010_InputMitsumori window: copy and cut, delete,
 * sort and filter, and formula entry. Each command keeps the window it was built with and reads
 * Win.ActivePanel on every call, so its CanExecute result follows whichever panel is active at
 * that moment. CanExecuteChanged is forwarded to CommandManager.RequerySuggested, so WPF re-asks
 * CanExecute on its own input and focus events, and the copy command also forces a re-query when
 * it finishes. The binding's parameter picks the variant: a boxed COPY_KBN for copy and cut, a
 * value parsed as a bool for delete, and a FORMULA_INPUT for formula entry.
 */
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 見積画面　[F4]コピーと[Shift]+[F4]切取のコマンド
    /// </summary>
    public class E010_010_CutAndCopy : ICommand
    {
        /// <summary>
        /// Window whose ActivePanel supplies every value checked and acted on; it is set by the
        /// constructor and dereferenced on each call, so a null window makes CanExecute throw
        /// instead of returning false.
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_CutAndCopy(E010_010_InputMitsumori win)
        {
            this.Win = win;

        }

        /// <summary>
        /// Because the event is forwarded to RequerySuggested, bound keys and buttons re-evaluate
        /// CanExecute whenever WPF detects input or focus changes, and this class never raises the
        /// event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        #region CanExecute method

        /// <summary>
        /// Returns false for a null parameter, for no active panel, or when the tree has keyboard
        /// focus on a level-0 node, and only then looks at the COPY_KBN value. Copy is enabled once
        /// those checks pass. Cut also needs an editable panel that is not changing its tree, that
        /// allows new rows and that has a current node.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            // Parameterチェック
            if (parameter == null)
            {
                return false;
            }


            // The cast throws InvalidCastException if the binding passes anything other than a
            // boxed COPY_KBN; the null check above is the only guard before it.
            K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COPY_KBN copyKbn = (K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COPY_KBN)parameter;

            // Panelチェック
            if (Win.ActivePanel == null)
            {
                return false;
            }

            // 取得している構造名チェック
            if (Win.ActivePanel.Tree.IsKeyboardFocusWithin && Win.ActivePanel.CurrentNode != null && Win.ActivePanel.CurrentNode.Tree.TREE_LEVEL == 0)
            {
                return false;
            }

            #region
            switch (copyKbn)
            {
                //切取り[Shift]+[F4]
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COPY_KBN.CUT:
                    // 編集モードのチェック
                    if (!Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
                    {
                        return false;
                    }

                    // 行追加できないのチェック
                    if (Win.ActivePanel.CanNotNewRow)
                    {
                        return false;
                    }

                    // TREEのチェック
                    if (Win.ActivePanel.CurrentNode == null)
                    {
                        return false;
                    }

                    // When the name grid is missing or hidden, cut is enabled without looking at
                    // any grid selection.
                    if (Win.ActivePanel.spreadMeisho == null || !Win.ActivePanel.spreadMeisho.IsVisible)
                    {
                        break;
                    }

                    IReadOnlyList<GrapeCity.Windows.SpreadGrid.CellRange> spreadRanges = Win.ActivePanel.spreadMeisho.SelectedRanges;

                    // Only the first selected range is examined. If it is a full-row range, cut is
                    // refused: selecting rows 3 to 5 through the row header disables cut, while a
                    // block of cells inside those same rows leaves it enabled.
                    if (spreadRanges.Any() && spreadRanges.First().RangeType == GrapeCity.Windows.SpreadGrid.CellRangeType.FullRow)
                    {
                        return false;
                    }

                    break;
                //コピー
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COPY_KBN.COPY:
                    break;
                //その他
                default:
                    return false;
            }
            #endregion
            return true;
        }


        #endregion

        #region Execute method

        /// <summary>
        /// Declared async void to match ICommand.Execute, so nothing awaits it and an exception
        /// from the awaited CopyToBuffer is not returned to a caller; the finally block still runs
        /// first.
        /// </summary>
        public async void Execute(object parameter)
        {
            // The loading state switched off at the start is switched back on in finally, so the
            // screen is restored even if the copy throws.
            try
            {
                // 高負荷処理時にローディング画面表示
                Win.ChangeScreenStateOnHighLoadProc(false);

                // 明細
                if (Win.ActivePanel.spreadMeisho.IsVisible)
                {
                    // 明細行のコピー
                    Win.spreadMeisaiCut((K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COPY_KBN)parameter);
                }
                else
                {
                    // 構造のコピー
                    await Win.ActivePanel.CopyToBuffer((K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COPY_KBN)parameter);
                }
            }
            finally
            {
                // 高負荷処理時にローディング画面表示
                Win.ChangeScreenStateOnHighLoadProc(true);
                // Forces WPF to run CanExecute again right away, since the state it checks may
                // have changed during the copy.
                CommandManager.InvalidateRequerySuggested();
            }

        }
        #endregion
    }

    /// <summary>
    /// 見積画面　[Delete]削除のコマンド
    /// </summary>
    public class E010_010_Eliminate : ICommand
    {
        public E010_010_InputMitsumori Win { get; set; }

        public VmMitsumoriInput MitViewModel { get; set; }

        public E010_010_Eliminate(E010_010_InputMitsumori win, VmMitsumoriInput Vm)
        {
            this.Win = win;
            this.MitViewModel = Vm;

        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        #region CanExecute method

        /// <summary>
        /// Delete needs an active panel that is enabled, editable and not changing its tree. Only
        /// one case after that returns false: a structure row active in the main grid.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            // Panelチェック
            if (Win.ActivePanel == null)
            {
                return false;
            }

            // 編集モードのチェック
            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            // While the name grid is visible the command reports enabled, but Execute returns
            // without deleting anything.
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                // 構造もしくは明細か判別
                if (Win.ActivePanel.spreadMeisho.ActiveRowIndex != -1)
                {
                    bool rH0 = (bool)Win.ActivePanel.spreadMeisho.Cells[Win.ActivePanel.spreadMeisho.ActiveRowIndex, Win.ActivePanel.retsuHaijoFlg0.Index].Value;
                    bool rH1 = (bool)Win.ActivePanel.spreadMeisho.Cells[Win.ActivePanel.spreadMeisho.ActiveRowIndex, Win.ActivePanel.retsuHaijoFlg1.Index].Value;
                }
            }
            // 明細行が選択されている場合、
            else if (Win.ActivePanel.Spread.ActiveRowIndex != -1)
            {
                // 構造の場合はfalseを返す
                if (Win.ActivePanel.DataKbn == 0)
                {
                    int kouzouIdx = Win.ActivePanel.Spread.ActiveRowIndex;
                    VmUchiwakeView umView = Win.ActivePanel.DataControl.GetUMainViewByRowIdx(Win.ActivePanel.Spread, kouzouIdx, false);

                    // With the main grid showing and DataKbn 0 on the active row, delete is
                    // disabled. A detail row, or no active row (ActiveRowIndex -1), falls through
                    // and leaves it enabled.
                    return false;
                }
                // 明細の場合はActiveCellを取る
                else if (Win.ActivePanel.DataKbn == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI)
                {
                    int maxRowIdx = Win.ActivePanel.Spread.ActiveRowIndex;
                    VmMeisaiView mView = Win.ActivePanel.DataControl.GetMeisaiViewMainRow(maxRowIdx, false);
                }
            }

            return true;
        }

        #endregion

        #region Execute method

        public void Execute(object parameter)
        {
            // Deletion only acts on the main grid; with the name grid showing the command does
            // nothing.
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                //削除処理はしない
                return;
            }

            Win.ActivePanel.InitUndo();
            // The parameter is turned into text and then parsed, so a boxed bool or a string such
            // as "True" or "false" works. Any other text throws FormatException, and a null
            // parameter throws NullReferenceException.
            Win.ActivePanel.SetEliminateAll(bool.Parse(parameter.ToString()), true);
        }

        #endregion
    }

    /// <summary>
    /// [F8]ソートと[F9]フィルターのコマンド
    /// </summary>
    public class E010_010_FilterAndSort : ICommand
    {
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_FilterAndSort(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        #region CanExecute method

        /// <summary>
        /// Enabled only for a non-null parameter and an enabled active panel on a view whose
        /// ViewType is 0; every other ViewType returns false.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            // Parameterチェック
            if (parameter == null)
            {
                return false;
            }

            // Panelチェック
            if (Win.ActivePanel == null)
            {
                return false;
            }

            // 編集モードのチェック
            if (!Win.ActivePanel.IsEnabled)
            {
                return false;
            }

            // 原価見積表画面のチェック
            if (Win.MitViewModel.ViewType == 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Execute method

        public void Execute(object parameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// 計算式入力[F12][F11][F10]のコマンド
    /// </summary>
    public class E010_010_Formula : ICommand
    {
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_Formula(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        #region CanExecute method

        /// <summary>
        /// Enabled only for an editable active panel with an active cell in the main grid, while
        /// the name grid is hidden, whose column resolves to one of the item names listed in the
        /// switch below.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            // Panelチェック
            if (Win.ActivePanel == null)
            {
                return false;
            }

            // 編集モードのチェック
            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            // Cellチェック
            if (Win.ActivePanel.Spread.ActiveCell == null)
            {
                return false;
            }

            // SpreadMeisho表示中はしない
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                return false;
            }

            //項目名のチェック
            string columnName = Win.ActivePanel.Spread.ActiveCell.Position.ColumnName;

            // The grid's column name is first mapped to its header info. The switch tests the
            // header's ItemName, not the grid column name, so eligibility depends on that mapping.
            DObjMitsumoriColumnHeader RefColumn = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(columnName);

            switch (RefColumn.ItemName)
            {
                case "UCHIWAKE_SU":
                case "UCHIWAKE_SU_KEISANSHIKI":
                case "UCHIWAKE_TN":
                case "UCHIWAKE_TN_KEISANSHIKI":
                case "SEKEI_SU":
                case "SEKEI_SU_KEISANSHIKI":
                case "MEISAI_SU":
                case "MEISAI_SU_KEISANSHIKI":
                case "MEISAI_TN":
                case "MEISAI_TN_KEISANSHIKI":
                    break;
                default:
                    return false;
            }

            return true;
        }
        #endregion

        #region Execute method

        public void Execute(object parameter)
        {
            Win.ActivePanel.InitUndo();
            // The parameter must be a boxed FORMULA_INPUT; any other value makes this cast throw
            // after InitUndo has already run.
            K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.FORMULA_INPUT toku = (K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.FORMULA_INPUT)parameter;

            switch (toku)
            {
                // 計算式入力・アクティブセル変更[Ctrl]+[F12]
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.FORMULA_INPUT.CHANGE:
                    break;

                // 計算式入力取出し値固定[F12]
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.FORMULA_INPUT.GET:
                    break;

                // 計算式入力・アクティブセル削除[Ctrl]+[F10]
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.FORMULA_INPUT.DELETE:
                    break;

                // 計算式入力クリア[F10]
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.FORMULA_INPUT.CLEAR:
                    // Clearing is handed to the window together with the active panel, so the
                    // window decides which cells are cleared.
                    Win.ClearFormula(Win.ActivePanel);

                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
