using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 原価集計T (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsGenkaShukeiT
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BukenNo { get; set; }

        /// <summary>
        /// 原価集計Data一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOGenkaShukei> GenkaShukeiDataList { get; set; }

        /// <summary>
        /// 原価集計一覧
        /// </summary>
        [DataMember]
        public List<UdtIOSimulationGenkashukeiT> GenkaShukeiList { get; set; }

        /// <summary>
        /// 端数区分Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbnDetail> HasuKbnDetailList { get; set; }

        /// <summary>
        /// 端数Kubn一覧
        /// </summary>
        [DataMember]
        public IEnumerable HasuKubnList { get; set; }

        /// <summary>
        /// InMotoTei区分
        /// </summary>
        [DataMember]
        public int InMotoTeiKbn { get; set; }

        /// <summary>
        /// OutMotoTei区分
        /// </summary>
        [DataMember]
        public int OutMotoTeiKbn { get; set; }

        /// <summary>
        /// 集計キー
        /// </summary>
        [DataMember]
        public int ShukeiKey { get; set; }
    }
}
