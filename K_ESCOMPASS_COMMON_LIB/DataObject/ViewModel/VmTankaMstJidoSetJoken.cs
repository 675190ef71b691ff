/*
 * Backs a window with OK and Cancel buttons. It holds every piece of display text (window title,
 * group headers, labels, check-box captions, and copy, cut and paste headers), the item sources
 * for its selection lists, one command with three object-typed values beside it, and the
 * UdtIOBukenSetei being edited. Each member is a plain field behind a property whose setter stores
 * the value and then calls OnPropertyChanged with nameof the property, so a renamed property keeps
 * its notification name in step. No field has an initialiser, so every reference starts null and
 * the window shows nothing until its owner fills them.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Input;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 単価MstJidoSetJoken (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmTankaMstJidoSetJoken : KViewModelBase
    {
        /// <summary>
        /// This caption, like the labels and group headers, is display text only; no member of this
        /// class reads it.
        /// </summary>
        private string _beshiMeisaiJikoCheckContent;
        /// <summary>
        /// Holds a reference to the setting object. Changes made to its own members do not pass
        /// through this setter, so they raise no BukenSetei notification from this class.
        /// </summary>
        private UdtIOBukenSetei _bukenSetei;
        private string _cancelButtonContent;
        /// <summary>
        /// A single command field; the three object-typed Copy, Cut and Paste values further down
        /// are stored next to it, but this class never passes them to it or calls it.
        /// </summary>
        private ICommand _cmdKakeritsuTextBoxEdit;
        /// <summary>
        /// Item sources are stored by reference as IEnumerable, so whether a list reacts to added
        /// or removed items depends on the concrete collection assigned. The setter notifies only
        /// on replacement.
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> _codeKensakuJokenItemSource;
        private string _codeKensakuJokenLabelContent;
        /// <summary>
        /// Unlike the other item sources, this one holds UdtMstHasuKbn elements rather than
        /// UdtHanyoNameRet, so code filling or reading it works with a different element type.
        /// </summary>
        private IEnumerable<UdtMstHasuKbn> _hasuChoseiItemSource;
        private string _hasuChoseiLabelContent;
        /// <summary>
        /// The Copy, Cut and Paste headers are three separate strings, each with its own
        /// notification, so changing all three raises three notifications.
        /// </summary>
        private string _headerCopy;
        private string _headerCut;
        private string _headerPaste;
        private string _jikoJokenGroupHeader;
        private string _kakeritsuLabelContent;
        private string _masterTaniSetCheckContent;
        private IEnumerable<UdtHanyoNameRet> _meisaiTankaItemSource;
        /// <summary>
        /// Each label has its own string field, so a label whose text was never set shows as null.
        /// </summary>
        private string _meisaiTankaLabelContent;
        private string _meisaiTankaSetJokenLabelContent;
        private IEnumerable<UdtHanyoNameRet> _meisaiTnSetJokenItemSource;
        /// <summary>
        /// The OK and Cancel captions are text only; no result or close action is held in this
        /// class.
        /// </summary>
        private string _okButtonContent;
        /// <summary>
        /// Typed as object, so any value, including null, is accepted without a type check, and a
        /// mismatch would only show where the value is used.
        /// </summary>
        private object _prmKakeritsuTextBoxEditCopy;
        private object _prmKakeritsuTextBoxEditCut;
        private object _prmKakeritsuTextBoxEditPaste;
        private IEnumerable<UdtHanyoNameRet> _saiyoTankaItemSource;
        private string _saiyoTankaLabelContent;
        private string _tankaMarumeTaniGroupHeader;
        private string _tankaSaiyoJokenGroupHeader;
        private string _windowTitle;

        /// <summary>
        /// Beshi明細JikoCheckContent
        /// </summary>
        [DataMember]
        public string BeshiMeisaiJikoCheckContent
        {
            get { return this._beshiMeisaiJikoCheckContent; }
            // The notification is raised on every assignment, even when the new text equals the
            // old one, because the setter does no comparison.
            set { this._beshiMeisaiJikoCheckContent = value; this.OnPropertyChanged(nameof(BeshiMeisaiJikoCheckContent)); }
        }

        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukenSetei
        {
            get { return this._bukenSetei; }
            // Because there is no equality check, re-assigning the same instance still raises
            // BukenSetei, telling listeners again.
            set { this._bukenSetei = value; this.OnPropertyChanged(nameof(BukenSetei)); }
        }

        /// <summary>
        /// CancelButtonContent
        /// </summary>
        [DataMember]
        public string CancelButtonContent
        {
            get { return this._cancelButtonContent; }
            set { this._cancelButtonContent = value; this.OnPropertyChanged(nameof(CancelButtonContent)); }
        }

        /// <summary>
        /// Cmd掛率TextBoxEdit
        /// </summary>
        [DataMember]
        public ICommand CmdKakeritsuTextBoxEdit
        {
            get { return this._cmdKakeritsuTextBoxEdit; }
            // Replacing the command raises a notification under CmdKakeritsuTextBoxEdit; the
            // command object is never invoked from this class.
            set { this._cmdKakeritsuTextBoxEdit = value; this.OnPropertyChanged(nameof(CmdKakeritsuTextBoxEdit)); }
        }

        /// <summary>
        /// コードKensakuJokenItemSource
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> CodeKensakuJokenItemSource
        {
            get { return this._codeKensakuJokenItemSource; }
            set { this._codeKensakuJokenItemSource = value; this.OnPropertyChanged(nameof(CodeKensakuJokenItemSource)); }
        }

        /// <summary>
        /// コードKensakuJokenLabelContent
        /// </summary>
        [DataMember]
        public string CodeKensakuJokenLabelContent
        {
            get { return this._codeKensakuJokenLabelContent; }
            set { this._codeKensakuJokenLabelContent = value; this.OnPropertyChanged(nameof(CodeKensakuJokenLabelContent)); }
        }

        /// <summary>
        /// 端数調整ItemSource
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbn> HasuChoseiItemSource
        {
            get { return this._hasuChoseiItemSource; }
            // The notification name is HasuChoseiItemSource, matching the property, because nameof
            // ties it to the identifier at compile time.
            set { this._hasuChoseiItemSource = value; this.OnPropertyChanged(nameof(HasuChoseiItemSource)); }
        }

        /// <summary>
        /// 端数調整LabelContent
        /// </summary>
        [DataMember]
        public string HasuChoseiLabelContent
        {
            get { return this._hasuChoseiLabelContent; }
            set { this._hasuChoseiLabelContent = value; this.OnPropertyChanged(nameof(HasuChoseiLabelContent)); }
        }

        /// <summary>
        /// HeaderCopy
        /// </summary>
        [DataMember]
        public string HeaderCopy
        {
            get { return this._headerCopy; }
            set { this._headerCopy = value; this.OnPropertyChanged(nameof(HeaderCopy)); }
        }

        /// <summary>
        /// HeaderCut
        /// </summary>
        [DataMember]
        public string HeaderCut
        {
            get { return this._headerCut; }
            set { this._headerCut = value; this.OnPropertyChanged(nameof(HeaderCut)); }
        }

        /// <summary>
        /// HeaderPaste
        /// </summary>
        [DataMember]
        public string HeaderPaste
        {
            get { return this._headerPaste; }
            set { this._headerPaste = value; this.OnPropertyChanged(nameof(HeaderPaste)); }
        }

        /// <summary>
        /// JikoJokenグループHeader
        /// </summary>
        [DataMember]
        public string JikoJokenGroupHeader
        {
            get { return this._jikoJokenGroupHeader; }
            set { this._jikoJokenGroupHeader = value; this.OnPropertyChanged(nameof(JikoJokenGroupHeader)); }
        }

        /// <summary>
        /// 掛率LabelContent
        /// </summary>
        [DataMember]
        public string KakeritsuLabelContent
        {
            get { return this._kakeritsuLabelContent; }
            set { this._kakeritsuLabelContent = value; this.OnPropertyChanged(nameof(KakeritsuLabelContent)); }
        }

        /// <summary>
        /// Master単位SetCheckContent
        /// </summary>
        [DataMember]
        public string MasterTaniSetCheckContent
        {
            get { return this._masterTaniSetCheckContent; }
            set { this._masterTaniSetCheckContent = value; this.OnPropertyChanged(nameof(MasterTaniSetCheckContent)); }
        }

        /// <summary>
        /// 明細単価ItemSource
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MeisaiTankaItemSource
        {
            get { return this._meisaiTankaItemSource; }
            // MeisaiTankaItemSource, MeisaiTnSetJokenItemSource, SaiyoTankaItemSource and
            // CodeKensakuJokenItemSource all share the element type UdtHanyoNameRet. The same
            // sequence could therefore be assigned to more than one of them, and it would then be
            // shared by reference.
            set { this._meisaiTankaItemSource = value; this.OnPropertyChanged(nameof(MeisaiTankaItemSource)); }
        }

        /// <summary>
        /// 明細単価LabelContent
        /// </summary>
        [DataMember]
        public string MeisaiTankaLabelContent
        {
            get { return this._meisaiTankaLabelContent; }
            set { this._meisaiTankaLabelContent = value; this.OnPropertyChanged(nameof(MeisaiTankaLabelContent)); }
        }

        /// <summary>
        /// 明細単価SetJokenLabelContent
        /// </summary>
        [DataMember]
        public string MeisaiTankaSetJokenLabelContent
        {
            get { return this._meisaiTankaSetJokenLabelContent; }
            set { this._meisaiTankaSetJokenLabelContent = value; this.OnPropertyChanged(nameof(MeisaiTankaSetJokenLabelContent)); }
        }

        /// <summary>
        /// 明細TnSetJokenItemSource
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MeisaiTnSetJokenItemSource
        {
            get { return this._meisaiTnSetJokenItemSource; }
            set { this._meisaiTnSetJokenItemSource = value; this.OnPropertyChanged(nameof(MeisaiTnSetJokenItemSource)); }
        }

        /// <summary>
        /// OkButtonContent
        /// </summary>
        [DataMember]
        public string OkButtonContent
        {
            get { return this._okButtonContent; }
            set { this._okButtonContent = value; this.OnPropertyChanged(nameof(OkButtonContent)); }
        }

        /// <summary>
        /// Prm掛率TextBoxEditCopy
        /// </summary>
        [DataMember]
        public object PrmKakeritsuTextBoxEditCopy
        {
            get { return this._prmKakeritsuTextBoxEditCopy; }
            // Setting one of the Copy, Cut or Paste values leaves the other two untouched.
            set { this._prmKakeritsuTextBoxEditCopy = value; this.OnPropertyChanged(nameof(PrmKakeritsuTextBoxEditCopy)); }
        }

        /// <summary>
        /// Prm掛率TextBoxEditCut
        /// </summary>
        [DataMember]
        public object PrmKakeritsuTextBoxEditCut
        {
            get { return this._prmKakeritsuTextBoxEditCut; }
            set { this._prmKakeritsuTextBoxEditCut = value; this.OnPropertyChanged(nameof(PrmKakeritsuTextBoxEditCut)); }
        }

        /// <summary>
        /// Prm掛率TextBoxEditPaste
        /// </summary>
        [DataMember]
        public object PrmKakeritsuTextBoxEditPaste
        {
            get { return this._prmKakeritsuTextBoxEditPaste; }
            set { this._prmKakeritsuTextBoxEditPaste = value; this.OnPropertyChanged(nameof(PrmKakeritsuTextBoxEditPaste)); }
        }

        /// <summary>
        /// Saiyo単価ItemSource
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> SaiyoTankaItemSource
        {
            get { return this._saiyoTankaItemSource; }
            set { this._saiyoTankaItemSource = value; this.OnPropertyChanged(nameof(SaiyoTankaItemSource)); }
        }

        /// <summary>
        /// Saiyo単価LabelContent
        /// </summary>
        [DataMember]
        public string SaiyoTankaLabelContent
        {
            get { return this._saiyoTankaLabelContent; }
            set { this._saiyoTankaLabelContent = value; this.OnPropertyChanged(nameof(SaiyoTankaLabelContent)); }
        }

        /// <summary>
        /// 単価Marume単位グループHeader
        /// </summary>
        [DataMember]
        public string TankaMarumeTaniGroupHeader
        {
            get { return this._tankaMarumeTaniGroupHeader; }
            set { this._tankaMarumeTaniGroupHeader = value; this.OnPropertyChanged(nameof(TankaMarumeTaniGroupHeader)); }
        }

        /// <summary>
        /// 単価SaiyoJokenグループHeader
        /// </summary>
        [DataMember]
        public string TankaSaiyoJokenGroupHeader
        {
            get { return this._tankaSaiyoJokenGroupHeader; }
            set { this._tankaSaiyoJokenGroupHeader = value; this.OnPropertyChanged(nameof(TankaSaiyoJokenGroupHeader)); }
        }

        /// <summary>
        /// WindowTitle
        /// </summary>
        [DataMember]
        public string WindowTitle
        {
            get { return this._windowTitle; }
            // Nothing in the class sets a default title, so WindowTitle stays null until assigned.
            set { this._windowTitle = value; this.OnPropertyChanged(nameof(WindowTitle)); }
        }
    }
}
