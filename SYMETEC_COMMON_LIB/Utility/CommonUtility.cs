using System;

namespace SYMETEC_COMMON_LIB.Utility
{
    /// <summary>
    /// 共通ユーティリティ
    /// </summary>
    public partial class CommonUtility
    {
        #region 列挙型

        /// <summary>
        /// 端数処理の種類
        /// </summary>
        public enum EFFECTIVE_TYPE
        {
            /// <summary>四捨五入（端数調整）</summary>
            CLASS_ROUND_UP,
            /// <summary>切捨て（端数調整）</summary>
            CLASS_CUT,
            /// <summary>切上げ（端数調整）</summary>
            CLASS_AGE_UP,
        }

        #endregion

        #region 端数調整

        /// <summary>
        /// 端数調整を行います。
        /// </summary>
        /// <param name="value">処理対象数値</param>
        /// <param name="ketaNum">有効桁数（1：1の位、2：10の位、0：小数第1位までを残す）</param>
        /// <param name="type">端数処理の種類</param>
        /// <returns>端数調整結果（符号は保持し、絶対値に対して処理します）</returns>
        public static decimal? HasuChosei(decimal? value, int ketaNum, EFFECTIVE_TYPE type)
        {
            if (!value.HasValue)
            {
                return null;
            }

            // 丸め単位：有効桁数1が1、2が10、3が100
            decimal tani = 1m;
            for (int i = 1; i < ketaNum; i++) tani *= 10m;
            for (int i = ketaNum; i < 1; i++) tani /= 10m;

            decimal work = Math.Abs(value.Value) / tani;
            switch (type)
            {
                case EFFECTIVE_TYPE.CLASS_ROUND_UP:
                    work = Math.Round(work, 0, MidpointRounding.AwayFromZero);
                    break;
                case EFFECTIVE_TYPE.CLASS_CUT:
                    work = Math.Truncate(work);
                    break;
                case EFFECTIVE_TYPE.CLASS_AGE_UP:
                    work = Math.Ceiling(work);
                    break;
                default:
                    return value;
            }

            return Math.Sign(value.Value) * work * tani;
        }

        #endregion
    }
}
