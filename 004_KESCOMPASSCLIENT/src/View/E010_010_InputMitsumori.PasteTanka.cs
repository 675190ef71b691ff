/*
 * Applies unit-price rules around cell pasting in the estimate window. Before a paste,
 * JudgeCanPastFromTanka asks the active panel whether the target area holds price cells locked by
 * child details, and refuses the paste if so. BeforePasteSetRange then selects the single-row area
 * the paste will fill. async_IsNegoCheckMessage only warns about a lock in the current selection
 * and stops nothing. After the paste, PastedTankaAction hands the price restore to the panel, and
 * codeRendoOnPasted pushes linked-item updates through every pasted code column.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// セル貼付の単価処理（単価ロック判定・貼付範囲・貼付後の単価・連動項目）
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 貼付対象の行（貼付の判定で行位置を渡す区分）
        /// </summary>
        public enum E010_MITSUMORI_KBN : int
        {
        }

        /// <summary>
        /// 貼付で見積の合計列が変わったか
        /// </summary>
        private bool inputTotalColForEstChangedForPaste;

        /// <summary>
        /// 貼付先の選択範囲に単価のロック対象があれば、そのことを知らせる
        /// </summary>
        /// <param name="panel">貼付先パネル</param>
        private async Task async_IsNegoCheckMessage(E010_MitsumoriPanel panel)
        {
            var spread = panel.Spread;
            if (spread.SelectedRanges.Count == 0)
            {
                return;
            }
            // Only the first selected range is checked; the panel's check runs synchronously and
            // is wrapped in a completed task.
            var result = await Task.FromResult(panel.LockCellForTankaCheck(spread, spread.SelectedRanges[0]));
            // Any result other than OK, not only a child lock, brings up the notice, after which
            // the method returns normally.
            if (result != E010_MitsumoriPanel.TANKA_LOCK_RESULT.OK)
            {
                MessageBox.Show(this, string.Format(Message.EE010_012, Display.TXT_TANKA, Display.BTN_PASTE),
                    Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// 貼付後、選択範囲の連動対象項目を連動する
        /// </summary>
        private void codeRendoOnPasted()
        {
            var panel = this.ActivePanel;
            KSpreadGrid spread = panel.Spread;
            // The ranges are copied into a list first, so the loop walks the selection as it stood
            // when it began.
            foreach (CellRange range in spread.SelectedRanges.ToList())
            {
                // Maps the selected range to the spread's starting column index and column count.
                var spIdx = panel.DataControl.GetSpreadIndex(spread, range);
                for (int i = spIdx.ColumnIndex; i < spIdx.ColumnIndex + spIdx.ColumnCount; i++)
                {
                    Column col = spread.Columns[i];
                    // Only columns accepted by isCodeRendoColumn are linked.
                    if (!isCodeRendoColumn(col))
                    {
                        continue;
                    }
                    DObjMitsumoriColumnHeader header = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                    // An item-record column (kind -1) has no detail to link.
                    if (header.MototeiKbn == null || header.MototeiKbn == -1)
                    {
                        continue;
                    }
                    // Other data kinds are left as they are; for UCHIWAKE and MEISAI, each row
                    // view in the range is linked on the detail chosen by MototeiKbn and then
                    // redrawn, once per qualifying column.
                    switch (panel.DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            foreach (var view in panel.DataControl.GetUMainViewByRange(spread, range, false))
                            {
                                panel.MitsumoriCalc.RendoAll(view.UchiwakeDetail[header.MototeiKbn.Value], header.ItemName);
                                panel.RefreshViewData(view.KanriNo);
                            }
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            foreach (var view in panel.DataControl.GetMMainViewByRange(spread, range, false))
                            {
                                panel.MitsumoriCalc.RendoAll(view.MeisaiDetail[header.MototeiKbn.Value], header.ItemName);
                                panel.RefreshViewData(view.KanriNo);
                            }
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 見積入力画面の ViewModel の貼付時の単価処理
    /// </summary>
    public static class VmMitsumoriInputPasteTanka
    {
        /// <summary>
        /// 貼付先の単価ロックを判定する。子明細による単価ロックがあれば知らせて貼付けない
        /// </summary>
        /// <returns>true: 貼付可能</returns>
        public static bool JudgeCanPastFromTanka(this VmMitsumoriInput viewModel, E010_010_InputMitsumori win, E010_MitsumoriPanel activePanel,
            IEnumerable<E010_MitsumoriPanel> panelList, E010_010_InputMitsumori.E010_MITSUMORI_KBN rowIdx, int colIdx, int rowCnt, int pasteRowCnt)
        {
            var spread = activePanel.Spread;
            int row = (int)rowIdx;
            // The row count checked is the larger of rowCnt and pasteRowCnt, cut at the spread's
            // end and never below 1: from row 8 of 10 with counts 3 and 5 it is min(5, 2) = 2.
            int count = System.Math.Max(1, System.Math.Min(System.Math.Max(rowCnt, pasteRowCnt), spread.Rows.Count - row));
            // A start outside the spread lets the paste go ahead without a check.
            if (row < 0 || row >= spread.Rows.Count || colIdx < 0 || colIdx >= spread.Columns.Count)
            {
                return true;
            }
            // The checked area runs from colIdx to the last column, not just the pasted width.
            var range = new CellRange(row, colIdx, count, spread.Columns.Count - colIdx);
            // Only a child lock blocks the paste; other results that are not OK let it go ahead.
            if (activePanel.LockCellForTankaCheck(spread, range) == E010_MitsumoriPanel.TANKA_LOCK_RESULT.CHILD)
            {
                MessageBox.Show(win, string.Format(Message.EE010_012, Display.TXT_TANKA, Display.BTN_PASTE),
                    Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 貼付ける前に、貼付ける範囲（指定行から貼付列数分）を選択する
        /// </summary>
        public static void BeforePasteSetRange(this VmMitsumoriInput viewModel, KSpreadGrid spread, int pasteColCnt, int colIdx, int rowIdx)
        {
            // The width is the pasted column count cut at the spread's right edge and never below
            // 1: 4 columns from index 8 of 10 gives 2.
            int colCnt = System.Math.Max(1, System.Math.Min(pasteColCnt, spread.Columns.Count - colIdx));
            // The active cell moves to the start before the selection is replaced, so both point
            // at the same top-left cell.
            spread.ActiveCellPosition = new CellPosition(rowIdx, colIdx);
            // SelectionType.New drops any earlier selection, and the new range is one row high.
            spread.Select(new CellRange(rowIdx, colIdx, 1, colCnt), SelectionType.New);
        }

        /// <summary>
        /// 貼付後の単価処理（単位の消えた単価を貼付前の値に戻す）
        /// </summary>
        /// <returns>true: 戻した単価なし</returns>
        public static Task<bool> PastedTankaAction(this VmMitsumoriInput viewModel, IEnumerable<E010_MitsumoriPanel> panelList, E010_MitsumoriPanel activePanel, bool totalColChanged)
        {
            // The panel does the restore, and its result is returned at once as a completed task.
            return Task.FromResult(activePanel.PastedTankaAction());
        }
    }
}
