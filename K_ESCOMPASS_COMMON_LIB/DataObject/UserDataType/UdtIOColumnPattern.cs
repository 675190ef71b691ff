using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOColumnPattern
    /// </summary>
    [DataContract]
    public partial class UdtIOColumnPattern : KUserDataTypeBase
    {
        /// <summary>
        /// COLUMNPATTERN名称
        /// </summary>
        [DataMember]
        public string COLUMN_PATTERN_NM { get; set; }

        /// <summary>
        /// COLUMNPATTERNNo
        /// </summary>
        [DataMember]
        public long COLUMN_PATTERN_NO { get; set; }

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
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// columnID
        /// </summary>
        [DataMember]
        public string columnID { get; set; }

        /// <summary>
        /// columnTitle
        /// </summary>
        [DataMember]
        public string columnTitle { get; set; }

        /// <summary>
        /// field名称
        /// </summary>
        [DataMember]
        public string fieldName { get; set; }

        /// <summary>
        /// headerText
        /// </summary>
        [DataMember]
        public string headerText { get; set; }

        /// <summary>
        /// msFieldAttr一覧
        /// </summary>
        [DataMember]
        public string msFieldAttrList { get; set; }

        /// <summary>
        /// msYosunData一覧
        /// </summary>
        [DataMember]
        public string msYosunDataList { get; set; }

        /// <summary>
        /// sortChk
        /// </summary>
        [DataMember]
        public int? sortChk { get; set; }

        /// <summary>
        /// sortCnt
        /// </summary>
        [DataMember]
        public int? sortCnt { get; set; }

        /// <summary>
        /// visibleChk
        /// </summary>
        [DataMember]
        public int? visibleChk { get; set; }
    }
}
