using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using ClientConstant = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;
using DataObject = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Constant = K_ESCOMPASS_COMMON_LIB.Constant;
using System.Linq;
using K_ESCOMPASS_CLIENT.Properties;
using JalvoRia.ExcelCreator;
using System.Windows.Data;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid.Editors;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0B0_003_HanyoMeishoMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public class K0B0_003_HanyoMeishoMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        #region メンバー変数
        /// <summary>
        /// Category rows bound to masterSpread. After a load with GaiyoFlg set, it holds only the
        /// categories listed in gaiyoList.
        /// </summary>
        private IEnumerable<DataObject.UdtMstHanyoMeisho> mstHanyoMeishoList { get; set; }
        /// <summary>
        /// Right after GetMasterData this is the whole detail set. shiborikomiDetailData then
        /// replaces it with a deep copy of the selected category's rows, which the grid never
        /// edits. That copy is the baseline deleteMstDataShiborikomi uses to find removed rows.
        /// Import and export point it at allHanyoMeishoDetailList for their work and restore the
        /// shown baseline before returning.
        /// </summary>
        private IEnumerable<DataObject.UdtMstHanyoMeisho> mstHanyoMeishoDetailList { get; set; }
        /// <summary>
        /// Full detail set as fetched, already narrowed when GaiyoFlg is set. It is the source of
        /// every per-category view and the row set that import and export work on.
        /// </summary>
        private IEnumerable<DataObject.UdtMstHanyoMeisho> allHanyoMeishoDetailList { get; set; }
        /// <summary>
        /// Collection bound to masterSpreadDetail and changed by the user. Every item gets
        /// hanyoMeishoDetailMaster_PropertyChanged attached, so edits stamp UPDATE_CD. Category
        /// change, undo and redo replace the whole collection rather than clearing it, so the
        /// grid's ItemsSource is set again after each replacement.
        /// </summary>
        public ObservableCollection<DataObject.UdtMstHanyoMeisho> mstHanyoMeishoDetailListEdit { get; set; }
        /// <summary>
        /// Rows parsed from the import workbook. The list is cleared at the start of each import
        /// and on every validation failure, so a rejected sheet leaves nothing behind in it.
        /// </summary>
        private List<DataObject.UdtMstHanyoMeisho> importHanyoMeishoDetailList { get; set; }
        /// <summary>
        /// Category number of the selected master row, set in shiborikomiDetailData.
        /// settingSpreadLockField reads it to decide the name column's lock, and
        /// PasteInsertMasterData reads it to refuse insertion for certain categories.
        /// </summary>
        private int? categoryNO { get; set; }
        /// <summary>
        /// When true, SetDisply switches the title and save file name, GetMasterData keeps only
        /// gaiyoList categories, and export uses a different sheet name. It has to be set before
        /// SetDisply and GetMasterData run to take effect there.
        /// </summary>
        public bool GaiyoFlg { get; set; }

        /// <summary>
        /// 外羽　(8090	, 8200	, 8390	, 440	, 491	, 8170	, 8150	, 300	, 920	, 4160	, 8400	, 330	, 350	, 8110	, 8410	, 8420	, 8430	, 8440	, 8450	, 4140	, 8080	, 910	, 8100	, 8120	, 8130	, 8210	, 8460	, 8470	, 8480	, 8490	, 8500	, 8510	, 8520	, 8530	, 8540	, 8550	, 8560	, 8570	, 8580	, 8590	)
        /// </summary>
        private IEnumerable<int> gaiyoList
        {
            get
            {
                // Category numbers kept when GaiyoFlg is set. GetMasterData matches
                // CATEGORY_NO.Value against this list, so a row with a null CATEGORY_NO would
                // throw InvalidOperationException in that filter. A new array is built on every
                // read of the property.
                return new int[] { 8090, 8200, 8390, 440, 491, 8170, 8150, 300, 920, 4160, 8400, 330, 350, 8110, 8410, 8420, 8430, 8440, 8450, 4140, 8080, 910, 8100, 8120, 8130, 8210, 8460, 8470, 8480, 8490, 8500, 8510, 8520, 8530, 8540, 8550, 8560, 8570, 8580, 8590 };
            }
        }
        /// <summary>
        /// 取込対象外
        /// </summary>
        private IEnumerable<int> notImportCategoryList = new List<int>() { 1070, 8350, 8360, 8380, 8700, 8760, 8770 };
        #endregion

        #region コンストラクタ
        public K0B0_003_HanyoMeishoMasterMaintenance(WindowMode _mode) : base(_mode)
        {
            InitializeComponent();
            // 画面Title表示
            this.Title = Resource.MstDisplay.WIN_K0B0_003;
            // The import list is created once here. ImportMasterDataMain clears and refills it
            // rather than reallocating it.
            importHanyoMeishoDetailList = new List<DataObject.UdtMstHanyoMeisho>();
            // Default file name for the save dialog. SetDisply overrides it when GaiyoFlg is on.
            savediag.FileName = Resource.MstFiles.FILE_MST_HANYO_MEISHO;
        }
        public void SetDisply()
        {
            // Only has an effect when GaiyoFlg is already true; otherwise the title and file name
            // set in the constructor stay.
            if (GaiyoFlg)
            {
                // 画面Title表示
                this.Title = Resource.MstDisplay.WIN_K0B0_003_N;
                savediag.FileName = Resource.MstFiles.FILE_MST_GAIYO;
            }
        }
        #endregion

        #region データ取得系

        /// <summary>
        /// DBからデータ取得して初期表示
        /// </summary>
        public async override void GetMasterData()
        {
            // Declared async void, so callers cannot await it; the grids fill only after both
            // service calls finish. A null from either fetch means the fetch already showed an
            // error and closed the window, so the method just stops.
            CellPosition cellPosition;
            mstHanyoMeishoList = await getHanyoMeishoMaster();
            if (mstHanyoMeishoList == null)
            {
                return;
            }

            if (GaiyoFlg)
            {
                // GaiyoFlg narrows the category list. ToArray fixes the result, so the filter is
                // not run again each time the grid enumerates the list.
                mstHanyoMeishoList = mstHanyoMeishoList.Where(x => gaiyoList.Contains(x.CATEGORY_NO.Value)).ToArray();
            }
            mstHanyoMeishoDetailList = await getHanyoMeishoDetailMaster();
            if (mstHanyoMeishoDetailList == null)
            {
                return;
            }

            if (GaiyoFlg)
            {
                // The detail rows get the same category filter, so a detail row never appears
                // without its category row being loaded.
                mstHanyoMeishoDetailList = mstHanyoMeishoDetailList.Where(x => gaiyoList.Contains(x.CATEGORY_NO.Value)).ToArray();
            }
            // allHanyoMeishoDetailList keeps this full set. The per-category baseline and edit
            // copies are later cut from it, and import and export read from it as well.
            allHanyoMeishoDetailList = mstHanyoMeishoDetailList;
            // 編集用のリストを生成
            mstHanyoMeishoDetailListEdit = (ObservableCollection<DataObject.UdtMstHanyoMeisho>)CommonUtility.DeepCopy(new ObservableCollection<DataObject.UdtMstHanyoMeisho>(mstHanyoMeishoDetailList));

            // Because of the deep copy above, grid edits change copies and not the objects in
            // allHanyoMeishoDetailList. Each copy gets the change handler, so edits stamp
            // UPDATE_CD.
            foreach (var mstData in mstHanyoMeishoDetailListEdit)
            {
                mstData.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;
            }
            // The active cell is read before ItemsSource is replaced and put back only if its row
            // still exists. Example: row 5 was active and 3 categories come back, so 3 > 5 fails
            // and the cursor moves to (0,0).
            cellPosition = masterSpread.ActiveCellPosition;
            masterSpread.ItemsSource = mstHanyoMeishoList;

            if (masterSpread.RowCount > cellPosition.Row)
            {
                masterSpread.ActiveCellPosition = cellPosition;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            // Rebuilds the detail grid for the selected category. When a category is selected,
            // this replaces the whole-set edit list built above with that category's rows.
            shiborikomiDetailData();
        }

        #endregion
        #region masterData関連

        /// <summary>
        /// 値共通マスタを取得
        /// </summary>
        private async Task<IEnumerable<DataObject.UdtMstHanyoMeisho>> getHanyoMeishoMaster()
        {
            try
            {
                var esClient = EsHttpClient.Instance;
                var response = await esClient.SendRequestAsync(this, "K0B0_MstHanyoMeisho.svc/GetMstHanyoMeishoList");
                // 取得したアセンブリ情報と共通データを取得
                var resObj = ServiceUtility.GetResponseObject<IEnumerable<DataObject.UdtMstHanyoMeisho>>(response);
                var serviceStatus = ServiceUtility.GetStatus(response);

                // The status string is parsed into the service status enum, so a name that is not
                // a member makes Enum.Parse throw; the catch passes that to the caller. A status
                // other than NORMAL or a null payload shows the error dialog, closes the window
                // and returns null. GetMasterData treats that null as a signal to stop.
                if ((Constant.ServiceStatusConstant.K0B0_MST_HANYO_MEISHO)Enum.Parse(typeof(Constant.ServiceStatusConstant.K0B0_MST_HANYO_MEISHO), serviceStatus) != Constant.ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.NORMAL
                    || resObj == null)
                {
                    MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.Close();
                    return null;
                }

                // 通常サービス取得マスタを表の行Itemに設定する
                return resObj;
            }
            catch
            {
                // Rethrows unchanged and keeps the original stack trace; no cleanup happens here.
                throw;
            }
        }

        /// <summary>
        /// 値共通マスタ明細を取得
        /// </summary>
        private async Task<IEnumerable<DataObject.UdtMstHanyoMeisho>> getHanyoMeishoDetailMaster()
        {
            try
            {
                var esClient = EsHttpClient.Instance;
                // Same request and status rules as getHanyoMeishoMaster, but this call returns the
                // detail rows of all categories. Per-category filtering is done on the client in
                // shiborikomiDetailData.
                var response = await esClient.SendRequestAsync(this, "K0B0_MstHanyoMeisho.svc/GetMstHanyoMeishoDetailList");
                // 取得したアセンブリ情報と共通データを取得
                var resObj = ServiceUtility.GetResponseObject<IEnumerable<DataObject.UdtMstHanyoMeisho>>(response);
                var serviceStatus = ServiceUtility.GetStatus(response);

                if ((Constant.ServiceStatusConstant.K0B0_MST_HANYO_MEISHO)Enum.Parse(typeof(Constant.ServiceStatusConstant.K0B0_MST_HANYO_MEISHO), serviceStatus) != Constant.ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.NORMAL
                    || resObj == null)
                {
                    MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.Close();
                    return null;
                }

                // 通常サービス取得マスタを表の行Itemに設定する
                return resObj;
            }
            catch
            {
                throw;
            }
        }
        #endregion
        #region Spread

        /// <summary>
        /// Spreadのdefinition
        /// </summary>
        // Binding値や、CellTypeが均一変更のため
        public override void settingSpreadField()
        {
            // Both instances exist only so that GetPropertyName can take property names from the
            // lambdas below. Their values are never shown, so the binding paths follow the
            // property names rather than string literals.
            var udtHanyoMeisho = new DataObject.UdtMstHanyoMeisho();
            var udtHanyoMeishoDetail = new DataObject.UdtMstHanyoMeisho();

            // Each mode rebuilds both grids from scratch: masterSpread gets 7 columns and
            // masterSpreadDetail 10. READ and REFERENCE use number cells with spin buttons and
            // lock every visible column. WRITE uses text cells with a Format mask and leaves the
            // first three detail columns unlocked so rows can be edited.
            switch (myMode)
            {
                case WindowMode.READ:
                    {
                    // Master columns 0 to 4 are shown and locked in this mode. Columns 5 and 6
                    // carry DISP_NO and UPDATE_CD, bound but hidden.
                    this.masterSpread.ColumnCount = 7;
                    Binding columnCATEGORY_NOBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeisho.CATEGORY_NO))
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = columnCATEGORY_NOBinding };
                    this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_CATEGORY_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120.0;
                    var numberCategoryNO = new NumberCellType();
                    var numberFieldSetCategoryNO = new NumberFieldSet();
                    // 数値編集時の書式設定
                    numberCategoryNO.FieldSet = numberFieldSetCategoryNO;
                    // エディターの表示設定
                    numberCategoryNO.SpinButtonVisibility = CellButtonVisibility.Focused;
                    this.masterSpread.Columns[0].CellType = numberCategoryNO;
                    this.masterSpread.Columns[0].Locked = true;

                    var columnHANYO_NMCellType = new TextCellType();
                    Binding columnHANYO_NMBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeisho.HANYO_NM))
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = columnHANYO_NMBinding };
                    this.masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_HASU_CHOSEI_NM;
                    this.masterSpread.Columns[1].Width = 100.0;
                    this.masterSpread.Columns[1].CellType = columnHANYO_NMCellType;
                    this.masterSpread.Columns[1].Locked = true;

                    var columnHANYO_MEISHO_NM_KETACellType = new NumberCellType();
                    var numberFieldSetHANYO_MEISHO_NM_KETA = new NumberFieldSet();
                    Binding columnHANYO_MEISHO_NM_KETABinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeisho.HANYO_MEISHO_NM_KETA))
                    };
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = columnHANYO_MEISHO_NM_KETABinding };
                    this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_HANYO_MEISHO_NM_KETA + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120.0;
                    // 数値編集時の書式設定
                    columnHANYO_MEISHO_NM_KETACellType.FieldSet = numberFieldSetHANYO_MEISHO_NM_KETA;
                    // エディターの表示設定
                    columnHANYO_MEISHO_NM_KETACellType.SpinButtonVisibility = CellButtonVisibility.Focused;
                    this.masterSpread.Columns[2].CellType = columnHANYO_MEISHO_NM_KETACellType;
                    this.masterSpread.Columns[2].Locked = true;
                    var columnSYSTEM_FLGCellType = new CheckBoxCellType();
                    Binding columnSYSTEM_FLGBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeisho.SYSTEM_FLG))
                    };
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = columnSYSTEM_FLGBinding };
                    this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_SYSTEM_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120.0;
                    this.masterSpread.Columns[3].CellType = columnSYSTEM_FLGCellType;
                    this.masterSpread.Columns[3].Locked = true;

                    var columnRECORD_HISSU_FLGCellType = new CheckBoxCellType();
                    Binding columnRECORD_HISSU_FLGBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeisho.RECORD_HISSU_FLG))
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = columnRECORD_HISSU_FLGBinding };
                    this.masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_RECORD_HISSU_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120.0;
                    this.masterSpread.Columns[4].CellType = columnRECORD_HISSU_FLGCellType;
                    this.masterSpread.Columns[4].Locked = true;
                    ///*************
                    ///ソート順　非表示
                    ///*************
                    Binding columnDISP_NOBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeisho.DISP_NO))
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = columnDISP_NOBinding };
                    this.masterSpread.Columns[5].Width = 100.0;
                    this.masterSpread.Columns[5].IsVisible = false;
                    Binding columnUPDATE_CDBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeisho.UPDATE_CD))
                    };
                    this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = columnUPDATE_CDBinding };
                    this.masterSpread.Columns[6].Width = 100.0;
                    this.masterSpread.Columns[6].IsVisible = false;

                    // Detail column order matters elsewhere: index 0 is HANYO_MEISHO_KBN, 1 is
                    // HANYO_NM and 2 is DELETE_FLG. settingSpreadLockField, settingLengthField and
                    // shiborikomiDetailData address these columns by index, so reordering them
                    // here changes which column those methods lock or reshape. Columns 3 to 9 are
                    // hidden but still bound.
                    this.masterSpreadDetail.ColumnCount = 10;
                    var columnHANYO_MEISHO_KBNCellType = new NumberCellType();
                    var numberFieldSetHANYO_MEISHO_KBN = new NumberFieldSet();

                    Binding columnHANYO_MEISHO_KBNBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.HANYO_MEISHO_KBN))
                    };
                    this.masterSpreadDetail.Columns[0].DataField = new BindingDataField() { Binding = columnHANYO_MEISHO_KBNBinding };
                    this.masterSpreadDetail.Columns[0].Header = Resource.MstDisplay.TXT_HANYO_MEISHO_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpreadDetail.Columns[0].Width = 120.0;
                    // 数値編集時の書式設定
                    columnHANYO_MEISHO_KBNCellType.FieldSet = numberFieldSetHANYO_MEISHO_KBN;
                    // エディターの表示設定
                    columnHANYO_MEISHO_KBNCellType.SpinButtonVisibility = CellButtonVisibility.Focused;
                    this.masterSpreadDetail.Columns[0].CellType = columnHANYO_MEISHO_KBNCellType;
                    this.masterSpreadDetail.Columns[0].Locked = true;

                    var columnHANYO_NMDetailCellType = new TextCellType();
                    Binding columnHANYO_NMDetailBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeishoDetail.HANYO_NM))
                    };
                    this.masterSpreadDetail.Columns[1].DataField = new BindingDataField() { Binding = columnHANYO_NMDetailBinding };
                    this.masterSpreadDetail.Columns[1].Header = Resource.MstDisplay.TXT_HASU_CHOSEI_NM;
                    this.masterSpreadDetail.Columns[1].Width = 100.0;
                    this.masterSpreadDetail.Columns[1].CellType = columnHANYO_NMDetailCellType;
                    this.masterSpreadDetail.Columns[1].Locked = true;
                    var columnDELETE_FLGCellType = new CheckBoxCellType();
                    Binding columnDELETE_FLGBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.DELETE_FLG))
                    };
                    this.masterSpreadDetail.Columns[2].DataField = new BindingDataField() { Binding = columnDELETE_FLGBinding };
                    this.masterSpreadDetail.Columns[2].Header = Resource.MstDisplay.TXT_DELETE_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpreadDetail.Columns[2].Width = 120.0;
                    this.masterSpreadDetail.Columns[2].CellType = columnDELETE_FLGCellType;
                    this.masterSpreadDetail.Columns[2].Locked = true;

                    Binding columnDISP_NOBinding1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.DISP_NO))
                    };
                    this.masterSpreadDetail.Columns[3].DataField = new BindingDataField() { Binding = columnDISP_NOBinding1 };
                    this.masterSpreadDetail.Columns[3].Width = 100.0;
                    this.masterSpreadDetail.Columns[3].IsVisible = false;
                    Binding columnCATEGORY_NOBinding1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.CATEGORY_NO))
                    };
                    this.masterSpreadDetail.Columns[4].DataField = new BindingDataField() { Binding = columnCATEGORY_NOBinding1 };
                    this.masterSpreadDetail.Columns[4].Width = 100.0;
                    this.masterSpreadDetail.Columns[4].IsVisible = false;
                    Binding columnHEADER_FLGBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.HEADER_FLG))
                    };
                    this.masterSpreadDetail.Columns[5].DataField = new BindingDataField() { Binding = columnHEADER_FLGBinding };
                    this.masterSpreadDetail.Columns[5].Width = 100.0;
                    this.masterSpreadDetail.Columns[5].IsVisible = false;
                    Binding columnHANYO_MEISHO_NM_KETABinding1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.HANYO_MEISHO_NM_KETA))
                    };
                    this.masterSpreadDetail.Columns[6].DataField = new BindingDataField() { Binding = columnHANYO_MEISHO_NM_KETABinding1 };
                    this.masterSpreadDetail.Columns[6].Width = 100.0;
                    this.masterSpreadDetail.Columns[6].IsVisible = false;
                    Binding columnSYSTEM_FLGBinding1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.SYSTEM_FLG))
                    };
                    this.masterSpreadDetail.Columns[7].DataField = new BindingDataField() { Binding = columnSYSTEM_FLGBinding1 };
                    this.masterSpreadDetail.Columns[7].Width = 100.0;
                    this.masterSpreadDetail.Columns[7].IsVisible = false;
                    Binding columnRECORD_HISSU_FLGBinding1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.RECORD_HISSU_FLG))
                    };
                    this.masterSpreadDetail.Columns[8].DataField = new BindingDataField() { Binding = columnRECORD_HISSU_FLGBinding1 };
                    this.masterSpreadDetail.Columns[8].Width = 100.0;
                    this.masterSpreadDetail.Columns[8].IsVisible = false;
                    Binding columnUPDATE_CDBinding1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeishoDetail.UPDATE_CD))
                    };
                    this.masterSpreadDetail.Columns[9].DataField = new BindingDataField() { Binding = columnUPDATE_CDBinding1 };
                    this.masterSpreadDetail.Columns[9].Width = 100.0;
                    this.masterSpreadDetail.Columns[9].IsVisible = false;
                    break;
                    }

                case WindowMode.WRITE:
                    {
                    // WRITE mode binds the numeric category fields through text cells with Format
                    // "9" instead of number cells. The master columns are still locked, so only
                    // detail rows are editable here.
                    this.masterSpread.ColumnCount = 7;
                    var columnCATEGORY_NOCellType_N = new TextCellType();
                    Binding columnCATEGORY_NOBinding_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeisho.CATEGORY_NO))
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = columnCATEGORY_NOBinding_N };
                    this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_CATEGORY_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120.0;
                    columnCATEGORY_NOCellType_N.Format = "9";
                    this.masterSpread.Columns[0].CellType = columnCATEGORY_NOCellType_N;
                    this.masterSpread.Columns[0].Locked = true;
                    var columnHANYO_NMCellType_N = new TextCellType();
                    Binding columnHANYO_NMBinding_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeisho.HANYO_NM))
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = columnHANYO_NMBinding_N };
                    this.masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_HANYO_NM;
                    this.masterSpread.Columns[1].Width = 100.0;
                    // Master names are capped at 1024, counted in characters.
                    columnHANYO_NMCellType_N.MaxLength = 1024;
                    columnHANYO_NMCellType_N.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
                    this.masterSpread.Columns[1].CellType = columnHANYO_NMCellType_N;
                    this.masterSpread.Columns[1].Locked = true;

                    var columnHANYO_MEISHO_NM_KETACellType_N = new TextCellType();
                    Binding columnHANYO_MEISHO_NM_KETABinding1_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeisho.HANYO_MEISHO_NM_KETA))
                    };
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = columnHANYO_MEISHO_NM_KETABinding1_N };
                    this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_HANYO_MEISHO_NM_KETA + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120.0;
                    columnHANYO_MEISHO_NM_KETACellType_N.Format = "9";
                    this.masterSpread.Columns[2].CellType = columnHANYO_MEISHO_NM_KETACellType_N;
                    this.masterSpread.Columns[2].Locked = true;
                    var columnSYSTEM_FLGCellType_N = new CheckBoxCellType();
                    Binding columnSYSTEM_FLGBinding_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeisho.SYSTEM_FLG))
                    };
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = columnSYSTEM_FLGBinding_N };
                    this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_SYSTEM_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120.0;
                    this.masterSpread.Columns[3].CellType = columnSYSTEM_FLGCellType_N;
                    this.masterSpread.Columns[3].Locked = true;
                    var columnRECORD_HISSU_FLGCellType_N = new CheckBoxCellType();
                    Binding columnRECORD_HISSU_FLGBinding_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeisho.RECORD_HISSU_FLG))
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = columnRECORD_HISSU_FLGBinding_N };
                    this.masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_RECORD_HISSU_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120.0;
                    this.masterSpread.Columns[4].CellType = columnRECORD_HISSU_FLGCellType_N;
                    this.masterSpread.Columns[4].Locked = true;

                    Binding columnDISP_NOBinding1_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeisho.DISP_NO))
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = columnDISP_NOBinding1_N };
                    this.masterSpread.Columns[5].Width = 100.0;
                    this.masterSpread.Columns[5].IsVisible = false;
                    Binding columnUPDATE_CDBinding_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeisho.UPDATE_CD))
                    };
                    this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = columnUPDATE_CDBinding_N };
                    this.masterSpread.Columns[6].Width = 100.0;
                    this.masterSpread.Columns[6].IsVisible = false;

                    // Detail columns 0 to 2 are not locked in this mode. When a category is
                    // selected, shiborikomiDetailData calls settingSpreadLockField, which locks
                    // columns 0 and 2 for a category whose SYSTEM_FLG is true.
                    this.masterSpreadDetail.ColumnCount = 10;
                    var columnHANYO_MEISHO_KBNCellType_N = new TextCellType();
                    Binding columnHANYO_MEISHO_KBNBinding_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.HANYO_MEISHO_KBN))
                    };
                    this.masterSpreadDetail.Columns[0].DataField = new BindingDataField() { Binding = columnHANYO_MEISHO_KBNBinding_N };
                    this.masterSpreadDetail.Columns[0].Header = Resource.MstDisplay.TXT_HANYO_MEISHO_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpreadDetail.Columns[0].Width = 120.0;
                    columnHANYO_MEISHO_KBNCellType_N.Format = "9";
                    this.masterSpreadDetail.Columns[0].CellType = columnHANYO_MEISHO_KBNCellType_N;
                    var columnHANYO_NMCellType_N1 = new TextCellType();
                    Binding columnHANYO_NMBinding_N1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeishoDetail.HANYO_NM))
                    };
                    this.masterSpreadDetail.Columns[1].DataField = new BindingDataField() { Binding = columnHANYO_NMBinding_N1 };
                    this.masterSpreadDetail.Columns[1].Header = Resource.MstDisplay.TXT_HANYO_NM;
                    this.masterSpreadDetail.Columns[1].Width = 100.0;
                    // This 1024-character cap lasts only until a category is selected.
                    // settingLengthField then rebuilds column 1 with that category's
                    // HANYO_MEISHO_NM_KETA as MaxLength.
                    columnHANYO_NMCellType_N1.MaxLength = 1024;
                    columnHANYO_NMCellType_N1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
                    this.masterSpreadDetail.Columns[1].CellType = columnHANYO_NMCellType_N1;
                    var columnDELETE_FLGCellType_N = new CheckBoxCellType();
                    Binding columnDELETE_FLGBinding_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.DELETE_FLG))
                    };
                    this.masterSpreadDetail.Columns[2].DataField = new BindingDataField() { Binding = columnDELETE_FLGBinding_N };
                    this.masterSpreadDetail.Columns[2].Header = Resource.MstDisplay.TXT_DELETE_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpreadDetail.Columns[2].Width = 120.0;
                    this.masterSpreadDetail.Columns[2].CellType = columnDELETE_FLGCellType_N;

                    Binding columnDISP_NOBinding1_N1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.DISP_NO))
                    };
                    this.masterSpreadDetail.Columns[3].DataField = new BindingDataField() { Binding = columnDISP_NOBinding1_N1 };
                    this.masterSpreadDetail.Columns[3].Width = 100.0;
                    this.masterSpreadDetail.Columns[3].IsVisible = false;
                    Binding columnCATEGORY_NOBinding1_N1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.CATEGORY_NO))
                    };
                    this.masterSpreadDetail.Columns[4].DataField = new BindingDataField() { Binding = columnCATEGORY_NOBinding1_N1 };
                    this.masterSpreadDetail.Columns[4].Width = 100.0;
                    this.masterSpreadDetail.Columns[4].IsVisible = false;
                    Binding columnHEADER_FLGBinding_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.HEADER_FLG))
                    };
                    this.masterSpreadDetail.Columns[5].DataField = new BindingDataField() { Binding = columnHEADER_FLGBinding_N };
                    this.masterSpreadDetail.Columns[5].Width = 100.0;
                    this.masterSpreadDetail.Columns[5].IsVisible = false;
                    Binding columnHANYO_MEISHO_NM_KETABinding1_N1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.HANYO_MEISHO_NM_KETA))
                    };
                    this.masterSpreadDetail.Columns[6].DataField = new BindingDataField() { Binding = columnHANYO_MEISHO_NM_KETABinding1_N1 };
                    this.masterSpreadDetail.Columns[6].Width = 100.0;
                    this.masterSpreadDetail.Columns[6].IsVisible = false;
                    Binding columnSYSTEM_FLGBinding1_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.SYSTEM_FLG))
                    };
                    this.masterSpreadDetail.Columns[7].DataField = new BindingDataField() { Binding = columnSYSTEM_FLGBinding1_N };
                    this.masterSpreadDetail.Columns[7].Width = 100.0;
                    this.masterSpreadDetail.Columns[7].IsVisible = false;
                    Binding columnRECORD_HISSU_FLGBinding1_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.RECORD_HISSU_FLG))
                    };
                    this.masterSpreadDetail.Columns[8].DataField = new BindingDataField() { Binding = columnRECORD_HISSU_FLGBinding1_N };
                    this.masterSpreadDetail.Columns[8].Width = 100.0;
                    this.masterSpreadDetail.Columns[8].IsVisible = false;
                    Binding columnUPDATE_CDBinding1_N = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeishoDetail.UPDATE_CD))
                    };
                    this.masterSpreadDetail.Columns[9].DataField = new BindingDataField() { Binding = columnUPDATE_CDBinding1_N };
                    this.masterSpreadDetail.Columns[9].Width = 100.0;
                    this.masterSpreadDetail.Columns[9].IsVisible = false;
                    break;
                    }

                case WindowMode.REFERENCE:
                    {
                    // REFERENCE mode sets the same columns as READ: number cells whose spin
                    // buttons show on focus, and every visible column locked in both grids.
                    this.masterSpread.ColumnCount = 7;
                    var columnCATEGORY_NOCellType = new NumberCellType();
                    var columnCATEGORY_NONumberFieldSet = new NumberFieldSet();
                    Binding columnCATEGORY_NOBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeisho.CATEGORY_NO))
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = columnCATEGORY_NOBinding };
                    this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_CATEGORY_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120.0;
                    columnCATEGORY_NOCellType.FieldSet = columnCATEGORY_NONumberFieldSet;
                    columnCATEGORY_NOCellType.SpinButtonVisibility = CellButtonVisibility.Focused;
                    this.masterSpread.Columns[0].CellType = columnCATEGORY_NOCellType;
                    this.masterSpread.Columns[0].Locked = true;
                    var columnHANYO_NMCellType = new TextCellType();
                    Binding columnHANYO_NMBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeisho.HANYO_NM))
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = columnHANYO_NMBinding };
                    this.masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_HASU_CHOSEI_NM;
                    this.masterSpread.Columns[1].Width = 100.0;
                    this.masterSpread.Columns[1].CellType = columnHANYO_NMCellType;
                    this.masterSpread.Columns[1].Locked = true;
                    var columnHANYO_MEISHO_NM_KETACellType = new NumberCellType();
                    var columnHANYO_MEISHO_NM_KETANumberFieldSet = new NumberFieldSet();
                    Binding columnHANYO_MEISHO_NM_KETABinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeisho.HANYO_MEISHO_NM_KETA))
                    };
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = columnHANYO_MEISHO_NM_KETABinding };
                    this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_HANYO_MEISHO_NM_KETA + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120.0;
                    columnHANYO_MEISHO_NM_KETACellType.FieldSet = columnHANYO_MEISHO_NM_KETANumberFieldSet;
                    columnHANYO_MEISHO_NM_KETACellType.SpinButtonVisibility = CellButtonVisibility.Focused;
                    this.masterSpread.Columns[2].CellType = columnHANYO_MEISHO_NM_KETACellType;
                    this.masterSpread.Columns[2].Locked = true;
                    var columnSYSTEM_FLGCellType = new CheckBoxCellType();
                    Binding columnSYSTEM_FLGBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeisho.SYSTEM_FLG))
                    };
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = columnSYSTEM_FLGBinding };
                    this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_SYSTEM_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120.0;
                    this.masterSpread.Columns[3].CellType = columnSYSTEM_FLGCellType;
                    this.masterSpread.Columns[3].Locked = true;
                    var columnRECORD_HISSU_FLGCellType = new CheckBoxCellType();
                    Binding columnRECORD_HISSU_FLGBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeisho.RECORD_HISSU_FLG))
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = columnRECORD_HISSU_FLGBinding };
                    this.masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_RECORD_HISSU_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120.0;
                    this.masterSpread.Columns[4].CellType = columnRECORD_HISSU_FLGCellType;
                    this.masterSpread.Columns[4].Locked = true;
                    Binding columnDISP_NOBinding1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeisho.DISP_NO))
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = columnDISP_NOBinding1 };
                    this.masterSpread.Columns[5].Width = 100.0;
                    this.masterSpread.Columns[5].IsVisible = false;
                    Binding columnUPDATE_CDBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeisho.UPDATE_CD))
                    };
                    this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = columnUPDATE_CDBinding };
                    this.masterSpread.Columns[6].Width = 100.0;
                    this.masterSpread.Columns[6].IsVisible = false;

                    this.masterSpreadDetail.ColumnCount = 10;
                    var columnHANYO_MEISHO_KBNCellType = new NumberCellType();
                    var columnHANYO_MEISHO_KBNNumberFieldSet = new NumberFieldSet();
                    Binding columnHANYO_MEISHO_KBNBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.HANYO_MEISHO_KBN))
                    };
                    this.masterSpreadDetail.Columns[0].DataField = new BindingDataField() { Binding = columnHANYO_MEISHO_KBNBinding };
                    this.masterSpreadDetail.Columns[0].Header = Resource.MstDisplay.TXT_HANYO_MEISHO_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpreadDetail.Columns[0].Width = 120.0;
                    columnHANYO_MEISHO_KBNCellType.FieldSet = columnHANYO_MEISHO_KBNNumberFieldSet;
                    columnHANYO_MEISHO_KBNCellType.SpinButtonVisibility = CellButtonVisibility.Focused;
                    this.masterSpreadDetail.Columns[0].CellType = columnHANYO_MEISHO_KBNCellType;
                    this.masterSpreadDetail.Columns[0].Locked = true;
                    var columnHANYO_NMCellType1 = new TextCellType();
                    Binding columnHANYO_NMBinding1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeishoDetail.HANYO_NM))
                    };
                    this.masterSpreadDetail.Columns[1].DataField = new BindingDataField() { Binding = columnHANYO_NMBinding1 };
                    this.masterSpreadDetail.Columns[1].Header = Resource.MstDisplay.TXT_HASU_CHOSEI_NM;
                    this.masterSpreadDetail.Columns[1].Width = 100.0;
                    this.masterSpreadDetail.Columns[1].CellType = columnHANYO_NMCellType1;
                    this.masterSpreadDetail.Columns[1].Locked = true;
                    var columnDELETE_FLGCellType = new CheckBoxCellType();
                    Binding columnDELETE_FLGBinding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.DELETE_FLG))
                    };
                    this.masterSpreadDetail.Columns[2].DataField = new BindingDataField() { Binding = columnDELETE_FLGBinding };
                    this.masterSpreadDetail.Columns[2].Header = Resource.MstDisplay.TXT_DELETE_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpreadDetail.Columns[2].Width = 120.0;
                    this.masterSpreadDetail.Columns[2].CellType = columnDELETE_FLGCellType;
                    this.masterSpreadDetail.Columns[2].Locked = true;
                    Binding columnDISP_NOBinding11 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.DISP_NO))
                    };
                    this.masterSpreadDetail.Columns[3].DataField = new BindingDataField() { Binding = columnDISP_NOBinding11 };
                    this.masterSpreadDetail.Columns[3].Width = 100.0;
                    this.masterSpreadDetail.Columns[3].IsVisible = false;
                    Binding columnCATEGORY_NOBinding11 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.CATEGORY_NO))
                    };
                    this.masterSpreadDetail.Columns[4].DataField = new BindingDataField() { Binding = columnCATEGORY_NOBinding11 };
                    this.masterSpreadDetail.Columns[4].Width = 100.0;
                    this.masterSpreadDetail.Columns[4].IsVisible = false;
                    Binding columnHEADER_FLGBinding1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.HEADER_FLG))
                    };
                    this.masterSpreadDetail.Columns[5].DataField = new BindingDataField() { Binding = columnHEADER_FLGBinding1 };
                    this.masterSpreadDetail.Columns[5].Width = 100.0;
                    this.masterSpreadDetail.Columns[5].IsVisible = false;
                    Binding columnHANYO_MEISHO_NM_KETABinding11 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtHanyoMeishoDetail.HANYO_MEISHO_NM_KETA))
                    };
                    this.masterSpreadDetail.Columns[6].DataField = new BindingDataField() { Binding = columnHANYO_MEISHO_NM_KETABinding11 };
                    this.masterSpreadDetail.Columns[6].Width = 100.0;
                    this.masterSpreadDetail.Columns[6].IsVisible = false;
                    Binding columnSYSTEM_FLGBinding11 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.SYSTEM_FLG))
                    };
                    this.masterSpreadDetail.Columns[7].DataField = new BindingDataField() { Binding = columnSYSTEM_FLGBinding11 };
                    this.masterSpreadDetail.Columns[7].Width = 100.0;
                    this.masterSpreadDetail.Columns[7].IsVisible = false;
                    Binding columnRECORD_HISSU_FLGBinding11 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<bool?>(() => udtHanyoMeishoDetail.RECORD_HISSU_FLG))
                    };
                    this.masterSpreadDetail.Columns[8].DataField = new BindingDataField() { Binding = columnRECORD_HISSU_FLGBinding11 };
                    this.masterSpreadDetail.Columns[8].Width = 100.0;
                    this.masterSpreadDetail.Columns[8].IsVisible = false;
                    Binding columnUPDATE_CDBinding11 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtHanyoMeishoDetail.UPDATE_CD))
                    };
                    this.masterSpreadDetail.Columns[9].DataField = new BindingDataField() { Binding = columnUPDATE_CDBinding11 };
                    this.masterSpreadDetail.Columns[9].Width = 100.0;
                    this.masterSpreadDetail.Columns[9].IsVisible = false;
                    break;
                    }
            }
        }

        /// <summary>
        /// SpreadのSearch実行
        /// </summary>
        public override void SearchMasterData()
        {
            // Searches whichever grid activeSpread marks as active.
            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    searchSpread(masterSpread);
                    break;
                case ActiveSpread.DETAIL:
                    searchSpread(masterSpreadDetail);
                    break;
            }
        }
        /// <summary>
        /// データ更新
        /// 画面データをVOに収めて、サービスを呼び出し、DB更新する
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> UpdateMasterData()
        {
            try
            {
                #region 分類番号の連番を設定する
                // Renumbering runs first, so DISP_NO is set on every edit row before validation
                // and before shiborikomiUpdateData sorts by it. If the DISP_NO setter raises
                // PropertyChanged, the handler stamps U on rows not already marked I. Those rows
                // then join the update batch.
                setDispNo();
                #endregion
                #region「分類番号-値名称」の重複チェック

                // Rows missing HANYO_MEISHO_KBN or DELETE_FLG block the save. Rows created by
                // paste insertion have neither assigned, so they must be filled in before saving.
                if (checkKeyKomoku() > 0)
                {   //必須入力項目エラー
                    MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK,
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                DataObject.UdtMstHanyoMeisho cnt;
                // A duplicate (CATEGORY_NO, HANYO_MEISHO_KBN) pair blocks the save. The grid
                // selection is then set to the first edit row with that HANYO_MEISHO_KBN.
                cnt= primaryCheck(mstHanyoMeishoDetailListEdit);
                if (cnt != null)
                {   //エラーメッセージ
                    MessageBox.Show(String.Format(Resource.MstMessage.EK000_008
                                                , Resource.MstDisplay.TXT_CATEGORY_NO_HANYO_MEISHO_KBN)
                                    , Resource.Display.DLG_INPUT_CHECK
                                    , MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    masterSpreadDetail.SelectedItem = mstHanyoMeishoDetailListEdit.Where(ii => cnt.HANYO_MEISHO_KBN == ii.HANYO_MEISHO_KBN).FirstOrDefault();
                    masterSpreadDetail.Select(new CellRange(masterSpreadDetail.ActiveRowIndex + 1, -1, 1, 1), SelectionType.MoveTo);
                    return false;
                }
                #endregion
                // ObservableCollection converts to IEnumerable but not to List, so this calls the
                // bool overload of checkDeleteFlag. The save needs at least one row with
                // DELETE_FLG false, and an empty edit list fails too.
                var ret = checkDeleteFlag(mstHanyoMeishoDetailListEdit);
                if (!ret)
                {
                    MessageBox.Show(Resource.MstMessage.IK0B3_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
                // Deletions are worked out first, which stamps D on their baseline rows. They are
                // then merged with the stamped edit rows into one batch.
                var updateDataList = shiborikomiUpdateData(deleteMstDataShiborikomi());

                // If nothing was stamped and nothing removed, no request is sent and the method
                // returns false after refreshing the flags. Count() runs the lazy query, which
                // runs the deletion filter again over the same lists.
                if(updateDataList.Count() == 0)
                {
                    refreshMasterFlg();
                    return false;
                }

                // Only an ERROR status from the service is treated as failure here. On failure the
                // message is shown and the dirty flags stay set.
                var result = await writeMstData(updateDataList);
                if (!result)
                {
                    MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                // 更新フラグを初期化
                updateMasterFlg = false;
                // Both dirty flags are cleared only after a successful write; every early return
                // above leaves them as they were.
                mstDetailUpdateFlg = false;
                return true;
            }
            catch
            {
                throw;
            }
        }



        /// <summary>
        /// 分類番号ごとに表示順の連番を設定する
        /// </summary>
        private void setDispNo()
        {
            // Numbers restart at 1 for each CATEGORY_NO, in collection order. Example: rows with
            // categories 300, 300, 440 get 1, 2 and 1. GroupBy keeps the order of first appearance
            // and the order of rows within each group, so the grid order becomes the stored
            // display order.
            int? no = 1;
            var groupList = mstHanyoMeishoDetailListEdit.GroupBy(aa => aa.CATEGORY_NO);
            foreach (var group in groupList)
            {
                no = 1;
                foreach (var item in group)
                {
                    item.DISP_NO = no;
                    no = no + 1;
                }
            }

        }
        /// <summary>
        /// 分類番号、値コードの重複チェック
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private DataObject.UdtMstHanyoMeisho primaryCheck(IEnumerable<DataObject.UdtMstHanyoMeisho> list)
        {
            // Groups rows by the key pair and returns only the first pair seen more than once, as
            // a new object holding just those two keys; null means no duplicate. Example:
            // HANYO_MEISHO_KBN values 1, 2, 2 in category 300 return (300, 2). Null keys form
            // their own group, so two rows with an empty HANYO_MEISHO_KBN also count as a
            // duplicate.
            var x = list.GroupBy(aa => new {aa.CATEGORY_NO, aa.HANYO_MEISHO_KBN })
                        .Select(item => new { Key = item.Key, Num = item.Count() });
            foreach (var y in x.Where(xx=>xx.Num>1))
            {
                return new DataObject.UdtMstHanyoMeisho() { CATEGORY_NO = y.Key.CATEGORY_NO, HANYO_MEISHO_KBN = y.Key.HANYO_MEISHO_KBN };
            }
            return null;
        }
        /// <summary>
        /// 必須入力項目のチェック
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // Returns how many edit rows lack HANYO_MEISHO_KBN or DELETE_FLG. Any count above zero
            // stops UpdateMasterData.
            return mstHanyoMeishoDetailListEdit
                .Where(mstData => !mstData.HANYO_MEISHO_KBN.HasValue || !mstData.DELETE_FLG.HasValue).Count();
        }

        /// <summary>
        /// 削除データの取得 
        /// </summary>
        /// <returns></returns>
        private IEnumerable<DataObject.UdtMstHanyoMeisho> deleteMstDataShiborikomi()
        {
            var y = mstHanyoMeishoDetailList
                    .Where(delMstData => !mstHanyoMeishoDetailList
                               .SelectMany(mstData => mstHanyoMeishoDetailListEdit, (mstData, mstDataEdit) => new { mstData, mstDataEdit })
                               .Where(a => a.mstData.HANYO_MEISHO_KBN == a.mstDataEdit.HANYO_MEISHO_KBN
                                    && a.mstDataEdit.UPDATE_CD != "I")
                               .Select(a => a.mstData)
                               .Contains(delMstData));

            // The query is lazy: this loop runs it once to stamp D on the baseline objects, and
            // later enumerations run it again over the same lists. The stamps change only baseline
            // objects, whose UPDATE_CD the filter never reads, so the selected set stays the same.
            foreach (var a in y)
            {
                a.UPDATE_CD = "D";
            }

            // Deleted rows come back in their old display order.
            return y.OrderBy(delMstData => delMstData.DISP_NO);
        }

        /// <summary>
        /// 更新処理をするデータの取得
        /// </summary>
        /// <param name="deleMstData"></param>
        /// <returns></returns>
        private IEnumerable<DataObject.UdtMstHanyoMeisho> shiborikomiUpdateData(IEnumerable<DataObject.UdtMstHanyoMeisho> deleMstData)
        {
            IEnumerable<DataObject.UdtMstHanyoMeisho> updateData = mstHanyoMeishoDetailListEdit
                                .Where(mstData => mstData.UPDATE_CD != null && mstData.UPDATE_CD != "")
                                .OrderBy(mstData => mstData.DISP_NO);

            if (deleMstData.Count() > 0)
            {

                // Union appends the deleted baseline rows after the edits and drops duplicates by
                // the type's equality. Edit rows and baseline rows come from separate deep copies.
                updateData = updateData.Union(deleMstData);
            }
            return updateData;
        }

        /// <summary>
        /// 値共通マスタを更新
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<DataObject.UdtMstHanyoMeisho> updateDataList)
        {
            try
            {
                var esClient = EsHttpClient.Instance;
                // The whole batch, with its I, U and D stamps, goes out in one request.
                var response = await esClient.SendRequestAsync(this, "K0B0_MstHanyoMeisho.svc/WriteMstHanyoMeisho", updateDataList);
                // 取得したアセンブリ情報と共通データを取得
                var serviceStatus = ServiceUtility.GetStatus(response);
                // Only ERROR counts as failure here. NORMAL and any other member of the enum
                // return true, while an unknown status name makes Enum.Parse throw.
                if ((Constant.ServiceStatusConstant.K0B0_MST_HANYO_MEISHO)Enum.Parse(typeof(Constant.ServiceStatusConstant.K0B0_MST_HANYO_MEISHO), serviceStatus) == Constant.ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.ERROR)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Spread明細の行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            switch (activeSpread)
            {
                // On the category grid no row is added; only the flags are refreshed.
                case ActiveSpread.ICHIRAN:
                    refreshMasterFlg();
                    break;
                case ActiveSpread.DETAIL:

                    // Rows are added only under a selected category, and never under one whose
                    // SYSTEM_FLG is true. A refusal also clears mstDetailUpdateFlg.
                    if (this.masterSpread.SelectedItem != null)
                    {
                        var isSystemFlg = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).SYSTEM_FLG;
                        if (isSystemFlg.GetValueOrDefault() == true && isSystemFlg != null)
                        {
                            MessageBox.Show(Resource.MstMessage.IK0B3_002, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            mstDetailUpdateFlg = false;
                            return;
                        }
                        // The first selected range is kept so the loop below can tell it apart
                        // from later ranges.
                        CellRange selectRange = masterSpreadDetail.SelectedRanges[0];
                        foreach (var selectRanges in masterSpreadDetail.SelectedRanges)
                        {
                            // When the cursor is on the grid's new-row line, RowCount blank rows
                            // for the first range are appended to the end and the loop stops.
                            if (masterSpreadDetail.ActiveRowIndex == masterSpreadDetail.NewRowIndex)
                            {
                                for (int i = 0; i < selectRanges.RowCount; i++)
                                {
                                    // New rows copy CATEGORY_NO, HANYO_MEISHO_NM_KETA, SYSTEM_FLG
                                    // and RECORD_HISSU_FLG from the selected category. They start
                                    // with UPDATE_CD I, so they are sent even if left untouched.
                                    // HANYO_MEISHO_KBN stays null until typed, and checkKeyKomoku
                                    // blocks a save until then.
                                    var mstHanyoMeishoDetail = new DataObject.UdtMstHanyoMeisho();
                                    mstHanyoMeishoDetail.UPDATE_CD = "I";
                                    mstHanyoMeishoDetail.CATEGORY_NO = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).CATEGORY_NO;
                                    mstHanyoMeishoDetail.HANYO_MEISHO_KBN = default(Nullable<int>);
                                    mstHanyoMeishoDetail.HEADER_FLG = false;
                                    mstHanyoMeishoDetail.HANYO_NM = string.Empty;
                                    mstHanyoMeishoDetail.HANYO_MEISHO_NM_KETA = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).HANYO_MEISHO_NM_KETA;
                                    mstHanyoMeishoDetail.DELETE_FLG = false;
                                    mstHanyoMeishoDetail.SYSTEM_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).SYSTEM_FLG;
                                    mstHanyoMeishoDetail.RECORD_HISSU_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).RECORD_HISSU_FLG;
                                    mstHanyoMeishoDetail.DISP_NO = default(Nullable<int>);
                                    mstHanyoMeishoDetail.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;
                                    mstHanyoMeishoDetailListEdit.Add(mstHanyoMeishoDetail);
                                }
                                break;
                            }
                            else
                            {
                                // Otherwise the selection moves to the range's first row, or one
                                // row further for later ranges. SelectedItem then gives the row
                                // that the new rows are inserted above.
                                if (selectRanges == selectRange)
                                {
                                    masterSpreadDetail.Select(new CellRange(selectRanges.Row, -1, 1, 1), SelectionType.MoveTo);
                                }
                                else
                                {
                                    masterSpreadDetail.Select(new CellRange(selectRanges.Row + 1, -1, 1, 1), SelectionType.MoveTo);
                                }

                                // insertするデータの表示番号を取得する
                                int dispNo = mstHanyoMeishoDetailListEdit.IndexOf((DataObject.UdtMstHanyoMeisho)masterSpreadDetail.SelectedItem);

                                // Each row is inserted at the same index, so the new rows stack
                                // above the selected row. Example: selected index 4 and RowCount 2
                                // put new rows at 4 and 5 and push the old row to 6. DISP_NO holds
                                // the index only until setDispNo renumbers on save.
                                for (int i = 0; i < selectRanges.RowCount; i++)
                                {
                                    var mstHanyoMeishoDetail = new DataObject.UdtMstHanyoMeisho();
                                    mstHanyoMeishoDetail.UPDATE_CD = "I";
                                    mstHanyoMeishoDetail.CATEGORY_NO = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).CATEGORY_NO;
                                    mstHanyoMeishoDetail.HANYO_MEISHO_KBN = default(Nullable<int>);
                                    mstHanyoMeishoDetail.HEADER_FLG = false;
                                    mstHanyoMeishoDetail.HANYO_NM = string.Empty;
                                    mstHanyoMeishoDetail.HANYO_MEISHO_NM_KETA = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).HANYO_MEISHO_NM_KETA;
                                    mstHanyoMeishoDetail.DELETE_FLG = false;
                                    mstHanyoMeishoDetail.SYSTEM_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).SYSTEM_FLG;
                                    mstHanyoMeishoDetail.RECORD_HISSU_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).RECORD_HISSU_FLG;
                                    mstHanyoMeishoDetail.DISP_NO = dispNo;
                                    mstHanyoMeishoDetail.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;
                                    mstHanyoMeishoDetailListEdit.Insert(dispNo, mstHanyoMeishoDetail);
                                }
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Spread明細選択行の行削除
        /// </summary>
        public override void DeleteRowMasterSpread()
        {
            // Number of rows already removed above the current range; the loop below uses it to
            // shift indexes.
            int row = 0;
            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    refreshMasterFlg();
                    break;
                case ActiveSpread.DETAIL:
                    // A category row must be selected, because its flags are read directly. A
                    // SYSTEM_FLG category refuses deletion and clears mstDetailUpdateFlg.
                    var isSystemFlg = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).SYSTEM_FLG;
                    if (isSystemFlg.GetValueOrDefault() == true && isSystemFlg != null)
                    {
                        MessageBox.Show(Resource.MstMessage.IK0B3_001, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        mstDetailUpdateFlg = false;
                        return;
                    }
                    var selectRange = this.masterSpreadDetail.SelectedRanges[0];

                    // A RECORD_HISSU_FLG category must keep at least one row. Rows.Count includes
                    // the new-row line, so with 3 data rows Rows.Count is 4, and selecting all 3
                    // (3 + 1 == 4) is refused. Only the first range's RowCount is compared.
                    var isRequireFlg = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).RECORD_HISSU_FLG;
                    if (isRequireFlg.GetValueOrDefault() == true && isRequireFlg != null
                        && this.masterSpreadDetail.Rows.Count == selectRange.RowCount + 1)
                    {
                        MessageBox.Show(Resource.MstMessage.IK0B3_001, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                        mstDetailUpdateFlg = false;
                        return;
                    }
                    // Each removal shifts the later rows up. The first range removes at the same
                    // index repeatedly. Later ranges subtract row, the number of rows already
                    // removed above them. Example: removing rows 2–3 and then row 7 removes the last one at
                    // index 5. Removal stops at the new-row line.
                    var removedRanges = new List<CellRange>();
                    foreach (var selectRanges in this.masterSpreadDetail.SelectedRanges)
                    {
                        var selectRangesTo = selectRanges;
                        row = removedRanges.Where(r => r.Row < selectRangesTo.Row).Sum(r => r.RowCount);
                        for (int i = 0; i < selectRangesTo.RowCount; i++)
                        {
                            if (selectRange == selectRangesTo)
                            {
                                if (masterSpreadDetail.NewRowIndex == selectRangesTo.Row)
                                {
                                    break;
                                }
                                this.masterSpreadDetail.Rows.Remove(selectRangesTo.Row, 1);
                            }
                            else
                            {
                                if (masterSpreadDetail.NewRowIndex == selectRangesTo.Row - row)
                                {
                                    break;
                                }
                                this.masterSpreadDetail.Rows.Remove(selectRangesTo.Row - row, 1);
                            }
                        }
                        removedRanges.Add(selectRangesTo);
                    }

                    // Both flags are set after removal. The removed rows remain in the baseline,
                    // where deleteMstDataShiborikomi finds them on save.
                    updateMasterFlg = true;
                    mstDetailUpdateFlg = true;
                    break;
            }
        }
        /// <summary>
        /// 更新を取り消し（Undo）したデータでグリッドを更新する
        /// </summary>
        public override void UndoMasterData()
        {
            // If there is undo history, the current edit list goes to redo and the popped
            // collection becomes the edit list. The handler is attached to its items, so later
            // edits keep stamping UPDATE_CD.
            if (UndoList.Count > 0)
            {
                MyRedoPush<ObservableCollection<DataObject.UdtMstHanyoMeisho>>
                    (mstHanyoMeishoDetailListEdit);
                mstHanyoMeishoDetailListEdit = (ObservableCollection<DataObject.UdtMstHanyoMeisho>)MyUndoPop();
                foreach (var mstData in mstHanyoMeishoDetailListEdit)
                {
                    mstData.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;
                }
            }
            // The grid is rebound even when nothing was popped. The active cell is kept only if
            // its row still exists.
            var oldCellPosition = masterSpreadDetail.ActiveCellPosition;
            masterSpreadDetail.ItemsSource = mstHanyoMeishoDetailListEdit;

            if (masterSpreadDetail.RowCount > oldCellPosition.Row)
            {
                masterSpreadDetail.ActiveCellPosition = oldCellPosition;
            }
            else
            {
                masterSpreadDetail.ActiveCellPosition = new CellPosition(0, 0);
            }

            // When no history is left, the undo buttons are disabled, and mstDetailUpdateFlg is
            // cleared unless undoFlg is set.
            if (UndoList.Count == 0)
            {
                quickUndo.IsEnabled = false;
                undo.IsEnabled = false;
                if (!undoFlg)
                {
                    mstDetailUpdateFlg = false;
                }
            }
        }
        /// <summary>
        /// 更新を繰り返し（Redo）したデータでグリッドを更新
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                // MakingUndoList pushes the current edit list before the redo pop, so this redo
                // step can itself be undone.
                MakingUndoList();
                mstHanyoMeishoDetailListEdit = (ObservableCollection<DataObject.UdtMstHanyoMeisho>)MyRedoPop();
                foreach (var mstData in mstHanyoMeishoDetailListEdit)
                {
                    mstData.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;
                }

                var oldCellPosition = masterSpreadDetail.ActiveCellPosition;
                masterSpreadDetail.ItemsSource = mstHanyoMeishoDetailListEdit;

                if (masterSpreadDetail.RowCount > oldCellPosition.Row)
                {
                    masterSpreadDetail.ActiveCellPosition = oldCellPosition;
                }
                else
                {
                    masterSpreadDetail.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Redo buttons are disabled once the redo history is empty. mstDetailUpdateFlg is
                // set after any redo.
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                mstDetailUpdateFlg = true;
            }
        }
        #endregion
        #region インポート・エクスポート系

        /// <summary>
        /// マスタデータのインポート
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Rows from the previous import are dropped first, because the list is reused.
            importHanyoMeishoDetailList.Clear();
            // The shown category baseline is saved here and put back in the finally block, because
            // the body points mstHanyoMeishoDetailList at the full set.
            var shownDetailList = mstHanyoMeishoDetailList;

            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.SHEET_MST_HANYO_MEISHO);
            using (var inputStream = opendiag.OpenFile())
            {
                try
                {
                    // The import replaces stored rows of every category, so the full detail set is
                    // used rather than the selected category's baseline.
                    mstHanyoMeishoDetailList = allHanyoMeishoDetailList;
                    // The chosen file is copied to the excelForPrint path, and that copy is
                    // opened. File.Copy without the overwrite argument throws if the target
                    // already exists.
                    File.Copy(opendiag.FileName, excelForPrint.FullName);
                    var response = excelCreator.OpenBook(excelForPrint.FullName, string.Empty);

                    // シート分類番号
                    excelCreator.SheetNo = 0;
                    // Sheet rows from 1 up to the used area's last row are read. Row 0 holds the
                    // headers that ExportMasterDataMain writes, and column 0, the running number,
                    // is not read. Columns 1 to 8 follow the export layout.
                    var wArea = excelCreator.GetMaxArea();
                    Encoding enc = Encoding.GetEncoding("Shift_JIS");
                    string errorMessage = null;
                    // num and getuzen serve as the out variables for every cell parse; each field
                    // is copied from them right away.
                    int num = 0;
                    bool tryDel = false;
                    bool getuzen = false;
                    for (int i = 1; i <= wArea.Y; i++)
                    {
                        // Every imported row is stamped I.
                        var model = new DataObject.UdtMstHanyoMeisho();
                        model.UPDATE_CD = "I";

                            // Each field must parse, or the import stops with a message naming the
                            // sheet row i and the field, and the parsed list is cleared. A blank
                            // cell fails int.TryParse and so counts as an error.
                            if (int.TryParse(excelCreator.Pos(1, i).Str, out num))
                            {
                                model.CATEGORY_NO = num;
                                if (!model.CATEGORY_NO.HasValue)
                                {
                                    errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_CATEGORY_NO);
                                    MessageBox.Show(errorMessage);
                                    importHanyoMeishoDetailList.Clear();
                                    return false;
                                }
                            // A row with category 8770 anywhere in the sheet sets tryDel. The
                            // import then replaces the categories in notImportCategoryList as
                            // well.
                            if (num == 8770)
                            {
                                tryDel = true;
                            }
                            }
                            else
                            {
                                errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_CATEGORY_NO);
                                MessageBox.Show(errorMessage);
                                importHanyoMeishoDetailList.Clear();
                                return false;
                            }

                            if (int.TryParse(excelCreator.Pos(2, i).Str, out num))
                            {
                                model.HANYO_MEISHO_KBN = num;
                                if (!model.HANYO_MEISHO_KBN.HasValue)
                                {
                                    errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_HANYO_MEISHO_KBN);
                                    MessageBox.Show(errorMessage);
                                    importHanyoMeishoDetailList.Clear();
                                    return false;
                                }
                            }
                            else
                            {
                                errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_HANYO_MEISHO_KBN);
                                MessageBox.Show(errorMessage);
                                importHanyoMeishoDetailList.Clear();
                                return false;
                            }
                            // HEADER_FLG is not read from the sheet; imported rows always get
                            // false.
                            model.HEADER_FLG = false;

                            // bool.TryParse accepts only True or False text, in any letter case
                            // and with surrounding whitespace. Values such as 1, 0 or a blank cell
                            // are rejected.
                            if (bool.TryParse(excelCreator.Pos(4, i).Str, out getuzen))
                            {
                                model.DELETE_FLG = getuzen;
                                if (!model.DELETE_FLG.HasValue)
                                {
                                    errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_DELETE_FLG);
                                    MessageBox.Show(errorMessage);
                                    importHanyoMeishoDetailList.Clear();
                                    return false;
                                }
                            }
                            else
                            {
                                errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_DELETE_FLG);
                                MessageBox.Show(errorMessage);
                                importHanyoMeishoDetailList.Clear();
                                return false;
                            }

                            if (int.TryParse(excelCreator.Pos(5, i).Str, out num))
                            {
                                // The sheet's DISP_NO is kept as given; import does not renumber
                                // the way setDispNo does on save.
                                model.DISP_NO = num;
                                if (!model.DISP_NO.HasValue)
                                {
                                    errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_DISP_NO);
                                    MessageBox.Show(errorMessage);
                                    importHanyoMeishoDetailList.Clear();
                                    return false;
                                }
                            }
                            else
                            {
                                errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_DISP_NO);
                                MessageBox.Show(errorMessage);
                                importHanyoMeishoDetailList.Clear();
                                return false;
                            }
                            // HANYO_MEISHO_NM_KETA is read before HANYO_NM, so the name's length
                            // can be checked against it.
                            if (int.TryParse(excelCreator.Pos(6, i).Str, out num))
                            {
                                model.HANYO_MEISHO_NM_KETA = num;
                            }
                            else
                            {
                                errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_HANYO_MEISHO_NM_KETA);
                                MessageBox.Show(errorMessage);
                                importHanyoMeishoDetailList.Clear();
                                return false;
                            }
                            // Convert.ToString turns a null cell into an empty string, so an empty
                            // name passes. A name longer than the row's own HANYO_MEISHO_NM_KETA
                            // is rejected; for example, 12 characters with a limit of 10.
                            model.HANYO_NM = Convert.ToString(excelCreator.Pos(3, i).Value);
                            if (model.HANYO_NM.Length > model.HANYO_MEISHO_NM_KETA)
                            {
                                errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_HANYO_NM);
                                MessageBox.Show(errorMessage);
                                importHanyoMeishoDetailList.Clear();
                                return false;
                            }
                            if (bool.TryParse(excelCreator.Pos(7, i).Str, out getuzen))
                            {
                                model.SYSTEM_FLG = getuzen;
                            }
                            else
                            {
                                errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SYSTEM_FLG);
                                MessageBox.Show(errorMessage);
                                importHanyoMeishoDetailList.Clear();
                                return false;
                            }
                            if (bool.TryParse(excelCreator.Pos(8, i).Str, out getuzen))
                            {
                                model.RECORD_HISSU_FLG = getuzen;
                            }
                            else
                            {
                                errorMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_RECORD_HISSU_FLG);
                                MessageBox.Show(errorMessage);
                                importHanyoMeishoDetailList.Clear();
                                return false;
                            }
                        importHanyoMeishoDetailList.Add(model);
                    }
                    #region 取り込んだ情報の「分類番号-値名称」の重複チェック

                    // Duplicate (CATEGORY_NO, HANYO_MEISHO_KBN) pairs in the sheet stop the
                    // import, and the message names the first pair found.
                    var cnt = primaryCheck(importHanyoMeishoDetailList);
                    if (cnt != null)
                    {   //エラーメッセージ
                        var errorMsg = Resource.MstMessage.EK000_006
                            + Resource.MstDisplay.TXT_CATEGORY_NO
                            + Resource.Display.TXT_SPACE
                            + cnt.CATEGORY_NO
                            + Resource.MstDisplay.TXT_HANYO_MEISHO_KBN
                            + Resource.Display.TXT_SPACE
                            + cnt.HANYO_MEISHO_KBN;

                        MessageBox.Show(errorMsg
                                        , Resource.Display.DLG_INPUT_CHECK
                                        , MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        importHanyoMeishoDetailList.Clear();
                        return false;
                    }
                    #endregion
                    #region 取り込んだ情報の「削除フラグ」の存在チェック

                    // importHanyoMeishoDetailList is a List, so the List overload is chosen here.
                    // It returns a category whose rows are all marked deleted, and the import
                    // refuses that sheet.
                    var y = checkDeleteFlag(importHanyoMeishoDetailList);
                    if (y != null) {
                        errorMessage = string.Format(Resource.MstMessage.IK0B3_005, Resource.MstDisplay.TXT_DELETE_FLG + Resource.Display.TXT_SPACE + y.CATEGORY_NO);
                        MessageBox.Show(errorMessage);
                        importHanyoMeishoDetailList.Clear();
                        return false;
                    }
                    #endregion
                    #region インポートデータから取り込まない値を削除
                    // Every stored row is stamped D and every sheet row carries I. Without a
                    // category 8770 row in the sheet, categories in notImportCategoryList are kept
                    // instead: their stored rows get U, and any sheet rows for them are dropped.
                    foreach (var item in mstHanyoMeishoDetailList)
                    {
                        item.UPDATE_CD = "D";
                        if (!tryDel)
                        {
                            if (notImportCategoryList.Any(x => x == item.CATEGORY_NO))
                            {
                                item.UPDATE_CD = "U";
                                importHanyoMeishoDetailList.RemoveAll((XX) => XX.CATEGORY_NO == item.CATEGORY_NO);
                            }
                        }
                    }
                    #endregion

                    // スプレッドに表示されている値共通マスタを更新する
                    var updateDataList = mstHanyoMeishoDetailList.Union(importHanyoMeishoDetailList);

                    // One request carries the stored rows marked D or U and the sheet rows marked
                    // I. A failed write returns false without a message here.
                    var result = await writeMstData(updateDataList);
                    if (!result)
                    {
                        return false;
                    }
                }
                finally
                {
                    // Restores the shown category baseline on every exit, including the early
                    // validation returns.
                    mstHanyoMeishoDetailList = shownDetailList;
                    inputStream?.Dispose();
                }
                return true;
            }
        }

        /// <summary>
        /// マスタデータのエクスポート
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // Like import, export swaps in the full detail set and restores the shown baseline at
            // the end. Every loaded category is written, not only the selected one.
            var shownDetailList = mstHanyoMeishoDetailList;
            mstHanyoMeishoDetailList = allHanyoMeishoDetailList;
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_HASU_CHOSEI_KBN);
            var response = excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);

            int x = 0;
            if (GaiyoFlg)
            {
                excelCreator.SheetName = Resource.MstFiles.SHEET_MST_GAIYO;
            }
            else
            {
                excelCreator.SheetName = Resource.MstFiles.SHEET_MST_HANYO_MEISHO;
            }
            // Row 0 holds 15 headers. Columns 1 to 8 match the layout ImportMasterDataMain reads,
            // and columns 9 to 14 hold the create and update fields, which import does not read.
            excelCreator.Pos(0, x).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, x).Str = Resource.MstDisplay.TXT_CATEGORY_NO;
            excelCreator.Pos(2, x).Str = Resource.MstDisplay.TXT_HANYO_MEISHO_KBN;
            excelCreator.Pos(3, x).Str = Resource.MstDisplay.TXT_HANYO_NM;
            excelCreator.Pos(4, x).Str = Resource.MstDisplay.TXT_DELETE_FLG;
            excelCreator.Pos(5, x).Str = Resource.MstDisplay.TXT_DISP_NO;
            excelCreator.Pos(6, x).Str = Resource.MstDisplay.TXT_HANYO_MEISHO_NM_KETA;
            excelCreator.Pos(7, x).Str = Resource.MstDisplay.TXT_SYSTEM_FLG;
            excelCreator.Pos(8, x).Str = Resource.MstDisplay.TXT_RECORD_HISSU_FLG;
            excelCreator.Pos(9, x).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(10, x).Str = Resource.MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(11, x).Str = Resource.MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(12, x).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(13, x).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(14, x).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            x++;
            foreach (var data in mstHanyoMeishoDetailList)
            {
                // Column 0 holds the 1-based row counter x, so the first data row gets 1. The two
                // date fields are written as the text their ToString returns.
                excelCreator.Pos(0, x).Value = x;
                excelCreator.Pos(1, x).Value = data.CATEGORY_NO;
                excelCreator.Pos(2, x).Value = data.HANYO_MEISHO_KBN;
                excelCreator.Pos(3, x).Str = data.HANYO_NM;
                excelCreator.Pos(4, x).Value = data.DELETE_FLG;
                excelCreator.Pos(5, x).Value = data.DISP_NO;
                excelCreator.Pos(6, x).Value = data.HANYO_MEISHO_NM_KETA;
                excelCreator.Pos(7, x).Value = data.SYSTEM_FLG;
                excelCreator.Pos(8, x).Value = data.RECORD_HISSU_FLG;
                excelCreator.Pos(9, x).Str = data.CREATE_LOGIN_ID;
                excelCreator.Pos(10, x).Value = data.CREATE_DT.ToString();
                excelCreator.Pos(11, x).Str = data.CREATE_PG;
                excelCreator.Pos(12, x).Str = data.UPDATE_LOGIN_ID;
                excelCreator.Pos(13, x).Value = data.UPDATE_DT.ToString();
                excelCreator.Pos(14, x).Str = data.UPDATE_PG;
                x++;
            }
            mstHanyoMeishoDetailList = shownDetailList;
            // The first sheet is made active before returning.
            excelCreator.ActiveSheet = 0;
            return true;
        }

        #endregion

        #region その他処理
        /// <summary>
        /// グリッドに新しい項目が追加される前イベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
        }
        /// <summary>
        /// グリッドに新しい項目が追加される前イベント
        /// </summary>
        public override void masterSpreadDetail_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // A new detail row is accepted only while the category grid's cursor is on an existing
            // row, not on its new-row line. Otherwise a message is shown and focus returns to the
            // category grid.
            if (masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
            {
                // The undo snapshot is taken before the new item is filled in.
                MakingUndoList();
                DataObject.UdtMstHanyoMeisho newMasterData = (DataObject.UdtMstHanyoMeisho)e.NewItem;
                //新規
                newMasterData.UPDATE_CD = "I";
                // Gets the same defaults as rows from AddRowMasterSpread: category fields are
                // copied from the selected category, and KBN and DISP_NO are left null.
                newMasterData.CATEGORY_NO = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).CATEGORY_NO;
                newMasterData.HANYO_MEISHO_KBN = default(Nullable<int>);
                newMasterData.HEADER_FLG = false;
                newMasterData.HANYO_NM = String.Empty;
                newMasterData.HANYO_MEISHO_NM_KETA = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).HANYO_MEISHO_NM_KETA;

                newMasterData.DISP_NO = default(Nullable<int>);
                newMasterData.DELETE_FLG = false;
                newMasterData.SYSTEM_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).SYSTEM_FLG;
                newMasterData.RECORD_HISSU_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).RECORD_HISSU_FLG;

                // The handler is attached after the defaults are set, so filling them does not run
                // it.
                newMasterData.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;

                updateMasterFlg = true;
                mstDetailUpdateFlg = true;
            }
            else
            {
                MessageBox.Show(Resource.MstMessage.IK0B3_004, Resource.Display.DLG_INPUT_CHECK,
                   MessageBoxButton.OK, MessageBoxImage.Asterisk);
                this.masterSpread.Focus();
            }
        }

        /// <summary>
        /// セルのチェンジコードを変更(I：new,U：Update)
        /// チェンジコードをD：Deleteに変更したいときは明示的に指示する
        /// </summary>
        private void hanyoMeishoDetailMaster_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD are skipped, so the handler's own assignments below do not come
            // back through it.
            if (e.PropertyName != CommonUtility.GetPropertyName<string>(() => ((DataObject.UdtMstHanyoMeisho)sender).UPDATE_CD))
            {
                if(e.PropertyName == CommonUtility.GetPropertyName<int?>(() => ((DataObject.UdtMstHanyoMeisho)sender).HANYO_MEISHO_KBN))
                {
                    ((DataObject.UdtMstHanyoMeisho)sender).UPDATE_CD = "I";
                }else if (((DataObject.UdtMstHanyoMeisho)sender).UPDATE_CD != "I")
                {
                    ((DataObject.UdtMstHanyoMeisho)sender).UPDATE_CD = "U";
                }
                // A new edit clears the redo history and sets both dirty flags.
                RedoList.Clear();
                updateMasterFlg = true;
                mstDetailUpdateFlg = true;
            }
        }

        /// <summary>
        /// Undo用Listで使用するデータの生成
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit collection onto the undo history. InitializingNewItem and
            // RedoMasterData call this before they change the list.
            MyUndoPush<ObservableCollection<DataObject.UdtMstHanyoMeisho>>
                (mstHanyoMeishoDetailListEdit);
        }
        /// <summary>
        /// 選択中データの下にコピーしたデータをInsert
        /// </summary>
        public override void PasteInsertMasterData()
        {
            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    refreshMasterFlg();
                    break;
                case ActiveSpread.DETAIL:
                    // range comes from the base class; without it nothing is inserted.
                    if (range != null)
                    {
                        // Some categories refuse paste insertion: 8740, 8750, 8760 and 8770 under
                        // the ICHIRAN_KIGYO option code, and only 8760 and 8770 otherwise. Under
                        // that option the same four are the categories whose name column
                        // settingSpreadLockField locks.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ICHIRAN_KIGYO)
                        {
                            if (categoryNO == 8740
                                || categoryNO == 8750
                                || categoryNO == 8760
                                || categoryNO == 8770)
                            {
                                MessageBox.Show(Resource.MstMessage.IK0B3_002, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                        }
                        else if(categoryNO == 8760
                            || categoryNO == 8770)
                        {
                            MessageBox.Show(Resource.MstMessage.IK0B3_002, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }

                        var currentPosition = masterSpreadDetail.ActiveCellPosition;
                        // On the new-row line, RowCount blank rows for each range are appended at
                        // the end.
                        if (masterSpreadDetail.ActiveRowIndex == masterSpreadDetail.NewRowIndex)
                        {
                            foreach (var selectRange in range)
                            {
                                for (int i = 1; i <= selectRange.RowCount; i++)
                                {
                                    var dispNo = mstHanyoMeishoDetailListEdit.IndexOf((DataObject.UdtMstHanyoMeisho)masterSpreadDetail.SelectedItem);

                                    var mstHanyoMeishoDetail = new DataObject.UdtMstHanyoMeisho();
                                    mstHanyoMeishoDetail.UPDATE_CD = "I";
                                    mstHanyoMeishoDetail.CATEGORY_NO = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).CATEGORY_NO;
                                    mstHanyoMeishoDetail.HEADER_FLG = false;
                                    mstHanyoMeishoDetail.HANYO_MEISHO_NM_KETA = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).HANYO_MEISHO_NM_KETA;
                                    mstHanyoMeishoDetail.SYSTEM_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).SYSTEM_FLG;
                                    mstHanyoMeishoDetail.RECORD_HISSU_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).RECORD_HISSU_FLG;
                                    mstHanyoMeishoDetail.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;
                                    mstHanyoMeishoDetailListEdit.Add(mstHanyoMeishoDetail);

                                }
                            }
                        }
                        // This check is separate from the append above: when a detail row is
                        // selected, RowCount blank rows per range are inserted at its index. They
                        // stack above it, as in AddRowMasterSpread.
                        if (masterSpreadDetail.SelectedItem != null)
                        {
                            foreach (var selectRange in range)
                            {
                                if (selectRange.RowCount > 0)
                                {
                                    for (int i = 1; i <= selectRange.RowCount; i++)
                                    {
                                        var dispNo = mstHanyoMeishoDetailListEdit.IndexOf((DataObject.UdtMstHanyoMeisho)masterSpreadDetail.SelectedItem);

                                        // Rows from paste insertion get no HANYO_MEISHO_KBN,
                                        // HANYO_NM, DELETE_FLG or DISP_NO here. checkKeyKomoku
                                        // rejects a save until KBN and DELETE_FLG are filled.
                                        var mstHanyoMeishoDetail = new DataObject.UdtMstHanyoMeisho();
                                        mstHanyoMeishoDetail.UPDATE_CD = "I";
                                        mstHanyoMeishoDetail.CATEGORY_NO = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).CATEGORY_NO;
                                        mstHanyoMeishoDetail.HEADER_FLG = false;
                                        mstHanyoMeishoDetail.HANYO_MEISHO_NM_KETA = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).HANYO_MEISHO_NM_KETA;
                                        mstHanyoMeishoDetail.SYSTEM_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).SYSTEM_FLG;
                                        mstHanyoMeishoDetail.RECORD_HISSU_FLG = ((DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem).RECORD_HISSU_FLG;
                                        mstHanyoMeishoDetail.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;
                                        mstHanyoMeishoDetailListEdit.Insert(dispNo, mstHanyoMeishoDetail);

                                    }
                                }
                            }
                        }
                        // The cursor goes back to where it was before the inserts.
                        masterSpreadDetail.ActiveCellPosition = currentPosition;
                        updateMasterFlg = true;
                        mstDetailUpdateFlg = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// 分類番号で絞込
        /// </summary>
        public override void shiborikomiDetailData()
        {
            CellPosition cellPosition;
            // The detail cursor is saved first and restored only if its row exists in the new
            // list.
            cellPosition = masterSpreadDetail.ActiveCellPosition;
            if (masterSpread.SelectedItem != null)
            {

                var selectObj = (DataObject.UdtMstHanyoMeisho)masterSpread.SelectedItem;
                // categoryNO must be set before settingSpreadLockField runs, because that method
                // reads it to decide the name column's lock.
                categoryNO = selectObj.CATEGORY_NO;
                settingSpreadLockField(selectObj.SYSTEM_FLG);
                var hanyoMeishoNmKeta = (selectObj.HANYO_MEISHO_NM_KETA);
                // int.Parse on the text of the nullable requires HANYO_MEISHO_NM_KETA to have a
                // value. The number becomes the name column's MaxLength; for example, 20 allows 20
                // characters.
                settingLengthField(int.Parse(hanyoMeishoNmKeta.ToString()), selectObj);
                var data = allHanyoMeishoDetailList
                    .Where(mstDAtaDetail => selectObj.CATEGORY_NO == mstDAtaDetail.CATEGORY_NO
                    && selectObj.UPDATE_CD != "I")
                    .OrderBy(mstDAtaDetail => mstDAtaDetail.DISP_NO);
                var data2 = allHanyoMeishoDetailList
                    .Where(mstDAtaDetail => selectObj.CATEGORY_NO == mstDAtaDetail.CATEGORY_NO
                    && selectObj.UPDATE_CD != "I")
                    .OrderBy(mstDAtaDetail => mstDAtaDetail.DISP_NO);

                // Two separate deep copies are taken. One is the edit list bound to the grid; the
                // other goes into mstHanyoMeishoDetailList as a baseline the grid never edits,
                // which deleteMstDataShiborikomi compares against.
                mstHanyoMeishoDetailListEdit
                    = (ObservableCollection<DataObject.UdtMstHanyoMeisho>)CommonUtility
                    .DeepCopy(new ObservableCollection<DataObject.UdtMstHanyoMeisho>(data));
                mstHanyoMeishoDetailList
                    = (ObservableCollection<DataObject.UdtMstHanyoMeisho>)CommonUtility
                    .DeepCopy(new ObservableCollection<DataObject.UdtMstHanyoMeisho>(data2));
                // Categories 8760 and 8770 show the name column as a number cell. This replaces
                // the text cell and the length limit set just above.
                if (categoryNO == 8760 || categoryNO == 8770)
                {
                    var numberCategoryNO = new NumberCellType();
                    numberCategoryNO.FieldSet = new NumberFieldSet("###,###,###,##0.####,,,-,");
                    numberCategoryNO.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
                    numberCategoryNO.SpinButtonVisibility = CellButtonVisibility.Focused;
                    this.masterSpreadDetail.Columns[1].CellType = numberCategoryNO;
                }
                else
                {
                    var columnHeasuChosei = new TextCellType();
                    this.masterSpreadDetail.Columns[1].CellType = columnHeasuChosei;
                }

                // Only edit rows get the handler, so baseline rows keep their UPDATE_CD until
                // deletion detection stamps D.
                foreach (var mstData in mstHanyoMeishoDetailListEdit)
                {
                    mstData.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;
                }

                this.masterSpreadDetail.ItemsSource = mstHanyoMeishoDetailListEdit;
            }
            else
            {
                // With no category selected, the current edit list is emptied in place and stays
                // bound.
                mstHanyoMeishoDetailListEdit.Clear();
                this.masterSpreadDetail.ItemsSource = mstHanyoMeishoDetailListEdit;
            }

            if (cellPosition.Row < mstHanyoMeishoDetailListEdit.Count)
            {
                masterSpreadDetail.ActiveCellPosition = cellPosition;
            }
            else
            {
                masterSpreadDetail.ActiveCellPosition = new CellPosition(0, 0);
            }
            refreshMasterFlg();
        }

        /// <summary>
        /// Reset時に呼ばれる処理
        /// </summary>
        public override void ResetMstData()
        {

            // Reset rebinds the category grid and reloads the detail rows through
            // shiborikomiDetailData. That call rebuilds both detail copies from
            // allHanyoMeishoDetailList, so unsaved detail edits are discarded.
            CellPosition cellPosition;
            cellPosition = masterSpread.ActiveCellPosition;
            foreach (var mstData in mstHanyoMeishoDetailList)
            {
                mstData.PropertyChanged += hanyoMeishoDetailMaster_PropertyChanged;
            }

            masterSpread.ItemsSource = mstHanyoMeishoList;
            shiborikomiDetailData();
            // The category cursor is restored after the reload if its row still exists.
            if (masterSpread.RowCount > cellPosition.Row)
            {
                masterSpread.ActiveCellPosition = cellPosition;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
            refreshMasterFlg();
        }

        /// <summary>
        /// Spreadの解析設定データ　LOCK制御
        /// </summary>
        private void settingSpreadLockField(bool? lockflag)
        {
            // A true SYSTEM_FLG locks the KBN and delete-flag columns; false or null unlocks them.
            if (lockflag.GetValueOrDefault() == true && lockflag != null)
            {
                masterSpreadDetail.Columns[0].Locked = true;
                masterSpreadDetail.Columns[2].Locked = true;
            }
            else
            {
                masterSpreadDetail.Columns[0].Locked = false;
                masterSpreadDetail.Columns[2].Locked = false;
            }


            // The name column's lock changes only under the ICHIRAN_KIGYO option code. For other
            // codes it keeps the lock set in settingSpreadField.
            var opt = ((App)Application.Current).OptionCode;
            if (opt != ClientConstant.OPT_CODE.ICHIRAN_KIGYO)
            {
                return;
            }

            // Under that option the name column is locked for categories 8740, 8750, 8760 and 8770
            // and unlocked for all others.
            if (categoryNO == 8740
                || categoryNO == 8750
                || categoryNO == 8760
                || categoryNO == 8770)
            {
                masterSpreadDetail.Columns[1].Locked = true;
                return;
            }

            masterSpreadDetail.Columns[1].Locked = false;
        }
        /// <summary>
        /// Spreadの解析設定データ　LIMIT制御
        /// </summary>
        private void settingLengthField(int length, DataObject.UdtMstHanyoMeisho mstHanyo)
        {
            // Rebuilds detail column 1 with a new text cell whose MaxLength is the category's
            // limit, counted in characters. Binding, header and width are set again along with it.
            // mstHanyo is used only to take the HANYO_NM property name.
            var columnHANYO_NMCellType = new TextCellType();
            Binding columnHANYO_NMBinding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => mstHanyo.HANYO_NM))
            };
            this.masterSpreadDetail.Columns[1].DataField = new BindingDataField() { Binding = columnHANYO_NMBinding };
            this.masterSpreadDetail.Columns[1].Header = Resource.MstDisplay.TXT_HANYO_NM;
            this.masterSpreadDetail.Columns[1].Width = 100.0;
            columnHANYO_NMCellType.MaxLength = length;
            columnHANYO_NMCellType.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
            this.masterSpreadDetail.Columns[1].CellType = columnHANYO_NMCellType;
        }
        /// <summary>
        /// 削除されていないデータが存在するかチェック
        /// </summary>
        /// <param name="udtMstHanyoList"></param>
        /// <returns></returns>
        private bool checkDeleteFlag(IEnumerable<DataObject.UdtMstHanyoMeisho> udtMstHanyoList)
        {
            // Returns true when at least one row has DELETE_FLG false. A group with null
            // DELETE_FLG does not count, and an empty list returns false.
            var x = udtMstHanyoList.GroupBy(aa => new { aa.DELETE_FLG })
                .Select(item => new { Key = item.Key, Num = item.Count() });
            var ret = x.Any(xx => (xx.Key.DELETE_FLG == false && xx.Num > 0));
        
            if (ret)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 削除フラグがたっている場合、同じ分類番号のデータがあるか検索
        /// </summary>
        /// <param name="udtMstHanyoList"></param>
        /// <returns></returns>
        private DataObject.UdtMstHanyoMeisho checkDeleteFlag(List<DataObject.UdtMstHanyoMeisho> udtMstHanyoList)
        {
            // For each group of one category with DELETE_FLG true, all rows of that category are
            // counted; count < Num + 1 means every row is deleted. Example: category 300 has 3
            // rows, all deleted, so Num is 3, count 3 < 4, and 300 is returned. With one row kept,
            // Num is 2 and count 3 is not < 3.
            var x = udtMstHanyoList.GroupBy(aa => new { aa.CATEGORY_NO, aa.DELETE_FLG  })
                .Select(item => new { Key = item.Key, Num = item.Count() });
            foreach (var item in x)
            {
                // bool.Parse on the text of DELETE_FLG needs a value, because null gives empty
                // text. Import always sets the flag, so here it reads True or False.
                if (bool.Parse(item.Key.DELETE_FLG.ToString()))
                {
                    var count = udtMstHanyoList.Where(mstData => mstData.CATEGORY_NO == item.Key.CATEGORY_NO).Count();
                    if(count<item.Num+1) { return new DataObject.UdtMstHanyoMeisho() { CATEGORY_NO = item.Key.CATEGORY_NO }; }
                }
            }
            return null;
        }
        #endregion
    }
}
