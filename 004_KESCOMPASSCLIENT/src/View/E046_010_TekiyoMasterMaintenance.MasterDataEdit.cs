/*
 * Maintains the tekiyo master rows held in mstKenTekiyoEdit, the collection bound to masterSpread:
 * adding blank rows, making paste rows, setting up grid-created rows, undo and redo, import from
 * an XML master resource, and export to a workbook. Each row created here is marked
 * UPDATE_CD_INSERT, takes SEDAI_NO from sedaiList and SHUMOKU_CD/KAMOKU_CD from the selected
 * masterTree node, and is subscribed to mstKamokuKensaku_PropertyChanged. That handler turns later
 * user edits into UPDATE_CD changes, clears the redo stack and sets updateMasterFlg. Undo and redo
 * replace the whole collection and rebind the grid. masterTree.SelectedItem must be a
 * VmTree<UdtShumokuKamokuSaimokuTree> and sedaiList.SelectedValue an int, or the casts throw.
 */
using JalvoRia.ExcelCreator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 摘要マスタ
    /// </summary>
    public partial class E046_010_TekiyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        #region SG更新
        #endregion

        #region 行おきに追加行
        /// <summary>
        /// Masterの行おきに追加行
        /// </summary>
        public override void AddRowMasterSpread()
        {

            // The first selected range is kept so the loop can tell it apart from later ranges
            // when it moves the selection below.
            var firstRange = masterSpread.SelectedRanges[0];
            // Each selected range adds as many blank rows as it has rows. If the active row is the
            // grid's new-item row, rows are appended and the loop stops after the first range.
            foreach (var range in masterSpread.SelectedRanges)
            {
                //末尾
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // Active cell is on the new-item row, so there is no existing item to insert
                    // before, and the rows are appended to the end of the collection.
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        // A node whose SHUMOKU_CD or KAMOKU_CD is null leaves that code on the new
                        // row at its default.
                        UdtMstKenTekiyo mstKenTekiyoLine = new UdtMstKenTekiyo();
                        //更新Ｃｄ
                        mstKenTekiyoLine.UPDATE_CD = Const.UPDATE_CD_INSERT;
                        //代ＮＯ
                        mstKenTekiyoLine.SEDAI_NO = (int)sedaiList.SelectedValue;
                        //科目ＣＤ
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                        {
                            mstKenTekiyoLine.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }
                        //科ＣＤ
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                        {
                            mstKenTekiyoLine.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }
                        //ハンドラ
                        mstKenTekiyoLine.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                        //追加
                        mstKenTekiyoEdit.Add(mstKenTekiyoLine);

                    }
                    // Only the first range is handled in the append case. Any further selected
                    // ranges add no rows.
                    break;
                }

                // The first range reselects its own start row. Each later range selects the row
                // one below its start. The item at that row becomes the insertion point.
                if (range == firstRange)
                {
                    masterSpread.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.New);
                }
                else
                {
                    masterSpread.Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.New);
                }
                //SelectItem
                var idx = mstKenTekiyoEdit.IndexOf((UdtMstKenTekiyo)masterSpread.SelectedItem);
                // idx is computed once, so every row goes in at the same index and ends up before
                // the one inserted just before it. Example: selected item at 3 and RowCount 2 puts
                // the two new rows at 3 and 4, and the selected item moves to 5.
                for (int i = 0; i < range.RowCount; i++)
                {
                    UdtMstKenTekiyo mstKenTekiyoLine = new UdtMstKenTekiyo();
                    //更新Ｃｄ
                    mstKenTekiyoLine.UPDATE_CD = Const.UPDATE_CD_INSERT;
                    //代ＮＯ
                    mstKenTekiyoLine.SEDAI_NO = (int)sedaiList.SelectedValue;
                    //科目ＣＤ
                    if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                    {
                        mstKenTekiyoLine.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                    }
                    //科ＣＤ
                    if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                    {
                        mstKenTekiyoLine.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                    }
                    //ハンドラ
                    mstKenTekiyoLine.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                    //追加
                    mstKenTekiyoEdit.Insert(idx, mstKenTekiyoLine);

                }
            }
        }
        #endregion

        #region UndoMasterData(摘要マスタ)
        /// <summary>
        ///UndoMasterData(摘要マスタ)
        /// </summary>
        public override void UndoMasterData()
        {

            // With an empty undo stack nothing changes.
            if (UndoList.Count > 0)
            {
                // The current collection goes onto the redo stack before the undo stack is popped,
                // so a following redo can bring it back.
                MyRedoPush<ObservableCollection<UdtMstKenTekiyo>>(this.mstKenTekiyoEdit);

                this.mstKenTekiyoEdit = (ObservableCollection<UdtMstKenTekiyo>)MyUndoPop();

                // Handlers are attached to every item of the restored collection so that edits
                // after an undo still update UPDATE_CD and the redo state.
                foreach (var item in mstKenTekiyoEdit)
                {
                    //ハンドラ
                    item.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                }

                // The active cell is kept if the restored collection still has that row. Otherwise
                // it goes back to 0,0, because the restored list may be shorter.
                var locate = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstKenTekiyoEdit;
                if (masterSpread.RowCount > locate.Row)
                {
                    masterSpread.ActiveCellPosition = locate;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the undo stack is empty, both undo controls are disabled. updateMasterFlg
                // is cleared unless undoFlg is set, so returning fully to the start counts as
                // unchanged.
                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    if (undoFlg == false)
                    {
                        updateMasterFlg = false;
                    }
                }

            }
        }
        #endregion

        #region RedoMasterData(摘要マスタ)
        /// <summary>
        /// RedoMasterData
        /// </summary>
        public override void RedoMasterData()
        {

            // Redo mirrors undo: the current collection is pushed onto the undo stack through
            // MakingUndoList before the redo stack is popped.
            if (RedoList.Count > 0)
            {
                MakingUndoList();

                this.mstKenTekiyoEdit = (ObservableCollection<UdtMstKenTekiyo>)MyRedoPop();

                foreach (var item in mstKenTekiyoEdit)
                {
                    //ハンドラ
                    item.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                }
                // Same active-cell handling as undo: keep the position if the row still exists,
                // else reset to 0,0.
                var locate = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstKenTekiyoEdit;
                if (masterSpread.RowCount > locate.Row)
                {
                    masterSpread.ActiveCellPosition = locate;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Only the redo controls are disabled when the redo stack runs out. The undo
                // controls are left as they are.
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }

                // After a redo the data always counts as changed, unlike undo, which may clear the
                // flag.
                updateMasterFlg = true;
            }
        }
        #endregion

        #region MasterData更新モード用メニューインポート
        /// <summary>
        /// MasterData更新モード用メニューインポートにて生成、編集したデータを返す
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            //例：共通建築は、共通にもあり、建築にもある
            IEnumerable<UdtMstKenTekiyo> updateKenTekiyoLists = SYMETEC_COMMON_LIB.Utility.CommonUtility.convertXmlToObject<IEnumerable<UdtMstKenTekiyo>>(Resource.MstFiles.FILE_MST_KENCHIKU_TEKIYO);
            //摘要マスタ
            IEnumerable<UdtMstKenTekiyo> updateKamokuKensakus = (from t in updateKenTekiyoLists
                                                                 where t.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).FirstOrDefault() && t.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).FirstOrDefault() && t.SEDAI_NO == mstKenTekiyoEdit.Select(x => x.SEDAI_NO).FirstOrDefault()
                                                                 select t).ToList();
            //結果
            bool changeResult = false;
            // The import candidates are the XML master rows whose SHUMOKU_CD, KAMOKU_CD and
            // SEDAI_NO equal those of the first row of mstKenTekiyoEdit. If mstKenTekiyoEdit is
            // empty, the First() calls below throw and the catch returns false.
            try
            {
                // Each grid row is matched by the code in its column 1 against TEKIYO_CD of the
                // candidates. A match either adds a copy of the candidate or updates the display
                // order of an existing row.
                for (int i = 0; i < masterSpread.RowCount; i++)
                {
                    // Rows with no value in column 1 have no code to match and are skipped.
                    if (masterSpread.Cells[i, 1].Value == null)
                    {
                        continue;
                    }
                    //摘要ＣＤ＝摘要ＣＤ
                    if (updateKamokuKensakus.Count(item => item.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First()
                        && item.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First()
                        && item.TEKIYO_CD == masterSpread.Cells[i, 1].Value.ToString()) > 0)
                    {
                        //摘要ＣＤを存在するかチェックする
                        var index = masterSpread.FindSpread(mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First(), 0);
                        // FindSpread returns -1 when a value is not found. It is searched for
                        // SHUMOKU_CD in column 0, KAMOKU_CD in column 1 and the row's code in
                        // column 3. Any -1 takes the add path.
                        var index1 = masterSpread.FindSpread(mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First(), 1);
                        // Column 3 is searched with the code read from column 1 of row i.
                        var index2 = masterSpread.FindSpread(masterSpread.Cells[i, 1].Value.ToString(), 3);
                        //科目CD存在しない場合　OR 科CD存在しない場合　OR  摘要CD存在しない場合
                        if (index == -1 || index1 == -1 || index2 == -1)
                        {
                            //表示順
                            masterSpread.Cells[i, 4].Value = updateKamokuKensakus.First(item => item.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First()
                                && item.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First() && item.TEKIYO_CD == masterSpread.Cells[i, 1].Value.ToString()).DISP_NO;
                            // The candidate object itself is changed here: it gets the tree node's
                            // codes, UPDATE_CD_INSERT and SEDAI_NO. A clone of it is what gets
                            // appended.
                            UdtMstKenTekiyo updateKamokuKensaku = updateKamokuKensakus.First(item => item.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First()
                                && item.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First() && item.TEKIYO_CD == masterSpread.Cells[i, 1].Value.ToString());
                            //科目ＣＤ
                            updateKamokuKensaku.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                            //科ＣＤ
                            updateKamokuKensaku.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                            //挿入
                            updateKamokuKensaku.UPDATE_CD = Const.UPDATE_CD_INSERT;
                            // DISP_NO becomes the grid row position, one-based. Example: row i = 2
                            // gives 3. Column 4 of that row was just set to the candidate's
                            // imported DISP_NO instead.
                            updateKamokuKensaku.DISP_NO = Convert.ToInt32(i + 1);
                            //代ＮＯ
                            updateKamokuKensaku.SEDAI_NO = (int)sedaiList.SelectedValue;

                            //編集したデータを返す
                            mstKenTekiyoEdit.Add((UdtMstKenTekiyo)updateKamokuKensaku.Clone());
                        }
                        else
                        {
                            //存在する場合は更新とする
                            if (updateKamokuKensakus.Where(item => item.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First()
                                && item.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First()
                                && item.TEKIYO_CD == masterSpread.Cells[i, 1].Value.ToString()).Count() > 0)
                            {
                                //更新する
                                mstKenTekiyoList.Where(item => item.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First()
                                && item.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First() && item.TEKIYO_CD == masterSpread.Cells[i, 1].Value.ToString()).First().DISP_NO
                                    = updateKamokuKensakus.Where(item => item.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First()
                                    && item.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First()
                                    && item.TEKIYO_CD == masterSpread.Cells[i, 1].Value.ToString()).First().DISP_NO;

                                // The matching row in mstKenTekiyoEdit becomes the grid selection.
                                // Its DISP_NO in mstKenTekiyoList was just set to the imported
                                // value.
                                masterSpread.SelectedItem = mstKenTekiyoEdit.Where(item => item.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First()
                                && item.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First()
                                && item.TEKIYO_CD == masterSpread.Cells[i, 1].Value.ToString()).First();

                                //既存摘要の表示順を更新する
                                foreach (var updateKamokuKensaku in mstKenTekiyoEdit.ToList())
                                {
                                    // Every row already in the edit collection that is not a
                                    // pending insert is marked as an update, not only the matched
                                    // row.
                                    if (updateKamokuKensaku.UPDATE_CD != Const.UPDATE_CD_INSERT)
                                    {
                                        // Rows that are UPDATE_CD_INSERT stay inserts, so new rows
                                        // are still inserted on save.
                                        updateKamokuKensaku.UPDATE_CD = Const.UPDATE_CD_UPDATE;
                                    }

                                    // Each pass of the loop sets the same matched row's DISP_NO to
                                    // the imported value, so after the loop it equals the imported
                                    // display order.
                                    mstKenTekiyoEdit.Where(item => item.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First()
                                    && item.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First() && item.TEKIYO_CD == masterSpread.Cells[i, 1].Value.ToString()).First().DISP_NO
                                        = updateKamokuKensakus.Where(item => item.SHUMOKU_CD == mstKenTekiyoEdit.Select(x => x.SHUMOKU_CD).First()
                                        && item.KAMOKU_CD == mstKenTekiyoEdit.Select(x => x.KAMOKU_CD).First()
                                        && item.TEKIYO_CD == masterSpread.Cells[i, 1].Value.ToString()).First().DISP_NO;

                                }
                            }
                        }                       
                    }
                }

                // One column stays frozen. FrozenRowCount is set to 1 and then to 0, which leaves
                // no frozen rows.
                masterSpread.FrozenColumnCount = 1;
                masterSpread.FrozenRowCount = 1;
                masterSpread.FrozenRowCount = 0;
                // True means every grid row was processed without an exception.
                changeResult = true;
            }
            catch (Exception)
            {
                // Any exception gives false. Rows added or changed before the exception stay in
                // mstKenTekiyoEdit and mstKenTekiyoList.
                changeResult = false;
            }

            // Callers get only a success flag. The imported data itself is already in the bound
            // collections.
            return changeResult;
        }
        #endregion

        #region MasterData更新モード用メニューエクスポート
        /// <summary>
        /// MasterData更新モード用メニューエクスポートにて生成、編集したデータを返す
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // The workbook is created at excelForPrint.FullName after makingDirectory is called
            // with the template path and the tekiyo file name.
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KENCHIKU_TEKIYO);
            //ブック
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);
            //行
            int row = 0;
            //名称
            excelCreator.SheetName = MstFiles.SHEET_MST_KENCHIKU_TEKIYO;
            //見出し
            excelCreator.Pos(POS_0, row).Str = MstDisplay.TXT_NO;
            // Row 0 is the header, with one label per exported column from POS_0 to POS_11. Data
            // rows start at row 1.
            excelCreator.Pos(POS_1, row).Str = MstDisplay.TXT_SHUMOKU_CD;
            // Columns 1 and 2 hold SHUMOKU_CD and KAMOKU_CD, the codes that tie each row to a
            // masterTree node.
            excelCreator.Pos(POS_2, row).Str = MstDisplay.TXT_KAMOKU_CD;
            // Columns 3 and 4 hold the tekiyo code and name. Column 5 holds the display order.
            excelCreator.Pos(POS_3, row).Str = MstDisplay.TXT_TEKIYO_CD;
            // The header order here must match the cell order written in the data loop below, or
            // labels and values no longer line up.
            excelCreator.Pos(POS_4, row).Str = MstDisplay.TXT_TEKIYO_NM;
            //表示順
            excelCreator.Pos(POS_5, row).Str = MstDisplay.TXT_DISP_NO;
            // Columns 6 to 11 hold the create and update audit fields: login id, timestamp and
            // program.
            excelCreator.Pos(POS_6, row).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            // The timestamp columns are written from DateTime.ToString below, so they hold text,
            // not date cells.
            excelCreator.Pos(POS_7, row).Str = MstDisplay.TXT_CREATE_DT;
            // The program-name audit fields are written as strings.
            excelCreator.Pos(POS_8, row).Str = MstDisplay.TXT_CREATE_PG;
            // The update audit columns follow the same order as the create columns.
            excelCreator.Pos(POS_9, row).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            // Like column 7, the update timestamp is written as text from ToString.
            excelCreator.Pos(POS_10, row).Str = MstDisplay.TXT_UPDATE_DT;
            // This is the last header column. A new column needs both a header here and a value in
            // the loop.
            excelCreator.Pos(POS_11, row).Str = MstDisplay.TXT_UPDATE_PG;
            //行
            row++;
            //反復
            foreach (var item in mstKenTekiyoList)
            {
                //NＯ
                excelCreator.Pos(POS_0, row).Value = row;
                //科目ＣＤ
                excelCreator.Pos(POS_1, row).Str = item.SHUMOKU_CD;
                //科ＣＤ
                excelCreator.Pos(POS_2, row).Str = item.KAMOKU_CD;
                //outText
                excelCreator.Pos(POS_3, row).Str = item.TEKIYO_CD;
                //outText
                excelCreator.Pos(POS_4, row).Str = item.TEKIYO_NM;
                //outText
                excelCreator.Pos(POS_5, row).Value = item.DISP_NO;
                //outText
                excelCreator.Pos(POS_6, row).Str = item.CREATE_LOGIN_ID;
                //outText
                excelCreator.Pos(POS_7, row).Value = item.CREATE_DT.ToString();
                //outText
                excelCreator.Pos(POS_8, row).Str = item.CREATE_PG;
                //outText
                excelCreator.Pos(POS_9, row).Str = item.UPDATE_LOGIN_ID;
                //outText
                excelCreator.Pos(POS_10, row).Value = item.UPDATE_DT.ToString();
                //outText
                excelCreator.Pos(POS_11, row).Str = item.UPDATE_PG;
                //行
                row++;
            }

            // The shown code has no failure path, so every call returns true. The rows come from
            // mstKenTekiyoList, not from the edit collection.
            return true;
        }
        #endregion

        #region masterSpread_InitializingNewItem
        /// <summary>
        /// Masterの行追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            //Undo用リスト
            MakingUndoList();

            //新規行更新コードを
            UdtMstKenTekiyo addLine = (UdtMstKenTekiyo)e.NewItem;
            //更新Ｃｄ
            addLine.UPDATE_CD = Const.UPDATE_CD_INSERT;
            //代ＮＯ
            addLine.SEDAI_NO = (int)sedaiList.SelectedValue;

            //科目ＣＤ
            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
            {
                // The grid's new item gets the same defaults as rows added through the menu. A
                // null SHUMOKU_CD or KAMOKU_CD on the tree node leaves the item's code unset.
                addLine.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
            }
            //科ＣＤ
            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
            {
                addLine.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
            }
            //表示行の名称がnullになるため空文字を初期値として入れる。
            addLine.TEKIYO_NM = string.Empty;
            //ハンドラ
            addLine.PropertyChanged += mstKamokuKensaku_PropertyChanged;

            // The undo snapshot was taken before these defaults were set, so undo returns to the
            // collection as it was before the new row.
            updateMasterFlg = true;
        }
        #endregion

        #region mstKamokuKensaku_PropertyChanged
        /// <summary>
        /// プロパティ変更時に呼び出し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstKamokuKensaku_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //排他対象以外の場合はUPDATE_CDを変更しない
            if (e.PropertyName != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((UdtMstKenTekiyo)sender).UPDATE_CD)
                && e.PropertyName != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((UdtMstKenTekiyo)sender).SEDAI_NO))
            {
                //科目ＣＤ
                if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((UdtMstKenTekiyo)sender).SHUMOKU_CD))
                {
                    //空行にはなにもしない
                    if (masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
                    {
                        //科ＣＤもクリア
                        UdtMstKenTekiyo sendTekiyo = (UdtMstKenTekiyo)sender;
                        // The item's index in mstKenTekiyoEdit is used as the grid row for locking
                        // the POS_1 cell, which assumes grid rows follow the collection order.
                        var rowIndex = mstKenTekiyoEdit.IndexOf(sendTekiyo);
                        //空判定
                        if (string.IsNullOrEmpty(((UdtMstKenTekiyo)sender).SHUMOKU_CD))
                        {
                            //科目ＣＤ未設定の行を選択
                            masterSpread.SelectedItem = sendTekiyo;
                            //科コード
                            sendTekiyo.KAMOKU_CD = null;
                            //編集不可
                            masterSpread[rowIndex, POS_1].Locked = true;
                        }
                        else
                        {
                            //編集可
                            masterSpread[rowIndex, POS_1].Locked = false;
                            //bind
                            shumokuKamokuShiborikomi();
                        }
                    }
                }
                //摘要ＣＤ
                if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((UdtMstKenTekiyo)sender).TEKIYO_CD))
                {
                    //更新Ｃｄ
                    ((UdtMstKenTekiyo)sender).UPDATE_CD = Const.UPDATE_CD_INSERT;
                }

                // Any notified change other than UPDATE_CD or SEDAI_NO marks an existing row as an
                // update. Rows that are already inserts, including any whose TEKIYO_CD just
                // changed, stay inserts.
                if (((UdtMstKenTekiyo)sender).UPDATE_CD != Const.UPDATE_CD_INSERT)
                {
                    //変更
                    ((UdtMstKenTekiyo)sender).UPDATE_CD = Const.UPDATE_CD_UPDATE;
                }
                //リドゥクリア
                RedoList.Clear();
                // A new edit makes the redo stack stale, so it is cleared and both redo controls
                // are disabled.
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                // Writes to UPDATE_CD or SEDAI_NO never reach this point, so they alone never set
                // updateMasterFlg.
                updateMasterFlg = true;
            }
        }
        #endregion

        #region MasterUndo用リストに現在のマスタを編集したListを格納する。
        /// <summary>
        /// Undo用のスタックに摘要マスタを編集したObservableCollection（編集前）を格納する。
        /// </summary>
        protected override void MakingUndoList()
        {
            // The collection is pushed before a change is made, so the next undo pops the state
            // from before it.
            MyUndoPush<ObservableCollection<UdtMstKenTekiyo>>(this.mstKenTekiyoEdit);
        }
        #endregion

        #region PasteInsertMasterData

        /// <summary>
        /// Spread(Master)に貼付を行う
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // データがある場合は行末尾に挿入して処理を行う
            if (range != null)
            {
                //ActivePosition
                var pos = masterSpread.ActiveCellPosition;

                // 新規作成行をクリックしていた場合は、
                // 親Itemが存在しないので、貼り付けデータがそのまま生成する。
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // On the new-item row, one blank row is appended for each row of every stored
                    // paste range. Example: ranges of 2 and 3 rows append 5 rows.
                    foreach (var item in range)
                    {
                        // The loop counts from 1 to RowCount inclusive, so a range with RowCount 0
                        // adds nothing.
                        for (int i = 1; i <= item.RowCount; i++)
                        {
                            //選択行Index
                            mstKenTekiyoEdit.IndexOf((UdtMstKenTekiyo)masterSpread.SelectedItem);
                            // Pasted rows start with only the insert code, SEDAI_NO and the tree
                            // node codes. The other fields keep their defaults here.
                            UdtMstKenTekiyo addLine = new UdtMstKenTekiyo();
                            //更新コード
                            addLine.UPDATE_CD = Const.UPDATE_CD_INSERT;
                            //代ＮＯ
                            addLine.SEDAI_NO = (int)sedaiList.SelectedValue;

                            //科目ＣＤ
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                            {
                                addLine.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                            }
                            //科ＣＤ
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                            {
                                addLine.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                            }
                            //ハンドラ
                            addLine.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                            //追加
                            mstKenTekiyoEdit.Add(addLine);
                        }
                    }
                }
                //選択行がある場合は、その位置に挿入する
                if (masterSpread.SelectedItem != null)
                {
                    // コピーしたデータの個数文スプレッドに空行を挿入。
                    // 一緒に属性値もコピー元と一緒にしておく。
                    foreach (var item in range)
                    {
                        // データがある場合のみ処理を行う
                        if (item.RowCount > 0)
                        {
                            // This block runs whenever an item is selected, whether or not the
                            // block above also ran. Rows are inserted before the selected item.
                            for (int j = 1; j <= item.RowCount; j++)
                            {
                                //対象Index
                                var idx = mstKenTekiyoEdit.IndexOf((UdtMstKenTekiyo)masterSpread.SelectedItem);

                                // idx is recomputed on each pass. While the selection stays on the
                                // same item, that item moves down one row per insert, so the new
                                // rows stay in order: selected at 3 puts new rows at 3 and then 4.
                                UdtMstKenTekiyo addLine = new UdtMstKenTekiyo();
                                //更新Ｃｄ
                                addLine.UPDATE_CD = Const.UPDATE_CD_INSERT;
                                //代ＮＯ
                                addLine.SEDAI_NO = (int)sedaiList.SelectedValue;

                                //科目ＣＤ
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                                {
                                    addLine.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                                }
                                //科ＣＤ
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                                {
                                    addLine.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                                }
                                //ハンドラ
                                addLine.PropertyChanged += mstKamokuKensaku_PropertyChanged;
                                //挿入
                                mstKenTekiyoEdit.Insert(idx, addLine);
                            }
                        }
                    }
                }

                // アクティブなセルを初期位置に戻す。
                masterSpread.ActiveCellPosition = pos;

                //updateMasterFlg
                updateMasterFlg = true;
            }
        }
        #endregion
    }
}
