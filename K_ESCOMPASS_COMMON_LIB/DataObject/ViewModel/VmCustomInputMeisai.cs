using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CustomInput明細 (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmCustomInputMeisai : KViewModelBase
    {
        private bool _teikaKeisanshikiEventCancelFlg;
        private string _teikaKeisanshiki;
        private bool _teikaEventCancelFlg;
        private string _teika;
        private bool _tankaKeisanshikiEventCancelFlg;
        private string _tankaKeisanshiki;
        private bool _tankaEventCancelFlg;
        private bool _tankaDigitCancelFlg;
        private decimal? _tankaAlignFlg;
        private string _tanka;
        private bool _suryoKeisanshikiEventCancelFlg;
        private string _suryoKeisanshiki;
        private bool _suryoEventCancelFlg;
        private bool _suryoDigitCancelFlg;
        private decimal? _suryoAlignFlg;
        private string _suryo;
        private bool _sekeiSuryoKeisanshikiEventCancelFlg;
        private string _sekeiSuryoKeisanshiki;
        private bool _sekeiSuryoEventCancelFlg;
        private bool _sekeiSuryoDigitCancelFlg;
        private string _sekeiSuryo;
        private UdtIOMeisaiInf _meisaiInf;
        private UdtIOMeisaiDetail _meisaiDetail;
        private bool _kijunTankaKeisanshikiEventCancelFlg;
        private string _kijunTankaKeisanshiki;
        private bool _kijunTankaEventCancelFlg;
        private string _kijunTanka;
        private bool _bunboTaniSuEventCancelFlg;
        private bool _bunboTaniSuDigitCancelFlg;
        private string _bunboTaniSu;
        private bool _bugakarikeisanshikiEventCancelFlg;
        private string _bugakariKeisanshiki;
        private bool _bugakariEventCancelFlg;
        private string _bugakari;

        /// <summary>
        /// Bugakari
        /// </summary>
        [DataMember]
        public string Bugakari
        {
            get { return this._bugakari; }
            set { this._bugakari = value; this.OnPropertyChanged(nameof(Bugakari)); }
        }

        /// <summary>
        /// BugakariEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool BugakariEventCancelFlg
        {
            get { return this._bugakariEventCancelFlg; }
            set { this._bugakariEventCancelFlg = value; this.OnPropertyChanged(nameof(BugakariEventCancelFlg)); }
        }

        /// <summary>
        /// BugakariKeisanshiki
        /// </summary>
        [DataMember]
        public string BugakariKeisanshiki
        {
            get { return this._bugakariKeisanshiki; }
            set { this._bugakariKeisanshiki = value; this.OnPropertyChanged(nameof(BugakariKeisanshiki)); }
        }

        /// <summary>
        /// BugakarikeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool BugakarikeisanshikiEventCancelFlg
        {
            get { return this._bugakarikeisanshikiEventCancelFlg; }
            set { this._bugakarikeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(BugakarikeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// Bunbo単位Su
        /// </summary>
        [DataMember]
        public string BunboTaniSu
        {
            get { return this._bunboTaniSu; }
            set { this._bunboTaniSu = value; this.OnPropertyChanged(nameof(BunboTaniSu)); }
        }

        /// <summary>
        /// Bunbo単位SuDigitCancelフラグ
        /// </summary>
        [DataMember]
        public bool BunboTaniSuDigitCancelFlg
        {
            get { return this._bunboTaniSuDigitCancelFlg; }
            set { this._bunboTaniSuDigitCancelFlg = value; this.OnPropertyChanged(nameof(BunboTaniSuDigitCancelFlg)); }
        }

        /// <summary>
        /// Bunbo単位SuEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool BunboTaniSuEventCancelFlg
        {
            get { return this._bunboTaniSuEventCancelFlg; }
            set { this._bunboTaniSuEventCancelFlg = value; this.OnPropertyChanged(nameof(BunboTaniSuEventCancelFlg)); }
        }

        /// <summary>
        /// Kijun単価
        /// </summary>
        [DataMember]
        public string KijunTanka
        {
            get { return this._kijunTanka; }
            set { this._kijunTanka = value; this.OnPropertyChanged(nameof(KijunTanka)); }
        }

        /// <summary>
        /// Kijun単価EventCancelフラグ
        /// </summary>
        [DataMember]
        public bool KijunTankaEventCancelFlg
        {
            get { return this._kijunTankaEventCancelFlg; }
            set { this._kijunTankaEventCancelFlg = value; this.OnPropertyChanged(nameof(KijunTankaEventCancelFlg)); }
        }

        /// <summary>
        /// Kijun単価Keisanshiki
        /// </summary>
        [DataMember]
        public string KijunTankaKeisanshiki
        {
            get { return this._kijunTankaKeisanshiki; }
            set { this._kijunTankaKeisanshiki = value; this.OnPropertyChanged(nameof(KijunTankaKeisanshiki)); }
        }

        /// <summary>
        /// Kijun単価KeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool KijunTankaKeisanshikiEventCancelFlg
        {
            get { return this._kijunTankaKeisanshikiEventCancelFlg; }
            set { this._kijunTankaKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(KijunTankaKeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// 明細Detail
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail MeisaiDetail
        {
            get { return this._meisaiDetail; }
            set { this._meisaiDetail = value; this.OnPropertyChanged(nameof(MeisaiDetail)); }
        }

        /// <summary>
        /// 明細Inf
        /// </summary>
        [DataMember]
        public UdtIOMeisaiInf MeisaiInf
        {
            get { return this._meisaiInf; }
            set { this._meisaiInf = value; this.OnPropertyChanged(nameof(MeisaiInf)); }
        }

        /// <summary>
        /// Sekei数量
        /// </summary>
        [DataMember]
        public string SekeiSuryo
        {
            get { return this._sekeiSuryo; }
            set { this._sekeiSuryo = value; this.OnPropertyChanged(nameof(SekeiSuryo)); }
        }

        /// <summary>
        /// Sekei数量DigitCancelフラグ
        /// </summary>
        [DataMember]
        public bool SekeiSuryoDigitCancelFlg
        {
            get { return this._sekeiSuryoDigitCancelFlg; }
            set { this._sekeiSuryoDigitCancelFlg = value; this.OnPropertyChanged(nameof(SekeiSuryoDigitCancelFlg)); }
        }

        /// <summary>
        /// Sekei数量EventCancelフラグ
        /// </summary>
        [DataMember]
        public bool SekeiSuryoEventCancelFlg
        {
            get { return this._sekeiSuryoEventCancelFlg; }
            set { this._sekeiSuryoEventCancelFlg = value; this.OnPropertyChanged(nameof(SekeiSuryoEventCancelFlg)); }
        }

        /// <summary>
        /// Sekei数量Keisanshiki
        /// </summary>
        [DataMember]
        public string SekeiSuryoKeisanshiki
        {
            get { return this._sekeiSuryoKeisanshiki; }
            set { this._sekeiSuryoKeisanshiki = value; this.OnPropertyChanged(nameof(SekeiSuryoKeisanshiki)); }
        }

        /// <summary>
        /// Sekei数量KeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool SekeiSuryoKeisanshikiEventCancelFlg
        {
            get { return this._sekeiSuryoKeisanshikiEventCancelFlg; }
            set { this._sekeiSuryoKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(SekeiSuryoKeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public string Suryo
        {
            get { return this._suryo; }
            set { this._suryo = value; this.OnPropertyChanged(nameof(Suryo)); }
        }

        /// <summary>
        /// 数量Alignフラグ
        /// </summary>
        [DataMember]
        public decimal? SuryoAlignFlg
        {
            get { return this._suryoAlignFlg; }
            set { this._suryoAlignFlg = value; this.OnPropertyChanged(nameof(SuryoAlignFlg)); }
        }

        /// <summary>
        /// 数量DigitCancelフラグ
        /// </summary>
        [DataMember]
        public bool SuryoDigitCancelFlg
        {
            get { return this._suryoDigitCancelFlg; }
            set { this._suryoDigitCancelFlg = value; this.OnPropertyChanged(nameof(SuryoDigitCancelFlg)); }
        }

        /// <summary>
        /// 数量EventCancelフラグ
        /// </summary>
        [DataMember]
        public bool SuryoEventCancelFlg
        {
            get { return this._suryoEventCancelFlg; }
            set { this._suryoEventCancelFlg = value; this.OnPropertyChanged(nameof(SuryoEventCancelFlg)); }
        }

        /// <summary>
        /// 数量Keisanshiki
        /// </summary>
        [DataMember]
        public string SuryoKeisanshiki
        {
            get { return this._suryoKeisanshiki; }
            set { this._suryoKeisanshiki = value; this.OnPropertyChanged(nameof(SuryoKeisanshiki)); }
        }

        /// <summary>
        /// 数量KeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool SuryoKeisanshikiEventCancelFlg
        {
            get { return this._suryoKeisanshikiEventCancelFlg; }
            set { this._suryoKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(SuryoKeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// 単価
        /// </summary>
        [DataMember]
        public string Tanka
        {
            get { return this._tanka; }
            set { this._tanka = value; this.OnPropertyChanged(nameof(Tanka)); }
        }

        /// <summary>
        /// 単価Alignフラグ
        /// </summary>
        [DataMember]
        public decimal? TankaAlignFlg
        {
            get { return this._tankaAlignFlg; }
            set { this._tankaAlignFlg = value; this.OnPropertyChanged(nameof(TankaAlignFlg)); }
        }

        /// <summary>
        /// 単価DigitCancelフラグ
        /// </summary>
        [DataMember]
        public bool TankaDigitCancelFlg
        {
            get { return this._tankaDigitCancelFlg; }
            set { this._tankaDigitCancelFlg = value; this.OnPropertyChanged(nameof(TankaDigitCancelFlg)); }
        }

        /// <summary>
        /// 単価EventCancelフラグ
        /// </summary>
        [DataMember]
        public bool TankaEventCancelFlg
        {
            get { return this._tankaEventCancelFlg; }
            set { this._tankaEventCancelFlg = value; this.OnPropertyChanged(nameof(TankaEventCancelFlg)); }
        }

        /// <summary>
        /// 単価Keisanshiki
        /// </summary>
        [DataMember]
        public string TankaKeisanshiki
        {
            get { return this._tankaKeisanshiki; }
            set { this._tankaKeisanshiki = value; this.OnPropertyChanged(nameof(TankaKeisanshiki)); }
        }

        /// <summary>
        /// 単価KeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool TankaKeisanshikiEventCancelFlg
        {
            get { return this._tankaKeisanshikiEventCancelFlg; }
            set { this._tankaKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(TankaKeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// Teika
        /// </summary>
        [DataMember]
        public string Teika
        {
            get { return this._teika; }
            set { this._teika = value; this.OnPropertyChanged(nameof(Teika)); }
        }

        /// <summary>
        /// TeikaEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool TeikaEventCancelFlg
        {
            get { return this._teikaEventCancelFlg; }
            set { this._teikaEventCancelFlg = value; this.OnPropertyChanged(nameof(TeikaEventCancelFlg)); }
        }

        /// <summary>
        /// TeikaKeisanshiki
        /// </summary>
        [DataMember]
        public string TeikaKeisanshiki
        {
            get { return this._teikaKeisanshiki; }
            set { this._teikaKeisanshiki = value; this.OnPropertyChanged(nameof(TeikaKeisanshiki)); }
        }

        /// <summary>
        /// TeikaKeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool TeikaKeisanshikiEventCancelFlg
        {
            get { return this._teikaKeisanshikiEventCancelFlg; }
            set { this._teikaKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(TeikaKeisanshikiEventCancelFlg)); }
        }
    }
}
