using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOColumnPatternHeader
    /// </summary>
    [DataContract]
    public partial class UdtIOColumnPatternHeader : KUserDataTypeBase
    {
        /// <summary>
        /// 列1ID
        /// </summary>
        [DataMember]
        public string COL_1_ID { get; set; }

        /// <summary>
        /// 列2ID
        /// </summary>
        [DataMember]
        public string COL_2_ID { get; set; }

        /// <summary>
        /// 列HEADER名称
        /// </summary>
        [DataMember]
        public string COL_HEADER_NM { get; set; }

        /// <summary>
        /// 列PTNNo
        /// </summary>
        [DataMember]
        public int COL_PTN_NO { get; set; }

        /// <summary>
        /// 列タイプ
        /// </summary>
        [DataMember]
        public string COL_TYPE { get; set; }

        /// <summary>
        /// GAMENモード区分
        /// </summary>
        [DataMember]
        public int GAMEN_MODE_KBN { get; set; }

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
