using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細InitRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiInitRet
    {
        /// <summary>
        /// Existing一式Detail一覧
        /// </summary>
        [DataMember]
        public List<UdtIOIshikiDetail> ExistingIshikiDetailList { get; set; }

        /// <summary>
        /// Existing工費Detail一覧
        /// </summary>
        [DataMember]
        public List<UdtIOKohiDetail> ExistingKohiDetailList { get; set; }

        /// <summary>
        /// 一式Detail一覧
        /// </summary>
        [DataMember]
        public List<UdtIOIshikiDetail> IshikiDetailList { get; set; }

        /// <summary>
        /// 工費Detail一覧
        /// </summary>
        [DataMember]
        public List<UdtIOKohiDetail> KohiDetailList { get; set; }

        /// <summary>
        /// 明細Detail一覧
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiDetail> MeisaiDetailList { get; set; }

        /// <summary>
        /// 明細Inf一覧
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiInf> MeisaiInfList { get; set; }

        /// <summary>
        /// 明細摘要一覧
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiTekiyo> MeisaiTekiyoList { get; set; }
    }
}
