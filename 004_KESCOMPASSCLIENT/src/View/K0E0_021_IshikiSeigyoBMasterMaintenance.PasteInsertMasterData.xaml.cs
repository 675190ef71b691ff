/*
 * Keeps an editable, filtered copy of the UdtMstIshikiSeigyoB master rows bound to the
 * masterSpread grid and tracks the user's changes to it. shiborikomiMstData rebuilds that copy
 * from mstIshikiSeigyoBList for the node chosen in masterTree, locks the grid columns for the tree
 * levels that node fixes, and attaches mstIshikiSeigyo_PropertyChanged to every row. That handler
 * marks rows with UPDATE_CD "I" or "U", clears and locks a dependent code cell when its parent
 * code is emptied, drops the redo history and sets updateMasterFlg. PasteInsertMasterData adds
 * rows pre-filled from the tree node with the same handler attached, and MakingUndoList hands the
 * edit collection to the undo stack.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_021_IshikiSeigyoBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// masterの各情報に変更があるか判断し
        /// updateCDにより新規更新か、更新かを分ける
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstIshikiSeigyo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {     
            // PrimaryKeyのみを変更した際
            if (e.PropertyName != CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).UPDATE_CD)
                && e.PropertyName != CommonUtility.GetPropertyName<int?>(() => ((UdtMstIshikiSeigyoB)sender).BUKEN_NO))
            {
                // Changes to UPDATE_CD and BUKEN_NO were filtered out above, so the handler
                // ignores its own UPDATE_CD writes below. This branch handles SHUMOKU_CD edits on
                // existing rows only, not on the grid's new-row slot.
                if (e.PropertyName ==
                    CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).SHUMOKU_CD)
                    && masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
                {
                    // The row is looked up by the grid's active row index. This relies on grid
                    // rows and mstIshikiSeigyoBEdit being in the same order, which holds while
                    // this collection is the ItemsSource.
                    UdtMstIshikiSeigyoB item
                       = mstIshikiSeigyoBEdit.ElementAt(masterSpread.ActiveRowIndex);

                    // Clearing the type clears the item (KAMOKU_CD) and locks column 4, so an item
                    // cannot be picked without a parent type. The edited row itself is selected.
                    if (string.IsNullOrEmpty(((UdtMstIshikiSeigyoB)sender).SHUMOKU_CD))
                    {
                        masterSpread.SelectedItem = (UdtMstIshikiSeigyoB)sender;

                        // If the KAMOKU_CD setter raises PropertyChanged, this write re-enters the
                        // handler. The KAMOKU_CD branch below then also clears SAIMOKU_CD and
                        // locks column 5.
                        item.KAMOKU_CD = null;

                        // Only this row's cell is locked, unlike shiborikomiMstData, which locks
                        // whole columns.
                        masterSpread[masterSpread.ActiveRowIndex, 4].Locked = true;
                    }
                    else
                    {
                        masterSpread[masterSpread.ActiveRowIndex, 4].Locked = false;
                        // With a type present, column 4 is editable again and the pull-down
                        // choices that depend on the new SHUMOKU_CD are rebuilt.
                        shumokuKamokuShiborikomi();
                    }
                }

                // Same pattern one level down: KAMOKU_CD governs SAIMOKU_CD, which sits in column
                // 5.
                if (e.PropertyName ==
                    CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).KAMOKU_CD)
                    && masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
                {
                    UdtMstIshikiSeigyoB item
                        = mstIshikiSeigyoBEdit.ElementAt(masterSpread.ActiveRowIndex);

                    if (string.IsNullOrEmpty(((UdtMstIshikiSeigyoB)sender).KAMOKU_CD))
                    {
                        masterSpread.SelectedItem = (UdtMstIshikiSeigyoB)sender;

                        // Emptying KAMOKU_CD empties SAIMOKU_CD so no detail code is left without
                        // its parent.
                        item.SAIMOKU_CD = null;

                        masterSpread[masterSpread.ActiveRowIndex, 5].Locked = true;
                    }
                    else
                    {
                        masterSpread[masterSpread.ActiveRowIndex, 5].Locked = false;
                        // A non-empty KAMOKU_CD unlocks column 5 and rebuilds the SAIMOKU
                        // pull-down list for it.
                        shumokuSaimokuShiborikomi();
                    }
                }

                // PrimaryKeyのみの更新には反応しない
                if (e.PropertyName ==
                    CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).SHUMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).KAMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).SAIMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName<int?>(() => ((UdtMstIshikiSeigyoB)sender).HASEI_SEIGYO_KBN) ||
                    e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).MEISHO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).TEKIYO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).SHUMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).KAMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).SAIMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstIshikiSeigyoB)sender).KINGAKU_TAISHOGAI_CD))
                {
                    ((UdtMstIshikiSeigyoB)sender).UPDATE_CD = "I";
                }
                // The condition above marks "I" for edits to the listed code and name columns. Any
                // other edit becomes "U", but an existing "I" is never overwritten. Example: a
                // loaded row edited in TEI_ISHIKI_KAKE_RT_KEISU becomes "U"; a later MEISHO_CD
                // edit turns it into "I"; editing the rate again keeps "I".
                if (((UdtMstIshikiSeigyoB)sender).UPDATE_CD != "I")
                {
                    ((UdtMstIshikiSeigyoB)sender).UPDATE_CD = "U";
                }

                // Any accepted edit starts a new line of history, so the redo list is emptied and
                // both redo controls are disabled.
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                // Records that the master data has been changed.
                updateMasterFlg = true;
            }
        }        

        /// <summary>
        /// undoリストを作る
        /// </summary>
        protected override void MakingUndoList()
        {
            // Passes the whole current edit collection to MyUndoPush as an
            // ObservableCollection<UdtMstIshikiSeigyoB>; how it is stored is up to MyUndoPush.
            this.MyUndoPush<ObservableCollection<UdtMstIshikiSeigyoB>>(this.mstIshikiSeigyoBEdit);
        }

        /// <summary>
        /// 行追加
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // Nothing happens when range is null. Otherwise each element of range contributes
            // RowCount new rows.
            if(range != null)
            {
                // The active cell is saved so it can be restored after the collection grows.
                CellPosition cell = this.masterSpread.ActiveCellPosition;
                

                //選択位置が新規行の場合は、現在表示されているツリーから追加する。
                //表示されているツリーが空白以外は、ツリーに基づいて追加する。
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // New-row case: rows are appended to the end of mstIshikiSeigyoBEdit, RowCount
                    // times for each element of range. masterTree.SelectedItem must be set,
                    // because its Tree is read below without a null check.
                    foreach (var item in range)
                    {
                        for (int i = 1; i <= item.RowCount; i++)
                        {
                            //選択している主科目、科目、細目のデータがあるか判断
                            this.mstIshikiSeigyoBEdit.IndexOf((UdtMstIshikiSeigyoB)this.masterSpread.SelectedItem);
                            // Each new row starts as "I", so it is treated as an insert. Its codes
                            // and rates are blank or null except where the tree node supplies
                            // them.
                            UdtMstIshikiSeigyoB addata = new UdtMstIshikiSeigyoB();

                            addata.UPDATE_CD = "I";

                            addata.BUKEN_NO = bukenNO.Value;
                            addata.HASEI_SEIGYO_KBN = null; ;

                            addata.MEISHO_CD = string.Empty;
                            addata.TEKIYO_CD = string.Empty;

                            //展開している主科目細目の階層のデーターを格納する
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                                addata.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                            // A tree code is copied only when the node has it. For example, a node
                            // at type level fills SHUMOKU_CD and leaves KAMOKU_CD and SAIMOKU_CD
                            // unset.
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                                addata.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
                                addata.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD;

                            addata.KINGAKU_TAISHOGAI_CD = string.Empty;
                            addata.MOTO_ISHIKI_KAKE_RT_KEISU = null;
                            addata.TEI_ISHIKI_KAKE_RT_KEISU = null;

                            // All fields are assigned before the handler is attached, so these
                            // initial values do not trigger it. Later edits keep the row at "I".
                            addata.PropertyChanged += new PropertyChangedEventHandler(mstIshikiSeigyo_PropertyChanged);

                            // 新規追加なので、データの最後に行を追加する。
                            this.mstIshikiSeigyoBEdit.Add(addata);
                        }
                    }
                }
                //現在画面に表示されているツリーが空白でない場合
                //選択している行の位置に続けて追加
                if (this.masterSpread.SelectedItem != null)
                {
                    // This case runs whenever a grid row is selected, independently of the new-row
                    // branch above.
                    foreach (var item in range)
                    {
                        // Elements with a RowCount of zero or less add nothing.
                        if (item.RowCount > 0)
                        {
                            for (int i = 1; i <= item.RowCount; i++)
                            {
                                // The index is read again on each pass. After an Insert at that
                                // index, the selected row moves down one, so the new rows stay in
                                // order above it. Example: selected row at 3 with RowCount 2 gives
                                // new rows at 3 and 4, and the selected row ends at 5.
                                int index = this.mstIshikiSeigyoBEdit.IndexOf((UdtMstIshikiSeigyoB)this.masterSpread.SelectedItem);
                                UdtMstIshikiSeigyoB addata = new UdtMstIshikiSeigyoB();
                                addata.UPDATE_CD = "I";
                                addata.BUKEN_NO = bukenNO.Value;
                                addata.HASEI_SEIGYO_KBN = null;

                                addata.MEISHO_CD = string.Empty;
                                addata.TEKIYO_CD = string.Empty;


                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                                    addata.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                                    addata.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
                                    addata.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD;

                                addata.KINGAKU_TAISHOGAI_CD = string.Empty;
                                addata.MOTO_ISHIKI_KAKE_RT_KEISU = null;
                                addata.TEI_ISHIKI_KAKE_RT_KEISU = null;

                                addata.PropertyChanged += new PropertyChangedEventHandler(mstIshikiSeigyo_PropertyChanged);

                                // 選択行の位置に挿入
                                this.mstIshikiSeigyoBEdit.Insert(index, addata);
                            }
                        }
                    }
                }

                // The added rows never passed through mstIshikiSeigyo_PropertyChanged, so the
                // change flag is set here directly.
                this.masterSpread.ActiveCellPosition = cell;
                updateMasterFlg = true;
            }
        }


        /// <summary>
        /// インターフェースのマスタデータを取得します。
        /// </summary>
        public override void shiborikomiMstData()
        {
            //選択されたツリーを取得
            this.selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem;

            //取得した選択ツリー情報で抽出
            if (this.selectedTree.Tree.SHUMOKU_CD == null)
            {
                // A node without SHUMOKU_CD (the top level) takes every row and leaves all three
                // code columns open. masterTree must have a selection, or reading
                // selectedTree.Tree fails. The rows are wrapped in a new ObservableCollection and
                // passed through CommonUtility.DeepCopy, and the result replaces
                // mstIshikiSeigyoBEdit.
                this.mstIshikiSeigyoBEdit = CommonUtility.DeepCopy(
                    new ObservableCollection<UdtMstIshikiSeigyoB>(
                        this.mstIshikiSeigyoBList));
                this.masterSpread.Columns[3].Locked = false;
                this.masterSpread.Columns[4].Locked = false;
                this.masterSpread.Columns[5].Locked = false;
            }
            else if (this.selectedTree.Tree.SHUMOKU_CD != null
                && this.selectedTree.Tree.KAMOKU_CD == null)
            {
                // Type-level node: only rows with the same SHUMOKU_CD are kept. Column 3 is locked
                // because the tree fixes the type.
                var koumokuSeigyoMasterList = 
                    this.mstIshikiSeigyoBList.Where(
                    s => (s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD));

                this.mstIshikiSeigyoBEdit = CommonUtility.DeepCopy(
                    new ObservableCollection<UdtMstIshikiSeigyoB>(
                        koumokuSeigyoMasterList));
                this.masterSpread.Columns[3].Locked = true;
                this.masterSpread.Columns[4].Locked = false;
                this.masterSpread.Columns[5].Locked = false;
            }
            else if (this.selectedTree.Tree.SHUMOKU_CD != null
                && this.selectedTree.Tree.KAMOKU_CD != null
                && this.selectedTree.Tree.SAIMOKU_CD == null)
            {
                // Item-level node: rows must match both SHUMOKU_CD and KAMOKU_CD, and columns 3
                // and 4 are locked.
                var koumokuSeigyoMasterList =
                    this.mstIshikiSeigyoBList.Where(
                    s => (s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD
                        && s.KAMOKU_CD == this.selectedTree.Tree.KAMOKU_CD));

                this.mstIshikiSeigyoBEdit = CommonUtility.DeepCopy(
                    new ObservableCollection<UdtMstIshikiSeigyoB>(
                        koumokuSeigyoMasterList));
                this.masterSpread.Columns[3].Locked = true;
                this.masterSpread.Columns[4].Locked = true;
                this.masterSpread.Columns[5].Locked = false;
            }
            else
            {
                // Remaining case, where the node carries all three codes: rows must match all
                // three, and every code column is locked.
                var koumokuSeigyoMasterList =
                    this.mstIshikiSeigyoBList.Where(
                    s => (s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD
                        && s.KAMOKU_CD == this.selectedTree.Tree.KAMOKU_CD
                        && s.SAIMOKU_CD == this.selectedTree.Tree.SAIMOKU_CD));

                this.mstIshikiSeigyoBEdit = CommonUtility.DeepCopy(
                    new ObservableCollection<UdtMstIshikiSeigyoB>(
                        koumokuSeigyoMasterList));
                this.masterSpread.Columns[3].Locked = true;
                this.masterSpread.Columns[4].Locked = true;
                this.masterSpread.Columns[5].Locked = true;
            }

            foreach (var item in this.mstIshikiSeigyoBEdit)
            {
                // Each row of the new collection gets the change handler, so edits to loaded rows
                // are marked "U" or "I".
                item.PropertyChanged += new PropertyChangedEventHandler(mstIshikiSeigyo_PropertyChanged);
            }

            {
                // データの再設定
                CellPosition cell = this.masterSpread.ActiveCellPosition;
                // Rebinding makes the grid show the newly filtered collection.
                this.masterSpread.ItemsSource = this.mstIshikiSeigyoBEdit;
                // The saved cell is restored only if its row still exists. For example, an active
                // row 10 with a filtered list of 4 rows leaves the grid's own position in place.
                if (this.masterSpread.RowCount > cell.Row)
                {
                    this.masterSpread.ActiveCellPosition
                        = cell;
                }

                
                // プルダウンリストの再設定
                this.shumokuKamokuShiborikomi();
                // Both dependent pull-down lists are rebuilt after the rows change, first the
                // KAMOKU list and then the SAIMOKU list.
                this.shumokuSaimokuShiborikomi();

            }

        }

    }
}
