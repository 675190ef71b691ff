/*
 * Records each finished user edit in the simulation spread into the shared operation record
 * opeRec, then pushes it onto undoList and clears redoList. Columns 29, 1, 2 and 3 are recorded as
 * text, and all other columns as decimals. An edit in DT_OUT_TEIKA_RT also adds the row's index to
 * hontaiGamenIndex. An edit in DT_OUT_SU_RT resets the cell background to white.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using System;
using System.Linq;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// spreadのユーザー編集完了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simulationSpread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // An edit that ended with no action changes neither the undo history nor the redo
            // history.
            if (e.EditAction == SpreadEditAction.None)
            {
                return;
            }
            var point = e.CellPosition;
            // The index comes from column 31 of the edited row, not from point.Row, and the cast
            // throws if that cell holds no int.
            var curRow = (int)simulationSpread[point.Row, 31].Value;

            // シミュレーション貸率変更行のインデックスリスト追加　
            // 10月仕様、本体画面でも使用
            if (DT_OUT_TEIKA_RT.Equals(point.ColumnName))
            {
                hontaiGamenIndex.Add(curRow);
                checkIshikiIndexList(hontaiGamenIndex);
            }

            // 操作記録登録
            if (point.Column == 29 ||
                point.Column == 1 ||
                point.Column == 2 ||
                point.Column == 3) {

                // 文字列
                string afterValue = objToStr(simulationSpread.Cells[point.Row, point.Column].Value, true);
                //リストに追加
                opeRec.afterDatastr.Add(afterValue);
                opeRec.isString.Add(true);

                // 操作記録の型のリストと要素数合わせるため、null追加
                opeRec.beforeData.Add(null);
                opeRec.afterData.Add(null);

                // Only the first entry of beforeDatastr is passed as the before value.
                refInputValue(point, true, opeRec.beforeDatastr.FirstOrDefault(), afterValue, true, false);
                opeRec.isPasted = true;
            }
            else
            {
                // 数値項目
                decimal tmpDecimal = 0;
                if (simulationSpread.Cells[point.Row, point.Column].Value == null)
                {
                    opeRec.afterData.Add(null);
                }
                else if (decimal.TryParse(simulationSpread.Cells[point.Row, point.Column].Value.ToString(), out tmpDecimal))
                {
                    opeRec.afterData.Add(tmpDecimal);
                }
                opeRec.isString.Add(false);

                // 操作記録の型のリストと要素数合わせるため、null追加
                opeRec.beforeDatastr.Add(null);
                opeRec.afterDatastr.Add(null);

                // If the cell is empty or its text does not parse, tmpDecimal stays 0, so 0 is
                // passed as the after value.
                refInputValue(point, true, opeRec.beforeData.FirstOrDefault(), tmpDecimal, false, false);
                opeRec.isPasted = true;
            }

            // 操作記録を操作記録リストに保存
            undoList.Push(opeRec);
            canUndo = true;
            // A new edit starts a fresh history, so operations that were undone earlier can no
            // longer be redone.
            redoList.Clear();
            canRedo = false;

            // 貸率に値が入力された場合はセル背景の色を更新
            if (DT_OUT_SU_RT.Equals(point.ColumnName))
            {
                simulationSpread[point.Row, point.Column].Background = Brushes.White;
            }
        }
    }
}
