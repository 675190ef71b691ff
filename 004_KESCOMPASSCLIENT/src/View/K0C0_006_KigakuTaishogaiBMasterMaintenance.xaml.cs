/*
 * Loads one property's master rows from a service, lets the user view or edit them in a
 * SpreadGrid, and writes the changes back. Each row is keyed by KINGAKU_TAISHOGAI_CD and holds two
 * decimal coefficients. GetMasterData keeps the rows it fetched in mstKigakuTaishogaiBList and
 * binds the collection returned by DeepCopy to the grid. Every row put into that edit collection
 * gets a PropertyChanged handler that marks UPDATE_CD as "I" or "U", clears the redo stack and
 * sets updateMasterFlg. UpdateMasterData renumbers and validates the edit collection, compares it
 * with the loaded list to mark vanished codes "D", and sends all marked rows through writeMstData.
 * Undo and redo swap whole collections through the base-class stacks, and an Excel import replaces
 * every loaded row with the sheet's rows in a single write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 金額対象外マスタメンテナンス画面
    /// </summary>
    public class K0C0_006_KigakuTaishogaiBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        #region Property

        /// <summary>
        /// 金額対象外マスタ情報
        /// </summary>
        public IEnumerable<UdtMstKigakuTaishogaiB> mstKigakuTaishogaiBList { get; set; }

        /// <summary>
        /// 金額対象外マスタ情報(編集用)
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<UdtMstKigakuTaishogaiB> mstKigakuTaishogaiBListEdit { get; set; }

        /// <summary>
        /// Excelインポート用金額対象外マスタ情報
        /// </summary>
        private List<UdtMstKigakuTaishogaiB> importMstKigakuTaishogaiBList { get; set; }

        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNO { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="_mode">画面モード</param>
        public K0C0_006_KigakuTaishogaiBMasterMaintenance(int? bukenNo, WindowMode _mode)
            : base(bukenNo, _mode, true)
        {
            // コンポーネントの初期化
            InitializeComponent();
            // ウィンドウタイトル設定
            this.Title = string.Format(MstDisplay.WIN_K0C0_006, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //ファイル名
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KIGAKU_TAISHOGAI;
            // bukenNO is nullable, but the load request and every new-row default read .Value, so
            // a null property number makes those paths throw InvalidOperationException.
            this.bukenNO = bukenNo;
            // The list is created once here so that ImportMasterDataMain can Clear it at the start
            // of each import, and again on failing rows, without checking for null.
            this.importMstKigakuTaishogaiBList = new List<UdtMstKigakuTaishogaiB>();
        }
        #endregion

        #region Public Method

        /// <summary>
        /// マスターデータ情報取得処理
        /// </summary>
        public async override void GetMasterData()
        {
            // 子メニューウィンドウが非表示になる問題を回避する処理
            this.masterSpread.Focus();

            // 金額対象外マスタを取得する
            this.mstKigakuTaishogaiBList = await this.getmstKigakuTaishogaiB();
            // A null result means getmstKigakuTaishogaiB has already shown its error dialog and
            // closed the window, so neither the edit collection nor the grid's ItemsSource is
            // touched.
            if (this.mstKigakuTaishogaiBList == null)
            {
                return;
            }

            // マスタを編集用に複製する
            this.mstKigakuTaishogaiBListEdit = CommonUtility.DeepCopy<System.Collections.ObjectModel.ObservableCollection<UdtMstKigakuTaishogaiB>>(
                new System.Collections.ObjectModel.ObservableCollection<UdtMstKigakuTaishogaiB>(this.mstKigakuTaishogaiBList));
            // The grid is bound to the collection returned by DeepCopy, not to
            // mstKigakuTaishogaiBList. deleteMstDataShiborikomi later compares the two by code.
            // Each row gets the change handler so that user edits mark UPDATE_CD and raise
            // updateMasterFlg.
            foreach (UdtMstKigakuTaishogaiB mstData in this.mstKigakuTaishogaiBListEdit)
            {
                ((KViewModelBase)mstData).PropertyChanged += mstKigakuTaishogaiB_PropertyChanged;
            }

            // The active cell is read before ItemsSource is replaced so it can be put back after
            // rebinding. It is restored only if its row still exists. For example, if the cursor
            // was on row 5 and the grid now has 3 rows, 3 is not greater than 5, so the cursor
            // moves to (0, 0).
            CellPosition pos = this.masterSpread.ActiveCellPosition;
            // バインディング情報を設定
            this.masterSpread.ItemsSource = mstKigakuTaishogaiBListEdit;

            if (this.masterSpread.RowCount > pos.Row)
            {
                this.masterSpread.ActiveCellPosition = pos;
            }
            else
            {
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
        }

        /// <summary>
        /// 金額対象外マスタ取得処理
        /// </summary>
        private async Task<IEnumerable<UdtMstKigakuTaishogaiB>> getmstKigakuTaishogaiB()
        {
            // HTTPリクエスト用デリゲートの初期化
            EsHttpClient client = EsHttpClient.Instance;
            // サービス接続し、金額対象外マスタを取得する
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0C0_MstKigakuTaishogaiB.svc/GetMstKigakuTaishogaiBList", this.bukenNO.Value);

            // GetStatus gives the status as a string. Enum.Parse maps it onto the service's status
            // enum and throws ArgumentException when the string names no member of that enum.
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // Loading fails when the status is ERROR or when the body does not deserialize into a
            // row list. A non-null empty list passes and produces an empty grid.
            if (ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B.ERROR == (ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B), status) ||
                BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstKigakuTaishogaiB>>(response) == null)
            {
                // The dialog is modal, so the window closes only after the user acknowledges the
                // error.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                // The method returns null after closing the window. GetMasterData stops when it
                // receives this null.
                return null;
            }
            else
            {
                // On success the body is deserialized again instead of reusing the object already
                // read in the check above.
                return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstKigakuTaishogaiB>>(response);
            }
        }

        /// <summary>
        /// SpreadGridフィールド設定処理
        /// </summary>
        public override void settingSpreadField()
        {
            // This instance is never stored. It only serves as the target of the GetPropertyName
            // lambdas that supply each column's Binding path.
            UdtMstKigakuTaishogaiB mstKigakuTaishogaiB = new UdtMstKigakuTaishogaiB();
            //　画面モードで分岐
            switch (this.myMode)
            {
                // 参照モードは、参照のみ
                case WindowMode.READ:
                    // READ builds seven columns and locks the four visible ones (code, name and
                    // both coefficients), so those cells cannot be edited. A mode that matches no
                    // case leaves the column setup unchanged.
                    this.masterSpread.ColumnCount = 7;

                    TextCellType textCell = new TextCellType();
                    DateTimeCellType dateCell = new DateTimeCellType();
                    NumberCellType numCell = new NumberCellType();

                    #region ColumnIndex0
                    //金額対象外CD
                    Binding bind0 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_CD)),
                    };
                    // Each column index is tied to exactly one row property through a
                    // BindingDataField. Columns 0 to 6 follow the same pattern in every mode.
                    this.masterSpread.Columns[0].DataField = new BindingDataField()
                    {
                        Binding = bind0
                    };
                    // TXT_REQUIRED_ITEM is appended to the headers of the code column and both
                    // coefficient columns. These are the three fields that checkKeyKomoku requires
                    // before a save.
                    this.masterSpread.Columns[0].Header = MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    textCell = new TextCellType();
                    this.masterSpread.Columns[0].CellType = textCell;
                    this.masterSpread.Columns[0].Locked = true;
                    #endregion

                    #region ColumnIndex1
                    //金額対象外名称
                    Binding bind1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_NM)),
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField()
                    {
                        Binding = bind1
                    };
                    this.masterSpread.Columns[1].Header = MstDisplay.TXT_KINGAKU_TAISHOGAI_NM;
                    this.masterSpread.Columns[1].Width = 100;
                    textCell = new TextCellType();
                    this.masterSpread.Columns[1].CellType = textCell;
                    this.masterSpread.Columns[1].Locked = true;
                    #endregion

                    #region ColumnIndex2
                    //元金額対象外歩掛係数
                    Binding bind2 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU)),
                    };
                    // Coefficient values pass through PercentConverter between the row property
                    // and the cell. The same converter is used in all three modes.
                    bind2.Converter = new PercentConverter();
                    this.masterSpread.Columns[2].DataField = new BindingDataField()
                    {
                        Binding = bind2
                    };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    numCell = new NumberCellType();
                    // The number cell is limited to -9999.99 through 9999.99. The same pattern
                    // string drives both editing and display, and the spin buttons are hidden.
                    numCell.MaxValue = (decimal)9999.99;
                    numCell.MinValue = (decimal)-9999.99;
                    numCell.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    numCell.SpinButtonVisibility = CellButtonVisibility.Hidden;
                    this.masterSpread.Columns[2].CellType = numCell;
                    this.masterSpread.Columns[2].Locked = true;
                    #endregion

                    #region ColumnIndex3
                    //低金額対象外歩掛係数
                    Binding bind3 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU)),
                    };
                    bind3.Converter = new PercentConverter();
                    this.masterSpread.Columns[3].DataField = new BindingDataField()
                    {
                        Binding = bind3
                    };
                    this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    numCell = new NumberCellType();
                    numCell.MaxValue = (decimal)9999.99;
                    numCell.MinValue = (decimal)-9999.99;
                    numCell.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    numCell.SpinButtonVisibility = CellButtonVisibility.Hidden;
                    this.masterSpread.Columns[3].CellType = numCell;
                    this.masterSpread.Columns[3].Locked = true;
                    #endregion

                    #region ColumnIndex4
                    //表示順
                    Binding bind4 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.DISP_NO)),
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField()
                    {
                        Binding = bind4
                    };
                    this.masterSpread.Columns[4].Width = 100;
                    // Columns 4 to 6 are bound but hidden, so each grid row still carries DISP_NO,
                    // UPDATE_CD and BUKEN_NO without showing them.
                    this.masterSpread.Columns[4].IsVisible = false;
                    #endregion

                    #region ColumnIndex5
                    //更新区分
                    Binding bind5 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.UPDATE_CD)),
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField()
                    {
                        Binding = bind5
                    };
                    this.masterSpread.Columns[5].Width = 100;
                    this.masterSpread.Columns[5].IsVisible = false;
                    #endregion

                    #region ColumnIndex6
                    //物件番号
                    Binding bind6 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.BUKEN_NO)),
                    };
                    this.masterSpread.Columns[6].DataField = new BindingDataField()
                    {
                        Binding = bind6
                    };
                    this.masterSpread.Columns[6].Width = 100;
                    this.masterSpread.Columns[6].IsVisible = false;
                    #endregion

                    break;

                case WindowMode.WRITE:
                    // WRITE builds the same seven bindings but leaves the cells unlocked and adds
                    // input limits. It is the only mode in this switch where the user can type
                    // into the grid.
                    this.masterSpread.ColumnCount = 7;

                    textCell = new TextCellType();
                    dateCell = new DateTimeCellType();
                    numCell = new NumberCellType();

                    #region ColumnIndex0
                    //金額対象外CD
                    bind0 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_CD)),
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField()
                    {
                        Binding = bind0
                    };
                    this.masterSpread.Columns[0].Header = MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    textCell = new TextCellType();

                    // The code cell accepts at most 2 bytes, and the IME starts in the Off state.
                    // ImportMasterDataMain applies the same 2-byte limit to codes, measured in
                    // Shift_JIS.
                    textCell.MaxLength = 2;
                    textCell.MaxLengthUnit = LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = System.Windows.Input.InputMethodState.Off;
                    this.masterSpread.Columns[0].CellType = textCell;
                    #endregion

                    #region ColumnIndex1
                    //金額対象外名称
                    bind1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_NM)),
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField()
                    {
                        Binding = bind1
                    };
                    this.masterSpread.Columns[1].Header = MstDisplay.TXT_KINGAKU_TAISHOGAI_NM;
                    this.masterSpread.Columns[1].Width = 100;
                    textCell = new TextCellType();
                    // The name limit is counted in characters, unlike the byte limit on the code
                    // column.
                    textCell.MaxLength = 1024;
                    textCell.MaxLengthUnit = LengthUnit.Char;
                    this.masterSpread.Columns[1].CellType = textCell;
                    #endregion

                    #region ColumnIndex2
                    //元金額対象外歩掛係数
                    bind2 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU)),
                    };
                    bind2.Converter = new PercentConverter();
                    this.masterSpread.Columns[2].DataField = new BindingDataField()
                    {
                        Binding = bind2
                    };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    numCell = new NumberCellType();

                    // Editing uses the same range and number pattern as the locked modes; here
                    // they are written as decimal literals.
                    numCell.MaxValue = 9999.99m;
                    numCell.MinValue = -9999.99m;
                    numCell.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    numCell.SpinButtonVisibility = CellButtonVisibility.Hidden;
                    this.masterSpread.Columns[2].CellType = numCell;
                    #endregion

                    #region ColumnIndex3
                    //低金額対象外歩掛係数
                    bind3 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU)),
                    };
                    bind3.Converter = new PercentConverter();
                    this.masterSpread.Columns[3].DataField = new BindingDataField()
                    {
                        Binding = bind3
                    };
                    this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    numCell = new NumberCellType();

                    numCell.MaxValue = 9999.99m;
                    numCell.MinValue = -9999.99m;
                    numCell.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    numCell.SpinButtonVisibility = CellButtonVisibility.Hidden;
                    this.masterSpread.Columns[3].CellType = numCell;
                    #endregion

                    #region ColumnIndex4
                    //表示順
                    bind4 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.DISP_NO)),
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField()
                    {
                        Binding = bind4
                    };
                    this.masterSpread.Columns[4].Width = 100;
                    // DISP_NO stays hidden even while editing. setDispNo rewrites it from row
                    // order before each save, so the user never sets it directly.
                    this.masterSpread.Columns[4].IsVisible = false;
                    #endregion

                    #region ColumnIndex5
                    //更新区分
                    bind5 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.UPDATE_CD)),
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField()
                    {
                        Binding = bind5
                    };
                    this.masterSpread.Columns[5].Width = 100;
                    this.masterSpread.Columns[5].IsVisible = false;
                    #endregion

                    #region ColumnIndex6
                    //物件番号
                    bind6 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.BUKEN_NO)),
                    };
                    this.masterSpread.Columns[6].DataField = new BindingDataField()
                    {
                        Binding = bind6
                    };
                    this.masterSpread.Columns[6].Width = 100;
                    this.masterSpread.Columns[6].IsVisible = false;
                    #endregion

                    break;

                case WindowMode.REFERENCE:
                    // REFERENCE repeats the READ setup column for column, locking the code, the
                    // name and both coefficients.
                    this.masterSpread.ColumnCount = 7;

                    textCell = new TextCellType();
                    dateCell = new DateTimeCellType();
                    numCell = new NumberCellType();

                    #region ColumnIndex0
                    //金額対象外CD
                    bind0 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_CD)),
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField()
                    {
                        Binding = bind0
                    };
                    this.masterSpread.Columns[0].Header = MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    textCell = new TextCellType();
                    this.masterSpread.Columns[0].CellType = textCell;
                    this.masterSpread.Columns[0].Locked = true;
                    #endregion

                    #region ColumnIndex1
                    //金額対象外名称
                    bind1 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_NM)),
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField()
                    {
                        Binding = bind1
                    };
                    this.masterSpread.Columns[1].Header = MstDisplay.TXT_KINGAKU_TAISHOGAI_NM;
                    this.masterSpread.Columns[1].Width = 100;
                    textCell = new TextCellType();
                    this.masterSpread.Columns[1].CellType = textCell;
                    this.masterSpread.Columns[1].Locked = true;
                    #endregion

                    #region ColumnIndex2
                    //元金額対象外歩掛係数
                    bind2 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU)),
                    };
                    bind2.Converter = new PercentConverter();
                    this.masterSpread.Columns[2].DataField = new BindingDataField()
                    {
                        Binding = bind2
                    };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    numCell = new NumberCellType();
                    numCell.MaxValue = (decimal)9999.99;
                    numCell.MinValue = (decimal)-9999.99;
                    numCell.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    numCell.SpinButtonVisibility = CellButtonVisibility.Hidden;
                    this.masterSpread.Columns[2].CellType = numCell;
                    this.masterSpread.Columns[2].Locked = true;
                    #endregion

                    #region ColumnIndex3
                    //低金額対象外歩掛係数
                    bind3 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU)),
                    };
                    bind3.Converter = new PercentConverter();
                    this.masterSpread.Columns[3].DataField = new BindingDataField()
                    {
                        Binding = bind3
                    };
                    this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    numCell = new NumberCellType();
                    numCell.MaxValue = (decimal)9999.99;
                    numCell.MinValue = (decimal)-9999.99;
                    numCell.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    numCell.SpinButtonVisibility = CellButtonVisibility.Hidden;
                    this.masterSpread.Columns[3].CellType = numCell;
                    this.masterSpread.Columns[3].Locked = true;
                    #endregion

                    #region ColumnIndex4
                    //表示順
                    bind4 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.DISP_NO)),
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField()
                    {
                        Binding = bind4
                    };
                    this.masterSpread.Columns[4].Width = 100;
                    this.masterSpread.Columns[4].IsVisible = false;
                    #endregion

                    #region ColumnIndex5
                    //更新区分
                    bind5 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.UPDATE_CD)),
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField()
                    {
                        Binding = bind5
                    };
                    this.masterSpread.Columns[5].Width = 100;
                    this.masterSpread.Columns[5].IsVisible = false;
                    #endregion

                    #region ColumnIndex6
                    //物件番号
                    bind6 = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstKigakuTaishogaiB.BUKEN_NO)),
                    };
                    this.masterSpread.Columns[6].DataField = new BindingDataField()
                    {
                        Binding = bind6
                    };
                    this.masterSpread.Columns[6].Width = 100;
                    this.masterSpread.Columns[6].IsVisible = false;
                    #endregion

                    break;
            }
        }

        /// <summary>
        /// 検索ボタン押下処理
        /// </summary>
        public override void SearchMasterData()
        {
            // 通常画面の時の処理
            searchSpread(this.masterSpread);
        }

        /// <summary>
        /// マスタ更新処理
        /// </summary>
        /// <returns>処理結果</returns>
        public async override Task<bool> UpdateMasterData()
        {
            // 表示順を振り直す
            this.setDispNo(this.mstKigakuTaishogaiBListEdit);

            // Required fields are checked before duplicates because primaryCheck calls Trim on
            // every code. Once null and empty codes have been rejected here, that Trim never
            // receives null. By this point setDispNo has already renumbered the rows, so any
            // DISP_NO that changed has passed through the change handler and been marked.
            int? errCnt = this.checkKeyKomoku();
            // checkKeyKomoku always returns a count, so errCnt is never null in practice. Any
            // positive count stops the save.
            if (errCnt > 0 && errCnt != null)
            {
                // The save stops with a warning and returns false. The renumbered DISP_NO values
                // and their UPDATE_CD marks stay in the grid.
                System.Windows.MessageBox.Show(Resource.MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //取込んだ一覧の主キー項目に重複がないか確認
            string cnt = primaryCheck(this.mstKigakuTaishogaiBListEdit);
            // A non-empty result is the first duplicated code after trimming. An empty string
            // means every code is distinct.
            if (!string.IsNullOrEmpty(cnt))
            {
                System.Windows.MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, MstDisplay.TXT_KINGAKU_TAISHOGAI_CD), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The first row whose trimmed code equals the duplicate becomes the selected item.
                // A row selection is then made starting at ActiveRowIndex.
                this.masterSpread.SelectedItem = this.mstKigakuTaishogaiBListEdit.Where(ii => cnt == ii.KINGAKU_TAISHOGAI_CD.Trim()).FirstOrDefault();
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Row);
                return false;
            }

            //マスタ更新情報を抽出し、更新処理を行う
            IEnumerable<UdtMstKigakuTaishogaiB> updateDataList = updateMstDataShiborikomi(deleteMstDataShiborikomi());

            // 更新対象データが存在しない場合は何もせず終了
            if (updateDataList.Count() == 0)
            {
                // When no row is marked, refreshMasterFlg runs and the method returns the same
                // false as a failed check, without sending anything.
                this.refreshMasterFlg();
                return false;
            }

            //マスタ更新処理を行う
            bool errFlg = await writeMstData(updateDataList);

            // writeMstData returns false only for an ERROR status. The update error dialog is
            // shown here instead.
            if (!errFlg)
            {
                System.Windows.MessageBox.Show(Resource.MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // true means the service accepted the write. This method does not reload the rows
            // itself.
            return true;
        }

        /// <summary>
        /// 主キーの項目(金額対象外CD)が取り込んだ一覧の中で重複していないかのチェック
        /// </summary>
        /// <param name="mstData">取り込んだ一覧</param>
        /// <returns>重複している金額対象外CD</returns>
        private string primaryCheck(IEnumerable<UdtMstKigakuTaishogaiB> mstData)
        {
            //取り込んだ一覧の主キーの項目をまとめ、まとめた総数が1ではない場合、errorの判定を出力する
            var rst = from p in mstData
                      group p by p.KINGAKU_TAISHOGAI_CD.Trim()
                          into g
                      select new
                      {
                          // Codes are grouped after Trim, so "A " and "A" fall into the same group
                          // and count as a duplicate.
                          Key = g.Key,
                          Num = g.Count()
                      };

            // LINQ grouping keeps the order in which keys first appear. With codes A, B, A, B the
            // method therefore returns "A", not "B".
            foreach (var ii in rst)
            {
                if (ii.Num > 1)
                {
                    return ii.Key;
                }
            }
            // An empty string means no duplicates, and an empty input list gives the same result.
            // Callers test the result with IsNullOrEmpty.
            return string.Empty;
        }

        /// <summary>
        /// 金額対象外CD、元金額対象外歩掛係数、低金額対象外歩掛係数の必須チェック
        /// </summary>
        /// <returns>エラー数</returns>
        private int? checkKeyKomoku()
        {
            // Counts rows whose code is null or empty or whose coefficient is null; the name and
            // DISP_NO are not required. For example, three rows where one lacks a code and another
            // lacks both coefficients give a count of 2, because each row counts once.
            return mstKigakuTaishogaiBListEdit.Where(mstData =>
                                                                string.IsNullOrEmpty(mstData.KINGAKU_TAISHOGAI_CD) ||
                                                                mstData.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU == null ||
                                                                mstData.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU == null).Count();
        }

        /// <summary>
        /// 表示順設定処理
        /// </summary>
        private void setDispNo(IEnumerable<UdtMstKigakuTaishogaiB> mstData)
        {
            // Numbering starts at 1 and follows the order of rows in the edit collection.
            int? fltNo = 1;
            foreach (var ii in mstData)
            {
                // Only numbers that differ are written, so rows that did not move raise no
                // PropertyChanged and are not marked "U". For example, DISP_NO values 1, 3, 4
                // become 1, 2, 3, and only the second and third rows are touched.
                if (ii.DISP_NO != fltNo)
                {
                    ii.DISP_NO = fltNo;
                }
                fltNo++;
            }
        }

        /// <summary>
        /// 削除対象のマスタ情報を抽出し、更新区分を"D"に変換してマスタ情報を返す
        /// </summary>
        /// <returns>削除対象のマスタ情報</returns>
        private IEnumerable<UdtMstKigakuTaishogaiB> deleteMstDataShiborikomi()
        {
            // An original row counts as deleted when no edited row has the same code, apart from
            // rows whose original UPDATE_CD is "I" and edited rows whose UPDATE_CD is "I". Changing
            // a row's code therefore makes the old code look deleted.
            IEnumerable<UdtMstKigakuTaishogaiB> deleteData = from delData in this.mstKigakuTaishogaiBList
                                                             where !this.mstKigakuTaishogaiBList.SelectMany(mstData => mstKigakuTaishogaiBListEdit, (mstData, mstDataEdit) => new { mstData, mstDataEdit })
                                                                           .Where(a => a.mstData.KINGAKU_TAISHOGAI_CD == a.mstDataEdit.KINGAKU_TAISHOGAI_CD && a.mstData.UPDATE_CD != "I" && a.mstDataEdit.UPDATE_CD != "I").Select(a => a.mstData).Contains(delData)
                                                             orderby delData.DISP_NO
                                                             select delData;

            //マスタ情報の更新区分に"D"を挿入
            foreach (var ii in deleteData)
            {
                // The query is deferred, so this loop is what runs it and mutates the loaded row
                // objects. Later enumerations run it again, and the marked rows still match
                // because "D" is not "I". Example: the loaded codes are 01 and 02, and the edit
                // rows hold 01 and a row retyped from 02 to 05, now "I". Only 01 finds a non-"I"
                // partner, so loaded row 02 is marked "D".
                ii.UPDATE_CD = "D";
            }
            // The deferred query itself is returned, not a list. updateMstDataShiborikomi counts
            // it and Union enumerates it again.
            return deleteData;
        }

        /// <summary>
        /// DBに設定されている情報と編集した情報の差異を抽出し、更新対象のマスタ情報を返す
        /// </summary>
        /// <returns>更新対象のマスタ情報</returns>
        private IEnumerable<UdtMstKigakuTaishogaiB> updateMstDataShiborikomi(IEnumerable<UdtMstKigakuTaishogaiB> enumerable)
        {
            //更新区分にI,Uが含まれているものを抽出
            var mstData = from p in this.mstKigakuTaishogaiBListEdit
                          where !string.IsNullOrEmpty(p.UPDATE_CD)
                          orderby p.DISP_NO
                          select p;

            // Rows with any non-empty UPDATE_CD are kept, so grid rows marked "I" or "U" come
            // first, ordered by DISP_NO. Calling Count() here runs the delete query once more.
            if (enumerable.Count() > 0)
            {
                //抽出したデータに削除された情報を加えて返す
                return mstData.Union(enumerable);
            }
            else
            {
                // Without deletions, only the filtered grid rows are returned. UpdateMasterData's
                // Count() then decides whether anything is sent.
                return mstData;
            }
        }

        /// <summary>
        /// マスタ情報更新処理
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKigakuTaishogaiB> updateDataList)
        {
            // HTTPリクエスト用デリゲートの初期化
            EsHttpClient client = EsHttpClient.Instance;

            // サービス接続し、マスタ情報更新処理
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0C0_MstKigakuTaishogaiB.svc/WriteMstKigakuTaishogaiB", updateDataList);

            // The same status parsing as the load path applies here, so a status string outside
            // the enum throws instead of returning a result.
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // Only an explicit ERROR status counts as failure. Every other member of the status
            // enum is treated as success.
            if (ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B.ERROR == (ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI_B), status))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 行追加ボタン処理
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // first marks the initial selected range, which is handled differently below. Adding
            // rows here neither pushes an undo entry nor sets updateMasterFlg; those are done by
            // masterSpread_InitializingNewItem for rows the grid creates.
            CellRange first = this.masterSpread.SelectedRanges[0];

            foreach (CellRange range in this.masterSpread.SelectedRanges)
            {
                // 新規行においての行追加処理
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // When the cursor is on the grid's new-item row, range.RowCount blank rows are
                    // appended to the end of the collection.
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        // 行追加データの初期化
                        UdtMstKigakuTaishogaiB mstKigakuTaishogaiB = new UdtMstKigakuTaishogaiB();
                        // Defaults are set before the handler is attached, so filling them in
                        // triggers no "U" marking and no clearing of the redo stack. A row that
                        // starts as "I" is sent as an insert on save.
                        mstKigakuTaishogaiB.UPDATE_CD = "I";
                        mstKigakuTaishogaiB.BUKEN_NO = this.bukenNO.Value;
                        //金額対象外CD
                        mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_CD = string.Empty;
                        //金額対象外名称
                        mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_NM = string.Empty;
                        //元金額対象外歩掛係数
                        mstKigakuTaishogaiB.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                        //低金額対象外歩掛係数
                        mstKigakuTaishogaiB.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                        //UndoRedo用
                        ((KViewModelBase)mstKigakuTaishogaiB).PropertyChanged += mstKigakuTaishogaiB_PropertyChanged;
                        this.mstKigakuTaishogaiBListEdit.Add(mstKigakuTaishogaiB);
                    }
                    // The break leaves the foreach, so in the new-item-row case only the first
                    // range adds rows.
                    break;
                }

                // 選択セルがデータ行の場合はセルの下に行を追加
                if (range == first)
                {
                    // The first range selects its own top row; each later range selects the row
                    // one below its top. The selected row's item becomes the insert point.
                    this.masterSpread.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.Row);
                }
                else
                {
                    this.masterSpread.Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.Row);
                }
                // 選択されている行のindex取得
                int index = this.mstKigakuTaishogaiBListEdit.IndexOf((UdtMstKigakuTaishogaiB)this.masterSpread.SelectedItem);

                // 行の追加を行う
                for (int i = 0; i < range.RowCount; i++)
                {
                    // 行追加データの初期化
                    UdtMstKigakuTaishogaiB mstKigakuTaishogaiB = new UdtMstKigakuTaishogaiB();
                    mstKigakuTaishogaiB.UPDATE_CD = "I";
                    mstKigakuTaishogaiB.BUKEN_NO = this.bukenNO.Value;
                    //金額対象外CD
                    mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_CD = string.Empty;
                    //金額対象外名称
                    mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_NM = string.Empty;
                    //元金額対象外歩掛係数
                    mstKigakuTaishogaiB.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                    //低金額対象外歩掛係数
                    mstKigakuTaishogaiB.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                    //UndoRedo用
                    ((KViewModelBase)mstKigakuTaishogaiB).PropertyChanged += mstKigakuTaishogaiB_PropertyChanged;
                    // Every blank row is inserted at the same index, so the blanks form a block
                    // directly above the selected item. Example: with the selected item at index 2
                    // and RowCount 3, the blanks end up at 2, 3 and 4 and the item moves to 5.
                    this.mstKigakuTaishogaiBListEdit.Insert(index, mstKigakuTaishogaiB);
                }
            }
        }

        /// <summary>
        /// 元に戻すボタン処理
        /// </summary>
        public override void UndoMasterData()
        {
            // undo操作があれば
            if (UndoList.Count > 0)
            {
                // RedoリストにClone保存
                this.MyRedoPush(this.mstKigakuTaishogaiBListEdit);

                // The current collection goes onto the redo stack before the popped one replaces
                // it. The cast assumes the undo stack returns the same ObservableCollection type
                // that MakingUndoList pushes.
                this.mstKigakuTaishogaiBListEdit = (System.Collections.ObjectModel.ObservableCollection<UdtMstKigakuTaishogaiB>)MyUndoPop();
                // Handlers are attached to every row of the restored collection so that later
                // edits mark UPDATE_CD and set updateMasterFlg again.
                foreach (UdtMstKigakuTaishogaiB mstData in this.mstKigakuTaishogaiBListEdit)
                {
                    ((KViewModelBase)mstData).PropertyChanged += mstKigakuTaishogaiB_PropertyChanged;
                }
                //フォーカスを戻す前に現在の位置を残しておく
                CellPosition pos = this.masterSpread.ActiveCellPosition;
                // バインディング情報を設定
                this.masterSpread.ItemsSource = mstKigakuTaishogaiBListEdit;
                // フォーカスを戻す
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // リストが空になったら、ボタンを押せなくする
                if (UndoList.Count == 0)
                {
                    // Once the last undo step has been used, both undo controls are disabled.
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;

                    // アンドゥフラグが立っていなければ更新フラグを解除する
                    if (!undoFlg)
                    {
                        // updateMasterFlg is cleared only when the undo stack has just become
                        // empty and undoFlg is false.
                        updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Redoボタン処理
        /// </summary>
        public override void RedoMasterData()
        {
            // Redo操作があれば
            if (RedoList.Count > 0)
            {
                // UndoリストにClone保存
                this.MakingUndoList();


                // MakingUndoList has already pushed the current collection, so this redo can
                // itself be undone. The popped collection then becomes the edit collection.
                this.mstKigakuTaishogaiBListEdit = (System.Collections.ObjectModel.ObservableCollection<UdtMstKigakuTaishogaiB>)MyRedoPop();
                foreach (UdtMstKigakuTaishogaiB mstData in this.mstKigakuTaishogaiBListEdit)
                {
                    ((KViewModelBase)mstData).PropertyChanged += mstKigakuTaishogaiB_PropertyChanged;
                }
                //フォーカスを戻す前に現在の位置を残しておく
                CellPosition pos = this.masterSpread.ActiveCellPosition;
                // バインディング情報を設定
                this.masterSpread.ItemsSource = mstKigakuTaishogaiBListEdit;
                // フォーカスを戻す
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // リストが空になったら、ボタンを押せなくする
                if (RedoList.Count == 0)
                {
                    // Once the last redo step has been used, both redo controls are disabled.
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                // Redo always sets updateMasterFlg, whatever is left on either stack.
                updateMasterFlg = true;
            }

        }

        /// <summary>
        /// Excelインポート処理処理
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Rows left from an earlier import are cleared because this method only appends to the
            // list.
            this.importMstKigakuTaishogaiBList.Clear();
            // テンプレートファイルの存在チェック
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KIGAKU_TAISHOGAI);

            // The file chosen in opendiag stays open until the using block ends, which covers
            // every return path inside it. File.Copy below is called without overwrite, so it
            // throws if a file already exists at excelForPrint's path.
            using (Stream stream = this.opendiag.OpenFile())
            {
                // Excelファイルをワーキングテンプレートにコピー
                System.IO.File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                //テンプレートEXCELを展開する
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);

                //先頭ページを開く
                this.excelCreator.SheetNo = 0;

                // Byte lengths are counted in Shift_JIS, where a full-width character takes 2
                // bytes. The code and name limits below depend on that count.
                System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
                string errMessage = null;
                // errNo is only the out target for the DISP_NO parse, not an error counter.
                int errNo = 0;
                // This is the shared out target for both coefficient parses.
                decimal worktaisei;
                // Row 0 is skipped as the header row that ExportMasterDataMain writes, and the
                // loop runs up to GetMaxArea().Y inclusive. Columns 1 to 5 are read as code, name,
                // the two coefficients and DISP_NO; column 0, the export's running number, is
                // ignored.
                for (int ii = 1; ii <= this.excelCreator.GetMaxArea().Y; ii++)
                {
                    UdtMstKigakuTaishogaiB mstKigakuTaishogaiB = new UdtMstKigakuTaishogaiB();
                    // Every imported row is sent as an insert. BUKEN_NO comes from the window, not
                    // from the sheet.
                    mstKigakuTaishogaiB.UPDATE_CD = "I";   // 更新区分がIで新規登録
                    mstKigakuTaishogaiB.BUKEN_NO = this.bukenNO.Value;
                    // Convert.ToString turns an empty cell's null value into an empty string, so
                    // GetByteCount never receives null. An empty code passes the length check
                    // below.
                    mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_CD = Convert.ToString(this.excelCreator.Pos(1, ii).Value);
                    // Any row over 2 Shift_JIS bytes aborts the whole import before anything is
                    // written. "AB" or a single full-width character passes; "ABC" fails.
                    if (sjisEnc.GetByteCount(mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_CD) > 2)
                    {
                        errMessage = string.Format((Resource.MstMessage.EK000_003), ii, MstDisplay.TXT_KINGAKU_TAISHOGAI_CD);
                        System.Windows.MessageBox.Show(errMessage);
                        this.importMstKigakuTaishogaiBList.Clear();
                        return false;
                    }
                    mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_NM = Convert.ToString(this.excelCreator.Pos(2, ii).Value);
                    // Names are capped at 1024 Shift_JIS bytes, and an empty name is accepted.
                    if (sjisEnc.GetByteCount(mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_NM) > 1024)
                    {
                        errMessage = string.Format((Resource.MstMessage.EK000_003), ii, MstDisplay.TXT_KINGAKU_TAISHOGAI_NM);
                        System.Windows.MessageBox.Show(errMessage);
                        this.importMstKigakuTaishogaiBList.Clear();
                        return false;
                    }

                    // Coefficients are parsed from the cell's Str text with decimal.TryParse under
                    // the current culture. An empty or non-numeric cell aborts the import, so both
                    // coefficients are effectively required.
                    if (decimal.TryParse(this.excelCreator.Pos(3, ii).Str, out worktaisei))
                    {
                        mstKigakuTaishogaiB.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = worktaisei;
                    }
                    else
                    {
                        errMessage = string.Format((Resource.MstMessage.EK000_003), ii, MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU);
                        this.importMstKigakuTaishogaiBList.Clear();
                        System.Windows.MessageBox.Show(errMessage);
                        return false;
                    }
                    if (decimal.TryParse(this.excelCreator.Pos(4, ii).Str, out worktaisei))
                    {
                        mstKigakuTaishogaiB.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = worktaisei;
                    }
                    else
                    {
                        errMessage = string.Format((Resource.MstMessage.EK000_003), ii, MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU);
                        this.importMstKigakuTaishogaiBList.Clear();
                        System.Windows.MessageBox.Show(errMessage);
                        return false;
                    }
                    // DISP_NO must parse as an int. A failed parse aborts the import with the row
                    // number and the column name in the message.
                    if (int.TryParse(this.excelCreator.Pos(5, ii).Str, out errNo))
                    {
                        mstKigakuTaishogaiB.DISP_NO = errNo;
                        if (mstKigakuTaishogaiB.DISP_NO == null)
                        {
                            errMessage = string.Format((Resource.MstMessage.EK000_003), ii, MstDisplay.TXT_DISP_NO);
                            System.Windows.MessageBox.Show(errMessage);
                            return false;
                        }
                    }
                    else
                    {
                        errMessage = string.Format((Resource.MstMessage.EK000_003), ii, MstDisplay.TXT_DISP_NO);
                        System.Windows.MessageBox.Show(errMessage);
                        return false;
                    }

                    // A row reaches the list only after all five columns pass, so the list never
                    // holds a partly filled row.
                    this.importMstKigakuTaishogaiBList.Add(mstKigakuTaishogaiB);
                }

                // Duplicates are checked only after every row has been read, on trimmed codes. The
                // first duplicated code is appended to the message.
                string cnt = primaryCheck(this.importMstKigakuTaishogaiBList).ToString();
                if (!string.IsNullOrEmpty(cnt))
                {
                    errMessage = string.Format(Resource.MstMessage.EK000_006 + MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + Display.TXT_SPACE + cnt);
                    System.Windows.MessageBox.Show(errMessage, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.importMstKigakuTaishogaiBList.Clear();
                    return false;
                }

                // 現在の金額対象外マスタを論理削除
                foreach (var ii in this.mstKigakuTaishogaiBList)
                {
                    // Every loaded row is marked "D", so the import replaces the whole master
                    // instead of merging into it. These marks stay on the loaded objects even if
                    // the write below fails.
                    ii.UPDATE_CD = "D";
                }
                // 論理削除したデータとインポートデータをマージ
                IEnumerable<UdtMstKigakuTaishogaiB> updateMstData = this.mstKigakuTaishogaiBList.Union(this.importMstKigakuTaishogaiBList);

                //DB更新処理
                bool updateFlg = await writeMstData(updateMstData);

                // 処理終了
                if (!updateFlg)
                {
                    // A failed write returns false without a dialog from this method.
                    return false;
                }
            }
            // true means every row was read, checked and written. This method does not rebind the
            // grid.
            return true;
        }

        /// <summary>
        /// Writes mstKigakuTaishogaiBList, the rows as last loaded or marked, not the grid's edit
        /// collection, so unsaved grid edits are not exported. The column layout matches what
        /// ImportMasterDataMain reads back.
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KIGAKU_TAISHOGAI);

            // A new workbook is created at excelForPrint's path in the 2007 xlsx format.
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.v2007);

            // 書き込み行数
            int row = 0;

            // Row 0 holds twelve header cells, which the import loop skips by starting at row 1.
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_KIGAKU_TAISHOGAI;
            this.excelCreator.Pos(0, row).Str = MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, row).Str = MstDisplay.TXT_KINGAKU_TAISHOGAI_CD;
            this.excelCreator.Pos(2, row).Str = MstDisplay.TXT_KINGAKU_TAISHOGAI_NM;
            this.excelCreator.Pos(3, row).Str = MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
            this.excelCreator.Pos(4, row).Str = MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
            this.excelCreator.Pos(5, row).Str = MstDisplay.TXT_DISP_NO;
            this.excelCreator.Pos(6, row).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(7, row).Str = MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(8, row).Str = MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(9, row).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(10, row).Str = MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(11, row).Str = MstDisplay.TXT_UPDATE_PG;

            row++;

            foreach (var ii in this.mstKigakuTaishogaiBList)
            {
                // Column 0 gets the running number, which equals the sheet row: the first data row
                // is row 1 and gets the value 1.
                this.excelCreator.Pos(0, row).Value = row;
                this.excelCreator.Pos(1, row).Value = ii.KINGAKU_TAISHOGAI_CD;
                this.excelCreator.Pos(2, row).Str = ii.KINGAKU_TAISHOGAI_NM;
                // Coefficients are written as ToString() text, and a null coefficient becomes an
                // empty string. Import reads these cells back through Str and TryParse, so an
                // exported row with an empty coefficient fails on re-import.
                this.excelCreator.Pos(3, row).Value = ii.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU.ToString();
                this.excelCreator.Pos(4, row).Value = ii.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU.ToString();
                this.excelCreator.Pos(5, row).Str = ii.DISP_NO.ToString();
                this.excelCreator.Pos(6, row).Str = ii.CREATE_LOGIN_ID;
                this.excelCreator.Pos(7, row).Value = ii.CREATE_DT.ToString();
                this.excelCreator.Pos(8, row).Str = ii.CREATE_PG;
                this.excelCreator.Pos(9, row).Str = ii.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(10, row).Value = ii.UPDATE_DT.ToString();
                this.excelCreator.Pos(11, row).Str = ii.UPDATE_PG;

                // 行数加算
                row++;
            }

            // The method returns true once every loaded row has been written to the sheet.
            return true;
        }

        /// <summary>
        /// 追加行初期化処理
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            //Undo,Redo用
            MakingUndoList();
            // MakingUndoList runs before the new item is set up, so the undo snapshot is taken
            // before this row gets its defaults.
            UdtMstKigakuTaishogaiB newMstData = (UdtMstKigakuTaishogaiB)e.NewItem;
            // 追加行の初期値を設定する
            newMstData.BUKEN_NO = this.bukenNO.Value;
            // Defaults are set before the handler is attached, so they do not trigger "U" marking
            // or redo clearing.
            newMstData.UPDATE_CD = "I";
            //金額対象外CD
            newMstData.KINGAKU_TAISHOGAI_CD = string.Empty;
            //金額対象外名称
            newMstData.KINGAKU_TAISHOGAI_NM = string.Empty;
            //元金額対象外歩掛係数
            newMstData.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
            //低金額対象外歩掛係数
            newMstData.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
            //UndoRedo用
            ((KViewModelBase)newMstData).PropertyChanged += mstKigakuTaishogaiB_PropertyChanged;
            // A row added through the grid counts as a pending change even if nothing is typed
            // into it.
            updateMasterFlg = true;
        }

        /// <summary>
        /// 金額対象外マスタ変更時処理
        /// </summary>
        private void mstKigakuTaishogaiB_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD itself are skipped, so the handler's own UPDATE_CD writes below
            // do not act on their own notifications.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKigakuTaishogaiB)sender).UPDATE_CD))
            {
                // A code change marks the row "I" even if it was "U", so the save inserts it under
                // the new code. Other edits mark the row "U" unless it is already "I", so new rows
                // stay inserts.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKigakuTaishogaiB)sender).KINGAKU_TAISHOGAI_CD))
                {
                    ((UdtMstKigakuTaishogaiB)sender).UPDATE_CD = "I";
                }
                else if (((UdtMstKigakuTaishogaiB)sender).UPDATE_CD != "I")
                {
                    ((UdtMstKigakuTaishogaiB)sender).UPDATE_CD = "U";
                }

                // Redoを使われないためにクリアしておく
                this.RedoList.Clear();

                // Every handled edit, including the DISP_NO rewrites made by setDispNo, clears the
                // redo stack and sets updateMasterFlg.
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// undoリスト保存
        /// </summary>
        protected override void MakingUndoList()
        {
            // The whole edit collection is passed to MyUndoPush. Undo and redo later cast what
            // they pop back to this collection type.
            this.MyUndoPush(this.mstKigakuTaishogaiBListEdit);
        }

        /// <summary>
        /// セルペイスト処理(行追加)
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the CellRange items this method iterates. When it is null nothing
            // happens; otherwise each range's RowCount decides how many blank rows are added.
            if (range != null)
            {
                // ペースト前の選択セル
                CellPosition oldPosition = this.masterSpread.ActiveCellPosition;

                // 選択行が新規行の場合
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // 行の追加を行う
                    foreach (CellRange num in range)
                    {
                        // On the new-item row, one blank row per row of each range is appended to
                        // the end of the collection.
                        for (int i = 1; i <= num.RowCount; i++)
                        {
                            // 行追加データの初期化
                            UdtMstKigakuTaishogaiB mstKigakuTaishogaiB = new UdtMstKigakuTaishogaiB();
                            mstKigakuTaishogaiB.UPDATE_CD = "I";
                            mstKigakuTaishogaiB.BUKEN_NO = this.bukenNO.Value;
                            //金額対象外CD
                            mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_CD = string.Empty;
                            //金額対象外名称
                            mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_NM = string.Empty;
                            //元金額対象外歩掛係数
                            mstKigakuTaishogaiB.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                            //低金額対象外歩掛係数
                            mstKigakuTaishogaiB.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                            //UndoRedo用
                            ((KViewModelBase)mstKigakuTaishogaiB).PropertyChanged += mstKigakuTaishogaiB_PropertyChanged;
                            this.mstKigakuTaishogaiBListEdit.Add(mstKigakuTaishogaiB);
                        }
                    }
                }

                // This block does not depend on the one above, so both can add rows in the same
                // call. IndexOf is recomputed before each insert; because each insert pushes the
                // selected item down one place, every blank lands directly above it.
                if (this.masterSpread.SelectedItem != null)
                {
                    // 行の追加を行う
                    foreach (CellRange num in range)
                    {
                        if (num.RowCount > 0)
                        {
                            for (int i = 1; i <= num.RowCount; i++)
                            {

                                // 選択行に追加
                                int index = this.mstKigakuTaishogaiBListEdit.IndexOf((UdtMstKigakuTaishogaiB)this.masterSpread.SelectedItem);

                                // 行追加データの初期化
                                UdtMstKigakuTaishogaiB mstKigakuTaishogaiB = new UdtMstKigakuTaishogaiB();
                                mstKigakuTaishogaiB.UPDATE_CD = "I";
                                mstKigakuTaishogaiB.BUKEN_NO = this.bukenNO.Value;
                                //金額対象外CD
                                mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_CD = string.Empty;
                                //金額対象外名称
                                mstKigakuTaishogaiB.KINGAKU_TAISHOGAI_NM = string.Empty;
                                //元金額対象外歩掛係数
                                mstKigakuTaishogaiB.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                                //低金額対象外歩掛係数
                                mstKigakuTaishogaiB.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                                //UndoRedo用
                                ((KViewModelBase)mstKigakuTaishogaiB).PropertyChanged += mstKigakuTaishogaiB_PropertyChanged;
                                this.mstKigakuTaishogaiBListEdit.Insert(index, mstKigakuTaishogaiB);
                            }
                        }

                    }
                }

                // 操作したセルの位置を返す
                this.masterSpread.ActiveCellPosition = oldPosition;
                // The active cell goes back to where it was before the rows were added, and the
                // change is flagged. This method only adds blank rows; it puts no pasted values
                // into them.
                updateMasterFlg = true;
            }
        }
        #endregion
    }
}
