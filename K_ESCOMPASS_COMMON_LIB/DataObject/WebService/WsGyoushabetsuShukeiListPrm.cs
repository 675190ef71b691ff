using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Gyoushabetsu集計一覧Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGyoushabetsuShukeiListPrm
    {
        /// <summary>
        /// ESTIMATENo
        /// </summary>
        [DataMember]
        public int? ESTIMATE_NO { get; set; }

        /// <summary>
        /// GYOUSYANo
        /// </summary>
        [DataMember]
        public int? GYOUSYA_NO { get; set; }

        /// <summary>
        /// REVISIONNo
        /// </summary>
        [DataMember]
        public int? REVISION_NO { get; set; }

        /// <summary>
        /// RUIKEIZEIKOMIKGフラグ
        /// </summary>
        [DataMember]
        public bool RUIKEI_ZEIKOMI_KG_FLG { get; set; }

        /// <summary>
        /// RUIKEIZEINUKIKGフラグ
        /// </summary>
        [DataMember]
        public bool RUIKEI_ZEINUKI_KG_FLG { get; set; }
    }
}
