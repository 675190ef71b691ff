using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CustomInput内訳 (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmCustomInputUchiwake : KViewModelBase
    {
        private UdtIOUchiwakeInf _uchiwakeInf;
        private UdtIOUchiwakeDetail _uchiwakeDetail;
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
        /// 内訳Detail
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail UchiwakeDetail
        {
            get { return this._uchiwakeDetail; }
            set { this._uchiwakeDetail = value; this.OnPropertyChanged(nameof(UchiwakeDetail)); }
        }

        /// <summary>
        /// 内訳Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf UchiwakeInf
        {
            get { return this._uchiwakeInf; }
            set { this._uchiwakeInf = value; this.OnPropertyChanged(nameof(UchiwakeInf)); }
        }
    }
}
