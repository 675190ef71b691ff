using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstSeko
    /// </summary>
    [DataContract]
    public partial class UdtMstSeko : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public object DISP_NO { get; set; }

        /// <summary>
        /// PRINTSEKO名称
        /// </summary>
        [DataMember]
        public object PRINT_SEKO_NM { get; set; }

        /// <summary>
        /// SEKOコード
        /// </summary>
        [DataMember]
        public object SEKO_CD { get; set; }

        /// <summary>
        /// SEKO名称
        /// </summary>
        [DataMember]
        public object SEKO_NM { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
