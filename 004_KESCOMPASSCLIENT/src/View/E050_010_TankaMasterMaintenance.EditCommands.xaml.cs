// ReSharper disable SuggestVarOrType_BuiltInTypes
// ReSharper disable SuggestVarOrType_Elsewhere
// ReSharper disable SuggestVarOrType_SimpleTypes

namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Controls;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using Microsoft.Win32;
    using GrapeCity.Windows.SpreadGrid;
    using K_ESCOMPASS_CLIENT.Properties;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using System.Windows;

    /// <summary>
    /// E050_010_TankaMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {

        /// <summary>
        /// Runs the shared spread search against the one master spread that this screen edits.
        /// </summary>
        public override void SearchMasterData()
        {
            this.searchSpread(this.masterSpread);
        }

        /// <summary>
        /// 重複チェック
        /// </summary>
        /// <param name="list">単価データ</param>
        /// <returns>Null or キー重複値</returns>
        private UdtMstKenTankaMeisaiInf primaryCheck(IEnumerable<UdtMstKenTankaMeisaiInf> list)
        {
            // Rows with a null KEN_MEISAI_NO are dropped before grouping, so any number of rows
            // whose detail number is still blank never count as duplicates. The rest are grouped
            // on the four-part key. For example, two rows with SEDAI_NO 1, SHUMOKU_CD "A",
            // KAMOKU_CD "B" and KEN_MEISAI_NO 5 form one group with Num 2.
            var duplicateList = from item in
                                    from aa in list
                                    where aa.KEN_MEISAI_NO != null
                                    group aa by new { aa.SEDAI_NO, SHUMOKU = aa.SHUMOKU_CD, KAMOKU = aa.KAMOKU_CD, aa.KEN_MEISAI_NO }
                                select new
                                {
                                    // The key is an anonymous type, which compares its members by
                                    // value, so equal codes in different row objects fall into the
                                    // same group.
                                    item.Key,
                                    Num = item.Count()
                                };
            
            // The query is deferred and runs here. Groups come out in the order their keys first
            // appear in the list, so the method reports the earliest duplicated key.
            foreach (var errorItem in duplicateList)
            {
                if (errorItem.Num > 1)
                {
                    // A new object holding only the four key fields is returned, not one of the
                    // rows. A caller can show the key but cannot find the offending row by
                    // reference.
                    return new UdtMstKenTankaMeisaiInf
                    {
                        SEDAI_NO = errorItem.Key.SEDAI_NO,
                        SHUMOKU_CD = errorItem.Key.SHUMOKU,
                        KAMOKU_CD = errorItem.Key.KAMOKU,
                        KEN_MEISAI_NO = errorItem.Key.KEN_MEISAI_NO
                    };
                }
            }

            // Null means that no key occurs twice, which includes an empty list.
            return null;
        }

        /// <summary>
        /// スプレッドにて追加でC～Aの科目が未入力の場合チェックエラー
        /// </summary>
        /// <returns>Count</returns>
        private int checkKeyKomoku()
        {
            // Counts the edited rows that lack SHUMOKU_CD or KAMOKU_CD, where null and empty both
            // count as missing. For example, rows ("A","B"), ("A","") and (null,"C") give 2. Zero
            // means every row has both codes.
            return this.mstKenTankaEdit.Where(mstData => string.IsNullOrEmpty(mstData.SHUMOKU_CD) || string.IsNullOrEmpty(mstData.KAMOKU_CD)).Count();
        }

        /// <summary>
        /// 表示NO採番
        /// </summary>
        /// <param name="mstData">対象リスト</param>
        private void setDispNo(IEnumerable<UdtMstKenTankaMeisaiInf> mstData)
        {
            // The counter is nullable so that it compares directly with DISP_NO. A row whose
            // DISP_NO is null never equals it, so that row always gets a number.
            int? i = 1;
            foreach (var mst in mstData)
            {
                // A value is written only when it differs, so rows that are already numbered
                // correctly are not touched. For example, DISP_NO values 1, 3, null become 1, 2,
                // 3, and only the second and third rows are written.
                if (mst.DISP_NO != i)
                {
                    mst.DISP_NO = i;
                }

                // The counter advances for every row, whether or not it was written, so numbers
                // follow the enumeration order of mstData.
                i = i + 1;
            }
        }

        /// <summary>
        /// データベースを選択式の時は新しく選び直したデータを削除する。
        /// </summary>
        /// <returns>IEnumerable＜UdtMstKenTankaMeisaiInf＞</returns>
        private IEnumerable<UdtMstKenTankaMeisaiInf> deleteMstDataShiborikomi()
        {
            /* Treeで選択した時点でのMstデータリストからスプレッド上に必要なものを探して、スプレッドにないものを削除に回す */
            var mstData = mstKenTankaAtTreeNode.Where(x => mstKenTankaEdit.Where(y => y.SEDAI_NO == x.SEDAI_NO && y.SHUMOKU_CD == x.SHUMOKU_CD && y.KAMOKU_CD == x.KAMOKU_CD && y.KEN_MEISAI_NO == x.KEN_MEISAI_NO).Count() == 0).ToArray();
            // Before this line, ToArray fixed the set of rows from the tree-selection snapshot
            // that no longer have a matching four-key row on the spread. Marking them below
            // therefore cannot change which rows were picked.
            foreach (var mst in mstData)
            {
                // "D" is set on the snapshot objects themselves, which marks them for deletion.
                mst.UPDATE_CD = "D";
            }

            // The result is an empty array when every snapshot row is still on the spread.
            return mstData;
        }

        /// <summary>
        /// データベースを選択式の時は新しく追加した行を追加する。
        /// </summary>
        /// <returns>IEnumerable＜UdtMstKenTankaMeisaiInf＞</returns>
        private IEnumerable<UdtMstKenTankaMeisaiInf> updateMstDataShiborikomi(IEnumerable<UdtMstKenTankaMeisaiInf> enumerable)
        {
            /* カマ検索で変更された行 & 新規追加された行 */
            var updateData = this.mstKenTankaEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD)).OrderBy(mstData => mstData.DISP_NO);

            /* 最後に削除する行 */
            if (enumerable.Count() > 0)
            {
                // Changed and inserted rows come first in DISP_NO order, and the rows to delete
                // follow. Union drops elements that are equal under the element type's equality.
                // Calling Count() enumerates the argument once more.
                return updateData.Union(enumerable);
            }

            // Rows whose UPDATE_CD is null or empty are unchanged and are left out. The result is
            // still a deferred query over mstKenTankaEdit.
            return updateData;
        }

        /// <summary>
        /// スプレッドへ行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // Focus is set first so that the selection and active cell read below belong to the
            // spread.
            this.masterSpread.Focus();
            // With no active row, a range starting at row 0 is selected. This makes sure
            // SelectedRanges[0] exists on the next line.
            if (this.masterSpread.ActiveRowIndex < 0)
            {
                this.masterSpread.Select(new CellRange(0, -1, 1, 1), SelectionType.Add);
            }

            // The first range is kept so the loop can tell it apart from later ranges.
            var range = this.masterSpread.SelectedRanges[0];
            // Each selected range adds as many new rows as it spans.
            foreach (var range2 in this.masterSpread.SelectedRanges)
            {
                // When the active row is the spread's new-row line, rows are appended to the end
                // of the collection. The method then returns after the first range, so any other
                // ranges add nothing.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    for (int i = 0; i < range2.RowCount; i++)
                    {
                        // A new row is marked "I" for insert and takes the generation from
                        // sedaiList. It takes SHUMOKU_CD and KAMOKU_CD from the selected tree node
                        // only where the node has them; otherwise those fields stay unset.
                        var mst = new UdtMstKenTankaMeisaiInf();
                        mst.UPDATE_CD = "I";
                        mst.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                        {
                            mst.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }

                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                        {
                            mst.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }

                        // Each new row is wired to the same property-change handler that undo and
                        // redo attach to restored rows.
                        mst.PropertyChanged += new PropertyChangedEventHandler(this.mstKamokuKensaku_PropertyChanged);

                        this.mstKenTankaEdit.Add(mst);
                    }

                    // Returning here skips the insert-at-position path below.
                    return;
                }

                // The first range selects its own start row, and every later range selects the row
                // below its start. The selected item then fixes where the new rows go.
                if (range2 == range)
                {
                    this.masterSpread.Select(new CellRange(range2.Row, -1, 1, 1), SelectionType.Add);
                }
                else
                {
                    this.masterSpread.Select(new CellRange(range2.Row + 1, -1, 1, 1), SelectionType.Add);
                }

                // Every new row is inserted at this same index, so the whole batch lands above the
                // selected row. For example, a three-row range with the selected row at index 4
                // fills indexes 4, 5 and 6, and the selected row moves to 7.
                var index = this.mstKenTankaEdit.IndexOf((UdtMstKenTankaMeisaiInf)this.masterSpread.SelectedItem);
                for (int i = 0; i < range2.RowCount; i++)
                {
                    var mst = new UdtMstKenTankaMeisaiInf();
                    mst.UPDATE_CD = "I";
                    mst.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                    if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                    {
                        mst.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                    }

                    if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                    {
                        mst.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                    }

                    mst.PropertyChanged += new PropertyChangedEventHandler(this.mstKamokuKensaku_PropertyChanged);

                    this.mstKenTankaEdit.Insert(index, mst);
                }
            }
        }

        /// <summary>
        /// マスタデータの処理を１つ戻る
        /// </summary>
        public override void UndoMasterData()
        {
            // Nothing happens when there is no undo history.
            if (this.UndoList.Count > 0)
            {
                // The current collection is pushed onto the redo history before it is replaced, so
                // Redo can bring it back.
                this.MyRedoPush(this.mstKenTankaEdit);
                // The field now points to a different collection. Its rows get the change handler
                // below, and the spread is rebound to it.
                this.mstKenTankaEdit = (ObservableCollection<UdtMstKenTankaMeisaiInf>)this.MyUndoPop();
                foreach (var mst in this.mstKenTankaEdit)
                {
                    mst.PropertyChanged += new PropertyChangedEventHandler(this.mstKamokuKensaku_PropertyChanged);
                }

                //スプレッドを更新
                var cellPosition = this.masterSpread.ActiveCellPosition;
                // Rebinding is needed because the spread would otherwise keep showing the
                // collection that was just replaced.
                this.masterSpread.ItemsSource = this.mstKenTankaEdit;
                // The active cell is kept if its row still exists; otherwise it moves to (0,0).
                // For example, active row 10 with 8 restored rows gives (0,0).
                if (this.masterSpread.RowCount > cellPosition.Row)
                {
                    this.masterSpread.ActiveCellPosition = cellPosition;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the undo history is empty, both undo controls are disabled. The modified
                // flag is cleared only when undoFlg is false.
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    if (this.undoFlg == false)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// マスタデータの処理を１つ元に戻す
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                // The current state goes onto the undo history before the redo pop, so Undo can
                // return to it.
                this.MakingUndoList();

                // As in Undo, the popped collection replaces the field, its rows get the handler
                // again, and the spread is rebound.
                this.mstKenTankaEdit = (ObservableCollection<UdtMstKenTankaMeisaiInf>)this.MyRedoPop();
                foreach (var mst in this.mstKenTankaEdit)
                {
                    mst.PropertyChanged += new PropertyChangedEventHandler(this.mstKamokuKensaku_PropertyChanged);
                }

                //スプレッドを更新
                var cellPosition = this.masterSpread.ActiveCellPosition;
                this.masterSpread.ItemsSource = this.mstKenTankaEdit;
                if (this.masterSpread.RowCount > cellPosition.Row)
                {
                    this.masterSpread.ActiveCellPosition = cellPosition;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Both redo controls are disabled once the redo history is empty.
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                // After any redo, the data always counts as modified.
                this.updateMasterFlg = true;
            }
        }

        public override bool ExportMasterDataMain()
        {
            // The template directory and the unit-price file name are handled before the workbook
            // is created.
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_TANKA);

            // The workbook is created at the path in excelForPrint, in xlsx 2007 format.
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.ver2007);

            // Pos takes the column first and then the row. Row 0 holds 29 header cells, and their
            // order must match the data cells written for each row below.
            int rowNum = 0;
            int colNum = 0;
            this.excelCreator.SheetName = MstFiles.SHEET_MST_TANKA;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_NO;
            colNum++;

            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_SHUMOKU_CD;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_KAMOKU_CD;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_KEN_MEISAI_NO;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_DISP_NO;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_BUI_CD;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_MEISHO_CD;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TEKIYO_CD;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANI_CD;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_BUI_NM;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_MEISAI_NM;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TEKIYO_NM;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANI_NM;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_A;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_B;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_C;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_D;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_E;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_F;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_G;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_H;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_I;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_TANKA_J;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_CREATE_DT;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_CREATE_PG;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_UPDATE_DT;
            colNum++;
            this.excelCreator.Pos(colNum, rowNum).Str = MstDisplay.TXT_UPDATE_PG;
            colNum++;
            
            // Data rows start at row 1, directly under the header.
            rowNum++;

            // Export reads mstKenTankaList, not the spread's edit collection mstKenTankaEdit.
            foreach (var Data in this.mstKenTankaList)
            {
                colNum = 0;
                // The first column holds the sheet row number, so the first data row gets 1. This
                // count does not depend on DISP_NO.
                this.excelCreator.Pos(colNum, rowNum).Value = rowNum;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.SHUMOKU_CD;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.KAMOKU_CD;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Value = Data.KEN_MEISAI_NO;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Value = Data.DISP_NO;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.BUI_CD;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.MEISHO_CD;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TEKIYO_CD;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANI_CD;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.BUI_NM;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.MEISAI_NM;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TEKIYO_NM;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANI_NM;
                colNum++;

                // Each price is written as text: null stays an empty cell, and any other value
                // goes through ToString.
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_A == null ? null : Data.TANKA_A.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_B == null ? null : Data.TANKA_B.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_C == null ? null : Data.TANKA_C.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_D == null ? null : Data.TANKA_D.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_E == null ? null : Data.TANKA_E.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_F == null ? null : Data.TANKA_F.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_G == null ? null : Data.TANKA_G.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_H == null ? null : Data.TANKA_H.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_I == null ? null : Data.TANKA_I.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.TANKA_J == null ? null : Data.TANKA_J.ToString();
                colNum++;
                
                this.excelCreator.Pos(colNum, rowNum).Str = Data.CREATE_LOGIN_ID;
                colNum++;
                // The create and update timestamps are written as their ToString text, not as date
                // values.
                this.excelCreator.Pos(colNum, rowNum).Value = Data.CREATE_DT.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.CREATE_PG;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.UPDATE_LOGIN_ID;
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Value = Data.UPDATE_DT.ToString();
                colNum++;
                this.excelCreator.Pos(colNum, rowNum).Str = Data.UPDATE_PG;
                colNum++;

                rowNum++;
            }

            // True is the only return value, so any failure in the workbook calls above comes out
            // as an exception.
            return true;
        }
    }
}
