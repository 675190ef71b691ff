/*
 * Provides the maintenance window for the construction classification master: it fetches the rows
 * from a service, shows a deep copy in a grid, and writes back only the differences. GetMasterData
 * keeps the fetched rows in mstSekoList as the baseline and passes a copy to setEditList, which
 * binds it to masterSpread as mstSekoListEdit. Row inserts, undo and redo grow or swap
 * mstSekoListEdit, and every edit sets updateMasterFlg. UpdateMasterData validates the edit list,
 * compares it with the baseline to mark rows I, U or D, and sends only those rows; import instead
 * marks every baseline row D and sends it together with the spreadsheet rows. Export writes the
 * baseline in the same column layout that import reads.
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
    /// 施工分類マスタメンテナンス画面
    /// </summary>
    public partial class K0A0_010_SekoMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        /// <summary>
        /// 施工分類マスタリスト（取得時の値）
        /// </summary>
        private List<UdtMstSeko> mstSekoList = new List<UdtMstSeko>();

        /// <summary>
        /// 画面表示用施工分類マスタリスト
        /// </summary>
        private ObservableCollection<UdtMstSeko> mstSekoListEdit = new ObservableCollection<UdtMstSeko>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">ウィンドウモード</param>
        public K0A0_010_SekoMasterMaintenance(WindowMode _mode) : base(_mode)
        {
            this.Title = Resource.MstDisplay.WIN_K0A0_010;
            savediag.FileName = Resource.MstFiles.FILE_MST_SEKO;
            //-- セルの値が変わったら（編集・貼付け・切取り・削除）マスタ更新フラグを立てる（保存の対象にする）
            this.masterSpread.CellValueChanged += (sender, e) => this.updateMasterFlg = true;
        }

        /// <summary>
        /// 施工分類マスタ取得
        /// </summary>
        public override async void GetMasterData()
        {
            masterSpread.Focus();
            // Snapshots in the undo and redo stacks belong to the list being replaced, so both
            // stacks are emptied before a fresh list is loaded.
            this.UndoList.Clear();
            this.RedoList.Clear();
            // GetMasterData is async void, so callers cannot await it; the grid is filled only
            // after the service reply arrives.
            IEnumerable<UdtMstSeko> list = await this.getSekoMaster();
            // getSekoMaster returns null both for an empty status and for any status other than
            // SUCCESS, so either case shows the fetch error and closes the window rather than
            // leaving an empty grid.
            if (list == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            // mstSekoList is the baseline that updateMstDataShiborikomi diffs against and that
            // ExportMasterDataMain writes out.
            this.mstSekoList = list.ToList();
            // The grid gets a deep copy, so typing into a cell changes only mstSekoListEdit
            // objects; if both lists held the same objects, every edit would also change the
            // baseline and the diff would find nothing to send.
            this.setEditList(CommonUtility.DeepCopy<ObservableCollection<UdtMstSeko>>(new ObservableCollection<UdtMstSeko>(this.mstSekoList)));
        }

        /// <summary>
        /// 施工分類マスタ取得サービスの呼び出し（異常時は null）
        /// </summary>
        private async Task<IEnumerable<UdtMstSeko>> getSekoMaster()
        {
            // The request carries no payload; the reply holds a status text and, on success, the
            // row list.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0A0_MST_SEKO_GET_MSTSEKO_LIST);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // The status text is parsed by member name; a text that names no member of
            // K0A0_MST_SEKO makes Enum.Parse throw an ArgumentException instead of returning null.
            if (string.IsNullOrEmpty(status) || (K0A0_MST_SEKO)Enum.Parse(typeof(K0A0_MST_SEKO), status) != K0A0_MST_SEKO.SUCCESS)
            {
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstSeko>>(response);
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstSeko> list)
        {
            // The field is replaced before binding because insertNewRows, the undo stacks and the
            // update check all read mstSekoListEdit, so they follow whichever list is bound.
            this.mstSekoListEdit = list;
            // The position is captured before the rebind so that it can be restored afterwards.
            CellPosition position = masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstSekoListEdit;
            // The old position is kept only while the new list still has a row at that index; with
            // the cursor on row 5 and a RowCount of 3 after an undo, the cursor falls back to cell
            // (0, 0).
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// マスター用スプレッド設定（各列と非表示のデータ変更フラグ）
        /// </summary>
        public override void settingSpreadField()
        {
            // udt is never filled; it only lets GetPropertyName read names from the lambdas, so
            // each binding path follows a renamed property.
            UdtMstSeko udt = new UdtMstSeko();
            // Setting the count first makes indices 0 to 4 valid for the assignments below.
            masterSpread.ColumnCount = 5;
            // The required marker goes on the two columns that UpdateMasterData and the import
            // reject when they are empty.
            masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_SEKO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) } };
            // The code accepts only digits and letters, and the IME is switched off, so codes are
            // typed as single-byte text.
            masterSpread.Columns[0].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[0].Width = 120;

            masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_SEKO_NM + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEKO_NM)) } };
            // The limit is counted in bytes, so double-byte characters reach it sooner: 512 of
            // them fill the 1024 bytes.
            masterSpread.Columns[1].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[1].Width = 200;

            masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_PRINT_SEKO_NM;
            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.PRINT_SEKO_NM)) } };
            masterSpread.Columns[2].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[2].Width = 200;

            masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_DISP_NO;
            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DISP_NO)) } };
            masterSpread.Columns[3].CellType = new TextCellType() { Format = "9" };
            masterSpread.Columns[3].Width = 100;

            // Column 4 binds UPDATE_CD and stays hidden, keeping the row's I, U or D code out of
            // view while it remains part of the row.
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
            if (this.mstSekoListEdit.Any(mstData => string.IsNullOrEmpty(Convert.ToString(mstData.SEKO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.SEKO_NM))))
            {
                // One row with an empty code or name blocks the whole save, before any service
                // call is made.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //-- Primary重複チェック
            string key = primaryCheck(this.mstSekoListEdit);
            // primaryCheck compares trimmed codes, so "A" and "A " count as the same key and block
            // the save.
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_SEKO_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The grid selects the first row whose trimmed code equals the duplicate; for
                // codes "01", "02", "01" that is the first row.
                this.masterSpread.SelectedItem = this.mstSekoListEdit.FirstOrDefault(ii => keyOf(ii) == key);
                return false;
            }

            // Only rows marked by the diff are sent; when nothing changed, the list is empty and
            // is still passed to the service.
            if (!await this.writeMstData(this.updateMstDataShiborikomi()))
            {
                // A failed write leaves the edit list as it was, so the user can correct it and
                // save again.
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Primaryキーの重複チェック
        /// </summary>
        /// <returns>重複したキー値（なければ空文字）</returns>
        private static string primaryCheck(IEnumerable<UdtMstSeko> checkDataList)
        {
            // Groups rows by trimmed code and returns the key of the first repeated group, in the
            // order keys first appear; codes "B", "A", "B", "A" give "B". With no duplicate it
            // returns an empty string, which callers treat as a pass.
            return checkDataList.GroupBy(p => keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 行のキー値
        /// </summary>
        private static string keyOf(UdtMstSeko mstData)
        {
            // Trimming makes leading and trailing spaces irrelevant in both the duplicate check
            // and the diff.
            return Convert.ToString(mstData.SEKO_CD).Trim();
        }

        /// <summary>
        /// 取得時の値と比べて、登録（I）・更新（U）・削除（D）の対象を選り込む
        /// </summary>
        private IEnumerable<UdtMstSeko> updateMstDataShiborikomi()
        {
            List<UdtMstSeko> updateList = new List<UdtMstSeko>();
            foreach (UdtMstSeko edit in this.mstSekoListEdit)
            {
                // Rows are matched by trimmed code, so a row whose code was changed counts as a
                // delete of the old code plus an insert of the new one.
                UdtMstSeko org = this.mstSekoList.FirstOrDefault(m => keyOf(m) == keyOf(edit));
                if (org == null)
                {
                    // A code missing from the baseline marks a new row; the code is written onto
                    // the edit object itself.
                    edit.UPDATE_CD = "I";
                    updateList.Add(edit);
                }
                else if (Convert.ToString(org.SEKO_NM) != Convert.ToString(edit.SEKO_NM) || Convert.ToString(org.PRINT_SEKO_NM) != Convert.ToString(edit.PRINT_SEKO_NM) || Convert.ToString(org.DISP_NO) != Convert.ToString(edit.DISP_NO))
                {
                    // A matched row is sent only when its name, print name or display order
                    // differs when compared as text; a row with identical values is left out of
                    // the payload.
                    edit.UPDATE_CD = "U";
                    updateList.Add(edit);
                }
            }
            foreach (UdtMstSeko org in this.mstSekoList.Where(m => !this.mstSekoListEdit.Any(e => keyOf(e) == keyOf(m))))
            {
                org.UPDATE_CD = "D";
                updateList.Add(org);
            }
            // The list holds the inserts and updates in grid order, followed by the deletes.
            return updateList;
        }

        /// <summary>
        /// マスタデータ変更サービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstSeko> updateMstDataList)
        {
            // The result is true only for a non-empty SUCCESS status, the same test that
            // getSekoMaster applies to the fetch.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0A0_MST_SEKO_WRITE_MSTSEKO_LIST, updateMstDataList);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            return !string.IsNullOrEmpty(status) && (K0A0_MST_SEKO)Enum.Parse(typeof(K0A0_MST_SEKO), status) == K0A0_MST_SEKO.SUCCESS;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the grid adds the row, so an undo returns to the list
            // without it.
            this.MakingUndoList();
            ((UdtMstSeko)e.NewItem).UPDATE_CD = "I";
            // A new row counts as a change before any of its cells is typed into.
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 行追加時の処理（選択行の位置、新規入力行なら末尾に選択行数分追加）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            this.MakingUndoList();
            // The count is the total across all selected ranges: two ranges of 2 and 3 rows insert
            // 5 blank rows. The snapshot is taken first, so a single undo removes all of them.
            this.insertNewRows(this.masterSpread.SelectedRanges.Sum(r => r.RowCount));
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the copied rows; when it is null, nothing is inserted.
            if (range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                this.insertNewRows(range.Sum(r => r.RowCount));
                // Restoring the position puts the paste target on the first blank row that was
                // just inserted.
                this.masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 空行を選択行の位置（新規入力行なら末尾）に挿入する
        /// </summary>
        private void insertNewRows(int count)
        {
            // An index of -1 means append. It is chosen when the cursor is on the grid's new-row
            // line, and also whenever the selected item is not found in the list.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstSekoListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstSeko);
            // Every blank row goes in at the same index and pushes the earlier blanks down; with
            // index 2 and a count of 3, the blanks fill rows 2 to 4 and the old row 2 moves to 5.
            for (int i = 0; i < count; i++)
            {
                // Each blank row starts with UPDATE_CD "I" and an empty code and name, so
                // UpdateMasterData rejects the save until both are filled.
                UdtMstSeko newSeko = new UdtMstSeko() { UPDATE_CD = "I" };
                if (index < 0)
                {
                    this.mstSekoListEdit.Add(newSeko);
                }
                else
                {
                    this.mstSekoListEdit.Insert(index, newSeko);
                }
            }
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            this.MyUndoPush(this.mstSekoListEdit);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {
                // The current list goes onto the redo stack before the undo snapshot replaces it,
                // so a redo can bring it back.
                this.MyRedoPush(this.mstSekoListEdit);
                this.setEditList(this.MyUndoPop() as ObservableCollection<UdtMstSeko>);
                // Once the last snapshot is used, the undo buttons are disabled, and the change
                // flag is also cleared unless undoFlg is set.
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
                // The current list is saved for undo before the redo snapshot replaces it.
                this.MakingUndoList();
                this.setEditList(this.MyRedoPop() as ObservableCollection<UdtMstSeko>);
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // A redo reapplies an edit, so it always marks the data as changed.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号）を読み、既存データを置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_SEKO);
            List<UdtMstSeko> importList = new List<UdtMstSeko>();
            // The chosen file is copied to excelForPrint, and the rows are read from that copy.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            // Row 0 is the header row that ExportMasterDataMain writes, so reading starts at row 1
            // and runs through maxArea.Y. Columns 1 to 4 hold code, name, print name and display
            // order, and the row number in column 0 is ignored.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstSeko mstSeko = new UdtMstSeko() { UPDATE_CD = "I" };
                mstSeko.SEKO_CD = excelCreator.Pos(1, i).Str;
                mstSeko.SEKO_NM = excelCreator.Pos(2, i).Str;
                mstSeko.PRINT_SEKO_NM = excelCreator.Pos(3, i).Str;
                mstSeko.DISP_NO = excelCreator.Pos(4, i).Str;
                // The first row with an empty code or name stops the import; the message shows i,
                // the sheet row index counted with the header as 0.
                if (string.IsNullOrEmpty(Convert.ToString(mstSeko.SEKO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstSeko.SEKO_NM)))
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SEKO_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                importList.Add(mstSeko);
            }

            // Duplicate codes within the file stop the import before anything is sent, and the
            // message names the duplicate code.
            string key = primaryCheck(importList);
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_SEKO_CD + Resource.Display.TXT_SPACE + key, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //-- 既存マスタに削除フラグを立てて差し込む
            foreach (UdtMstSeko mstData in this.mstSekoList)
            {
                // Every fetched row is marked D and sent together with the imported rows marked I,
                // so one write call asks for all existing rows to be deleted and every file row to
                // be inserted.
                mstData.UPDATE_CD = "D";
            }
            // Union joins both lists into one payload; the method returns the write result and
            // does not refresh the grid.
            return await this.writeMstData(this.mstSekoList.Union(importList).ToList());
        }

        /// <summary>
        /// マスタデータエクスポート処理（取得時の値を出力）
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_SEKO);
            // The workbook is created with one sheet in the 2007 xlsx format.
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_SEKO;
            // Row 0 holds the headers, and the column order matches what ImportMasterDataMain
            // reads back.
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_SEKO_CD;
            excelCreator.Pos(2, 0).Str = Resource.MstDisplay.TXT_SEKO_NM;
            excelCreator.Pos(3, 0).Str = Resource.MstDisplay.TXT_PRINT_SEKO_NM;
            excelCreator.Pos(4, 0).Str = Resource.MstDisplay.TXT_DISP_NO;
            // row is both the sheet row and the 1-based number written in column 0, so the first
            // record lands on row 1 numbered "1".
            int row = 1;
            // The fetched baseline is exported, so unsaved edits in the grid do not appear in the
            // file.
            foreach (UdtMstSeko mstSeko in this.mstSekoList)
            {
                excelCreator.Pos(0, row).Str = row.ToString();
                excelCreator.Pos(1, row).Str = Convert.ToString(mstSeko.SEKO_CD);
                excelCreator.Pos(2, row).Str = Convert.ToString(mstSeko.SEKO_NM);
                excelCreator.Pos(3, row).Str = Convert.ToString(mstSeko.PRINT_SEKO_NM);
                excelCreator.Pos(4, row).Str = Convert.ToString(mstSeko.DISP_NO);
                row++;
            }
            return true;
        }
    }
}
