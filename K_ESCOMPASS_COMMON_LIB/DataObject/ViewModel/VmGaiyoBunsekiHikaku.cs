/*
 * Holds the state of the overview-analysis comparison screen: search conditions, the property
 * search results and the user's selection, graph output rows, and many lookup lists that feed
 * combo boxes. Every property follows one pattern: the setter replaces the stored reference and
 * raises OnPropertyChanged with its own name, so a bound view rebinds to the new object. The
 * lookup lists start as empty observable collections and can be filled in place with AddRange,
 * which never raises a property change itself. The search partial replaces BukenSearcResult and
 * OutputGraphData and filters MasterGenerationComboData.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// GaiyoBunsekiHikaku (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmGaiyoBunsekiHikaku : KViewModelBase
    {
        /// <summary>
        /// Unlike the lookup lists, this starts null, so readers must handle null before the first
        /// search. UpdateSearchResultBukenList assigns a materialized list.
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> _bukenSearcResult;
        /// <summary>
        /// The code-name lookup lists all start as empty ObservableCollection instances, so
        /// AddRange can append to them at once and bound lists see each addition through the
        /// collection's own events. DataContractSerializer does not run field initializers, so
        /// after deserialization a member missing from the payload leaves its field null.
        /// </summary>
        private ICollection<UdtHanyoNameRet> _chakoNengapiHyogenKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _gaibuGradeKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _kanminKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _kanseiNengapiHyogenKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _kenchikuchiKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _kenchikunushiKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _kinoKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _kojiShubetsuKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _kozoKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _kuikoShubetsuKbnList = new ObservableCollection<UdtHanyoNameRet>();
        /// <summary>
        /// This is a List, not an observable collection, so in-place edits raise no notification;
        /// replace it through the property to refresh bindings. QueryComboData reads it and treats
        /// null as empty.
        /// </summary>
        private List<UdtMstSedaiKanri> _masterGenerationComboData = new List<UdtMstSedaiKanri>();
        private ICollection<UdtHanyoNameRet> _mitsumorikiKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _naibuGradeKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _nyusatsuHoshikiKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _nyusatsuKeishikiKbnList = new ObservableCollection<UdtHanyoNameRet>();
        /// <summary>
        /// Replaced wholesale by UpdateSearchResultGraphList rather than cleared and refilled.
        /// </summary>
        private ObservableCollection<VmOutputGraph> _outputGraphData = new ObservableCollection<VmOutputGraph>();
        /// <summary>
        /// Null means no project number is set; the class never derives it from the search results
        /// or the selection.
        /// </summary>
        private int? _projectNo;
        private ICollection<UdtHanyoNameRet> _sagyojokyoKbnList = new ObservableCollection<UdtHanyoNameRet>();
        /// <summary>
        /// Starts as a new parameter object, so search code can set condition fields without a null
        /// check. Replacing it through the property drops every condition at once.
        /// </summary>
        private UdtSearchBukenPrm _searchConditions = new UdtSearchBukenPrm();
        /// <summary>
        /// Same element type as MasterGenerationComboData, but a separate observable collection;
        /// nothing here keeps the two in step.
        /// </summary>
        private ICollection<UdtMstSedaiKanri> _sedaiKanriList = new ObservableCollection<UdtMstSedaiKanri>();
        private ICollection<UdtHanyoNameRet> _seigaisanKbnList = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _sekeiKbnListNm = new ObservableCollection<UdtHanyoNameRet>();
        private ICollection<UdtHanyoNameRet> _sekei_jimushoKbnList = new ObservableCollection<UdtHanyoNameRet>();
        /// <summary>
        /// A plain List: adding or removing selected items raises no notification, and only
        /// assigning a new list does.
        /// </summary>
        private List<UdtIOProjectBukenInf> _selectedBukenList = new List<UdtIOProjectBukenInf>();
        private ICollection<UdtHanyoNameRet> _setsubiKojiKbnList = new ObservableCollection<UdtHanyoNameRet>();
        /// <summary>
        /// The branch and user lists hold their own result types, so AddRange calls for them must
        /// pass sequences of exactly those types.
        /// </summary>
        private ICollection<UdtReadShitenListRet> _shitenList = new ObservableCollection<UdtReadShitenListRet>();
        private ICollection<UdtHanyoNameRet> _tatemonoYotoKbnList = new ObservableCollection<UdtHanyoNameRet>();
        /// <summary>
        /// Kept apart from SedaiKanriList and MasterGenerationComboData, with its own element type.
        /// </summary>
        private ICollection<UdtSedaiRet> _teiKakeritsuSedaiList = new ObservableCollection<UdtSedaiRet>();
        private ICollection<UdtReadUserListRet> _userList = new ObservableCollection<UdtReadUserListRet>();
        /// <summary>
        /// Its property name is lower-case, and nameof passes that exact name to the notification,
        /// so bindings must use jvKbnList as written.
        /// </summary>
        private ICollection<UdtHanyoNameRet> _jvKbnList = new ObservableCollection<UdtHanyoNameRet>();

        /// <summary>
        /// 物件SearcResult
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOProjectBukenInf> BukenSearcResult
        {
            get { return this._bukenSearcResult; }
            // Typed IEnumerable: if a caller assigns a lazy query instead of going through
            // UpdateSearchResultBukenList, each enumeration runs it again.
            set { this._bukenSearcResult = value; this.OnPropertyChanged(nameof(BukenSearcResult)); }
        }

        /// <summary>
        /// ChakoNengapiHyogen区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> ChakoNengapiHyogenKbnList
        {
            get { return this._chakoNengapiHyogenKbnList; }
            set { this._chakoNengapiHyogenKbnList = value; this.OnPropertyChanged(nameof(ChakoNengapiHyogenKbnList)); }
        }

        /// <summary>
        /// GaibuGrade区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> GaibuGradeKbnList
        {
            get { return this._gaibuGradeKbnList; }
            set { this._gaibuGradeKbnList = value; this.OnPropertyChanged(nameof(GaibuGradeKbnList)); }
        }

        /// <summary>
        /// Kanmin区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> KanminKbnList
        {
            get { return this._kanminKbnList; }
            set { this._kanminKbnList = value; this.OnPropertyChanged(nameof(KanminKbnList)); }
        }

        /// <summary>
        /// KanseiNengapiHyogen区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> KanseiNengapiHyogenKbnList
        {
            get { return this._kanseiNengapiHyogenKbnList; }
            set { this._kanseiNengapiHyogenKbnList = value; this.OnPropertyChanged(nameof(KanseiNengapiHyogenKbnList)); }
        }

        /// <summary>
        /// Kenchikuchi区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> KenchikuchiKbnList
        {
            get { return this._kenchikuchiKbnList; }
            set { this._kenchikuchiKbnList = value; this.OnPropertyChanged(nameof(KenchikuchiKbnList)); }
        }

        /// <summary>
        /// Kenchikunushi区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> KenchikunushiKbnList
        {
            get { return this._kenchikunushiKbnList; }
            set { this._kenchikunushiKbnList = value; this.OnPropertyChanged(nameof(KenchikunushiKbnList)); }
        }

        /// <summary>
        /// Kino区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> KinoKbnList
        {
            get { return this._kinoKbnList; }
            set { this._kinoKbnList = value; this.OnPropertyChanged(nameof(KinoKbnList)); }
        }

        /// <summary>
        /// 工事種別区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> KojiShubetsuKbnList
        {
            get { return this._kojiShubetsuKbnList; }
            set { this._kojiShubetsuKbnList = value; this.OnPropertyChanged(nameof(KojiShubetsuKbnList)); }
        }

        /// <summary>
        /// Kozo区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> KozoKbnList
        {
            get { return this._kozoKbnList; }
            set { this._kozoKbnList = value; this.OnPropertyChanged(nameof(KozoKbnList)); }
        }

        /// <summary>
        /// Kuiko種別区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> KuikoShubetsuKbnList
        {
            get { return this._kuikoShubetsuKbnList; }
            set { this._kuikoShubetsuKbnList = value; this.OnPropertyChanged(nameof(KuikoShubetsuKbnList)); }
        }

        /// <summary>
        /// MasterGenerationComboData
        /// </summary>
        [DataMember]
        public List<UdtMstSedaiKanri> MasterGenerationComboData
        {
            get { return this._masterGenerationComboData; }
            // Assigning null is allowed. QueryComboData still works because it falls back to an
            // empty list, but other readers of this property get null.
            set { this._masterGenerationComboData = value; this.OnPropertyChanged(nameof(MasterGenerationComboData)); }
        }

        /// <summary>
        /// Mitsumoriki区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> MitsumorikiKbnList
        {
            get { return this._mitsumorikiKbnList; }
            set { this._mitsumorikiKbnList = value; this.OnPropertyChanged(nameof(MitsumorikiKbnList)); }
        }

        /// <summary>
        /// NaibuGrade区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> NaibuGradeKbnList
        {
            get { return this._naibuGradeKbnList; }
            set { this._naibuGradeKbnList = value; this.OnPropertyChanged(nameof(NaibuGradeKbnList)); }
        }

        /// <summary>
        /// NyusatsuHoshiki区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> NyusatsuHoshikiKbnList
        {
            get { return this._nyusatsuHoshikiKbnList; }
            set { this._nyusatsuHoshikiKbnList = value; this.OnPropertyChanged(nameof(NyusatsuHoshikiKbnList)); }
        }

        /// <summary>
        /// NyusatsuKeishiki区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> NyusatsuKeishikiKbnList
        {
            get { return this._nyusatsuKeishikiKbnList; }
            set { this._nyusatsuKeishikiKbnList = value; this.OnPropertyChanged(nameof(NyusatsuKeishikiKbnList)); }
        }

        /// <summary>
        /// OutputGraphData
        /// </summary>
        [DataMember]
        public ObservableCollection<VmOutputGraph> OutputGraphData
        {
            get { return this._outputGraphData; }
            // Notifies only when a new collection is assigned; row additions and removals are
            // reported by the ObservableCollection itself.
            set { this._outputGraphData = value; this.OnPropertyChanged(nameof(OutputGraphData)); }
        }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? ProjectNo
        {
            get { return this._projectNo; }
            set { this._projectNo = value; this.OnPropertyChanged(nameof(ProjectNo)); }
        }

        /// <summary>
        /// Sagyojokyo区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> SagyojokyoKbnList
        {
            get { return this._sagyojokyoKbnList; }
            set { this._sagyojokyoKbnList = value; this.OnPropertyChanged(nameof(SagyojokyoKbnList)); }
        }

        /// <summary>
        /// SearchConditions
        /// </summary>
        [DataMember]
        public UdtSearchBukenPrm SearchConditions
        {
            get { return this._searchConditions; }
            // Replacing the conditions object notifies once, but changes to individual fields
            // inside it are not reported by this class.
            set { this._searchConditions = value; this.OnPropertyChanged(nameof(SearchConditions)); }
        }

        /// <summary>
        /// 世代管理一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtMstSedaiKanri> SedaiKanriList
        {
            get { return this._sedaiKanriList; }
            // Filling this in place through AddRange raises only the collection's own events,
            // because the property reference does not change.
            set { this._sedaiKanriList = value; this.OnPropertyChanged(nameof(SedaiKanriList)); }
        }

        /// <summary>
        /// Seigaisan区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> SeigaisanKbnList
        {
            get { return this._seigaisanKbnList; }
            set { this._seigaisanKbnList = value; this.OnPropertyChanged(nameof(SeigaisanKbnList)); }
        }

        /// <summary>
        /// Sekei区分一覧名称
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> SekeiKbnListNm
        {
            get { return this._sekeiKbnListNm; }
            set { this._sekeiKbnListNm = value; this.OnPropertyChanged(nameof(SekeiKbnListNm)); }
        }

        /// <summary>
        /// SekeijimushoKbnList
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> Sekei_jimushoKbnList
        {
            get { return this._sekei_jimushoKbnList; }
            set { this._sekei_jimushoKbnList = value; this.OnPropertyChanged(nameof(Sekei_jimushoKbnList)); }
        }

        /// <summary>
        /// Selected物件一覧
        /// </summary>
        [DataMember]
        public List<UdtIOProjectBukenInf> SelectedBukenList
        {
            get { return this._selectedBukenList; }
            // Assigning a new list notifies once and drops the old list object, so code still
            // holding the old reference sees stale contents.
            set { this._selectedBukenList = value; this.OnPropertyChanged(nameof(SelectedBukenList)); }
        }

        /// <summary>
        /// Setsubi工事区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> SetsubiKojiKbnList
        {
            get { return this._setsubiKojiKbnList; }
            set { this._setsubiKojiKbnList = value; this.OnPropertyChanged(nameof(SetsubiKojiKbnList)); }
        }

        /// <summary>
        /// 支店一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtReadShitenListRet> ShitenList
        {
            get { return this._shitenList; }
            set { this._shitenList = value; this.OnPropertyChanged(nameof(ShitenList)); }
        }

        /// <summary>
        /// TatemonoYoto区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> TatemonoYotoKbnList
        {
            get { return this._tatemonoYotoKbnList; }
            set { this._tatemonoYotoKbnList = value; this.OnPropertyChanged(nameof(TatemonoYotoKbnList)); }
        }

        /// <summary>
        /// Tei掛率世代一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtSedaiRet> TeiKakeritsuSedaiList
        {
            get { return this._teiKakeritsuSedaiList; }
            set { this._teiKakeritsuSedaiList = value; this.OnPropertyChanged(nameof(TeiKakeritsuSedaiList)); }
        }

        /// <summary>
        /// ユーザー一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtReadUserListRet> UserList
        {
            get { return this._userList; }
            set { this._userList = value; this.OnPropertyChanged(nameof(UserList)); }
        }

        /// <summary>
        /// jv区分一覧
        /// </summary>
        [DataMember]
        public ICollection<UdtHanyoNameRet> jvKbnList
        {
            get { return this._jvKbnList; }
            set { this._jvKbnList = value; this.OnPropertyChanged(nameof(jvKbnList)); }
        }

        /// <summary>
        /// 一覧に項目を追加します。
        /// </summary>
        /// <typeparam name="T">項目の型</typeparam>
        /// <param name="target">追加先の一覧</param>
        /// <param name="items">追加する項目</param>
        public void AddRange<T>(ICollection<T> target, IEnumerable<T> items)
        {
            // A null item sequence is a no-op, so callers can pass a lookup result that may be
            // missing. A null target is not checked and throws on the first Add when items is
            // non-empty.
            if (items == null)
            {
                // Returning early leaves the target untouched, including any entries it already
                // holds.
                return;
            }
            // Items are appended in enumeration order after any existing entries. Duplicates are
            // not filtered, so calling this twice with the same source doubles the list.
            foreach (T item in items)
            {
                // Adding one item at a time means an ObservableCollection target raises one
                // CollectionChanged event per item, for example 12 events for 12 items, and no
                // OnPropertyChanged is raised.
                target.Add(item);
            }
        }
    }
}
