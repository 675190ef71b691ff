using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// KengenInf
    /// </summary>
    [DataContract]
    public partial class UdtKengenInf : KUserDataTypeBase
    {
        /// <summary>
        /// EDANo
        /// </summary>
        [DataMember]
        public int? EDA_NO { get; set; }

        /// <summary>
        /// 物件No (部単位の権限情報の場合、その部単位の排他に使う)
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }
    }
}
