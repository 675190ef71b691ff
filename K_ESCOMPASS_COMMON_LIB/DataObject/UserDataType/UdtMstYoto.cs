using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstYoto
    /// </summary>
    [DataContract]
    public partial class UdtMstYoto : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public object DISP_NO { get; set; }

        /// <summary>
        /// PRINTYOTO名称
        /// </summary>
        [DataMember]
        public object PRINT_YOTO_NM { get; set; }

        /// <summary>
        /// YOTOコード
        /// </summary>
        [DataMember]
        public object YOTO_CD { get; set; }

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public object YOTO_NM { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
