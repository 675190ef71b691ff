using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// IOCellEditPack (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsIOCellEditPack
    {
        /// <summary>
        /// BookPath
        /// </summary>
        [DataMember]
        public string BookPath { get; set; }

        /// <summary>
        /// 物件Info
        /// </summary>
        [DataMember]
        public UdtBukenInf BukenInfo { get; set; }

        /// <summary>
        /// Property
        /// </summary>
        [DataMember]
        public string Property { get; set; }

        /// <summary>
        /// Sheet名称
        /// </summary>
        [DataMember]
        public string SheetName { get; set; }

        /// <summary>
        /// ShokeihiAndRt
        /// </summary>
        [DataMember]
        public UdtTotalShokeihiAndRT ShokeihiAndRt { get; set; }

        /// <summary>
        /// UnionValues
        /// </summary>
        [DataMember]
        public string UnionValues { get; set; }
    }
}
