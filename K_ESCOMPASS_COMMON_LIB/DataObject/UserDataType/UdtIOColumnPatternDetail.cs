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
        public int? COL_NO { get { return this._col_no; } set { if (value != this._col_no) { this._col_no = value; this.OnPropertyChanged(nameof(COL_NO)); } } } private int? _col_no;

        /// <summary>
        /// COLUMNDPNOTOP
        /// </summary>
        [DataMember]
        public int? COLUMN_DPNO_TOP { get { return this._column_dpno_top; } set { if (value != this._column_dpno_top) { this._column_dpno_top = value; this.OnPropertyChanged(nameof(COLUMN_DPNO_TOP)); } } } private int? _column_dpno_top;

        /// <summary>
        /// COLUMNPATTERNNo
        /// </summary>
        [DataMember]
        public long? COLUMN_PATTERN_NO { get { return this._column_pattern_no; } set { if (value != this._column_pattern_no) { this._column_pattern_no = value; this.OnPropertyChanged(nameof(COLUMN_PATTERN_NO)); } } } private long? _column_pattern_no;

        /// <summary>
        /// 列1ID
        /// </summary>
        [DataMember]
        public string COL_1_ID { get { return this._col_1_id; } set { if (value != this._col_1_id) { this._col_1_id = value; this.OnPropertyChanged(nameof(COL_1_ID)); } } } private string _col_1_id;

        /// <summary>
        /// 列2ID
        /// </summary>
        [DataMember]
        public string COL_2_ID { get { return this._col_2_id; } set { if (value != this._col_2_id) { this._col_2_id = value; this.OnPropertyChanged(nameof(COL_2_ID)); } } } private string _col_2_id;

        /// <summary>
        /// 列3ID
        /// </summary>
        [DataMember]
        public int? COL_3_ID { get { return this._col_3_id; } set { if (value != this._col_3_id) { this._col_3_id = value; this.OnPropertyChanged(nameof(COL_3_ID)); } } } private int? _col_3_id;

        /// <summary>
        /// 列HEADER名称
        /// </summary>
        [DataMember]
        public string COL_HEADER_NM { get { return this._col_header_nm; } set { if (value != this._col_header_nm) { this._col_header_nm = value; this.OnPropertyChanged(nameof(COL_HEADER_NM)); } } } private string _col_header_nm;

        /// <summary>
        /// 列HIDDENフラグ
        /// </summary>
        [DataMember]
        public bool? COL_HIDDEN_FLG { get { return this._col_hidden_flg; } set { if (value != this._col_hidden_flg) { this._col_hidden_flg = value; this.OnPropertyChanged(nameof(COL_HIDDEN_FLG)); } } } private bool? _col_hidden_flg;

        /// <summary>
        /// 列ID
        /// </summary>
        [DataMember]
        public int COL_ID { get { return this._col_id; } set { if (value != this._col_id) { this._col_id = value; this.OnPropertyChanged(nameof(COL_ID)); } } } private int _col_id;

        /// <summary>
        /// 列PTNNo
        /// </summary>
        [DataMember]
        public int COL_PTN_NO { get { return this._col_ptn_no; } set { if (value != this._col_ptn_no) { this._col_ptn_no = value; this.OnPropertyChanged(nameof(COL_PTN_NO)); } } } private int _col_ptn_no;

        /// <summary>
        /// 列タイプ
        /// </summary>
        [DataMember]
        public string COL_TYPE { get { return this._col_type; } set { if (value != this._col_type) { this._col_type = value; this.OnPropertyChanged(nameof(COL_TYPE)); } } } private string _col_type;

        /// <summary>
        /// CURSOR順No
        /// </summary>
        [DataMember]
        public int? CURSOR_JUN_NO { get { return this._cursor_jun_no; } set { if (value != this._cursor_jun_no) { this._cursor_jun_no = value; this.OnPropertyChanged(nameof(CURSOR_JUN_NO)); } } } private int? _cursor_jun_no;

        /// <summary>
        /// Cellタイプ
        /// </summary>
        [DataMember]
        public int? CellType { get { return this._cellType; } set { if (value != this._cellType) { this._cellType = value; this.OnPropertyChanged(nameof(CellType)); } } } private int? _cellType;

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
        /// ISSELECTED
        /// </summary>
        [DataMember]
        public bool IS_SELECTED { get { return this._is_selected; } set { if (value != this._is_selected) { this._is_selected = value; this.OnPropertyChanged(nameof(IS_SELECTED)); } } } private bool _is_selected;

        /// <summary>
        /// KEISANPATTERNNo
        /// </summary>
        [DataMember]
        public int? KEISAN_PATTERN_NO { get { return this._keisan_pattern_no; } set { if (value != this._keisan_pattern_no) { this._keisan_pattern_no = value; this.OnPropertyChanged(nameof(KEISAN_PATTERN_NO)); } } } private int? _keisan_pattern_no;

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
    }
}
