using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst単位Henkan
    /// </summary>
    [DataContract]
    public partial class UdtMstTaniHenkan : KUserDataTypeBase
    {
        /// <summary>
        /// HENKANMAE単位名称
        /// </summary>
        [DataMember]
        public object HENKANMAE_TANI_NM { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public object TANI_CD { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
