using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// HachusakiHyokaKensakuPrm
    /// </summary>
    [DataContract]
    public partial class UdtHachusakiHyokaKensakuPrm : KUserDataTypeBase
    {
        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// CREATEユーザー名称
        /// </summary>
        [DataMember]
        public string CREATE_USER_NM { get; set; }

        /// <summary>
        /// GYOSHU名称
        /// </summary>
        [DataMember]
        public string GYOSHU_NM { get; set; }

        /// <summary>
        /// HACHUSAKIコード
        /// </summary>
        [DataMember]
        public string HACHUSAKI_CD { get; set; }

        /// <summary>
        /// HACHUSAKIKENSAKUキー
        /// </summary>
        [DataMember]
        public string HACHUSAKI_KENSAKU_KEY { get; set; }

        /// <summary>
        /// HACHUSAKI名称
        /// </summary>
        [DataMember]
        public string HACHUSAKI_NM { get; set; }

        /// <summary>
        /// HINSHITSUHYOKA区分FROM
        /// </summary>
        [DataMember]
        public int? HINSHITSU_HYOKA_KBN_FROM { get; set; }

        /// <summary>
        /// HINSHITSUHYOKA区分TO
        /// </summary>
        [DataMember]
        public int? HINSHITSU_HYOKA_KBN_TO { get; set; }

        /// <summary>
        /// JIGYOCHIIKI名称
        /// </summary>
        [DataMember]
        public string JIGYOCHIIKI_NM { get; set; }

        /// <summary>
        /// KAKAKUHYOKA区分FROM
        /// </summary>
        [DataMember]
        public int? KAKAKU_HYOKA_KBN_FROM { get; set; }

        /// <summary>
        /// KAKAKUHYOKA区分TO
        /// </summary>
        [DataMember]
        public int? KAKAKU_HYOKA_KBN_TO { get; set; }

        /// <summary>
        /// HYOKACOMMENT
        /// </summary>
        [DataMember]
        public string HYOKA_COMMENT { get; set; }

        /// <summary>
        /// SEKOJISEKI物件
        /// </summary>
        [DataMember]
        public string SEKO_JISEKI_BUKEN { get; set; }

        /// <summary>
        /// SENMONSEIHYOKA区分FROM
        /// </summary>
        [DataMember]
        public int? SENMONSEI_HYOKA_KBN_FROM { get; set; }

        /// <summary>
        /// SENMONSEIHYOKA区分TO
        /// </summary>
        [DataMember]
        public int? SENMONSEI_HYOKA_KBN_TO { get; set; }

        /// <summary>
        /// SOGOHYOKA区分FROM
        /// </summary>
        [DataMember]
        public int? SOGO_HYOKA_KBN_FROM { get; set; }

        /// <summary>
        /// SOGOHYOKA区分TO
        /// </summary>
        [DataMember]
        public int? SOGO_HYOKA_KBN_TO { get; set; }

        /// <summary>
        /// TOKOSHAKENSAKUキー
        /// </summary>
        [DataMember]
        public string TOKOSHA_KENSAKU_KEY { get; set; }
    }
}
