using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Simulation内訳View (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmSimulationUchiwakeView : KViewModelBase
    {
        private bool? _uCHI_TN_KOTEI_FLG;
        private VmSplitValue _tekiyo;
        private decimal? _seteiKingaku;
        private string _sHOHIN_CD;
        private string _sETSUBI_CD;
        private decimal? _koseihi2;
        private decimal? _koseihi1;
        private string _kOJI_KEITAI_KBN;
        private string _kAMOKU_NM;
        private string _kAMOKU_CD;
        private UdtIOUchiwakeInf _inf;
        private bool? _hENKO_SENTAKU_FLG;
        private decimal? _hENKO_RT;
        private UdtIOUchiwakeDetail _detail2;
        private UdtIOUchiwakeDetail _detail1;
        private string _bUKA_CD;

        /// <summary>
        /// BUKAコード
        /// </summary>
        [DataMember]
        public string BUKA_CD
        {
            get { return this._bUKA_CD; }
            set { this._bUKA_CD = value; this.OnPropertyChanged(nameof(BUKA_CD)); }
        }

        /// <summary>
        /// Detail1
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail Detail1
        {
            get { return this._detail1; }
            set { this._detail1 = value; this.OnPropertyChanged(nameof(Detail1)); }
        }

        /// <summary>
        /// Detail2
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail Detail2
        {
            get { return this._detail2; }
            set { this._detail2 = value; this.OnPropertyChanged(nameof(Detail2)); }
        }

        /// <summary>
        /// 変更RT
        /// </summary>
        [DataMember]
        public decimal? HENKO_RT
        {
            get { return this._hENKO_RT; }
            set { this._hENKO_RT = value; this.OnPropertyChanged(nameof(HENKO_RT)); }
        }

        /// <summary>
        /// 変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? HENKO_SENTAKU_FLG
        {
            get { return this._hENKO_SENTAKU_FLG; }
            set { this._hENKO_SENTAKU_FLG = value; this.OnPropertyChanged(nameof(HENKO_SENTAKU_FLG)); }
        }

        /// <summary>
        /// Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf Inf
        {
            get { return this._inf; }
            set { this._inf = value; this.OnPropertyChanged(nameof(Inf)); }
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
        /// 工事KEITAI区分
        /// </summary>
        [DataMember]
        public string KOJI_KEITAI_KBN
        {
            get { return this._kOJI_KEITAI_KBN; }
            set { this._kOJI_KEITAI_KBN = value; this.OnPropertyChanged(nameof(KOJI_KEITAI_KBN)); }
        }

        /// <summary>
        /// Koseihi1
        /// </summary>
        [DataMember]
        public decimal? Koseihi1
        {
            get { return this._koseihi1; }
            set { this._koseihi1 = value; this.OnPropertyChanged(nameof(Koseihi1)); }
        }

        /// <summary>
        /// Koseihi2
        /// </summary>
        [DataMember]
        public decimal? Koseihi2
        {
            get { return this._koseihi2; }
            set { this._koseihi2 = value; this.OnPropertyChanged(nameof(Koseihi2)); }
        }

        /// <summary>
        /// SETSUBIコード
        /// </summary>
        [DataMember]
        public string SETSUBI_CD
        {
            get { return this._sETSUBI_CD; }
            set { this._sETSUBI_CD = value; this.OnPropertyChanged(nameof(SETSUBI_CD)); }
        }

        /// <summary>
        /// SHOHINコード
        /// </summary>
        [DataMember]
        public string SHOHIN_CD
        {
            get { return this._sHOHIN_CD; }
            set { this._sHOHIN_CD = value; this.OnPropertyChanged(nameof(SHOHIN_CD)); }
        }

        /// <summary>
        /// 設定金額
        /// </summary>
        [DataMember]
        public decimal? SeteiKingaku
        {
            get { return this._seteiKingaku; }
            set { this._seteiKingaku = value; this.OnPropertyChanged(nameof(SeteiKingaku)); }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        [DataMember]
        public VmSplitValue Tekiyo
        {
            get { return this._tekiyo; }
            set { this._tekiyo = value; this.OnPropertyChanged(nameof(Tekiyo)); }
        }

        /// <summary>
        /// UCHITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? UCHI_TN_KOTEI_FLG
        {
            get { return this._uCHI_TN_KOTEI_FLG; }
            set { this._uCHI_TN_KOTEI_FLG = value; this.OnPropertyChanged(nameof(UCHI_TN_KOTEI_FLG)); }
        }
    }
}
