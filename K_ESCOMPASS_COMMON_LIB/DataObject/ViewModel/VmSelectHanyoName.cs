/*
 * Holds a display list, a selected entry and two title strings as bindable, serializable
 * properties; each setter stores the value and then calls OnPropertyChanged with its own name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Select汎用名称 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSelectHanyoName : KViewModelBase
    {
        private string _comboTitle;
        /// <summary>
        /// Replacing DispList raises a notification, but Add or Remove on the list already held
        /// does not, because the reference is stored as given.
        /// </summary>
        private List<UdtHanyoNameRet> _dispList;
        /// <summary>
        /// Nothing here ties SelectData to DispList: a new DispList leaves SelectData unchanged, so
        /// it may refer to an entry that is no longer in the list.
        /// </summary>
        private UdtHanyoNameRet _selectData;
        private string _windowTitle;

        /// <summary>
        /// ComboTitle
        /// </summary>
        [DataMember]
        public string ComboTitle
        {
            get { return this._comboTitle; }
            set { this._comboTitle = value; this.OnPropertyChanged(nameof(ComboTitle)); }
        }

        /// <summary>
        /// 表示一覧
        /// </summary>
        [DataMember]
        public List<UdtHanyoNameRet> DispList
        {
            get { return this._dispList; }
            set { this._dispList = value; this.OnPropertyChanged(nameof(DispList)); }
        }

        /// <summary>
        /// SelectData
        /// </summary>
        [DataMember]
        public UdtHanyoNameRet SelectData
        {
            get { return this._selectData; }
            set { this._selectData = value; this.OnPropertyChanged(nameof(SelectData)); }
        }

        /// <summary>
        /// WindowTitle
        /// </summary>
        [DataMember]
        public string WindowTitle
        {
            get { return this._windowTitle; }
            set { this._windowTitle = value; this.OnPropertyChanged(nameof(WindowTitle)); }
        }
    }
}
