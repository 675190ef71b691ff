/*
 * Holds one UchiwakeRomu row as flat properties with upper-case, underscore-separated names, plus
 * an UchiwakeRomuInf array of UdtIOUchiwakeRomuInf rows. Each property stores its field and then
 * raises a notification under its own name. Nothing here copies values between the flat properties
 * and the array, so the two are kept in step only by whatever code fills them.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 内訳労務Inf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUchiwakeRomuInf : KViewModelBase
    {
        /// <summary>
        /// The key numbers are nullable and differ in width: BUKEN_NO is int? while
        /// KARI_UCHIWAKE_NO and UCHIWAKE_NO are long?. Moving a long value into an int field
        /// therefore needs an explicit cast and can overflow above int.MaxValue.
        /// </summary>
        private int? _buken_no;
        /// <summary>
        /// Code and name pairs (KAMOKU, KOSU_SHUBETSU, SHUMOKU) are separate strings, and setting a
        /// code does not fill its name.
        /// </summary>
        private string _kamoku_cd;
        private string _kamoku_nm;
        private long? _kari_uchiwake_no;
        private string _kosu_shubetsu_cd;
        private string _kosu_shubetsu_nm;
        /// <summary>
        /// MOTO_TEI_KBN is the only non-nullable number, so it reads 0 rather than null before it
        /// is set, and an unset value cannot be told apart from an explicit 0.
        /// </summary>
        private int _moto_tei_kbn;
        /// <summary>
        /// ROMU_TN is int?, so it holds whole numbers only, and a fractional value has to be
        /// converted before it is assigned.
        /// </summary>
        private int? _romu_tn;
        private string _shumoku_cd;
        private string _shumoku_nm;
        private long? _uchiwake_no;
        private string _update_cd;
        /// <summary>
        /// The array field starts null. Arrays cannot grow, so adding entries means assigning a new
        /// array, and that assignment raises the UchiwakeRomuInf notification.
        /// </summary>
        private UdtIOUchiwakeRomuInf[] _uchiwakeRomuInf;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO
        {
            get { return this._buken_no; }
            set { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); }
        }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD
        {
            get { return this._kamoku_cd; }
            set { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); }
        }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM
        {
            get { return this._kamoku_nm; }
            set { this._kamoku_nm = value; this.OnPropertyChanged(nameof(KAMOKU_NM)); }
        }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO
        {
            get { return this._kari_uchiwake_no; }
            set { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); }
        }

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD
        {
            get { return this._kosu_shubetsu_cd; }
            set { this._kosu_shubetsu_cd = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_CD)); }
        }

        /// <summary>
        /// KOSU種別名称
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_NM
        {
            get { return this._kosu_shubetsu_nm; }
            set { this._kosu_shubetsu_nm = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_NM)); }
        }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN
        {
            get { return this._moto_tei_kbn; }
            set { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); }
        }

        /// <summary>
        /// 労務TN
        /// </summary>
        [DataMember]
        public int? ROMU_TN
        {
            get { return this._romu_tn; }
            set { this._romu_tn = value; this.OnPropertyChanged(nameof(ROMU_TN)); }
        }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD
        {
            get { return this._shumoku_cd; }
            set { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); }
        }

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM
        {
            get { return this._shumoku_nm; }
            set { this._shumoku_nm = value; this.OnPropertyChanged(nameof(SHUMOKU_NM)); }
        }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO
        {
            get { return this._uchiwake_no; }
            set { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); }
        }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD
        {
            get { return this._update_cd; }
            set { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); }
        }

        /// <summary>
        /// 内訳労務Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeRomuInf[] UchiwakeRomuInf
        {
            get { return this._uchiwakeRomuInf; }
            set { this._uchiwakeRomuInf = value; this.OnPropertyChanged(nameof(UchiwakeRomuInf)); }
        }
    }
}
