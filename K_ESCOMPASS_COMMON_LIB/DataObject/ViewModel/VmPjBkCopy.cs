/*
 * Collects the options for copying a building record as serializable, bindable properties: several
 * bool flags, the new code and two names, integer mode and option codes, the source number, an
 * optional target project, and the list of selected records. Each setter stores the value and
 * calls the base OnPropertyChanged with its own name, and nothing here checks that the values fit
 * together. The flags and int codes take their zero defaults until assigned. SelectInf and the
 * nullable numbers start as null, so code that reads them must handle an instance that was never
 * filled.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// PjBkCopy (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmPjBkCopy : KViewModelBase
    {
        /// <summary>
        /// The bool flags all start false on a fresh instance, so any option that is not set
        /// explicitly is off.
        /// </summary>
        private bool _autoNumberingEdabanFlg;
        private bool _bkNmSaveAsFlg;
        private string _bukenCode;
        private string _bukenName1;
        private string _bukenName2;
        private bool _childCopyFlg;
        /// <summary>
        /// DataCopyMode and OptionCd are plain int codes that default to 0. This class defines no
        /// named values for them and does not check their range.
        /// </summary>
        private int _dataCopyMode;
        /// <summary>
        /// FromPjBkNo is a non-nullable int, so an unset source reads as 0. ToProjectNo below is
        /// int? and reads as null when unset.
        /// </summary>
        private int _fromPjBkNo;
        private int _optionCd;
        /// <summary>
        /// Nullable, unlike DataCopyMode, so "no mode given" is null rather than 0.
        /// </summary>
        private int? _rirekiMode;
        /// <summary>
        /// Null until assigned. The setter stores the caller's list without copying it, so later
        /// changes to that list show here without a notification.
        /// </summary>
        private List<UdtIOProjectBukenInf> _selectInf;
        private int? _toProjectNo;

        /// <summary>
        /// AutoNumberingEdabanフラグ
        /// </summary>
        [DataMember]
        public bool AutoNumberingEdabanFlg
        {
            get { return this._autoNumberingEdabanFlg; }
            set { this._autoNumberingEdabanFlg = value; this.OnPropertyChanged(nameof(AutoNumberingEdabanFlg)); }
        }

        /// <summary>
        /// Bk名称SaveAsフラグ
        /// </summary>
        [DataMember]
        public bool BkNmSaveAsFlg
        {
            get { return this._bkNmSaveAsFlg; }
            set { this._bkNmSaveAsFlg = value; this.OnPropertyChanged(nameof(BkNmSaveAsFlg)); }
        }

        /// <summary>
        /// 物件コード
        /// </summary>
        [DataMember]
        public string BukenCode
        {
            get { return this._bukenCode; }
            set { this._bukenCode = value; this.OnPropertyChanged(nameof(BukenCode)); }
        }

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public string BukenName1
        {
            get { return this._bukenName1; }
            set { this._bukenName1 = value; this.OnPropertyChanged(nameof(BukenName1)); }
        }

        /// <summary>
        /// 物件名称2
        /// </summary>
        [DataMember]
        public string BukenName2
        {
            get { return this._bukenName2; }
            set { this._bukenName2 = value; this.OnPropertyChanged(nameof(BukenName2)); }
        }

        /// <summary>
        /// ChildCopyフラグ
        /// </summary>
        [DataMember]
        public bool ChildCopyFlg
        {
            get { return this._childCopyFlg; }
            set { this._childCopyFlg = value; this.OnPropertyChanged(nameof(ChildCopyFlg)); }
        }

        /// <summary>
        /// DataCopyモード
        /// </summary>
        [DataMember]
        public int DataCopyMode
        {
            get { return this._dataCopyMode; }
            set { this._dataCopyMode = value; this.OnPropertyChanged(nameof(DataCopyMode)); }
        }

        /// <summary>
        /// FromPjBkNo
        /// </summary>
        [DataMember]
        public int FromPjBkNo
        {
            get { return this._fromPjBkNo; }
            set { this._fromPjBkNo = value; this.OnPropertyChanged(nameof(FromPjBkNo)); }
        }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCd
        {
            get { return this._optionCd; }
            set { this._optionCd = value; this.OnPropertyChanged(nameof(OptionCd)); }
        }

        /// <summary>
        /// Rirekiモード
        /// </summary>
        [DataMember]
        public int? RirekiMode
        {
            get { return this._rirekiMode; }
            set { this._rirekiMode = value; this.OnPropertyChanged(nameof(RirekiMode)); }
        }

        /// <summary>
        /// SelectInf
        /// </summary>
        [DataMember]
        public List<UdtIOProjectBukenInf> SelectInf
        {
            get { return this._selectInf; }
            set { this._selectInf = value; this.OnPropertyChanged(nameof(SelectInf)); }
        }

        /// <summary>
        /// ToプロジェクトNo
        /// </summary>
        [DataMember]
        public int? ToProjectNo
        {
            get { return this._toProjectNo; }
            set { this._toProjectNo = value; this.OnPropertyChanged(nameof(ToProjectNo)); }
        }
    }
}
