/*
 * Supports editing the UdtMstKeihi rows shown in masterSpread: searching, checking keys and
 * required fields, inserting rows, undo and redo, Excel export, and filling rows the grid creates
 * itself. The editable rows live in mstKeihiEdit, which is bound to masterSpread. Each new row
 * gets UPDATE_CD "I", the generation number selected in sedaiList and whatever codes the selected
 * masterTree node holds, and is subscribed to mstKeihi_PropertyChanged. Undo and redo replace
 * mstKeihiEdit with a snapshot from the base class stacks and rebind the grid. Export writes
 * mstKeihiList, not mstKeihiEdit, to a worksheet.
 */
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using System.Collections.ObjectModel;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Common;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_010_KeihiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_010_KeihiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// マスタ情報検索
        /// </summary>
        public override void SearchMasterData() {
            // Hands the work to the base class searchSpread with this screen's grid.
            searchSpread(masterSpread);
        }

        /// <summary>
        /// PrimaryKeyの有効性をチェックする
        /// </summary>
        /// <returns></returns>
        private UdtMstKeihi primaryCheck(IEnumerable<UdtMstKeihi> list) {
            // Groups rows on the five trimmed codes, so "01" and "01 " count as the same key; each
            // of the five codes must be non-null here because Trim is called on it.
            var groupData = list.GroupBy(aa => new { SHUMOKU = aa.SHUMOKU_CD.Trim(), KAMOKU = aa.KAMOKU_CD.Trim(), SAIMOKU_CD = aa.SAIMOKU_CD.Trim(), MEISHO_CD = aa.MEISHO_CD.Trim(), TEKIYO_CD = aa.TEKIYO_CD.Trim() }).Select(item => new {
                item.Key,
                Num = item.Count()
            });
            // GroupBy keeps groups in order of first appearance, so the first duplicated key in
            // list order is the one reported.
            foreach (var item in groupData) {
                // Example: two rows both keyed (10, 20, 30, A, B) form a group with Num 2, and
                // that key is returned at once.
                if (item.Num > 1) {
                    // The returned object carries only the five trimmed codes, for reporting which
                    // key is duplicated; its other fields keep their defaults.
                    return new UdtMstKeihi {
                        SHUMOKU_CD = item.Key.SHUMOKU,
                        KAMOKU_CD = item.Key.KAMOKU,
                        SAIMOKU_CD = item.Key.SAIMOKU_CD,
                        MEISHO_CD = item.Key.MEISHO_CD,
                        TEKIYO_CD = item.Key.TEKIYO_CD
                    };
                }
            }
            // Null means no key occurs twice, which includes an empty list.
            return null;
        }
        /// <summary>
        ///  拡張表示行がデータを満たしているに確認する
        /// </summary>
        /// <returns></returns>
        private Int32 checkKeyKomoku() {
            // Counts rows in mstKeihiEdit that are incomplete: any of the five codes null or
            // empty, or any of the three numeric fields null. Rows added by AddRowMasterSpread
            // start with MEISHO_CD empty, so each counts here until the user fills it in. A result
            // of 0 means every row is complete.
            var icount = mstKeihiEdit.Where(mstData => !(!string.IsNullOrEmpty(mstData.SHUMOKU_CD)
                                              && !string.IsNullOrEmpty(mstData.KAMOKU_CD)
                                              && !string.IsNullOrEmpty(mstData.SAIMOKU_CD)
                                              && !string.IsNullOrEmpty(mstData.MEISHO_CD)
                                              && !string.IsNullOrEmpty(mstData.TEKIYO_CD)
                                              && mstData.IKATSU_SHORI_NO != null
                                              && mstData.MOTO_ISHIKI_KAKE_RT != null
                                              && mstData.TEI_ISHIKI_KAKE_RT != null)
                                              ).Count();
            return icount;
        }
        /// <summary>
        /// 更新データ作成
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstKeihi> makingUpdateData() {
            // The result of deleteMstDataShiborikomi is fed into updateMstDataShiborikomi, so that
            // order is fixed.
            var updateData = updateMstDataShiborikomi(deleteMstDataShiborikomi());
            return updateData;
        }

        //==========================================
        // ボタン要素　クリックイベント
        //==========================================
        /// <summary>
        /// 行追加ボタン
        /// クリック
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so the loop can tell it apart from later ranges
            // when choosing which row to insert at.
            CellRange cellRange = masterSpread.SelectedRanges[0];
            foreach (CellRange item in masterSpread.SelectedRanges) {
                // When the cursor is on the grid's new-row line, rows are appended to the end of
                // mstKeihiEdit, one per row in the range.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex) {
                    for (int row = 0; row < item.RowCount; row++) {
                        var newrow = new UdtMstKeihi();
                        newrow.UPDATE_CD = "I";
                        newrow.SEDAI_NO = (int)(sedaiList.SelectedValue);

                        // SelectedItem is cast to VmTree<UdtShumokuKamokuSaimokuTree>, so a tree
                        // node must be selected. Each code is copied only when the node has it, so
                        // a node with just SHUMOKU_CD set leaves KAMOKU_CD and SAIMOKU_CD at the
                        // defaults of a new UdtMstKeihi.
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null) {
                            newrow.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }

                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null) {
                            newrow.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD != null) {
                            newrow.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD;
                        }

                        // The remaining key codes are left empty and the numeric fields null, so
                        // checkKeyKomoku treats the row as incomplete until the user enters them.
                        newrow.MEISHO_CD = string.Empty;
                        newrow.TEKIYO_CD = string.Empty;
                        newrow.IKATSU_SHORI_NO = null;
                        newrow.MOTO_ISHIKI_KAKE_RT = null;
                        newrow.TEI_ISHIKI_KAKE_RT = null;
                        // Subscribing lets later edits to the row reach mstKeihi_PropertyChanged
                        // like edits to existing rows.
                        newrow.PropertyChanged += mstKeihi_PropertyChanged;
                        mstKeihiEdit.Add(newrow);
                    }
                    // Only one range is handled in the append case; any further selected ranges
                    // are ignored.
                    break;
                }
                else {
                    //選択範囲が複数行だった場合、最後尾にのみ行を挿入する
                    if (item == cellRange) {
                        // Reselecting a single row makes SelectedItem a row object, so IndexOf
                        // below can find its position in mstKeihiEdit.
                        masterSpread.Select(new CellRange(item.Row, -1, 1, 1), SelectionType.Row);
                    }
                    else {
                        masterSpread.Select(new CellRange(item.Row + 1, -1, 1, 1), SelectionType.Row);
                    }
                    // Insertion happens at this index, so the new rows go above the selected row.
                    var selectedIndex = mstKeihiEdit.IndexOf((UdtMstKeihi)masterSpread.SelectedItem); //選択（クリック）している行を取得

                    //行を挿入
                    for (int row = 0; row < item.RowCount; row++) {
                        var newrow = new UdtMstKeihi();
                        newrow.UPDATE_CD = "I";
                        newrow.SEDAI_NO = (int)(sedaiList.SelectedValue);

                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null) {
                            newrow.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }

                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null) {
                            newrow.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD != null) {
                            newrow.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD;
                        }

                        newrow.MEISHO_CD = string.Empty;
                        newrow.TEKIYO_CD = string.Empty;
                        newrow.IKATSU_SHORI_NO = null;
                        newrow.MOTO_ISHIKI_KAKE_RT = null;
                        newrow.TEI_ISHIKI_KAKE_RT = null;
                        newrow.PropertyChanged += mstKeihi_PropertyChanged;
                        // Every insert uses the same index, so each new row lands above the
                        // previous one. Example: a 3-row range selected at index 4 gives new rows
                        // at 4, 5 and 6, and the old row at 4 moves to 7.
                        mstKeihiEdit.Insert(selectedIndex, newrow);
                    }
                }
            }
        }
        /// <summary>
        /// 取り消しボタン
        /// クリック
        /// </summary>
        public override void UndoMasterData() {
            // Does nothing when there is no snapshot to restore.
            if (UndoList.Count > 0) {
                //現時点のスプレッドをredoリストに入れておく
                MyRedoPush(mstKeihiEdit);

                //Undoリストを戻す
                mstKeihiEdit = (ObservableCollection<UdtMstKeihi>)MyUndoPop();

                //完全に戻せるように変更通知イベントを付与する
                foreach (UdtMstKeihi row in mstKeihiEdit) {
                    // The rows taken from the undo stack are subscribed again so later edits to
                    // them still reach mstKeihi_PropertyChanged.
                    row.PropertyChanged += mstKeihi_PropertyChanged;
                }

                //スプレッド上では巻き戻したものを反映できないため、再ロードを行う
                //現在選択中のセルの位置情報を保持
                var mcell = masterSpread.ActiveCellPosition;
                // Rebinding is what makes the grid show the restored collection.
                masterSpread.ItemsSource = mstKeihiEdit;
                // The old cursor is kept only if its row still exists. Example: the cursor is on
                // row 10, but the restored list has 8 rows, so it moves to (0, 0).
                if (masterSpread.RowCount > mcell.Row) {
                    masterSpread.ActiveCellPosition = mcell;
                }
                else {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                //undoリストが空だったらボタンを押せないようにする
                if (UndoList.Count == 0) {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    // Once the undo stack is empty and undoFlg is false, updateMasterFlg is
                    // cleared, marking the screen as having no pending change.
                    if (undoFlg == false) {
                        updateMasterFlg = false;
                    }
                }
            }
        }
        /// <summary>
        /// 進むボタン
        /// クリック
        /// </summary>
        public override void RedoMasterData() {
            // The current state is pushed onto the undo stack before popping redo, so the redo
            // step can itself be undone.
            if (RedoList.Count > 0) {
                //Undoリストに保持
                MakingUndoList();

                //Redoリストを戻す
                mstKeihiEdit = (ObservableCollection<UdtMstKeihi>)MyRedoPop();

                //完全に戻せるように変更通知イベントを付与する
                foreach (UdtMstKeihi row in mstKeihiEdit) {
                    // The restored rows are subscribed again, for the same reason as in
                    // UndoMasterData.
                    row.PropertyChanged += mstKeihi_PropertyChanged;
                }

                //スプレッド上では巻き戻したものを反映できないため、再ロードを行う
                //現在選択中のセルの位置情報を保持
                var mcell = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstKeihiEdit;
                // The same cursor rule as in UndoMasterData: the old position is kept only if that
                // row still exists.
                if (masterSpread.RowCount > mcell.Row) {
                    masterSpread.ActiveCellPosition = mcell;
                }
                else {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                //Redoリストが空だったらボタンを押せないようにする
                if (RedoList.Count == 0) {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // Unlike undo, redo always marks the screen as changed.
                updateMasterFlg = true;
            }
        }

        public override bool ExportMasterDataMain() {
            // excelForPrint must point to the output file by the time CreateBook uses its
            // FullName.
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KEIHI);
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);
            // i is the sheet row. Row 0 holds the headings, and data starts at row 1, so i also
            // serves as the 1-based record number.
            var i = 0;

            excelCreator.SheetName = MstFiles.SHEET_MST_KEIHI;
            // Pos takes the column first and the row second; the headings fill columns 0 to 14 of
            // row 0.
            excelCreator.Pos(0, i).Str = MstDisplay.TXT_NO;	                                          //シート見出
            excelCreator.Pos(1, i).Str = MstDisplay.TXT_SHUMOKU_CD;	                                  //シート見出
            excelCreator.Pos(2, i).Str = MstDisplay.TXT_KAMOKU_CD;	                                  //シート見出
            excelCreator.Pos(3, i).Str = MstDisplay.TXT_SAIMOKU_CD;	                                  //シート見出
            excelCreator.Pos(4, i).Str = MstDisplay.TXT_MEISHO_CD;                                //シート見出
            excelCreator.Pos(5, i).Str = MstDisplay.TXT_TEKIYO_CD;	                                  //シート見出
            excelCreator.Pos(6, i).Str = MstDisplay.TXT_IKATSU_SHORI_NO;	                              //シート見出
            excelCreator.Pos(7, i).Str = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT;	                          //シート見出
            excelCreator.Pos(8, i).Str = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT;                           //シート見出
            excelCreator.Pos(9, i).Str = MstDisplay.TXT_CREATE_LOGIN_ID;	                          //シート見出
            excelCreator.Pos(10, i).Str = MstDisplay.TXT_CREATE_DT;	                              //シート見出
            excelCreator.Pos(11, i).Str = MstDisplay.TXT_CREATE_PG;	                              //シート見出
            excelCreator.Pos(12, i).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;	                          //シート見出
            excelCreator.Pos(13, i).Str = MstDisplay.TXT_UPDATE_DT;	                              //シート見出
            excelCreator.Pos(14, i).Str = MstDisplay.TXT_UPDATE_PG;	                              //シート見出
            i += 1;
            // Rows come from mstKeihiList, so unsaved edits in mstKeihiEdit are not exported.
            foreach (UdtMstKeihi row in mstKeihiList) {
                // Example: the third record is written on sheet row 3 and gets 3 in the number
                // column.
                excelCreator.Pos(0, i).Value = i;	                                                      //連番
                excelCreator.Pos(1, i).Str = row.SHUMOKU_CD;	                                        //種目CD
                excelCreator.Pos(2, i).Str = row.KAMOKU_CD;	                                      //科目CD
                excelCreator.Pos(3, i).Str = row.SAIMOKU_CD;	                                      //細目CD
                excelCreator.Pos(4, i).Str = row.MEISHO_CD;	                                      //名勝CD
                excelCreator.Pos(5, i).Str = row.TEKIYO_CD;	                                      //摘要CD
                excelCreator.Pos(6, i).Value = row.IKATSU_SHORI_NO;	                                        //一括処理ｽﾋﾟｰﾄﾞ輸送No
                // The rates are written as text through ToString; a null nullable value gives an
                // empty string, so the cell is blank rather than failing.
                excelCreator.Pos(7, i).Value = row.MOTO_ISHIKI_KAKE_RT.ToString();	                                        //元委託管理費掛率
                excelCreator.Pos(8, i).Value = row.TEI_ISHIKI_KAKE_RT.ToString();	                                    //底委託管理費掛率
                excelCreator.Pos(9, i).Str = row.CREATE_LOGIN_ID;	                                //作成ログインID
                excelCreator.Pos(10, i).Value = row.CREATE_DT.ToString();
                excelCreator.Pos(11, i).Str = row.CREATE_PG;
                excelCreator.Pos(12, i).Str = row.UPDATE_LOGIN_ID;
                excelCreator.Pos(13, i).Value = row.UPDATE_DT.ToString();
                excelCreator.Pos(14, i).Str = row.UPDATE_PG;	                                      //更新プログラム名
                i += 1;
            }
            // Returns true whenever no exception was thrown along the way.
            return true;
        }

        /// <summary>
        /// 拡張行データ入力
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e) {
            // The snapshot is taken before the grid's new item is filled in, so undo can go back
            // to the state without it.
            MakingUndoList();
            // The grid creates the item; this handler only fills it, with the same defaults, tree
            // codes and subscription that AddRowMasterSpread uses.
            var newrow = (UdtMstKeihi)e.NewItem;
            newrow.UPDATE_CD = "I";
            newrow.SEDAI_NO = (int)(sedaiList.SelectedValue);

            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD != null) {
                newrow.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
            }

            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD != null) {
                newrow.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
            }

            if (((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD != null) {
                newrow.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SAIMOKU_CD;
            }

            newrow.MEISHO_CD = string.Empty;
            newrow.TEKIYO_CD = string.Empty;
            newrow.IKATSU_SHORI_NO = null;
            newrow.MOTO_ISHIKI_KAKE_RT = null;
            newrow.TEI_ISHIKI_KAKE_RT = null;
            // Without this subscription, edits to a row entered through the new-row line would not
            // reach mstKeihi_PropertyChanged.
            newrow.PropertyChanged += mstKeihi_PropertyChanged;

            //画面更新フラグ更新
            updateMasterFlg = true;
        }
     }
}
