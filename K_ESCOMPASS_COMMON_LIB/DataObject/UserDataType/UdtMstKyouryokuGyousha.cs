using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKyouryokuGyousha
    /// </summary>
    [DataContract]
    public partial class UdtMstKyouryokuGyousha : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// KYOURYOKUGYOUSHA名称
        /// </summary>
        [DataMember]
        public string KYOURYOKU_GYOUSHA_NM { get { return this._kyouryoku_gyousha_nm; } set { if (value != this._kyouryoku_gyousha_nm) { this._kyouryoku_gyousha_nm = value; this.OnPropertyChanged(nameof(KYOURYOKU_GYOUSHA_NM)); } } } private string _kyouryoku_gyousha_nm;

        /// <summary>
        /// KYOURYOKUGYOUSHANo
        /// </summary>
        [DataMember]
        public int? KYOURYOKU_GYOUSHA_NO { get { return this._kyouryoku_gyousha_no; } set { if (value != this._kyouryoku_gyousha_no) { this._kyouryoku_gyousha_no = value; this.OnPropertyChanged(nameof(KYOURYOKU_GYOUSHA_NO)); } } } private int? _kyouryoku_gyousha_no;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;
    }
}
