/*
 * Holds the state of the GakushuMaster registration screen: the GakushuKaisha entries to choose
 * from, the chosen entry's number and name, a registration category, and the rows to register.
 * Each setter stores its value and raises OnPropertyChanged with its own name. Nothing here keeps
 * the selected number, the selected name and the GakushuKaisha list consistent, so callers must
 * update them together.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// GakushuMaster登録 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmGakushuMasterToroku : KViewModelBase
    {
        /// <summary>
        /// Starts null; because it is typed IEnumerable, an assigned lazy query runs again on every
        /// enumeration.
        /// </summary>
        private IEnumerable<UdtMeisaiGakushuKaishaRet> _gakushuKaishaList;
        /// <summary>
        /// Also starts null, unlike the lists in the analysis view model, so readers must check it
        /// before adding rows.
        /// </summary>
        private ObservableCollection<VmGakushuMasterTorokuList> _gakushuTorokuList;
        /// <summary>
        /// Null means nothing is selected. SelectedGakushuKaishaNm is a separate field and is never
        /// looked up from this number.
        /// </summary>
        private int? _selectGakushuKaishaNo;
        private string _selectedGakushuKaishaNm;
        private int? _torokusuruMotoTeiKbn;

        /// <summary>
        /// GakushuKaisha一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMeisaiGakushuKaishaRet> GakushuKaishaList
        {
            get { return this._gakushuKaishaList; }
            set { this._gakushuKaishaList = value; this.OnPropertyChanged(nameof(GakushuKaishaList)); }
        }

        /// <summary>
        /// Gakushu登録一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<VmGakushuMasterTorokuList> GakushuTorokuList
        {
            get { return this._gakushuTorokuList; }
            set { this._gakushuTorokuList = value; this.OnPropertyChanged(nameof(GakushuTorokuList)); }
        }

        /// <summary>
        /// SelectGakushuKaishaNo
        /// </summary>
        [DataMember]
        public int? SelectGakushuKaishaNo
        {
            get { return this._selectGakushuKaishaNo; }
            set { this._selectGakushuKaishaNo = value; this.OnPropertyChanged(nameof(SelectGakushuKaishaNo)); }
        }

        /// <summary>
        /// SelectedGakushuKaisha名称
        /// </summary>
        [DataMember]
        public string SelectedGakushuKaishaNm
        {
            get { return this._selectedGakushuKaishaNm; }
            set { this._selectedGakushuKaishaNm = value; this.OnPropertyChanged(nameof(SelectedGakushuKaishaNm)); }
        }

        /// <summary>
        /// TorokusuruMotoTei区分
        /// </summary>
        [DataMember]
        public int? TorokusuruMotoTeiKbn
        {
            get { return this._torokusuruMotoTeiKbn; }
            set { this._torokusuruMotoTeiKbn = value; this.OnPropertyChanged(nameof(TorokusuruMotoTeiKbn)); }
        }
    }
}
