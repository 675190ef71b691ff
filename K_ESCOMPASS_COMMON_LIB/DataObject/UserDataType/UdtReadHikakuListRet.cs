using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadHikaku一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadHikakuListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// 細目名称
        /// </summary>
        [DataMember]
        public object SAIMOKU_NM { get; set; }

        /// <summary>
        /// SUMKG0
        /// </summary>
        [DataMember]
        public decimal? SUM_KG_0 { get; set; }

        /// <summary>
        /// SUMKG1
        /// </summary>
        [DataMember]
        public decimal? SUM_KG_1 { get; set; }

        /// <summary>
        /// SUMKG2
        /// </summary>
        [DataMember]
        public decimal? SUM_KG_2 { get; set; }

        /// <summary>
        /// SUMKG3
        /// </summary>
        [DataMember]
        public decimal? SUM_KG_3 { get; set; }

        /// <summary>
        /// SUMKG4
        /// </summary>
        [DataMember]
        public decimal? SUM_KG_4 { get; set; }

        /// <summary>
        /// SUMKG5
        /// </summary>
        [DataMember]
        public decimal? SUM_KG_5 { get; set; }
    }
}
