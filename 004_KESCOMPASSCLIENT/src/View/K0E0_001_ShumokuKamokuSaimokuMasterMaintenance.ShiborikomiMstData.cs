/*
 * Fills the grid with the master rows that belong to the node selected in the tree. With no level
 * number it shows every shumoku, at level 1 the kamoku under that node's shumoku, and at level 2
 * the saimoku under its shumoku and kamoku. Each branch sorts its rows by DISP_NO and puts
 * DeepCopy's result into a new bound collection. It then builds a dictionary from each row to its
 * code, sets the grid mode and columns, binds the rows, clears updateMasterFlg and attaches change
 * handlers.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        //***************************************************************************
        // 抽象メソッドの実装

        /// <summary>
        /// マスタデータをしぼりこんで表示します
        /// </summary>
        public override void shiborikomiMstData()
        {
            // A VmTree<UdtShumokuKamokuSaimokuTree> must be selected; otherwise the as-cast yields
            // null and reading Tree throws.
            VmTree<UdtShumokuKamokuSaimokuTree> selectedTree = masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>;
            UdtShumokuKamokuSaimokuTree tree = selectedTree.Tree;

            //選択された階層/種目/科目に応じたデータソースを生成
            if (tree.KAISO_NO == null)
            {
                // No level number stands for the top of the tree, so all shumoku are listed
                // unfiltered; a level other than null, 1 or 2 rebinds nothing and only scrolls to
                // the top row.
                IEnumerable<UdtMstShumoku> shumokuList = from shumoku in mstShumokuList
                                  orderby shumoku.DISP_NO
                                  select shumoku;

                bindingShumokuList = new ObservableCollection<UdtMstShumoku>(shumokuList.DeepCopy());
                // Each bound row is mapped to its SHUMOKU_CD as it was when bound.
                shumokuDic = bindingShumokuList.ToDictionary(x => x, x => x.SHUMOKU_CD);

                // The mode is set before settingSpreadField runs and before the new rows are
                // bound.
                spreadMode = SPREAD_MODE.SHUMOKU;
                settingSpreadField();
                masterSpread.ItemsSource = bindingShumokuList;
                masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                this.updateMasterFlg = false;

                foreach (UdtMstShumoku shumoku in bindingShumokuList)
                {
                    // Handlers are attached after updateMasterFlg is cleared, so only edits made
                    // after binding reach them.
                    shumoku.PropertyChanged += shumoku_PropertyChanged;
                }
            }
            else if (tree.KAISO_NO == 1)
            {
                IEnumerable<UdtMstKamoku> kamokuList = from kamoku in mstKamokuList
                                 where kamoku.SHUMOKU_CD == tree.SHUMOKU_CD
                                 orderby kamoku.DISP_NO
                                 select kamoku;

                // The node's shumoku code is kept in the form's state.
                this.selectedShumokuCd = tree.SHUMOKU_CD;

                bindingKamokuList = new ObservableCollection<UdtMstKamoku>(kamokuList.DeepCopy());
                kamokuDic = bindingKamokuList.ToDictionary(x => x, x => x.KAMOKU_CD);

                spreadMode = SPREAD_MODE.KAMOKU;
                settingSpreadField();
                masterSpread.ItemsSource = bindingKamokuList;
                masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                this.updateMasterFlg = false;

                foreach (UdtMstKamoku kamoku in bindingKamokuList)
                {
                    kamoku.PropertyChanged += kamoku_PropertyChanged;
                }
            }
            else if (tree.KAISO_NO == 2)
            {
                IEnumerable<UdtMstSaimoku> saimokuList = from saimoku in mstSaimokuList
                                  where saimoku.SHUMOKU_CD == tree.SHUMOKU_CD && saimoku.KAMOKU_CD == tree.KAMOKU_CD
                                  orderby saimoku.DISP_NO
                                  select saimoku;

                // Level 2 keeps both the shumoku and kamoku codes, because saimoku are filtered by
                // the pair.
                this.selectedShumokuCd = tree.SHUMOKU_CD;
                this.selectedKamokuCd = tree.KAMOKU_CD;

                bindingSaimokuList = new ObservableCollection<UdtMstSaimoku>(saimokuList.DeepCopy());
                saimokuDic = bindingSaimokuList.ToDictionary(x => x, x => x.SAIMOKU_CD);

                spreadMode = SPREAD_MODE.SAIMOKU;
                settingSpreadField();
                masterSpread.ItemsSource = bindingSaimokuList;
                masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                this.updateMasterFlg = false;

                foreach (UdtMstSaimoku saimoku in bindingSaimokuList)
                {
                    saimoku.PropertyChanged += saimoku_PropertyChanged;
                }
            }

            //先頭行を表示
            masterSpread.ShowRow(TOP_LEFT_CELL.Row, VerticalPosition.Nearest);
        }
    }
}
