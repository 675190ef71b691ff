/*
 * Rounds amounts using rows from a rounding master table. Initialize must be called first with the
 * rows; until it is called with a non-null list, HasError stays true and both methods hand their
 * input back unchanged. AdjustNumeric picks the row that matches the code and the size of the
 * value, then hands off to CommonUtility.HasuChosei with that row's digit count and rounding kind.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Definition;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT_LIB.Utility
{
    /// <summary>
    /// 端数計算クラス
    /// </summary>
    public class HasuKeisan
    {
        /// <summary>
        /// 端数計算マスタ情報
        /// </summary>
        private IEnumerable<UdtMstHasuKbnDetail> hasuKbnData { get; set; }

        #region プロパティ
        /// <summary>
        /// エラー発生フラグ
        /// </summary>
        public bool HasError
        {
            get;
            private set;
        }
        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HasuKeisan()
        {
            // The object starts in the error state, since no master rows are loaded yet.
            HasError = true;
        }

        /// <summary>
        /// 端数計算マスタ情報を設定します。
        /// </summary>
        /// <param name="hasuKbnDetail">端数計算マスタ情報</param>
        public void Initialize(IEnumerable<UdtMstHasuKbnDetail> hasuKbnDetail)
        {
            this.hasuKbnData = hasuKbnDetail;
            if (this.hasuKbnData == null)
            {
                HasError = true;
                return;
            }
            HasError = false;
        }

        /// <summary>
        /// 端数調整コードを金額の端数計算に使うコードとして返します。マスタにないコードは null。
        /// </summary>
        /// <param name="code">端数調整コード</param>
        /// <returns>金額の端数調整コード</returns>
        public string GetDefaultKingakuHasuKeisanCode(string code)
        {
            // With no master loaded, any code passes through unchanged; with a master, only codes
            // present in it are returned.
            if (hasuKbnData == null || this.hasuKbnData.Any(A => A.HASU_CHOSEI_CD == code))
            {
                return code;
            }
            return null;
        }

        /// <summary>
        /// 端数調整を行います。
        /// </summary>
        /// <param name="decVal">処理対象数値</param>
        /// <param name="code">端数調整コード</param>
        /// <returns>端数調整結果</returns>
        public decimal? AdjustNumeric(decimal? decVal, string code)
        {
            if (!decVal.HasValue || hasuKbnData == null)
            {
                return decVal;
            }

            decimal zetaichi = Math.Abs(decVal.Value);

            // Ranges are matched on the absolute value, from HANI_MIN inclusive to HANI_MAX
            // exclusive, so -150 and 150 pick the same row. If several rows match, the lowest
            // DISP_NO wins.
            var hasuData = this.hasuKbnData.Where(A => A.HASU_CHOSEI_CD == code && A.HANI_MAX > zetaichi && A.HANI_MIN <= zetaichi)
                .OrderBy(A => A.DISP_NO).DefaultIfEmpty(null).First();

            if (hasuData == null)
            {
                // A code with no row covering this value leaves the number untouched.
                return decVal;
            }

            decimal? result = decVal;
            int ketaNum = hasuData.YUKO_KETA_NUM.Value;

            switch (hasuData.MARUME_KBN)
            {
                case (int)CommonDefinitions.HasuChoseiMarumeKbn.CLASS_ROUND:
                    result = CommonUtility.HasuChosei(result, ketaNum, CommonUtility.EFFECTIVE_TYPE.CLASS_ROUND_UP);
                    break;
                case (int)CommonDefinitions.HasuChoseiMarumeKbn.CLASS_CUT:
                    result = CommonUtility.HasuChosei(result, ketaNum, CommonUtility.EFFECTIVE_TYPE.CLASS_CUT);
                    break;
                case (int)CommonDefinitions.HasuChoseiMarumeKbn.CLASS_AGE:
                    result = CommonUtility.HasuChosei(result, ketaNum, CommonUtility.EFFECTIVE_TYPE.CLASS_AGE_UP);
                    break;
                // A rounding kind not listed above returns the value unchanged.
                default:
                    break;
            }

            return result;
        }
    }
}
