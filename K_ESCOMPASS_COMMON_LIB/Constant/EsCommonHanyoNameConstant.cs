namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 汎用名称区分 (概要分析比較が汎用名称一覧を求める区分)。
    /// No file shows these codes: they are numbered after the known general-name kinds (up to 8770), from 9000 by 10.
    /// </summary>
    public static class EsCommonHanyoNameConstant
    {
        /// <summary>汎用名称区分</summary>
        public enum HANYO_NAME_KBN : int
        {
            /// <summary>KAOSHIKI_KBN</summary>
            KAOSHIKI_KBN = 9000,
            /// <summary>DAIHYOZU_KAOSHIKI_KBN</summary>
            DAIHYOZU_KAOSHIKI_KBN = 9010,
            /// <summary>KAOSHIKI_HOHO_KBN</summary>
            KAOSHIKI_HOHO_KBN = 9020,
            /// <summary>KAOSHIKI_GAZO_KBN</summary>
            KAOSHIKI_GAZO_KBN = 9030,
            /// <summary>SHUTOKU_HOHO_KBN</summary>
            SHUTOKU_HOHO_KBN = 9040,
            /// <summary>JISSOKU_UM_KBN</summary>
            JISSOKU_UM_KBN = 9050,
            /// <summary>JISSOKU_TIME_UM_KBN</summary>
            JISSOKU_TIME_UM_KBN = 9060,
            /// <summary>KAKUTEI_KBN</summary>
            KAKUTEI_KBN = 9070,
            /// <summary>KAKUTEI_TIME_KBN</summary>
            KAKUTEI_TIME_KBN = 9080,
            /// <summary>HANBAIJI_KENMEKI_KBN</summary>
            HANBAIJI_KENMEKI_KBN = 9090,
            /// <summary>HANBAIJI_TOCHI_KBN</summary>
            HANBAIJI_TOCHI_KBN = 9100,
            /// <summary>HANBAIJI_TATEMONO_KBN</summary>
            HANBAIJI_TATEMONO_KBN = 9110,
            /// <summary>HANBAIJI_DAIYO_KOKUCHISHO_KBN</summary>
            HANBAIJI_DAIYO_KOKUCHISHO_KBN = 9120,
            /// <summary>HANBAIJI_ISHOTO_KBN</summary>
            HANBAIJI_ISHOTO_KBN = 9130,
            /// <summary>HANBAIJI_JIMMOKU_KBN</summary>
            HANBAIJI_JIMMOKU_KBN = 9140,
            /// <summary>HANBAIJI_JIMMOKU2_KBN</summary>
            HANBAIJI_JIMMOKU2_KBN = 9150,
            /// <summary>HANBAIJI_TIIKI_KBN</summary>
            HANBAIJI_TIIKI_KBN = 9160,
            /// <summary>HOSHO_KBN</summary>
            HOSHO_KBN = 9170,
            /// <summary>ZUMEN_KBN</summary>
            ZUMEN_KBN = 9180,
            /// <summary>TEST_KENSA_KBN</summary>
            TEST_KENSA_KBN = 9190,
            /// <summary>HOSHU_KOJI_KBN</summary>
            HOSHU_KOJI_KBN = 9200,
            /// <summary>SHIZEN_DONGA_KBN</summary>
            SHIZEN_DONGA_KBN = 9210,
        }
    }
}
