/*
 * Carries one search request for the bulk detail search and replace screen as a serializable data
 * contract. It holds the key of the target detail and the project number. It also holds a tab kind
 * and several condition objects: data check, sticky-note colours, comparison, unit price, search
 * table, a condition list and a text condition. A string key and a SearchKbn value say which
 * operation issued the search. Clone lets a caller derive a changed request from an existing one.
 * SEARCHKBN members have no explicit values except NONE = 0, so each takes the next number in
 * declaration order; inserting a member renumbers every one after it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細IkatsuSearchキー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiIkatsuSearchKey
    {
        /// <summary>
        /// キー物件内訳明細
        /// </summary>
        [DataMember]
        public UdtKeyBukenUchiwakeMeisaiPrm KeyBukenUchiwakeMeisai { get; set; }

        /// <summary>
        /// PJ物件No
        /// </summary>
        [DataMember]
        public int? PJ_BUKEN_NO { get; set; }

        /// <summary>
        /// ShowWindowDialogTab区分
        /// </summary>
        [DataMember]
        public int ShowWindowDialogTabKbn { get; set; }

        /// <summary>
        /// UchiMeiDataCheck
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiDataCheck UchiMeiDataCheck { get; set; }

        /// <summary>
        /// UchiMeiFusenJoken
        /// </summary>
        [DataMember]
        public List<UdtCommentColor> UchiMeiFusenJoken { get; set; }

        /// <summary>
        /// UchiMeiHikakuJoken
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiHikakuJoken UchiMeiHikakuJoken { get; set; }

        /// <summary>
        /// UchiMeiJoken
        /// </summary>
        [DataMember]
        public string UchiMeiJoken { get; set; }

        /// <summary>
        /// UchiMeiSearchJouken一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakeMeisaiSearchJoken> UchiMeiSearchJoukenList { get; set; }

        /// <summary>
        /// UchiMeiSearchTable
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiSearchTable UchiMeiSearchTable { get; set; }

        /// <summary>
        /// UchiMei単価Joken
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiTankaJoken UchiMeiTankaJoken { get; set; }

        /// <summary>
        /// wsキー
        /// </summary>
        [DataMember]
        public string wsKey { get; set; }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public WsMeisaiIkatsuSearchKey Clone()
        {
            // MemberwiseClone makes a shallow copy: value fields and strings are copied, but
            // reference members are shared by the copy and the original. These are
            // KeyBukenUchiwakeMeisai, the UchiMei condition objects, the UchiMeiFusenJoken list
            // and UchiMeiSearchJoukenList. Adding to the copy's UchiMeiFusenJoken list therefore
            // also changes the original's list. Assigning a new object or list to the copy's
            // property leaves the original untouched.
            return (WsMeisaiIkatsuSearchKey)this.MemberwiseClone();
        }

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
