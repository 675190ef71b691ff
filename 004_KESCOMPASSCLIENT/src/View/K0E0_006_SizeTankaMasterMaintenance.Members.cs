/*
 * Keeps the size unit-price master rows of the selected generation and lets the user edit the rows
 * of one name/summary pair picked in the tree. mstSizeTankaList holds every loaded row.
 * shiborikomiMstData deep-copies the selected pair's rows into mstSizeTankaEdit, which the spread
 * is bound to. Each row's PropertyChanged handler marks it "U" and sets updateMasterFlg, and
 * makingUpdateData compares the edit list with the loaded rows to add "D" rows. Undo and redo swap
 * whole edit collections through setEditList. Export writes mstSizeTankaList column by column
 * through EXCEL_FIELDS; import reads the same columns back and replaces the whole generation in
 * one write.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using JalvoRia.ExcelCreator;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0E0_006] 寸法単価マスタ：読込・保存・取込・出力、行の追加と元に戻す、選択した名称・摘要の行の表示（寸法単価サービス、K0E0_009 論点マスタと同じ形）
    /// </summary>
    public partial class K0E0_006_SizeTankaMasterMaintenance
    {
        /// <summary>
        /// マスターデータを取得する（世代・コンボ・マスタ・ツリーの読込）
        /// </summary>
        public override void GetMasterData()
        {
            // Loading is handed entirely to comboEdit_SelectionChanged, called with this screen as
            // sender and no event args, so that handler must accept a null argument.
            this.comboEdit_SelectionChanged(this, null);
        }

        /// <summary>
        /// 名称・摘要ツリーのデータ取得
        /// </summary>
        public override async System.Threading.Tasks.Task<bool> getTreeData()
        {
            return await this.getMasterMainteTree();
        }

        /// <summary>
        /// 画面検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            this.searchSpread(this.masterSpread);
        }

        /// <summary>
        /// 更新（必須・重複チェックの後に書込む）
        /// </summary>
        public override async System.Threading.Tasks.Task<bool> UpdateMasterData()
        {
            // The result is whatever checkData returns; this override adds no checks of its own.
            return await this.checkData();
        }

        /// <summary>
        /// 主キー（名称・摘要・寸法・重量・口径・周長）の重複チェック（最初の重複キー、無ければ null）
        /// </summary>
        private UdtMstSizeTanka primaryCheck(IEnumerable<UdtMstSizeTanka> list)
        {
            // Code fields are null-coalesced and trimmed before grouping, so "A1 ", "A1", null and
            // "" behave as expected: the first two share a key and the last two share a key.
            // Example: two rows with MEISHO_CD "A1 " and "A1" and equal numeric fields form a
            // group of 2, and a new row holding the trimmed key is returned. Only the first
            // duplicate group is reported, and the returned object is never a member of the list.
            return list.GroupBy(m => new { MEISHO_CD = (m.MEISHO_CD ?? string.Empty).Trim(), TEKIYO_CD = (m.TEKIYO_CD ?? string.Empty).Trim(), m.SUNPO_1, m.SUNPO_2, m.SUNPO_3, m.JURYO, m.KOKEI, m.SHUCHO })
                .Where(g => g.Count() > 1)
                .Select(g => new UdtMstSizeTanka() { MEISHO_CD = g.Key.MEISHO_CD, TEKIYO_CD = g.Key.TEKIYO_CD, SUNPO_1 = g.Key.SUNPO_1, SUNPO_2 = g.Key.SUNPO_2, SUNPO_3 = g.Key.SUNPO_3, JURYO = g.Key.JURYO, KOKEI = g.Key.KOKEI, SHUCHO = g.Key.SHUCHO })
                .FirstOrDefault();
        }

        /// <summary>
        /// 名称・摘要コードが未入力の行数
        /// </summary>
        private int checkKeyKomoku()
        {
            // Null or empty codes are counted; a code made only of spaces counts as entered here.
            return this.mstSizeTankaEdit.Count(m => string.IsNullOrEmpty(m.MEISHO_CD) || string.IsNullOrEmpty(m.TEKIYO_CD));
        }

        /// <summary>
        /// 二つの行のキーが同じか
        /// </summary>
        private static bool sameKey(UdtMstSizeTanka a, UdtMstSizeTanka b)
        {
            // The raw code strings are compared without trimming, so here a trailing space makes
            // two keys differ.
            return a.MEISHO_CD == b.MEISHO_CD && a.TEKIYO_CD == b.TEKIYO_CD && a.SUNPO_1 == b.SUNPO_1 && a.SUNPO_2 == b.SUNPO_2 && a.SUNPO_3 == b.SUNPO_3
                && a.JURYO == b.JURYO && a.KOKEI == b.KOKEI && a.SHUCHO == b.SHUCHO;
        }

        /// <summary>
        /// 更新用データ作成（削除行と更新区分のある編集行）
        /// </summary>
        private IEnumerable<UdtMstSizeTanka> makingUpdateData()
        {
            // With no tree node selected, node is null and no loaded row becomes a delete
            // candidate.
            UdtMeishoTekiyoTree node = this.selectedTree?.Tree;
            // A loaded row of the selected pair is deleted when no edited row other than new
            // inserts ("I") still carries its key. Example: the user changes SUNPO_1 of a loaded
            // row, so its key moves from K to K'. No non-insert edit row has K any longer, so the
            // loaded row with K is marked "D" and the edited row is sent as "U".
            List<UdtMstSizeTanka> deleteData = this.mstSizeTankaList
                .Where(m => node != null && m.MEISHO_CD == node.MEISHO_CD && m.TEKIYO_CD == node.TEKIYO_CD)
                .Where(m => !this.mstSizeTankaEdit.Any(e => e.UPDATE_CD != "I" && sameKey(e, m))).ToList();
            foreach (UdtMstSizeTanka delData in deleteData)
            {
                // The flag is set on the objects held in mstSizeTankaList itself, not on copies.
                delData.UPDATE_CD = "D";
            }
            // Edit rows with an empty UPDATE_CD are unchanged and are left out; the result is
            // built into a list at once.
            return this.mstSizeTankaEdit.Where(m => !string.IsNullOrEmpty(m.UPDATE_CD)).Union(deleteData).ToList();
        }

        /// <summary>
        /// 行のプロパティ変更時（UPDATE_CD 以外の変更で更新行にする）
        /// </summary>
        private void mstSizeTanka_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtMstSizeTanka row = (UdtMstSizeTanka)sender;
            // Changes to UPDATE_CD itself are ignored, so the assignment of "U" below does not
            // re-enter this handler.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => row.UPDATE_CD))
            {
                // Rows added in this session keep "I", so they are still sent as inserts after
                // later edits.
                if (row.UPDATE_CD != "I")
                {
                    row.UPDATE_CD = "U";
                }
                // Any real edit ends the redo history and disables both redo buttons.
                this.RedoList.Clear();
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// コンボで選んだ名称・摘要を行に入れる
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The row comes from the spread's current selection; events that add no item are
            // ignored.
            UdtMstSizeTanka row = this.masterSpread.SelectedItem as UdtMstSizeTanka;
            if (row == null || e.AddedItems.Count == 0)
            {
                return;
            }
            if (e.AddedItems[0] is UdtMstBuzaiMeisho meisho)
            {
                row.MEISHO_CD = meisho.MEISHO_CD;
                // Choosing a name clears the summary code, so the summary has to be picked again
                // after the name.
                row.TEKIYO_CD = null;
            }
            else if (e.AddedItems[0] is UdtMstBuzaiTekiyoInf tekiyo)
            {
                row.TEKIYO_CD = tekiyo.TEKIYO_CD;
            }
        }

        /// <summary>
        /// 行編集終了イベント
        /// </summary>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            this.CommitMstData();
        }

        /// <summary>
        /// 新規行（選択中の名称・摘要と世代の行にする）
        /// </summary>
        private UdtMstSizeTanka initNewRow(UdtMstSizeTanka newRow)
        {
            // The values are set before the handler is attached, so these assignments do not run
            // mstSizeTanka_PropertyChanged and do not clear the redo list.
            newRow.UPDATE_CD = "I";
            newRow.MEISHO_CD = this.selectedTree?.Tree.MEISHO_CD;
            newRow.TEKIYO_CD = this.selectedTree?.Tree.TEKIYO_CD;
            // The "as" cast leaves SEDAI_NO null when the selected value is not a boxed int.
            newRow.SEDAI_NO = this.sedaiList.SelectedValue as int?;
            newRow.PropertyChanged += this.mstSizeTanka_PropertyChanged;
            return newRow;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the new row is filled, so undo removes the row.
            this.MakingUndoList();
            this.initNewRow((UdtMstSizeTanka)e.NewItem);
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 行追加（選択行の位置、新規入力行なら末尾に選択行数分）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // Without a selected node or an edit list, no rows are added and no undo snapshot is
            // taken.
            if (this.selectedTree == null || this.mstSizeTankaEdit == null)
            {
                return;
            }
            this.MakingUndoList();
            // The count is the total of all selected ranges. Example: selecting rows 2–4 and row 7
            // adds 4 rows.
            int count = this.masterSpread.SelectedRanges.Sum(r => r.RowCount);
            // -1 means append. This happens when the active row is the spread's new-input row, or
            // when IndexOf does not find the selected item.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstSizeTankaEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstSizeTanka);
            for (int i = 0; i < count; i++)
            {
                UdtMstSizeTanka newRow = this.initNewRow(new UdtMstSizeTanka());
                if (index < 0)
                {
                    this.mstSizeTankaEdit.Add(newRow);
                }
                else
                {
                    // Each insert goes to the same index, so the selected row and everything below
                    // it move down by count.
                    this.mstSizeTankaEdit.Insert(index, newRow);
                }
            }
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            if (this.range != null)
            {
                // The position is saved first because the inserts shift rows; restoring it leaves
                // the cursor on the first inserted blank row.
                CellPosition position = this.masterSpread.ActiveCellPosition;
                // The number of blank rows comes from AddRowMasterSpread, which counts the
                // spread's selected ranges; range is only tested for null here.
                this.AddRowMasterSpread();
                this.masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstSizeTanka> list)
        {
            this.mstSizeTankaEdit = list;
            foreach (UdtMstSizeTanka row in list)
            {
                // Removing the handler before adding it means a row seen again, such as one
                // returned by undo, is subscribed only once.
                row.PropertyChanged -= this.mstSizeTanka_PropertyChanged;
                row.PropertyChanged += this.mstSizeTanka_PropertyChanged;
            }
            CellPosition position = this.masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = list;
            // The active cell is kept only if its row still exists. Example: with the active cell
            // on row 5 and a new list of 3 rows, it moves to (0, 0).
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// マスタ表示データ抽出（選択中の名称・摘要の行、摘要以外を選択中は空でロック）
        /// </summary>
        public override void shiborikomiMstData()
        {
            // The selection is stored in selectedTree, which initNewRow, AddRowMasterSpread and
            // makingUpdateData read later.
            this.selectedTree = (VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem;
            UdtMeishoTekiyoTree node = this.selectedTree?.Tree;
            // Only a node with both codes counts as a summary node; the root and name-only nodes
            // show an empty, locked list.
            bool tekiyoSelected = node != null && node.MEISHO_CD != null && node.TEKIYO_CD != null;
            // DeepCopy keeps edits away from mstSizeTankaList until saving, because
            // makingUpdateData compares against those originals.
            this.setEditList(tekiyoSelected
                ? CommonUtility.DeepCopy<ObservableCollection<UdtMstSizeTanka>>(new ObservableCollection<UdtMstSizeTanka>(
                    (this.mstSizeTankaList ?? new List<UdtMstSizeTanka>()).Where(m => m.MEISHO_CD == node.MEISHO_CD && m.TEKIYO_CD == node.TEKIYO_CD)))
                : new ObservableCollection<UdtMstSizeTanka>());
            // Editing is possible only when a summary node is selected and the window is in WRITE
            // mode.
            this.masterSpread.Locked = !tekiyoSelected || this.myMode != WindowMode.WRITE;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            this.MyUndoPush(this.mstSizeTankaEdit);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {
                // The current list goes onto the redo stack before the earlier one is restored.
                this.MyRedoPush(this.mstSizeTankaEdit);
                this.setEditList((ObservableCollection<UdtMstSizeTanka>)this.MyUndoPop());
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    // When the undo stack becomes empty, the update flag is cleared only if
                    // undoFlg is not set.
                    if (!this.undoFlg)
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
                // The current list is pushed onto the undo stack, so a redo can itself be undone.
                this.MakingUndoList();
                this.setEditList((ObservableCollection<UdtMstSizeTanka>)this.MyRedoPop());
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 列の項目（エクスポートとインポートの列の順、列0は行番号）
        /// </summary>
        private static readonly string[] EXCEL_FIELDS = { "MEISHO_CD", "TEKIYO_CD", "SUNPO_1", "SUNPO_2", "SUNPO_3", "JURYO", "KOKEI", "SHUCHO", "TEIKA_KG", "MOTO_TN", "TEI_TN" };

        /// <summary>
        /// 出力：選択中の世代の寸法単価マスタをブックに書く
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // Prepares the working file location; the book is created at excelForPrint.
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_SIZE_TANKA);
            excelCreator.CreateBook(excelForPrint.FullName, 1, xlsxVersion.ver2007);
            excelCreator.SheetName = MstFiles.SHEET_MST_SIZE_TANKA;
            string[] headers = { MstDisplay.TXT_MEISHO_CD, MstDisplay.TXT_TEKIYO_CD, MstDisplay.TXT_SUNPO_1, MstDisplay.TXT_SUNPO_2, MstDisplay.TXT_SUNPO_3,
                MstDisplay.TXT_JURYO, MstDisplay.TXT_KOKEI, MstDisplay.TXT_SHUCHO, MstDisplay.TXT_TEIKA_KG, MstDisplay.TXT_MOTO_TN, MstDisplay.TXT_TEI_TN };
            // Column 0 holds the row number, so field EXCEL_FIELDS[column] goes to sheet column
            // column + 1.
            excelCreator.Pos(0, 0).Str = MstDisplay.TXT_NO;
            for (int column = 0; column < headers.Length; column++)
            {
                excelCreator.Pos(column + 1, 0).Str = headers[column];
            }
            int row = 1;
            // The export writes every loaded row of the generation from mstSizeTankaList; edits
            // that have not been saved are not included.
            foreach (UdtMstSizeTanka mstData in this.mstSizeTankaList ?? new List<UdtMstSizeTanka>())
            {
                excelCreator.Pos(0, row).Str = row.ToString();
                for (int column = 0; column < EXCEL_FIELDS.Length; column++)
                {
                    // Each value is read by property name through reflection and written as text
                    // with Convert.ToString, so a null value becomes an empty cell.
                    excelCreator.Pos(column + 1, row).Str = Convert.ToString(typeof(UdtMstSizeTanka).GetProperty(EXCEL_FIELDS[column]).GetValue(mstData));
                }
                row++;
            }
            return true;
        }

        /// <summary>
        /// 取込：出力と同じ列のブック（2行目以降）を読み、選択中の世代の既存の行を削除して置き換える
        /// </summary>
        public override async System.Threading.Tasks.Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_SIZE_TANKA);
            // The chosen file is copied to the working path, and only the copy is opened.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            this.importMstSizeTankaList.Clear();
            // Sheet row 0 is the header, so data is read from row 1 through maxArea.Y inclusive.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                // Every imported row is an insert into the generation selected in the combo.
                UdtMstSizeTanka mstData = new UdtMstSizeTanka() { UPDATE_CD = "I", SEDAI_NO = this.sedaiList.SelectedValue as int? };
                for (int column = 0; column < EXCEL_FIELDS.Length; column++)
                {
                    // Cell text is assigned by reflection in EXCEL_FIELDS order from column 1,
                    // matching the layout ExportMasterDataMain writes.
                    typeof(UdtMstSizeTanka).GetProperty(EXCEL_FIELDS[column]).SetValue(mstData, excelCreator.Pos(column + 1, i).Str);
                }
                // The first row missing either code stops the whole import. The message shows i,
                // which equals the row number written in column 0 on export.
                if (string.IsNullOrEmpty(mstData.MEISHO_CD) || string.IsNullOrEmpty(mstData.TEKIYO_CD))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SIZE_TANKA_KEY), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                this.importMstSizeTankaList.Add(mstData);
            }
            // A duplicate key anywhere in the file stops the import before anything is sent.
            if (this.primaryCheck(this.importMstSizeTankaList) != null)
            {
                MessageBox.Show(MstMessage.EK000_006 + MstDisplay.TXT_SIZE_TANKA_KEY, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // Every loaded row of the generation is marked "D", so the import replaces the whole
            // generation and not just the selected pair.
            foreach (UdtMstSizeTanka mstData in this.mstSizeTankaList)
            {
                mstData.UPDATE_CD = "D";
            }
            // The deletes and the new inserts go to the service in a single write call.
            return await this.writeMstData(this.mstSizeTankaList.Union(this.importMstSizeTankaList).ToList());
        }
    }
}
