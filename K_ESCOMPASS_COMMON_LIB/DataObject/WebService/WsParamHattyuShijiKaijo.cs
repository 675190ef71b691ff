using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// ParamHattyuShijiKaijo (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsParamHattyuShijiKaijo
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// HATTYUSHIJI区分
        /// </summary>
        [DataMember]
        public int HATTYUSHIJI_KBN { get; set; }
    }
}
