using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Delete数量ZeroIkatsu (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsDeleteSuryoZeroIkatsu
    {
        /// <summary>
        /// 物件内訳明細キー一覧
        /// </summary>
        [DataMember]
        public IList<UdtKeyBukenUchiwakeMeisaiPrm> BukenUchiwakeMeisaiKeyList { get; set; }

        /// <summary>
        /// MotoTei区分Prm一覧
        /// </summary>
        [DataMember]
        public IList<UdtHanyoNameRet> MotoTeiKbnPrmList { get; set; }

        /// <summary>
        /// VmColumnPath
        /// </summary>
        [DataMember]
        public string VmColumnPath { get; set; }

        /// <summary>
        /// Zenkou行
        /// </summary>
        [DataMember]
        public int ZenkouRow { get; set; }
    }
}
