using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SettingColor (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmSettingColor : KViewModelBase
    {
        private int _zENNOMEX_KEIHI_COLOR;
        private int _zENNOMEX_HOTEI_COLOR;
        private int _zENNOMEX_GYOSHA_ADOPT_COLOR;
        private int _zENNOMEX_GYOSHA_ADD_COLOR;
        private int _uNENABLE_COLOR;
        private int _tSUGITE_COLOR;
        private int _sOKEI_COLOR;
        private int _sHOSHOKEI_COLOR;
        private int _sHOKEI_COLOR;
        private int _sHOHIZEI_COLOR;
        private int _sANKOUKEI_COLOR;
        private int _sAIYASUNE_COLOR;
        private int _mSTHENKO_COLOR;
        private int _mEISAI_COLOR;
        private int _kOMOKU_NASHI_COLOR;
        private int _kOMOKU_ARI_COLOR;
        private int _kOHI_COLOR;
        private int _kEI_COLOR;
        private int _kEIHI_COLOR;
        private int _kANKEIGIRI_COLOR;
        private int _kAKE_RT_GAIBU_NET;
        private int _kAIKEI_COLOR;
        private int _iSHIKI_NASHI_COLOR;
        private int _iSHIKI_COLOR;
        private int _hAIJO_COLOR;
        private int _gOUSEIUCHIWAKE_COLOR;
        private int _gOKEI_COLOR;
        private int _gAIBUHENKO_COLOR;
        private int _fUZOKUUCHIWAKE_COLOR;
        private int _fUZOKUGOUSEI_COLOR;
        private int _fUYOKOMOKU_NASHI_COLOR;
        private int _fUYOKOMOKU_ARI_COLOR;
        private int _dAIKEI_COLOR;
        private int _dAIKAUCHIWAKE_COLOR;
        private int _dAIKAGOUSEI_COLOR;
        private int _dAIDAIKEI9_COLOR;
        private int _dAIDAIKEI8_COLOR;
        private int _dAIDAIKEI7_COLOR;
        private int _dAIDAIKEI6_COLOR;
        private int _dAIDAIKEI5_COLOR;
        private int _cOMMENT_COLOR;
        private int _cHUKEI_COLOR;
        private int _bESHIMEISAI_COLOR;
        private int _bANGONASHI_COLOR;

        /// <summary>
        /// BANGONASHICOLOR
        /// </summary>
        [DataMember]
        public int BANGONASHI_COLOR
        {
            get { return this._bANGONASHI_COLOR; }
            set { this._bANGONASHI_COLOR = value; this.OnPropertyChanged(nameof(BANGONASHI_COLOR)); }
        }

        /// <summary>
        /// BESHIMEISAICOLOR
        /// </summary>
        [DataMember]
        public int BESHIMEISAI_COLOR
        {
            get { return this._bESHIMEISAI_COLOR; }
            set { this._bESHIMEISAI_COLOR = value; this.OnPropertyChanged(nameof(BESHIMEISAI_COLOR)); }
        }

        /// <summary>
        /// CHUKEICOLOR
        /// </summary>
        [DataMember]
        public int CHUKEI_COLOR
        {
            get { return this._cHUKEI_COLOR; }
            set { this._cHUKEI_COLOR = value; this.OnPropertyChanged(nameof(CHUKEI_COLOR)); }
        }

        /// <summary>
        /// COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int COMMENT_COLOR
        {
            get { return this._cOMMENT_COLOR; }
            set { this._cOMMENT_COLOR = value; this.OnPropertyChanged(nameof(COMMENT_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI5COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI5_COLOR
        {
            get { return this._dAIDAIKEI5_COLOR; }
            set { this._dAIDAIKEI5_COLOR = value; this.OnPropertyChanged(nameof(DAIDAIKEI5_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI6COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI6_COLOR
        {
            get { return this._dAIDAIKEI6_COLOR; }
            set { this._dAIDAIKEI6_COLOR = value; this.OnPropertyChanged(nameof(DAIDAIKEI6_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI7COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI7_COLOR
        {
            get { return this._dAIDAIKEI7_COLOR; }
            set { this._dAIDAIKEI7_COLOR = value; this.OnPropertyChanged(nameof(DAIDAIKEI7_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI8COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI8_COLOR
        {
            get { return this._dAIDAIKEI8_COLOR; }
            set { this._dAIDAIKEI8_COLOR = value; this.OnPropertyChanged(nameof(DAIDAIKEI8_COLOR)); }
        }

        /// <summary>
        /// DAIDAIKEI9COLOR
        /// </summary>
        [DataMember]
        public int DAIDAIKEI9_COLOR
        {
            get { return this._dAIDAIKEI9_COLOR; }
            set { this._dAIDAIKEI9_COLOR = value; this.OnPropertyChanged(nameof(DAIDAIKEI9_COLOR)); }
        }

        /// <summary>
        /// DAIKAGOUSEICOLOR
        /// </summary>
        [DataMember]
        public int DAIKAGOUSEI_COLOR
        {
            get { return this._dAIKAGOUSEI_COLOR; }
            set { this._dAIKAGOUSEI_COLOR = value; this.OnPropertyChanged(nameof(DAIKAGOUSEI_COLOR)); }
        }

        /// <summary>
        /// DAIKAUCHIWAKECOLOR
        /// </summary>
        [DataMember]
        public int DAIKAUCHIWAKE_COLOR
        {
            get { return this._dAIKAUCHIWAKE_COLOR; }
            set { this._dAIKAUCHIWAKE_COLOR = value; this.OnPropertyChanged(nameof(DAIKAUCHIWAKE_COLOR)); }
        }

        /// <summary>
        /// DAIKEICOLOR
        /// </summary>
        [DataMember]
        public int DAIKEI_COLOR
        {
            get { return this._dAIKEI_COLOR; }
            set { this._dAIKEI_COLOR = value; this.OnPropertyChanged(nameof(DAIKEI_COLOR)); }
        }

        /// <summary>
        /// FUYOKOMOKUARICOLOR
        /// </summary>
        [DataMember]
        public int FUYOKOMOKU_ARI_COLOR
        {
            get { return this._fUYOKOMOKU_ARI_COLOR; }
            set { this._fUYOKOMOKU_ARI_COLOR = value; this.OnPropertyChanged(nameof(FUYOKOMOKU_ARI_COLOR)); }
        }

        /// <summary>
        /// FUYOKOMOKUNASHICOLOR
        /// </summary>
        [DataMember]
        public int FUYOKOMOKU_NASHI_COLOR
        {
            get { return this._fUYOKOMOKU_NASHI_COLOR; }
            set { this._fUYOKOMOKU_NASHI_COLOR = value; this.OnPropertyChanged(nameof(FUYOKOMOKU_NASHI_COLOR)); }
        }

        /// <summary>
        /// FUZOKUGOUSEICOLOR
        /// </summary>
        [DataMember]
        public int FUZOKUGOUSEI_COLOR
        {
            get { return this._fUZOKUGOUSEI_COLOR; }
            set { this._fUZOKUGOUSEI_COLOR = value; this.OnPropertyChanged(nameof(FUZOKUGOUSEI_COLOR)); }
        }

        /// <summary>
        /// FUZOKUUCHIWAKECOLOR
        /// </summary>
        [DataMember]
        public int FUZOKUUCHIWAKE_COLOR
        {
            get { return this._fUZOKUUCHIWAKE_COLOR; }
            set { this._fUZOKUUCHIWAKE_COLOR = value; this.OnPropertyChanged(nameof(FUZOKUUCHIWAKE_COLOR)); }
        }

        /// <summary>
        /// GAIBUHENKOCOLOR
        /// </summary>
        [DataMember]
        public int GAIBUHENKO_COLOR
        {
            get { return this._gAIBUHENKO_COLOR; }
            set { this._gAIBUHENKO_COLOR = value; this.OnPropertyChanged(nameof(GAIBUHENKO_COLOR)); }
        }

        /// <summary>
        /// 合計COLOR
        /// </summary>
        [DataMember]
        public int GOKEI_COLOR
        {
            get { return this._gOKEI_COLOR; }
            set { this._gOKEI_COLOR = value; this.OnPropertyChanged(nameof(GOKEI_COLOR)); }
        }

        /// <summary>
        /// GOUSEIUCHIWAKECOLOR
        /// </summary>
        [DataMember]
        public int GOUSEIUCHIWAKE_COLOR
        {
            get { return this._gOUSEIUCHIWAKE_COLOR; }
            set { this._gOUSEIUCHIWAKE_COLOR = value; this.OnPropertyChanged(nameof(GOUSEIUCHIWAKE_COLOR)); }
        }

        /// <summary>
        /// HAIJOCOLOR
        /// </summary>
        [DataMember]
        public int HAIJO_COLOR
        {
            get { return this._hAIJO_COLOR; }
            set { this._hAIJO_COLOR = value; this.OnPropertyChanged(nameof(HAIJO_COLOR)); }
        }

        /// <summary>
        /// 一式COLOR
        /// </summary>
        [DataMember]
        public int ISHIKI_COLOR
        {
            get { return this._iSHIKI_COLOR; }
            set { this._iSHIKI_COLOR = value; this.OnPropertyChanged(nameof(ISHIKI_COLOR)); }
        }

        /// <summary>
        /// 一式NASHICOLOR
        /// </summary>
        [DataMember]
        public int ISHIKI_NASHI_COLOR
        {
            get { return this._iSHIKI_NASHI_COLOR; }
            set { this._iSHIKI_NASHI_COLOR = value; this.OnPropertyChanged(nameof(ISHIKI_NASHI_COLOR)); }
        }

        /// <summary>
        /// KAIKEICOLOR
        /// </summary>
        [DataMember]
        public int KAIKEI_COLOR
        {
            get { return this._kAIKEI_COLOR; }
            set { this._kAIKEI_COLOR = value; this.OnPropertyChanged(nameof(KAIKEI_COLOR)); }
        }

        /// <summary>
        /// KAKERTGAIBUNET
        /// </summary>
        [DataMember]
        public int KAKE_RT_GAIBU_NET
        {
            get { return this._kAKE_RT_GAIBU_NET; }
            set { this._kAKE_RT_GAIBU_NET = value; this.OnPropertyChanged(nameof(KAKE_RT_GAIBU_NET)); }
        }

        /// <summary>
        /// KANKEIGIRICOLOR
        /// </summary>
        [DataMember]
        public int KANKEIGIRI_COLOR
        {
            get { return this._kANKEIGIRI_COLOR; }
            set { this._kANKEIGIRI_COLOR = value; this.OnPropertyChanged(nameof(KANKEIGIRI_COLOR)); }
        }

        /// <summary>
        /// 経費COLOR
        /// </summary>
        [DataMember]
        public int KEIHI_COLOR
        {
            get { return this._kEIHI_COLOR; }
            set { this._kEIHI_COLOR = value; this.OnPropertyChanged(nameof(KEIHI_COLOR)); }
        }

        /// <summary>
        /// 計COLOR
        /// </summary>
        [DataMember]
        public int KEI_COLOR
        {
            get { return this._kEI_COLOR; }
            set { this._kEI_COLOR = value; this.OnPropertyChanged(nameof(KEI_COLOR)); }
        }

        /// <summary>
        /// 工費COLOR
        /// </summary>
        [DataMember]
        public int KOHI_COLOR
        {
            get { return this._kOHI_COLOR; }
            set { this._kOHI_COLOR = value; this.OnPropertyChanged(nameof(KOHI_COLOR)); }
        }

        /// <summary>
        /// KOMOKUARICOLOR
        /// </summary>
        [DataMember]
        public int KOMOKU_ARI_COLOR
        {
            get { return this._kOMOKU_ARI_COLOR; }
            set { this._kOMOKU_ARI_COLOR = value; this.OnPropertyChanged(nameof(KOMOKU_ARI_COLOR)); }
        }

        /// <summary>
        /// KOMOKUNASHICOLOR
        /// </summary>
        [DataMember]
        public int KOMOKU_NASHI_COLOR
        {
            get { return this._kOMOKU_NASHI_COLOR; }
            set { this._kOMOKU_NASHI_COLOR = value; this.OnPropertyChanged(nameof(KOMOKU_NASHI_COLOR)); }
        }

        /// <summary>
        /// 明細COLOR
        /// </summary>
        [DataMember]
        public int MEISAI_COLOR
        {
            get { return this._mEISAI_COLOR; }
            set { this._mEISAI_COLOR = value; this.OnPropertyChanged(nameof(MEISAI_COLOR)); }
        }

        /// <summary>
        /// MSTHENKOCOLOR
        /// </summary>
        [DataMember]
        public int MSTHENKO_COLOR
        {
            get { return this._mSTHENKO_COLOR; }
            set { this._mSTHENKO_COLOR = value; this.OnPropertyChanged(nameof(MSTHENKO_COLOR)); }
        }

        /// <summary>
        /// SAIYASUNECOLOR
        /// </summary>
        [DataMember]
        public int SAIYASUNE_COLOR
        {
            get { return this._sAIYASUNE_COLOR; }
            set { this._sAIYASUNE_COLOR = value; this.OnPropertyChanged(nameof(SAIYASUNE_COLOR)); }
        }

        /// <summary>
        /// SANKOUKEICOLOR
        /// </summary>
        [DataMember]
        public int SANKOUKEI_COLOR
        {
            get { return this._sANKOUKEI_COLOR; }
            set { this._sANKOUKEI_COLOR = value; this.OnPropertyChanged(nameof(SANKOUKEI_COLOR)); }
        }

        /// <summary>
        /// SHOHIZEICOLOR
        /// </summary>
        [DataMember]
        public int SHOHIZEI_COLOR
        {
            get { return this._sHOHIZEI_COLOR; }
            set { this._sHOHIZEI_COLOR = value; this.OnPropertyChanged(nameof(SHOHIZEI_COLOR)); }
        }

        /// <summary>
        /// SHOKEICOLOR
        /// </summary>
        [DataMember]
        public int SHOKEI_COLOR
        {
            get { return this._sHOKEI_COLOR; }
            set { this._sHOKEI_COLOR = value; this.OnPropertyChanged(nameof(SHOKEI_COLOR)); }
        }

        /// <summary>
        /// SHOSHOKEICOLOR
        /// </summary>
        [DataMember]
        public int SHOSHOKEI_COLOR
        {
            get { return this._sHOSHOKEI_COLOR; }
            set { this._sHOSHOKEI_COLOR = value; this.OnPropertyChanged(nameof(SHOSHOKEI_COLOR)); }
        }

        /// <summary>
        /// SOKEICOLOR
        /// </summary>
        [DataMember]
        public int SOKEI_COLOR
        {
            get { return this._sOKEI_COLOR; }
            set { this._sOKEI_COLOR = value; this.OnPropertyChanged(nameof(SOKEI_COLOR)); }
        }

        /// <summary>
        /// TSUGITECOLOR
        /// </summary>
        [DataMember]
        public int TSUGITE_COLOR
        {
            get { return this._tSUGITE_COLOR; }
            set { this._tSUGITE_COLOR = value; this.OnPropertyChanged(nameof(TSUGITE_COLOR)); }
        }

        /// <summary>
        /// UNENABLECOLOR
        /// </summary>
        [DataMember]
        public int UNENABLE_COLOR
        {
            get { return this._uNENABLE_COLOR; }
            set { this._uNENABLE_COLOR = value; this.OnPropertyChanged(nameof(UNENABLE_COLOR)); }
        }

        /// <summary>
        /// ZENNOMEX業者ADDCOLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_GYOSHA_ADD_COLOR
        {
            get { return this._zENNOMEX_GYOSHA_ADD_COLOR; }
            set { this._zENNOMEX_GYOSHA_ADD_COLOR = value; this.OnPropertyChanged(nameof(ZENNOMEX_GYOSHA_ADD_COLOR)); }
        }

        /// <summary>
        /// ZENNOMEX業者ADOPTCOLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_GYOSHA_ADOPT_COLOR
        {
            get { return this._zENNOMEX_GYOSHA_ADOPT_COLOR; }
            set { this._zENNOMEX_GYOSHA_ADOPT_COLOR = value; this.OnPropertyChanged(nameof(ZENNOMEX_GYOSHA_ADOPT_COLOR)); }
        }

        /// <summary>
        /// ZENNOMEXHOTEICOLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_HOTEI_COLOR
        {
            get { return this._zENNOMEX_HOTEI_COLOR; }
            set { this._zENNOMEX_HOTEI_COLOR = value; this.OnPropertyChanged(nameof(ZENNOMEX_HOTEI_COLOR)); }
        }

        /// <summary>
        /// ZENNOMEX経費COLOR
        /// </summary>
        [DataMember]
        public int ZENNOMEX_KEIHI_COLOR
        {
            get { return this._zENNOMEX_KEIHI_COLOR; }
            set { this._zENNOMEX_KEIHI_COLOR = value; this.OnPropertyChanged(nameof(ZENNOMEX_KEIHI_COLOR)); }
        }
    }
}
