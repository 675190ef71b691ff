/*
 * Handles cell editing on the estimate spread grid: choosing the candidates for a cell, picking
 * comment colours, placing popups, setting up editors, and checking, committing and summing
 * values. An edit runs through three handlers in order. Spread_CellBeginEdit stores the cell's
 * value in preCellValue. Spread_CellEditEnding runs checkInputVal and cancels a commit that fails.
 * Spread_CellEditEnded compares against preCellValue to decide whether to push an undo entry.
 * colorDialog is shared state too: it is created on first use and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_GyoushabetsuControl
    {
        /// <summary>
        /// セルに表示する施工情報の一覧を作成
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private IEnumerable<UdtReadSekoListRet> selectSekoRec(Cell cell)
        {
            // 列ヘッダ情報取得
            DObjMitsumoriColumnHeader colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            // Both codes start empty, so any path that leaves them unset falls into the "no
            // shumokuCd" branch below and lists every construction entry.
            string shumokuCd = string.Empty;
            string kamokuCd = string.Empty;
            switch (colInf.TableName)
            {
                // On an uchiwake row, both codes come from the view model mapped to the grid row
                // number.
                case "UdtIOUchiwakeInf":
                    VmUchiwakeView uchiwakeView = Panel.DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
                    shumokuCd = uchiwakeView.UchiwakeKihon.SHUMOKU_CD;
                    kamokuCd = uchiwakeView.UchiwakeKihon.KAMOKU_CD;
                    break;
                // On a meisai row, shumokuCd always comes from the first parent uchiwake. kamokuCd
                // comes from the meisai row itself, and falls back to the parent's value when the
                // row has none.
                case "UdtIOMeisaiInf":
                    UdtIOUchiwakeInf firstOyaUchiwake = Panel.MeisaiData.OyaUchiwakeList.First();
                    VmMeisaiView meisaiView = Panel.DataControl.GetMeisaiViewByRowNo(cell.Position.Row);
                    shumokuCd = firstOyaUchiwake.SHUMOKU_CD;
                    kamokuCd = meisaiView.MeisaiKihon.KAMOKU_CD;

                    if (string.IsNullOrWhiteSpace(kamokuCd))
                        kamokuCd = firstOyaUchiwake.KAMOKU_CD;
                    break;
                // Columns from any other table have no candidate list, so callers get null here
                // rather than an empty list.
                default:
                    return null;
            }

            // 検索結果格納用
            List<UdtReadSekoListRet> resList = new List<UdtReadSekoListRet>();

            // 工種コードはあるが科目コードがないとき
            if (!string.IsNullOrWhiteSpace(shumokuCd) && string.IsNullOrWhiteSpace(kamokuCd))
            {
                // 工種コードで検索して施工コードと施工名のみ抽出
                var shumokus = Panel.BukenInitData.SekoList
                                            .Where(A => A.SHUMOKU_CD == shumokuCd)
                                            .OrderBy(A => A.DISP_NO)
                                            .Select(A => new { A.SEKO_CD, A.SEKO_NM })
                                            .Distinct()
                                            .ToList();

                // 施工情報に変換して追加
                resList.AddRange(shumokus.Select(A => new UdtReadSekoListRet { SEKO_CD = A.SEKO_CD, SEKO_NM = A.SEKO_NM })
                               .ToList());
            }
            // 工種・科目コードの両方があるとき
            else if (!string.IsNullOrWhiteSpace(shumokuCd) && !string.IsNullOrWhiteSpace(kamokuCd))
            {
                // 工種・科目コードで検索して取得
                resList.AddRange(Panel.BukenInitData.SekoList
                                    .Where(A => A.SHUMOKU_CD == shumokuCd && A.KAMOKU_CD == kamokuCd)
                                    .OrderBy(A => A.DISP_NO)
                                    .ToList());
            }
            // 工種コードがないとき
            else
            {
                // 全件から施工コードと施工名のみ抽出
                var kamokus = Panel.BukenInitData.SekoList
                                        .OrderBy(A => A.DISP_NO)
                                        .Select(A => new { A.SEKO_CD, A.SEKO_NM })
                                        .Distinct()
                                        .ToList();

                // 施工情報に変換して追加
                resList.AddRange(kamokus.Select(A => new UdtReadSekoListRet { SEKO_CD = A.SEKO_CD, SEKO_NM = A.SEKO_NM })
                                .ToList());
            }

            // When nothing matches, one blank entry is added, so any column that gets a list at
            // all gets at least one item.
            if (resList.Count() == 0)
            {
                resList.Add(new UdtReadSekoListRet());
            }

            return resList;
        }

        /// <summary>
        /// コメント背景色の選択
        /// </summary>
        /// <param name="cell"></param>
        /// <returns>背景色を設定したらTrue</returns>
        private bool selectCommentBackColor(Cell cell)
        {
            bool selectFlg = false;

            // The dialog is built lazily once and kept in the field, so later calls reuse the same
            // instance.
            if (this.colorDialog == null)
            {
                this.colorDialog = new KColorDialog();
            }

            // 背景色選択表示
            if (this.colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                // A cancelled dialog changes nothing and reports that no colour was set.
                return false;
            }

            KSpreadGrid spr = Panel.Spread;

            // ターゲット行取得
            VmSpreadViewBase vmMain = Panel.DataControl.GetMainViewByRowIdx(spr, cell.Position.Row, true);
            // The grid row is found by matching its Tag against the main view model.
            // DefaultIfEmpty makes First return null instead of throwing when no row carries that
            // tag.
            Row row = spr.Rows.Where(A => A.Tag != null && A.Tag.Equals(vmMain)).DefaultIfEmpty().First();
            if (row == null)
                return false;

            DObjMitsumoriColumnHeader colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);

            // Each comment text column and its colour column go to the same comment slot. A click
            // on either one sets that slot's background.
            switch (colInf.ItemName)
            {
                // （内訳）コメント、コメント背景色1
                case "UCHIWAKE_COMMENT":
                case "UCHIWAKE_COMMENT_COLOR":
                // （明細）コメント、コメント背景色1
                case "MEISAI_COMMENT":
                case "MEISAI_COMMENT_COLOR":
                    selectFlg = Panel.SetCommentColor(row.Index, E010_MitsumoriCommon.COMMENT_KBN.COMMENT_1, this.colorDialog.ColorARGB);
                    break;

                // （内訳）コメント2、コメント背景色2
                case "UCHIWAKE_COMMENT_2":
                case "UCHIWAKE_COMMENT_COLOR_2":
                // （明細）コメント2、コメント背景色2
                case "MEISAI_COMMENT_2":
                case "MEISAI_COMMENT_COLOR_2":
                    selectFlg = Panel.SetCommentColor(row.Index, E010_MitsumoriCommon.COMMENT_KBN.COMMENT_2, this.colorDialog.ColorARGB);
                    break;
                default:
                    return false;
            }

            // The result is whatever Panel.SetCommentColor reported for the chosen slot.
            return selectFlg;
        }

        /// <summary>
        /// スプレッド上のセルの位置を画面上での座標へ変換
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private Point getCellScreenPosition(Cell cell)
        {
            // The grid origin comes back in device pixels. The cell bounds are in layout units, so
            // the origin is divided by the DPI scale before the two are added. For example, at
            // scale 1.5 a grid at screen X 300 becomes 200, and a cell at Left 50 gives 250.
            Point pt = Panel.Spread.PointToScreen(new Point(0, 0));
            Rect rect = Panel.Spread.GetCellDisplayBounds(
                cell.Position.Row, 
                cell.Position.Column, 
                SpreadArea.TableView
            );
            Point dpiScale = ControlsUtility.GetDpiScaleFactor(Win);
            return new Point(
                pt.X / dpiScale.X + rect.Left,
                pt.Y / dpiScale.Y + rect.Top
            );
        }

        /// <summary>
        /// セル表示前のイベント
        /// セルタイプによって編集時の表示を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
            // The column header info is looked up from the active cell, not from the element being
            // shown.
            KSpreadGrid spr = sender as KSpreadGrid;

            // 列ヘッダ情報取得
            DObjMitsumoriColumnHeader colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(spr.ActiveCell.Position.ColumnName);

            // 数値セルは書式付きで表示する
            if (e.EditElement is NumberEditElement num)
            {
                if (num.Value != null)
                {
                    // The pattern shows thousands separators and up to four decimals, dropping
                    // trailing zeros. For example, 1234567.5 shows as "1,234,567.5" and 0 shows as
                    // "0".
                    num.Text = num.Value.Value.ToString("###,###,###,##0.####");
                }
            }
            else if (colInf.ItemName == "BUI_NM" || colInf.ItemName == "MEISAI_NM" || colInf.ItemName == "TEKIYO_NM")
            {
                // The column's cell type and the live editor both get multiline, Enter acceptance
                // and an unlimited character length. Length is enforced later in Shift_JIS bytes
                // by checkInputVal.
                TextCellType tempCellType = spr.ActiveColumn.CellType as TextCellType;
                tempCellType.AcceptsReturn = true;
                tempCellType.Multiline = true;
                tempCellType.MaxLength = int.MaxValue;

                TextEditElement textEdit = e.EditElement as TextEditElement;
                textEdit.AcceptsReturn = true;
                textEdit.Multiline = true;
                textEdit.MaxLength = int.MaxValue;
                // The caret is put at the end of any existing text, so typing appends to it.
                textEdit.CaretIndex = textEdit.Text != null ? textEdit.Text.Length : 0;

                // 摘要のときは行数無制限にする
                if (colInf.ItemName == "TEKIYO_NM")
                {
                    textEdit.MaxLineCount = 0;   // 無制限
                }
                else
                {
                    // BUI_NM and MEISAI_NM allow at most two lines. The byte limit in
                    // checkInputVal applies to each line separately.
                    textEdit.MaxLineCount = 2;   // 2行まで
                }
            }
        }

        /// <summary>
        /// セルの編集開始時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_CellBeginEdit(object sender, SpreadCellBeginEditEventArgs e)
        {
            KSpreadGrid spr = sender as KSpreadGrid;
            int row = e.CellPosition.Row;
            int col = e.CellPosition.Column;
            var cell = spr.Rows[row].Cells[col];

            // This value is the baseline that Spread_CellEditEnded compares against to decide on
            // an undo entry.
            preCellValue = cell.Value;
        }

        /// <summary>
        /// セル編集終了時のイベント＆入力チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            // Cancelled edits skip validation entirely.
            if (e.EditAction != SpreadEditAction.Commit)
            {
                // コミットでなければ何もしない
                return;
            }

            Cell cell = Spread.Rows[e.CellPosition.Row].Cells[e.CellPosition.Column];

            // A failed check cancels the commit, and the error is also recorded on the cell
            // because errSetFlg is true.
            if (!checkInputVal(cell, null, true))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <remarks>
        /// 「部位名称」「名称」「摘要名称」を入力する際に入力値のバイト数を制限する
        /// </remarks>
        /// <param name="cell"></param>
        /// <param name="textVal">入力内容（文字列指定がないときはnull）</param>
        /// <param name="errSetFlg"></param>
        /// <returns></returns>
        private bool checkInputVal(Cell cell, string textVal, bool errSetFlg)
        {
            // Shift_JIS counts most full-width characters as 2 bytes and ASCII as 1. So a 32-byte
            // limit admits 16 full-width characters, or 10 full-width plus 12 ASCII.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            DObjMitsumoriColumnHeader colInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            TextEditElement textBox = null;
            int encBytesLimit = 0;
            switch (colInf.ItemName)
            {
                case "BUI_NM":
                    textBox = Spread.EditElement as TextEditElement;
                    // The limit for BUI_NM is fixed. The other two columns read their limits from
                    // the property settings.
                    encBytesLimit = 32;     // 全角16文字
                    break;

                case "MEISAI_NM":
                    textBox = Spread.EditElement as TextEditElement;
                    int? meishoMojisuKbn = Panel.ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                    encBytesLimit = (int)meishoMojisuKbn;
                    // A setting of 0 means no limit, so the check is skipped.
                    if (encBytesLimit == 0)
                    {
                        // 指定文字数なしの時は即OK
                        return true;
                    }
                    break;

                case "TEKIYO_NM":
                    textBox = Spread.EditElement as TextEditElement;
                    // TEKIYO_NM reads its own limit setting, and again 0 skips the check.
                    encBytesLimit = (int)Panel.ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
                    if (encBytesLimit == 0)
                    {
                        // 指定文字数なしの時は即OK
                        return true;
                    }
                    break;

                default:
                    // 指定以外は即OK
                    return true;
            }

            string str = null;
            // A non-empty textVal takes precedence. Null or empty falls back to the text currently
            // in the grid's edit element.
            if (!string.IsNullOrEmpty(textVal))
            {
                // 文字列指定があればそれを対象にする
                str = textVal;
            }
            else
            {
                // Without an edit element there is nothing to measure, so the value passes.
                if (textBox == null)
                {
                    return true;
                }

                str = textBox.Text;
                if (string.IsNullOrEmpty(str))
                {
                    // 未入力はここではチェックしない
                    return true;
                }
            }

            // 入力チェック用のエラー情報を初期化
            Spread[cell.Position].ValidationErrors.Clear();

            // 改行区切りごとにチェック
            var lines = str.Split(new string[] { 
                this.CRLF
            }, StringSplitOptions.None);
            // Each line is measured against the full limit. For example, with a 32-byte limit, two
            // lines of 32 bytes each pass, but a single 33-byte line fails.
            foreach (var line in lines)
            {
                if (enc.GetBytes(line).Length > encBytesLimit)
                {
                    // With errSetFlg false, the method only reports failure and does not mark the
                    // cell.
                    if (errSetFlg)
                    {
                        var errMsg = string.Format(
                            K_ESCOMPASS_CLIENT.Resource.Message.EE010_002,
                            encBytesLimit
                        );
                        Spread[cell.Position].ValidationErrors
                                            .Add(new
                                                SpreadValidationError(errMsg, new Exception(errMsg), -1, -1));
                    }

                    // The check stops at the first line over the limit, so at most one error is
                    // added per call.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// セル編集終了後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // Only committed edits adjust the row height or record undo history.
            if (e.EditAction != SpreadEditAction.Commit)
            {
                // コミットでなければ何もしない
                return;
            }

            KSpreadGrid spr = sender as KSpreadGrid;
            int row = e.CellPosition.Row;
            int col = e.CellPosition.Column;
            // The committed value is read back from the grid, after the editor has written it.
            var cell = Spread.Rows[row].Cells[col];
            object cellValue = cell.Value;

            // 行の高さを調整
            RowHeightAdjust(spr, row);

            // 値が変更されていればUNDO履歴を追加
            if (preCellValue != cellValue)
            {
                // The comparison uses the value stored by Spread_CellBeginEdit for this same edit.
                this.PushUndo(true);
            }

            // The grid display is refreshed last, after the row height and undo history are
            // updated.
            spr.RefreshCellValue();
        }

        /// <summary>
        /// セルの選択が変更されたときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spread_SelectionChanged(object sender, EventArgs e)
        {
            KSpreadGrid spr = (KSpreadGrid)sender;

            // Without a host window there is no status bar, so no sum is calculated.
            if (Win == null)
            {
                return;
            }

            // 選択値の合計をステータスバーに表示する
            decimal? sum = sumRangeValue(spr);
            // A null from sumRangeValue clears the status bar text rather than showing zero.
            if (sum == null)
            {
                // 数値がないとき
                Win.SetStatusSumValue(string.Empty);
            }
            else
            {
                // 小数点以下4桁まで表示
                Win.SetStatusSumValue(((decimal)sum).ToString(DECIMAL_FORMAT_NORMAL));
            }
        }
    }
}
