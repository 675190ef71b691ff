/*
 * Handles two interactions on the estimate spread grid: renumbering detail rows after a drag, and
 * filtering key presses before cell editing. The drag routine matches each detail item to the
 * spread row whose header text equals the item's expected display number. It then rewrites DISP_NO
 * in the new spread row order. The key handler exits early while the tree is changing, when no
 * cell is active, when the grid is locked, or for modifier-style keys. Otherwise it marks the key
 * handled when the unit-price check, or under option code 18 in GYOUSHABETSU mode the quantity
 * check, refuses the active cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>明細ドラッグ後の明細表示番号更新</summary>
        private void renewMeisaiDispNoByDrag()
        {
            //更新対象外の明細を除いてリスト化し、表示番号を退避
            var path = DataControl.GetMainRowEdaban();
            // Keys are the number each detail is expected to show in the row header; values are
            // the details of the current main row, excluding rows whose KanriRowType is "T".
            IEnumerable<KeyValuePair<int, VmMeisaiView>> meisaiViewNotKanma = null;
            List<VmMeisaiView> replacedList = null;
            // The view type decides how a position in MeisaiView maps to a row header number.
            switch (ViewModel.ViewType)
            {
                case 0:
                    // One spread row per item, so position 4 maps to header "5".
                    meisaiViewNotKanma = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Value.KanriRowType != "T" && A.Value.KanriRowEdaban == path).OrderBy(A => A.Key).Select(A => new KeyValuePair<int, VmMeisaiView>(A.Key + 1, A.Value)).ToList();
                    break;
                case 1:
                    replacedList = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Value.KanriRowType != "T" && A.Value.KanriRowEdaban == path).OrderBy(A => A.Key).Select(A => A.Value).ToList();
                    // Kept items are numbered 1..n consecutively, so filtered-out items leave no
                    // gap: the third kept item gets key 3 whatever its position in MeisaiView.
                    meisaiViewNotKanma = replacedList.Select((n, index) => new { index, n }).ToDictionary(n => n.index + 1, n => n.n);
                    break;
                case 2:
                case 3:
                    // Two spread rows per item, so integer division pairs them: positions 4 and 5
                    // both map to header "3".
                    meisaiViewNotKanma = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Value.KanriRowType != "T" && A.Value.KanriRowEdaban == path).OrderBy(A => A.Key).Select(A => new KeyValuePair<int, VmMeisaiView>(A.Key / 2 + 1, A.Value)).ToList();
                    break;
            }
            //一覧先表示番号を取得
            IEnumerable<KeyValuePair<int, string>> rowList = spread.Rows.Where(A => spread.RowHeader[A.Index, 0].Text != null).OrderBy(A => A.Index).Select(A => new KeyValuePair<int, string>(A.Index, spread.RowHeader[A.Index, 0].Text)).ToList();
            //一覧先表示番号を利用して、明細の表示番号を更新
            var isUpdatedMeisaiViewNotKanma = meisaiViewNotKanma.SelectMany(A => rowList.Where(C => C.Value == A.Key.ToString()), (A, B) => new { A, B }).OrderBy(a => a.B.Key).Select(a => a.A.Value.MeisaiKihon).ToList();
            //更新された明細表示番号を明細一覧に設定
            for (int i = 0; i < isUpdatedMeisaiViewNotKanma.Count(); i++)
            {
                // After the join the details are in spread row order, so numbering restarts at 1
                // from the top row. Details whose expected number matched no header text receive
                // no new number.
                isUpdatedMeisaiViewNotKanma.ElementAt(i).DISP_NO = i + 1;
            }
        }

        /// <summary>
        /// 見積書SPREADのキーダウンイベント
        /// </summary>
        /// <param name="sender">KSpreadGrid</param>
        /// <param name="e">KeyEventArgs</param>
        private void spread_KeyDown(object sender, KeyEventArgs e)
        {
            #region スプレッド変数初期化
            // The sender is cast directly, so this handler must only be attached to a KSpreadGrid.
            var spread = (KSpreadGrid)sender;

            //ツリー更新中は処理しない
            if (IsTreeChanging)
            {
                // The key is swallowed so it does not reach the grid while the tree changes.
                e.Handled = true;

                return;
            }

            //アクティブセルがない場合は処理しない
            if (spread.ActiveCell == null)
            {
                // Unlike the tree case, these exits leave e.Handled unset, so the grid still
                // processes the key normally.
                return;
            }

            //スプレッドロック中は実施しない
            if (spread.Locked)
            {
                return;
            }
            #endregion


            #region キーを押したときの処理
            switch (e.Key)
            {
                // These keys pass through without the input checks below, so pressing Ctrl or
                // Shift alone does not raise the input-permission messages.
                case Key.LeftCtrl:
                case Key.RightCtrl:
                case Key.LWin:
                case Key.RWin:
                case Key.LeftShift:
                case Key.RightShift:
                case Key.LeftAlt:
                case Key.RightAlt:
                case Key.System:
                case Key.Apps:
                case Key.F7:
                    return;
            }
            #endregion

            // The row Tag holds either a breakdown or a detail view model. The one that does not
            // match is null, and both are passed on.
            VmUchiwakeView vmUchiwake = spread.Rows[spread.ActiveCell.Position.Row].Tag as VmUchiwakeView;
            VmMeisaiView vmMeisai = spread.Rows[spread.ActiveCell.Position.Row].Tag as VmMeisaiView;
            var nm_cellName = spread.Columns[spread.ActiveCell.Position.Column].Name;
            var itemName = E010_MitsumoriCommon.GetItemName(nm_cellName);
            // ColumnInf is indexed by the item name derived from the column name, not by the
            // column name itself.
            var materColumnInfo = ColumnInf[itemName];

            //経営品目で入力不可な項目に対しての数量、単位の入力チェック
            displayMessageWhenKeiGyoCannotInputSuryoTani(vmUchiwake, vmMeisai, materColumnInfo.ColumnName);

            //単価入力可否チェック
            if (!ChkCanInputTanka(spread.ActiveCell,true))
            {
                // The key is suppressed, but processing continues so the quantity check can still
                // run.
                e.Handled = true;
            }

            // オプションコード18
            if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE)18)
            {
                // 業所別品目単価の場合
                if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                {
                    // 数量入力可否チェック
                    if (!ChkCanInputSuryo(spread.ActiveCell,true))
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
        }
    }
}
