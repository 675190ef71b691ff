/*
 * Decides, before a paste into the estimate grid, whether the pasted cells change a quantity-rate
 * or unit-price-rate column, and whether the rounding-adjustment reassignment that follows such a
 * change should go ahead. The paste target range is rebuilt from the current selection and the
 * clipboard text. That range's columns are scanned for the rate items. When a rate column is hit,
 * the panel's JudgeTnRtHasuChoseiIkatsuChange makes the decision. A true result leaves state in
 * window fields for the later paste step: the judged flag, the cells to lock, the quantity-rate
 * parameters and the quantity/unit-price kind. Every other path falls back to
 * judgeTnRtHasuChoseiIkatsuChangeWhenCut.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_BH_CLIENT;
using K_BH_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {

        /// <summary>
        /// 数量率単価率端数調整付け替え連動変更判定(貼り付け時)
        /// </summary>
        private bool judgeTnRtHasuChoseiIkatsuChangeForPaste()
        {
            var buffer = MitViewModel.CopyBuffer;

            // A whole-column copy buffer is accepted at once, with no range or rate analysis.
            if (buffer != null && buffer.RangeType == CellRangeType.Column)
            {
                return true;
            }

            var clipText = System.Windows.Clipboard.GetText();

            var activePanel = ActivePanel;
            var spread = activePanel.Spread;
            var selectedRange = spread.SelectedRanges[0];

            var spreadIndex = activePanel.GetSpreadIndex(spread, selectedRange);

            var selectRowIndex = spreadIndex.RowIndex;
            var selectRowCount = spreadIndex.RowCount;
            var selectColumnIndex = spreadIndex.ColumnIndex;
            var selectColumnCount = spreadIndex.ColumnCount;

            var isInternalCopy = true;
            // The copy counts as internal only when the buffer holds plain text identical to the
            // current clipboard text. A tree buffer, or text changed by another application, is
            // handled as Excel-style text instead. canPasteCell can veto only the internal case.
            if (buffer == null || buffer.ClipboardData is VmTree<UdtReadUchiwakeTreeRet> || (string)buffer.ClipboardData != clipText)
            {
                isInternalCopy = false;
            }
            else if (!canPasteCell())
            {
                return false;
            }

            // コピー範囲の行・列数を取得
            var textAnalyzer = new E010_TextAnalyzer();
            if (isInternalCopy)
            {
                textAnalyzer.AnalyzeSpread(clipText);
            }
            else
            {
                textAnalyzer.AnalyzeExcel(clipText);
            }
            var clipRowCount = textAnalyzer.RowCount;
            // The column count is the larger of the selected width and the clipboard width, so a
            // wide selection is scanned in full.
            var clipColumnCount = (selectColumnCount > textAnalyzer.ColumnCount ? selectColumnCount : textAnalyzer.ColumnCount);

            // 貼り付け対象となるセル範囲
            CellRange rangeToPaste;
            // The paste range takes the larger row count. Example: a 5-row selection with a 2-row
            // clip covers 5 rows; a 1-row selection with a 3-row clip covers 3 rows.
            if (selectRowCount > clipRowCount)
            {
                rangeToPaste = new CellRange(selectRowIndex, selectColumnIndex, selectRowCount, clipColumnCount);
            }
            else
            {
                rangeToPaste = new CellRange(selectRowIndex, selectColumnIndex, clipRowCount, clipColumnCount);
            }

            // 該当項目が貼り付けで変更されるかを判定する為のフラグ
            var indexSuryoRt = -1;
            var indexTanka = -1;
            var isContentSuryoRt = false;
            var isContentTanka = false;

            // Only columns whose header has MototeiKbn 1 count as rate items. When several columns
            // match, the index of the last one found is kept.
            for (var column = rangeToPaste.Column; column < rangeToPaste.Column + rangeToPaste.ColumnCount; column++)
            {
                var headerInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.Columns[column].Name);
                if (headerInfo.MototeiKbn == 1 && headerInfo.MototeiKbn != null)
                {
                    if (headerInfo.ItemName == "UCHIWAKE_SU_RT" || headerInfo.ItemName == "MEISAI_SU_RT")
                    {
                        isContentSuryoRt = true;
                        indexSuryoRt = column;
                    }
                    if (headerInfo.ItemName == "UCHIWAKE_TN_RT" || headerInfo.ItemName == "TNKA_KAKE_RT")
                    {
                        isContentTanka = true;
                        indexTanka = column;
                    }
                }
            }

            // 数量率単価率が変更されない場合は呼出さない
            if (!isContentSuryoRt && !isContentTanka)
            {
                // No rate column is touched by the paste, so only the cut-style judgement applies.
                return judgeTnRtHasuChoseiIkatsuChangeWhenCut(buffer);
            }

            // 総額行（貼付け範囲が1行の場合に端数調整行判定を行う）
            if ((activePanel.ViewModel.ViewType == 2|| activePanel.ViewModel.ViewType == 3) 
                && rangeToPaste.RowCount == 1
                && (spread.Rows[rangeToPaste.Row].Tag as VmSpreadViewBase)?.KanriRowEdaban == 0)
            {
                return judgeTnRtHasuChoseiIkatsuChangeWhenCut(buffer);
            }

            // 変更対象行のMEISAIView収集
            IEnumerable<VmUchiwakeView> uMainView = null;
            IEnumerable<VmMeisaiView> mMainView = null;
            // The row views come from the uchiwake or the meisai data, depending on the panel's
            // data kind. The other variable stays null when it is passed to the judge.
            if (activePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                uMainView = activePanel.DataControl.GetUMainViewByRange(spread, rangeToPaste, false).ToArray();
            }
            else
            {
                mMainView = activePanel.DataControl.GetMMainViewByRange(spread, rangeToPaste, false).ToArray();
            }

            // 数量率 or 単価率 or 両方
            SURYO_TANKA_KBN? suryoTankaKbn;
            SURYO_TANKA_KBN? suryoTankaKbnSecondary = null;
            if (isContentSuryoRt && isContentTanka)
            {
                // When both rates are pasted, the secondary kind names whichever rate column lies
                // further left in the grid.
                suryoTankaKbn = SURYO_TANKA_KBN.EACH;
                if (indexSuryoRt < indexTanka)
                {
                    suryoTankaKbnSecondary = SURYO_TANKA_KBN.SURYO;
                }
                else
                {
                    suryoTankaKbnSecondary = SURYO_TANKA_KBN.TANKA;
                }
            }
            else if (isContentSuryoRt)
            {
                suryoTankaKbn = SURYO_TANKA_KBN.SURYO;
            }
            else
            {
                suryoTankaKbn = SURYO_TANKA_KBN.TANKA;
            }

            //数量率単価率端数調整付け替え連動変更判定
            var judge = activePanel.JudgeTnRtHasuChoseiIkatsuChange(uMainView, mMainView, true, suryoTankaKbn, suryoTankaKbnSecondary, true);

            // A false judge cancels the paste. A null judge is neither branch and drops to the
            // cut-style judgement at the end.
            if (judge == false)
            {
                return false;
            }
            if (judge == true)
            {
                IkatsuChangeJudgedFlgForPaste = true;

                if (isContentSuryoRt)
                {
                    // 数量連動変更処理をする場合は、その引数となる「セルのロックをするための」情報をフィールドに保存しておく
                    int indexSuryoRtAtBuffer = indexSuryoRt - rangeToPaste.Column;
                    // The row count is rounded down to a whole multiple of the clipboard row
                    // count. Example: 5 target rows with 2 clip rows gives 5 / 2 * 2 = 4. Rows 0
                    // to 3 then map to clip rows 0, 1, 0, 1 through item % 2. Each mapped row
                    // pairs its grid row index with the quantity-rate text at the column offset,
                    // with "%" stripped. A clip row too short for that offset gives null.
                    var maxRowNo = rangeToPaste.RowCount / textAnalyzer.Result.Count * textAnalyzer.Result.Count; // 貼付元のスプレッドのコピー先の(行数)÷(貼付元の行数)
                    var join1 = Enumerable.Range(0, maxRowNo).Join(textAnalyzer.Result.Select((x, index) => new { x, index }), item => item % textAnalyzer.Result.Count, row => row.index, (item, row) => new { index = rangeToPaste.Row + item, suryoRt = row.x.ElementAtOrDefault(indexSuryoRtAtBuffer)?.Replace("%", string.Empty) });

                    // Index 1 selects the same detail entry for both data kinds.
                    var sagyo = 1;
                    var meisaiKinUchiKbnWithUnderLevel = new int?[] { 3, 10, 11, 12, 13, 14 };
                    if (activePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                    {
                        // Row views are matched to grid rows by their Tag. Only rows with
                        // amount-breakdown kind 3 or 7 that satisfy HasKaiUchiwake are kept.
                        var join2 = uMainView
                            .Join(spread.Rows, uchiwakeView => uchiwakeView, row => row.Tag, (uchiwakeView, row) => new { uchiwakeView, row })
                            .Where(a => (a.uchiwakeView.UchiwakeDetail[sagyo].UCHIWAKE_KIN_UCHI_KBN == 3 
                            || a.uchiwakeView.UchiwakeDetail[sagyo].UCHIWAKE_KIN_UCHI_KBN == 7)
                            && (activePanel.MitsumoriCalc.HasKaiUchiwake(a.uchiwakeView.UchiwakeKihon)))
                            .Select(a => new { index = a.row.Index, uchiwakeNo = a.uchiwakeView.UchiwakeKihon.UCHIWAKE_NO });

                        suryoRtCellListForLock = join2.Select(item => new CellPosition(item.index, indexSuryoRt)).ToArray();

                        // Parameters exist only for kept rows that also fall inside the
                        // rounded-down range. Such a row past that range is still locked but gets
                        // no parameter. FRM_KAKE_RT turns percent text into a fraction, so "12.5%"
                        // becomes 0.125. Unparsable text gives null.
                        SuryoRendoPrm = join2.Join(join1, indexUchiwakeNoPair => indexUchiwakeNoPair.index, row => row.index,
                            (indexUchiwakeNoPair, row) => new UdtChangeWarikakePrm {
                                UCHIWAKE_NO = indexUchiwakeNoPair.uchiwakeNo,
                                FRM_KAKE_RT = decimal.TryParse(row.suryoRt, out decimal x) ? decimal.Parse(row.suryoRt) / 100 : (decimal?)null
                            });
                    }
                    else
                    {
                        // The meisai branch matches rows the same way but accepts amount-breakdown
                        // kinds 3 and 10 to 14, checked with HasKaiMeisai.
                        var join2 = mMainView
                            .Join(spread.Rows, meisaiView => meisaiView, row => row.Tag, (meisaiView, row) => new { meisaiView, row })
                            .Where(a => meisaiKinUchiKbnWithUnderLevel.Contains(a.meisaiView.MeisaiDetail[sagyo].MEISAI_KIN_UCHI_KBN)
                            && (activePanel.MitsumoriCalc.HasKaiMeisai(a.meisaiView.MeisaiKihon)))
                            .Select(a => new { index = a.row.Index, meisaiNo = a.meisaiView.MeisaiKihon.MEISAI_NO });
                        
                        suryoRtCellListForLock = join2.Select(item => new CellPosition(item.index, indexSuryoRt)).ToArray();

                        SuryoRendoPrm = join2.Join(join1, indexMeisaiNoPair => indexMeisaiNoPair.index, row => row.index,
                            (indexMeisaiNoPair, row) => new UdtChangeWarikakePrm
                            {
                                MEISAI_NO = indexMeisaiNoPair.meisaiNo,
                                FRM_KAKE_RT = decimal.TryParse(row.suryoRt, out decimal x) ? decimal.Parse(row.suryoRt) / 100 : (decimal?)null
                            });
                    }

                    // The quantity-rate cells of every kept row are locked in the grid. The same
                    // positions stay in suryoRtCellListForLock.
                    foreach (var cellPos in suryoRtCellListForLock)
                    {
                        spread.Cells[cellPos.Row, cellPos.Column].Locked = true;
                    }
                }

                // 数量率単価率端数調整付け替え連動変更クラスに投げる為の数量・単価・両方判定
                if (isContentSuryoRt && isContentTanka)
                {
                    // This field records only the primary kind. The secondary ordering worked out
                    // earlier is not stored here.
                    SuryoTanKaKbn = SURYO_TANKA_KBN.EACH;
                }
                else if (isContentSuryoRt)
                {
                    SuryoTanKaKbn = SURYO_TANKA_KBN.SURYO;
                }
                else
                {
                    SuryoTanKaKbn = SURYO_TANKA_KBN.TANKA;
                }

                return true;
            }
            // Reached only when the judge returns null.
            return judgeTnRtHasuChoseiIkatsuChangeWhenCut(buffer);
        }
    }
}
