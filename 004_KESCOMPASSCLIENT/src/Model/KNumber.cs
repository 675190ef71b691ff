using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積の区分コード
    /// </summary>
    public static class KNumber
    {
        /// <summary>
        /// 摘要開始区分（TEKIYO_KAISHI_KBN、カテゴリ表示区分 2430 の値）
        /// </summary>
        public enum TEKIYO_KAISIHI_KBN_CODE : int
        {
            /// <summary>摘要連動</summary>
            RENDO = CategoryConstant.TEKIYO_KAISHI_KBN_0,
            /// <summary>摘要非連動</summary>
            HI_RENDO = CategoryConstant.TEKIYO_KAISHI_KBN_1,
            /// <summary>摘要欠連動</summary>
            KETSU_RENDO = CategoryConstant.TEKIYO_KAISHI_KBN_2,
        }
    }
}
