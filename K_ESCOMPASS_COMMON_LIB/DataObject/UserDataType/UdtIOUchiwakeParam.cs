using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳Param
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeParam : KUserDataTypeBase
    {
        /// <summary>
        /// AREAコード
        /// </summary>
        [DataMember]
        public string AREA_CD { get; set; }

        /// <summary>
        /// 内訳BODYコード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BODY_CD { get; set; }

        /// <summary>
        /// 内訳BODYEDAコード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BODY_EDA_CD { get; set; }

        /// <summary>
        /// 内訳HEADコード
        /// </summary>
        [DataMember]
        public string UCHIWAKE_HEAD_CD { get; set; }
    }
}
