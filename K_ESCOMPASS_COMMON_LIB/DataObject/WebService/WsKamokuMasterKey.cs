using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 科目Masterキー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKamokuMasterKey
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KamokuCD { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string ShumokuCD { get; set; }
    }
}
