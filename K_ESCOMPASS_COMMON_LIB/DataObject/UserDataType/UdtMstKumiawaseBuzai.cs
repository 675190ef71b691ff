using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKumiawaseBuzai（組合せ部材マスタメンテナンスの行）
    /// </summary>
    [DataContract]
    public partial class UdtMstKumiawaseBuzai : KUserDataTypeBase
    {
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
        /// 組合せ名称コード
        /// </summary>
        [DataMember]
        public string KUMIAWASE_MEISHO_CD { get; set; }

        /// <summary>
        /// 組合せ摘要コード
        /// </summary>
        [DataMember]
        public string KUMIAWASE_TEKIYO_CD { get; set; }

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
