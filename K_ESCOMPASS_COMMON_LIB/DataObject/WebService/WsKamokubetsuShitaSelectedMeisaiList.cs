using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Kamokubetsu下Selected明細一覧 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKamokubetsuShitaSelectedMeisaiList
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
