using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst名称
    /// </summary>
    [DataContract]
    public partial class UdtMstMeisho : KUserDataTypeBase
    {
        /// <summary>
        /// コードコード
        /// </summary>
        [DataMember]
        public string CODE_CD { get; set; }

        /// <summary>
        /// コード名称
        /// </summary>
        [DataMember]
        public string CODE_NM { get; set; }
    }
}
