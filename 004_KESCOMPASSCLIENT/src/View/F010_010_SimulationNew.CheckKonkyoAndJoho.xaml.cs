/*
 * Sets the lock state and background colour of cells in the simulation grid from each row's
 * display data, and supplies helpers for Excel borders, pruning two shared index lists, and rate
 * display between decimal and percent form. checkKonkyoAndJoho reads simulationSpread row by row
 * and looks up the matching entry in meisaiDetailDispOnly through the position stored in column
 * 31. It also checks the row's group against the groupNo collection and calls doSetCellColor to
 * decide whether the external net-rate colour applies. The rate helpers all branch on
 * TeikaRtDispType, so their results change whenever that display mode changes.
 */
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Logic of simulation
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// Check Kome cho 　and  Infomation sheet
        /// </summary>
        private void checkKonkyoAndJoho()
        {
            // i is the grid row index for the current iteration; the foreach variable is never
            // used, so i must be incremented at the end of every pass or cell lookups drift off
            // their rows.
            int i = 0;
            // groupNo, shubetsuKbn, flg and color are assigned only for rows that map to an entry,
            // so a row with no mapping keeps the previous row's values; the group check still uses
            // the carried groupNo.
            int? groupNo = 0;
            int? shubetsuKbn = null;
            bool? flg = false;
            // groupExist is reset for each row and set to true when that row's group number is
            // listed. A grouped row skips the lock and colour branches.
            bool groupExist = false;

            string num = string.Empty;
            string ctrlNo = string.Empty;
            string teikaCd = string.Empty;
            string ishikiEditKbn = string.Empty;
            int? color = null;

            // Returns before touching any cell when either source is missing, leaving the grid as
            // it was.
            if (this.meisaiDetailDispOnly == null)
            {
                return;
            }
            if (this.calcData == null)
            {
                return;
            }

            // duplicateList collects the row indices of the current run of consecutive rows
            // sharing the same code in DT_TEI_KAKERITSU_CD; prevTeikaCd holds that run's code.
            List<int> duplicateList = new List<int>();
            var prevTeikaCd = string.Empty;
            foreach (var dt in this.simulationSpread.Rows)
            {
                // Column 31 holds a position into meisaiDetailDispOnly; a null value means the row
                // has no entry and skips the lock and colour handling below.
                int? index = (int?)this.simulationSpread[i, 31].Value;
                num = (string)this.simulationSpread.Cells[i, 15].Value;

                if (this.meisaiDetailDispOnly != null && index != null)
                {
                    groupNo = this.meisaiDetailDispOnly.ElementAt((int)index).GROUP_NO;
                    shubetsuKbn = this.meisaiDetailDispOnly.ElementAt((int)index).MEISAI_SHUBETSU_KBN;
                    flg = this.meisaiDetailDispOnly.ElementAt((int)index).JIDO_SAKUSEI_FLG;
                    color = this.meisaiDetailDispOnly.ElementAt((int)index).SIM_KAKE_RT_COLOR;
                }

                groupExist = false;
                // Compares against the groupNo field collection, not the local groupNo of the same
                // name.
                foreach (var data in this.groupNo)
                {
                    if (data == groupNo)
                    {
                        groupExist = true;
                    }
                }
                teikaCd = (string)this.simulationSpread.Cells[i, DT_TEI_KAKERITSU_CD].Value;
                ishikiEditKbn = this.simulationSpread.Cells[i, DT_ISHIKI_EDIT_KBN].Text;

                // A null code is treated as empty, so leading rows with no code form a run with
                // the initial empty prevTeikaCd.
                if (teikaCd == null)
                {
                    teikaCd = string.Empty;
                }
                // When the code changes, the finished run is flushed. For codes A, A, A, B in rows
                // 0 to 3, reaching row 3 locks column 29 on rows 0 and 1, while row 2, the last of
                // the run, stays as it was.
                if (teikaCd != prevTeikaCd)
                {
                    // A run under the "*" code is never locked, and a run of one row has nothing
                    // to lock. The final run of the grid is flushed after the loop.
                    if (prevTeikaCd != "*" && duplicateList.Count > 1)
                    {
                        foreach (var index2 in duplicateList.Take(duplicateList.Count - 1))
                        {
                            this.simulationSpread.Cells[index2, 29].Locked = true;
                            this.simulationSpread.Cells[index2, 29].Background = Brushes.LightCyan;
                        }
                    }
                    duplicateList.Clear();
                }
                prevTeikaCd = teikaCd;
                duplicateList.Add(i);
                // Rows with no mapped entry or no type value get no lock or colour changes here.
                if (shubetsuKbn != null && index != null)
                {
                    var ctrls = num.Split(new string[] { "、" }, StringSplitOptions.None);
                    // Type 1 and types 2 to 3 are handled identically, and only for auto-created
                    // rows outside a listed group. An editing kind of "0" opens columns 12 and 14,
                    // and any other value locks them.
                    if (shubetsuKbn == 1 && !groupExist && flg == true)
                    {
                        if (teikaCd != "*")
                        {
                            if (ishikiEditKbn == "0")
                            {
                                this.simulationSpread.Cells[i, 12].Locked = false;
                                // Column 12's background is only set when the entry carries no
                                // colour of its own, so a stored colour survives locking and
                                // unlocking.
                                if (color == null)
                                {
                                    this.simulationSpread.Cells[i, 12].Background = Brushes.White;
                                }
                                this.simulationSpread.Cells[i, 14].Locked = false;
                                this.simulationSpread.Cells[i, 14].Background = Brushes.White;
                            }
                            else
                            {
                                this.simulationSpread.Cells[i, 12].Locked = true;
                                if (color == null)
                                {
                                    this.simulationSpread.Cells[i, 12].Background = Brushes.LightCyan;
                                }
                                this.simulationSpread.Cells[i, 14].Locked = true;
                                this.simulationSpread.Cells[i, 14].Background = Brushes.LightCyan;
                            }
                        }
                    }
                    else if (shubetsuKbn > 1 && shubetsuKbn < 4 && !groupExist && flg == true)
                    {
                        if (teikaCd != "*")
                        {
                            if (ishikiEditKbn == "0")
                            {
                                this.simulationSpread.Cells[i, 12].Locked = false;
                                if (color == null)
                                {
                                    this.simulationSpread.Cells[i, 12].Background = Brushes.White;
                                }
                                this.simulationSpread.Cells[i, 14].Locked = false;
                                this.simulationSpread.Cells[i, 14].Background = Brushes.White;
                            }
                            else
                            {
                                this.simulationSpread.Cells[i, 12].Locked = true;
                                if (color == null)
                                {
                                    this.simulationSpread.Cells[i, 12].Background = Brushes.LightCyan;
                                }
                                this.simulationSpread.Cells[i, 14].Locked = true;
                                this.simulationSpread.Cells[i, 14].Background = Brushes.LightCyan;
                            }
                        }
                    }
                    else if (shubetsuKbn == 0 && !groupExist)
                    {
                        // Type 0 opens column 12 first. When the entry has no colour, it relocks
                        // that column if column 28 is null or zero. Column 14 is always locked for
                        // this type.
                        if (teikaCd != "*")
                        {
                            this.simulationSpread.Cells[i, 12].Locked = false;

                            if (color == null)
                            {
                                if (this.simulationSpread.Cells[i, 28].Value == null || (int)this.simulationSpread.Cells[i, 28].Value == 0)
                                {
                                    this.simulationSpread.Cells[i, 12].Locked = true;
                                    this.simulationSpread.Cells[i, 12].Background = Brushes.LightCyan;
                                }
                                else
                                {
                                    this.simulationSpread.Cells[i, 12].Background = Brushes.White;
                                }
                                if (this.doSetCellColor(this.simulationSpread[i, 6].Value, this.simulationSpread[i, 12].Value))
                                {
                                    this.setCellColor(this.simulationSpread[i, 12], gaibuNetteikaRtColor, true);
                                }
                            }
                            this.simulationSpread.Cells[i, 14].Locked = true;
                            this.simulationSpread.Cells[i, 14].Background = Brushes.LightCyan;
                        }
                    }
                    else if (!groupExist && teikaCd != "*")
                    {
                        this.simulationSpread.Cells[i, 12].Locked = true;
                        if (color == null)
                        {
                            this.simulationSpread.Cells[i, 12].Background = Brushes.LightCyan;
                        }
                        this.simulationSpread.Cells[i, 14].Locked = true;
                        this.simulationSpread.Cells[i, 14].Background = Brushes.LightCyan;
                    }

                    // Runs for every mapped row, including grouped rows and rows under "*", so the
                    // external colour is reapplied after the branches above may have reset column
                    // 12 to white.
                    if (this.doSetCellColor(this.simulationSpread[i, 6].Value, this.simulationSpread[i, 12].Value) && color == null)
                    {
                        this.setCellColor(this.simulationSpread[i, 12], gaibuNetteikaRtColor, true);
                    }
                }
                i++;
            }
            // Flushes the last run, which the loop never closes because no later code change
            // follows it.
            if (prevTeikaCd != "*" && duplicateList.Count > 1)
            {
                foreach (var index2 in duplicateList.Take(duplicateList.Count - 1))
                {
                    this.simulationSpread.Cells[index2, 29].Locked = true;
                    this.simulationSpread.Cells[index2, 29].Background = Brushes.LightCyan;
                }
            }
        }

        /// <summary>
        /// excel  Ke
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="colIndex"></param>
        private void setExcelLine(XlsxCreator excelCreator, int colIndex)
        {
            // getMaxData supplies the extent of the sheet; its Y bounds the rows that get a
            // border.
            var point = getMaxData(excelCreator);
            // Covers rows 1 through point.Y inclusive, so row 0 never gets the left border. For
            // point.Y of 5, rows 1 to 5 are drawn.
            for (int j = 1; j < point.Y + 1; j++)
            {
                excelCreator.Pos(colIndex, j)
                    .Attr.LineLeft(JalvoRia.ExcelCreator.BorderStyle.Thin, JalvoRia.ExcelCreator.xlColor.Black);
            }
        }

        /// <summary>
        /// Check index of 本体画面 in 見積書画面 and 見積書画面 in 本体画面
        /// </summary>
        /// <param name="hontaiGamenList"></param>
        private void checkIshikiIndexList(List<int> hontaiGamenList)
        {
            // An empty list leaves ishikiGamenIndex unchanged.
            if (hontaiGamenList.Count == 0)
            {
                return;
            }
            // Drops from ishikiGamenIndex each value that also appears in hontaiGamenList; values
            // it does not hold are ignored.
            foreach (var item in hontaiGamenList)
            {
                if (ishikiGamenIndex.Count > 0 && ishikiGamenIndex.Contains(item))
                {
                    ishikiGamenIndex.Remove(item);
                }
            }
        }

        /// <summary>
        /// Check index of 見積書画面 in 本体画面 and 本体画面　in 見積書画面
        /// </summary>
        /// <param name="ishikiGamenList"></param>
        private void checkHontaiIndexList(List<int> ishikiGamenList)
        {
            // checkIshikiIndexList does the same with the roles swapped; an empty list leaves
            // hontaiGamenIndex unchanged.
            if (ishikiGamenList.Count == 0)
            {
                return;
            }
            // Removes from hontaiGamenIndex each value that also appears in ishikiGamenList.
            foreach (var item in ishikiGamenList)
            {
                if (hontaiGamenIndex.Count > 0 && hontaiGamenIndex.Contains(item))
                {
                    hontaiGamenIndex.Remove(item);
                }
            }
        }

        /// <summary>
        /// 消耗品区分
        /// </summary>
        /// <param name="meisaiDispOnly"></param>
        private bool haveShokeihiKbnFromDispOnly(IEnumerable<UdtIOSimulationDispOnly> meisaiDispOnly)
        {
            // Only the first element decides the result; an empty sequence yields false.
            UdtIOSimulationDispOnly udtIOSimulationDispOnly = meisaiDispOnly.FirstOrDefault();
            if (udtIOSimulationDispOnly != null)
            {
                // A null kind counts as 0, so only a non-zero value returns true.
                return (udtIOSimulationDispOnly.SHOKEIHI_SHUBETSU_KBN ?? 0) != 0;
            }
            return false;
        }

        /// <summary>
        /// Whether the "外部" net rate color applies to the cell.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        private bool doSetCellColor(object left, object right)
        {
            // The colour rule applies only under the BRINETRO option code, and only when both
            // values are boxed decimals.
            if ((System.Windows.Application.Current as App).OptionCode != ClientConstant.OPT_CODE.BRINETRO)
            {
                return false;
            }
            // A null argument or any non-decimal value fails these type tests and returns false.
            if (!(left is decimal?) || !(right is decimal?))
            {
                return false;
            }

            decimal? leftVal = left as decimal?;
            decimal? rightVal = right as decimal?;

            // True only in external net mode when left is strictly below right. With left 0.8 and
            // right 0.9 it returns true, and with equal values it returns false.
            if (this.isInGaibuOutNet && leftVal < rightVal && leftVal != null && rightVal != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get before dividing value with teikaRtdispType
        /// </summary>
        /// <returns></returns>
        private decimal? get100PercentValue()
        {
            //Decimal表示
            if (TeikaRtDispType == TEIKA_RT_DISP_TYPE.DECIMAL)
            {
                // Decimal display treats 1 as the whole; percent and any other display mode use
                // 100.
                return 1;
            }

            //Parsent表示
            return 100;
        }

        /// <summary>
        /// Get value contray value of get100PercentValue()
        /// </summary>
        /// <returns></returns>
        private decimal? get100IfDecimalElse1()
        {
            //Decimal表示
            if (TeikaRtDispType == TEIKA_RT_DISP_TYPE.DECIMAL)
            {
                // The reverse of get100PercentValue: 100 for decimal display, 1 otherwise.
                return 100;
            }

            //Parsent表示
            return 1;
        }

        /// <summary>
        /// Decimal表示、Parsent表示　1 q  effective　No dividing.
        /// </summary>
        /// <param name="kg"></param>
        /// <param name="tanka"></param>
        /// <returns></returns>
        private decimal? getDecimalDisplayOrPercentDisplayValue(decimal? kg, decimal? tanka)
        {
            // Converts the ratio kg / tanka into the display form. For kg 45 and tanka 60, percent
            // form passes 75 with digit argument 1, and decimal form passes 0.75 with digit
            // argument 3. A null operand gives null through the lifted operators, and a zero tanka
            // throws DivideByZeroException.
            switch (TeikaRtDispType)
            {
                case TEIKA_RT_DISP_TYPE.PERCENT:
                    return CommonUtility.EffectiveDigit(kg / tanka * 100, 1, CommonUtility.EFFECTIVE_TYPE.TRAIL_ZERO);
                case TEIKA_RT_DISP_TYPE.DECIMAL:
                    return CommonUtility.EffectiveDigit(kg / tanka, 3, CommonUtility.EFFECTIVE_TYPE.TRAIL_ZERO);
                // An unrecognised display mode falls back to the percent form.
                default:
                    return CommonUtility.EffectiveDigit(kg / tanka * 100, 1, CommonUtility.EFFECTIVE_TYPE.TRAIL_ZERO);
            }
        }

        /// <summary>
        /// Decimal表示、Parsent表示　1 q  effective　No dividing.
        /// </summary>
        /// <param name="teikaRt"></param>
        /// <returns></returns>
        private decimal? getDecimalDisplayOrPercentDisplayValue(decimal? teikaRt)
        {
            // teikaRt is taken as a fraction, so 0.75 becomes 75 in percent form. Any display mode
            // other than PERCENT or DECIMAL returns the input unchanged, unlike the two-argument
            // overload, which defaults to percent.
            var retNum = teikaRt;

            switch (TeikaRtDispType)
            {
                case TEIKA_RT_DISP_TYPE.PERCENT:
                    retNum = CommonUtility.EffectiveDigit(teikaRt * 100, 1, CommonUtility.EFFECTIVE_TYPE.TRAIL_ZERO);
                    break;
                case TEIKA_RT_DISP_TYPE.DECIMAL:
                    retNum = CommonUtility.EffectiveDigit(teikaRt, 3, CommonUtility.EFFECTIVE_TYPE.TRAIL_ZERO);
                    break;
            }
            return retNum;
        }

        private string getDecimalPercentFormat(EXCEL_PERCNT_FORMAT_TYPE? type)
        {
            // Only percent display uses the type argument, and any value other than
            // EXCEL_FORMAT_PRCNT, including null, selects EXCEL_FORMAT_PRCNT_2.
            if (TeikaRtDispType == TEIKA_RT_DISP_TYPE.PERCENT)
            {
                if (type == EXCEL_PERCNT_FORMAT_TYPE.EXCEL_FORMAT_PRCNT)
                {
                    return EXCEL_FORMAT_PRCNT;
                }
                else
                {
                    return EXCEL_FORMAT_PRCNT_2;
                }
            }
            // Every non-percent display mode gets the decimal format, whatever type is passed.
            return EXCEL_FORMAT_DECIMAL;
        }

        /// <summary>
        /// Get disp type
        /// </summary>
        /// <param name="udt"></param>
        /// <returns></returns>
        private bool isShijizaiYenDisp(UdtIOSimulationDispOnly udt)
        {
            // Both conditions must hold; a null JIDO_SAKUSEI_FLG or any kind other than 1 gives
            // false.
            if (udt.SHIJIZAI_IKATSU_SHORI_KBN == 1 && udt.JIDO_SAKUSEI_FLG == true)
            {
                return true;
            }
            return false;
        }
    }
}
