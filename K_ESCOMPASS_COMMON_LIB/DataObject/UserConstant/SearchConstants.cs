namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserConstant
{
    // 内訳明細検索の条件の値。値は内訳明細検索画面 (E015_010) が検索条件に書き、読む文字列と同じです。

    /// <summary>
    /// 検索文字列の条件 (UdtUchiwakeMeisaiSearchMoji の JOKEN_MODE・AND_OR)
    /// </summary>
    public static class SearchJoken
    {
        /// <summary>検索</summary>
        public const string SELECT = "SELECT";
        /// <summary>AND 条件</summary>
        public const string AND = "AND";
    }

    /// <summary>
    /// 検索条件の列 (VmUchiMeiKensakuJyoken の JokenColumn)
    /// </summary>
    public static class SearchKomoku
    {
        /// <summary>検索対象</summary>
        public const string KENSAKU_TAISHO = "KENSAKU_TAISHO";
        /// <summary>素材機器区分</summary>
        public const string SOZAI_KIKI_KBN = "SOZAI_KIKI_KBN";
        /// <summary>用途</summary>
        public const string YOTO_KBN = "YOTO_CD";
        /// <summary>名称種別</summary>
        public const string MEISHO_SHUBETSU = "MEISHO_SHUBETSU";
        /// <summary>数量内訳</summary>
        public const string SURYO_UCHIWAKE = "SURYO_UCHIWAKE";
        /// <summary>金額内訳</summary>
        public const string KINGAKU_UCHIWAKE = "KINGAKU_UCHIWAKE";
        /// <summary>施工区分</summary>
        public const string SEKO_KBN = "SEKO_CD";
        /// <summary>意匠物区分</summary>
        public const string ISHIKIMONO_KBN = "ISHIKIMONO_KBN";
        /// <summary>排除</summary>
        public const string HAIJO = "HAIJO";
        /// <summary>階排除</summary>
        public const string KAI_HAIJO = "KAI_HAIJO";
    }

    /// <summary>
    /// 検索対象の項目 (VmUchiMeiKensakuJyoken の JokenShiteiInput)
    /// </summary>
    public static class SearchKey
    {
        /// <summary>部位名</summary>
        public const string BUI_NM = "BUI_NM";
        /// <summary>名称</summary>
        public const string MEISHO_NM = "MEISHO_NM";
        /// <summary>摘要</summary>
        public const string TEKIYO_NM = "TEKIYO_NM";
        /// <summary>数量</summary>
        public const string SURYO_NM = "SURYO_NM";
        /// <summary>単位</summary>
        public const string TANI_NM = "TANI_NM";
        /// <summary>単価</summary>
        public const string TANKA_NM = "TANKA_NM";
        /// <summary>金額</summary>
        public const string KINGAKU_NM = "KINGAKU_NM";
        /// <summary>備考</summary>
        public const string BIKO = "BIKO";
        /// <summary>記号</summary>
        public const string KIGO_NM = "KIGO_NM";
        /// <summary>メーカー</summary>
        public const string MAKER_NM = "MAKER_NM";
        /// <summary>内訳コメント</summary>
        public const string UCHIWAKE_COMMENT = "UCHIWAKE_COMMENT";
        /// <summary>明細コメント</summary>
        public const string MEISAI_COMMENT = "MEISAI_COMMENT";
        /// <summary>内訳仕訳</summary>
        public const string UCHIWAKE_SHIWAKE = "UCHIWAKE_SHIWAKE";
        /// <summary>明細仕訳</summary>
        public const string MEISAI_SHIWAKE = "MEISAI_SHIWAKE";
        /// <summary>ユーザーコード1</summary>
        public const string USER_CODE1_TXT = "USER_CODE1_TXT";
        /// <summary>ユーザーコード2</summary>
        public const string USER_CODE2_TXT = "USER_CODE2_TXT";
        /// <summary>ユーザーコード3</summary>
        public const string USER_CODE3_TXT = "USER_CODE3_TXT";
        /// <summary>ユーザーコード4</summary>
        public const string USER_CODE4_TXT = "USER_CODE4_TXT";
        /// <summary>ユーザーコード5</summary>
        public const string USER_CODE5_TXT = "USER_CODE5_TXT";
        /// <summary>部位コード</summary>
        public const string BUI_CD = "BUI_CD";
        /// <summary>名称コード</summary>
        public const string MEISHO_CD = "MEISHO_CD";
        /// <summary>摘要コード</summary>
        public const string TEKIYO_CD = "TEKIYO_CD";
    }

    /// <summary>
    /// 日付条件の開始・終了 (UdtUchiwakeMeisaiSearchDate の FROM_TO)
    /// </summary>
    public static class SearchFromTo
    {
        /// <summary>開始</summary>
        public const string FROM = "FROM";
        /// <summary>終了</summary>
        public const string TO = "TO";
    }
}
