using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// プロジェクト物件Import (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsProjectBukenImport
    {
        /// <summary>
        /// Import一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOProjectBukenInf_List> ImportList { get; set; }

        /// <summary>
        /// プロジェクト物件
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOProjectBukenInf> ProjectBuken { get; set; }

        /// <summary>
        /// プロジェクトInf
        /// </summary>
        [DataMember]
        public UdtProjectInf ProjectInf { get; set; }
    }
}
