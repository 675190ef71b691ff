using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 表紙CreatePrm
    /// </summary>
    [DataContract]
    public partial class UdtHyoshiCreatePrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表紙名称
        /// </summary>
        [DataMember]
        public string HYOSHI_NM { get; set; }

        /// <summary>
        /// KAISOFLG1
        /// </summary>
        [DataMember]
        public bool KAISO_FLG1 { get; set; }

        /// <summary>
        /// KAISOFLG2
        /// </summary>
        [DataMember]
        public bool KAISO_FLG2 { get; set; }

        /// <summary>
        /// 親内訳名称
        /// </summary>
        [DataMember]
        public string OYA_UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get; set; }
    }
}
