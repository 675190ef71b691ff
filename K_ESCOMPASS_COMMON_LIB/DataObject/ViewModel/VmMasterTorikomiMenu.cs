/*
 * Holds the state of the master import (取込) menu: the chosen Excel file, which masters to import,
 * the base and new generations, and, for each generation-managed master, an existing list, a
 * new-generation list and the selected new number. Each stored property writes its field and calls
 * OnPropertyChanged on every assignment. Some setters also announce a derived property that reads
 * other state, as ExcelFileName does for IsSelectedExcelFile. The SedaiSelection part reads and
 * writes the *ListNew and *SelectedValue properties by MASTER_KBN, so renaming one needs the
 * matching change in its switches.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Input;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// MasterTorikomiMenu (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMasterTorikomiMenu : KViewModelBase
    {
        /// <summary>
        /// These are backing fields, one per property below. Assign through the properties, because
        /// only their setters call OnPropertyChanged.
        /// </summary>
        private string _arrow;
        private string _baseSedaiLabel;
        private int? _baseYosoSelectedValue;
        /// <summary>
        /// Each generation-managed master has three members: an ObservableCollection of existing
        /// generations (here _buzaiTankaList), a sequence of new-generation choices
        /// (_buzaiTankaListNew) and the int? number picked from it (_buzaiTankaSelectedValue).
        /// </summary>
        private ObservableCollection<UdtSedaiRet> _buzaiTankaList;
        /// <summary>
        /// The *ListNew fields are typed IEnumerable, so whatever sequence is assigned is kept as
        /// given. AddNewItemIfNeeded always assigns an ObservableCollection, but SetNewSedaiList
        /// accepts any sequence.
        /// </summary>
        private IEnumerable<UdtSedaiRet> _buzaiTankaListNew;
        /// <summary>
        /// A null selection means no number. That is also how the unnumbered new generation added
        /// by AddNewItemIfNeeded is selected.
        /// </summary>
        private int? _buzaiTankaSelectedValue;
        private string _cancelButton;
        /// <summary>
        /// Most masters have a pair of Chk* strings, one ending in Mst and one in MstSheet,
        /// alongside the IsSelected* and IsSelected*MasterSheet flags. The strings and the flags
        /// are stored separately and never update each other.
        /// </summary>
        private string _chkBukenGaiyoBunsekiMst;
        private string _chkBukenGaiyoBunsekiMstSheet;
        private string _chkBuzaiKaisoMst;
        private string _chkBuzaiMeishoDetail;
        private string _chkBuzaiMeishoMst;
        private string _chkBuzaiMstSheet;
        private string _chkBuzaiTankaMst;
        private string _chkBuzaiTekiyoMst;
        private string _chkGaibuBuzaiHenkanMst;
        private string _chkGentaniMst;
        private string _chkGentaniMstSheet;
        private string _chkGroupNameMst;
        private string _chkGroupNameMstSheet;
        private string _chkInjiJunMst;
        private string _chkIshikiShuyakuMst;
        private string _chkIshikiShuyakuMstSheet;
        private string _chkIshikimonoMst;
        private string _chkKaisoHasuChoseiMst;
        private string _chkKaisoHasuChoseiMstSheet;
        private string _chkKingaiMst;
        private string _chkKingaiMstSheet;
        private string _chkKosuShubetsuMst;
        private string _chkKosuShubetsuMstSheet;
        private string _chkRomuTankaMst;
        private string _chkRomuTankaMstSheet;
        private string _chkSekoMst;
        private string _chkSekoMstSheet;
        private string _chkShumokuKamokuSaimokuMst;
        private string _chkShumokuKamokuSaimokuMstSheet;
        private string _chkStandardMst;
        private string _chkSysCommonMst;
        private string _chkTaniHenkanMst;
        private string _chkTaniHenkanMstSheet;
        private string _chkTaniMst;
        private string _chkTaniMstSheet;
        private string _chkTeacakeMst;
        private string _chkTeacakeMstSheet;
        private string _chkYakanKbnMst;
        private string _chkYakanKbnMstSheet;
        private string _chkYoso;
        private string _chkYotoMst;
        private string _chkYotoMstSheet;
        private string _chkyotoSekoMst;
        private string _chkyotoSekoMstSheet;
        private string _createNew;
        /// <summary>
        /// ICommand values are only stored and announced by their properties.
        /// </summary>
        private ICommand _createNewItem;
        private string _excelFileName;
        private string _excelFileText;
        private bool _existsSedaiList;
        private string _fileName;
        private ObservableCollection<UdtSedaiRet> _gaibuBuzaiHenkanList;
        private IEnumerable<UdtSedaiRet> _gaibuBuzaiHenkanListNew;
        private int? _gaibuBuzaiHenkanSelectedValue;
        private bool _hasCreateNewly;
        private bool _initialized;
        private ObservableCollection<UdtSedaiRet> _injiJunList;
        private IEnumerable<UdtSedaiRet> _injiJunListNew;
        private int? _injiJunSelectedValue;
        private bool _isAvailableSelectImportTargetMaster;
        private bool _isInputNewSedaiName;
        private bool _isSelectedBaseSedai;
        /// <summary>
        /// The import flags for masters are bool?, while the *MasterSheet flags are plain bool.
        /// FullCheck sets only the bool? group, and null is a value these can hold.
        /// </summary>
        private bool? _isSelectedBukenGaiyoBunseki;
        /// <summary>
        /// The *MasterSheet flags start false and have no null state.
        /// </summary>
        private bool _isSelectedBukenGaiyoBunsekiMasterSheet;
        private bool? _isSelectedBuzaiDetail;
        private bool? _isSelectedBuzaiIshiki;
        private bool? _isSelectedBuzaiKaiso;
        private bool? _isSelectedBuzaiMeisho;
        private bool? _isSelectedBuzaiTanka;
        private bool? _isSelectedBuzaiTekiyo;
        private bool? _isSelectedGaibuBuzaiHenkan;
        private bool? _isSelectedGentani;
        private bool _isSelectedGentaniMasterSheet;
        private bool? _isSelectedGroup;
        private bool _isSelectedGroupMaasterSheet;
        private bool? _isSelectedInjiJun;
        private bool? _isSelectedIshikiShuyaku;
        private bool _isSelectedIshikiShuyakuMasterSheet;
        private bool? _isSelectedKaisoHasuChosei;
        private bool _isSelectedKaisoHasuChoseiMasterSheet;
        private bool? _isSelectedKingai;
        private bool _isSelectedKingaiMasterSheet;
        private bool? _isSelectedKosuShubetsu;
        private bool _isSelectedKosuShubetsuMasterSheet;
        private bool _isSelectedNewSedai;
        private bool? _isSelectedRomuTanka;
        private bool _isSelectedRomuTankaMasterSheet;
        private bool? _isSelectedSeko;
        private bool _isSelectedSekoMasterSheet;
        private bool? _isSelectedShumokuKamokuSaimoku;
        private bool _isSelectedShumokuKamokuSaimokuMasterSheet;
        private bool _isSelectedSystemCommonBuzaiMasterSheet;
        private bool? _isSelectedTani;
        private bool? _isSelectedTaniHenkan;
        private bool _isSelectedTaniHenkanMasterSheet;
        private bool _isSelectedTaniMasterSheet;
        private bool? _isSelectedTeikake;
        private bool _isSelectedTeikakeMasterSheet;
        private bool? _isSelectedYakanKbn;
        private bool _isSelectedYakanKbnMasterSheet;
        private bool? _isSelectedYoto;
        private bool _isSelectedYotoMasterSheet;
        private bool? _isSelectedYotoSekoBetsuBugakari;
        private bool _isSelectedYotoSekoBetsuKakeritsuMasterSheet;
        private bool? _isSelectedYotoSekoIshiki;
        private ObservableCollection<UdtSedaiRet> _ishikiList;
        private IEnumerable<UdtSedaiRet> _ishikiListNew;
        private int? _ishikiMonoShuyakuSelectedValue;
        private ObservableCollection<UdtSedaiRet> _ishikiShuyakuList;
        private IEnumerable<UdtSedaiRet> _ishikiShuyakuListNew;
        private int? _ishikimonoSelectedValue;
        private ObservableCollection<UdtSedaiRet> _kaisoHasuChoseiList;
        private IEnumerable<UdtSedaiRet> _kaisoHasuChoseiListNew;
        private int? _kaisoHasuChoseiSelectedValue;
        private ObservableCollection<UdtSedaiRet> _kingaiList;
        private IEnumerable<UdtSedaiRet> _kingaiListNew;
        private int? _kingakuTaishoGaiSelectedValue;
        private string _masterBulkSelection;
        private string _masterDiscreteSelection;
        /// <summary>
        /// Holds plain ints rather than MASTER_KBN values. GetSelectedSedaiMasterKbn gives the int
        /// form of a kind.
        /// </summary>
        private IEnumerable<int> _masterKbnList;
        private string _masterTorikomiFileSelect;
        private ObservableCollection<UdtHanyoNameRet> _nendoList;
        private string _newSedaiNameLabel;
        private string _newSystemName;
        /// <summary>
        /// Fallback name for YOSO_TEIKAKE in GetSelectedNewSedaiName. Every other kind falls back
        /// to _sedaiNameNew.
        /// </summary>
        private string _newYosoName;
        private int? _newYosoSelectedValue;
        private string _overWrite;
        private ObservableCollection<UdtSedaiRet> _romuTankaList;
        private IEnumerable<UdtSedaiRet> _romuTankaListNew;
        private int? _romuTankaSelectedValue;
        private string _sedai;
        private ObservableCollection<UdtMstSedaiKanriDetail> _sedaiKanriDetailList;
        private ObservableCollection<UdtMstSedaiKanri> _sedaiKanriList;
        private string _sedaiKobetsuSet;
        private ObservableCollection<UdtSedaiRet> _sedaiList;
        private string _sedaiNameNew;
        private string _selectFile;
        private ICommand _selectIndivisually;
        /// <summary>
        /// These two numbers drive IsSelectedBaseSedai and IsSelectedNewSedai. A value of 0 still
        /// counts as selected, since only null means none.
        /// </summary>
        private int? _selectedBaseSedaiKanriNo;
        private string _selectedNewNendoKbn;
        private int? _selectedNewSedaiKanriNo;
        /// <summary>
        /// Copied into SHITEN_CD of a newly added generation entry at the moment AddNewItemIfNeeded
        /// runs.
        /// </summary>
        private string _selectedNewShitenCd;
        private string _shiten;
        private ObservableCollection<UdtReadShitenListRet> _shitenList;
        private ObservableCollection<UdtSedaiRet> _shumokuKamokuSaimokuList;
        private IEnumerable<UdtSedaiRet> _shumokuKamokuSaimokuListNew;
        private int? _shumokuKamokuSaimokuSelectedValue;
        private string _standardColon;
        private string _sysCommonBaseName;
        private string _sysCommonColon;
        private string _teikakeColon;
        private string _torikomiButton;
        private string _torikomiDesitnation;
        private ObservableCollection<UdtSedaiRet> _yakanKbnList;
        private IEnumerable<UdtSedaiRet> _yakanKbnListNew;
        /// <summary>
        /// Belongs to MASTER_KBN.YAKAN in the SedaiSelection switches, under the name as written.
        /// </summary>
        private int? _yanakKbnSelectedValue;
        private string _year;
        /// <summary>
        /// There is no matching _yosoSelectedValue. The Yoso new selection lives in
        /// _newYosoSelectedValue, and _baseYosoSelectedValue is not used by the switches.
        /// </summary>
        private ObservableCollection<UdtSedaiRet> _yosoList;
        private IEnumerable<UdtSedaiRet> _yosoListNew;
        private ObservableCollection<UdtSedaiRet> _yotoSekoBetsuKakeritsuList;
        private IEnumerable<UdtSedaiRet> _yotoSekoBetsuKakeritsuListNew;
        private int? _yotoSekoBugakariSelectedValue;
        /// <summary>
        /// Holds a UdtHanyoNameRet rather than a generation entry.
        /// </summary>
        private UdtHanyoNameRet _teikakeConst;

        /// <summary>
        /// Arrow
        /// </summary>
        [DataMember]
        public string Arrow
        {
            get { return this._arrow; }
            // The setter calls OnPropertyChanged even when the new value equals the current one,
            // so consumers can see repeated notifications for the same value.
            set { this._arrow = value; this.OnPropertyChanged(nameof(Arrow)); }
        }

        /// <summary>
        /// Base世代Label
        /// </summary>
        [DataMember]
        public string BaseSedaiLabel
        {
            get { return this._baseSedaiLabel; }
            set { this._baseSedaiLabel = value; this.OnPropertyChanged(nameof(BaseSedaiLabel)); }
        }

        /// <summary>
        /// BaseYosoSelectedValue
        /// </summary>
        [DataMember]
        public int? BaseYosoSelectedValue
        {
            get { return this._baseYosoSelectedValue; }
            // Not used by the MASTER_KBN switches. The Yoso kind's new selection goes to
            // NewYosoSelectedValue instead.
            set { this._baseYosoSelectedValue = value; this.OnPropertyChanged(nameof(BaseYosoSelectedValue)); }
        }

        /// <summary>
        /// 部材単価一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> BuzaiTankaList
        {
            get { return this._buzaiTankaList; }
            // Only replacing the collection is announced here. Changes inside the
            // ObservableCollection report through its own collection events. The SedaiSelection
            // switches use BuzaiTankaListNew, not this list.
            set { this._buzaiTankaList = value; this.OnPropertyChanged(nameof(BuzaiTankaList)); }
        }

        /// <summary>
        /// 部材単価一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> BuzaiTankaListNew
        {
            get { return this._buzaiTankaListNew; }
            // GetNewSedaiList and SetNewSedaiList read and write this for MASTER_KBN.BUZAI_TANKA.
            // It is null until assigned, which AddNewItemIfNeeded treats as an empty list.
            set { this._buzaiTankaListNew = value; this.OnPropertyChanged(nameof(BuzaiTankaListNew)); }
        }

        /// <summary>
        /// 部材単価SelectedValue
        /// </summary>
        [DataMember]
        public int? BuzaiTankaSelectedValue
        {
            get { return this._buzaiTankaSelectedValue; }
            // The SEDAI_NO chosen for BUZAI_TANKA. GetSelectedNewSedaiName searches
            // BuzaiTankaListNew by this value: 5 picks the entry with SEDAI_NO 5, null picks the
            // unnumbered new entry, and no match yields a fresh entry named from SedaiNameNew.
            set { this._buzaiTankaSelectedValue = value; this.OnPropertyChanged(nameof(BuzaiTankaSelectedValue)); }
        }

        /// <summary>
        /// CancelButton
        /// </summary>
        [DataMember]
        public string CancelButton
        {
            get { return this._cancelButton; }
            set { this._cancelButton = value; this.OnPropertyChanged(nameof(CancelButton)); }
        }

        /// <summary>
        /// Chk物件GaiyoBunsekiMst
        /// </summary>
        [DataMember]
        public string ChkBukenGaiyoBunsekiMst
        {
            get { return this._chkBukenGaiyoBunsekiMst; }
            // Plain text with no link to IsSelectedBukenGaiyoBunseki. Setting one does not change
            // the other.
            set { this._chkBukenGaiyoBunsekiMst = value; this.OnPropertyChanged(nameof(ChkBukenGaiyoBunsekiMst)); }
        }

        /// <summary>
        /// Chk物件GaiyoBunsekiMstSheet
        /// </summary>
        [DataMember]
        public string ChkBukenGaiyoBunsekiMstSheet
        {
            get { return this._chkBukenGaiyoBunsekiMstSheet; }
            set { this._chkBukenGaiyoBunsekiMstSheet = value; this.OnPropertyChanged(nameof(ChkBukenGaiyoBunsekiMstSheet)); }
        }

        /// <summary>
        /// Chk部材KaisoMst
        /// </summary>
        [DataMember]
        public string ChkBuzaiKaisoMst
        {
            get { return this._chkBuzaiKaisoMst; }
            // BuzaiKaiso has no MstSheet string of its own. ChkBuzaiMstSheet is the single sheet
            // string for the 部材 group.
            set { this._chkBuzaiKaisoMst = value; this.OnPropertyChanged(nameof(ChkBuzaiKaisoMst)); }
        }

        /// <summary>
        /// Chk部材名称Detail
        /// </summary>
        [DataMember]
        public string ChkBuzaiMeishoDetail
        {
            get { return this._chkBuzaiMeishoDetail; }
            set { this._chkBuzaiMeishoDetail = value; this.OnPropertyChanged(nameof(ChkBuzaiMeishoDetail)); }
        }

        /// <summary>
        /// Chk部材名称Mst
        /// </summary>
        [DataMember]
        public string ChkBuzaiMeishoMst
        {
            get { return this._chkBuzaiMeishoMst; }
            set { this._chkBuzaiMeishoMst = value; this.OnPropertyChanged(nameof(ChkBuzaiMeishoMst)); }
        }

        /// <summary>
        /// Chk部材MstSheet
        /// </summary>
        [DataMember]
        public string ChkBuzaiMstSheet
        {
            get { return this._chkBuzaiMstSheet; }
            // Shared by the 部材 masters (Kaiso, 名称, 単価, 摘要) rather than one per master.
            set { this._chkBuzaiMstSheet = value; this.OnPropertyChanged(nameof(ChkBuzaiMstSheet)); }
        }

        /// <summary>
        /// Chk部材単価Mst
        /// </summary>
        [DataMember]
        public string ChkBuzaiTankaMst
        {
            get { return this._chkBuzaiTankaMst; }
            set { this._chkBuzaiTankaMst = value; this.OnPropertyChanged(nameof(ChkBuzaiTankaMst)); }
        }

        /// <summary>
        /// Chk部材摘要Mst
        /// </summary>
        [DataMember]
        public string ChkBuzaiTekiyoMst
        {
            get { return this._chkBuzaiTekiyoMst; }
            set { this._chkBuzaiTekiyoMst = value; this.OnPropertyChanged(nameof(ChkBuzaiTekiyoMst)); }
        }

        /// <summary>
        /// ChkGaibu部材HenkanMst
        /// </summary>
        [DataMember]
        public string ChkGaibuBuzaiHenkanMst
        {
            get { return this._chkGaibuBuzaiHenkanMst; }
            set { this._chkGaibuBuzaiHenkanMst = value; this.OnPropertyChanged(nameof(ChkGaibuBuzaiHenkanMst)); }
        }

        /// <summary>
        /// ChkGentaniMst
        /// </summary>
        [DataMember]
        public string ChkGentaniMst
        {
            get { return this._chkGentaniMst; }
            set { this._chkGentaniMst = value; this.OnPropertyChanged(nameof(ChkGentaniMst)); }
        }

        /// <summary>
        /// ChkGentaniMstSheet
        /// </summary>
        [DataMember]
        public string ChkGentaniMstSheet
        {
            get { return this._chkGentaniMstSheet; }
            set { this._chkGentaniMstSheet = value; this.OnPropertyChanged(nameof(ChkGentaniMstSheet)); }
        }

        /// <summary>
        /// Chkグループ名称Mst
        /// </summary>
        [DataMember]
        public string ChkGroupNameMst
        {
            get { return this._chkGroupNameMst; }
            set { this._chkGroupNameMst = value; this.OnPropertyChanged(nameof(ChkGroupNameMst)); }
        }

        /// <summary>
        /// Chkグループ名称MstSheet
        /// </summary>
        [DataMember]
        public string ChkGroupNameMstSheet
        {
            get { return this._chkGroupNameMstSheet; }
            set { this._chkGroupNameMstSheet = value; this.OnPropertyChanged(nameof(ChkGroupNameMstSheet)); }
        }

        /// <summary>
        /// ChkInji順Mst
        /// </summary>
        [DataMember]
        public string ChkInjiJunMst
        {
            get { return this._chkInjiJunMst; }
            set { this._chkInjiJunMst = value; this.OnPropertyChanged(nameof(ChkInjiJunMst)); }
        }

        /// <summary>
        /// Chk一式ShuyakuMst
        /// </summary>
        [DataMember]
        public string ChkIshikiShuyakuMst
        {
            get { return this._chkIshikiShuyakuMst; }
            set { this._chkIshikiShuyakuMst = value; this.OnPropertyChanged(nameof(ChkIshikiShuyakuMst)); }
        }

        /// <summary>
        /// Chk一式ShuyakuMstSheet
        /// </summary>
        [DataMember]
        public string ChkIshikiShuyakuMstSheet
        {
            get { return this._chkIshikiShuyakuMstSheet; }
            set { this._chkIshikiShuyakuMstSheet = value; this.OnPropertyChanged(nameof(ChkIshikiShuyakuMstSheet)); }
        }

        /// <summary>
        /// ChkIshikimonoMst
        /// </summary>
        [DataMember]
        public string ChkIshikimonoMst
        {
            get { return this._chkIshikimonoMst; }
            set { this._chkIshikimonoMst = value; this.OnPropertyChanged(nameof(ChkIshikimonoMst)); }
        }

        /// <summary>
        /// ChkKaiso端数調整Mst
        /// </summary>
        [DataMember]
        public string ChkKaisoHasuChoseiMst
        {
            get { return this._chkKaisoHasuChoseiMst; }
            set { this._chkKaisoHasuChoseiMst = value; this.OnPropertyChanged(nameof(ChkKaisoHasuChoseiMst)); }
        }

        /// <summary>
        /// ChkKaiso端数調整MstSheet
        /// </summary>
        [DataMember]
        public string ChkKaisoHasuChoseiMstSheet
        {
            get { return this._chkKaisoHasuChoseiMstSheet; }
            set { this._chkKaisoHasuChoseiMstSheet = value; this.OnPropertyChanged(nameof(ChkKaisoHasuChoseiMstSheet)); }
        }

        /// <summary>
        /// ChkKingaiMst
        /// </summary>
        [DataMember]
        public string ChkKingaiMst
        {
            get { return this._chkKingaiMst; }
            set { this._chkKingaiMst = value; this.OnPropertyChanged(nameof(ChkKingaiMst)); }
        }

        /// <summary>
        /// ChkKingaiMstSheet
        /// </summary>
        [DataMember]
        public string ChkKingaiMstSheet
        {
            get { return this._chkKingaiMstSheet; }
            set { this._chkKingaiMstSheet = value; this.OnPropertyChanged(nameof(ChkKingaiMstSheet)); }
        }

        /// <summary>
        /// ChkKosu種別Mst
        /// </summary>
        [DataMember]
        public string ChkKosuShubetsuMst
        {
            get { return this._chkKosuShubetsuMst; }
            set { this._chkKosuShubetsuMst = value; this.OnPropertyChanged(nameof(ChkKosuShubetsuMst)); }
        }

        /// <summary>
        /// ChkKosu種別MstSheet
        /// </summary>
        [DataMember]
        public string ChkKosuShubetsuMstSheet
        {
            get { return this._chkKosuShubetsuMstSheet; }
            set { this._chkKosuShubetsuMstSheet = value; this.OnPropertyChanged(nameof(ChkKosuShubetsuMstSheet)); }
        }

        /// <summary>
        /// Chk労務単価Mst
        /// </summary>
        [DataMember]
        public string ChkRomuTankaMst
        {
            get { return this._chkRomuTankaMst; }
            set { this._chkRomuTankaMst = value; this.OnPropertyChanged(nameof(ChkRomuTankaMst)); }
        }

        /// <summary>
        /// Chk労務単価MstSheet
        /// </summary>
        [DataMember]
        public string ChkRomuTankaMstSheet
        {
            get { return this._chkRomuTankaMstSheet; }
            set { this._chkRomuTankaMstSheet = value; this.OnPropertyChanged(nameof(ChkRomuTankaMstSheet)); }
        }

        /// <summary>
        /// ChkSekoMst
        /// </summary>
        [DataMember]
        public string ChkSekoMst
        {
            get { return this._chkSekoMst; }
            set { this._chkSekoMst = value; this.OnPropertyChanged(nameof(ChkSekoMst)); }
        }

        /// <summary>
        /// ChkSekoMstSheet
        /// </summary>
        [DataMember]
        public string ChkSekoMstSheet
        {
            get { return this._chkSekoMstSheet; }
            set { this._chkSekoMstSheet = value; this.OnPropertyChanged(nameof(ChkSekoMstSheet)); }
        }

        /// <summary>
        /// Chk種目科目細目Mst
        /// </summary>
        [DataMember]
        public string ChkShumokuKamokuSaimokuMst
        {
            get { return this._chkShumokuKamokuSaimokuMst; }
            set { this._chkShumokuKamokuSaimokuMst = value; this.OnPropertyChanged(nameof(ChkShumokuKamokuSaimokuMst)); }
        }

        /// <summary>
        /// Chk種目科目細目MstSheet
        /// </summary>
        [DataMember]
        public string ChkShumokuKamokuSaimokuMstSheet
        {
            get { return this._chkShumokuKamokuSaimokuMstSheet; }
            set { this._chkShumokuKamokuSaimokuMstSheet = value; this.OnPropertyChanged(nameof(ChkShumokuKamokuSaimokuMstSheet)); }
        }

        /// <summary>
        /// ChkStandardMst
        /// </summary>
        [DataMember]
        public string ChkStandardMst
        {
            get { return this._chkStandardMst; }
            // ChkStandardMst and ChkSysCommonMst have no MstSheet partner.
            set { this._chkStandardMst = value; this.OnPropertyChanged(nameof(ChkStandardMst)); }
        }

        /// <summary>
        /// ChkSysCommonMst
        /// </summary>
        [DataMember]
        public string ChkSysCommonMst
        {
            get { return this._chkSysCommonMst; }
            set { this._chkSysCommonMst = value; this.OnPropertyChanged(nameof(ChkSysCommonMst)); }
        }

        /// <summary>
        /// Chk単位HenkanMst
        /// </summary>
        [DataMember]
        public string ChkTaniHenkanMst
        {
            get { return this._chkTaniHenkanMst; }
            set { this._chkTaniHenkanMst = value; this.OnPropertyChanged(nameof(ChkTaniHenkanMst)); }
        }

        /// <summary>
        /// Chk単位HenkanMstSheet
        /// </summary>
        [DataMember]
        public string ChkTaniHenkanMstSheet
        {
            get { return this._chkTaniHenkanMstSheet; }
            set { this._chkTaniHenkanMstSheet = value; this.OnPropertyChanged(nameof(ChkTaniHenkanMstSheet)); }
        }

        /// <summary>
        /// Chk単位Mst
        /// </summary>
        [DataMember]
        public string ChkTaniMst
        {
            get { return this._chkTaniMst; }
            set { this._chkTaniMst = value; this.OnPropertyChanged(nameof(ChkTaniMst)); }
        }

        /// <summary>
        /// Chk単位MstSheet
        /// </summary>
        [DataMember]
        public string ChkTaniMstSheet
        {
            get { return this._chkTaniMstSheet; }
            set { this._chkTaniMstSheet = value; this.OnPropertyChanged(nameof(ChkTaniMstSheet)); }
        }

        /// <summary>
        /// ChkTeacakeMst
        /// </summary>
        [DataMember]
        public string ChkTeacakeMst
        {
            get { return this._chkTeacakeMst; }
            // The name as written here is Teacake, while the flags and the colon label use
            // Teikake. Search for both forms when changing this master.
            set { this._chkTeacakeMst = value; this.OnPropertyChanged(nameof(ChkTeacakeMst)); }
        }

        /// <summary>
        /// ChkTeacakeMstSheet
        /// </summary>
        [DataMember]
        public string ChkTeacakeMstSheet
        {
            get { return this._chkTeacakeMstSheet; }
            set { this._chkTeacakeMstSheet = value; this.OnPropertyChanged(nameof(ChkTeacakeMstSheet)); }
        }

        /// <summary>
        /// ChkYakan区分Mst
        /// </summary>
        [DataMember]
        public string ChkYakanKbnMst
        {
            get { return this._chkYakanKbnMst; }
            set { this._chkYakanKbnMst = value; this.OnPropertyChanged(nameof(ChkYakanKbnMst)); }
        }

        /// <summary>
        /// ChkYakan区分MstSheet
        /// </summary>
        [DataMember]
        public string ChkYakanKbnMstSheet
        {
            get { return this._chkYakanKbnMstSheet; }
            set { this._chkYakanKbnMstSheet = value; this.OnPropertyChanged(nameof(ChkYakanKbnMstSheet)); }
        }

        /// <summary>
        /// ChkYoso
        /// </summary>
        [DataMember]
        public string ChkYoso
        {
            get { return this._chkYoso; }
            // Has no Mst or MstSheet suffix, unlike the other Chk* strings.
            set { this._chkYoso = value; this.OnPropertyChanged(nameof(ChkYoso)); }
        }

        /// <summary>
        /// ChkYotoMst
        /// </summary>
        [DataMember]
        public string ChkYotoMst
        {
            get { return this._chkYotoMst; }
            set { this._chkYotoMst = value; this.OnPropertyChanged(nameof(ChkYotoMst)); }
        }

        /// <summary>
        /// ChkYotoMstSheet
        /// </summary>
        [DataMember]
        public string ChkYotoMstSheet
        {
            get { return this._chkYotoMstSheet; }
            set { this._chkYotoMstSheet = value; this.OnPropertyChanged(nameof(ChkYotoMstSheet)); }
        }

        /// <summary>
        /// ChkyotoSekoMst
        /// </summary>
        [DataMember]
        public string ChkyotoSekoMst
        {
            get { return this._chkyotoSekoMst; }
            // The lower-case y in ChkyotoSekoMst and ChkyotoSekoMstSheet is part of the serialized
            // member name, since [DataMember] gives no Name. Renaming it changes the data
            // contract.
            set { this._chkyotoSekoMst = value; this.OnPropertyChanged(nameof(ChkyotoSekoMst)); }
        }

        /// <summary>
        /// ChkyotoSekoMstSheet
        /// </summary>
        [DataMember]
        public string ChkyotoSekoMstSheet
        {
            get { return this._chkyotoSekoMstSheet; }
            set { this._chkyotoSekoMstSheet = value; this.OnPropertyChanged(nameof(ChkyotoSekoMstSheet)); }
        }

        /// <summary>
        /// CreateNew
        /// </summary>
        [DataMember]
        public string CreateNew
        {
            get { return this._createNew; }
            set { this._createNew = value; this.OnPropertyChanged(nameof(CreateNew)); }
        }

        /// <summary>
        /// CreateNewItem
        /// </summary>
        [DataMember]
        public ICommand CreateNewItem
        {
            get { return this._createNewItem; }
            // Stored and announced like any other value. The command object is supplied from
            // outside.
            set { this._createNewItem = value; this.OnPropertyChanged(nameof(CreateNewItem)); }
        }

        /// <summary>
        /// ExcelFile名称
        /// </summary>
        [DataMember]
        public string ExcelFileName
        {
            get { return this._excelFileName; }
            // IsSelectedExcelFile has no setter and is computed from this value, so this setter
            // raises its notification too. Without that, anything bound to IsSelectedExcelFile
            // would keep showing the old state.
            set { this._excelFileName = value; this.OnPropertyChanged(nameof(ExcelFileName)); this.OnPropertyChanged(nameof(IsSelectedExcelFile)); }
        }

        /// <summary>
        /// ExcelFileText
        /// </summary>
        [DataMember]
        public string ExcelFileText
        {
            get { return this._excelFileText; }
            set { this._excelFileText = value; this.OnPropertyChanged(nameof(ExcelFileText)); }
        }

        /// <summary>
        /// Exists世代一覧
        /// </summary>
        [DataMember]
        public bool ExistsSedaiList
        {
            // Computed from SedaiList on every read: null gives false, an empty collection gives
            // false, and one or more items give true.
            get { return this.SedaiList?.Any() == true; }
            // Assigning this property raises the ExistsSedaiList notification, but the getter's
            // result still comes only from SedaiList.
            set { this._existsSedaiList = value; this.OnPropertyChanged(nameof(ExistsSedaiList)); }
        }

        /// <summary>
        /// File名称
        /// </summary>
        [DataMember]
        public string FileName
        {
            get { return this._fileName; }
            set { this._fileName = value; this.OnPropertyChanged(nameof(FileName)); }
        }

        /// <summary>
        /// Gaibu部材Henkan一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> GaibuBuzaiHenkanList
        {
            get { return this._gaibuBuzaiHenkanList; }
            set { this._gaibuBuzaiHenkanList = value; this.OnPropertyChanged(nameof(GaibuBuzaiHenkanList)); }
        }

        /// <summary>
        /// Gaibu部材Henkan一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> GaibuBuzaiHenkanListNew
        {
            get { return this._gaibuBuzaiHenkanListNew; }
            set { this._gaibuBuzaiHenkanListNew = value; this.OnPropertyChanged(nameof(GaibuBuzaiHenkanListNew)); }
        }

        /// <summary>
        /// Gaibu部材HenkanSelectedValue
        /// </summary>
        [DataMember]
        public int? GaibuBuzaiHenkanSelectedValue
        {
            get { return this._gaibuBuzaiHenkanSelectedValue; }
            set { this._gaibuBuzaiHenkanSelectedValue = value; this.OnPropertyChanged(nameof(GaibuBuzaiHenkanSelectedValue)); }
        }

        /// <summary>
        /// HasCreateNewly
        /// </summary>
        [DataMember]
        public bool HasCreateNewly
        {
            get { return this._hasCreateNewly; }
            set { this._hasCreateNewly = value; this.OnPropertyChanged(nameof(HasCreateNewly)); }
        }

        /// <summary>
        /// Initialized
        /// </summary>
        [DataMember]
        public bool Initialized
        {
            get { return this._initialized; }
            // Starts false on a new instance and changes only when assigned.
            set { this._initialized = value; this.OnPropertyChanged(nameof(Initialized)); }
        }

        /// <summary>
        /// Inji順一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> InjiJunList
        {
            get { return this._injiJunList; }
            set { this._injiJunList = value; this.OnPropertyChanged(nameof(InjiJunList)); }
        }

        /// <summary>
        /// Inji順一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> InjiJunListNew
        {
            get { return this._injiJunListNew; }
            // GetNewSedaiList and SetNewSedaiList use this for MASTER_KBN.INJIJUN.
            set { this._injiJunListNew = value; this.OnPropertyChanged(nameof(InjiJunListNew)); }
        }

        /// <summary>
        /// Inji順SelectedValue
        /// </summary>
        [DataMember]
        public int? InjiJunSelectedValue
        {
            get { return this._injiJunSelectedValue; }
            // The selection for MASTER_KBN.INJIJUN, looked up in InjiJunListNew by SEDAI_NO.
            set { this._injiJunSelectedValue = value; this.OnPropertyChanged(nameof(InjiJunSelectedValue)); }
        }

        /// <summary>
        /// IsAvailableSelectImportTargetMaster
        /// </summary>
        [DataMember]
        public bool IsAvailableSelectImportTargetMaster
        {
            get { return this._isAvailableSelectImportTargetMaster; }
            set { this._isAvailableSelectImportTargetMaster = value; this.OnPropertyChanged(nameof(IsAvailableSelectImportTargetMaster)); }
        }

        /// <summary>
        /// IsInputNew世代名称
        /// </summary>
        [DataMember]
        public bool IsInputNewSedaiName
        {
            // Computed from SedaiNameNew with IsNullOrWhiteSpace: "" and "   " both give false,
            // and "X" gives true. The SedaiNameNew setter announces this property.
            get { return !string.IsNullOrWhiteSpace(this.SedaiNameNew); }
            set { this._isInputNewSedaiName = value; this.OnPropertyChanged(nameof(IsInputNewSedaiName)); }
        }

        /// <summary>
        /// IsSelectedBase世代
        /// </summary>
        [DataMember]
        public bool IsSelectedBaseSedai
        {
            // Computed from SelectedBaseSedaiKanriNo, so 0 counts as selected and only null gives
            // false. The SelectedBaseSedaiKanriNo setter announces this property.
            get { return this.SelectedBaseSedaiKanriNo != null; }
            set { this._isSelectedBaseSedai = value; this.OnPropertyChanged(nameof(IsSelectedBaseSedai)); }
        }

        /// <summary>
        /// IsSelected物件GaiyoBunseki
        /// </summary>
        [DataMember]
        public bool? IsSelectedBukenGaiyoBunseki
        {
            // null is kept as a distinct value. A test such as == true treats null the same as
            // false.
            get { return this._isSelectedBukenGaiyoBunseki; }
            set { this._isSelectedBukenGaiyoBunseki = value; this.OnPropertyChanged(nameof(IsSelectedBukenGaiyoBunseki)); }
        }

        /// <summary>
        /// IsSelected物件GaiyoBunsekiMasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedBukenGaiyoBunsekiMasterSheet
        {
            // A plain bool, so it is false until set. FullCheck does not change it.
            get { return this._isSelectedBukenGaiyoBunsekiMasterSheet; }
            set { this._isSelectedBukenGaiyoBunsekiMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedBukenGaiyoBunsekiMasterSheet)); }
        }

        /// <summary>
        /// IsSelected部材Detail
        /// </summary>
        [DataMember]
        public bool? IsSelectedBuzaiDetail
        {
            get { return this._isSelectedBuzaiDetail; }
            set { this._isSelectedBuzaiDetail = value; this.OnPropertyChanged(nameof(IsSelectedBuzaiDetail)); }
        }

        /// <summary>
        /// IsSelected部材一式
        /// </summary>
        [DataMember]
        public bool? IsSelectedBuzaiIshiki
        {
            get { return this._isSelectedBuzaiIshiki; }
            set { this._isSelectedBuzaiIshiki = value; this.OnPropertyChanged(nameof(IsSelectedBuzaiIshiki)); }
        }

        /// <summary>
        /// IsSelected部材Kaiso
        /// </summary>
        [DataMember]
        public bool? IsSelectedBuzaiKaiso
        {
            get { return this._isSelectedBuzaiKaiso; }
            set { this._isSelectedBuzaiKaiso = value; this.OnPropertyChanged(nameof(IsSelectedBuzaiKaiso)); }
        }

        /// <summary>
        /// IsSelected部材名称
        /// </summary>
        [DataMember]
        public bool? IsSelectedBuzaiMeisho
        {
            get { return this._isSelectedBuzaiMeisho; }
            set { this._isSelectedBuzaiMeisho = value; this.OnPropertyChanged(nameof(IsSelectedBuzaiMeisho)); }
        }

        /// <summary>
        /// IsSelected部材単価
        /// </summary>
        [DataMember]
        public bool? IsSelectedBuzaiTanka
        {
            get { return this._isSelectedBuzaiTanka; }
            set { this._isSelectedBuzaiTanka = value; this.OnPropertyChanged(nameof(IsSelectedBuzaiTanka)); }
        }

        /// <summary>
        /// IsSelected部材摘要
        /// </summary>
        [DataMember]
        public bool? IsSelectedBuzaiTekiyo
        {
            get { return this._isSelectedBuzaiTekiyo; }
            set { this._isSelectedBuzaiTekiyo = value; this.OnPropertyChanged(nameof(IsSelectedBuzaiTekiyo)); }
        }

        /// <summary>
        /// IsSelectedExcelFile（取込むExcelファイルを選んだか）
        /// </summary>
        public bool IsSelectedExcelFile
        {
            // Uses IsNullOrEmpty, not IsNullOrWhiteSpace: null and "" give false, but " " gives
            // true. It has no [DataMember], so it is left out of serialization and recomputed on
            // each read.
            get { return !string.IsNullOrEmpty(this.ExcelFileName); }
        }

        /// <summary>
        /// IsSelectedGaibu部材Henkan
        /// </summary>
        [DataMember]
        public bool? IsSelectedGaibuBuzaiHenkan
        {
            get { return this._isSelectedGaibuBuzaiHenkan; }
            // FullCheck sets this flag to true along with the other nullable flags.
            set { this._isSelectedGaibuBuzaiHenkan = value; this.OnPropertyChanged(nameof(IsSelectedGaibuBuzaiHenkan)); }
        }

        /// <summary>
        /// IsSelectedGentani
        /// </summary>
        [DataMember]
        public bool? IsSelectedGentani
        {
            get { return this._isSelectedGentani; }
            set { this._isSelectedGentani = value; this.OnPropertyChanged(nameof(IsSelectedGentani)); }
        }

        /// <summary>
        /// IsSelectedGentaniMasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedGentaniMasterSheet
        {
            get { return this._isSelectedGentaniMasterSheet; }
            set { this._isSelectedGentaniMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedGentaniMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedグループ
        /// </summary>
        [DataMember]
        public bool? IsSelectedGroup
        {
            get { return this._isSelectedGroup; }
            set { this._isSelectedGroup = value; this.OnPropertyChanged(nameof(IsSelectedGroup)); }
        }

        /// <summary>
        /// IsSelectedグループMaasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedGroupMaasterSheet
        {
            get { return this._isSelectedGroupMaasterSheet; }
            // The name IsSelectedGroupMaasterSheet is the serialized member name as written.
            // Renaming it changes the data contract.
            set { this._isSelectedGroupMaasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedGroupMaasterSheet)); }
        }

        /// <summary>
        /// IsSelectedInji順
        /// </summary>
        [DataMember]
        public bool? IsSelectedInjiJun
        {
            get { return this._isSelectedInjiJun; }
            set { this._isSelectedInjiJun = value; this.OnPropertyChanged(nameof(IsSelectedInjiJun)); }
        }

        /// <summary>
        /// IsSelected一式Shuyaku
        /// </summary>
        [DataMember]
        public bool? IsSelectedIshikiShuyaku
        {
            get { return this._isSelectedIshikiShuyaku; }
            set { this._isSelectedIshikiShuyaku = value; this.OnPropertyChanged(nameof(IsSelectedIshikiShuyaku)); }
        }

        /// <summary>
        /// IsSelected一式ShuyakuMasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedIshikiShuyakuMasterSheet
        {
            get { return this._isSelectedIshikiShuyakuMasterSheet; }
            set { this._isSelectedIshikiShuyakuMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedIshikiShuyakuMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedKaiso端数調整
        /// </summary>
        [DataMember]
        public bool? IsSelectedKaisoHasuChosei
        {
            get { return this._isSelectedKaisoHasuChosei; }
            set { this._isSelectedKaisoHasuChosei = value; this.OnPropertyChanged(nameof(IsSelectedKaisoHasuChosei)); }
        }

        /// <summary>
        /// IsSelectedKaiso端数調整MasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedKaisoHasuChoseiMasterSheet
        {
            get { return this._isSelectedKaisoHasuChoseiMasterSheet; }
            set { this._isSelectedKaisoHasuChoseiMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedKaisoHasuChoseiMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedKingai
        /// </summary>
        [DataMember]
        public bool? IsSelectedKingai
        {
            get { return this._isSelectedKingai; }
            set { this._isSelectedKingai = value; this.OnPropertyChanged(nameof(IsSelectedKingai)); }
        }

        /// <summary>
        /// IsSelectedKingaiMasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedKingaiMasterSheet
        {
            get { return this._isSelectedKingaiMasterSheet; }
            set { this._isSelectedKingaiMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedKingaiMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedKosu種別
        /// </summary>
        [DataMember]
        public bool? IsSelectedKosuShubetsu
        {
            get { return this._isSelectedKosuShubetsu; }
            set { this._isSelectedKosuShubetsu = value; this.OnPropertyChanged(nameof(IsSelectedKosuShubetsu)); }
        }

        /// <summary>
        /// IsSelectedKosu種別MasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedKosuShubetsuMasterSheet
        {
            get { return this._isSelectedKosuShubetsuMasterSheet; }
            set { this._isSelectedKosuShubetsuMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedKosuShubetsuMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedNew世代
        /// </summary>
        [DataMember]
        public bool IsSelectedNewSedai
        {
            // Computed from SelectedNewSedaiKanriNo, so 0 counts as selected. The
            // SelectedNewSedaiKanriNo setter announces it.
            get { return this.SelectedNewSedaiKanriNo != null; }
            set { this._isSelectedNewSedai = value; this.OnPropertyChanged(nameof(IsSelectedNewSedai)); }
        }

        /// <summary>
        /// IsSelected労務単価
        /// </summary>
        [DataMember]
        public bool? IsSelectedRomuTanka
        {
            get { return this._isSelectedRomuTanka; }
            set { this._isSelectedRomuTanka = value; this.OnPropertyChanged(nameof(IsSelectedRomuTanka)); }
        }

        /// <summary>
        /// IsSelected労務単価MasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedRomuTankaMasterSheet
        {
            get { return this._isSelectedRomuTankaMasterSheet; }
            set { this._isSelectedRomuTankaMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedRomuTankaMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedSeko
        /// </summary>
        [DataMember]
        public bool? IsSelectedSeko
        {
            get { return this._isSelectedSeko; }
            set { this._isSelectedSeko = value; this.OnPropertyChanged(nameof(IsSelectedSeko)); }
        }

        /// <summary>
        /// IsSelectedSekoMasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedSekoMasterSheet
        {
            get { return this._isSelectedSekoMasterSheet; }
            set { this._isSelectedSekoMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedSekoMasterSheet)); }
        }

        /// <summary>
        /// IsSelected種目科目細目
        /// </summary>
        [DataMember]
        public bool? IsSelectedShumokuKamokuSaimoku
        {
            get { return this._isSelectedShumokuKamokuSaimoku; }
            set { this._isSelectedShumokuKamokuSaimoku = value; this.OnPropertyChanged(nameof(IsSelectedShumokuKamokuSaimoku)); }
        }

        /// <summary>
        /// IsSelected種目科目細目MasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedShumokuKamokuSaimokuMasterSheet
        {
            get { return this._isSelectedShumokuKamokuSaimokuMasterSheet; }
            set { this._isSelectedShumokuKamokuSaimokuMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedShumokuKamokuSaimokuMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedSystemCommon部材MasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedSystemCommonBuzaiMasterSheet
        {
            get { return this._isSelectedSystemCommonBuzaiMasterSheet; }
            // Has no nullable partner, and FullCheck leaves it unchanged.
            set { this._isSelectedSystemCommonBuzaiMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedSystemCommonBuzaiMasterSheet)); }
        }

        /// <summary>
        /// IsSelected単位
        /// </summary>
        [DataMember]
        public bool? IsSelectedTani
        {
            get { return this._isSelectedTani; }
            set { this._isSelectedTani = value; this.OnPropertyChanged(nameof(IsSelectedTani)); }
        }

        /// <summary>
        /// IsSelected単位Henkan
        /// </summary>
        [DataMember]
        public bool? IsSelectedTaniHenkan
        {
            get { return this._isSelectedTaniHenkan; }
            set { this._isSelectedTaniHenkan = value; this.OnPropertyChanged(nameof(IsSelectedTaniHenkan)); }
        }

        /// <summary>
        /// IsSelected単位HenkanMasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedTaniHenkanMasterSheet
        {
            get { return this._isSelectedTaniHenkanMasterSheet; }
            set { this._isSelectedTaniHenkanMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedTaniHenkanMasterSheet)); }
        }

        /// <summary>
        /// IsSelected単位MasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedTaniMasterSheet
        {
            get { return this._isSelectedTaniMasterSheet; }
            set { this._isSelectedTaniMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedTaniMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedTeikake
        /// </summary>
        [DataMember]
        public bool? IsSelectedTeikake
        {
            get { return this._isSelectedTeikake; }
            // FullCheck sets this to true. It is stored separately from
            // IsSelectedTeikakeMasterSheet.
            set { this._isSelectedTeikake = value; this.OnPropertyChanged(nameof(IsSelectedTeikake)); }
        }

        /// <summary>
        /// IsSelectedTeikakeMasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedTeikakeMasterSheet
        {
            get { return this._isSelectedTeikakeMasterSheet; }
            set { this._isSelectedTeikakeMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedTeikakeMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedYakan区分
        /// </summary>
        [DataMember]
        public bool? IsSelectedYakanKbn
        {
            get { return this._isSelectedYakanKbn; }
            set { this._isSelectedYakanKbn = value; this.OnPropertyChanged(nameof(IsSelectedYakanKbn)); }
        }

        /// <summary>
        /// IsSelectedYakan区分MasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedYakanKbnMasterSheet
        {
            get { return this._isSelectedYakanKbnMasterSheet; }
            set { this._isSelectedYakanKbnMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedYakanKbnMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedYoto
        /// </summary>
        [DataMember]
        public bool? IsSelectedYoto
        {
            get { return this._isSelectedYoto; }
            set { this._isSelectedYoto = value; this.OnPropertyChanged(nameof(IsSelectedYoto)); }
        }

        /// <summary>
        /// IsSelectedYotoMasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedYotoMasterSheet
        {
            get { return this._isSelectedYotoMasterSheet; }
            set { this._isSelectedYotoMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedYotoMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedYotoSekoBetsuBugakari
        /// </summary>
        [DataMember]
        public bool? IsSelectedYotoSekoBetsuBugakari
        {
            get { return this._isSelectedYotoSekoBetsuBugakari; }
            set { this._isSelectedYotoSekoBetsuBugakari = value; this.OnPropertyChanged(nameof(IsSelectedYotoSekoBetsuBugakari)); }
        }

        /// <summary>
        /// IsSelectedYotoSekoBetsu掛率MasterSheet
        /// </summary>
        [DataMember]
        public bool IsSelectedYotoSekoBetsuKakeritsuMasterSheet
        {
            get { return this._isSelectedYotoSekoBetsuKakeritsuMasterSheet; }
            set { this._isSelectedYotoSekoBetsuKakeritsuMasterSheet = value; this.OnPropertyChanged(nameof(IsSelectedYotoSekoBetsuKakeritsuMasterSheet)); }
        }

        /// <summary>
        /// IsSelectedYotoSeko一式
        /// </summary>
        [DataMember]
        public bool? IsSelectedYotoSekoIshiki
        {
            get { return this._isSelectedYotoSekoIshiki; }
            // FullCheck sets this too. It has no MasterSheet partner.
            set { this._isSelectedYotoSekoIshiki = value; this.OnPropertyChanged(nameof(IsSelectedYotoSekoIshiki)); }
        }

        /// <summary>
        /// 一式一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> IshikiList
        {
            get { return this._ishikiList; }
            set { this._ishikiList = value; this.OnPropertyChanged(nameof(IshikiList)); }
        }

        /// <summary>
        /// 一式一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> IshikiListNew
        {
            get { return this._ishikiListNew; }
            // GetNewSedaiList and SetNewSedaiList use this for MASTER_KBN.ISHIKIMONO, not for
            // ISHIKI_SHUYAKU.
            set { this._ishikiListNew = value; this.OnPropertyChanged(nameof(IshikiListNew)); }
        }

        /// <summary>
        /// 一式MonoShuyakuSelectedValue
        /// </summary>
        [DataMember]
        public int? IshikiMonoShuyakuSelectedValue
        {
            get { return this._ishikiMonoShuyakuSelectedValue; }
            // Despite the Mono in its name, this is the selection for MASTER_KBN.ISHIKI_SHUYAKU
            // and is matched against IshikiShuyakuListNew.
            set { this._ishikiMonoShuyakuSelectedValue = value; this.OnPropertyChanged(nameof(IshikiMonoShuyakuSelectedValue)); }
        }

        /// <summary>
        /// 一式Shuyaku一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> IshikiShuyakuList
        {
            get { return this._ishikiShuyakuList; }
            set { this._ishikiShuyakuList = value; this.OnPropertyChanged(nameof(IshikiShuyakuList)); }
        }

        /// <summary>
        /// 一式Shuyaku一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> IshikiShuyakuListNew
        {
            get { return this._ishikiShuyakuListNew; }
            // Used for MASTER_KBN.ISHIKI_SHUYAKU by the SedaiSelection switches.
            set { this._ishikiShuyakuListNew = value; this.OnPropertyChanged(nameof(IshikiShuyakuListNew)); }
        }

        /// <summary>
        /// IshikimonoSelectedValue
        /// </summary>
        [DataMember]
        public int? IshikimonoSelectedValue
        {
            get { return this._ishikimonoSelectedValue; }
            // The selection for MASTER_KBN.ISHIKIMONO, matched against IshikiListNew.
            set { this._ishikimonoSelectedValue = value; this.OnPropertyChanged(nameof(IshikimonoSelectedValue)); }
        }

        /// <summary>
        /// Kaiso端数調整一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> KaisoHasuChoseiList
        {
            get { return this._kaisoHasuChoseiList; }
            set { this._kaisoHasuChoseiList = value; this.OnPropertyChanged(nameof(KaisoHasuChoseiList)); }
        }

        /// <summary>
        /// Kaiso端数調整一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> KaisoHasuChoseiListNew
        {
            get { return this._kaisoHasuChoseiListNew; }
            // Used for MASTER_KBN.KAISO_HASU_CHOSEI. It is replaced as a whole by
            // AddNewItemIfNeeded when a new name is added.
            set { this._kaisoHasuChoseiListNew = value; this.OnPropertyChanged(nameof(KaisoHasuChoseiListNew)); }
        }

        /// <summary>
        /// Kaiso端数調整SelectedValue
        /// </summary>
        [DataMember]
        public int? KaisoHasuChoseiSelectedValue
        {
            get { return this._kaisoHasuChoseiSelectedValue; }
            set { this._kaisoHasuChoseiSelectedValue = value; this.OnPropertyChanged(nameof(KaisoHasuChoseiSelectedValue)); }
        }

        /// <summary>
        /// Kingai一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> KingaiList
        {
            get { return this._kingaiList; }
            set { this._kingaiList = value; this.OnPropertyChanged(nameof(KingaiList)); }
        }

        /// <summary>
        /// Kingai一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> KingaiListNew
        {
            get { return this._kingaiListNew; }
            // Used for MASTER_KBN.KINGAI by GetNewSedaiList and SetNewSedaiList.
            set { this._kingaiListNew = value; this.OnPropertyChanged(nameof(KingaiListNew)); }
        }

        /// <summary>
        /// 金額TaishoGaiSelectedValue
        /// </summary>
        [DataMember]
        public int? KingakuTaishoGaiSelectedValue
        {
            get { return this._kingakuTaishoGaiSelectedValue; }
            // The selection for MASTER_KBN.KINGAI, matched against KingaiListNew by SEDAI_NO.
            set { this._kingakuTaishoGaiSelectedValue = value; this.OnPropertyChanged(nameof(KingakuTaishoGaiSelectedValue)); }
        }

        /// <summary>
        /// MasterBulkSelection
        /// </summary>
        [DataMember]
        public string MasterBulkSelection
        {
            get { return this._masterBulkSelection; }
            set { this._masterBulkSelection = value; this.OnPropertyChanged(nameof(MasterBulkSelection)); }
        }

        /// <summary>
        /// MasterDiscreteSelection
        /// </summary>
        [DataMember]
        public string MasterDiscreteSelection
        {
            get { return this._masterDiscreteSelection; }
            set { this._masterDiscreteSelection = value; this.OnPropertyChanged(nameof(MasterDiscreteSelection)); }
        }

        /// <summary>
        /// Master区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<int> MasterKbnList
        {
            get { return this._masterKbnList; }
            // Stored as given, with no check that each int matches a MASTER_KBN member. The ints
            // have the same form GetSelectedSedaiMasterKbn returns, for example 1 for BUZAI_TANKA.
            set { this._masterKbnList = value; this.OnPropertyChanged(nameof(MasterKbnList)); }
        }

        /// <summary>
        /// MasterTorikomiFileSelect
        /// </summary>
        [DataMember]
        public string MasterTorikomiFileSelect
        {
            get { return this._masterTorikomiFileSelect; }
            set { this._masterTorikomiFileSelect = value; this.OnPropertyChanged(nameof(MasterTorikomiFileSelect)); }
        }

        /// <summary>
        /// Nendo一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtHanyoNameRet> NendoList
        {
            get { return this._nendoList; }
            set { this._nendoList = value; this.OnPropertyChanged(nameof(NendoList)); }
        }

        /// <summary>
        /// New世代名称Label
        /// </summary>
        [DataMember]
        public string NewSedaiNameLabel
        {
            get { return this._newSedaiNameLabel; }
            set { this._newSedaiNameLabel = value; this.OnPropertyChanged(nameof(NewSedaiNameLabel)); }
        }

        /// <summary>
        /// NewSystem名称
        /// </summary>
        [DataMember]
        public string NewSystemName
        {
            get { return this._newSystemName; }
            set { this._newSystemName = value; this.OnPropertyChanged(nameof(NewSystemName)); }
        }

        /// <summary>
        /// NewYoso名称
        /// </summary>
        [DataMember]
        public string NewYosoName
        {
            get { return this._newYosoName; }
            // The name GetSelectedNewSedaiName gives for YOSO_TEIKAKE when no entry in YosoListNew
            // has the selected number.
            set { this._newYosoName = value; this.OnPropertyChanged(nameof(NewYosoName)); }
        }

        /// <summary>
        /// NewYosoSelectedValue
        /// </summary>
        [DataMember]
        public int? NewYosoSelectedValue
        {
            get { return this._newYosoSelectedValue; }
            // The default branch of the selection switches reads and writes this. So
            // GetSelectedSedaiNo(MASTER_KBN.YOSO_TEIKAKE) returns it, as does any value without
            // its own case.
            set { this._newYosoSelectedValue = value; this.OnPropertyChanged(nameof(NewYosoSelectedValue)); }
        }

        /// <summary>
        /// OverWrite
        /// </summary>
        [DataMember]
        public string OverWrite
        {
            get { return this._overWrite; }
            set { this._overWrite = value; this.OnPropertyChanged(nameof(OverWrite)); }
        }

        /// <summary>
        /// 労務単価一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> RomuTankaList
        {
            get { return this._romuTankaList; }
            set { this._romuTankaList = value; this.OnPropertyChanged(nameof(RomuTankaList)); }
        }

        /// <summary>
        /// 労務単価一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> RomuTankaListNew
        {
            get { return this._romuTankaListNew; }
            // Used for MASTER_KBN.ROMU_TANKA by the SedaiSelection switches.
            set { this._romuTankaListNew = value; this.OnPropertyChanged(nameof(RomuTankaListNew)); }
        }

        /// <summary>
        /// 労務単価SelectedValue
        /// </summary>
        [DataMember]
        public int? RomuTankaSelectedValue
        {
            get { return this._romuTankaSelectedValue; }
            // The selection for MASTER_KBN.ROMU_TANKA, matched against RomuTankaListNew by
            // SEDAI_NO.
            set { this._romuTankaSelectedValue = value; this.OnPropertyChanged(nameof(RomuTankaSelectedValue)); }
        }

        /// <summary>
        /// 世代
        /// </summary>
        [DataMember]
        public string Sedai
        {
            get { return this._sedai; }
            set { this._sedai = value; this.OnPropertyChanged(nameof(Sedai)); }
        }

        /// <summary>
        /// 世代管理Detail一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtMstSedaiKanriDetail> SedaiKanriDetailList
        {
            get { return this._sedaiKanriDetailList; }
            set { this._sedaiKanriDetailList = value; this.OnPropertyChanged(nameof(SedaiKanriDetailList)); }
        }

        /// <summary>
        /// 世代管理一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtMstSedaiKanri> SedaiKanriList
        {
            get { return this._sedaiKanriList; }
            set { this._sedaiKanriList = value; this.OnPropertyChanged(nameof(SedaiKanriList)); }
        }

        /// <summary>
        /// 世代KobetsuSet
        /// </summary>
        [DataMember]
        public string SedaiKobetsuSet
        {
            get { return this._sedaiKobetsuSet; }
            set { this._sedaiKobetsuSet = value; this.OnPropertyChanged(nameof(SedaiKobetsuSet)); }
        }

        /// <summary>
        /// 世代一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> SedaiList
        {
            get { return this._sedaiList; }
            // Also announces ExistsSedaiList, whose getter reads this list. That is only
            // re-announced when the collection is replaced. Adding the first item to the same
            // collection changes what ExistsSedaiList returns without a notification for it.
            set { this._sedaiList = value; this.OnPropertyChanged(nameof(SedaiList)); this.OnPropertyChanged(nameof(ExistsSedaiList)); }
        }

        /// <summary>
        /// 世代名称New
        /// </summary>
        [DataMember]
        public string SedaiNameNew
        {
            get { return this._sedaiNameNew; }
            // Also announces IsInputNewSedaiName, which is computed from this value.
            // GetSelectedNewSedaiName uses this as the fallback name for every kind except
            // YOSO_TEIKAKE.
            set { this._sedaiNameNew = value; this.OnPropertyChanged(nameof(SedaiNameNew)); this.OnPropertyChanged(nameof(IsInputNewSedaiName)); }
        }

        /// <summary>
        /// SelectFile
        /// </summary>
        [DataMember]
        public string SelectFile
        {
            get { return this._selectFile; }
            set { this._selectFile = value; this.OnPropertyChanged(nameof(SelectFile)); }
        }

        /// <summary>
        /// SelectIndivisually
        /// </summary>
        [DataMember]
        public ICommand SelectIndivisually
        {
            get { return this._selectIndivisually; }
            // The name SelectIndivisually is the serialized member name as written. Keep it unless
            // the data contract may change.
            set { this._selectIndivisually = value; this.OnPropertyChanged(nameof(SelectIndivisually)); }
        }

        /// <summary>
        /// SelectedBase世代管理No
        /// </summary>
        [DataMember]
        public int? SelectedBaseSedaiKanriNo
        {
            get { return this._selectedBaseSedaiKanriNo; }
            // Also announces IsSelectedBaseSedai, because that getter reads this value.
            set { this._selectedBaseSedaiKanriNo = value; this.OnPropertyChanged(nameof(SelectedBaseSedaiKanriNo)); this.OnPropertyChanged(nameof(IsSelectedBaseSedai)); }
        }

        /// <summary>
        /// SelectedNewNendo区分
        /// </summary>
        [DataMember]
        public string SelectedNewNendoKbn
        {
            get { return this._selectedNewNendoKbn; }
            set { this._selectedNewNendoKbn = value; this.OnPropertyChanged(nameof(SelectedNewNendoKbn)); }
        }

        /// <summary>
        /// SelectedNew世代管理No
        /// </summary>
        [DataMember]
        public int? SelectedNewSedaiKanriNo
        {
            get { return this._selectedNewSedaiKanriNo; }
            // Also announces IsSelectedNewSedai, because that getter reads this value.
            set { this._selectedNewSedaiKanriNo = value; this.OnPropertyChanged(nameof(SelectedNewSedaiKanriNo)); this.OnPropertyChanged(nameof(IsSelectedNewSedai)); }
        }

        /// <summary>
        /// SelectedNew支店コード
        /// </summary>
        [DataMember]
        public string SelectedNewShitenCd
        {
            get { return this._selectedNewShitenCd; }
            // Read once when AddNewItemIfNeeded creates an entry. Changing it later does not
            // update entries already in a *ListNew list.
            set { this._selectedNewShitenCd = value; this.OnPropertyChanged(nameof(SelectedNewShitenCd)); }
        }

        /// <summary>
        /// 支店
        /// </summary>
        [DataMember]
        public string Shiten
        {
            get { return this._shiten; }
            set { this._shiten = value; this.OnPropertyChanged(nameof(Shiten)); }
        }

        /// <summary>
        /// 支店一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtReadShitenListRet> ShitenList
        {
            get { return this._shitenList; }
            set { this._shitenList = value; this.OnPropertyChanged(nameof(ShitenList)); }
        }

        /// <summary>
        /// 種目科目細目一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> ShumokuKamokuSaimokuList
        {
            get { return this._shumokuKamokuSaimokuList; }
            set { this._shumokuKamokuSaimokuList = value; this.OnPropertyChanged(nameof(ShumokuKamokuSaimokuList)); }
        }

        /// <summary>
        /// 種目科目細目一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> ShumokuKamokuSaimokuListNew
        {
            get { return this._shumokuKamokuSaimokuListNew; }
            // Used for MASTER_KBN.SHUMOKU by GetNewSedaiList and SetNewSedaiList.
            set { this._shumokuKamokuSaimokuListNew = value; this.OnPropertyChanged(nameof(ShumokuKamokuSaimokuListNew)); }
        }

        /// <summary>
        /// 種目科目細目SelectedValue
        /// </summary>
        [DataMember]
        public int? ShumokuKamokuSaimokuSelectedValue
        {
            get { return this._shumokuKamokuSaimokuSelectedValue; }
            // The selection for MASTER_KBN.SHUMOKU, matched against ShumokuKamokuSaimokuListNew by
            // SEDAI_NO.
            set { this._shumokuKamokuSaimokuSelectedValue = value; this.OnPropertyChanged(nameof(ShumokuKamokuSaimokuSelectedValue)); }
        }

        /// <summary>
        /// StandardColon
        /// </summary>
        [DataMember]
        public string StandardColon
        {
            get { return this._standardColon; }
            set { this._standardColon = value; this.OnPropertyChanged(nameof(StandardColon)); }
        }

        /// <summary>
        /// SysCommonBase名称
        /// </summary>
        [DataMember]
        public string SysCommonBaseName
        {
            get { return this._sysCommonBaseName; }
            set { this._sysCommonBaseName = value; this.OnPropertyChanged(nameof(SysCommonBaseName)); }
        }

        /// <summary>
        /// SysCommonColon
        /// </summary>
        [DataMember]
        public string SysCommonColon
        {
            get { return this._sysCommonColon; }
            set { this._sysCommonColon = value; this.OnPropertyChanged(nameof(SysCommonColon)); }
        }

        /// <summary>
        /// TeikakeColon
        /// </summary>
        [DataMember]
        public string TeikakeColon
        {
            get { return this._teikakeColon; }
            set { this._teikakeColon = value; this.OnPropertyChanged(nameof(TeikakeColon)); }
        }

        /// <summary>
        /// TorikomiButton
        /// </summary>
        [DataMember]
        public string TorikomiButton
        {
            get { return this._torikomiButton; }
            set { this._torikomiButton = value; this.OnPropertyChanged(nameof(TorikomiButton)); }
        }

        /// <summary>
        /// TorikomiDesitnation
        /// </summary>
        [DataMember]
        public string TorikomiDesitnation
        {
            get { return this._torikomiDesitnation; }
            // The name TorikomiDesitnation is the serialized member name as written.
            set { this._torikomiDesitnation = value; this.OnPropertyChanged(nameof(TorikomiDesitnation)); }
        }

        /// <summary>
        /// Yakan区分一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> YakanKbnList
        {
            get { return this._yakanKbnList; }
            set { this._yakanKbnList = value; this.OnPropertyChanged(nameof(YakanKbnList)); }
        }

        /// <summary>
        /// Yakan区分一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> YakanKbnListNew
        {
            get { return this._yakanKbnListNew; }
            // Used for MASTER_KBN.YAKAN by the SedaiSelection switches.
            set { this._yakanKbnListNew = value; this.OnPropertyChanged(nameof(YakanKbnListNew)); }
        }

        /// <summary>
        /// Yanak区分SelectedValue
        /// </summary>
        [DataMember]
        public int? YanakKbnSelectedValue
        {
            get { return this._yanakKbnSelectedValue; }
            // The selection for MASTER_KBN.YAKAN, under the name as written, matched against
            // YakanKbnListNew.
            set { this._yanakKbnSelectedValue = value; this.OnPropertyChanged(nameof(YanakKbnSelectedValue)); }
        }

        /// <summary>
        /// Year
        /// </summary>
        [DataMember]
        public string Year
        {
            get { return this._year; }
            // Kept as a string, with no parsing or range check.
            set { this._year = value; this.OnPropertyChanged(nameof(Year)); }
        }

        /// <summary>
        /// Yoso一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> YosoList
        {
            get { return this._yosoList; }
            set { this._yosoList = value; this.OnPropertyChanged(nameof(YosoList)); }
        }

        /// <summary>
        /// Yoso一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> YosoListNew
        {
            get { return this._yosoListNew; }
            // The fallback list of the switches: YOSO_TEIKAKE and any value without its own case
            // read and write this property.
            set { this._yosoListNew = value; this.OnPropertyChanged(nameof(YosoListNew)); }
        }

        /// <summary>
        /// YotoSekoBetsu掛率一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtSedaiRet> YotoSekoBetsuKakeritsuList
        {
            get { return this._yotoSekoBetsuKakeritsuList; }
            set { this._yotoSekoBetsuKakeritsuList = value; this.OnPropertyChanged(nameof(YotoSekoBetsuKakeritsuList)); }
        }

        /// <summary>
        /// YotoSekoBetsu掛率一覧New
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSedaiRet> YotoSekoBetsuKakeritsuListNew
        {
            get { return this._yotoSekoBetsuKakeritsuListNew; }
            // Used for MASTER_KBN.YOTO_SEKO_BUGAKARI even though its name says Kakeritsu.
            set { this._yotoSekoBetsuKakeritsuListNew = value; this.OnPropertyChanged(nameof(YotoSekoBetsuKakeritsuListNew)); }
        }

        /// <summary>
        /// YotoSekoBugakariSelectedValue
        /// </summary>
        [DataMember]
        public int? YotoSekoBugakariSelectedValue
        {
            get { return this._yotoSekoBugakariSelectedValue; }
            // The selection for MASTER_KBN.YOTO_SEKO_BUGAKARI, matched against
            // YotoSekoBetsuKakeritsuListNew.
            set { this._yotoSekoBugakariSelectedValue = value; this.OnPropertyChanged(nameof(YotoSekoBugakariSelectedValue)); }
        }

        /// <summary>
        /// teikakeConst
        /// </summary>
        [DataMember]
        public UdtHanyoNameRet teikakeConst
        {
            get { return this._teikakeConst; }
            // The lower-case property name is also its serialized member name, since [DataMember]
            // gives no Name.
            set { this._teikakeConst = value; this.OnPropertyChanged(nameof(teikakeConst)); }
        }
    }
}
