using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOShitami物件Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOShitamiBukenInf : KUserDataTypeBase
    {
        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public object BUKEN_NM { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public object BUKEN_NO { get; set; }

        /// <summary>
        /// CHECKED
        /// </summary>
        [DataMember]
        public bool CHECKED { get; set; }

        /// <summary>
        /// MITSUMORICODETXT
        /// </summary>
        [DataMember]
        public object MITSUMORICODE_TXT { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public object UPDATE_DT { get; set; }
    }
}
