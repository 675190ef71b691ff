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
        /// Phase1 部件書込みデータ取得（Async対応）
        /// </summary>
        private async Task<IEnumerable<UdtIOBukenSeteiDetail>> getbukenseteiAsync()
        {
            Window Owner = this.GetWindow();

            try
            {
                // Pending changes for the active simulation are saved first. If that save step
                // reports failure, nothing is fetched and null is returned, so callers must treat
                // null as "stop" and not as "no rows".
                if (!this.spfunc.autoDatSaveBtn_ClickFastBg(SimulationList.CellValue[SimulationList.ActiveRow, 3].ToString(), Owner))
                {
                    return null;
                }

                // The applicable-date combo box is checked after the save and before the request,
                // so no request is sent while the date selection fails the check.
                if (!this.spfunc.checkTekiyoDateCombBoxF010010(SimulationList.CellValue[SimulationList.ActiveRow, 3].ToString(), Owner))
                {
                    return null;
                }

                // Column 3 of the active row of SimulationList holds the simulation key. This and
                // the other key-based loaders assume a row is active and that the cell is
                // non-null, otherwise ToString throws and is reported by the catch.
                var param = new
                {
                    KaisoNo       = KaisoCombo.Text.ToString(),
                    BukenNo       = BukenCombo.Text.ToString(),
                    SimulationKey = SimulationList.CellValue[SimulationList.ActiveRow, 3].ToString()
                };

                var response = await MainWindow.ServerConnection.GetApiResultAsync("api/F010_010_SimulationNew/getbukensetei", param);

                var result   = response.Item1;
                var retAppli = response.Item2;

                // A non-normal result is shown to the user here, so callers get null and should
                // not report the error a second time.
                if (!retAppli.IsNormal)
                {
                    Owner.ShowMessage(retAppli);
                    return null;
                }

                return result;
            }
            catch (Exception e)
            {
                // Any exception, including a network failure, is turned into a message showing the
                // exception type and text, and null is returned. Callers cannot tell this apart
                // from a server error.
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return null;
            }
        }

        /// <summary>
        /// 汎用コード取得（Async対応）
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            Window Owner = this.GetWindow();

            try
            {
                // The list of code categories is sent as the request body as given. The response
                // holds the matching code-name rows.
                var response = await MainWindow.ServerConnection.GetApiResultAsync(SYMETECUrl.API_HANYO_NAME_GET, kbnMeiList);

                var ret = response.Item1;
                var ra  = response.Item2;

                if (!ra.IsNormal)
                {
                    Owner.ShowMessage(ra);
                    return null;
                }

                return ret;
            }
            catch (Exception e)
            {
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return null;
            }
        }

        /// <summary>
        /// シミュレーションデータ一覧取得（Async対応）
        /// </summary>
        private async Task<WsSimulationData> getSimulationDataAsync()
        {
            Window Owner = this.GetWindow();

            try
            {
                var param = new
                {
                    KaisoNo = this.KaisoCombo.Text.ToString(),
                    BukenNo = this.BukenCombo.Text.ToString()
                };

                // This request is keyed only by the grouping and project combo texts. The BG
                // variant below also sends the active simulation key.
                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_SIMULATION_SELECT, param);

                var result   = response.Item1;
                var retAppli = response.Item2;

                if (!retAppli.IsNormal)
                {
                    Owner.ShowMessage(retAppli);
                    return null;
                }

                return result;
            }
            catch (Exception e)
            {
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return null;
            }
        }

        /// <summary>
        /// シミュレーションデータ一覧取得（Async対応BG）
        /// </summary>
        private async Task<WsSimulationData> getSimulationDataAsyncBg()
        {
            Window Owner = this.GetWindow();

            try
            {
                var param = new
                {
                    KaisoNo       = this.KaisoCombo.Text.ToString(),
                    BukenNo       = this.BukenCombo.Text.ToString(),
                    SimulationKey = this.SimulationList.CellValue[SimulationList.ActiveRow, 3].ToString()
                };

                // This uses a separate endpoint from the plain simulation list and adds the active
                // row's key to the request.
                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_SIMULATION_SELECT_BG, param);

                var result   = response.Item1;
                var retAppli = response.Item2;

                if (!retAppli.IsNormal)
                {
                    Owner.ShowMessage(retAppli);
                    return null;
                }

                return result;
            }
            catch (Exception e)
            {
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return null;
            }
        }

        private void setTreeViewItem(IEnumerable<UdtSimulationTreeRet> treeData, VmTree<DObjSimulationTree> node)
        {
            var extractTreeData = new List<UdtSimulationTreeRet>();
            // The root node is recognised by its display name: only a node named TXT_ALL receives
            // first-level rows (KAISO_KEY2_CD null), ordered by KAISO_KEY1_DISP_NO. Any other node
            // receives the second-level rows sharing its Key1Cd.
            if (node.Tree.Name == Display.TXT_ALL)
            {
                extractTreeData = treeData.Where(row => row.KAISO_KEY2_CD == null).OrderBy(row => row.KAISO_KEY1_DISP_NO).ToList();
            }
            else
            {
                extractTreeData = treeData.Where(row => row.KAISO_KEY1_CD == node.Tree.Key1Cd && row.KAISO_KEY2_CD != null).OrderBy(row => row.KAISO_KEY2_DISP_NO).ToList();
            }

            ObservableCollection<VmTree<DObjSimulationTree>> children = new ObservableCollection<VmTree<DObjSimulationTree>>();

            foreach (var row in extractTreeData)
            {
                var item = new VmTree<DObjSimulationTree>(new DObjSimulationTree());
                item.Tree.Key1Cd = row.KAISO_KEY1_CD;
                item.Tree.Key2Cd = row.KAISO_KEY2_CD;

                string treeName = String.Empty;

                if (row.KAISO_KEY2_CD == null)
                {
                    // An empty or null name is shown as TXT_NO_NAME so the tree never shows a
                    // blank label. That placeholder also becomes part of Path.
                    if (String.IsNullOrEmpty(row.KAISO_KEY1_NM))
                    {
                        treeName = Display.TXT_NO_NAME;
                    }
                    else
                    {
                        treeName = row.KAISO_KEY1_NM;
                    }

                    item.Tree.Name = treeName;
                    // Path joins the parent path and this node's display name with "/". Under the
                    // root this gives "LEVEL0/<name>", and one level deeper
                    // "LEVEL0/<name>/<name>".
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

                // Only first-level rows recurse, so the tree is at most two levels below the root.
                // A second-level item never looks for children of its own.
                if (row.KAISO_KEY2_CD == null)
                {
                    // The full treeData is passed down and filtered again for each first-level
                    // node, so building the tree costs one scan of the data per first-level row.
                    setTreeViewItem(treeData, item);
                }
            }

            // Children is replaced as a whole, not merged, so calling this again on a node drops
            // its earlier children.
            node.Children = children;
        }

        /// <summary>
        /// シミュレーションツリー取得（Async対応）
        /// </summary>
        private async Task<bool> getSimulationTreeAsync()
        {
            Window Owner = this.GetWindow();

            try
            {
                var param = new
                {
                    KaisoNo       = this.KaisoCombo.Text.ToString()
                };

                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_F010010_001_SELECT, param);

                var treeData = response.Item1;
                var retAppli = response.Item2;

                // Unlike the other loaders, this checks only that the data is non-null and never
                // shows retAppli to the user. On a server error with no data it returns false
                // without a message.
                if (treeData != null)
                {
                    VmSimulationTree vmSysShokiValue = new VmSimulationTree();

                    List<VmTree<DObjSimulationTree>> rootTree = new List<VmTree<DObjSimulationTree>>();

                    VmTree<DObjSimulationTree> root = new VmTree<DObjSimulationTree>(new DObjSimulationTree());

                    root.Tree.Name = Display.TXT_ALL;
                    // The root Path is fixed to "LEVEL0", and every child path is built from it.
                    root.Tree.Path = "LEVEL0";

                    setTreeViewItem(treeData, root);

                    rootTree.Add(root);

                    vmSysShokiValue.Items = rootTree;
                    // Replacing DataContext rebinds every binding on the window to the new tree
                    // model, not just the tree view.
                    this.DataContext = vmSysShokiValue;

                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return false;
            }
        }

        /// <summary>
        /// シミュレーション一覧表示設定情報取得（Async対応）
        /// </summary>
        private async Task<IEnumerable<UdtIOSimulationDispOnly>> getSimulationDispOnlyAsync()
        {
            Window Owner = this.GetWindow();

            try
            {
                var param = new
                {
                    KaisoNo       = this.KaisoCombo.Text.ToString(),
                    BukenNo       = this.BukenCombo.Text.ToString(),
                    SimulationKey = this.SimulationList.CellValue[SimulationList.ActiveRow, 3].ToString()
                };

                // The display settings are fetched for the simulation in the active row, so they
                // must be reloaded whenever the active row changes.
                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_F010010_009_SELECT, param);

                var result = response.Item1;
                var retAppli = response.Item2;

                if (!retAppli.IsNormal)
                {
                    Owner.ShowMessage(retAppli);
                    return null;
                }

                return result;
            }
            catch (Exception e)
            {
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return null;
            }
        }

        /// <summary>
        /// シミュレーション情報取得（Async対応）
        /// </summary>
        private async Task<bool> getSimulationLiteAsync()
        {
            Window Owner = this.GetWindow();

            try
            {
                var param = new
                {
                    KaisoNo       = this.KaisoCombo.Text.ToString(),
                    BukenNo       = this.BukenCombo.Text.ToString(),
                    SimulationKey = this.SimulationList.CellValue[SimulationList.ActiveRow, 3].ToString()
                };

                var response = await MainWindow.ServerConnection.GetApiResultAsync(CESUrl.API_F010010_010_SELECT, param);

                var result   = response.Item1;
                var retAppli = response.Item2;

                // As with the tree loader, success depends only on a non-null result, and retAppli
                // is not shown. The current simulation is set only when data comes back.
                if (result != null)
                {
                    SetCurSimulationNameDataModelEtc(result);

                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                Owner.ShowMessage(e.GetType().ToString() + Environment.NewLine + e.Message);
                return false;
            }
        }
        #endregion
    }
}
