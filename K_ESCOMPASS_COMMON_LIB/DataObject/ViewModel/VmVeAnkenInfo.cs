/*
 * Holds one VE anken row that a view binds to, as strings, object-typed values, two commands and a
 * sequence of WsVeZumenNo entries. Every setter writes its backing field and then calls
 * OnPropertyChanged with nameof its property, with no comparison, so assigning an equal value
 * still notifies. Each code value and its _DISP counterpart are separate fields that this class
 * never keeps in step. All members are [DataMember]s, serialized by DataContractSerializer through
 * these setters.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Input;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// VeAnkenInfo (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmVeAnkenInfo : KViewModelBase
    {
        /// <summary>
        /// ADD_BTN and DEL_BTN are typed by the ICommand interface. Whatever object is assigned
        /// must be of a type DataContractSerializer can resolve when the row is serialized; a null
        /// command is written as nil.
        /// </summary>
        private ICommand _add_btn;
        private string _barter;
        /// <summary>
        /// Each _DISP field is a separate string from its code field. Assigning BARTER leaves
        /// BARTER_DISP unchanged, so a caller that changes a code must set the display text too;
        /// the same holds for HSCD, SAIHI and VEFLG.
        /// </summary>
        private string _barter_disp;
        private string _biko;
        private string _busho;
        /// <summary>
        /// CRTUSER and UPDUSER are ordinary settable strings. Nothing here fills them when the row
        /// is created or changed.
        /// </summary>
        private string _crtuser;
        private ICommand _del_btn;
        private string _eigyono;
        /// <summary>
        /// GENKAKIN, KETLIMIT and TEISHKIN are strings, so no parsing or range check happens here.
        /// Any text, an empty string included, is stored as given.
        /// </summary>
        private string _genkakin;
        /// <summary>
        /// GENKEI, KJADD and VETEIAN are typed object, so any value fits. For serialization to
        /// succeed, the runtime type assigned must be one DataContractSerializer knows, since it
        /// records that type beside the value.
        /// </summary>
        private object _genkei;
        private string _hscd;
        private string _hscd_disp;
        private string _ketlimit;
        private object _kjadd;
        private string _kjcd9;
        /// <summary>
        /// RECVFLG and VEFLG are strings rather than bools, so this class enforces no set of
        /// allowed values.
        /// </summary>
        private string _recvflg;
        private string _saihi;
        private string _saihi_disp;
        private string _smj;
        private string _teishkin;
        private string _upduser;
        private string _veflg;
        private string _veflg_disp;
        /// <summary>
        /// VEID is a plain settable string. No format or uniqueness is checked, so two rows can
        /// hold the same VEID.
        /// </summary>
        private string _veid;
        private object _veteian;
        private string _zusetucd;
        /// <summary>
        /// ZumenInfo is an IEnumerable, so it may be a lazy sequence that is re-evaluated each time
        /// a reader enumerates it. Only replacing the reference notifies.
        /// </summary>
        private IEnumerable<WsVeZumenNo> _zumenInfo;

        /// <summary>
        /// ADDBTN
        /// </summary>
        [DataMember]
        public ICommand ADD_BTN
        {
            get { return this._add_btn; }
            // The field is written before OnPropertyChanged runs, so a handler that reads ADD_BTN
            // in response already sees the new command.
            set { this._add_btn = value; this.OnPropertyChanged(nameof(ADD_BTN)); }
        }

        /// <summary>
        /// BARTER
        /// </summary>
        [DataMember]
        public string BARTER
        {
            get { return this._barter; }
            // Changing BARTER raises only the BARTER notification. A view showing BARTER_DISP is
            // not refreshed until that property is assigned too.
            set { this._barter = value; this.OnPropertyChanged(nameof(BARTER)); }
        }

        /// <summary>
        /// BARTER表示
        /// </summary>
        [DataMember]
        public string BARTER_DISP
        {
            get { return this._barter_disp; }
            set { this._barter_disp = value; this.OnPropertyChanged(nameof(BARTER_DISP)); }
        }

        /// <summary>
        /// 備考
        /// </summary>
        [DataMember]
        public string BIKO
        {
            get { return this._biko; }
            set { this._biko = value; this.OnPropertyChanged(nameof(BIKO)); }
        }

        /// <summary>
        /// BUSHO
        /// </summary>
        [DataMember]
        public string BUSHO
        {
            get { return this._busho; }
            set { this._busho = value; this.OnPropertyChanged(nameof(BUSHO)); }
        }

        /// <summary>
        /// CRTUSER
        /// </summary>
        [DataMember]
        public string CRTUSER
        {
            get { return this._crtuser; }
            set { this._crtuser = value; this.OnPropertyChanged(nameof(CRTUSER)); }
        }

        /// <summary>
        /// DELBTN
        /// </summary>
        [DataMember]
        public ICommand DEL_BTN
        {
            get { return this._del_btn; }
            set { this._del_btn = value; this.OnPropertyChanged(nameof(DEL_BTN)); }
        }

        /// <summary>
        /// EIGYONO
        /// </summary>
        [DataMember]
        public string EIGYONO
        {
            get { return this._eigyono; }
            set { this._eigyono = value; this.OnPropertyChanged(nameof(EIGYONO)); }
        }

        /// <summary>
        /// GENKAKIN
        /// </summary>
        [DataMember]
        public string GENKAKIN
        {
            get { return this._genkakin; }
            set { this._genkakin = value; this.OnPropertyChanged(nameof(GENKAKIN)); }
        }

        /// <summary>
        /// GENKEI
        /// </summary>
        [DataMember]
        public object GENKEI
        {
            get { return this._genkei; }
            // Reassigning GENKEI with an object equal to the current one still notifies, because
            // the setter never compares old and new values.
            set { this._genkei = value; this.OnPropertyChanged(nameof(GENKEI)); }
        }

        /// <summary>
        /// HSCD
        /// </summary>
        [DataMember]
        public string HSCD
        {
            get { return this._hscd; }
            set { this._hscd = value; this.OnPropertyChanged(nameof(HSCD)); }
        }

        /// <summary>
        /// HSCD表示
        /// </summary>
        [DataMember]
        public string HSCD_DISP
        {
            get { return this._hscd_disp; }
            set { this._hscd_disp = value; this.OnPropertyChanged(nameof(HSCD_DISP)); }
        }

        /// <summary>
        /// KETLIMIT
        /// </summary>
        [DataMember]
        public string KETLIMIT
        {
            get { return this._ketlimit; }
            set { this._ketlimit = value; this.OnPropertyChanged(nameof(KETLIMIT)); }
        }

        /// <summary>
        /// KJADD
        /// </summary>
        [DataMember]
        public object KJADD
        {
            get { return this._kjadd; }
            set { this._kjadd = value; this.OnPropertyChanged(nameof(KJADD)); }
        }

        /// <summary>
        /// KJCD9
        /// </summary>
        [DataMember]
        public string KJCD9
        {
            get { return this._kjcd9; }
            set { this._kjcd9 = value; this.OnPropertyChanged(nameof(KJCD9)); }
        }

        /// <summary>
        /// RECVFLG
        /// </summary>
        [DataMember]
        public string RECVFLG
        {
            get { return this._recvflg; }
            set { this._recvflg = value; this.OnPropertyChanged(nameof(RECVFLG)); }
        }

        /// <summary>
        /// SAIHI
        /// </summary>
        [DataMember]
        public string SAIHI
        {
            get { return this._saihi; }
            set { this._saihi = value; this.OnPropertyChanged(nameof(SAIHI)); }
        }

        /// <summary>
        /// SAIHI表示
        /// </summary>
        [DataMember]
        public string SAIHI_DISP
        {
            get { return this._saihi_disp; }
            set { this._saihi_disp = value; this.OnPropertyChanged(nameof(SAIHI_DISP)); }
        }

        /// <summary>
        /// SMJ
        /// </summary>
        [DataMember]
        public string SMJ
        {
            get { return this._smj; }
            set { this._smj = value; this.OnPropertyChanged(nameof(SMJ)); }
        }

        /// <summary>
        /// TEISHKIN
        /// </summary>
        [DataMember]
        public string TEISHKIN
        {
            get { return this._teishkin; }
            set { this._teishkin = value; this.OnPropertyChanged(nameof(TEISHKIN)); }
        }

        /// <summary>
        /// UPDUSER
        /// </summary>
        [DataMember]
        public string UPDUSER
        {
            get { return this._upduser; }
            set { this._upduser = value; this.OnPropertyChanged(nameof(UPDUSER)); }
        }

        /// <summary>
        /// VEFLG
        /// </summary>
        [DataMember]
        public string VEFLG
        {
            get { return this._veflg; }
            set { this._veflg = value; this.OnPropertyChanged(nameof(VEFLG)); }
        }

        /// <summary>
        /// VEFLG表示
        /// </summary>
        [DataMember]
        public string VEFLG_DISP
        {
            get { return this._veflg_disp; }
            set { this._veflg_disp = value; this.OnPropertyChanged(nameof(VEFLG_DISP)); }
        }

        /// <summary>
        /// VEID
        /// </summary>
        [DataMember]
        public string VEID
        {
            get { return this._veid; }
            set { this._veid = value; this.OnPropertyChanged(nameof(VEID)); }
        }

        /// <summary>
        /// VETEIAN
        /// </summary>
        [DataMember]
        public object VETEIAN
        {
            get { return this._veteian; }
            set { this._veteian = value; this.OnPropertyChanged(nameof(VETEIAN)); }
        }

        /// <summary>
        /// ZUSETUCD
        /// </summary>
        [DataMember]
        public string ZUSETUCD
        {
            get { return this._zusetucd; }
            set { this._zusetucd = value; this.OnPropertyChanged(nameof(ZUSETUCD)); }
        }

        /// <summary>
        /// ZumenInfo
        /// </summary>
        [DataMember]
        public IEnumerable<WsVeZumenNo> ZumenInfo
        {
            get { return this._zumenInfo; }
            // Assigning null is allowed and notifies. Readers must handle a null ZumenInfo,
            // because the field also starts null.
            set { this._zumenInfo = value; this.OnPropertyChanged(nameof(ZumenInfo)); }
        }
    }
}
