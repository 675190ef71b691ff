using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// GetParameter (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGetParameter
    {
        /// <summary>
        /// 処理区分 (pSyoriKbn に入れる値)
        /// </summary>
        public enum SyoriKbn
        {
            /// <summary>物件</summary>
            buken,
        }

        /// <summary>
        /// p物件No
        /// </summary>
        [DataMember]
        public int? pBukenNo { get; set; }

        /// <summary>
        /// pHEYANo
        /// </summary>
        [DataMember]
        public int? pHEYA_NO { get; set; }

        /// <summary>
        /// pKOSHITSU
        /// </summary>
        [DataMember]
        public string pKOSHITSU { get; set; }

        /// <summary>
        /// p管理No
        /// </summary>
        [DataMember]
        public int? pKanriNo { get; set; }

        /// <summary>
        /// pNendoEnd
        /// </summary>
        [DataMember]
        public string pNendo_End { get; set; }

        /// <summary>
        /// pNendoStart
        /// </summary>
        [DataMember]
        public string pNendo_Start { get; set; }

        /// <summary>
        /// pPROJECTNo
        /// </summary>
        [DataMember]
        public int? pPROJECT_NO { get; set; }

        /// <summary>
        /// pSyori区分
        /// </summary>
        [DataMember]
        public int pSyoriKbn { get; set; }

        /// <summary>
        /// pURIAGENo
        /// </summary>
        [DataMember]
        public int? pURIAGE_NO { get; set; }
    }
}
