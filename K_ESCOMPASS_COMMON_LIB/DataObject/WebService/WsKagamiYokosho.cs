using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 鑑Yokosho (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKagamiYokosho
    {
        /// <summary>
        /// ioプロジェクト物件Inf
        /// </summary>
        [DataMember]
        public UdtIOProjectBukenInf ioProjectBukenInf { get; set; }

        /// <summary>
        /// mstJoken
        /// </summary>
        [DataMember]
        public UdtDatJoken mstJoken { get; set; }

        /// <summary>
        /// mstJokenDetail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatJokenDetail> mstJokenDetail { get; set; }

        /// <summary>
        /// mst鑑
        /// </summary>
        [DataMember]
        public UdtMstKagami mstKagami { get; set; }

        /// <summary>
        /// mstYoko
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtMstYoko> mstYoko { get; set; }

        /// <summary>
        /// mstYokoDetail
        /// </summary>
        [DataMember]
        public IList<UdtMstYokoDetail> mstYokoDetail { get; set; }
    }
}
