/*
 * Exposes what the row and cell paste logic needs from the estimate panel: accessor objects, row
 * insertion, and a post-paste step that commits grid edits and optionally recalculates. The nested
 * control classes keep a reference back to the panel and act on its estimate grid or on the
 * window's copy buffer. Genba, Estimate, ActiveCell and the control properties build a new object
 * on every read, so no state is shared through them. KensakuInfo is the only one created once and
 * kept for the panel's lifetime.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル（見積入力画面の行・セル貼付で使う操作）
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// オプションコード（見積入力画面がオプションで処理を切り替える番号）
        /// </summary>
        public static class OP
        {
            /// <summary>オプション 2</summary>
            public const ClientConstant.OPT_CODE NU2 = ClientConstant.OPT_CODE.tellador;
            /// <summary>オプション 5</summary>
            public const ClientConstant.OPT_CODE NU5 = ClientConstant.OPT_CODE.garretia;
        }

        /// <summary>
        /// 数量一式表示列の、画面毎に出力するエクセルレイアウトの設定項目
        /// </summary>
        public class DispColPatternSetting
        {
        }

        /// <summary>
        /// 現場（見積の物件）
        /// </summary>
        public class GenbaInf
        {
            /// <summary>現場ID（物件番号）</summary>
            public long? GENBA_ID { get; set; }
        }

        /// <summary>
        /// 見積（見積の物件）
        /// </summary>
        public class EstimateInf
        {
            /// <summary>見積ID（物件番号）</summary>
            public long? ESTIMATE_ID { get; set; }
        }

        /// <summary>現場</summary>
        public GenbaInf Genba
        {
            // Both GENBA_ID here and ESTIMATE_ID below come from the same BUKEN_NO, and both are
            // null when BukenInfo is null.
            get { return new GenbaInf { GENBA_ID = this.BukenInfo?.BUKEN_NO }; }
        }

        /// <summary>見積</summary>
        public EstimateInf Estimate
        {
            get { return new EstimateInf { ESTIMATE_ID = this.BukenInfo?.BUKEN_NO }; }
        }

        /// <summary>
        /// 明細スプレッド（明細一覧）
        /// </summary>
        public KSpreadGrid SpreadMeisai
        {
            get { return this.spreadMeisho; }
        }

        /// <summary>
        /// 見積スプレッドのアクティブセル
        /// </summary>
        public SpreadActiveCell ActiveCell
        {
            // Wraps the estimate grid, not the detail grid, so SetFocus always targets spread.
            get { return new SpreadActiveCell(this.spread); }
        }

        /// <summary>
        /// スプレッドのアクティブセル（フォーカスの移動）
        /// </summary>
        public class SpreadActiveCell
        {
            private readonly KSpreadGrid spread;

            public SpreadActiveCell(KSpreadGrid spread)
            {
                this.spread = spread;
            }

            /// <summary>スプレッドにフォーカスを移す</summary>
            public void SetFocus()
            {
                this.spread.Focus();
            }
        }

        /// <summary>
        /// 指定位置に空行を追加する
        /// </summary>
        /// <param name="rowIdx">追加する位置</param>
        /// <param name="count">行数</param>
        /// <param name="isOverWrite">上書き貼付の場合 true（行は追加しない）</param>
        /// <returns>このパネル</returns>
        public Task<E010_MitsumoriPanel> AddRow(int rowIdx, int count, bool isOverWrite)
        {
            // With an overwrite paste no rows are inserted, and the panel is returned as it is.
            if (!isOverWrite)
            {
                // The data class picks the routine: breakdown rows for UCHIWAKE, detail rows for
                // every other class.
                if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                {
                    this.AddUchiwakeNewRow(rowIdx, count, null, null);
                }
                else
                {
                    this.AddMeisaiNewRow(rowIdx, count, null, null);
                }
            }
            return Task.FromResult(this);
        }

        /// <summary>
        /// 貼付後のセルを調整する：編集を確定して見積を再計算する
        /// </summary>
        public Task CellsAdjust(bool isRecalc, bool isHistory, int rowIdx, bool isReselect, Func<DObjMitsumoriColumnHeader, bool> columnFilter)
        {
            // Position, history, reselect and column filter are not read; in both overloads only
            // isRecalc changes what happens.
            return this.cellsAdjustAsync(isRecalc);
        }

        /// <summary>
        /// 貼付後のセルを調整する：編集を確定して見積を再計算する
        /// </summary>
        public Task CellsAdjust(CellPosition position, bool isRecalc, bool isHistory, int rowIdx)
        {
            return this.cellsAdjustAsync(isRecalc);
        }

        private async Task cellsAdjustAsync(bool isRecalc)
        {
            // Both commits run before any recalculation, so ReCalcMitsumori works from the values
            // just pasted or typed rather than from an open editor.
            this.spread.CommitCellEdit(true);
            this.spread.CommitRowEdit(true);
            if (isRecalc)
            {
                await this.ReCalcMitsumori();
            }
        }

        /// <summary>
        /// 編集完了処理：スプレッドの編集を確定する
        /// </summary>
        public Task<bool> EditCompleteFunction()
        {
            this.spread.CommitCellEdit(true);
            this.spread.CommitRowEdit(true);
            return Task.FromResult(true);
        }

        /// <summary>
        /// 単価ロック解除前の貼付後処理：貼付前に MakeTankaInfoList で控えた単価情報で、単位の消えた単価を戻す
        /// </summary>
        /// <param name="isSelfCopy">自パネルからのコピーか</param>
        /// <param name="totalColChanged">合計列が変わったか</param>
        public void WhileExecLockTanka(bool isSelfCopy, bool totalColChanged)
        {
            // Both flags are ignored, so PastedTankaAction runs the same way for every caller.
            this.PastedTankaAction();
        }

        /// <summary>
        /// 指定した明細を含む見積を再表示する
        /// </summary>
        /// <param name="meisaiList">再表示する明細</param>
        public Task<bool> RefreshMitsumori(UdtMeisaiSearchRet[] meisaiList)
        {
            // The list is not read; the whole estimate is reloaded through the parameterless
            // overload.
            return this.RefreshMitsumori();
        }

        /// <summary>
        /// 指定した明細を含む見積を再表示する（OP5）
        /// </summary>
        /// <param name="meisaiList">再表示する明細</param>
        /// <param name="requestAutoKaragyo">自動空行書込み要求フラグ</param>
        public Task<bool> RefreshMitsumori_OP5(UdtMeisaiSearchRet[] meisaiList, bool requestAutoKaragyo)
        {
            // Only requestAutoKaragyo is passed on; the list is not read.
            return this.RefreshMitsumori_OP5(requestAutoKaragyo);
        }

        /// <summary>
        /// 下見積の掛率編集：掛率を変更し、変更した場合は再計算して再表示する
        /// </summary>
        public async Task ExecKakeritsuHenshuAsync()
        {
            // The refresh runs only when ShitaMitsumoriRateChange reports a change, so an
            // unchanged rate leaves the grid as it is.
            if (this.ShitaMitsumoriRateChange())
            {
                await this.refreshForRenewAsync();
            }
        }

        /// <summary>合計行の追加</summary>
        public TotalDataControl DesignImages
        {
            // Returns a new stateless object on each read; the panel to recalculate is passed to
            // addTotalData rather than captured.
            get { return new TotalDataControl(); }
        }

        /// <summary>スポット値の貼付</summary>
        public SpotDataControl UstDataProc
        {
            // Each read captures this panel, so PasteSpotData always writes to this panel's
            // estimate grid.
            get { return new SpotDataControl(this); }
        }

        /// <summary>検索条件（連番・様式番号・改訂番号。未設定は null）</summary>
        public KensakuJoken KensakuInfo { get; } = new KensakuJoken();

        /// <summary>貼付モードの確認</summary>
        public NextPasteControl nextPasteCtlr
        {
            // A new checker is built on every read; it holds only the panel, so the answer
            // reflects the panel state at call time.
            get { return new NextPasteControl(this); }
        }

        /// <summary>コピーした明細の取込</summary>
        public MeisaiCopyControl MeisaiCopy
        {
            get { return new MeisaiCopyControl(this); }
        }

        /// <summary>
        /// 合計行の追加：合計を再計算する
        /// </summary>
        public class TotalDataControl
        {
            public Task addTotalData(E010_MitsumoriPanel panel)
            {
                return panel.ReCalcMitsumori();
            }
        }

        /// <summary>
        /// スポット値の貼付：セルに値を設定する
        /// </summary>
        public class SpotDataControl
        {
            private readonly E010_MitsumoriPanel panel;

            public SpotDataControl(E010_MitsumoriPanel panel)
            {
                this.panel = panel;
            }

            public void PasteSpotData(CellPosition position, string value)
            {
                // Stores the string as the cell value on the estimate grid; no recalculation
                // follows, so callers needing updated totals must trigger one.
                this.panel.spread.Cells[position.Row, position.Column].Value = value;
            }
        }

        /// <summary>
        /// 検索条件
        /// </summary>
        public class KensakuJoken
        {
            /// <summary>連番</summary>
            public int? SEQ_NO { get; set; }
            /// <summary>様式番号</summary>
            public int? YOUSHIKI_NO { get; set; }
            /// <summary>改訂番号</summary>
            public int? REV_NO { get; set; }
        }

        /// <summary>
        /// 貼付モードの確認：パネルが編集できる時だけ貼り付ける
        /// </summary>
        public class NextPasteControl
        {
            private readonly E010_MitsumoriPanel panel;

            public NextPasteControl(E010_MitsumoriPanel panel)
            {
                this.panel = panel;
            }

            public bool ShowPasteForInputModeMessage(E010_MitsumotiAction.E010_KeyPress key)
            {
                // The key argument is not read; pasting is allowed only when the panel is both
                // enabled and editable.
                return this.panel.IsEnabled && this.panel.CanEdit;
            }
        }

        /// <summary>
        /// コピーした明細の取込：コピーバッファの明細を指定行に貼り付ける
        /// </summary>
        public class MeisaiCopyControl
        {
            private readonly E010_MitsumoriPanel panel;

            public MeisaiCopyControl(E010_MitsumoriPanel panel)
            {
                this.panel = panel;
            }

            /// <summary>取込できるか（コピーバッファがあり、行が表の中にある）</summary>
            public bool ImportCheck(int firstRow)
            {
                // Only the lower bound is checked here; a row past the end is handled in
                // ImportExecAsync by leaving the active cell unchanged.
                return this.panel.Win.MitViewModel.CopyBuffer != null && firstRow >= 0;
            }

            /// <summary>コピーバッファの明細を指定行から貼り付ける</summary>
            public async Task ImportExecAsync(int firstRow)
            {
                // When firstRow is at or past RowCount, the active cell is not moved before
                // pasting.
                if (firstRow < this.panel.spread.RowCount)
                {
                    // Math.Max turns an inactive column (-1) into column 0 and keeps the current
                    // column otherwise.
                    this.panel.spread.SetActiveCell(firstRow, Math.Max(0, this.panel.spread.ActiveColumnIndex), false);
                }
                // The buffer is read again from the window's view model at this point and pasted
                // once (count 1).
                await this.panel.PasteRepeatMeisaiRowAsync(this.panel.Win.MitViewModel.CopyBuffer, 1);
            }
        }
    }
}
