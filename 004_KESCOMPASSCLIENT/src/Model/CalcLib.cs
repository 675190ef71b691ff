/*
 * Computes a unit price as amount divided by quantity for breakdown and detail records. Both
 * overloads feed the same private helper, and the result object is never null.
 */
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 単価計算 (金額 ÷ 数量)
    /// </summary>
    public static class CalcLib
    {
        /// <summary>計算結果の項目</summary>
        public class TankaItem
        {
            /// <summary>列名</summary>
            public string ColName { get; set; }
            /// <summary>値</summary>
            public decimal? Value { get; set; }
            /// <summary>単価区分</summary>
            public Enums.KBN_TANKA TKbn { get; set; }
            /// <summary>算出単価</summary>
            public decimal? STanka { get; set; }
        }

        /// <summary>計算結果の単価</summary>
        public class TankaData
        {
            /// <summary>単価を表示するか (数量が 0 でないとき)</summary>
            public bool TANKA_VISIBLE_FLAG { get; set; }
            /// <summary>単価</summary>
            public decimal? TANKA { get; set; }
        }

        /// <summary>計算結果</summary>
        public class TankaResult
        {
            /// <summary>設定する項目</summary>
            public List<TankaItem> Items { get; } = new List<TankaItem>();
            /// <summary>単価</summary>
            public TankaData Data { get; } = new TankaData();
        }

        /// <summary>
        /// 内訳の単価 (内訳金額 ÷ 内訳数量)
        /// </summary>
        public static TankaResult CalcTanka(UdtIOUchiwakeDetail detail)
        {
            // A null detail gives null operands, so no price is set and the visible flag stays
            // false.
            return calcTanka(detail?.UCHIWAKE_KG, detail?.UCHIWAKE_SU);
        }

        /// <summary>
        /// 明細の単価 (明細金額 ÷ 明細数量)
        /// </summary>
        public static TankaResult CalcTanka(UdtIOMeisaiDetail detail)
        {
            return calcTanka(detail?.MEISAI_KG, detail?.MEISAI_SU);
        }

        private static TankaResult calcTanka(decimal? kingaku, decimal? suryo)
        {
            TankaResult result = new TankaResult();
            // A zero quantity skips the division, which avoids DivideByZeroException; a missing
            // amount or quantity leaves TANKA null as well.
            if (kingaku.HasValue && suryo.HasValue && suryo.Value != 0)
            {
                result.Data.TANKA_VISIBLE_FLAG = true;
                // Example: an amount of 1000 and a quantity of 3 give about 333.333, at full
                // decimal precision; no rounding is done here.
                result.Data.TANKA = kingaku.Value / suryo.Value;
            }
            return result;
        }
    }
}
