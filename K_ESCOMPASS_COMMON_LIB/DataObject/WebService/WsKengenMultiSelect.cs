using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// KengenMultiSelect (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKengenMultiSelect
    {
        /// <summary>
        /// KinoNo
        /// </summary>
        [DataMember]
        public string KinoNo { get; set; }

        /// <summary>
        /// Komoku
        /// </summary>
        [DataMember]
        public List<long> Komoku { get; set; }

        /// <summary>
        /// Role
        /// </summary>
        [DataMember]
        public string Role { get; set; }
    }
}
