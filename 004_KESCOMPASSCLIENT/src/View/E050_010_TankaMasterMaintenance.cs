/*
 * Builds a tree of view-model nodes from the flat shumokuKamokuTreeData list by recursing from a
 * root whose KAISO_NO is null. While building, it marks the node matching shumokuCd and kamokuCd
 * as selected and keeps it in selectedTree.
 */
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;



using System.Collections.Generic;
using System.Linq;


namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {

            IEnumerable<UdtShumokuKamokuSaimokuTree> items = null;

            // A null-level root gets the level-1 rows, a level-1 node gets the level-2 rows
            // sharing its SHUMOKU_CD, and any other node ends the recursion.
            if (root.Tree.KAISO_NO == null)
            {

                items = shumokuKamokuTreeData.Where(row => row.KAISO_NO == 1).OrderBy(row => row.DISP_NO);

            }
            else if (root.Tree.KAISO_NO == 1)
            {

                items = shumokuKamokuTreeData.Where(row => row.KAISO_NO == 2 && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD).OrderBy(row => row.DISP_NO);

            }
            else
            {

                return;
            }


            var children = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();
            foreach (var item in items)
            {
                var child = new VmTree<UdtShumokuKamokuSaimokuTree>(item);


                // If several nodes match, selectedTree keeps the last one visited depth-first.
                if ((shumokuCd != null) && (child.Tree.SHUMOKU_CD == shumokuCd))
                {

                    if (child.Tree.KAMOKU_CD == kamokuCd)
                    {

                        child.IsSelected = true;
                        selectedTree = child;
                    }

                }

                children.Add(child);
                setTreeViewItem(child);
            }


            // The new collection replaces any earlier children rather than merging with them.
            root.Children = children;
        }


    }
}
