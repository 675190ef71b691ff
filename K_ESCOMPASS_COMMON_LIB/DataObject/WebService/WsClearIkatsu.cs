using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ClearIkatsu (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsClearIkatsu
    {
        /// <summary>
        /// 物件内訳明細キー一覧
        /// </summary>
        [DataMember]
        public IList<UdtKeyBukenUchiwakeMeisaiPrm> BukenUchiwakeMeisaiKeyList { get; set; }

        /// <summary>
        /// ClearInfPrm一覧
        /// </summary>
        [DataMember]
        public IList<UdtClearInfPrm> ClearInfPrmList { get; set; }

        /// <summary>
        /// MotoTei区分Prm一覧
        /// </summary>
        [DataMember]
        public IList<UdtMotoTeiKbnPrm> MotoTeiKbnPrmList { get; set; }
    }
}
