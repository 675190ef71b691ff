using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 表紙Data (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsHyoshiData
    {
        /// <summary>
        /// 表紙一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOHyoshiInf> HyoshiList { get; set; }

        /// <summary>
        /// Inf
        /// </summary>
        [DataMember]
        public string Inf { get; set; }

        /// <summary>
        /// 摘要一覧
        /// </summary>
        [DataMember]
        public string TekiyoList { get; set; }

        /// <summary>
        /// 内訳一覧
        /// </summary>
        [DataMember]
        public List<ObservableCollection<DObjHyoshiView>> UchiwakeList { get; set; }

        /// <summary>
        /// UdtIO表紙Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOHyoshiDetail> UdtIOHyoshiDetailList { get; set; }

        /// <summary>
        /// UdtIO表紙摘要一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOHyoshiTekiyo> UdtIOHyoshiTekiyoList { get; set; }

        /// <summary>
        /// UdtMst単位一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstTani> UdtMstTaniList { get; set; }
    }
}
