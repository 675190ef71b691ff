using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read鑑金額MitumoriKai
    /// </summary>
    [DataContract]
    public class UdtReadKagamiKingakuMitumoriKai : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// MIBUNRUINo
        /// </summary>
        [DataMember]
        public int MIBUNRUI_NO { get; set; }

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public int? MITSUMORI_NO { get; set; }

        /// <summary>
        /// Mototei区分Range
        /// </summary>
        [DataMember]
        public List<int?> MototeiKbnRange { get; set; }
    }
}
