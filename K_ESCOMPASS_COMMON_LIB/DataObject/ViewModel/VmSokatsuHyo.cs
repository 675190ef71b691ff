using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SokatsuHyo (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmSokatsuHyo : KViewModelBase
    {
        private IEnumerable<long?> _uchiwakeNoList;
        private ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> _treeData;
        private int?[] _touNoList;
        private bool _tobetsuSumColKeisanShikiFlg;
        private IEnumerable<string> _templateFileList;
        private string _tO_NM;
        private IEnumerable<VmSokatsuTouUchiwake> _sokatsuTouUchiwakeList;
        private ObservableCollection<UdtSokatsuTouUchiKg> _sokatsuTouUchiKgList;
        private ObservableCollection<UdtSokatsuTou> _sokatsuTouList;
        private object _sokatsuTouKg;
        private object[] _sokatsuHyo;
        private ObservableCollection<UdtSokatsuHeiretsu> _sokatsuHeiretsuList;
        private ObservableCollection<UdtSokatsuHeiUchiKg> _sokatsuHeiUchiKgList;
        private ObservableCollection<VmSokatsuHeiKg> _sokatsuHeiKg;
        private string _setsubikojiMasterNo;
        private bool _setsubikojiFlgWelsavik;
        private string _selectedTempate;
        private object[] _sekouKadou;
        private string _n030_MoveUp;
        private string _n030_MoveDown;
        private bool[] _hasCheckedArari;
        private int _currentTouPosition;
        private UdtBukenInf _bukenInf;

        /// <summary>
        /// 物件Inf
        /// </summary>
        [DataMember]
        public UdtBukenInf BukenInf
        {
            get { return this._bukenInf; }
            set { this._bukenInf = value; this.OnPropertyChanged(nameof(BukenInf)); }
        }

        /// <summary>
        /// CurrentTouPosition
        /// </summary>
        [DataMember]
        public int CurrentTouPosition
        {
            get { return this._currentTouPosition; }
            set { this._currentTouPosition = value; this.OnPropertyChanged(nameof(CurrentTouPosition)); }
        }

        /// <summary>
        /// HasCheckedArari
        /// </summary>
        [DataMember]
        public bool[] HasCheckedArari
        {
            get { return this._hasCheckedArari; }
            set { this._hasCheckedArari = value; this.OnPropertyChanged(nameof(HasCheckedArari)); }
        }

        /// <summary>
        /// N030MoveDown
        /// </summary>
        [DataMember]
        public string N030_MoveDown
        {
            get { return this._n030_MoveDown; }
            set { this._n030_MoveDown = value; this.OnPropertyChanged(nameof(N030_MoveDown)); }
        }

        /// <summary>
        /// N030MoveUp
        /// </summary>
        [DataMember]
        public string N030_MoveUp
        {
            get { return this._n030_MoveUp; }
            set { this._n030_MoveUp = value; this.OnPropertyChanged(nameof(N030_MoveUp)); }
        }

        /// <summary>
        /// SekouKadou
        /// </summary>
        [DataMember]
        public object[] SekouKadou
        {
            get { return this._sekouKadou; }
            set { this._sekouKadou = value; this.OnPropertyChanged(nameof(SekouKadou)); }
        }

        /// <summary>
        /// SelectedTempate
        /// </summary>
        [DataMember]
        public string SelectedTempate
        {
            get { return this._selectedTempate; }
            set { this._selectedTempate = value; this.OnPropertyChanged(nameof(SelectedTempate)); }
        }

        /// <summary>
        /// SetsubikojiフラグWelsavik
        /// </summary>
        [DataMember]
        public bool SetsubikojiFlgWelsavik
        {
            get { return this._setsubikojiFlgWelsavik; }
            set { this._setsubikojiFlgWelsavik = value; this.OnPropertyChanged(nameof(SetsubikojiFlgWelsavik)); }
        }

        /// <summary>
        /// SetsubikojiMasterNo
        /// </summary>
        [DataMember]
        public string SetsubikojiMasterNo
        {
            get { return this._setsubikojiMasterNo; }
            set { this._setsubikojiMasterNo = value; this.OnPropertyChanged(nameof(SetsubikojiMasterNo)); }
        }

        /// <summary>
        /// SokatsuHeiKg
        /// </summary>
        [DataMember]
        public ObservableCollection<VmSokatsuHeiKg> SokatsuHeiKg
        {
            get { return this._sokatsuHeiKg; }
            set { this._sokatsuHeiKg = value; this.OnPropertyChanged(nameof(SokatsuHeiKg)); }
        }

        /// <summary>
        /// SokatsuHeiUchiKg一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSokatsuHeiUchiKg> SokatsuHeiUchiKgList
        {
            get { return this._sokatsuHeiUchiKgList; }
            set { this._sokatsuHeiUchiKgList = value; this.OnPropertyChanged(nameof(SokatsuHeiUchiKgList)); }
        }

        /// <summary>
        /// SokatsuHeiretsu一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSokatsuHeiretsu> SokatsuHeiretsuList
        {
            get { return this._sokatsuHeiretsuList; }
            set { this._sokatsuHeiretsuList = value; this.OnPropertyChanged(nameof(SokatsuHeiretsuList)); }
        }

        /// <summary>
        /// SokatsuHyo
        /// </summary>
        [DataMember]
        public object[] SokatsuHyo
        {
            get { return this._sokatsuHyo; }
            set { this._sokatsuHyo = value; this.OnPropertyChanged(nameof(SokatsuHyo)); }
        }

        /// <summary>
        /// SokatsuTouKg
        /// </summary>
        [DataMember]
        public object SokatsuTouKg
        {
            get { return this._sokatsuTouKg; }
            set { this._sokatsuTouKg = value; this.OnPropertyChanged(nameof(SokatsuTouKg)); }
        }

        /// <summary>
        /// SokatsuTou一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSokatsuTou> SokatsuTouList
        {
            get { return this._sokatsuTouList; }
            set { this._sokatsuTouList = value; this.OnPropertyChanged(nameof(SokatsuTouList)); }
        }

        /// <summary>
        /// SokatsuTouUchiKg一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSokatsuTouUchiKg> SokatsuTouUchiKgList
        {
            get { return this._sokatsuTouUchiKgList; }
            set { this._sokatsuTouUchiKgList = value; this.OnPropertyChanged(nameof(SokatsuTouUchiKgList)); }
        }

        /// <summary>
        /// SokatsuTou内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<VmSokatsuTouUchiwake> SokatsuTouUchiwakeList
        {
            get { return this._sokatsuTouUchiwakeList; }
            set { this._sokatsuTouUchiwakeList = value; this.OnPropertyChanged(nameof(SokatsuTouUchiwakeList)); }
        }

        /// <summary>
        /// TO名称
        /// </summary>
        [DataMember]
        public string TO_NM
        {
            get { return this._tO_NM; }
            set { this._tO_NM = value; this.OnPropertyChanged(nameof(TO_NM)); }
        }

        /// <summary>
        /// TemplateFile一覧
        /// </summary>
        [DataMember]
        public IEnumerable<string> TemplateFileList
        {
            get { return this._templateFileList; }
            set { this._templateFileList = value; this.OnPropertyChanged(nameof(TemplateFileList)); }
        }

        /// <summary>
        /// TobetsuSum列KeisanShikiフラグ
        /// </summary>
        [DataMember]
        public bool TobetsuSumColKeisanShikiFlg
        {
            get { return this._tobetsuSumColKeisanShikiFlg; }
            set { this._tobetsuSumColKeisanShikiFlg = value; this.OnPropertyChanged(nameof(TobetsuSumColKeisanShikiFlg)); }
        }

        /// <summary>
        /// TouNo一覧
        /// </summary>
        [DataMember]
        public int?[] TouNoList
        {
            get { return this._touNoList; }
            set { this._touNoList = value; this.OnPropertyChanged(nameof(TouNoList)); }
        }

        /// <summary>
        /// TreeData
        /// </summary>
        [DataMember]
        public ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> TreeData
        {
            get { return this._treeData; }
            set { this._treeData = value; this.OnPropertyChanged(nameof(TreeData)); }
        }

        /// <summary>
        /// 内訳No一覧
        /// </summary>
        [DataMember]
        public IEnumerable<long?> UchiwakeNoList
        {
            get { return this._uchiwakeNoList; }
            set { this._uchiwakeNoList = value; this.OnPropertyChanged(nameof(UchiwakeNoList)); }
        }
    }
}
