/*
 * Exports the simulation grid to an xlsx workbook that is opened from MST_EXCEL_TEMPLATE_PATH and
 * saved under the given file name. When the app's OptionCode equals OPT_CODE.ONE, a
 * F010_020_Genkashukei_Torravio built from the grid's first row supplies a second grid, whose
 * headers and visible rows fill sheet 1, and detail output starts at row 19. Otherwise detail
 * output starts at row 3. Each visible row of simulationSpread then becomes one sheet row, with
 * percentages clamped, some cells written as formulas and photo cells merged across grid spans.
 * The fields simulationSpread, spreadTable and bukenInfo feed every step, and the workbook is
 * closed and disposed before the completion message is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_BH_COMMON_LIB;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Resource;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using ExcelHorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment;
using ExcelVerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment;
using ExcelPageOrientation = JalvoRia.ExcelCreator.PageOrientation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// Returns true at its only exit, after closing the workbook and showing IE010_069. Nothing
        /// here catches exceptions, so a throw from the grid or the workbook skips CloseBook,
        /// Dispose and the message. The only await is GetDispData, inside the OptionCode branch.
        /// </summary>
        public async Task<Boolean> outputExcel(String filename)
        {
            // Every write in this method goes through this one creator, from OpenBook down to
            // CloseBook and Dispose at the end.
            XlsxCreator xlsx = new XlsxCreator();

            // This flag picks the summary-sheet branch below, and it also changes number formats
            // and bracket rules all through the detail loop.
            Boolean stSeikyuBase = (Application.Current as App).OptionCode == ClientConstant.OPT_CODE.ONE;

            // This is the zero-based sheet row of the next detail line. It advances only for
            // visible grid rows, and the summary branch moves its start to 19.
            Int32 prefix_row = 3; // 現在の出力行

            if (stSeikyuBase)
            {
                // The summary object is built from the first grid row only. The call gives null
                // when the grid has no rows, and that null is passed on as it is.
                Row row = simulationSpread.Rows.FirstOrDefault();

                F010_020_Genkashukei_Torravio genkashukei = new F010_020_Genkashukei_Torravio(
                    row, spreadTable, source, dest, genkaShukeiKakeRtDic, bukenInfo);
                // DispSpread and the two strings below are read only after this await completes.
                await genkashukei.GetDispData();
                
                GcSpreadGrid dispSpread = genkashukei.DispSpread;
                string genkaAratameKei = genkashukei.GenkaAratameKei;
                string totalShikyu = genkashukei.TsuboTanka;

                #region テンプレートを開く
                // With the summary branch, detail rows begin lower on the sheet, so prefix_row
                // moves from 3 to 19 before any detail row is written.
                prefix_row = 19;

                xlsx.OpenBook(filename, MST_EXCEL_TEMPLATE_PATH);

                // These five header labels at row 17 are written before SheetNo changes, so they
                // land on whatever sheet is current right after OpenBook.
                Int32 nextRow = 17; // ヘッダ情報セット

                setExcelCellValue(xlsx.Pos(0, nextRow), "要素");
                setExcelCellValue(xlsx.Pos(3, nextRow), source.Text);
                setExcelCellValue(xlsx.Pos(8, nextRow), dest.Text);
                setExcelCellValue(xlsx.Pos(13, nextRow), source.Text);
                setExcelCellValue(xlsx.Pos(21, nextRow), dest.Text);
                // From here until SheetNo is set back to 0, every Pos write, RowCopy included,
                // goes to sheet index 1.
                xlsx.SheetNo = 1;
                // These two cells on sheet 1 receive the strings read from the summary object
                // after GetDispData.
                setExcelCellValue(xlsx.Pos(8, 1), totalShikyu);
                setExcelCellValue(xlsx.Pos(8, 2), genkaAratameKei);
                #endregion

                // This is the first data row on sheet 1. Header cells occupy rows 3 and 4, so the
                // rows written by the loop below start right after them.
                Int32 currentRow = 5;

                #region ヘッダ
                // The header copy maps the grid's two header rows onto sheet rows 3 and 4. Some
                // grid columns carry a second-level caption: for example, header cell [1,3] goes
                // to (3,4) and [1,4] to (4,4). Column 9 takes only its first-level caption, and it
                // is placed in row 4, not row 3.
                xlsx.Pos(0, 3).Value = dispSpread.ColumnHeader[0, 0].Value;
                xlsx.Pos(1, 3).Value = dispSpread.ColumnHeader[0, 1].Value;
                xlsx.Pos(2, 3).Value = dispSpread.ColumnHeader[0, 2].Value;

                xlsx.Pos(3, 3).Value = dispSpread.ColumnHeader[0, 3].Value;
                xlsx.Pos(3, 4).Value = dispSpread.ColumnHeader[1, 3].Value;
                xlsx.Pos(4, 4).Value = dispSpread.ColumnHeader[1, 4].Value;

                xlsx.Pos(5, 3).Value = dispSpread.ColumnHeader[0, 5].Value;
                xlsx.Pos(5, 4).Value = dispSpread.ColumnHeader[1, 5].Value;
                xlsx.Pos(6, 4).Value = dispSpread.ColumnHeader[1, 6].Value;

                xlsx.Pos(7, 3).Value = dispSpread.ColumnHeader[0, 7].Value;
                xlsx.Pos(7, 4).Value = dispSpread.ColumnHeader[1, 7].Value;
                xlsx.Pos(8, 4).Value = dispSpread.ColumnHeader[1, 8].Value;

                // The first-level caption of column 9 is written into sheet row 4, not row 3 like
                // the others.
                xlsx.Pos(9, 4).Value = dispSpread.ColumnHeader[0, 9].Value;

                xlsx.Pos(10, 3).Value = dispSpread.ColumnHeader[0, 10].Value;

                xlsx.Pos(11, 3).Value = dispSpread.ColumnHeader[0, 11].Value;
                xlsx.Pos(11, 4).Value = dispSpread.ColumnHeader[1, 11].Value;
                xlsx.Pos(12, 4).Value = dispSpread.ColumnHeader[1, 12].Value;
                #endregion

                #region 大項目
                // Each visible display row from index 1 on adds one copy of the template row. For
                // example, with four visible rows after index 0, row 5 is copied to 6, then 6 to
                // 7, 7 to 8 and 8 to 9. Together with row 5 itself that gives five formatted rows,
                // which matches the second loop when row 0 is also visible.
                nextRow = 5;
                for (Int32 dispRowIndex = 1; dispRowIndex < dispSpread.RowCount; dispRowIndex++)
                {
                    if (!dispSpread.Rows[dispRowIndex].IsVisible)
                    {
                        continue;
                    }
                    // Each copy takes the row written last as its source, so formatting carries
                    // down the chain of rows one at a time.
                    xlsx.RowCopy(nextRow, nextRow + 1);
                    nextRow++;
                }

                // This loop starts at index 0, unlike the copy loop, so a visible first row is
                // written into template row 5 itself. Hidden rows are skipped without consuming a
                // sheet row.
                for (Int32 dispRowIndex = 0; dispRowIndex < dispSpread.RowCount; dispRowIndex++)
                {
                    if (!dispSpread.Rows[dispRowIndex].IsVisible)
                    {
                        continue;
                    }
                    // cellIndex is used twice per call: first as the sheet column, then
                    // post-incremented as the grid column. This keeps sheet column n equal to grid
                    // column n for all 13 cells.
                    Int32 cellIndex = 0;
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), dispSpread.Cells[dispRowIndex, cellIndex++].Value);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), dispSpread.Cells[dispRowIndex, cellIndex++].Value);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), dispSpread.Cells[dispRowIndex, cellIndex++].Value);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), dispSpread.Cells[dispRowIndex, cellIndex++].Value);
                    // The values in grid columns 4, 7, 11 and 12 are divided by 100. For example,
                    // 12.5 becomes 0.125. A value that is not a boxed decimal becomes null through
                    // the as-cast, and null is passed to setExcelCellValue.
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), (dispSpread.Cells[dispRowIndex, cellIndex++].Value as decimal?) / 100);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), dispSpread.Cells[dispRowIndex, cellIndex++].Value);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), dispSpread.Cells[dispRowIndex, cellIndex++].Value);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), (dispSpread.Cells[dispRowIndex, cellIndex++].Value as decimal?) / 100);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), dispSpread.Cells[dispRowIndex, cellIndex++].Value);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), dispSpread.Cells[dispRowIndex, cellIndex++].Value);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), dispSpread.Cells[dispRowIndex, cellIndex++].Value);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), (dispSpread.Cells[dispRowIndex, cellIndex++].Value as decimal?) / 100);
                    setExcelCellValue(xlsx.Pos(cellIndex, currentRow), (dispSpread.Cells[dispRowIndex, cellIndex++].Value as decimal?) / 100);

                    currentRow++;
                }

                // Switching back to sheet 0 before setRow and the detail loop keeps the detail
                // rows off the summary sheet.
                xlsx.SheetNo = 0;
                setRow(xlsx);
                #endregion
            }
            else
            {
                // Without the option only the template is opened. No summary sheet is filled and
                // prefix_row stays at 3.
                xlsx.OpenBook(filename, MST_EXCEL_TEMPLATE_PATH);
                setRow(xlsx);
            }
            #region 明細

            // Holds the grid row indexes already taken into a merged photo block. A later row of
            // the same span then sees them as used and gets no second merge.
            List<Int32> outputed = new List<int>();

            for (int rowIndex = 0; rowIndex < simulationSpread.RowCount; rowIndex++)
            {
                // k, p and min are reset for every grid row. The percent blocks below reuse p, so
                // each block sets p afresh before comparing it.
                Decimal? k = 0m;
                Decimal? p = 0m;
                // Any ratio above this cap is written as the cap instead. For example, p = 100.5
                // is written as 99.9999, and the cell gets the _2 format variant.
                Decimal? min = 99.9999m;
                //表示されていたら、出力
                if (simulationSpread.Rows[rowIndex].IsVisible)
                {
                    // Column 0 is read as a string. A non-string value becomes null through the
                    // as-cast and is then written as that null text.
                    string tmpStr = simulationSpread.Cells[rowIndex, 0].Value as string;

                    Double tmpDouble;
                    // A trimmed numeric string such as " 12 " is stored as the double 12, so the
                    // cell holds a number. Text such as "*" is kept as the original string.
                    if (Double.TryParse((tmpStr ?? string.Empty).Trim(), out tmpDouble))
                    {
                        xlsx.Pos(0, prefix_row).Double = tmpDouble;
                    }
                    else
                    {
                        xlsx.Pos(0, prefix_row).Value = tmpStr;
                    }
                    // Grid columns 1, 3 and 5 go to sheet columns 1 to 3. Grid columns 2 and 4 are
                    // not exported here.
                    xlsx.Pos(1, prefix_row).Value = simulationSpread.Cells[rowIndex, 1].Value;
                    xlsx.Pos(2, prefix_row).Value = simulationSpread.Cells[rowIndex, 3].Value;
                    xlsx.Pos(3, prefix_row).Value = simulationSpread.Cells[rowIndex, 5].Value;
                    
                    // Grid column 6 goes to sheet column 4. Every format change uses the A1
                    // address made from Int2Alphabet(5) and prefix_row + 1.
                    if (simulationSpread.Cells[rowIndex, 6].Value != null)
                    {
                        String checkExcelClm = ExcelUtility.Int2Alphabet(5);
                        decimal ret;
                        if (decimal.TryParse(simulationSpread.Cells[rowIndex, 6].Value.ToString(), out ret))
                        {
                            // k is parsed a second time from the same text that TryParse has just
                            // accepted. The ratio is k divided by get100PercentValue, and p is
                            // compared with the cap before writing.
                            k = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 6].Value.ToString());
                            p = nullToZero(k) / get100PercentValue();

                            if (p > min && p != null) // 4桁表示の最小桁 (99.995% 表示)
                            {
                                xlsx.Pos(4, prefix_row).Value = min;
                                // With the option, both branches use EXCEL_DECIMAL_FORMAT. Only
                                // the non-option path chooses between the two percent formats,
                                // depending on the cap.
                                xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = stSeikyuBase ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT_2; // 値そのものが分数表示なので被減額区分で分母を変える
                            }
                            else
                            {
                                xlsx.Pos(4, prefix_row).Value = p;
                                checkExcelClm = ExcelUtility.Int2Alphabet(5);
                                xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = stSeikyuBase ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT; // 値そのものが分数表示なので被減額区分で分母を変える
                            }
                        }
                        else if (stSeikyuBase)
                        {
                            // This fallback runs only with the option, and only when column 6 is
                            // not numeric and column 0 reads "*". A null column 0 would throw on
                            // ToString here.
                            if (simulationSpread.Cells[rowIndex, 0].Value.ToString() == "*")
                            {
                                // Grid column 31 holds an index into spreadTable. That row's
                                // DT_GENKASHUKEI_NO decides whether column 5 is divided by column
                                // 7 (ATENA1 or ATENA2) or by column 8.
                                if (
                                    (int)spreadTable.Rows[(int)simulationSpread.Cells[rowIndex, 31].Value][DT_GENKASHUKEI_NO] == (int)GENKA_SHUUKEI_ID.GENKA_SHUUKEI_ID_ATENA1
                                    || (int)spreadTable.Rows[(int)simulationSpread.Cells[rowIndex, 31].Value][DT_GENKASHUKEI_NO] == (int)GENKA_SHUUKEI_ID.GENKA_SHUUKEI_ID_ATENA2
                                ) // 宛名の場合 特殊計算
                                {
                                    if ((simulationSpread.Cells[rowIndex, 7].Value as decimal?) != 0)
                                    {
                                        // The quotient is passed to EffectiveDigit with 3 and CUT.
                                        // For a zero divisor the branch below writes 1.000 instead
                                        // of dividing.
                                        xlsx.Pos(4, prefix_row).Value = CommonUtility.EffectiveDigit((simulationSpread.Cells[rowIndex, 5].Value as decimal?) / (simulationSpread.Cells[rowIndex, 7].Value as decimal?), 3, CommonUtility.EFFECTIVE_TYPE.CUT);
                                    }
                                    else
                                    {
                                        xlsx.Pos(4, prefix_row).Value = 1.000m;
                                    }
                                }
                                else
                                {
                                    if ((simulationSpread.Cells[rowIndex, 8].Value as decimal?) != 0)
                                    {
                                        xlsx.Pos(4, prefix_row).Value = CommonUtility.EffectiveDigit((simulationSpread.Cells[rowIndex, 5].Value as decimal?) / (simulationSpread.Cells[rowIndex, 8].Value as decimal?), 3, CommonUtility.EFFECTIVE_TYPE.CUT);
                                    }
                                    else
                                    {
                                        xlsx.Pos(4, prefix_row).Value = 1.000m;
                                    }
                                }
                                // Every row reaching this fallback is right-aligned and given the
                                // literal format "-". checkExcelClm still holds Int2Alphabet(5)
                                // from above.
                                xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                                xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = "-";
                            }
                        }
                    }

                    // Grid column 7 goes straight to sheet column 5.
                    xlsx.Pos(5, prefix_row).Value = simulationSpread.Cells[rowIndex, 7].Value;
                    // A "-" in grid column 8 is copied as text and right-aligned. For the
                    // stamp-check GENKASHUKEI_NO it is then replaced with an empty string. This
                    // lookup casts column 31 without a null check.
                    if (simulationSpread.Cells[rowIndex, 8].Value as string == "-")
                    {
                        String checkExcelClm2 = ExcelUtility.Int2Alphabet(7);
                        xlsx.Pos(6, prefix_row).Value = simulationSpread.Cells[rowIndex, 8].Value;
                        xlsx.Cell(checkExcelClm2 + (prefix_row + 1)).Attr.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                        if ((int)spreadTable.Rows[(int)simulationSpread.Cells[rowIndex, 31].Value][DT_GENKASHUKEI_NO] == (int)GENKA_SHUUKEI_ID.GENKA_SHUUKEI_ID_STN_CHK) // スタンプチェック
                        {
                            xlsx.Pos(6, prefix_row).Value = String.Empty;
                        }
                    }
                    else
                    {
                        // Any other column 8 value is written with EXCEL_FORMAT1. It may then be
                        // overwritten with a bracketed form below.
                        String checkExcelClm2 = ExcelUtility.Int2Alphabet(7);
                        xlsx.Pos(6, prefix_row).Value = simulationSpread.Cells[rowIndex, 8].Value;
                        xlsx.Cell(checkExcelClm2 + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT1;


                        if (simulationSpread.Cells[rowIndex, 31].Value != null)
                        {
                            int tmpInt = (int)simulationSpread.Cells[rowIndex, 31].Value;
                            // && binds tighter than ||, so the test reads as (flag and kbn "2") or
                            // kbn in "3" to "6". Kinds 3 to 6 are bracketed with or without the
                            // option.
                            if (stSeikyuBase && spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "2" ||
                                (spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "3" ||
                                spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "4" ||
                                spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "5" ||
                                spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "6"))
                            {
                                if (simulationSpread.Cells[rowIndex, 8].Value is decimal)
                                {
                                    // Column 8 is formatted with separators only when it holds
                                    // a boxed decimal; any other value is bracketed as-is.
                                    xlsx.Pos(6, prefix_row).Value = "(" + ((decimal)simulationSpread.Cells[rowIndex, 8].Value).ToString("###,0") + ")";
                                }
                                else
                                {
                                    // Non-decimal values are bracketed through string
                                    // concatenation. Null yields "()".
                                    xlsx.Pos(6, prefix_row).Value = "(" + simulationSpread.Cells[rowIndex, 8].Value + ")";
                                }
                                // Bracketed values are left-aligned, unlike the right-aligned "-"
                                // case.
                                xlsx.Cell(checkExcelClm2 + (prefix_row + 1)).Attr.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                            }
                        }
                    }

                    // Grid column 10 goes to sheet column 7.
                    xlsx.Pos(7, prefix_row).Value = simulationSpread.Cells[rowIndex, 10].Value;

                    // Grid column 11 is scaled by a fixed 100, not by get100PercentValue. For
                    // example, 45 gives 0.45. The result is capped like the other ratios.
                    // Non-numeric text throws in Convert.ToDecimal, because no TryParse guards it.
                    if (simulationSpread.Cells[rowIndex, 11].Value != null)
                    {
                        k = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 11].Value.ToString());
                        decimal? d = nullToZero(k) / 100;

                        p = d;
                        String checkExcelClm = ExcelUtility.Int2Alphabet(9);

                        // This block always uses the percent formats, whatever the option flag.
                        if (p > min) // 4桁表示の最小桁 (99.995% 表示)
                        {
                            xlsx.Pos(8, prefix_row).Value = min;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT_2;
                        }
                        else
                        {
                            xlsx.Pos(8, prefix_row).Value = p;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT;
                        }
                    }

                    // Grid column 12 goes to sheet column 9 and follows the same pattern as column
                    // 6, but its fallback divides grid column 13.
                    if (simulationSpread.Cells[rowIndex, 12].Value != null)
                    {
                        String checkExcelClm = ExcelUtility.Int2Alphabet(10);
                        decimal ret;
                        if (decimal.TryParse(simulationSpread.Cells[rowIndex, 12].Value.ToString(), out ret))
                        {
                            k = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 12].Value.ToString());
                            p = nullToZero(k) / get100PercentValue();

                            if (p > min) // 4桁表示の最小桁 (99.995% 表示)
                            {
                                xlsx.Pos(9, prefix_row).Value = min;
                                xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = stSeikyuBase ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT_2; // 値そのものが分数表示なので被減額区分で分母を変える
                            }
                            else
                            {
                                xlsx.Pos(9, prefix_row).Value = p;
                                xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = stSeikyuBase ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT; // 値そのものが分数表示なので被減額区分で分母を変える
                            }
                        }
                        else if (stSeikyuBase)
                        {
                            // In this fallback the stamp-check ID joins ATENA1 and ATENA2 in the
                            // column 7 divisor set. For column 6 it falls to the column 8 divisor
                            // instead.
                            if (simulationSpread.Cells[rowIndex, 0].Value.ToString() == "*")
                            {
                                if (
                                    (int)spreadTable.Rows[(int)simulationSpread.Cells[rowIndex, 31].Value][DT_GENKASHUKEI_NO] == (int)GENKA_SHUUKEI_ID.GENKA_SHUUKEI_ID_ATENA1
                                    || (int)spreadTable.Rows[(int)simulationSpread.Cells[rowIndex, 31].Value][DT_GENKASHUKEI_NO] == (int)GENKA_SHUUKEI_ID.GENKA_SHUUKEI_ID_ATENA2
                                    || (int)spreadTable.Rows[(int)simulationSpread.Cells[rowIndex, 31].Value][DT_GENKASHUKEI_NO] == (int)GENKA_SHUUKEI_ID.GENKA_SHUUKEI_ID_STN_CHK
                                ) // 宛名の場合 特殊計算
                                {
                                    if ((simulationSpread.Cells[rowIndex, 7].Value as decimal?) != 0)
                                    {
                                        xlsx.Pos(9, prefix_row).Value = CommonUtility.EffectiveDigit((simulationSpread.Cells[rowIndex, 13].Value as decimal?) / (simulationSpread.Cells[rowIndex, 7].Value as decimal?), 3, CommonUtility.EFFECTIVE_TYPE.CUT);
                                    }
                                    else
                                    {
                                        xlsx.Pos(9, prefix_row).Value = 1.000m;
                                    }
                                }
                                else
                                {
                                    if ((simulationSpread.Cells[rowIndex, 8].Value as decimal?) != 0)
                                    {
                                        xlsx.Pos(9, prefix_row).Value = CommonUtility.EffectiveDigit((simulationSpread.Cells[rowIndex, 13].Value as decimal?) / (simulationSpread.Cells[rowIndex, 8].Value as decimal?), 3, CommonUtility.EFFECTIVE_TYPE.CUT);
                                    }
                                    else
                                    {
                                        xlsx.Pos(9, prefix_row).Value = 1.000m;
                                    }
                                }
                                // The column 12 fallback is right-aligned and given the "-" format
                                // at the Int2Alphabet(10) address.
                                xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.HorizontalAlignment = ExcelHorizontalAlignment.Right;
                                xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = "-";
                            }
                        }
                    }
                    // Grid column 13 is written first and may be replaced by its bracketed form
                    // when column 31 points at a matching kind.
                    xlsx.Pos(10, prefix_row).Value = simulationSpread.Cells[rowIndex, 13].Value;

                    // The kind test is the same as the column 8 one: (flag and kbn "2") or kbn "3"
                    // to "6".
                    if (simulationSpread.Cells[rowIndex, 31].Value != null)
                    {
                        int tmpInt = (int)simulationSpread.Cells[rowIndex, 31].Value;
                        if (stSeikyuBase && spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "2" ||
                        (spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "3" ||
                        spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "4" ||
                        spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "5" ||
                        spreadTable.Rows[tmpInt][DT_SHOKEIHI_SHUBETSU_KBN].ToString() == "6"))
                        {
                            String checkExcelClm2 = ExcelUtility.Int2Alphabet(11);

                            // A non-null column 13 is cast to decimal and formatted "###,0". For
                            // example, 1234567 becomes "(1,234,567)". Null becomes "()".
                            if (simulationSpread.Cells[rowIndex, 13].Value != null)
                            {
                                xlsx.Pos(10, prefix_row).Value = "(" + ((decimal)simulationSpread.Cells[rowIndex, 13].Value).ToString("###,0") + ")";
                            }
                            else
                            {
                                xlsx.Pos(10, prefix_row).Value = "(" + simulationSpread.Cells[rowIndex, 13].Value + ")";
                            }
                            // The alignment is set through Pos(10, prefix_row), the same cell that
                            // was just written.
                            xlsx.Pos(10, prefix_row).Attr.HorizontalAlignment = ExcelHorizontalAlignment.Left;
                        }
                    }

                    // Grid column 14 goes to sheet column 11. A numeric value is handled by detail
                    // kind; anything else is written as the original text.
                    if (simulationSpread.Cells[rowIndex, 14].Value != null)
                    {
                        String cellVal = simulationSpread.Cells[rowIndex, 14].Value.ToString();
                        Decimal tmpVal = 0; ;
                        String checkExcelClm = ExcelUtility.Int2Alphabet(12);
                        if (decimal.TryParse(cellVal, out tmpVal))
                        {
                            // 個別調整[%]のチェック [%] => [個別調整率]
                            Int32 detailType = (Int32)simulationSpread[rowIndex, 31].Value;
                            // DT_MEISAI_SHUBETSU_KBN "1" means the raw amount is written. With the
                            // option it also gets the yen format. Without the option it keeps the
                            // template's format.
                            if (stSeikyuBase && spreadTable.Rows[detailType][DT_MEISAI_SHUBETSU_KBN].ToString() == "1")
                            {
                                xlsx.Pos(11, prefix_row).Value = tmpVal;
                                xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = "#,##0\"円\"";
                            }
                            else if (spreadTable.Rows[detailType][DT_MEISAI_SHUBETSU_KBN].ToString() == "1")
                            {
                                xlsx.Pos(11, prefix_row).Value = tmpVal;
                            }
                            else
                            {
                                // Other kinds are divided by get100PercentValue and capped like
                                // the other ratios. The option switches these to
                                // EXCEL_DECIMAL_FORMAT.
                                p = nullToZero(tmpVal) / get100PercentValue();

                                if (p > min) // 4桁表示の最小桁 (99.995% 表示)
                                {
                                    xlsx.Pos(11, prefix_row).Value = min;
                                    xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = stSeikyuBase ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT_2; // 値そのものが分数表示なので被減額区分で分母を変える
                                }
                                else
                                {
                                    xlsx.Pos(11, prefix_row).Value = p;
                                    xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = stSeikyuBase ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT; // 値そのものが分数表示なので被減額区分で分母を変える
                                }
                            }

                        }
                        else
                        {
                            // Non-numeric text such as a dash is copied as it is, with no format
                            // change.
                            xlsx.Pos(11, prefix_row).Value = cellVal;
                        }
                    }

                    // Grid columns 15 and 16 go straight to sheet columns 12 and 13.
                    xlsx.Pos(12, prefix_row).Value = simulationSpread.Cells[rowIndex, 15].Value;
                    xlsx.Pos(13, prefix_row).Value = simulationSpread.Cells[rowIndex, 16].Value;

                    // Grid columns 17 to 20 go to sheet columns 14 to 17. Each uses the
                    // get100PercentValue ratio, capped at min, and always a percent format.
                    // Convert.ToDecimal throws on non-numeric text.
                    if (simulationSpread.Cells[rowIndex, 17].Value != null)
                    {
                        k = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 17].Value.ToString());
                        p = nullToZero(k) / get100PercentValue();

                        String checkExcelClm = ExcelUtility.Int2Alphabet(15);
                        if (p > min) // 4桁表示の最小桁 (99.995% 表示)
                        {
                            xlsx.Pos(14, prefix_row).Value = min;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT_2;
                        }
                        else
                        {
                            xlsx.Pos(14, prefix_row).Value = p;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT;
                        }
                    }

                    if (simulationSpread.Cells[rowIndex, 18].Value != null)
                    {
                        k = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 18].Value.ToString());
                        p = nullToZero(k) / get100PercentValue();

                        String checkExcelClm = ExcelUtility.Int2Alphabet(16);
                        if (p > min) // 4桁表示の最小桁 (99.995% 表示)
                        {
                            xlsx.Pos(15, prefix_row).Value = min;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT_2;
                        }
                        else
                        {
                            xlsx.Pos(15, prefix_row).Value = p;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT;
                        }
                    }

                    if (simulationSpread.Cells[rowIndex, 19].Value != null)
                    {
                        k = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 19].Value.ToString());
                        p = nullToZero(k) / get100PercentValue();

                        String checkExcelClm = ExcelUtility.Int2Alphabet(17);
                        if (p > min) // 4桁表示の最小桁 (99.995% 表示)
                        {
                            xlsx.Pos(16, prefix_row).Value = min;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT_2;
                        }
                        else
                        {
                            xlsx.Pos(16, prefix_row).Value = p;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT;
                        }
                    }
                    if (simulationSpread.Cells[rowIndex, 20].Value != null)
                    {
                        k = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 20].Value.ToString());
                        p = nullToZero(k) / get100PercentValue();

                        String checkExcelClm = ExcelUtility.Int2Alphabet(18);
                        if (p > min) // 4桁表示の最小桁 (99.995% 表示)
                        {
                            xlsx.Pos(17, prefix_row).Value = min;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT_2;
                        }
                        else
                        {
                            xlsx.Pos(17, prefix_row).Value = p;
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).Attr.Format = EXCEL_FORMAT_PRCNT;
                        }
                    }

                    // Grid column 21 goes straight to sheet column 18.
                    xlsx.Pos(18, prefix_row).Value = simulationSpread.Cells[rowIndex, 21].Value;

                    // Column 22 becomes a live subtraction only when grid columns 5 and 13 are
                    // both visible. Otherwise the grid's value is written to sheet column 19.
                    if (simulationSpread.Cells[rowIndex, 22].Value != null)
                    {
                        decimal d = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 22].Value.ToString());
                        if (simulationSpread.Columns[5].IsVisible && simulationSpread.Columns[13].IsVisible)
                        {
                            String checkExcelClm = ExcelUtility.Int2Alphabet(11);
                            String checkExcelClm2 = ExcelUtility.Int2Alphabet(4);
                            String excelCellName = ExcelUtility.Int2Alphabet(20);

                            // The formula is "=<Int2Alphabet(11)><row>-<Int2Alphabet(4)><row>",
                            // placed at Int2Alphabet(20), and passed together with the grid's
                            // value d.
                            xlsx.Cell(excelCellName + (prefix_row + 1)).Func("=" + checkExcelClm + (prefix_row + 1) + "-" + checkExcelClm2 + (prefix_row + 1), d);
                        }
                        else
                        {
                            xlsx.Pos(19, prefix_row).Value = d;
                        }
                    }

                    if (simulationSpread.Cells[rowIndex, 23].Value != null)
                    {
                        decimal d = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 23].Value.ToString());
                        // If grid column 24 or 13 is hidden, the plain value is written. If both
                        // are visible, the formula is written only for rows after index 0, so row
                        // 0 with both visible gets nothing in this cell.
                        if (!simulationSpread.Columns[24].IsVisible || !simulationSpread.Columns[13].IsVisible)
                        {
                            xlsx.Pos(20, prefix_row).Value = d;
                        }
                        else if (rowIndex != 0)
                        {
                            String checkExcelClm = ExcelUtility.Int2Alphabet(11);
                            String checkExcelClm2 = ExcelUtility.Int2Alphabet(22);
                            String excelCellName = ExcelUtility.Int2Alphabet(21);

                            // The subtraction is the reverse of the column 22 case:
                            // Int2Alphabet(22) minus Int2Alphabet(11), written into
                            // Int2Alphabet(21).
                            xlsx.Cell(excelCellName + (prefix_row + 1)).Func("=" + checkExcelClm2 + (prefix_row + 1) + "-" + checkExcelClm + (prefix_row + 1), d);
                        }
                    }
                    // Column 24 becomes a ROUND formula only when grid columns 7, 8, 12 and 14 are
                    // all visible and the row is not index 0. Otherwise the plain value goes to
                    // sheet column 21.
                    if (simulationSpread.Cells[rowIndex, 24].Value != null)
                    {
                        decimal d = Convert.ToDecimal(simulationSpread.Cells[rowIndex, 24].Value.ToString());
                        if (!simulationSpread.Columns[7].IsVisible || !simulationSpread.Columns[8].IsVisible || !simulationSpread.Columns[12].IsVisible || !simulationSpread.Columns[14].IsVisible)
                        {
                            xlsx.Pos(21, prefix_row).Value = d;
                        }
                        else if (rowIndex != 0)
                        {
                            String checkExcelClmG = ExcelUtility.Int2Alphabet(6);
                            String checkExcelClmH = ExcelUtility.Int2Alphabet(7);
                            String checkExcelClmJ = ExcelUtility.Int2Alphabet(10);
                            String checkExcelClmL = ExcelUtility.Int2Alphabet(12);
                            String checkExcelClmV = ExcelUtility.Int2Alphabet(22);

                            int tmpInt = (int)simulationSpread[rowIndex, 31].Value;
                            // DT_JIDO_SAKUSEI_FLG is cast to bool directly, so the spreadTable
                            // value must be a boolean. Combined with kind "1", it selects the
                            // first formula.
                            if ((bool)spreadTable.Rows[tmpInt][DT_JIDO_SAKUSEI_FLG] && spreadTable.Rows[tmpInt][DT_MEISAI_SHUBETSU_KBN].ToString() == "1")
                            {
                                // The result is ROUND(H*J*L,1) using the letter variables above,
                                // with an empty H or L counted as 1. For example, blank H, J=200
                                // and L=0.5 give 100. The formula is written into the
                                // checkExcelClmV cell.
                                xlsx.Cell(checkExcelClmV + (prefix_row + 1)).Func("" + "=ROUND("
                                    + "IF(ISBLANK(" + checkExcelClmH + (prefix_row + 1) + "),1," + checkExcelClmH + (prefix_row + 1) + ")"
                                    + "*" + checkExcelClmJ + (prefix_row + 1)
                                    + "*IF(ISBLANK(" + checkExcelClmL + (prefix_row + 1) + "),1," + checkExcelClmL + (prefix_row + 1) + ")"
                                    + ",1)", d);
                            }
                            else
                            {
                                // Here G is used, unless G is empty or zero, in which case H is
                                // used. An empty L still counts as 1. For example, G=0, H=3, J=10
                                // and blank L give 30.
                                xlsx.Cell(checkExcelClmV + (prefix_row + 1)).Func("" + "=ROUND("
                                    + "IF(OR(ISBLANK(" + checkExcelClmG + (prefix_row + 1) + ")," + checkExcelClmG + (prefix_row + 1) + "=0),"
                                    + checkExcelClmH + (prefix_row + 1) + "," + checkExcelClmG + (prefix_row + 1) + ")"
                                    + "*" + checkExcelClmJ + (prefix_row + 1)
                                    + "*(IF(ISBLANK(" + checkExcelClmL + (prefix_row + 1) + "),1," + checkExcelClmL + (prefix_row + 1) + "))"
                                    + ",1)", d);
                            }
                        }
                    }

                    #region 詳細写真の結合セルを出力
                    // A span on grid column 26 is turned into one merged sheet block. The first
                    // visible, not-yet-output row of the span claims every remaining visible row
                    // of that span.
                    CellRange spanInfo_26 = simulationSpread.GetSpanInfo(rowIndex, 26);

                    List<Int32> mergeRowNolist = new List<Int32>();

                    int tmpRowIndex = 0;
                    int spanrowCount = 0;

                    if (spanInfo_26 != null)
                    {
                        // The loop runs from the current row to the span's last row, Row +
                        // RowCount - 1. Rows before rowIndex are never added.
                        if (rowIndex < (spanInfo_26.RowCount + spanInfo_26.Row))
                        {
                            for (Int32 tmpRow = rowIndex; tmpRow < (spanInfo_26.RowCount + spanInfo_26.Row); tmpRow++)
                            {
                                //表示されていたら、出力
                                if (simulationSpread.Rows[tmpRow].IsVisible && !outputed.Contains(tmpRow))
                                {
                                    // The photo value is taken from the span's top row, even when
                                    // that row is hidden.
                                    tmpRowIndex = spanInfo_26.Row;
                                    mergeRowNolist.Add(tmpRow);
                                    outputed.Add(tmpRow);
                                }
                            }
                        }
                        // For example, with a span at Row 10 and RowCount 3 and all rows visible,
                        // rowIndex 10 collects 10, 11 and 12 and gets a count of 3. Rows 11 and 12
                        // then find themselves already in outputed and get a count of 0.
                        spanrowCount = mergeRowNolist.Count;
                    }

                    if (spanrowCount > 0)
                    {
                        String checkExcelClmN = ExcelUtility.Int2Alphabet(23);
                        // The A1 range runs from prefix_row + 1 to prefix_row + count. For
                        // example, prefix_row 30 with a count of 3 merges rows 31 to 33.
                        int spanEndIndex = prefix_row + spanrowCount;

                        xlsx.Cell(checkExcelClmN + (prefix_row + 1) + ":" + checkExcelClmN + spanEndIndex).Attr.MergeCells = true;
                        xlsx.Cell(checkExcelClmN + (prefix_row + 1) + ":" + checkExcelClmN + spanEndIndex).Attr.VerticalAlignment = ExcelVerticalAlignment.Center;

                        xlsx.Pos(22, prefix_row).Value = simulationSpread.Cells[tmpRowIndex, 26].Value; // 詳細写真
                    }
                    else
                    {
                        // Rows without a claimed block, including later rows of an already merged
                        // span, write their own column 26 value. Inside a merge that value lies in
                        // a covered cell.
                        xlsx.Pos(22, prefix_row).Value = simulationSpread.Cells[rowIndex, 26].Value; // 詳細写真
                    }

                    #endregion

                    #region 現地写真の結合セルを出力

                    // The value for column 27 is written per row, and the merge below reuses the
                    // same count as the photo block above.
                    xlsx.Pos(23, prefix_row).Value = simulationSpread.Cells[rowIndex, 27].Value; // 現地写真

                    if (spanrowCount > 0)
                    {
                        String checkExcelClmN = ExcelUtility.Int2Alphabet(24);
                        int spanEndIndex = prefix_row + spanrowCount;

                        xlsx.Cell(checkExcelClmN + (prefix_row + 1) + ":" + checkExcelClmN + spanEndIndex).Attr.MergeCells = true;
                        xlsx.Cell(checkExcelClmN + (prefix_row + 1) + ":" + checkExcelClmN + spanEndIndex).Attr.VerticalAlignment = ExcelVerticalAlignment.Center;
                    }
                    #endregion
                    xlsx.Pos(24, prefix_row).Value = simulationSpread.Cells[rowIndex, 28].Value;
                    // The row is made taller for each "\r\n" in grid column 29. For example, with
                    // a height of 15 and two breaks: 15 × 3 − 2 × 2 = 41. A single-line value
                    // keeps the template height.
                    if (simulationSpread.Cells[rowIndex, 29].Value != null)
                    {
                        String checkExcelClm = ExcelUtility.Int2Alphabet(29);
                        double rowHeight = xlsx.Cell(checkExcelClm + (prefix_row + 1)).RowHeight;
                        int mCount = Regex.Matches(simulationSpread.Cells[rowIndex, 29].Value.ToString(), "\r\n").Count;
                        if (mCount > 0)
                        {
                            xlsx.Cell(checkExcelClm + (prefix_row + 1)).RowHeight = rowHeight * (mCount + 1) - (mCount * 2);
                        }
                    }
                    // Grid columns 29 and 30 go to sheet columns 25 and 26.
                    xlsx.Pos(25, prefix_row).Value = simulationSpread.Cells[rowIndex, 29].Value; // 備考
                    xlsx.Pos(26, prefix_row).Value = simulationSpread.Cells[rowIndex, 30].Value; // コード

                    // setColor is given both the grid index and the sheet row, because these
                    // differ once hidden rows are skipped.
                    setColor(xlsx, rowIndex, prefix_row);

                    // Only visible rows advance the sheet row, so hidden grid rows leave no gaps
                    // in the sheet.
                    prefix_row++;
                }
            }
            #endregion

            #region 締めくくり
            // The top-left cell receives bukenInfo.BUKEN_NM_1 after all detail rows have been
            // written.
            xlsx.Pos(0, 0).Value = bukenInfo.BUKEN_NM_1;

            alignmentSetting(xlsx);
            deleteColumns(xlsx);

            // getMaxData runs after deleteColumns, so its X is the column where the date is placed
            // once columns have been removed.
            System.Drawing.Point pt = getMaxData(xlsx);

            String maxExcelClm = ExcelUtility.Int2Alphabet(pt.X + 1);
            // The default stamp is the current time. With the option, a non-null NENGAPI_1
            // replaces it with that date only, and the cell is left-aligned.
            String nowDateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm");

            if (stSeikyuBase)
            {
                if (bukenInfo.NENGAPI_1 != null)
                {
                    nowDateTime = ((DateTime)bukenInfo.NENGAPI_1).ToString("yyyy/MM/dd");
                }

                xlsx.Pos(pt.X, 0).Attr.HorizontalAlignment = ExcelHorizontalAlignment.Left;
            }

            xlsx.Pos(pt.X, 0).Value = nowDateTime;
            // The footer shows the Excel codes &P/&N, which print the page number and the total
            // page count.
            xlsx.Footer("", "", "&P/&N");
            // The print setup is landscape on A3 paper.
            xlsx.Size(ExcelPageOrientation.Landscape, 30, System.Drawing.Printing.PaperKind.A3);
            xlsx.Margin(5, 5, 20, 10, 1, 1);
            // The workbook is closed with true and then disposed, before the message box is shown.
            xlsx.CloseBook(true);
            xlsx.Dispose();

            // The message appears only after the workbook has been written and released. The
            // method then returns true.
            MessageBox.Show(Message.IE010_069, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
            return true;
            #endregion
        }


    }
}
