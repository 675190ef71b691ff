/*
 * Handles the editing side of a master maintenance screen for UdtMstIshikiSeigyo rows, which live
 * in the observable collection mstIshikiSeigyoEdit and are shown in masterSpread. Rows come either
 * from AddRowMasterSpread or from the grid's own new-row entry. Both paths fill the same defaults
 * and hook mstIshikiSeigyo_PropertyChanged to each row. Undo and redo swap the whole collection
 * with one taken from the undo or redo list, rebind the grid and reattach handlers, while
 * updateMasterFlg records whether unsaved changes exist. checkKeyKomoku and primaryCheck validate
 * required fields and duplicate keys, and ExportMasterDataMain writes mstIshikiSeigyoList to a
 * workbook.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0周辺　意思制御マスタメンテ
    /// </summary>
    public partial class K0E0_013_IshikiSeigyoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 検索ボタン押下時処理
        /// </summary>
        public override void SearchMasterData()
        {
            //MW表示処理（マスタスプレッド）
            searchSpread(masterSpread);
        }

        /// <summary>
        /// 重複データチェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private UdtMstIshikiSeigyo primaryCheck(IEnumerable<UdtMstIshikiSeigyo> list)
        {

            // Groups rows on a seven-part key whose string parts are trimmed, so codes differing
            // only by surrounding spaces count as the same key; for example MEISHO_CD "01 " and
            // "01" fall into one group when the other parts match.
            var Group = from item in list
                        group item by new
                        {
                            // The class value is compared untrimmed as a nullable value, so two
                            // rows that both lack it can still collide when their codes match.
                            HASEI_KBN = item.HASEI_SEIGYO_KBN,
                            MEISHO = item.MEISHO_CD.Trim(),
                            TEKIYO = item.TEKIYO_CD.Trim(),
                            SHUMOKU = item.SHUMOKU_CD.Trim(),
                            KAMOKU = item.KAMOKU_CD.Trim(),
                            SAIMOKU = item.SAIMOKU_CD.Trim(),
                            KINGAKU_TAISHOGAI = item.KINGAKU_TAISHOGAI_CD.Trim()
                        } into item
                        select new
                        {
                            // Each group keeps only its key and member count; the rows themselves
                            // are not carried forward.
                            Key = item.Key,
                            Num = item.Count()
                        };

            // Picks the first group holding more than one row; with rows A, B, A this is the group
            // for A with Num 2, and later duplicate groups are not reported.
            var chkItem = Group.FirstOrDefault(item => item.Num > 1);
            if (chkItem != null)
            {
                // The result is a new object built from the trimmed key values, not one of the
                // input rows, so only the key fields are filled.
                return new UdtMstIshikiSeigyo
                {
                    HASEI_SEIGYO_KBN = chkItem.Key.HASEI_KBN,
                    MEISHO_CD = chkItem.Key.MEISHO,
                    TEKIYO_CD = chkItem.Key.TEKIYO,
                    SHUMOKU_CD = chkItem.Key.SHUMOKU,
                    KAMOKU_CD = chkItem.Key.KAMOKU,
                    SAIMOKU_CD = chkItem.Key.SAIMOKU,
                    KINGAKU_TAISHOGAI_CD = chkItem.Key.KINGAKU_TAISHOGAI
                };
            }
            else
            {
                // Null means no key occurs twice, which also covers an empty list.
                return null;
            }
        }

        /// <summary>
        /// 項目チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private int checkKeyKomoku()
        {
            // Counts the rows in mstIshikiSeigyoEdit that lack the class, any of the six codes, or
            // either multiplier; a null or empty code counts as missing, so zero means every row
            // is complete and, say, two half-filled rows give 2.
            return mstIshikiSeigyoEdit.Where(mstData => !(mstData.HASEI_SEIGYO_KBN.HasValue
                 && !string.IsNullOrEmpty(mstData.MEISHO_CD)
                 && !string.IsNullOrEmpty(mstData.TEKIYO_CD)
                 && !string.IsNullOrEmpty(mstData.SHUMOKU_CD)
                 && !string.IsNullOrEmpty(mstData.KAMOKU_CD)
                 && !string.IsNullOrEmpty(mstData.SAIMOKU_CD)
                 && !string.IsNullOrEmpty(mstData.KINGAKU_TAISHOGAI_CD)
                 && mstData.MOTO_ISHIKI_KAKE_RT_KEISU.HasValue
                 && mstData.TEI_ISHIKI_KAKE_RT_KEISU.HasValue)
                 ).Count();
        }

        /// <summary>
        /// 更新データを作成
        /// </summary>
        /// <returns>更新データ</returns>
        private IEnumerable<UdtMstIshikiSeigyo> makingUpdateData()
        {
            // The output of deleteMstDataShiborikomi is the input of updateMstDataShiborikomi, so
            // the update filter only sees what the delete filter returned.
            var updateDataList = updateMstDataShiborikomi(deleteMstDataShiborikomi());

            return updateDataList;
        }

        /// <summary>
        /// スプレッドに空白行の挿入
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first range is remembered so the loop can tell it apart from later ranges when
            // choosing which row to make active.
            CellRange firstSelectedRange = masterSpread.SelectedRanges[0];
            foreach (CellRange cr in masterSpread.SelectedRanges)
            {
                //アクティブ行が新規行の場合
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // When the active row is the grid's new-row slot, one blank row per selected
                    // row is appended to the end of the collection.
                    for (int i = 0; i < cr.RowCount; i++)
                    {
                        var insertData = new UdtMstIshikiSeigyo();
                        insertData.UPDATE_CD = "I";  // 更新区分
                        insertData.SEDAI_NO = (int)sedaiList.SelectedValue;  //  世代
                        insertData.HASEI_SEIGYO_KBN = null;          //  発生制御区分
                        insertData.MEISHO_CD = string.Empty;            //  名称CD
                        insertData.TEKIYO_CD = string.Empty;            //  摘要CD
                        // The three tree codes come from the tree selection when it is a VmTree of
                        // UdtShumokuKamokuSaimokuTree; with no such selection the null-conditional
                        // leaves them null.
                        insertData.SHUMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree.SHUMOKU_CD;
                        insertData.KAMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree.KAMOKU_CD;
                        insertData.SAIMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree.SAIMOKU_CD;
                        insertData.KINGAKU_TAISHOGAI_CD = string.Empty; //  金額対象外コード
                        insertData.MOTO_ISHIKI_KAKE_RT_KEISU = null;   //  元意識乗数
                        insertData.TEI_ISHIKI_KAKE_RT_KEISU = null;    //  低意識乗数

                        // Hooking the handler here means edits to the new row are reported the
                        // same way as edits to loaded rows.
                        insertData.PropertyChanged += mstIshikiSeigyo_PropertyChanged;
                        mstIshikiSeigyoEdit.Add(insertData);
                    }
                    // Appending happens once, for the first range only, and then the loop ends, so
                    // further selected ranges add nothing in this case.
                    break;
                }
                else
                {
                    // The first range makes its own row active, while later ranges make the row
                    // after cr.Row active; column -1 with a 1x1 size moves only the active
                    // position.
                    if (cr == firstSelectedRange)
                    {
                        masterSpread.Select(new CellRange(
                                        cr.Row, -1,
                                        1, 1),
                                        SelectionType.MoveActive);
                    }
                    else
                    {
                        masterSpread.Select(new CellRange(
                                        cr.Row + 1, -1,
                                        1, 1),
                                        SelectionType.MoveActive);
                    }
                    // Nnum is the collection index of the item the move made current, and it is
                    // the insertion point for this range's blank rows.
                    int Nnum = mstIshikiSeigyoEdit.IndexOf((UdtMstIshikiSeigyo)masterSpread.SelectedItem);
                    for (int i = 0; i < cr.RowCount; i++)
                    {
                        var insertData = new UdtMstIshikiSeigyo();
                        insertData.UPDATE_CD = "I";  // 更新区分
                        insertData.SEDAI_NO = (int)sedaiList.SelectedValue;  //  世代
                        insertData.HASEI_SEIGYO_KBN = null;          //  発生制御区分
                        insertData.MEISHO_CD = string.Empty;            //  名称CD
                        insertData.TEKIYO_CD = string.Empty;            //  摘要CD
                        insertData.SHUMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree.SHUMOKU_CD;
                        insertData.KAMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree.KAMOKU_CD;
                        insertData.SAIMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree.SAIMOKU_CD;
                        insertData.KINGAKU_TAISHOGAI_CD = string.Empty; //  金額対象外コード
                        insertData.MOTO_ISHIKI_KAKE_RT_KEISU = null;   //  元意識乗数
                        insertData.TEI_ISHIKI_KAKE_RT_KEISU = null;    //  低意識乗数
                        insertData.PropertyChanged += mstIshikiSeigyo_PropertyChanged;
                        // Every blank row goes in at the same index Nnum, pushing the earlier ones
                        // down; for Nnum 2 and RowCount 3 the rows fill indexes 2 to 4 and the old
                        // row at 2 moves to 5.
                        mstIshikiSeigyoEdit.Insert(Nnum, insertData);
                    }
                }
            }
        }

        /// <summary>
        /// Undo処理
        /// </summary>
        public override void UndoMasterData()
        {
            // Does nothing when the undo list is empty.
            if (UndoList.Count > 0)
            {
                // The current collection is saved to the redo list before it is replaced, so
                // RedoMasterData can bring it back.
                MyRedoPush(mstIshikiSeigyoEdit);
                // The popped object is cast to the collection type, so the undo list must only
                // ever hold ObservableCollection of UdtMstIshikiSeigyo.
                mstIshikiSeigyoEdit = (ObservableCollection<UdtMstIshikiSeigyo>)MyUndoPop();

                foreach (UdtMstIshikiSeigyo vm in mstIshikiSeigyoEdit)
                {
                    // Handlers are attached to every item of the restored collection so edits on
                    // those rows reach mstIshikiSeigyo_PropertyChanged.
                    vm.PropertyChanged += mstIshikiSeigyo_PropertyChanged;
                }

                // The active cell is read before rebinding so it can be restored once the grid
                // shows the new collection.
                var curCell = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstIshikiSeigyoEdit;
                
                // The old position is kept only while that row still exists; if it was row 5 and
                // the restored data has 3 rows, the cell falls back to the top-left.
                if (masterSpread.RowCount > curCell.Row)
                {
                    masterSpread.ActiveCellPosition = curCell;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                //undoListのCountが0以下の場合
                if (UndoList.Count == 0)
                {
                    //quickUndoのボタン無効化
                    quickUndo.IsEnabled = false;
                    //undoのボタン無効化
                    undo.IsEnabled = false;
                    //undoFlgがfalseの場合
                    if (!undoFlg)
                    {
                        //更新有無フラグ
                        updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Redo処理
        /// </summary>
        public override void RedoMasterData()
        {
            // Does nothing when the redo list is empty.
            if (RedoList.Count > 0)
            {
                // The current state goes onto the undo list before the swap, so a redo can itself
                // be undone.
                MakingUndoList();
                // Like undo, this cast assumes the redo list holds only collections of
                // UdtMstIshikiSeigyo.
                mstIshikiSeigyoEdit = (ObservableCollection<UdtMstIshikiSeigyo>)MyRedoPop();

                foreach (UdtMstIshikiSeigyo vm in mstIshikiSeigyoEdit)
                {
                    // The same handler reattachment as undo, so edits to the redone rows are still
                    // tracked.
                    vm.PropertyChanged += mstIshikiSeigyo_PropertyChanged;
                }

                // The active cell is saved and then kept or reset by the same row-count test as
                // undo.
                var curCell = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstIshikiSeigyoEdit;
                
                if (masterSpread.RowCount > curCell.Row)
                {
                    masterSpread.ActiveCellPosition = curCell;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                //RedoListのCountが0以下の場合
                if (RedoList.Count == 0)
                {
                    //quickRedoのボタン無効化
                    quickRedo.IsEnabled = false;
                    //redoのボタン無効化
                    redo.IsEnabled = false;
                }
                //更新有無フラグ
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// エクスポート処理メイン
        /// </summary>
        /// <returns>エクスポート結果</returns>
        public override bool ExportMasterDataMain()
        {
            //出力先ディレクトリ作成
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_ISHIKI_SEIGYO);

            //excel作成
            excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.xlsx2007);

            //行
            int r = 0;
            // Row 0 of the sheet holds sixteen header labels in columns 0 to 15, matching the
            // column order the data loop writes.
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_ISHIKI_SEIGYO;
            //ヘッダ出力
            excelCreator.Pos(0, r).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, r).Str = Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN;
            excelCreator.Pos(2, r).Str = Resource.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(3, r).Str = Resource.MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(4, r).Str = Resource.MstDisplay.TXT_SHUMOKU_CD;
            excelCreator.Pos(5, r).Str = Resource.MstDisplay.TXT_KAMOKU_CD;
            excelCreator.Pos(6, r).Str = Resource.MstDisplay.TXT_SAIMOKU_CD;
            excelCreator.Pos(7, r).Str = Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD;
            excelCreator.Pos(8, r).Str = Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU;
            excelCreator.Pos(9, r).Str = Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU;
            excelCreator.Pos(10, r).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(11, r).Str = Resource.MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(12, r).Str = Resource.MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(13, r).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(14, r).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(15, r).Str = Resource.MstDisplay.TXT_UPDATE_PG;

            // Data starts at row 1, directly under the header.
            r++;
            foreach (UdtMstIshikiSeigyo item in mstIshikiSeigyoList)
            {
                // NO is the sheet row number, so the first data row gets 1, the second 2, and so
                // on.
                excelCreator.Pos(0, r).Value = r;                                                                  //NO
                // Nullable values go through ToString, which gives an empty string when there is
                // no value, so missing entries export as blank cells.
                excelCreator.Pos(1, r).Value = item.HASEI_SEIGYO_KBN.ToString();                           //発生制御区分
                excelCreator.Pos(2, r).Str = item.MEISHO_CD;                                                    //名称コード
                excelCreator.Pos(3, r).Str = item.TEKIYO_CD;                                                    //摘要コード
                excelCreator.Pos(4, r).Str = item.SHUMOKU_CD;                                                   //種目コード
                excelCreator.Pos(5, r).Str = item.KAMOKU_CD;                                                    //科目コード
                excelCreator.Pos(6, r).Str = item.SAIMOKU_CD;                                                   //細目コード
                excelCreator.Pos(7, r).Str = item.KINGAKU_TAISHOGAI_CD;                                         //金額対象外用コード
                // Both multipliers and the two timestamps are exported as their string forms
                // rather than as numbers or dates.
                excelCreator.Pos(8, r).Value = item.MOTO_ISHIKI_KAKE_RT_KEISU.ToString();                  //元意識乗数
                excelCreator.Pos(9, r).Value = item.TEI_ISHIKI_KAKE_RT_KEISU.ToString();                   //低意識乗数                
                excelCreator.Pos(10, r).Str = item.CREATE_LOGIN_ID;                                             //作成者
                excelCreator.Pos(11, r).Value =item.CREATE_DT.ToString();                                      //作成日時
                excelCreator.Pos(12, r).Str = item.CREATE_PG;                                                   //作成プログラムID
                excelCreator.Pos(13, r).Str = item.UPDATE_LOGIN_ID;                                             //更新者
                excelCreator.Pos(14, r).Value = item.UPDATE_DT.ToString();                                     //更新日時
                excelCreator.Pos(15, r).Str = item.UPDATE_PG;                                                   //更新プログラムID
                r++;
            }

            // Always reports success; the rows come from mstIshikiSeigyoList, not from the edit
            // collection mstIshikiSeigyoEdit.
            return true;
        }
        #region バリデーションチェック
        //■■■■■■■■■■■■■■■■■■■■■■■■■■■
        //
        // バリデーションチェック
        //
        //■■■■■■■■■■■■■■■■■■■■■■■■■■■

        /// <summary>
        /// 追加時行が確定したときの挙動
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの引数</param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            //履歴用リストの更新
            MakingUndoList();

            // The new grid item is cast to UdtMstIshikiSeigyo and given the same defaults that
            // AddRowMasterSpread uses, after the undo list has captured the state before the row
            // existed.
            var args = (UdtMstIshikiSeigyo)e.NewItem;
            args.UPDATE_CD = "I";  // 更新区分
            args.SEDAI_NO = (int)sedaiList.SelectedValue;  //  世代
            args.HASEI_SEIGYO_KBN = null;          //  発生制御区分
            args.MEISHO_CD = string.Empty;            //  名称CD
            args.TEKIYO_CD = string.Empty;            //  摘要CD
            // Tree codes are taken from the current tree selection, or left null when nothing of
            // that type is selected.
            args.SHUMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree.SHUMOKU_CD;
            args.KAMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree.KAMOKU_CD;
            args.SAIMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree.SAIMOKU_CD;
            args.KINGAKU_TAISHOGAI_CD = string.Empty; //  金額対象外コード
            args.MOTO_ISHIKI_KAKE_RT_KEISU = null;   //  元意識乗数
            args.TEI_ISHIKI_KAKE_RT_KEISU = null;    //  低意識乗数
            // Hooking the handler lets later edits to this grid-created row be tracked like any
            // other row.
            args.PropertyChanged += mstIshikiSeigyo_PropertyChanged;

            // Entering a new row always marks the master as changed.
            updateMasterFlg = true;
        }
        #endregion
    }
}
