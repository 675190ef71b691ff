using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// InsertOutputOption
    /// </summary>
    [DataContract]
    public partial class UdtInsertOutputOption : KUserDataTypeBase
    {
        /// <summary>
        /// Existsフラグ
        /// </summary>
        [DataMember]
        public bool ExistsFlg { get; set; }
    }
}
