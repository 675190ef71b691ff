using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstGentani
    /// </summary>
    [DataContract]
    public partial class UdtMstGentani : KUserDataTypeBase
    {
        /// <summary>
        /// 科目区分
        /// </summary>
        [DataMember]
        public int KAMOKU_KBN { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public object KOMOKU_NM { get; set; }

        /// <summary>
        /// KOMOKUNo
        /// </summary>
        [DataMember]
        public int? KOMOKU_NO { get; set; }

        /// <summary>
        /// SAIYO単位名称
        /// </summary>
        [DataMember]
        public object SAIYO_TANI_NM { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
