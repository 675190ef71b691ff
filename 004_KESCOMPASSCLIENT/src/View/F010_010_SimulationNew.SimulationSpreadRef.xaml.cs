/*
 * Recomputes the simulation grid's subtotal-expense rows for each group number in groupNo, using
 * detail rows loaded through F010_030_ShokeihiInput. For each group it writes per-row values,
 * rates and memos into the grid rows whose column 0 code matches a detail. It then totals those
 * rows into the group's subtotal row and derives the ratio, multiplier and difference columns
 * there. The grid itself is the shared state: later steps read back cells that earlier steps
 * wrote, so the per-row pass must finish before the subtotal pass. After all groups, the collected
 * row lists go to setShokeihiGenkaSum and, outside loading, to updateShokeihiData and
 * setTotalKingaku.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Interop;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Media;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Windows.Media.Media3D;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Windows.Threading;
using System.Threading.Tasks;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using WsControls = K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using UserControls = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_USER;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010-010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// When isLoading is true, rows holding multi-line memos are resized and nothing is passed
        /// to updateShokeihiData. When it is false, row heights are left alone and the per-group
        /// results are handed on for updating. In both cases updateChkFlg may be set when a
        /// subtotal differs from the value stored in column 26.
        /// </summary>
        private async Task SimulationSpreadRef(bool isLoading)
        {
            // クラス配列の連番
            int index = 0;
            long? meisaiNo;
            F010_030_ShokeihiInput shokeiInput = null;
            int? kubun = null;
            string shokeiCd = null;
            int teika_index = 0;
            int net_kg_index = 0;
            // Acts as the grid row index inside the foreach over Rows. It is reset for every group
            // because each group rescans all grid rows from the top.
            int sp_switch = 0;
            string[] memoArray = null;
            string memoStr = string.Empty;
            decimal? teika = null;
            decimal? kakeRate = null;
            decimal? netKg = null;
            List<int> changeIndex = new List<int>();
            string hasuCd = string.Empty;

            // 更新チェック用
            List<decimal?> updChkKakeKg = new List<decimal?>();
            List<decimal?> updChkNetKg = new List<decimal?>();

            // Unlike the per-group lists, this list is never cleared. It gathers (grid row, detail
            // kind) pairs from every group for setShokeihiGenkaSum after the loop.
            List<Tuple<int, int?>> sumList = new List<Tuple<int, int?>>();
            // 更新用
            List<Tuple<int?, long?>> updShokeihiKbn = new List<Tuple<int?, long?>>();
            // Both update lists get exactly one entry per group that reaches the end of the
            // subtotal pass. They are handed together to updateShokeihiData.
            List<Tuple<long?, decimal?, decimal?, decimal?>> updRowKingaku = new List<Tuple<long?, decimal?, decimal?, decimal?>>();

            foreach (var no in groupNo)
            {
                sp_switch = 0;

                // 更新チェック用の各係数ごとの金額を格納するリスト
                List<Tuple<int?, int?, decimal?>> shokeiKbnTeikaList = new List<Tuple<int?, int?, decimal?>>();
                List<Tuple<int?, int?, decimal?>> shokeiKbnNetKgList = new List<Tuple<int?, int?, decimal?>>();

                // 各係数の金額
                decimal? sumGenka = 0;
                decimal? sumThuLoad = 0;

                // Recomputed per group, so after the loop it holds the last group's index, and
                // that value is what updateShokeihiData receives.
                index = this.getShokeihiIndex(no);

                meisaiNo = this.shokeihi_MeisaiNo(calcData, index);
                updShokeihiKbn.Add(new Tuple<int?, long?>(no, meisaiNo));

                // dest.SelectedValue must be a value whose text parses as a long, or long.Parse
                // throws before any detail rows are loaded.
                shokeiInput = new F010_030_ShokeihiInput(bukenInfo, meisaiNo, long.Parse(dest.SelectedValue.ToString()), shokeiGroupNo);

                // Must be awaited before shokeihishosai is queried, because the LINQ filter below
                // reads that collection.
                await shokeiInput.F010_030_DisplayMemoryValue();

                // 取得した件数分連番を回す
                var wGroupNo = from w in shokeiInput.shokeihishosai
                               where w.GROUP_NO == no
                               select w;

                // A group with no detail rows ends the whole method through the return below.
                // Remaining groups, setShokeihiGenkaSum and the update step are then all skipped.
                if (wGroupNo.Count<UdtShokeihiShosai>() >= 1)
                {
                    foreach (var shosai in wGroupNo)
                    {
                        if (no == shosai.GROUP_NO)
                        {
                            // Only kinds 2 and 3 feed the TEIKA list and only kind 5 feeds the
                            // NET_KG list. Details of any other kind are not collected here,
                            // though they still match grid rows below.
                            if (shosai.SHOKEIHI_SHUBETSU_KBN == 2 || shosai.SHOKEIHI_SHUBETSU_KBN == 3)
                            {
                                shokeiKbnTeikaList.Add(new Tuple<int?, int?, decimal?>(shosai.GROUP_NO, shosai.SHOKEIHI_SHUBETSU_KBN, shosai.TEIKA));
                            }
                            if (shosai.SHOKEIHI_SHUBETSU_KBN == 5)
                            {
                                shokeiKbnNetKgList.Add(new Tuple<int?, int?, decimal?>(shosai.GROUP_NO, shosai.SHOKEIHI_SHUBETSU_KBN, shosai.NET_KG));
                            }
                        }
                    }
                    // These counts bound the two summing loops used for kind-6 rows.
                    teika_index = shokeiKbnTeikaList.Count;
                    net_kg_index = shokeiKbnNetKgList.Count;

                    // Item3 stores the kind read from grid column 35, not the detail's
                    // SHOKEIHI_SHUBETSU_KBN. The quantity sum below filters on that grid value.
                    List<Tuple<int?, int?, int?>> groupNoSpreadNoKbn = new List<Tuple<int?, int?, int?>>();
                    List<Tuple<int, int?>> shokeiTeikaList = new List<Tuple<int, int?>>();
                    // SpreadGrid更新
                    foreach (var row in simulationSpread.Rows)
                    {
                        if (sp_switch < simulationSpread.Rows.Count())
                        {
                            // Columns 35 and 0 identify the row. If several details share one code
                            // within the group, the row is rewritten once per match and the last
                            // match's values remain.
                            kubun = (int?)((SpreadGridArea)this.simulationSpread.Cells)[sp_switch, 35].Value;
                            shokeiCd = (string)((SpreadGridArea)this.simulationSpread.Cells)[sp_switch, 0].Value;
                            foreach (var shokei in wGroupNo)
                            {
                                if (shokeiCd == shokei.TEI_KAKERITSU_CD && no == shokei.GROUP_NO)
                                {
                                    shokeiTeikaList.Add(new Tuple<int, int?>(sp_switch, shokei.SHOKEIHI_SHUBETSU_KBN));
                                    // 行番号、区分
                                    sumList.Add(new Tuple<int, int?>(sp_switch, shokei.SHOKEIHI_SHUBETSU_KBN));
                                    // group、行番号、区分
                                    groupNoSpreadNoKbn.Add(new Tuple<int?, int?, int?>(shokei.GROUP_NO, sp_switch, kubun));
                                    // 再表示用
                                    changeIndex.Add(sp_switch);

                                    //前回値サーチ用
                                    teika = shokei.TEIKA;
                                    kakeRate = shokei.SHOKEIHI_KAKE_RT;
                                    netKg = shokei.NET_KG;

                                    if (shokei.MEMO_STR == null)
                                        memoStr = string.Empty;
                                    else
                                        memoStr = shokei.MEMO_STR.Trim();

                                    // Splitting happens only on CRLF. Because memoStr was already
                                    // trimmed, a count above 1 means the memo has a line break
                                    // inside it, not just at its ends.
                                    memoArray = memoStr.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                                    // A kind-6 row aggregates the group instead of showing its own
                                    // detail. For example, details of kind 2 with TEIKA 300 and
                                    // kind 3 with TEIKA 200 and a kakeRate of 0.8 put 500 in
                                    // column 8 and 400 in column 13, before EffectiveDigit. A null
                                    // TEIKA counts as 0.
                                    if (kubun != 6)
                                    {
                                        ((SpreadGridArea)simulationSpread.Cells)[sp_switch, 8].Value =
                                            CommonUtility.EffectiveDigit(this.nullToZero(teika), 0, CommonUtility.EFFECTIVE_TYPE.Default);
                                        ((SpreadGridArea)simulationSpread.Cells)[sp_switch, 13].Value =
                                            CommonUtility.EffectiveDigit(this.nullToZero(netKg), 0, CommonUtility.EFFECTIVE_TYPE.Default);
                                    }
                                    else
                                    {
                                        // The sums are reset because these locals are shared
                                        // across every matched row of the group.
                                        sumGenka = 0;
                                        sumThuLoad = 0;

                                        for (int k = 0; k < teika_index; k++)
                                        {
                                            if (no == shokeiKbnTeikaList[k].Item1)
                                            {
                                                sumGenka = sumGenka + nullToZero(shokeiKbnTeikaList[k].Item3);
                                            }
                                        }
                                        for (int k = 0; k < net_kg_index; k++)
                                        {
                                            if (no == shokeiKbnNetKgList[k].Item1)
                                            {
                                                sumThuLoad = sumThuLoad + nullToZero(shokeiKbnNetKgList[k].Item3);
                                            }
                                        }
                                        ((SpreadGridArea)simulationSpread.Cells)[sp_switch, 8].Value =
                                            CommonUtility.EffectiveDigit(this.nullToZero(sumGenka), 0, CommonUtility.EFFECTIVE_TYPE.Default);
                                        ((SpreadGridArea)simulationSpread.Cells)[sp_switch, 13].Value =
                                            CommonUtility.EffectiveDigit(this.nullToZero(sumGenka) * this.nullToZero(kakeRate), 0, CommonUtility.EFFECTIVE_TYPE.Default);
                                    }

                                    // Column 14 shows the rate times 100, so a kakeRate of 0.25
                                    // becomes 25 before being divided by get100IfDecimalElse1().
                                    // Kinds 1 and 5 get an empty cell instead.
                                    if (shokei.SHOKEIHI_SHUBETSU_KBN != 5 && shokei.SHOKEIHI_SHUBETSU_KBN != 1)
                                    {
                                        ((SpreadGridArea)simulationSpread.Cells)[sp_switch, 14].Value = CommonUtility.EffectiveDigit(this.nullToZero(kakeRate) * 100, 1, CommonUtility.EFFECTIVE_TYPE.Default) / this.get100IfDecimalElse1();
                                    }
                                    else
                                    {
                                        ((SpreadGridArea)simulationSpread.Cells)[sp_switch, 14].Value = DBNull.Value;
                                    }
                                    // Both branches leave the trimmed memo in column 15, which is
                                    // an empty string when MEMO_STR is null.
                                    if (!string.IsNullOrEmpty(memoStr))
                                    {
                                        foreach (char chr in memoStr)
                                        {
                                            ((SpreadGridArea)simulationSpread.Cells)[sp_switch, 15].Value = memoStr.Trim();
                                        }
                                    }
                                    else
                                    {
                                        ((SpreadGridArea)simulationSpread.Cells)[sp_switch, 15].Value = memoStr.Trim();
                                    }
                                    // Height changes happen only while loading, so later refreshes
                                    // do not enlarge the same row again.
                                    if (isLoading)
                                    {
                                        if (memoArray.Count() > 1)
                                        {
                                            int addition = 1;
                                            double height = 0;//行の高さを取得する
                                            if (((SpreadGridArea)simulationSpread.Cells)[sp_switch, 15].Value != null)
                                            {
                                                // The new height uses the current height as one line
                                                // and subtracts 2 for each break. A 20-high row
                                                // whose memo holds 2 CRLFs becomes 20 * 3 - 2 * 2 =
                                                // 56.
                                                height = ((GrapeCity.Windows.SpreadGrid.Data.Foundation.DataListBase<GrapeCity.Windows.SpreadGrid.Row>)simulationSpread.Rows)[sp_switch].Height;
                                                // セルに途中で折返して表示される場合のデータ処理をする
                                                int num = Regex.Matches(((SpreadGridArea)simulationSpread.Cells)[sp_switch, 15].Value.ToString(), "\r\n").Count;
                                                if (num > 0)
                                                {
                                                    ((GrapeCity.Windows.SpreadGrid.Data.Foundation.DataListBase<GrapeCity.Windows.SpreadGrid.Row>)simulationSpread.Rows)[sp_switch].Height = height * (num + addition) - (num * 2);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // This increment runs for every grid row, matched or not, so sp_switch
                            // stays equal to the row's position.
                            sp_switch++;
                        }
                    }

                    // 係数計

                    int rowCount = groupNoSpreadNoKbn.Count;
                    // The subtotal pass reads back the column 8 and 13 values written above. The
                    // casts to decimal need those cells to hold decimal values.
                    int rowIndex = 0;
                    decimal teikaSumTotal = 0;
                    decimal sprdIndexSum = 0;
                    for (int i = 0; i < rowCount; i++)
                    {
                        if (groupNoSpreadNoKbn[i].Item1 == no)
                        {
                            teikaSumTotal += (decimal)((SpreadGridArea)simulationSpread.Cells)[groupNoSpreadNoKbn[i].Item2.Value, 13].Value;

                            // Only rows whose grid kind is 2 or 3 add to the quantity written into
                            // the subtotal row's column 8.
                            if (groupNoSpreadNoKbn[i].Item3 == 2 || groupNoSpreadNoKbn[i].Item3 == 3)
                                sprdIndexSum += (decimal)((SpreadGridArea)simulationSpread.Cells)[groupNoSpreadNoKbn[i].Item2.Value, 8].Value;
                        }
                    }

                    // getIndex must find the group's subtotal row among the collected entries,
                    // because .Value is read without a null check.
                    int? calcIndex = this.getIndex(no, groupNoSpreadNoKbn);
                    rowIndex = calcIndex.Value;
                    ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 8].Value = sprdIndexSum; // 数量

                    string teiKakeritsuCd = ((SpreadGridArea)this.simulationSpread.Cells)[rowIndex, 0].Value as string;
                    IEnumerable<WsSimulationCalcData> wCalcData = calcData.Where(x => x.teiKakeritsuCd == teiKakeritsuCd);
                    // The rounding code comes from the first calcData entry whose teiKakeritsuCd
                    // equals the subtotal row's column 0, taking that entry's first
                    // meisaiInfYukoList item. Both must exist. hasuCd outlives the loop, so
                    // setShokeihiGenkaSum receives the last group's code.
                    hasuCd = wCalcData.FirstOrDefault().meisaiInfYukoList.FirstOrDefault().HASU_CHOSEI_CD;

                    //12桁対応項目
                    teikaSumTotal = this.HasuKeisan.AdjustNumeric(teikaSumTotal, hasuCd) ?? 0;

                    ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 13].Value = teikaSumTotal;
                    // Column 26 still holds the previously stored subtotal here, so this comparison
                    // sets updateChkFlg when the subtotal has changed.
                    if (teikaSumTotal != (((SpreadGridArea)simulationSpread.Cells)[rowIndex, 26].Value as decimal?))
                    {
                        this.updateChkFlg = true;
                    }
                    ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 26].Value = teikaSumTotal;

                    #region 原価比率

                    // Columns 5 and 7 of the subtotal row must already hold decimals, because they
                    // are cast directly.
                    decimal thuLoad = (decimal)((SpreadGridArea)simulationSpread.Cells)[rowIndex, 5].Value;
                    decimal sumKg = (decimal)((SpreadGridArea)simulationSpread.Cells)[rowIndex, 7].Value;

                    decimal? totalRateRaito = 1;
                    decimal? shokeiVal = null;
                    // Column 6 divides thuLoad by sumKg. When sumKg is 0 it falls back to the
                    // quantity sum, and when both are 0 the cell is left empty.
                    if (sumKg == 0)
                    {
                        if (sprdIndexSum == 0)
                        {
                            ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 6].Value = DBNull.Value;
                        }
                        else
                        {
                            ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 6].Value = getDecimalDisplayOrPercentDisplayValue(thuLoad, sprdIndexSum);
                        }
                    }
                    else
                    {
                        ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 6].Value = getDecimalDisplayOrPercentDisplayValue(thuLoad, sumKg);
                    }

                    // The same divisor choice drives columns 12, 24 and 23. When both sums are
                    // zero, all three are blanked and totalRateRaito keeps its initial 1.
                    if (sumKg == 0)
                    {
                        if (sprdIndexSum == 0)
                        {
                            ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 12].Value = DBNull.Value;  // 原価比率
                            ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 24].Value = DBNull.Value;  // 原価乗率
                            ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 23].Value = DBNull.Value;  // 原価定価差
                        }
                        else
                        {
                            totalRateRaito = (teikaSumTotal / sprdIndexSum); // 原価比率
                            decimal teikaSum = sprdIndexSum;
                            // The percentage is rounded once, then applied back to the quantity
                            // and rounded down. A total of 1500 over a quantity of 1000 gives 150,
                            // so 1000 * 150 / 100 = 1500, and the difference in column 23 is 0.
                            shokeiVal = CommonUtility.EffectiveDigit(((teikaSum * (CommonUtility.EffectiveDigit(((teikaSumTotal / teikaSum) * 100), 1, CommonUtility.EFFECTIVE_TYPE.Default))) / 100), 0, CommonUtility.EFFECTIVE_TYPE.RoundDown); // 原価乗率

                            ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 12].Value =
                                getDecimalDisplayOrPercentDisplayValue(teikaSumTotal, sprdIndexSum);
                            ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 24].Value = shokeiVal; // 原価乗率
                            ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 23].Value = shokeiVal - teikaSumTotal;  // 原価定価差
                        }
                    }
                    else
                    {
                        totalRateRaito = (teikaSumTotal / sumKg); // 原価比率
                        decimal wSumKg = sprdIndexSum;
                        // Here the ratio is taken over sumKg but applied to the quantity sum. A
                        // total of 1500, sumKg of 500 and quantity of 1000 give 300, then 1000 *
                        // 300 / 100 = 3000, and column 23 becomes 1500.
                        shokeiVal = CommonUtility.EffectiveDigit(((wSumKg * (CommonUtility.EffectiveDigit(((teikaSumTotal / sumKg) * 100), 1, CommonUtility.EFFECTIVE_TYPE.Default))) / 100), 0, CommonUtility.EFFECTIVE_TYPE.RoundDown);  // 原価乗率
                        ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 12].Value =
                            getDecimalDisplayOrPercentDisplayValue(teikaSumTotal, sumKg);
                        ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 24].Value = shokeiVal; // 原価乗率
                        ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 23].Value = shokeiVal - teikaSumTotal;  // 原価定価差
                    }

                    #endregion
                    // 原価定価差額
                    ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 22].Value =
                        CommonUtility.EffectiveDigit(this.nullToZero(teikaSumTotal), 0, CommonUtility.EFFECTIVE_TYPE.RoundDown) -
                        CommonUtility.EffectiveDigit(this.nullToZero(thuLoad), 0, CommonUtility.EFFECTIVE_TYPE.RoundDown);

                    // Records the rounded total, the quantity sum and the ratio under the group's
                    // meisaiNo for updateShokeihiData.
                    updRowKingaku.Add(new Tuple<long?, decimal?, decimal?, decimal?>(meisaiNo, teikaSumTotal, sprdIndexSum, totalRateRaito));

                    ((SpreadGridArea)simulationSpread.Cells)[rowIndex, 12].Background = new SolidColorBrush(System.Windows.Media.Colors.LightCyan); // 原価比率 Cyan

                    // setCellColor runs after column 12 has been given its LightCyan background.
                    setCellColor(rowIndex);
                }
                else
                {
                    return;
                }
            }

            #region 係数集計用

            // sumList is empty only when no grid row matched any detail code in any processed
            // group.
            if (sumList.Any())
            {
                setShokeihiGenkaSum(sumList, hasuCd);
            }

            #endregion

            if (isLoading == false)
            {
                // Receives the index of the last group processed together with the per-group lists
                // gathered above.
                updateShokeihiData(index, updShokeihiKbn, updRowKingaku);

                // Grand totals are recalculated only when spreadTable exists and has at least one
                // row.
                if (spreadTable != null && spreadTable.Rows.Count > 0)
                {
                    setTotalKingaku();
                }
            }
        }
    }
}
