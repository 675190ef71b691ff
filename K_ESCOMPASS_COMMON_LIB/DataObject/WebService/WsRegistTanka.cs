using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Regist単価 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsRegistTanka
    {
        /// <summary>
        /// Saiyo単価Prm
        /// </summary>
        [DataMember]
        public UdtSaiyoTankaKbnPrm[] SaiyoTankaPrm { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SedaiNo { get; set; }

        /// <summary>
        /// UchiMeiキー
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> UchiMeiKey { get; set; }
    }
}
