using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 工費Detail (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmKohiDetail : KViewModelBase
    {
        private string _uPDATE_CD;
        private string _tEKIYO_CD;
        private decimal? _rOMU_TN;
        private int? _mOTO_TEI_KBN;
        private string _mEISHO_CD;
        private long? _mEISAI_NO;
        private string _kohiDetail;
        private string _kOSU_SHUBETSU_NM;
        private string _kOSU_SHUBETSU_CD;
        private decimal? _kOSU_KEI;
        private string _kOHI_NM;
        private string _kOHI_KG;
        private long? _kARI_MEISAI_NO;
        private bool _isSelected;
        private int? _iKATSU_SHORI_NO;
        private string _iKATSU_SHORI_NM;
        private int? _iKATSU_DISP_NO;
        private int? _hASEI_SAKI_MEISAI_NO;
        private string _fUKUGO_TAISHOGAI_FLG;
        private int _dELETE_FLG;
        private int? _bUKEN_NO;
        private decimal? _bUGAKARI;

        /// <summary>
        /// BUGAKARI
        /// </summary>
        [DataMember]
        public decimal? BUGAKARI
        {
            get { return this._bUGAKARI; }
            set { this._bUGAKARI = value; this.OnPropertyChanged(nameof(BUGAKARI)); }
        }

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
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public int DELETE_FLG
        {
            get { return this._dELETE_FLG; }
            set { this._dELETE_FLG = value; this.OnPropertyChanged(nameof(DELETE_FLG)); }
        }

        /// <summary>
        /// FUKUGOTAISHOGAIフラグ
        /// </summary>
        [DataMember]
        public string FUKUGO_TAISHOGAI_FLG
        {
            get { return this._fUKUGO_TAISHOGAI_FLG; }
            set { this._fUKUGO_TAISHOGAI_FLG = value; this.OnPropertyChanged(nameof(FUKUGO_TAISHOGAI_FLG)); }
        }

        /// <summary>
        /// HASEISAKI明細No
        /// </summary>
        [DataMember]
        public int? HASEI_SAKI_MEISAI_NO
        {
            get { return this._hASEI_SAKI_MEISAI_NO; }
            set { this._hASEI_SAKI_MEISAI_NO = value; this.OnPropertyChanged(nameof(HASEI_SAKI_MEISAI_NO)); }
        }

        /// <summary>
        /// IKATSU表示No
        /// </summary>
        [DataMember]
        public int? IKATSU_DISP_NO
        {
            get { return this._iKATSU_DISP_NO; }
            set { this._iKATSU_DISP_NO = value; this.OnPropertyChanged(nameof(IKATSU_DISP_NO)); }
        }

        /// <summary>
        /// IKATSUSHORI名称
        /// </summary>
        [DataMember]
        public string IKATSU_SHORI_NM
        {
            get { return this._iKATSU_SHORI_NM; }
            set { this._iKATSU_SHORI_NM = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NM)); }
        }

        /// <summary>
        /// IKATSUSHORINo
        /// </summary>
        [DataMember]
        public int? IKATSU_SHORI_NO
        {
            get { return this._iKATSU_SHORI_NO; }
            set { this._iKATSU_SHORI_NO = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NO)); }
        }

        /// <summary>
        /// IsSelected
        /// </summary>
        [DataMember]
        public bool IsSelected
        {
            get { return this._isSelected; }
            set { this._isSelected = value; this.OnPropertyChanged(nameof(IsSelected)); }
        }

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO
        {
            get { return this._kARI_MEISAI_NO; }
            set { this._kARI_MEISAI_NO = value; this.OnPropertyChanged(nameof(KARI_MEISAI_NO)); }
        }

        /// <summary>
        /// 工費KG
        /// </summary>
        [DataMember]
        public string KOHI_KG
        {
            get { return this._kOHI_KG; }
            set { this._kOHI_KG = value; this.OnPropertyChanged(nameof(KOHI_KG)); }
        }

        /// <summary>
        /// 工費名称
        /// </summary>
        [DataMember]
        public string KOHI_NM
        {
            get { return this._kOHI_NM; }
            set { this._kOHI_NM = value; this.OnPropertyChanged(nameof(KOHI_NM)); }
        }

        /// <summary>
        /// KOSU計
        /// </summary>
        [DataMember]
        public decimal? KOSU_KEI
        {
            get { return this._kOSU_KEI; }
            set { this._kOSU_KEI = value; this.OnPropertyChanged(nameof(KOSU_KEI)); }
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
        /// 工費Detail
        /// </summary>
        [DataMember]
        public string KohiDetail
        {
            get { return this._kohiDetail; }
            set { this._kohiDetail = value; this.OnPropertyChanged(nameof(KohiDetail)); }
        }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO
        {
            get { return this._mEISAI_NO; }
            set { this._mEISAI_NO = value; this.OnPropertyChanged(nameof(MEISAI_NO)); }
        }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD
        {
            get { return this._mEISHO_CD; }
            set { this._mEISHO_CD = value; this.OnPropertyChanged(nameof(MEISHO_CD)); }
        }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN
        {
            get { return this._mOTO_TEI_KBN; }
            set { this._mOTO_TEI_KBN = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); }
        }

        /// <summary>
        /// 労務TN
        /// </summary>
        [DataMember]
        public decimal? ROMU_TN
        {
            get { return this._rOMU_TN; }
            set { this._rOMU_TN = value; this.OnPropertyChanged(nameof(ROMU_TN)); }
        }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD
        {
            get { return this._tEKIYO_CD; }
            set { this._tEKIYO_CD = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); }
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
    }
}
