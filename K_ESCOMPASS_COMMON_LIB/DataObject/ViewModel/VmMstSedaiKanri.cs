/*
 * Carries MstSedaiKanriList as an ObservableCollection of UdtMstSedaiKanri rows and
 * MstSedaiKanriDetailList as a plain IEnumerable of UdtMstSedaiKanriDetail rows, each behind a
 * setter that stores the value and calls OnPropertyChanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Mst世代管理 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMstSedaiKanri : KViewModelBase
    {
        /// <summary>
        /// Typed as IEnumerable, so item changes raise no collection events; only assigning a new
        /// sequence notifies, and a deferred query assigned here is re-run on each enumeration.
        /// </summary>
        private IEnumerable<UdtMstSedaiKanriDetail> _mstSedaiKanriDetailList;
        private ObservableCollection<UdtMstSedaiKanri> _mstSedaiKanriList;

        /// <summary>
        /// Mst世代管理Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstSedaiKanriDetail> MstSedaiKanriDetailList
        {
            get { return this._mstSedaiKanriDetailList; }
            set { this._mstSedaiKanriDetailList = value; this.OnPropertyChanged(nameof(MstSedaiKanriDetailList)); }
        }

        /// <summary>
        /// Mst世代管理一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtMstSedaiKanri> MstSedaiKanriList
        {
            get { return this._mstSedaiKanriList; }
            set { this._mstSedaiKanriList = value; this.OnPropertyChanged(nameof(MstSedaiKanriList)); }
        }
    }
}
