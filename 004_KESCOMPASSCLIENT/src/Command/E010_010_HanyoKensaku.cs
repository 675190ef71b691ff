/*
 * Holds the WPF commands for the E010_010_InputMitsumori window. Each command keeps the window it
 * was built with and, when run, forwards the work to the window or to its ActivePanel. Most of the
 * commands that edit data call InitUndo on the panel first, and the comment command records a
 * change with PushUndo. CanExecuteChanged is routed to CommandManager.RequerySuggested, so WPF
 * asks CanExecute again whenever its own requery fires, and the answers follow the panel that is
 * active at that moment.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// K-ESCOMPASS E010_HanyoKensaku
    /// </summary>
    public class E010_010_HanyoKensaku : ICommand
    {
        /// <summary>
        /// Win保持用
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// E010_010_HanyoKensakuセットコンストラクタ
        /// </summary>
        public E010_010_HanyoKensaku(View.E010_010_InputMitsumori win)
        {
            // Only the window is stored. CanExecute and Execute read Win.ActivePanel on each call,
            // so they act on whichever panel is active at that time rather than on one captured
            // here.
            Win = win;
        }

        /// <summary>
        /// The command never raises this event itself. Handlers are attached to the static
        /// CommandManager.RequerySuggested event, so WPF's requery decides when bound controls
        /// re-evaluate CanExecute.
        /// </summary>
        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                System.Windows.Input.CommandManager.RequerySuggested += value;
            }
            remove
            {
                System.Windows.Input.CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// This command is always enabled, even when no panel is active, because Execute handles
        /// the missing-panel case itself.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public async void Execute(object parameter)
        {
            E010_MitsumoriCommon.CHILD_KBN? ShowChild = null;

            // Without an active panel, the InitUndo and active-cell steps below have nothing to
            // act on, so the child view is opened directly and the method returns.
            if (Win.ActivePanel == null)
            {
                ShowChild = E010_MitsumoriCommon.CHILD_KBN.HANYO_KENSAKU;
                await Win.ShowChild(ShowChild.Value,true);
                return;
            }

            // The undo state is reset before the child view opens.
            Win.ActivePanel.InitUndo();

            //アクティブセル位置確認
            if (Win.ActivePanel.Spread.ActiveCell != null)
            {
                // Header information is looked up only when a cell is active. The column name
                // comes from the cell's grid position.
                CellPosition cellposition = Win.ActivePanel.Spread.ActiveCell.Position;
                string columnName = cellposition.ColumnName;
                E010_MitsumoriCommon.GetColumnHeaderInfo(columnName);
            }

            if(Win.ActivePanel.spreadMeisho.IsVisible == false)
            {
                E010_MitsumoriCommon.DATA_KBN data = Win.ActivePanel.DataKbn;
                ShowChild = E010_MitsumoriCommon.CHILD_KBN.HANYO_KENSAKU;
            }
            else
            {
                ShowChild = E010_MitsumoriCommon.CHILD_KBN.HANYO_KENSAKU;
            }

            if(ShowChild != null)
            {
                await Win.ShowChild(ShowChild.Value, true);
            }
            else
            {
                Win.DispKomado();
            }
        }
    }

    /// <summary>
    /// K-ESCOMPASS E010_Ikatsunebiki
    /// </summary>
    public class E010_010_Ikatsunebiki : ICommand
    {
        /// <summary>
        /// Win保持用
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// E010_010_Ikatsunebikiセットコンストラクタ
        /// </summary>
        public E010_010_Ikatsunebiki(View.E010_010_InputMitsumori win)
        {
            Win = win;
        }

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                System.Windows.Input.CommandManager.RequerySuggested += value;
            }
            remove
            {
                System.Windows.Input.CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// The null check must come first because every later test dereferences ActivePanel. For
        /// example, a panel that is enabled and editable, not changing its tree, with an active
        /// cell and DataKbn UCHIWAKE, still returns false at the last test.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            //編集モード有効判定
            if (Win.ActivePanel == null)
            {
                return false;
            }
            else if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            if (Win.ActivePanel.Spread.ActiveCell == null)
            {
                return false;
            }

            // UCHIWAKE data disables the command even when every editing condition above holds.
            E010_MitsumoriCommon.DATA_KBN datakbn = Win.ActivePanel.DataKbn;

            //内訳表示の場合は、選択不可
            if (datakbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Execute has no guard of its own. The CanExecute conditions are what keep ActivePanel
        /// non-null when the command runs through a bound control.
        /// </summary>
        public async void Execute(object parameter)
        {
            Win.ActivePanel.InitUndo();
            Win.setIkatsuNebiki();
        }
    }

    /// <summary>
    /// K-ESCOMPASS E010_InsertRosaihoken
    /// </summary>
    public class E010_010_InsertRosaihoken : ICommand
    {
        /// <summary>
        /// Win保持用
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// E010_010_InsertRosaihokenセットコンストラクタ
        /// </summary>
        public E010_010_InsertRosaihoken(View.E010_010_InputMitsumori win)
        {
            Win = win;
        }

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                System.Windows.Input.CommandManager.RequerySuggested += value;
            }
            remove
            {
                System.Windows.Input.CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// These are the same enabling rules as the command above: an editable panel that is not
        /// changing its tree, an active cell, and data that is not UCHIWAKE.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            //編集モード有効判定
            if (Win.ActivePanel == null)
            {
                return false;
            }
            else if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            if (Win.ActivePanel.Spread.ActiveCell == null)
            {
                return false;
            }

            E010_MitsumoriCommon.DATA_KBN datakbn = Win.ActivePanel.DataKbn;

            //内訳表示の場合は、選択不可
            if (datakbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                return false;
            }

            return true;
        }

        public async void Execute(object parameter)
        {
            // The undo state is reset before InsertRosaiHoken changes the panel.
            Win.ActivePanel.InitUndo();
            Win.InsertRosaiHoken();
        }
    }

    /// <summary>
    /// K-ESCOMPASS E010_KamokubetsuSetComment
    /// </summary>
    public class E010_010_KamokubetsuSetComment : ICommand
    {
        /// <summary>
        /// Win保持用
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// E010_010_KamokubetsuSetCommentセットコンストラクタ
        /// </summary>
        public E010_010_KamokubetsuSetComment(View.E010_010_InputMitsumori win)
        {
            Win = win;
        }

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                System.Windows.Input.CommandManager.RequerySuggested += value;
            }
            remove
            {
                System.Windows.Input.CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// Only a panel is required here. Neither the color branch nor the comment branch needs an
        /// active cell.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null) return false;

            return true;
        }

        /// <summary>
        /// The parameter must be numeric text, or ToString or int.Parse throws. Value 2 or 5 picks
        /// a color and stops. Values 0 and 1 set comment 1, without a color and with Color1. Value
        /// 3 sets comment 2 without a color, and any other number sets comment 2 with Color2.
        /// </summary>
        public void Execute(object parameter)
        {
            // isChanged collects the results for all rows so that at most one undo entry is pushed
            // for the whole selection.
            bool isChanged = false;
            int rangeCount = 0;
            int startRow = 0;
            #region 色設定
            if (int.Parse(parameter.ToString()) == 2 || int.Parse(parameter.ToString()) == 5)
            {
                // The dialog is created on first use and kept on the window, so later opens reuse
                // the same instance.
                if (Win.colorDialog == null)
                {
                    Win.colorDialog = new KColorDialog();
                }

                //カラーパレット表示
                if (Win.colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //色取得+反映
                    int colorArgb = Win.colorDialog.ColorARGB;
                    System.Windows.Media.Color c = CommonUtility.Int2Color(colorArgb);
                    SolidColorBrush selectedColorBrush = new SolidColorBrush(c);
                    // If the dialog is cancelled, neither Color1 nor Color2 changes. On OK, the
                    // ARGB integer is stored in the view model for later comment commands to use.
                    if (int.Parse(parameter.ToString()) == 2)
                    {
                        Win.MitViewModel.Color1 = colorArgb;
                    }
                    else if (int.Parse(parameter.ToString()) == 5)
                    {
                        Win.MitViewModel.Color2 = colorArgb;
                    }
                }
                // Picking a color ends the command, so no comment is written during that call.
                return;
            }

            #endregion
            #region コメント設定
            //選択範囲を取得
            var ranges = Win.ActivePanel.KamokubetsuSpread.SelectedRanges;
            // Each entry holds a start row and a row count.
            List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();

            //　グリッドの選択範囲を取得
            foreach (var range in ranges)
            {
                switch (range.RangeType)
                {
                    // A cell block keeps its own rows. For example, a block starting at row 3 with
                    // three rows adds the entry (3, 3).
                    case CellRangeType.Cell:
                        rangeCount = range.RowCount;
                        startRow = range.Row;
                        list.Add(new KeyValuePair<int, int>(startRow, rangeCount));
                        break;
                    // A whole-column selection covers every row from 0. The row count is taken
                    // from the grid the selection came from.
                    case CellRangeType.Column:
                        rangeCount = Win.ActivePanel.KamokubetsuSpread.RowCount;
                        startRow = 0;
                        list.Add(new KeyValuePair<int, int>(startRow, rangeCount));
                        break;
                    // A row selection is recorded the same way as a cell block: its first row and
                    // its row count.
                    case CellRangeType.Row:
                        rangeCount = range.RowCount;
                        startRow = range.Row;
                        list.Add(new KeyValuePair<int, int>(startRow, rangeCount));
                        break;
                    // An undefined range adds no entry, so it changes no rows.
                    case CellRangeType.Undefined:
                        break;
                }

            }

            GC_CLIENT_CUSTOM.KSpreadGrid spreadkmk = Win.ActivePanel.KamokubetsuSpread;

            //帳票保存のコメント色色情報取得
            E010_MitsumoriCommon.COMMENT_KBN kbn;
            // A null color is passed for the plain variants, values 0 and 3. Values 1 and 4 pass
            // the color stored earlier by values 2 and 5.
            int? color;
            //コメント設定
            if (int.Parse(parameter.ToString()) == 0)
            {
                kbn = E010_MitsumoriCommon.COMMENT_KBN.COMMENT_1;
                color = null;
            }
            else if (int.Parse(parameter.ToString()) == 1)
            {
                kbn = E010_MitsumoriCommon.COMMENT_KBN.COMMENT_1;
                color = Win.MitViewModel.Color1;
            }
            else if (int.Parse(parameter.ToString()) == 3)
            {
                kbn = E010_MitsumoriCommon.COMMENT_KBN.COMMENT_2;
                color = null;
            }
            else
            {
                kbn = E010_MitsumoriCommon.COMMENT_KBN.COMMENT_2;
                color = Win.MitViewModel.Color2;
            }

            //選択範囲を回す
            foreach (var rangeSet in list)
            {
                // Rows run from Key to Key + Value - 1. For example, (3, 3) visits rows 3, 4 and
                // 5. Overlapping selections visit a shared row once for each range that covers it.
                for (var row = rangeSet.Key; row < rangeSet.Key + rangeSet.Value; row++)
                {
                    // Hidden rows are skipped, so filtered-out rows keep their comment and color.
                    if(spreadkmk.Rows[row].IsVisible)
                    {
                        // A true result from any visible row marks the whole batch as changed.
                        if (Win.ActivePanel.KamokuControl.SetKamokubetsuCommentColor(row, kbn, color))
                        {
                            isChanged = true;
                        }
                    }
                }
            }

            //Undo追加
            if (isChanged)
            {
                // One undo entry covers every row changed in this call. None is pushed when no row
                // reported a change.
                Win.ActivePanel.KamokuControl.PushUndo(true);
            }
            #endregion
        }
    }

    public class E010_010_MeisaiNarabeKae: ICommand
    {
        /// <summary>
        /// Win保持用
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// E010_010_MeisaiNarabeKaeセットコンストラクタ
        /// </summary>
        public E010_010_MeisaiNarabeKae(View.E010_010_InputMitsumori win)
        {
            Win = win;
        }

        public event System.EventHandler CanExecuteChanged
        {
            add
            {
                System.Windows.Input.CommandManager.RequerySuggested += value;
            }
            remove
            {
                System.Windows.Input.CommandManager.RequerySuggested -= value;
            }
        }

        /// <summary>
        /// The command is enabled only when a panel is active and its spreadMeisho grid is visible.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            var panel = Win.ActivePanel;
            if (panel == null) return false;

            if (panel.spreadMeisho.IsVisible == false) return false;

            return true;
        }

        public async void Execute(object parameter)
        {
        }

    }

}
