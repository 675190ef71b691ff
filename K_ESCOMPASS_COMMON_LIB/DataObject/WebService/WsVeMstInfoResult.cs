using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// VeMstInfoResult (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsVeMstInfoResult
    {
        /// <summary>
        /// MstInfo
        /// </summary>
        [DataMember]
        public IEnumerable<DObjVeMstInfo> MstInfo { get; set; }

        /// <summary>
        /// message
        /// </summary>
        [DataMember]
        public string message { get; set; }

        /// <summary>
        /// ステータス
        /// </summary>
        [DataMember]
        public int status { get; set; }
    }
}
