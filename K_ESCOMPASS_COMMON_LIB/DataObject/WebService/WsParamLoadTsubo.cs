using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ParamLoadTsubo (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsParamLoadTsubo
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BukenNo { get; set; }

        /// <summary>
        /// Db
        /// </summary>
        [DataMember]
        public string Db { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCode { get; set; }

        /// <summary>
        /// taxタイプ
        /// </summary>
        [DataMember]
        public int taxType { get; set; }

        /// <summary>
        /// zeuikoShuturyokuフラグ
        /// </summary>
        [DataMember]
        public bool zeuikoShuturyokuFlg { get; set; }
    }
}
