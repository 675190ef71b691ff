using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadKamokubetsu明細Detail一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadKamokubetsuMeisaiDetailListRet : KUserDataTypeBase
    {
        /// <summary>
        /// BAISU
        /// </summary>
        [DataMember]
        public decimal? BAISU { get { return this._baisu; } set { if (value != this._baisu) { this._baisu = value; this.OnPropertyChanged(nameof(BAISU)); } } } private decimal? _baisu;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get { return this._meisai_no; } set { if (value != this._meisai_no) { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); } } } private long? _meisai_no;

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get { return this._meisai_su; } set { if (value != this._meisai_su) { this._meisai_su = value; this.OnPropertyChanged(nameof(MEISAI_SU)); } } } private decimal? _meisai_su;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get { return this._tani_nm; } set { if (value != this._tani_nm) { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); } } } private string _tani_nm;

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get { return this._uchiwake_nm; } set { if (value != this._uchiwake_nm) { this._uchiwake_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM)); } } } private string _uchiwake_nm;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;
    }
}
