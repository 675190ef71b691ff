using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;
using System.Windows.Input;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// VeAnkenInfo (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmVeAnkenInfo : KViewModelBase
    {
        private string _zumenInfo;
        private string _zUSETUCD;
        private string _vETEIAN;
        private string _vEID;
        private string _vEFLG_DISP;
        private string _vEFLG;
        private string _uPDUSER;
        private string _tEISHKIN;
        private string _sMJ;
        private string _sAIHI_DISP;
        private string _sAIHI;
        private string _rECVFLG;
        private string _kJCD9;
        private string _kJADD;
        private string _kETLIMIT;
        private string _hSCD_DISP;
        private string _hSCD;
        private string _gENKEI;
        private string _gENKAKIN;
        private string _eIGYONO;
        private ICommand _dEL_BTN;
        private string _cRTUSER;
        private string _bUSHO;
        private string _bIKO;
        private string _bARTER_DISP;
        private string _bARTER;
        private ICommand _aDD_BTN;

        /// <summary>
        /// ADDBTN
        /// </summary>
        [DataMember]
        public ICommand ADD_BTN
        {
            get { return this._aDD_BTN; }
            set { this._aDD_BTN = value; this.OnPropertyChanged(nameof(ADD_BTN)); }
        }

        /// <summary>
        /// BARTER
        /// </summary>
        [DataMember]
        public string BARTER
        {
            get { return this._bARTER; }
            set { this._bARTER = value; this.OnPropertyChanged(nameof(BARTER)); }
        }

        /// <summary>
        /// BARTER表示
        /// </summary>
        [DataMember]
        public string BARTER_DISP
        {
            get { return this._bARTER_DISP; }
            set { this._bARTER_DISP = value; this.OnPropertyChanged(nameof(BARTER_DISP)); }
        }

        /// <summary>
        /// 備考
        /// </summary>
        [DataMember]
        public string BIKO
        {
            get { return this._bIKO; }
            set { this._bIKO = value; this.OnPropertyChanged(nameof(BIKO)); }
        }

        /// <summary>
        /// BUSHO
        /// </summary>
        [DataMember]
        public string BUSHO
        {
            get { return this._bUSHO; }
            set { this._bUSHO = value; this.OnPropertyChanged(nameof(BUSHO)); }
        }

        /// <summary>
        /// CRTUSER
        /// </summary>
        [DataMember]
        public string CRTUSER
        {
            get { return this._cRTUSER; }
            set { this._cRTUSER = value; this.OnPropertyChanged(nameof(CRTUSER)); }
        }

        /// <summary>
        /// DELBTN
        /// </summary>
        [DataMember]
        public ICommand DEL_BTN
        {
            get { return this._dEL_BTN; }
            set { this._dEL_BTN = value; this.OnPropertyChanged(nameof(DEL_BTN)); }
        }

        /// <summary>
        /// EIGYONO
        /// </summary>
        [DataMember]
        public string EIGYONO
        {
            get { return this._eIGYONO; }
            set { this._eIGYONO = value; this.OnPropertyChanged(nameof(EIGYONO)); }
        }

        /// <summary>
        /// GENKAKIN
        /// </summary>
        [DataMember]
        public string GENKAKIN
        {
            get { return this._gENKAKIN; }
            set { this._gENKAKIN = value; this.OnPropertyChanged(nameof(GENKAKIN)); }
        }

        /// <summary>
        /// GENKEI
        /// </summary>
        [DataMember]
        public string GENKEI
        {
            get { return this._gENKEI; }
            set { this._gENKEI = value; this.OnPropertyChanged(nameof(GENKEI)); }
        }

        /// <summary>
        /// HSCD
        /// </summary>
        [DataMember]
        public string HSCD
        {
            get { return this._hSCD; }
            set { this._hSCD = value; this.OnPropertyChanged(nameof(HSCD)); }
        }

        /// <summary>
        /// HSCD表示
        /// </summary>
        [DataMember]
        public string HSCD_DISP
        {
            get { return this._hSCD_DISP; }
            set { this._hSCD_DISP = value; this.OnPropertyChanged(nameof(HSCD_DISP)); }
        }

        /// <summary>
        /// KETLIMIT
        /// </summary>
        [DataMember]
        public string KETLIMIT
        {
            get { return this._kETLIMIT; }
            set { this._kETLIMIT = value; this.OnPropertyChanged(nameof(KETLIMIT)); }
        }

        /// <summary>
        /// KJADD
        /// </summary>
        [DataMember]
        public string KJADD
        {
            get { return this._kJADD; }
            set { this._kJADD = value; this.OnPropertyChanged(nameof(KJADD)); }
        }

        /// <summary>
        /// KJCD9
        /// </summary>
        [DataMember]
        public string KJCD9
        {
            get { return this._kJCD9; }
            set { this._kJCD9 = value; this.OnPropertyChanged(nameof(KJCD9)); }
        }

        /// <summary>
        /// RECVFLG
        /// </summary>
        [DataMember]
        public string RECVFLG
        {
            get { return this._rECVFLG; }
            set { this._rECVFLG = value; this.OnPropertyChanged(nameof(RECVFLG)); }
        }

        /// <summary>
        /// SAIHI
        /// </summary>
        [DataMember]
        public string SAIHI
        {
            get { return this._sAIHI; }
            set { this._sAIHI = value; this.OnPropertyChanged(nameof(SAIHI)); }
        }

        /// <summary>
        /// SAIHI表示
        /// </summary>
        [DataMember]
        public string SAIHI_DISP
        {
            get { return this._sAIHI_DISP; }
            set { this._sAIHI_DISP = value; this.OnPropertyChanged(nameof(SAIHI_DISP)); }
        }

        /// <summary>
        /// SMJ
        /// </summary>
        [DataMember]
        public string SMJ
        {
            get { return this._sMJ; }
            set { this._sMJ = value; this.OnPropertyChanged(nameof(SMJ)); }
        }

        /// <summary>
        /// TEISHKIN
        /// </summary>
        [DataMember]
        public string TEISHKIN
        {
            get { return this._tEISHKIN; }
            set { this._tEISHKIN = value; this.OnPropertyChanged(nameof(TEISHKIN)); }
        }

        /// <summary>
        /// UPDUSER
        /// </summary>
        [DataMember]
        public string UPDUSER
        {
            get { return this._uPDUSER; }
            set { this._uPDUSER = value; this.OnPropertyChanged(nameof(UPDUSER)); }
        }

        /// <summary>
        /// VEFLG
        /// </summary>
        [DataMember]
        public string VEFLG
        {
            get { return this._vEFLG; }
            set { this._vEFLG = value; this.OnPropertyChanged(nameof(VEFLG)); }
        }

        /// <summary>
        /// VEFLG表示
        /// </summary>
        [DataMember]
        public string VEFLG_DISP
        {
            get { return this._vEFLG_DISP; }
            set { this._vEFLG_DISP = value; this.OnPropertyChanged(nameof(VEFLG_DISP)); }
        }

        /// <summary>
        /// VEID
        /// </summary>
        [DataMember]
        public string VEID
        {
            get { return this._vEID; }
            set { this._vEID = value; this.OnPropertyChanged(nameof(VEID)); }
        }

        /// <summary>
        /// VETEIAN
        /// </summary>
        [DataMember]
        public string VETEIAN
        {
            get { return this._vETEIAN; }
            set { this._vETEIAN = value; this.OnPropertyChanged(nameof(VETEIAN)); }
        }

        /// <summary>
        /// ZUSETUCD
        /// </summary>
        [DataMember]
        public string ZUSETUCD
        {
            get { return this._zUSETUCD; }
            set { this._zUSETUCD = value; this.OnPropertyChanged(nameof(ZUSETUCD)); }
        }

        /// <summary>
        /// ZumenInfo
        /// </summary>
        [DataMember]
        public string ZumenInfo
        {
            get { return this._zumenInfo; }
            set { this._zumenInfo = value; this.OnPropertyChanged(nameof(ZumenInfo)); }
        }
    }
}
