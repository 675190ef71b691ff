using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Gyoushabetsu明細一覧Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGyoushabetsuMeisaiListPrm
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BukenNo { get; set; }

        /// <summary>
        /// ESTIMATENo
        /// </summary>
        [DataMember]
        public int? ESTIMATE_NO { get; set; }

        /// <summary>
        /// GYOUSYANo
        /// </summary>
        [DataMember]
        public int GYOUSYA_NO { get; set; }

        /// <summary>
        /// KyouryokuGyoushaNo
        /// </summary>
        [DataMember]
        public int? KyouryokuGyoushaNo { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public string MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// REVISIONNo
        /// </summary>
        [DataMember]
        public int? REVISION_NO { get; set; }
    }
}
