using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst意匠集約_B（物件の意匠集約マスタの行）
    /// </summary>
    [DataContract]
    public partial class UdtMstIshikiShuyakuB : KUserDataTypeBase
    {
        /// <summary>
        /// 物件番号
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get; set; }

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
        /// 集約名称コード
        /// </summary>
        [DataMember]
        public string SHUYAKU_MEISHO_CD { get; set; }

        /// <summary>
        /// 集約摘要コード
        /// </summary>
        [DataMember]
        public string SHUYAKU_TEKIYO_CD { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
