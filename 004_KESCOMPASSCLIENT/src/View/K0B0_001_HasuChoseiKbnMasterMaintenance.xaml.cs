/*
 * Runs a window for maintaining the rounding-adjustment category master (端数調整区分) and its detail
 * rows, either company-wide or for one project when a project number is given. GetMasterData loads
 * the headers and all details from the web service and keeps the results as a baseline. It then
 * deep-copies them into an editing view model bound to the header grid, while the detail grid
 * shows only the rows that shiborikomiDetailData filters for the selected header. A shared
 * PropertyChanged handler marks edited rows with update codes I, U, K or D, and undo and redo swap
 * whole snapshots of the view model. UpdateMasterData compares the edits with the baseline to
 * build one write payload, while the Excel import replaces the whole master. settingSpreadField
 * must run before GetMasterData, because it creates the combo cell type that the load fills with
 * lookup entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.IO;
using System.Text;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Net.Http;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using GC_CLIENT_CUSTOM;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>「端数調整区分マスタ保守」画面コードビハインド
    /// </summary>
    public partial class K0B0_001_HasuChoseiKbnMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        /// <summary>
        /// Used by the export as column index 10 of the detail sheet, where the update timestamp
        /// sits between the update login ID in column 9 and the update program in column 11.
        /// </summary>
        private const int COLUMN_COUNT = 10;
        private const int COLUMN_COUNT_DETAIL = 13;
        /// <summary>
        /// Limits typing in the header grid's code column to 3 characters. The Excel import checks
        /// codes differently, by their Shift_JIS byte count.
        /// </summary>
        private const int MAX_LENGTH_HASU_CHOSEI_CD = 3;
        /// <summary>
        /// In the grid, this limit is counted in bytes on the name column. The import compares the
        /// same number against the name's character count.
        /// </summary>
        private const int MAX_LENGTH_TEXT_CELL = 1024;
        /// <summary>
        /// Number format shared by the edit and display field sets of the minimum and maximum range
        /// columns in the detail grid.
        /// </summary>
        private const string tankaKingakuFormat = "###,###,###,##0.####,,,-,";
        /// <summary>
        /// Number format for the rounding-unit column, which is bound to the integer YUKO_KETA_NUM
        /// property.
        /// </summary>
        private const string integerFormat = "#########0,,,-,";
        #region 定数
        /// <summary>
        /// These four codes are checked in delete_Click. A delete request that includes a header
        /// row with any of them is refused as a whole.
        /// </summary>
        private const string SESU_KIRISUTE = "000";
        private const string SESU_KIRIAGE = "001";
        private const string KENCHIKU_SIMYU = "002";
        private const string SHISYAGONYU = "999";
        #endregion 定数
        #region プロパティ
        //端数調整区分マスタ
        private IEnumerable<UdtMstHasuKbn> mstHasuKbnList { get; set; }
        //端数調整区分明細マスタ
        private IEnumerable<UdtMstHasuKbnDetail> mstHasuKbnDetailList { get; set; }
        //端数調整区分明細マスタ(自動設定でのディープコピー)
        private ObservableCollection<UdtMstHasuKbnDetail> mstHasuKbnDetailListCopy { get; set; }
        //編集用明細情報
        private VmMstHasuKbn mstHasuKbnEdit { get; set; }
        //インポート用データリスト
        private List<UdtMstHasuKbn> importHasuKbnList { get; set; }
        /// <summary>
        /// Detail rows read from the second sheet during an import. The list is cleared when an
        /// import starts and again when any detail cell fails validation.
        /// </summary>
        private List<UdtMstHasuKbnDetail> importHasuKbnDetaiList { get; set; }
        //端数調整区分
        private ComboBoxCellType hanyoCombo { get; set; }
        //端数調整区分退避用
        private string hasuChoseiCD { get; set; }
        //工事番号 nullは全社版/工事番号がある場合は工事版
        private int? bukenNo { get; set; }

        #endregion プロパティ
        #region コンストラクタ
        /// <summary>
        /// Company-wide mode: bukenNo stays null, so every load and write goes to the GetMstMainte
        /// and WriteMstMainte service methods.
        /// </summary>
        public K0B0_001_HasuChoseiKbnMasterMaintenance(WindowMode _mode)
            : base(_mode)
        {
            InitializeComponent();
            this.Title = Resource.MstDisplay.WIN_K0B0_001;
            // Starts with an empty editing view model, which GetMasterData later fills with deep
            // copies of the loaded rows.
            mstHasuKbnEdit = new VmMstHasuKbn();
            importHasuKbnList = new List<UdtMstHasuKbn>();
            importHasuKbnDetaiList = new List<UdtMstHasuKbnDetail>();
            // Default file name offered by the save dialog for the export.
            savediag.FileName = Resource.MstFiles.SHEET_MST_HASU_CHOSEI_KBN;
           // ゴミ箱ボタンのイベントリプレイス(端数調整)
            replaceDeleteClick();
        }

        /// <summary>
        /// 工事ごとで起動する場合
        /// </summary>
        public K0B0_001_HasuChoseiKbnMasterMaintenance(WindowMode _mode
                                                       , int? bukenNo)
            : base(_mode)
        {
            // Per-project mode. A non-null bukenNo switches all four service calls to the Buken
            // methods, and writeMstData copies it into the payload's BUKEN_NO.
            InitializeComponent();
            this.bukenNo = bukenNo;
            // The title format takes the project caption text as its argument, so the window shows
            // which mode it is in.
            this.Title = string.Format(Resource.MstDisplay.WIN_K0B0_001_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            mstHasuKbnEdit = new VmMstHasuKbn();
            importHasuKbnList = new List<UdtMstHasuKbn>();
            importHasuKbnDetaiList = new List<UdtMstHasuKbnDetail>();
            savediag.FileName = Resource.MstFiles.SHEET_MST_HASU_CHOSEI_KBN;
            // ゴミ箱ボタンのイベントリプレイス(端数調整)
            replaceDeleteClick();
        }

        #endregion コンストラクタ
        #region メソッド
        #region データ取得

        /// <summary>
        /// マスタデータ取得を行う
        /// </summary>
        public override async void GetMasterData()
        {
            // Holds the header grid's active cell so it can be restored after the grid is rebound
            // to a fresh list, provided the new list still reaches that row.
            GrapeCity.Windows.SpreadGrid.CellPosition preCell;

            //ダイアログ情報用データ取得
            if (hanyoCombo.ItemsSource == null)
            {
                //※複数ボタン押下時も最初のひとつだけ実行するようにする
                if (await getHanyoName() == false)
                {
                    // The lookup for rounding methods is loaded only while the combo has no items.
                    // If that load fails, the window cannot offer choices, so it reports the error
                    // and closes.
                    MessageBox.Show(Resource.Message.EZ999_003
                        , Resource.Display.DLG_GET_MASTER_ERROR
                        , MessageBoxButton.OK
                        , MessageBoxImage.Error);
                    this.Close();
                    return;
                }
            }

            // A null result means getHasuKbnMaster has already shown the error and closed the
            // window, so nothing further runs.
            mstHasuKbnList = await getHasuKbnMaster();
            if (mstHasuKbnList == null)
            {
                return;
            }
            // The editing list holds deep copies, so edits never touch mstHasuKbnList. That list
            // stays the baseline used for delete detection, reset and export.
            mstHasuKbnEdit.MstHasuKbnList = CommonUtility.DeepCopy(new ObservableCollection<UdtMstHasuKbn>(mstHasuKbnList));
            foreach (UdtMstHasuKbn mstData in mstHasuKbnEdit.MstHasuKbnList)
            {
                // Each copied row is subscribed, so any cell edit sets its UPDATE_CD and raises
                // the change flags.
                mstData.PropertyChanged += hasuKbnMaster_PropertyChanged;
            }

            // Details are fetched for every header at once. The detail grid later shows only the
            // slice for the selected header.
            mstHasuKbnDetailList = await getHasuKbnDetailMaster();
            if (mstHasuKbnDetailList == null)
            {
                return;
            }
            // mstHasuKbnDetailListCopy is the working pool of all details. shiborikomiDetailData
            // filters it, and the save collects its flagged rows.
            mstHasuKbnDetailListCopy = CommonUtility.DeepCopy(new ObservableCollection<UdtMstHasuKbnDetail>(mstHasuKbnDetailList));

            foreach (UdtMstHasuKbnDetail mstData in mstHasuKbnDetailListCopy)
            {
                mstData.PropertyChanged += hasuKbnMaster_PropertyChanged;
            }

            preCell = masterSpread.ActiveCellPosition;
            // Rebinding replaces the rows shown. The active cell is put back only when the row
            // index still exists. For example, a saved row 5 is not restored if only 4 rows load.
            masterSpread.ItemsSource = mstHasuKbnEdit.MstHasuKbnList;

            if (masterSpread.RowCount > preCell.Row)
            {
                masterSpread.ActiveCellPosition = preCell;
            }

            // Fills the detail grid for whichever header row is now selected.
            shiborikomiDetailData();

            hanyoCombo.UpdateProperties();
        }

        /// <summary>
        /// 汎用名称マスタ取得を行う
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getHanyoName()
        {
            //ダイアログ情報用データ取得
            List<UdtHanyoNamePrm> prm = new List<UdtHanyoNamePrm>() { new UdtHanyoNamePrm(90) };

            // Asks for lookup category 90 only. The result feeds the rounding-method combo of the
            // detail grid.
            IEnumerable<UdtHanyoNameRet> retHanyoName = await getHanyoNameListAsync(prm);

            // A null result means the service call failed. GetMasterData then shows the error and
            // closes the window.
            if (retHanyoName == null)
            {
                return false;
            }

            // Maps each lookup category to the combo that displays it. Only category 90 with
            // hanyoCombo is listed, so the loop runs once.
            Dictionary<int, ComboBoxCellType> hanyoNameList = new Dictionary<int, ComboBoxCellType>
            {
                { 90,                     hanyoCombo }
            };

            foreach (KeyValuePair<int, ComboBoxCellType> item in hanyoNameList)
            {
                //①端数処理区分
                IEnumerable<UdtHanyoNameRet> ret = HanyoNameUtility.GetHanyoNameList(retHanyoName, item.Key, false);

                // An empty lookup counts as a failure, just like a failed call. The combo's
                // ItemsSource is then left unset, so the next GetMasterData tries the lookup
                // again.
                if (ret.Count() > 0)
                {
                    item.Value.ItemsSource = ret;
                }
                else
                {
                    return false;
                }

            }


            return true;
        }

        /// <summary>
        /// 端数調整区分マスタ取得を行う
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstHasuKbn>> getHasuKbnMaster()
        {
            #region Webサービス呼び出し

            // Both branches follow the same pattern: send the request, read the status text, and
            // treat ERROR_102 or a null payload as failure. On failure the method shows a message,
            // closes the window and returns null.
            EsHttpClient ServiceClient = EsHttpClient.Instance;
            HttpResponseMessage result;
            string resultStatus;

            //工事ごとで起動する場合
            if (bukenNo != null)
            {
                // The project number is sent as the request body, so the service returns the
                // headers defined for that project.
                result = await ServiceClient.SendRequestAsync<int?>(
                    this
                    , "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnList"
                    , bukenNo
                );
                resultStatus = ServiceUtility.GetStatus(result);

                // The status text is parsed into the enum with Enum.Parse, which throws if the
                // text names no member of that enum. The payload is deserialized here only to test
                // it for null.
                if ((ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST), resultStatus)
                == ServiceStatusConstant.K0B0_GET_BUKEN_HASUKBN_LIST.ERROR_102
                || ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbn>>(result) == null)
                {
                    MessageBox.Show(Resource.Message.EZ999_003
                    , Resource.Display.DLG_GET_MASTER_ERROR
                    , MessageBoxButton.OK
                    , MessageBoxImage.Error);
                    this.Close();
                    return null;
                }
            }
            else
            {//全社版
                // Company-wide mode sends no body.
                result = await ServiceClient.SendRequestAsync(
                    this
                    , "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnList"
                    );
                resultStatus = ServiceUtility.GetStatus(result);

                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), resultStatus)
                == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.ERROR_102
                || ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbn>>(result) == null)
                {
                    MessageBox.Show(Resource.Message.EZ999_003
                    , Resource.Display.DLG_GET_MASTER_ERROR
                    , MessageBoxButton.OK
                    , MessageBoxImage.Error);
                    this.Close();
                    return null;
                }
            }

            #endregion Webサービス呼び出し

            // Deserializes the payload again to return it. Reaching this line means the check
            // above found it non-null.
            return ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbn>>(result);
        }
        /// <summary>
        /// 端数調整区分明細マスタ取得を行う
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getHasuKbnDetailMaster()
        {
            #region Webサービス呼び出し

            // Works like getHasuKbnMaster but returns detail rows. In both modes the status is
            // read against the K0B0_GET_HASUKBN_LIST enum.
            EsHttpClient ServiceClient = EsHttpClient.Instance;
            HttpResponseMessage result;
            string resultStatus;

            //工事ごとで起動する場合
            if (bukenNo != null)
            {
                // The project number selects which project's detail rows come back.
                result = await ServiceClient.SendRequestAsync<int?>(
                    this
                    , "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnDetailList"
                    , bukenNo
                );
                resultStatus = ServiceUtility.GetStatus(result);

                // ERROR_102 or a null payload closes the window. GetMasterData then stops before
                // binding anything.
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), resultStatus)
                == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.ERROR_102
                || ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbnDetail>>(result) == null)
                {
                    MessageBox.Show(Resource.Message.EZ999_003
                    , Resource.Display.DLG_GET_MASTER_ERROR
                    , MessageBoxButton.OK
                    , MessageBoxImage.Error);
                    this.Close();
                    return null;
                }
            }
            else
            {//全社版
                // Company-wide detail rows for every header code.
                result = await ServiceClient.SendRequestAsync(
                    this
                    , "K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnDetailList"
                    );
                resultStatus = ServiceUtility.GetStatus(result);

                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), resultStatus)
                == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.ERROR_102
                || ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbnDetail>>(result) == null)
                {
                    MessageBox.Show(Resource.Message.EZ999_003
                    , Resource.Display.DLG_GET_MASTER_ERROR
                    , MessageBoxButton.OK
                    , MessageBoxImage.Error);
                    this.Close();
                    return null;
                }
            }
            #endregion Webサービス呼び出し

            // Deserializes the payload a second time to return it.
            return ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHasuKbnDetail>>(result);
        }

        #endregion データ取得
        #region マスタスプレッドに関する処理
        /// <summary>
        /// Spreadの列に格納するフィールドの定義を行う
        /// </summary>
        public override void settingSpreadField()
        {

            #region SpreadFieldの設定（端数調整区分マスタグリッドの一覧）
            //① ヘッダ,②フィールド,③表示フォーマット,④列型,⑤列の幅,⑥テキストを設定

            #region DateTimeCellType
            DateTimeCellType commonDateTime = new DateTimeCellType();
            commonDateTime.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.DateDisplayFieldSet(Resource.Display.FMT_DATETIME_YMD_HMS);
            commonDateTime.DropDownButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Never;
            #endregion
            #region NoCell用
            // i is the running column index. Each block below configures column i and then
            // increments it, so the column order follows the order of these blocks.
            int i = 0;

            #endregion NoCell用

            #region 端数調整区分情報格納用
            // This instance exists only so that GetPropertyName can take property names from
            // lambdas. The binding paths then follow the model's property names.
            UdtMstHasuKbn udtHasuKbn = new UdtMstHasuKbn();
            #endregion 端数調整区分情報格納用
            //列数を設定
            masterSpread.ColumnCount = 4;
            //端数調整区分コード
            //DataFieldにてバインドしているBinding情報を作成
            masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_HASU_CHOSEI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            // Header column 0 binds to the code, with text input capped at
            // MAX_LENGTH_HASU_CHOSEI_CD characters.
            Binding commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.HASU_CHOSEI_CD)) };
            masterSpread.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            TextCellType commonText = new TextCellType();
            commonText.MaxLength = MAX_LENGTH_HASU_CHOSEI_CD;
            masterSpread.Columns[i].CellType = commonText;
            masterSpread.Columns[i].Width = 120;
            i++;
            //端数調整区分名称
            masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_HASU_CHOSEI_NM;
            // Column 1 holds the name, whose length limit is counted in bytes, not characters.
            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.HASU_CHOSEI_NM)) };
            masterSpread.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            TextCellType commonText2 = new TextCellType();
            commonText2.MaxLength = MAX_LENGTH_TEXT_CELL;
            commonText2.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
            masterSpread.Columns[i].CellType = commonText2;
            masterSpread.Columns[i].Width = 100;
            i++;

            //表示順
            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.DISP_NO)) };
            // DISP_NO is bound but hidden. setDispNo renumbers it before each save.
            masterSpread.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            masterSpread.Columns[i].IsVisible = false;
            i++;

            //更新区分
            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.UPDATE_CD)) };
            // UPDATE_CD is bound but hidden. It carries the I, U, K or D mark that the save logic
            // reads.
            masterSpread.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            masterSpread.Columns[i].IsVisible = false;
            i++;


            #endregion SpreadFieldの設定（端数調整区分マスタグリッドの一覧）

            #region SpreadFieldの設定（端数調整区分明細グリッド）

            // Detail grid columns: minimum, maximum, rounding unit and rounding method are
            // visible, and code, display order and update code are hidden.
            UdtMstHasuKbnDetail udtHasuKbnDetail = new UdtMstHasuKbnDetail();

            // One number cell type is shared by the minimum and maximum columns, so a change to it
            // affects both.
            NumberCellType commonNumber3 = new NumberCellType();
            commonNumber3.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Never;
            commonNumber3.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(tankaKingakuFormat);
            commonNumber3.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(tankaKingakuFormat);
            //列数を設定
            masterSpreadDetail.ColumnCount = 7;

            // The column index restarts at 0 for the detail grid.
            i = 0;

            //範囲最小値
            masterSpreadDetail.Columns[i].Header = Resource.Display.TXT_HANI_MIN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            //DataFieldにてバインドしているBinding情報を作成
            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbnDetail.HANI_MIN)) };
            // The header text marks this column as required. checkKeyKomoku refuses to save a
            // detail row with a null HANI_MIN.
            masterSpreadDetail.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            masterSpreadDetail.Columns[i].CellType = commonNumber3;
            masterSpreadDetail.Columns[i].Width = 120;
            i++;
            //範囲最大値
            masterSpreadDetail.Columns[i].Header = Resource.Display.TXT_HANI_MAX + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            //DataFieldにてバインドしているBinding情報を作成
            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbnDetail.HANI_MAX)) };
            // Also required: checkKeyKomoku blocks the save while HANI_MAX is null.
            masterSpreadDetail.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            masterSpreadDetail.Columns[i].CellType = commonNumber3;
            masterSpreadDetail.Columns[i].Width = 120;
            i++;

            //端数丸め単位
            masterSpreadDetail.Columns[i].Header = Resource.Display.TXT_MARUME_TANI + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            //DataFieldにてバインドしているBinding情報を作成
            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbnDetail.YUKO_KETA_NUM)) };
            // YUKO_KETA_NUM holds an int, as the import's int.TryParse shows. The binding passes
            // it through IntToDecConverter on its way to the number cell.
            commonTextBinding.Converter = new IntToDecConverter { };
            masterSpreadDetail.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            NumberCellType commonNum = new NumberCellType();
            // The accepted range is the full int range, matching the type of the bound property.
            commonNum.MinValue = int.MinValue;
            commonNum.MaxValue = int.MaxValue;
            commonNum.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Never;
            commonNum.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(integerFormat);
            commonNum.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(integerFormat);
            masterSpreadDetail.Columns[i].CellType = commonNum;
            masterSpreadDetail.Columns[i].Width = 120;
            i++;


            //端数丸め方法
            masterSpreadDetail.Columns[i].Header = Resource.Display.TXT_MARUME_HOUHOU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            //DataFieldにてバインドしているBinding情報を作成
            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbnDetail.MARUME_KBN)) };
            masterSpreadDetail.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            //端数処理区分
            hanyoCombo = new ComboBoxCellType();
            UdtHanyoNameRet hanyo = new UdtHanyoNameRet();
            // The combo shows HANYO_NM and writes the matching HANYO_MEISHO_KBN into MARUME_KBN.
            hanyoCombo.ContentPath = CommonUtility.GetPropertyName(() => hanyo.HANYO_NM);
            hanyoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN);
            masterSpreadDetail.Columns[i].CellType = hanyoCombo;
            masterSpreadDetail.Columns[i].Width = 120;
            i++;


            //端数調整区分

            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbnDetail.HASU_CHOSEI_CD)) };
            // The hidden code column ties each detail row to its header. setKey rewrites it when a
            // header's code changes.
            masterSpreadDetail.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            masterSpreadDetail.Columns[i].IsVisible = false;
            i++;

            //表示順
            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbnDetail.DISP_NO)) };
            masterSpreadDetail.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            masterSpreadDetail.Columns[i].IsVisible = false;
            i++;

            //更新区分
            commonTextBinding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbnDetail.UPDATE_CD)) };
            masterSpreadDetail.Columns[i].DataField = new BindingDataField() { Binding = commonTextBinding };
            masterSpreadDetail.Columns[i].IsVisible = false;
            i++;

            #endregion SpreadFieldの設定（端数調整区分明細グリッド）
        }

        #endregion マスタスプレッドに関する処理
        #region 更新に関する処理

        /// <summary>
        /// マスタ検索を行う
        /// </summary>
        public override void SearchMasterData()
        {

            // The search runs on whichever grid activeSpread names, either the header list or the
            // detail list.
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
        /// マスタ登録を行う
        /// </summary>
        public async override Task<bool> UpdateMasterData()
        {
            //端数調整区分マスタチェック
            setDispNo();

            //キー項目がブランクがあるかを確認する
            if (checkKeyKomoku() > 0)
            {
                // A blank header code, or a detail row missing any required value, stops the save
                // before anything is sent.
                MessageBox.Show(Resource.MstMessage.EK000_001
                              , Resource.Display.DLG_INPUT_CHECK
                              , MessageBoxButton.OK
                              , MessageBoxImage.Warning);
                return false;
            }
            //キー項目重複チェック
            string cnt = primaryCheck(mstHasuKbnEdit.MstHasuKbnList);
            if (cnt != string.Empty)
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_HASU_CHOSEI_CD)
                              , Resource.Display.DLG_INPUT_CHECK
                              , MessageBoxButton.OK
                              , MessageBoxImage.Warning);
                // Moves the selection to the first row carrying the duplicated code, comparing
                // after trimming, so the user sees the conflict.
                masterSpread.SelectedItem = mstHasuKbnEdit.MstHasuKbnList.Where(ii => cnt == ii.HASU_CHOSEI_CD.Trim()).FirstOrDefault();
                // Selects the whole active row so the duplicate row is highlighted.
                masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Row);
                return false;
            }

            // Deleted rows are computed first and passed in, because shiborikomiUpdateData merges
            // them with the changed rows into one payload.
            WsMstMainteHasuKbn updateData = shiborikomiUpdateData(deleteMstDataShiborikomi());
            bool ret = await writeMstData(updateData);
            if (!ret)
            {
                // Only an ERROR_102 status from writeMstData reaches this message. Any other
                // status counts as success.
                MessageBox.Show(Resource.MstMessage.EK000_002
                               , Resource.Display.DLG_UPDATE_ERROR
                               , MessageBoxButton.OK
                               , MessageBoxImage.Error);
                return false;
            }
            // Clears only the detail change flag after a successful write. updateMasterFlg is left
            // as it is.
            mstDetailUpdateFlg = false;
            return true;
        }


        /// <summary>
        /// 端数調整区分キー情報を設定する
        /// </summary>
        private void setDispNo() 
        {
            // Headers are numbered 1, 2, 3, and so on, in their current list order, so grid order
            // becomes the saved display order.
            int? num = 1;
            foreach (UdtMstHasuKbn aa in mstHasuKbnEdit.MstHasuKbnList)
            {
                aa.DISP_NO = num;
                num = num + 1;
            }
            // Details are numbered within each code group, in list order. For example, codes A, A,
            // B get 1, 2, 1. Only the filtered detail list of the selected header is renumbered.
            IEnumerable<IGrouping<string, UdtMstHasuKbnDetail>> detailListGroup = mstHasuKbnEdit.MstHasuKbnDetailList.GroupBy(aa => aa.HASU_CHOSEI_CD);
            foreach (var adet in detailListGroup)
            {
                num = 1;
                foreach (var bdet in adet)
                {
                    bdet.DISP_NO = num;
                    num = num + 1;
                }
            }
        }
        #region キー項目の重複チェック
        /// <summary>
        /// キー項目の重複チェック
        /// </summary>
        /// <param name="mstData"></param>
        /// <returns></returns>
        private string primaryCheck(IEnumerable<UdtMstHasuKbn> mstData)
        {
            // Codes are grouped after trimming, so "01 " and "01" collide. GroupBy keeps groups in
            // order of first appearance, so the first duplicated code in list order is returned.
            // An empty string means no duplicates.
            var dupCntList = mstData.GroupBy(p => p.HASU_CHOSEI_CD.Trim()).Select(g => new { Key = g.Key, Num = g.Count() });
            foreach (var dupCnt in dupCntList)
            {
                if (dupCnt.Num > 1)
                {
                    return dupCnt.Key;
                }
            }
            return string.Empty;
        }
        #endregion キー項目の重複チェック
        #region キー項目がブランクがあるかを確認する
        /// <summary>
        /// キー項目がブランクがあるかを確認する
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // Counts header rows with a null or empty code.
            int ret = (from mstData in mstHasuKbnEdit.MstHasuKbnList
                       where string.IsNullOrEmpty(mstData.HASU_CHOSEI_CD)
                       select mstData).Count();

            // Adds every edited detail row that lacks any of the four required values. Any total
            // above zero blocks the save.
            ret =ret+ (from mstData in mstHasuKbnEdit.MstHasuKbnDetailList
                      where mstData.MARUME_KBN == null || mstData.HANI_MAX == null || mstData.HANI_MIN == null || mstData.YUKO_KETA_NUM==null
                          select mstData).Count();
            return ret;
        }
        #endregion キー項目がブランクがあるかを確認する
        #region シボリコミのロジック
        /// <summary>
        /// シボリコミデータ
        /// </summary>
        private IEnumerable<UdtMstHasuKbn> deleteMstDataShiborikomi()
        {

            // A baseline row survives only if some edited row that is not new ("I") has the same
            // code. For example, with baseline 000, 001 and 100, and edits 000 (U) and 101 (K,
            // renamed from 100), baseline row 100 is selected for deletion.
            IEnumerable<UdtMstHasuKbn> deleMstData = (from delMstData in mstHasuKbnList
                                                      where (from a in mstHasuKbnList
                                                             from b in mstHasuKbnEdit.MstHasuKbnList
                                                             select new { mstData = a, mstDataEdit = b })
                                                            .Where(a => a.mstData.HASU_CHOSEI_CD == a.mstDataEdit.HASU_CHOSEI_CD && a.mstDataEdit.UPDATE_CD != "I")
                                                            .Select(a => a.mstData)
                                                            .Contains(delMstData) == false
                                                      select delMstData).OrderBy(delMstData => delMstData.DISP_NO);

            // The D mark is set on the baseline objects in mstHasuKbnList themselves, not on
            // copies.
            foreach (UdtMstHasuKbn arr in deleMstData)
            {
                arr.UPDATE_CD = "D";
            }

            // The result is a deferred query ordered by DISP_NO. Each later enumeration runs it
            // again against the current lists.
            return deleMstData;


        }
        /// <summary>
        /// シボリコミの更新フラグ作成
        /// </summary>
        private WsMstMainteHasuKbn shiborikomiUpdateData(IEnumerable<UdtMstHasuKbn> deleMstData)
        {

            WsMstMainteHasuKbn updateData = new WsMstMainteHasuKbn();
            // Takes every edited header row that has any update mark, ordered by the display
            // numbers that setDispNo just assigned.
            IEnumerable<UdtMstHasuKbn> sh = (from mstData in mstHasuKbnEdit.MstHasuKbnList
                                             where !(string.IsNullOrEmpty(mstData.UPDATE_CD))
                                             select mstData).OrderBy(mstData => mstData.DISP_NO);

            foreach (UdtMstHasuKbn jun in sh)
            {
                // A row whose key was edited (K) is sent as an insert. Its old code goes out as a
                // D row from the delete query, so a rename becomes a delete plus an insert.
                if (jun.UPDATE_CD == "K")
                {
                    jun.UPDATE_CD = "I";
                }
            }
            // With deletions present, Union appends them after the changed rows and drops any item
            // that compares equal to one already taken.
            if (deleMstData.Count() > 0)
            {
                updateData.MstHasuKbnList = new ObservableCollection<UdtMstHasuKbn>(sh.Union<UdtMstHasuKbn>(deleMstData));
            }
            else
            {
                updateData.MstHasuKbnList = new ObservableCollection<UdtMstHasuKbn>(sh);
            }

            // Collects the flagged rows from the pool of all details. Union then adds every row of
            // the selected header's edited detail list, whether flagged or not.
            IEnumerable<UdtMstHasuKbnDetail> shDetail = (from mstData in mstHasuKbnDetailListCopy
                                                         where !string.IsNullOrEmpty(mstData.UPDATE_CD)
                                                         select mstData).OrderBy(mstData => mstData.DISP_NO);
            updateData.MstHasuKbnDetailList = new ObservableCollection<UdtMstHasuKbnDetail>(shDetail.Union<UdtMstHasuKbnDetail>(mstHasuKbnEdit.MstHasuKbnDetailList));

            // The header row currently selected in the grid is sent as the parent. This can be
            // null when nothing is selected.
            updateData.OyaMstHasuKbn = (UdtMstHasuKbn)masterSpread.SelectedItem;

            return updateData;

        }
        #endregion シボリコミのロジック

        /// <summary>
        /// マスタ情報を更新する
        /// </summary>
        private async Task<bool> writeMstData(WsMstMainteHasuKbn updateDataList)
        {

            #region Webサービス呼び出し

            // Both modes send the whole payload and treat only ERROR_102 as failure. Any other
            // status returns true.
            EsHttpClient ServiceClient = EsHttpClient.Instance;
            HttpResponseMessage result;
            string resultStatus;

            //工事ごとで起動する場合
            if (bukenNo != null)
            {
                // In project mode, the payload carries the project number so the write targets
                // that project's rows.
                updateDataList.BUKEN_NO = bukenNo;
                result = await ServiceClient.SendRequestAsync<WsMstMainteHasuKbn>(
                    this
                    , "K0B0_MstHasuChoseiKbn.svc/WriteBukenHasuKbn"
                    , updateDataList
                );
                resultStatus = ServiceUtility.GetStatus(result);

                // A write status is read through the same enum as the list loads.
                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), resultStatus)
                == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.ERROR_102)
                {
                    return false;
                }
            }
            else
            {//全社版
                // Company-wide write without a project number.
                result = await ServiceClient.SendRequestAsync<WsMstMainteHasuKbn>(
                    this
                    , "K0B0_MstHasuChoseiKbn.svc/WriteMstMainteHasuKbn"
                    , updateDataList
                );
                resultStatus = ServiceUtility.GetStatus(result);

                if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), resultStatus)
                == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.ERROR_102)
                {
                    return false;
                }
            }

            #endregion Webサービス呼び出し


            return true;
        }

        /// <summary>
        /// 行追加を行う
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // In both grids, a multi-range selection inserts blank rows per range. When the active
            // row is the grid's new-row placeholder, rows are appended instead and the method
            // returns after the first range.
            CellRange startCell;

            switch (activeSpread)
            {
                //********端数調整区分ヘッダ********
                case ActiveSpread.ICHIRAN:
                    //GetActiveCell
                    startCell = masterSpread.SelectedRanges[0];
                    foreach (CellRange s in masterSpread.SelectedRanges)
                    {
                        //Endkeyで追加した場合
                        if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                        {
                            for (int i = 0; i < s.RowCount; i++)
                            {
                                // 行追加
                                UdtMstHasuKbn newData = new UdtMstHasuKbn();
                                newData.UPDATE_CD = "I";
                                newData.HASU_CHOSEI_CD = string.Empty;
                                newData.HASU_CHOSEI_NM = string.Empty;
                                newData.DISP_NO = null;
                                newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
                                mstHasuKbnEdit.MstHasuKbnList.Add(newData);
                            }


                            return;
                        }
                        else
                        {
                            // The first range selects its own first row. Each later range selects
                            // the row one below its start before the insert position is read.
                            if (s == startCell)
                            {
                                masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(s.Row, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Row);
                            }
                            else
                            {
                                masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(s.Row + 1, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Row);
                            }
                        }
                        // The insert position is the index of the selected row, and every new row
                        // is inserted at that same index. For example, with the selection at index
                        // 2 and three rows, the blanks land at 2 to 4 and the old row moves to 5.
                        int indexMaster = mstHasuKbnEdit.MstHasuKbnList.IndexOf((UdtMstHasuKbn)masterSpread.SelectedItem);

                        for (int i = 0; i < s.RowCount; i++)
                        {
                            // 行追加
                            UdtMstHasuKbn newData = new UdtMstHasuKbn();
                            newData.UPDATE_CD = "I";
                            newData.HASU_CHOSEI_CD = string.Empty;
                            newData.HASU_CHOSEI_NM = string.Empty;
                            // DISP_NO holds the insert index only until setDispNo renumbers every
                            // row at save time.
                            newData.DISP_NO = indexMaster;
                            
                            newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
                            mstHasuKbnEdit.MstHasuKbnList.Insert(indexMaster, newData);

                        }
                    }
                    break;
                //********端数調整区分明細ヘッダ********
                case ActiveSpread.DETAIL:
                    // Detail rows can be added only under a selected header, because each new row
                    // takes that header's code.
                    if (masterSpread.SelectedItem != null)
                    {
                        startCell = masterSpreadDetail.SelectedRanges[0];
                        foreach (CellRange s in masterSpreadDetail.SelectedRanges)
                        {
                            //Endkeyで追加した場合
                            if (masterSpreadDetail.ActiveRowIndex == masterSpreadDetail.NewRowIndex)
                            {
                                for (int i = 0; i < s.RowCount; i++)
                                {
                                    // 行追加
                                    UdtMstHasuKbnDetail newData = new UdtMstHasuKbnDetail();
                                    newData.UPDATE_CD = "I";
                                    // The new detail inherits the selected header's code, which
                                    // keeps it inside the current filter.
                                    newData.HASU_CHOSEI_CD = ((UdtMstHasuKbn)masterSpread.SelectedItem).HASU_CHOSEI_CD;
                                    newData.HANI_MIN = null;
                                    newData.HANI_MAX = null;
                                    newData.MARUME_KBN = null;
                                    newData.YUKO_KETA_NUM = null;
                                    newData.DISP_NO = null;
                                    newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
                                    mstHasuKbnEdit.MstHasuKbnDetailList.Add(newData);
                                }

                                return;
                            }
                            else
                            {
                                if (s == startCell)
                                {
                                    masterSpreadDetail.Select(new GrapeCity.Windows.SpreadGrid.CellRange(s.Row, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Row);
                                }
                                else
                                {
                                    masterSpreadDetail.Select(new GrapeCity.Windows.SpreadGrid.CellRange(s.Row + 1, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Row);
                                }
                            }
                            // Same stacking rule as the header grid: all new details are inserted
                            // at the selected detail's index, above it.
                            int indexMasterDetail = mstHasuKbnEdit.MstHasuKbnDetailList.IndexOf((UdtMstHasuKbnDetail)masterSpreadDetail.SelectedItem);

                            for (int i = 0; i < s.RowCount; i++)
                            {
                                // 行追加
                                UdtMstHasuKbnDetail newData = new UdtMstHasuKbnDetail();
                                newData.UPDATE_CD = "I";
                                newData.HASU_CHOSEI_CD = ((UdtMstHasuKbn)masterSpread.SelectedItem).HASU_CHOSEI_CD;
                                newData.HANI_MIN = null;
                                newData.HANI_MAX = null;
                                newData.MARUME_KBN = null;
                                newData.YUKO_KETA_NUM = null;
                                newData.DISP_NO = indexMasterDetail;
                                
                                newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
                                mstHasuKbnEdit.MstHasuKbnDetailList.Insert(indexMasterDetail, newData);
                            }
                        }
                    }
                    break;
            }
        }

        #endregion 更新に関する処理
        #region 入力支援機能に関する処理

        /// <summary>
        /// 操作を戻します
        /// </summary>
        public override void UndoMasterData()
        {
            // Undo needs at least one snapshot. The current state is pushed to the redo list
            // first, so the step can be redone.
            if (UndoList.Count > 0)
            {
                MyRedoPush<VmMstHasuKbn>(mstHasuKbnEdit);
                mstHasuKbnEdit = (VmMstHasuKbn)MyUndoPop();
                // The restored snapshot's rows are subscribed again, so later edits on them still
                // set UPDATE_CD.
                foreach (UdtMstHasuKbn mstdata in mstHasuKbnEdit.MstHasuKbnList)
                {
                    mstdata.PropertyChanged += hasuKbnMaster_PropertyChanged;
                }
                foreach (UdtMstHasuKbnDetail mstdata in mstHasuKbnEdit.MstHasuKbnDetailList)
                {
                    mstdata.PropertyChanged += hasuKbnMaster_PropertyChanged;
                }
                //カレントセルの位置を保持しておく
                GrapeCity.Windows.SpreadGrid.CellPosition preMasterCell = masterSpread.ActiveCellPosition;
                // The selection handler is detached while the grids are rebound, so replacing
                // ItemsSource does not run masterSpread_SelectionChanged. It is attached again at
                // the end.
                masterSpread.SelectionChanged -= masterSpread_SelectionChanged;
                masterSpread.ItemsSource = mstHasuKbnEdit.MstHasuKbnList;
                //データ件数チェック
                if (masterSpread.RowCount > preMasterCell.Row)
                {
                    masterSpread.ActiveCellPosition = preMasterCell;
                }

                //カレントセルの位置を保持しておく
                GrapeCity.Windows.SpreadGrid.CellPosition preDetailCell = masterSpreadDetail.ActiveCellPosition;
                //データ再取得を行う
                masterSpreadDetail.ItemsSource = mstHasuKbnEdit.MstHasuKbnDetailList;
                //データ件数チェック
                if (masterSpreadDetail.RowCount > preDetailCell.Row)
                {
                    masterSpreadDetail.ActiveCellPosition = preDetailCell;
                }
                masterSpread.SelectionChanged += masterSpread_SelectionChanged;

                //==========Undoボタン活性化制御==========


                //編集前に戻るとUndoListの件数0
                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled =false;
                    if(!undoFlg)
                    {
                    updateMasterFlg = false;
                    mstDetailUpdateFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// やり直しを行います
        /// </summary>
        public override void RedoMasterData()
        {
            //  ①  Redoリストのケースをチェック
            if (RedoList.Count > 0)
            {
                //  ➁  一回でもやり直し処理をしたら、Undoリストにも更新前に編集中のケースを程ませる
                MakingUndoList();

                //  ③  画面のケースにRedoリストの先頭のケースを入れる
                mstHasuKbnEdit = (VmMstHasuKbn)MyRedoPop();
                // Header rows are subscribed again here. Detail rows are subscribed in the loop at
                // the end.
                foreach (UdtMstHasuKbn mstdata in mstHasuKbnEdit.MstHasuKbnList)
                {
                    mstdata.PropertyChanged += hasuKbnMaster_PropertyChanged;
                }
                //カレントセルの位置を保持しておく
                GrapeCity.Windows.SpreadGrid.CellPosition preMasterCell = masterSpread.ActiveCellPosition;
                //データ再取得を行う
                masterSpread.SelectionChanged -= masterSpread_SelectionChanged;
                masterSpread.ItemsSource = mstHasuKbnEdit.MstHasuKbnList;
                //データ件数チェック
                if (masterSpread.RowCount > preMasterCell.Row)
                {
                    masterSpread.ActiveCellPosition = preMasterCell;
                }

                //カレントセルの位置を保持しておく
                GrapeCity.Windows.SpreadGrid.CellPosition preDetailCell = masterSpreadDetail.ActiveCellPosition;
                //データ再取得を行う
                masterSpreadDetail.ItemsSource = mstHasuKbnEdit.MstHasuKbnDetailList;
                //データ件数チェック
                if (masterSpreadDetail.RowCount > preDetailCell.Row)
                {
                    masterSpreadDetail.ActiveCellPosition = preDetailCell;
                }
                masterSpread.SelectionChanged += masterSpread_SelectionChanged;

                //Redoをやりきる（RedoListの件数が0件）
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // A redo always marks the header data as changed. The detail flag is raised only
                // if a restored detail row carries an update mark.
                updateMasterFlg = true;
                foreach (UdtMstHasuKbnDetail mstdata in mstHasuKbnEdit.MstHasuKbnDetailList)
                {
                    mstdata.PropertyChanged += hasuKbnMaster_PropertyChanged;
                    if (!string.IsNullOrEmpty(mstdata.UPDATE_CD))
                    {
                        mstDetailUpdateFlg = true;
                    }
                }
            }
        }

        #endregion 入力支援機能に関する処理
        #region インポートボタンに関する処理


        /// <summary>
        /// エクセルからインポート
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // 配列の初期化
            importHasuKbnList.Clear();
            // Both import lists start empty, so rows from an earlier aborted import cannot leak
            // into this one.
            importHasuKbnDetaiList.Clear();
            //Templateのコピー
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_HASU_CHOSEI_KBN);
            //ファイル検索画面で選択したファイルを開く
            using (Stream sr = this.opendiag.OpenFile())
            {
                // 選択したファイルをEXCEL_FOR_PRINTへコピー
                File.Copy(this.opendiag.FileName, excelForPrint.FullName);
                //コピーしたファイルのOPEN処理
                this.excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
                //シートの指示
                this.excelCreator.SheetNo = 0;
                //最終行の列番号を取得
                System.Drawing.Point lastColumn = this.excelCreator.GetMaxArea();
                // Shift_JIS is used only to measure code lengths in bytes. For example, 16
                // full-width characters take 32 bytes, which exceeds the 30-byte limit.
                Encoding ec = Encoding.GetEncoding("Shift_JIS");
                string msg = null;

                //decimal値格納用
                decimal numOut = 0;

                // Holds integer parse results for the rounding unit and rounding method columns.
                int numOut2 = 0;

                // データ取得
                for (int row = 1; row <= lastColumn.Y; row++)
                {
                    // ①行追加

                    UdtMstHasuKbn tempImportData = new UdtMstHasuKbn();
                    // Sheet 0 is read from row 1, because row 0 holds the headers written by the
                    // export. Every imported header row is marked as an insert.
                    tempImportData.UPDATE_CD = "I";
                    #region データを変数へ格納

                    // Column 1 holds the code. Column 0 holds the export's running number, which
                    // the import ignores.
                    tempImportData.HASU_CHOSEI_CD = Convert.ToString(excelCreator.Pos(1, row).Value);
                    //バイト数確認
                    if (ec.GetByteCount(tempImportData.HASU_CHOSEI_CD) > 30 || string.IsNullOrEmpty(tempImportData.HASU_CHOSEI_CD))
                    {
                        // An empty or over-long code aborts the whole import with the offending
                        // row number. Only the header list is cleared here.
                        msg = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_HASU_CHOSEI_CD);
                        MessageBox.Show(msg);
                        importHasuKbnList.Clear();

                        return false;
                    }
                    // Convert.ToString turns an empty cell's null value into an empty string, so
                    // the length check below always has a string.
                    tempImportData.HASU_CHOSEI_NM = Convert.ToString(excelCreator.Pos(2, row).Value);                    
                    //文字数確認
                    if (tempImportData.HASU_CHOSEI_NM.Length > MAX_LENGTH_TEXT_CELL)
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_HASU_CHOSEI_NM);
                        MessageBox.Show(msg);
                        importHasuKbnList.Clear();

                        return false;
                    }

                    //表示順
                    tempImportData.DISP_NO = row;//Exelのオーダーをそのままいれる。
                    #endregion データを変数へ格納
                    //データを配列へ格納
                    importHasuKbnList.Add(tempImportData);
                }



                //エクセルのシートを開く
                this.excelCreator.SheetNo = 1;
                // Sheet 1 holds the details in the same column layout the export writes: code in
                // 1, minimum in 2, maximum in 3, rounding unit in 4 and rounding method in 5.
                System.Drawing.Point lastColumnDetail = this.excelCreator.GetMaxArea();
                for (int row = 1; row <= lastColumnDetail.Y; row++)
                {
                    // ①行追加
                    UdtMstHasuKbnDetail tempDetailData = new UdtMstHasuKbnDetail();
                    tempDetailData.UPDATE_CD = "I";
                    #region データを変数へ格納
                    // A detail code gets the same empty and 30-byte checks as a header code.
                    tempDetailData.HASU_CHOSEI_CD = Convert.ToString(excelCreator.Pos(1, row).Value);
                    //バイト数確認
                    if (ec.GetByteCount(tempDetailData.HASU_CHOSEI_CD) > 30 || string.IsNullOrEmpty(tempDetailData.HASU_CHOSEI_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_HASU_CHOSEI_CD);
                        importHasuKbnDetaiList.Clear();
                        MessageBox.Show(msg);
                        return false;
                    }
                    //範囲最小値(Decimal)                    
                    if (decimal.TryParse(excelCreator.Pos(2, row).Str, out numOut))
                    {
                        // The cell text is parsed as a decimal with the current culture. Text that
                        // does not parse aborts the import.
                        tempDetailData.HANI_MIN =numOut ;
                    }
                    else
                    {
                        //エラー表示
                        msg = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_HANI_MIN);
                        importHasuKbnDetaiList.Clear();
                        MessageBox.Show(msg);
                        return false;
                    }
                    //範囲最大値(Decimal)                    
                    if (decimal.TryParse(excelCreator.Pos(3, row).Str, out numOut))
                    {
                        // The maximum is parsed the same way as the minimum.
                        tempDetailData.HANI_MAX = numOut;
                    }
                    else
                    {
                        //エラー表示
                        msg = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_HANI_MAX);
                        importHasuKbnDetaiList.Clear();
                        MessageBox.Show(msg);
                        return false;
                    }                
                    //端数丸め単位(int)
                    if (int.TryParse(excelCreator.Pos(4, row).Str, out numOut2))
                    {
                        // The rounding unit must be a whole number. Text such as "1.5" fails
                        // int.TryParse and aborts the import.
                        tempDetailData.YUKO_KETA_NUM = numOut2;
                    }
                    else
                    {
                        //エラー表示
                        msg = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_YUKO_KETA_NUM);
                        importHasuKbnDetaiList.Clear();
                        MessageBox.Show(msg);
                        return false;
                    }                
                    //端数丸め方法(int)
                    if (int.TryParse(excelCreator.Pos(5, row).Str, out numOut2))
                    {
                        // The rounding method is stored as an int in MARUME_KBN.
                        tempDetailData.MARUME_KBN = numOut2;
                    }
                    else
                    {
                        //エラー表示
                        msg = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_MARUME_KBN);
                        importHasuKbnDetaiList.Clear();
                        MessageBox.Show(msg);
                        return false;
                    }         

                    
                    #endregion データを変数へ格納
                    //データを配列へ格納
                    importHasuKbnDetaiList.Add(tempDetailData);

                }
            }


            //キー項目重複チェック(Excel内のHASU_CHOSEI_CDチェック)
            string cnt = primaryCheck(importHasuKbnList);
            // Duplicate header codes in the sheet abort the import after both sheets have been
            // read, and both lists are cleared.
            if (cnt != string.Empty)
            {
                //キー重複に関するエラーをだす
                string dupMsg = Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_HASU_CHOSEI_CD + Resource.Display.TXT_SPACE + cnt;
                MessageBox.Show(dupMsg
                               , Resource.Display.DLG_INPUT_CHECK
                               , MessageBoxButton.OK
                               , MessageBoxImage.Error);
                importHasuKbnList.Clear();
                importHasuKbnDetaiList.Clear();
                return false;
            }

            //DB削除フラグセット
            foreach (UdtMstHasuKbn copyData in mstHasuKbnList)
            {
                // Every baseline header is marked for deletion. Together with the imported rows
                // marked as inserts, the import replaces the whole master.
                copyData.UPDATE_CD = "D";
            }

            // Details get display numbers per code, in sheet order. For example, sheet rows A, B,
            // A get A=1, B=1 and A=2.
            var hasukbnDetaiGroup = importHasuKbnDetaiList.GroupBy(aa => aa.HASU_CHOSEI_CD);

            foreach (var yy in hasukbnDetaiGroup)
            {
                int cnt2 = 1;
                foreach (var tempData in yy)
                {
                    tempData.DISP_NO = cnt2;
                    cnt2++;
                }
            }
            

            // 統合する
            WsMstMainteHasuKbn updateData = new WsMstMainteHasuKbn();
            // The payload lists the old rows marked D first, then the imported rows marked I. Only
            // the imported rows are sent as details.
            updateData.MstHasuKbnList = mstHasuKbnList.Union(importHasuKbnList);
            updateData.MstHasuKbnDetailList = importHasuKbnDetaiList;
            bool ret = await writeMstData(updateData);
            if (!ret)
            {
                return false;
            }
            // Unlike the save, the import does not run the key checks on the edited grids, because
            // it sends only the workbook's contents.
            mstDetailUpdateFlg = false;
            return true;
        }
        /// <summary>
        /// エクセルへエクスポート
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            //region 初期処理

            // テンプレート複製
            // 指定フォルダが存在しない場合は生成する。
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_HASU_CHOSEI_KBN);
            //BOOKを新規作成し、OPENしたBOOKの3（ファイル定義3）を設定する。
            this.excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.Excel2007);

            #region エクセルへ初期データ貼付

            //エクセル作成
            int cnt = 0;
            #region シート選択
            // Sheet 0 receives the header rows taken from the loaded baseline, not the edited
            // grid.
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_HASU_CHOSEI_KBN;

            #endregion シート選択
            //　関連項目設定
            this.excelCreator.Pos(0, cnt).Str = Resource.MstDisplay.TXT_NO;
            // The header row sits at row 0. This is why the import starts reading at row 1.
            this.excelCreator.Pos(1, cnt).Str = Resource.MstDisplay.TXT_HASU_CHOSEI_CD;
            this.excelCreator.Pos(2, cnt).Str = Resource.MstDisplay.TXT_HASU_CHOSEI_NM;
            this.excelCreator.Pos(3, cnt).Str = Resource.MstDisplay.TXT_DISP_NO;
            this.excelCreator.Pos(4, cnt).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(5, cnt).Str = Resource.MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(6, cnt).Str = Resource.MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(7, cnt).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(8, cnt).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(9, cnt).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            cnt = cnt + 1;

            //①明細作成
            foreach (UdtMstHasuKbn copyData in mstHasuKbnList)
            {
                // The running number equals the sheet row, because data starts right after the
                // header row.
                this.excelCreator.Pos(0, cnt).Value = cnt;
                this.excelCreator.Pos(1, cnt).Str = copyData.HASU_CHOSEI_CD;
                this.excelCreator.Pos(2, cnt).Str = copyData.HASU_CHOSEI_NM;
                // DISP_NO is exported, but the import takes display order from the sheet row
                // instead.
                this.excelCreator.Pos(3, cnt).Value = copyData.DISP_NO;
                this.excelCreator.Pos(4, cnt).Str = copyData.CREATE_LOGIN_ID;
                this.excelCreator.Pos(5, cnt).Value = copyData.CREATE_DT.ToString();
                this.excelCreator.Pos(6, cnt).Str = copyData.CREATE_PG;
                this.excelCreator.Pos(7, cnt).Str = copyData.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(8, cnt).Value = copyData.UPDATE_DT.ToString();
                this.excelCreator.Pos(9, cnt).Str = copyData.UPDATE_PG;
                cnt = cnt + 1;
            }
            // Switches to the second sheet for the detail rows.
            this.excelCreator.SheetNo = 1;
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_HASU_CHOSEI_KBN_DETAIL;

            // The row counter restarts at 0 so the details get their own header row.
            cnt = 0;
            //　関連項目設定
            this.excelCreator.Pos(0, cnt).Str = Resource.MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, cnt).Str = Resource.MstDisplay.TXT_HASU_CHOSEI_CD;
            this.excelCreator.Pos(2, cnt).Str = Resource.MstDisplay.TXT_HANI_MIN;
            this.excelCreator.Pos(3, cnt).Str = Resource.MstDisplay.TXT_HANI_MAX;
            this.excelCreator.Pos(4, cnt).Str = Resource.MstDisplay.TXT_YUKO_KETA_NUM;
            this.excelCreator.Pos(5, cnt).Str = Resource.MstDisplay.TXT_MARUME_KBN;
            this.excelCreator.Pos(6, cnt).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(7, cnt).Str = Resource.MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(8, cnt).Str = Resource.MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(9, cnt).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            // Column 10 is addressed through COLUMN_COUNT, while its neighbours use literal
            // indexes.
            this.excelCreator.Pos(COLUMN_COUNT, cnt).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(11, cnt).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            cnt = cnt + 1;

            //①明細作成
            foreach (UdtMstHasuKbnDetail copyData in mstHasuKbnDetailList)
            {
                // Details are exported from the baseline loaded from the service, so unsaved edits
                // are not included.
                this.excelCreator.Pos(0, cnt).Value = cnt;
                this.excelCreator.Pos(1, cnt).Str = copyData.HASU_CHOSEI_CD;
                // Numeric values are written as text via ToString. The import reads the cells back
                // through .Str and parses them.
                this.excelCreator.Pos(2, cnt).Value = copyData.HANI_MIN.ToString();
                this.excelCreator.Pos(3, cnt).Value = copyData.HANI_MAX.ToString();
                this.excelCreator.Pos(4, cnt).Value = copyData.YUKO_KETA_NUM.ToString();
                this.excelCreator.Pos(5, cnt).Value = copyData.MARUME_KBN.ToString();
                this.excelCreator.Pos(6, cnt).Str = copyData.CREATE_LOGIN_ID;
                this.excelCreator.Pos(7, cnt).Value = copyData.CREATE_DT.ToString();
                this.excelCreator.Pos(8, cnt).Str = copyData.CREATE_PG;
                this.excelCreator.Pos(9, cnt).Str = copyData.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(COLUMN_COUNT, cnt).Value = copyData.UPDATE_DT.ToString();
                this.excelCreator.Pos(11, cnt).Str = copyData.UPDATE_PG;
                cnt = cnt + 1;
            }


            // Makes the header sheet the active sheet once both sheets are filled.
            this.excelCreator.ActiveSheet = 0;

            #endregion エクセルへ初期データ貼付
            // Returns true whenever the writing above completes without throwing.
            return true;
        }

        #endregion インポートボタンに関する処理

        #region スプレッドの初期処理
        /// <summary>
        /// 端数調整区分マスタ行情報自動設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // A snapshot is taken before the grid's new row is filled in, so undo can remove the
            // row again.
            MakingUndoList();
            UdtMstHasuKbn newData = (UdtMstHasuKbn)e.NewItem;
            // A row entered in the grid's new-row line is marked as an insert, with an empty code
            // and name and no display number yet.
            newData.UPDATE_CD = "I";
            newData.HASU_CHOSEI_CD = string.Empty;
            newData.HASU_CHOSEI_NM = string.Empty;
            newData.DISP_NO = null;

            newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
            updateMasterFlg = true;
        }
        /// <summary>
        /// 端数調整区分明細行情報自動設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpreadDetail_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // Details can be entered only while a real header row is active. If the header grid's
            // placeholder row is active, the user is told so and focus returns to the header grid.
            if (masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
            {
                MakingUndoList();
                UdtMstHasuKbnDetail newData = (UdtMstHasuKbnDetail)e.NewItem;
                newData.UPDATE_CD = "I";
                // The new detail inherits the selected header's code, so it stays under that
                // header in the filter.
                newData.HASU_CHOSEI_CD = ((UdtMstHasuKbn)masterSpread.SelectedItem).HASU_CHOSEI_CD;
                newData.DISP_NO = null;
                // Minimum, maximum and rounding unit start at 0, but MARUME_KBN starts null, so
                // checkKeyKomoku still blocks the save until a method is chosen.
                newData.HANI_MIN = 0;
                newData.HANI_MAX = 0;
                newData.YUKO_KETA_NUM = 0;
                newData.MARUME_KBN = null;
                
                newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
                //汎用変更フラグ更新
                this.updateMasterFlg = true;
                this.mstDetailUpdateFlg = true;
            }
            else
            {
                // In this branch the new item is left untouched and no snapshot is taken.
                MessageBox.Show(Resource.MstMessage.IK0B0_001
                          , Resource.Display.DLG_INPUT_CHECK
                          , MessageBoxButton.OK
                          , MessageBoxImage.Information);
                masterSpread.Focus();
                return;
            }
        }
        #endregion 
        /// <summary>
        /// 端数調整区分のModel変更(入力支援の制御にも)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hasuKbnMaster_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender's type decides the branch. A header row goes through the key and
            // update-code logic, and anything else is treated as a detail row.
            UdtMstHasuKbn temp = sender as UdtMstHasuKbn;
                if (temp != null)//変更興味あるところが違う（明細用変更フラグ判定）
                {
                    
            
                    //PreEscapeModeの制御
                    //削除、登録以外の操作で行われていた場合に更新区分を「U」にする
                    //ソートとZOOMでモデルが変更されてるっぽいので
                    if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstHasuKbn)sender).UPDATE_CD))
                    {
                        // Editing the code of a row that is not new marks it K. setKey then moves
                        // that header's detail rows to the new code. For example, renaming "100"
                        // to "101" rewrites the details that had "100".
                        if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstHasuKbn)sender).HASU_CHOSEI_CD))
                        {
                            if (((UdtMstHasuKbn)sender).UPDATE_CD != "I")
                            {
                                ((UdtMstHasuKbn)sender).UPDATE_CD = "K";
                                setKey(((UdtMstHasuKbn)sender).HASU_CHOSEI_CD);
                            }
                        }
                        // Any other edit on a row that is neither new nor re-keyed marks it U.
                        // Changes to UPDATE_CD itself are skipped above, so the handler's own
                        // assignments are not treated as user edits.
                        if ((((UdtMstHasuKbn)sender).UPDATE_CD != "I") && (((UdtMstHasuKbn)sender).UPDATE_CD != "K"))
                        {
                            ((UdtMstHasuKbn)sender).UPDATE_CD = "U";
                        }
                        // 変更したらRedoリストをクリアする。
                        RedoList.Clear();
                        //汎用変更フラグ更新
                        this.updateMasterFlg = true;
                    }
                }
                else
                {
                    ((UdtMstHasuKbnDetail)sender).UPDATE_CD = "U";
                    // 変更したらRedoリストをクリアする。
                    RedoList.Clear();
                    //汎用変更フラグ更新
                    this.updateMasterFlg = true;
                    this.mstDetailUpdateFlg = true;
                }
        }

        /// <summary>
        ///   「Undoリスト」ケースに Undo対象ケースを追加する。
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current editing view model onto the undo list. Callers run this before a
            // change so the prior state can be restored.
            this.MyUndoPush<VmMstHasuKbn>(mstHasuKbnEdit);
        }

        public override void PasteInsertMasterData()
        {
            // range holds the pasted cell ranges. When it is null, nothing is inserted.
            if (range != null)
            {
                switch (activeSpread)
                {
                    case ActiveSpread.ICHIRAN:
                        // A normal paste inserts blank rows for the pasted data to fill. A paste
                        // after a cut in the header grid only makes room for the cut rows.
                        if (!isCuttingMaster)
                        {
                            // ①取得優先度はexcel形式で行う。Spread内でコピーした場合でも行数式を行う。
                            //GetActiveCell
                            GrapeCity.Windows.SpreadGrid.CellPosition preRange = masterSpread.ActiveCellPosition;

                            int newIndex;

                            //Endkeyで追加した場合
                            if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                            {
                                // 貼付セルの範囲フォーカス
                                foreach (CellRange s in range)
                                {
                                    // When the placeholder row is active, one blank row per pasted
                                    // row is appended to the end of the list.
                                    for (int i = 1; i <= s.RowCount; i++)
                                    {
                                    UdtMstHasuKbn newData = new UdtMstHasuKbn();
                                    newData.UPDATE_CD = "I";
                                    newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
                                    mstHasuKbnEdit.MstHasuKbnList.Add(newData);
                                    }
                                }
                            }

                            if (masterSpread.SelectedItem != null)
                            {
                                // 貼付セルの範囲フォーカス
                                foreach (CellRange s in range)
                                {
                                    if (s.RowCount > 0)
                                    {
                                        for (int i = 1; i <= s.RowCount; i++)
                                        {

                                            // The selected row's index is looked up again on every
                                            // pass, so each blank row goes directly above it. For
                                            // example, with the selection at 3 and two rows, the
                                            // blanks end up at 3 and 4 and the selected row at 5.
                                            newIndex = mstHasuKbnEdit.MstHasuKbnList.IndexOf((UdtMstHasuKbn)masterSpread.SelectedItem);

                                            UdtMstHasuKbn newData = new UdtMstHasuKbn();
                                            newData.UPDATE_CD = "I";

                                            newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
                                            mstHasuKbnEdit.MstHasuKbnList.Insert(newIndex, newData);
                                        }
                                    }
                                }
                            }
                            // The active cell goes back to where it was before the inserts.
                            masterSpread.ActiveCellPosition = preRange;
                            updateMasterFlg = true;
                        }
                        else
                        {
                            if (masterSpread.SelectedRanges != null && masterSpread.SelectedRanges.Any())
                            {
                                // 開始行Index取得
                                int intStartRowIdx = masterSpread.SelectedRanges.First().Row;

                                // One blank row is inserted for each cut row, above the selected
                                // row, or at the end if the selected row is not in the list.
                                for (int i = 1; i <= cuttingDataObj.Count; i++)
                                {
                                    int newIndex = mstHasuKbnEdit.MstHasuKbnList.IndexOf((UdtMstHasuKbn)masterSpread.SelectedItem);

                                    UdtMstHasuKbn newData = new UdtMstHasuKbn();
                                    newData.UPDATE_CD = "I";

                                    newData.PropertyChanged += hasuKbnMaster_PropertyChanged;

                                    if (newIndex > -1)
                                        mstHasuKbnEdit.MstHasuKbnList.Insert(newIndex, newData);
                                    else
                                        mstHasuKbnEdit.MstHasuKbnList.Add(newData);

                                    ++intStartRowIdx;
                                }
                                //再描画
                                CellRange pasteRange = new CellRange((intStartRowIdx - cuttingDataObj.Count), -1, cuttingDataObj.Count, -1);
                                masterSpread.Select(pasteRange, SelectionType.Row);
                            }
                        }
                        break;
                    case ActiveSpread.DETAIL:
                        {
                            // ①取得優先度はexcel形式で行う。Spread内でコピーした場合でも行数式を行う。
                            //GetActiveCell
                            GrapeCity.Windows.SpreadGrid.CellPosition preRange = masterSpreadDetail.ActiveCellPosition;

                            // The detail grid follows the same pattern, and every blank detail row
                            // takes the selected header's code.
                            int newIndex;

                            //Endkeyで追加した場合
                            if (masterSpreadDetail.ActiveRowIndex == masterSpreadDetail.NewRowIndex)
                            {
                                // 貼付セルの範囲フォーカス
                                foreach (CellRange s in range)
                                {
                                    for (int i = 1; i <= s.RowCount; i++)
                                    {
                                        newIndex = mstHasuKbnEdit.MstHasuKbnDetailList.IndexOf((UdtMstHasuKbnDetail)masterSpreadDetail.SelectedItem);
                                        
                                        UdtMstHasuKbnDetail newData = new UdtMstHasuKbnDetail();
                                        newData.UPDATE_CD = "I";
                                        // The appended detail row takes the code of the header
                                        // selected in the other grid.
                                        newData.HASU_CHOSEI_CD = ((UdtMstHasuKbn)masterSpread.SelectedItem).HASU_CHOSEI_CD;
                                        

                                        newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
                                        mstHasuKbnEdit.MstHasuKbnDetailList.Add(newData);
                                    }
                                }
                            }

                            if (masterSpreadDetail.SelectedItem != null)
                            {
                                // 貼付セルの範囲フォーカス
                                foreach (CellRange s in range)
                                {
                                    if (s.RowCount > 0)
                                    {
                                        for (int i = 1; i <= s.RowCount; i++)
                                        {

                                            newIndex = mstHasuKbnEdit.MstHasuKbnDetailList.IndexOf((UdtMstHasuKbnDetail)masterSpreadDetail.SelectedItem);

                                            UdtMstHasuKbnDetail newData = new UdtMstHasuKbnDetail();
                                            newData.UPDATE_CD = "I";
                                            // The inserted detail row also takes the selected
                                            // header's code, which keeps it visible under that
                                            // header.
                                            newData.HASU_CHOSEI_CD = ((UdtMstHasuKbn)masterSpread.SelectedItem).HASU_CHOSEI_CD;
                                            newData.PropertyChanged += hasuKbnMaster_PropertyChanged;
                                            mstHasuKbnEdit.MstHasuKbnDetailList.Insert(newIndex, newData);
                                        }
                                    }
                                }
                            }
                            masterSpreadDetail.ActiveCellPosition = preRange;
                            updateMasterFlg = true;
                            // Both flags are raised, because a detail insert changes the header
                            // data's overall state too.
                            mstDetailUpdateFlg = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 明細自動絞り込みを行う
        /// 選択中のデータに一致するデータを
        /// 明細側に表示
        /// </summary>
        public override void shiborikomiDetailData()
        {
            // Holds the detail grid's active cell so it can be restored if the new slice is long
            // enough.
            GrapeCity.Windows.SpreadGrid.CellPosition preDetailCell = masterSpreadDetail.ActiveCellPosition;
            if (masterSpread.SelectedItem != null)
            {
                UdtMstHasuKbn selectObj = (UdtMstHasuKbn)masterSpread.SelectedItem;
                // The selected code is kept in hasuChoseiCD. If the user then edits that code,
                // setKey uses it to find the details to rename.
                hasuChoseiCD = selectObj.HASU_CHOSEI_CD;
                IEnumerable<UdtMstHasuKbnDetail> shiborikomiData = (from mstSHData in mstHasuKbnDetailListCopy
                                                                where selectObj.HASU_CHOSEI_CD == mstSHData.HASU_CHOSEI_CD && selectObj.UPDATE_CD != "I"
                                                                select mstSHData).OrderBy(mstSHData => mstSHData.DISP_NO);
                //Deepcopyして編集用リストに
                mstHasuKbnEdit.MstHasuKbnDetailList = CommonUtility.DeepCopy(new ObservableCollection<UdtMstHasuKbnDetail>(shiborikomiData));

                //再描画
                foreach (UdtMstHasuKbnDetail d in mstHasuKbnEdit.MstHasuKbnDetailList)
                {
                    // The detail slice is a fresh deep copy, so its rows need the change handler
                    // attached again.
                    d.PropertyChanged += hasuKbnMaster_PropertyChanged;
                }
                masterSpreadDetail.ItemsSource = mstHasuKbnEdit.MstHasuKbnDetailList;

            }
            else
            {
                // With no header selected, the detail grid is emptied.
                mstHasuKbnEdit.MstHasuKbnDetailList.Clear();
                masterSpreadDetail.ItemsSource = mstHasuKbnEdit.MstHasuKbnDetailList;
            }
            //データ件数チェック
            if (preDetailCell.Row < mstHasuKbnEdit.MstHasuKbnDetailList.Count)
            {
            // The active cell is restored only if that row index still exists in the new slice.
            masterSpreadDetail.ActiveCellPosition = preDetailCell;
            }
        }

        /// <summary>
        ///    「端数調整区分保守システム」の画面情報を最新のデータにする処理
        /// </summary>
        public override void ResetMstData()
        {
            //カレントセルの位置を保持しておく
            GrapeCity.Windows.SpreadGrid.CellPosition preMasterCell = masterSpread.ActiveCellPosition;

            // Drops every edit by rebuilding the editing list from the baseline, then restores the
            // handlers, the detail pool and the filtered detail view.
            mstHasuKbnEdit.MstHasuKbnList = CommonUtility.DeepCopy(new ObservableCollection<UdtMstHasuKbn>(mstHasuKbnList));
            foreach (UdtMstHasuKbn mstData in mstHasuKbnEdit.MstHasuKbnList)
            {
                mstData.PropertyChanged += hasuKbnMaster_PropertyChanged;
            }
            mstHasuKbnDetailListCopy = CommonUtility.DeepCopy(new ObservableCollection<UdtMstHasuKbnDetail>(mstHasuKbnDetailList));

            foreach (UdtMstHasuKbnDetail mstData in mstHasuKbnDetailListCopy)
            {
                mstData.PropertyChanged += hasuKbnMaster_PropertyChanged;
            }
            masterSpread.ItemsSource = mstHasuKbnEdit.MstHasuKbnList;
            shiborikomiDetailData();
            //データ件数チェック
            if (masterSpread.RowCount > preMasterCell.Row)
            {
                masterSpread.ActiveCellPosition = preMasterCell;
            }

            // Called last, after the grids have been rebound to the baseline data.
            refreshMasterFlg();
        }

        //現在の端数調整区分入力値を格納
        private void setKey(string p) 
        {
            //指定した値のものを対象にする
            IEnumerable<UdtMstHasuKbnDetail> sh = from t in mstHasuKbnEdit.MstHasuKbnDetailList
                                                  where t.HASU_CHOSEI_CD == hasuChoseiCD
                                                  select t;
            // Only details in the currently filtered list with the remembered old code are
            // rewritten. The detail flag is raised only if at least one matched. hasuChoseiCD then
            // holds the new code for the next rename.
            foreach (var ss in sh) 
            {
                ss.HASU_CHOSEI_CD = p;
                mstDetailUpdateFlg = true;
            }
            //退避用
            hasuChoseiCD = p;

        }
        /// <summary>
        /// ゴミ箱ボタンクリック処理
        /// 端数調整の場合自動で明細を削除しないUPDATE_CDを「D」にすると削除処理しちゃう
        /// ソート自動で呼ばれるModel変更に巻き込まれるとUPDATE_CDを「U」にしちゃう
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        protected void delete_Click(object sender, RoutedEventArgs e)
        {
            //選択したものが削除推奨処理かを確認する
            List<string> strList = new List<string>() { SESU_KIRISUTE, SESU_KIRIAGE, KENCHIKU_SIMYU, SHISYAGONYU };

            // Uses the multi-row selection. If it is empty, the single selected row is added to
            // it.
            IList list = masterSpread.SelectedItems;

            if (list == null || list != null && list.Count == 0)
            {
                object row = masterSpread.SelectedItem;
                list.Add(row);
            }
            foreach (var obj in list)
            {
                UdtMstHasuKbn temp = obj as UdtMstHasuKbn;

                // If any selected header has one of the four protected codes, a warning is shown
                // and nothing is deleted.
                if (temp != null && strList.Contains(temp.HASU_CHOSEI_CD))
                {
                    MessageBox.Show(Resource.MstMessage.WK0B0_001
                         , Resource.Display.DLG_INPUT_CHECK
                         , MessageBoxButton.OK
                         , MessageBoxImage.Warning);
                    return;
                }
            }

            // The snapshot is taken before the delete, so undo can bring the rows back.
            MakingUndoList();
            // The rows are removed through DeleteRowMasterSpread. Deleted headers then drop out of
            // the edit list, and deleteMstDataShiborikomi marks their baseline rows D at save
            // time.
            DeleteRowMasterSpread();
            updateMasterFlg = true;
        }
        /// <summary>
        /// ゴミ箱のイベント登録のやり直し
        /// 端数調整は自動的に明細を削除しない
        /// </summary>
        private void replaceDeleteClick() 
        {
            //イベント削除
            this.delete.Click -= base.delete_Click;
            //イベント登録
            this.delete.Click += delete_Click;


            // The footer delete button is rewired the same way as the main delete button.
            this.deleteFooter.Click -= base.delete_Click;
            this.deleteFooter.Click += delete_Click;

            // The header grid's context menu item named "menuDelete" is redirected as well, so
            // every delete path goes through the protected-code check. This runs from the
            // constructors, after InitializeComponent has created the controls.
            foreach (var mm in masterSpread.ContextMenu.Items)
            {
                if (mm is MenuItem)
                {
                    MenuItem mnu = mm as MenuItem;
                    if (mnu.Name == "menuDelete")
                    {
                        //イベント削除
                        mnu.Click -= base.delete_Click;
                        //イベント登録
                        mnu.Click += delete_Click;
                    }
                }
            }
        }

        /// <summary>
        /// カット後に貼り付けた際の処理
        /// カットした結果を手動で再現することによって入力支援を可能にする。
        /// </summary>
        internal void CutPaste()
        {
            // Does the work only while a cut is pending. It moves the cut header rows to the paste
            // position in the editing list.
            if (isCuttingMaster)
            {
                //カットしたデータを一旦取り除く
                foreach (UdtMstHasuKbn data in cuttingDataObj)
                {
                    // The cut rows are first taken out, so the target index is read from the list
                    // without them.
                    mstHasuKbnEdit.MstHasuKbnList.Remove(data);
                }

                int intStartRowIdx = 0;
                // 貼付セルの範囲フォーカス
                if (masterSpread.SelectedRanges != null && masterSpread.SelectedRanges.Any())
                {
                    // 開始行Index取得
                    intStartRowIdx = masterSpread.SelectedRanges.First().Row;
                    //貼付先の行を貼付件数分取り除く
                    for (int i = 0; i < cuttingDataObj.Count; i++)
                    {
                        // At the paste point, as many rows are removed as were cut. For example,
                        // with A B C D E, cutting B and pasting at row 2 gives A C D E, then A C
                        // E, then A C B E.
                        if (intStartRowIdx < mstHasuKbnEdit.MstHasuKbnList.Count)
                        {
                            mstHasuKbnEdit.MstHasuKbnList.RemoveAt(intStartRowIdx);
                        }
                    }
                    //カットしたデータを貼り付ける
                    foreach (UdtMstHasuKbn data in cuttingDataObj)
                    {
                        // The cut rows are reinserted in their original order, starting at the
                        // target index.
                        mstHasuKbnEdit.MstHasuKbnList.Insert(intStartRowIdx++, data);
                    }
                }

                //再描画
                int newIndex = mstHasuKbnEdit.MstHasuKbnList.IndexOf(((IEnumerable<UdtMstHasuKbn>)cuttingDataObj).First());
                // Selects the moved rows, starting at the new position of the first cut row.
                CellRange cutRange = new CellRange(newIndex, -1, cuttingDataObj.Count, -1);
                masterSpread.Select(cutRange, SelectionType.Row);
            }
        }


    }
    #endregion メソッド
}
