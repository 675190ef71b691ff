/*
 * Keeps the multi-line comment and note text of an estimate panel in step with line-level edits,
 * and also runs row deletion and copy or cut to a buffer for the spread grid. insertCrlfToString
 * and deleteCrlfToString turn a grid row into a line index and fetch that row's main view through
 * DataControl. They then rewrite the two comment fields and every detail note that has a
 * MOTO_TEI_KBN, through insertCrlfString and deleteCrlfString, each with its own line limit. The
 * two delete methods clear the grid model, raise the modify flag, await DataControl, then redraw
 * and clear the flag. CopyToBuffer picks a buffer name and kind from the copy kind and the panel's
 * DataKbn, and isCutColumnOnly decides whether the DataControl copy runs at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel :
        UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// 選択行の後に改行を追加する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="cnt"></param>
        private void insertCrlfToString(int rowIdx, int cnt)
        {
            var sprd = this.spread;
            // A negative index from rowIndexToInsIdx ends the method before any field is read or
            // changed.
            var insIdx = rowIndexToInsIdx(rowIdx);
            if (insIdx < 0)
            {
                return;
            }
            bool isEdit = false;
            string wkCmt = null;
            string wkCmt2 = null;
            // The limit for the two comment fields is taken with kind 0; each detail note gets its
            // own limit from its MOTO_TEI_KBN inside the loop below.
            int maxLine = getMaxLineInString(rowIdx, 0);
            // A DataKbn other than UCHIWAKE or MEISAI matches no case, and every field stays as it
            // was.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // isEdit is always false here, so the lookup runs with withNewRow false; when
                    // it returns null nothing is changed.
                    VmUchiwakeView uMainView = DataControl.GetUMainViewByRowIdx(sprd, rowIdx, withNewRow: isEdit);
                    if (uMainView == null) { return; }
                    wkCmt = uMainView.UchiwakeKihon.UCHIWAKE_COMMENT;
                    uMainView.UchiwakeKihon.UCHIWAKE_COMMENT = insertCrlfString(wkCmt, insIdx, cnt, maxLine);
                    wkCmt2 = uMainView.UchiwakeKihon.UCHIWAKE_COMMENT_2;
                    uMainView.UchiwakeKihon.UCHIWAKE_COMMENT_2 = insertCrlfString(wkCmt2, insIdx, cnt, maxLine);
                    // Each detail entry is rewritten in its own Parallel.ForEach iteration,
                    // touching only that entry's note; entries whose MOTO_TEI_KBN is null are
                    // skipped.
                    Parallel.ForEach(uMainView.UchiwakeDetail, uchiDetail =>
                    {
                        if (uchiDetail.Value.MOTO_TEI_KBN.HasValue)
                        {
                            var max_Line = getMaxLineInString(rowIdx, uchiDetail.Value.MOTO_TEI_KBN);
                            var wkBiko = uchiDetail.Value.UCHIWAKE_BIKO;
                            uchiDetail.Value.UCHIWAKE_BIKO = insertCrlfString(wkBiko, insIdx, cnt, max_Line);
                        }
                    });
                    break;
                // Same steps as the UCHIWAKE case, applied to the MEISAI comment fields and the
                // detail notes.
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    VmMeisaiView mMainView = DataControl.GetMMainViewByRowIdx(sprd, rowIdx, withNewRow: isEdit);
                    if (mMainView == null) { return; }
                    wkCmt = mMainView.MeisaiKihon.MEISAI_COMMENT;
                    mMainView.MeisaiKihon.MEISAI_COMMENT = insertCrlfString(wkCmt, insIdx, cnt, maxLine);
                    wkCmt2 = mMainView.MeisaiKihon.MEISAI_COMMENT_2;
                    mMainView.MeisaiKihon.MEISAI_COMMENT_2 = insertCrlfString(wkCmt2, insIdx, cnt, maxLine);
                    Parallel.ForEach(mMainView.MeisaiDetail, meiDetail =>
                    {
                        if (meiDetail.Value.MOTO_TEI_KBN.HasValue)
                        {
                            var max_Line = getMaxLineInString(rowIdx, meiDetail.Value.MOTO_TEI_KBN);
                            var wkBiko = meiDetail.Value.MEISAI_BIKO;
                            meiDetail.Value.MEISAI_BIKO = insertCrlfString(wkBiko, insIdx, cnt, max_Line);
                        }
                    });
                    break;
            }
        }

        /// <summary>
        /// 指定行以降に空行を追加する
        /// </summary>
        /// <param name="str">変換対象文字列</param>
        /// <param name="idx">入力箇所</param>
        /// <param name="cnt">入力行数</param>
        /// <param name="maxLine">最大行数</param>
        private string insertCrlfString(string str, int idx, int cnt, int maxLine)
        {
            // Null or empty text is returned as is, so no blank lines are ever added to an empty
            // field.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            var lines = E010_MitsumoriCommon.SplitByCrlf(str).ToList();
            // A split that gives a single empty line is also returned unchanged.
            if ((1 == lines.Count()) && string.IsNullOrEmpty(lines[0])) { return str; }

            // An index past the last line leaves the text unchanged; an idx equal to the line
            // count is still accepted.
            if (lines.Count < idx)
            {
                return str;
            }
            // With idx 0 or 1 and only one line, an empty line is put in front, so the one real
            // line sits at index 1 and falls in the part after the insertion point.
            if ((idx <= 1) && (1 == lines.Count()))
            {
                lines.Insert(0, string.Empty);
            }

            // line counts every line written to sb. maxLine is checked only for the blank lines
            // and the lines after idx, so the first idx lines are always kept.
            int line = 0;
            var sb = new StringBuilder();
            // 行挿入分を除く
            for (int i = 0; i < idx; i++)
            {
                sb.AppendLine(lines[i]);
                line++;
            }

            // Builds an index-to-line map and counts the non-empty lines at or after idx. Blanks
            // are inserted only when some text follows the insertion point; otherwise the result
            // keeps just the first idx lines and drops the rest.
            if ((0 < lines.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Key >= idx && !string.IsNullOrEmpty(A.Value)).Count()))
            {
                // 改行を挿入
                for (int i = 0; i < cnt; i++)
                {
                    // Blank lines stop once the total reaches maxLine. The lines after idx then
                    // get no room either, so text pushed past the limit is dropped.
                    if (line >= maxLine) { break; }
                    sb.AppendLine();
                    line++;
                }
                // 挿入以降の文字列配置
                for (int i = idx; i < lines.Count; i++)
                {
                    if (line >= maxLine) { break; }
                    sb.AppendLine(lines[i]);
                    line++;
                }
            }
            var newStr = sb.ToString();
            // Removes the last two characters, the line break left by the final AppendLine. This
            // is skipped when idx is 0 and at most one line was written, which keeps Substring off
            // an empty string. Example: "A\r\nB", idx 1, cnt 1, maxLine 5 builds "A\r\n\r\nB\r\n"
            // and returns "A\r\n\r\nB".
            if (idx >= 1 || line > 1)
            {
                newStr = newStr.Substring(0, (newStr.Length - 2));
            }
            return newStr;
        }

        /// <summary>
        /// 選択行を削除して詰める
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="cnt"></param>
        private void deleteCrlfToString(int rowIdx, int cnt)
        {
            var sprd = this.spread;
            var insIdx = rowIndexToInsIdx(rowIdx);
            if (insIdx < 0)
            {
                return;
            }
            bool isEdit = false;
            string wkCmt = null;
            string wkCmt2 = null;
            // The starting value 2 is overwritten in both handled cases before it is read, so it
            // never reaches deleteCrlfString.
            int maxLine = 2;
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // isEdit stays false, so the lookup runs with withNewRow false; a null view
                    // leaves every field unchanged.
                    VmUchiwakeView uMainView = DataControl.GetUMainViewByRowIdx(sprd, rowIdx, withNewRow: isEdit);
                    if (uMainView == null) { return; }
                    maxLine = getMaxLineInString(rowIdx, 0);
                    wkCmt = uMainView.UchiwakeKihon.UCHIWAKE_COMMENT;
                    uMainView.UchiwakeKihon.UCHIWAKE_COMMENT = deleteCrlfString(wkCmt, insIdx, cnt, maxLine);
                    wkCmt2 = uMainView.UchiwakeKihon.UCHIWAKE_COMMENT_2;
                    uMainView.UchiwakeKihon.UCHIWAKE_COMMENT_2 = deleteCrlfString(wkCmt2, insIdx, cnt, maxLine);
                    // Each detail note with a MOTO_TEI_KBN loses the same lines as the comments,
                    // under its own limit, in a separate parallel iteration.
                    Parallel.ForEach(uMainView.UchiwakeDetail, uchiDetail =>
                    {
                        if (uchiDetail.Value.MOTO_TEI_KBN.HasValue)
                        {
                            var max_Line = getMaxLineInString(rowIdx, uchiDetail.Value.MOTO_TEI_KBN);
                            var wkBiko = uchiDetail.Value.UCHIWAKE_BIKO;
                            uchiDetail.Value.UCHIWAKE_BIKO = deleteCrlfString(wkBiko, insIdx, cnt, max_Line);
                        }
                    });
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // Same steps as the UCHIWAKE case, applied to the MEISAI comment fields and
                    // the detail notes.
                    VmMeisaiView mMainView = DataControl.GetMMainViewByRowIdx(sprd, rowIdx, withNewRow: isEdit);
                    if (mMainView == null) { return; }
                    maxLine = getMaxLineInString(rowIdx, 0);
                    wkCmt = mMainView.MeisaiKihon.MEISAI_COMMENT;
                    mMainView.MeisaiKihon.MEISAI_COMMENT = deleteCrlfString(wkCmt, insIdx, cnt, maxLine);
                    wkCmt2 = mMainView.MeisaiKihon.MEISAI_COMMENT_2;
                    mMainView.MeisaiKihon.MEISAI_COMMENT_2 = deleteCrlfString(wkCmt2, insIdx, cnt, maxLine);
                    Parallel.ForEach(mMainView.MeisaiDetail, meiDetail =>
                    {
                        if (meiDetail.Value.MOTO_TEI_KBN.HasValue)
                        {
                            var max_Line = getMaxLineInString(rowIdx, meiDetail.Value.MOTO_TEI_KBN);
                            var wkBiko = meiDetail.Value.MEISAI_BIKO;
                            meiDetail.Value.MEISAI_BIKO = deleteCrlfString(wkBiko, insIdx, cnt, max_Line);
                        }
                    });
                    break;
            }
        }

        /// <summary>
        /// 指定行以降の改行を削除する
        /// </summary>
        private string deleteCrlfString(string str, int idx, int cnt, int maxLine)
        {
            // Null or empty text is returned unchanged.
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            // 対象文字列
            var dstStr = str;
            var lines = E010_MitsumoriCommon.SplitByCrlf(dstStr).ToList();
            if ((1 == lines.Count()) && string.IsNullOrEmpty(lines[0])) { return str; }
            // An index past the last line leaves the text unchanged.
            if (lines.Count < idx)
            {
                return str;
            }

            // Unlike insertion, the empty line is put in front only when exactly one line is
            // removed, so the single real line sits at index 1.
            if ((idx <= 1) && (cnt == 1) && (1 == lines.Count()))
            {
                lines.Insert(0, string.Empty);
            }

            var sb = new StringBuilder();
            int line = 0;
            // 既存の文字列
            for (int i = 0; i < lines.Count; i++)
            {
                // 行詰め対象以外は文字列配置
                if (i < idx || i >= idx + cnt)
                {
                    // Lines from idx to idx+cnt-1 are skipped. The kept lines are capped at
                    // maxLine counted from the start, so any kept lines beyond the limit are
                    // dropped.
                    if (line >= maxLine) { break; }
                    sb.AppendLine(lines[i]);
                    line++;
                }
            }
            var newStr = sb.ToString();
            // The trailing line break is removed only when more than one line was kept, so a
            // single kept line keeps its final break. Example: "A\r\nB\r\nC", idx 1, cnt 1,
            // maxLine 5 keeps A and C and returns "A\r\nC".
            if (newStr.Length > 2 && line > 1)
            {
                newStr = newStr.Substring(0, (newStr.Length - 2));
            }
            // If nothing but line breaks is left, null is returned instead of a string. Example:
            // "A" with idx 1 and cnt 1 becomes ["", "A"], keeps only the empty line, builds "\r\n"
            // and returns null.
            if (string.IsNullOrEmpty(newStr.Replace("\r\n", string.Empty)))
            {
                return null;
            }
            return newStr;
        }

        /// <summary>
        /// 選択行を削除する
        /// </summary>
        /// <remarks>
        /// Async化：非同期メソッドの呼び出し先を修正
        /// </remarks>
        public async void DeleteRowAsync(E010_MitsumoriCommon.ROW_DELETE_MODE mode)
        {
            // グリッドクリア
            ClearGridModel();

            // The modify flag is raised before the awaited delete and cleared only after the
            // layout update and redisplay, so it stays set for the whole delete and redraw.
            this.DataControl.SetModifyFlg();
            await DataControl.DeleteRowAsync(spread, mode);
            this.spread.UpdateLayout();
            this.reDispMitsumori();
            this.DataControl.ClearModifyFlg();
        }

        /// <summary>
        /// 見積書情報データ内明細情報を無条件に削除する。
        /// </summary>
        /// <remarks>
        /// Async化：非同期メソッドの呼び出し先を修正
        /// </remarks>
        public async void DeleteRowMeisaiAll()
        {
            // グリッドクリア
            ClearGridModel();

            // Same order as DeleteRowAsync, but the DataControl call gets only the spread and no
            // delete mode.
            this.DataControl.SetModifyFlg();
            await this.DataControl.DeleteRowMeisaiAll(spread);
            this.spread.UpdateLayout();
            this.reDispMitsumori();
            this.DataControl.ClearModifyFlg();
        }

        #region バッファ関係処理

        /// <summary>
        /// 選択したスプレッドの見積情報を取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<VmUchiwakeView> GetSelectedUchiwakeView()
        {
            var sprd = this.spread;
            // Passes false as the second argument and returns whatever DataControl yields for the
            // current selection; the detail getter below works the same way.
            return this.DataControl.GetUMainViewByRowSelected(sprd, false);
        }
        /// <summary>
        /// 選択したスプレッドの明細情報を取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<VmMeisaiView> GetSelectedMeisaiView()
        {
            var sprd = this.spread;
            return this.DataControl.GetMMainViewByRowSelected(sprd, false);
        }

        /// <summary>
        /// 選択アクティブセルにデータ削除できるかを判定する
        /// </summary>
        /// <returns></returns>
        public bool CanDelRowCurrent()
        {
            // The MEISAI panel never allows this delete. UCHIWAKE, and any other DataKbn, go on to
            // check the selected rows.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    return false;
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    break;
            }

            var sprd = this.spread;
            // 選択範囲のセル位置を取得
            var mainViewDic = DataControl.GetMainViewByRanges(sprd, sprd.SelectedRanges, withNewRow: false);
            // 取得した内訳データを文転換
            var uMainViewList = mainViewDic.Select(A => A.Value as VmUchiwakeView).ToArray();
            // Any selected breakdown row whose UCHIWAKE_SHUBETSU_KBN is 0 blocks the delete; an
            // empty selection passes and returns true.
            var sttKbnVal =
                uMainViewList
                    .Where(A => (A.UchiwakeKihon.UCHIWAKE_SHUBETSU_KBN == 0));
            if (sttKbnVal.Count() > 0)
            {
                // The message names the kind using the generic name record looked up with
                // arguments 50 and 0. It is shown in an information box over Win before returning
                // false.
                var errValName = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 50, 0).HANYO_NM;
                var errMsg = string.Format(Message.IE010_057, Display.TXT_SHUBETSU, errValName);
                MessageBox.Show(Win, errMsg, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 選択行をバッファにコピー又は切り取りする。
        /// </summary>
        /// <param name="copyKbn"></param>
        /// <returns>処理成否</returns>
        /// <remarks>
        /// Async化：非同期メソッドの呼び出し先を修正
        /// </remarks>
        public async Task<bool> CopyToBuffer(E010_MitsumoriCommon.COPY_KBN copyKbn)
        {
            var sprd = this.spread;
            string bufDataName = null;
            enmBufDataKbn bufDataKbn = enmBufDataKbn.UNDEFINEDNUMBER;
            // The copy kind chooses between main-row and note buffers, and DataKbn chooses between
            // breakdown and detail. A copy and a cut of the same data share one buffer name and
            // kind.
            switch (copyKbn)
            {
                case E010_MitsumoriCommon.COPY_KBN.COPY_UMAIN:
                case E010_MitsumoriCommon.COPY_KBN.CUT_UMAIN:
                    switch (this.DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            bufDataName = enmBufDataKbn.BuffDataOfUchiwake.ToString();
                            bufDataKbn = enmBufDataKbn.BufKbnOfUchiwake;
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            bufDataName = enmBufDataKbn.BuffDataOfMeisai.ToString();
                            bufDataKbn = enmBufDataKbn.BufKbnOfMeisai;
                            break;
                    }
                    break;
                case E010_MitsumoriCommon.COPY_KBN.COPY_BIKO:
                case E010_MitsumoriCommon.COPY_KBN.CUT_BIKO:
                    switch (this.DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            bufDataName = enmBufDataKbn.BuffDataOfUchiwakeBiko.ToString();
                            bufDataKbn = enmBufDataKbn.BufKbnOfUchiwakeBiko;
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            bufDataName = enmBufDataKbn.BuffDataOfMeisaiBiko.ToString();
                            bufDataKbn = enmBufDataKbn.BufKbnOfMeisaiBiko;
                            break;
                    }
                    break;
            }
            // A combination with no match leaves the kind at UNDEFINEDNUMBER and the name null, so
            // the method returns false without touching the grid.
            if (bufDataKbn == enmBufDataKbn.UNDEFINEDNUMBER || string.IsNullOrEmpty(bufDataName))
            {
                return false;
            }
            var ranges = sprd.SelectedRanges;
            var report = sprd.ActiveReportId;
            // cut is true only for the two CUT kinds.
            var cut = copyKbn == E010_MitsumoriCommon.COPY_KBN.CUT_BIKO || copyKbn == E010_MitsumoriCommon.COPY_KBN.CUT_UMAIN;
            // Only the first selected range decides whether the selection counts as column-only.
            var isColOnly = isCutColumnOnly(ranges.First());
            // A cut always runs. A plain copy runs only when the selection is not column-only, so
            // copying a column-only selection returns false and writes no buffer. isColOnly is
            // still passed on to the DataControl call.
            if (cut || !isColOnly)
            {
                var val = await DataControl.ExecBufferCopyAsync(sprd, report, ranges, bufDataName, cut, bufDataKbn, isColOnly);
                return val;
            }
            return false;
        }

        /// <summary>
        /// カラム翻訳単位の切り取りであるか判定
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        private bool isCutColumnOnly(CellRange range)
        {
            var sprd = this.spread;
            // For Cell and Column ranges every covered column is checked. A column whose ColumnInf
            // entry has InputType 0 or IsRequired true makes the range not column-only, and a null
            // IsRequired counts as false.
            switch (range.RangeType)
            {
                case CellRangeType.Cell:
                case CellRangeType.Column:
                    {
                        for (int i = 0; i < range.ColumnCount; i++)
                        {
                            // The column's Name is mapped through GetColumnHeaderInfo to the item
                            // name that keys ColumnInf.
                            var headerName = sprd.Columns[(range.Column + i)].Name;
                            var info = E010_MitsumoriCommon.GetColumnHeaderInfo(headerName);
                            var col = ColumnInf[info.ItemName];
                            if (col.InputType == 0) { return false; }
                            if (col.IsRequired ?? false) { return false; }
                        }
                        break;
                    }
                // A whole-sheet or whole-row selection is never treated as column-only. Range types
                // not listed here fall through and count as column-only.
                case CellRangeType.All:
                case CellRangeType.Row:
                    return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Returns true only when every distinct row view covered by the ranges has KanriRowState
        /// "N". With no rows at all, both counts are 0 and it returns true.
        /// </summary>
        private bool isInInputRow(System.Collections.ObjectModel.ReadOnlyCollection<CellRange> rangeList)
        {
            var sprd = this.spread;
            var uchiRowViewList = new List<VmSpreadViewBase>();
            foreach (var range in rangeList)
            {
                // GetSpreadIndex gives the start row and row count of each range, and the Tag of
                // every row in that span is taken as a VmSpreadViewBase.
                var spIdx = this.DataControl.GetSpreadIndex(sprd, range);
                var uchiRowView = sprd.Rows
                    .Where(A => A.Index >= spIdx.RowIndex && A.Index < spIdx.RowIndex + spIdx.RowCount)
                    .Select(A => A.Tag as VmSpreadViewBase).ToArray();
                foreach (var item in uchiRowView)
                {
                    // Contains skips a row view already gathered, so rows covered by overlapping
                    // ranges are counted once.
                    if (uchiRowViewList.Contains(item)) { continue; }
                    uchiRowViewList.Add(item);
                }
            }
            var cnt = uchiRowViewList.Where(A => A.KanriRowState == "N").Count();
            if (uchiRowViewList.Count == cnt) { return true; }
            return false;
        }
    }
}
