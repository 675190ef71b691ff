/*
 * Holds the state of a detail-calculation screen as a serializable view model: detail rows, their
 * tekiyo and detail lists, cost lists, and the parent and top uchiwake they belong to. Every
 * property is a plain backing field behind a setter that stores the value and then calls
 * OnPropertyChanged with the property's own name. The other partial parts act on this state:
 * RefreshParent edits MeisaiList, and SetMeisaiCondtionParameter copies OyaUchiwakeList into a
 * WsUchiwakeParam. The second constructor fills a new instance from any object through
 * DataObjectProperty, and does nothing when given null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細Calc (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMeisaiCalc : KViewModelBase
    {
        /// <summary>
        /// The fields start null and stay null until set; nothing here creates empty collections.
        /// Fields typed object accept any value, so readers must cast.
        /// </summary>
        private object _besshiNm;
        private object _config;
        /// <summary>
        /// ObservableCollection raises its own CollectionChanged when items are added or removed.
        /// That is separate from the property notification, which fires only when the whole
        /// collection is replaced.
        /// </summary>
        private ObservableCollection<UdtIOMeisaiDetail> _gaibuMeisaiDetailList;
        private ObservableCollection<UdtIOMeisaiTekiyo> _gaibuMeisaiTekiyoList;
        /// <summary>
        /// IEnumerable fields may hold a deferred LINQ query, which re-runs each time it is
        /// enumerated.
        /// </summary>
        private IEnumerable<UdtGroupSimulation> _groupSimulationList;
        private string _gyoushaNg;
        private object _hokatsu;
        private string _ioBango;
        private ObservableCollection<UdtIOIshikiDetail> _ishikiDetailList;
        private string _ishikiList;
        private ObservableCollection<UdtIOKohiDetail> _kohiDetailList;
        private ObservableCollection<UdtIOKohiDetail> _kohiList;
        private ObservableCollection<UdtIOMeisaiDALRIVOBiko> _meisaiDALRIVOBiko;
        private ObservableCollection<UdtIOMeisaiDetail> _meisaiDetailList;
        private string _meisaiGrpList;
        private object _meisaiKazei;
        private ObservableCollection<UdtIOMeisaiInf> _meisaiList;
        private object _meisaiNm;
        private ObservableCollection<UdtIOMeisaiTekiyo> _meisaiTekiyoList;
        private IEnumerable<UdtIOUchiwakeDetail> _oyaUchiwakeDetailList;
        private string _oyaUchiwakeKamokuKagaiList;
        /// <summary>
        /// The array fields are fixed in size, and changing an element never passes through a
        /// setter, so no notification fires.
        /// </summary>
        private UdtIOUchiwakeKeihiInf[] _oyaUchiwakeKeihiList;
        private IEnumerable<UdtIOUchiwakeInf> _oyaUchiwakeList;
        private UdtIOUchiwakeDetail[] _topUchiwakeDetailList;
        private UdtIOUchiwakeInf[] _topUchiwakeList;
        private UdtIOUchiwakeInf _uchiwakeInf;
        private IEnumerable<VmMeisaiView> _vmMeisaiViewAll;

        /// <summary>
        /// Besshi名称
        /// </summary>
        [DataMember]
        public object BesshiNm
        {
            // The [DataMember] attributes sit on the properties, not the fields, so under
            // [DataContract] the serializer reads and writes through these accessors. When
            // deserializing, each setter runs and raises its notification.
            get { return this._besshiNm; }
            // There is no equality check, so assigning the same value still notifies. The value is
            // stored before notifying so that listeners read the new value.
            set { this._besshiNm = value; this.OnPropertyChanged(nameof(BesshiNm)); }
        }

        /// <summary>
        /// Config
        /// </summary>
        [DataMember]
        public object Config
        {
            get { return this._config; }
            // nameof keeps the notified name in step if the property is renamed.
            set { this._config = value; this.OnPropertyChanged(nameof(Config)); }
        }

        /// <summary>
        /// Gaibu明細Detail一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOMeisaiDetail> GaibuMeisaiDetailList
        {
            get { return this._gaibuMeisaiDetailList; }
            // Adding rows to this collection doesn't go through the setter; only assigning a new
            // collection calls OnPropertyChanged.
            set { this._gaibuMeisaiDetailList = value; this.OnPropertyChanged(nameof(GaibuMeisaiDetailList)); }
        }

        /// <summary>
        /// Gaibu明細摘要一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOMeisaiTekiyo> GaibuMeisaiTekiyoList
        {
            get { return this._gaibuMeisaiTekiyoList; }
            set { this._gaibuMeisaiTekiyoList = value; this.OnPropertyChanged(nameof(GaibuMeisaiTekiyoList)); }
        }

        /// <summary>
        /// グループSimulation一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtGroupSimulation> GroupSimulationList
        {
            get { return this._groupSimulationList; }
            // A reader that enumerates this twice runs a deferred query twice and may see
            // different results.
            set { this._groupSimulationList = value; this.OnPropertyChanged(nameof(GroupSimulationList)); }
        }

        /// <summary>
        /// GyoushaNg
        /// </summary>
        [DataMember]
        public string GyoushaNg
        {
            get { return this._gyoushaNg; }
            set { this._gyoushaNg = value; this.OnPropertyChanged(nameof(GyoushaNg)); }
        }

        /// <summary>
        /// Hokatsu
        /// </summary>
        [DataMember]
        public object Hokatsu
        {
            get { return this._hokatsu; }
            set { this._hokatsu = value; this.OnPropertyChanged(nameof(Hokatsu)); }
        }

        /// <summary>
        /// IoBango
        /// </summary>
        [DataMember]
        public string IoBango
        {
            get { return this._ioBango; }
            set { this._ioBango = value; this.OnPropertyChanged(nameof(IoBango)); }
        }

        /// <summary>
        /// 一式Detail一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOIshikiDetail> IshikiDetailList
        {
            get { return this._ishikiDetailList; }
            set { this._ishikiDetailList = value; this.OnPropertyChanged(nameof(IshikiDetailList)); }
        }

        /// <summary>
        /// 一式一覧
        /// </summary>
        [DataMember]
        public string IshikiList
        {
            get { return this._ishikiList; }
            // IshikiList holds a single string, unlike IshikiDetailList, which holds a collection.
            set { this._ishikiList = value; this.OnPropertyChanged(nameof(IshikiList)); }
        }

        /// <summary>
        /// 工費Detail一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOKohiDetail> KohiDetailList
        {
            get { return this._kohiDetailList; }
            set { this._kohiDetailList = value; this.OnPropertyChanged(nameof(KohiDetailList)); }
        }

        /// <summary>
        /// 工費一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOKohiDetail> KohiList
        {
            get { return this._kohiList; }
            // KohiList and KohiDetailList share the element type UdtIOKohiDetail but have separate
            // fields; assigning one never changes the other.
            set { this._kohiList = value; this.OnPropertyChanged(nameof(KohiList)); }
        }

        /// <summary>
        /// 明細DALRIVO備考
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOMeisaiDALRIVOBiko> MeisaiDALRIVOBiko
        {
            get { return this._meisaiDALRIVOBiko; }
            set { this._meisaiDALRIVOBiko = value; this.OnPropertyChanged(nameof(MeisaiDALRIVOBiko)); }
        }

        /// <summary>
        /// 明細Detail一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOMeisaiDetail> MeisaiDetailList
        {
            get { return this._meisaiDetailList; }
            set { this._meisaiDetailList = value; this.OnPropertyChanged(nameof(MeisaiDetailList)); }
        }

        /// <summary>
        /// 明細Grp一覧
        /// </summary>
        [DataMember]
        public string MeisaiGrpList
        {
            get { return this._meisaiGrpList; }
            // MeisaiGrpList is a string, not a collection.
            set { this._meisaiGrpList = value; this.OnPropertyChanged(nameof(MeisaiGrpList)); }
        }

        /// <summary>
        /// 明細Kazei
        /// </summary>
        [DataMember]
        public object MeisaiKazei
        {
            get { return this._meisaiKazei; }
            set { this._meisaiKazei = value; this.OnPropertyChanged(nameof(MeisaiKazei)); }
        }

        /// <summary>
        /// 明細一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOMeisaiInf> MeisaiList
        {
            get { return this._meisaiList; }
            // RefreshParent reads and edits this list in place; its Remove goes through the
            // collection, so this setter doesn't run. When the list is null, RefreshParent returns
            // without doing anything.
            set { this._meisaiList = value; this.OnPropertyChanged(nameof(MeisaiList)); }
        }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public object MeisaiNm
        {
            get { return this._meisaiNm; }
            set { this._meisaiNm = value; this.OnPropertyChanged(nameof(MeisaiNm)); }
        }

        /// <summary>
        /// 明細摘要一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOMeisaiTekiyo> MeisaiTekiyoList
        {
            get { return this._meisaiTekiyoList; }
            set { this._meisaiTekiyoList = value; this.OnPropertyChanged(nameof(MeisaiTekiyoList)); }
        }

        /// <summary>
        /// 親内訳Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> OyaUchiwakeDetailList
        {
            get { return this._oyaUchiwakeDetailList; }
            set { this._oyaUchiwakeDetailList = value; this.OnPropertyChanged(nameof(OyaUchiwakeDetailList)); }
        }

        /// <summary>
        /// 親内訳科目Kagai一覧
        /// </summary>
        [DataMember]
        public string OyaUchiwakeKamokuKagaiList
        {
            get { return this._oyaUchiwakeKamokuKagaiList; }
            set { this._oyaUchiwakeKamokuKagaiList = value; this.OnPropertyChanged(nameof(OyaUchiwakeKamokuKagaiList)); }
        }

        /// <summary>
        /// 親内訳経費一覧
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeKeihiInf[] OyaUchiwakeKeihiList
        {
            get { return this._oyaUchiwakeKeihiList; }
            // Array-typed; replacing the array notifies, writing one element does not.
            set { this._oyaUchiwakeKeihiList = value; this.OnPropertyChanged(nameof(OyaUchiwakeKeihiList)); }
        }

        /// <summary>
        /// 親内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> OyaUchiwakeList
        {
            get { return this._oyaUchiwakeList; }
            // SetMeisaiCondtionParameter turns a null value into an empty list and materialises a
            // deferred query at the moment of that call.
            set { this._oyaUchiwakeList = value; this.OnPropertyChanged(nameof(OyaUchiwakeList)); }
        }

        /// <summary>
        /// Top内訳Detail一覧
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail[] TopUchiwakeDetailList
        {
            get { return this._topUchiwakeDetailList; }
            set { this._topUchiwakeDetailList = value; this.OnPropertyChanged(nameof(TopUchiwakeDetailList)); }
        }

        /// <summary>
        /// Top内訳一覧
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf[] TopUchiwakeList
        {
            get { return this._topUchiwakeList; }
            // Replacing an element of TopUchiwakeList in place bypasses this setter and raises no
            // notification.
            set { this._topUchiwakeList = value; this.OnPropertyChanged(nameof(TopUchiwakeList)); }
        }

        /// <summary>
        /// 内訳Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf UchiwakeInf
        {
            get { return this._uchiwakeInf; }
            // Holds one uchiwake record, not a list; setting it leaves TopUchiwakeList and
            // OyaUchiwakeList unchanged.
            set { this._uchiwakeInf = value; this.OnPropertyChanged(nameof(UchiwakeInf)); }
        }

        /// <summary>
        /// Vm明細ViewAll
        /// </summary>
        [DataMember]
        public IEnumerable<VmMeisaiView> VmMeisaiViewAll
        {
            get { return this._vmMeisaiViewAll; }
            // Like the other IEnumerable properties, this may hold a deferred sequence, which is
            // evaluated again on each read.
            set { this._vmMeisaiViewAll = value; this.OnPropertyChanged(nameof(VmMeisaiViewAll)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmMeisaiCalc()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public VmMeisaiCalc(object source)
        {
            // With a null source, every property keeps its default null and no copy helper is
            // called.
            if (source != null)
            {
                // Runs before the list copy, so for a property touched by both helpers, the list
                // step's value is the one that remains.
                DataObjectProperty.CopyProperties(source, this);
                DataObjectProperty.CopyListProperties(source, this);
            }
        }
    }
}
