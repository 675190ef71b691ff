using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// IshikimonoJidoPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsIshikimonoJidoPrm
    {
        /// <summary>
        /// コードCheck区分
        /// </summary>
        [DataMember]
        public int CodeCheckKbn { get; set; }

        /// <summary>
        /// MotoTei区分
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMotoTeiKbnPrm> MotoTeiKbn { get; set; }

        /// <summary>
        /// 行Insert区分
        /// </summary>
        [DataMember]
        public int RowInsertKbn { get; set; }

        /// <summary>
        /// 行Uwagaki区分
        /// </summary>
        [DataMember]
        public IList<UdtReadIsshikiUwagakiListRet> RowUwagakiKbn { get; set; }

        /// <summary>
        /// SettingPrm
        /// </summary>
        [DataMember]
        public UdtIshikimonoSettingPrm SettingPrm { get; set; }

        /// <summary>
        /// 内訳範囲
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeHani { get; set; }
    }
}
