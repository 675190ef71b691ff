using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// HachusakiHyokaKensaku一覧
    /// </summary>
    [DataContract]
    public partial class UdtHachusakiHyokaKensakuList : KUserDataTypeBase
    {
        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime? CREATE_DT { get; set; }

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
        /// HACHUSAKIHYOKANo
        /// </summary>
        [DataMember]
        public long? HACHUSAKI_HYOKA_NO { get; set; }

        /// <summary>
        /// HACHUSAKI名称
        /// </summary>
        [DataMember]
        public string HACHUSAKI_NM { get; set; }

        /// <summary>
        /// HINSHITSUHYOKA区分
        /// </summary>
        [DataMember]
        public object HINSHITSU_HYOKA_KBN { get; set; }

        /// <summary>
        /// HYOKACOMMENT
        /// </summary>
        [DataMember]
        public string HYOKA_COMMENT { get; set; }

        /// <summary>
        /// JIGYOCHIIKI名称
        /// </summary>
        [DataMember]
        public string JIGYOCHIIKI_NM { get; set; }

        /// <summary>
        /// KAKAKUHYOKA区分
        /// </summary>
        [DataMember]
        public object KAKAKU_HYOKA_KBN { get; set; }

        /// <summary>
        /// SENMONSEIHYOKA区分
        /// </summary>
        [DataMember]
        public object SENMONSEI_HYOKA_KBN { get; set; }

        /// <summary>
        /// SOGOHYOKA区分
        /// </summary>
        [DataMember]
        public object SOGO_HYOKA_KBN { get; set; }

        /// <summary>
        /// TOKUMEIフラグ
        /// </summary>
        [DataMember]
        public bool TOKUMEI_FLG { get; set; }
    }
}
