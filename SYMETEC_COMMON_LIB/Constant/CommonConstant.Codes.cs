namespace SYMETEC_COMMON_LIB.Constant
{
    /// <summary>
    /// 共通定数: 汎用名称の区分と印字・金額内訳の区分
    /// </summary>
    public partial class CommonConstant
    {
        /// <summary>
        /// 汎用名称区分名コード（汎用名称の取得で渡すカテゴリNo）
        /// </summary>
        public enum HANYO_KBN_MEI_CD
        {
            /// <summary>内訳種別 (K_ESCOMPASS_CLIENT_LIB CategoryConstant.UCHIWAKE_SHUBETSU_KBN)</summary>
            UCHIWAKE_SHUBETSU = 50,
            /// <summary>明細種別 (CategoryConstant.MEISAI_SHUBETSU_KBN)</summary>
            MEISAI_SHUBETSU = 60,
            /// <summary>内訳金額内訳 (CategoryConstant.UCHIWAKE_KIN_UCHI_KBN)</summary>
            KINGAKU_UCHIWAKE = 780,
            /// <summary>明細金額内訳 (CategoryConstant.MEISAI_KIN_UCHI_KBN)</summary>
            KINGAKU_MEISAI = 790,
            /// <summary>内訳数量内訳 (CategoryConstant.UCHIWAKE_SU_UCHI_KBN)</summary>
            SURYO_UCHIWAKE = 2330,
            /// <summary>明細数量内訳 (CategoryConstant.MEISAI_SU_UCHI_KBN)</summary>
            SURYO_MEISAI = 2340,
            // The categories below: no file shows their numbers; numbered after the highest
            // category number CategoryConstant uses (8970), ten apart as its categories are.
            /// <summary>比較</summary>
            HIKAKU = 8980,
            /// <summary>意匠物</summary>
            ISHIKIMONO = 8990,
            /// <summary>固定パターン</summary>
            KOTEI_PATTERN = 9000,
            /// <summary>置換方法</summary>
            CHIKAN_HOHO = 9010,
            /// <summary>手段</summary>
            SHUDAN = 9020,
        }

        /// <summary>
        /// 内訳フッター印字区分
        /// </summary>
        public enum UCHI_INJI_KBN
        {
            // No file shows its value: numbered after "no print" (0).
            /// <summary>ユーザー入力</summary>
            USER_INPUT = 1,
        }

        /// <summary>
        /// 内訳金額内訳区分
        /// </summary>
        public enum UCHIWAKE_KIN_UCHI_KBN
        {
            /// <summary>関係切り (no file shows its value: the next number after the breakdown kinds 0-14)</summary>
            KANKEI_KIRI = 15,
        }

        /// <summary>
        /// 取込形式一覧の汎用番号: 既定 (no file shows its value)
        /// </summary>
        public const int HANYO_BAN_KAKI_TORIKOMI_HYOJI_KBN = 1;

        /// <summary>
        /// 取込形式一覧の汎用番号: 見積側 (no file shows its value)
        /// </summary>
        public const int HANYO_BAN_MITSUMORI_TORIKOMI_HYOJI_KBN = 2;

        /// <summary>
        /// 内訳・明細行の枝番区分（行の KanriRowEdaban と比べる値）
        /// </summary>
        public static class UCHIWAKE_EDABAN_KBN
        {
            /// <summary>0枝番（込み／単価のみ／…）: サブ行</summary>
            public const int ZERO_EDA = 0;
            /// <summary>1枝番（予算 or 内訳）: メイン行</summary>
            public const int ONE_EDA = 1;
        }
    }
}
