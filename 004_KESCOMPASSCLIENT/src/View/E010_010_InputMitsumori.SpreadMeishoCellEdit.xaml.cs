/*
 * Handles editing in the estimate window's detail spread grid and recalculates the edited rows.
 * CellBeginEdit can skip its guards for some columns, clears an active filter and checks the row
 * lock before an edit is allowed. CellEditEnding validates text length before the edit commits and
 * can cancel to keep focus on the cell. CellEditEnded recalculates a committed row through
 * spreadMeisaiUpdate, records an undo step, then repeats the formatting and validation.
 * checkCodeMain asks the server for mismatched rows only when one of four company settings is on.
 * All of these work through ActivePanel and its view model, and share the befEditedTeiKakeCd
 * field.
 */
using Infragistics.Calculations;
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Constant;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.DockManager.Events;
using System.Collections;
using Infragistics.Windows.Helpers;
using Infragistics.Windows.DockManager;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid.Design;
using System.IO.Compression;
using System.Windows.Input.StylusPlugIns;
using System.Security.Cryptography;
using System.Management;
using GC_CLIENT_CUSTOM;
using K_BH_COMMON_LIB.DataObject.WebService;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_COLLECTION_COMMON_LIB;
using System.CodeDom.Compiler;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsuori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region パブリック変数

        #endregion
        #region 変更前の掛率CD

        #endregion

        #region 式@チェック処理
        #endregion

        #region 式@チェック処理
        /// <summary>
        /// 式チェック確認処理
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIshikiDuplicateRow>> checkCode(WsCheckCodePrm prm)
        {
            // 式@(品漢)の不一致明細をサーバーで調べる
            HttpResponseMessage response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.E020_ISHIKIMONO_CHECK_CODE, prm);
            // Enum.Parse throws when the status text is not a member name of E020_CHECK_CODE, and
            // that exception reaches the caller uncaught.
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E020_CHECK_CODE)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E020_CHECK_CODE), status)
                != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E020_CHECK_CODE.OK)
            {
                // Any status other than OK gives null, not an empty sequence, which is the same
                // value checkCodeMain returns when no relevant setting is on.
                return null;
            }
            // The body is deserialized as a List and handed back typed as IEnumerable.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<List<UdtIshikiDuplicateRow>>(response);
        }
        #endregion

        #region 並べ替えボタンリセット処理
        /// <summary>
        /// 並べ替えボタンリセット処理
        /// </summary>
        public void resetNarabeKaseButton()
        {
            // Only the sort flag on the window view model is cleared here.
            this.MitViewModel.IsNarabeKae = false;
        }
        #endregion

        #region 明細スプレッド コピー＆ペースト＆DELETEキー実行更新処理
        /// <summary>
        /// 明細スプレッド コピー＆ペースト＆DELETEキー実行更新処理
        /// </summary>
        private async Task spreadMeisaiPasteUpdate(KSpreadGrid kSspread)
        {
            // SpreadBindingFlg stays true for the whole bulk recalculation and is cleared again
            // only after the text boxes are refreshed.
            this.ActivePanel.ViewModel.SpreadBindingFlg = true;

            // 金額の再計算を行う
            foreach (Row row in kSspread.Rows)
            {
                // Each row is recalculated in order and awaited one at a time, always passing the
                // list-price column as the edited column, so every row is computed as if that
                // column had changed.
                await this.spreadMeisaiUpdate(kSspread, this.ActivePanel.retsuTeikaKgDisp.Name, row.Index);
            }

            // 帳票 単価（標準／値引） に半角スペースがスプレッドを前処理をよ通常の表示に遷移する処理を実行
            this.ActivePanel.FromAspreadCellToTextBox();

            // Cleared only after FromAspreadCellToTextBox, so that refresh still runs with the
            // flag set.
            this.ActivePanel.ViewModel.SpreadBindingFlg = false;
        }

        #endregion

        #region 明細スプレッド更新処理

        /// <summary>
        /// 明細スプレッド更新処理
        /// </summary>
        public async Task spreadMeisaiUpdate(KSpreadGrid kSspread, string columnName, int rowidx)
        {
            #region 委託書の場合
            // Consignment documents use their own row calculation and then return, so the totals,
            // tax, colour and count steps below never run for them.
            if (this.MitViewModel.Denpyou.DENPYOU_KBN == DenpyouKbn.ITAKU_SYO)
            {
                await this.ActivePanel.ItakusyoMeisaiCaluc(this.ActivePanel.SelDenRow,
                                                           VmMitsumoriInput.MitsumoriSpreads.MEISAI.value,
                                                           columnName,
                                                           rowidx);
                return;
            }
            #endregion

            #region 商談情報、見積書情報の場合
            // 明細行の計算処理
            if (!await this.ActivePanel.CalculationForRow(
                    SelDenRow: this.ActivePanel.SelDenRow,
                    targetSpread: VmMitsumoriInput.MitsumoriSpreads.MEISAI,
                    columnName: columnName,
                    rowidx: rowidx,
                    detailUpdateFlg: true))
            {
                Debug.WriteLine("ActivePanel.ErrorDispFlg = true");
                // A failed row calculation sets the error flag and stops here; the totals, tax,
                // row colour, line count and W part count are then left as they were. On success
                // those steps run in that fixed order.
                this.ActivePanel.ViewModel.ErrorDispFlg = true;
                return;
            }

            // 総額の再計算を行う
            this.ActivePanel.UpDateSogaka();

            // 消費税更新時のみ
            this.ActivePanel.TzeiSoryoForCountCal();

            // 税額の再計算を行う
            this.ActivePanel.CalculationZeiInfo();

            // 行の色変え
            this.ActivePanel.CalculationHyouziiroRow(Convert.ToInt32(rowidx));

            // 行の数計算
            this.ActivePanel.MeisaiGyouUpdate();

            // 明細行に存在するW品番の個数を計算
            this.ActivePanel.CalculationHinCount();
            #endregion
        }
        #endregion

        #region 式チェック 商品名・文字列入力

        /// <summary>
        /// 式チェック 商品名・文字列入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void spreadMeisho_CellBeginEdit(object sender, SpreadCellBeginEditEventArgs e)
        {
            // When the sales flag equals Format.CR, the supplier-name file setting is 1 and the
            // cell is the first summary column, begin-edit returns at once, so no filter removal
            // or lock check happens and the edit goes ahead.
            if (Format.CR.Equals(this.ActivePanel.ViewModel.SelKaisou.eigyo_flg) &&
                this.ActivePanel.ViewModel.BukenSetei.SHIIRESAKI_NAME_FILE_KBN == 1 &&
                e.CellPosition.ColumnName == this.ActivePanel.retsuTekiyoNm0.Name)
            {
                return;
            }

            // For input kinds Saishinhaku or Dappeibi combined with order kinds Ukumi, Mazayuni or
            // PanelSekouSyuuri, both summary columns likewise skip the checks below.
            if ((this.ActivePanel.ViewModel.InputKubun == InputKbn.Saishinhaku || this.ActivePanel.ViewModel.InputKubun == InputKbn.Dappeibi) && (this.ActivePanel.ViewModel.JuchuKbn1 == JuchuKbn.Ukumi || this.ActivePanel.ViewModel.JuchuKbn1 == JuchuKbn.Mazayuni || this.ActivePanel.ViewModel.JuchuKbn1 == JuchuKbn.PanelSekouSyuuri))
            {
                if (e.CellPosition.ColumnName == this.ActivePanel.retsuTekiyoNm0.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuTeikyoNm90.Name)
                {
                    return;
                }
            }

            // 回に同案をコピーの際、この処理を行う必要がないため、処理を抜ける
            if (this.MitViewModel.copyedFromKai != int.MaxValue)
            {
                // int.MaxValue marks that no copy between rounds is running; any other value
                // leaves at once.
                return;
            }

            bool filterResetFlg = false;
            // The sender is cast directly, so a sender that is not a KSpreadGrid throws
            // InvalidCastException.
            KSpreadGrid spread = (KSpreadGrid)sender;
            //フィルター中は解除
            //解除された場合はセルをActive
            if (spread.PerformAction(SpreadGridCommands.RemoveFilter) == SpreadGridCommandResult.Complete)
            {
                // When a filter was removed, the same cell is reactivated and this edit is
                // cancelled, so the first edit attempt on a filtered grid only clears the filter;
                // filterResetFlg records that case.
                spread.SetActivePosition(e.CellPosition, false);
                e.Cancel = true;
                filterResetFlg = true;
            }

            //ユーザー・ロックチェック
            var dgstrShurui = spread.id == VmMitsumoriInput.MitsumoriSpreads.KIJUN
                              ? VmMitsumoriInput.MitsumoriSpreads.KIJUN.value
                              : VmMitsumoriInput.MitsumoriSpreads.MEISAI.value;
            // The lock check uses the spread kind that matches the grid's id (KIJUN or MEISAI),
            // together with the row being edited.
            bool changeFlg = await IdChecker.IdCheck_b(this.ActivePanel.ViewModel.SelDenpyou, dgstrShurui, e.CellPosition.Row, this.ActivePanel);  // 明細スプレッド用のロックチェックを利用する
            if (!changeFlg)
            {
                // If the lock check fails, the cell stays active, the edit is cancelled and the
                // information button is disabled before returning.
                spread.SetActivePosition(e.CellPosition, false);
                e.Cancel = true;

                //メニューにまだ戻ってないので一旦これで対応。
                this.ActivePanel.disableInformationButton();

                return;
            }

            if (filterResetFlg && !e.Cancel)
            {
                //ユーザー・ロックチェック失敗でこちらに入った時点で_changeFlgは解除してあるので触らない
                await IdChecker.CustomLockRemove(this.ActivePanel.ViewModel.SelDenpyou, dgstrShurui, this.ActivePanel);  // 明細スプレッド用のロック開放チェックを利用する 
            }

            // Only when no filter was removed, and the edit therefore proceeds, is the
            // estimate-load flag cleared.
            if (!filterResetFlg)
            {
                //見積書読込のフラグ元に戻す
                this.ActivePanel.loadMitumoriFlg = false;
            }
        }

        #endregion

        #region 式チェック 商品名・文字列入力完了
        /// <summary>
        /// 式チェック 商品名・文字列入力完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void spreadMeisho_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // 確定した入力の明細行を計算して更新区分を "U" にし、元に戻す情報に追加する
            if (e.EditAction == SpreadEditAction.Commit)
            {
                // A committed edit is recalculated and added to undo before the bypass checks
                // below, so even the bypassed summary columns get a row recalculation.
                await this.spreadMeisaiUpdate(this.ActivePanel.spreadMeisho, e.CellPosition.ColumnName, e.CellPosition.Row);
                await this.ActivePanel.addUndoRedoMeisaiSpread();
            }

            // Same bypass as in begin-edit; here it skips the formatting and length checks.
            if (Format.CR.Equals(this.ActivePanel.ViewModel.SelKaisou.eigyo_flg) &&
                this.ActivePanel.ViewModel.BukenSetei.SHIIRESAKI_NAME_FILE_KBN == 1 &&
                e.CellPosition.ColumnName == this.ActivePanel.retsuTekiyoNm0.Name)
            {
                return;
            }

            // Same input-kind and order-kind bypass as in begin-edit, applied to both summary
            // columns.
            if ((this.ActivePanel.ViewModel.InputKubun == InputKbn.Saishinhaku || this.ActivePanel.ViewModel.InputKubun == InputKbn.Dappeibi) && (this.ActivePanel.ViewModel.JuchuKbn1 == JuchuKbn.Ukumi || this.ActivePanel.ViewModel.JuchuKbn1 == JuchuKbn.Mazayuni || this.ActivePanel.ViewModel.JuchuKbn1 == JuchuKbn.PanelSekouSyuuri))
            {
                if (e.CellPosition.ColumnName == this.ActivePanel.retsuTekiyoNm0.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuTeikyoNm90.Name)
                {
                    return;
                }
            }

            // Only column 0 and column MAX_RETSU_CNT - 2 enter this block; with MAX_RETSU_CNT of
            // 10 that means columns 0 and 8, and the column-name checks inside must also match.
            if (e.CellPosition.Column == 0 || e.CellPosition.Column == this.MitViewModel.MAX_RETSU_CNT - 2)
            {
                //編集終了前の書式適用
                int kbn = int.MinValue;
                if (e.CellPosition.ColumnName == this.ActivePanel.retsuTekiyoNm0.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuTeikyoNm90.Name)
                {
                    // TEKIYO_MOJISU_KBN is read through .Value, so a null setting throws
                    // InvalidOperationException.
                    kbn = this.ActivePanel.ViewModel.BukenSetei.TEKIYO_MOJISU_KBN.Value;
                }
                else if (e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiNm0.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiNm90.Name)
                {
                    kbn = this.ActivePanel.ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;
                }
                else if (e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiSu0Disp.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiSu1Disp.Name)
                {
                    // Quantity columns run meisaiSuCalc with true and no event args, unlike the
                    // ending handler, which passes false and the event.
                    this.meisaiSuCalc(true, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.EDIT, e.CellPosition.Row, e.CellPosition.Column, e.CellPosition.ColumnName);
                }
                else if (e.CellPosition.ColumnName == this.ActivePanel.retsuBugakari0Disp.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuTeikaKgDisp.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuKijunTNDisp.Name
                    || e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiTN0.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiTN1.Name)
                {
                    // Price and rate columns run tankaCalc without event args after commit.
                    this.tankaCalc(false, null, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.EDIT, e.CellPosition.Row, e.CellPosition.Column, e.CellPosition.ColumnName);
                }

                if (e.CellPosition.Column == this.ActivePanel.retsuTeiKakeritsuCd.Index)
                {
                    //編集後のＣＤが初期値はクリアされた場合、戻る。
                    this.befEditedTeiKakeCd = (this.ActivePanel.spreadMeisho[e.CellPosition].Value as string ?? string.Empty).Trim();
                }

                // kbn keeps int.MinValue unless a name or summary column matched, so only those
                // columns are length-checked; a setting of 0 or less also skips the check.
                if (kbn > 0)
                {
                    var editElement = this.ActivePanel.spreadMeisho.EditElement as TextEditElement;

                    this.ActivePanel.spreadMeisho[e.CellPosition].ValidationErrors.Clear();
                    var text = default(string);
                    var val = this.ActivePanel.spreadMeisho.Cells[e.CellPosition.Row, e.CellPosition.Column].Text;
                    // If there is no text editor or its text is empty, nothing is checked, and
                    // since the errors were already cleared, an emptied cell shows no error.
                    if (editElement == null || string.IsNullOrEmpty(editElement.Text))
                    {
                        return;
                    }
                    text = editElement.Text;

                    // The length check uses the setting value, which is also placed into the
                    // WE010_007 message.
                    if (!this.ActivePanel.checkInputValSpreadMeisai(text, kbn))
                    {
                        var msg = string.Format(Message.WE010_007, kbn);
                        // After the error is added, the event is cancelled through CancelEventArgs
                        // and the remaining checks are skipped.
                        this.ActivePanel.spreadMeisho[e.CellPosition].ValidationErrors.Add(new SpreadValidationError(msg, new Exception(msg)));

                        ((System.ComponentModel.CancelEventArgs)e).Cancel = true;

                        return;
                    }

                    // The ANSI-character check runs only after the length check passes, and only
                    // in this commit handler, not in CellEditEnding.
                    if (!this.ActivePanel.checkInputValAnsiSpreadMeisai(text))
                    {
                        var msg = Message.WE010_023;

                        this.ActivePanel.spreadMeisho[e.CellPosition].ValidationErrors.Add(new SpreadValidationError(msg, new Exception(msg)));

                        ((System.ComponentModel.CancelEventArgs)e).Cancel = true;

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 入力終了後イベントの式チェック関数。
        /// SpreadGridのカーソル上下左右のキー処理で実行することで、
        /// エラー時にフォーカスを入力セルに強制的に付ける。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spreadMeisho_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            // 編集モードに入らずにESCキーで編集モードを抜けた場合
            if (e.EditAction == SpreadEditAction.CancelEdit)
            {
                // Cancelled edits return before the cell's validation errors are cleared, so
                // existing errors stay.
                return;
            }

            // -1 leaves length validation off for any column not matched below.
            int kbn = -1;
            this.ActivePanel.spreadMeisho[e.CellPosition].ValidationErrors.Clear();
            if (e.CellPosition.ColumnName == this.ActivePanel.retsuTekiyoNm0.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuTeikyoNm90.Name)
            {
                // The explicit cast from the nullable setting throws when it has no value.
                kbn = (int)this.ActivePanel.ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
            }
            else if (e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiNm0.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiNm90.Name)
            {
                kbn = this.ActivePanel.ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;
            }
            else if (e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiSu0Disp.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiSu1Disp.Name)
            {
                // The event is passed so the quantity calculation can act on the pending edit; the
                // length check is skipped.
                this.meisaiSuCalc(false, e, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.EDIT, e.CellPosition.Row, e.CellPosition.Column, e.CellPosition.ColumnName);
                return; // フォーカスを強制的に移動しない
            }
            else if (e.CellPosition.ColumnName == this.ActivePanel.retsuBugakari0Disp.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuTeikaKgDisp.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuKijunTNDisp.Name
                || e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiTN0.Name || e.CellPosition.ColumnName == this.ActivePanel.retsuMeisaiTN1.Name)
            {
                // Price columns hand the event to tankaCalc in the same way and skip the length
                // check.
                this.tankaCalc(false, e, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.EDIT, e.CellPosition.Row, e.CellPosition.Column, e.CellPosition.ColumnName);
                return; // フォーカスを強制的に移動しない
            }

            // 掛率CD変更
            if (e.CellPosition.Column == this.ActivePanel.retsuTeiKakeritsuCd.Index)
            {
                // Same trimmed capture of the rate code as in the commit handler, taken here
                // before commit.
                this.befEditedTeiKakeCd = (this.ActivePanel.spreadMeisho[e.CellPosition].Value as string ?? string.Empty).Trim();
            }

            if (kbn > 0)
            {
                var editElement = this.ActivePanel.spreadMeisho.EditElement as TextEditElement;
                this.ActivePanel.spreadMeisho[e.CellPosition].ValidationErrors.Clear();
                var text = default(string);
                var val = ((SpreadGridArea)this.ActivePanel.spreadMeisho.Cells)[e.CellPosition.Row, e.CellPosition.Column].Text;
                if (editElement == null || string.IsNullOrEmpty(editElement.Text))
                {
                    return;
                }
                text = editElement.Text;

                if (!this.ActivePanel.checkInputValSpreadMeisai(text, kbn))
                {
                    var msg = string.Format(Message.WE010_007, kbn);
                    this.ActivePanel.spreadMeisho[e.CellPosition].ValidationErrors.Add(new SpreadValidationError(msg, new Exception(msg)));

                    // Cancelling the ending event keeps the editor open on this cell, so cursor
                    // keys cannot move away from invalid text.
                    e.Cancel = true;  // フォーカスを強制的に移動しない

                    return;
                }
            }
        }

        /// <summary>
        /// 渡された文字列を計算する
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private CalculationValue calculateString(string val)
        {
            // Any exception thrown while evaluating is swallowed and turned into null.
            try
            {
                if (string.IsNullOrEmpty(val))
                {
                    // Null or empty input gives null without evaluating.
                    return null;
                }

                // 3桁カンマ区切りを除外
                string calcVal = val.Replace(",", string.Empty);

                // 計算を実施
                XamCalculationManager calcMana = new KCalculationManager();
                // With thousands separators removed, the text is evaluated as a formula; for
                // example "1,200*2" becomes "1200*2" and evaluates to 2400.
                CalculationValue calcVal1 = calcMana.CalculateFormula(calcVal);

                // A formula the engine cannot evaluate returns null.
                if (calcVal1.IsError)
                {
                    return null;
                }

                decimal decimalVal = new decimal(0);
                // The result must parse as a decimal in the current culture; a non-numeric result
                // gives null.
                if (!decimal.TryParse(calcVal1.Value.ToString(), out decimalVal))
                {
                    return null;
                }

                // The CalculationValue itself is returned; the parsed decimal only serves as a
                // check.
                return calcVal1;
            }
            catch
            {
                return null;
            }
        }
        #endregion




        #region 式@チェック処理
        /// <summary>
        /// 式チェック確認処理
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<UdtIshikiDuplicateRow>> checkCodeMain()
        {
            // 式＠(品漢)を表示しているかどうか判定
            if (!this.ActivePanel.check住宅会社設定確認処理Flg(Format.Shohin) &&
                !this.ActivePanel.check住宅会社設定確認処理Flg(Format.Kokyaku) &&
                !this.ActivePanel.check住宅会社設定確認処理Flg(Format.KokyakuToOrokan) &&
                !this.ActivePanel.check住宅会社設定確認処理Flg(Format.OrokanToWcadKokyaku))
            {
                // If none of the four company settings is on, no server call is made and null is
                // returned.
                return null;
            }

            // 式@チェック処理
            IEnumerable<UdtIshikiDuplicateRow> lstIshikiRows = await this.checkCode(this.ActivePanel.MakeWebServicePrm());

            // The server result is returned as is, including null for a status other than OK.
            return lstIshikiRows;
        }
        #endregion

    }
}
