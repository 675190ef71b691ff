/*
 * Shared base for list-only master windows. A subclass supplies the columns array and the fetch,
 * write and select hooks. This class binds those columns to masterSpread and loads the fetched
 * rows into mstList and an edit list built from it. It writes mstListEdit on update and keeps undo
 * and redo snapshots of that list. Inserts, undo, redo and cell edits set updateMasterFlg. setMode
 * switches parts, selection, locking and size between write and reference modes; in reference
 * mode, double-click, Enter or OK hand the selected rows back through setSelectInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 一覧だけのマスタ(部位・部分・タイプ・部屋・ユーザーコード・協力業者)の共通クラス
    /// 一覧の取得・更新、行追加、元に戻す/やり直し、Excel入出力、照会モードの選択を持つ
    /// </summary>
    /// <typeparam name="T">マスタの行</typeparam>
    public abstract class E0C0_010_ListMasterMaintenance<T> : E0C0_000_BaseC_MasterMaintenance where T : KUserDataTypeBase, new()
    {
        /// <summary>
        /// Window sizes that setMode applies: 1024 by 768 in write mode, 430 by 500 in reference
        /// mode.
        /// </summary>
        private const int EDIT_WIDTH = 1024;
        private const int EDIT_HEIGHT = 768;
        private const int REF_WIDTH = 430;
        private const int REF_HEIGHT = 500;

        /// <summary>取得したマスタ一覧(Excel出力はこれを書く)</summary>
        public IEnumerable<T> mstList { get; set; }

        /// <summary>編集用マスタ一覧</summary>
        public ObservableCollection<T> mstListEdit { get; set; }

        /// <summary>見積パネル(見積作成から開いた時)</summary>
        protected E010_MitsumoriPanel mitPanel { get; set; }

        /// <summary>列(プロパティ名, 見出し)</summary>
        protected abstract string[,] columns { get; }

        protected E0C0_010_ListMasterMaintenance(WindowMode _mode, int? _bukenNo, string title, string fileName)
            : base(0, _mode, _bukenNo)
        {
            // myMode is assigned first because setMode, run at the end of the constructor, decides
            // every visibility, lock and size from it.
            this.myMode = _mode;
            this.Title = title;
            savediag.FileName = fileName;
            sedaiArea.Visibility = Visibility.Collapsed;
            userCdArea.Visibility = Visibility.Collapsed;
            switchFooter.Visibility = Visibility.Hidden;
            //-- セルの値が変わったら（編集・貼付け・切取り・削除）マスタ更新フラグを立てる（保存の対象にする）
            masterSpread.CellValueChanged += (sender, e) => this.updateMasterFlg = true;
            // A double-click returns the selection only in reference mode and only when
            // SpreadUtility.checkSpreadArea accepts the event.
            masterSpread.MouseDoubleClick += (sender, e) =>
            {
                if (myMode == WindowMode.REFERENCE && SpreadUtility.checkSpreadArea(this.masterSpread, e))
                {
                    setSelectInfo();
                }
            };
            setMode();
        }

        #region 各マスタ固有
        /// <summary>マスタ一覧を取得</summary>
        protected abstract Task<IEnumerable<T>> getMstList();

        /// <summary>マスタ一覧を書き込む</summary>
        protected abstract Task<bool> writeMstList(IEnumerable<T> updateDataList);

        /// <summary>照会モードで選んだ行を呼び出し元へ返す</summary>
        protected abstract void setSelectInfo(List<T> selectList);
        #endregion

        /// <summary>
        /// 一覧を要求し、戻りの一覧を返す
        /// </summary>
        protected async Task<IEnumerable<T>> requestList(string requestUri, object prm)
        {
            // With no parameter the overload without a body is used. The response is turned into
            // the row list by ServiceUtility.GetResponseObject.
            HttpResponseMessage response = prm == null
                ? await EsHttpClient.Instance.SendRequestAsync(this, requestUri)
                : await EsHttpClient.Instance.SendRequestAsync(this, requestUri, prm);
            return ServiceUtility.GetResponseObject<IEnumerable<T>>(response);
        }

        /// <summary>
        /// 書込みを要求し、処理結果が正常か返す
        /// </summary>
        protected async Task<bool> requestWrite<TStatus>(string requestUri, object prm, TStatus success) where TStatus : struct
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, requestUri, prm);
            // The status text is parsed into TStatus. Text that does not parse gives false, and a
            // parsed value counts only when it equals success. Example: a status that parses to
            // any member other than success returns false.
            return Enum.TryParse(ServiceUtility.GetStatus(response), out TStatus status) && status.Equals(success);
        }

        /// <summary>
        /// The binding is cleared before loading. A null fetch result becomes an empty list, so
        /// later steps never see null. The grid edits mstListEdit, built from mstList through
        /// DeepCopy, while export reads mstList. OK is enabled only when at least one row was
        /// loaded.
        /// </summary>
        public override async void GetMasterData()
        {
            masterSpread.ItemsSource = null;
            mstList = await getMstList() ?? new List<T>();
            setEditList(new ObservableCollection<T>(mstList).DeepCopy());
            refOk.IsEnabled = mstListEdit.Count > 0;
        }

        public override void settingSpreadField()
        {
            // Each row of columns is one grid column: [i,0] is the bound property path and [i,1]
            // the header. Example: a 3-by-2 array gives three columns in array order, the same
            // order used by Excel import and export.
            masterSpread.ColumnCount = columns.GetLength(0);
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding(columns[i, 0]) };
                masterSpread.Columns[i].Header = columns[i, 1];
            }
        }

        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        public override async Task<bool> UpdateMasterData()
        {
            CommitMstData();
            // The whole edit list is sent, not only the changed rows. On failure the error is
            // shown here and false returned, leaving the list and flags as they were.
            if (!await writeMstList(mstListEdit))
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        public override void AddRowMasterSpread()
        {
            // Each selected range adds its row count, at least one row per range. Example: ranges
            // of 3 and 2 rows insert 5 blank rows. With no selection the sum is 0 and nothing is
            // inserted.
            insertRows(masterSpread.SelectedRanges.Sum(r => Math.Max(r.RowCount, 1)));
        }

        public override void PasteInsertMasterData()
        {
            // range holds the copied ranges, and nothing happens while it is null. As many blank
            // rows as were copied are inserted, then the active cell is put back where it was.
            if (range != null)
            {
                CellPosition position = masterSpread.ActiveCellPosition;
                insertRows(range.Sum(r => r.RowCount));
                masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 選択行の前(新規行なら最後)に空行を入れる
        /// </summary>
        private void insertRows(int count)
        {
            // Rows go in front of the selected item. When the selection is not a T, such as the
            // grid's new-row line, they go at the end. Example: selected item at index 4 and count
            // 2 put blanks at 4 and 5, and the item moves to 6.
            int index = masterSpread.SelectedItem is T selected ? mstListEdit.IndexOf(selected) : mstListEdit.Count;
            for (int i = 0; i < count; i++)
            {
                mstListEdit.Insert(index, new T());
            }
            updateMasterFlg = true;
        }

        public override void UndoMasterData()
        {
            if (UndoList.Count == 0)
            {
                return;
            }
            // The current list goes on the redo stack before the undo snapshot replaces it, so
            // RedoMasterData can return to it.
            MyRedoPush(mstListEdit);
            setEditList((ObservableCollection<T>)MyUndoPop());
            // Once the last snapshot is used, the undo buttons are disabled and updateMasterFlg is
            // cleared unless undoFlg is set.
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

        public override void RedoMasterData()
        {
            if (RedoList.Count == 0)
            {
                return;
            }
            // The current list is pushed as an undo snapshot before the redo snapshot replaces it,
            // so the redone step can be undone again. Every redo marks the master as changed.
            MakingUndoList();
            setEditList((ObservableCollection<T>)MyRedoPop());
            if (RedoList.Count == 0)
            {
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
            }
            updateMasterFlg = true;
        }

        /// <summary>
        /// 編集用一覧をスプレッドに表示し、選択位置を保つ
        /// </summary>
        private void setEditList(ObservableCollection<T> list)
        {
            // The active cell is read before ItemsSource is replaced and is restored only if that
            // row still exists. Otherwise the first cell is chosen, and with no rows nothing is
            // set. Example: active row 9 with a new list of 5 rows gives (0,0).
            CellPosition position = masterSpread.ActiveCellPosition;
            mstListEdit = list;
            masterSpread.ItemsSource = mstListEdit;
            if (masterSpread.RowCount > position.Row && position.Row >= 0)
            {
                masterSpread.ActiveCellPosition = position;
            }
            else if (masterSpread.RowCount > 0)
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
        }

        protected override void MakingUndoList()
        {
            MyUndoPush(mstListEdit);
        }

        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // A row added through the grid's new-row line is snapshotted first and marks the
            // master as changed.
            MakingUndoList();
            updateMasterFlg = true;
        }

        /// <summary>
        /// 1行目から、列と同じ並びで読み込んで書き込む
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Sheet 0 of a copy of the chosen file is read. Row 0 is skipped as the header, and
            // rows 1 to maxArea.Y inclusive each become one row, blank rows included. Cell x fills
            // the property named in columns[x,0], and the whole list goes to a single writeMstList
            // call.
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, savediag.FileName);
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            List<T> importList = new List<T>();
            for (int y = 1; y <= maxArea.Y; y++)
            {
                T row = new T();
                for (int x = 0; x < columns.GetLength(0); x++)
                {
                    PropertyInfo prop = typeof(T).GetProperty(columns[x, 0]);
                    object value = excelCreator.Pos(x, y).Value;
                    // A nullable property is converted to its underlying type, and an empty or
                    // null cell sets null. Example: for an int? property a cell holding 12 becomes
                    // 12. A value Convert.ChangeType cannot convert throws out of this method.
                    Type type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    prop.SetValue(row, value == null || value.ToString() == string.Empty ? null : Convert.ChangeType(value, type));
                }
                importList.Add(row);
            }
            return await writeMstList(importList);
        }

        /// <summary>
        /// 見出し行と取得した一覧を列の並びで書く
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // Header text from columns[x,1] goes in row 0 and mstList values in rows 1 onward, one
            // column at a time, with y restarting for each column. Example: 2 columns and 3 rows
            // fill cells (0..1, 0..3).
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, savediag.FileName);
            excelCreator.CreateBook(excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            for (int x = 0; x < columns.GetLength(0); x++)
            {
                excelCreator.Pos(x, 0).Str = columns[x, 1];
                int y = 1;
                foreach (T row in mstList)
                {
                    excelCreator.Pos(x, y++).Value = typeof(T).GetProperty(columns[x, 0]).GetValue(row);
                }
            }
            return true;
        }

        protected override void switch_Click(object sender, RoutedEventArgs e)
        {
            // Any mode other than WRITE becomes WRITE.
            myMode = myMode == WindowMode.WRITE ? WindowMode.REFERENCE : WindowMode.WRITE;
            setMode();
        }

        protected override void refOk_Click(object sender, RoutedEventArgs e)
        {
            setSelectInfo();
        }

        /// <summary>
        /// マスタスプレッドEnterキー押下時(照会モードは選択を返す)
        /// </summary>
        public void masterSpread_PreviewKeyDown_Enter(object sender, KeyEventArgs e)
        {
            if (myMode == WindowMode.REFERENCE && e.Key == Key.Return)
            {
                setSelectInfo();
                Activate();
            }
        }

        private void setSelectInfo()
        {
            // Only selected items of type T are passed, so the new-row line is left out. An empty
            // selection passes an empty list.
            setSelectInfo(masterSpread.SelectedItems.OfType<T>().ToList());
        }

        /// <summary>
        /// モードに合わせて編集部品と大きさを切り替える
        /// </summary>
        private void setMode()
        {
            // Write mode shows the editing parts, allows new rows, selects by cell and unlocks
            // every column. Reference mode hides those parts, shows the reference footer,
            // minimizes the ribbon, selects whole rows and locks every column. Multi-range
            // selection is kept in both modes.
            bool write = myMode == WindowMode.WRITE;
            Visibility vis = write ? Visibility.Visible : Visibility.Collapsed;
            save.Visibility = vis;
            quickAcToolbar.Visibility = vis;
            ribbonHelpArea.Visibility = vis;
            editing.Visibility = vis;
            importAndExport.Visibility = vis;
            footerAreaEdit.Visibility = vis;
            footerAreaReference.Visibility = write ? Visibility.Collapsed : Visibility.Visible;
            HeaderRibbon.IsMinimized = !write;
            masterSpread.CanUserAddRows = write;
            masterSpread.SelectionUnit = write ? SelectionUnit.Cell : SelectionUnit.Row;
            masterSpread.SelectionPolicy = SelectionPolicy.MultiRange;
            foreach (var column in masterSpread.Columns)
            {
                column.Locked = !write;
            }
            Height = write ? EDIT_HEIGHT : REF_HEIGHT;
            Width = write ? EDIT_WIDTH : REF_WIDTH;
            setMasterSpreadContextMenu();
            CheckWindowMode();
        }
    }
}
