using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// TelQu (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsTelQu
    {
        /// <summary>
        /// B30WCSFForLCINET
        /// </summary>
        [DataMember]
        public Lazy<IList<UdtB30WCSF>> B30WCSF_ForLCINET { get; set; }

        /// <summary>
        /// IB30JIOUBPRI
        /// </summary>
        [DataMember]
        public string I_B30JIOUB_PRI { get; set; }
    }
}
