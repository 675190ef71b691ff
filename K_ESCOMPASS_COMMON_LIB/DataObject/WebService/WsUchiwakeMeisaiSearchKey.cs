using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 内訳明細Searchキー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUchiwakeMeisaiSearchKey
    {
        /// <summary>
        /// キー物件内訳明細
        /// </summary>
        [DataMember]
        public UdtKeyBukenUchiwakeMeisaiPrm KeyBukenUchiwakeMeisai { get; set; }

        /// <summary>
        /// 種目科目細目一覧
        /// </summary>
        [DataMember]
        public List<UdtShumokuKamokuSaimokuPrm> ShumokuKamokuSaimokuList { get; set; }

        /// <summary>
        /// UchiMeiSearch日付一覧
        /// </summary>
        [DataMember]
        public List<UdtUchiwakeMeisaiSearchDate> UchiMeiSearchDateList { get; set; }

        /// <summary>
        /// UchiMeiSearchJouken一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakeMeisaiSearchJoken> UchiMeiSearchJoukenList { get; set; }

        /// <summary>
        /// UchiMeiSearchMoji一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakeMeisaiSearchMoji> UchiMeiSearchMojiList { get; set; }

        /// <summary>
        /// UchiMeiSearchTable
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiSearchTable UchiMeiSearchTable { get; set; }
    }
}
