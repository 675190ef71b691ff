/*
 * Supports cutting and copying grid rows in the estimate panel. ChangeKaiTgtFlgViewModel reads the
 * rows bound to the spread grid and marks each one 1 or 0, depending on whether MitsumoriCalc
 * reports a revision breakdown under it. The panel-side helpers run in this order: check the slip
 * count, copy the selection to the buffer, pick the cursor position, then delete and place the
 * active cell. The cursor position is read from the selection before the delete, so it must be
 * taken first. The state and flag classes are plain property holders shared with the cut-and-paste
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル（行の切り取り・コピー：CutAndPasteRow が使う型とメソッド）
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// グリッドの行レベル（明細の金額内訳区分でこの値以上を下位行として扱う）
        /// </summary>
        public enum GRID_LEVEL : int
        {
            /// <summary>上位行</summary>
            UPPER = 0,
            /// <summary>下位行</summary>
            UNDER = 1,
        }

        /// <summary>
        /// 改定内訳対象フラグ
        /// </summary>
        public enum CHANGEKAIIUCHITGT_FLG : int
        {
            /// <summary>下位なし（改定内訳の対象外）</summary>
            KaiNoChangedKaiUchi = 0,
            /// <summary>下位あり（改定内訳の対象）</summary>
            KaiChangedKaiUchi = 1,
        }

        /// <summary>
        /// 切り取り・コピーする行の状態
        /// </summary>
        public static class SetterAndControllerGrid
        {
            /// <summary>
            /// 内訳行の状態
            /// </summary>
            public class UpdateVueState
            {
                /// <summary>
                /// Same fields as UpdateMsState, except that the last flag here is the kizai flag
                /// rather than the shizai flag.
                /// </summary>
                public string Rank { get; set; }
                public string Title { get; set; }
                public decimal? Price { get; set; }
                public decimal? Quantity { get; set; }
                public string KihonState { get; set; }
                public string PriceState { get; set; }
                public string SuryoState { get; set; }
                public string Memo1 { get; set; }
                public string Memo2 { get; set; }
                public string Memo3 { get; set; }
                public bool IgnoreChangeKaiUchiFlg { get; set; }
                public int? JissekiKanshiKbn { get; set; }
                public int ChangeKaiIUchiTgtKizaiFlg { get; set; }
            }

            /// <summary>
            /// 明細行の状態
            /// </summary>
            public class UpdateMsState
            {
                public string Rank { get; set; }
                public string Title { get; set; }
                public decimal? Price { get; set; }
                public decimal? Quantity { get; set; }
                public string KihonState { get; set; }
                public string PriceState { get; set; }
                public string SuryoState { get; set; }
                public string Memo1 { get; set; }
                public string Memo2 { get; set; }
                public string Memo3 { get; set; }
                public bool IgnoreChangeKaiUchiFlg { get; set; }
                public int? JissekiKanshiKbn { get; set; }
                public int ChangeKaiIUchiTgtShizaiFlg { get; set; }
            }
        }

        /// <summary>
        /// 内訳行（器材）の改定内訳対象フラグ
        /// </summary>
        public class UchiwakeKizaiFlg
        {
            public string UCHIWAKE_ID { get; set; }
            public string UCHIWAKE_BANGO { get; set; }
            public int? UCHIWAKE_SEQ { get; set; }
            public string UCHIWAKE_KIZAI_ID { get; set; }
            /// <summary>
            /// Holds an int cast of CHANGEKAIIUCHITGT_FLG. SelectChangeKaiTgtUchiKizaiFlg only ever
            /// stores 0 or 1 here.
            /// </summary>
            public int? CHANGEKAIIUCHITGT_KIZAI_FLG { get; set; }
        }

        /// <summary>
        /// 明細行（資材）の改定内訳対象フラグ
        /// </summary>
        public class MeisaiShizaiFlg
        {
            public string MEISAI_ID { get; set; }
            public string MEISAI_BANGO { get; set; }
            public int? MEISAI_SEQ { get; set; }
            public string MEISAI_SHIZAI_ID { get; set; }
            public int? CHANGEKAIIUCHITGT_SHIZAI_FLG { get; set; }
        }

        /// <summary>
        /// グリッドの行から改定内訳対象フラグを取得する（下位のある行が対象）
        /// </summary>
        public class ChangeKaiTgtFlgViewModel
        {
            /// <summary>
            /// The owning panel is kept so that each call reads the grid rows and MitsumoriCalc as
            /// they are at call time. No result is cached between calls.
            /// </summary>
            private readonly E010_MitsumoriPanel panel;

            public ChangeKaiTgtFlgViewModel(E010_MitsumoriPanel panel)
            {
                this.panel = panel;
            }

            /// <summary>
            /// 内訳行（器材）のフラグ
            /// </summary>
            public List<UchiwakeKizaiFlg> SelectChangeKaiTgtUchiKizaiFlg()
            {
                // Rows whose Tag is not a VmUchiwakeView, or has no UchiwakeKihon, are skipped.
                // Distinct compares the view objects by the type's equality, which collapses one
                // view bound to several rows into a single entry, in first-row order.
                return panel.spread.Rows.Select(A => A.Tag as VmUchiwakeView).Where(A => A?.UchiwakeKihon != null).Distinct()
                    .Select(A => new UchiwakeKizaiFlg()
                    {
                        UCHIWAKE_ID = A.UchiwakeKihon.UCHIWAKE_ID,
                        UCHIWAKE_BANGO = A.UchiwakeKihon.UCHIWAKE_BANGO,
                        UCHIWAKE_SEQ = A.UchiwakeKihon.UCHIWAKE_SEQ,
                        UCHIWAKE_KIZAI_ID = A.UchiwakeKizai,
                        CHANGEKAIIUCHITGT_KIZAI_FLG = (int)(panel.MitsumoriCalc.HasKaiUchiwake(A.UchiwakeKihon) ? CHANGEKAIIUCHITGT_FLG.KaiChangedKaiUchi : CHANGEKAIIUCHITGT_FLG.KaiNoChangedKaiUchi),
                    }).ToList();
            }

            /// <summary>
            /// 指定伝票の明細行（資材）のフラグ
            /// </summary>
            public List<MeisaiShizaiFlg> SelectChangeKaiTgtUchiShizaiFlg(List<string> denpyoIdList)
            {
                // The slip filter is checked only after MeisaiKihon is found non-null. So
                // denpyoIdList must not be null once any detail row exists, or Contains throws. An
                // empty list yields an empty result.
                return panel.spread.Rows.Select(A => A.Tag as VmMeisaiView).Where(A => A?.MeisaiKihon != null && denpyoIdList.Contains(A.MeisaiKihon.DENPYO_ID)).Distinct()
                    .Select(A => new MeisaiShizaiFlg()
                    {
                        MEISAI_ID = A.MeisaiKihon.MEISAI_ID,
                        MEISAI_BANGO = A.MeisaiKihon.MEISAI_BANGO,
                        MEISAI_SEQ = A.MeisaiKihon.MEISAI_SEQ,
                        MEISAI_SHIZAI_ID = A.MeisaiShizai,
                        CHANGEKAIIUCHITGT_SHIZAI_FLG = (int)(panel.MitsumoriCalc.HasKaiMeisai(A.MeisaiKihon) ? CHANGEKAIIUCHITGT_FLG.KaiChangedKaiUchi : CHANGEKAIIUCHITGT_FLG.KaiNoChangedKaiUchi),
                    }).ToList();
            }
        }

        /// <summary>内訳行の改定内訳対象フラグ</summary>
        private ChangeKaiTgtFlgViewModel UchiwakeFlgViewModel => new ChangeKaiTgtFlgViewModel(this);

        /// <summary>明細行の改定内訳対象フラグ</summary>
        private ChangeKaiTgtFlgViewModel MeisaiFlgViewModel => new ChangeKaiTgtFlgViewModel(this);

        /// <summary>
        /// コピー対象の伝票数を確認する（このパネルの側が 0 件ならデータなしのメッセージ）
        /// </summary>
        /// <param name="uchiwakeDenpyoCount">内訳の伝票数</param>
        /// <param name="meisaiDenpyoCount">明細の伝票数</param>
        private Task Copy(int uchiwakeDenpyoCount, int meisaiDenpyoCount)
        {
            // Only the count that matches this panel's DataKbn is passed on. For example, an
            // UCHIWAKE panel called with (0, 5) hands 0 to IsJoinNoData, and the 5 is ignored.
            return IsJoinNoData(this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE ? uchiwakeDenpyoCount : meisaiDenpyoCount);
        }

        /// <summary>
        /// 選択行をバッファにコピーする（切り取りの削除は呼び出し元が後で行う）
        /// </summary>
        private async Task CutOrCopyRows(List<VmUchiwakeView> uchiwakeList, List<VmMeisaiView> meisaiList,
            List<SetterAndControllerGrid.UpdateVueState> uchiwakeStates, List<SetterAndControllerGrid.UpdateMsState> meisaiStates,
            string sagyoSet, int rowCount)
        {
            // The copy is awaited, so a caller that deletes the rows next runs only after the
            // buffer is filled.
            await CopyToBuffer(E010_MitsumoriCommon.COPY_KBN.COPY_UMAIN);
        }

        /// <summary>
        /// 切り取りで削除される行が、コピー対象リストの何番目から始まるか
        /// （先頭に足した1行の次。内訳・明細）
        /// </summary>
        private (double y, double m) GetLocationAfterDelete()
        {
            // Both values are fixed at 1, the row right after the one placed at index 0, whatever
            // the selection holds.
            return (1, 1);
        }

        /// <summary>
        /// 削除後のアクティブセル位置（選択範囲の左上。下の行が詰まってくる）
        /// </summary>
        private CellPosition GetFixedAfterDeleteLocation()
        {
            // Only the first selected range counts. With no selection, the current active cell is
            // returned unchanged.
            var range = spread.SelectedRanges.FirstOrDefault();
            // Negative coordinates are clamped to 0. A range at Row 5, Column 2 gives (5, 2), and
            // a Row of -1 gives row 0.
            return range == null ? spread.ActiveCellPosition : new CellPosition(Math.Max(range.Row, 0), Math.Max(range.Column, 0));
        }

        /// <summary>
        /// 選択行を削除し、アクティブセルを指定位置に置く
        /// </summary>
        private Task DeleteRows(CellPosition location)
        {
            // Uchiwake panels delete in CHILD mode and all other panels in FLAG mode.
            DeleteRowAsync(this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE ? E010_MitsumoriCommon.ROW_DELETE_MODE.CHILD : E010_MitsumoriCommon.ROW_DELETE_MODE.FLAG);
            // With no rows left, no active cell is set, which avoids an index of -1.
            if (spread.Rows.Count > 0)
            {
                // The row is clamped to the last remaining index and the column is kept. For
                // example, a saved row 10 with 8 rows left becomes row 7.
                spread.ActiveCellPosition = new CellPosition(Math.Min(location.Row, spread.Rows.Count - 1), location.Column);
            }
            // All the work is synchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }
    }
}
