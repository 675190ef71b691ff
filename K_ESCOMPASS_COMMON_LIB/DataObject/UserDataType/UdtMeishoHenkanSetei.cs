using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 名称Henkan設定
    /// </summary>
    [DataContract]
    public partial class UdtMeishoHenkanSetei : KUserDataTypeBase
    {
        /// <summary>
        /// HENKAN規格
        /// </summary>
        [DataMember]
        public string HENKAN_KIKAKU { get; set; }

        /// <summary>
        /// HENKAN名称
        /// </summary>
        [DataMember]
        public string HENKAN_MEISHO { get; set; }

        /// <summary>
        /// INDEX規格
        /// </summary>
        [DataMember]
        public int INDEX_KIKAKU { get; set; }

        /// <summary>
        /// INDEX名称
        /// </summary>
        [DataMember]
        public int INDEX_MEISHO { get; set; }

        /// <summary>
        /// 規格
        /// </summary>
        [DataMember]
        public string KIKAKU { get; set; }

        /// <summary>
        /// LINEOPERATION規格
        /// </summary>
        [DataMember]
        public string LINE_OPERATION_KIKAKU { get; set; }

        /// <summary>
        /// LINEOPERATION名称
        /// </summary>
        [DataMember]
        public string LINE_OPERATION_MEISHO { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string MEISHO { get; set; }
    }
}
