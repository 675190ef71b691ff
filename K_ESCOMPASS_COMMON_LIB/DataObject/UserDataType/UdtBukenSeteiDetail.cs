using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件設定Detail
    /// </summary>
    [DataContract]
    public partial class UdtBukenSeteiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 表示単価KAKUNIN名称
        /// </summary>
        [DataMember]
        public string HYOJI_TANKA_KAKUNIN_MEISHO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }
    }
}
