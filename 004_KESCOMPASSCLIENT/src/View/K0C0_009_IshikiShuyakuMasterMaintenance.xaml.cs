/*
 * Lets the user edit the ishiki-shuyaku master rows of the generation selected in sedaiList in a
 * grid, then saves, imports or exports them. GetMasterData fetches the rows into
 * mstIshikiShuyakuList, which stays as the fetched baseline, and binds a CommonUtility.DeepCopy
 * result to masterSpread as mstIshikiShuyakuListEdit. Typing, row insertion and undo/redo
 * snapshots all act on the edit collection, and updateMasterFlg marks the screen as changed. On
 * save, required-field and duplicate-key checks run first. The edit list is then compared with the
 * baseline by the trimmed MEISHO_CD/TEKIYO_CD key, and the resulting I, U and D rows go to the
 * service in one call. Import replaces the whole generation from the first Excel sheet, and export
 * writes the baseline rows to a new workbook.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using GrapeCity.Windows.SpreadGrid;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 意匠集約マスタメンテナンス画面
    /// </summary>
    public partial class K0C0_009_IshikiShuyakuMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// 意匠集約マスタリスト（取得時の値）
        /// </summary>
        private List<UdtMstIshikiShuyaku> mstIshikiShuyakuList = new List<UdtMstIshikiShuyaku>();

        /// <summary>
        /// 画面表示用意匠集約マスタリスト
        /// </summary>
        private ObservableCollection<UdtMstIshikiShuyaku> mstIshikiShuyakuListEdit = new ObservableCollection<UdtMstIshikiShuyaku>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">ウィンドウモード</param>
        public K0C0_009_IshikiShuyakuMasterMaintenance(WindowMode _mode) : base(11, _mode, false)
        {
            this.Title = Resource.MstDisplay.WIN_K0C0_009;
            // Preset so the save dialog opens with this master's file name already filled in.
            savediag.FileName = Resource.MstFiles.FILE_MST_ISHIKI_SHUYAKU;
            //-- セルの値が変わったら（編集・貼付け・切取り・削除）マスタ更新フラグを立てる（保存の対象にする）
            this.masterSpread.CellValueChanged += (sender, e) => this.updateMasterFlg = true;
        }

        /// <summary>
        /// 意匠集約マスタ取得
        /// </summary>
        public override async void GetMasterData()
        {
            // Clearing both stacks drops snapshots taken from previously loaded rows, so undo
            // cannot bring back rows from an earlier fetch.
            masterSpread.Focus();
            this.UndoList.Clear();
            this.RedoList.Clear();
            //-- 世代一覧を先に設定する（取得は選択中の世代で行う）
            if (this.sedaiList.ItemsSource == null)
            {
                await this.settingSedaiCombo();
            }
            // The fetch casts sedaiList.SelectedValue to int, so a generation must be selected by
            // this point; a null selection would make the cast throw.
            IEnumerable<UdtMstIshikiShuyaku> list = await this.getIshikiShuyakuMaster();
            // Null means the service did not report SUCCESS. The screen has no rows to work with,
            // so it shows the error and closes.
            if (list == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            // Kept as the fetched baseline. The save diff and the export both read this list, so
            // it must not be the collection bound to the grid.
            this.mstIshikiShuyakuList = list.ToList();
            // The grid gets the DeepCopy result instead of the baseline rows themselves, so grid
            // edits stay apart from mstIshikiShuyakuList for the later comparison.
            this.setEditList(CommonUtility.DeepCopy<ObservableCollection<UdtMstIshikiShuyaku>>(new ObservableCollection<UdtMstIshikiShuyaku>(this.mstIshikiShuyakuList)));
        }

        /// <summary>
        /// 意匠集約マスタ取得サービスの呼び出し（異常時は null）
        /// </summary>
        private async Task<IEnumerable<UdtMstIshikiShuyaku>> getIshikiShuyakuMaster()
        {
            // Only rows of the selected generation are requested; the generation number is sent as
            // an int?.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0C0_MST_ISHIKI_SHUYAKU_GET_MST_ISHIKI_SHUYAKU_LIST, (int?)(int)this.sedaiList.SelectedValue);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // A missing status or any status other than SUCCESS gives null. A non-empty status
            // that is not a member name of K0C0_MST_ISHIKI_SHUYAKU makes Enum.Parse throw instead.
            if (string.IsNullOrEmpty(status) || (K0C0_MST_ISHIKI_SHUYAKU)Enum.Parse(typeof(K0C0_MST_ISHIKI_SHUYAKU), status) != K0C0_MST_ISHIKI_SHUYAKU.SUCCESS)
            {
                return null;
            }
            // Reached only on SUCCESS, so callers read null as failure and anything else as the
            // row list.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshikiShuyaku>>(response);
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstIshikiShuyaku> list)
        {
            // The field is replaced by the given collection rather than filled from it, so a
            // popped undo/redo snapshot becomes the live edit list.
            this.mstIshikiShuyakuListEdit = list;
            // The active cell is read before rebinding, because setting ItemsSource resets the
            // grid's rows.
            CellPosition position = masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstIshikiShuyakuListEdit;
            // The old position is kept only if that row still exists. Example: active row 7 and a
            // new list of 5 rows gives 5 > 7 false, so the cursor moves to cell (0, 0).
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// マスター用スプレッド設定（各列と非表示のデータ変更フラグ）
        /// </summary>
        public override void settingSpreadField()
        {
            // This instance is only the target of the property expressions given to
            // CommonUtility.GetPropertyName; its values are never read.
            UdtMstIshikiShuyaku udt = new UdtMstIshikiShuyaku();
            // Four visible code columns plus one hidden column. Every column index used below must
            // stay under this count.
            masterSpread.ColumnCount = 5;
            // The required-item suffix matches the save and import checks, which reject a row when
            // any of the four codes is empty.
            masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) } };
            masterSpread.Columns[0].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[0].Width = 120;

            masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) } };
            masterSpread.Columns[1].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[1].Width = 120;

            masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_SHUYAKU_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUYAKU_MEISHO_CD)) } };
            masterSpread.Columns[2].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[2].Width = 120;

            masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_SHUYAKU_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUYAKU_TEKIYO_CD)) } };
            masterSpread.Columns[3].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[3].Width = 120;

            // The hidden column is bound to UPDATE_CD and has no header, so the I/U/D flag is
            // never shown to the user.
            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
            masterSpread.Columns[4].IsVisible = false;
        }

        /// <summary>
        /// 画面検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        /// <summary>
        /// マスタデータの更新処理
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            //-- 入力チェック
            if (this.mstIshikiShuyakuListEdit.Any(mstData => string.IsNullOrEmpty(Convert.ToString(mstData.MEISHO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.TEKIYO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.SHUYAKU_MEISHO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.SHUYAKU_TEKIYO_CD))))
            {
                // Returns before the duplicate check and the service call, so nothing is sent
                // while any row lacks one of the four codes.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //-- Primary重複チェック
            string key = primaryCheck(this.mstIshikiShuyakuListEdit);
            // primaryCheck returns an empty string when no key repeats, so any other value is the
            // first duplicated key.
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_MEISHO_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Selects the first row with that key so the user is shown one of the clashing
                // rows.
                this.masterSpread.SelectedItem = this.mstIshikiShuyakuListEdit.FirstOrDefault(ii => keyOf(ii) == key);
                return false;
            }

            // updateMstDataShiborikomi sets UPDATE_CD on the rows it returns, including baseline
            // rows it marks D. Rows equal to the baseline are left out of the request.
            if (!await this.writeMstData(this.updateMstDataShiborikomi()))
            {
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // True only after the write service reported SUCCESS.
            return true;
        }

        /// <summary>
        /// Primaryキーの重複チェック
        /// </summary>
        /// <returns>重複したキー値（なければ空文字）</returns>
        private static string primaryCheck(IEnumerable<UdtMstIshikiShuyaku> checkDataList)
        {
            // Groups rows by keyOf and takes the first key held by more than one row. Example:
            // keys A1,02, A1,02 and B3,01 give A1,02. With no repeats, FirstOrDefault yields null
            // and ?? turns it into an empty string.
            return checkDataList.GroupBy(p => keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 行のキー値
        /// </summary>
        private static string keyOf(UdtMstIshikiShuyaku mstData)
        {
            // MEISHO_CD and TEKIYO_CD are each trimmed and joined with a comma. Example: " A1 "
            // and "02" give "A1,02", so surrounding spaces do not make two rows distinct. The
            // SHUYAKU codes are not part of the key.
            return string.Join(",", Convert.ToString(mstData.MEISHO_CD).Trim(), Convert.ToString(mstData.TEKIYO_CD).Trim());
        }

        /// <summary>
        /// 取得時の値と比べて、登録（I）・更新（U）・削除（D）の対象を選り込む
        /// </summary>
        private IEnumerable<UdtMstIshikiShuyaku> updateMstDataShiborikomi()
        {
            List<UdtMstIshikiShuyaku> updateList = new List<UdtMstIshikiShuyaku>();
            foreach (UdtMstIshikiShuyaku edit in this.mstIshikiShuyakuListEdit)
            {
                UdtMstIshikiShuyaku org = this.mstIshikiShuyakuList.FirstOrDefault(m => keyOf(m) == keyOf(edit));
                // No baseline row has this key, so the row is new.
                if (org == null)
                {
                    edit.UPDATE_CD = "I";
                    updateList.Add(edit);
                }
                else if (Convert.ToString(org.SHUYAKU_MEISHO_CD) != Convert.ToString(edit.SHUYAKU_MEISHO_CD) || Convert.ToString(org.SHUYAKU_TEKIYO_CD) != Convert.ToString(edit.SHUYAKU_TEKIYO_CD))
                {
                    // Only the two SHUYAKU codes are compared, as strings. A matched row with both
                    // unchanged gets no flag and is not sent.
                    edit.UPDATE_CD = "U";
                    updateList.Add(edit);
                }
            }
            // Baseline rows whose key no longer appears in the edit list were deleted. The
            // baseline objects themselves are flagged D and sent.
            foreach (UdtMstIshikiShuyaku org in this.mstIshikiShuyakuList.Where(m => !this.mstIshikiShuyakuListEdit.Any(e => keyOf(e) == keyOf(m))))
            {
                org.UPDATE_CD = "D";
                updateList.Add(org);
            }
            return updateList;
        }

        /// <summary>
        /// マスタデータ変更サービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstIshikiShuyaku> updateMstDataList)
        {
            // All I, U and D rows go to the service in this single request.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0C0_MST_ISHIKI_SHUYAKU_WRITE_MST_ISHIKI_SHUYAKU, updateMstDataList);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // True only when the status is non-empty and parses to SUCCESS.
            return !string.IsNullOrEmpty(status) && (K0C0_MST_ISHIKI_SHUYAKU)Enum.Parse(typeof(K0C0_MST_ISHIKI_SHUYAKU), status) == K0C0_MST_ISHIKI_SHUYAKU.SUCCESS;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the grid's new row gets its values, so undo returns to
            // the list without that row.
            this.MakingUndoList();
            ((UdtMstIshikiShuyaku)e.NewItem).UPDATE_CD = "I";
            ((UdtMstIshikiShuyaku)e.NewItem).SEDAI_NO = (int)this.sedaiList.SelectedValue;
            // Marks the screen as changed as soon as the new-entry row is started, before any code
            // is typed.
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 行追加時の処理（選択行の位置、新規入力行なら末尾に選択行数分追加）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The snapshot comes first, so one undo removes every row inserted here.
            this.MakingUndoList();
            // The count is the total rows across all selected ranges. Example: rows 2–4 plus row 8
            // selected gives 3 + 1 = 4 blank rows.
            this.insertNewRows(this.masterSpread.SelectedRanges.Sum(r => r.RowCount));
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // When range is null, no rows are inserted and the active cell is left as is.
            if (range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                // Inserts one blank row per row in range, then restores the active cell so the
                // paste starts at the first inserted row.
                this.insertNewRows(range.Sum(r => r.RowCount));
                this.masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 空行を選択行の位置（新規入力行なら末尾）に挿入する
        /// </summary>
        private void insertNewRows(int count)
        {
            // -1 means append. This happens when the active row is the grid's new-entry row, and
            // also when the selected item is not in the list, because IndexOf then returns -1.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstIshikiShuyakuListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstIshikiShuyaku);
            for (int i = 0; i < count; i++)
            {
                UdtMstIshikiShuyaku newIshikiShuyaku = new UdtMstIshikiShuyaku() { UPDATE_CD = "I", SEDAI_NO = (int)this.sedaiList.SelectedValue };
                if (index < 0)
                {
                    this.mstIshikiShuyakuListEdit.Add(newIshikiShuyaku);
                }
                else
                {
                    // Every insert uses the same index, so each new row pushes the earlier ones
                    // down. Example: index 3 and count 2 put both blank rows at 3 and 4, and the
                    // former row 3 moves to 5.
                    this.mstIshikiShuyakuListEdit.Insert(index, newIshikiShuyaku);
                }
            }
            // Set even when count is 0.
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit collection. Undo and redo later pass the popped collection
            // to setEditList, which binds it to the grid.
            this.MyUndoPush(this.mstIshikiShuyakuListEdit);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {
                // The current collection goes to the redo stack before it is replaced, so redo can
                // bring it back.
                this.MyRedoPush(this.mstIshikiShuyakuListEdit);
                this.setEditList(this.MyUndoPop() as ObservableCollection<UdtMstIshikiShuyaku>);
                // An empty undo stack means the earliest snapshot is now shown. The undo buttons
                // are disabled, and unless undoFlg is set the screen counts as unchanged again.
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
        /// やり直し
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                // The current collection is pushed to undo before the redo snapshot replaces it,
                // so undo can step back once more.
                this.MakingUndoList();
                this.setEditList(this.MyRedoPop() as ObservableCollection<UdtMstIshikiShuyaku>);
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // A redo always counts as an unsaved change.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号）を読み、既存データを置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Called with the template path and this master's file name before the chosen file is
            // copied to excelForPrint.
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_ISHIKI_SHUYAKU);
            List<UdtMstIshikiShuyaku> importList = new List<UdtMstIshikiShuyaku>();
            // The workbook is read from a copy at excelForPrint, not from the user's file.
            // File.Copy without an overwrite flag throws if that path already exists.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            // Only the first sheet is read.
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            // Row 0 is the header row that export writes, so reading starts at row 1 and runs to
            // maxArea.Y inclusive. Column 0 holds the row number and is not read.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstIshikiShuyaku mstIshikiShuyaku = new UdtMstIshikiShuyaku() { UPDATE_CD = "I", SEDAI_NO = (int)this.sedaiList.SelectedValue };
                mstIshikiShuyaku.MEISHO_CD = excelCreator.Pos(1, i).Str;
                mstIshikiShuyaku.TEKIYO_CD = excelCreator.Pos(2, i).Str;
                mstIshikiShuyaku.SHUYAKU_MEISHO_CD = excelCreator.Pos(3, i).Str;
                mstIshikiShuyaku.SHUYAKU_TEKIYO_CD = excelCreator.Pos(4, i).Str;
                // The first row missing any of the four codes aborts the whole import, and nothing
                // is sent. The message shows the sheet row index i.
                if (string.IsNullOrEmpty(Convert.ToString(mstIshikiShuyaku.MEISHO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstIshikiShuyaku.TEKIYO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstIshikiShuyaku.SHUYAKU_MEISHO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstIshikiShuyaku.SHUYAKU_TEKIYO_CD)))
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MEISHO_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                importList.Add(mstIshikiShuyaku);
            }

            // Duplicates are checked only within the sheet, using the same trimmed key as the
            // grid.
            string key = primaryCheck(importList);
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_MEISHO_CD + Resource.Display.TXT_SPACE + key, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //-- 既存マスタに削除フラグを立てて差し込む
            foreach (UdtMstIshikiShuyaku mstData in this.mstIshikiShuyakuList)
            {
                // Every baseline row is flagged D, so the single write removes the generation's
                // current rows and adds the sheet rows. Unsaved grid edits are not part of this
                // request.
                mstData.UPDATE_CD = "D";
            }
            return await this.writeMstData(this.mstIshikiShuyakuList.Union(importList).ToList());
        }

        /// <summary>
        /// マスタデータエクスポート処理（取得時の値を出力）
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // Writes mstIshikiShuyakuList, the rows as last fetched, so unsaved grid edits are not
            // in the file.
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_ISHIKI_SHUYAKU);
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_ISHIKI_SHUYAKU;
            // Row 0 holds headers in the column order that import reads back: column 0 is the row
            // number and columns 1–4 are the codes.
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, 0).Str = Resource.MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(3, 0).Str = Resource.MstDisplay.TXT_SHUYAKU_MEISHO_CD;
            excelCreator.Pos(4, 0).Str = Resource.MstDisplay.TXT_SHUYAKU_TEKIYO_CD;
            int row = 1;
            foreach (UdtMstIshikiShuyaku mstIshikiShuyaku in this.mstIshikiShuyakuList)
            {
                // Column 0 gets a running number starting at 1, which import skips.
                excelCreator.Pos(0, row).Str = row.ToString();
                excelCreator.Pos(1, row).Str = Convert.ToString(mstIshikiShuyaku.MEISHO_CD);
                excelCreator.Pos(2, row).Str = Convert.ToString(mstIshikiShuyaku.TEKIYO_CD);
                excelCreator.Pos(3, row).Str = Convert.ToString(mstIshikiShuyaku.SHUYAKU_MEISHO_CD);
                excelCreator.Pos(4, row).Str = Convert.ToString(mstIshikiShuyaku.SHUYAKU_TEKIYO_CD);
                row++;
            }
            return true;
        }
    }
}
