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
    /// 印字順マスタメンテナンス画面（物件）
    /// </summary>
    public partial class K0C0_011_InjijunBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// 印字順マスタ（物件）リスト（取得時の値）
        /// </summary>
        private List<UdtMstInjijunB> mstInjijunBList = new List<UdtMstInjijunB>();

        /// <summary>
        /// 画面表示用印字順マスタ（物件）リスト
        /// </summary>
        private ObservableCollection<UdtMstInjijunB> mstInjijunBListEdit = new ObservableCollection<UdtMstInjijunB>();

        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="_mode">ウィンドウモード</param>
        public K0C0_011_InjijunBMasterMaintenance(int? bukenNo, WindowMode _mode) : base(bukenNo, _mode, true)
        {
            // Both service calls read .Value on this, so they need a non-null project number.
            this.bukenNO = bukenNo;
            this.Title = string.Format(Resource.MstDisplay.WIN_K0C0_011, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            // Default name offered by the save dialog; the export writes the same master.
            savediag.FileName = Resource.MstFiles.FILE_MST_INJIJUN;
            //-- セルの値が変わったら（編集・貼付け・切取り・削除）マスタ更新フラグを立てる（保存の対象にする）
            this.masterSpread.CellValueChanged += (sender, e) => this.updateMasterFlg = true;
        }

        /// <summary>
        /// 印字順マスタ（物件）取得
        /// </summary>
        public override async void GetMasterData()
        {
            masterSpread.Focus();
            // Snapshots from a previous load would restore rows of an older data set, so both
            // stacks are emptied before reloading.
            this.UndoList.Clear();
            this.RedoList.Clear();
            IEnumerable<UdtMstInjijunB> list = await this.getInjijunBMaster();
            if (list == null)
            {
                // A null list means the service call did not return SUCCESS. The window is closed
                // so it never stays open without a baseline to compare against.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            this.mstInjijunBList = list.ToList();
            // The grid gets a deep copy, so editing cells never changes the baseline objects that
            // updateMstDataShiborikomi and the export read.
            this.setEditList(CommonUtility.DeepCopy<ObservableCollection<UdtMstInjijunB>>(new ObservableCollection<UdtMstInjijunB>(this.mstInjijunBList)));
        }

        /// <summary>
        /// 印字順マスタ（物件）取得サービスの呼び出し（異常時は null）
        /// </summary>
        private async Task<IEnumerable<UdtMstInjijunB>> getInjijunBMaster()
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0C0_MST_INJIJUN_B_GET_MST_INJIJUN_B_LIST, this.bukenNO.Value);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // An empty status or any value other than SUCCESS returns null. Enum.Parse throws if
            // the status is not a name in K0C0_MST_INJIJUN.
            if (string.IsNullOrEmpty(status) || (K0C0_MST_INJIJUN)Enum.Parse(typeof(K0C0_MST_INJIJUN), status) != K0C0_MST_INJIJUN.SUCCESS)
            {
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstInjijunB>>(response);
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstInjijunB> list)
        {
            this.mstInjijunBListEdit = list;
            // The active cell is remembered before rebinding. If the new list is too short it
            // falls back to (0,0): with the cursor on row 7 and 5 rows after an undo, the cursor
            // moves to the first cell.
            CellPosition position = masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstInjijunBListEdit;
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// マスター用スプレッド設定（各列と非表示のデータ変更フラグ）
        /// </summary>
        public override void settingSpreadField()
        {
            UdtMstInjijunB udt = new UdtMstInjijunB();
            // Five visible columns plus a hidden sixth that carries each row's change code.
            masterSpread.ColumnCount = 6;
            masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) } };
            // IME is off because the code columns take plain single-byte input.
            masterSpread.Columns[0].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[0].Width = 120;

            masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) } };
            masterSpread.Columns[1].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[1].Width = 120;

            masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_INJIJUN_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.INJIJUN_NO)) } };
            masterSpread.Columns[2].CellType = new TextCellType() { Format = "9" };
            masterSpread.Columns[2].Width = 100;

            masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_MOTO_INJI_KEISHIKI_KBN;
            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_INJI_KEISHIKI_KBN)) } };
            masterSpread.Columns[3].CellType = new TextCellType() { Format = "9" };
            masterSpread.Columns[3].Width = 120;

            masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_TEI_INJI_KEISHIKI_KBN;
            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_INJI_KEISHIKI_KBN)) } };
            masterSpread.Columns[4].CellType = new TextCellType() { Format = "9" };
            masterSpread.Columns[4].Width = 120;

            // UPDATE_CD is bound but hidden, so the I/U/D code stays with the row object through
            // edits and undo snapshots.
            masterSpread.Columns[5].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
            masterSpread.Columns[5].IsVisible = false;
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
            if (this.mstInjijunBListEdit.Any(mstData => string.IsNullOrEmpty(Convert.ToString(mstData.MEISHO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.TEKIYO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.INJIJUN_NO))))
            {
                // Stops the save when any row has a blank name code, item code or print-order
                // number. Convert.ToString turns a null number into an empty string, so an empty
                // number cell counts as blank.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //-- Primary重複チェック
            string key = primaryCheck(this.mstInjijunBListEdit);
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_MEISHO_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Selects the first row with the duplicated key so the user can see where the
                // clash is.
                this.masterSpread.SelectedItem = this.mstInjijunBListEdit.FirstOrDefault(ii => keyOf(ii) == key);
                return false;
            }

            // Only rows that differ from the baseline are sent; an unchanged grid sends an empty
            // list.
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
        private static string primaryCheck(IEnumerable<UdtMstInjijunB> checkDataList)
        {
            // Groups rows by keyOf and returns the key of the first group with more than one row.
            // With rows A1,B2 / A1,B3 / A1,B2 the result is "A1,B2"; with no repeats it is the
            // empty string.
            return checkDataList.GroupBy(p => keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 行のキー値
        /// </summary>
        private static string keyOf(UdtMstInjijunB mstData)
        {
            // Key is the trimmed name code and item code joined by a comma, so " A1 " and "B2"
            // give "A1,B2". Rows differing only in surrounding spaces therefore count as
            // duplicates.
            return string.Join(",", Convert.ToString(mstData.MEISHO_CD).Trim(), Convert.ToString(mstData.TEKIYO_CD).Trim());
        }

        /// <summary>
        /// 取得時の値と比べて、登録（I）・更新（U）・削除（D）の対象を選り込む
        /// </summary>
        private IEnumerable<UdtMstInjijunB> updateMstDataShiborikomi()
        {
            List<UdtMstInjijunB> updateList = new List<UdtMstInjijunB>();
            foreach (UdtMstInjijunB edit in this.mstInjijunBListEdit)
            {
                // Rows are matched to the baseline by key, not by position, so moving or
                // re-sorting rows alone causes no update.
                UdtMstInjijunB org = this.mstInjijunBList.FirstOrDefault(m => keyOf(m) == keyOf(edit));
                if (org == null)
                {
                    edit.UPDATE_CD = "I";
                    updateList.Add(edit);
                }
                else if (Convert.ToString(org.INJIJUN_NO) != Convert.ToString(edit.INJIJUN_NO) || Convert.ToString(org.MOTO_INJI_KEISHIKI_KBN) != Convert.ToString(edit.MOTO_INJI_KEISHIKI_KBN) || Convert.ToString(org.TEI_INJI_KEISHIKI_KBN) != Convert.ToString(edit.TEI_INJI_KEISHIKI_KBN))
                {
                    // A matched row is sent as U only if one of the three non-key values changed.
                    // Matched rows with equal values are left out and keep their current code.
                    edit.UPDATE_CD = "U";
                    updateList.Add(edit);
                }
            }
            foreach (UdtMstInjijunB org in this.mstInjijunBList.Where(m => !this.mstInjijunBListEdit.Any(e => keyOf(e) == keyOf(m))))
            {
                // The code is set on the baseline object itself, so the baseline list now carries
                // these D marks.
                org.UPDATE_CD = "D";
                updateList.Add(org);
            }
            return updateList;
        }

        /// <summary>
        /// マスタデータ変更サービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstInjijunB> updateMstDataList)
        {
            foreach (UdtMstInjijunB mstData in updateMstDataList)
            {
                // Every row gets the project number before sending; imported and newly added rows
                // have none of their own.
                mstData.BUKEN_NO = this.bukenNO.Value;
            }
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0C0_MST_INJIJUN_B_WRITE_MST_INJIJUN_B, updateMstDataList);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // True only for a non-empty SUCCESS status; any other status is treated as a failed
            // write.
            return !string.IsNullOrEmpty(status) && (K0C0_MST_INJIJUN)Enum.Parse(typeof(K0C0_MST_INJIJUN), status) == K0C0_MST_INJIJUN.SUCCESS;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the grid adds the row, so one undo removes the new row
            // again.
            this.MakingUndoList();
            ((UdtMstInjijunB)e.NewItem).UPDATE_CD = "I";
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 行追加時の処理（選択行の位置、新規入力行なら末尾に選択行数分追加）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            this.MakingUndoList();
            // The row count is the total across all selected ranges: ranges of 2 rows and 1 row
            // insert 3 empty rows.
            this.insertNewRows(this.masterSpread.SelectedRanges.Sum(r => r.RowCount));
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // When range is null, nothing is inserted.
            if (range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                this.insertNewRows(range.Sum(r => r.RowCount));
                // insertNewRows shifts the rows down, so the cursor is put back on the first
                // inserted empty row, where the paste lands.
                this.masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 空行を選択行の位置（新規入力行なら末尾）に挿入する
        /// </summary>
        private void insertNewRows(int count)
        {
            // The new-row line, or no selected item (IndexOf gives -1), means appending at the
            // end. Otherwise every row is inserted at the selected index: with the selection at
            // index 2 and count 3, the empty rows take indexes 2 to 4 and the selected row moves
            // to 5.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstInjijunBListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstInjijunB);
            for (int i = 0; i < count; i++)
            {
                UdtMstInjijunB newInjijunB = new UdtMstInjijunB() { UPDATE_CD = "I" };
                if (index < 0)
                {
                    this.mstInjijunBListEdit.Add(newInjijunB);
                }
                else
                {
                    this.mstInjijunBListEdit.Insert(index, newInjijunB);
                }
            }
            // Inserted empty rows make the grid differ from the saved state even before any cell
            // is typed.
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit list; setEditList later swaps in a popped list instead of
            // changing this one.
            this.MyUndoPush(this.mstInjijunBListEdit);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {
                // The current list goes onto the redo stack before the older snapshot replaces it,
                // so redo can bring it back.
                this.MyRedoPush(this.mstInjijunBListEdit);
                this.setEditList(this.MyUndoPop() as ObservableCollection<UdtMstInjijunB>);
                // With no snapshots left, the undo buttons are disabled. The update flag is
                // cleared unless undoFlg is set.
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
                // The current list is pushed onto the undo stack first, so a redo can itself be
                // undone.
                this.MakingUndoList();
                this.setEditList(this.MyRedoPop() as ObservableCollection<UdtMstInjijunB>);
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // A redone list always differs from the list it replaces, so the save flag is set.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号）を読み、既存データを置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_INJIJUN);
            List<UdtMstInjijunB> importList = new List<UdtMstInjijunB>();
            // The chosen file is copied to excelForPrint, and the workbook is read from that copy.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            // Row 0 is the header written by the export and column 0 holds its running number, so
            // reading starts at row 1 and column 1.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstInjijunB mstInjijunB = new UdtMstInjijunB() { UPDATE_CD = "I" };
                mstInjijunB.MEISHO_CD = excelCreator.Pos(1, i).Str;
                mstInjijunB.TEKIYO_CD = excelCreator.Pos(2, i).Str;
                // A non-numeric cell gives null. For the print-order number this then fails the
                // required check below.
                mstInjijunB.INJIJUN_NO = int.TryParse(excelCreator.Pos(3, i).Str, out int injijun_no) ? injijun_no : (int?)null;
                mstInjijunB.MOTO_INJI_KEISHIKI_KBN = int.TryParse(excelCreator.Pos(4, i).Str, out int moto_inji_keishiki_kbn) ? moto_inji_keishiki_kbn : (int?)null;
                mstInjijunB.TEI_INJI_KEISHIKI_KBN = int.TryParse(excelCreator.Pos(5, i).Str, out int tei_inji_keishiki_kbn) ? tei_inji_keishiki_kbn : (int?)null;
                if (string.IsNullOrEmpty(Convert.ToString(mstInjijunB.MEISHO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstInjijunB.TEKIYO_CD)) || string.IsNullOrEmpty(Convert.ToString(mstInjijunB.INJIJUN_NO)))
                {
                    // The message names the sheet row i that failed, and the whole import stops
                    // without writing anything.
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MEISHO_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                importList.Add(mstInjijunB);
            }

            // Duplicates are checked only within the imported rows; the baseline does not matter
            // because it is replaced as a whole.
            string key = primaryCheck(importList);
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_MEISHO_CD + Resource.Display.TXT_SPACE + key, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //-- 既存マスタに削除フラグを立てて差し込む
            foreach (UdtMstInjijunB mstData in this.mstInjijunBList)
            {
                // Every baseline row is marked D, so the write removes all current rows for the
                // project and then adds the imported ones.
                mstData.UPDATE_CD = "D";
            }
            return await this.writeMstData(this.mstInjijunBList.Union(importList).ToList());
        }

        /// <summary>
        /// マスタデータエクスポート処理（取得時の値を出力）
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_INJIJUN);
            // A new one-sheet workbook is created at the working path.
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_INJIJUN;
            // Row 0 holds the headers, in the same column order that the import reads.
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, 0).Str = Resource.MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(3, 0).Str = Resource.MstDisplay.TXT_INJIJUN_NO;
            excelCreator.Pos(4, 0).Str = Resource.MstDisplay.TXT_MOTO_INJI_KEISHIKI_KBN;
            excelCreator.Pos(5, 0).Str = Resource.MstDisplay.TXT_TEI_INJI_KEISHIKI_KBN;
            int row = 1;
            // The baseline is written, not the grid, so unsaved edits are not exported.
            foreach (UdtMstInjijunB mstInjijunB in this.mstInjijunBList)
            {
                // Column 0 gets a running number from 1, which the import skips.
                excelCreator.Pos(0, row).Str = row.ToString();
                excelCreator.Pos(1, row).Str = Convert.ToString(mstInjijunB.MEISHO_CD);
                excelCreator.Pos(2, row).Str = Convert.ToString(mstInjijunB.TEKIYO_CD);
                excelCreator.Pos(3, row).Str = Convert.ToString(mstInjijunB.INJIJUN_NO);
                excelCreator.Pos(4, row).Str = Convert.ToString(mstInjijunB.MOTO_INJI_KEISHIKI_KBN);
                excelCreator.Pos(5, row).Str = Convert.ToString(mstInjijunB.TEI_INJI_KEISHIKI_KBN);
                row++;
            }
            return true;
        }
    }
}
