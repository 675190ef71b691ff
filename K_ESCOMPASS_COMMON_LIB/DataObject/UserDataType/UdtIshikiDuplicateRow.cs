using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 一式Duplicate行
    /// </summary>
    [DataContract]
    public partial class UdtIshikiDuplicateRow : KUserDataTypeBase
    {
        /// <summary>
        /// CODECHECK区分
        /// </summary>
        [DataMember]
        public int CODECHECK_KBN { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public object MEISAI_NO { get; set; }

        /// <summary>
        /// 名称名称
        /// </summary>
        [DataMember]
        public object MEISHO_NM { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        [DataMember]
        public object OYA_MEISAI_NO { get; set; }

        /// <summary>
        /// SUM
        /// </summary>
        [DataMember]
        public object SUM { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public object TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public object TEI_KAKERITSU_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public object YOTO_NM { get; set; }
    }
}
