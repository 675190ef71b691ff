using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// CharRecocReapplication (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsCharRecocReapplication
    {
        /// <summary>
        /// 物件Inf
        /// </summary>
        [DataMember]
        public UdtBukenInf BukenInf { get; set; }

        /// <summary>
        /// CommentBubunIchiColor
        /// </summary>
        [DataMember]
        public int CommentBubunIchiColor { get; set; }

        /// <summary>
        /// 明細GakushuKaishaNo
        /// </summary>
        [DataMember]
        public int? MeisaiGakushuKaishaNo { get; set; }

        /// <summary>
        /// 明細Parm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> MeisaiParm { get; set; }

        /// <summary>
        /// MojiNinshikiKaishaNo
        /// </summary>
        [DataMember]
        public int? MojiNinshikiKaishaNo { get; set; }

        /// <summary>
        /// UwagakiParm
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUwagakiSeteiPrm> UwagakiParm { get; set; }
    }
}
