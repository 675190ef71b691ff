using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// キーLcaHaitaPrm
    /// </summary>
    [DataContract]
    public partial class UdtKeyLcaHaitaPrm : KUserDataTypeBase
    {
        /// <summary>
        /// Allフラグ
        /// </summary>
        [DataMember]
        public int AllFlg { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// Companyコード
        /// </summary>
        [DataMember]
        public string CompanyCD { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }
    }
}
