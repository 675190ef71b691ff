/*
 * Handles the editing commands of a master-maintenance grid whose rows are UdtMstKenMeisho items
 * held in mstKenMeishoEdit and shown in masterSpread. Added, pasted and grid-created rows are
 * flagged "I", take their SEDAI_NO from sedaiList and their SHUMOKU_CD and KAMOKU_CD from the node
 * selected in masterTree, and get mstKamokuKensaku_PropertyChanged attached. That handler marks
 * later edits, clears the redo history and sets updateMasterFlg. Undo and redo swap whole
 * collections with the undo and redo stacks, rebind the grid and reattach the handler. Export
 * writes mstKenMeishoList to an Excel sheet, and import passes the result of importClickAsync
 * through.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    using ViewModel = SYMETEC_COMMON_LIB.DataObject.ViewModel;

    // 資材マスタのフォルダを作成し、移動する
    /// <summary>
    /// E045_010_ZairyoMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class E045_010_ZairyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {

        /// <summary>
        /// 行追加(左上の赤丸を押下)
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept to tell it apart from later ranges when rows are
            // selected below, so at least one range must be selected.
            var range = ((GcSpreadGrid)masterSpread).SelectedRanges[0];

            // Each selected range contributes as many blank rows as it spans, but the new-row
            // branch returns inside this loop.
            foreach (var selectRange in ((GcSpreadGrid)masterSpread).SelectedRanges)
            {
                // With the grid's empty new-row line active, blank items are appended to the end
                // of the collection, and the return after the inner loop means only the first
                // range's row count is added.
                if (((GcSpreadGrid)masterSpread).ActiveRowIndex == ((GcSpreadGrid)masterSpread).NewRowIndex)
                {
                    for (int i = 0; i < selectRange.RowCount; i++)
                    {
                        var newItem = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho();
                        // "I" marks the item as an insert; the change handler keeps "I" and only
                        // turns other codes into "U".
                        newItem.UPDATE_CD = "I";
                        // The cast needs sedaiList to have an int selected value.
                        newItem.SEDAI_NO = (int)sedaiList.SelectedValue;

                        // The tree node's codes are copied only when they are not null, so a node
                        // without a code leaves the new item's code at its default.
                        if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
                      (masterTree.SelectedItem)).Tree.SHUMOKU_CD != null) { newItem.SHUMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.SHUMOKU_CD; };
                        if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
                      (masterTree.SelectedItem)).Tree.KAMOKU_CD != null) { newItem.KAMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.KAMOKU_CD; };

                        // SA項目でレコード存在チェック後の処理内容はKAMOKU_CDを保持し作業を続けるため
                        newItem.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                        // Add places each item after the previous one, so a two-row range appends
                        // two blank rows in order.
                        mstKenMeishoEdit.Add(newItem);
                    }
                    return;
                }
                else
                {
                    // For the first range the row at its top is added to the selection, and for
                    // any other range the row one below its top is added; column -1 in the
                    // CellRange is passed as it stands.
                    if (selectRange == range)
                    {
                        ((GcSpreadGrid)masterSpread).Select(new CellRange(selectRange.Row, -1, 1, 1), SelectionType.Add);
                    }
                    else
                    {
                        ((GcSpreadGrid)masterSpread).Select(new CellRange(selectRange.Row + 1, -1, 1, 1), SelectionType.Add);
                    }

                    // The grid's SelectedItem after that selection change gives the collection
                    // position where the blank rows go.
                    var index = mstKenMeishoEdit.IndexOf((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)((GcSpreadGrid)masterSpread).SelectedItem);

                    for (int i = 0; i < selectRange.RowCount; i++)
                    {
                        var newItem = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho();
                        newItem.UPDATE_CD = "I";
                        newItem.SEDAI_NO = (int)sedaiList.SelectedValue;

                        if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
                      (masterTree.SelectedItem)).Tree.SHUMOKU_CD != null) { newItem.SHUMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.SHUMOKU_CD; };
                        if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
                      (masterTree.SelectedItem)).Tree.KAMOKU_CD != null) { newItem.KAMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.KAMOKU_CD; };

                        // SA項目でレコード存在チェック後の処理内容はKAMOKU_CDを保持し作業を続けるため
                        newItem.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                        // Every item is inserted at the same index, so each new item pushes the
                        // previous ones and the selected item down. With the selected item at 4
                        // and RowCount 3, blanks land at 4, 5 and 6 and the selected item moves to
                        // 7.
                        mstKenMeishoEdit.Insert(index, newItem);
                    }
                }
            }
        }

        /// <summary>
        /// UNDO実行時の処理(共通部分)
        /// </summary>
        public override void UndoMasterData()
        {
            // With an empty undo stack the call does nothing.
            if (UndoList.Count > 0)
            {

                // The current collection is pushed onto the redo stack before it is replaced, so a
                // following redo can return to it.
                MyRedoPush(mstKenMeishoEdit);
                // The popped entry becomes the edited collection, and the cast needs every undo
                // entry to be this collection type.
                mstKenMeishoEdit = (ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho>)this.MyUndoPop();
                // SA項目でレコード存在チェック後の処理内容はKAMOKU_CDを保持し作業を続けるため
                foreach (var mstItem in mstKenMeishoEdit)
                {
                    // Every restored item gets the change handler, so edits to it still set
                    // UPDATE_CD, clear redo and set updateMasterFlg.
                    mstItem.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                }

                // 件名明稼働確認対応のため、明細の何行目に移動するよう変更
                var activeCell = ((GcSpreadGrid)masterSpread).ActiveCellPosition;
                ((GcSpreadGrid)masterSpread).ItemsSource = mstKenMeishoEdit;
                // The active cell taken before rebinding is kept only if its row still exists. If
                // row 5 was active and the restored collection gives 3 rows, the cursor goes to
                // (0, 0).
                if (((GcSpreadGrid)masterSpread).RowCount > activeCell.Row)
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = activeCell;
                }
                else
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = new CellPosition(0, 0);
                }

                // When the last undo step has been used, both undo controls are disabled.
                // updateMasterFlg is cleared only when undoFlg is false.
                if (UndoList.Count == 0)
                {
                    // The quick and the regular undo controls are always switched together.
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
        /// REDO実行時の処理(共通部分)
        /// </summary>
        public override void RedoMasterData()
        {
            // With an empty redo stack the call does nothing.
            if (RedoList.Count > 0)
            {
                // The current collection is pushed onto the undo stack first, so undo can come
                // back to the state before this redo.
                MakingUndoList();
                // The popped entry replaces the edited collection, and the cast needs every redo
                // entry to be this collection type.
                mstKenMeishoEdit = (ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho>)this.MyRedoPop();
                // SA項目でレコード存在チェック後の処理内容はKAMOKU_CDを保持し作業を続けるため
                foreach (var mstItem in mstKenMeishoEdit)
                {
                    // As in undo, the restored items get the change handler again so that edits to
                    // them are tracked.
                    mstItem.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                }

                // 件名明稼働確認対応のため、明細の何行目に移動するよう変更
                var activeCell = ((GcSpreadGrid)masterSpread).ActiveCellPosition;
                ((GcSpreadGrid)masterSpread).ItemsSource = mstKenMeishoEdit;
                // Same row check as in undo: the old active cell is kept if its row still exists,
                // and otherwise the cursor moves to the first cell.
                if (((GcSpreadGrid)masterSpread).RowCount > activeCell.Row)
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = activeCell;
                }
                else
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = new CellPosition(0, 0);
                }
                // Both redo controls are disabled once the redo stack is empty.
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;

                }
                // Unlike undo, a redo always leaves the screen marked as changed.
                updateMasterFlg = true;
            }
        }

        /// <summary> 
        /// 新規登録：取込や既存マスタの複製などを行う場合、子クラスで処理を記載すること 
        /// </summary> 
        /// <returns></returns> 
        public async override Task<bool> ImportMasterDataMain()
        {
            // Any exception from the import is traced, reported with an update-error dialog and
            // turned into false.
            try
            {
                // The file chosen in the import dialog is read by importClickAsync; the result of
                // that step decides the return value.
                var regi = await importClickAsync();

                // Only a result equal to true yields true, and any other result yields false.
                if (regi == true)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError(e.Message);
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary> 
        /// 書き出し実行 
        /// </summary> 
        public override Boolean ExportMasterDataMain()
        {
            // The directory step runs before the book is created at excelForPrint.FullName.
            makingDirectory(K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH,
                                      K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KENCHIKU_MEISHO);
            // The book is created in xlsx format, and the sheet name is set right after creation.
            excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.Excel2007);
            // Row 0 holds the header and data starts at row 1.
            Int32 Row = 0;

            excelCreator.SheetName = K_ESCOMPASS_CLIENT.Resource.MstFiles.SHEET_MST_KENCHIKU_MEISHO;

            // Twelve header columns, 0 to 11, in the same order as the data columns written below.
            excelCreator.Pos(0, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUMOKU_CD;
            excelCreator.Pos(2, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KAMOKU_CD;
            excelCreator.Pos(3, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(4, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISAI_NM;
            excelCreator.Pos(5, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_DISP_NO;
            excelCreator.Pos(6, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(7, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(8, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(9, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(10, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(11, Row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_PG;

            Row++;
            // The export reads mstKenMeishoList, not the edited collection mstKenMeishoEdit.
            foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho item in mstKenMeishoList)
            {
                // Column 0 gets the running row number, which is 1-based because the header takes
                // row 0: the first item is numbered 1 and the tenth is numbered 10.
                excelCreator.Pos(0, Row).Value = Row;
                excelCreator.Pos(1, Row).Str = item.SHUMOKU_CD;
                excelCreator.Pos(2, Row).Str = item.KAMOKU_CD;
                excelCreator.Pos(3, Row).Str = item.MEISHO_CD;
                excelCreator.Pos(4, Row).Str = item.MEISAI_NM;
                excelCreator.Pos(5, Row).Value = item.DISP_NO;
                excelCreator.Pos(6, Row).Str = item.CREATE_LOGIN_ID;
                // Both timestamps are written as their ToString text, not as date values.
                excelCreator.Pos(7, Row).Value = item.CREATE_DT.ToString();
                excelCreator.Pos(8, Row).Str = item.CREATE_PG;
                excelCreator.Pos(9, Row).Str = item.UPDATE_LOGIN_ID;
                excelCreator.Pos(10, Row).Value = item.UPDATE_DT.ToString();
                excelCreator.Pos(11, Row).Str = item.UPDATE_PG;
                Row++;
            }
            // Every path that reaches this line returns true; failures only surface as exceptions.
            return true;
        }



        /// <summary>
        /// 初期値設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The snapshot is pushed before the grid's new item is filled in, so undo goes back to
            // the state without this row.
            MakingUndoList();
            // The grid supplies the new item, which must be a UdtMstKenMeisho.
            var newItem = (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)e.NewItem;
            newItem.UPDATE_CD = "I";
            newItem.SEDAI_NO = (int)sedaiList.SelectedValue;

            if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
          (masterTree.SelectedItem)).Tree.SHUMOKU_CD != null) { newItem.SHUMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.SHUMOKU_CD; };
            if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
          (masterTree.SelectedItem)).Tree.KAMOKU_CD != null) { newItem.KAMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.KAMOKU_CD; };
            //default
            newItem.MEISAI_NM = string.Empty;

            // db項目でレコード存在チェック後の処理内容はKAMOKU_CDを保持し作業を続けるため
            newItem.PropertyChanged += mstKamokuKensaku_PropertyChanged;
            // A grid-created row marks the master as changed even before anything is typed into
            // it.
            updateMasterFlg = true;            
        }

        /// <summary>
        /// 工事件名・工事件名備考フィールド更新処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstKamokuKensaku_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // なぜか他のレコードが変更されないため
            if (
            e.PropertyName != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)sender).UPDATE_CD) ||
            e.PropertyName != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)sender).SEDAI_NO)
            )
            {
                // db項目でレコード存在チェック後の処理内容はKAMOKU_CDを保持し作業を続けるため
                if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)sender).SHUMOKU_CD)
                    && ((GcSpreadGrid)masterSpread).ActiveRowIndex != ((GcSpreadGrid)masterSpread).NewRowIndex)
                {
                    // 明細複数行選択時にエラーが出ることがあったため処理を差し替え
                    var mstItem = (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)sender;
                    // The item's position in the collection is used as the grid row when locking
                    // column 1, which needs grid rows to follow collection order.
                    var rowIndex = mstKenMeishoEdit.IndexOf(mstItem);
                    // This branch runs only for a SHUMOKU_CD change on a row other than the grid's
                    // new-row line. A filled code unlocks column 1 and calls
                    // shumokuKamokuShiborikomi.
                    if (string.IsNullOrEmpty(((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)sender).SHUMOKU_CD))
                    {
                        ((GcSpreadGrid)masterSpread).SelectedItem = mstItem;
                        // This clears KAMOKU_CD on the changed row's item and locks
                        // column 1 so no category code can be entered without a SHUMOKU_CD.
                        mstItem.KAMOKU_CD = null;
                        ((GcSpreadGrid)masterSpread)[rowIndex, 1].Locked = true;
                    }
                    else
                    {
                        ((GcSpreadGrid)masterSpread)[rowIndex, 1].Locked = false;
                        shumokuKamokuShiborikomi();
                    }
                }
                // This check runs apart from the SHUMOKU_CD branch, so a MEISHO_CD change always
                // forces "I".
                if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)sender).MEISHO_CD))
                {
                    // インポートで件名コードに値が入った時も変更行であることを明示
                    ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)sender).UPDATE_CD = "I";
                }
                // 新規登録後の削除時にIになっていないのでここで更新コードを指定する
                if (((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)sender).UPDATE_CD != "I")
                {
                    ((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)sender).UPDATE_CD = "U";
                }
                // REDO処理のリセット
                RedoList.Clear();
                // Any tracked edit clears the redo history and disables both redo controls, so a
                // redo cannot replace the edited collection.
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                // Any tracked edit also marks the master as changed.
                updateMasterFlg = true;
            }
        }
        /// <summary>
        /// UNDO,REDOの保持を作成
        /// </summary>
        protected override void MakingUndoList()
        {
            // The current edited collection is pushed onto the undo stack; grid row creation and
            // redo call this before they change anything.
            MyUndoPush(mstKenMeishoEdit);
        }

        /// <summary>
        /// 貼り付け情報の反映程処理
        /// </summary>
        // 貼り付けを複数セル選択時もできるように修正
        public override void PasteInsertMasterData()
        {
            //この処理の呼出と2つのデータの生成の前では貼り付け領域が異なる
            if (range != null)
            {
                // The active cell is saved here and put back after the rows are added, so the
                // cursor stays where the paste began.
                var activeCell = ((GcSpreadGrid)masterSpread).ActiveCellPosition;
                // On the grid's new-row line, every range in range appends its row count of blank
                // items, unlike AddRowMasterSpread, which returns after the first range.
                if (((GcSpreadGrid)masterSpread).ActiveRowIndex == ((GcSpreadGrid)masterSpread).NewRowIndex)
                {
                    foreach (var Selectedrange in range)
                    {
                        for (int i = 1; i <= Selectedrange.RowCount; i++)
                        {
                            var index = mstKenMeishoEdit.IndexOf((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)((GcSpreadGrid)masterSpread).SelectedItem);
                            var newItem = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho();
                            newItem.UPDATE_CD = "I";
                            newItem.SEDAI_NO = (int)sedaiList.SelectedValue;

                            if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
                          (masterTree.SelectedItem)).Tree.SHUMOKU_CD != null) { newItem.SHUMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.SHUMOKU_CD; };
                            if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
                          (masterTree.SelectedItem)).Tree.KAMOKU_CD != null) { newItem.KAMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.KAMOKU_CD; };

                            newItem.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                            // Add appends, so the blank rows follow the existing rows in order.
                            mstKenMeishoEdit.Add(newItem);
                        }
                    }
                }

                // Otherwise, when a row is selected, one blank row for each pasted row is inserted
                // at that row's index, so the pasted data lands on new rows instead of overwriting.
                else if (((GcSpreadGrid)masterSpread).SelectedItem != null)
                {
                    foreach (var selecteditem in range)
                    {
                        // Ranges spanning no rows are skipped.
                        if (selecteditem.RowCount > 0)
                        {
                            for (int i = 1; i <= selecteditem.RowCount; i++)
                            {
                                // The index is looked up again on each pass. While the same item
                                // stays selected, it moves down one place after each insert: with
                                // it at 2 and two pasted rows, the blanks take 2 and 3 and it ends
                                // at 4.
                                var index = mstKenMeishoEdit.IndexOf((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho)((GcSpreadGrid)masterSpread).SelectedItem);
                                var newItem = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKenMeisho();
                                newItem.UPDATE_CD = "I";
                                newItem.SEDAI_NO = (int)sedaiList.SelectedValue;

                                if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
                              (masterTree.SelectedItem)).Tree.SHUMOKU_CD != null) { newItem.SHUMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.SHUMOKU_CD; };
                                if (((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)
                              (masterTree.SelectedItem)).Tree.KAMOKU_CD != null) { newItem.KAMOKU_CD = ((ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>)(masterTree.SelectedItem)).Tree.KAMOKU_CD; };

                                newItem.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                                
                                // Each blank goes directly above the selected item, after any
                                // blanks inserted earlier in this loop.
                                mstKenMeishoEdit.Insert(index, newItem);
                            }
                        }
                    }
                }
                ((GcSpreadGrid)masterSpread).ActiveCellPosition = activeCell;
                // The flag is set whenever range is not null, even if no rows were added.
                updateMasterFlg = true;
            }
        }
    }
}
