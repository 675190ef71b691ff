using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ShokeihiInput (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmShokeihiInput : KViewModelBase
    {
        private decimal? _tEI_KAKERITSU_NM;
        private string _tEI_KAKERITSU_CD;
        private decimal? _tEIKA_RT;
        private decimal? _tEIKA;
        private int _sHOKEIHI_SHUBETSU_KBN;
        private int? _nET_KG;
        private string _mEMORY;
        private int? _mEISAI_NO;
        private string _kOUKI;
        private string _dAIRI_TN;
        private string _dAIRI_NINGETSU;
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
        /// DAIRININGETSU
        /// </summary>
        [DataMember]
        public string DAIRI_NINGETSU
        {
            get { return this._dAIRI_NINGETSU; }
            set { this._dAIRI_NINGETSU = value; this.OnPropertyChanged(nameof(DAIRI_NINGETSU)); }
        }

        /// <summary>
        /// DAIRITN
        /// </summary>
        [DataMember]
        public string DAIRI_TN
        {
            get { return this._dAIRI_TN; }
            set { this._dAIRI_TN = value; this.OnPropertyChanged(nameof(DAIRI_TN)); }
        }

        /// <summary>
        /// KOUKI
        /// </summary>
        [DataMember]
        public string KOUKI
        {
            get { return this._kOUKI; }
            set { this._kOUKI = value; this.OnPropertyChanged(nameof(KOUKI)); }
        }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO
        {
            get { return this._mEISAI_NO; }
            set { this._mEISAI_NO = value; this.OnPropertyChanged(nameof(MEISAI_NO)); }
        }

        /// <summary>
        /// MEMORY
        /// </summary>
        [DataMember]
        public string MEMORY
        {
            get { return this._mEMORY; }
            set { this._mEMORY = value; this.OnPropertyChanged(nameof(MEMORY)); }
        }

        /// <summary>
        /// NETKG
        /// </summary>
        [DataMember]
        public int? NET_KG
        {
            get { return this._nET_KG; }
            set { this._nET_KG = value; this.OnPropertyChanged(nameof(NET_KG)); }
        }

        /// <summary>
        /// SHOKEIHI種別区分
        /// </summary>
        [DataMember]
        public int SHOKEIHI_SHUBETSU_KBN
        {
            get { return this._sHOKEIHI_SHUBETSU_KBN; }
            set { this._sHOKEIHI_SHUBETSU_KBN = value; this.OnPropertyChanged(nameof(SHOKEIHI_SHUBETSU_KBN)); }
        }

        /// <summary>
        /// TEIKA
        /// </summary>
        [DataMember]
        public decimal? TEIKA
        {
            get { return this._tEIKA; }
            set { this._tEIKA = value; this.OnPropertyChanged(nameof(TEIKA)); }
        }

        /// <summary>
        /// TEIKART
        /// </summary>
        [DataMember]
        public decimal? TEIKA_RT
        {
            get { return this._tEIKA_RT; }
            set { this._tEIKA_RT = value; this.OnPropertyChanged(nameof(TEIKA_RT)); }
        }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD
        {
            get { return this._tEI_KAKERITSU_CD; }
            set { this._tEI_KAKERITSU_CD = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_CD)); }
        }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public decimal? TEI_KAKERITSU_NM
        {
            get { return this._tEI_KAKERITSU_NM; }
            set { this._tEI_KAKERITSU_NM = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_NM)); }
        }
    }
}
