using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Haitaユーザー一覧Prm
    /// </summary>
    [DataContract]
    public partial class UdtHaitaUserListPrm : KUserDataTypeBase
    {
        /// <summary>
        /// ALLフラグ
        /// </summary>
        [DataMember]
        public int ALL_FLG { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// HAITAグループNo
        /// </summary>
        [DataMember]
        public int? HAITA_GROUP_NO { get; set; }

        /// <summary>
        /// HAITAモード
        /// </summary>
        [DataMember]
        public string HAITA_MODE { get; set; }

        /// <summary>
        /// HAITASERIALNo
        /// </summary>
        [DataMember]
        public int? HAITA_SERIAL_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 見積ステータス
        /// </summary>
        [DataMember]
        public int MITSUMORI_STATUS { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// TERMINAL名称
        /// </summary>
        [DataMember]
        public string TERMINAL_NAME { get; set; }

        /// <summary>
        /// UPDATEユーザーID
        /// </summary>
        [DataMember]
        public string UPDATE_USER_ID { get; set; }
    }
}
