using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst名称分類
    /// </summary>
    [DataContract]
    public partial class UdtMstMeishoBunrui : KUserDataTypeBase
    {
        /// <summary>
        /// 名称分類コード
        /// </summary>
        [DataMember]
        public string MEISHO_BUNRUI_CD { get; set; }

        /// <summary>
        /// 名称分類名称
        /// </summary>
        [DataMember]
        public string MEISHO_BUNRUI_NM { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
