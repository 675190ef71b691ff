/*
 * Shared pieces of the estimate panel for the breakdown and detail grids: int view-type constants,
 * the group pattern value, display numbering of grid rows, committing pending edits before rows
 * are cleared, and helpers that wrap breakdown or detail records into lists. Those breakdown lists
 * feed getUchiwakeKaiInfo, which turns each entry into one closing-period query row for
 * checkMitsumoriKai. informWinMeisaiSub pushes the active detail row to the separate detail
 * window, but only when that window is open and accepting updates.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using GC_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

    /// <summary>
    /// 見積パネル: 内訳・明細の表示形式名、明細パターン区分、明細番号採番、グリッドクリア、回締めチェックに渡す内訳・明細情報
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>内訳パネルの表示形式（ViewModel.ViewType の値）</summary>
        private static class UchiwakeViewType
        {
            /// <summary>内訳</summary>
            public const int Uchiwake = (int)E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE;
            /// <summary>明細</summary>
            public const int Meisai = (int)E010_MitsumoriCommon.VIEW_TYPE.MEISAI;
        }

        /// <summary>明細の区分値</summary>
        private static partial class Constant
        {
            /// <summary>明細パターン区分（UdtIOMeisaiInf.MEISAI_PATTERN_KBN）</summary>
            public static class MeisaiPatternKbn
            {
                /// <summary>グループ</summary>
                public const string KBN_G = "G";
            }
        }

        /// <summary>明細グリッドの共通処理</summary>
        private static class CmnFunction
        {
            /// <summary>
            /// 明細番号採番: 表示中で除外フラグの立っていない行に、上から 1 からの表示順を振る
            /// </summary>
            public static void SetRowNoForMitsumoriDisplay(KSpreadGrid spreadGrid, int rowNoColIdx, int haijoFlgColIdx)
            {
                // Hidden or excluded rows use no number: for rows visible, hidden, visible the
                // numbers set are 1 and 2, and the hidden row keeps whatever value it had.
                var rowNo = 0;
                for (int i = 0; i < spreadGrid.Rows.Count; i++)
                {
                    // A cell whose value is not a bool, null included, gives null here and counts
                    // as not excluded.
                    var haijo = spreadGrid.Cells[i, haijoFlgColIdx].Value as bool?;
                    if (spreadGrid.Rows[i].IsVisible && haijo != true)
                    {
                        spreadGrid.Cells[i, rowNoColIdx].Value = ++rowNo;
                    }
                }
            }
        }

        /// <summary>
        /// グリッドクリア: 行の削除の前に、編集中のセル・行を確定する
        /// </summary>
        private void ClearGridModel()
        {
            // The cell edit is committed before the row edit, so a value still open in a cell
            // editor is part of the row when the row is committed.
            this.spread.CommitCellEdit(true);
            this.spread.CommitRowEdit(true);
        }

        /// <summary>
        /// 内訳レコードから内訳情報一覧を作成する
        /// </summary>
        private Task<IEnumerable<UdtIOUchiwakeInf>> CreateInfList(IEnumerable<DObjUchiwakeRec> records)
        {
            // Records with no breakdown info are dropped, and ToList runs the query once, so the
            // returned sequence is a finished list inside an already completed task.
            IEnumerable<UdtIOUchiwakeInf> result = records.Select(A => A.UchiwakeInf).Where(A => A != null).ToList();
            return Task.FromResult(result);
        }

        /// <summary>
        /// 内訳情報一件から内訳情報一覧を作成する
        /// </summary>
        private Task<IEnumerable<UdtIOUchiwakeInf>> CreateInfList(UdtIOUchiwakeInf udtKihon)
        {
            // The single item is wrapped as it is; a null argument gives a one-element list
            // holding null.
            IEnumerable<UdtIOUchiwakeInf> result = new List<UdtIOUchiwakeInf> { udtKihon };
            return Task.FromResult(result);
        }

        /// <summary>
        /// 明細レコードから明細情報一覧を作成する
        /// </summary>
        private Task<IEnumerable<UdtIOMeisaiInf>> CreateInfList(IEnumerable<DObjMeisaiRec> records)
        {
            // Same shape as the breakdown version: records without detail info are dropped and the
            // list is built at once.
            IEnumerable<UdtIOMeisaiInf> result = records.Select(A => A.MeisaiInf).Where(A => A != null).ToList();
            return Task.FromResult(result);
        }

        /// <summary>
        /// 明細情報一件から明細情報一覧を作成する
        /// </summary>
        private Task<IEnumerable<UdtIOMeisaiInf>> CreateInfList(UdtIOMeisaiInf udtKihon)
        {
            IEnumerable<UdtIOMeisaiInf> result = new List<UdtIOMeisaiInf> { udtKihon };
            return Task.FromResult(result);
        }

        /// <summary>
        /// 渡された内訳の回締め判定情報を、物件番号・内訳番号でサーバーに問い合わせて返す（失敗時はnull）
        /// </summary>
        private async Task<IEnumerable<UdtUchiwakemeisaiKaiJugde>> getUchiwakeKaiInfo(IEnumerable<UdtIOUchiwakeInf> infList)
        {
            // Each breakdown becomes one query row keyed by property number and breakdown number,
            // with _UchiwakeKaiKbn set to 1.
            var records = infList
                .Select(A => new UdtUchiwakemeisaiKaiJugde { BUKEN_NO = A.BUKEN_NO, UCHIWAKE_NO = A.UCHIWAKE_NO, _UchiwakeKaiKbn = 1 })
                .ToList();
            return await this.checkMitsumoriKai(records);
        }

        /// <summary>
        /// 明細画面に選択行を伝達: 明細画面が開いていて、明細画面からの反映中でなければ、
        /// 明細表示中の選択行を明細画面に表示し直す
        /// </summary>
        /// <param name="transmitRec">伝達するレコード</param>
        private async void informWinMeisaiSub(DObjWinToWin<DObjMeisaiRec> transmitRec)
        {
            // Returns at once unless the detail window exists, is visible and isTransmitWinMeisai
            // allows sending.
            if (this.WinMeisai == null || !this.WinMeisai.IsVisible || !this.isTransmitWinMeisai)
            {
                return;
            }
            // Only the detail data division with an active cell has a row to send.
            if (this.DataKbn != E010_MitsumoriCommon.DATA_KBN.MEISAI || this.spread.ActiveCell == null)
            {
                return;
            }
            // The view model is looked up by the active cell's row index; when none is found there
            // is nothing to show.
            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView vm = DataControl.GetMeisaiViewMainRow(this.spread.ActiveCell.Row.Index);
            if (vm == null)
            {
                return;
            }
            // Being async void, the caller does not wait for this refresh to finish.
            await this.WinMeisai.ChangeDetailData(this.MeisaiData, vm.MeisaiKihon);
        }
    }
}
