/*
 * Maintains the unit-conversion master: it fetches the rows from a service, shows an editable copy
 * in the spread grid, and on save sends only the rows that differ from the fetched list, each
 * marked I, U or D. Two lists are kept. mstTaniHenkanList is the fetched baseline, and
 * mstTaniHenkanListEdit is the collection bound to the grid. Undo and redo push and pop whole edit
 * collections through the base class and rebind them with setEditList. Import sends every fetched
 * row as D plus every file row as I, and export writes the fetched baseline to Excel, not the grid
 * contents.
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
    /// 単位変換マスタメンテナンス画面
    /// </summary>
    public partial class K0A0_008_TaniHenkanMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        /// <summary>
        /// 単位変換マスタリスト（取得時の値）
        /// </summary>
        private List<UdtMstTaniHenkan> mstTaniHenkanList = new List<UdtMstTaniHenkan>();

        /// <summary>
        /// 画面表示用単位変換マスタリスト
        /// </summary>
        private ObservableCollection<UdtMstTaniHenkan> mstTaniHenkanListEdit = new ObservableCollection<UdtMstTaniHenkan>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">ウィンドウモード</param>
        public K0A0_008_TaniHenkanMasterMaintenance(WindowMode _mode) : base(_mode)
        {
            this.Title = Resource.MstDisplay.WIN_K0A0_008;
            // Default file name offered when the master is exported.
            savediag.FileName = Resource.MstFiles.FILE_MST_TANI_HENKAN;
            //-- セルの値が変わったら（編集・貼付け・切取り・削除）マスタ更新フラグを立てる（保存の対象にする）
            this.masterSpread.CellValueChanged += (sender, e) => this.updateMasterFlg = true;
        }

        /// <summary>
        /// 単位変換マスタ取得
        /// </summary>
        public override async void GetMasterData()
        {
            masterSpread.Focus();
            // Both stacks are cleared because the edit collection is about to be replaced, and
            // older snapshots belong to the previous load.
            this.UndoList.Clear();
            this.RedoList.Clear();
            IEnumerable<UdtMstTaniHenkan> list = await this.getTaniHenkanMaster();
            // A null list means the service gave no status or a status other than SUCCESS; the
            // window then closes because there is nothing to edit.
            if (list == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            this.mstTaniHenkanList = list.ToList();
            // updateMstDataShiborikomi compares the grid rows with the fetched ones, so the grid
            // must hold separate objects; if both lists shared objects, every edit would look
            // unchanged and nothing would be saved.
            this.setEditList(CommonUtility.DeepCopy<ObservableCollection<UdtMstTaniHenkan>>(new ObservableCollection<UdtMstTaniHenkan>(this.mstTaniHenkanList)));
        }

        /// <summary>
        /// 単位変換マスタ取得サービスの呼び出し（異常時は null）
        /// </summary>
        private async Task<IEnumerable<UdtMstTaniHenkan>> getTaniHenkanMaster()
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0A0_MST_TANI_HENKAN_GET_TANI_HENKAN_LIST);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // An empty status counts as failure; a non-empty status is parsed by name into the
            // enum, and anything other than SUCCESS also returns null.
            if (string.IsNullOrEmpty(status) || (K0A0_MST_TANI_HENKAN)Enum.Parse(typeof(K0A0_MST_TANI_HENKAN), status) != K0A0_MST_TANI_HENKAN.SUCCESS)
            {
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstTaniHenkan>>(response);
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstTaniHenkan> list)
        {
            this.mstTaniHenkanListEdit = list;
            // The active cell is read before rebinding and then restored only if that row still
            // exists: for example, row 5 with a 3-row list gives 3 > 5 false, so the cursor goes
            // to (0,0).
            CellPosition position = masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstTaniHenkanListEdit;
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// マスター用スプレッド設定（各列と非表示のデータ変更フラグ）
        /// </summary>
        public override void settingSpreadField()
        {
            UdtMstTaniHenkan udt = new UdtMstTaniHenkan();
            // Two visible columns plus a third hidden one that carries UPDATE_CD for each row.
            masterSpread.ColumnCount = 3;
            masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_HENKANMAE_TANI_NM + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HENKANMAE_TANI_NM)) } };
            // The limit counts bytes, not characters, so multi-byte names reach it sooner.
            masterSpread.Columns[0].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[0].Width = 200;

            masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_TANI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANI_CD)) } };
            // Input is restricted by the editor's format string and the IME is switched off for
            // this code column.
            masterSpread.Columns[1].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[1].Width = 120;

            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
            // Hidden, but it stays bound so the I/U/D flag travels with the row object.
            masterSpread.Columns[2].IsVisible = false;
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
            if (this.mstTaniHenkanListEdit.Any(mstData => string.IsNullOrEmpty(Convert.ToString(mstData.HENKANMAE_TANI_NM)) || string.IsNullOrEmpty(Convert.ToString(mstData.TANI_CD))))
            {
                // Any single row with an empty name or code blocks the whole save; no partial
                // write is attempted.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //-- Primary重複チェック
            string key = primaryCheck(this.mstTaniHenkanListEdit);
            // Keys are compared after trimming, so "kg" and "kg " count as the same name and are
            // reported as a duplicate.
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_HENKANMAE_TANI_NM), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The first row with the duplicated key is selected so the user can find it.
                this.masterSpread.SelectedItem = this.mstTaniHenkanListEdit.FirstOrDefault(ii => keyOf(ii) == key);
                return false;
            }

            // Only the changed rows are sent; when nothing changed the list is empty but the
            // request is still made.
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
        private static string primaryCheck(IEnumerable<UdtMstTaniHenkan> checkDataList)
        {
            // Rows are grouped by trimmed key, and the first group with more than one member gives
            // the result; FirstOrDefault yields null when there are none, which ?? turns into the
            // empty string the callers test for.
            return checkDataList.GroupBy(p => keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 行のキー値
        /// </summary>
        private static string keyOf(UdtMstTaniHenkan mstData)
        {
            // Trimming makes leading and trailing blanks irrelevant to identity; letter case still
            // distinguishes keys.
            return Convert.ToString(mstData.HENKANMAE_TANI_NM).Trim();
        }

        /// <summary>
        /// 取得時の値と比べて、登録（I）・更新（U）・削除（D）の対象を選り込む
        /// </summary>
        private IEnumerable<UdtMstTaniHenkan> updateMstDataShiborikomi()
        {
            List<UdtMstTaniHenkan> updateList = new List<UdtMstTaniHenkan>();
            foreach (UdtMstTaniHenkan edit in this.mstTaniHenkanListEdit)
            {
                UdtMstTaniHenkan org = this.mstTaniHenkanList.FirstOrDefault(m => keyOf(m) == keyOf(edit));
                if (org == null)
                {
                    edit.UPDATE_CD = "I";
                    updateList.Add(edit);
                }
                else if (Convert.ToString(org.TANI_CD) != Convert.ToString(edit.TANI_CD))
                {
                    // Only TANI_CD is compared because the name is the key; rows with an equal
                    // code are left out of the request.
                    edit.UPDATE_CD = "U";
                    updateList.Add(edit);
                }
            }
            // Fetched rows whose key no longer appears in the grid were deleted by the user; this
            // scans the grid once per fetched row.
            foreach (UdtMstTaniHenkan org in this.mstTaniHenkanList.Where(m => !this.mstTaniHenkanListEdit.Any(e => keyOf(e) == keyOf(m))))
            {
                // The flag is set on the fetched object itself, so mstTaniHenkanList now carries D
                // on these rows.
                org.UPDATE_CD = "D";
                updateList.Add(org);
            }
            return updateList;
        }

        /// <summary>
        /// マスタデータ変更サービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstTaniHenkan> updateMstDataList)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0A0_MST_TANI_HENKAN_WRITE_TANI_HENKAN, updateMstDataList);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // The same status rule as the fetch applies: true only for a non-empty status that
            // parses to SUCCESS.
            return !string.IsNullOrEmpty(status) && (K0A0_MST_TANI_HENKAN)Enum.Parse(typeof(K0A0_MST_TANI_HENKAN), status) == K0A0_MST_TANI_HENKAN.SUCCESS;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the new row is committed, so undo returns to the grid
            // without it.
            this.MakingUndoList();
            ((UdtMstTaniHenkan)e.NewItem).UPDATE_CD = "I";
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 行追加時の処理（選択行の位置、新規入力行なら末尾に選択行数分追加）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            this.MakingUndoList();
            // The count is the total rows over all selected ranges: ranges of 2 and 3 rows add 5
            // blank rows.
            this.insertNewRows(this.masterSpread.SelectedRanges.Sum(r => r.RowCount));
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the copied ranges from the base class; when it is null there is nothing
            // to make room for.
            if (range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                this.insertNewRows(range.Sum(r => r.RowCount));
                // Each insert goes to the same index, so the saved position now points at the
                // first of the new blank rows.
                this.masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 空行を選択行の位置（新規入力行なら末尾）に挿入する
        /// </summary>
        private void insertNewRows(int count)
        {
            // -1 means append; that happens when the active row is the new-row line, and also when
            // the selected item is null or not found, because IndexOf returns -1.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstTaniHenkanListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstTaniHenkan);
            for (int i = 0; i < count; i++)
            {
                UdtMstTaniHenkan newTaniHenkan = new UdtMstTaniHenkan() { UPDATE_CD = "I" };
                if (index < 0)
                {
                    this.mstTaniHenkanListEdit.Add(newTaniHenkan);
                }
                else
                {
                    // Repeated inserts at one index stack the blanks above the selected row: index
                    // 2 and count 3 make rows 2 to 4 blank and move the old row 2 to row 5.
                    this.mstTaniHenkanListEdit.Insert(index, newTaniHenkan);
                }
            }
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // The current collection object is handed to the base stack, and undo later restores
            // it through setEditList.
            this.MyUndoPush(this.mstTaniHenkanListEdit);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {
                this.MyRedoPush(this.mstTaniHenkanListEdit);
                // The current list goes onto the redo stack first, so this step can be redone; the
                // popped list is then rebound to the grid.
                this.setEditList(this.MyUndoPop() as ObservableCollection<UdtMstTaniHenkan>);
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    // With the undo stack empty the grid is back at its oldest recorded state, so
                    // the unsaved-change flag is cleared unless undoFlg says otherwise.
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
                // The current state is pushed onto the undo stack before redoing, so the redo
                // itself can be undone.
                this.MakingUndoList();
                this.setEditList(this.MyRedoPop() as ObservableCollection<UdtMstTaniHenkan>);
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // Every redo counts as an unsaved change.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号）を読み、既存データを置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_TANI_HENKAN);
            List<UdtMstTaniHenkan> importList = new List<UdtMstTaniHenkan>();
            // The chosen file is copied to the work path and only the copy is opened.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            // Row 0 is the header and is skipped; rows 1 through maxArea.Y inclusive are read.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstTaniHenkan mstTaniHenkan = new UdtMstTaniHenkan() { UPDATE_CD = "I" };
                // Column 0 holds the row number written by export and is ignored; column 1 is the
                // name and column 2 is the code.
                mstTaniHenkan.HENKANMAE_TANI_NM = excelCreator.Pos(1, i).Str;
                mstTaniHenkan.TANI_CD = excelCreator.Pos(2, i).Str;
                if (string.IsNullOrEmpty(Convert.ToString(mstTaniHenkan.HENKANMAE_TANI_NM)) || string.IsNullOrEmpty(Convert.ToString(mstTaniHenkan.TANI_CD)))
                {
                    // The first incomplete row stops the import with its row index, and nothing is
                    // sent.
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_HENKANMAE_TANI_NM), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                importList.Add(mstTaniHenkan);
            }

            // Duplicates are checked only within the file; the fetched rows are replaced
            // wholesale, not merged.
            string key = primaryCheck(importList);
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_HENKANMAE_TANI_NM + Resource.Display.TXT_SPACE + key, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //-- 既存マスタに削除フラグを立てて差し込む
            foreach (UdtMstTaniHenkan mstData in this.mstTaniHenkanList)
            {
                // Every fetched row is marked for deletion so that the file's rows become the
                // whole master.
                mstData.UPDATE_CD = "D";
            }
            // The request carries the fetched rows as D followed by the imported rows as I;
            // unsaved grid edits take no part.
            return await this.writeMstData(this.mstTaniHenkanList.Union(importList).ToList());
        }

        /// <summary>
        /// マスタデータエクスポート処理（取得時の値を出力）
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_TANI_HENKAN);
            // A new workbook with a single sheet is created at the work path.
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_TANI_HENKAN;
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_HENKANMAE_TANI_NM;
            excelCreator.Pos(2, 0).Str = Resource.MstDisplay.TXT_TANI_CD;
            // The row counter is also written as the 1-based number in column 0, which matches
            // import starting at row 1 and ignoring column 0.
            int row = 1;
            // The fetched baseline is exported, so edits not yet saved do not appear in the file.
            foreach (UdtMstTaniHenkan mstTaniHenkan in this.mstTaniHenkanList)
            {
                excelCreator.Pos(0, row).Str = row.ToString();
                excelCreator.Pos(1, row).Str = Convert.ToString(mstTaniHenkan.HENKANMAE_TANI_NM);
                excelCreator.Pos(2, row).Str = Convert.ToString(mstTaniHenkan.TANI_CD);
                row++;
            }
            return true;
        }
    }
}
