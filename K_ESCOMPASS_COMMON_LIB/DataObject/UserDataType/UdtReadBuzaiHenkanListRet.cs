using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read部材Henkan一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadBuzaiHenkanListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTO名称
        /// </summary>
        [DataMember]
        public string MOTO_NM { get; set; }

        /// <summary>
        /// SAKI名称コード
        /// </summary>
        [DataMember]
        public string SAKI_MEISHO_CD { get; set; }

        /// <summary>
        /// SAKIMOTO名称
        /// </summary>
        [DataMember]
        public string SAKI_MOTO_NM { get; set; }

        /// <summary>
        /// SAKITEI名称
        /// </summary>
        [DataMember]
        public string SAKI_TEI_NM { get; set; }

        /// <summary>
        /// TEI名称
        /// </summary>
        [DataMember]
        public string TEI_NM { get; set; }
    }
}
