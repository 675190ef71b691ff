using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// KamokubetsuSelected明細一覧Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKamokubetsuSelectedMeisaiListPrm
    {
        /// <summary>
        /// select明細Indexs
        /// </summary>
        [DataMember]
        public IList<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs { get; set; }

        /// <summary>
        /// select集計Indexs
        /// </summary>
        [DataMember]
        public IList<UdtKamokubetsuShukeiListRet> selectShukeiIndexs { get; set; }
    }
}
