using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Copy内訳明細 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCopyUchiwakeMeisai
    {
        /// <summary>
        /// AfterWrite見積Prm
        /// </summary>
        [DataMember]
        public WsWriteMitsumoriPrm AfterWriteMitsumoriPrm { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// Copy内訳明細Prm
        /// </summary>
        [DataMember]
        public List<UdtCopyUchiwakeMeisaiPrm> CopyUchiwakeMeisaiPrm { get; set; }

        /// <summary>
        /// IsMinusCopy
        /// </summary>
        [DataMember]
        public bool IsMinusCopy { get; set; }

        /// <summary>
        /// KurikaishiSu
        /// </summary>
        [DataMember]
        public int KurikaishiSu { get; set; }

        /// <summary>
        /// 明細Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetailList { get; set; }

        /// <summary>
        /// 明細表示No
        /// </summary>
        [DataMember]
        public List<UdtMeisaiDispNo> MeisaiDispNo { get; set; }

        /// <summary>
        /// SRCCOPY仮明細No
        /// </summary>
        [DataMember]
        public long? SRC_COPY_KARI_MEISAI_NO { get; set; }

        /// <summary>
        /// 内訳表示No
        /// </summary>
        [DataMember]
        public List<UdtUchiwakeDispNo> UchiwakeDispNo { get; set; }

        /// <summary>
        /// WsWrite見積Prm
        /// </summary>
        [DataMember]
        public WsWriteMitsumoriPrm WsWriteMitsumoriPrm { get; set; }

        /// <summary>
        /// WsWrite見積Ret
        /// </summary>
        [DataMember]
        public IEnumerable<UdtWriteMitsumoriRet> WsWriteMitsumoriRet { get; set; }

        /// <summary>
        /// panelCount
        /// </summary>
        [DataMember]
        public int panelCount { get; set; }
    }
}
