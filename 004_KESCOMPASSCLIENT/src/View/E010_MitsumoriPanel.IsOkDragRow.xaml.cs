/*
 * Decides whether a drag-and-drop row move in the estimate panel may go ahead, showing a message
 * box when it may not. isOkDragRow takes the target index, the start index of the moved block and
 * its row count. It first checks the moved rows themselves, then checks the row that will sit just
 * below the block after the move. showDragError shows each refusal, and true is returned only when
 * every check passes.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 行追加、削除、移動ロジック
        /// </summary>
        /// <param name="newIdx"></param>
        /// <param name="oldIdx"></param>
        /// <param name="cnt"></param>
        /// <returns></returns>
        private bool isOkDragRow(int newIdx, int oldIdx, int cnt)
        {
            // 移動対象行がどの見積枝番行に属するのかを調べておく
            int? edaban = this.DataControl.GetMainRowEdaban();

            // Pairs each ViewList row with its position, then keeps rows from oldIdx to
            // oldIdx+cnt-1 that are not type "T" and share the main row's edaban; for example,
            // oldIdx 4 and cnt 2 keep indexes 4 and 5.
            var list = this.ViewList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                .Where(A => A.Key >= oldIdx && A.Key < oldIdx + cnt && A.Value.KanriRowType != "T" &&
                            (A.Value.KanriRowEdaban == edaban)).OrderBy(A => A.Key)
                .Select(A => A.Value).ToList();

            // 新規追加行は移動禁止
            int count = list.Where(A => A.KanriRowState == "N").Count();
            // A single moved row in state "N" is enough to refuse the move.
            if (count > 0)
            {
                this.showDragError(Resource.Message.IE010_027);
                return false;
            }

            //下位行がいない場合は移動させない
            //１．移動させるのが下位行の場合は、移動下限行は移動行+cntの位置に下位行があるか
            int underRowIdx = newIdx;
            // For a downward move the row below the block is searched from newIdx+cnt; for
            // example, oldIdx 2, newIdx 5 and cnt 2 search from index 7. For an upward move the
            // search starts at newIdx.
            if (newIdx > oldIdx) { underRowIdx = newIdx + cnt; }
            var underRow = this.ViewList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n)
                .Where(A => A.Key >= underRowIdx).OrderBy(A => A.Key)
                .Select(A => A.Value).DefaultIfEmpty(null).First();
            // Null means no row exists at or after underRowIdx, so a drop past the last row is
            // refused.
            if (underRow == null)
            {
                this.showDragError(Resource.Message.IE010_028);
                return false;
            }

            //移動可能行かどうか
            switch (this.ViewModel.ViewType)
            {
                // Views 0 and 1 refuse only a "T" row below the block; views 2 and 3 also require
                // that row to share the main row's edaban. Any other view type skips these checks.
                case 0:
                case 1:
                    if (underRow.KanriRowType == "T")
                    {
                        this.showDragError(Resource.Message.IE010_028);
                        return false;
                    }
                    break;
                case 2:
                case 3:
                    if (underRow.KanriRowType == "T" || underRow.KanriRowEdaban != edaban)
                    {
                        this.showDragError(Resource.Message.IE010_028);
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// 行追加、削除、移動制御エラーメッセージ
        /// </summary>
        /// <param name="msg"></param>
        private void showDragError(string msg)
        {
            // The message box is owned by Win and shows only an OK button.
            MessageBox.Show(Win,
               msg,
               Resource.Display.DLG_MESSAGE,
               MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
        }
    }
}
