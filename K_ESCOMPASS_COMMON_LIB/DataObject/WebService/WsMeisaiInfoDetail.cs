using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細の詳細入力（明細詳細と協力業者の明細詳細）
    /// </summary>
    [DataContract]
    public partial class WsMeisaiInfoDetail
    {
        /// <summary>
        /// 入力された明細詳細
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiDetail> MeisaiDetailListInput { get; set; } = new List<UdtIOMeisaiDetail>();

        /// <summary>
        /// 入力された協力業者の明細詳細
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiDetailKyouryoku> MeisaiDetailKyouryokuListInput { get; set; } = new List<UdtIOMeisaiDetailKyouryoku>();
    }
}
