using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst支店
    /// </summary>
    [DataContract]
    public partial class UdtMstShiten : KUserDataTypeBase
    {
        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public object SHITEN_CD { get; set; }

        /// <summary>
        /// 支店名称
        /// </summary>
        [DataMember]
        public string SHITEN_NM { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
