using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件NoMotoTei区分
    /// </summary>
    [DataContract]
    public partial class UdtBukenNoMotoTeiKbn : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }
    }
}
