using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SekoJisekiTatemono
    /// </summary>
    [DataContract]
    public partial class UdtSekoJisekiTatemono : KUserDataTypeBase
    {
        /// <summary>
        /// TATEMONO名称
        /// </summary>
        [DataMember]
        public string TATEMONO_NM { get; set; }

        /// <summary>
        /// URIAGEDT
        /// </summary>
        [DataMember]
        public string URIAGE_DT { get; set; }
    }
}
