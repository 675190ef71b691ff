/*
 * Maintains a unit master (KOMOKU_NO, KOMOKU_NM, SAIYO_TANI_NM, KAMOKU_KBN) in a spreadsheet grid,
 * either for one property or, when bukenNO is null, as a system master chosen by generation in
 * sedaiList. Fetched rows are kept as a baseline and a copy is bound to masterSpread. Saving
 * checks required cells and duplicate KOMOKU_NO values, compares the edits with the baseline to
 * tag rows I, U or D, and posts them inside a WsMstMainteGentani together with the property number
 * and the selected generation. Undo and redo swap whole edit collections, every change sets
 * updateMasterFlg, and import and export exchange the baseline with a workbook.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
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
    /// 原単位マスタメンテナンス画面
    /// </summary>
    public partial class K0C0_017_GentaniMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// 原単位マスタリスト（取得時の値）
        /// </summary>
        private List<UdtMstGentani> mstGentaniList = new List<UdtMstGentani>();

        /// <summary>
        /// 画面表示用原単位マスタリスト
        /// </summary>
        private ObservableCollection<UdtMstGentani> mstGentaniListEdit = new ObservableCollection<UdtMstGentani>();

        /// <summary>
        /// 物件番号（システムマスタのときは null）
        /// </summary>
        private int? bukenNO { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mstKey">マスタキー（世代一覧の取得に使う）</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="_mode">ウィンドウモード</param>
        /// <param name="bukenMstFlg">物件マスタ判定フラグ</param>
        public K0C0_017_GentaniMasterMaintenance(int? _mstKey, int? bukenNo, WindowMode _mode, bool bukenMstFlg) : base(_mstKey, _mode, bukenMstFlg)
        {
            // Null selects the system master; getGentaniMaster and writeMstData send this value as
            // BukenNo either way.
            this.bukenNO = bukenNo;
            this.Title = Resource.Display.TXT_GENTANI_MST;
            // Default file name offered by the export save dialog.
            savediag.FileName = Resource.MstFiles.FILE_MST_GENTANI;
            //-- セルの値が変わったら（編集・貼付け・切取り・削除）マスタ更新フラグを立てる（保存の対象にする）
            this.masterSpread.CellValueChanged += (sender, e) => this.updateMasterFlg = true;
        }

        /// <summary>
        /// 原単位マスタ取得
        /// </summary>
        public override async void GetMasterData()
        {
            // Both history stacks are cleared so undo cannot step back past the freshly loaded
            // rows.
            masterSpread.Focus();
            this.UndoList.Clear();
            this.RedoList.Clear();
            //-- システムマスタは世代一覧を先に設定する（取得は選択中の世代で行う）
            if (this.bukenNO == null && this.sedaiList.ItemsSource == null)
            {
                // The generation list is filled once, before the first fetch, because the fetch
                // sends sedaiList.SelectedValue; property masters skip this step.
                await this.settingSedaiCombo();
            }
            // A null result covers both a failed status and a missing response object.
            IEnumerable<UdtMstGentani> list = await this.getGentaniMaster();
            if (list == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            // The fetched list becomes the baseline for the I/U/D comparison and for export, while
            // the grid gets the collection returned by CommonUtility.DeepCopy.
            this.mstGentaniList = list.ToList();
            this.setEditList(CommonUtility.DeepCopy<ObservableCollection<UdtMstGentani>>(new ObservableCollection<UdtMstGentani>(this.mstGentaniList)));
        }

        /// <summary>
        /// 原単位マスタ取得サービスの呼び出し（異常時は null）
        /// </summary>
        private async Task<IEnumerable<UdtMstGentani>> getGentaniMaster()
        {
            // The fetch request carries an empty GentaniList. The generation is read with as int?,
            // so a missing or non-int selection is sent as null.
            WsMstMainteGentani source = new WsMstMainteGentani()
            {
                BukenNo = this.bukenNO,
                GentaniList = Enumerable.Empty<UdtMstGentani>(),
                TeiKakeritsuSedaiNo = this.sedaiList.SelectedValue as int?
            };
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0C0_MST_GENTANI_GET_DATA, source);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // An empty status, or any status other than K0C0_GET_GENTANI.OK, gives null. An
            // unknown status name makes Enum.Parse throw.
            if (string.IsNullOrEmpty(status) || (K0C0_GET_GENTANI)Enum.Parse(typeof(K0C0_GET_GENTANI), status) != K0C0_GET_GENTANI.OK)
            {
                return null;
            }
            // The ?. operator turns a missing response object into null, which GetMasterData
            // treats like a failed call.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<WsMstMainteGentani>(response)?.GentaniList;
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstGentani> list)
        {
            // Every later step (comparison, row insertion, undo snapshots) reads this field, so it
            // must point at the collection the grid shows.
            this.mstGentaniListEdit = list;
            // The active cell is captured before rebinding so the cursor can stay put after
            // reload, undo or redo.
            CellPosition position = masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstGentaniListEdit;
            // The old position is kept only if its row still exists. For example, with active row
            // 7 and a rebound list of 5 rows, the cursor moves to (0, 0).
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// マスター用スプレッド設定（各列と非表示のデータ変更フラグ）
        /// </summary>
        public override void settingSpreadField()
        {
            // This instance exists only so the GetPropertyName lambdas can name its properties for
            // the binding paths.
            UdtMstGentani udt = new UdtMstGentani();
            // Four visible columns plus a fifth, hidden column bound to UPDATE_CD.
            masterSpread.ColumnCount = 5;
            masterSpread.Columns[0].Header = Resource.Display.TXT_KOMOKU_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOMOKU_NO)) } };
            // KOMOKU_NO and KAMOKU_KBN both use the "9" input format.
            masterSpread.Columns[0].CellType = new TextCellType() { Format = "9" };
            masterSpread.Columns[0].Width = 100;

            masterSpread.Columns[1].Header = Resource.Display.TXT_KOMOKU_NM + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOMOKU_NM)) } };
            // Names are capped at 1024 bytes rather than characters, so multi-byte text reaches
            // the limit sooner.
            masterSpread.Columns[1].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[1].Width = 200;

            // SAIYO_TANI_NM has no required mark, and it is the one field the required checks
            // skip.
            masterSpread.Columns[2].Header = Resource.Display.TXT_SAIYO_TANI_NM;
            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SAIYO_TANI_NM)) } };
            masterSpread.Columns[2].CellType = new TextCellType() { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte };
            masterSpread.Columns[2].Width = 120;

            masterSpread.Columns[3].Header = Resource.Display.TXT_KAMOKU_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_KBN)) } };
            masterSpread.Columns[3].CellType = new TextCellType() { Format = "9" };
            masterSpread.Columns[3].Width = 100;

            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
            masterSpread.Columns[4].IsVisible = false;
        }

        /// <summary>
        /// 画面検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            // Searching is delegated entirely to the base searchSpread over the grid.
            searchSpread(masterSpread);
        }

        /// <summary>
        /// マスタデータの更新処理
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            //-- 入力チェック
            if (this.mstGentaniListEdit.Any(mstData => string.IsNullOrEmpty(Convert.ToString(mstData.KOMOKU_NO)) || string.IsNullOrEmpty(Convert.ToString(mstData.KOMOKU_NM)) || string.IsNullOrEmpty(Convert.ToString(mstData.KAMOKU_KBN))))
            {
                // The save stops if any row lacks KOMOKU_NO, KOMOKU_NM or KAMOKU_KBN. A null
                // number converts to an empty string and so fails the check.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //-- Primary重複チェック
            string key = primaryCheck(this.mstGentaniListEdit);
            // The duplicate check runs only after every row has passed the required check.
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.Display.TXT_KOMOKU_NO), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Selects the first row with the duplicate KOMOKU_NO; the key came from grouping
                // this same list, so a matching row exists.
                this.masterSpread.SelectedItem = this.mstGentaniListEdit.FirstOrDefault(ii => keyOf(ii) == key);
                return false;
            }

            // Only rows that the comparison tagged I, U or D are written; unchanged rows are not
            // sent.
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
        private static string primaryCheck(IEnumerable<UdtMstGentani> checkDataList)
        {
            // Returns the first KOMOKU_NO shared by more than one row, or an empty string. For
            // example, numbers 10, 20, 10 yield "10".
            return checkDataList.GroupBy(p => keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 行のキー値
        /// </summary>
        private static string keyOf(UdtMstGentani mstData)
        {
            // The key is KOMOKU_NO alone, as trimmed text.
            return Convert.ToString(mstData.KOMOKU_NO).Trim();
        }

        /// <summary>
        /// 取得時の値と比べて、登録（I）・更新（U）・削除（D）の対象を選り込む
        /// </summary>
        private IEnumerable<UdtMstGentani> updateMstDataShiborikomi()
        {
            List<UdtMstGentani> updateList = new List<UdtMstGentani>();
            foreach (UdtMstGentani edit in this.mstGentaniListEdit)
            {
                // Each edit row is matched to the fetched row with the same KOMOKU_NO, so
                // renumbering a row shows up as an insert of the new number plus a delete of the
                // old one.
                UdtMstGentani org = this.mstGentaniList.FirstOrDefault(m => keyOf(m) == keyOf(edit));
                if (org == null)
                {
                    // No fetched row has this number, so the row is sent as an insert.
                    edit.UPDATE_CD = "I";
                    updateList.Add(edit);
                }
                else if (Convert.ToString(org.KOMOKU_NM) != Convert.ToString(edit.KOMOKU_NM) || Convert.ToString(org.SAIYO_TANI_NM) != Convert.ToString(edit.SAIYO_TANI_NM) || Convert.ToString(org.KAMOKU_KBN) != Convert.ToString(edit.KAMOKU_KBN))
                {
                    // A match whose KOMOKU_NM, SAIYO_TANI_NM or KAMOKU_KBN differs (compared as
                    // text) becomes U; a match with all three equal is left out.
                    edit.UPDATE_CD = "U";
                    updateList.Add(edit);
                }
            }
            foreach (UdtMstGentani org in this.mstGentaniList.Where(m => !this.mstGentaniListEdit.Any(e => keyOf(e) == keyOf(m))))
            {
                org.UPDATE_CD = "D";
                // These D rows are the baseline objects themselves, so their UPDATE_CD also
                // changes inside mstGentaniList.
                updateList.Add(org);
            }
            return updateList;
        }

        /// <summary>
        /// マスタデータ変更サービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstGentani> updateMstDataList)
        {
            // Writes use the same wrapper as the fetch, carrying both the property number and the
            // currently selected generation along with the rows.
            WsMstMainteGentani source = new WsMstMainteGentani()
            {
                BukenNo = this.bukenNO,
                GentaniList = updateMstDataList,
                TeiKakeritsuSedaiNo = this.sedaiList.SelectedValue as int?
            };
            // The whole I/U/D batch goes out in a single request.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0C0_MST_GENTANI_WRITE_DATA, source);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Returns true only for a non-empty status that parses to K0C0_GET_GENTANI.OK, the
            // same status enum the fetch uses.
            return !string.IsNullOrEmpty(status) && (K0C0_GET_GENTANI)Enum.Parse(typeof(K0C0_GET_GENTANI), status) == K0C0_GET_GENTANI.OK;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // The snapshot is pushed before the new row is tagged, so undo returns to the list
            // without it.
            this.MakingUndoList();
            ((UdtMstGentani)e.NewItem).UPDATE_CD = "I";
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 行追加時の処理（選択行の位置、新規入力行なら末尾に選択行数分追加）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            this.MakingUndoList();
            // Adds one empty row per selected row across all selected ranges; for example, ranges
            // of 2 and 3 rows add 5 rows.
            this.insertNewRows(this.masterSpread.SelectedRanges.Sum(r => r.RowCount));
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // When range is null, paste-insert does nothing.
            if (range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                this.insertNewRows(range.Sum(r => r.RowCount));
                // Restoring the captured position puts the cursor on the first inserted blank row,
                // where the pasted values go.
                this.masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 空行を選択行の位置（新規入力行なら末尾）に挿入する
        /// </summary>
        private void insertNewRows(int count)
        {
            // An index of -1 means append. This happens when the active row is the new-entry row,
            // and also when IndexOf cannot find the selected item.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstGentaniListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstGentani);
            for (int i = 0; i < count; i++)
            {
                UdtMstGentani newGentani = new UdtMstGentani() { UPDATE_CD = "I" };
                if (index < 0)
                {
                    this.mstGentaniListEdit.Add(newGentani);
                }
                else
                {
                    // Every row is inserted at the same fixed index, pushing the previous one
                    // down. With index 2 and count 3, the blanks occupy rows 2 to 4 and the
                    // formerly selected row moves to 5.
                    this.mstGentaniListEdit.Insert(index, newGentani);
                }
            }
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit collection onto the base undo stack; callers invoke this
            // before they change the list.
            this.MyUndoPush(this.mstGentaniListEdit);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {
                // The current list goes onto the redo stack before it is replaced, so redo can
                // return to it.
                this.MyRedoPush(this.mstGentaniListEdit);
                this.setEditList(this.MyUndoPop() as ObservableCollection<UdtMstGentani>);
                // When the undo stack is emptied, both undo controls are disabled and, unless
                // undoFlg is set, updateMasterFlg is cleared.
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
                // Redo first pushes the current list onto the undo stack, so the redone step can
                // itself be undone.
                this.MakingUndoList();
                this.setEditList(this.MyRedoPop() as ObservableCollection<UdtMstGentani>);
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // A redo always counts as a pending change.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号）を読み、既存データを置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // The chosen file is copied to excelForPrint and opened from there. File.Copy throws
            // IOException if that destination already exists.
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_GENTANI);
            List<UdtMstGentani> importList = new List<UdtMstGentani>();
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            // Row 0 holds headers and column 0 holds export's running number, so data is read from
            // columns 1 to 4 of rows 1 through maxArea.Y inclusive.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstGentani mstGentani = new UdtMstGentani() { UPDATE_CD = "I" };
                // A blank or non-numeric KOMOKU_NO becomes null and fails the required check
                // below; for example, "12" gives 12 and "x" gives null.
                mstGentani.KOMOKU_NO = int.TryParse(excelCreator.Pos(1, i).Str, out int komoku_no) ? komoku_no : (int?)null;
                mstGentani.KOMOKU_NM = excelCreator.Pos(2, i).Str;
                mstGentani.SAIYO_TANI_NM = excelCreator.Pos(3, i).Str;
                // KAMOKU_KBN falls back to 0 when the cell does not parse. Because "0" is not
                // empty, such a row passes the required check with KAMOKU_KBN set to 0.
                mstGentani.KAMOKU_KBN = int.TryParse(excelCreator.Pos(4, i).Str, out int kamoku_kbn) ? kamoku_kbn : 0;
                // The first row failing the check stops the import, and its sheet row index i goes
                // into the message; nothing has been written yet.
                if (string.IsNullOrEmpty(Convert.ToString(mstGentani.KOMOKU_NO)) || string.IsNullOrEmpty(Convert.ToString(mstGentani.KOMOKU_NM)) || string.IsNullOrEmpty(Convert.ToString(mstGentani.KAMOKU_KBN)))
                {
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, i, Resource.Display.TXT_KOMOKU_NO), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                importList.Add(mstGentani);
            }

            // Duplicate KOMOKU_NO values inside the workbook also stop the import, and the message
            // names the duplicated number.
            string key = primaryCheck(importList);
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(Resource.MstMessage.EK000_006 + Resource.Display.TXT_KOMOKU_NO + Resource.Display.TXT_SPACE + key, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //-- 既存マスタに削除フラグを立てて差し込む
            foreach (UdtMstGentani mstData in this.mstGentaniList)
            {
                mstData.UPDATE_CD = "D";
            }
            return await this.writeMstData(this.mstGentaniList.Union(importList).ToList());
        }

        /// <summary>
        /// マスタデータエクスポート処理（取得時の値を出力）
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // Export writes mstGentaniList, the values as last fetched, so unsaved grid edits are
            // not included.
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_GENTANI);
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.SheetName = Resource.Display.TXT_GENTANI_MST_SHEET;
            // Header row 0 mirrors the four columns that import reads back, with the number column
            // first.
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.Display.TXT_KOMOKU_NO;
            excelCreator.Pos(2, 0).Str = Resource.Display.TXT_KOMOKU_NM;
            excelCreator.Pos(3, 0).Str = Resource.Display.TXT_SAIYO_TANI_NM;
            excelCreator.Pos(4, 0).Str = Resource.Display.TXT_KAMOKU_KBN;
            int row = 1;
            foreach (UdtMstGentani mstGentani in this.mstGentaniList)
            {
                // Column 0 holds a 1-based running number, which import skips.
                excelCreator.Pos(0, row).Str = row.ToString();
                excelCreator.Pos(1, row).Str = Convert.ToString(mstGentani.KOMOKU_NO);
                excelCreator.Pos(2, row).Str = Convert.ToString(mstGentani.KOMOKU_NM);
                excelCreator.Pos(3, row).Str = Convert.ToString(mstGentani.SAIYO_TANI_NM);
                excelCreator.Pos(4, row).Str = Convert.ToString(mstGentani.KAMOKU_KBN);
                row++;
            }
            return true;
        }
    }
}
