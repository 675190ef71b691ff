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
        public string COL_1_ID { get { return this._col_1_id; } set { if (value != this._col_1_id) { this._col_1_id = value; this.OnPropertyChanged(nameof(COL_1_ID)); } } } private string _col_1_id;

        /// <summary>
        /// 列2ID
        /// </summary>
        [DataMember]
        public string COL_2_ID { get { return this._col_2_id; } set { if (value != this._col_2_id) { this._col_2_id = value; this.OnPropertyChanged(nameof(COL_2_ID)); } } } private string _col_2_id;

        /// <summary>
        /// 列HEADER名称
        /// </summary>
        [DataMember]
        public string COL_HEADER_NM { get { return this._col_header_nm; } set { if (value != this._col_header_nm) { this._col_header_nm = value; this.OnPropertyChanged(nameof(COL_HEADER_NM)); } } } private string _col_header_nm;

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
        /// GAMENモード区分
        /// </summary>
        [DataMember]
        public int GAMEN_MODE_KBN { get { return this._gamen_mode_kbn; } set { if (value != this._gamen_mode_kbn) { this._gamen_mode_kbn = value; this.OnPropertyChanged(nameof(GAMEN_MODE_KBN)); } } } private int _gamen_mode_kbn;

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
