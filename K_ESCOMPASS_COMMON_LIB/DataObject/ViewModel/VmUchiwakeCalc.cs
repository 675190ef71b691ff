/*
 * Gathers the data used around a breakdown calculation under one notifying object. It holds
 * sequences typed as IEnumerable (GroupSimulationList, KaiJudge, OyaUchiwakeDetailList,
 * OyaUchiwakeList, VmUchiwakeViewAll), two arrays (TopUchiwakeDetailList, TopUchiwakeList), seven
 * ObservableCollection lists of UdtIOUchiwake rows, and three string members. Only the
 * ObservableCollection members raise their own collection-change events when items are added or
 * removed; the IEnumerable and array members report only whole replacement through their setters.
 * A second constructor fills a new instance from any source object through DataObjectProperty.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 内訳Calc (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUchiwakeCalc : KViewModelBase
    {
        /// <summary>
        /// IEnumerable members hold whatever sequence is assigned, as given, so a lazy query
        /// assigned here is re-run on every enumeration.
        /// </summary>
        private IEnumerable<UdtGroupSimulation> _groupSimulationList;
        private IEnumerable<UdtUchiwakemeisaiKaiJugde> _kaiJudge;
        private string _mitsumoriCalc;
        private IEnumerable<UdtIOUchiwakeDetail> _oyaUchiwakeDetailList;
        /// <summary>
        /// OyaUchiwakeList, TopUchiwakeList and UchiwakeList all hold UdtIOUchiwakeInf, and the
        /// three detail members all hold UdtIOUchiwakeDetail, so they differ only in container
        /// type.
        /// </summary>
        private IEnumerable<UdtIOUchiwakeInf> _oyaUchiwakeList;
        /// <summary>
        /// Arrays have a fixed length, so adding a top-level row means building and assigning a new
        /// array, which then raises the setter's notification.
        /// </summary>
        private UdtIOUchiwakeDetail[] _topUchiwakeDetailList;
        private UdtIOUchiwakeInf[] _topUchiwakeList;
        private ObservableCollection<UdtIOUchiwakeDALRIVOBiko> _uchiwakeDALRIVOBiko;
        private ObservableCollection<UdtIOUchiwakeDetail> _uchiwakeDetailList;
        private ObservableCollection<UdtIOUchiwakeKeihiInf> _uchiwakeKeihiList;
        private ObservableCollection<UdtIOUchiwakeInf> _uchiwakeList;
        private ObservableCollection<UdtIOUchiwakeRomuInf> _uchiwakeRomuList;
        /// <summary>
        /// This is the only field with an initialiser, so UchiwakeSetteiList is an empty collection
        /// from construction on while every other reference member stays null until assigned.
        /// Callers can add settings without a null check but must check the rest.
        /// </summary>
        private ObservableCollection<UdtIOUchiwakeSettei> _uchiwakeSetteiList = new ObservableCollection<UdtIOUchiwakeSettei>();
        private ObservableCollection<UdtIOUchiwakeTekiyo> _uchiwakeTekiyoList;
        /// <summary>
        /// ViewModel, VmRomuInf and MitsumoriCalc are plain strings; nothing in this class parses
        /// or fills them.
        /// </summary>
        private string _viewModel;
        private string _vmRomuInf;
        /// <summary>
        /// VmUchiwakeView elements are held by reference, so editing one of them does not pass
        /// through this setter.
        /// </summary>
        private IEnumerable<VmUchiwakeView> _vmUchiwakeViewAll;

        /// <summary>
        /// グループSimulation一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtGroupSimulation> GroupSimulationList
        {
            get { return this._groupSimulationList; }
            set { this._groupSimulationList = value; this.OnPropertyChanged(nameof(GroupSimulationList)); }
        }

        /// <summary>
        /// KaiJudge
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> KaiJudge
        {
            get { return this._kaiJudge; }
            set { this._kaiJudge = value; this.OnPropertyChanged(nameof(KaiJudge)); }
        }

        /// <summary>
        /// 見積Calc
        /// </summary>
        [DataMember]
        public string MitsumoriCalc
        {
            get { return this._mitsumoriCalc; }
            set { this._mitsumoriCalc = value; this.OnPropertyChanged(nameof(MitsumoriCalc)); }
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
        /// 親内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> OyaUchiwakeList
        {
            get { return this._oyaUchiwakeList; }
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
            set { this._topUchiwakeList = value; this.OnPropertyChanged(nameof(TopUchiwakeList)); }
        }

        /// <summary>
        /// 内訳DALRIVO備考
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOUchiwakeDALRIVOBiko> UchiwakeDALRIVOBiko
        {
            get { return this._uchiwakeDALRIVOBiko; }
            set { this._uchiwakeDALRIVOBiko = value; this.OnPropertyChanged(nameof(UchiwakeDALRIVOBiko)); }
        }

        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOUchiwakeDetail> UchiwakeDetailList
        {
            get { return this._uchiwakeDetailList; }
            set { this._uchiwakeDetailList = value; this.OnPropertyChanged(nameof(UchiwakeDetailList)); }
        }

        /// <summary>
        /// 内訳経費一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOUchiwakeKeihiInf> UchiwakeKeihiList
        {
            get { return this._uchiwakeKeihiList; }
            set { this._uchiwakeKeihiList = value; this.OnPropertyChanged(nameof(UchiwakeKeihiList)); }
        }

        /// <summary>
        /// 内訳一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOUchiwakeInf> UchiwakeList
        {
            get { return this._uchiwakeList; }
            set { this._uchiwakeList = value; this.OnPropertyChanged(nameof(UchiwakeList)); }
        }

        /// <summary>
        /// 内訳労務一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOUchiwakeRomuInf> UchiwakeRomuList
        {
            get { return this._uchiwakeRomuList; }
            set { this._uchiwakeRomuList = value; this.OnPropertyChanged(nameof(UchiwakeRomuList)); }
        }

        /// <summary>
        /// 内訳Settei一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOUchiwakeSettei> UchiwakeSetteiList
        {
            get { return this._uchiwakeSetteiList; }
            // Assigning null here replaces the initial empty collection, after which the field
            // initialiser's no-null-check guarantee no longer holds.
            set { this._uchiwakeSetteiList = value; this.OnPropertyChanged(nameof(UchiwakeSetteiList)); }
        }

        /// <summary>
        /// 内訳摘要一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOUchiwakeTekiyo> UchiwakeTekiyoList
        {
            get { return this._uchiwakeTekiyoList; }
            set { this._uchiwakeTekiyoList = value; this.OnPropertyChanged(nameof(UchiwakeTekiyoList)); }
        }

        /// <summary>
        /// ViewModel
        /// </summary>
        [DataMember]
        public string ViewModel
        {
            get { return this._viewModel; }
            set { this._viewModel = value; this.OnPropertyChanged(nameof(ViewModel)); }
        }

        /// <summary>
        /// Vm労務Inf
        /// </summary>
        [DataMember]
        public string VmRomuInf
        {
            get { return this._vmRomuInf; }
            set { this._vmRomuInf = value; this.OnPropertyChanged(nameof(VmRomuInf)); }
        }

        /// <summary>
        /// Vm内訳ViewAll
        /// </summary>
        [DataMember]
        public IEnumerable<VmUchiwakeView> VmUchiwakeViewAll
        {
            get { return this._vmUchiwakeViewAll; }
            set { this._vmUchiwakeViewAll = value; this.OnPropertyChanged(nameof(VmUchiwakeViewAll)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmUchiwakeCalc()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public VmUchiwakeCalc(object source)
        {
            // A null source is skipped, leaving a plain instance with only UchiwakeSetteiList
            // created. Field initialisers run before this body, so that collection exists whether
            // or not anything is copied.
            if (source != null)
            {
                // Plain properties are copied first and list properties second, each through
                // DataObjectProperty. Which members match depends on those helpers and on the
                // source's type.
                DataObjectProperty.CopyProperties(source, this);
                DataObjectProperty.CopyListProperties(source, this);
            }
        }
    }
}
