using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// HachusakiHyoka
    /// </summary>
    [DataContract]
    public partial class UdtHachusakiHyoka : KUserDataTypeBase
    {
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
        /// HINSHITSUHYOKA区分
        /// </summary>
        [DataMember]
        public string HINSHITSU_HYOKA_KBN { get; set; }

        /// <summary>
        /// KAKAKUHYOKA区分
        /// </summary>
        [DataMember]
        public decimal? KAKAKU_HYOKA_KBN { get; set; }

        /// <summary>
        /// SENMONSEIHYOKA区分
        /// </summary>
        [DataMember]
        public string SENMONSEI_HYOKA_KBN { get; set; }

        /// <summary>
        /// SOGOHYOKA区分
        /// </summary>
        [DataMember]
        public string SOGO_HYOKA_KBN { get; set; }

        /// <summary>
        /// TOKUMEIフラグ
        /// </summary>
        [DataMember]
        public bool TOKUMEI_FLG { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
