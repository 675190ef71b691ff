using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// IOExcelPack (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsIOExcelPack
    {
        /// <summary>
        /// Datalist
        /// </summary>
        [DataMember]
        public List<UdtBunsekiParam> Datalist { get; set; }

        /// <summary>
        /// ExcelPath
        /// </summary>
        [DataMember]
        public string ExcelPath { get; set; }
    }
}
