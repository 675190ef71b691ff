using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Update単価JidoRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUpdateTankaJidoRet
    {
        /// <summary>
        /// IsResult
        /// </summary>
        [DataMember]
        public bool IsResult { get; set; }

        /// <summary>
        /// Udt単価JidoSetRet
        /// </summary>
        [DataMember]
        public IEnumerable<UserDataType.UdtTankaJidoSetRet> UdtTankaJidoSetRet { get; set; }
    }
}
