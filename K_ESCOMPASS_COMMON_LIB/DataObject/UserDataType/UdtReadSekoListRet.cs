using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadSeko一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadSekoListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 管理KoumokuIchi
        /// </summary>
        [DataMember]
        public string KanriKoumokuIchi { get; set; }

        /// <summary>
        /// 管理KoumokuNi
        /// </summary>
        [DataMember]
        public string KanriKoumokuNi { get; set; }

        /// <summary>
        /// Nisugataコード
        /// </summary>
        [DataMember]
        public string NisugataCode { get; set; }

        /// <summary>
        /// SEKOコード
        /// </summary>
        [DataMember]
        public string SEKO_CD { get; set; }

        /// <summary>
        /// SEKO名称
        /// </summary>
        [DataMember]
        public string SEKO_NM { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }
    }
}
