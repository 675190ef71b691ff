/*
 * Lets a user view and maintain the code, name and rate records (YAKAN_CD, YAKAN_NM,
 * YAKAN_WARIMASHI_RT) for one bukenNO in a spread grid, loading them from and writing them to the
 * K0C0_MstYakanKbnB service. GetMasterData keeps the loaded records in mstYakanKbnBList and binds
 * the grid to mstYakanKbnBListEdit, built from them. Every edit row carries
 * mstYakanKbnB_PropertyChanged, which records "I" or "U" in UPDATE_CD. UpdateMasterData validates
 * the edit rows, marks loaded rows whose code is gone as "D", and sends changed and deleted rows
 * in one write. Undo and redo swap whole edit collections through the base class stacks and rebind
 * the grid, while import replaces the whole master from an Excel sheet and export writes the
 * loaded rows in the same column layout.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for K0C0_007_YakanKbnBMasterMaintenance.xaml
    /// </summary>
    public partial class K0C0_007_YakanKbnBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        #region Properties

        /// <summary>
        /// Records as last returned by the service. UpdateMasterData compares the edit collection
        /// against them to find deletions, and import and export both work from this list rather
        /// than from the edited rows.
        /// </summary>
        public IEnumerable<UdtMstYakanKbnB> mstYakanKbnBList { get; set; }
        /// <summary>
        /// The collection bound to masterSpread. Every row in it must carry the
        /// mstYakanKbnB_PropertyChanged handler. Undo and redo replace the whole collection rather
        /// than its contents.
        /// </summary>
        public ObservableCollection<UdtMstYakanKbnB> mstYakanKbnBListEdit { get; set; }

        /// <summary>
        /// Buffer reused by each import. It is cleared at the start and on every validation
        /// failure, so a rejected file leaves no rows behind.
        /// </summary>
        List<UdtMstYakanKbnB> importMstYakanKbnBList { get; set; }

        /// <summary>
        /// Set once from the constructor and read with .Value wherever a request or a new row is
        /// built. It must therefore hold a value when data is loaded, rows are added or a file is
        /// imported, because .Value on an empty Nullable throws InvalidOperationException.
        /// </summary>
        Nullable<int> bukenNO { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Fills the title with the buken caption, sets the default export file name and stores
        /// bukenNo for later requests. The import buffer is created here so ImportMasterDataMain
        /// can clear it on its first call.
        /// </summary>
        public K0C0_007_YakanKbnBMasterMaintenance(Nullable<int> bukenNo, WindowMode _mode)
            : base(bukenNo, _mode, true)
        {
            InitializeComponent();

            this.Title = string.Format(K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0C0_007, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            this.savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_YAKAN_KBN; ;

            bukenNO = bukenNo;

            importMstYakanKbnBList = new List<UdtMstYakanKbnB>();
        }

        #endregion Constructors

        #region Method control event

        /// <summary>
        /// Loads the records and binds them to the grid. The method is async void, so callers
        /// cannot await it, and the grid is filled only after the request returns. A null result
        /// means getMstYakanKbnB already showed an error and closed the window, so nothing is
        /// bound.
        /// </summary>
        public override async void GetMasterData()
        {
            masterSpread.Focus();

            this.mstYakanKbnBList = await getMstYakanKbnB();
            if (this.mstYakanKbnBList == null)
                return;
            // The edit collection is built from the loaded list through CommonUtility.DeepCopy,
            // leaving mstYakanKbnBList as the reference that deleteMstDataShiborikomi compares
            // against at save time.
            this.mstYakanKbnBListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstYakanKbnB>(mstYakanKbnBList));
            // Without these handlers, edits would not set UPDATE_CD, and UpdateMasterData would
            // find no changed rows to send.
            foreach (UdtMstYakanKbnB mstData in mstYakanKbnBListEdit)
                mstData.PropertyChanged += mstYakanKbnB_PropertyChanged;

            // The active cell is captured before rebinding and restored only if its row still
            // exists. For example, if it was on row 7 and only 5 rows come back, the cursor moves
            // to (0, 0).
            CellPosition cell = masterSpread.ActiveCellPosition;
            masterSpread.ItemsSource = mstYakanKbnBListEdit;

            if (masterSpread.RowCount > cell.Row)
            {
                masterSpread.ActiveCellPosition = cell;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
        }

        /// <summary>
        /// Posts bukenNO to GetMstYakanKbnBList and returns the deserialized list. When the status
        /// is NG or the body has no list, it shows an error, closes the window and returns null.
        /// Enum.Parse throws if the status string is not a member of K0C0_MST_YAKAN_KBN_B.
        /// </summary>
        private async Task<IEnumerable<UdtMstYakanKbnB>> getMstYakanKbnB()
        {
            EsHttpClient esHttpClient = EsHttpClient.Instance;

            HttpResponseMessage response = await esHttpClient.SendRequestAsync(
                this,
                "K0C0_MstYakanKbnB.svc/GetMstYakanKbnBList",
                new Nullable<int>(bukenNO.Value));

            string statusCode = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B),
                statusCode) == ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B.NG ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstYakanKbnB>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                Close();
                return null;
            }

            // The response is deserialized again here; the check above only tested that it was not
            // null.
            IEnumerable<UdtMstYakanKbnB> resultData = ServiceUtility.GetResponseObject<IEnumerable<UdtMstYakanKbnB>>(response);

            return resultData;
        }

        /// <summary>
        /// Builds five columns for the current window mode: code, name and rate are visible, while
        /// UPDATE_CD and BUKEN_NO are bound to hidden columns. READ and REFERENCE lock the three
        /// visible columns; only WRITE leaves them editable and adds input limits. The udtYakanKbnB
        /// instance exists only so GetPropertyName can take property names from lambdas.
        /// </summary>
        public override void settingSpreadField()
        {
            UdtMstYakanKbnB udtYakanKbnB = new UdtMstYakanKbnB();

            switch (myMode)
            {
                case WindowMode.READ:

                    #region masterSpread

                    // ColumnCount is set first so that the indices 0 to 4 used below exist.
                    masterSpread.ColumnCount = 5;

                    Binding codeBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_CD)), };
                    masterSpread.Columns[0].DataField = new BindingDataField() { Binding = codeBinding };
                    masterSpread.Columns[0].Header = MstDisplay.TXT_YAKAN_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;
                    TextCellType stateCodeCell;
                    stateCodeCell = new TextCellType();
                    masterSpread.Columns[0].CellType = stateCodeCell;
                    masterSpread.Columns[0].Locked = true;

                    Binding nmBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_NM)), };
                    masterSpread.Columns[1].DataField = new BindingDataField() { Binding = nmBinding };
                    masterSpread.Columns[1].Header = MstDisplay.TXT_YAKAN_NM;
                    masterSpread.Columns[1].Width = 100;

                    TextCellType stateNameCell;
                    stateNameCell = new TextCellType();
                    masterSpread.Columns[1].CellType = stateNameCell;
                    masterSpread.Columns[1].Locked = true;

                    // The rate binds through PercentConverter, so the grid shows the value as
                    // passed through that converter. Import and export, by contrast, read and
                    // write YAKAN_WARIMASHI_RT directly.
                    Binding rtBinding = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_WARIMASHI_RT)),
                        Converter = new PercentConverter(),
                    };
                    masterSpread.Columns[2].DataField = new BindingDataField() { Binding = rtBinding };
                    masterSpread.Columns[2].Header = MstDisplay.TXT_YAKAN_WARIMASHI_RT + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    // Rate input is bounded to -9999.99 through 9999.99 with two decimals, using
                    // the same mask for editing and display.
                    NumberCellType stateArrangeNoCell = new NumberCellType();
                    stateArrangeNoCell.MaxValue = (decimal)9999.99;
                    stateArrangeNoCell.MinValue = (decimal)-9999.99;
                    stateArrangeNoCell.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    stateArrangeNoCell.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    stateArrangeNoCell.SpinButtonVisibility = CellButtonVisibility.VisibleOnFocus;
                    masterSpread.Columns[2].CellType = stateArrangeNoCell;
                    masterSpread.Columns[2].Locked = true;

                    // UPDATE_CD sits in a hidden column; it is set by mstYakanKbnB_PropertyChanged
                    // and the row-adding methods, not typed by the user.
                    Binding createLoginIdBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.UPDATE_CD)), };
                    masterSpread.Columns[3].DataField = new BindingDataField() { Binding = createLoginIdBinding };
                    masterSpread.Columns[3].Width = 100;
                    masterSpread.Columns[3].IsVisible = false;

                    Binding bukenBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.BUKEN_NO)), };
                    masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bukenBinding };
                    masterSpread.Columns[4].Width = 100;
                    masterSpread.Columns[4].IsVisible = false;

                    break;

                #endregion masterSpread

                case WindowMode.WRITE:

                    #region masterSpread

                    masterSpread.ColumnCount = 5;

                    codeBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_CD)), };
                    masterSpread.Columns[0].DataField = new BindingDataField() { Binding = codeBinding };
                    masterSpread.Columns[0].Header = MstDisplay.TXT_YAKAN_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;
                    stateCodeCell = new TextCellType();
                    // The code is limited to 2 bytes, the same limit ImportMasterDataMain checks
                    // by Shift_JIS byte count. "9Aa" is the cell's character format, and the IME
                    // starts off.
                    stateCodeCell.MaxLength = 2;
                    stateCodeCell.MaxLengthUnit = LengthUnit.Byte;
                    stateCodeCell.IsInputMethodEnabled = true;
                    stateCodeCell.Format = "9Aa";
                    stateCodeCell.ImeState = System.Windows.Input.InputMethodState.Off;
                    masterSpread.Columns[0].CellType = stateCodeCell;

                    nmBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_NM)), };
                    masterSpread.Columns[1].DataField = new BindingDataField() { Binding = nmBinding };
                    masterSpread.Columns[1].Header = MstDisplay.TXT_YAKAN_NM;
                    masterSpread.Columns[1].Width = 100;
                    stateNameCell = new TextCellType();
                    // The 1024-character name limit matches the check in ImportMasterDataMain.
                    stateNameCell.MaxLength = 1024;
                    stateNameCell.MaxLengthUnit = LengthUnit.Char;
                    masterSpread.Columns[1].CellType = stateNameCell;

                    rtBinding = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_WARIMASHI_RT)),
                        Converter = new PercentConverter(),
                    };
                    masterSpread.Columns[2].DataField = new BindingDataField() { Binding = rtBinding };
                    masterSpread.Columns[2].Header = MstDisplay.TXT_YAKAN_WARIMASHI_RT + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    stateArrangeNoCell = new NumberCellType();
                    stateArrangeNoCell.MaxValue = (decimal)9999.99;
                    stateArrangeNoCell.MinValue = (decimal)-9999.99;
                    stateArrangeNoCell.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    stateArrangeNoCell.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    stateArrangeNoCell.SpinButtonVisibility = CellButtonVisibility.VisibleOnFocus;
                    masterSpread.Columns[2].CellType = stateArrangeNoCell;

                    createLoginIdBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.UPDATE_CD)), };
                    masterSpread.Columns[3].DataField = new BindingDataField() { Binding = createLoginIdBinding };
                    masterSpread.Columns[3].Width = 100;
                    masterSpread.Columns[3].IsVisible = false;

                    bukenBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.BUKEN_NO)), };
                    masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bukenBinding };
                    masterSpread.Columns[4].Width = 100;
                    masterSpread.Columns[4].IsVisible = false;

                    break;

                #endregion masterSpread

                case WindowMode.REFERENCE:

                    #region masterSpread

                    // REFERENCE builds the same locked layout as READ.
                    masterSpread.ColumnCount = 5;

                    codeBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_CD)), };
                    masterSpread.Columns[0].DataField = new BindingDataField() { Binding = codeBinding };
                    masterSpread.Columns[0].Header = MstDisplay.TXT_YAKAN_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;
                    stateCodeCell = new TextCellType();
                    masterSpread.Columns[0].CellType = stateCodeCell;
                    masterSpread.Columns[0].Locked = true;

                    nmBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_NM)), };
                    masterSpread.Columns[1].DataField = new BindingDataField() { Binding = nmBinding };
                    masterSpread.Columns[1].Header = MstDisplay.TXT_YAKAN_NM;
                    masterSpread.Columns[1].Width = 100;
                    stateNameCell = new TextCellType();
                    masterSpread.Columns[1].CellType = stateNameCell;
                    masterSpread.Columns[1].Locked = true;

                    rtBinding = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_WARIMASHI_RT)),
                        Converter = new PercentConverter(),
                    };
                    masterSpread.Columns[2].DataField = new BindingDataField() { Binding = rtBinding };
                    masterSpread.Columns[2].Header = MstDisplay.TXT_YAKAN_WARIMASHI_RT + MstDisplay.TXT_REQUIRED_ITEM; ;
                    masterSpread.Columns[2].Width = 120;
                    stateArrangeNoCell = new NumberCellType();
                    stateArrangeNoCell.MaxValue = (decimal)9999.99;
                    stateArrangeNoCell.MinValue = (decimal)-9999.99;
                    stateArrangeNoCell.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    stateArrangeNoCell.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    stateArrangeNoCell.SpinButtonVisibility = CellButtonVisibility.VisibleOnFocus;
                    masterSpread.Columns[2].CellType = stateArrangeNoCell;
                    masterSpread.Columns[2].Locked = true;

                    createLoginIdBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.UPDATE_CD)), };
                    masterSpread.Columns[3].DataField = new BindingDataField() { Binding = createLoginIdBinding };
                    masterSpread.Columns[3].Width = 100;
                    masterSpread.Columns[3].IsVisible = false;

                    bukenBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtYakanKbnB.BUKEN_NO)), };
                    masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bukenBinding };
                    masterSpread.Columns[4].Width = 100;
                    masterSpread.Columns[4].IsVisible = false;

                    break;

                    #endregion masterSpread
            }
        }

        #region Search Master

        /// <summary>
        /// Searching is handed to the base class's searchSpread over masterSpread.
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        #endregion Search Master

        #region Update Master

        /// <summary>
        /// Validates, builds the change set and writes it, returning true only after a successful
        /// write. Empty key fields are checked before duplicates because primaryCheck calls Trim on
        /// YAKAN_CD, which would throw on a null code. When nothing has changed, it calls
        /// refreshMasterFlg and returns false without sending a request.
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // データチェックを行う
            string cnt;

            if (checkKeyKomoku() > 0)
            {
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            cnt = primaryCheck(mstYakanKbnBListEdit);
            if (!string.IsNullOrEmpty(cnt))
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008,
                        MstDisplay.TXT_YAKAN_CD), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);

                // The first row whose trimmed code equals the duplicate becomes the selected item,
                // and its row is then selected so the user sees which code clashes.
                masterSpread.SelectedItem = mstYakanKbnBListEdit.Where(mstData => mstData.YAKAN_CD.Trim() == cnt).FirstOrDefault();

                masterSpread.Select(new CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Row);
                return false;
            }

            // 更新するデータの作成
            IEnumerable<UdtMstYakanKbnB> updateDataList = (updateMstDataShiborikomi(deleteMstDataShiborikomi()));

            // 更新対象が存在しない場合は処理を終了する
            if (updateDataList.Count() == 0)
            {
                // There is nothing to send, so the flag is refreshed and false is returned with no
                // write request.
                refreshMasterFlg();
                return false;
            }

            // Only a failed write shows an error here; the caller gets true only when the service
            // did not answer NG.
            bool resultFlg = await writeMstData(updateDataList);

            if (!resultFlg)
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Groups rows by trimmed code and returns the first code that occurs more than once, or
        /// null if all are unique. For example, codes "A", "B " and "B" return "B", because Trim
        /// makes codes that differ only by surrounding spaces count as duplicates. YAKAN_CD must
        /// not be null on any row.
        /// </summary>
        private string primaryCheck(IEnumerable<UdtMstYakanKbnB> mstData)
        {
            var grouped = from p in mstData
                          group p by p.YAKAN_CD.Trim() into g
                          select new
                          {
                              _Key = g.Key,
                              _Count = g.Count()
                          };

            foreach (var pair in grouped)
            {
                if (pair._Count > 1)
                    return pair._Key;
            }
            return null;
        }

        /// <summary>
        /// Counts rows with an empty code or no rate, and UpdateMasterData rejects the save when
        /// the count is above zero. Count always yields a number, so the nullable result always has
        /// a value.
        /// </summary>
        private int? checkKeyKomoku()
        {
            return mstYakanKbnBListEdit
                .Where(mstData => string.IsNullOrEmpty(mstData.YAKAN_CD) || !mstData.YAKAN_WARIMASHI_RT.HasValue)
                .Count();
        }

        /// <summary>
        /// 重複したデータを削除更新区分にてセットする
        /// </summary>
        private IEnumerable<UdtMstYakanKbnB> deleteMstDataShiborikomi()
        {
            // A loaded row is picked for deletion when no edit row with the same YAKAN_CD has an
            // UPDATE_CD other than "I". Example: loaded rows are A and B, and the edit rows are A
            // (untouched) and a row whose code was changed to B, which set its UPDATE_CD to "I".
            // Only loaded B is marked "D", and the edited B row is sent as an insert. The query is
            // deferred and runs again each time the result is enumerated.
            var delDataList = mstYakanKbnBList
                .Where(delData => !mstYakanKbnBList.SelectMany(mstData => mstYakanKbnBListEdit, (mstData, mstDataEdit) => new { mstData, mstDataEdit })
                    .Where(a => a.mstData.YAKAN_CD == a.mstDataEdit.YAKAN_CD && a.mstDataEdit.UPDATE_CD != "I")
                    .Select(a => a.mstData)
                    .Contains(delData))
                .OrderBy(delData => delData.YAKAN_CD);

            foreach (UdtMstYakanKbnB mstData in delDataList)
            {
                mstData.UPDATE_CD = "D";
            }

            return delDataList;
        }

        /// <summary>
        /// 登録済か否かの判断
        /// </summary>
        private IEnumerable<UdtMstYakanKbnB> updateMstDataShiborikomi(IEnumerable<UdtMstYakanKbnB> enumerable)
        {
            // Edit rows with any non-empty UPDATE_CD are the changed rows, ordered by code.
            var updateDataList = mstYakanKbnBListEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD))
                .OrderBy(mstData => mstData.YAKAN_CD);

            // When there are deletions, they are appended with Union, and the combined sequence is
            // what writeMstData sends.
            if (enumerable.Count() > 0)
            {

                return updateDataList.Union(enumerable);
            }
            else
            {
                return updateDataList;
            }
        }

        /// <summary>
        /// Sends the given rows to WriteMstYakanKbnB in one request and returns false only when the
        /// status is NG. Enum.Parse throws for a status string that is not a member of the enum.
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstYakanKbnB> updateDataList)
        {
            EsHttpClient esHttpClient = EsHttpClient.Instance;

            HttpResponseMessage response = await esHttpClient.SendRequestAsync<IEnumerable<UdtMstYakanKbnB>>(
                this,
                "K0C0_MstYakanKbnB.svc/WriteMstYakanKbnB",
                updateDataList);

            string statusCode = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B),
                statusCode) == ServiceStatusConstant.K0C0_MST_YAKAN_KBN_B.NG)
            {
                return false;
            }

            return true;
        }

        #endregion Update Master

        #region Add Row

        /// <summary>
        /// Inserts blank rows for the selected ranges. When the active row is the grid's
        /// NewRowIndex, it appends as many rows as the first range spans and returns. Otherwise,
        /// for each range it selects a row: the range's own row for SelectedRanges[0] and the row
        /// below for the others. It then inserts c.RowCount blank rows at that item's index; each
        /// Insert at the same index pushes the earlier ones down. For example, a 2-row range at
        /// item index 3 gives new rows at 3 and 4 and moves the selected item to 5.
        /// </summary>
        public override void AddRowMasterSpread()
        {
            CellRange lastCellRange = masterSpread.SelectedRanges[0];
            int insertPosition = 0;
            foreach (CellRange c in masterSpread.SelectedRanges)
            {
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    for (int i = 0; i < c.RowCount; i++)
                    {

                        // New rows get "I" and their defaults before the handler is attached, so
                        // these assignments do not clear the redo stack or set the changed flag
                        // through mstYakanKbnB_PropertyChanged.
                        UdtMstYakanKbnB mstData = new UdtMstYakanKbnB();

                        mstData.UPDATE_CD = "I";
                        mstData.BUKEN_NO = new Nullable<int>(bukenNO.Value);
                        mstData.YAKAN_CD = string.Empty;
                        mstData.YAKAN_NM = string.Empty;
                        mstData.YAKAN_WARIMASHI_RT = default(Nullable<decimal>);
                        mstData.PropertyChanged += mstYakanKbnB_PropertyChanged;
                        mstYakanKbnBListEdit.Add(mstData);
                    }
                    // Returning here means only the first selected range is used in the new-row
                    // case.
                    return;
                }

                if (c == lastCellRange)
                {
                    masterSpread.Select(new CellRange(c.Row, -1, 1, 1), SelectionType.Row);
                }
                else
                {
                    masterSpread.Select(new CellRange(c.Row + 1, -1, 1, 1), SelectionType.Row);
                }

                // IndexOf looks up the item that the Select call above made current, so rows are
                // inserted above it.
                insertPosition = mstYakanKbnBListEdit.IndexOf((
                    UdtMstYakanKbnB)masterSpread.SelectedItem);
                for (int i = 0; i < c.RowCount; i++)
                {

                    UdtMstYakanKbnB mstData = new UdtMstYakanKbnB();
                    mstData.UPDATE_CD = "I";
                    mstData.BUKEN_NO = new Nullable<int>(bukenNO.Value);
                    mstData.YAKAN_CD = string.Empty;
                    mstData.YAKAN_NM = string.Empty;
                    mstData.YAKAN_WARIMASHI_RT = default(Nullable<decimal>);
                    mstData.PropertyChanged += mstYakanKbnB_PropertyChanged;
                    mstYakanKbnBListEdit.Insert(insertPosition, mstData);
                }
            }
        }

        #endregion Add Row

        #region Undo/Redo

        /// <summary>
        /// Saves the current edit collection for redo, replaces it with the last undo snapshot,
        /// reattaches handlers so later edits are tracked, and rebinds the grid. When the undo
        /// stack is used up, the undo buttons are disabled and, unless undoFlg is set,
        /// updateMasterFlg is cleared so the window no longer counts as changed.
        /// </summary>
        public override void UndoMasterData()
        {
            if (UndoList.Count > 0)
            {
                MyRedoPush(mstYakanKbnBListEdit);                            // 最新データを退避した後
                mstYakanKbnBListEdit = (ObservableCollection<UdtMstYakanKbnB>)MyUndoPop();  // 元から戻す

                foreach (UdtMstYakanKbnB mstData in mstYakanKbnBListEdit)       // 吸出も最新化
                    mstData.PropertyChanged += mstYakanKbnB_PropertyChanged;
                // The cursor rule is the same as in GetMasterData: the active cell is kept only if
                // its row still exists.
                CellPosition cell = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstYakanKbnBListEdit;

                if (masterSpread.RowCount > cell.Row)
                {
                    masterSpread.ActiveCellPosition = cell;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    if (!undoFlg)
                    {
                        updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors UndoMasterData. MakingUndoList saves the current collection to the undo stack
        /// before the redo snapshot replaces it. Handlers are reattached so later edits are
        /// tracked, and redo always leaves updateMasterFlg set.
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                MakingUndoList();

                mstYakanKbnBListEdit = (ObservableCollection<UdtMstYakanKbnB>)MyRedoPop();

                foreach (UdtMstYakanKbnB mstData in mstYakanKbnBListEdit)
                    mstData.PropertyChanged += mstYakanKbnB_PropertyChanged;
                CellPosition cell = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstYakanKbnBListEdit;

                if (masterSpread.RowCount > cell.Row)
                    masterSpread.ActiveCellPosition = cell;
                else
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);

                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                updateMasterFlg = true;
            }
        }

        #endregion Undo/Redo

        #region Import

        /// <summary>
        /// Replaces the whole master with the rows of a chosen Excel file. The file is copied to
        /// excelForPrint and opened there, and rows 1 to max.Y of sheet 0 are read, so row 0 is
        /// treated as the header that ExportMasterDataMain writes. Columns 1, 2 and 3 give code,
        /// name and rate, matching the export layout. Any invalid row stops the import with a
        /// message naming its row number, and nothing is sent.
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            importMstYakanKbnBList.Clear();

            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_YAKAN_KBN);

            // The stream from OpenFile is only disposed in finally; the book itself is read from
            // the copied file.
            var importFile = opendiag.OpenFile();

            try
            {
                File.Copy(opendiag.FileName, excelForPrint.FullName);
                excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
                excelCreator.SheetNo = 0;


                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                string strMessage = null;
                decimal WARIMASHI;

                System.Drawing.Point max = excelCreator.GetMaxArea();

                for (int i = 1; i <= max.Y; i++)
                {
                    UdtMstYakanKbnB data = new UdtMstYakanKbnB();
                    data.UPDATE_CD = "I";
                    data.BUKEN_NO = new Nullable<int>(bukenNO.Value);
                    data.YAKAN_CD = Convert.ToString(excelCreator.Pos(1, i).Value);

                    // The code must be 1 or 2 bytes in Shift_JIS, matching the grid's 2-byte
                    // limit; one full-width character already fills it.
                    if (enc.GetByteCount(data.YAKAN_CD) > 2 || String.IsNullOrEmpty(data.YAKAN_CD))
                    {
                        strMessage = String.Format(MstMessage.EK000_003, i, MstDisplay.TXT_YAKAN_CD);
                        MessageBox.Show(strMessage);
                        importMstYakanKbnBList.Clear();
                        return false;
                    }

                    data.YAKAN_NM = Convert.ToString(excelCreator.Pos(2, i).Value);
                    // The name may be empty but must not exceed 1024 characters, the grid's limit.
                    if (data.YAKAN_NM.Length > 1024)
                    {
                        strMessage = String.Format(MstMessage.EK000_003, i, MstDisplay.TXT_YAKAN_NM);
                        MessageBox.Show(strMessage);
                        importMstYakanKbnBList.Clear();
                        return false;
                    }                   
                   
                    // The rate is parsed from the cell text and stored as parsed. An empty or
                    // non-numeric cell rejects the file.
                    if (decimal.TryParse(excelCreator.Pos(3, i).Str, out WARIMASHI))
                    {
                        data.YAKAN_WARIMASHI_RT = WARIMASHI;
                    }
                    else
                    {
                        strMessage = String.Format(MstMessage.EK000_003, i, MstDisplay.TXT_YAKAN_WARIMASHI_RT);
                        importMstYakanKbnBList.Clear();
                        MessageBox.Show(strMessage);
                        return false;
                    }

                    importMstYakanKbnBList.Add(data);
                }    

                // Duplicate codes within the file reject the whole import, using the same
                // trimmed-code rule as UpdateMasterData.
                string cnt = primaryCheck(importMstYakanKbnBList);
                if (!string.IsNullOrEmpty(cnt))
                {
                    strMessage = string.Format(MstMessage.EK000_006
                        + MstDisplay.TXT_YAKAN_CD
                        + Display.TXT_SPACE
                        + cnt);

                           MessageBox.Show(strMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                           importMstYakanKbnBList.Clear();
                          return false;
                }

                // Every loaded row is marked "D" and sent together with the imported "I" rows in
                // one request. Unsaved grid edits are not part of this request.
                foreach (var p in mstYakanKbnBList)
                    p.UPDATE_CD = "D";

                IEnumerable<UdtMstYakanKbnB> updateDataList = mstYakanKbnBList.Union(importMstYakanKbnBList);

                bool resultFlg = await writeMstData(updateDataList);

                if (!resultFlg)
                {
                    return false;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns for invalid rows and a failed
                // write.
                importFile.Dispose();

            }

            return true;
        }

        #endregion Import

        #region Export

        /// <summary>
        /// Writes the loaded records, not the edit collection, to a new workbook at excelForPrint.
        /// Row 0 holds the header and each record follows from row 1, with column 0 holding its row
        /// number (1 for the first record). Columns 1 to 3 are the ones ImportMasterDataMain reads
        /// back; the audit columns 4 to 9 are not imported. The method always returns true.
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_YAKAN_KBN);

            // Excelファイルを作成
            excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.Excel2007);

            var rowIndex = 0;
            excelCreator.SheetName = MstFiles.SHEET_MST_YAKAN_KBN;
            excelCreator.Pos(0, rowIndex).Str = MstDisplay.TXT_NO;
            excelCreator.Pos(1, rowIndex).Str = MstDisplay.TXT_YAKAN_CD;
            excelCreator.Pos(2, rowIndex).Str = MstDisplay.TXT_YAKAN_NM;
            excelCreator.Pos(3, rowIndex).Str = MstDisplay.TXT_YAKAN_WARIMASHI_RT;
            excelCreator.Pos(4, rowIndex).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(5, rowIndex).Str = MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(6, rowIndex).Str = MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(7, rowIndex).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(8, rowIndex).Str = MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(9, rowIndex).Str = MstDisplay.TXT_UPDATE_PG;

            rowIndex++;
            foreach (var list in mstYakanKbnBList)
            {
                // rowIndex serves both as the sheet row and as the printed number, because the
                // header occupies row 0.
                excelCreator.Pos(0, rowIndex).Value = rowIndex;
                excelCreator.Pos(1, rowIndex).Str = list.YAKAN_CD;
                excelCreator.Pos(2, rowIndex).Str = list.YAKAN_NM;
                excelCreator.Pos(3, rowIndex).Value = list.YAKAN_WARIMASHI_RT;
                excelCreator.Pos(4, rowIndex).Str = list.CREATE_LOGIN_ID;
                excelCreator.Pos(5, rowIndex).Value = list.CREATE_DT.ToString();
                excelCreator.Pos(6, rowIndex).Str = list.CREATE_PG;
                excelCreator.Pos(7, rowIndex).Str = list.UPDATE_LOGIN_ID;
                excelCreator.Pos(8, rowIndex).Value = list.UPDATE_DT.ToString();
                excelCreator.Pos(9, rowIndex).Str = list.UPDATE_PG;
                rowIndex++;
            }

            return true;
        }

        #endregion Export

        /// <summary>
        /// Runs when the grid creates a row from its new-row position. An undo snapshot is pushed
        /// before the row changes, then the row gets defaults and "I". The handler is attached last
        /// so that the defaults are not treated as user edits.
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            MakingUndoList();

            UdtMstYakanKbnB mstData = (UdtMstYakanKbnB)e.NewItem;

            mstData.BUKEN_NO = new Nullable<int>(bukenNO.Value);
            mstData.UPDATE_CD = "I";
            mstData.YAKAN_CD = string.Empty;
            mstData.YAKAN_NM = string.Empty;
            mstData.YAKAN_WARIMASHI_RT = default(Nullable<decimal>);
            mstData.PropertyChanged += mstYakanKbnB_PropertyChanged;
            updateMasterFlg = true;
        }

        #endregion Method control event

        #region Method private
        /// <summary>
        /// Tracks edit state per row. Changes to UPDATE_CD itself are skipped, so the assignments
        /// made inside this handler do not trigger another round of processing. Changing the code
        /// marks the row "I", while changing any other field marks it "U" unless it is already "I",
        /// so a new row stays an insert. For example, editing a loaded row's name gives "U", and
        /// changing its code afterwards gives "I", which makes the old code a deletion at save.
        /// Every tracked edit clears the redo stack and marks the window changed.
        /// </summary>
        private void mstYakanKbnB_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstYakanKbnB)sender).UPDATE_CD))
            {
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstYakanKbnB)sender).YAKAN_CD))
                {
                    //編集不可項目を修正するとデータベースに保存されていた値が不正として行全体が更新対象になる為
                    //編集不可項目を修正した際は更新区分をInsert扱いにする。
                    ((UdtMstYakanKbnB)sender).UPDATE_CD = "I";
                }
                else
                {
                    if (((UdtMstYakanKbnB)sender).UPDATE_CD != "I")
                    {
                        //編集不可項目以外の場合、更新区分をUpdate扱いにする。
                        //登録データは未更新ならUpdate扱いにはしない。
                        ((UdtMstYakanKbnB)sender).UPDATE_CD = "U";
                    }
                }

                RedoList.Clear();
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// The undo snapshot is the current edit collection handed to MyUndoPush. It is taken
        /// before a change, from masterSpread_InitializingNewItem and RedoMasterData.
        /// </summary>
        protected override void MakingUndoList()
        {
            MyUndoPush(mstYakanKbnBListEdit);
        }

        #endregion Method private

        #region Paste

        /// <summary>
        /// Inserts blank rows for a paste, sized by the base class's range. If the active row is
        /// the NewRowIndex, one blank row is appended for each row of each range. If an item is
        /// selected, c.RowCount blank rows per range are inserted at that item's index, which is
        /// looked up again on each pass. The two steps are independent, so both can run for one
        /// paste. The active cell is then restored and the window marked changed.
        /// </summary>
        public override void PasteInsertMasterData()
        {
            if (range != null)
            {
                CellPosition cell = masterSpread.ActiveCellPosition;
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    foreach (CellRange c in range)
                    {
                        for (int i = 1; i <= c.RowCount; i++)
                        {
                            UdtMstYakanKbnB mstData = new UdtMstYakanKbnB();

                            mstData.BUKEN_NO = new Nullable<int>(bukenNO.Value);
                            mstData.UPDATE_CD = "I";
                            mstData.YAKAN_CD = string.Empty;
                            mstData.YAKAN_NM = string.Empty;
                            mstData.YAKAN_WARIMASHI_RT = default(Nullable<decimal>);
                            mstData.PropertyChanged += mstYakanKbnB_PropertyChanged;
                            mstYakanKbnBListEdit.Add(mstData);
                        }
                    }
                }

                if (masterSpread.SelectedItem != null)
                {
                    foreach (CellRange c in range)
                    {
                        if (c.RowCount > 0)
                        {
                            for (int i = 1; i <= c.RowCount; i++)
                            {
                                int insertPosition = mstYakanKbnBListEdit.IndexOf((
                                    UdtMstYakanKbnB)masterSpread.SelectedItem);

                                UdtMstYakanKbnB mstData = new UdtMstYakanKbnB();
                                mstData.BUKEN_NO = new Nullable<int>(bukenNO.Value);
                                mstData.UPDATE_CD = "I";
                                mstData.YAKAN_CD = string.Empty;
                                mstData.YAKAN_NM = string.Empty;
                                mstData.YAKAN_WARIMASHI_RT = default(Nullable<decimal>);
                                mstData.PropertyChanged += mstYakanKbnB_PropertyChanged;

                                mstYakanKbnBListEdit.Insert(insertPosition, mstData);
                            }
                        }
                    }
                }

                // Restores the cell captured before the insertions, so the cursor keeps its grid
                // position rather than following the item that moved down.
                masterSpread.ActiveCellPosition = cell;
                updateMasterFlg = true;
            }
        }
        #endregion Paste
    }
}
