using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_020_ShiborikomiList の区分・キー定数
    /// </summary>
    public partial class E015_020_ShiborikomiList
    {
        /// <summary>列のプロパティパスで項目名と元手配区分をつなぐ区切り（例: "Suryo" + "__" + idx）</summary>
        private const string KEY_SEPARATOR = "__";

        /// <summary>更新時にサーバーへ渡すオプションコード</summary>
        private enum OPTION_CODE : int
        {
            /// <summary>通常（受注）</summary>
            JUTYU = 0,
            /// <summary>FJTオプション</summary>
            DALRIVO = 4,
        }

        /// <summary>FJTの元手配区分</summary>
        private enum DALRIVO_TEI_KBN : int
        {
            /// <summary>通常の見積コード</summary>
            DEFAULT = 0,
            /// <summary>末尾が文字の見積コード（IsTeiBuken_DALRIVO）</summary>
            RYUKOU = 1,
        }

        /// <summary>内訳の計算経費区分（KEISAN_KEIHI_KBN）</summary>
        private enum KkeisanTetsuzukiType101 : int
        {
            /// <summary>内訳で計算する経費</summary>
            UCHIWAKE = 101,
            /// <summary>個別に計算する経費</summary>
            KOBETSU = 102,
        }

        /// <summary>ユーザー汎用名称のカテゴリ</summary>
        private enum ExEsUserHanyoMeisyoCode : int
        {
            /// <summary>工種名称</summary>
            KOUJI_AREA_GET_LIST = CategoryConstant.KOSHU_KBN,
        }
    }
}
