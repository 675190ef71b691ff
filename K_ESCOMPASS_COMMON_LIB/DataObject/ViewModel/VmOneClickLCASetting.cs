/*
 * Holds the bindable state of a screen that works on LCA rows: the full row list and a copied-rows
 * buffer, master lists of buzai, categories and units, two collection views over the rows, string
 * properties named after each button, and the ICommand objects those buttons run. Every property
 * is a backing field plus a setter that stores the reference and calls the base OnPropertyChanged
 * with the property's own name. No property computes anything or reads another. Because the class
 * is a DataContract and every property is a DataMember, DataContractSerializer assigns through
 * these same setters, so change notifications also fire while an instance is deserialized.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Windows.Input;
using System.Windows.Data;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// OneClickLCASetting (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmOneClickLCASetting : KViewModelBase
    {
        /// <summary>
        /// Only this list has an initializer, so a newly constructed instance reads AllMeisaiData
        /// as an empty list rather than null. DataContractSerializer does not run field
        /// initializers, so after deserializing data that lacks this member it is null like the
        /// other lists. Adding or removing rows in place raises no notification, because
        /// List&lt;T&gt; does not report changes; only assigning a new list through the property
        /// does.
        /// </summary>
        private List<VmOneClickLCADisp> _allMeisaiData = new List<VmOneClickLCADisp>();
        private string _allSpreadItems;
        private string _btnClearLca;
        private string _btnCopyLca;
        private string _btnMstGakushu;
        private string _btnOutPutExcel;
        private string _btnPasteLca;
        private string _btnSetTemplate;
        private string _btnShowDetail;
        /// <summary>
        /// Nullable so that "no building number" is distinct from a real number; its default is
        /// null, unlike the int fields whose default is 0.
        /// </summary>
        private int? _bukenNo;
        /// <summary>
        /// Defaults to 0 rather than -1; if bound as a selector index, a fresh instance therefore
        /// selects the first entry instead of none.
        /// </summary>
        private int _categoryComboSelectedIndex;
        private ICommand _cmdClearLca;
        private ICommand _cmdCopyLca;
        private ICommand _cmdGakushuMst;
        private ICommand _cmdOutPutExcel;
        private ICommand _cmdPasteLca;
        private ICommand _cmdSetTemplate;
        private ICommand _cmdShowDetailWindow;
        private string _companyCD;
        /// <summary>
        /// Nothing in this class moves CurShumokuMode into PrevShumokuMode. A caller that tracks
        /// the previous mode must assign PrevShumokuMode before it overwrites this one, or both end
        /// up holding the new value.
        /// </summary>
        private string _curShumokuMode;
        private bool _isDataLoaded;
        private string _lCAItemFilter;
        /// <summary>
        /// Two separate views are kept: this one is the concrete ListCollectionView, and
        /// MeisaiLCACollection below is only typed as ICollectionView. Assigning one does not touch
        /// the other.
        /// </summary>
        private ListCollectionView _lcaDetailCollection;
        private System.ComponentModel.ICollectionView _meisaiLCACollection;
        private string _meisaiLCAView;
        /// <summary>
        /// Both this list and ShiborikomiBuzaiList hold the same element type, and nothing here
        /// derives the narrowed list from the master one. Each keeps whatever reference it was last
        /// given.
        /// </summary>
        private List<UdtMstLcaBuzai> _mstBuzaiList;
        private string _mstLcaBuiList;
        private string _mstLcaBunruiList;
        /// <summary>
        /// The IEnumerable fields keep the sequence exactly as passed in. If a caller assigns a
        /// lazy LINQ query, that query runs again every time a binding or loop enumerates it.
        /// </summary>
        private IEnumerable<UdtMstLcaBuzaiCategory> _mstLcaBuzaiCategoryList;
        private IEnumerable<UdtMstLcaBuzaiTani> _mstLcaBuzaiTani;
        private List<UdtMstLcaCategory> _mstLcaCategoryList;
        private string _mstLcaHiju;
        private string _prevShumokuMode;
        /// <summary>
        /// SelectedRowCounts, SelectedRowIndex and SelectedRows are independent fields, so the
        /// count is not taken from SelectedRows and can disagree with it unless the caller updates
        /// all three.
        /// </summary>
        private int _selectedRowCounts;
        private int _selectedRowIndex;
        private IEnumerable<UdtKamokubetsuMeisaiListRet> _selectedRows;
        private List<UdtMstLcaBuzai> _shiborikomiBuzaiList;
        /// <summary>
        /// The setter stores the list reference without copying it. If the caller assigns a list
        /// that holds the same row objects as AllMeisaiData, later edits to those rows also show in
        /// the buffer.
        /// </summary>
        private List<VmOneClickLCADisp> _spreadCopiedItems;
        private string _spreadItems;
        private string _udtKamokubetsuMeisai;
        private string _dealCheck;

        /// <summary>
        /// All明細Data
        /// </summary>
        [DataMember]
        public List<VmOneClickLCADisp> AllMeisaiData
        {
            get { return this._allMeisaiData; }
            // The notification is raised on every assignment, even one that stores the same
            // reference again, because the setter does not compare the new value with the old one.
            set { this._allMeisaiData = value; this.OnPropertyChanged(nameof(AllMeisaiData)); }
        }

        /// <summary>
        /// AllSpreadItems
        /// </summary>
        [DataMember]
        public string AllSpreadItems
        {
            get { return this._allSpreadItems; }
            set { this._allSpreadItems = value; this.OnPropertyChanged(nameof(AllSpreadItems)); }
        }

        /// <summary>
        /// BtnClearLca
        /// </summary>
        [DataMember]
        public string BtnClearLca
        {
            get { return this._btnClearLca; }
            set { this._btnClearLca = value; this.OnPropertyChanged(nameof(BtnClearLca)); }
        }

        /// <summary>
        /// BtnCopyLca
        /// </summary>
        [DataMember]
        public string BtnCopyLca
        {
            get { return this._btnCopyLca; }
            set { this._btnCopyLca = value; this.OnPropertyChanged(nameof(BtnCopyLca)); }
        }

        /// <summary>
        /// BtnMstGakushu
        /// </summary>
        [DataMember]
        public string BtnMstGakushu
        {
            get { return this._btnMstGakushu; }
            set { this._btnMstGakushu = value; this.OnPropertyChanged(nameof(BtnMstGakushu)); }
        }

        /// <summary>
        /// BtnOutPutExcel
        /// </summary>
        [DataMember]
        public string BtnOutPutExcel
        {
            get { return this._btnOutPutExcel; }
            set { this._btnOutPutExcel = value; this.OnPropertyChanged(nameof(BtnOutPutExcel)); }
        }

        /// <summary>
        /// BtnPasteLca
        /// </summary>
        [DataMember]
        public string BtnPasteLca
        {
            get { return this._btnPasteLca; }
            set { this._btnPasteLca = value; this.OnPropertyChanged(nameof(BtnPasteLca)); }
        }

        /// <summary>
        /// BtnSetTemplate
        /// </summary>
        [DataMember]
        public string BtnSetTemplate
        {
            get { return this._btnSetTemplate; }
            set { this._btnSetTemplate = value; this.OnPropertyChanged(nameof(BtnSetTemplate)); }
        }

        /// <summary>
        /// BtnShowDetail
        /// </summary>
        [DataMember]
        public string BtnShowDetail
        {
            get { return this._btnShowDetail; }
            set { this._btnShowDetail = value; this.OnPropertyChanged(nameof(BtnShowDetail)); }
        }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo
        {
            // Setting null here also notifies, so bindings see the building number cleared.
            get { return this._bukenNo; }
            set { this._bukenNo = value; this.OnPropertyChanged(nameof(BukenNo)); }
        }

        /// <summary>
        /// CategoryComboSelectedIndex
        /// </summary>
        [DataMember]
        public int CategoryComboSelectedIndex
        {
            get { return this._categoryComboSelectedIndex; }
            set { this._categoryComboSelectedIndex = value; this.OnPropertyChanged(nameof(CategoryComboSelectedIndex)); }
        }

        /// <summary>
        /// CmdClearLca
        /// </summary>
        [DataMember]
        public ICommand CmdClearLca
        {
            // Replacing the command object makes bindings pick up the new instance. Whether the
            // command can run is reported by the command's own CanExecute, not by this property.
            get { return this._cmdClearLca; }
            set { this._cmdClearLca = value; this.OnPropertyChanged(nameof(CmdClearLca)); }
        }

        /// <summary>
        /// CmdCopyLca
        /// </summary>
        [DataMember]
        public ICommand CmdCopyLca
        {
            get { return this._cmdCopyLca; }
            set { this._cmdCopyLca = value; this.OnPropertyChanged(nameof(CmdCopyLca)); }
        }

        /// <summary>
        /// CmdGakushuMst
        /// </summary>
        [DataMember]
        public ICommand CmdGakushuMst
        {
            get { return this._cmdGakushuMst; }
            set { this._cmdGakushuMst = value; this.OnPropertyChanged(nameof(CmdGakushuMst)); }
        }

        /// <summary>
        /// CmdOutPutExcel
        /// </summary>
        [DataMember]
        public ICommand CmdOutPutExcel
        {
            get { return this._cmdOutPutExcel; }
            set { this._cmdOutPutExcel = value; this.OnPropertyChanged(nameof(CmdOutPutExcel)); }
        }

        /// <summary>
        /// CmdPasteLca
        /// </summary>
        [DataMember]
        public ICommand CmdPasteLca
        {
            get { return this._cmdPasteLca; }
            set { this._cmdPasteLca = value; this.OnPropertyChanged(nameof(CmdPasteLca)); }
        }

        /// <summary>
        /// CmdSetTemplate
        /// </summary>
        [DataMember]
        public ICommand CmdSetTemplate
        {
            get { return this._cmdSetTemplate; }
            set { this._cmdSetTemplate = value; this.OnPropertyChanged(nameof(CmdSetTemplate)); }
        }

        /// <summary>
        /// CmdShowDetailWindow
        /// </summary>
        [DataMember]
        public ICommand CmdShowDetailWindow
        {
            get { return this._cmdShowDetailWindow; }
            set { this._cmdShowDetailWindow = value; this.OnPropertyChanged(nameof(CmdShowDetailWindow)); }
        }

        /// <summary>
        /// Companyコード
        /// </summary>
        [DataMember]
        public string CompanyCD
        {
            get { return this._companyCD; }
            set { this._companyCD = value; this.OnPropertyChanged(nameof(CompanyCD)); }
        }

        /// <summary>
        /// Cur種目モード
        /// </summary>
        [DataMember]
        public string CurShumokuMode
        {
            get { return this._curShumokuMode; }
            set { this._curShumokuMode = value; this.OnPropertyChanged(nameof(CurShumokuMode)); }
        }

        /// <summary>
        /// IsDataLoaded
        /// </summary>
        [DataMember]
        public bool IsDataLoaded
        {
            // Starts false, and nothing in this class sets it; it changes only when a caller
            // assigns it.
            get { return this._isDataLoaded; }
            set { this._isDataLoaded = value; this.OnPropertyChanged(nameof(IsDataLoaded)); }
        }

        /// <summary>
        /// LCAItemFilter
        /// </summary>
        [DataMember]
        public string LCAItemFilter
        {
            // Storing a new filter string only raises the notification. It does not refresh
            // MeisaiLCACollection or LcaDetailCollection, so whatever applies the filter must
            // refresh the view itself.
            get { return this._lCAItemFilter; }
            set { this._lCAItemFilter = value; this.OnPropertyChanged(nameof(LCAItemFilter)); }
        }

        /// <summary>
        /// スプレッドの計算を止めるか (行の入れ替え中は止める)
        /// </summary>
        public enum LayoutCalcService
        {
            /// <summary>通常 (計算する)</summary>
            MODE_NORMAL = 0,
            /// <summary>早送り (計算を止める)</summary>
            MODE_FAST_FORWARD = 1,
        }

        /// <summary>
        /// LcaDetailCollection
        /// </summary>
        [DataMember]
        public ListCollectionView LcaDetailCollection
        {
            // Replacing the view object rebinds the controls. Sort, filter or grouping changes
            // made on the existing view do not pass through this setter and raise no notification
            // here.
            get { return this._lcaDetailCollection; }
            set { this._lcaDetailCollection = value; this.OnPropertyChanged(nameof(LcaDetailCollection)); }
        }

        /// <summary>
        /// 明細LCACollection
        /// </summary>
        [DataMember]
        public System.ComponentModel.ICollectionView MeisaiLCACollection
        {
            get { return this._meisaiLCACollection; }
            set { this._meisaiLCACollection = value; this.OnPropertyChanged(nameof(MeisaiLCACollection)); }
        }

        /// <summary>
        /// 明細LCAView
        /// </summary>
        [DataMember]
        public string MeisaiLCAView
        {
            get { return this._meisaiLCAView; }
            set { this._meisaiLCAView = value; this.OnPropertyChanged(nameof(MeisaiLCAView)); }
        }

        /// <summary>
        /// Mst部材一覧
        /// </summary>
        [DataMember]
        public List<UdtMstLcaBuzai> MstBuzaiList
        {
            get { return this._mstBuzaiList; }
            set { this._mstBuzaiList = value; this.OnPropertyChanged(nameof(MstBuzaiList)); }
        }

        /// <summary>
        /// MstLca部位一覧
        /// </summary>
        [DataMember]
        public string MstLcaBuiList
        {
            get { return this._mstLcaBuiList; }
            set { this._mstLcaBuiList = value; this.OnPropertyChanged(nameof(MstLcaBuiList)); }
        }

        /// <summary>
        /// MstLca分類一覧
        /// </summary>
        [DataMember]
        public string MstLcaBunruiList
        {
            get { return this._mstLcaBunruiList; }
            set { this._mstLcaBunruiList = value; this.OnPropertyChanged(nameof(MstLcaBunruiList)); }
        }

        /// <summary>
        /// MstLca部材Category一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstLcaBuzaiCategory> MstLcaBuzaiCategoryList
        {
            get { return this._mstLcaBuzaiCategoryList; }
            set { this._mstLcaBuzaiCategoryList = value; this.OnPropertyChanged(nameof(MstLcaBuzaiCategoryList)); }
        }

        /// <summary>
        /// MstLca部材単位
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstLcaBuzaiTani> MstLcaBuzaiTani
        {
            get { return this._mstLcaBuzaiTani; }
            set { this._mstLcaBuzaiTani = value; this.OnPropertyChanged(nameof(MstLcaBuzaiTani)); }
        }

        /// <summary>
        /// MstLcaCategory一覧
        /// </summary>
        [DataMember]
        public List<UdtMstLcaCategory> MstLcaCategoryList
        {
            get { return this._mstLcaCategoryList; }
            set { this._mstLcaCategoryList = value; this.OnPropertyChanged(nameof(MstLcaCategoryList)); }
        }

        /// <summary>
        /// MstLcaHiju
        /// </summary>
        [DataMember]
        public string MstLcaHiju
        {
            get { return this._mstLcaHiju; }
            set { this._mstLcaHiju = value; this.OnPropertyChanged(nameof(MstLcaHiju)); }
        }

        /// <summary>
        /// Prev種目モード
        /// </summary>
        [DataMember]
        public string PrevShumokuMode
        {
            get { return this._prevShumokuMode; }
            set { this._prevShumokuMode = value; this.OnPropertyChanged(nameof(PrevShumokuMode)); }
        }

        /// <summary>
        /// Selected行Counts
        /// </summary>
        [DataMember]
        public int SelectedRowCounts
        {
            // Defaults to 0, which reads the same as "no rows selected"; only the caller keeps it
            // in step with SelectedRows.
            get { return this._selectedRowCounts; }
            set { this._selectedRowCounts = value; this.OnPropertyChanged(nameof(SelectedRowCounts)); }
        }

        /// <summary>
        /// Selected行Index
        /// </summary>
        [DataMember]
        public int SelectedRowIndex
        {
            // Defaults to 0, which is also a valid row position, so a fresh instance cannot tell
            // "no selection" from "first row".
            get { return this._selectedRowIndex; }
            set { this._selectedRowIndex = value; this.OnPropertyChanged(nameof(SelectedRowIndex)); }
        }

        /// <summary>
        /// SelectedRows
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKamokubetsuMeisaiListRet> SelectedRows
        {
            get { return this._selectedRows; }
            set { this._selectedRows = value; this.OnPropertyChanged(nameof(SelectedRows)); }
        }

        /// <summary>
        /// Shiborikomi部材一覧
        /// </summary>
        [DataMember]
        public List<UdtMstLcaBuzai> ShiborikomiBuzaiList
        {
            get { return this._shiborikomiBuzaiList; }
            set { this._shiborikomiBuzaiList = value; this.OnPropertyChanged(nameof(ShiborikomiBuzaiList)); }
        }

        /// <summary>
        /// SpreadCopiedItems
        /// </summary>
        [DataMember]
        public List<VmOneClickLCADisp> SpreadCopiedItems
        {
            get { return this._spreadCopiedItems; }
            set { this._spreadCopiedItems = value; this.OnPropertyChanged(nameof(SpreadCopiedItems)); }
        }

        /// <summary>
        /// SpreadItems
        /// </summary>
        [DataMember]
        public string SpreadItems
        {
            get { return this._spreadItems; }
            set { this._spreadItems = value; this.OnPropertyChanged(nameof(SpreadItems)); }
        }

        /// <summary>
        /// LCA 更新コード: 手動リンク (保存時、更新する行の UPDATE_CD_LCA に入れる。1 = 移動リンク(空白) -> 2 = 手動リンク)
        /// </summary>
        public const string UPDATE_CD_LCA_MANUALLY = "2";

        /// <summary>
        /// 更新コード: 更新しない行
        /// </summary>
        // No caller shows the value (the rows' codes elsewhere are "U"/"I"/"D"): the next free number.
        public const string UPDATE_CD_NO = "0";

        /// <summary>
        /// 更新コード: 集計階層の行 (黄緑で表示、部位は出力しない)
        /// </summary>
        // No caller shows the value (it comes with the server's aggregate rows): the next free number.
        public const string UPDATE_CD_SHUKEI_KAISO = "2";

        /// <summary>
        /// 更新コード: 更新する行
        /// </summary>
        // No caller shows the value: the next free number.
        public const string UPDATE_CD_YES = "1";

        /// <summary>
        /// UdtKamokubetsu明細
        /// </summary>
        [DataMember]
        public string UdtKamokubetsuMeisai
        {
            get { return this._udtKamokubetsuMeisai; }
            set { this._udtKamokubetsuMeisai = value; this.OnPropertyChanged(nameof(UdtKamokubetsuMeisai)); }
        }

        /// <summary>
        /// dealCheck
        /// </summary>
        [DataMember]
        public string dealCheck
        {
            // The property name is lower-case, and nameof passes exactly "dealCheck", so a binding
            // path must use the same case to receive the notification.
            get { return this._dealCheck; }
            set { this._dealCheck = value; this.OnPropertyChanged(nameof(dealCheck)); }
        }
    }
}
