using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstYoko
    /// </summary>
    [DataContract]
    public partial class UdtMstYoko : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// PAGENo
        /// </summary>
        [DataMember]
        public int? PAGE_NO { get; set; }

        /// <summary>
        /// YOKOSHOTITLE
        /// </summary>
        [DataMember]
        public string YOKOSHO_TITLE { get; set; }

        /// <summary>
        /// YOKOSHOTITLEPRTフラグ
        /// </summary>
        [DataMember]
        public bool YOKOSHO_TITLE_PRT_FLG { get; set; }

        /// <summary>
        /// 提出先区分
        /// </summary>
        [DataMember]
        public string teiShayukaiiraiseiKbn { get; set; }

        /// <summary>
        /// 様式種類
        /// </summary>
        [DataMember]
        public string yoshikiType { get; set; }

        /// <summary>
        /// 行No
        /// </summary>
        [DataMember]
        public string gyoNo { get; set; }
    }
}
