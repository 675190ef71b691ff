/*
 * Supplies the editing commands of a master maintenance screen for UdtMstRomuTankaB rows. The rows
 * live in mstRomuTankaBEdit, an ObservableCollection bound to masterSpread. New rows get INSERT
 * status, the current BUKEN_NO and the SHUMOKU/KAMOKU codes of the selected tree node, and each
 * row's PropertyChanged is wired to mstRomuTankaB_PropertyChanged, which sets the row's UPDATE_CD,
 * clears the redo list and raises updateMasterFlg. Undo and redo replace the whole collection
 * through base-class stacks, so every restored collection is re-subscribed and rebound to the
 * spread. Import rebuilds the collection from mstRomuTankaBList after importExcelData succeeds,
 * and export writes mstRomuTankaBList to a workbook.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using JalvoRia.ExcelCreator;

using GrapeCity.Windows.SpreadGrid.Data;


using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.Base;

using BRATEFEN.DataObject;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_016_RomuTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        /// <summary>
        /// マスタ検索
        /// </summary>
        public override void SearchMasterData()
        {
            //スプレッドの検索処理
            searchSpread(this.masterSpread);

        }

        /// <summary>
        /// マスタデータ重複チェック処理
        /// </summary>
        /// <param name="list">チェック対象のリスト</param>
        /// <returns></returns>
        private UdtMstRomuTankaB primaryCheck(IEnumerable<UdtMstRomuTankaB> list)
        {
            // Groups rows by the three key codes after trimming, so "01 " and "01" fall in one
            // group; rows (01,02,X) and (01 ,02,X) give one group with Num 2. Trim is called on
            // each code, so every row must have non-null SHUMOKU_CD, KAMOKU_CD and
            // KOSU_SHUBETSU_CD here.
            var ret = list
                        .GroupBy(aa => new
                        {
                            SHUMOKU_CD = aa.SHUMOKU_CD.Trim(),
                            KAMOKU_CD = aa.KAMOKU_CD.Trim(),
                            KOSU_SHUBETSU_CD = aa.KOSU_SHUBETSU_CD.Trim()
                        })
                        .Select(item => new
                        {
                            Key = item.Key,
                            Num = item.Count()
                        });

            // GroupBy yields groups in the order their keys first appear in the list, so the first
            // duplicate found is the earliest duplicated key.
            foreach (var item in ret)
            {
                if (item.Num > 1)
                {
                    // The returned row carries only the three trimmed key codes and leaves every
                    // other field at its default, enough for the caller to identify the duplicate.
                    return new UdtMstRomuTankaB
                    {
                        SHUMOKU_CD = item.Key.SHUMOKU_CD.Trim(),
                        KAMOKU_CD = item.Key.KAMOKU_CD.Trim(),
                        KOSU_SHUBETSU_CD = item.Key.KOSU_SHUBETSU_CD.Trim(),
                    };
                }
            }

            // Null means no key occurs twice, which is also the result for an empty list.
            return null;
        }

        /// <summary>
        /// 科目別単価削除登録時のチェック
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // Counts rows that have any of the three key codes null or empty, or a null
            // MOTO_ROMU_TN or TEI_ROMU_TN. For example, a row with all codes filled and only
            // TEI_ROMU_TN null adds 1, and a result of 0 means every row is complete.
            return this.mstRomuTankaBEdit.Where(mstData =>
                                !(!String.IsNullOrEmpty(mstData.SHUMOKU_CD) &&
                                    !String.IsNullOrEmpty(mstData.KAMOKU_CD) &&
                                    !String.IsNullOrEmpty(mstData.KOSU_SHUBETSU_CD)) ||
                                !(mstData.MOTO_ROMU_TN != null && mstData.TEI_ROMU_TN != null)).Count();
        }

        /// <summary>
        /// 登録用のリストの作成
        /// </summary>
        /// <returns>作成したリスト</returns>
        private IEnumerable<UdtMstRomuTankaB> makingUpdateData()
        {
            // The list from deleteMstDataShiborikomi is passed into updateMstDataShiborikomi, so
            // the update step works only on what the delete step returns.
            var updateDataList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            return updateDataList;
        }


        /// <summary>
        /// 行追加時の処理
        /// </summary>
        public override void AddRowMasterSpread()
        {
            //選択したセルの範囲を取得
            CellRange selectCell = this.masterSpread.SelectedRanges[0];

            //選択したセルの範囲だけループ
            foreach (CellRange cellRange in this.masterSpread.SelectedRanges)
            {
                //新規行が選択されている場合
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    //選択した行数分データを追加
                    for (int i = 0; i < cellRange.RowCount; i++)
                    {
                        //一行分のデータを追加
                        UdtMstRomuTankaB mstRomuTankaB = new UdtMstRomuTankaB();
                        // A grid-added row always starts as INSERT; mstRomuTankaB_PropertyChanged
                        // relies on this status to keep it from being turned into UPDATE.
                        mstRomuTankaB.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                        mstRomuTankaB.BUKEN_NO = this.bukenNO.Value;
                        // Each tree code is copied only when the node has one; a null code on the
                        // node leaves the new row's field at its default. The cast requires the
                        // tree's selected item to be a VmTree<UdtShumokuKamokuSaimokuTree>.
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                        {
                            mstRomuTankaB.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }

                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                        {
                            mstRomuTankaB.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }
                        // KOSU_SHUBETSU_CD starts empty and both prices start null, so
                        // checkKeyKomoku counts the row until the user fills them in.
                        mstRomuTankaB.KOSU_SHUBETSU_CD = string.Empty;
                        mstRomuTankaB.MOTO_ROMU_TN = null;
                        mstRomuTankaB.TEI_ROMU_TN = null;
                        // Subscribing here makes later edits to this row update its status and
                        // clear the redo list.
                        mstRomuTankaB.PropertyChanged += mstRomuTankaB_PropertyChanged;
                        // When the new-row line is active, the blank rows are appended at the end
                        // of the collection.
                        this.mstRomuTankaBEdit.Add(mstRomuTankaB);
                    }
                    // Returns after the first range, so further selected ranges are ignored while
                    // the new-row line is active.
                    return;
                }
                //新規行以外が選択されている場合
                else
                {
                    //選択した行の分下の行を選択状態にする（後で削除処理をするため）
                    if (cellRange == selectCell)
                    {
                        // The first range selects its own starting row, and later ranges select
                        // the row after their start; SelectedItem then gives the row before which
                        // the blank rows go.
                        this.masterSpread.Select(new CellRange(cellRange.Row, -1, 1, 1), SelectionType.Row);
                    }
                    else
                    {
                        // For ranges after the first, the row below the range's starting row
                        // becomes the insertion anchor.
                        this.masterSpread.Select(new CellRange(cellRange.Row + 1, -1, 1, 1), SelectionType.Row);
                    }

                    //スプレッドが参照しているリストのIndexを取得
                    int selectIndex = this.mstRomuTankaBEdit.IndexOf((UdtMstRomuTankaB)(this.masterSpread.SelectedItem));

                    //選択した行数分データを追加
                    for (int i = 0; i < cellRange.RowCount; i++)
                    {
                        //一行分のデータを追加
                        UdtMstRomuTankaB mstRomuTankaB = new UdtMstRomuTankaB();
                        // The new row is seeded exactly as in the new-row branch above, with
                        // INSERT status, BUKEN_NO and the tree codes.
                        mstRomuTankaB.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                        mstRomuTankaB.BUKEN_NO = this.bukenNO.Value;
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                        {
                            mstRomuTankaB.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }

                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                        {
                            mstRomuTankaB.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }
                        mstRomuTankaB.KOSU_SHUBETSU_CD = string.Empty;
                        mstRomuTankaB.MOTO_ROMU_TN = null;
                        mstRomuTankaB.TEI_ROMU_TN = null;
                        mstRomuTankaB.PropertyChanged += mstRomuTankaB_PropertyChanged;
                        // Every blank row is inserted at the same index, before the anchor row.
                        // With the anchor at index 3 and RowCount 2, two rows go in at 3 and the
                        // anchor moves to index 5.
                        this.mstRomuTankaBEdit.Insert(selectIndex, mstRomuTankaB);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the previous snapshot of the edit collection, after pushing the current one
        /// onto the redo stack so the change can be redone.
        /// </summary>
        public override void UndoMasterData()
        {
            // Does nothing when the undo stack is empty.
            if (this.UndoList.Count > 0)
            {
                // REDOリストに追加(mstRomuTankaBEdit)
                base.MyRedoPush<System.Collections.ObjectModel.ObservableCollection<UdtMstRomuTankaB>>(this.mstRomuTankaBEdit);

                // UNDOリストから取り出し
                this.mstRomuTankaBEdit = (System.Collections.ObjectModel.ObservableCollection<UdtMstRomuTankaB>)base.MyUndoPop();
                // The restored collection is a separate object, so handlers are attached again to
                // keep later edits tracked.
                foreach (var item in this.mstRomuTankaBEdit)
                {
                    // Without this handler, edits after an undo would neither change UPDATE_CD nor
                    // set updateMasterFlg.
                    item.PropertyChanged += mstRomuTankaB_PropertyChanged;
                }

                //選択しているセルの位置を退避
                CellPosition cellPosition = this.masterSpread.ActiveCellPosition;

                //ソースを再び設定
                this.masterSpread.ItemsSource = this.mstRomuTankaBEdit;

                //選択していたセルが範囲内であった場合
                if (this.masterSpread.RowCount > cellPosition.Row)
                {
                    //選択していたセルを再び選択
                    this.masterSpread.ActiveCellPosition = cellPosition;
                }
                else
                {
                    //テーブル生成のデフォルトのセルを選択するように設定
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // 元に戻すボタンが使用できないように設定
                if (this.UndoList.Count == 0)
                {
                    // Once the undo stack is empty, both undo controls are disabled.
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;

                    // アンドゥ中でなければ更新フラグをfalseにする
                    if (!this.undoFlg)
                    {
                        // updateMasterFlg is cleared only when undoFlg is false, so the screen
                        // reports no pending changes after the last undo.
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors UndoMasterData: the current collection is pushed onto the undo stack before the
        /// redo snapshot replaces it.
        /// </summary>
        public override void RedoMasterData()
        {
            // Does nothing when the redo stack is empty.
            if (this.RedoList.Count > 0)
            {
                //UNDOリスト退避
                this.MakingUndoList();

                // REDOリストから取り出し
                this.mstRomuTankaBEdit = (System.Collections.ObjectModel.ObservableCollection<UdtMstRomuTankaB>)base.MyRedoPop();
                // The snapshot popped from the redo stack gets the change handler attached again,
                // as in undo.
                foreach (var item in this.mstRomuTankaBEdit)
                {
                    item.PropertyChanged += mstRomuTankaB_PropertyChanged;
                }

                //選択しているセルの位置を退避
                CellPosition cellPosition = this.masterSpread.ActiveCellPosition;

                //ソースを再び設定
                this.masterSpread.ItemsSource = this.mstRomuTankaBEdit;

                //選択していたセルが範囲内であった場合
                if (this.masterSpread.RowCount > cellPosition.Row)
                {
                    //選択していたセルを再び選択
                    this.masterSpread.ActiveCellPosition = cellPosition;
                }
                else
                {
                    //テーブル生成のデフォルトのセルを選択するように設定
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                //リドゥボタンが使用できないように設定
                if (RedoList.Count == 0)
                {
                    // Both redo controls are disabled once the redo stack is empty.
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                //マスタ更新ボタンが有効になるように設定
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Replaces the grid contents with imported data, but only if the Excel import succeeds.
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // importExcelData is expected to fill mstRomuTankaBList, which the next lines copy
            // into the edit collection.
            var ret = await this.importExcelData();
            if (ret)
            {
                // The new collection holds the same row objects as mstRomuTankaBList, so adding or
                // removing grid rows does not change that list's membership.
                this.mstRomuTankaBEdit = new System.Collections.ObjectModel.ObservableCollection<UdtMstRomuTankaB>(this.mstRomuTankaBList);
                foreach (var item in this.mstRomuTankaBEdit)
                {
                    item.PropertyChanged += mstRomuTankaB_PropertyChanged;
                }
                // Rebinding is needed because the spread still points to the previous collection
                // object.
                this.masterSpread.ItemsSource = this.mstRomuTankaBEdit;
                // Moves the active cell to the first column after the rows are replaced.
                this.masterSpread.ActiveColumn = this.masterSpread.Columns[0];
            }
            // A false result leaves the edit collection and the grid unchanged.
            return ret;
        }


        /// <summary>
        /// Excel作成
        /// </summary>
        /// <returns>true：作成成功/false：作成失敗</returns>
        public override bool ExportMasterDataMain()
        {
            // フォルダが存在しなければ作成
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_ROMU_TANKA);


            // The workbook is created at the path of excelForPrint in xlsx format.
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, xlsxVersion.ver2007);

            // pos is the row index given to Pos(column, row); row 0 holds the 14 headers in
            // columns 0 to 13.
            int pos = 0;
            this.excelCreator.SheetName = MstFiles.SHEET_MST_ROMU_TANKA;
            this.excelCreator.Pos(0, pos).Str = MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, pos).Str = MstDisplay.TXT_SHUMOKU_CD;
            this.excelCreator.Pos(2, pos).Str = MstDisplay.TXT_KAMOKU_CD;
            this.excelCreator.Pos(3, pos).Str = MstDisplay.TXT_KOSU_SHUBETSU_CD;
            this.excelCreator.Pos(4, pos).Str = MstDisplay.TXT_MOTO_ROMU_TN;
            this.excelCreator.Pos(5, pos).Str = MstDisplay.TXT_TEI_ROMU_TN;
            this.excelCreator.Pos(6, pos).Str = MstDisplay.TXT_HASEISAKI_MEISHO_CD;
            this.excelCreator.Pos(7, pos).Str = MstDisplay.TXT_HASEISAKI_TEKIYO_CD;
            this.excelCreator.Pos(8, pos).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(9, pos).Str = MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(10, pos).Str = MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(11, pos).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(12, pos).Str = MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(13, pos).Str = MstDisplay.TXT_UPDATE_PG;
            // Data rows start at row 1, right below the headers.
            pos++;
            // Rows come from mstRomuTankaBList, not from the edit collection bound to the grid.
            foreach (var data in this.mstRomuTankaBList)
            {
                // The number column takes the row index, so the first data row is numbered 1.
                this.excelCreator.Pos(0, pos).Value = pos;
                this.excelCreator.Pos(1, pos).Str = data.SHUMOKU_CD;
                this.excelCreator.Pos(2, pos).Str = data.KAMOKU_CD;
                this.excelCreator.Pos(3, pos).Str = data.KOSU_SHUBETSU_CD;
                // The prices and the two dates are written through ToString, so they reach the
                // sheet as text rather than as numbers or dates.
                this.excelCreator.Pos(4, pos).Value = data.MOTO_ROMU_TN.ToString();
                this.excelCreator.Pos(5, pos).Value = data.TEI_ROMU_TN.ToString();
                this.excelCreator.Pos(6, pos).Str = data.HASEISAKI_MEISHO_CD;
                this.excelCreator.Pos(7, pos).Str = data.HASEISAKI_TEKIYO_CD;
                this.excelCreator.Pos(8, pos).Str = data.CREATE_LOGIN_ID;
                this.excelCreator.Pos(9, pos).Value = data.CREATE_DT.ToString();
                this.excelCreator.Pos(10, pos).Str = data.CREATE_PG;
                this.excelCreator.Pos(11, pos).Str = data.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(12, pos).Value = data.UPDATE_DT.ToString();
                this.excelCreator.Pos(13, pos).Str = data.UPDATE_PG;
                pos++;
            }
            // The method has no failure path of its own and returns true once every row is
            // written.
            return true;
        }


        /// <summary>
        /// マスターデータスプレッド初期生成処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // A snapshot is pushed before the grid adds the new item, so an undo brings back the
            // collection without it.
            this.MakingUndoList();

            //UndoRedo対象のプロパティに変更があった時のイベント
            UdtMstRomuTankaB romuTankaB = (UdtMstRomuTankaB)e.NewItem;
            // Seeds the row the grid creates, the same way AddRowMasterSpread seeds its rows.
            romuTankaB.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
            romuTankaB.BUKEN_NO = this.bukenNO.Value;
            // The cast again requires the tree's selected item to be a
            // VmTree<UdtShumokuKamokuSaimokuTree>.
            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
            {
                romuTankaB.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
            }

            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
            {
                romuTankaB.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
            }
            romuTankaB.KOSU_SHUBETSU_CD = string.Empty;
            romuTankaB.MOTO_ROMU_TN = null;
            romuTankaB.TEI_ROMU_TN = null;

            // Attaching the handler here makes the user's edits to the new row tracked like any
            // other row's.
            romuTankaB.PropertyChanged += mstRomuTankaB_PropertyChanged;

            // Adding a row through the grid counts as a pending change.
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// UdtMstRomuTankaBでUndoRedo対象のプロパティに変更があった時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstRomuTankaB_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes of UPDATE_CD and BUKEN_NO do not reach the body.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstRomuTankaB)sender).UPDATE_CD)
                && e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstRomuTankaB)sender).BUKEN_NO))
            {
                // This step runs only for a SHUMOKU_CD change on an existing row, not on the
                // grid's new-row line.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstRomuTankaB)sender).SHUMOKU_CD) && this.masterSpread.ActiveRowIndex != this.masterSpread.NewRowIndex)
                {
                    // The row is looked up by the spread's active row index, so grid row order
                    // must match the collection order.
                    UdtMstRomuTankaB seq = this.mstRomuTankaBEdit.ElementAt(this.masterSpread.ActiveRowIndex);
                    if (String.IsNullOrEmpty(((UdtMstRomuTankaB)sender).SHUMOKU_CD))
                    {
                        // The edited row itself is selected, so the lock below applies to its
                        // cell.
                        this.masterSpread.SelectedItem = (UdtMstRomuTankaB)sender;
                        // Clearing SHUMOKU_CD also clears KAMOKU_CD, since a KAMOKU code is not
                        // kept without a SHUMOKU code.
                        seq.KAMOKU_CD = null;
                        // Column 1 of the active row stays locked while SHUMOKU_CD is empty.
                        this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = true;
                    }
                    else
                    {
                        // Once a SHUMOKU code is set, column 1 is unlocked and
                        // shumokuKamokuShiborikomi runs with the new code.
                        this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = false;
                        this.shumokuKamokuShiborikomi();
                    }
                }

                // Changing any key code sets the row to INSERT, so the next check can no longer
                // turn it into UPDATE.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstRomuTankaB)sender).SHUMOKU_CD)
                   || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstRomuTankaB)sender).KAMOKU_CD)
                   || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstRomuTankaB)sender).KOSU_SHUBETSU_CD))
                {
                    ((UdtMstRomuTankaB)sender).UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                }
                // 追加以外過去データの場合修正フラグをたてる
                if (((UdtMstRomuTankaB)sender).UPDATE_CD != SystemConstant.UpdateProcessPattern.INSERT)
                {
                    ((UdtMstRomuTankaB)sender).UPDATE_CD = SystemConstant.UpdateProcessPattern.UPDATE;
                }

                //入力されたタイミングでPropertyChangeが発行される機能仕様のためRedoリストの削除とRedoの非活性処理を行う
                this.RedoList.Clear();
                // Any tracked edit makes the redo history invalid, so both redo controls are
                // disabled along with clearing RedoList.
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;

                //マスタ更新ボタンが有効になるように設定
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 元に戻すリストに追加
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit collection onto the base undo stack; undo, redo and
            // grid-added rows all call this before the collection changes.
            base.MyUndoPush<System.Collections.ObjectModel.ObservableCollection<UdtMstRomuTankaB>>(this.mstRomuTankaBEdit);
        }
    }
}
