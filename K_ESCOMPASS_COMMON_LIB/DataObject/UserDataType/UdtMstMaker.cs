using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mstメーカー（メーカーマスタメンテナンス画面の行）
    /// </summary>
    [DataContract]
    public partial class UdtMstMaker : KUserDataTypeBase
    {
        /// <summary>
        /// メーカーコード
        /// </summary>
        [DataMember]
        public string MAKER_CD { get; set; }

        /// <summary>
        /// メーカー名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
