using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Mst予算 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMstYosan
    {
        /// <summary>
        /// 科目Henkan一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstYosanKamokuHenkan> KamokuHenkanList { get; set; }

        /// <summary>
        /// KoteiKaiso一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstYosanKoteiKaiso> KoteiKaisoList { get; set; }

        /// <summary>
        /// Shoriモード
        /// </summary>
        [DataMember]
        public int ShoriMode { get; set; }

        /// <summary>
        /// 予算Komoku一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstYosanKomoku> YosanKomokuList { get; set; }
    }
}
