using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// CreateSeikyuRequest (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCreateSeikyuRequest
    {
        /// <summary>
        /// FubanCount
        /// </summary>
        [DataMember]
        public int? FubanCount { get; set; }

        /// <summary>
        /// LogInputItem一覧
        /// </summary>
        [DataMember]
        public string LogInputItemList { get; set; }

        /// <summary>
        /// モード
        /// </summary>
        [DataMember]
        public int Mode { get; set; }

        /// <summary>
        /// SeikyushoInsatsu
        /// </summary>
        [DataMember]
        public string SeikyushoInsatsu { get; set; }

        /// <summary>
        /// daibunフラグ
        /// </summary>
        [DataMember]
        public bool daibunFlg { get; set; }

        /// <summary>
        /// data区分
        /// </summary>
        [DataMember]
        public int dataKbn { get; set; }

        /// <summary>
        /// defPriorDays
        /// </summary>
        [DataMember]
        public string defPriorDays { get; set; }

        /// <summary>
        /// usrInfo
        /// </summary>
        [DataMember]
        public string usrInfo { get; set; }
    }
}
