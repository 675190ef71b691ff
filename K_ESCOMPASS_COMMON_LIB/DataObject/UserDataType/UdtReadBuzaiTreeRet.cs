using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read部材TreeRet
    /// </summary>
    [DataContract]
    public partial class UdtReadBuzaiTreeRet : KUserDataTypeBase
    {
        /// <summary>
        /// 部材KAISO名称
        /// </summary>
        [DataMember]
        public string BUZAI_KAISO_NM { get; set; }

        /// <summary>
        /// 部材KAISONo
        /// </summary>
        [DataMember]
        public int? BUZAI_KAISO_NO { get; set; }

        /// <summary>
        /// 部材名称
        /// </summary>
        [DataMember]
        public string BUZAI_MEISHO { get; set; }

        /// <summary>
        /// 部材親KAISONo
        /// </summary>
        [DataMember]
        public int? BUZAI_OYA_KAISO_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }
    }
}
