/*
 * Backs the command handlers of a grid-based master maintenance screen: search, validated update,
 * row insertion, undo and redo, Excel import and Excel export. The grid is bound to
 * mstIshikiBEdit, and every row added to it gets mstIshikiB_PropertyChanged attached. An update
 * runs a fixed chain of checks: cell format, duplicate trimmed keys, incomplete rows, required
 * input, then the exclusive check. After that it builds the changed rows and posts them with
 * writeMstData, which also performs the import's write. Undo and redo replace mstIshikiBEdit with
 * a popped snapshot, rebind the grid and keep the active cell when its row still exists.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using TreeView = System.Windows.Controls.TreeView;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0E0_018]医職B（セットプラン）マスタメンテナンス画面
    /// </summary>
    public partial class K0E0_018_IshikiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region Property

        /// <summary>
        /// Rows written by ExportMasterDataMain, one sheet row per element after the heading row.
        /// </summary>
        public IEnumerable<UdtMstIshikiB> mstIshikiBList
        {
            get;
            set;
        }

        /// <summary>
        /// The collection the grid edits and the update validates. Undo and redo replace it with a
        /// different instance, so code holding a reference must read it again after either runs.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<UdtMstIshikiB> mstIshikiBEdit
        {
            get;
            set;
        }
        #endregion

        #region Command

        /// <summary>
        /// マスタ検索
        /// </summary>
        public override void SearchMasterData()
        {
            // Hands the grid to the shared search routine; this screen adds nothing to the search.
            searchSpread(masterSpread);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns>処理結果</returns>
        public async override System.Threading.Tasks.Task<bool> UpdateMasterData()
        {
            // The format check runs first, so a badly formatted cell stops the update with ME0018
            // before any key check sees the row values.
            if (!CommonProcess.checkFormatSpread(masterSpread))
            {
                throw new BusinessException("ME0018");
            }

            // 主キーチェック
            var dupulicate = primaryCheck(mstIshikiBEdit);
            // A non-null result means at least two rows share the same six trimmed key values, and
            // the update stops with MSG-0049.
            if (dupulicate != null && dupulicate.SEKO_CD != null)
            {
                throw new BusinessException("MSG-0049");
            }

            // The count of incomplete rows is passed as the message argument. For example, two
            // rows with an empty YOTO_CD raise MSG-0062 with "2".
            var complement = checkKeyKomoku();
            if (complement > 0)
            {
                throw new BusinessException("MSG-0062", new string[] { complement.ToString() });
            }

            // 必須チェック共通
            kHissuNyuryokuCheck.inputCheckMsterTree(mstIshikiBEdit.ToList<object>(), masterSpread);
            // ret starts false, so an exception from the exclusive check or from the write still
            // leaves it false, and the finally block resets the grid.
            var ret = false;
            try
            {
                // 選択状態を解除
                masterSpread.UnselectAll();
                // Clearing the selection and any pending cell edit before the exclusive check
                // keeps in-progress grid input out of the rows that are checked and sent.
                masterSpread.CancelEdit();

                //排他制御
                if (kExclusiveCheck.exclusiveCheck(kExclusiveCheck.getMstItem(masterSpread), mstIshikiBEdit))
                {
                    // ME0003 is thrown inside the try, so the finally block still cancels edits
                    // and refreshes the grid.
                    throw new BusinessException("ME0003");
                }

                //更新取得
                var updateData = makingUpdateData();
                // The write result becomes the method's return value; true only when the server
                // answers with S00005.
                ret = await writeMstData(updateData);
            }
            finally
            {
                // Runs on failure and on any exception, so the grid shows the bound rows again. On
                // success the grid is left as it is.
                if(ret == false)
                {

                    masterSpread.CancelEdit();
                    masterSpread.RefreshContent();
                }
            }

            // A failed write returns false here, while validation failures escape as
            // BusinessException.
            return ret;
        }

        /// <summary>
        /// Groups rows by their six key columns after trimming and returns a new row that carries
        /// the key of the first group with more than one member, or null when every key is unique.
        /// Because of the trim, MEISHO_CD values "01" and "01 " with the other keys equal form one
        /// group of 2 and count as a duplicate.
        /// </summary>
        private UdtMstIshikiB primaryCheck(IEnumerable<UdtMstIshikiB> list)
        {
            var Query = from aa in list
                        group aa by new { MEISHO_CD = aa.MEISHO_CD.Trim(), TEKIYO_CD = aa.TEKIYO_CD.Trim(), YOTO_CD = aa.YOTO_CD.Trim(), SEKO_CD = aa.SEKO_CD.Trim(), ISHIKI_MEISHO_CD = aa.ISHIKI_MEISHO_CD.Trim(), ISHIKI_TEKIYO_CD = aa.ISHIKI_TEKIYO_CD.Trim() } into item
                        select new { item.Key, Num = item.Count() };
            foreach (var a in Query)
            {
                if (a.Num > 1)
                {
                    return new UdtMstIshikiB { MEISHO_CD = a.Key.MEISHO_CD, TEKIYO_CD = a.Key.TEKIYO_CD, YOTO_CD = a.Key.YOTO_CD.Trim(), SEKO_CD = a.Key.SEKO_CD.Trim(), ISHIKI_MEISHO_CD = a.Key.ISHIKI_MEISHO_CD.Trim(), ISHIKI_TEKIYO_CD = a.Key.ISHIKI_TEKIYO_CD.Trim() };
                }
            }

            return null;
        }

        /// <summary>
        /// Counts rows where any of the six key strings is null or empty or any of the three
        /// numeric values is null. A row created by AddRowMasterSpread starts with empty keys and
        /// null numbers, so it is counted until the user fills it.
        /// </summary>
        private int checkKeyKomoku()
        {
            int complean = mstIshikiBEdit.Where(mstData =>
                string.IsNullOrEmpty(mstData.MEISHO_CD)
                || string.IsNullOrEmpty(mstData.TEKIYO_CD)
                || string.IsNullOrEmpty(mstData.YOTO_CD)
                || string.IsNullOrEmpty(mstData.SEKO_CD)
                || string.IsNullOrEmpty(mstData.ISHIKI_MEISHO_CD)
                || string.IsNullOrEmpty(mstData.ISHIKI_TEKIYO_CD)
                || mstData.IKATSU_SHORI_NO == null
                || mstData.MOTO_ISHIKI_KAKE_RT == null
                || mstData.TEI_ISHIKI_KAKE_RT == null)
                .Count();
            return complean;
        }

        /// <summary>
        /// The result of the delete-stage narrowing is the input of the update-stage narrowing, and
        /// the output is the list sent to the server.
        /// </summary>
        private IEnumerable<UdtMstIshikiB> makingUpdateData()
        {
            var queryMstIshikiB = updateMstDataShiborikomi(deleteMstDataShiborikomi());
            return queryMstIshikiB;
        }

        /// <summary>
        /// api経由でMst取得
        /// </summary>
        /// <param name="updateDataList"></param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> writeMstData(IEnumerable<UdtMstIshikiB> updateDataList)
        {
            // Sends the rows loaded before editing, the changed rows, the system time and
            // exclusiveTime in one request with BukenNo 0. The result is dynamic, so Status and
            // Message are resolved at run time.
            dynamic result = await ApiClient.Manager.PostMstIshikiB(new ArgPostMstIshikiB { TxCode = Config.TXC, BeforeMstList = beforeMstData.ToList<UdtMstIshikiB>(), UpdatableList = updateDataList, ServerNowTime = kDatetime.getSysDate(), ExclusiveTime = exclusiveTime, BukenNo = 0 });

            // Any status other than S00005 counts as failure: a message window is built from the
            // status and false is returned.
            if (result.Status != KConstMessageNo.S00005)
            {
                string message = string.Format("{0}({1})", result.Message, result.Status).ToString();
                MessageWindowTextViewModel messageVm = new MessageWindowTextViewModel(result.Status);
                new MessageWindow(messageVm);

                return false;
            }
            else
            {
                // On success InitializeFlg is cleared before true is returned.
                InitializeFlg = false;

                return true;
            }
        }

        /// <summary>
        /// 行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so the loop can tell it apart from later ranges
            // when it sets the insert point.
            CellRange cursolRange = ((GcSpreadGrid)masterSpread).SelectedRanges[0];
            foreach (CellRange cell in ((GcSpreadGrid)masterSpread).SelectedRanges)
            {
                //１行目がニューロウならテンプファイルから取得する
                if (((GcSpreadGrid)masterSpread).ActiveRowIndex == ((GcSpreadGrid)masterSpread).NewRowIndex)
                {
                    // When the active row is the grid's new-item row, the first range's RowCount
                    // rows are appended to the end. The method then returns, so any further ranges
                    // are not processed.
                    for (int i = 0; i < cell.RowCount; i++)
                    {
                        // UPDATE_CD "I" marks the row as an insert. MEISHO_CD and TEKIYO_CD are
                        // copied from the selected tree node only when that node has them. The
                        // other keys start empty and the numbers start null, so checkKeyKomoku
                        // flags the row until it is filled.
                        var newData = new UdtMstIshikiB();
                        newData.UPDATE_CD = "I";
                        newData.BUKEN_NO = bukenNO.Value;
                        if (((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.MEISHO_CD != null)
                        {
                            newData.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.MEISHO_CD;
                        }
                        if (((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.TEKIYO_CD != null)
                        {
                            newData.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.TEKIYO_CD;
                        }
                        newData.YOTO_CD = string.Empty;
                        newData.SEKO_CD = string.Empty;
                        newData.ISHIKI_MEISHO_CD = string.Empty;
                        newData.ISHIKI_TEKIYO_CD = string.Empty;
                        newData.IKATSU_SHORI_NO = null;
                        newData.MOTO_ISHIKI_KAKE_RT = null;
                        newData.TEI_ISHIKI_KAKE_RT = null;
                        newData.MOTO_MEISHO_CD = string.Empty;
                        newData.MOTO_TEKIYO_CD = string.Empty;

                        // Without this handler, edits made to the new row would not reach
                        // mstIshikiB_PropertyChanged.
                        newData.PropertyChanged += mstIshikiB_PropertyChanged;
                        mstIshikiBEdit.Add(newData);
                    }
                    return;
                }
                else
                {
                    // 追加行を追加開始行でここが肝！！一番小さい行番号から追加していくようにしないと選択の起点が変わってしまう
                    if (cell == cursolRange)
                    {
                        ((GcSpreadGrid)masterSpread).Select(new CellRange(cell.Row, -1, 1, 1), SelectionType.New);
                    }
                    else
                    {
                        ((GcSpreadGrid)masterSpread).Select(new CellRange(cell.Row + 1, -1, 1, 1), SelectionType.New);
                    }

                    //１行目がニューロウならテンプから追加しない
                    var index = mstIshikiBEdit.IndexOf((UdtMstIshikiB)((GcSpreadGrid)masterSpread).SelectedItem);
                    // The first range selects its own start row and later ranges select the row
                    // after their start; the selected item's index is then read once. Each insert
                    // goes at that same index, so for a RowCount of 3 at index 5 the new rows take
                    // 5 to 7 and the old row 5 moves to 8.
                    for (int i = 0; i < cell.RowCount; i++)
                    {
                        var newData = new UdtMstIshikiB();
                        newData.UPDATE_CD = "I";
                        newData.BUKEN_NO = bukenNO.Value;
                        if (((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.MEISHO_CD != null)
                        {
                            newData.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.MEISHO_CD;
                        }
                        if (((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.TEKIYO_CD != null)
                        {
                            newData.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.TEKIYO_CD;
                        }
                        newData.YOTO_CD = string.Empty;
                        newData.SEKO_CD = string.Empty;
                        newData.ISHIKI_MEISHO_CD = string.Empty;
                        newData.ISHIKI_TEKIYO_CD = string.Empty;
                        newData.IKATSU_SHORI_NO = null;
                        newData.MOTO_ISHIKI_KAKE_RT = null;
                        newData.TEI_ISHIKI_KAKE_RT = null;
                        newData.MOTO_MEISHO_CD = string.Empty;
                        newData.MOTO_TEKIYO_CD = string.Empty;

                        newData.PropertyChanged += mstIshikiB_PropertyChanged;
                        // Insert rather than Add places the new rows above the selected row
                        // instead of at the end.
                        mstIshikiBEdit.Insert(index, newData);
                    }

                }
            }
        }
        /// <summary>
        /// マスタ戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // Does nothing when the undo stack is empty.
            if (UndoList.Count > 0)
            {
                // The current collection goes onto the redo stack before it is replaced, so
                // RedoMasterData can bring it back.
                MyRedoPush(mstIshikiBEdit);
                mstIshikiBEdit = (System.Collections.ObjectModel.ObservableCollection<UdtMstIshikiB>)MyUndoPop();
                foreach (var item in mstIshikiBEdit)
                {
                    // The restored collection is a different instance, so the handler is attached
                    // to each of its rows for later edits to be seen.
                    item.PropertyChanged += mstIshikiB_PropertyChanged;
                }

                // The active cell is read before rebinding and put back only if its row still
                // exists. For example, active row 10 with 8 restored rows gives RowCount 8, which
                // is not greater than 10, so the cell moves to (0, 0).
                var nowAcCell = ((GcSpreadGrid)masterSpread).ActiveCellPosition;
                ((GcSpreadGrid)masterSpread).ItemsSource = mstIshikiBEdit;
                if (((GcSpreadGrid)masterSpread).RowCount > nowAcCell.Row)
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = nowAcCell;
                }
                else
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = new CellPosition(0, 0);
                }

                // When the last snapshot has been used, both undo buttons are disabled.
                // updateMasterFlg is cleared only while undoFlg is false.
                if (UndoList.Count == 0)
                {
                    //Undo/Redo無効ボタン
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
        /// マスタデータやり直し
        /// </summary>
        public override void RedoMasterData()
        {
            // Does nothing when the redo stack is empty.
            if (RedoList.Count > 0)
            {
                //戻る分を保持しておく
                MakingUndoList();

                // The popped snapshot becomes the bound collection, and the handlers and active
                // cell are restored as in UndoMasterData.
                mstIshikiBEdit = (System.Collections.ObjectModel.ObservableCollection<UdtMstIshikiB>)MyRedoPop();
                foreach (var item in mstIshikiBEdit)
                {
                    item.PropertyChanged += mstIshikiB_PropertyChanged;
                }

                var nowAcCell = ((GcSpreadGrid)masterSpread).ActiveCellPosition;
                ((GcSpreadGrid)masterSpread).ItemsSource = mstIshikiBEdit;
                if (((GcSpreadGrid)masterSpread).RowCount > nowAcCell.Row)
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = nowAcCell;
                }
                else
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = new CellPosition(0, 0);
                }

                // Both redo buttons are disabled once the redo stack is empty. Unlike undo, every
                // redo sets updateMasterFlg to true.
                if (RedoList.Count == 0)
                {
                    //Undo/Redo無効ボタン
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }

                //更新ボタン
                updateMasterFlg = true;
            }
        }
        #endregion

        #region エクセル取込

        /// <summary>
        /// 取込データチェック
        /// </summary>
        /// <returns>処理結果</returns>
        public async override System.Threading.Tasks.Task<bool> ImportMasterDataMain()
        {
            // The edit collection and deleteMstIshikiB are passed together to the import check.
            // The rows it returns are the sheet rows that are validated and written.
            var mstArea = new List<object> { mstIshikiBEdit, deleteMstIshikiB };
            var checkList = importMasterDataCheck(mstArea);
            // Counts imported rows missing any key column or any of the three numeric values. A
            // non-zero count raises MSG-0062 with that count.
            var complement = checkList.Where(mstData =>
                string.IsNullOrEmpty(mstData.MEISHO_CD)
                || string.IsNullOrEmpty(mstData.TEKIYO_CD)
                || string.IsNullOrEmpty(mstData.YOTO_CD)
                || string.IsNullOrEmpty(mstData.SEKO_CD)
                || string.IsNullOrEmpty(mstData.ISHIKI_MEISHO_CD)
                || string.IsNullOrEmpty(mstData.ISHIKI_TEKIYO_CD)
                || mstData.IKATSU_SHORI_NO == null
                || mstData.MOTO_ISHIKI_KAKE_RT == null
                || mstData.TEI_ISHIKI_KAKE_RT == null)
                .Count();
            if (complement > 0)
            {
                throw new BusinessException("MSG-0062", new string[] { complement.ToString() });
            }
            // The sheet holds the whole master, as the export writes it, so every loaded row is
            // sent as deleted (as copies, so a failed write leaves the loaded rows as they were)
            // and the sheet's rows as inserted. The caller reloads the list after the import.
            var deleteData = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(beforeMstData.ToList());
            foreach (UdtMstIshikiB delData in deleteData)
            {
                delData.UPDATE_CD = "D";
            }
            // Deletes and inserts go to the server in one writeMstData call, and its result is the
            // result of the import.
            return await writeMstData(deleteData.Union(checkList).ToList());
        }
        #endregion

        #region エクセル出力
        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns>処理結果</returns>
        public override bool ExportMasterDataMain()
        {
            // 見出しのため
            var rowNum = 0;

            // プリント用テンプファイル自動作成
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_ISHIKI);

            // テンプファイル作成
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);

            // The heading row is row 0 and has eighteen columns, 0 to 17, in the same order as the
            // data columns below.
            excelCreator.SheetName = MstFiles.SHEET_MST_ISHIKI;
            excelCreator.Pos(0, rowNum).Str = MstDisplay.TXT_NO;
            excelCreator.Pos(1, rowNum).Str = MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, rowNum).Str = MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(3, rowNum).Str = MstDisplay.TXT_YOTO_CD;
            excelCreator.Pos(4, rowNum).Str = MstDisplay.TXT_SEKO_CD;
            excelCreator.Pos(5, rowNum).Str = MstDisplay.TXT_ISHIKI_MEISHO_CD;
            excelCreator.Pos(6, rowNum).Str = MstDisplay.TXT_ISHIKI_TEKIYO_CD;
            excelCreator.Pos(7, rowNum).Str = MstDisplay.TXT_IKATSU_SHORI_NO;
            excelCreator.Pos(8, rowNum).Str = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT;
            excelCreator.Pos(9, rowNum).Str = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT;
            excelCreator.Pos(10, rowNum).Str = MstDisplay.TXT_MOTO_MEISHO_CD;
            excelCreator.Pos(11, rowNum).Str = MstDisplay.TXT_MOTO_TEKIYO_CD;
            excelCreator.Pos(12, rowNum).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(13, rowNum).Str = MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(14, rowNum).Str = MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(15, rowNum).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(16, rowNum).Str = MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(17, rowNum).Str = MstDisplay.TXT_UPDATE_PG;
            rowNum++;

            // rowNum is 1 when this loop starts, so column 0 numbers the data rows from 1. Numeric
            // and date fields are written through ToString as values.
            foreach (var mstEntity in mstIshikiBList)
            {
                excelCreator.Pos(0, rowNum).Value = rowNum;
                excelCreator.Pos(1, rowNum).Str = mstEntity.MEISHO_CD;
                excelCreator.Pos(2, rowNum).Str = mstEntity.TEKIYO_CD;
                excelCreator.Pos(3, rowNum).Str = mstEntity.YOTO_CD;
                excelCreator.Pos(4, rowNum).Str = mstEntity.SEKO_CD;
                excelCreator.Pos(5, rowNum).Str = mstEntity.ISHIKI_MEISHO_CD;
                excelCreator.Pos(6, rowNum).Str = mstEntity.ISHIKI_TEKIYO_CD;
                excelCreator.Pos(7, rowNum).Value = mstEntity.IKATSU_SHORI_NO.ToString();
                excelCreator.Pos(8, rowNum).Value = mstEntity.MOTO_ISHIKI_KAKE_RT.ToString();
                excelCreator.Pos(9, rowNum).Value = mstEntity.TEI_ISHIKI_KAKE_RT.ToString();
                excelCreator.Pos(10, rowNum).Str = mstEntity.MOTO_MEISHO_CD;
                excelCreator.Pos(11, rowNum).Str = mstEntity.MOTO_TEKIYO_CD;
                excelCreator.Pos(12, rowNum).Str = mstEntity.CREATE_LOGIN_ID;
                excelCreator.Pos(13, rowNum).Value = mstEntity.CREATE_DT.ToString();
                excelCreator.Pos(14, rowNum).Str = mstEntity.CREATE_PG;
                excelCreator.Pos(15, rowNum).Str = mstEntity.UPDATE_LOGIN_ID;
                excelCreator.Pos(16, rowNum).Value = mstEntity.UPDATE_DT.ToString();
                excelCreator.Pos(17, rowNum).Str = mstEntity.UPDATE_PG;
                rowNum++;
            }
            // Returns true once every row has been written to the book.
            return true;
        }
        #endregion

        /// <summary>
        /// スプレットページアウト 
        /// </summary>
        /// <param name="sender">イベント発生</param>
        /// <param name="e">イベント</param>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            //戻るのために保持
            MakingUndoList();

            // The new grid row gets the same defaults as rows from AddRowMasterSpread, so it
            // passes through the same required-key checks. The undo snapshot is taken before the
            // row is filled.
            var newData = (UdtMstIshikiB)e.NewItem;
            newData.UPDATE_CD = "I";
            newData.BUKEN_NO = bukenNO.Value;
            if (((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.MEISHO_CD != null)
            {
                newData.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.MEISHO_CD;
            }
            if (((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.TEKIYO_CD != null)
            {
                newData.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)((TreeView)masterTree).SelectedItem).Tree.TEKIYO_CD;
            }
            newData.YOTO_CD = string.Empty;
            newData.SEKO_CD = string.Empty;
            newData.ISHIKI_MEISHO_CD = string.Empty;
            newData.ISHIKI_TEKIYO_CD = string.Empty;
            newData.IKATSU_SHORI_NO = null;
            newData.MOTO_ISHIKI_KAKE_RT = null;
            newData.TEI_ISHIKI_KAKE_RT = null;
            newData.MOTO_MEISHO_CD = string.Empty;
            newData.MOTO_TEKIYO_CD = string.Empty;
            newData.PropertyChanged += mstIshikiB_PropertyChanged;
            // The row counts as a change, so updateMasterFlg is set just as a redo sets it.
            updateMasterFlg = true;
        }
    }
}
