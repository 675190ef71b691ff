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
        public string COLUMN_PATTERN_NM { get { return this._column_pattern_nm; } set { if (value != this._column_pattern_nm) { this._column_pattern_nm = value; this.OnPropertyChanged(nameof(COLUMN_PATTERN_NM)); } } } private string _column_pattern_nm;

        /// <summary>
        /// COLUMNPATTERNNo
        /// </summary>
        [DataMember]
        public long COLUMN_PATTERN_NO { get { return this._column_pattern_no; } set { if (value != this._column_pattern_no) { this._column_pattern_no = value; this.OnPropertyChanged(nameof(COLUMN_PATTERN_NO)); } } } private long _column_pattern_no;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int _disp_no;

        /// <summary>
        /// GAMENID
        /// </summary>
        [DataMember]
        public string GAMEN_ID { get { return this._gamen_id; } set { if (value != this._gamen_id) { this._gamen_id = value; this.OnPropertyChanged(nameof(GAMEN_ID)); } } } private string _gamen_id;

        /// <summary>
        /// GAMENモード区分
        /// </summary>
        [DataMember]
        public int? GAMEN_MODE_KBN { get { return this._gamen_mode_kbn; } set { if (value != this._gamen_mode_kbn) { this._gamen_mode_kbn = value; this.OnPropertyChanged(nameof(GAMEN_MODE_KBN)); } } } private int? _gamen_mode_kbn;

        /// <summary>
        /// LOGINID
        /// </summary>
        [DataMember]
        public string LOGIN_ID { get { return this._login_id; } set { if (value != this._login_id) { this._login_id = value; this.OnPropertyChanged(nameof(LOGIN_ID)); } } } private string _login_id;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// columnID
        /// </summary>
        [DataMember]
        public string columnID { get { return this._columnID; } set { if (value != this._columnID) { this._columnID = value; this.OnPropertyChanged(nameof(columnID)); } } } private string _columnID;

        /// <summary>
        /// columnTitle
        /// </summary>
        [DataMember]
        public string columnTitle { get { return this._columnTitle; } set { if (value != this._columnTitle) { this._columnTitle = value; this.OnPropertyChanged(nameof(columnTitle)); } } } private string _columnTitle;

        /// <summary>
        /// field名称
        /// </summary>
        [DataMember]
        public string fieldName { get { return this._fieldName; } set { if (value != this._fieldName) { this._fieldName = value; this.OnPropertyChanged(nameof(fieldName)); } } } private string _fieldName;

        /// <summary>
        /// headerText
        /// </summary>
        [DataMember]
        public string headerText { get { return this._headerText; } set { if (value != this._headerText) { this._headerText = value; this.OnPropertyChanged(nameof(headerText)); } } } private string _headerText;

        /// <summary>
        /// msFieldAttr一覧
        /// </summary>
        [DataMember]
        public string msFieldAttrList { get { return this._msFieldAttrList; } set { if (value != this._msFieldAttrList) { this._msFieldAttrList = value; this.OnPropertyChanged(nameof(msFieldAttrList)); } } } private string _msFieldAttrList;

        /// <summary>
        /// msYosunData一覧
        /// </summary>
        [DataMember]
        public string msYosunDataList { get { return this._msYosunDataList; } set { if (value != this._msYosunDataList) { this._msYosunDataList = value; this.OnPropertyChanged(nameof(msYosunDataList)); } } } private string _msYosunDataList;

        /// <summary>
        /// sortChk
        /// </summary>
        [DataMember]
        public int? sortChk { get { return this._sortChk; } set { if (value != this._sortChk) { this._sortChk = value; this.OnPropertyChanged(nameof(sortChk)); } } } private int? _sortChk;

        /// <summary>
        /// sortCnt
        /// </summary>
        [DataMember]
        public int? sortCnt { get { return this._sortCnt; } set { if (value != this._sortCnt) { this._sortCnt = value; this.OnPropertyChanged(nameof(sortCnt)); } } } private int? _sortCnt;

        /// <summary>
        /// visibleChk
        /// </summary>
        [DataMember]
        public int? visibleChk { get { return this._visibleChk; } set { if (value != this._visibleChk) { this._visibleChk = value; this.OnPropertyChanged(nameof(visibleChk)); } } } private int? _visibleChk;
    }
}
