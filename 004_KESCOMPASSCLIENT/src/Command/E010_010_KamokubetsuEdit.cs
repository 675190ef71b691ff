/*
 * Runs copy, cut, paste or clear on the active panel's KamokubetsuSpread grid, chosen by a
 * MITSUMORI_EDIT parameter, and records an undo entry when the selected cells' text changed.
 * CanExecute disables every kind when there is no selection or active cell. It disables paste, cut
 * and clear when the panel is disabled, read-only or has IsKamokuHaitaOn off, or when
 * KamokuControl has no current node or is showing its first tree node. It also refuses cut for
 * whole-row selections. Execute snapshots the selection through getRangeString before and after
 * the operation, and lets isEdited decide whether to call PushUndo(true).
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using GrapeCity.Windows.SpreadGrid;
using System.Collections.Generic;
using GC_CLIENT_CUSTOM;
using System.Linq;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    ///  見積書入力 科目別編集コマンドクラス
    /// </summary>
    public class E010_010_KamokubetsuEdit : ICommand
    {
        /// <summary>見積書入力画面</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">見積書入力画面</param>
        public E010_010_KamokubetsuEdit(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// 実行可否状態変更本体
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // CommandManager経由で主にGUIから呼ばれる
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 実行可否判定 貼付除く
        /// 
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        /// <returns>実行可：true/不可：false</returns>
        public bool CanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            // The cast comes before the panel null check, so a non-null parameter of another type
            // throws InvalidCastException instead of returning false.
            E010_MitsumoriCommon.MITSUMORI_EDIT _kbn = (E010_MitsumoriCommon.MITSUMORI_EDIT)parameter;
            E010_MitsumoriPanel _activePanel = Win.ActivePanel;

            // TAB内部未取得
            if (_activePanel == null)
            {
                return false;
            }
            // デフォルトのロジック
            // ReadOnly時は、貼付は非活性
            if (!_activePanel.IsEnabled || _activePanel.IsReadOnly || !_activePanel.IsKamokuHaitaOn)
            {
                switch (_kbn)
                {
                    case E010_MitsumoriCommon.MITSUMORI_EDIT.PASTE:
                    case E010_MitsumoriCommon.MITSUMORI_EDIT.CUT:
                    case E010_MitsumoriCommon.MITSUMORI_EDIT.CLEAR:
                        return false;

                    // In this state only paste, cut and clear are blocked; COPY goes on to the
                    // checks below.
                    default:
                        break;
                }
            }

            KSpreadGrid _spread = _activePanel.KamokubetsuSpread;
            // An empty selection or a missing active cell disables every edit kind, COPY included.
            if (_spread.SelectedRanges.Count == 0 || _spread.ActiveCell == null) { return false; }

            // 表示中の科目のノードが特殊ノードか
            VmTree<UdtKamokubetsuMeisaiTreeRet> _node = _activePanel.KamokuControl.CurrentNode;
            // The first node of KamokuControl.TreeData is treated the same as no node: paste, cut
            // and clear are blocked while it is shown.
            if ((_node == null)
                || ((_node != null) && (_node == _activePanel.KamokuControl.TreeData.First()))) 
            {
                switch (_kbn)
                {
                    case E010_MitsumoriCommon.MITSUMORI_EDIT.PASTE:
                    case E010_MitsumoriCommon.MITSUMORI_EDIT.CUT:
                    case E010_MitsumoriCommon.MITSUMORI_EDIT.CLEAR:
                        return false;

                    default:
                        break;
                }
            }

            // 行選択時は、CUT（行切り取り）出来ないように制御
            if (_spread.SelectedRanges.Count == 0) { return false; }
            // Only the first selected range is examined. If it is a whole-row range, this check
            // refuses CUT alone.
            CellRange _cellRange = _spread.SelectedRanges[0];
            if (_cellRange.RangeType == CellRangeType.Rows)
            {
                switch (_kbn)
                {
                    case E010_MitsumoriCommon.MITSUMORI_EDIT.CUT:
                        return false;

                    default:
                        break;
                }
            }
            return true;
        }

       
        /// <summary>
        /// 科目別編集コマンド実行処理
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public void Execute(object parameter)
        {
            E010_MitsumoriCommon.MITSUMORI_EDIT _kbn = (E010_MitsumoriCommon.MITSUMORI_EDIT)parameter;

            KSpreadGrid _spread = Win.ActivePanel.KamokubetsuSpread;

            // 更新前
            List<string> _beforeVal = getRangeString(_spread.SelectedRanges);

            // The before snapshot above is taken ahead of this switch, so it holds the cell text
            // as it was before the operation.
            switch (_kbn)
            {
                // Copy returns at once because it leaves the cells unchanged and never needs an
                // undo entry.
                case E010_MitsumoriCommon.MITSUMORI_EDIT.COPY:
                    _spread.EditCommands.Copy.Execute(null);
                    return;
                case E010_MitsumoriCommon.MITSUMORI_EDIT.CUT:
                    _spread.EditCommands.Cut.Execute(null);
                    break;
                case E010_MitsumoriCommon.MITSUMORI_EDIT.PASTE:
                    // Paste goes through KamokuControl.Spread_Paste rather than the grid's own
                    // paste command.
                    Win.ActivePanel.KamokuControl.Spread_Paste();
                    break;
                case E010_MitsumoriCommon.MITSUMORI_EDIT.CLEAR:
                    _spread.EditCommands.Clear.Execute(null);
                    break;
                default:
                    // Unknown edit kinds return without comparing snapshots or pushing undo.
                    return;
            }

            // 更新後
            List<string> _afterVal = getRangeString(_spread.SelectedRanges);

            // For example, pasting "200" over a cell that held "100" makes isEdited return true
            // and pushes one undo entry. Pasting identical values pushes nothing.
            if (isEdited(_beforeVal, _afterVal))
            {
                // 貼付、行切り取り、行クリアの場合
                Win.ActivePanel.KamokuControl.PushUndo(true);
            }
        }

        /// <summary>
        /// 範囲選択されてるセルから文字列全て取得
        /// </summary>
        /// <param name="cellRanges">範囲選択セル情報集合</param>
        /// <returns></returns>
        private List<string> getRangeString(ReadOnlyCollection<CellRange> cellRanges)
        {
            // Each selected range yields one string from GetClipValue over its row, column, row
            // count and column count. The list's length and order therefore follow SelectedRanges.
            KSpreadGrid _spread = Win.ActivePanel.KamokubetsuSpread;

            List<string> _val = new List<string>();
            foreach (CellRange _cellRange in cellRanges)
            {
                _val.Add(_spread.GetClipValue(_cellRange.Row, _cellRange.Column, _cellRange.RowCount, _cellRange.ColumnCount));
            }
            return _val;
        }

        /// <summary>
        /// 編集されたかチェック
        /// </summary>
        /// <param name="beforeVal">編集前文字列</param>
        /// <param name="afterVal">編集後文字列</param>
        /// <returns>編集済み：true/未編集：false</returns>
        private bool isEdited(List<string> beforeVal, List<string> afterVal)
        {
            // 取得文字数が違う
            if (beforeVal.Count != afterVal.Count) { return true; }

            // 文字が違う
            for (int i = 0; i < beforeVal.Count; i++)
            {
                // Strings are compared pairwise by index; the first pair for which string.Compare
                // is nonzero marks the selection as edited.
                if (string.Compare(beforeVal[i], afterVal[i]) != 0) { return true; }
            }
            // Equal counts with every pair matching, two empty lists included, mean no edit.
            return false;
        }
    }
}
