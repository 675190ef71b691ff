using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 内訳労務Inf (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmUchiwakeRomuInf : KViewModelBase
    {
        private UdtIOUchiwakeRomuInf[] _uchiwakeRomuInf;
        private string _uPDATE_CD;
        private int? _uCHIWAKE_NO;
        private string _sHUMOKU_NM;
        private string _sHUMOKU_CD;
        private int? _rOMU_TN;
        private int _mOTO_TEI_KBN;
        private string _kOSU_SHUBETSU_NM;
        private string _kOSU_SHUBETSU_CD;
        private long? _kARI_UCHIWAKE_NO;
        private string _kAMOKU_NM;
        private string _kAMOKU_CD;
        private int? _bUKEN_NO;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO
        {
            get { return this._bUKEN_NO; }
            set { this._bUKEN_NO = value; this.OnPropertyChanged(nameof(BUKEN_NO)); }
        }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD
        {
            get { return this._kAMOKU_CD; }
            set { this._kAMOKU_CD = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); }
        }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM
        {
            get { return this._kAMOKU_NM; }
            set { this._kAMOKU_NM = value; this.OnPropertyChanged(nameof(KAMOKU_NM)); }
        }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO
        {
            get { return this._kARI_UCHIWAKE_NO; }
            set { this._kARI_UCHIWAKE_NO = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); }
        }

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD
        {
            get { return this._kOSU_SHUBETSU_CD; }
            set { this._kOSU_SHUBETSU_CD = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_CD)); }
        }

        /// <summary>
        /// KOSU種別名称
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_NM
        {
            get { return this._kOSU_SHUBETSU_NM; }
            set { this._kOSU_SHUBETSU_NM = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_NM)); }
        }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN
        {
            get { return this._mOTO_TEI_KBN; }
            set { this._mOTO_TEI_KBN = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); }
        }

        /// <summary>
        /// 労務TN
        /// </summary>
        [DataMember]
        public int? ROMU_TN
        {
            get { return this._rOMU_TN; }
            set { this._rOMU_TN = value; this.OnPropertyChanged(nameof(ROMU_TN)); }
        }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD
        {
            get { return this._sHUMOKU_CD; }
            set { this._sHUMOKU_CD = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); }
        }

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM
        {
            get { return this._sHUMOKU_NM; }
            set { this._sHUMOKU_NM = value; this.OnPropertyChanged(nameof(SHUMOKU_NM)); }
        }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NO
        {
            get { return this._uCHIWAKE_NO; }
            set { this._uCHIWAKE_NO = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); }
        }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD
        {
            get { return this._uPDATE_CD; }
            set { this._uPDATE_CD = value; this.OnPropertyChanged(nameof(UPDATE_CD)); }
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
