using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOColumnPatternDetail
    /// </summary>
    [DataContract]
    public partial class UdtIOColumnPatternDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 列No
        /// </summary>
        [DataMember]
        public int? COL_NO { get; set; }

        /// <summary>
        /// COLUMNDPNOTOP
        /// </summary>
        [DataMember]
        public int? COLUMN_DPNO_TOP { get; set; }

        /// <summary>
        /// COLUMNPATTERNNo
        /// </summary>
        [DataMember]
        public long? COLUMN_PATTERN_NO { get; set; }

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
        /// 列3ID
        /// </summary>
        [DataMember]
        public int? COL_3_ID { get; set; }

        /// <summary>
        /// 列HEADER名称
        /// </summary>
        [DataMember]
        public string COL_HEADER_NM { get; set; }

        /// <summary>
        /// 列HIDDENフラグ
        /// </summary>
        [DataMember]
        public bool? COL_HIDDEN_FLG { get; set; }

        /// <summary>
        /// 列ID
        /// </summary>
        [DataMember]
        public int COL_ID { get; set; }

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
        /// CURSOR順No
        /// </summary>
        [DataMember]
        public int? CURSOR_JUN_NO { get; set; }

        /// <summary>
        /// Cellタイプ
        /// </summary>
        [DataMember]
        public int? CellType { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get; set; }

        /// <summary>
        /// GAMENID
        /// </summary>
        [DataMember]
        public string GAMEN_ID { get; set; }

        /// <summary>
        /// GAMENモード区分
        /// </summary>
        [DataMember]
        public int? GAMEN_MODE_KBN { get; set; }

        /// <summary>
        /// ISSELECTED
        /// </summary>
        [DataMember]
        public bool IS_SELECTED { get; set; }

        /// <summary>
        /// KEISANPATTERNNo
        /// </summary>
        [DataMember]
        public int? KEISAN_PATTERN_NO { get; set; }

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
