using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Read汎用名称Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsReadHanyoNamePrm
    {
        /// <summary>
        /// 汎用区分
        /// </summary>
        [DataMember]
        public string HANYO_KBN { get; set; }

        /// <summary>
        /// LANGUAGE区分
        /// </summary>
        [DataMember]
        public int LANGUAGE_KBN { get; set; }
    }
}
