using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 科目HaitaSikibetsu
    /// </summary>
    [DataContract]
    public partial class UdtKamokuHaitaSikibetsu : KUserDataTypeBase
    {
        /// <summary>
        /// 分類コード
        /// </summary>
        [DataMember]
        public string BUNRUI_CD { get; set; }

        /// <summary>
        /// CLIENTコード
        /// </summary>
        [DataMember]
        public string CLIENT_CD { get; set; }

        /// <summary>
        /// EXTENDFUNCTIONコード
        /// </summary>
        [DataMember]
        public string EXTEND_FUNCTION_CD { get; set; }

        /// <summary>
        /// 工事ID
        /// </summary>
        [DataMember]
        public string KOJI_ID { get; set; }

        /// <summary>
        /// KYOTENID
        /// </summary>
        [DataMember]
        public string KYOTEN_ID { get; set; }
    }
}
