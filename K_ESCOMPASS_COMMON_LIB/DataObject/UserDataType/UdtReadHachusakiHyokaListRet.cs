using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadHachusakiHyoka一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadHachusakiHyokaListRet : KUserDataTypeBase
    {
        /// <summary>
        /// CREATEユーザー名称
        /// </summary>
        [DataMember]
        public string CREATE_USER_NM { get; set; }

        /// <summary>
        /// HINSHITSUHYOKA区分
        /// </summary>
        [DataMember]
        public decimal HINSHITSU_HYOKA_KBN { get; set; }

        /// <summary>
        /// HYOKACOMMENT
        /// </summary>
        [DataMember]
        public string HYOKA_COMMENT { get; set; }

        /// <summary>
        /// KAKAKUHYOKA区分
        /// </summary>
        [DataMember]
        public decimal? KAKAKU_HYOKA_KBN { get; set; }

        /// <summary>
        /// SENMONSEIHYOKA区分
        /// </summary>
        [DataMember]
        public decimal SENMONSEI_HYOKA_KBN { get; set; }

        /// <summary>
        /// SOGOHYOKA区分
        /// </summary>
        [DataMember]
        public decimal SOGO_HYOKA_KBN { get; set; }

        /// <summary>
        /// TOKUMEIフラグ
        /// </summary>
        [DataMember]
        public bool? TOKUMEI_FLG { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get; set; }
    }
}
