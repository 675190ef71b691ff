/*
 * Totals for the simulation grid are computed and written back into it. setTotalKingaku filters
 * the rows of spreadTable and sums several columns, writing the totals into the group header of
 * the ROOT column. The filter keeps a row only if the first character of its DT_TEI_KAKERITSU_CD
 * is not "*", its DT_SHOKEIHI_SHUBETSU_KBN is null or at most 1, and its DT_MEISAI_LINE_CNT is
 * above zero. setShokeihiGenkaSum works on simulationSpread cells directly. It totals a group of
 * rows picked by the caller and writes those sums, plus derived rate and theoretical values, into
 * the row just above the group.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using GC_CLIENT_CUSTOM;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;
using System.Windows.Threading;
using K_ESCOMPASS_COMMON_LIB;
using System.Windows.Interop;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        #region 独自メソッド
        /// <summary>
        /// 画面合計金額等表示ラベルに表示する金額等取得処理
        /// </summary>
        private void setTotalKingaku()
        {
            //入庫数
            decimal in_kg = spreadTable.AsEnumerable()
                .Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*" && (x[DT_SHOKEIHI_SHUBETSU_KBN] == DBNull.Value || (Int32?)x[DT_SHOKEIHI_SHUBETSU_KBN] <= 1) && (Int32?)x[DT_MEISAI_LINE_CNT] > 0)
                .Select(info => info[DT_IN_KG]).OfType<Decimal>().Sum();
            //出庫数
            decimal out_kg = spreadTable.AsEnumerable()
                .Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*" && (x[DT_SHOKEIHI_SHUBETSU_KBN] == DBNull.Value || (Int32?)x[DT_SHOKEIHI_SHUBETSU_KBN] <= 1) && (Int32?)x[DT_MEISAI_LINE_CNT] > 0)
                .Select(info => info[DT_OUT_KG]).OfType<Decimal>().Sum();
            //在庫数
            decimal zaiko_kg = spreadTable.AsEnumerable()
                .Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*" && (x[DT_SHOKEIHI_SHUBETSU_KBN] == DBNull.Value || (Int32?)x[DT_SHOKEIHI_SHUBETSU_KBN] <= 1) && (Int32?)x[DT_MEISAI_LINE_CNT] > 0)
                .Select(info => info[DT_TEIKA_KG_SUM]).OfType<Decimal>().Sum();
            //基準単価※原料仕入は除く
            var tempKIJUN_TANKAInfo = spreadTable.AsEnumerable()
                .Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*" &&
                    x[DT_KIJUN_TANKA] != DBNull.Value &&
                    (x[DT_SHOKEIHI_SHUBETSU_KBN] == DBNull.Value || (Int32?)x[DT_SHOKEIHI_SHUBETSU_KBN] <= 1) &&
                    (Int32?)x[DT_MEISAI_LINE_CNT] > 0 && x[DT_GENKASHUKEI_NO].ToString() != GENKASHUKEI_ROMU)
                .Select(info => info[DT_KIJUN_TANKA]).OfType<Decimal>().Sum();
            // Unlike the other totals, this one also drops rows whose DT_GENKASHUKEI_NO equals
            // GENKASHUKEI_ROMU and rows with no DT_KIJUN_TANKA value.
            var kijunTanka = tempKIJUN_TANKAInfo;

            //明細行数
            Int32 meisaiLineCnt =
                spreadTable.AsEnumerable()
                .Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*" &&
                    (x[DT_SHOKEIHI_SHUBETSU_KBN] == DBNull.Value || (Int32?)x[DT_SHOKEIHI_SHUBETSU_KBN] <= 1) &&
                    (Int32?)x[DT_MEISAI_LINE_CNT] > 0)
                .Select(info => info[DT_MEISAI_LINE_CNT]).OfType<Int32>().Sum(); ;

            //増減
            var zougen = spreadTable.AsEnumerable()
                .Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*" &&
                    (x[DT_SHOKEIHI_SHUBETSU_KBN] == DBNull.Value || (Int32?)x[DT_SHOKEIHI_SHUBETSU_KBN] <= 1) &&
                    (Int32?)x[DT_MEISAI_LINE_CNT] > 0)
                .Select(info => info[DT_ZOUGEN]).OfType<Decimal>().Sum();
            //理論値
            var rironval = spreadTable.AsEnumerable()
                .Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*" &&
                    (x[DT_SHOKEIHI_SHUBETSU_KBN] == DBNull.Value || (Int32?)x[DT_SHOKEIHI_SHUBETSU_KBN] <= 1) &&
                    (Int32?)x[DT_MEISAI_LINE_CNT] > 0)
                .Select(info => info[DT_RIRONVAL]).OfType<Decimal>().Sum();
            //理論値差額
            var rironval_sagaku = spreadTable.AsEnumerable()
                .Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*" &&
                    (x[DT_SHOKEIHI_SHUBETSU_KBN] == DBNull.Value || (Int32?)x[DT_SHOKEIHI_SHUBETSU_KBN] <= 1) &&
                    (Int32?)x[DT_MEISAI_LINE_CNT] > 0)
                .Select(info => info[DT_RIRONVAL_SAGAKU]).OfType<Decimal>().Sum();

            //各項目合計に値をセット
            simulationSpread.Columns[ROOT].GroupHeader[0, 5].Value = in_kg;
            // Group header cell 13 receives the outgoing total and cell 5 the incoming total. Each
            // header cell has its own total, so moving a grid column means changing its index here
            // and in the bolding block below.
            simulationSpread.Columns[ROOT].GroupHeader[0, 13].Value = out_kg;
            simulationSpread.Columns[ROOT].GroupHeader[0, 7].Value = zaiko_kg;
            simulationSpread.Columns[ROOT].GroupHeader[0, 8].Value = kijunTanka;
            // The line count is summed as Int32, so OfType<Int32> skips cells whose boxed value is
            // any other numeric type.
            simulationSpread.Columns[ROOT].GroupHeader[0, 28].Value = meisaiLineCnt;
            simulationSpread.Columns[ROOT].GroupHeader[0, 22].Value = zougen;
            simulationSpread.Columns[ROOT].GroupHeader[0, 24].Value = rironval;
            simulationSpread.Columns[ROOT].GroupHeader[0, 23].Value = rironval_sagaku;

            // The totals are bolded only when the application's option code equals OPT_CODE.DUMMY.
            // Otherwise the header cells keep their existing font weight.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DUMMY)
            {
                // Each index here must match an index written above so that exactly the total
                // cells are bolded.
                simulationSpread.Columns[ROOT].GroupHeader[0, 5].FontWeight = FontWeights.Bold;
                simulationSpread.Columns[ROOT].GroupHeader[0, 13].FontWeight = FontWeights.Bold;
                simulationSpread.Columns[ROOT].GroupHeader[0, 7].FontWeight = FontWeights.Bold;
                simulationSpread.Columns[ROOT].GroupHeader[0, 8].FontWeight = FontWeights.Bold;
                simulationSpread.Columns[ROOT].GroupHeader[0, 28].FontWeight = FontWeights.Bold;
                simulationSpread.Columns[ROOT].GroupHeader[0, 22].FontWeight = FontWeights.Bold;
                simulationSpread.Columns[ROOT].GroupHeader[0, 24].FontWeight = FontWeights.Bold;
                simulationSpread.Columns[ROOT].GroupHeader[0, 23].FontWeight = FontWeights.Bold;
            }

            //グリッドはGcSpreadGridなので
            //スプレッドの更新
            simulationSpread.RefreshCellValue();
        }

        /// <summary>
        /// 消化費原価の合計計算用
        /// </summary>
        /// <param name="indexList">消化費区分の行インデックスのリスト</param>
        /// <param name="hasuCd">端数区分コード</param>
        private void setShokeihiGenkaSum(List<Tuple<int, Int32?>> indexList, string hasuCd)
        {
            // The sums start at 0 rather than null, so adding a boxed decimal never produces null.
            Decimal? inKgSum = 0;  // 入庫数量の合計
            Decimal? inSumKinkgaku = 0;  // 基準金額の合計
            // indexList must hold at least one entry, because its first item later picks the
            // target row.
            int count = indexList.Count;  // 消化費区分の行数
            // The total row is the one above the first listed row, so that first row index must be
            // at least 1.
            var index = 0;
            // Holds first a percentage and then, reusing the same variable, the theoretical
            // amount.
            Decimal? sageaki;

            // Each entry pairs a grid row index with its category code. The code decides which of
            // the two sums the row feeds.
            for (int i = 0; i < count; i++)
            {
                // 消化費区分が1以外の場合は入庫数量、1の場合は基準金額を足し込む
                if (indexList[i].Item2 != 1)
                {
                    // Any code other than 1, including null, adds column 13 of that row. The cell
                    // must hold a boxed decimal, or the cast throws.
                    inKgSum = inKgSum + (Decimal)simulationSpread.Cells[indexList[i].Item1, 13].Value;
                }
                else
                {
                    // Rows with code 1 add column 8 instead, building the base-amount total.
                    inSumKinkgaku = inSumKinkgaku + (Decimal)simulationSpread.Cells[indexList[i].Item1, 8].Value;
                }
            }
            // 消化原価を挿入する行のインデックスを決める
            index = indexList[0].Item1 - 1;

            // Results are written only when column 0 of the target row holds "*". In any other
            // case the method leaves the grid unchanged and the sums are lost.
            if ((string)simulationSpread.Cells[index, 0].Value == "*")
            {
                // Only the quantity sum is adjusted with hasuCd. If the adjustment returns null,
                // the next step turns it back into 0.
                inKgSum = HasuKeisan.AdjustNumeric(inKgSum , hasuCd);
                inKgSum = inKgSum ?? 0;
                simulationSpread.Cells[index, 13].Value = inKgSum;  // 入庫数量を挿入
                // The same quantity goes into both column 13 and column 26 of the total row.
                simulationSpread.Cells[index, 26].Value = inKgSum;  // 数量を挿入
                // The base-amount sum is written without any hasuCd adjustment.
                simulationSpread.Cells[index, 8].Value = inSumKinkgaku;  // 基準金額を挿入


                // Both cells must already hold decimals in the total row before this method runs.
                decimal chakaritsu = (decimal)simulationSpread.Cells[index, 5].Value;
                // Whether ka4keta is zero picks the second argument below. Otherwise it is
                // inSumKinkgaku, or no value at all when that is zero as well.
                Decimal? ka4keta = (decimal)simulationSpread.Cells[index, 7].Value;

                if (ka4keta == 0)
                {
                    // 着価率(基準単価※)
                    // 基準金額合計が0の場合 → 「－」を表示する
                    if (inSumKinkgaku == 0)
                    {
                        // DBNull clears the cell, so no rate is computed from two zero amounts.
                        simulationSpread.Cells[index, 6].Value = DBNull.Value;
                    }
                    else
                    {
                        simulationSpread.Cells[index, 6].Value =
                           getDecimalDisplayOrPercentDisplayValue(chakaritsu, inSumKinkgaku);
                    }
                }
                else
                {
                    // 着価率(基準単価※)
                    // 上記以外のケースの場合
                    simulationSpread.Cells[index, 6].Value =
                       getDecimalDisplayOrPercentDisplayValue(chakaritsu, ka4keta);
                }

                // The same three-way choice drives the theoretical-value block: ka4keta if
                // nonzero, otherwise inSumKinkgaku, otherwise clear all three cells.
                if (ka4keta == 0)
                {
                    if (inSumKinkgaku == 0)
                    {
                        // 理論値差率(差率値)
                        simulationSpread.Cells[index, 12].Value = DBNull.Value;
                        // 理論値
                        simulationSpread.Cells[index, 24].Value = DBNull.Value;
                        // 理論値差額
                        simulationSpread.Cells[index, 23].Value = DBNull.Value;
                    }
                    else
                    {
                        // 計算用
                        sageaki = (inKgSum / inSumKinkgaku) * 100;
                        // Example: inKgSum 50 and inSumKinkgaku 200 give a percentage of 50 / 200
                        // × 100 = 25 before the digit adjustment.
                        sageaki = CommonUtility.EffectiveDigit(sageaki, 1, CommonUtility.EFFECTIVE_TYPE.FRACTION_CUT);
                        // Continuing the example, 200 × 25 / 100 = 50, so the theoretical value is
                        // 50 and the difference written to column 23 is 50 − 50 = 0.
                        sageaki = CommonUtility.EffectiveDigit(inSumKinkgaku * sageaki / 100, 0, CommonUtility.EFFECTIVE_TYPE.FRACTION_ROUND);
                        // 理論値差率(差率値)
                        simulationSpread.Cells[index, 12].Value =
                            getDecimalDisplayOrPercentDisplayValue(inKgSum / inSumKinkgaku);

                        // 理論値
                        simulationSpread.Cells[index, 24].Value = sageaki;

                        // 理論値差額
                        simulationSpread.Cells[index, 23].Value = sageaki - inKgSum;
                    }
                }
                else
                {
                    // 計算用
                    sageaki = (inKgSum / ka4keta) * 100;
                    // Here the percentage divides by ka4keta. With inKgSum 30 and ka4keta 60 the
                    // percentage is 50.
                    sageaki = CommonUtility.EffectiveDigit(sageaki, 1, CommonUtility.EFFECTIVE_TYPE.FRACTION_CUT);
                    // The theoretical amount still multiplies inSumKinkgaku, not ka4keta, by that
                    // percentage. With inSumKinkgaku 80 that is 80 × 50 / 100 = 40, and the
                    // difference is 40 − 30 = 10.
                    sageaki = CommonUtility.EffectiveDigit(inSumKinkgaku * sageaki / 100, 0, CommonUtility.EFFECTIVE_TYPE.FRACTION_ROUND);

                    // 理論値差率(差率値)
                    simulationSpread.Cells[index, 12].Value =
                        getDecimalDisplayOrPercentDisplayValue(inKgSum / ka4keta);

                    // 理論値
                    simulationSpread.Cells[index, 24].Value = sageaki;

                    // 理論値差額
                    simulationSpread.Cells[index, 23].Value = sageaki - inKgSum;
                }
                // This text is written on every total row that gets results, then replaced below
                // under one option code.
                simulationSpread.Cells[index, 15].Value = "計算根拠(メモ書き)";
                // Under OPT_CODE.DUMMY the memo text and both rate cells are cleared after being
                // computed. The quantity, amount and theoretical-value cells keep their results.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DUMMY)
                {
                    simulationSpread.Cells[index, 15].Value = "";
                    simulationSpread.Cells[index, 6].Value = DBNull.Value; // 着価率のクリア
                    simulationSpread.Cells[index, 12].Value = DBNull.Value; // 理論値差率のクリア
                }
            }
        }
        #endregion
    }
}
