using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 汎用名称
    /// </summary>
    [DataContract]
    public partial class UdtHanyoName : KUserDataTypeBase
    {
        /// <summary>
        /// 汎用2
        /// </summary>
        [DataMember]
        public string HANYO_2 { get; set; }

        /// <summary>
        /// 汎用名称区分
        /// </summary>
        [DataMember]
        public string HANYO_MEISHO_KBN { get; set; }
    }
}
