/*
 * Reads and writes project and buken data through the web services, and rebuilds the project tree.
 * updateProjectInfAsync sends one project record and returns the server's copy, or null on a
 * validation error. getBukenSeteiAsync loads buken settings into the shared vmBukenSetei field,
 * and updateBukenSeteiAsync sends that same field back, so the load has to run first.
 * setBukenColorAsync chains these calls, then searches again and redraws the buken grid.
 * refreshTree reloads the projects, rebuilds the tree, reselects a project and saves its number as
 * the last folder.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using Microsoft.VisualBasic.FileIO;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.Constant;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for C010_010_ProjectBuken.xaml
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        private async System.Threading.Tasks.Task<UdtProjectInf> updateProjectInfAsync(UdtProjectInf projectInf)
        {
            // The request holds a list of projects, so the single project is wrapped in a
            // one-element array.
            var request = new WsIOProjectBuken
            {
                ProjectInf = new[] { projectInf },
                OptionCode = KengenUtility.GetOptionCode()
            };
            var client = EsHttpClient.Instance;

            // The response is disposed when this block ends, so both the status and the body are
            // read inside it.
            using (HttpResponseMessage response = await client.SendRequestAsync(this, "C020_ProjectUpdate.svc/WriteProjectInf", request))
            {
                string status = ServiceUtility.GetStatus(response);

                // Enum.Parse throws when the status text is no member of this enum; any
                // failure name (ERROR and the names sharing its value) gives null, every other status reads the response body.
                if ((ServiceStatusConstant.C020_UPDATE_PROJECT_INF)Enum.Parse(typeof(ServiceStatusConstant.C020_UPDATE_PROJECT_INF), status) == ServiceStatusConstant.C020_UPDATE_PROJECT_INF.VALIDATE_ERROR)
                    return null;

                // Any status other than VALIDATE_ERROR, failure or not, is read as a UdtProjectInf
                // body.
                return ServiceUtility.GetResponseObject<UdtProjectInf>(response);
            }
        }

        private async System.Threading.Tasks.Task<bool> getBukenSeteiAsync(int? bukenNo)
        {
            var client = EsHttpClient.Instance;

            // The nullable buken number is sent as the whole request body.
            using (HttpResponseMessage response = await client.SendRequestAsync(this, "C120_BukenSetei.svc/GetBukenSetei", bukenNo))
            {
                string status = ServiceUtility.GetStatus(response);

                // Only NO_DATA gives false; every other status goes on to read the body.
                if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), status) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.NO_DATA)
                    return false;

                // Replaces the shared settings that updateBukenSeteiAsync later sends.
                this.vmBukenSetei = ServiceUtility.GetResponseObject<VmBukenSetei>(response);

                return true;
            }
        }

        private async System.Threading.Tasks.Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> updateBukenSeteiAsync()
        {
            var client = EsHttpClient.Instance;

            // Sends whatever vmBukenSetei holds, so it depends on an earlier getBukenSeteiAsync
            // for the same buken.
            using (HttpResponseMessage response = await client.SendRequestAsync(this, "C120_BukenSetei.svc/UpdateBukenSetei", this.vmBukenSetei))
            {
                string status = ServiceUtility.GetStatus(response);

                // Only VALIDATE_ERROR maps to ERROR; every other status counts as SUCCESS.
                if ((ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI), status) == ServiceStatusConstant.C120_UPDATE_BUKEN_SETEI.VALIDATE_ERROR)
                    return CommonConstant.RESULT.ERROR;

                return CommonConstant.RESULT.SUCCESS;
            }
        }

        /// <summary>
        /// Set color of buken
        /// </summary>
        private async void setBukenColorAsync(UdtIOProjectBukenInf_List pjBukenInf, KColorDialog colorDialog)
        {
            // Because the method is async void, callers cannot await it, and each step after an
            // await runs once that call completes.
            if (await getBukenSeteiAsync(pjBukenInf.BUKEN_NO))
            {
                // Only the colour field changes; the other loaded settings go back unchanged.
                vmBukenSetei.BukenSetei.BUKEN_COLOR = colorDialog.ColorARGB;
                if (await updateBukenSeteiAsync() == CommonConstant.RESULT.SUCCESS)
                {
                    // Reloads every buken of this project so that the grid shows the new colour.
                    WsSearchProjectBuken wsSrh = setSearchJoken(EsCommonConstant.YOKYU_KBN.BUKEN_OLY, pjBukenInf.PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.ALLLOAD);
                    WsIOProjectBuken wsIO = await searchProjectBukenAsync(wsSrh, "setBukenColorAsync");

                    await setProjectBukenListAsync(wsIO.ProjectBukenInfo_List, this.bukenSpread, "setBukenColorAsync");
                }
                else
                {
                    MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
            else
            {
                MessageBox.Show(string.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                // If no settings are found, the dialog result is set to false after the message.
                this.DialogResult = false;
            }
        }

        #region private async Task refreshTree()
        private async System.Threading.Tasks.Task refreshTree(UdtProjectInf selectInfo)
        {
            // The handler is detached so that rebuilding the tree does not run
            // projectTree_SelectedItemChanged; it is reattached before the final selection is
            // made.
            projectTree.SelectedItemChanged -= projectTree_SelectedItemChanged;

            if (this.currentTree != null)
            {
                // Remembers the current node's project number before the tree is replaced.
                lastFolderNo = currentTree.Tree.PROJECT_NO;
                saveLastNo();
            }

            // A null project number with ONLYPROJECT mode asks for the project list rather than
            // one project's bukens.
            var wsSrh = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.BUKEN_OLY, null, false, EsCommonConstant.BUKENLOAD_MODE.ONLYPROJECT);
            WsIOProjectBuken wsIO = await searchProjectBukenAsync(wsSrh, "refreshTree");
            
            // The returned value is used directly as the tree's item source.
            this.projectTree.DataContext = this.setProjectTreeAsync(wsSrh, wsIO);
            // The new items lose the tree's selection until their containers are made, so the
            // top node (under which every folder hangs) stands in for the selected node then.
            VmTree<UdtProjectInf> tree = (VmTree<UdtProjectInf>)projectTree.SelectedItem
                ?? ((System.Collections.Generic.IList<VmTree<UdtProjectInf>>)projectTree.DataContext)[0].Children[0];

            // Looks for the saved project under the selected node; when it is not found the
            // selected node itself is reselected.
            VmTree<UdtProjectInf> searchedTree = getTreeChildrenInfo(tree, selectInfo?.PROJECT_NO);
            if (searchedTree == null)
            {
                // The node is cleared here and set again after the handler is back, so the final
                // selection happens with the handler attached.
                tree.IsSelected = false;
                searchedTree = tree;
            }

            projectTree.SelectedItemChanged += projectTree_SelectedItemChanged;
            if (searchedTree != null)
            {
                searchedTree.IsSelected = true;
                isFirstSelected = true;
                // If the selected node has no project number, the previous lastFolderNo is kept.
                lastFolderNo = searchedTree.Tree.PROJECT_NO ?? lastFolderNo;
                saveLastNo();
            }
            this.expandUpperFolder(false);
        }
        #endregion
    }
}
