/*
 * Prepares an Excel export of the simulation grid and refreshes the overhead data behind it.
 * deleteColumns removes Excel columns whose matching grid columns are hidden, then rewrites the
 * header labels and borders that the deletions shifted. Several helpers search the calculation
 * rows for overhead rows and their detail numbers, leaving results in the shared fields
 * groupNoList and shokeiGroupNo. updateShokeihiData writes totals back into matching detail rows
 * and flags them as changed. getShokeihiData fetches overhead rates one code at a time into the
 * first calculation row, and simulationDataUpdate copies saved edits onto every calculation row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.Utility;
using System.Data.SqlClient;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// Deletes Excel columns to match hidden columns of simulationSpread, then rewrites the
        /// header cells that the deletions disturbed. It must run after the sheet is filled,
        /// because each deletion shifts every later column one place left.
        /// </summary>
        private void deleteColumns(XlsxCreator excelCreator)
        {
            // True only under the GC option code. It forces Excel column 24 to be deleted, skips
            // writing the source text at (3,1), and moves the destination labels down to row 17.
            bool optFlg = (System.Windows.Application.Current as App).OptionCode == ClientConstant.OPT_CODE.GC;

            // Deletions run from the highest Excel index down, so each removal leaves the lower
            // targets where they were. If column 0 were deleted first, the old column 26 would
            // move to 25, and the next call would remove the wrong column. Grid columns 25, 15, 9,
            // 4 and 2 have no Excel column of their own, so the gap between grid and Excel indices
            // widens from 4 to 0 as the list descends.
            if (!simulationSpread.Columns[30].IsVisible)
            {
                excelCreator.ColumnDelete(26);
            }
            if (!simulationSpread.Columns[29].IsVisible)
            {
                excelCreator.ColumnDelete(25);
            }
            // Under the GC option this column is deleted even when the grid shows it.
            if (!simulationSpread.Columns[28].IsVisible || optFlg)
            {
                excelCreator.ColumnDelete(24);
            }
            if (!simulationSpread.Columns[27].IsVisible)
            {
                excelCreator.ColumnDelete(23);
            }
            if (!simulationSpread.Columns[26].IsVisible)
            {
                excelCreator.ColumnDelete(22);
            }
            // Grid column 25 is skipped, so the offset drops from 4 to 3 here.
            if (!simulationSpread.Columns[24].IsVisible)
            {
                excelCreator.ColumnDelete(21);
            }
            if (!simulationSpread.Columns[23].IsVisible)
            {
                excelCreator.ColumnDelete(20);
            }
            if (!simulationSpread.Columns[22].IsVisible)
            {
                excelCreator.ColumnDelete(19);
            }
            if (!simulationSpread.Columns[21].IsVisible)
            {
                excelCreator.ColumnDelete(18);
            }
            if (!simulationSpread.Columns[20].IsVisible)
            {
                excelCreator.ColumnDelete(17);
            }
            if (!simulationSpread.Columns[19].IsVisible)
            {
                excelCreator.ColumnDelete(16);
            }
            if (!simulationSpread.Columns[18].IsVisible)
            {
                excelCreator.ColumnDelete(15);
            }
            if (!simulationSpread.Columns[17].IsVisible)
            {
                excelCreator.ColumnDelete(14);
            }
            if (!simulationSpread.Columns[16].IsVisible)
            {
                excelCreator.ColumnDelete(13);
            }
            // Grid column 15 is skipped and Excel column 12 is never deleted, so the offset drops
            // to 3 and then 2.
            if (!simulationSpread.Columns[14].IsVisible)
            {
                excelCreator.ColumnDelete(11);
            }
            if (!simulationSpread.Columns[13].IsVisible)
            {
                excelCreator.ColumnDelete(10);
            }
            if (!simulationSpread.Columns[12].IsVisible)
            {
                excelCreator.ColumnDelete(9);
            }
            if (!simulationSpread.Columns[11].IsVisible)
            {
                excelCreator.ColumnDelete(8);
            }
            if (!simulationSpread.Columns[10].IsVisible)
            {
                excelCreator.ColumnDelete(7);
            }
            // Grid column 9 is skipped; from here the offset is 2.
            if (!simulationSpread.Columns[8].IsVisible)
            {
                excelCreator.ColumnDelete(6);
            }
            if (!simulationSpread.Columns[7].IsVisible)
            {
                excelCreator.ColumnDelete(5);
            }
            if (!simulationSpread.Columns[6].IsVisible)
            {
                excelCreator.ColumnDelete(4);
            }
            if (!simulationSpread.Columns[5].IsVisible)
            {
                excelCreator.ColumnDelete(3);
            }
            // Grid column 4 is skipped, so grid 3 maps to Excel 2.
            if (!simulationSpread.Columns[3].IsVisible)
            {
                excelCreator.ColumnDelete(2);
            }
            // Grid column 2 is skipped, so grid columns 1 and 0 map to the same Excel indices.
            if (!simulationSpread.Columns[1].IsVisible)
            {
                excelCreator.ColumnDelete(1);
            }
            if (!simulationSpread.Columns[0].IsVisible)
            {
                excelCreator.ColumnDelete(0);
                // Header fix-ups start here, after every deletion is done. Pos takes (column,
                // row), as the loop below shows by walking the second argument over rows. This
                // writes the label into header row 1 with a thin black left border, so the merged
                // heading keeps its outline.
                excelCreator.Pos(1, 1).Value = "要素";
                excelCreator.Pos(1, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
            }
            if (!simulationSpread.Columns[5].IsVisible)
            {
                // With grid column 5 hidden, Excel column 3 is gone, so the source text is also
                // written one column to its right.
                excelCreator.Pos(4, 1).Value = this.source.Text;
                excelCreator.Pos(4, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
            }
            if (!optFlg)
            {
                // Runs whatever the column visibility is. When column 5 is also hidden, both (3,1)
                // and (4,1) hold the source text.
                excelCreator.Pos(3, 1).Value = this.source.Text;
            }
            // 定価（基準単価）
            if (!simulationSpread.Columns[7].IsVisible)
            {
                // These conditions add up. With grid 7 hidden the label goes to column 6. With
                // grids 7 and 8 both hidden it goes to columns 6 and 7, so the label is repeated
                // across each cell the deletions pulled under the heading.
                excelCreator.Pos(6, 1).Value = "定価（基準単価）";
                excelCreator.Pos(6, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
            }
            if (!simulationSpread.Columns[7].IsVisible && !simulationSpread.Columns[8].IsVisible)
            {
                excelCreator.Pos(7, 1).Value = "定価（基準単価）";
                excelCreator.Pos(7, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
            }
            // Same add-up scheme for the destination label. With grid 11 hidden it goes to column
            // 7; with 11 and 12 hidden, also to 10; with 11 to 13 hidden, also to 11; with 11 to
            // 14 hidden, also to 12. GC writes these into row 17 instead of header row 1.
            if (!simulationSpread.Columns[11].IsVisible)
            {
                if (optFlg)
                {
                    excelCreator.Pos(7, 17).Value = this.dest.Text;
                    excelCreator.Pos(7, 17).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                    excelCreator.Pos(7, 17).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
                    // getMaxData gives the last used cell. The loop draws a left border on column
                    // 7 for rows 17 through maxData.Y inclusive. If Y is below 17, no border is
                    // drawn beyond the label cell.
                    var maxData = this.getMaxData(excelCreator);
                    for (int i = 17; i < maxData.Y + 1; i++)
                    {
                        excelCreator.Pos(7, i).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                    }
                }
                else
                {
                    excelCreator.Pos(7, 1).Value = this.dest.Text;
                    excelCreator.Pos(7, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);

                    // Outside GC, the column 7 border down the data rows is left to setExcelLine.
                    this.setExcelLine(excelCreator, 7);
                }
            }
            // Both grid 11 and 12 are hidden, so the label is repeated one column further along
            // the header.
            if (!simulationSpread.Columns[11].IsVisible && !simulationSpread.Columns[12].IsVisible)
            {
                
                if (optFlg)
                {
                    excelCreator.Pos(10, 17).Value = this.dest.Text;
                    excelCreator.Pos(10, 17).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }
                else
                {
                    excelCreator.Pos(10, 1).Value = this.dest.Text;
                    excelCreator.Pos(10, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }
                
            }
            if (!simulationSpread.Columns[11].IsVisible && !simulationSpread.Columns[12].IsVisible && !simulationSpread.Columns[13].IsVisible)
            {
                
                if (optFlg)
                {
                    excelCreator.Pos(11, 17).Value = this.dest.Text;
                    excelCreator.Pos(11, 17).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }
                else
                {
                    excelCreator.Pos(11, 1).Value = this.dest.Text;
                    excelCreator.Pos(11, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }
                
            }
            if (!simulationSpread.Columns[11].IsVisible && !simulationSpread.Columns[12].IsVisible && !simulationSpread.Columns[13].IsVisible && !simulationSpread.Columns[14].IsVisible)
            {
                
                if (optFlg)
                {
                    excelCreator.Pos(12, 17).Value = this.dest.Text;
                    excelCreator.Pos(12, 17).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }
                else
                {
                    excelCreator.Pos(12, 1).Value = this.dest.Text;
                    excelCreator.Pos(12, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }
                
            }
            // The rate and group-total headers are fixed up only when isShowAllColumns is set.
            // Otherwise those cells are left as written.
            if (isShowAllColumns)
            {
                // Same add-up scheme as above: grid 17 hidden writes column 15, and each further
                // hidden column among 18, 19 and 20 adds the next column up to 18.
                if (!simulationSpread.Columns[17].IsVisible)
                {
                    excelCreator.Pos(15, 1).Value = "掛率";
                    excelCreator.Pos(15, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }

                if (!simulationSpread.Columns[17].IsVisible && !simulationSpread.Columns[18].IsVisible)
                {
                    excelCreator.Pos(16, 1).Value = "掛率";
                    excelCreator.Pos(16, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }

                if (!simulationSpread.Columns[17].IsVisible && !simulationSpread.Columns[18].IsVisible && !simulationSpread.Columns[19].IsVisible)
                {
                    excelCreator.Pos(17, 1).Value = "掛率";
                    excelCreator.Pos(17, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }

                if (!simulationSpread.Columns[17].IsVisible && !simulationSpread.Columns[18].IsVisible && !simulationSpread.Columns[19].IsVisible && !simulationSpread.Columns[20].IsVisible)
                {
                    excelCreator.Pos(18, 1).Value = "掛率";
                    excelCreator.Pos(18, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }
                // With grid 26 hidden, Excel 22 is deleted, and the group-total label is rewritten
                // in column 23.
                if (!simulationSpread.Columns[26].IsVisible)
                {
                    excelCreator.Pos(23, 1).Value = "グループ計";
                    excelCreator.Pos(23, 1).Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.BLACK);
                }
            }
        }

        /// <summary>
        /// Returns the position in meisaiDetailDispOnly of the first row in the given group whose
        /// overhead kind is set and non-zero.
        /// </summary>
        private int getShokeihiIndex(int? groupNum)
        {
            int index = 0;
            int idx = 0;

            foreach (UdtIOSimulationDispOnly data in meisaiDetailDispOnly)
            {
                // A null overhead kind counts as 0, so such rows never match.
                if (data.GROUP_NO == groupNum && (data.SHOKEIHI_SHUBETSU_KBN ?? 0) != 0)
                {
                    index = idx;
                    break;
                }
                idx++;
            }

            // Returns 0 when nothing matches, which looks the same as a match at position 0.
            return index;
        }

        /// <summary>
        /// 諸経費明細番号の抽出処理（意匠用）
        /// </summary>
        /// <param name="data"></param>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private long? shokeihi_MeisaiNo(IList<WsSimulationCalcData> data, int rowIndex)
        {
            long? meisaiNumber = 0;
            // Clears groupNoList as a side effect, and this method adds nothing to it. Callers
            // that read groupNoList afterwards see an empty list.
            this.groupNoList = new List<Tuple<long?, int?>>();

            // ElementAt throws if rowIndex is outside data, so callers must pass a valid row
            // position.
            var de = data.ElementAt(rowIndex);
            foreach (int? g in this.groupNo)
            {
                // The haveShokeihiKbnFromDispOnly test does not depend on g. The loop therefore
                // only checks whether the first entry's GROUP_NO is in groupNo and whether the row
                // carries an overhead kind. Later entries in meisaiInfYukoList are never looked
                // at.
                if (de.meisaiInfYukoList != null && de.meisaiInfYukoList.Count() > 0 && de.meisaiInfYukoList.First().GROUP_NO == g && haveShokeihiKbnFromDispOnly(de.meisaiDispOnlyList))
                {
                    meisaiNumber = de.meisaiInfYukoList.First().MEISAI_NO;
                    break;
                }
            }
            // Returns 0 when no group matches.
            return meisaiNumber;
        }

        /// <summary>
        /// 諸経費行か判定する（合計金額を更新するために必要な明細番号を返却）
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private long? shokeihiRow(IList<WsSimulationCalcData> data)
        {
            long? meisaiNumber = 0;
            // groupNoList is rebuilt from scratch on every call. It ends up holding one
            // (MEISAI_NO, GROUP_NO) pair for each matching entry found below.
            this.groupNoList = new List<Tuple<long?, int?>>();
            // Loops run group first, then row, then entry, and later matches overwrite
            // meisaiNumber and shokeiGroupNo. The result therefore comes from the last match of
            // the last group in groupNo that had one. For groups [1, 2] with matches in both,
            // group 2's last entry wins.
            foreach (int? g in this.groupNo)
            {
                foreach (WsSimulationCalcData checkData in data)
                {
                    
                    if(checkData.meisaiInfYukoList != null)
                    {
                        foreach (UdtIOMeisaiInfYuko lstI in checkData.meisaiInfYukoList)
                        {
                            if (haveShokeihiKbnFromDispOnly(checkData.meisaiDispOnlyList) && g == lstI.GROUP_NO)
                            {
                                meisaiNumber = lstI.MEISAI_NO;
                                this.shokeiGroupNo = lstI.GROUP_NO;
                                // If groupNo lists a group twice, its pairs are appended twice.
                                this.groupNoList.Add(new Tuple<long?, int?>(lstI.MEISAI_NO, lstI.GROUP_NO));
                            }
                        }
                    }
                    else
                    {
                        // Rows without meisaiInfYukoList only update shokeiGroupNo and never
                        // supply a detail number. This branch requires meisaiDispOnlyList to be
                        // non-null.
                        foreach (var meisai in checkData.meisaiDispOnlyList)
                        {
                            // The second operand ignores meisai. When it is true, every entry
                            // matches and the last entry's GROUP_NO is kept.
                            if((meisai.SHOKEIHI_SHUBETSU_KBN ?? 0) == 1 || haveShokeihiKbnFromDispOnly(checkData.meisaiDispOnlyList))
                            {
                                this.shokeiGroupNo = meisai.GROUP_NO;
                            }
                        }
                        
                    }
                }
            }
            return meisaiNumber;
        }

        /// <summary>
        /// Writes each total into every detail row of calcData whose MEISAI_NO matches, and marks
        /// those rows changed. meisaiNo and total are paired by position, so total needs at least
        /// as many entries as meisaiNo.
        /// </summary>
        private void updateShokeihiData(int index, List<Tuple<int?, long?>> meisaiNo, List<Tuple<long?, decimal?, decimal?, decimal?>> total)
        {
            // Only Item2 of each meisaiNo pair, the detail number, is matched. All of calcData is
            // scanned for each pair, so one number can update rows in several calculation entries.
            // meisaiDetailYukoListSaki must be non-null on every row.
            for (int i = 0; i < meisaiNo.Count; i++)
            {
                foreach (WsSimulationCalcData data in calcData)
                {
                    foreach (var yuko in data.meisaiDetailYukoListSaki)
                    {
                        if (yuko != null)
                        {
                            if (meisaiNo[i].Item2 == yuko.MEISAI_NO)
                            {
                                // Item2 and Item3 of the total become the detail and assessed unit
                                // prices, each passed through EffectiveDigit with 0 digits and
                                // ROUND.
                                yuko.MEISAI_TN = total[i].Item2.EffectiveDigit(0, CommonUtility.EFFECTIVE_TYPE.ROUND);
                                yuko.SATEI_TN = total[i].Item3.EffectiveDigit(0, CommonUtility.EFFECTIVE_TYPE.ROUND);
                                // An inner-amount kind of UCHI or YASU is kept. Any other value,
                                // null included, becomes SOTO.
                                if (yuko.MEISAI_KIN_UCHI_KBN == (int?)MEISAI_KIN_UCHI_KBN.UCHI || yuko.MEISAI_KIN_UCHI_KBN == (int?)MEISAI_KIN_UCHI_KBN.YASU) { }
                                else { yuko.MEISAI_KIN_UCHI_KBN = (int)MEISAI_KIN_UCHI_KBN.SOTO; }

                                // changeFlag marks the calculation row so its changes are picked
                                // up later.
                                data.changeFlag = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns Item2 of the first tuple whose Item1 equals grpNum.
        /// </summary>
        private int? getIndex(int? grpNum, List<Tuple<int?, int?, int?>> indexList)
        {
            int? grpIndex = 0;

            // FirstOrDefault over int? gives null when no tuple matches, so the initial 0 is never
            // returned on a miss.
            grpIndex = indexList.Where(idx => idx.Item1 == grpNum).Select(idx => idx.Item2).FirstOrDefault();

            return grpIndex;
        }

        #region 諸経費
        /// <summary>
        /// Fetches overhead rates for a fixed set of codes and stores them on the first calculation
        /// row. A web-service failure is shown to the user instead of being thrown.
        /// </summary>
        private async Task getShokeihiData(bool isLoading)
        {
            try
            {
                this.StatusMessageStart(Constants.ST_MSG_DATA_LOADING);

                // During loading without all columns shown, nothing is fetched. The finally block
                // still runs, so the status message is closed.
                if (isLoading && !isShowAllColumns)
                {
                    return;
                }

                // This local shadows the calcData field, which is why the field is reached through
                // this. below. Every rate starts at 0, so any rate the service does not set stays
                // 0.
                WsSimulationCalcData calcData = new WsSimulationCalcData();
                calcData.GC_KOTE_RATE = 0;
                calcData.SG_KOTE_RATE = 0;
                calcData.SH_KOTE_RATE = 0;
                calcData.GC_IRYOHI_1 = 0;
                calcData.SG_IRYOHI_1 = 0;
                calcData.SH_IRYOHI_1 = 0;
                calcData.GC_IRYOHI_2 = 0;
                calcData.SG_IRYOHI_2 = 0;
                calcData.SH_IRYOHI_2 = 0;
                calcData.GC_IRYOHI_3 = 0;
                calcData.SG_IRYOHI_3 = 0;
                calcData.SH_IRYOHI_3 = 0;
                calcData.GC_URIKAKE_RATE = 0;
                calcData.SG_URIKAKE_RATE = 0;
                calcData.SH_URIKAKE_RATE = 0;
                calcData.GC_BETSU_TESU_RATE = 0;
                calcData.SG_BETSU_TESU_RATE = 0;
                calcData.SH_BETSU_TESU_RATE = 0;
                string searchShokeihi = "";
                // Values 0, 15 and 16 all fall to the default. The 17 passes therefore request 15
                // distinct codes, with the default code asked for three times.
                for (int i = 0; i < 17;i++ )
                {
                    switch (i)
                    {
                        case 1:
                            searchShokeihi = "A3";
                            break;
                        case 2:
                            searchShokeihi = "A4";
                            break;
                        case 3:
                            searchShokeihi = "E1";
                            break;
                        case 4:
                            searchShokeihi = "E2";
                            break;
                        case 5:
                            searchShokeihi = "E3";
                            break;
                        case 6:
                            searchShokeihi = "I1";
                            break;
                        case 7:
                            searchShokeihi = "I2";
                            break;
                        case 8:
                            searchShokeihi = "I3";
                            break;
                        case 9:
                            searchShokeihi = "P1";
                            break;
                        case 10:
                            searchShokeihi = "P2";
                            break;
                        case 11:
                            searchShokeihi = "P3";
                            break;
                        case 12:
                            searchShokeihi = "S1";
                            break;
                        case 13:
                            searchShokeihi = "S2";
                            break;
                        case 14:
                            searchShokeihi = "S3";
                            break;
                        default:
                            searchShokeihi = "A1";
                            break;
                    }
                   // Each call is awaited in turn and gets the object returned by the previous
                   // one, so rates pile up in one object. The calls must not run in parallel.
                   calcData = await updateShokeihiRate(searchShokeihi, 0, calcData);
                }
                
                // First throws if the calcData field is empty. That lands in the general catch
                // below and shows as a message box.
                this.calcData.First().GC_KOTE_RATE = calcData.GC_KOTE_RATE;
                this.calcData.First().SG_KOTE_RATE = calcData.SG_KOTE_RATE;
                this.calcData.First().SH_KOTE_RATE = calcData.SH_KOTE_RATE;
                this.calcData.First().GC_IRYOHI_1 = calcData.GC_IRYOHI_1;
                this.calcData.First().SG_IRYOHI_1 = calcData.SG_IRYOHI_1;
                this.calcData.First().SH_IRYOHI_1 = calcData.SH_IRYOHI_1;
                this.calcData.First().GC_IRYOHI_2 = calcData.GC_IRYOHI_2;
                this.calcData.First().SG_IRYOHI_2 = calcData.SG_IRYOHI_2;
                this.calcData.First().SH_IRYOHI_2 = calcData.SH_IRYOHI_2;
                this.calcData.First().GC_IRYOHI_3 = calcData.GC_IRYOHI_3;
                this.calcData.First().SG_IRYOHI_3 = calcData.SG_IRYOHI_3;
                this.calcData.First().SH_IRYOHI_3 = calcData.SH_IRYOHI_3;
                this.calcData.First().GC_URIKAKE_RATE = calcData.GC_URIKAKE_RATE;
                this.calcData.First().SG_URIKAKE_RATE = calcData.SG_URIKAKE_RATE;
                this.calcData.First().SH_URIKAKE_RATE = calcData.SH_URIKAKE_RATE;
                this.calcData.First().GC_BETSU_TESU_RATE = calcData.GC_BETSU_TESU_RATE;
                this.calcData.First().SG_BETSU_TESU_RATE = calcData.SG_BETSU_TESU_RATE;
                this.calcData.First().SH_BETSU_TESU_RATE = calcData.SH_BETSU_TESU_RATE;

            }
            catch (WsException e)
            {
                // A web-service error shows its own message box before the shared error report.
                e.ShowMessageBox(this);
                ShowWebServiceErrorMessage(e, "updateShokeihiData()", this.Name);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message);
                ShowWebServiceErrorMessage(e, "updateShokeihiData()", this.Name);
            }
            finally
            {
                // Runs on success, on error and on the early return.
                this.StatusMessageFinished(Constants.ST_MSG_SAVE);
            }

        }

        /// <summary>
        /// Copies saved edits onto every calculation row. Each ToArray call builds a fresh array
        /// for each row, while the detail objects inside stay shared.
        /// </summary>
        private void simulationDataUpdate(IList<WsSimulationCalcData> calcData)
        {
            foreach (WsSimulationCalcData simData in calcData)
            {
                // The ishiki list is replaced only when ishikiSaveFlag is set and the saved list
                // is non-empty. An empty saved list leaves the row's list as it was.
                if (ishikiSaveFlag && changedIshikiSimData.meisaiDetailYukoList.Count() > 0)
                {
                    simData.meisaiDetailYukoListSaki = changedIshikiSimData.meisaiDetailYukoList.ToArray<UdtIOMeisaiDetailYuko>();
                }

                // This runs after the ishiki step, so when both flags are set the kohi detail list
                // overwrites the ishiki one.
                if (kohiSaveFlag)
                {
                    if (kohiSaveFlag_meisaiDetail && changedKohiSimData.meisaiDetailYukoList.Count() > 0)
                    {
                        simData.meisaiDetailYukoListSaki = changedKohiSimData.meisaiDetailYukoList.ToArray<UdtIOMeisaiDetailYuko>();
                    }

                    // The kohi header list is replaced on its own flag, independent of the detail
                    // list.
                    if (kohiSaveFlag_meisaiInf && changedKohiSimData.meisaiInfYukoList.Count() > 0)
                    {
                        simData.meisaiInfYukoList = changedKohiSimData.meisaiInfYukoList.ToArray<UdtIOMeisaiInfYuko>();
                    }
                }
            }
        }
        #endregion
    }
}
