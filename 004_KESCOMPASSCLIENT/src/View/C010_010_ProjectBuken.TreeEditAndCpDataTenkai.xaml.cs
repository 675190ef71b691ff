/*
 * Runs three button handlers of the project/property window that open a child dialog for the node
 * or row picked in projectTree or projectSpread, then reload only the view the dialog affected.
 * treeEditBtn_Click reloads the tree through refreshTree. treeEditBtn2_Click picks its dialog by
 * the application's OptionCode and reloads either the tree or the parent-property grid.
 * cpDataTenkai_Click registers a detail property under the selected project, reloads bukenSpread
 * and offers a data import. If the import dialog returns false, it deletes the property it just
 * registered. Each handler reads the current selection before opening its dialog, and it refreshes
 * only when the dialog returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_BH_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 10_プロジェクト物件窓
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {

        #region イベント

        #region ツリービューイベント

        /// <summary>
        /// ツリー編集ボタンクリック（プロジェクト編集）
        /// </summary>
        /// <remarks>C020 opens in its new mode: the selected node is the parent and there is no
        /// project number yet (C020 refuses an update without one).</remarks>
        async Task treeEditBtn_Click(object sender, RoutedEventArgs e)
        {

            // A null cast result covers both an empty selection and a selected item that is not a
            // project tree node.
            var ptInfo = this.projectTree.SelectedItem as VmTree<UdtProjectInf>;

            if (ptInfo == null)
            {
                // プロジェクト又はフォルダは選ばれていません。
                MessageBox.Show(Message.EC010_016, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // フォーカスの設定
                this.projectTree.Focus();
                return;
            }

            // The node's data is kept so the same node can be passed to refreshTree after the
            // dialog closes.
            UdtProjectInf ptInfoData = ptInfo.Tree;

            // The third argument is null. The selected node's PROJECT_NO is passed as the second
            // argument.
            var f = new C020_010_ProjectUpdate(C020_010_ProjectUpdate.CREATE_FLG.INSERT, ptInfoData.PROJECT_NO, null);

            f.Owner = this;
            f.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // Only an explicit true triggers a refresh. Both false and null (the dialog closed
            // without a result) leave the tree as it is.
            bool? result = f.ShowDialog();

            if (result == true)
            {
                // プロジェクトの情報を表示しなおします。
                await refreshTree(ptInfoData);
            }

            // フォーカスの設定
            this.projectTree.Focus();
        }

        /// <summary>
        /// ツリー編集ボタンクリック（物件登録）
        /// </summary>
        async Task treeEditBtn2_Click(object sender, RoutedEventArgs e)
        {
            var ptInfo = this.projectTree.SelectedItem as VmTree<UdtProjectInf>;
            // A project is added under a folder: the tree holds only nodes whose OYA_BUKEN_FLG is
            // not true (setProjectTreeAsync), and a project node gets the same error as no selection.
            if (ptInfo == null || ptInfo.Tree.OYA_BUKEN_FLG == true)
            {
                MessageBox.Show(Message.EC010_016, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // フォーカスの設定
                this.projectSpread.Focus();
                return;
            }

            UdtProjectInf ptInfoData = ptInfo.Tree;

            // The option code is read from the running App instance, so each installation gets one
            // of three registration flows.
            switch (((App)Application.Current).OptionCode)
            {
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.OBIC:
                    // A folder without PROJECT_NO cannot receive an OBIC case. The break leaves
                    // the switch and skips the refresh, but focus is still moved afterwards.
                    if (ptInfoData.PROJECT_NO == null)
                    {
                        MessageBox.Show("フォルダを選択してください", Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                        break;
                    }
                    // 案件一覧から選択
                    var fo = new C032_010_ObicAnkenIchiran(ptInfoData.PROJECT_NO);
                    fo.Owner = this;
                    fo.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    bool? resulto = fo.ShowDialog();
                    if (resulto == true)
                    {
                        if (fo.SELECT_UdtProjectInf != null)
                        {
                            // 選択した案件をプロジェクトへ移動
                            IList<UdtIOProjectBukenInf_List> cutDatas = new List<UdtIOProjectBukenInf_List>();
                            // The chosen case is wrapped as a one-element list. An empty target
                            // row is passed with it, and splitDisplay moves the case under the
                            // selected folder.
                            var selectData = new UdtIOProjectBukenInf_List(fo.SELECT_UdtProjectInf);
                            cutDatas.Add(selectData);
                            var targetData = new UdtIOProjectBukenInf_List();
                            await splitDisplay(cutDatas, ptInfoData, targetData);
                        }
                        // プロジェクトの情報を表示しなおします。
                        await refreshTree(ptInfoData);
                    }
                    break;
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.G:
                    // 物件更新(GC)
                    var fn = await C030_010_BukenUpdateN.GetInstance(K_ESCOMPASS_CLIENT.View.C030_010_BukenUpdateN.NEW_FLG.INSERT, ptInfoData.PROJECT_NO, null, C030_010_BukenUpdateN.PJ_BK_KBN.PROJECT);
                    // GetInstance can return null, in which case the handler stops without showing
                    // anything.
                    if (fn == null)
                    {
                        break;
                    }
                    
                    fn.Owner = this;
                    bool? resultn = fn.ShowDialog();
                    if (resultn == true)
                    {
                        // プロジェクトの情報を表示しなおします。
                        var fnPjInfo = this.getSelectOyaBukenInfo();
                        await refreshOyaBukenSpread(fnPjInfo);
                    }
                    break;
                default:
                    // 物件更新
                    var f = await C030_010_BukenUpdate.setViewAsync(C030_010_BukenUpdate.NEW_FLG.INSERT, ptInfoData.PROJECT_NO, null, C030_010_BukenUpdate.PJ_BK_KBN.PROJECT);

                    f.Owner = this;
                    bool? result = f.ShowDialog();
                    if (result == true)
                    {
                        // プロジェクトの情報を表示しなおします。
                        UdtProjectInf spjInfo = this.getSelectOyaBukenInfo();
                        await refreshOyaBukenSpread(spjInfo);
                    }
                    break;
            }

            // フォーカスの設定
            this.projectSpread.Focus();
        }
        #endregion

        #region プロジェクトスプレッドイベント

        /// <summary>
        /// プロジェクト物件データ展開ボタンクリック
        /// </summary>
        async void cpDataTenkai_Click(object sender, RoutedEventArgs e)
        {
            // The move check runs before anything else, and a false result ends the handler
            // without changing focus.
            if (!await chkMovePjBkInf(true, true))
            {
                return;
            }

            // With no project row selected (an empty folder), pjInfo is null and the message below
            // is shown.
            var pjInfo = this.SelectedPjList == null ? null : new UdtProjectInf(this.SelectedPjList.GetCopy());
            // The button only applies to a project row (OYA_BUKEN_FLG true). A folder row or no
            // row at all shows EC010_017.
            if (pjInfo == null || pjInfo.OYA_BUKEN_FLG != true)
            {
                // '{0}フォルダが選択されていません。'
                MessageBox.Show(String.Format(Message.EC010_017, CaptionChangeUtility.PJ_BUKEN_txt_Project), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                WsSearchProjectBuken wsSearch = null;

                // 物件登録(明細)
                var win = await C030_010_BukenUpdate.setViewAsync(C030_010_BukenUpdate.NEW_FLG.INSERT, pjInfo.PROJECT_NO, null, C030_010_BukenUpdate.PJ_BK_KBN.BUKEN);
                // If the registration window failed to load, the handler returns before the dialog
                // opens and before focus is set.
                if (!win.loadFlg)
                {
                    return;
                }

                win.Owner = this;
                bool? result = win.ShowDialog();
                if (result == true)
                {
                    // Paging starts at 0. The grid is reloaded with the properties of this project
                    // only, so the new row can be found in it.
                    wsSearch = this.setSearchJoken(0, pjInfo.PROJECT_NO, false);
                    var wsIOProjectBuken = await searchProjectBukenAsync(wsSearch, "cpDataTenkai_Click");
                    await setProjectBukenListAsync(wsIOProjectBuken.ProjectBukenInfo_List, this.bukenSpread, "cpDataTenkai_Click");

                    // The move check is repeated against the reloaded grid, and a false result
                    // abandons the selection and import steps.
                    if (!(await chkMovePjBkInf(true, true)))
                    {
                        return;
                    }

                    // 追加した物件情報があれば、選択状態にする。
                    try
                    {
                        // 物件情報の取得
                        var dts = this.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>;
                        // Matches by the BUKEN_NO the registration window reports. If several rows
                        // share it, the first one is selected.
                        var cr = dts.Where(r => r.BUKEN_NO == win.GetRegistedBukenInfAfterReg().BUKEN_NO);
                        if (cr.ToArray().Count() > 0)
                        {
                            this.bukenSpread.SelectedItem = cr.ToArray().FirstOrDefault();
                        }
                    }
                    catch
                    {
                        // CatchOnly
                    }

                    UdtIOProjectBukenInf_List registedBkInfoIL = new UdtIOProjectBukenInf_List(win.GetRegistedBukenInfAfterReg());
                    // The constructor result cannot be null, so this test in effect asks whether
                    // registration produced a BUKEN_NO.
                    if (registedBkInfoIL != null && registedBkInfoIL.BUKEN_NO != null)
                    {
                        // Mode 4 is passed to the import window for the newly registered property.
                        var dt = new D000_010_DataImport(registedBkInfoIL, 4);
                        dt.Owner = this;
                        dt.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        bool? dtButtonFlg = dt.ShowDialog();
                        // Only an explicit false deletes the new property. A null dialog result
                        // keeps it, just as true does.
                        if (dtButtonFlg == false)
                        {
                            // 仮削除処理
                            C040_ProjectBukenDelete controller = new C040_ProjectBukenDelete();
                            List<UdtIOProjectBukenInf_List> udtIOProjectBukenInf_Lists = new List<UdtIOProjectBukenInf_List>();

                            udtIOProjectBukenInf_Lists.Add(registedBkInfoIL);
                            var udtIOProjectBukenInf_List = udtIOProjectBukenInf_Lists.ToArray();
                            // The delete call takes an array, so the single registered row is
                            // wrapped in a one-element list first.
                            await controller.DeleteProjectBukenAsync(udtIOProjectBukenInf_List);
                        }

                        // The refresh uses whichever row is selected now, which is null if the
                        // selection step above failed.
                        await refreshBukenSpread(this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List);
                    }
                    else
                    {
                        // This is shown when registration returned no BUKEN_NO, and no import is
                        // offered.
                        MessageBox.Show(String.Format(Message.EC010_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
            }

            // フォーカスの設定
            this.projectSpread.Focus();
        }
        #endregion
        #endregion
    }
}
