using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst明細Gakushu
    /// </summary>
    [DataContract]
    public partial class UdtMstMeisaiGakushu : KUserDataTypeBase
    {
        /// <summary>
        /// 明細GAKUSHUNo
        /// </summary>
        [DataMember]
        public int MEISAI_GAKUSHU_NO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// TORIKOMIJI明細名称
        /// </summary>
        [DataMember]
        public string TORIKOMIJI_MEISAI_NM { get; set; }

        /// <summary>
        /// TORIKOMIJI単位名称
        /// </summary>
        [DataMember]
        public string TORIKOMIJI_TANI_NM { get; set; }

        /// <summary>
        /// 登録KAISHANo
        /// </summary>
        [DataMember]
        public int? TOROKU_KAISHA_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
