using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstLca部材
    /// </summary>
    [DataContract]
    public partial class UdtMstLcaBuzai : KUserDataTypeBase
    {
        /// <summary>
        /// ATSU
        /// </summary>
        [DataMember]
        public string ATSU { get; set; }

        /// <summary>
        /// ATSUフラグ
        /// </summary>
        [DataMember]
        public bool ATSU_FLG { get; set; }

        /// <summary>
        /// 部材コード
        /// </summary>
        [DataMember]
        public string BUZAI_CD { get; set; }

        /// <summary>
        /// 部材名称
        /// </summary>
        [DataMember]
        public string BUZAI_NM { get; set; }

        /// <summary>
        /// 単位名称SUISHO
        /// </summary>
        [DataMember]
        public string TANI_NM_SUISHO { get; set; }
    }
}
