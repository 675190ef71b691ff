using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Update単価Rt端数調整 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUpdateTankaRtHasuChosei
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// 物件RevNo
        /// </summary>
        [DataMember]
        public int? BukenRevNo { get; set; }

        /// <summary>
        /// キー物件内訳明細
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> KeyBukenUchiwakeMeisai { get; set; }

        /// <summary>
        /// MotoTei区分
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn { get; set; }

        /// <summary>
        /// 単価RtChangeフラグ
        /// </summary>
        [DataMember]
        public bool TankaRtChangeFlg { get; set; }
    }
}
