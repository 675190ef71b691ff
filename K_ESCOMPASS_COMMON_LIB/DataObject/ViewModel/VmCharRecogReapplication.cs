/*
 * Holds seven display strings, a separate company-name string, an observable list of
 * UdtMeisaiGakushuKaishaRet entries and two independently selected entries of that same type. All
 * are data-contract properties that store the value and then call OnPropertyChanged. The list and
 * the two selections are not linked here: nothing keeps a selection inside the list or keeps the
 * two selections apart. A consumer fills RegisteredCompanyNameList and assigns each selection
 * itself.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CharRecogReapplication (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCharRecogReapplication : KViewModelBase
    {
        /// <summary>
        /// Every field starts null. In particular, RegisteredCompanyNameList holds no collection
        /// until one is assigned, so a reader that enumerates it before then receives null.
        /// </summary>
        private string _cancel;
        private string _charRecogReapplicationText;
        private string _chooseCompanyText;
        private string _explanatoryText;
        private string _meisaiGakushuMasterText;
        private string _ok;
        private string _registeredCompanyName;
        /// <summary>
        /// Because this is an ObservableCollection, adding or removing entries is reported through
        /// the collection's own CollectionChanged event. The RegisteredCompanyNameList setter
        /// notifies only when the whole collection is replaced.
        /// </summary>
        private ObservableCollection<UdtMeisaiGakushuKaishaRet> _registeredCompanyNameList;
        /// <summary>
        /// The two selection fields may refer to the same entry or to different ones, and assigning
        /// one does not change the other.
        /// </summary>
        private UdtMeisaiGakushuKaishaRet _selectedCompanyForCharRecogReapply;
        private UdtMeisaiGakushuKaishaRet _selectedCompanyForMeisaiGakushu;
        private string _title;

        /// <summary>
        /// Cancel
        /// </summary>
        [DataMember]
        public string Cancel
        {
            get { return this._cancel; }
            set { this._cancel = value; this.OnPropertyChanged(nameof(Cancel)); }
        }

        /// <summary>
        /// CharRecogReapplicationText
        /// </summary>
        [DataMember]
        public string CharRecogReapplicationText
        {
            get { return this._charRecogReapplicationText; }
            set { this._charRecogReapplicationText = value; this.OnPropertyChanged(nameof(CharRecogReapplicationText)); }
        }

        /// <summary>
        /// ChooseCompanyText
        /// </summary>
        [DataMember]
        public string ChooseCompanyText
        {
            get { return this._chooseCompanyText; }
            set { this._chooseCompanyText = value; this.OnPropertyChanged(nameof(ChooseCompanyText)); }
        }

        /// <summary>
        /// ExplanatoryText
        /// </summary>
        [DataMember]
        public string ExplanatoryText
        {
            get { return this._explanatoryText; }
            set { this._explanatoryText = value; this.OnPropertyChanged(nameof(ExplanatoryText)); }
        }

        /// <summary>
        /// 明細GakushuMasterText
        /// </summary>
        [DataMember]
        public string MeisaiGakushuMasterText
        {
            get { return this._meisaiGakushuMasterText; }
            set { this._meisaiGakushuMasterText = value; this.OnPropertyChanged(nameof(MeisaiGakushuMasterText)); }
        }

        /// <summary>
        /// Ok
        /// </summary>
        [DataMember]
        public string Ok
        {
            get { return this._ok; }
            set { this._ok = value; this.OnPropertyChanged(nameof(Ok)); }
        }

        /// <summary>
        /// RegisteredCompany名称
        /// </summary>
        [DataMember]
        public string RegisteredCompanyName
        {
            get { return this._registeredCompanyName; }
            set { this._registeredCompanyName = value; this.OnPropertyChanged(nameof(RegisteredCompanyName)); }
        }

        /// <summary>
        /// RegisteredCompany名称一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtMeisaiGakushuKaishaRet> RegisteredCompanyNameList
        {
            get { return this._registeredCompanyNameList; }
            // Replacing the list does not clear either selected entry. After a reload, a selection
            // can still refer to an object that is not in the new collection.
            set { this._registeredCompanyNameList = value; this.OnPropertyChanged(nameof(RegisteredCompanyNameList)); }
        }

        /// <summary>
        /// SelectedCompanyForCharRecogReapply
        /// </summary>
        [DataMember]
        public UdtMeisaiGakushuKaishaRet SelectedCompanyForCharRecogReapply
        {
            get { return this._selectedCompanyForCharRecogReapply; }
            // Null is accepted and is stored and notified like any other value, which leaves no
            // entry chosen for this purpose.
            set { this._selectedCompanyForCharRecogReapply = value; this.OnPropertyChanged(nameof(SelectedCompanyForCharRecogReapply)); }
        }

        /// <summary>
        /// SelectedCompanyFor明細Gakushu
        /// </summary>
        [DataMember]
        public UdtMeisaiGakushuKaishaRet SelectedCompanyForMeisaiGakushu
        {
            get { return this._selectedCompanyForMeisaiGakushu; }
            set { this._selectedCompanyForMeisaiGakushu = value; this.OnPropertyChanged(nameof(SelectedCompanyForMeisaiGakushu)); }
        }

        /// <summary>
        /// Title
        /// </summary>
        [DataMember]
        public string Title
        {
            get { return this._title; }
            set { this._title = value; this.OnPropertyChanged(nameof(Title)); }
        }
    }
}
