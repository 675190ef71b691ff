using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstLca部材単位 (部材に登録された単位)
    /// </summary>
    [DataContract]
    public partial class UdtMstLcaBuzaiTani : KUserDataTypeBase
    {
        /// <summary>
        /// 部材CD
        /// </summary>
        [DataMember]
        public string BUZAI_CD { get; set; }

        /// <summary>
        /// 単位名
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }
    }
}
