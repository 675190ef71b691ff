/*
 * Maps the row-level entry points of the estimate panel onto a few shared operations. Most
 * calculation requests end in ReCalcMitsumori, status-bar requests end in updateSelStatusBarAsync,
 * and edits on the detail grid go to the owning window's SpreadMeisaiChangeEvent. The estimate
 * grid (spread) and the detail grid (spreadMeisho) are the shared state, and each row index refers
 * to the grid the method names. Many parameters are accepted but never read, so most results
 * depend only on panel state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル（見積入力画面の明細スプレッドの計算・入力チェック・イベント処理）
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 式＠を表示する住宅会社設定の書式（Format.Shohin 等）
        /// </summary>
        private readonly HashSet<string> jutakuKaishaSetteiFormats = new HashSet<string>();

        /// <summary>
        /// 選択中の伝票の行（見積スプレッドのアクティブ行）
        /// </summary>
        public int SelDenRow
        {
            // Is -1 when the estimate grid has no active row, so callers that index with it must
            // check first.
            get { return this.spread.ActiveRowIndex; }
        }

        /// <summary>
        /// 委託書の明細行の計算：見積を再計算する
        /// </summary>
        public async Task ItakusyoMeisaiCaluc(int selDenRow, string spreadKind, string columnName, int rowidx)
        {
            await this.ReCalcMitsumori();
        }

        /// <summary>
        /// 明細行の計算：明細スプレッドの行は変更した列から行を計算し更新区分を "U" にする（SpreadMeisaiChangeEvent）
        /// </summary>
        /// <returns>計算できた場合 true</returns>
        public Task<bool> CalculationForRow(int SelDenRow, VmMitsumoriInput.MitsumoriSpread targetSpread, string columnName, int rowidx, bool detailUpdateFlg)
        {
            // Only the MEISAI spread gets per-row handling; any other target, including null,
            // falls through to a full recalculation.
            if (targetSpread == VmMitsumoriInput.MitsumoriSpreads.MEISAI)
            {
                // The window's handler runs synchronously, and the result is reported as true
                // without inspecting anything it did.
                this.Win.SpreadMeisaiChangeEvent(this.spreadMeisho, rowidx, columnName);
                return Task.FromResult(true);
            }
            return this.ReCalcMitsumori();
        }

        /// <summary>
        /// 総額の再計算（縦計）
        /// </summary>
        public void UpDateSogaka()
        {
            // Both passes run on the shared MitsumoriCalc: all breakdown totals first, then all
            // detail totals.
            this.MitsumoriCalc.TateKeisanAllUchiwake();
            this.MitsumoriCalc.TateKeisanAllMeisai();
        }

        /// <summary>
        /// 消費税の再計算
        /// </summary>
        public void TzeiSoryoForCountCal()
        {
            this.MitsumoriCalc.ShohizeiKeisanAll();
        }

        /// <summary>
        /// 税額の再計算（税額計の再設定）
        /// </summary>
        public Task<bool> CalculationZeiInfo()
        {
            return this.setZeigakuKei(false);
        }

        /// <summary>
        /// 明細スプレッドの行の色を設定し直す（行は明細スプレッドの行）
        /// </summary>
        public void CalculationHyouziiroRow(int rowIdx)
        {
            // A negative index, or one at or past RowCount, is ignored, so a missing selection
            // never reaches the color routine.
            if (rowIdx >= 0 && rowIdx < this.spreadMeisho.RowCount)
            {
                this.initialMitsumoriKakusuMeisaiColor(rowIdx, 1, this.spreadMeisho);
            }
        }

        /// <summary>
        /// 明細行の行数の表示（ステータスバー）を更新する
        /// </summary>
        public Task MeisaiGyouUpdate()
        {
            return this.updateSelStatusBarAsync();
        }

        /// <summary>
        /// 明細行の品番の個数の表示（ステータスバー）を更新する
        /// </summary>
        public Task CalculationHinCount()
        {
            return this.updateSelStatusBarAsync();
        }

        /// <summary>
        /// 連動集計をやり直す：見積を再計算する
        /// </summary>
        /// <param name="isConfirm">確認を表示するか</param>
        public Task<bool> execDendoShukei(bool isConfirm)
        {
            return this.ReCalcMitsumori();
        }

        /// <summary>
        /// 住宅会社設定で、指定した書式の式＠を表示するか
        /// </summary>
        /// <param name="format">書式（Format.Shohin 等）</param>
        public bool check住宅会社設定確認処理Flg(string format)
        {
            return this.jutakuKaishaSetteiFormats.Contains(format);
        }

        /// <summary>
        /// 式＠チェックのサービスパラメータを作る（物件番号と内訳番号）
        /// </summary>
        public WsCheckCodePrm MakeWebServicePrm()
        {
            return new WsCheckCodePrm
            {
                Ccm_Context = this.BukenInfo?.BUKEN_NO?.ToString(),
                Ccm_DataParams = this.CurrentNode?.Tree?.UCHIWAKE_NO?.ToString(),
            };
        }

        /// <summary>
        /// 入力文字が Shift_JIS で表せるか
        /// </summary>
        public bool checkInputValAnsiSpreadMeisai(string textVal)
        {
            // Null or empty text has no characters to encode, so it is accepted.
            if (string.IsNullOrEmpty(textVal))
            {
                return true;
            }
            // The exception fallbacks make GetBytes throw on the first character with no Shift_JIS
            // mapping instead of substituting a replacement byte; that throw is what the catch
            // below detects.
            var encoding = System.Text.Encoding.GetEncoding("Shift_JIS", System.Text.EncoderFallback.ExceptionFallback, System.Text.DecoderFallback.ExceptionFallback);
            try
            {
                encoding.GetBytes(textVal);
                return true;
            }
            catch (System.Text.EncoderFallbackException)
            {
                // Only an encoding failure becomes false; any other exception propagates to the
                // caller.
                return false;
            }
        }

        /// <summary>
        /// 明細スプレッドの編集中のセルを確定する
        /// </summary>
        public void FromAspreadCellToTextBox()
        {
            // Commits the pending editor value into the detail grid, so code that reads the cell
            // next sees what was typed.
            this.spreadMeisho.CommitCellEdit(true);
        }

        /// <summary>
        /// ロックが取れなかった時：ボタンの有効・無効を評価し直す
        /// </summary>
        public void disableInformationButton()
        {
            // Makes WPF re-query CanExecute on every command, so bound buttons pick up the new
            // enabled state without any other event.
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// 明細スプレッドの貼付後：貼付範囲の行の高さを調整する
        /// </summary>
        public Task setPasteMeishoCommon()
        {
            foreach (CellRange range in this.spreadMeisho.SelectedRanges)
            {
                // Each range is clamped to 0 and to RowCount. For example, a range at Row 8 with
                // RowCount 5 on a 10-row grid adjusts only rows 8 and 9.
                for (int row = Math.Max(0, range.Row); row < range.Row + range.RowCount && row < this.spreadMeisho.RowCount; row++)
                {
                    this.RowHeightAdjustMeisai(row);
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// 明細スプレッドのキー操作：ツリーの変更中はキー入力を受け付けない（見積スプレッドと同じ）
        /// </summary>
        public Task setPreviewKeyDownCommon(KeyEventArgs e)
        {
            if (this.IsTreeChanging)
            {
                // While the tree is changing, marking the key handled stops the grid from acting
                // on it; otherwise the event passes through untouched.
                e.Handled = true;
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// 明細スプレッドのキーアップ：選択範囲の集計（ステータスバー）を更新する
        /// </summary>
        public Task setKeyboardEventShoriCommon(KSpreadGrid kSpread)
        {
            return this.updateSelStatusBarAsync();
        }

        /// <summary>
        /// 明細スプレッドの選択変更
        /// </summary>
        public Task spreadMeisho_SelectionChangedCommon(object sender)
        {
            // Reuses the panel's own selection handler with empty args, so sender is the only
            // information carried over.
            this.spreadMeisho_SelectionChanged(sender, EventArgs.Empty);
            return Task.CompletedTask;
        }

        /// <summary>
        /// 明細スプレッドの上セル複写：画面の spreadMeisaiCut（上セル複写）が上のセルをコピーし spreadMeisaiPaste で貼付ける（計算、更新区分、元に戻す）
        /// </summary>
        public Task cellUpperPasteMeisaiCom()
        {
            // UP_CELL_COPY tells the window's cut routine to do the upper-cell copy; the returned
            // task is already complete and does not track the paste.
            this.Win.spreadMeisaiCut(E010_MitsumoriCommon.COPY_KBN.UP_CELL_COPY);
            return Task.CompletedTask;
        }
    }
}
