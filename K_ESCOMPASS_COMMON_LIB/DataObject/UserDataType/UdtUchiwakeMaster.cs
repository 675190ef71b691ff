using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳Master
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMaster : KUserDataTypeBase
    {
        /// <summary>
        /// 工事No
        /// </summary>
        [DataMember]
        public int? KOJI_NO { get; set; }

        /// <summary>
        /// 摘要SHIYOKYOTSUKUBUN
        /// </summary>
        [DataMember]
        public int TEKIYO_SHIYO_KYOTSU_KUBUN { get; set; }

        /// <summary>
        /// URIKESAKIコード
        /// </summary>
        [DataMember]
        public string URIKESAKI_CD { get; set; }
    }
}
