using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst計コードB
    /// </summary>
    [DataContract]
    public partial class UdtMstKeiCdB : KUserDataTypeBase
    {
        /// <summary>
        /// 汎用名称区分
        /// </summary>
        [DataMember]
        public int? HANYO_MEISHO_KBN { get; set; }

        /// <summary>
        /// 汎用名称
        /// </summary>
        [DataMember]
        public string HANYO_NM { get; set; }
    }
}
