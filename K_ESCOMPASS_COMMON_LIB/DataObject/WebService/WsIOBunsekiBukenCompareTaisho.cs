using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// IOBunseki物件CompareTaisho (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsIOBunsekiBukenCompareTaisho
    {
        /// <summary>
        /// Bunseki物件CompareTaishoInf
        /// </summary>
        [DataMember]
        public UdtIOBunsekiSubject BunsekiBukenCompareTaishoInf { get; set; }
    }
}
