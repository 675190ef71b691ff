using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// KamokubetsuSelected明細Sim一覧Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKamokubetsuSelectedMeisaiSimListPrm
    {
        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 単価SOGAKUフラグ
        /// </summary>
        [DataMember]
        public bool TANKA_SOGAKU_FLG { get; set; }

        /// <summary>
        /// select明細Indexs
        /// </summary>
        [DataMember]
        public IList<UdtKamokubetsuSimMeisaiListRet> selectMeisaiIndexs { get; set; }

        /// <summary>
        /// select集計Indexs
        /// </summary>
        [DataMember]
        public IList<UdtKamokubetsuSimShukeiListRet> selectShukeiIndexs { get; set; }
    }
}
