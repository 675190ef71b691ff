using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ParamGet明細Detail一覧 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsParamGetMeisaiDetailList
    {
        /// <summary>
        /// KAKIN区分
        /// </summary>
        [DataMember]
        public int KAKIN_KBN { get; set; }

        /// <summary>
        /// 見積RECNO1
        /// </summary>
        [DataMember]
        public object MITSUMORI_REC_NO1 { get; set; }

        /// <summary>
        /// 見積RECNO2
        /// </summary>
        [DataMember]
        public object MITSUMORI_REC_NO2 { get; set; }

        /// <summary>
        /// 見積RECNO3
        /// </summary>
        [DataMember]
        public object MITSUMORI_REC_NO3 { get; set; }

        /// <summary>
        /// 見積RECNO4
        /// </summary>
        [DataMember]
        public object MITSUMORI_REC_NO4 { get; set; }

        /// <summary>
        /// TORIHIKISAKIITEMコード
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_ITEM_CD { get; set; }

        /// <summary>
        /// TORIHIKISAKI科目コード
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_KAMOKU_CD { get; set; }

        /// <summary>
        /// TORIHIKISAKISEDEコード
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_SEDE_CD { get; set; }
    }
}
