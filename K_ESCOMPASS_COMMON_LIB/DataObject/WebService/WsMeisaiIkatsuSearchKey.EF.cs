using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public partial class WsMeisaiIkatsuSearchKey
    {
        /// <summary>
        /// 検索区分（一括検索・置換画面がどの処理の検索かを示します）
        /// </summary>
        public enum SEARCHKBN
        {
            /// <summary>なし</summary>
            NONE = 0,
            /// <summary>条件検索</summary>
            CONDSEARCH,
            /// <summary>全検索</summary>
            ALLSEARCH,
            /// <summary>再読込</summary>
            REREAD,
            /// <summary>単価選択</summary>
            TANKA_SELECT,
            /// <summary>単価統一</summary>
            TANKA_TOITSU,
            /// <summary>単価自動セット</summary>
            TANKA_JIDO_SET,
            /// <summary>付箋全検索</summary>
            FUSEN_ALL_SEARCH,
            /// <summary>付箋検索</summary>
            FUSEN_SEARCH,
            /// <summary>データ差分チェック</summary>
            DATA_SABUN_CHECK,
            /// <summary>抜き取り（同じ符号）</summary>
            NUKITORI_FUMEN,
            /// <summary>抜き取り（同じ位置）</summary>
            NUKITORI_1ICHI,
            /// <summary>単価修正</summary>
            TANKA_SUSEI,
            /// <summary>単価修正（モーダル）</summary>
            TANKA_SUSEI_MODAL,
            /// <summary>内訳単価チェック</summary>
            UCHIWAKE_TANKA_CHECK,
            /// <summary>ガイド明細</summary>
            GUIDE_MEISAI,
            /// <summary>シミュレーション</summary>
            SIMULATION,
            /// <summary>内訳</summary>
            UCHI,
        }

        /// <summary>
        /// Search区分
        /// </summary>
        [DataMember]
        public SEARCHKBN SearchKbn { get; set; }
    }
}
