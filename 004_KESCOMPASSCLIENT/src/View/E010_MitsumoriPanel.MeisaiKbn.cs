namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 明細の区分値（明細属性・素材器機）
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>明細属性区分（MEISAI_ZOKUSEI_KBN）</summary>
        private enum MitMeisaiZokuseiKbn : int
        {
            /// <summary>按分</summary>
            ANBUN = 5,
            /// <summary>組</summary>
            KUMI = 6,
            /// <summary>換級</summary>
            KANKYU = 7,
        }

        /// <summary>素材器機区分（SOZAI_KIKI_KBN）</summary>
        private enum MitSozaiKikiKbn : int
        {
            /// <summary>作成</summary>
            CREATE = 10,
            /// <summary>その他</summary>
            OTHER = 11,
        }
    }
}
