using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstUkeoisha
    /// </summary>
    [DataContract]
    public partial class UdtMstUkeoisha : KUserDataTypeBase
    {
        /// <summary>
        /// 業者Mei
        /// </summary>
        [DataMember]
        public object GyoshaMei { get; set; }

        /// <summary>
        /// UKEOISHA1
        /// </summary>
        [DataMember]
        public string UKEOISHA_1 { get; set; }

        /// <summary>
        /// UKEOISHA2
        /// </summary>
        [DataMember]
        public string UKEOISHA_2 { get; set; }

        /// <summary>
        /// UKEOISHA3
        /// </summary>
        [DataMember]
        public string UKEOISHA_3 { get; set; }

        /// <summary>
        /// UKEOISHA4
        /// </summary>
        [DataMember]
        public string UKEOISHA_4 { get; set; }

        /// <summary>
        /// UKEOISHA5
        /// </summary>
        [DataMember]
        public string UKEOISHA_5 { get; set; }

        /// <summary>
        /// UKEOISHA名称
        /// </summary>
        [DataMember]
        public string UKEOISHA_NM { get; set; }

        /// <summary>
        /// UKEOISHA番号
        /// </summary>
        [DataMember]
        public int? UKEOISHA_NO { get; set; }

        /// <summary>
        /// データ変更フラグ（I:登録 U:更新 D:削除）
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
