/*
 * Handles the project screen's toolbar actions for the project tree and the list grid: clearing
 * the narrowing condition, switching between personal and all records, CSV output, the trash
 * window and clearing all hidden projects. Both filter handlers follow the same order. They detach
 * the tree's SelectedItemChanged handler, build search parameters from the selected node or
 * currentTree, call searchProjectBukenAsync, rebind the tree, save lastFolderNo and expand the
 * parent folders. They then fill projectSpread, reattach the handler and call it once. The
 * trash-related handlers redraw the list through refreshOyaBukenSpread after a change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Timers;


using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;

using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;


using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;

using static SYMETEC_COMMON_LIB.Constant.CommonConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using IG_CLIENT_CUSTOM;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Transactions;
using System.Windows.Ink;
using System.Collections;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件情報画面のロジッククラスです。
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// Clears bukenNarrow and then searches twice: a NORMAL-mode search rebuilds the tree, and
        /// a DEFAULT-mode search supplies the rows shown in projectSpread.
        /// </summary>
        private async void shiborikomiClear_Click(object sender, RoutedEventArgs e)
        {
            // 案件ツリーのイベントを外す
            projectTree.SelectedItemChanged -= projectTree_SelectedItemChanged;

            // 絞り込み条件をクリア
            bukenNarrow = new UdtSearchBukenPrm();

            // When no node is selected, currentTree supplies the project number; if both are null,
            // the cast yields null and reading Tree throws a NullReferenceException.
            WsSearchProjectBuken searchPrm = setSearchJoken(EsCommonConstant.YOKYU_KBN.SEARCH, ((VmTree<UdtProjectInf>)(projectTree.SelectedItem ?? currentTree)).Tree.PROJECT_NO, false, BUKENLOAD_MODE.NORMAL);
            WsIOProjectBuken wsResult = await searchProjectBukenAsync(searchPrm, "shiborikomiClear_Click");

            // 結果をツリーに反映
            WsIOProjectBuken ptreeData = wsResult;
            projectTree.DataContext = setProjectTreeAsync(searchPrm, ptreeData);

            // 常に案件全件再取得
            // The rebuilt tree has no selected item until its nodes are made; the node it marks
            // selected is the searched folder (setTreeView), so the searched number stands in.
            WsSearchProjectBuken refreshPrm = setSearchJoken(EsCommonConstant.YOKYU_KBN.SEARCH, ((VmTree<UdtProjectInf>)projectTree.SelectedItem)?.Tree.PROJECT_NO ?? searchPrm.ProjectNo, false, BUKENLOAD_MODE.DEFAULT);
            // Only the list below uses this second result; the tree keeps the data from the
            // NORMAL-mode search.
            WsIOProjectBuken wsResult2 = await searchProjectBukenAsync(refreshPrm, "shiborikomiClear_Click");

            // 案件リストを再取得したデータ内容で更新する
            WsIOProjectBuken refreshData = wsResult2;

            //----------------------------------------------
            // 右クリック等で選択していたノードの階層を辿って展開する。
            //----------------------------------------------
            if (projectTree.SelectedItem != null)
	        {
		        // The selected folder number is stored and persisted by saveLastNo before
		        // expandUpperFolder runs. Here a null PROJECT_NO is stored as it is.
		        lastFolderNo = ((VmTree<UdtProjectInf>)projectTree.SelectedItem).Tree.PROJECT_NO;
                saveLastNo();	 
	        }
            expandUpperFolder(false);

            // 案件リスト情報を一覧表示にセットします
            await setProjectBukenListAsync(((WsIOProjectBuken)refreshData).ProjectBukenInfo_List, projectSpread, "shiborikomiClear_Click");

            // 案件ツリーのイベントを付ける
            projectTree.SelectedItemChanged += projectTree_SelectedItemChanged;

            // クリアをグレー
            shiborikomiClear.IsEnabled = false;

            // The handler is called directly after it is reattached, so it runs once on the
            // finished tree, with a null sender and null arguments.
            projectTree_SelectedItemChanged(null, null);
        }

        /// <summary>
        /// 個人物件／全物件の表示切替ボタンを押下したときの処理
        /// </summary>
        /// <param name="sender">イベント発生元のインスタンス</param>
        /// <param name="e">イベント情報</param>
        private async void bukenViewKojinAll_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so only true selects the personal view; both false and
            // null take the branch that clears the person fields.
            if (bukenViewKojinAll.IsChecked == true)
            {
                // ログインユーザーを担当者として絞り込む
                bukenJiTantosha.PROJECT_TANTO_LOGIN_ID_1 = ((App)Application.Current).loginInfo.userId;
                bukenJiTantosha.KENCHIKU_TANTO_LOGIN_ID = ((App)Application.Current).loginInfo.userId;
                bukenJiTantosha.DENKI_TANTO_LOGIN_ID = ((App)Application.Current).loginInfo.userId;
                bukenJiTantosha.EISEI_TANTO_LOGIN_ID = ((App)Application.Current).loginInfo.userId;
                bukenJiTantosha.KUCHO_TANTO_LOGIN_ID = ((App)Application.Current).loginInfo.userId;
                bukenJiTantosha.SONOTA_TANTO_LOGIN_ID = ((App)Application.Current).loginInfo.userId;
                bukenViewKojinAll.Caption = string.Format(Display.BTN_PERSONAL_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }
            else
            {
                // 担当者の絞り込みを解除
                bukenJiTantosha.PROJECT_TANTO_LOGIN_ID_1 = null;
                bukenJiTantosha.KENCHIKU_TANTO_LOGIN_ID = null;
                bukenJiTantosha.DENKI_TANTO_LOGIN_ID = null;
                bukenJiTantosha.EISEI_TANTO_LOGIN_ID = null;
                bukenJiTantosha.KUCHO_TANTO_LOGIN_ID = null;
                bukenJiTantosha.SONOTA_TANTO_LOGIN_ID = null;
                bukenViewKojinAll.Caption = string.Format(Display.BTN_ALL_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }

            // 案件ツリーのイベントを外す
            projectTree.SelectedItemChanged -= projectTree_SelectedItemChanged;

            // Unlike the filter clear, only one NORMAL-mode search is made, and its result feeds
            // both the tree and the list.
            WsSearchProjectBuken searchPrm = setSearchJoken(EsCommonConstant.YOKYU_KBN.SEARCH, ((VmTree<UdtProjectInf>)(projectTree.SelectedItem ?? currentTree)).Tree.PROJECT_NO, false, BUKENLOAD_MODE.NORMAL);
            WsIOProjectBuken wsResult = await searchProjectBukenAsync(searchPrm, "bukenViewKojinAll_Click");

            // 結果をツリーに反映
            projectTree.DataContext = setProjectTreeAsync(searchPrm, wsResult);

            if (projectTree.SelectedItem != null)
            {
                // If the selected node has no project number, lastFolderNo keeps its previous
                // value instead of becoming null.
                lastFolderNo = ((VmTree<UdtProjectInf>)projectTree.SelectedItem).Tree.PROJECT_NO ?? lastFolderNo;
                saveLastNo();
            }
            expandUpperFolder(false);

            // 案件リスト情報を一覧表示にセットします
            await setProjectBukenListAsync(wsResult.ProjectBukenInfo_List, projectSpread, "bukenViewKojinAll_Click");

            // 案件ツリーのイベントを付ける
            projectTree.SelectedItemChanged += projectTree_SelectedItemChanged;

            projectTree_SelectedItemChanged(null, null);
        }

        /// <summary>
        /// async void is the form WPF event handlers take; the export itself is done by csvOutput.
        /// </summary>
        private async void csvOutput_Click(object sender, RoutedEventArgs e)
        {
            await csvOutput();
        }

        /// <summary>
        /// Returns Task rather than void, unlike the other handlers shown here.
        /// </summary>
        private async Task shimekomi_Click(object sender, RoutedEventArgs e)
        {
            C050_010_Trash c050Trash = new C050_010_Trash();
            c050Trash.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            c050Trash.Owner = this;
            // ShowDialog returns a nullable bool, and null is treated like false: unless the
            // window reports true, the tree and list stay as they are.
            if (c050Trash.ShowDialog() ?? false)
            {
                // The parent selection is read before refreshTree rebuilds the tree and
                // currentTree is reselected, and that captured value is what the spread is
                // refreshed with.
                var oyaBukenData = getSelectOyaBukenInfo();

                await refreshTree(currentTree.Tree);
                currentTree.IsSelected = true;
                await refreshOyaBukenSpread(oyaBukenData, true, -1);
            }
        }


        /// <summary>
        /// 非表示案件の全件クリアボタンを押下したときの処理
        /// </summary>
        /// <param name="sender">イベント発生元のインスタンス</param>
        /// <param name="e">イベント情報</param>
        private async Task carBtn_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // The message box's default result is No, so pressing Enter does not start the clear.
            MessageBoxResult carCheckResult = MessageBox.Show(Message.QC050_001, Display.DLG_ALL_CLEAR_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
            if (carCheckResult == MessageBoxResult.Yes)
            {
                IEnumerable<UdtIOProjectBukenInf_List> deleteBukenList;
                deleteBukenList = await getProjectBukenDeleteListAsync();
                // A null list skips the clear, the messages and the refresh.
                if (deleteBukenList != null)
                {
                    IList<UdtProjectBukenNoPrm> deleteBukenNos = new List<UdtProjectBukenNoPrm>();
                    // Each entry becomes a project and buken number pair. Three entries give three
                    // pairs and a count of 3, which passes the check below; an empty list gives 0,
                    // so nothing is cleared and nothing is refreshed.
                    for (int i = 0; i < deleteBukenList.Count(); i++)
                    {
                        UdtProjectBukenNoPrm deleteBuken = new UdtProjectBukenNoPrm();
                        deleteBuken.PROJECT_NO = deleteBukenList.ElementAt(i).PROJECT_NO;
                        deleteBuken.BUKEN_NO = deleteBukenList.ElementAt(i).BUKEN_NO;
                        deleteBukenNos.Add(deleteBuken);
                    }
                    if (deleteBukenNos.Count() > 0)
                    {
                        // A SUCCESS result shows the information message. Any other result shows
                        // the error message, formatted with the project and buken captions and the
                        // Hand icon. The list is re-read in both cases.
                        CommonConstant.RESULT result = await clearTrashBoxAsync();
                        if (result == RESULT.SUCCESS)
                        {
                            MessageBox.Show(Message.IC010_001, Display.DLG_INFORMATION);
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Message.IC010_002, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                        // The lists are read again, as after the trash window (shimekomi_Click).
                        await refreshOyaBukenSpread(getSelectOyaBukenInfo(), true, -1);
                    }
                }
            }
        }
    }
}
