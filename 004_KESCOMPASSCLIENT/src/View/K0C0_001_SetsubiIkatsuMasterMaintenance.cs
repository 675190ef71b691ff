/*
 * Maintains the 設備一括処理 master for one generation chosen in sedaiList: rows carry a processing
 * number, a name and a KEISAN_PATTERN_CD. GetMasterData loads rows from the K0C0_MstSetsubiIkatsu
 * service into mstSetsubiIkatsuList and binds a DeepCopy of them to the grid as
 * mstSetsubiIkatsuListEdit. It hooks mstSetsubiIkatsu_PropertyChanged on every edit row so each
 * change stamps UPDATE_CD as insert or update. UpdateMasterData renumbers DISP_NO, validates
 * required and duplicate numbers, marks original rows missing from the edit list as deletes, and
 * sends all stamped rows to the write service. Undo and redo swap the whole edit collection with
 * entries from the base-class stacks and re-hook the handler. Import replaces the generation's
 * rows from an Excel sheet, and export writes the loaded rows to one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.IO;
using System.Net.Http;
using JalvoRia.ExcelCreator;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using System.Windows.Input;
using System.ComponentModel;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 設備一括処理マスタメンテナンス
    /// </summary>
    public partial class K0C0_001_SetsubiIkatsuMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// 設備一括処理情報を取得、保管する
        /// </summary>
        public IEnumerable<UdtMstSetsubiIkatsu> mstSetsubiIkatsuList { get; set; }
        /// <summary>
        /// 設備一括処理情報を取得、保管する
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<UdtMstSetsubiIkatsu> mstSetsubiIkatsuListEdit { get; set; }


        /// <summary>
        /// Rows parsed from an imported workbook; it is cleared at the start of every import and
        /// before each early return, so a failed import leaves no partial rows behind.
        /// </summary>
        private List<UdtMstSetsubiIkatsu> importMstSetsubiIkatsuList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public K0C0_001_SetsubiIkatsuMasterMaintenance(WindowMode _mode)
            : base(3, _mode, false)
        {
            InitializeComponent();
            this.Title = Resource.MstDisplay.WIN_K0C0_001;
            // Default name offered by the save dialog used for export.
            savediag.FileName = Resource.MstFiles.FILE_MST_IKATSU_SHORI;
            // Created here so ImportMasterDataMain can call Clear on it without a null check.
            importMstSetsubiIkatsuList = new List<UdtMstSetsubiIkatsu>();
        }

        /// <summary>
        /// マスター情報を取得
        /// </summary>
        public async override void GetMasterData()
        {
            masterSpread.Focus();

            // 世代情報がなかったら、世代情報を取得
            if (sedaiList.ItemsSource == null)
            {
                // The generation combo is filled only once; it must be filled before the request
                // below, because getMstSetsubiIkatsu casts sedaiList.SelectedValue to int.
                await settingSedaiCombo();
            }

            // A null result (zero-count status or empty body) becomes an empty list, so later LINQ
            // over mstSetsubiIkatsuList and the export loop do not meet null.
            this.mstSetsubiIkatsuList = await this.getMstSetsubiIkatsu() ?? new List<UdtMstSetsubiIkatsu>();
            // The grid binds to the DeepCopy result rather than to mstSetsubiIkatsuList itself;
            // deleteMstDataShiborikomi later compares the two by IKATSU_SHORI_NO to find deleted
            // rows, and export reads only the loaded list.
            this.mstSetsubiIkatsuListEdit = CommonUtility.DeepCopy(new System.Collections.ObjectModel.ObservableCollection<UdtMstSetsubiIkatsu>(this.mstSetsubiIkatsuList));
            
            foreach (UdtMstSetsubiIkatsu mstSetsubiIkatsu in this.mstSetsubiIkatsuListEdit)
            {
                // Every bound row needs this handler, or edits to it would never set UPDATE_CD and
                // updateMstDataShiborikomi would leave them out of the save.
                mstSetsubiIkatsu.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsu_PropertyChanged);
            }

            // The active cell is saved before rebinding and restored only if its row still exists;
            // for example, with the cursor on row 5 and a reload returning 3 rows, the cursor
            // moves to (0, 0).
            CellPosition tmpCellPosition = masterSpread.ActiveCellPosition;
            
            masterSpread.ItemsSource = mstSetsubiIkatsuListEdit;
            
            if (masterSpread.RowCount > tmpCellPosition.Row)
            {
                masterSpread.ActiveCellPosition = tmpCellPosition;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
        }

        /// <summary>
        /// サーバと通信して、設備一括処理情報を取得する
        /// </summary>
        /// <returns></returns>
        async private Task<IEnumerable<UdtMstSetsubiIkatsu>> getMstSetsubiIkatsu()
        {
            // Posts the selected generation number, as int?, to the list service.
            HttpResponseMessage ret = await EsHttpClient.Instance.SendRequestAsync<int?>(this, "K0C0_MstSetsubiIkatsu.svc/GetMstSetsubiIkatsuList", (int)sedaiList.SelectedValue);

            // The status string is parsed into the enum, and Enum.Parse throws if it is not a
            // member name; a zero-count status or a body that deserializes to null both yield
            // null.
            if ((ServiceStatusConstant.K0C0_SETSUBI_IKATSU)Enum.Parse(typeof(ServiceStatusConstant.K0C0_SETSUBI_IKATSU), ServiceUtility.GetStatus(ret)) == ServiceStatusConstant.K0C0_SETSUBI_IKATSU.ERR_ZERO_KENSU ||
                (ServiceUtility.GetResponseObject<IEnumerable<UdtMstSetsubiIkatsu>>(ret) == null))
            {
                return null;
            }

            // The body is deserialized a second time here; the first deserialization in the check
            // above is used only for the null test.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSetsubiIkatsu>>(ret);
        }
        
        /// <summary>
        /// スプレッドに列を追加
        /// </summary>
        public override void settingSpreadField()
        {
            // Each of the three handled modes binds the same six fields in the same order; READ
            // and REFERENCE lock the visible columns, WRITE leaves them editable with input
            // limits; any other mode leaves the columns unchanged.
            switch (myMode)
            {
                // 読み取りモードの時
                case WindowMode.READ:
                    {
                        // The instance is used only so GetPropertyName can take each property name
                        // from a lambda for the bindings.
                        UdtMstSetsubiIkatsu udtHasuKbn = new UdtMstSetsubiIkatsu();

                        // Three visible columns (number, name, pattern code) and three hidden ones
                        // (DISP_NO, UPDATE_CD, SEDAI_NO).
                        masterSpread.ColumnCount = 6;

                        // 一括処理番号
                        TextCellType type1Read = new TextCellType();
                        DateTimeCellType type2Read = new DateTimeCellType();
                        NumberCellType type3Read = new NumberCellType();
                        Binding b2 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NO)) };
                        masterSpread.Columns[0].DataField = new BindingDataField { Binding = b2 };
                        // The required-item marker in the header matches checkKeyKomoku, which
                        // rejects rows with no number or an empty pattern code.
                        masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_IKATSU_SHORI_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        masterSpread.Columns[0].Width = 120;

                        type3Read = new NumberCellType();
                        NumberFieldSet nfs1Read = new NumberFieldSet();
                        type3Read.FieldSet = nfs1Read;
                        type3Read.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Invisible;
                        // Number cell with the spin button hidden, locked so the number is shown
                        // but cannot be changed in this mode.
                        masterSpread.Columns[0].CellType = type3Read;
                        masterSpread.Columns[0].Locked = true;
                        
                        // 一括処理名
                        Binding b3 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NM)) };
                        masterSpread.Columns[1].DataField = new BindingDataField { Binding = b3 };
                        masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_IKATSU_SHORI_NM;
                        masterSpread.Columns[1].Width = 100;

                        type1Read = new TextCellType();
                        masterSpread.Columns[1].CellType = type1Read;
                        masterSpread.Columns[1].Locked = true;

                        // 計算パターンCD
                        Binding b4 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.KEISAN_PATTERN_CD)) };
                        masterSpread.Columns[2].DataField = new BindingDataField { Binding = b4 };
                        masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_KEISAN_PATTERN_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        masterSpread.Columns[2].Width = 120;

                        type1Read = new TextCellType();
                        masterSpread.Columns[2].CellType = type1Read;
                        masterSpread.Columns[2].Locked = true;

                        // 表示順
                        Binding b6 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.DISP_NO)) };
                        masterSpread.Columns[3].DataField = new BindingDataField { Binding = b6 };
                        masterSpread.Columns[3].Width = 100;
                        // DISP_NO, UPDATE_CD and SEDAI_NO stay bound but hidden, so they travel
                        // with each row without being shown.
                        masterSpread.Columns[3].IsVisible = false;

                        // 更新処理区分
                        Binding b7 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.UPDATE_CD)) };
                        masterSpread.Columns[4].DataField = new BindingDataField { Binding = b7 };
                        masterSpread.Columns[4].Width = 100;
                        masterSpread.Columns[4].IsVisible = false;
                        
                        // 世代番号
                        Binding b9 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.SEDAI_NO)) };
                        masterSpread.Columns[5].DataField = new BindingDataField { Binding = b9 };
                        masterSpread.Columns[5].Width = 100;
                        masterSpread.Columns[5].IsVisible = false;

                        break;
                    }
                // 編集モードの時
                case WindowMode.WRITE:
                    {
                        UdtMstSetsubiIkatsu udtHasuKbn = new UdtMstSetsubiIkatsu();

                        masterSpread.ColumnCount = 6;

                        // 一括処理番号
                        TextCellType type1Write = new TextCellType();
                        DateTimeCellType type2Write = new DateTimeCellType();
                        NumberCellType type3Write = new NumberCellType();
                        Binding b10 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NO)) };
                        masterSpread.Columns[0].DataField = new BindingDataField { Binding = b10 };
                        masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_IKATSU_SHORI_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        masterSpread.Columns[0].Width = 120;

                        // In edit mode the number column uses a text cell with the format string
                        // "9" instead of the number cell used by the read-only modes.
                        type1Write.Format = "9";
                        masterSpread.Columns[0].CellType = type1Write;
                        
                        // 一括処理名
                        Binding b11 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NM)) };
                        masterSpread.Columns[1].DataField = new BindingDataField { Binding = b11 };
                        masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_IKATSU_SHORI_NM;
                        masterSpread.Columns[1].Width = 100;

                        type1Write = new TextCellType();
                        // The 1024-character limit matches the length check applied to the name
                        // column on import.
                        type1Write.MaxLength = 1024;
                        type1Write.MaxLengthUnit = LengthUnit.Character;
                        masterSpread.Columns[1].CellType = type1Write;


                        // 計算パターンCD
                        Binding b12 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.KEISAN_PATTERN_CD)) };
                        masterSpread.Columns[2].DataField = new BindingDataField { Binding = b12 };
                        masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_KEISAN_PATTERN_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        masterSpread.Columns[2].Width = 120;

                        type1Write = new TextCellType();
                        type1Write.MaxLength = 6;

                        // The pattern code is limited to 6 bytes rather than characters, matching
                        // the import check that measures it with Shift_JIS; six half-width
                        // characters fit, as do three full-width ones.
                        type1Write.MaxLengthUnit = LengthUnit.Byte;
                        type1Write.IsInputMethodEnabled = true;
                        type1Write.Format = "9Aa";
                        // The IME starts off for the pattern code, and the format string "9Aa"
                        // restricts which characters it accepts.
                        type1Write.ImeState = InputMethodState.Off;
                        masterSpread.Columns[2].CellType = type1Write;
                        // 表示順
                        Binding b13 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.DISP_NO)) };
                        masterSpread.Columns[3].DataField = new BindingDataField { Binding = b13 };
                        masterSpread.Columns[3].Width = 100;
                        masterSpread.Columns[3].IsVisible = false;

                        // 更新処理区分
                        Binding b14 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.UPDATE_CD)) };
                        masterSpread.Columns[4].DataField = new BindingDataField { Binding = b14 };
                        masterSpread.Columns[4].Width = 100;
                        masterSpread.Columns[4].IsVisible = false;

                        // 世代番号
                        Binding b15 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.SEDAI_NO)) };
                        masterSpread.Columns[5].DataField = new BindingDataField { Binding = b15 };
                        masterSpread.Columns[5].Width = 100;
                        masterSpread.Columns[5].IsVisible = false;

                        break;
                    }
                // Same layout as READ, except that the number column's NumberCellType gets no
                // NumberFieldSet.
                case WindowMode.REFERENCE:
                    {
                        UdtMstSetsubiIkatsu udtHasuKbn = new UdtMstSetsubiIkatsu();

                        masterSpread.ColumnCount = 6;

                        // 一括処理番号
                        TextCellType type1Reference = new TextCellType();
                        DateTimeCellType type2Reference = new DateTimeCellType();
                        NumberCellType type3Reference = new NumberCellType();
                        Binding b18 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NO)) };
                        masterSpread.Columns[0].DataField = new BindingDataField { Binding = b18 };
                        masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_IKATSU_SHORI_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        masterSpread.Columns[0].Width = 120;

                        type3Reference = new NumberCellType();
                        type3Reference.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Invisible;
                        masterSpread.Columns[0].CellType = type3Reference;
                        masterSpread.Columns[0].Locked = true;
                        
                        // 一括処理名
                        Binding b19 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.IKATSU_SHORI_NM)) };
                        masterSpread.Columns[1].DataField = new BindingDataField { Binding = b19 };
                        masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_IKATSU_SHORI_NM;
                        masterSpread.Columns[1].Width = 100;

                        type1Reference = new TextCellType();
                        masterSpread.Columns[1].CellType = type1Reference;
                        masterSpread.Columns[1].Locked = true;

                        // 計算パターンCD
                        Binding b20 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.KEISAN_PATTERN_CD)) };
                        masterSpread.Columns[2].DataField = new BindingDataField { Binding = b20 };
                        masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_KEISAN_PATTERN_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        masterSpread.Columns[2].Width = 120;

                        type1Reference = new TextCellType();
                        masterSpread.Columns[2].CellType = type1Reference;
                        masterSpread.Columns[2].Locked = true;
                        // 表示順
                        Binding b21 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.DISP_NO)) };
                        masterSpread.Columns[3].DataField = new BindingDataField { Binding = b21 };
                        masterSpread.Columns[3].Width = 100;
                        masterSpread.Columns[3].IsVisible = false;

                        // 更新処理区分
                        Binding b22 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.UPDATE_CD)) };
                        masterSpread.Columns[4].DataField = new BindingDataField { Binding = b22 };
                        masterSpread.Columns[4].Width = 100;
                        masterSpread.Columns[4].IsVisible = false;

                        // 世代番号
                        Binding b23 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHasuKbn.SEDAI_NO)) };
                        masterSpread.Columns[5].DataField = new BindingDataField { Binding = b23 };
                        masterSpread.Columns[5].Width = 100;
                        masterSpread.Columns[5].IsVisible = false;

                        break;
                    }
            }
        }
        
        /// <summary>
        /// セットされた検索条件で検索
        /// </summary>
        public override void SearchMasterData()
        {
            // Search is handled entirely by the base class against the grid.
            searchSpread(masterSpread);
        }

        /// <summary>
        /// マスター情報を更新
        /// </summary>
        /// <returns></returns>
        async public override Task<bool> UpdateMasterData()
        {
            // 表示順の再付番
            this.setDispNo(this.mstSetsubiIkatsuListEdit);

            // checkKeyKomoku returns a count, so any row missing its number or pattern code aborts
            // the save before the duplicate check runs.
            int? cnt = checkKeyKomoku();
            if (cnt > 0)
            {
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // primaryCheck returns the first duplicated number, or null when every number is
            // unique.
            cnt = primaryCheck(mstSetsubiIkatsuListEdit);
            if (cnt != null)
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_IKATSU_SHORI_NO), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);

                // Selects the first row carrying the duplicated number, then the next line widens
                // the selection to that whole row (column -1).
                masterSpread.SelectedItem = mstSetsubiIkatsuListEdit.Where(ii => ii.IKATSU_SHORI_NO == cnt).FirstOrDefault();
                masterSpread.Select(new CellRange(masterSpread.ActiveRowIndex, -1, 1, 1));
                return false;
            }

            // Deletes must be marked first: deleteMstDataShiborikomi sets UPDATE_CD on the
            // original rows, and updateMstDataShiborikomi appends them after the stamped edit
            // rows.
            var tmpMstSetsubiIkatsuList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            // Nothing stamped and nothing deleted means there is nothing to send; the change flag
            // is reset and the save reports false.
            if (tmpMstSetsubiIkatsuList.Count() == 0)
            {
                refreshMasterFlg();
                return false;
            }

            bool writeRes = await this.writeMstData(tmpMstSetsubiIkatsuList);

            if (!writeRes)
            {
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        #region private UpdateMasterData

        /// <summary>
        /// 一括処理番号の重複チェック
        /// </summary>
        /// <param name="mstData">チェックデータ</param>
        /// <returns></returns>
        private int? primaryCheck(IEnumerable<UdtMstSetsubiIkatsu> mstData)
        {
            // Groups rows by number and returns the key of the first group with more than one row;
            // for numbers [1, 2, 2, 3, 3] it returns 2.
            var dataGroup = mstData.GroupBy(p => p.IKATSU_SHORI_NO).Select(g => new { Key = g.Key, Num = g.Count() });
            foreach (var d in dataGroup)
            {
                if (d.Num > 1)
                {
                    return d.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// 必須項目のチェック
        /// </summary>
        /// <returns>必須項目のチェックの結果</returns>
        private int? checkKeyKomoku()
        {
            // KEISAN_PATTERN_CD is trimmed before the emptiness test, so a value of only spaces
            // counts as missing; rows created in this class start with string.Empty for it.
            return 
                (from UdtMstSetsubiIkatsu mstData in mstSetsubiIkatsuListEdit
                 where mstData.IKATSU_SHORI_NO == null || string.IsNullOrEmpty(mstData.KEISAN_PATTERN_CD.Trim())
                 select mstData).Count();
        }

        /// <summary>
        /// 表示順の再付番
        /// </summary>
        /// <param name="mstData">更新データ</param>
        private void setDispNo(IEnumerable<UdtMstSetsubiIkatsu> mstData)
        {
            // Numbers rows 1..n in collection order, which is grid order; DISP_NO values 1, 3, 4
            // become 1, 2, 3, and the first row is not assigned because it already matches.
            int? i = 1;
            foreach (var data in mstData)
            {
                if (data.DISP_NO != i)
                {
                    data.DISP_NO = i;
                }
                i = i + 1;
            }
        }

        /// <summary>
        /// 削除データの絞込み
        /// </summary>
        /// <returns>削除データ</returns>
        private IEnumerable<UdtMstSetsubiIkatsu> deleteMstDataShiborikomi()
        {
            // 削除データ格納
            var delDatas =
                (from UdtMstSetsubiIkatsu delData in this.mstSetsubiIkatsuList
                 where (from UdtMstSetsubiIkatsu mstData in mstSetsubiIkatsuList
                        from UdtMstSetsubiIkatsu mstDataEdit in mstSetsubiIkatsuListEdit
                        select new { mstData = mstData, mstDataEdit = mstDataEdit }
                   ).Where(
                   a => a.mstData.IKATSU_SHORI_NO == a.mstDataEdit.IKATSU_SHORI_NO &&
                   a.mstDataEdit.UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT).Select(a => a.mstData).Contains(delData) == false
                 orderby delData.DISP_NO
                 select delData).ToList();

            // An original row counts as deleted unless some edit row has the same number and an
            // UPDATE_CD other than INSERT; with originals 1, 2, 3 and an edit list of 1, 3 plus a
            // new row numbered 2, original 2 is deleted and the new 2 is inserted.
            foreach (UdtMstSetsubiIkatsu delData in delDatas)
            {
                // The DELETE stamp goes on the objects in mstSetsubiIkatsuList, not on any row
                // bound to the grid.
                delData.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE;
            }
            
            return delDatas;
        }

        /// <summary>
        /// 更新データの絞込み
        /// </summary>
        /// <param name="delData">削除データ</param>
        /// <returns>更新データ</returns>
        private IEnumerable<UdtMstSetsubiIkatsu> updateMstDataShiborikomi(IEnumerable<UdtMstSetsubiIkatsu> delData)
        {
            // 更新データ(削除+追加+更新)
            IEnumerable<UdtMstSetsubiIkatsu> upDatas = this.mstSetsubiIkatsuListEdit.Where(mstData => string.IsNullOrEmpty(mstData.UPDATE_CD) == false).OrderBy(mstData => mstData.DISP_NO);
            // Only rows whose UPDATE_CD is non-empty are sent, in DISP_NO order; Union then
            // appends the deleted originals and drops any element equal to one already present.
            if (delData.Count() > 0)
            {
                upDatas = upDatas.Union<UdtMstSetsubiIkatsu>(delData);
            }
            return upDatas;
        }

        /// <summary>
        /// サーバに更新データを渡し、マスターにデータを書き込む
        /// </summary>
        /// <returns>書き込みの結果</returns>
        async private Task<bool> writeMstData(IEnumerable<UdtMstSetsubiIkatsu> updateDataList)
        {
            // Sends every insert, update and delete row in one request to the write service.
            HttpResponseMessage writeStatus = await EsHttpClient.Instance.SendRequestAsync<IEnumerable<UdtMstSetsubiIkatsu>>(this, "K0C0_MstSetsubiIkatsu.svc/WriteMstMainteSetsubiIkatsu", updateDataList);

            string status = ServiceUtility.GetStatus(writeStatus);

            // Only ERR_ZERO_KENSU counts as failure; any other member of the enum is treated as
            // success, and a status that is not a member name makes Enum.Parse throw.
            if ((ServiceStatusConstant.K0C0_SETSUBI_IKATSU)Enum.Parse(typeof(ServiceStatusConstant.K0C0_SETSUBI_IKATSU), status) == ServiceStatusConstant.K0C0_SETSUBI_IKATSU.ERR_ZERO_KENSU)
            {
                return false;
            }

            return true;
        }

        #endregion


        /// <summary>
        /// スプレッドにマスタ情報を補充して、編集モードに入る
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is the anchor that decides, below, whether rows go at or
            // after a range's start row.
            CellRange selectCellRange = masterSpread.SelectedRanges[0];

            foreach (CellRange cr in masterSpread.SelectedRanges)
            {
                // When the cursor is on the grid's new-row placeholder, blank rows for the first
                // range are appended to the end and the method returns without looking at other
                // ranges.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    for (int j = 0; j < cr.RowCount; j++)
                    {
                        UdtMstSetsubiIkatsu udtMstSetsubiIkatsu = new UdtMstSetsubiIkatsu();
                        udtMstSetsubiIkatsu.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                        udtMstSetsubiIkatsu.SEDAI_NO = (int)sedaiList.SelectedValue;
                        udtMstSetsubiIkatsu.IKATSU_SHORI_NO = null;
                        udtMstSetsubiIkatsu.IKATSU_SHORI_NM = string.Empty;
                        udtMstSetsubiIkatsu.KEISAN_PATTERN_CD = string.Empty;

                        udtMstSetsubiIkatsu.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsu_PropertyChanged);
                        mstSetsubiIkatsuListEdit.Add(udtMstSetsubiIkatsu);
                    }
                    return;
                }
                //最初のカーソルがある位置から、下に選択欄を作成するか、
                //上に選択欄を作成するか場合分け
                if (cr == selectCellRange)
                {
                    // The whole row is selected (column -1) so SelectedItem below resolves to the
                    // row before which the new rows are placed.
                    masterSpread.Select(
                        new CellRange(
                            cr.Row,
                            -1,
                            1,
                            1));
                }
                else
                {
                    masterSpread.Select(
                        new CellRange(
                            cr.Row + 1,
                            -1,
                            1,
                            1));
                }

                //選択行のindex番号取得
                int idx = mstSetsubiIkatsuListEdit.IndexOf((UdtMstSetsubiIkatsu)masterSpread.SelectedItem);
                // Every blank row is inserted at the same index, so they stack above the selected
                // row; with the selected row at index 4 and RowCount 2, new rows sit at 4 and 5
                // and the old row moves to 6.
                for (int j = 0; j < cr.RowCount; j++)
                {
                    UdtMstSetsubiIkatsu udtMstSetsubiIkatsu = new UdtMstSetsubiIkatsu();
                    udtMstSetsubiIkatsu.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                    udtMstSetsubiIkatsu.SEDAI_NO = (int)sedaiList.SelectedValue;
                    udtMstSetsubiIkatsu.IKATSU_SHORI_NO = null;
                    udtMstSetsubiIkatsu.IKATSU_SHORI_NM = string.Empty;
                    udtMstSetsubiIkatsu.KEISAN_PATTERN_CD = string.Empty;

                    udtMstSetsubiIkatsu.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsu_PropertyChanged);
                    mstSetsubiIkatsuListEdit.Insert(idx, udtMstSetsubiIkatsu);
                }
            }
        }

        /// <summary>
        /// 1つ戻る
        /// </summary>
        public override void UndoMasterData()
        {
            if (UndoList.Count > 0)
            {
                // The current collection goes onto the redo stack before the previous one is
                // popped and bound.
                MyRedoPush(this.mstSetsubiIkatsuListEdit);
                this.mstSetsubiIkatsuListEdit = (System.Collections.ObjectModel.ObservableCollection<UdtMstSetsubiIkatsu>)MyUndoPop();

                foreach (var i in this.mstSetsubiIkatsuListEdit)
                {
                    // Handlers are attached to every row of the restored collection so later edits
                    // still stamp UPDATE_CD and clear the redo stack.
                    i.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsu_PropertyChanged);
                }

                // Same cursor restore as GetMasterData: keep the cell if its row still exists,
                // otherwise (0, 0).
                CellPosition tmpCellPosition = masterSpread.ActiveCellPosition;
                
                masterSpread.ItemsSource = mstSetsubiIkatsuListEdit;

                if (masterSpread.RowCount > tmpCellPosition.Row)
                {
                    masterSpread.ActiveCellPosition = tmpCellPosition;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the undo stack is empty the undo controls are disabled, and the change flag
                // is cleared unless undoFlg is set.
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
        /// 1つ進む
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                // The current collection is pushed onto the undo stack before the redo entry
                // replaces it, so the redo can itself be undone.
                MakingUndoList();
                this.mstSetsubiIkatsuListEdit = (System.Collections.ObjectModel.ObservableCollection<UdtMstSetsubiIkatsu>)MyRedoPop();

                foreach (var i in this.mstSetsubiIkatsuListEdit)
                {
                    i.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsu_PropertyChanged);
                }

                CellPosition tmpCellPosition = masterSpread.ActiveCellPosition;
                
                masterSpread.ItemsSource = mstSetsubiIkatsuListEdit;

                if (masterSpread.RowCount > tmpCellPosition.Row)
                {
                    masterSpread.ActiveCellPosition = tmpCellPosition;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;

                }
                // Any redo leaves the screen marked as changed.
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// データインポート
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Rows from an earlier import attempt are discarded first.
            this.importMstSetsubiIkatsuList.Clear();
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_IKATSU_SHORI);
            // The stream from the open dialog is only disposed by the using block; the workbook is
            // read from the copy at excelForPrint.FullName.
            Stream excelFile = opendiag.OpenFile();
            using (excelFile)
            {
                // File.Copy is called without overwrite, so it throws if a file already exists at
                // excelForPrint.FullName.
                File.Copy(opendiag.FileName, excelForPrint.FullName);
                excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
                excelCreator.SheetNo = 0;

                // Shift_JIS is used only to measure the pattern code in bytes, matching the 6-byte
                // limit of the edit grid.
                Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
                string errMsg = null;
                int tryPareIntErrorInt = 0;

                // GetMaxArea's Y value is taken as the last row index; the loop starts at 1 to
                // skip the header row that export writes at row 0.
                System.Drawing.Point endRow = excelCreator.GetMaxArea();

                for (int i = 1; i <= endRow.Y; i++)
                {
                    UdtMstSetsubiIkatsu udtMstSetsubiIkatsu = new UdtMstSetsubiIkatsu();
                    udtMstSetsubiIkatsu.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                    udtMstSetsubiIkatsu.SEDAI_NO = (int)sedaiList.SelectedValue;
                    // Column 1 must parse as an int; column 0, the running number written by
                    // export, is ignored, and the error message reports the row index i.
                    if (Int32.TryParse(excelCreator.Pos(1, i).Str, out tryPareIntErrorInt))
                    {
                        udtMstSetsubiIkatsu.IKATSU_SHORI_NO = tryPareIntErrorInt;
                    }
                    else
                    {
                        errMsg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_IKATSU_SHORI_NO);

                        MessageBox.Show(errMsg);
                        this.importMstSetsubiIkatsuList.Clear();
                        return false;
                    }
                    // Column 2 is the name; an empty cell is allowed, but more than 1024
                    // characters rejects the whole import.
                    udtMstSetsubiIkatsu.IKATSU_SHORI_NM = Convert.ToString(excelCreator.Pos(2, i).Value);
                    // 値のサイズチェック
                    if (string.IsNullOrEmpty(udtMstSetsubiIkatsu.IKATSU_SHORI_NM) == false && udtMstSetsubiIkatsu.IKATSU_SHORI_NM.Length > 1024)
                    {
                        errMsg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_IKATSU_SHORI_NM);

                        MessageBox.Show(errMsg);
                        this.importMstSetsubiIkatsuList.Clear();
                        return false;
                    }
                    udtMstSetsubiIkatsu.KEISAN_PATTERN_CD = Convert.ToString(excelCreator.Pos(3, i).Value);
                    // 値のサイズチェック
                    if (string.IsNullOrEmpty(udtMstSetsubiIkatsu.KEISAN_PATTERN_CD) == false && sjisEnc.GetByteCount(udtMstSetsubiIkatsu.KEISAN_PATTERN_CD) > 6)
                    {
                        errMsg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KEISAN_PATTERN_CD);

                        MessageBox.Show(errMsg);
                        this.importMstSetsubiIkatsuList.Clear();
                        return false;
                    }
                    this.importMstSetsubiIkatsuList.Add(udtMstSetsubiIkatsu);

                }
                // Duplicated numbers within the sheet reject the import, with the number shown in
                // the message.
                int? cnt = primaryCheck(this.importMstSetsubiIkatsuList);

                if (cnt > 0)
                {
                    errMsg = string.Format(Resource.MstMessage.EK000_006, Resource.MstDisplay.TXT_IKATSU_SHORI_NO, Resource.Display.TXT_SPACE, cnt);


                    MessageBox.Show(errMsg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.importMstSetsubiIkatsuList.Clear();
                    return false;
                }

                // Imported rows get DISP_NO 1..n in sheet order.
                this.setDispNo(this.importMstSetsubiIkatsuList);

                foreach (var data in this.mstSetsubiIkatsuList)
                {
                    // Every currently loaded row is stamped "D", so together with the imported
                    // INSERT rows the request replaces the generation's whole master rather than
                    // merging into it.
                    data.UPDATE_CD = "D";
                }

                // Delete rows come first and imported rows follow; Union drops any element equal
                // to one already taken.
                IEnumerable<UdtMstSetsubiIkatsu> mstMessageCdEdit = this.mstSetsubiIkatsuList.Union<UdtMstSetsubiIkatsu>(this.importMstSetsubiIkatsuList);

                // The imported rows go straight to the server; the grid is not rebound here.
                bool writeRes = await this.writeMstData(mstMessageCdEdit);
                if (!writeRes)
                {
                    // A write failure returns false here without showing a message.
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// データエクスポート
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_IKATSU_SHORI);
            // A new workbook is created at excelForPrint.FullName, the same path import copies to.
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);

            int i = 0;
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_IKATSU_SHORI;

            // Header row 0 holds four captions; data rows start at 1, which import's loop skips
            // over as the header.
            excelCreator.Pos(0, i).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, i).Str = Resource.MstDisplay.TXT_IKATSU_SHORI_NO;
            excelCreator.Pos(2, i).Str = Resource.MstDisplay.TXT_IKATSU_SHORI_NM;
            excelCreator.Pos(3, i).Str = Resource.MstDisplay.TXT_KEISAN_PATTERN_CD;
            i += 1;
            // Exports mstSetsubiIkatsuList, the rows as last loaded, so unsaved grid edits are not
            // written; column 0 gets the running row number starting at 1.
            foreach (UdtMstSetsubiIkatsu data in this.mstSetsubiIkatsuList)
            {
                excelCreator.Pos(0, i).Value = i;
                excelCreator.Pos(1, i).Value = data.IKATSU_SHORI_NO;
                excelCreator.Pos(2, i).Str = data.IKATSU_SHORI_NM;
                excelCreator.Pos(3, i).Str = data.KEISAN_PATTERN_CD;
                i += 1;
            }

            return true;
        }

        /// <summary>
        /// 新しい行が挿入されている間に発生します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // A snapshot is pushed before the grid's new row is filled, so undo returns to the
            // list without it.
            this.MakingUndoList();
            UdtMstSetsubiIkatsu udtMstSetsubiIkatsu = (UdtMstSetsubiIkatsu)e.NewItem;

            // The new row gets the same defaults as rows added by AddRowMasterSpread and
            // PasteInsertMasterData: INSERT, current generation, no number, empty name and code.
            udtMstSetsubiIkatsu.SEDAI_NO = (int)sedaiList.SelectedValue;
            udtMstSetsubiIkatsu.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
            udtMstSetsubiIkatsu.IKATSU_SHORI_NO = null;
            udtMstSetsubiIkatsu.IKATSU_SHORI_NM = string.Empty;
            udtMstSetsubiIkatsu.KEISAN_PATTERN_CD = string.Empty;
            udtMstSetsubiIkatsu.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsu_PropertyChanged);

            this.updateMasterFlg = true;
        }

        /// <summary>
        /// マスターチェンジイベント時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstSetsubiIkatsu_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD itself are ignored, so this handler's own assignments below do
            // not recurse.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstSetsubiIkatsu)sender).UPDATE_CD))
            {
                return;
            }
            // Changing the number makes the row an INSERT; the original row with the old number
            // then has no non-insert match and is marked deleted at save time.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstSetsubiIkatsu)sender).IKATSU_SHORI_NO))
            {
                ((UdtMstSetsubiIkatsu)sender).UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
            }
            else
            {
                // Any other edit marks the row UPDATE, unless it is already INSERT, so a new row
                // is never downgraded to an update.
                if (((UdtMstSetsubiIkatsu)sender).UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT)
                {
                    ((UdtMstSetsubiIkatsu)sender).UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.UPDATE;
                }
            }

            // Any edit invalidates the redo history.
            this.RedoList.Clear();

            updateMasterFlg = true;
        }



        /// <summary>
        /// 戻るキュー生成
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit collection onto the base-class undo stack.
            MyUndoPush(this.mstSetsubiIkatsuListEdit);
        }

        /// <summary>
        /// 切り取って挿入する
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the ranges kept by the base class; when it is null nothing is inserted
            // and the change flag is left alone.
            if (range != null)
            {
                var tmpCellPosition = masterSpread.ActiveCellPosition;
                //選択欄から新規行処理
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // On the new-row placeholder, one blank row per row of every kept range is
                    // appended to the end.
                    foreach (var cr in range)
                    {
                        for (int i = 1; i <= cr.RowCount; i++)
                        {
                            UdtMstSetsubiIkatsu udtMstSetsubiIkatsu = new UdtMstSetsubiIkatsu();

                            udtMstSetsubiIkatsu.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                            udtMstSetsubiIkatsu.SEDAI_NO = (int)sedaiList.SelectedValue;
                            udtMstSetsubiIkatsu.IKATSU_SHORI_NO = null;
                            udtMstSetsubiIkatsu.IKATSU_SHORI_NM = string.Empty;
                            udtMstSetsubiIkatsu.KEISAN_PATTERN_CD = string.Empty;

                            udtMstSetsubiIkatsu.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsu_PropertyChanged);
                            mstSetsubiIkatsuListEdit.Add(udtMstSetsubiIkatsu);
                        }
                    }
                }
                if (masterSpread.SelectedItem != null)
                {
                    //同行上から処理
                    foreach (var cr in range)
                    {
                        // Blank rows are inserted at the selected item's position, one per row of
                        // every kept range; the index is looked up again before each insert.
                        if (cr.RowCount > 0)
                        {
                            for (int i = 1; i <= cr.RowCount; i++)
                            {
                                int idx = mstSetsubiIkatsuListEdit.IndexOf((UdtMstSetsubiIkatsu)masterSpread.SelectedItem);

                                UdtMstSetsubiIkatsu udtMstSetsubiIkatsu = new UdtMstSetsubiIkatsu();

                                udtMstSetsubiIkatsu.UPDATE_CD = SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.INSERT;
                                udtMstSetsubiIkatsu.SEDAI_NO = (int)sedaiList.SelectedValue;
                                udtMstSetsubiIkatsu.IKATSU_SHORI_NO = null;
                                udtMstSetsubiIkatsu.IKATSU_SHORI_NM = string.Empty;
                                udtMstSetsubiIkatsu.KEISAN_PATTERN_CD = string.Empty;

                                udtMstSetsubiIkatsu.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstSetsubiIkatsu_PropertyChanged);
                                mstSetsubiIkatsuListEdit.Insert(idx, udtMstSetsubiIkatsu);
                            }
                        }
                    }
                }

                // The cursor goes back to the cell saved before rows were inserted, so it does not
                // follow the shifted rows.
                masterSpread.ActiveCellPosition = tmpCellPosition;
                updateMasterFlg = true;
            }
        }

    }
}
