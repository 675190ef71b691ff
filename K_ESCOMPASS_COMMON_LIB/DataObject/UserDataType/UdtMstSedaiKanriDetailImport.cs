using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst世代管理DetailImport
    /// </summary>
    [DataContract]
    public partial class UdtMstSedaiKanriDetailImport : KUserDataTypeBase
    {
        /// <summary>
        /// MASTER区分
        /// </summary>
        [DataMember]
        public int MASTER_KBN { get; set; }

        /// <summary>
        /// 世代管理No
        /// </summary>
        [DataMember]
        public int? SEDAI_KANRI_NO { get; set; }

        /// <summary>
        /// 世代名称
        /// </summary>
        [DataMember]
        public string SEDAI_NM { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
