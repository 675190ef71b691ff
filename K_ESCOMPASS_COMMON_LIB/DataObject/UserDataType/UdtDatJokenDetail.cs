using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DatJokenDetail
    /// </summary>
    [DataContract]
    public partial class UdtDatJokenDetail : KUserDataTypeBase
    {
        /// <summary>
        /// BETOフラグ
        /// </summary>
        [DataMember]
        public bool? BETO_FLG { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// JOKENDETAIL1
        /// </summary>
        [DataMember]
        public string JOKEN_DETAIL_1 { get; set; }

        /// <summary>
        /// JOKENDETAIL2
        /// </summary>
        [DataMember]
        public string JOKEN_DETAIL_2 { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public string KOMOKU_NM { get; set; }

        /// <summary>
        /// PAGEBREAKフラグ
        /// </summary>
        [DataMember]
        public bool? PAGE_BREAK_FLG { get; set; }

        /// <summary>
        /// SHIHARAIフラグ
        /// </summary>
        [DataMember]
        public bool? SHIHARAI_FLG { get; set; }
    }
}
