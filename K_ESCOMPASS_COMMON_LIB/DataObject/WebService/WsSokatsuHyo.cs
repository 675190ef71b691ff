using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SokatsuHyo (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSokatsuHyo
    {
        /// <summary>
        /// 物件Inf
        /// </summary>
        [DataMember]
        public UdtBukenInf BukenInf { get; set; }

        /// <summary>
        /// SetsubikojiフラグWelsavik
        /// </summary>
        [DataMember]
        public bool SetsubikojiFlgWelsavik { get; set; }

        /// <summary>
        /// SetsubikojiMasterNo
        /// </summary>
        [DataMember]
        public int SetsubikojiMasterNo { get; set; }

        /// <summary>
        /// SokatsuHeiUchiKg
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSokatsuHeiUchiKg> SokatsuHeiUchiKg { get; set; }

        /// <summary>
        /// SokatsuHeiretsu
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSokatsuHeiretsu> SokatsuHeiretsu { get; set; }

        /// <summary>
        /// SokatsuTou
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSokatsuTou> SokatsuTou { get; set; }

        /// <summary>
        /// SokatsuTouUchiKg
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSokatsuTouUchiKg> SokatsuTouUchiKg { get; set; }

        /// <summary>
        /// SokatsuTou内訳
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSokatsuTouUchiwake> SokatsuTouUchiwake { get; set; }

        /// <summary>
        /// Sokatsu内訳
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSokatsuUchiwake> SokatsuUchiwake { get; set; }
    }
}
