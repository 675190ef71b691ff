/*
 * Turns flat simulation tree rows into a two-level tree of view-model nodes. For a node named
 * Display.TXT_ALL, rows with no second-level code become its children, ordered by first-level
 * display number. Each such child then recurses to collect rows that share its first-level code
 * and have a second-level code. Names fall back to Display.TXT_NO_NAME, and each path is the
 * parent path plus "/" and the name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Infragistics.Windows.Ribbon;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        #region Events

        /// <summary>
        /// Builds the children of node from the whole treeData set. The same full set is passed
        /// down on recursion, and each level filters it again.
        /// </summary>
        private void setTreeViewItem(IEnumerable<UdtSimulationTreeRet> treeData, VmTree<DObjSimulationTree> node)
        {
            var extractTreeData = new List<UdtSimulationTreeRet>();
            if (node.Tree.Name == Display.TXT_ALL)
            {
                extractTreeData = treeData.Where(row => row.KAISO_KEY2_CD == null).OrderBy(row => row.KAISO_KEY1_DISP_NO).ToList();
            }
            else
            {
                // Second-level rows are matched by the parent's Key1Cd and ordered by their own
                // display number.
                extractTreeData = treeData.Where(row => row.KAISO_KEY1_CD == node.Tree.Key1Cd && row.KAISO_KEY2_CD != null).OrderBy(row => row.KAISO_KEY2_DISP_NO).ToList();
            }

            ObservableCollection<VmTree<DObjSimulationTree>> children = new ObservableCollection<VmTree<DObjSimulationTree>>();

            foreach (var row in extractTreeData)
            {
                var item = new VmTree<DObjSimulationTree>(new DObjSimulationTree());
                item.Tree.Key1Cd = row.KAISO_KEY1_CD;
                item.Tree.Key2Cd = row.KAISO_KEY2_CD;

                string treeName = String.Empty;

                // Rows without a second-level code take their first-level name, and the others
                // take their second-level name. For example, parent path "P" with name "X" gives
                // "P/X".
                if (row.KAISO_KEY2_CD == null)
                {
                    if (String.IsNullOrEmpty(row.KAISO_KEY1_NM))
                    {
                        treeName = Display.TXT_NO_NAME;
                    }
                    else
                    {
                        treeName = row.KAISO_KEY1_NM;
                    }

                    item.Tree.Name = treeName;
                    item.Tree.Path = node.Tree.Path + "/" + treeName;
                }
                else
                {
                    if (String.IsNullOrEmpty(row.KAISO_KEY2_NM))
                    {
                        treeName = Display.TXT_NO_NAME;
                    }
                    else
                    {
                        treeName = row.KAISO_KEY2_NM;
                    }

                    item.Tree.Name = treeName;
                    item.Tree.Path = node.Tree.Path + "/" + treeName;
                }

                children.Add(item);

                // Only first-level rows recurse. The children they get all have a Key2Cd, so the
                // tree stops at two levels.
                if (row.KAISO_KEY2_CD == null)
                {
                    setTreeViewItem(treeData, item);
                }
            }

            // Replaces any earlier children rather than appending to them.
            node.Children = children;
        }
        #endregion
    }
}
