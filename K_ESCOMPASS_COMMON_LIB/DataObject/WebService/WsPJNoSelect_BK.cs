using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// PJNoSelectBK (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsPJNoSelect_BK
    {
        /// <summary>
        /// 物件SHOWFLAG
        /// </summary>
        [DataMember]
        public bool BUKEN_SHOW_FLAG { get; set; }

        /// <summary>
        /// KEYWORD1
        /// </summary>
        [DataMember]
        public string KEYWORD1 { get; set; }

        /// <summary>
        /// KEYWORD2
        /// </summary>
        [DataMember]
        public string KEYWORD2 { get; set; }

        /// <summary>
        /// KEYWORDANDOR
        /// </summary>
        [DataMember]
        public string KEYWORD_AND_OR { get; set; }

        /// <summary>
        /// KOMOKUID
        /// </summary>
        [DataMember]
        public string KOMOKU_ID { get; set; }

        /// <summary>
        /// No
        /// </summary>
        [DataMember]
        public int? NO { get; set; }

        /// <summary>
        /// 親ALLフラグ
        /// </summary>
        [DataMember]
        public bool OYA_ALL_FLG { get; set; }
    }
}
