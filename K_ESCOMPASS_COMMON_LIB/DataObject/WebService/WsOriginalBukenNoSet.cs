using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Original物件NoSet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsOriginalBukenNoSet
    {
        /// <summary>
        /// New物件No
        /// </summary>
        [DataMember]
        public int? NewBukenNo { get; set; }

        /// <summary>
        /// Original物件No
        /// </summary>
        [DataMember]
        public int? OriginalBukenNo { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? ProjectNo { get; set; }
    }
}
