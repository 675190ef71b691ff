using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Change科目Inf (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsChangeKamokuInf
    {
        /// <summary>
        /// BukkenInf
        /// </summary>
        [DataMember]
        public K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf BukkenInf { get; set; }

        /// <summary>
        /// Inputユーザー
        /// </summary>
        [DataMember]
        public string InputUser { get; set; }

        /// <summary>
        /// 科目細目コード一覧
        /// </summary>
        [DataMember]
        public string[] KamokuSaimokuCdList { get; set; }

        /// <summary>
        /// SaveUid
        /// </summary>
        [DataMember]
        public string SaveUid { get; set; }
    }
}
