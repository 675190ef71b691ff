/*
 * Loads the rows for one bukenNO from a web service, shows a deep copy of them in a spreadsheet
 * grid whose columns and locking depend on the window mode, and writes back only rows that carry
 * an UPDATE_CD. A PropertyChanged handler stamps each edited row "I" or "U". Deletions are found
 * at save time by comparing the loaded list with the edited copy on IKATSU_SHORI_NO and stamping
 * the originals that are gone "D". Row adding, paste-inserting, new-row creation and undo/redo all
 * work on the edited collection, and each new or restored row is subscribed to the same handler so
 * that tracking keeps working. Import reads a workbook laid out like the export, checks every row
 * before sending anything, then replaces the loaded rows by sending them as "D" together with the
 * imported "I" rows.
 */
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 設備_一括処理ファイルマスタメンテ画面
    /// </summary>
    public class K0C0_005_SetsubiIkatsuBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// Rows as returned by the server, left unedited. Save compares the grid against them to
        /// find deletions, and export and import read them, so GetMasterData must have filled this
        /// before any of those run.
        /// </summary>
        public IEnumerable<UdtMstSetsubiIkatsuB> mstSetsubiIkatsuBList { get; set; }
        
        /// <summary>
        /// Deep copy of the loaded rows that is bound to the grid and changed by every edit,
        /// insert, undo and redo. Its items are separate objects from those in
        /// mstSetsubiIkatsuBList, so edits never reach the loaded list.
        /// </summary>
        public ObservableCollection<UdtMstSetsubiIkatsuB> mstSetsubiIkatsuBListEdit { get; set; }
        
        /// <summary>
        /// Rows parsed from an import workbook. It is cleared at the start of each import and on
        /// every validation failure, so a failed import never leaves partial rows behind.
        /// </summary>
        private List<UdtMstSetsubiIkatsuB> importMstSetsubiIkatsuBList { get; set; }
        
        /// <summary>
        /// Sent to the server when loading, and stamped on each new or imported row through .Value,
        /// which throws if it is null.
        /// </summary>
        private int? bukenNO { get; set; }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public K0C0_005_SetsubiIkatsuBMasterMaintenance(int? bukenNo, WindowMode _mode) :
            base(bukenNo, _mode, true)
        {
            InitializeComponent();
            
            this.Title = string.Format(K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0C0_005, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            
            // Default file name offered when the export file is saved.
            this.savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_IKATSU_SHORI;
            
            this.bukenNO = bukenNo;
            // Created here so ImportMasterDataMain can call Clear on it before anything has been
            // imported.
            this.importMstSetsubiIkatsuBList = new List<UdtMstSetsubiIkatsuB>();
        }
        
        #region マスタデータ取得処理
        /// <summary>
        /// マスタデータ取得処理
        /// </summary>
        public override async void GetMasterData()
        {
            // 指定したコントロールにフォーカスを移動しておく
            this.masterSpread.Focus();
            
            // Because this method is async void, callers cannot await it. The grid is refilled
            // only after the service replies.
            this.mstSetsubiIkatsuBList = await this.getMstSetsubiIkatsuB();
            // A null result means getMstSetsubiIkatsuB has already shown an error and closed the
            // window, so nothing more is bound.
            if (this.mstSetsubiIkatsuBList == null)
            {
                return;
            }
            // The deep copy lets edits in the grid change only the copy, so
            // deleteMstDataShiborikomi can still compare against the untouched originals.
            this.mstSetsubiIkatsuBListEdit = CommonUtility.DeepCopy<ObservableCollection<UdtMstSetsubiIkatsuB>>(new ObservableCollection<UdtMstSetsubiIkatsuB>(this.mstSetsubiIkatsuBList));
            
            // Each loaded row needs the handler so that later edits set its UPDATE_CD. Without it,
            // a changed row would never be picked up by updateMstDataShiborikomi and would not be
            // saved.
            foreach (UdtMstSetsubiIkatsuB p in this.mstSetsubiIkatsuBListEdit)
            {
                p.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsuB_PropertyChanged);
            }
            
            // The active cell is captured before ItemsSource is replaced and is restored only if
            // that row still exists. For example, active row 7 with 5 rows now bound gives
            // RowCount 5, which is not greater than 7, so the cursor falls back to (0,0).
            CellPosition activeCelPos = this.masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstSetsubiIkatsuBListEdit;
            if (this.masterSpread.RowCount > activeCelPos.Row)
            {
                this.masterSpread.ActiveCellPosition = activeCelPos;
            }
            else
            {
                // アクティブインデックスが最大行数を超えた場合はゼロ行目を選択
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
        }
        
        /// <summary>
        /// マスタ情報読み込み処理
        /// </summary>
        private async Task<IEnumerable<UdtMstSetsubiIkatsuB>> getMstSetsubiIkatsuB()
        {
            // Shared client instance. The window is passed to the request, and bukenNO.Value
            // throws here if no number was given.
            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage responseContent = await httpClient.SendRequestAsync(this,
                    "K0C0_MstSetsubiIkatsuB.svc/GetMstSetsubiIkatsuBList", (int?)this.bukenNO.Value);
            
            string status = ServiceUtility.GetStatus(responseContent);
            
            // Enum.Parse throws if the status string does not name a member of
            // K0C0_MST_SETSUBI_IKATSU_B. A Failure status and a null response body are both
            // treated as a load error.
            if ((K0C0_MST_SETSUBI_IKATSU_B)Enum.Parse(typeof(K0C0_MST_SETSUBI_IKATSU_B), status)
                    == K0C0_MST_SETSUBI_IKATSU_B.Failure
                    || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSetsubiIkatsuB>>(responseContent) == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                
                // The window is closed on a load error, and the null return tells GetMasterData to
                // stop.
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSetsubiIkatsuB>>(responseContent);
        }
        #endregion
        
        #region spreadフィールド設定
        /// <summary>
        /// spreadフィールド設定
        /// </summary>
        public override void settingSpreadField()
        {
            // This instance is only used inside the property-name expressions below, so the
            // binding paths stay tied to the real property names.
            UdtMstSetsubiIkatsuB udtHasuKbn = new UdtMstSetsubiIkatsuB();
            
            // Each mode builds the same six columns in the same order: 0 IKATSU_SHORI_NO, 1
            // IKATSU_SHORI_NM, 2 KEISAN_PATTERN_CD, then hidden DISP_NO, UPDATE_CD and BUKEN_NO.
            // Modes differ only in the cell types and locking of the three visible columns.
            switch (myMode)
            {
                case WindowMode.READ:
                    // The column count has to be set before the Columns[0..5] indexers below are
                    // used.
                    this.masterSpread.ColumnCount = 6;
                    
                    TextCellType tct = new TextCellType();
                    DateTimeCellType datect = new DateTimeCellType();
                    NumberCellType nct = new NumberCellType();
                    
                    // 一括処理No
                    System.Windows.Data.Binding binding1;
                    binding1 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NO))
                    };
                    // The key column uses a number cell without spin buttons and is locked, so
                    // READ mode can display rows but not edit them.
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = binding1 };
                    this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet fieldSet1 = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet();
                    nct = new NumberCellType();
                    nct.FieldSet = fieldSet1;
                    nct.SpinButtonVisibility = CellButtonVisibility.Never;
                    this.masterSpread.Columns[0].CellType = nct;
                    // All three visible columns are locked in this mode, so
                    // mstSetsubiIkatsuB_PropertyChanged can only be triggered by code, not by
                    // typing.
                    this.masterSpread.Columns[0].Locked = true;
                    
                    // 一括処理名
                    System.Windows.Data.Binding binding2;
                    binding2 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NM))
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = binding2 };
                    this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NM;
                    this.masterSpread.Columns[1].Width = 100;
                    tct = new TextCellType();
                    this.masterSpread.Columns[1].CellType = tct;
                    this.masterSpread.Columns[1].Locked = true;
                    
                    // 計算パターンコード
                    System.Windows.Data.Binding binding3;
                    binding3 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.KEISAN_PATTERN_CD))
                    };
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = binding3 };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    tct = new TextCellType();
                    this.masterSpread.Columns[2].CellType = tct;
                    this.masterSpread.Columns[2].Locked = true;
                    
                    // 表示順序
                    System.Windows.Data.Binding binding4;
                    binding4 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.DISP_NO))
                    };
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = binding4 };
                    this.masterSpread.Columns[3].Width = 100;
                    // The three hidden columns are bound but not shown, so each grid row still
                    // carries its display order, update code and bukenNO.
                    this.masterSpread.Columns[3].IsVisible = false;
                    
                    // 更新区分
                    System.Windows.Data.Binding binding7;
                    binding7 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.UPDATE_CD))
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = binding7 };
                    this.masterSpread.Columns[4].Width = 100;
                    this.masterSpread.Columns[4].IsVisible = false;
                    
                    // 物件No
                    System.Windows.Data.Binding binding8;
                    binding8 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.BUKEN_NO))
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = binding8 };
                    this.masterSpread.Columns[5].Width = 100;
                    this.masterSpread.Columns[5].IsVisible = false;
                    
                    break;
                
                // Editing mode: the visible columns stay unlocked and get input limits instead.
                // These limits match the checks that ImportMasterDataMain applies to workbook
                // rows.
                case WindowMode.WRITE:
                    this.masterSpread.ColumnCount = 6;
                    
                    tct = new TextCellType();
                    datect = new DateTimeCellType();
                    nct = new NumberCellType();
                    
                    // 一括処理No
                    binding1 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NO))
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = binding1 };
                    this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    tct = new TextCellType();
                    // 1桁、半角数字の入力に制限をかける
                    tct.Format = "9";
                    // The key is entered as text limited by the format mask, while the bound
                    // IKATSU_SHORI_NO is nullable. A blank key stays null, and checkKeyKomoku
                    // rejects that on save.
                    this.masterSpread.Columns[0].CellType = tct;
                    
                    // 一括処理名
                    binding2 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NM))
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = binding2 };
                    this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NM;
                    this.masterSpread.Columns[1].Width = 100;
                    tct = new TextCellType();
                    // 1024文字制限
                    tct.MaxLength = 1024;
                    tct.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
                    // The 1024-character limit here is the same limit ImportMasterDataMain checks
                    // with Length on imported names.
                    this.masterSpread.Columns[1].CellType = tct;
                    
                    // 計算パターンコード
                    binding3 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.KEISAN_PATTERN_CD))
                    };
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = binding3 };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    tct = new TextCellType();
                    // 6バイト（三角ファイルでも使われている桁数に合わせている）
                    tct.MaxLength = 6;
                    // This byte limit matches the Shift_JIS GetByteCount check in
                    // ImportMasterDataMain. For example, "ABCDEF" is 6 bytes and passes, while
                    // "ABCDEFG" is 7 and is cut off.
                    tct.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.ByteCount;
                    // 日本語入力可
                    tct.IsInputMethodEnabled = true;
                    // 半角英数記号に制限
                    tct.Format = "9Aa";
                    // ImeStateをOffにすることで英数入力モードになる
                    tct.ImeState = System.Windows.Input.InputMethodState.Off;
                    // Columns 3 to 5 below are set up exactly as in READ mode.
                    this.masterSpread.Columns[2].CellType = tct;
                    
                    // 表示順序
                    binding4 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.DISP_NO))
                    };
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = binding4 };
                    this.masterSpread.Columns[3].Width = 100;
                    this.masterSpread.Columns[3].IsVisible = false;
                    
                    // 更新区分
                    binding7 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.UPDATE_CD))
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = binding7 };
                    this.masterSpread.Columns[4].Width = 100;
                    this.masterSpread.Columns[4].IsVisible = false;
                    
                    // 物件No
                    binding8 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.BUKEN_NO))
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = binding8 };
                    this.masterSpread.Columns[5].Width = 100;
                    this.masterSpread.Columns[5].IsVisible = false;
                    
                    break;
                
                // Reference mode matches READ mode except that the key column's number cell has no
                // separate field set.
                case WindowMode.REFERENCE:
                    this.masterSpread.ColumnCount = 6;
                    
                    tct = new TextCellType();
                    datect = new DateTimeCellType();
                    nct = new NumberCellType();
                    
                    // 一括処理No
                    binding1 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NO))
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = binding1 };
                    this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    nct = new NumberCellType();
                    nct.SpinButtonVisibility = CellButtonVisibility.Never;
                    this.masterSpread.Columns[0].CellType = nct;
                    // Locking all visible columns here, as in READ mode, means only the hidden
                    // fields differ from what the server sent.
                    this.masterSpread.Columns[0].Locked = true;
                    
                    // 一括処理名
                    binding2 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NM))
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = binding2 };
                    this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NM;
                    this.masterSpread.Columns[1].Width = 100;
                    tct = new TextCellType();
                    this.masterSpread.Columns[1].CellType = tct;
                    this.masterSpread.Columns[1].Locked = true;
                    
                    // 計算パターンコード
                    binding3 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.KEISAN_PATTERN_CD))
                    };
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = binding3 };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    tct = new TextCellType();
                    this.masterSpread.Columns[2].CellType = tct;
                    this.masterSpread.Columns[2].Locked = true;
                    
                    // 表示順序
                    binding4 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.DISP_NO))
                    };
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = binding4 };
                    this.masterSpread.Columns[3].Width = 100;
                    this.masterSpread.Columns[3].IsVisible = false;
                    
                    // 更新区分
                    binding7 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.UPDATE_CD))
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = binding7 };
                    this.masterSpread.Columns[4].Width = 100;
                    this.masterSpread.Columns[4].IsVisible = false;
                    
                    // 物件No
                    binding8 = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.BUKEN_NO))
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = binding8 };
                    this.masterSpread.Columns[5].Width = 100;
                    this.masterSpread.Columns[5].IsVisible = false;
                    
                    break;
            }
        }
        #endregion
        
        #region マスタデータ検索処理
        /// <summary>
        /// マスタ検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            // Searching is handed to the base class helper, which works on the grid itself.
            this.searchSpread(this.masterSpread);
        }
        #endregion
        
        #region マスタデータ更新処理
        /// <summary>
        /// マスタデータ更新処理
        /// </summary>
        public async override Task<bool> UpdateMasterData()
        {
            // 登録処理を実行する
            this.setDispNo(this.mstSetsubiIkatsuBListEdit);
            // DISP_NO is renumbered before any check, so the orderby DISP_NO in the queries below
            // follows the grid's current row order. cnt counts rows with no key or an empty
            // pattern code.
            int? cnt = this.checkKeyKomoku();
            if (cnt > 0 && cnt != null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // Runs only after the required check, so no null key is present here. A non-null
            // result is the first IKATSU_SHORI_NO that occurs more than once.
            if ((cnt = this.primaryCheck(this.mstSetsubiIkatsuBListEdit)) != null)
            {
                MessageBox.Show(string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_008 , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO), 
                	K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                
                // Moves the grid selection to the first row with the duplicate key, so the user
                // sees which row to fix.
                this.masterSpread.SelectedItem = this.mstSetsubiIkatsuBListEdit.Where(ii => cnt == ii.IKATSU_SHORI_NO).FirstOrDefault();
                // Adds a one-row range starting at the active row to the current selection.
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Add);
                return false;
            }
            
            // Deletions are worked out first and stamped "D", then appended to the edited rows
            // that carry an UPDATE_CD. The result is everything the server must write.
            IEnumerable<UdtMstSetsubiIkatsuB> updateDataList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());
            
            // No inserts, updates or deletions means there is nothing to send. The base flag is
            // reset and false is returned without calling the service.
            if (updateDataList.Count() == 0)
            {
                this.refreshMasterFlg();
                return false;
            }
            // The same list goes to the server in one request. On failure an error is shown and
            // false keeps the caller from treating the save as done.
            if (!await this.writeMstData(updateDataList))
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_002, K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// プライマリーチェック処理
        /// </summary>
        private int? primaryCheck(IEnumerable<UdtMstSetsubiIkatsuB> mstData)
        {
            // Groups rows by IKATSU_SHORI_NO. For example, keys 1, 2, 1 form groups {1: 2 rows}
            // and {2: 1 row}, so 1 is returned. Rows with a null key form one group of their own,
            // and if that group is duplicated, the method returns null, which callers read as no
            // duplicate.
            var linq1 = from p in mstData
                        group p by p.IKATSU_SHORI_NO into g
                        select new
                        {
                            keyItem = g.Key,
                            cnt = g.Count()
                        };
            
            foreach (var item in linq1)
            {
                // Only the first duplicated key found is reported, even if more than one key is
                // duplicated.
                if (item.cnt > 1)
                {
                    return item.keyItem;
                }
            }
            return null;
        }
        
        /// <summary>
        /// 必須入力チェック
        /// </summary>
        private int? checkKeyKomoku()
        {
            // Returns a count, never null. A row fails if it has no IKATSU_SHORI_NO or an empty
            // KEISAN_PATTERN_CD. The name column is not required.
            return ((from p in this.mstSetsubiIkatsuBListEdit
                     where (p.IKATSU_SHORI_NO == null || string.IsNullOrEmpty(p.KEISAN_PATTERN_CD))
                     select p).Count<UdtMstSetsubiIkatsuB>());
        }
        
        /// <summary>
        /// 表示順再設定
        /// </summary>
        private void setDispNo(IEnumerable<UdtMstSetsubiIkatsuB> mstData)
        {
            // Numbers the rows 1, 2, 3 … in collection order, which is the grid order. For
            // example, rows with DISP_NO 3, null, 5 become 1, 2, 3.
            int? newIndex = 1;
            
            foreach (UdtMstSetsubiIkatsuB item in mstData)
            {
                // DISP_NO is assigned only when it differs, so rows already in the right place
                // raise no change notification and are not marked "U" by this renumbering.
                if (item.DISP_NO != newIndex ||
                        item.DISP_NO == null && newIndex != null)
                {
                    // If the row type raises PropertyChanged for DISP_NO, the handler marks a
                    // moved row "U", unless it is already "I", so a reorder alone is enough to
                    // send it.
                    item.DISP_NO = newIndex;
                }
                newIndex = newIndex == null ? (int?)null: newIndex + 1;
            }
        }
        
        /// <summary>
        /// 削除対象要素の選定
        /// </summary>
        private IEnumerable<UdtMstSetsubiIkatsuB> deleteMstDataShiborikomi()
        {
            // Keeps each loaded row for which no edited row has the same IKATSU_SHORI_NO with an
            // UPDATE_CD other than "I". For example, loaded keys 1, 2, 3 with edited rows 1 and 3
            // leave 2. A key changed in the grid from 2 to 5 makes that row "I", so the loaded row
            // 2 is also selected for deletion, and 5 is inserted.
            IEnumerable<UdtMstSetsubiIkatsuB> delDataList = (from delData in this.mstSetsubiIkatsuBList
                                                             where (!this.mstSetsubiIkatsuBList.SelectMany(mstData => this.mstSetsubiIkatsuBListEdit,
                                                                    (mstData, mstDataEdit) => new { mstData = mstData, mstDataEdit = mstDataEdit })
                                                                    .Where(a => a.mstData.IKATSU_SHORI_NO == a.mstDataEdit.IKATSU_SHORI_NO &&
                                                                    a.mstDataEdit.UPDATE_CD != "I").Select(a => a.mstData).Contains(delData))
                                                             orderby delData.DISP_NO
                                                             select delData);
            
            // The loop enumerates the query, and the "D" it sets lands on the loaded rows
            // themselves, so those objects keep the deletion mark.
            foreach (UdtMstSetsubiIkatsuB item in delDataList)
            {
                item.UPDATE_CD = "D";
            }
            // Returned as the query itself, so later counting or unioning evaluates it again
            // against the edited list as it is then.
            return delDataList;
        }
        
        /// <summary>
        /// UPDATE_CDを持つ要素でdelDataリストを更新
        /// </summary>
        private IEnumerable<UdtMstSetsubiIkatsuB> updateMstDataShiborikomi(IEnumerable<UdtMstSetsubiIkatsuB> enumerable)
        {
            // Rows with an empty or null UPDATE_CD were never edited or added, so they are left
            // out of the request.
            IEnumerable<UdtMstSetsubiIkatsuB> enumerable2 = (from mstData in this.mstSetsubiIkatsuBListEdit
                                                             where (!string.IsNullOrEmpty(mstData.UPDATE_CD))
                                                             orderby mstData.DISP_NO
                                                             select mstData);
            // The deletion rows are appended only when some exist. Otherwise the edited rows alone
            // are returned.
            if (enumerable.Count<UdtMstSetsubiIkatsuB>() > 0)
            {
                return enumerable2.Union(enumerable);
            }
            return enumerable2;
        }
        
        /// <summary>
        /// 確定更新処理
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstSetsubiIkatsuB> updateDataList)
        {
            EsHttpClient client = EsHttpClient.Instance;
            // Sends every marked row in one request. Insert, update and delete are told apart only
            // by each row's UPDATE_CD.
            HttpResponseMessage responseContent = await client.SendRequestAsync(this,
                "K0C0_MstSetsubiIkatsuB.svc/WriteMstMainteSetsubiIkatsuB", updateDataList);
            
            string status = ServiceUtility.GetStatus(responseContent);
            
            // Any status other than Failure counts as success. A status that names no enum member
            // makes Enum.Parse throw.
            return ((K0C0_MST_SETSUBI_IKATSU_B)Enum.Parse(typeof(K0C0_MST_SETSUBI_IKATSU_B), status)
                    != K0C0_MST_SETSUBI_IKATSU_B.Failure);
        }
        #endregion
        
        #region 行追加ボタン押下イベント処理
        /// <summary>
        /// 行追加ボタン押下イベント処理
        /// </summary>
        public override void AddRowMasterSpread()
        {
            //現在のカーソル位置がスプレッドの末尾ならば末尾に追加する
            CellRange currentSelectRange = ((GcSpreadGrid)this.masterSpread).SelectedRanges[0];
            
            // Each selected range adds as many blank rows as it has rows. For example, a range
            // covering 3 rows adds 3 blank "I" rows.
            foreach (CellRange range in ((GcSpreadGrid)this.masterSpread).SelectedRanges)
            {
                //追加対象行が新規行の場合に、スプレッド上に残るゴミを回避するため、
                //新データ用の行を残す形でデータを追加
                if (((GcSpreadGrid)this.masterSpread).ActiveRowIndex == ((GcSpreadGrid)this.masterSpread).NewRowIndex)
                {
                    // When the cursor is on the grid's new-row line, the blank rows are appended
                    // to the end of the collection. The new-row line then stays last instead of
                    // being filled with the inserted row's leftovers.
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        //新規行挿入(+更新区分"I"セット)
                        UdtMstSetsubiIkatsuB newItem = new UdtMstSetsubiIkatsuB()
                        {UPDATE_CD = "I", BUKEN_NO = bukenNO.Value, IKATSU_SHORI_NO = null, IKATSU_SHORI_NM = string.Empty, KEISAN_PATTERN_CD = string.Empty, DISP_NO = null};
                        // Subscribing after the initializer means setting the initial values
                        // raises nothing. Only later edits by the user change UPDATE_CD.
                        newItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsuB_PropertyChanged);
                        this.mstSetsubiIkatsuBListEdit.Add(newItem);
                    }
                    // Returns after the first range, so with the cursor on the new-row line any
                    // further selected ranges add nothing.
                    return;
                }
                
                //スプレッド上で選択されている位置の次の行に挿入したいので、
                //選択範囲の変数を書き換えておく
                if (range == currentSelectRange)
                {
                    ((GcSpreadGrid)this.masterSpread).Select(new CellRange(range.Row, -1, 1, 1), SelectionType.Add);
                }
                else
                {
                    ((GcSpreadGrid)this.masterSpread).Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.Add);
                }
                //現在表示行が、リストのどの位置(IndexOf)に居るかを取得しておいて、順番に挿入していく
                int targetIndex = this.mstSetsubiIkatsuBListEdit.IndexOf(((GcSpreadGrid)this.masterSpread).SelectedItem as UdtMstSetsubiIkatsuB);
                // All rows for this range are inserted at the same index, each one pushing the
                // earlier ones down. For example, targetIndex 2 with 2 rows puts two blanks at 2
                // and 3, and the row that was at 2 moves to 4.
                for (int i = 0; i < range.RowCount; i++)
                {
                    //新規行挿入(+更新区分"I"セット)
                    UdtMstSetsubiIkatsuB newItem = new UdtMstSetsubiIkatsuB()
                        {UPDATE_CD = "I", BUKEN_NO = bukenNO.Value, IKATSU_SHORI_NO = null, IKATSU_SHORI_NM = string.Empty, KEISAN_PATTERN_CD = string.Empty, DISP_NO = targetIndex};
                    newItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsuB_PropertyChanged);
                    // Adding to the ObservableCollection updates the bound grid directly, with no
                    // rebinding.
                    this.mstSetsubiIkatsuBListEdit.Insert(targetIndex, newItem);
                }
            }
        }
        #endregion

        #region 戻る／進むボタン押下イベント
        /// <summary>
        /// 戻るボタン押下イベント処理
        /// </summary>
        public override void UndoMasterData()
        {
            // With no saved snapshot there is nothing to restore, and the redo list is left
            // untouched.
            if (UndoList.Count <= 0)
            {
                return;
            }
            
            // The current collection goes onto the redo list first, so RedoMasterData can bring it
            // back.
            this.MyRedoPush<ObservableCollection<UdtMstSetsubiIkatsuB>>(this.mstSetsubiIkatsuBListEdit);
            
            // The edited list is replaced by the popped snapshot. If the popped object is not this
            // collection type, the as cast gives null.
            this.mstSetsubiIkatsuBListEdit = this.MyUndoPop() as ObservableCollection<UdtMstSetsubiIkatsuB>;
            
            // The restored rows are subscribed again, so edits after an undo still set UPDATE_CD
            // and are saved.
            foreach (UdtMstSetsubiIkatsuB p in this.mstSetsubiIkatsuBListEdit)
            {
                p.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsuB_PropertyChanged);
            }
            
            CellPosition activeCelPos = this.masterSpread.ActiveCellPosition;
            // Rebinding is needed because a new collection object replaces the old one. The active
            // cell is kept only if it still lies within the restored rows.
            this.masterSpread.ItemsSource = this.mstSetsubiIkatsuBListEdit;
            if (this.masterSpread.RowCount > activeCelPos.Row)
            {
                this.masterSpread.ActiveCellPosition = activeCelPos;
            }
            else
            {
                // アクティブインデックスが最大行数を超えた場合はゼロ行目を選択
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
            
            // Once every snapshot is used, both undo buttons are disabled. The unsaved-changes
            // flag is cleared too, unless undoFlg is set.
            if (UndoList.Count == 0)
            {
                this.quickUndo.IsEnabled = false;
                this.undo.IsEnabled = false;
                if (!this.undoFlg)
                {
                    this.updateMasterFlg = false;
                }
            }
        }
        
        /// <summary>
        /// 進むボタン押下イベント処理
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count <= 0)
            {
                return;
            }
            
            // Pushes the current collection onto the undo list before replacing it, so the redo
            // itself can be undone.
            this.MakingUndoList();
            
            // Restores the snapshot pushed by UndoMasterData. The same re-subscription and
            // rebinding steps as in undo follow.
            this.mstSetsubiIkatsuBListEdit = this.MyRedoPop() as ObservableCollection<UdtMstSetsubiIkatsuB>;
            
            foreach (UdtMstSetsubiIkatsuB p in this.mstSetsubiIkatsuBListEdit)
            {
                p.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsuB_PropertyChanged);
            }
            
            CellPosition activeCelPos = this.masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstSetsubiIkatsuBListEdit;
            if (this.masterSpread.RowCount > activeCelPos.Row)
            {
                this.masterSpread.ActiveCellPosition = activeCelPos;
            }
            else
            {
                // アクティブインデックスが最大行数を超えた場合はゼロ行目を選択
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
            
            if (RedoList.Count == 0)
            {
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
            }
            
            // Redoing always reapplies a change, so the window is marked as having unsaved edits.
            this.updateMasterFlg = true;
        }
        #endregion
        
        #region マスタ一括処理取込処理
        /// <summary>
        /// マスタ一括処理取込処理メイン
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Clears rows left from an earlier import, so only this file's rows are validated and
            // sent.
            this.importMstSetsubiIkatsuBList.Clear();
            
            // Prepares the working location under the template path before the chosen file is
            // copied to excelForPrint.
            this.makingDirectory(K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH,
                    K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_IKATSU_SHORI);
            
            // The stream from the open dialog is kept open for the whole import. The workbook
            // itself is read from the working copy.
            using (Stream stream = this.opendiag.OpenFile())
            {
                
                //取得した書式ファイルを作業フォルダにコピー
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                
                // Copies the chosen file to the working path and reads that copy. This File.Copy
                // overload throws if the destination file already exists.
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                this.excelCreator.SheetNo = 0;
                
                // Used only to measure KEISAN_PATTERN_CD in bytes. Half-width characters count 1
                // byte and full-width characters count 2.
                Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");
                
                string formatCheckMsg = null;
                
                // Parse targets shared by all rows. Each successful TryParse overwrites them
                // before they are copied into the row.
                int ikatsuShoriNo = 0;
                int dispNo = 0;
                System.Drawing.Point maxArea = this.excelCreator.GetMaxArea();
                
                // Row 0 is skipped because it holds the header that ExportMasterDataMain writes.
                // Data rows run from 1 through maxArea.Y inclusive.
                for (int i = 1; i <= maxArea.Y; i++)
                {
                    UdtMstSetsubiIkatsuB item = new UdtMstSetsubiIkatsuB();
                    
                    // Every imported row is an insert for the current bukenNO. The existing rows
                    // are deleted separately below.
                    item.UPDATE_CD = "I";
                    item.BUKEN_NO = bukenNO.Value;
                    
                    #region 一括処理No
                    // Column 0 holds the export's running number and is ignored, so the key is
                    // read from column 1. Any non-integer text, including a blank cell, stops the
                    // import with a message naming row i and the key field.
                    if (int.TryParse(this.excelCreator.Pos(1, i).Str, out ikatsuShoriNo))
                    {
                        item.IKATSU_SHORI_NO = ikatsuShoriNo;
                        if (item.IKATSU_SHORI_NO == null)
                        {
                            formatCheckMsg = string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, i, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO);
                            MessageBox.Show(formatCheckMsg);
                            //取込済みデータを参照不可にする
                            this.importMstSetsubiIkatsuBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        formatCheckMsg = string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, i, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO);
                        MessageBox.Show(formatCheckMsg);
                        //取込済みデータを参照不可にする
                        this.importMstSetsubiIkatsuBList.Clear();
                        return false;
                    }
                    #endregion
                    
                    #region 一括処理名
                    // Convert.ToString gives an empty string for an empty cell value, so a blank
                    // name passes. Only names longer than 1024 characters are rejected, the same
                    // limit as the grid's edit column.
                    item.IKATSU_SHORI_NM = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    //文字数でのチェック
                    if (item.IKATSU_SHORI_NM.Length > 1024)
                    {
                        formatCheckMsg = string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, i, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NM);
                        MessageBox.Show(formatCheckMsg);
                        //取込済みデータを参照不可にする
                        this.importMstSetsubiIkatsuBList.Clear();
                        return false;
                    }
                    #endregion
                    
                    #region 計算パターンコード
                    // Measured in Shift_JIS bytes, like the grid's 6-byte limit. For example,
                    // three full-width characters are 6 bytes and pass, while "ABCDEFG" is 7 bytes
                    // and stops the import. An empty code passes here.
                    item.KEISAN_PATTERN_CD = Convert.ToString(this.excelCreator.Pos(3, i).Value);
                    //バイト文字数でのチェック
                    if (sjisEnc.GetByteCount(item.KEISAN_PATTERN_CD) > 6)
                    {
                        formatCheckMsg = string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, i, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_CD);
                        MessageBox.Show(formatCheckMsg);
                        //取込済みデータを参照不可にする
                        this.importMstSetsubiIkatsuBList.Clear();
                        return false;
                    }
                    #endregion
                    
                    #region 表示順
                    // Display order must be an integer too. The imported DISP_NO is kept as read,
                    // with no renumbering.
                    if (int.TryParse(this.excelCreator.Pos(4, i).Str, out dispNo))
                    {
                        item.DISP_NO = dispNo;
                        if (item.DISP_NO == null)
                        {
                            formatCheckMsg = string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, i, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_DISP_NO);
                            MessageBox.Show(formatCheckMsg);
                            //取込済みデータを参照不可にする
                            this.importMstSetsubiIkatsuBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        formatCheckMsg = string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, i, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_DISP_NO);
                        MessageBox.Show(formatCheckMsg);
                        //取込済みデータを参照不可にする
                        this.importMstSetsubiIkatsuBList.Clear();
                        return false;
                    }
                    #endregion
                    
                    // A row is added only after all four fields pass, and any failure clears the
                    // whole list. So a workbook is either taken in full or not at all.
                    this.importMstSetsubiIkatsuBList.Add(item);
                }
                
                // Duplicate keys within the file are rejected in the same way as on save, and the
                // message names the duplicated key value.
                int? nN = this.primaryCheck(this.importMstSetsubiIkatsuBList);
                if (nN != null)
                {
                    formatCheckMsg = string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_006 +
                            K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO +
                            K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE +
                            nN);
                    MessageBox.Show(formatCheckMsg, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                    //取込済みデータを参照不可にする
                    this.importMstSetsubiIkatsuBList.Clear();
                    return false;
                }
                
                // Every loaded row is marked for deletion, so the import replaces this bukenNO's
                // entire set rather than merging into it.
                foreach (var item in this.mstSetsubiIkatsuBList)
                {
                    //既に登録済みのデータを削除
                    item.UPDATE_CD = "D";
                }
                
                // One request carries both the "D" originals and the "I" imported rows. The grid's
                // unsaved edits are not part of it.
                IEnumerable<UdtMstSetsubiIkatsuB> updateDataList = this.mstSetsubiIkatsuBList.Union(this.importMstSetsubiIkatsuBList);
                
                // A failed write returns false here without a message of its own.
                if (!await this.writeMstData(updateDataList))
                {
                    return false;
                }
            }
            // True only when the workbook was read, validated and written without any early
            // return.
            return true;
        }
        
        /// <summary>
        /// マスタExcelファイル作成
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            this.makingDirectory(K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH,
                    K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_IKATSU_SHORI);
            
            // Builds a new workbook at the working path, where the header row and data rows are
            // then written.
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, xlsxVersion.ver2007);
            //ヘッダ部
            int row = 0;
            this.excelCreator.SheetName = K_ESCOMPASS_CLIENT.Resource.MstFiles.SHEET_MST_IKATSU_SHORI;
            // The header sits in row 0 because ImportMasterDataMain starts reading at row 1.
            // Columns 1 to 4 are the only ones import reads back.
            this.excelCreator.Pos(0, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO;
            this.excelCreator.Pos(2, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NM;
            this.excelCreator.Pos(3, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_CD;
            this.excelCreator.Pos(4, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_DISP_NO;
            this.excelCreator.Pos(5, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(6, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(7, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(8, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(9, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(10, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_PG;
            
            row++;
            // Exports the rows as loaded from the server, not the edited grid, so unsaved changes
            // are not in the file.
            foreach (UdtMstSetsubiIkatsuB item in this.mstSetsubiIkatsuBList)
            {
                // Column 0 gets the 1-based sheet row number. For example, the first data row is
                // row 1 and shows 1.
                this.excelCreator.Pos(0, row).Value = row;
                this.excelCreator.Pos(1, row).Value = item.IKATSU_SHORI_NO;
                this.excelCreator.Pos(2, row).Str = item.IKATSU_SHORI_NM;
                this.excelCreator.Pos(3, row).Str = item.KEISAN_PATTERN_CD;
                this.excelCreator.Pos(4, row).Value = item.DISP_NO;
                this.excelCreator.Pos(5, row).Str = item.CREATE_LOGIN_ID;
                // Dates are written as strings. Audit columns 5 to 10 are for reading only, since
                // import skips them.
                this.excelCreator.Pos(6, row).Value = item.CREATE_DT.ToString();
                this.excelCreator.Pos(7, row).Str = item.CREATE_PG;
                this.excelCreator.Pos(8, row).Str = item.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(9, row).Value = item.UPDATE_DT.ToString();
                this.excelCreator.Pos(10, row).Str = item.UPDATE_PG;
                row++;
            }
            
            return true;
        }
        #endregion
        
        #region InitializingNewItemイベント処理
        /// <summary>
        /// InitializingNewItemイベント処理
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the grid's new item is added, so undo returns to the
            // list without it.
            this.MakingUndoList();
            
            //新規行には新規行である証拠のUpdateCDをセットしておく
            UdtMstSetsubiIkatsuB item = (UdtMstSetsubiIkatsuB)e.NewItem;
            
            // The initial values are set before the handler is attached, so they do not fire it.
            // The row stays "I" with an empty key until the user fills it in.
            item.BUKEN_NO = bukenNO.Value;
            item.UPDATE_CD = "I";
            item.IKATSU_SHORI_NO = null;
            item.IKATSU_SHORI_NM = string.Empty;
            item.KEISAN_PATTERN_CD = string.Empty;
            item.DISP_NO = null;
            
            // Attached so that later edits to this row reach the tracking handler.
            item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsuB_PropertyChanged);
            
            // Marks the window as having unsaved changes as soon as the new row exists.
            this.updateMasterFlg = true;
        }
        #endregion
        
        #region PropertyChangedイベント処理
        /// <summary>
        /// PropertyChanged変更イベント処理
        /// </summary>
        private void mstSetsubiIkatsuB_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD itself are ignored. This stops the handler from reacting to its
            // own writes below.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstSetsubiIkatsuB)sender).UPDATE_CD))
            {
                // A changed key turns the row into an insert. deleteMstDataShiborikomi then no
                // longer matches the old key to this row, so the loaded row with the old key is
                // sent as a delete.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstSetsubiIkatsuB)sender).IKATSU_SHORI_NO))
                {
                    ((UdtMstSetsubiIkatsuB)sender).UPDATE_CD = "I";
                }
                else
                {
                    // Any other field change marks the row "U", but a row already marked "I" stays
                    // an insert.
                    if (((UdtMstSetsubiIkatsuB)sender).UPDATE_CD != "I")
                    {
                        ((UdtMstSetsubiIkatsuB)sender).UPDATE_CD = "U";
                    }
                }
                // A new edit starts a new branch of history, so the redo snapshots no longer apply
                // and are discarded.
                this.RedoList.Clear();
                this.updateMasterFlg = true;
            }
        }
        #endregion
        
        #region Undoリスト作成
        /// <summary>
        /// Undoリスト作成
        /// </summary>
        protected override void MakingUndoList()
        {
            // The current edited collection is what undo restores. Callers push it before they
            // change the list.
            this.MyUndoPush<ObservableCollection<UdtMstSetsubiIkatsuB>>(this.mstSetsubiIkatsuBListEdit);
        }
        #endregion
        
        #region データの挿入
        /// <summary>
        /// データの挿入
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the copied ranges that the base class sets. Without it there is nothing
            // to paste, and nothing changes.
            if (this.range != null)
            {
                var currentPosition = ((GcSpreadGrid)this.masterSpread).ActiveCellPosition;
                
                //新規行に貼り付けた場合は追加する
                if (((GcSpreadGrid)this.masterSpread).ActiveRowIndex == ((GcSpreadGrid)this.masterSpread).NewRowIndex)
                {
                    foreach (var objType in this.range)
                    {
                        // On the new-row line, one blank "I" row is appended for each copied row
                        // across all ranges.
                        for (int i = 1; i <= objType.RowCount; i++)
                        {
                            //新規行挿入(+更新区分"I"セット)
                            UdtMstSetsubiIkatsuB newItem = new UdtMstSetsubiIkatsuB()
                                {UPDATE_CD = "I", BUKEN_NO = bukenNO.Value, IKATSU_SHORI_NO = null, IKATSU_SHORI_NM = string.Empty, KEISAN_PATTERN_CD = string.Empty};
                            newItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsuB_PropertyChanged);
                            this.mstSetsubiIkatsuBListEdit.Add(newItem);
                        }
                    }
                }
                
                //新規行に貼り付け以外の場合は挿入する
                if (((GcSpreadGrid)this.masterSpread).SelectedItem != null)
                {
                    //スプレッド上で選択されている位置の次の行に挿入したいので、
                    //選択範囲の変数を書き換えておく
                    foreach (var objType in this.range)
                    {
                        // For each copied range with rows, blanks are inserted in front of the
                        // selected row.
                        if (objType.RowCount > 0)
                        {
                            //現在表示行が、リストのどの位置(IndexOf)に居るかを取得しておいて、順番に挿入していく
                            for (int i = 1; i <= objType.RowCount; i++)
                            {
                                // The index is found again on each pass. After an insert the
                                // selected row sits one lower, so the blanks stack in order. For
                                // example, selected at 2 with 3 rows gives blanks at 2, 3 and 4,
                                // and the selected row moves to 5.
                                int targetIndex = this.mstSetsubiIkatsuBListEdit.IndexOf(((GcSpreadGrid)this.masterSpread).SelectedItem as UdtMstSetsubiIkatsuB);
                                //新規行挿入
                                UdtMstSetsubiIkatsuB newItem = new UdtMstSetsubiIkatsuB()
                                {UPDATE_CD = "I", BUKEN_NO = bukenNO.Value, IKATSU_SHORI_NO = null, IKATSU_SHORI_NM = string.Empty, KEISAN_PATTERN_CD = string.Empty};
                                newItem.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsuB_PropertyChanged);
                                // Unlike AddRowMasterSpread, these rows leave DISP_NO unset.
                                // setDispNo numbers them on save.
                                this.mstSetsubiIkatsuBListEdit.Insert(targetIndex, newItem);
                            }
                        }
                    }
                }
                
                ((GcSpreadGrid)this.masterSpread).ActiveCellPosition = currentPosition;
                // The cursor has been put back on its earlier cell, and the window is marked as
                // changed so the new blank rows count as unsaved.
                this.updateMasterFlg = true;
            }
        }
        #endregion
    }
}
