/*
 * Maintains the UdtMstInjijun master rows for the generation chosen in sedaiList. GetMasterData
 * loads rows from the K0C0_MstInjijun service into mstInjijunList and deep-copies them into
 * mstInjijunEdit, which the grid edits. Every row in mstInjijunEdit is subscribed to
 * mstInjijun_PropertyChanged, which stamps UPDATE_CD and raises updateMasterFlg, so
 * UpdateMasterData can derive inserts, updates and deletions by comparing the edit copy with the
 * loaded list and send them in one WriteMstInjijun request. Undo and redo swap whole snapshots of
 * mstInjijunEdit and subscribe their rows again each time. Import reads an Excel sheet into
 * importMstInjijunList, marks every loaded row DELETE and writes both sets together; export writes
 * mstInjijunList to a new workbook.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using Res = K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows.Data;
using JalvoRia.ExcelCreator;
using Microsoft.Win32;
using Ser = K_ESCOMPASS_CLIENT.Properties.Settings;
using GC_CLIENT_CUSTOM;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_008_InjijunMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0C0_008_InjijunMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// マスタメンテ印刷、エクセル出力、取り込み処理のときに一覧用として使うリスト
        /// </summary>
        public IEnumerable<UdtMstInjijun> mstInjijunList { get; set; }

        /// <summary>
        /// マスタ編集用リスト
        /// </summary>
        public ObservableCollection<UdtMstInjijun> mstInjijunEdit { get; set; }

        /// <summary>
        /// 取り込みデータ一時保存
        /// </summary>
        private List<UdtMstInjijun> importMstInjijunList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name = "_mode" ></ param >
        public K0C0_008_InjijunMasterMaintenance(WindowMode _mode)
            : base(9, _mode, false)
        {
            InitializeComponent();
            // The title and the default save-dialog file name come from resources and are set
            // after the XAML is loaded.
            this.Title = Res.MstDisplay.WIN_K0C0_008;
            savediag.FileName = Res.MstFiles.FILE_MST_INJIJUN;
            // importMstInjijunList is created once here and afterwards only cleared and refilled,
            // so ImportMasterDataMain can call Clear on it without a null check.
            this.importMstInjijunList = new List<UdtMstInjijun>();
        }

        /// <summary>
        /// マスタデータ取得
        /// </summary>
        public override async void GetMasterData()
        {
            ///フォーカスを別のUIに設定
            ///KGridEditSubmitが走ることでGetcellValueが走ってしまうのでスプレッドにフォーカスを持たせるように設定
            this.masterSpread.Focus();

            // The generation combo is filled only on the first load, so later reloads keep the
            // user's selection; it must be filled before getMstInjijun, which unboxes
            // sedaiList.SelectedValue.
            if (this.sedaiList.ItemsSource == null)
            { await this.settingSedaiCombo(); }
            //マスタ一覧
            this.mstInjijunList = await this.getMstInjijun();
            // getMstInjijun returns null only after it has shown an error and asked the window to
            // close, so nothing more is done here.
            if (this.mstInjijunList == null)
            {
                return;
            }
            //マスタ編集
            this.mstInjijunEdit = CommonUtility.DeepCopy<ObservableCollection<UdtMstInjijun>>(new ObservableCollection<UdtMstInjijun>(this.mstInjijunList));

            // The grid edits a deep copy, leaving mstInjijunList as the rows last read from the
            // server; deleteMstDataShiborikomi, import and export all read that list. Each copied
            // row is subscribed so that later edits set its UPDATE_CD.
            foreach (UdtMstInjijun item in this.mstInjijunEdit)
            {
                item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstInjijun_PropertyChanged);
            }
            // The active cell is saved before ItemsSource is replaced and restored only if its row
            // still exists; e.g. if the saved row is 10 and RowCount is now 8, the cursor moves to
            // cell (0, 0).
            CellPosition originCell = this.masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstInjijunEdit;
            if (this.masterSpread.RowCount > originCell.Row)
            {
                this.masterSpread.ActiveCellPosition = originCell;
            }
            else
            {
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
        }

        /// <summary>
        /// マスタデータを取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstInjijun>> getMstInjijun()
        {
            // Asks the service for the rows of the selected generation; SelectedValue is cast to
            // int and then passed as int?, so the combo must hold a value when this runs.
            var httpClient = EsHttpClient.Instance;
            var resMessage = await httpClient.SendRequestAsync(this, "K0C0_MstInjijun.svc/GetMstInjijunList"
                                                                    , (int?)(int)this.sedaiList.SelectedValue);
            //ステータスの取得
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(resMessage);

            // The status string is parsed into the K0C0_MST_INJIJUN enum, and Enum.Parse throws if
            // it is not a member name. Either an ERROR status or a body that cannot be read as a
            // list leads to the error dialog.
            if ((ServiceStatusConstant.K0C0_MST_INJIJUN)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_INJIJUN), status) == ServiceStatusConstant.K0C0_MST_INJIJUN.ERROR
                || BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstInjijun>>(resMessage) == null)
            {
                // エラーの場合メッセージ表示
                MessageBox.Show(Res.Message.EZ999_003, Res.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // マスタメンテを閉じる
                this.Close();
                // Returning null tells GetMasterData to stop; the window has already been asked to
                // close.
                return null;
            }
            // The body is deserialized again here to hand back the list.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstInjijun>>(resMessage);
        }

        /// <summary>
        /// 入力エリアモード設定
        /// </summary>
        public override void settingSpreadField()
        {
            // udt is only a template for CommonUtility.GetPropertyName, which turns each lambda
            // into the property name used as the binding path.
            UdtMstInjijun udt = new UdtMstInjijun();

            Binding setBind;
            // Every mode sets seven columns with the same final bindings in the same order:
            // MEISHO_CD, TEKIYO_CD, INJIJUN_NO, MOTO_INJI_KEISHIKI_KBN, TEI_INJI_KEISHIKI_KBN,
            // then hidden UPDATE_CD and SEDAI_NO. The modes differ in cell types, input limits and
            // locking.
            switch (this.myMode)
            {
                case WindowMode.READ:
                    // ColumnCount is set first so that indexes 0 to 6 used below exist.
                    masterSpread.ColumnCount = 7;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    masterSpread.Columns[0].DataField = new BindingDataField { Binding = setBind };
                    // TXT_REQUIRED_ITEM is appended to the headers of the five fields that
                    // checkKeyKomoku requires before an update.
                    masterSpread.Columns[0].Header = Res.MstDisplay.TXT_MEISHO_CD + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;
                    TextCellType txtCell = new TextCellType();
                    masterSpread.Columns[0].CellType = txtCell;
                    this.masterSpread.Columns[0].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    masterSpread.Columns[1].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[1].Header = Res.MstDisplay.TXT_TEKIYO_CD + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[1].Width = 120;
                    txtCell = new TextCellType();
                    masterSpread.Columns[1].CellType = txtCell;
                    this.masterSpread.Columns[1].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.INJIJUN_NO)) };
                    masterSpread.Columns[2].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[2].Header = Res.MstDisplay.TXT_INJIJUN_NO + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    NumberFieldSet nfSet = new NumberFieldSet();
                    NumberCellType nCel = new NumberCellType();
                    nCel.FieldSet = nfSet;
                    // In READ mode the three number fields use number cells with no spin buttons,
                    // and every visible column is locked.
                    nCel.SpinButtonVisibility = CellButtonVisibility.Never;
                    masterSpread.Columns[2].CellType = nCel;
                    this.masterSpread.Columns[2].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_INJI_KEISHIKI_KBN)) };
                    masterSpread.Columns[3].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[3].Header = Res.MstDisplay.TXT_MOTO_INJI_KEISHIKI_KBN + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[3].Width = 120;
                    nfSet = new NumberFieldSet();
                    nCel = new NumberCellType();
                    nCel.FieldSet = nfSet;
                    nCel.SpinButtonVisibility = CellButtonVisibility.Never;
                    masterSpread.Columns[3].CellType = nCel;
                    this.masterSpread.Columns[3].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_INJI_KEISHIKI_KBN)) };
                    masterSpread.Columns[4].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[4].Header = Res.MstDisplay.TXT_TEI_INJI_KEISHIKI_KBN + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[4].Width = 120;
                    nfSet = new NumberFieldSet();
                    nCel = new NumberCellType();
                    nCel.FieldSet = nfSet;
                    nCel.SpinButtonVisibility = CellButtonVisibility.Never;
                    masterSpread.Columns[4].CellType = nCel;
                    this.masterSpread.Columns[4].Locked = true;


                    // UPDATE_CD and SEDAI_NO are bound but hidden, so each grid row carries them
                    // without showing them.
                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    masterSpread.Columns[5].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[5].Width = 100;
                    masterSpread.Columns[5].IsVisible = false;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
                    masterSpread.Columns[6].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[6].Width = 100;
                    masterSpread.Columns[6].IsVisible = false;
                    break;

                // WRITE mode leaves every column unlocked and limits input instead: MEISHO_CD to
                // 11 bytes and TEKIYO_CD to 36 bytes, the same byte limits the import enforces
                // with Shift_JIS.
                case WindowMode.WRITE:
                    masterSpread.ColumnCount = 7;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    masterSpread.Columns[0].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[0].Header = Res.MstDisplay.TXT_MEISHO_CD + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;
                    TextCellType ctc = new TextCellType();
                    ctc = new TextCellType();
                    ctc.MaxLength = 11;
                    ctc.MaxLengthUnit = LengthUnit.Byte;
                    // The IME is enabled for the cell but starts in the Off state.
                    ctc.IsInputMethodEnabled = true;
                    ctc.Format = "9Aa";
                    ctc.ImeState = System.Windows.Input.InputMethodState.Off;
                    masterSpread.Columns[0].CellType = ctc;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    masterSpread.Columns[1].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[1].Header = Res.MstDisplay.TXT_TEKIYO_CD + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[1].Width = 120;
                    ctc = new TextCellType();
                    ctc.MaxLength = 36;
                    ctc.MaxLengthUnit = LengthUnit.Byte;
                    ctc.IsInputMethodEnabled = true;
                    ctc.Format = "9Aa";
                    ctc.ImeState = System.Windows.Input.InputMethodState.Off;
                    masterSpread.Columns[1].CellType = ctc;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.INJIJUN_NO)) };
                    masterSpread.Columns[2].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[2].Header = Res.MstDisplay.TXT_INJIJUN_NO + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    // In this mode the three number fields use text cells with the format "9"
                    // instead of number cells.
                    TextCellType txtcel = new TextCellType();
                    txtcel.Format = "9";
                    masterSpread.Columns[2].CellType = txtcel;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_INJI_KEISHIKI_KBN)) };
                    masterSpread.Columns[3].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[3].Header = Res.MstDisplay.TXT_MOTO_INJI_KEISHIKI_KBN + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[3].Width = 120;
                    txtcel = new TextCellType();
                    txtcel.Format = "9";
                    masterSpread.Columns[3].CellType = txtcel;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_INJI_KEISHIKI_KBN)) };
                    masterSpread.Columns[4].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[4].Header = Res.MstDisplay.TXT_TEI_INJI_KEISHIKI_KBN + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[4].Width = 120;
                    txtcel = new TextCellType();
                    txtcel.Format = "9";
                    masterSpread.Columns[4].CellType = txtcel;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    masterSpread.Columns[5].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[5].Width = 100;
                    masterSpread.Columns[5].IsVisible = false;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
                    masterSpread.Columns[6].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[6].Width = 100;
                    masterSpread.Columns[6].IsVisible = false;
                    break;

                // REFERENCE mode locks the visible columns like READ, but its number cells are
                // created without a field set.
                case WindowMode.REFERENCE:
                    masterSpread.ColumnCount = 7;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    masterSpread.Columns[0].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[0].Header = Res.MstDisplay.TXT_MEISHO_CD + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;
                    TextCellType tcell = new TextCellType();
                    tcell = new TextCellType();
                    masterSpread.Columns[0].CellType = tcell;
                    this.masterSpread.Columns[0].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    masterSpread.Columns[1].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[1].Header = Res.MstDisplay.TXT_TEKIYO_CD + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[1].Width = 120;
                    tcell = new TextCellType();
                    masterSpread.Columns[1].CellType = tcell;
                    this.masterSpread.Columns[1].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.INJIJUN_NO)) };
                    masterSpread.Columns[2].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[2].Header = Res.MstDisplay.TXT_INJIJUN_NO + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    NumberCellType ncell = new NumberCellType();
                    ncell.SpinButtonVisibility = CellButtonVisibility.Never;
                    masterSpread.Columns[2].CellType = ncell;
                    this.masterSpread.Columns[2].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_INJI_KEISHIKI_KBN)) };
                    masterSpread.Columns[3].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[3].Header = Res.MstDisplay.TXT_MOTO_INJI_KEISHIKI_KBN + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[3].Width = 120;
                    ncell = new NumberCellType();
                    ncell.SpinButtonVisibility = CellButtonVisibility.Never;
                    masterSpread.Columns[3].CellType = ncell;
                    this.masterSpread.Columns[3].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_INJI_KEISHIKI_KBN)) };
                    masterSpread.Columns[4].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[4].Header = Res.MstDisplay.TXT_TEI_INJI_KEISHIKI_KBN + Res.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[4].Width = 120;
                    ncell = new NumberCellType();
                    ncell.SpinButtonVisibility = CellButtonVisibility.Never;
                    masterSpread.Columns[4].CellType = ncell;
                    this.masterSpread.Columns[4].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.CREATE_LOGIN_ID)) };
                    masterSpread.Columns[5].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[5].Header = Res.MstDisplay.TXT_CREATE_LOGIN_ID;
                    masterSpread.Columns[5].Width = 100;
                    masterSpread.Columns[5].Locked = true;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    masterSpread.Columns[5].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[5].Width = 100;
                    masterSpread.Columns[5].IsVisible = false;

                    setBind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
                    masterSpread.Columns[6].DataField = new BindingDataField { Binding = setBind };
                    masterSpread.Columns[6].Width = 100;
                    masterSpread.Columns[6].IsVisible = false;
                    break;
            }
        }

        /// <summary>
        /// スプレッド検索
        /// </summary>
        public override void SearchMasterData()
        {            
            // Searching is done by the base searchSpread on this window's grid.
            searchSpread(masterSpread);
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            // Checks run in order: missing required values, then duplicate keys, then deriving the
            // changes. Any failure returns false before the server is contacted.
            if (this.checkKeyKomoku() > 0)
            {
                MessageBox.Show(Res.MstMessage.EK000_001, Res.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // primaryCheck returns a new row carrying the first duplicated trimmed key pair, or
            // null when every pair is unique.
            UdtMstInjijun cnt = this.primaryCheck(this.mstInjijunEdit);
            if (cnt != null)
            {
                MessageBox.Show(string.Format(Res.MstMessage.EK000_008, Res.MstDisplay.TXT_MEISHO_TEKIYO_CD), Res.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The first edit row whose trimmed codes equal the duplicated pair becomes the
                // selected item, and then the whole active row is selected so the user sees which
                // row clashes.
                this.masterSpread.SelectedItem = this.mstInjijunEdit.Where(ii =>
                    { return ((cnt.MEISHO_CD == ii.MEISHO_CD.Trim()) && (cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim())); }).FirstOrDefault();
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Row);
                return false;
            }

            // Deletions are derived first: deleteMstDataShiborikomi marks removed rows DELETE on
            // mstInjijunList, and updateMstDataShiborikomi then merges them with every edit row
            // that has a non-empty UPDATE_CD.
            IEnumerable<UdtMstInjijun> updateDataList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());
            //追加、修正、削除すべてのデータがなかったらDBに更新かけない
            if (updateDataList.Count() == 0)
            {
                // With no inserts, updates or deletions, refreshMasterFlg is called and false is
                // returned, so nothing is written.
                this.refreshMasterFlg();
                return false;
            }

            // writeMstData reports false only for an ERROR status, and that is the only case where
            // this shows the update error.
            bool retFlg = await this.writeMstData(updateDataList);
            if (!retFlg)
            {
                MessageBox.Show(Res.MstMessage.EK000_002, Res.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// UdtMstInjijun.MEISHO_CD, UdtMstInjijun.TEKIYO_CDに同じデータがないかチェック
        /// </summary>
        /// <param name="list">UdtMstInjijunのリスト</param>
        /// <returns></returns>
        private UdtMstInjijun primaryCheck(IEnumerable<UdtMstInjijun> list)
        {
            // Keys are trimmed before grouping, so "A1 " and "A1" count as one key; e.g. rows
            // (A1,T1), (A1 ,T1) and (A2,T1) give a group of two for (A1,T1), and that pair is
            // returned.
            var q = list.GroupBy(aa => new { MEISHO_CD = aa.MEISHO_CD.Trim(), TEKIYO_CD = aa.TEKIYO_CD.Trim() })
                .Select(item => new { item.Key, Cnt = item.Count() });

            foreach (var primaryChk in q)
            {
                if (primaryChk.Cnt > 1)
                {
                    return new UdtMstInjijun()
                    {
                        MEISHO_CD = primaryChk.Key.MEISHO_CD.Trim(),
                        TEKIYO_CD = primaryChk.Key.TEKIYO_CD.Trim()
                    };
                }
            }
            // null means each trimmed MEISHO_CD and TEKIYO_CD pair occurs once; an empty list also
            // gives null.
            return null;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // Counts edit rows missing a required value: a null or empty code string, or a null
            // number field. UpdateMasterData treats any count above zero as an input error.
            return this.mstInjijunEdit.Where(mstData => (string.IsNullOrEmpty(mstData.MEISHO_CD) || string.IsNullOrEmpty(mstData.TEKIYO_CD) || mstData.INJIJUN_NO == null
                   || mstData.MOTO_INJI_KEISHIKI_KBN == null || mstData.TEI_INJI_KEISHIKI_KBN == null)).Count();
        }

        /// <summary>
        /// 削除データの抽出(マスタメンテ)
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstInjijun> deleteMstDataShiborikomi()
        {
            // Rows whose UPDATE_CD is "I" are left out, so a server key that now appears only on
            // such rows is treated as removed.
            var editList = this.mstInjijunEdit.Where(x => x.UPDATE_CD != "I").ToArray();

            // motoList holds the server rows whose MEISHO_CD and TEKIYO_CD still match some
            // remaining edit row; this comparison is exact and untrimmed, unlike primaryCheck.
            var motoList = this.mstInjijunList.Where(x => editList.FirstOrDefault(y => x.MEISHO_CD == y.MEISHO_CD && x.TEKIYO_CD == y.TEKIYO_CD) != null).ToArray();

            // Server rows not in motoList are the deletions; e.g. server keys (A,1) and (B,1) with
            // edit key (A,1) leave (B,1). Contains finds rows here because motoList holds the same
            // instances taken from mstInjijunList.
            var deletedata = this.mstInjijunList.Where(x => !motoList.Contains(x))
                              .OrderBy(x => x.MEISHO_CD).ThenBy(x => x.TEKIYO_CD);

            // UPDATE_CD is set on the rows of mstInjijunList itself. deletedata is a deferred
            // query, so every later Count or Union evaluates it again against the same lists.
            foreach (var item in deletedata)
            {
                item.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE;
            }

            return deletedata;
        }

        /// <summary>
        /// 更新データの絞込み(マスタメンテ)
        /// </summary>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        private IEnumerable<UdtMstInjijun> updateMstDataShiborikomi(IEnumerable<UdtMstInjijun> enumerable)
        {
            // Edit rows with a non-empty UPDATE_CD, set when a row is added or by the property
            // handler, are the inserts and updates, sorted by MEISHO_CD and then TEKIYO_CD.
            var updateList = this.mstInjijunEdit.Where(mstData => (!string.IsNullOrEmpty(mstData.UPDATE_CD)))
                              .OrderBy(mstData => mstData.MEISHO_CD).ThenBy(mstData => mstData.TEKIYO_CD);
            // Union puts the deletion rows after the edit rows and drops items that are equal
            // under UdtMstInjijun's equality. With no deletions the ordered edit list is returned
            // unchanged.
            if (enumerable.Count() > 0)
            {
                return updateList.Union(enumerable);
            }
            return updateList;
        }

        /// <summary>
        /// マスタ書込み
        /// </summary>
        /// <param name="updateDataList"></param>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstInjijun> updateDataList)
        {
            var httpClient = EsHttpClient.Instance;
            // All changes go in one request; the import sends its replacement set through the same
            // endpoint.
            var resMessage = await httpClient.SendRequestAsync(this, "K0C0_MstInjijun.svc/WriteMstInjijun", updateDataList);

            //ステータスの取得
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(resMessage);

            // Only the ERROR member counts as failure; any other status parsed from the response
            // is treated as success.
            if ((ServiceStatusConstant.K0C0_MST_INJIJUN)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_INJIJUN), status) == ServiceStatusConstant.K0C0_MST_INJIJUN.ERROR)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 行追加ボタンクリック
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept because the loop re-selects rows as it goes. The
            // first range selects its own row, and each later range selects range.Row + 1.
            CellRange firstCellRange = this.masterSpread.SelectedRanges[0];

            //範囲選択された各行に対して追加行を挿入する。
            foreach (var range in this.masterSpread.SelectedRanges)
            {
                //新規行では、追加行ボタンクリックイベントは行わない
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // When the active row is the grid's new-item row, range.RowCount blank rows
                    // are appended at the end, and the method returns after the first range.
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        // Defaults are set before the handler is attached, so filling them does
                        // not fire mstInjijun_PropertyChanged. Each blank row starts as INSERT for
                        // the selected generation with empty codes and null numbers.
                        UdtMstInjijun mstData = new UdtMstInjijun();
                        mstData.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                        mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                        mstData.MEISHO_CD = string.Empty;
                        mstData.TEKIYO_CD = string.Empty;
                        mstData.INJIJUN_NO = null;
                        mstData.MOTO_INJI_KEISHIKI_KBN = null;
                        mstData.TEI_INJI_KEISHIKI_KBN = null;
                        mstData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstInjijun_PropertyChanged);
                        this.mstInjijunEdit.Add(mstData);
                    }
                    return;
                }
                //選択行追加処理では1行選択されている状態で行を選択されているすべての行を範囲選択してから処理を行っているため。範囲選択を1行に変更
                if (range == firstCellRange)
                {
                    this.masterSpread.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.Row);
                }
                else
                {
                    this.masterSpread.Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.Row);
                }
                //第一優先は選択されている行にデータを入れる挙動　行が選択されていない場合（新規行を行っている場合）最後の行に追加
                int index = this.mstInjijunEdit.IndexOf((UdtMstInjijun)this.masterSpread.SelectedItem);
                // Every Insert uses the same index, so each new row goes in at that position and
                // pushes the earlier ones down; e.g. a 3-row range with the selected item at index
                // 4 puts blank rows at 4, 5 and 6, and the old row 4 moves to 7.
                for (int i = 0; i < range.RowCount; i++)
                {
                    UdtMstInjijun mstData = new UdtMstInjijun();
                    mstData.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                    mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                    mstData.MEISHO_CD = string.Empty;
                    mstData.TEKIYO_CD = string.Empty;
                    mstData.INJIJUN_NO = null;
                    mstData.MOTO_INJI_KEISHIKI_KBN = null;
                    mstData.TEI_INJI_KEISHIKI_KBN = null;
                    mstData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstInjijun_PropertyChanged);
                    this.mstInjijunEdit.Insert(index, mstData);
                }
            }
        }
        /// <summary>
        /// 新規行の初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The undo snapshot is taken before the grid's new row is filled, so undo returns to
            // the list without it.
            this.MakingUndoList();
            UdtMstInjijun mstData = (UdtMstInjijun)e.NewItem;
            // The grid's new row gets the same defaults as rows from AddRowMasterSpread, and
            // updateMasterFlg is raised at once because a row now exists.
            mstData.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
            mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            mstData.MEISHO_CD = string.Empty;
            mstData.TEKIYO_CD = string.Empty;
            mstData.INJIJUN_NO = null;
            mstData.MOTO_INJI_KEISHIKI_KBN = null;
            mstData.TEI_INJI_KEISHIKI_KBN = null;
            mstData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstInjijun_PropertyChanged);
            this.updateMasterFlg = true;
        }
        /// <summary>
        /// モデルプロパティーチェンジで検索行状態の更新(更新時のみ| Updateで分岐はしない)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstInjijun_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD and SEDAI_NO are ignored, which also keeps the assignments
            // below from re-entering this handler. A change to MEISHO_CD or TEKIYO_CD always makes
            // the row INSERT, because deleteMstDataShiborikomi then no longer finds the old key
            // and deletes the server row. Other fields make any non-INSERT row UPDATE.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstInjijun)sender).UPDATE_CD
                                                                ) && e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstInjijun)sender).SEDAI_NO))
            {
                //プライマリ変更時のみインサートで更新している
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstInjijun)sender).MEISHO_CD
                                                                  ) || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstInjijun)sender).TEKIYO_CD))
                {
                    ((UdtMstInjijun)sender).UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                }
                else if (((UdtMstInjijun)sender).UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT)
                {
                    ((UdtMstInjijun)sender).UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.UPDATE;
                }
                // Any tracked edit clears the redo history and marks the data as changed.
                this.RedoList.Clear();
                this.updateMasterFlg = true;
            }
        }
        /// <summary>
        /// 編集データの前回状態保持
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit collection onto the base undo stack; callers push before a
            // change so that undo returns to the state before it.
            this.MyUndoPush(this.mstInjijunEdit);
        }

        /// <summary>
        /// クイック元に戻す処理
        /// </summary>
        public override void UndoMasterData()
        {
            // The current list goes onto the redo stack before the popped snapshot replaces it,
            // and every row of the restored collection is subscribed so edits keep setting
            // UPDATE_CD.
            if (this.UndoList.Count > 0)
            {
                this.MyRedoPush(this.mstInjijunEdit);
                this.mstInjijunEdit = (ObservableCollection<UdtMstInjijun>)this.MyUndoPop();
                foreach (UdtMstInjijun item in this.mstInjijunEdit)
                {
                    item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstInjijun_PropertyChanged);
                }
                // Same cursor rule as GetMasterData: the old active cell is kept only while its
                // row index is below RowCount.
                CellPosition originCell = this.masterSpread.ActiveCellPosition;
                this.masterSpread.ItemsSource = this.mstInjijunEdit;
                if (this.masterSpread.RowCount > originCell.Row)
                {
                    this.masterSpread.ActiveCellPosition = originCell;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                // When the undo stack is empty, both undo controls are disabled, and
                // updateMasterFlg is cleared only if undoFlg is false.
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    if (!undoFlg)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// クイックやり直し処理
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                // Redo first saves the current list as an undo step and then restores the popped
                // redo snapshot the same way undo does.
                this.MakingUndoList();

                this.mstInjijunEdit = (ObservableCollection<UdtMstInjijun>)this.MyRedoPop();
                foreach (UdtMstInjijun item in this.mstInjijunEdit)
                {
                    item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstInjijun_PropertyChanged);
                }
                CellPosition originCell = this.masterSpread.ActiveCellPosition;
                this.masterSpread.ItemsSource = this.mstInjijunEdit;
                if (this.masterSpread.RowCount > originCell.Row)
                {
                    this.masterSpread.ActiveCellPosition = originCell;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                // The redo controls are disabled once the redo stack is empty, and a redo always
                // marks the data as changed.
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                this.updateMasterFlg = true;
            }
        }
        /// <summary>
        /// 取込み
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> ImportMasterDataMain()
        {
            //取込み用変数の初期化
            this.importMstInjijunList.Clear();

            // Prepares the template location for this master's file before excelForPrint is used
            // below as the copy target.
            this.makingDirectory(Ser.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_INJIJUN);

            // 選択ファイルを開く
            using (Stream stream = this.opendiag.OpenFile())
            {
                //ファイルのコピー
                File.Copy(this.opendiag.FileName, excelForPrint.FullName);

                //エクセルを開く
                excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
                // The chosen file is copied to excelForPrint and the copy is opened, not the
                // chosen file, and only its first sheet is read.
                excelCreator.SheetNo = 0;

                // Shift_JIS byte counts apply the same 11-byte and 36-byte limits as the
                // WRITE-mode grid cells.
                Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

                string importMessage = null;
                int number;
                // Rows are read from index 1 to GetMaxArea().Y, skipping row 0, which export fills
                // with headers. Columns 1 to 5 hold the five fields in the layout export writes,
                // so an exported file can be imported back.
                System.Drawing.Point area = excelCreator.GetMaxArea();
                for (int i = 1; i <= area.Y; i++)
                {
                    // Every imported row is INSERT for the generation selected in the combo.
                    UdtMstInjijun data = new UdtMstInjijun();
                    data.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                    data.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                    data.MEISHO_CD = Convert.ToString(excelCreator.Pos(1, i).Value);
                    // An empty code or one over its byte limit stops the whole import: the row
                    // index and field name are shown, the partial list is cleared and false is
                    // returned, so nothing is written.
                    if (enc.GetByteCount(data.MEISHO_CD) > 11 || string.IsNullOrEmpty(data.MEISHO_CD))
                    {
                        importMessage = string.Format(Res.MstMessage.EK000_003, i, Res.MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(importMessage);
                        this.importMstInjijunList.Clear();
                        return false;
                    }
                    data.TEKIYO_CD = Convert.ToString(excelCreator.Pos(2, i).Value);
                    if (enc.GetByteCount(data.TEKIYO_CD) > 36 || string.IsNullOrEmpty(data.TEKIYO_CD))
                    {
                        importMessage = string.Format(Res.MstMessage.EK000_003, i, Res.MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(importMessage);
                        this.importMstInjijunList.Clear();
                        return false;
                    }

                    // Number fields must parse as Int32 from the cell's string, so a blank or
                    // non-numeric cell stops the import with the same message.
                    if (Int32.TryParse(excelCreator.Pos(3, i).Str, out number))
                    {
                        data.INJIJUN_NO = number;
                        if (data.INJIJUN_NO == null)
                        {
                            importMessage = string.Format(Res.MstMessage.EK000_003, i, Res.MstDisplay.TXT_INJIJUN_NO);
                            MessageBox.Show(importMessage);
                            this.importMstInjijunList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        importMessage = string.Format(Res.MstMessage.EK000_003, i, Res.MstDisplay.TXT_INJIJUN_NO);
                        MessageBox.Show(importMessage);
                        return false;
                    }

                    if (Int32.TryParse(excelCreator.Pos(4, i).Str, out number))
                    {
                        data.MOTO_INJI_KEISHIKI_KBN = number;
                        if (data.MOTO_INJI_KEISHIKI_KBN == null)
                        {
                            importMessage = string.Format(Res.MstMessage.EK000_003, i, Res.MstDisplay.TXT_MOTO_INJI_KEISHIKI_KBN);
                            MessageBox.Show(importMessage);
                            this.importMstInjijunList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        importMessage = string.Format(Res.MstMessage.EK000_003, i, Res.MstDisplay.TXT_MOTO_INJI_KEISHIKI_KBN);
                        MessageBox.Show(importMessage);
                        this.importMstInjijunList.Clear();
                        return false;
                    }

                    if (Int32.TryParse(excelCreator.Pos(5, i).Str, out number))
                    {
                        data.TEI_INJI_KEISHIKI_KBN = number;
                        if (data.TEI_INJI_KEISHIKI_KBN == null)
                        {
                            importMessage = string.Format(Res.MstMessage.EK000_003, i, Res.MstDisplay.TXT_TEI_INJI_KEISHIKI_KBN);
                            MessageBox.Show(importMessage);
                            this.importMstInjijunList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        importMessage = string.Format(Res.MstMessage.EK000_003, i, Res.MstDisplay.TXT_TEI_INJI_KEISHIKI_KBN);
                        MessageBox.Show(importMessage);
                        this.importMstInjijunList.Clear();
                        return false;
                    }

                    this.importMstInjijunList.Add(data);
                }
            }

            // Duplicate keys within the file also stop the import; the message names the first
            // duplicated MEISHO_CD and TEKIYO_CD.
            var cnt = this.primaryCheck(this.importMstInjijunList);
            if (cnt != null)
            {
                string message = Res.MstMessage.EK000_006 + Res.MstDisplay.TXT_MEISHO_CD + Res.Display.TXT_SPACE + cnt.MEISHO_CD + Res.MstDisplay.TXT_TEKIYO_CD + Res.Display.TXT_SPACE + cnt.TEKIYO_CD;
                MessageBox.Show(message, Res.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                this.importMstInjijunList.Clear();
                return false;
            }

            // The import replaces the generation's data: every row last loaded from the server is
            // marked DELETE and sent with the imported INSERT rows in one write. Edits in
            // mstInjijunEdit are not part of this request.
            foreach (UdtMstInjijun item in this.mstInjijunList)
            {
                item.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE;
            }
            var updateDataList = this.mstInjijunList.Union(this.importMstInjijunList);


            // A failed write returns false without a message here; the return value is left for
            // the caller.
            var retFlg = await this.writeMstData(updateDataList);
            if (!retFlg)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 出力
        /// </summary>
        /// <returns></returns>
        public override bool ExportMasterDataMain()
        {
            // The workbook is created at excelForPrint; row 0 gets the headers and each loaded
            // server row follows.
            this.makingDirectory(Ser.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_INJIJUN);

            //エクセル操作ライブラリ
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);
            // rowCount is both the sheet row and the value in the number column, so data rows are
            // numbered from 1.
            int rowCount = 0;

            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_INJIJUN;

            excelCreator.Pos(0, rowCount).Str = Res.MstDisplay.TXT_NO;
            excelCreator.Pos(1, rowCount).Str = Res.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, rowCount).Str = Res.MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(3, rowCount).Str = Res.MstDisplay.TXT_INJIJUN_NO;
            excelCreator.Pos(4, rowCount).Str = Res.MstDisplay.TXT_MOTO_INJI_KEISHIKI_KBN;
            excelCreator.Pos(5, rowCount).Str = Res.MstDisplay.TXT_TEI_INJI_KEISHIKI_KBN;
            excelCreator.Pos(6, rowCount).Str = Res.MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(7, rowCount).Str = Res.MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(8, rowCount).Str = Res.MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(9, rowCount).Str = Res.MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(10, rowCount).Str = Res.MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(11, rowCount).Str = Res.MstDisplay.TXT_UPDATE_PG;
            rowCount++;

            // Export reads mstInjijunList, the rows as last loaded, so unsaved grid edits are not
            // written.
            foreach (UdtMstInjijun mstData in this.mstInjijunList)
            {
                excelCreator.Pos(0, rowCount).Value = rowCount;
                excelCreator.Pos(1, rowCount).Str = mstData.MEISHO_CD;
                excelCreator.Pos(2, rowCount).Str = mstData.TEKIYO_CD;
                // Numbers and dates are written as text through ToString; a null nullable value
                // gives an empty string.
                excelCreator.Pos(3, rowCount).Value = mstData.INJIJUN_NO.ToString();
                excelCreator.Pos(4, rowCount).Value = mstData.MOTO_INJI_KEISHIKI_KBN.ToString();
                excelCreator.Pos(5, rowCount).Value = mstData.TEI_INJI_KEISHIKI_KBN.ToString();
                excelCreator.Pos(6, rowCount).Str = mstData.CREATE_LOGIN_ID;
                excelCreator.Pos(7, rowCount).Value = mstData.CREATE_DT.ToString();
                excelCreator.Pos(8, rowCount).Str = mstData.CREATE_PG;
                excelCreator.Pos(9, rowCount).Str = mstData.UPDATE_LOGIN_ID;
                excelCreator.Pos(10, rowCount).Value = mstData.UPDATE_DT.ToString();
                excelCreator.Pos(11, rowCount).Str = mstData.UPDATE_PG;
                rowCount++;
            }
            return true;
        }

        /// <summary>
        /// マスタメンテ貼付け処理
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // this.range holds the ranges whose row counts decide how many blank rows are added;
            // nothing happens when it is null.
            if (this.range != null)
            {
                CellPosition originCell = this.masterSpread.ActiveCellPosition;

                //フォーカスセルが新規行の場合
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // On the new-item row, blank rows are appended at the end, one for each row of
                    // each range; e.g. ranges of 2 and 3 rows add 5.
                    foreach (CellRange cr in this.range)
                    {
                        for (int i = 1; i <= cr.RowCount; i++)
                        {
                            UdtMstInjijun mstData = new UdtMstInjijun();
                            mstData.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                            mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                            mstData.MEISHO_CD = string.Empty;
                            mstData.TEKIYO_CD = string.Empty;
                            mstData.INJIJUN_NO = null;
                            mstData.MOTO_INJI_KEISHIKI_KBN = null;
                            mstData.TEI_INJI_KEISHIKI_KBN = null;
                            mstData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstInjijun_PropertyChanged);
                            this.mstInjijunEdit.Add(mstData);
                        }
                    }
                }

                //フォーカスセルが新規行以外もしくは空の場合
                if (this.masterSpread.SelectedItem != null)
                {
                    // With a selected item, blank rows are inserted at its index. The index is
                    // read again on each pass while the selected item stays the same, so each new
                    // row lands directly above it, after the rows added before.
                    foreach (CellRange cr in this.range)
                    {
                        //選択行が存在するか判定
                        if (cr.RowCount > 0)
                        {
                            //取得した行数分行を挿入
                            for (int i = 1; i <= cr.RowCount; i++)
                            {
                                //マスタ項目数分編集用テーブルに行を追加する。
                                int index = this.mstInjijunEdit.IndexOf((UdtMstInjijun)this.masterSpread.SelectedItem);
                                UdtMstInjijun mstData = new UdtMstInjijun();
                                mstData.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                                mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                                mstData.MEISHO_CD = string.Empty;
                                mstData.TEKIYO_CD = string.Empty;
                                mstData.INJIJUN_NO = null;
                                mstData.MOTO_INJI_KEISHIKI_KBN = null;
                                mstData.TEI_INJI_KEISHIKI_KBN = null;
                                mstData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstInjijun_PropertyChanged);
                                this.mstInjijunEdit.Insert(index, mstData);
                            }
                        }
                    }
                }
                // The saved active cell is restored after the inserts, and the data is marked as
                // changed.
                this.masterSpread.ActiveCellPosition = originCell;
                this.updateMasterFlg = true;
            }
        }
    }
}
