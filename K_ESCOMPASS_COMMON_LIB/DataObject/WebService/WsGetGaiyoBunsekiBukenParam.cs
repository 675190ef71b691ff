using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// GetGaiyoBunseki物件Param (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsGetGaiyoBunsekiBukenParam
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get; set; }

        /// <summary>
        /// CALC区分
        /// </summary>
        [DataMember]
        public int CALC_KBN { get; set; }
    }
}
