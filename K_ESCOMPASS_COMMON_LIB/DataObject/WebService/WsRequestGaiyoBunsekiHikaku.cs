using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// RequestGaiyoBunsekiHikaku (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsRequestGaiyoBunsekiHikaku
    {
        /// <summary>
        /// ColumnPatternPrm
        /// </summary>
        [DataMember]
        public WsDispColPatternPrm ColumnPatternPrm { get; set; }

        /// <summary>
        /// 汎用名称区分一覧
        /// </summary>
        [DataMember]
        public UdtHanyoNamePrm[] HanyoNameKbnList { get; set; }
    }
}
