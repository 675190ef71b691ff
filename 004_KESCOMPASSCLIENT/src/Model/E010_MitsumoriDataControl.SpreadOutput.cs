/*
 * Rebuilds the spread's rows for the data kind on show and keeps the selection-mode flags and undo
 * status. Output is the shared rebuild: InsertMissingRow calls it when a parent meisai has no
 * rows. Output ends by asking the panel for the new input row when one is wanted.
 */
using System.Collections;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（スプレッドへの行の産出）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 明細の取り消し・やり直しの状態
        /// </summary>
        public class MeisaiUndoStatus
        {
            /// <summary>取り消しで先頭になる行（無い時はnull）</summary>
            public int? UndoStatusTopRowNo { get; set; }
        }

        /// <summary>
        /// 明細の取り消し・やり直しの状態
        /// </summary>
        public MeisaiUndoStatus DxData_Meisai { get; } = new MeisaiUndoStatus();

        /// <summary>
        /// 内訳の選択モード（摘要を選ぶか）
        /// </summary>
        public bool IsUchiwakeSelectionTekiyo { get; private set; }

        /// <summary>
        /// 明細の選択モード（規格を選ぶか）
        /// </summary>
        public bool IsMeisaiSelectionKikaku { get; private set; }

        /// <summary>
        /// 親明細の下に明細の行が無い時、入力用の行を一行足す
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        public void InsertMissingRow(UdtIOMeisaiInf oyaMeisai)
        {
            // Acts only for a given parent whose MeisaiView exists and is empty. Passing cntView 1
            // makes Output call resetNewRow.
            if (oyaMeisai == null || MeisaiView == null || MeisaiView.Count > 0)
            {
                return;
            }
            Output(Panel.spread.ItemsSource, 1, null);
        }

        /// <summary>
        /// 表示中の区分の行を読込み（setMeisaiAndUchiwakeDataAsync）と同じに計算機のデータ（"D"の行を除く）から今の表示形式で作り直してスプレッドに出し、
        /// 新規入力行を画面だけの行として足す（resetNewRow: "N"の行が無い時だけ）
        /// </summary>
        /// <param name="spreadViewModel">スプレッドに出している行</param>
        /// <param name="cntView">新規入力行の数（0の時は足さない）</param>
        /// <param name="yobiRow">予備行の数: 計算機に実の行を作るため足さない（空き行はresetNewRowのオプションが足す）</param>
        public void Output(IEnumerable spreadViewModel, int cntView, int? yobiRow)
        {
            // The grid is detached from its old rows before the new view is built and bound.
            Panel.spread.ItemsSource = null;
            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                Panel.UchiwakeView = GetUchiwakeView(ViewModel.ViewType.Value);
                Panel.spread.ItemsSource = Panel.UchiwakeView;
            }
            else
            {
                // 親明細はパネルの親明細No（rebuildSpreadDataと同じ）
                var oyaMeisai = MeisaiData.MeisaiList.FirstOrDefault(A => A.UPDATE_CD != "D" && A.MEISAI_NO == OyaMeisaiNo && A.KARI_MEISAI_NO == OyaKariMeisaiNo);
                // The parent must match both MEISAI_NO and KARI_MEISAI_NO and must not be marked
                // "D". When none matches, null goes to GetMeisaiView.
                Panel.MeisaiView = GetMeisaiView(ViewModel.ViewType.Value, oyaMeisai);
                AddEventToMeisaiViewRows(Panel.MeisaiView);
                Panel.spread.ItemsSource = Panel.MeisaiView;
            }
            if (cntView > 0)
            {
                Panel.resetNewRow();
            }
        }

        /// <summary>
        /// 新規入力を始める: 行が出ていれば、アクティブセルを先頭行に置く
        /// </summary>
        /// <param name="spreadViewModel">スプレッドに出している行</param>
        public void NewRowAutoHyperStart(IEnumerable spreadViewModel)
        {
            // Cast<object> lets Any work on the non-generic sequence. A null or empty source, or a
            // grid without rows, leaves the active cell where it was.
            if (spreadViewModel == null || !spreadViewModel.Cast<object>().Any() || Panel.spread.Rows.Count == 0)
            {
                return;
            }
            Panel.spread.SetActiveCell(0, 0);
        }

        /// <summary>
        /// 内訳の選択モードを摘要にする
        /// </summary>
        public void UchiwakeSelectionModeTekiyo()
        {
            // Outside UCHIWAKE this sets the flag to false rather than leaving it unchanged. The
            // MEISAI flag below behaves the same way.
            this.IsUchiwakeSelectionTekiyo = Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE;
        }

        /// <summary>
        /// 明細の選択モードを規格にする
        /// </summary>
        public void MeisaiSelectionModeKikaku()
        {
            this.IsMeisaiSelectionKikaku = Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI;
        }
    }
}
