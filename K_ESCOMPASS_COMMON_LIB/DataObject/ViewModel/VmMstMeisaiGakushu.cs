/*
 * Holds the GakushuKaishaList entries, the VmMstMeisaiGakushuList rows in GakushuList, and the
 * number chosen in SelectGakushuKaishaNo. Each [DataMember] setter stores the value and then calls
 * OnPropertyChanged with the property name, so bindings and the serializer both go through the
 * same setters.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Mst明細Gakushu (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMstMeisaiGakushu : KViewModelBase
    {
        private ObservableCollection<UdtMstMeisaiGakushuKaisha> _gakushuKaishaList;
        private ObservableCollection<VmMstMeisaiGakushuList> _gakushuList;
        /// <summary>
        /// Nullable and starts as null; the setter does not check the number against
        /// GakushuKaishaList and does not filter GakushuList.
        /// </summary>
        private int? _selectGakushuKaishaNo;

        /// <summary>
        /// GakushuKaisha一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtMstMeisaiGakushuKaisha> GakushuKaishaList
        {
            get { return this._gakushuKaishaList; }
            set { this._gakushuKaishaList = value; this.OnPropertyChanged(nameof(GakushuKaishaList)); }
        }

        /// <summary>
        /// Gakushu一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<VmMstMeisaiGakushuList> GakushuList
        {
            get { return this._gakushuList; }
            set { this._gakushuList = value; this.OnPropertyChanged(nameof(GakushuList)); }
        }

        /// <summary>
        /// SelectGakushuKaishaNo
        /// </summary>
        [DataMember]
        public int? SelectGakushuKaishaNo
        {
            get { return this._selectGakushuKaishaNo; }
            // There is no equality check, so assigning the current number again still calls
            // OnPropertyChanged.
            set { this._selectGakushuKaishaNo = value; this.OnPropertyChanged(nameof(SelectGakushuKaishaNo)); }
        }
    }
}
