using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst一式Shuyaku
    /// </summary>
    [DataContract]
    public partial class UdtMstIshikiShuyaku : KUserDataTypeBase
    {
        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// SHUYAKU名称コード
        /// </summary>
        [DataMember]
        public string SHUYAKU_MEISHO_CD { get; set; }

        /// <summary>
        /// SHUYAKU摘要コード
        /// </summary>
        [DataMember]
        public string SHUYAKU_TEKIYO_CD { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
