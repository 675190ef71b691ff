/*
 * Pairs one UdtIOIshikiDetail value with a list of UdtSetsubiIkatsuB records for the detail
 * screen, both serializable. Assigning either one replaces it by reference and calls
 * OnPropertyChanged. Edits made inside the list raise nothing from this class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細詳細 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMeisaiShosai : KViewModelBase
    {
        private UdtIOIshikiDetail _ishikiList;
        private IList<UdtSetsubiIkatsuB> _setsubiIkatsuList;

        /// <summary>
        /// 一式一覧
        /// </summary>
        [DataMember]
        public UdtIOIshikiDetail IshikiList
        {
            get { return this._ishikiList; }
            set { this._ishikiList = value; this.OnPropertyChanged(nameof(IshikiList)); }
        }

        /// <summary>
        /// SetsubiIkatsu一覧
        /// </summary>
        [DataMember]
        public IList<UdtSetsubiIkatsuB> SetsubiIkatsuList
        {
            get { return this._setsubiIkatsuList; }
            set { this._setsubiIkatsuList = value; this.OnPropertyChanged(nameof(SetsubiIkatsuList)); }
        }
    }
}
