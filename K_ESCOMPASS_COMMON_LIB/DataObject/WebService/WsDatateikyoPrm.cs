using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// DatateikyoPrm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsDatateikyoPrm
    {
        /// <summary>
        /// DataTeikyoInfo
        /// </summary>
        [DataMember]
        public UdtDatateikyoPrm DataTeikyoInfo { get; set; }

        /// <summary>
        /// Kamokubetsuモード
        /// </summary>
        [DataMember]
        public int KamokubetsuMode { get; set; }

        /// <summary>
        /// MotoTei区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MotoTeiKbnList { get; set; }

        /// <summary>
        /// 名称Syubetsu一覧
        /// </summary>
        [DataMember]
        public UdtHanyoNameRet[] NameSyubetsuList { get; set; }

        /// <summary>
        /// OptionCd
        /// </summary>
        [DataMember]
        public int Option_Cd { get; set; }

        /// <summary>
        /// 内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeList { get; set; }
    }
}
