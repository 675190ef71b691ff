using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 汎用BunshoRet
    /// </summary>
    [DataContract]
    public partial class UdtHanyoBunshoRet : KUserDataTypeBase
    {
        /// <summary>
        /// BUNSHODETAIL
        /// </summary>
        [DataMember]
        public string BUNSHO_DETAIL { get { return this._bunsho_detail; } set { if (value != this._bunsho_detail) { this._bunsho_detail = value; this.OnPropertyChanged(nameof(BUNSHO_DETAIL)); } } } private string _bunsho_detail;

        /// <summary>
        /// BUNSHOKETA
        /// </summary>
        [DataMember]
        public int? BUNSHO_KETA { get { return this._bunsho_keta; } set { if (value != this._bunsho_keta) { this._bunsho_keta = value; this.OnPropertyChanged(nameof(BUNSHO_KETA)); } } } private int? _bunsho_keta;

        /// <summary>
        /// BUNSHOPATTERN区分
        /// </summary>
        [DataMember]
        public int? BUNSHO_PATTERN_KBN { get { return this._bunsho_pattern_kbn; } set { if (value != this._bunsho_pattern_kbn) { this._bunsho_pattern_kbn = value; this.OnPropertyChanged(nameof(BUNSHO_PATTERN_KBN)); } } } private int? _bunsho_pattern_kbn;

        /// <summary>
        /// BUNSHO種別区分
        /// </summary>
        [DataMember]
        public int? BUNSHO_SHUBETSU_KBN { get { return this._bunsho_shubetsu_kbn; } set { if (value != this._bunsho_shubetsu_kbn) { this._bunsho_shubetsu_kbn = value; this.OnPropertyChanged(nameof(BUNSHO_SHUBETSU_KBN)); } } } private int? _bunsho_shubetsu_kbn;

        /// <summary>
        /// LINENo
        /// </summary>
        [DataMember]
        public int LINE_NO { get { return this._line_no; } set { if (value != this._line_no) { this._line_no = value; this.OnPropertyChanged(nameof(LINE_NO)); } } } private int _line_no;
    }
}
