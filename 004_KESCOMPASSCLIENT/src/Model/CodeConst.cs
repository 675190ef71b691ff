namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算で使う区分コード（内訳・明細の属性、計算経費、元停、金額内訳区分）
    /// </summary>
    public static class CodeConst
    {
        /// <summary>内訳属性区分：元内訳</summary>
        public const int UCHIWAKE_ZOKUSEI_KBN_MOTO = 56;

        /// <summary>計算経費区分：現場経費</summary>
        public const int KEISAN_KEIHI_KBN_GENBA = 103;
        /// <summary>計算経費区分：販売・製造経費</summary>
        public const int KEISAN_KEIHI_KBN_HANBAI_SEIZO = 104;
        /// <summary>計算経費区分：手数料</summary>
        public const int KEISAN_KEIHI_KBN_TESURYO = 105;

        /// <summary>元停区分：現場</summary>
        public const int MOTO_TEI_KBN_GENBA = 94;
        /// <summary>元停区分：販売店（これ以上の区分は内訳を仮内訳Noで引く）</summary>
        public const int MOTO_TEI_KBN_HAN_T = 95;
        /// <summary>元停区分：食事</summary>
        public const int MOTO_TEI_KBN_SHOKUJI = 96;

        /// <summary>
        /// 明細属性区分
        /// </summary>
        public static class MEISAI_ZOKUSEI_KBN
        {
            /// <summary>割増</summary>
            public const int WARIMASHI = 66;
            /// <summary>保留</summary>
            public const int HORYU = 67;
        }

        /// <summary>
        /// 内訳金額内訳区分
        /// </summary>
        public static class UCHIWAKE_KIN_UCHI_KBN
        {
            /// <summary>外部</summary>
            public const int GAIBU = 15;
            /// <summary>明細計算連動</summary>
            public const int MEISAIKEISANRENDOU = 16;
            /// <summary>内</summary>
            public const int UCHI = 17;
            /// <summary>割増</summary>
            public const int WARIMASHI = 18;
        }
    }
}
