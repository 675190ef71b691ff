namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積の共通定義（貼付け先の列・スプレッド種類・内訳種別区分）
    /// </summary>
    public partial class E010_MitsumoriCommon
    {
        /// <summary>貼付け先の列名：科目CD（摘要CD 与伝文NM の貼付け）</summary>
        public const string HAS_HEADER_RETSU_YOTO_SEKO = "UdtIOMeisaiInf" + COL_DELIMITER + ITEM_KAMOKU_CD;

        /// <summary>貼付け先の列名：掛率CD</summary>
        public const string HAS_HEADER_RETSU_KAKERITSU_CD = "UdtIOMeisaiInf" + COL_DELIMITER + ITEM_TEI_KAKERITSU_CD;

        /// <summary>貼付け先の列名：明細単価（元定区分 0）</summary>
        public const string HAS_HEADER_RETSU_MEISAI_TN = COL_NAME_MEI_TANKA + COL_DELIMITER + "0";

        /// <summary>
        /// 明細基本のスプレッド種類（明細の MITSUMORI_TAB の値）
        /// </summary>
        public static class SPREAD_TYPE_CONST
        {
            /// <summary>見積（メイン）</summary>
            public const string MAIN = "MAIN";
        }

        /// <summary>
        /// 内訳種別区分（ツリーの UCHIWAKE_SHUBETSU_KBN：0 は明細行、3 は内訳行を表示する）
        /// </summary>
        public enum UCHIWAKE_SHUBETSU_KBN : int
        {
            /// <summary>明細</summary>
            MEISAI = 0,
            /// <summary>内訳</summary>
            UCHIWAKE = 3,
        }
    }
}
