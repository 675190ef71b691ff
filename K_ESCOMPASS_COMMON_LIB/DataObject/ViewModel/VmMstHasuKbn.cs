/*
 * Carries two independent lists for data binding and serialization: UdtMstHasuKbn rows in
 * MstHasuKbnList and UdtMstHasuKbnDetail rows in MstHasuKbnDetailList. Setting one list never
 * touches the other, so any link between a detail row and its parent row is left to the caller.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Mst端数区分 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMstHasuKbn : KViewModelBase
    {
        private ObservableCollection<UdtMstHasuKbnDetail> _mstHasuKbnDetailList;
        private ObservableCollection<UdtMstHasuKbn> _mstHasuKbnList;

        /// <summary>
        /// Mst端数区分Detail一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtMstHasuKbnDetail> MstHasuKbnDetailList
        {
            get { return this._mstHasuKbnDetailList; }
            // Replacing the whole collection calls OnPropertyChanged; adding or removing items in
            // place goes only through the ObservableCollection's own change events.
            set { this._mstHasuKbnDetailList = value; this.OnPropertyChanged(nameof(MstHasuKbnDetailList)); }
        }

        /// <summary>
        /// Mst端数区分一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtMstHasuKbn> MstHasuKbnList
        {
            get { return this._mstHasuKbnList; }
            set { this._mstHasuKbnList = value; this.OnPropertyChanged(nameof(MstHasuKbnList)); }
        }
    }
}
