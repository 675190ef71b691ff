/*
 * Fits a least-squares line of unit price against amount over the detail rows that carry both
 * values. It returns the slope and intercept, with the passed motoTeiKbn copied unchanged. All
 * sums and averages are computed in double from the filtered point list, which is enumerated once
 * into memory.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 切片・傾きユーティリティクラス
    /// </summary>
    public static class SeppenKatanukiUtility
    {
        /// <summary>
        /// 明細の金額と単価から、単価 = 切片 + 傾き × 金額 の回帰直線（最小二乗法）を求める。
        /// 中央線単価は 切片 / (1 - 傾き × 数量)、上限・下限は 切片 + 傾き × 金額 から求められる。
        /// 金額・単価のどちらかが無い明細は使わない。明細が1件以下、または金額がすべて同じ時は
        /// 切片・傾きとも NaN になる。
        /// </summary>
        /// <param name="meisaiList">明細単価金額リスト</param>
        /// <param name="motoTeiKbn">元提区分</param>
        /// <returns>切片・傾き</returns>
        public static UdtSepenKatamuki getSepenKatamuki(IEnumerable<UdtMeisaiTankaKingaku> meisaiList, int motoTeiKbn)
        {
            var points = meisaiList
                .Where(x => x.MEISAI_KG.HasValue && x.MEISAI_TN.HasValue)
                .Select(x => new { kingaku = (double)x.MEISAI_KG.Value, tanka = (double)x.MEISAI_TN.Value })
                .ToList();

            // count is a double, so with no usable rows the averages become 0/0 = NaN instead of
            // throwing DivideByZeroException.
            double count = points.Count;
            double aveKingaku = points.Sum(p => p.kingaku) / count;
            double aveTanka = points.Sum(p => p.tanka) / count;

            double sxy = points.Sum(p => (p.kingaku - aveKingaku) * (p.tanka - aveTanka));
            double sxx = points.Sum(p => (p.kingaku - aveKingaku) * (p.kingaku - aveKingaku));

            // Slope is Sxy / Sxx and intercept is mean price minus slope times mean amount. For
            // example, points (100,10), (200,20) and (300,30) give means 200 and 20, Sxy = 2000
            // and Sxx = 20000, so the slope is 0.1 and the intercept is 20 − 0.1 × 200 = 0.
            double katamuki = sxy / sxx;

            return new UdtSepenKatamuki()
            {
                MOTO_TEI_KBN = motoTeiKbn,
                KATAMUKI = katamuki,
                SEPEN = aveTanka - katamuki * aveKingaku
            };
        }
    }
}
