/*
 * Part of a simulation window that colours grid rows from calculation results, turns cost-category
 * codes into stored category values, tidies joined display text, fills grid comment cells from a
 * cost-input window, and exports the grid to an Excel workbook. The grid simulationSpread, the
 * list calcData and the five shokehi_shubetsu_kubun slots are shared state that these routines
 * read and write. getShokeihi_ShubetsuKbn must fill a slot before shukeihi_ShubetsuKbn reads it.
 * On export, print_Click asks for a path and awaits outputExcel. setRow, setColor,
 * alignmentSetting and getMaxData then shape rows, colours, formats and bounds on the same
 * XlsxCreator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Drawing;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using IG_CLIENT_CUSTOM;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Input;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Text.RegularExpressions;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using K_ESCOMPASS_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        #region +->[ 関数 ]
        /// <summary>
        /// Rowの色設定を行う
        /// </summary>
        /// <param name="index"><SPAN lang=JA>該当行のインデックス</SPAN></param>
        private void setCellColor(int index)
        {
            // Rowの色情報のインデックス番号取得
            int? colorIndex = simulationSpread[index, (int)SPREADINDEX.COLOR_INDEX].Value as int?;
            // nullチェック
            if (!colorIndex.HasValue)
            {
                // The COLOR_INDEX cell links the grid row to an entry of calcData; a row without
                // that link keeps its current colours.
                return;
            }
            // 該当リストのチェック
            if (calcData == null)
            {
                return;
            }
            // 色情報が格納されているListのインデックスのチェック
            if (colorIndex.Value < 0 || calcData.Count <= colorIndex.Value)
            {
                // An index outside calcData is ignored rather than thrown, so a stale link leaves
                // the row uncoloured.
                return;
            }
            // nullチェック
            WsSimulationCalcData tmp = calcData[colorIndex.Value];
            if (tmp == null)
            {
                return;
            }
            // Display-only mode checks meisaiDispOnlyList first and falls back to
            // setsubiSimulationList; the other mode checks only setsubiSimulationList. Each branch
            // reads only the first element of its list.
            if (IsDispOnly)
            {
                if (tmp.meisaiDispOnlyList != null && tmp.meisaiDispOnlyList.Any())
                {
                    // Column 1 gets the name colour. The rate column's colour is chosen below and
                    // goes to the GAIBU_NETTEIKA_RT cell.
                    setCellColor(simulationSpread[index, 1], tmp.meisaiDispOnlyList.First().SIM_TEISHUTSU_NM_COLOR);
                    int? rtColor = tmp.meisaiDispOnlyList.First().SIM_KAKE_RT_COLOR;

                    // The shared gaibuNetteikaRtColor replaces the item's own rate colour only
                    // when three things hold: the item has no rate colour, its code is not "*",
                    // and doSetCellColor accepts the row's code and rate cell values.
                    if (!rtColor.HasValue && tmp.meisaiDispOnlyList.First().TEI_KAKERITSU_CD.Trim() != "*"
                        && doSetCellColor(
                        simulationSpread[index, (int)SPREADINDEX.TEI_KAKERITSU_CD].Value,
                        simulationSpread[index, (int)SPREADINDEX.GAIBU_NETTEIKA_RT].Value))
                    {
                        setCellColor(simulationSpread[index, (int)(SPREADINDEX.GAIBU_NETTEIKA_RT)], gaibuNetteikaRtColor, true);
                    }
                    else
                    {
                        setCellColor(simulationSpread[index, (int)(SPREADINDEX.GAIBU_NETTEIKA_RT)], tmp.meisaiDispOnlyList.First().SIM_KAKE_RT_COLOR);
                    }
                    // Returning here means a matching meisai entry stops the setsubi list from
                    // being checked.
                    return;
                }
                if (tmp.setsubiSimulationList != null && tmp.setsubiSimulationList.Any())
                {
                    setCellColor(simulationSpread[index, 1], tmp.setsubiSimulationList.First().SIM_TEISHUTSU_NM_COLOR);
                    int? rtColor = tmp.setsubiSimulationList.First().SIM_KAKE_RT_COLOR;
                    // In this list the "*" test uses SIM_GROUP_CD rather than TEI_KAKERITSU_CD.
                    if (!rtColor.HasValue && tmp.setsubiSimulationList.First().SIM_GROUP_CD.Trim() != "*"
                        && doSetCellColor(
                        simulationSpread[index, (int)SPREADINDEX.TEI_KAKERITSU_CD].Value,
                        simulationSpread[index, (int)SPREADINDEX.GAIBU_NETTEIKA_RT].Value))
                    {
                        setCellColor(simulationSpread[index, (int)(SPREADINDEX.GAIBU_NETTEIKA_RT)], gaibuNetteikaRtColor, true);
                    }
                    else
                    {
                        setCellColor(simulationSpread[index, (int)(SPREADINDEX.GAIBU_NETTEIKA_RT)], tmp.setsubiSimulationList.First().SIM_KAKE_RT_COLOR, true);
                    }
                    return;
                }
            }
            else
            {
                // Outside display-only mode, the same rate-colour choice is applied to the first
                // setsubi entry only.
                if (tmp.setsubiSimulationList != null && tmp.setsubiSimulationList.Any())
                {
                    setCellColor(simulationSpread[index, 1], tmp.setsubiSimulationList.First().SIM_TEISHUTSU_NM_COLOR);
                    if (!tmp.setsubiSimulationList.First().SIM_KAKE_RT_COLOR.HasValue && tmp.setsubiSimulationList.First().SIM_GROUP_CD.Trim() != "*"
                        && doSetCellColor(
                        simulationSpread[index, (int)SPREADINDEX.TEI_KAKERITSU_CD].Value,
                        simulationSpread[index, (int)SPREADINDEX.GAIBU_NETTEIKA_RT].Value))
                    {
                        setCellColor(simulationSpread[index, (int)(SPREADINDEX.GAIBU_NETTEIKA_RT)], gaibuNetteikaRtColor, true);
                    }
                    else
                    {
                        setCellColor(simulationSpread[index, (int)(SPREADINDEX.GAIBU_NETTEIKA_RT)], tmp.setsubiSimulationList.First().SIM_KAKE_RT_COLOR, true);
                    }
                    // If neither list has elements, the row is left without any colour change.
                    return;
                }
            }
        }
        /// <summary>
        /// 表示用色 → 描画用色 変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private System.Windows.Media.SolidColorBrush intToBrush(int? value)
        {
            int tmp;
            // A null colour maps to a white brush. A present value goes through
            // CommonUtility.Int2Color to become a brush.
            if (value.HasValue)
            {
                if (int.TryParse(value.ToString(), out tmp))
                {
                    return new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(tmp));
                }
                // A brush built this way keeps its default colour.
                return new System.Windows.Media.SolidColorBrush();
            }
            else
            { return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White); }
        }
        /// <summary>
        /// 諸経費情報退避
        /// </summary>
        private void getShokeihi_ShubetsuKbn(int? shokeihi)
        {
            // The value is stored in the slot that has its own number, so after a call with 4,
            // shokehi_shubetsu_kubun_4 holds 4. Null and values outside 2 to 6 change nothing.
            switch (shokeihi)
            {
                case 2:
                    shokehi_shubetsu_kubun_2 = shokeihi;
                    break;
                case 3:
                    shokehi_shubetsu_kubun_3 = shokeihi;
                    break;
                case 4:
                    shokehi_shubetsu_kubun_4 = shokeihi;
                    break;
                case 5:
                    shokehi_shubetsu_kubun_5 = shokeihi;
                    break;
                case 6:
                    shokehi_shubetsu_kubun_6 = shokeihi;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 表示区分計算
        /// </summary>
        /// <param name="teikakeritsu_cd"></param>
        /// <returns></returns>
        private int shukeihi_ShubetsuKbn(string teikakeritsu_cd)
        {
            int result = 0;
            // The code text is converted by stringToIntType before matching, so "1903" selects
            // slot 3.
            int tc = stringToIntType(teikakeritsu_cd);
            switch (tc)
            {
                // Each matched case reads .Value, so the matching slot must already be filled by
                // getShokeihi_ShubetsuKbn; reading an empty nullable throws
                // InvalidOperationException.
                case 1902:
                    result = shokehi_shubetsu_kubun_2.Value;
                    break;
                case 1903:
                    result = shokehi_shubetsu_kubun_3.Value;
                    break;
                case 1904:
                    result = shokehi_shubetsu_kubun_4.Value;
                    break;
                // Codes 1905 through 1909 all share slot 5.
                case 1905:
                case 1906:
                case 1907:
                case 1908:
                case 1909:
                    result = shokehi_shubetsu_kubun_5.Value;
                    break;
                case 1910:
                    result = shokehi_shubetsu_kubun_6.Value;
                    break;
                // Any unlisted code, including whatever stringToIntType returns for text that is
                // not a number, gives 0.
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// 文字列結合した文字列から「、」を除外する
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private string removeLastComma(string strValue)
        {
            string tmpStr = string.Empty;
            string tmpVal = string.Empty;
            // Null, empty or blank input skips all processing and returns an empty string.
            if (!string.IsNullOrEmpty(strValue) && !string.IsNullOrWhiteSpace(strValue))
            {
                strValue.Trim();
                // Leading "、" marks are stripped and then every whitespace run is removed. This
                // happens before the split, so segments such as " A" and "A" compare equal.
                strValue = strValue.TrimStart('、');
                strValue = Regex.Replace(strValue, @"\s+", "");
                // Each "、" segment is kept at most once, and segments that are "0.00" or blank are
                // dropped. For example, "、A、10.50：3.20、A" gives "A、10%：3%".
                string[] ss = strValue.Split(new[] { "、" }, StringSplitOptions.None);
                int i = 0;
                decimal ssDecimal;
                string tmpSum = string.Empty;
                foreach (string sumStr in ss)
                {
                    string[] ssSum = sumStr.Split(new[] { "：" }, StringSplitOptions.None);

                    // The duplicate test checks for a substring of the text built so far, not for
                    // whole segments. A segment that appears inside an earlier kept segment is
                    // dropped too.
                    if (!tmpStr.Contains(sumStr) && sumStr != "0.00" && !string.IsNullOrWhiteSpace(sumStr) && !string.IsNullOrEmpty(sumStr))
                    {

                        tmpSum = sumStr;
                        // A segment containing "：" is rebuilt part by part. Parts that are "0.00"
                        // are dropped, and numeric parts are rounded to whole percents.
                        if (ssSum.Count() > 1)
                        {
                            tmpVal = string.Empty;
                            foreach (string sskin in ssSum)
                            {
                                string val = sskin;
                                if (sskin != "0.00")
                                {
                                    if (decimal.TryParse(sskin, out ssDecimal))
                                    {
                                        // Math.Round on a decimal rounds half to even, so 10.50
                                        // becomes "10%" and 11.50 becomes "12%".
                                        val = Math.Round(ssDecimal) + "%";
                                    }
                                    if (!string.IsNullOrEmpty(tmpVal))
                                    {
                                        tmpVal = tmpVal + "：" + val;
                                    }
                                    else
                                    {
                                        tmpVal = val;
                                    }
                                }
                            }
                            tmpSum = tmpVal;
                        }
                        // Every kept segment is followed by "、", and the trailing mark is removed
                        // after the loop.
                        tmpStr = tmpStr + tmpSum + "、";
                    }
                    i++;
                }
            }
            if (tmpStr.EndsWith("、"))
            {
                tmpStr = tmpStr.TrimEnd('、');
            }
            return tmpStr;
        }
        /// <summary>
        /// 諸経費メモリ取得
        /// </summary>
        private void getShokeihiMemory()
        {
            IEnumerable<string> displayMemoryVal = null;
            IEnumerable<string> displayTeikakeRt_MemoryVal = null;
            // shokeiIndex is treated as 1-based, so a value of 1 reads the first calcData entry.
            // It must be set and within range before this call.
            var calcMeaisaiInfo = calcData.ElementAt(shokeiIndex.Value - 1);
            // The cost-input window is built from the first valid meisai entry's MEISAI_NO and
            // GROUP_NO. The selected value of dest is parsed as a long, so it must hold a number.
            F010_030_ShokeihiInput inputFormWindow = new F010_030_ShokeihiInput(
                 bukenInfo,
                 calcMeaisaiInfo.meisaiInfYukoList.First().MEISAI_NO,
                 long.Parse(dest.SelectedValue.ToString()),
                 calcMeaisaiInfo.meisaiInfYukoList.First().GROUP_NO
                );
            // F010_030_DisplayMemoryValue must run before the two sequences are read, because it
            // is what fills them.
            inputFormWindow.F010_030_DisplayMemoryValue();
            displayMemoryVal = inputFormWindow.displayMemoryVal;
            displayTeikakeRt_MemoryVal = inputFormWindow.displayTeikakeRt_MemoryVal;
            if (displayMemoryVal.Count() > 0)
            {
                // index is not reset between memory values. With 2 memory values and 3
                // display-only details, the first value is written against rows 1 to 3 and the
                // second against rows 4 to 6.
                int index = 0;
                foreach (string item in displayMemoryVal)
                {
                    foreach (UdtIOSimulationDispOnly d_item in meisaiDetailDispOnly)
                    {
                        foreach (var tk_item in displayTeikakeRt_MemoryVal)
                        {
                            // A value is written only where a detail's TEI_KAKERITSU_CD appears in
                            // the rate-code memory list.
                            if (d_item.TEI_KAKERITSU_CD == tk_item)
                            {
                                // The grid uses index + 1, so row 0 is skipped; the first detail
                                // maps to grid row 1.
                                simulationSpread.Cells[index + 1, (int)SPREADINDEX.COMMENT].Locked = false;
                                simulationSpread.Cells[index + 1, (int)SPREADINDEX.COMMENT].Value = item;
                                // The value is also stored on the detail object, so later reads of
                                // ISHIKIMONO_JOHO see what was put into the grid.
                                d_item.ISHIKIMONO_JOHO = item;
                                // Relocking right after the write keeps the comment cell read-only
                                // to the user.
                                simulationSpread.Cells[index + 1, (int)SPREADINDEX.COMMENT].Locked = true;
                            }
                        }
                        index++;
                    }
                }
            }
        }
        /// <summary>
        /// Excelの出力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void print_Click(object sender, RoutedEventArgs e)
        {
            // 出力クリックしたら、ボタン誤って押したくないので、非活性もしていして、出力終わったら、活性もどす。
            this.print.IsEnabled = false;
            // The finally block restores the button and cursor even if the dialog or the export
            // throws.
            try
            {
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                bool status = false;
                System.Windows.Forms.SaveFileDialog savePath = new System.Windows.Forms.SaveFileDialog();
                // The file name defaults to "Simulation" with an .xlsx extension. The filter also
                // allows .xls names.
                savePath.FileName = "Simulation";
                savePath.DefaultExt = ".xlsx";
                savePath.Filter = "Excel (.xlsx .xls)|*.xlsx;*.xls";
                System.Windows.Forms.DialogResult result = savePath.ShowDialog();

                // Cancelling the dialog skips the export entirely.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    status = await outputExcel(savePath.FileName);
                    if (status)
                    {
                        // The saved workbook is opened with its associated program only when
                        // outputExcel reports success.
                        System.Diagnostics.Process.Start(savePath.FileName);
                    }
                }
            }
            finally
            {
                //活性に戻す
                this.print.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }
        /// <summary>
        /// Excel値設定 
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="p"></param>
        private void setExcelCellValue(JalvoRia.ExcelCreator.Xlsx.Cell cell, object p)
        {
            decimal ssDecimal;
            // A null value is written straight through, leaving the cell without content.
            if (p == null)
            {
                cell.Value = p;
                return;
            }
            if (p.GetType() == typeof(string))
            {
                // Strings that parse as decimal are written as numbers, so a string such as "12.5"
                // becomes a numeric cell. Other strings stay as text.
                if (decimal.TryParse(p.ToString(), out ssDecimal))
                {
                    cell.Double = System.Convert.ToDouble(ssDecimal);
                    return;
                }
                cell.Value = p;
                return;
            }
            if (p.GetType() == typeof(decimal?))
            {
                cell.Double = Decimal.ToDouble((decimal)p);
                return;
            }
            if (p.GetType() == typeof(int?))
            {
                cell.Int64 = (int)p;
                return;
            }
            // Values of any other type are handed to the cell's Value property as they are.
            cell.Value = p;
        }
        /// <summary>
        /// Excel行列を設定
        /// </summary>
        /// <param name="excelCreator"></param>
        private void setRow(XlsxCreator excelCreator)
        {
            // Template row 4, or row 19 under the MASTER option code, is copied downward once for
            // each visible grid row.
            int tmp = 4;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.MASTER)
            {
                tmp = 19;
            }
            for (int i = 0; i < simulationSpread.RowCount; i++)
            {
                if (simulationSpread.Rows[i].IsVisible)
                {
                    // With 3 visible rows and the non-master start, row 4 is copied to 5, then 5
                    // to 6, then 6 to 7. Each copy carries on from the last one written.
                    excelCreator.RowCopy(tmp, tmp + 1);
                    tmp++;
                }
            }
        }
        /// <summary>
        /// Excel色を設定
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="rowCnt"></param>
        /// <param name="excelRow"></param>
        private void setColor(XlsxCreator excelCreator, int rowCnt, int excelRow)
        {
            // Three separate tests can each copy the grid row's background to Excel columns 0 to
            // 26 of excelRow. The tests are a "*" priority flag, a place name equal to TOTAL, and
            // a DISP_FLG other than "0" or "1".
            if (simulationSpread.Cells[rowCnt, (int)GridColumns.INS_YUUSEN_KUBUN_NAME].Value != null
                && simulationSpread.Cells[rowCnt, (int)GridColumns.INS_YUUSEN_KUBUN_NAME].Value.ToString() == "*"
                && simulationSpread.Rows[rowCnt].Background != null)
            {
                string colorvalue = simulationSpread.Rows[rowCnt].Background.ToString();
                // The brush's text form, such as "#FFRRGGBB", is parsed by
                // System.Drawing.ColorConverter into a GDI colour for the Excel attribute.
                System.Drawing.Color color = (System.Drawing.Color)(new System.Drawing.ColorConverter().ConvertFromString(colorvalue));
                excelCreator.Pos(0, excelRow, 26, excelRow).Attr.BackColor = color;
            }
            // This test reads the SIMULATIONCOLUMNS enum while the first test reads GridColumns;
            // both index the same grid row.
            if (simulationSpread.Cells[rowCnt, (int)(SIMULATIONCOLUMNS.PLACE_NM)].Value != null
                && simulationSpread.Cells[rowCnt, (int)SIMULATIONCOLUMNS.PLACE_NM].Value.ToString() == TOTAL
                && simulationSpread.Rows[rowCnt].Background != null)
            {
                string colorvalue = simulationSpread.Rows[rowCnt].Background.ToString();
                System.Drawing.Color color = (System.Drawing.Color)(new System.Drawing.ColorConverter().ConvertFromString(colorvalue));
                excelCreator.Pos(0, excelRow, 26, excelRow).Attr.BackColor = color;
            }
            // A null DISP_FLG does not colour the row, and neither does "0" or "1".
            if (simulationSpread.Cells[rowCnt, (int)SPREADINDEX.DISP_FLG].Value != null
              && simulationSpread.Cells[rowCnt, (int)SPREADINDEX.DISP_FLG].Value.ToString() != "0"
              && simulationSpread.Cells[rowCnt, (int)SPREADINDEX.DISP_FLG].Value.ToString() != "1"
              && simulationSpread.Rows[rowCnt].Background != null)
            {
                string colorvalue = simulationSpread.Rows[rowCnt].Background.ToString();
                System.Drawing.Color color = (System.Drawing.Color)(new System.Drawing.ColorConverter().ConvertFromString(colorvalue));
                excelCreator.Pos(0, excelRow, 26, excelRow).Attr.BackColor = color;
            }
        }
        /// <summary>
        /// Excelの配置位置設定
        /// </summary>
        /// <param name="excelCreator"></param>
        private void alignmentSetting(XlsxCreator excelCreator)
        {
            // EXCEL列値を取得して、明細・設備シミュレーション開始行数の設定値を取得
            System.Drawing.Point maxList = getMaxData(excelCreator);
            // Ranges are built as column + dmysum + column + (Y + 1). Without the MASTER option
            // and with a maximum Y of 30, a column's range runs from row 4 to row 31.
            string dmysum = "4:";
            string eachColumn = string.Empty;
            bool masterFlg = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.MASTER;
            if (masterFlg)
            {
                // Under the MASTER option, ranges start at row 20. Row 20 is bolded from column A
                // to the column after the last used one.
                dmysum = "20:";
                excelCreator.Cell("A" + dmysum + ExcelUtility.Int2Alphabet(maxList.X + 1) + "20").Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
            }

            //利用率
            eachColumn = ExcelUtility.Int2Alphabet(9);
            // Column 9 always gets the percent format.
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.Format = EXCEL_FORMAT_PRCNT;

            //GROUP割賦総額
            eachColumn = ExcelUtility.Int2Alphabet(15);
            JalvoRia.ExcelCreator.Xlsx.Cell cell = excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1));
            // Columns 15 to 18 use the decimal format under the MASTER option and the percent
            // format otherwise.
            cell.Attr.Format = masterFlg ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT;

            //GROUP除却損失登録用
            eachColumn = ExcelUtility.Int2Alphabet(16);
            JalvoRia.ExcelCreator.Xlsx.Cell cell1 = excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1));
            cell1.Attr.Format = masterFlg ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT;

            //GROUP動Cリース登録用
            eachColumn = ExcelUtility.Int2Alphabet(17);
            JalvoRia.ExcelCreator.Xlsx.Cell cell2 = excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1));
            cell2.Attr.Format = masterFlg ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT;

            //GROUPCリース登録用
            eachColumn = ExcelUtility.Int2Alphabet(18);
            JalvoRia.ExcelCreator.Xlsx.Cell cell3 = excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1));
            cell3.Attr.Format = masterFlg ? EXCEL_DECIMAL_FORMAT : EXCEL_FORMAT_PRCNT;

            //契約NO
            eachColumn = ExcelUtility.Int2Alphabet((int)SIMULATION_EXCEL_COLUMNS.SIM_MEISAI_NO);
            // The number and code columns are centred across their cells and given EXCEL_FORMAT1.
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcross;
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.Format = EXCEL_FORMAT1;
            //GROUPNO
            eachColumn = ExcelUtility.Int2Alphabet((int)SIMULATION_EXCEL_COLUMNS.GROUP);
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcross;
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.Format = EXCEL_FORMAT1;
            //商品CD
            eachColumn = ExcelUtility.Int2Alphabet((int)SIMULATION_EXCEL_COLUMNS.SYOHIN);
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcross;
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.Format = EXCEL_FORMAT1;
            //号機台数
            eachColumn = ExcelUtility.Int2Alphabet((int)SIMULATION_EXCEL_COLUMNS.INS_GOKI_DAISU);
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcross;
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.Format = EXCEL_FORMAT1;
            // Only under the MASTER option is the machine-count column bolded across its whole
            // range.
            if (masterFlg)
            {
                excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
            }
            //FURIWAKE_KAGO
            eachColumn = ExcelUtility.Int2Alphabet((int)SIMULATION_EXCEL_COLUMNS.FURIWAKE_KAGO);
            // The four FURI columns are centred across their cells and get EXCEL_FORMAT1, the same
            // as the number and code columns.
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcross;
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.Format = EXCEL_FORMAT1;
            //FURI_B_K_KAGO
            eachColumn = ExcelUtility.Int2Alphabet((int)SIMULATION_EXCEL_COLUMNS.FURI_B_K_KAGO);
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcross;
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.Format = EXCEL_FORMAT1;
            //FURI_D_KAGO
            eachColumn = ExcelUtility.Int2Alphabet((int)SIMULATION_EXCEL_COLUMNS.FURI_D_KAGO);
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcross;
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.Format = EXCEL_FORMAT1;
            //FURI_B_B_KAGO
            eachColumn = ExcelUtility.Int2Alphabet((int)SIMULATION_EXCEL_COLUMNS.FURI_B_B_KAGO);
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.CenterAcross;
            excelCreator.Cell(eachColumn + dmysum + eachColumn + (maxList.Y + 1)).Attr.Format = EXCEL_FORMAT1;
        }
        /// <summary>
        /// Excel列値を取得して、明細・設備シミュレーション開始行数の設定値を取得
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <returns></returns>
        private System.Drawing.Point getMaxData(XlsxCreator excelCreator)
        {
            // EXCEL列値を取得する
            System.Drawing.Point point = excelCreator.GetMaxData(JalvoRia.ExcelCreator.MaxEndPoint.MaxPoint);
            // EXCEL行値を取得する
            System.Drawing.Point pointX = excelCreator.GetMaxArea(JalvoRia.ExcelCreator.MaxEndPoint.MaxPoint);
            // Row、列文字第1段値を出力する
            return new System.Drawing.Point
            {
                X = point.X > pointX.X ? point.X : pointX.X,
                // 行数を出力する
                Y = point.Y > pointX.Y ? point.Y : pointX.Y
            };
        }
        #endregion
    }
}
