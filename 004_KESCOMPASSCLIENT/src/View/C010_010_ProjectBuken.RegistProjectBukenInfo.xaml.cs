/*
 * Confirms the buken row selected in the grids and either opens the input window or closes this
 * selector. It first validates the selection, then re-reads the buken and its project so that
 * deleted records are caught. It copies the row into the shared App state and can record browsing
 * history. In SEKISAN with OPEN mode, it hides this window and opens E010_010_InputMitsumori as a
 * modal child, then waits for its closing task. Afterwards it rebuilds the tree and both grids
 * with selection handlers detached, and shows this window modally again. In other modes it may
 * save layout settings and then closes with a true dialog result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Microsoft.CSharp;
using P = K_ESCOMPASS_CLIENT.Properties.Settings;
using IC = K_ESCOMPASS_CLIENT.Resource.Message;
using IT = K_ESCOMPASS_CLIENT.Resource.Display;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        /// <summary>
        /// OKボタン (選択モード)
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // Passes the window's insertRirekiFlg, so the window, not the button, decides whether
            // browsing history is registered; as an async void handler, exceptions from the call
            // go to the dispatcher rather than to a caller.
            await this.registProjectBukenInfo(this.insertRirekiFlg);
        }

        /// <summary>
        /// 了承済み工事選択ボタンを押したとき
        /// </summary>
        /// <param name="rirekiFlg">閲覧履歴を登録する場合true</param>
        public async Task registProjectBukenInfo(bool rirekiFlg)
        {
            // This check must pass before anything else; a false result returns before any
            // selection state is changed.
            bool chkMoveResult = await this.chkMovePjBkInf(true, true);

            if (!chkMoveResult)
            {
                return;
            }

            // The project row is captured now because SelectedPjList is reassigned near the end,
            // and its PROJECT_NO is used then to pick the same project again after the reload.
            var projectInfo = this.SelectedPjList;

            // The cast throws if the selected item is of another type; null means no row is
            // current, which the next check reports.
            this.BukenInf = (UdtIOProjectBukenInf_List)this.bukenSpread.SelectedItem;

            if (this.BukenInf == null)
            {
                MessageBox.Show(string.Format(IC.EC010_014, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), IT.DLG_SAVE_DUPLICATE_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // A current item does not rule out a multi-row selection, so the displayed selected
            // rows are counted and more than one is rejected.
            if (this.getDispSelectedItems(this.bukenSpread).Count > 1)
            {
                MessageBox.Show(string.Format(IC.EC010_015, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), IT.DLG_SAVE_DUPLICATE_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // A row without BUKEN_NO returns silently, with no message.
            if (this.BukenInf.BUKEN_NO == null)
            {
                return;
            }

            // For belsavex, a row whose SOKATSU_ARARI_NYURYOKUZUMI_FLG is false or null is blocked
            // when KYODO_KIGYOTAI_NM or SOKATSU_KOJIKAKAKU_NYURYOKU_KBN is null. A row with the
            // flag true passes whatever those fields hold.
            if ((((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
                && ((BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == false || BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == null)
                    && (BukenInf.KYODO_KIGYOTAI_NM == null || BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN == null)
                    )
                )
            {
                MessageBox.Show("発注先または工種が設定されていません。", "確認", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // The grid row may be stale, so the record is read again by BUKEN_NO; a missing record
            // or one with DELETE_FLG true counts as removed.
            var vUdtBukenInf = await this.getBukenInfAsync(this.BukenInf.BUKEN_NO);
            var chkUdtBukenInf = vUdtBukenInf;
            if (chkUdtBukenInf == null || chkUdtBukenInf.DELETE_FLG == true)
            {
                MessageBox.Show(IC.IC010_008, IT.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Recovery finds the parent (OYA_PROJECT_NO) of the current node under the first
                // top node and refreshes the tree from it; vmtree may be null, hence the
                // null-conditional.
                var topnode = this.projectTree.DataContext as IList<VmTree<UdtProjectInf>>;
                var vmtree = this.getTreeChildrenInfo(topnode.FirstOrDefault(), this.currentTree.Tree.OYA_PROJECT_NO);
                await this.refreshTree(vmtree?.Tree);
                return;
            }

            // The same removed-or-deleted check is applied to the owning project before the
            // selection is accepted.
            var vUdtProjectinf = await this.getProjectInfAsync(this.BukenInf.PROJECT_NO);
            var chkUdtProjectInf = vUdtProjectinf;
            if (chkUdtProjectInf == null || chkUdtProjectInf.DELETE_FLG == true)
            {
                MessageBox.Show(IC.IC010_008, IT.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                var topnode = this.projectTree.DataContext as IList<VmTree<UdtProjectInf>>;
                var vmtree = this.getTreeChildrenInfo(topnode.FirstOrDefault(), this.currentTree.Tree.OYA_PROJECT_NO);
                await this.refreshTree(vmtree?.Tree);
                return;
            }

            // SelectProject and SelectBuken are built from the grid row, not from the records just
            // re-read.
            this.SelectProject = new UdtProjectInf(this.BukenInf);
            this.SelectBuken = new UdtBukenInf(this.BukenInf);

            //Appクラスへ選択情報保存
            if (appWriteFlg)
            {
                ((App)Application.Current).projectInfo.PROJECT_NM = BukenInf.PROJECT_NM;
                ((App)Application.Current).projectInfo.PROJECT_NO = BukenInf.PROJECT_NO;
                ((App)Application.Current).projectInfo.OYA_PROJECT_NO = BukenInf.OYA_PROJECT_NO;
                ((App)Application.Current).projectInfo.PROJECT_NM = BukenInf.PROJECT_NM;
                ((App)Application.Current).projectInfo.PROJECTCODE_TXT = BukenInf.PROJECTCODE_TXT;
                ((App)Application.Current).projectInfo.SHITEN_CD = BukenInf.SHITEN_CD;
                ((App)Application.Current).projectInfo.MITSUMORIKI_KBN = BukenInf.MITSUMORIKI_KBN;

                ((App)Application.Current).bukenInfo.BUKEN_NO = BukenInf.BUKEN_NO;
                ((App)Application.Current).bukenInfo.PROJECT_NO = BukenInf.PROJECT_NO;
                ((App)Application.Current).bukenInfo.BUKEN_NM_1 = BukenInf.BUKEN_NM_1;
                ((App)Application.Current).bukenInfo.BUKEN_NM_2 = BukenInf.BUKEN_NM_2;
                ((App)Application.Current).bukenInfo.SEDAI_KANRI_NO = BukenInf.SEDAI_KANRI_NO;
                ((App)Application.Current).bukenInfo.TEI_KAKERITSU_SEDAI_NO = BukenInf.TEI_KAKERITSU_SEDAI_NO;
                ((App)Application.Current).bukenInfo.MITSUMORICODE_TXT = BukenInf.MITSUMORICODE_TXT;
                ((App)Application.Current).bukenInfo.KANZAN_KBN = BukenInf.KANZAN_KBN;
                ((App)Application.Current).bukenInfo.SEKO_MENSEKI = BukenInf.SEKO_MENSEKI;
                ((App)Application.Current).bukenInfo.NOBEYUKA_MENSEKI = BukenInf.NOBEYUKA_MENSEKI;

                // Only the belsavex option copies these three extra fields into the shared
                // bukenInfo.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
                {
                    ((App)Application.Current).bukenInfo.KYODO_KIGYOTAI_NM = BukenInf.KYODO_KIGYOTAI_NM;
                    ((App)Application.Current).bukenInfo.HACHUSAKI_NM = BukenInf.HACHUSAKI_NM;
                    ((App)Application.Current).bukenInfo.SOKATSU_ARARI_NYURYOKUZUMI_FLG = BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG;
                }

            }
            //閲覧履歴未登録の場合登録
            if (rirekiFlg)
            {
                // History is written first and then read back, so the reloaded list already
                // contains this record.
                await this.setBukenRireki(this.BukenInf.BUKEN_NO);
                await this.getBukenRireki();
            }

            // 積算で工事が選択されたら積算額一覧が開いていれば閉じる
            if ((((App)Application.Current).SystemType == (int)ClientConstant.SYSTEM_TYPE.SEKISAN) &&
                 (this.editMode == EDIT_FLG.OPEN))
            {
                // isShowingInputMitsumori blocks re-entry: a second confirmation while the input
                // window is open returns here, skipping the reload and ShowDialog below.
                if (this.isShowingInputMitsumori)
                {
                    return;
                }

                // Given the enclosing SEKISAN test, this closes an open sokatsu sheet only for
                // tellador; dynamic binds CloseSokatsu at run time.
                if (((App)Application.Current).SystemType == (int)ClientConstant.SYSTEM_TYPE.SEKISAN && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                {
                    dynamic opendSokatsuHyo = this.getOpendSokatsuHyo();
                    if (opendSokatsuHyo != null)
                    {
                        opendSokatsuHyo.CloseSokatsu();
                    }

                }

                try
                {
                    // Reset on every confirmation so that only this run's number mapping can reach
                    // the input window.
                    this.originalBukenNoList = new List<WsOriginalBukenNoSet>();
                    //本体工事コピーのために追加
                    WsOriginalBukenNoSet setOriginalBukenNo = new WsOriginalBukenNoSet();
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia)
                    {
                        UdtBukenInf getbukenInfo = new UdtBukenInf();
                        //元工事番号を設定
                        setOriginalBukenNo.OriginalBukenNo = this.BukenInf.BUKEN_NO;


                        //工事を含む原価体系設定の値を取得するため、工事のデータを仮登録しPKを取得する
                        //秘匿情報を変更して工事を登録する際、サブ工種情報が保持されてないと正しく更新できないため仮登録でサブ工種情報を残す
                        this.copyBukenList = new List<UdtIOProjectBukenInf_List>();
                        // The copy must run before the paste. The pasted record's BUKEN_NO then
                        // replaces BukenInf.BUKEN_NO and the shared bukenInfo, so later saves
                        // target the provisional record and not the original.
                        this.execCopy();
                        getbukenInfo = await this.execPasteWithDeleteTrue();
                        //工事情報を再取得、ここから今後保存処理を行う
                        this.BukenInf.BUKEN_NO = getbukenInfo.BUKEN_NO;
                        ((App)Application.Current).bukenInfo = getbukenInfo;

                        // 仮登録した工事番号をセット
                        setOriginalBukenNo.NewBukenNo = getbukenInfo.BUKEN_NO;
                        // The original-to-new number pair, with its ProjectNo, is handed to the
                        // input window once that window is created.
                        setOriginalBukenNo.ProjectNo = getbukenInfo.PROJECT_NO;
                        this.originalBukenNoList.Add(setOriginalBukenNo);
                    }

                    // Set before the awaits below so re-entry is blocked during window creation;
                    // the finally clears it on every exit.
                    this.isShowingInputMitsumori = true;

                    // lastFolderNo and currentTree are taken from the project grid so that
                    // saveLastNo records this folder.
                    this.lastFolderNo = this.getSelectedPjNo(projectSpread);
                    // 最終選択ルート
                    // 現在選択しているツリーのルートをセット
                    this.currentTree = this.searchTreeNode(this.lastFolderNo, false);

                    // 工事情報入力画面を表示
                    E010_010_InputMitsumori inputMitsumori = await E010_MitsumoriCommon.CreateInputMitsumoriAsync(this, this.BukenInf.READ_ONLY_FLG ?? 0);

                    // A null READ_ONLY_FLG was passed as 0. A null window means creation failed;
                    // this return comes before Hide, so this window stays visible and the grids
                    // are not reloaded.
                    if (inputMitsumori == null)
                    {
                        MessageBox.Show(this, IC.EZ999_003, IT.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia)
                    {
                        inputMitsumori.originalBukenNoList = this.originalBukenNoList;
                    }
                    //最後に開いた画面をフォルダ完備画面に設定
                    this.saveLastNo();
                    // Hidden rather than closed, so the ShowDialog at the end can reopen this same
                    // window; it also owns the input window.
                    this.Hide();

                    inputMitsumori.Owner = this;
                    // Blocks until the input window closes.
                    inputMitsumori.ShowDialog();

                    // The input window closes only once its closing work has finished, so the
                    // closing task is already complete here and the history reload below follows
                    // that work.
                    inputMitsumori.IsAwaitingClosingTask = true;

                    // 閲覧履歴の再取得
                    if (inputMitsumori.ClosingTask != null)
                    {
                        await inputMitsumori.ClosingTask;
                    }


                    // Reloaded after the input window so that history changes made there are
                    // shown.
                    await this.getBukenRireki();
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia)
                    {
                        //途中で工事情報入力エクセルキャンセルしたとき、発注用見積提出実行したとき（発注用見積提出実行したときはここでは呼ばれない）用に残しておく
                        this.saveLastBukenNo();
                    }
                }
                finally
                {
                    // Cleared in finally so an exception or the early return after a failed
                    // creation does not leave re-entry blocked.
                    this.isShowingInputMitsumori = false;
                }

                //--------------------------------------
                // WPF独自のリスト部品も、イベント切り離さないと重くなります。
                // formの表示が終わったら、イベント戻しましょう。
                //--------------------------------------
                this.projectTree.SelectedItemChanged -= this.projectTree_SelectedItemChanged;
                // Both handlers are detached and the flag cleared while the DataContext and
                // selections are rebuilt, so the programmatic selection changes below do not start
                // their own reloads.
                projectSpread.SelectionChanged -= this.projectSpread_SelectionChanged;
                this.canPjSpreadSelectionChanged = false;
                // Read before the DataContext is replaced; with no selection, TopNode is used, so
                // vmProjectInf.Tree is dereferenced later without a null check.
                VmTree<UdtProjectInf> vmProjectInf = (VmTree<UdtProjectInf>)this.projectTree.SelectedItem;
                if (vmProjectInf == null)
                {
                    vmProjectInf = this.TopNode;
                }

                // The selected buken row is kept so refreshBukenSpread can restore it after the
                // reload.
                var drJokenList = bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;
                // A DEFAULT2 search with no project number reloads the whole tree; on a null
                // result the rebuild is skipped, but handlers are still reattached and the window
                // shown.
                var jokenList = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.HYOJI, null, false, EsCommonConstant.BUKENLOAD_MODE.DEFAULT2);

                var result = await this.searchProjectBukenAsync(jokenList, "registProjectBukenInfo");

                if (result != null)
                {
                    // After the new DataContext is set, the selection is read again, falling back
                    // to TopNode, and the node with the earlier PROJECT_NO is searched beneath it.
                    this.projectTree.DataContext = this.setProjectTreeAsync(jokenList, result);
                    VmTree<UdtProjectInf> selectedTree = (VmTree<UdtProjectInf>)this.projectTree.SelectedItem;
                    if (selectedTree == null)
                    {
                        selectedTree = this.TopNode;
                    }
                    var vmtree = this.getTreeChildrenInfo(selectedTree, vmProjectInf.Tree.PROJECT_NO);
                    if (vmtree != null)
                    {
                        // The matching node is selected. lastFolderNo keeps its previous value
                        // when the node has no PROJECT_NO, and saveLastNo persists the result.
                        vmtree.IsSelected = true;
                        this.isFirstSelected = true;
                        var treeFolderNo = vmtree.Tree.PROJECT_NO;

                        //最終選択ルート
                        this.lastFolderNo = treeFolderNo ?? this.lastFolderNo;
                        this.saveLastNo();
                    }

                    //左側ツリーで選択された階層の上にある階層全てを取得し一覧表始の表示の変換に使う
                    this.expandUpperFolder(false);

                    // A second, DEFAULT search scoped to the earlier project fills projectSpread.
                    var yokyuJokenList = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.HYOJI, vmProjectInf.Tree.PROJECT_NO,
                                                                        false, EsCommonConstant.BUKENLOAD_MODE.DEFAULT);

                    var yokyuResult = await this.searchProjectBukenAsync(yokyuJokenList, "registProjectBukenInfo");

                    await this.setProjectBukenListAsync(yokyuResult.ProjectBukenInfo_List, projectSpread, "registProjectBukenInfo");
                    // SelectedPjList becomes the row whose PROJECT_NO matches the project captured
                    // at the start, or null when none matches.
                    this.SelectedPjList = yokyuResult.ProjectBukenInfo_List.Where(drBuken => drBuken.PROJECT_NO == projectInfo.PROJECT_NO).FirstOrDefault();
                    await this.refreshBukenSpread(drJokenList);
                }

                //イベント戻し
                //---------------------
                ((GcSpreadGrid)this.projectSpread).SelectionChanged -= this.projectSpread_SelectionChanged;
                ((GcSpreadGrid)this.projectSpread).SelectionChanged += this.projectSpread_SelectionChanged;
                // Removing the handler before adding it keeps a single projectSpread subscription,
                // and the flag then re-enables selection handling.
                this.canPjSpreadSelectionChanged = true;
                this.projectTree.SelectedItemChanged += this.projectTree_SelectedItemChanged;

                // Reopens this window modally, so the method does not finish until it closes
                // again.
                this.ShowDialog();
            }
            else
            {
                // In EXCEL_KAKO mode nothing happens and the window stays open.
                if (!(this.editMode == EDIT_FLG.EXCEL_KAKO))
                {
                    // Given the outer test, layout, last folder and settings are saved only in
                    // KANRI with a mode other than SELECT.
                    if ((((App)Application.Current).SystemType == (int)ClientConstant.SYSTEM_TYPE.KANRI) &&
                 (this.editMode != EDIT_FLG.SELECT && this.editMode != EDIT_FLG.EXCEL_KAKO))
                    {
                        this.saveColumnInfo();
                        this.saveLastNo();
                        P.Default.Save();
                    }
                    // A true DialogResult tells the opener that the selection was confirmed before
                    // the window closes.
                    this.DialogResult = true;
                    this.Close();
                }
            }
        }

    }
}
