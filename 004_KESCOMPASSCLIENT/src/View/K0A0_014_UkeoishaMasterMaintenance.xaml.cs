/*
 * Lets the user maintain the contractor master (請負者マスタ) in a spreadsheet grid. Each row has a key
 * UKEOISHA_NO, a required name UKEOISHA_NM and five optional text fields, UKEOISHA_1 to
 * UKEOISHA_5. The list from the get service is kept unchanged as a baseline, and a deep copy is
 * bound to the grid for editing. Saving compares the two lists by trimmed key and sends only the
 * I/U/D rows to the edit service. Undo and redo swap whole snapshots of the edit collection and
 * rebind the grid through setEditList. Import from Excel replaces the whole master, and export
 * writes the fetched list rather than unsaved edits.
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
    /// 請負者マスタメンテナンス画面
    /// </summary>
    public partial class K0A0_014_UkeoishaMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        /// <summary>
        /// 請負者マスタリスト（取得時の値）
        /// </summary>
        private List<UdtMstUkeoisha> mstUkeoishaList = new List<UdtMstUkeoisha>();

        /// <summary>
        /// 画面表示用請負者マスタリスト
        /// </summary>
        private ObservableCollection<UdtMstUkeoisha> mstUkeoishaListEdit = new ObservableCollection<UdtMstUkeoisha>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">ウィンドウモード</param>
        public K0A0_014_UkeoishaMasterMaintenance(WindowMode _mode) : base(_mode)
        {
            this.Title = Resource.MstDisplay.WIN_K0A0_014;
            savediag.FileName = Resource.MstFiles.FILE_MST_UKEOISHA;
            //-- セルの値が変わったら（編集・貼付け・切取り・削除）マスタ更新フラグを立てる（保存の対象にする）
            this.masterSpread.CellValueChanged += (sender, e) => this.updateMasterFlg = true;
        }

        /// <summary>
        /// 請負者マスタ取得
        /// </summary>
        public override async void GetMasterData()
        {
            // The undo and redo stacks are emptied before fetching, because snapshots from a
            // previous load would not match the new baseline.
            masterSpread.Focus();
            this.UndoList.Clear();
            this.RedoList.Clear();
            IEnumerable<UdtMstUkeoisha> list = await this.getUkeoishaMaster();
            // A null list covers both a missing status and a non-SUCCESS status. The window closes
            // after the error, since there is no data to edit.
            if (list == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            this.mstUkeoishaList = list.ToList();
            // A deep copy is bound so grid edits land on separate objects.
            // updateMstDataShiborikomi can then compare each field against the untouched
            // originals.
            this.setEditList(CommonUtility.DeepCopy<ObservableCollection<UdtMstUkeoisha>>(new ObservableCollection<UdtMstUkeoisha>(this.mstUkeoishaList)));
        }

        /// <summary>
        /// 請負者マスタ取得サービスの呼び出し（異常時は null）
        /// </summary>
        private async Task<IEnumerable<UdtMstUkeoisha>> getUkeoishaMaster()
        {
            // A status string is read from the response and parsed into K0A0_MST_UKEOISHA. Only
            // SUCCESS lets the response body be read as the row list.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0A0_MST_UKEOISHA_GET_UKEOISHA_LIST);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // An empty status returns null without parsing. A non-empty status that names no
            // member makes Enum.Parse throw.
            if (string.IsNullOrEmpty(status) || (K0A0_MST_UKEOISHA)Enum.Parse(typeof(K0A0_MST_UKEOISHA), status) != K0A0_MST_UKEOISHA.SUCCESS)
            {
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstUkeoisha>>(response);
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstUkeoisha> list)
        {
            this.mstUkeoishaListEdit = list;
            // The cursor position is kept across the rebind when the new list still has that row.
            // Otherwise it moves to (0,0), for example after undoing an insert that removed the
            // row the cursor was on.
            CellPosition position = masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstUkeoishaListEdit;
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// マスター用スプレッド設定（各列と非表示のデータ変更フラグ）
        /// </summary>
        public override void settingSpreadField()
        {
            // The throwaway udt instance feeds lambdas to GetPropertyName, so each binding path
            // follows the actual property name.
            UdtMstUkeoisha udt = new UdtMstUkeoisha();
            // There are eight columns: the key, the name, the five optional text fields, and a
            // hidden UPDATE_CD column. Export and import use the same column order, shifted by one
            // for the row number.
            masterSpread.ColumnCount = 8;
            masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_UKEOISHA_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UKEOISHA_NO)) } };
            masterSpread.Columns[0].CellType = new TextCellType() { Format = "9" };
            masterSpread.Columns[0].Width = 100;

            masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_UKEOISHA_NM + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UKEOISHA_NM)) } };
            // The name and the five optional fields each allow 1024 bytes rather than characters,
            // so multibyte text fits fewer characters.
            masterSpread.Columns[1].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[1].Width = 200;

            masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_UKEOISHA_1;
            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UKEOISHA_1)) } };
            masterSpread.Columns[2].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[2].Width = 200;

            masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_UKEOISHA_2;
            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UKEOISHA_2)) } };
            masterSpread.Columns[3].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[3].Width = 200;

            masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_UKEOISHA_3;
            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UKEOISHA_3)) } };
            masterSpread.Columns[4].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[4].Width = 200;

            masterSpread.Columns[5].Header = Resource.MstDisplay.TXT_UKEOISHA_4;
            masterSpread.Columns[5].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UKEOISHA_4)) } };
            masterSpread.Columns[5].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[5].Width = 200;

            masterSpread.Columns[6].Header = Resource.MstDisplay.TXT_UKEOISHA_5;
            masterSpread.Columns[6].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UKEOISHA_5)) } };
            masterSpread.Columns[6].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[6].Width = 200;

            // The hidden last column binds UPDATE_CD, so the flag stays with the row object
            // through edits and snapshots.
            masterSpread.Columns[7].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
            masterSpread.Columns[7].IsVisible = false;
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
            if (this.mstUkeoishaListEdit.Any(mstData => string.IsNullOrEmpty(Convert.ToString(mstData.UKEOISHA_NO)) || string.IsNullOrEmpty(Convert.ToString(mstData.UKEOISHA_NM))))
            {
                // Only UKEOISHA_NO and UKEOISHA_NM are required. Empty UKEOISHA_1 to UKEOISHA_5
                // are accepted. A blank row added by insertNewRows fails this check until it is
                // filled in.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //-- Primary重複チェック
            string key = primaryCheck(this.mstUkeoishaListEdit);
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_UKEOISHA_NO), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The first row carrying the duplicated key is selected, and the save stops before
                // any request is sent.
                this.masterSpread.SelectedItem = this.mstUkeoishaListEdit.FirstOrDefault(ii => keyOf(ii) == key);
                return false;
            }

            // updateMstDataShiborikomi sets UPDATE_CD on the rows it returns, and writeMstData
            // sends them in one request. A false result leaves the grid unchanged for another try.
            if (!await this.writeMstData(this.updateMstDataShiborikomi()))
            {
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Primaryキーの重複チェック
        /// </summary>
        /// <returns>重複したキー値（なければ空文字）</returns>
        private static string primaryCheck(IEnumerable<UdtMstUkeoisha> checkDataList)
        {
            // Rows are grouped by the trimmed key text, and the first key appearing more than once
            // is returned. For example, keys 10, 20, 10 give "10". No duplicate gives an empty
            // string.
            return checkDataList.GroupBy(p => keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 行のキー値
        /// </summary>
        private static string keyOf(UdtMstUkeoisha mstData)
        {
            // Converting to text maps a null UKEOISHA_NO to an empty key, and trimming drops
            // surrounding spaces before comparison.
            return Convert.ToString(mstData.UKEOISHA_NO).Trim();
        }

        /// <summary>
        /// 取得時の値と比べて、登録（I）・更新（U）・削除（D）の対象を選り込む
        /// </summary>
        private IEnumerable<UdtMstUkeoisha> updateMstDataShiborikomi()
        {
            // Each edited row is looked up in the fetched list by key. A missing match becomes I.
            // A match with any of the six text fields changed becomes U. A match with all six
            // equal is skipped.
            List<UdtMstUkeoisha> updateList = new List<UdtMstUkeoisha>();
            foreach (UdtMstUkeoisha edit in this.mstUkeoishaListEdit)
            {
                UdtMstUkeoisha org = this.mstUkeoishaList.FirstOrDefault(m => keyOf(m) == keyOf(edit));
                if (org == null)
                {
                    edit.UPDATE_CD = "I";
                    updateList.Add(edit);
                }
                else if (Convert.ToString(org.UKEOISHA_NM) != Convert.ToString(edit.UKEOISHA_NM) || Convert.ToString(org.UKEOISHA_1) != Convert.ToString(edit.UKEOISHA_1) || Convert.ToString(org.UKEOISHA_2) != Convert.ToString(edit.UKEOISHA_2) || Convert.ToString(org.UKEOISHA_3) != Convert.ToString(edit.UKEOISHA_3) || Convert.ToString(org.UKEOISHA_4) != Convert.ToString(edit.UKEOISHA_4) || Convert.ToString(org.UKEOISHA_5) != Convert.ToString(edit.UKEOISHA_5))
                {
                    edit.UPDATE_CD = "U";
                    updateList.Add(edit);
                }
            }
            // Fetched rows whose key no longer appears in the edit list are sent as D, using the
            // fetched objects and so their original field values.
            foreach (UdtMstUkeoisha org in this.mstUkeoishaList.Where(m => !this.mstUkeoishaListEdit.Any(e => keyOf(e) == keyOf(m))))
            {
                org.UPDATE_CD = "D";
                updateList.Add(org);
            }
            return updateList;
        }

        /// <summary>
        /// マスタデータ変更サービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstUkeoisha> updateMstDataList)
        {
            // The whole I/U/D list goes as the body of a single request. True is returned only for
            // a non-empty status that parses to SUCCESS.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0A0_MST_UKEOISHA_EDIT_UKEOISHA_MST, updateMstDataList);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            return !string.IsNullOrEmpty(status) && (K0A0_MST_UKEOISHA)Enum.Parse(typeof(K0A0_MST_UKEOISHA), status) == K0A0_MST_UKEOISHA.SUCCESS;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            this.MakingUndoList();
            ((UdtMstUkeoisha)e.NewItem).UPDATE_CD = "I";
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 行追加時の処理（選択行の位置、新規入力行なら末尾に選択行数分追加）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            this.MakingUndoList();
            // The number of blank rows equals the total rows across all selected ranges. Selecting
            // rows 3 to 5 inserts three.
            this.insertNewRows(this.masterSpread.SelectedRanges.Sum(r => r.RowCount));
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // The base-class range must be non-null for anything to be inserted. Its ranges' row
            // counts set how many blanks are added.
            if (range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                this.insertNewRows(range.Sum(r => r.RowCount));
                // Putting the cursor back on the saved position leaves it on the first inserted
                // blank row, ready for the pasted data.
                this.masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 空行を選択行の位置（新規入力行なら末尾）に挿入する
        /// </summary>
        private void insertNewRows(int count)
        {
            // The index is -1 when the active row is the grid's new-item row. IndexOf also returns
            // -1 for a SelectedItem not in the list. Either way the blanks are appended at the
            // end.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstUkeoishaListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstUkeoisha);
            for (int i = 0; i < count; i++)
            {
                UdtMstUkeoisha newUkeoisha = new UdtMstUkeoisha() { UPDATE_CD = "I" };
                if (index < 0)
                {
                    this.mstUkeoishaListEdit.Add(newUkeoisha);
                }
                else
                {
                    // Repeated inserts at one index stack the blanks directly above the selected
                    // row. For example, three blanks at index 2 occupy 2 to 4, and the selected
                    // row moves to 5.
                    this.mstUkeoishaListEdit.Insert(index, newUkeoisha);
                }
            }
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // The whole edit collection is pushed. Undo and redo later restore it through
            // setEditList rather than replaying single changes.
            this.MyUndoPush(this.mstUkeoishaListEdit);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {
                // The state being left is pushed onto the redo stack first, then the popped
                // snapshot is bound to the grid.
                this.MyRedoPush(this.mstUkeoishaListEdit);
                this.setEditList(this.MyUndoPop() as ObservableCollection<UdtMstUkeoisha>);
                // Reaching the bottom of the undo stack disables both undo controls. The update
                // flag is cleared unless undoFlg is set.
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
                // The current state is saved onto the undo stack before the redo snapshot is
                // bound, keeping the two stacks symmetrical.
                this.MakingUndoList();
                this.setEditList(this.MyRedoPop() as ObservableCollection<UdtMstUkeoisha>);
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // The update flag is set after any redo so the restored edits count as unsaved.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号）を読み、既存データを置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_UKEOISHA);
            List<UdtMstUkeoisha> importList = new List<UdtMstUkeoisha>();
            // The chosen file is copied to excelForPrint, and only the copy is opened for reading.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            // Row 0 holds the headers, so data is read from rows 1 to maxArea.Y inclusive. Columns
            // 1 to 7 map to the key, the name and UKEOISHA_1 to UKEOISHA_5, and column 0 is
            // skipped.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstUkeoisha mstUkeoisha = new UdtMstUkeoisha() { UPDATE_CD = "I" };
                // A key cell that does not parse as an integer leaves UKEOISHA_NO null, and the
                // required-field check below then stops the import.
                mstUkeoisha.UKEOISHA_NO = int.TryParse(excelCreator.Pos(1, i).Str, out int ukeoisha_no) ? ukeoisha_no : (int?)null;
                mstUkeoisha.UKEOISHA_NM = excelCreator.Pos(2, i).Str;
                mstUkeoisha.UKEOISHA_1 = excelCreator.Pos(3, i).Str;
                mstUkeoisha.UKEOISHA_2 = excelCreator.Pos(4, i).Str;
                mstUkeoisha.UKEOISHA_3 = excelCreator.Pos(5, i).Str;
                mstUkeoisha.UKEOISHA_4 = excelCreator.Pos(6, i).Str;
                mstUkeoisha.UKEOISHA_5 = excelCreator.Pos(7, i).Str;
                if (string.IsNullOrEmpty(Convert.ToString(mstUkeoisha.UKEOISHA_NO)) || string.IsNullOrEmpty(Convert.ToString(mstUkeoisha.UKEOISHA_NM)))
                {
                    // The import stops at the first row missing the key or name and reports that
                    // row index i. Rows read before it are discarded and nothing is sent.
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_UKEOISHA_NO), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                importList.Add(mstUkeoisha);
            }

            // Duplicates are checked only within the imported sheet. Matching keys in the current
            // master are not an error, because every existing row is deleted anyway.
            string key = primaryCheck(importList);
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_UKEOISHA_NO + Resource.Display.TXT_SPACE + key, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //-- 既存マスタに削除フラグを立てて差し込む
            foreach (UdtMstUkeoisha mstData in this.mstUkeoishaList)
            {
                mstData.UPDATE_CD = "D";
            }
            return await this.writeMstData(this.mstUkeoishaList.Union(importList).ToList());
        }

        /// <summary>
        /// マスタデータエクスポート処理（取得時の値を出力）
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_UKEOISHA);
            // A one-sheet workbook is created. Row 0 gets a number header followed by the seven
            // field headers, in the same column order that import reads.
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_UKEOISHA;
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_UKEOISHA_NO;
            excelCreator.Pos(2, 0).Str = Resource.MstDisplay.TXT_UKEOISHA_NM;
            excelCreator.Pos(3, 0).Str = Resource.MstDisplay.TXT_UKEOISHA_1;
            excelCreator.Pos(4, 0).Str = Resource.MstDisplay.TXT_UKEOISHA_2;
            excelCreator.Pos(5, 0).Str = Resource.MstDisplay.TXT_UKEOISHA_3;
            excelCreator.Pos(6, 0).Str = Resource.MstDisplay.TXT_UKEOISHA_4;
            excelCreator.Pos(7, 0).Str = Resource.MstDisplay.TXT_UKEOISHA_5;
            int row = 1;
            foreach (UdtMstUkeoisha mstUkeoisha in this.mstUkeoishaList)
            {
                // Column 0 gets a running number starting at 1. Import ignores this column, so an
                // exported file can be imported back unchanged.
                excelCreator.Pos(0, row).Str = row.ToString();
                excelCreator.Pos(1, row).Str = Convert.ToString(mstUkeoisha.UKEOISHA_NO);
                excelCreator.Pos(2, row).Str = Convert.ToString(mstUkeoisha.UKEOISHA_NM);
                excelCreator.Pos(3, row).Str = Convert.ToString(mstUkeoisha.UKEOISHA_1);
                excelCreator.Pos(4, row).Str = Convert.ToString(mstUkeoisha.UKEOISHA_2);
                excelCreator.Pos(5, row).Str = Convert.ToString(mstUkeoisha.UKEOISHA_3);
                excelCreator.Pos(6, row).Str = Convert.ToString(mstUkeoisha.UKEOISHA_4);
                excelCreator.Pos(7, row).Str = Convert.ToString(mstUkeoisha.UKEOISHA_5);
                row++;
            }
            return true;
        }
    }
}
