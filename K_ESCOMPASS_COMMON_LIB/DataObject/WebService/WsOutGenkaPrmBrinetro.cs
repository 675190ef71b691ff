using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Out原価PrmBrinetro (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsOutGenkaPrmBrinetro
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// MOTOEDABAN
        /// </summary>
        [DataMember]
        public string MOTO_EDABAN { get; set; }
    }
}
