/*
 * Runs copy, cut, paste or clear on the active panel's ShitaSpread, chosen by a MITSUMORI_EDIT
 * parameter, and records an undo step only when cell text actually changed. CanExecute requires an
 * enabled, editable panel that is not changing its tree, a selection with an active cell, and a
 * parameter. Cut, paste and clear are further barred in UCHIWAKE data and on whole-row,
 * whole-column or whole-sheet selections. Execute brackets the spread's built-in edit command
 * between InitUndo and a conditional PushUndo, deciding by comparing the clip text of the selected
 * ranges taken before and after.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 下見積スプレッドの編集コマンド
    /// </summary>
    class E010_010_ShitaMitsumoriEdit : ICommand
    {
        /// <summary>
        /// 見積画面
        /// </summary>
        public View.E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">見積画面</param>
        public E010_010_ShitaMitsumoriEdit(View.E010_010_InputMitsumori win)
        {
            Win = win;
        }

        /// <summary>
        /// コマンド実行可能状態が変更された時に発生するイベント
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 状態チェック処理
        /// </summary>
        /// <param name="parameter">パラメーター</param>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null)
            {
                return false;
            }

            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            var spr = Win.ActivePanel.ShitaSpread;

            // The spread's edit commands act on the selection, so with no range or no active cell
            // there is nothing to edit.
            if (spr.SelectedRanges.Count == 0 || spr.ActiveCell == null)
            {
                return false;
            }

            // The casts in the switch below and in Execute need a non-null boxed MITSUMORI_EDIT.
            if (parameter == null)
            {
                return false;
            }

            // COPY has no case here, so it stays allowed on UCHIWAKE data and on row, column or
            // whole-sheet selections; only cut, paste and clear change cells.
            switch ((MITSUMORI_EDIT)parameter)
            {
                case MITSUMORI_EDIT.CUT:
                case MITSUMORI_EDIT.PASTE:
                case MITSUMORI_EDIT.CLEAR:
                    var staStr = Win.ActivePanel.DataKbn;
                    //　内訳書表示では貼付けを行わない
                    if (staStr == DATA_KBN.UCHIWAKE)
                    {
                        return false;
                    }
                    // 行・列・全体の選択範囲には編集を行わない
                    foreach (var range in spr.SelectedRanges)
                    {
                        // A single row, column or whole-sheet range anywhere in a multi-selection
                        // disables the command, even if the other ranges are ordinary cell blocks.
                        switch (range.RangeType)
                        {
                            case GrapeCity.Windows.SpreadGrid.CellRangeType.Rows:
                            case GrapeCity.Windows.SpreadGrid.CellRangeType.Columns:
                            case GrapeCity.Windows.SpreadGrid.CellRangeType.All:
                                return false;
                        }
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// 編集処理
        /// </summary>
        /// <param name="parameter">パラメーター</param>
        public void Execute(object parameter)
        {
            // InitUndo runs before the edit and PushUndo only after a detected change, so an edit
            // that leaves the text as it was adds no undo step.
            Win.ActivePanel.InitUndo();

            var mode = (MITSUMORI_EDIT)parameter;
            var spr = Win.ActivePanel.ShitaSpread;

            // Snapshot taken before the edit; SelectedRanges is read again afterwards, so a paste
            // that changes the selection is compared against the new ranges.
            var beforeVal = getRangeString(spr.SelectedRanges);
            switch (mode)
            {
                case MITSUMORI_EDIT.COPY:
                    spr.EditCommands.Copy.Execute(null);
                    break;
                case MITSUMORI_EDIT.CUT:
                    spr.EditCommands.Cut.Execute(null);
                    break;
                case MITSUMORI_EDIT.PASTE:
                    spr.EditCommands.Paste.Execute(null);
                    break;
                case MITSUMORI_EDIT.CLEAR:
                    spr.EditCommands.Clear.Execute(null);
                    break;
            }

            // For example, clearing one cell holding "100" gives before ["100"] and after [""], so
            // an undo step is pushed; a copy leaves both lists equal and pushes none.
            var afterVal = getRangeString(spr.SelectedRanges);
            if (isEdited(beforeVal, afterVal))
            {
                Win.ActivePanel.PushUndo(true);
            }
        }

        /// <summary>
        /// 指定したセル範囲の文字列を取得
        /// </summary>
        /// <param name="cellRanges"></param>
        /// <returns></returns>
        private List<string> getRangeString(System.Collections.ObjectModel.ReadOnlyCollection<GrapeCity.Windows.SpreadGrid.CellRange> cellRanges)
        {
            var spr = Win.ActivePanel.ShitaSpread;
            var str = new List<string>();
            foreach (var cellRange in cellRanges)
            {
                // GetClipValue is given each range's start row, start column and size, giving one
                // string per range in selection order.
                str.Add(spr.GetClipValue(cellRange.Row, cellRange.Column, cellRange.RowCount, cellRange.ColumnCount));
            }
            return str;
        }

        /// <summary>
        /// 行数又は文字列に差異が無ければ、編集していないと判定
        /// 引数に指定した文字列配列でListに格納されている事を前提とする
        /// </summary>
        /// <param name="beforeVal">編集前の文字列</param>
        /// <param name="afterVal">編集後の文字列</param>
        /// <returns></returns>
        private bool isEdited(List<string> beforeVal, List<string> afterVal)
        {
            // A different number of ranges counts as an edit without comparing any text.
            if (beforeVal.Count != afterVal.Count)
            {
                return true;
            }
            for (int t = 0; t < beforeVal.Count; t++)
            {
                // string.Compare is culture-sensitive and treats two nulls as equal, so only a
                // text difference at the same index reports an edit.
                if (string.Compare(beforeVal[t], afterVal[t]) != 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
