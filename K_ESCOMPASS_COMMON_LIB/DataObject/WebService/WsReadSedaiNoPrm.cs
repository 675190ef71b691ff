using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Read世代NoPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsReadSedaiNoPrm
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// Master区分
        /// </summary>
        [DataMember]
        public int MasterKbn { get; set; }
    }
}
