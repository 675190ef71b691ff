/*
 * Carries out the commands of the B expense master screen: search, save, add row, undo and redo,
 * import, Excel export, and setup of rows started in the grid's new-row line. Saving goes to
 * clickUpdate and import to excelRead. The helpers here count rows with missing required fields,
 * find a duplicate key, and assemble the update list from delete rows and flagged edit rows. Rows
 * added by command or by the grid all start as inserts, take the property number and the key codes
 * of the selected tree node, and get the change handler. Undo and redo replace mstKeihiBEdit with
 * a stored collection and rebind the grid, so the handler is attached again each time.
 */
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_USER;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_019_KeihiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        public async override Task<bool> UpdateMasterData()
        {
            // The save is the screen's own clickUpdate (input check, key check, write through the expense B service).
            return await this.clickUpdate();
        }

        /// <summary>
        /// Groups rows by the five trimmed key codes and returns a row for the first group with
        /// more than one member, or null when every key is unique.
        /// </summary>
        private UdtMstKeihiB primaryCheck(IEnumerable<UdtMstKeihiB> list)
        {
            // Keys are compared after trimming, so "A" and "A " count as duplicates. This assumes
            // every key is non-null, so it must run after checkKeyKomoku.
            var result = from aa in list
                         group aa by new
                         {
                             SHUMOKU = aa.SHUMOKU_CD.Trim(),
                             KAMOKU = aa.KAMOKU_CD.Trim(),
                             SAIMOKU_CD = aa.SAIMOKU_CD.Trim(),
                             MEISHO_CD = aa.MEISHO_CD.Trim(),
                             TEKIYO_CD = aa.TEKIYO_CD.Trim()
                         } into item
                         select new
                         {
                             Key = item.Key,
                             Num = item.Count()
                         };

            // Only the first duplicate group found is returned, so the user sees one duplicate key
            // per save attempt.
            foreach (var item in result)
            {
                if (item.Num > 1)
                {
                    // The returned row carries only the five trimmed key codes, and its other
                    // fields stay at their defaults, so it serves to report the key rather than as
                    // data.
                    return new UdtMstKeihiB
                    {
                        SHUMOKU_CD = item.Key.SHUMOKU,
                        KAMOKU_CD = item.Key.KAMOKU,
                        SAIMOKU_CD = item.Key.SAIMOKU_CD,
                        MEISHO_CD = item.Key.MEISHO_CD,
                        TEKIYO_CD = item.Key.TEKIYO_CD
                    };
                }
            }
            // null means no duplicate was found; an empty list also gives null.
            return null;
        }

        /// <summary>
        /// Counts edit rows where any of the five key codes is null or empty, or any of the three
        /// numeric fields is null; zero means every required input is filled. For example, one row
        /// missing TEKIYO_CD and another missing only TEI_ISHIKI_KAKE_RT give 2.
        /// </summary>
        private int checkKeyKomoku()
        {
            return mstKeihiBEdit
                        .Where(mstData => string.IsNullOrEmpty(mstData.SHUMOKU_CD)
                            || string.IsNullOrEmpty(mstData.KAMOKU_CD)
                            || string.IsNullOrEmpty(mstData.SAIMOKU_CD)
                            || string.IsNullOrEmpty(mstData.MEISHO_CD)
                            || string.IsNullOrEmpty(mstData.TEKIYO_CD)
                            || mstData.IKATSU_SHORI_NO == null
                            || mstData.MOTO_ISHIKI_KAKE_RT == null
                            || mstData.TEI_ISHIKI_KAKE_RT == null)
                .Count();
        }

        /// <summary>
        /// Delete rows are built first because updateMstDataShiborikomi takes them as input and
        /// merges them with the flagged edit rows.
        /// </summary>
        private IEnumerable<UdtMstKeihiB> makingUpdateData()
        {
            //既に登録されているマスタ情報を一時テーブルへ移動
            IEnumerable<UdtMstKeihiB> deleteDataList = deleteMstDataShiborikomi();

            //使用者一覧から更新データを作成
            var updateDataList = updateMstDataShiborikomi(deleteDataList);
            return updateDataList;
        }

        //行追加
        public override void AddRowMasterSpread()
        {
            // SelectedRanges[0] is kept to tell the first range from the others; the first selects
            // its own row, later ones select the row after it.
            CellRange baseRange = masterSpread.SelectedRanges[0];
            // Each selected range adds as many new rows as it spans, so a selection of rows 2–4
            // (RowCount 3) adds three.
            foreach (CellRange range in masterSpread.SelectedRanges)
            {
                // When the cursor is on the grid's new-row line, rows are appended at the end and
                // only the first selected range is handled, because the method returns.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    //指定した行分追加
                    for (int cnt = Constant.ZERO; cnt < range.RowCount; cnt++)
                    {
                        // New rows start as inserts for the current property. bukenNO must hold a
                        // value, as casting a null int? to int throws.
                        UdtMstKeihiB mstKeihiBItem = new UdtMstKeihiB();
                        mstKeihiBItem.UPDATE_CD = "I";
						mstKeihiBItem.BUKEN_NO = (int)bukenNO;
						// Key codes that the selected tree node has are copied into the new row;
						// with no code the field keeps its default.
						if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
						{
							mstKeihiBItem.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
						}
						if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
						{
							mstKeihiBItem.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
						}
						if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
						{
							mstKeihiBItem.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD;
						}
						// The name and tekiyo codes start empty and the three numbers null, so
						// checkKeyKomoku counts the row until the user fills them.
						mstKeihiBItem.MEISHO_CD = string.Empty;
                        mstKeihiBItem.TEKIYO_CD = string.Empty;

                        mstKeihiBItem.IKATSU_SHORI_NO = null;
                        mstKeihiBItem.MOTO_ISHIKI_KAKE_RT = null;
                        mstKeihiBItem.TEI_ISHIKI_KAKE_RT = null;

                        // The handler is attached before the row joins the collection, so edits
                        // made later in the grid reach mstKeihiB_PropertyChanged.
                        mstKeihiBItem.PropertyChanged += mstKeihiB_PropertyChanged;
                        mstKeihiBEdit.Add(mstKeihiBItem);
                    }
                    return;
                }

                if (range == baseRange)
                {
                    // Selecting the row makes SelectedItem the item at that row, and its index
                    // becomes the insert position below.
                    masterSpread.Select(new CellRange(range.Row, Constant.MINUS_ONE, Constant.ONE, Constant.ONE), SelectionType.Row);
                }
                else
                {
                    masterSpread.Select(new CellRange(range.Row + Constant.ONE, Constant.MINUS_ONE, Constant.ONE, Constant.ONE), SelectionType.Row);
                }

                //CopyMasterSpreadが発行されている場合は現在アクティブな行へ行追加
                int selectItemIndex = mstKeihiBEdit.IndexOf((UdtMstKeihiB)masterSpread.SelectedItem);

                //指定した行数分追加
                for (int cnt = Constant.ZERO; cnt < range.RowCount; cnt++)
                {
                    // All rows of this range go to selectItemIndex, each pushing the earlier ones
                    // down, so the selected row ends up below the new block. For example, index 5
                    // with RowCount 2 fills 5 and 6 and moves the old row to 7.
                    UdtMstKeihiB mstKeihiBItem = new UdtMstKeihiB();
                    mstKeihiBItem.UPDATE_CD = "I";
					mstKeihiBItem.BUKEN_NO = (int)bukenNO;
					if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
					{
						mstKeihiBItem.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
					}
					if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
					{
						mstKeihiBItem.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
					}
					if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
					{
						mstKeihiBItem.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD;
					}
					mstKeihiBItem.MEISHO_CD = string.Empty;
                    mstKeihiBItem.TEKIYO_CD = string.Empty;

                    mstKeihiBItem.IKATSU_SHORI_NO = null;
                    mstKeihiBItem.MOTO_ISHIKI_KAKE_RT = null;
                    mstKeihiBItem.TEI_ISHIKI_KAKE_RT = null;

                    mstKeihiBItem.PropertyChanged += mstKeihiB_PropertyChanged;
                    // IndexOf returns -1 when the selected item is not in the collection, and
                    // Insert then throws.
                    mstKeihiBEdit.Insert(selectItemIndex, mstKeihiBItem);
                }
            }
        }

        //元に戻す
        public override void UndoMasterData()
        {
            // Undo acts only when a stored state exists; otherwise the screen is left as is.
            if (this.UndoList.Count > 0)
            {

                //今現在の情報をRedoに入れる。
                MyRedoPush(mstKeihiBEdit);

                //Undoに入れた情報をPopする
                mstKeihiBEdit = (ObservableCollection<UdtMstKeihiB>)MyUndoPop();

                // プロパティ変更のイベントハンドラを登録する
                foreach (UdtMstKeihiB mstKeihiBItem in mstKeihiBEdit)
                {
                    // The handler is attached to every row of the restored collection so edits
                    // made after an undo are tracked again.
                    mstKeihiBItem.PropertyChanged += mstKeihiB_PropertyChanged;
                }

                #region グリッド再描画

                // The active cell is read before ItemsSource is replaced so it can be restored
                // afterwards.
                CellPosition pos = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstKeihiBEdit;
                // The old cell position is kept only if that row still exists in the restored
                // data; otherwise the cursor goes to the first cell.
                if (masterSpread.RowCount > pos.Row)
                {
                    masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(Constant.ZERO, Constant.ZERO);
                }

                // Once no undo state is left, both undo controls are disabled.
                if (this.UndoList.Count == Constant.ZERO)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    // When undo is used up, the screen counts as unchanged only if undoFlg is
                    // false.
                    if (!undoFlg)
                    {
                        updateMasterFlg = false;
                    }
                }

                #endregion
            }
        }

        public override void RedoMasterData()
        {
            // Redo acts only when a stored state exists. The current rows are saved for undo
            // before they are replaced.
            if (this.RedoList.Count > 0)
            {

                //Undoに入れる
                MakingUndoList();

                //Redoに入れた情報をPopする
                mstKeihiBEdit = (ObservableCollection<UdtMstKeihiB>)MyRedoPop();

                // プロパティ変更のイベントハンドラを登録する
                foreach (UdtMstKeihiB mstKeihiBItem in mstKeihiBEdit)
                {
                    // As in undo, the handler is attached to every restored row so later edits are
                    // tracked.
                    mstKeihiBItem.PropertyChanged += mstKeihiB_PropertyChanged;
                }

                #region グリッド再描画

                CellPosition pos = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstKeihiBEdit;
                // Same rule as in undo: a row index at or past the new row count resets the cursor
                // to (0,0). For example, a cursor on row 8 with 6 restored rows goes to (0,0).
                if (masterSpread.RowCount > pos.Row)
                {
                    masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(Constant.ZERO, Constant.ZERO);
                }

                // Redo controls are disabled when nothing is left to redo.
                if (this.RedoList.Count == Constant.ZERO)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // Any redo leaves the screen marked as changed, even when the redo list becomes
                // empty.
                updateMasterFlg = true;

                #endregion
            }
        }

        public async override Task<bool> ImportMasterDataMain()
        {
            // The import is the screen's own excelRead of the chosen book.
            return await this.excelRead(this.opendiag.FileName);
        }

        //エクセル
        public override bool ExportMasterDataMain()
        {

            //出力用エクセルのひな形を作成
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KEIHI);

            // Row 0 is the header and data start at row 1, so the No column equals the row index:
            // the third record is written at row 3 with No 3.
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);
            int rowIndex = Constant.ZERO;

            // The sheet is named before the header row is written at row 0.
            excelCreator.SheetName = MstFiles.SHEET_MST_KEIHI;                                                                  //シート名
            excelCreator.Pos(KEIHIB_KOUMOKU.NO, rowIndex).Str = MstDisplay.TXT_NO;                                              //No
            excelCreator.Pos(KEIHIB_KOUMOKU.SHUMOKU_CD, rowIndex).Str = MstDisplay.TXT_SHUMOKU_CD;                              //種目
            excelCreator.Pos(KEIHIB_KOUMOKU.KAMOKU_CD, rowIndex).Str = MstDisplay.TXT_KAMOKU_CD;                                //科目
            excelCreator.Pos(KEIHIB_KOUMOKU.SAIMOKU_CD, rowIndex).Str = MstDisplay.TXT_SAIMOKU_CD;                              //細目
            excelCreator.Pos(KEIHIB_KOUMOKU.MEISHO_CD, rowIndex).Str = MstDisplay.TXT_MEISHO_CD;                                //名称
            excelCreator.Pos(KEIHIB_KOUMOKU.TEKIYO_CD, rowIndex).Str = MstDisplay.TXT_TEKIYO_CD;                                //摘要
            excelCreator.Pos(KEIHIB_KOUMOKU.IKATSU_SIHORI_NO, rowIndex).Str = MstDisplay.TXT_IKATSU_SHORI_NO;                   //一括折衝№
            excelCreator.Pos(KEIHIB_KOUMOKU.MOTO_ISHIKI_KAKE_RT, rowIndex).Str = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT;            //元意識掛率
            excelCreator.Pos(KEIHIB_KOUMOKU.TEI_ISHIKI_KAKE_RT, rowIndex).Str = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT;              //低意識掛率

            // The audit columns (creator, program IDs, dates and updater) follow the data columns
            // in the header and in every row.
            excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_LOGIN_ID, rowIndex).Str = MstDisplay.TXT_CREATE_LOGIN_ID;                    //登録者ログインユーザーID
            excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_DT, rowIndex).Str = MstDisplay.TXT_CREATE_DT;                                //登録日
            excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_PG, rowIndex).Str = MstDisplay.TXT_CREATE_PG;                                //登録プログラムID
            excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_LOGIN_ID, rowIndex).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;                    //更新者ログインユーザーID
            excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_DT, rowIndex).Str = MstDisplay.TXT_UPDATE_DT;                                //更新日
            excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_PG, rowIndex).Str = MstDisplay.TXT_UPDATE_PG;                                //更新PG

            //ヘッダー行を入れてるから＋1する
            rowIndex++;

            //ユーザー一覧をまわして、Excelに出力
            foreach (UdtMstKeihiB mstData in mstKeihiBList)
            {
                // Rows come from mstKeihiBList, not the edit list mstKeihiBEdit, so unsaved grid
                // edits and new rows do not appear in the book.
                excelCreator.Pos(KEIHIB_KOUMOKU.NO, rowIndex).Value = rowIndex;                                                  //No
                excelCreator.Pos(KEIHIB_KOUMOKU.SHUMOKU_CD, rowIndex).Str = mstData.SHUMOKU_CD;                                    //種目
                excelCreator.Pos(KEIHIB_KOUMOKU.KAMOKU_CD, rowIndex).Str = mstData.KAMOKU_CD;                                      //科目
                excelCreator.Pos(KEIHIB_KOUMOKU.SAIMOKU_CD, rowIndex).Str = mstData.SAIMOKU_CD;                                    //細目
                excelCreator.Pos(KEIHIB_KOUMOKU.MEISHO_CD, rowIndex).Str = mstData.MEISHO_CD;                                      //名称
                excelCreator.Pos(KEIHIB_KOUMOKU.TEKIYO_CD, rowIndex).Str = mstData.TEKIYO_CD;                                      //摘要
                // Null numeric fields are passed as null values and are not turned into zero.
                excelCreator.Pos(KEIHIB_KOUMOKU.IKATSU_SIHORI_NO, rowIndex).Value = (object)mstData.IKATSU_SHORI_NO;               //一括折衝№
                excelCreator.Pos(KEIHIB_KOUMOKU.MOTO_ISHIKI_KAKE_RT, rowIndex).Value = (object)mstData.MOTO_ISHIKI_KAKE_RT;         //元意識掛率
                excelCreator.Pos(KEIHIB_KOUMOKU.TEI_ISHIKI_KAKE_RT, rowIndex).Value = (object)mstData.TEI_ISHIKI_KAKE_RT;           //低意識掛率

                excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_LOGIN_ID, rowIndex).Str = mstData.CREATE_LOGIN_ID;                          //登録者ログインユーザーID
                // The dates are passed through Value as objects, not as text through Str.
                excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_DT, rowIndex).Value = (object)mstData.CREATE_DT;                         //登録日
                excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_PG, rowIndex).Str = mstData.CREATE_PG;                                      //登録プログラムID
                excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_LOGIN_ID, rowIndex).Str = mstData.UPDATE_LOGIN_ID;                          //更新者ログインユーザーID
                excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_DT, rowIndex).Value = (object)mstData.UPDATE_DT;                         //更新日
                excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_PG, rowIndex).Str = mstData.UPDATE_PG;                                      //更新PG

                //出力対象データ数分ループ
                rowIndex++;
            }
            // There is no false path; true is returned once every row is written.
            return true;
        }

        //スプレッドでInsertした時のイベント(主キー制約をかけるために必要)
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            //今のデータをUndoリストへ追加
            MakingUndoList();

            // MakingUndoList has already run, so undo returns to the rows as they were before this
            // row started.
            UdtMstKeihiB newItem = (UdtMstKeihiB)e.NewItem;
            newItem.UPDATE_CD = "I";
			// bukenNO must hold a value and a tree node must be selected, as both are read here
			// without null checks.
			newItem.BUKEN_NO = (int)bukenNO;
			// As with the add-row command, the key codes come from the selected tree node, so a
			// node must be selected when a new row starts.
			if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
			{
				newItem.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
			}
			if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
			{
				newItem.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
			}
			if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
			{
				newItem.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD;
			}
			// Same defaults as AddRowMasterSpread, so rows begun by typing and rows added by
			// command look alike to checkKeyKomoku and the save.
			newItem.MEISHO_CD = string.Empty;
            newItem.TEKIYO_CD = string.Empty;

            newItem.IKATSU_SHORI_NO = null;
            newItem.MOTO_ISHIKI_KAKE_RT = null;
            newItem.TEI_ISHIKI_KAKE_RT = null;

            newItem.PropertyChanged += mstKeihiB_PropertyChanged;
            // The screen counts as changed as soon as a new row starts, even before anything is
            // typed.
            updateMasterFlg = true;
        }
    }
}
