using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細IkatsuSearchキー (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiIkatsuSearchKey
    {
        /// <summary>
        /// キー物件内訳明細
        /// </summary>
        [DataMember]
        public UdtKeyBukenUchiwakeMeisaiPrm KeyBukenUchiwakeMeisai { get; set; }

        /// <summary>
        /// PJ物件No
        /// </summary>
        [DataMember]
        public int? PJ_BUKEN_NO { get; set; }

        /// <summary>
        /// ShowWindowDialogTab区分
        /// </summary>
        [DataMember]
        public int ShowWindowDialogTabKbn { get; set; }

        /// <summary>
        /// UchiMeiDataCheck
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiDataCheck UchiMeiDataCheck { get; set; }

        /// <summary>
        /// UchiMeiFusenJoken
        /// </summary>
        [DataMember]
        public List<UdtCommentColor> UchiMeiFusenJoken { get; set; }

        /// <summary>
        /// UchiMeiHikakuJoken
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiHikakuJoken UchiMeiHikakuJoken { get; set; }

        /// <summary>
        /// UchiMeiJoken
        /// </summary>
        [DataMember]
        public string UchiMeiJoken { get; set; }

        /// <summary>
        /// UchiMeiSearchJouken一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakeMeisaiSearchJoken> UchiMeiSearchJoukenList { get; set; }

        /// <summary>
        /// UchiMeiSearchTable
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiSearchTable UchiMeiSearchTable { get; set; }

        /// <summary>
        /// UchiMei単価Joken
        /// </summary>
        [DataMember]
        public UdtUchiwakeMeisaiTankaJoken UchiMeiTankaJoken { get; set; }

        /// <summary>
        /// wsキー
        /// </summary>
        [DataMember]
        public string wsKey { get; set; }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public WsMeisaiIkatsuSearchKey Clone()
        {
            return (WsMeisaiIkatsuSearchKey)this.MemberwiseClone();
        }
    }
}
