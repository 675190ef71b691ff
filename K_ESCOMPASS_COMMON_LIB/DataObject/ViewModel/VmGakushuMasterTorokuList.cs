/*
 * One selectable row of the GakushuMaster registration list, wrapping a single
 * UdtMeisaiGakushuToroku with selection and enablement flags; every setter raises
 * OnPropertyChanged with its own name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// GakushuMaster登録一覧 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmGakushuMasterTorokuList : KViewModelBase
    {
        /// <summary>
        /// Three-state, so null is distinct from false; bindings that need a plain bool must map
        /// null themselves.
        /// </summary>
        private bool? _isEnabled;
        private bool _isSelected;
        /// <summary>
        /// Despite its plural name, this holds one UdtMeisaiGakushuToroku object, not a collection,
        /// and it starts null.
        /// </summary>
        private UdtMeisaiGakushuToroku _torokuList;

        /// <summary>
        /// IsEnabled
        /// </summary>
        [DataMember]
        public bool? IsEnabled
        {
            get { return this._isEnabled; }
            set { this._isEnabled = value; this.OnPropertyChanged(nameof(IsEnabled)); }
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
        /// 登録一覧
        /// </summary>
        [DataMember]
        public UdtMeisaiGakushuToroku TorokuList
        {
            get { return this._torokuList; }
            set { this._torokuList = value; this.OnPropertyChanged(nameof(TorokuList)); }
        }
    }
}
