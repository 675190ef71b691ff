using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu集計一覧Prm
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuShukeiListPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KamokuCd { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string ShumokuCd { get; set; }
    }
}
