using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadIsshikiUwagaki一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadIsshikiUwagakiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }
    }
}
