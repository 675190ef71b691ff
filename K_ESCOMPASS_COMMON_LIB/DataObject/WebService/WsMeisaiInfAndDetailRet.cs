using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細InfAndDetailRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiInfAndDetailRet
    {
        /// <summary>
        /// 明細Inf一覧
        /// </summary>
        [DataMember]
        public string MeisaiInfList { get; set; }

        /// <summary>
        /// 親明細Detail一覧
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail[] OyaMeisaiDetailList { get; set; }

        /// <summary>
        /// 親明細Inf一覧
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiInf> OyaMeisaiInfList { get; set; }
    }
}
