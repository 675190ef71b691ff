/*
 * Decides which project and item commands are enabled, and which tree folders are expanded and
 * selected in the project window. The permission side derives the item's branch code from
 * currentTree, or from its owning project when blank, and compares it with the login branch code
 * to decide whether the item is foreign. The async variant also consults the branch master and the
 * folder-tab rights. Delete, register and reduce checks build on that test, and enableCommand
 * writes each result to the matching menu and ribbon controls. The tree side rebuilds
 * SelectedFolderTree and ShowDepthFolderList from projectTree's DataContext, opens the folder
 * matching lastFolderNo, and lets expandParents expand its ancestors. These paths share
 * currentTree, activeMode, isFirst and lastFolderNo, and reading the branch code can itself
 * trigger a tree rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;


using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;

using K_ESCOMPASS_CLIENT.Utility;

using ClientConstant = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

using System.Collections;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        /// <summary>
        /// 物件は支店物件か
        /// </summary>
        /// <param name="itemShitenCd"></param>
        /// <returns></returns>
        private async Task<bool> isTashiten(string itemShitenCd)
        {
            // Either condition short-circuits the whole check, so neither the branch-master lookup
            // nor the rights tests run.
            if (KengenUtility.GetOptionCode() == 1 //デモ版は現在表示している支店番号は常に自支店とみなす
                || shitenkanBukenHyojiModeFlg) {return false;}

            App app = (App)Application.Current;

            string localShitenCd = app.loginInfo.shitenCode;

            // The code compared is the one getItemShitenCd derives. That method never returns
            // null, so the Equals call below always has a receiver.
            itemShitenCd = getItemShitenCd();
            // A null login branch code becomes empty, which makes every item count as own-branch
            // below.
            localShitenCd = (localShitenCd ?? "").Trim();

            //事業所マスタにない店コード
            bool existsMasterShitenCd =
                await this.callEcm14CmnGetShitenList(itemShitenCd, false) && app.gCmnData.CmnShitenResultData.Count > 0;

            // The master lookup counts as found only when the call returns true and
            // CmnShitenResultData holds at least one row. Example: login "01" with item "02" found
            // in the master leaves tempFlg false and goes on to the tab test, while item ""
            // returns false at once.
            bool tempFlg = // 事業所マスタの店じゃなき場合は支店物件じゃない
                !existsMasterShitenCd
                || itemShitenCd.Equals(localShitenCd) //物件の店番号が自店と同じ
                || string.IsNullOrEmpty(itemShitenCd) //物件の店番号がからである
                || string.IsNullOrEmpty(localShitenCd); //自店がくうである

            if (tempFlg)
            {
                return false;
            }
            else
            {
                // Reached only for a foreign code that is in the master. Each of the three
                // cases needs the matching folder tab to be selected. In project mode it is
                // foreign when the selected and branch projects are the same and the user lacks
                // the individual edit right, or they differ and the user lacks the individual view
                // right. In item mode it is foreign when they are the same and the user lacks the
                // individual item edit right.
                tempFlg = //個別フォルダで個別フォルダ権限なしの場合 false
                    (this.activeMode == PJ_BK_MODE.PROJECT && //案件
                    this.projFolderTabItem.IsSelected &&
                    !KengenUtility.HasPrjKobetsuEdit() &&
                    app.recentlyProject.Project_No == app.recentlyProjectSub.Project_No) //選択案件と支店案件が同じ
                    ||
                    (this.activeMode == PJ_BK_MODE.PROJECT && //案件
                    this.projFolderTabItem.IsSelected &&
                    !KengenUtility.HasPrjKobetsuView() &&
                    app.recentlyProject.Project_No != app.recentlyProjectSub.Project_No) //選択案件と支店案件が異なる
                    ||
                    (this.activeMode == PJ_BK_MODE.BUKEN && //物件
                    this.buknFolderTabItem.IsSelected &&
                    !KengenUtility.HasBukenKobetsuEdit() &&
                    app.recentlyProject.Project_No == app.recentlyProjectSub.Project_No);//選択案件と支店案件が同じ


                // If none of the three combinations matches, for example because the user holds
                // the matching right, the result is false and the item is handled as own-branch.
                return tempFlg;
            }
        }

        /// <summary>
        /// 物件は支店物件かを同期処理で行う
        /// </summary>
        /// <param name="itemShitenCd"></param>
        /// <returns></returns>
        private bool isTashitenDoki(string itemShitenCd)
        {
            // Returns false straight away in demo mode or when the inter-branch display flag is
            // set, the same gating as isTashiten. In any other state the compare runs.
            if (KengenUtility.GetOptionCode() == 1
                || shitenkanBukenHyojiModeFlg) { return false; }

            App app = (App)Application.Current;

            string localShitenCd = app.loginInfo.shitenCode;

            itemShitenCd = getItemShitenCd();
            localShitenCd = (localShitenCd ?? "").Trim();

            // Unlike isTashiten there is no master lookup and no tab or rights test. Example:
            // login "01" with item "02" returns true, while item "" or item "01" returns false.
            bool tempFlg =
                itemShitenCd.Equals(localShitenCd) //物件の店番号が自店と同じ
                || string.IsNullOrEmpty(itemShitenCd) //物件の店番号がからである
                || string.IsNullOrEmpty(localShitenCd); //自店がくうである

            if (tempFlg)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 案件・物件に関し削除権限を持っているか
        /// </summary>
        /// <param name="itemShitenCd"></param>
        /// <returns></returns>
        async private Task<bool> canDelete(string itemShitenCd)
        {
            //支店物件か
            if (await isTashiten(itemShitenCd))
            {
                // A foreign item blocks deletion before any right or grid is looked at, so the
                // awaited lookup always runs first.
                return false;
            }

            //案件物件編集権限を持っているか
            if (!KengenUtility.HasBukenManage())
            {
                return false;
            }

            //案件編集ならば対象の案件が選択されているか
            if (this.activeMode == PJ_BK_MODE.PROJECT && isEmptySpread(projectSpread))
            {
                // In PROJECT mode only an empty project grid blocks deletion, and the selected
                // row's project number is not checked.
                return false;
            }

            //物件編集なら対象の物件が選択されているか
            if (this.activeMode == PJ_BK_MODE.BUKEN)
            {
                if (isEmptySpread(bukenSpread))
                {
                    // When isEmptySpread returns false, bukenSpread's ItemsSource is known to be
                    // non-null, and the Cast below relies on that.
                    return false;
                }
                else
                {

                    //選択行と非選択行をOR条件にして、Itemがnullではない条件と選択行のPROJECT_NOがNULLでない条件とAND条件をとった結果、
                    //SelectedBkListはUdtIOProjectBukenInf_ListのクラスはプロパティのString以外はnullable型なので、FirstOrDefaultはnullになることないので、条件から外してみた

                    UdtIOProjectBukenInf_List[] list = new UdtIOProjectBukenInf_List[] 
                    { 
                        //アクティブ行データ
                        this.SelectedBkList,
                        //ttpbukinZaikoと先頭行データ
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)bukenSpread).ItemsSource.Cast<UdtIOProjectBukenInf_List>().FirstOrDefault() 
                    };

                    // Nulls are dropped, so the active row wins when it is set and the grid's
                    // first row is only a fallback. Example: a null SelectedBkList with a first
                    // row whose PROJECT_NO is 12 gives true, while a SelectedBkList with a null
                    // PROJECT_NO gives false whatever the first row holds.
                    var temp = list.Where(p => p != null);
                    if (temp == null || !temp.Any() || !((UdtIOProjectBukenInf)temp.FirstOrDefault()).PROJECT_NO.HasValue){return false;}
                }
            }

            // Modes other than PROJECT and BUKEN skip both grid checks and pass.
            return true;
        }
        /// <summary>
        /// Synchronous counterpart of canDelete with the same order of checks, using
        /// isTashitenDoki, so no master call or tab rights are involved. enableCommand uses it for
        /// both delete and cut.
        /// </summary>
        private bool canDeleteDoki(string itemShitenCd)
        {
            //支店物件か
            if (isTashitenDoki(itemShitenCd))
            {
                return false;
            }

            //案件物件編集権限を持っているか
            if (!KengenUtility.HasBukenManage())
            {
                return false;
            }

            //案件編集ならば対象の案件が選択されているか
            if (this.activeMode == PJ_BK_MODE.PROJECT && isEmptySpread(projectSpread))
            {
                return false;
            }

            //物件編集なら対象の物件が選択されているか
            if (this.activeMode == PJ_BK_MODE.BUKEN)
            {
                if (isEmptySpread(bukenSpread))
                {
                    return false;
                }
                else
                {

                    //選択行と非選択行をOR条件にして、Itemがnullではない条件と選択行のPROJECT_NOがNULLでない条件とAND条件をとった結果、
                    //SelectedBkListはUdtIOProjectBukenInf_ListのクラスはプロパティのString以外はnullable型なので、FirstOrDefaultはnullになることないので、条件から外してみた

                    UdtIOProjectBukenInf_List[] list = new UdtIOProjectBukenInf_List[] 
                    { 
                        //アクティブ行データ
                        this.SelectedBkList,
                        //ttpbukinZaikoと先頭行データ
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)bukenSpread).ItemsSource.Cast<UdtIOProjectBukenInf_List>().FirstOrDefault() 
                    };

                    var temp = list.Where(p => p != null);
                    if (temp == null || !temp.Any() || !((UdtIOProjectBukenInf)temp.FirstOrDefault()).PROJECT_NO.HasValue) { return false; }
                }
            }

            return true;
        }

        /// <summary>
        /// Branch test is written inline without the demo-mode and inter-branch display shortcuts,
        /// so a foreign item blocks reduction even when those are set.
        /// </summary>
        private bool canDeleteDokiReduce(string itemShitenCd)
        {
            bool tempFlg = true;

            App app = (App)Application.Current;

            string localShitenCd = app.loginInfo.shitenCode;

            itemShitenCd = getItemShitenCd();
            localShitenCd = (localShitenCd ?? "").Trim();

            if (itemShitenCd.Equals(localShitenCd) ||
                string.IsNullOrEmpty(itemShitenCd) ||
                string.IsNullOrEmpty(localShitenCd))//物件の店番号がからである
            {
                // tempFlg stays true only for a foreign item. Example: login "01" with item "02"
                // keeps it true, and the method returns false below. Item "01" or an empty code
                // clears it, and the remaining checks run.
                tempFlg = false;
            }

            //支店物件か
            if (tempFlg)
            {
                return false;
            }

            //案件物件編集権限を持っているか
            if (!KengenUtility.HasBukenManage())
            {
                return false;
            }

            //案件編集ならば対象の案件が選択されているか
            if (this.activeMode == PJ_BK_MODE.PROJECT && isEmptySpread(projectSpread))
            {
                return false;
            }

            //物件編集なら対象の物件が選択されているか
            if (this.activeMode == PJ_BK_MODE.BUKEN)
            {
                if (isEmptySpread(bukenSpread))
                {
                    return false;
                }
                else
                {

                    //選択行と非選択行をOR条件にして、Itemがnullではない条件と選択行のPROJECT_NOがNULLでない条件とAND条件をとった結果、
                    //SelectedBkListはUdtIOProjectBukenInf_ListのクラスはプロパティのString以外はnullable型なので、FirstOrDefaultはnullになることないので、条件から外してみた

                    UdtIOProjectBukenInf_List[] list = new UdtIOProjectBukenInf_List[] 
                    { 
                        //アクティブ行データ
                        this.SelectedBkList,
                        //ttpbukinZaikoと先頭行データ
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)bukenSpread).ItemsSource.Cast<UdtIOProjectBukenInf_List>().FirstOrDefault() 
                    };

                    var temp = list.Where(p => p != null);
                    if (temp == null || !temp.Any() || !((UdtIOProjectBukenInf)temp.FirstOrDefault()).PROJECT_NO.HasValue) { return false; }


                }
            }

            return true;
        }

        /// <summary>
        /// 物件は支店物件かを行う(取り急ぎ高速化用)
        /// </summary>
        /// <param name="itemShitenCd"></param>
        /// <returns></returns>
        private bool isTashitenDokiReduce(string itemShitenCd)
        {
            // Same comparison as isTashitenDoki, but without the demo-mode and inter-branch
            // shortcuts, so the answer depends on the two codes alone.
            App app = (App)Application.Current;

            string localShitenCd = app.loginInfo.shitenCode;

            itemShitenCd = getItemShitenCd();
            localShitenCd = (localShitenCd ?? "").Trim();

            if (itemShitenCd.Equals(localShitenCd) ||//物件の店番号が自店と同じ
                string.IsNullOrEmpty(itemShitenCd) ||//物件の店番号がからである
                string.IsNullOrEmpty(localShitenCd))//自店がくうである
            {
                return false;
            }
            else { return true; }
        }


        /// <summary>
        /// A null grid, a missing ItemsSource or zero rows all count as empty. Callers read
        /// ItemsSource without their own null check once this returns false.
        /// </summary>
        private bool isEmptySpread(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            return spread == null ||
                ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)spread).ItemsSource == null ||
                ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)spread).RowCount == 0;
        }

        /// <summary>
        /// 案件・物件に関し登録権限を持っているか
        /// </summary>
        /// <param name="itemShitenCd"></param>
        /// <returns></returns>
        async private Task<bool> canRegist(string itemShitenCd)
        {
            //支店物件か
            if (await isTashiten(itemShitenCd))
            {
                return false;
            }

            // Registration depends only on the branch test; no right or selection is checked.
            return true;
        }

        /// <summary>
        /// Synchronous form that enableCommand uses for folder save, project save, item save and
        /// upload.
        /// </summary>
        private bool canRegistDoki(string itemShitenCd)
        {
            //支店物件か
            if (isTashitenDoki(itemShitenCd))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 物件コード未入力時は、本店とみなして検索するように対応
        /// </summary>
        /// <returns></returns>
        private string getItemShitenCd()
        {
            string tempFlg = string.Empty;

            // With no current node the code is empty, which makes every foreign test return false.
            if (currentTree == null)
            {
                return string.Empty;
            }

            UdtProjectInf inf = currentTree.Tree;
            tempFlg = (inf.SHITEN_CD ?? "").Trim();

            // A blank code on the node is resolved from its owning project. During first display
            // (isFirst) the blank code is returned as it is.
            if (string.IsNullOrEmpty(tempFlg) && !isFirst)
            {
                // 案件フォルダ、案件、物件フォルダ、物件に関してはNoから上の案件を取得する
                int? projectNo = null;
                switch (this.activeMode)
                {
                    // In PROJECT and BUKEN modes, a row selected in the project grid takes
                    // priority over the tree node.
                    case PJ_BK_MODE.PROJECT:
                    case PJ_BK_MODE.BUKEN:
                        projectNo = getSelectedPjNo(projectSpread);

                        projectNo = projectNo == null ?
                            getSelectedPjNo(currentTree) : projectNo.Value; //案件フォルダにはいると直近のPGNOを持っているものがアクティブ化してしまう為
                        break;
                    default:
                        projectNo = getSelectedPjNo(currentTree);
                        break;
                }

                if (projectNo != null)
                {
                    // searchTreeNode may call UpdateSelectedFolder, which can overwrite
                    // lastFolderNo and ShowDepthFolderList, so reading the branch code can change
                    // tree state.
                    var node = this.searchTreeNode(projectNo, true);
                    if (node != null)
                    {
                        //案件の拠点コードを取得
                        tempFlg = node.Tree.SHITEN_CD ?? tempFlg;
                    }
                }
            }

            tempFlg = tempFlg ?? "";
            // The result is always trimmed and never null.
            return tempFlg.Trim();
        }



        /// <summary>
        /// 各コマンドの実行が可能かどうか判定します。
        /// </summary>
        /// <param name="exType">コマンドの種類</param>
        /// <returns>実行可能:true⇒実行可能/false⇒実行不許可</returns>
        /// <remarks></remarks>
        private bool enableCommand(EXEC_TYPE exType)
        {
            // Each case sets IsEnabled on every control tied to its command and returns the same
            // flag.
            string itemShitenCd = getItemShitenCd();
            bool returnFlag = true;
            switch (exType)
            {
                //削除は要）案件物件編集権限　物件ならば対象物件要
                case EXEC_TYPE.TYPE_DELETE:
                    // Delete and cut share canDeleteDoki, so changing that rule affects both
                    // groups of controls.
                    returnFlag = canDeleteDoki(itemShitenCd);
                    bkMenuDelete.IsEnabled = returnFlag; //物件リボン物件削除
                    bukenDelete.IsEnabled = returnFlag;   //物件メニュー物件削除
                    pjMenuDelete.IsEnabled = returnFlag; //案件メニュー物件削除
                    treeMenuFolderDelete.IsEnabled = returnFlag; //案件メニュー案件削除
                    break;

                //切取は要　案件物件編集権限　物件ならば対象物件要
                case EXEC_TYPE.TYPE_CUT:
                    returnFlag = canDeleteDoki(itemShitenCd);
                    bkMenuCut.IsEnabled = returnFlag; //物件リボン物件切取
                    bukenCut.IsEnabled = returnFlag; //物件メニュー物件切取
                    pjMenuCut.IsEnabled = returnFlag; //案件メニュー物件切取
                    break;

                //フォルダ追加ボタン
                case EXEC_TYPE.TYPE_FOLDERSAVE:
                    // treeMenuImport is also set by TYPE_IMPORT, which always enables it, so its
                    // final state follows whichever command was evaluated last.
                    returnFlag = canRegistDoki(itemShitenCd);
                    treeMenuFolderCreate.IsEnabled = returnFlag; //案件メニュー案件新規
                    treeMenuImport.IsEnabled = returnFlag; //案件メニュー案件取込
                    break;

                //案件保存
                case EXEC_TYPE.TYPE_OYABUKENSAVE:
                    returnFlag = canRegistDoki(itemShitenCd);
                    projectSave.IsEnabled = returnFlag;
                    pjMenuOyaBukenSave.IsEnabled = returnFlag;
                    oyaBukenSave.IsEnabled = returnFlag; //案件ボタン
                    break;

                //物件保存
                case EXEC_TYPE.TYPE_BUKENSAVE:
                    returnFlag = canRegistDoki(itemShitenCd);
                    bkMenuBukenSave.IsEnabled = returnFlag;
                    bukenSave.IsEnabled = returnFlag; //物件ボタン
                    break;

                // Import, export, folder moves and copy are never restricted: their controls are
                // enabled and true is returned without any rights check.
                case EXEC_TYPE.TYPE_IMPORT: //取込
                    pjMenuImport.IsEnabled = true;
                    bkMenuImport.IsEnabled = true;
                    appMenuImport.IsEnabled = true;
                    treeMenuImport.IsEnabled = true;
                    return true;

                case EXEC_TYPE.TYPE_EXPORT: //書出
                    pjMenuExport.IsEnabled = true;
                    bkMenuExport.IsEnabled = true;
                    appMenuExport.IsEnabled = true;
                    treeMenuExport.IsEnabled = true;
                    return true;

                case EXEC_TYPE.TYPE_FOLDER_MOVE_UP: //上へ移動 						
                    treeMenuFolderUp.IsEnabled = true; // ツリー案へ移動
                    return true;

                case EXEC_TYPE.TYPE_FOLDER_MOVE_DOWN: //下へ移動 				    
                    treeMenuFolderDown.IsEnabled = true; //ツリー案下移動
                    return true;

                //コピー
                case EXEC_TYPE.TYPE_COPY:
                    pjMenuCopy.IsEnabled = true; //案件メニュー物件コピー
                    bukenCopy.IsEnabled = true; //物件メニュー
                    bkMenuCopy.IsEnabled = true; //物件リボン物件コピー
                    return true;

                //アップロード　支店物件チェック
                case EXEC_TYPE.TYPE_UPLOAD:
                    returnFlag = canRegistDoki(itemShitenCd);
                    upLoad.IsEnabled = returnFlag;
                    pjMenuUpLoad.IsEnabled = returnFlag;
                    bkMenuUpLoad.IsEnabled = returnFlag;
                    break;
                case EXEC_TYPE.TYPE_REDUCE_DATA:
                    // Reduction needs both the inline branch, right and grid checks and a selected
                    // item, combined at the end.
                    returnFlag = canDeleteDokiReduce(itemShitenCd);

                    bool existsItemFlg = false;

                    VmTree<UdtProjectInf> projectItm = (VmTree<UdtProjectInf>)projectTree.SelectedItem;
                    UdtIOProjectBukenInf_List projectListItm = null;
                    // Selections are read only when the grid has rows; otherwise the item stays
                    // null.
                    if (projectSpread.RowCount > 0) { projectListItm = this.SelectedPjList; }
                    UdtIOProjectBukenInf_List bukenListItm = null;
                    if (bukenSpread.RowCount > 0) { bukenListItm = (UdtIOProjectBukenInf_List)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)bukenSpread).SelectedItem; }

                    // In PROJECT mode either a tree selection or a project-grid row is enough,
                    // while in BUKEN mode only a selected item-grid row counts.
                    if (this.activeMode == PJ_BK_MODE.PROJECT && projectItm != null ||
                        (this.activeMode == PJ_BK_MODE.PROJECT && projectListItm != null) ||
                        (this.activeMode == PJ_BK_MODE.BUKEN && bukenListItm != null))
                    {
                        existsItemFlg = true;
                    }

                    if (existsItemFlg)
                    {
                        // PROJECT mode also needs currentTree to carry a PROJECT_NO. Example: a
                        // folder node with a null PROJECT_NO disables reduction even when a tree
                        // item is selected. BUKEN mode is not affected.
                        if (this.currentTree == null || this.currentTree.Tree == null ||
                            (this.currentTree != null && !this.currentTree.Tree.PROJECT_NO.HasValue))
                        {
                            if (this.activeMode == PJ_BK_MODE.PROJECT)
                            {
                                existsItemFlg = false;
                            }
                        }
                    }
                    returnFlag = returnFlag && existsItemFlg;

                    break;
            }
            // Exec types without a case change no control and return true.
            return returnFlag;
            
        }

        /// <summary>
        /// 選択中のフォルダのツリー情報を更新します
        /// </summary>
        private void UpdateSelectedFolder()
        {
            // lastPjNo stays 0 when no project row is selected, and UpdateTreeData then receives
            // that 0.
            int? lastPjNo = 0;//現在選択中のフォルダのPGNO

            if (this.projectTree.DataContext == null) { return; }

            //案件・物件のテーブルで選択している行がある場合は優先する
            int? tmpPGNo = getSelectedPjNo(projectSpread);
            // A selected project row also overwrites the shared lastFolderNo, which
            // expandUpperFolder reads to choose the folder to open.
            if (tmpPGNo.HasValue)
            {
                //案件スプレッドで選択している場合
                lastFolderNo = tmpPGNo.Value;
                lastPjNo = tmpPGNo.Value;
            }

            //現在選択されている案件・物件のツリー構造を取得する
            IList<VmTree<UdtProjectInf>> Trees = this.projectTree.DataContext as IList<VmTree<UdtProjectInf>>;
            IList<VmTree<UdtProjectInf>> Trees2 = new List<VmTree<UdtProjectInf>>(); //選択しているグループのツリー情報を保持する

            // The list is replaced before the rebuild, and expandUpperFolder and expandParents
            // read it after this call.
            ShowDepthFolderList = new List<VmTree<UdtProjectInf>>();

            // Only the children of the first root entry are rebuilt, each starting at depth 0, and
            // they form SelectedFolderTree in the same order.
            foreach (VmTree<UdtProjectInf> tr in Trees[0].Children)
            {
                VmTree<UdtProjectInf> Trees3 = this.UpdateTreeData(tr, lastPjNo, 0); //選択しているグループのツリー情報
                Trees2.Add(Trees3); //選択しているグループのツリー情報を追加
            }
            SelectedFolderTree = Trees2;
        }



        /// <summary>
        /// 上層のフォルダを開きます
        /// </summary>
        private void expandUpperFolder(bool doNotUseSelected = false)
        {
            //案件が選択されている場合はその案件　なければ先頭案件フォルダ
            this.UpdateSelectedFolder();

            // 選択中の案件・物件の案件番号
            int? folderNo = null;

            // checkLastNo, the optional saveLastBukenNo and getLastNo run only after first
            // display, and always before lastFolderNo is read below.
            if (!isFirst)
            {
                //画面オープン時のプロジェクト案件番号が変わったかチェックする。
                checkLastNo();
                if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE)18)
                {

                    //案件物件権限アップデートで編集変更権限が取られた管理者IDへの対応　→　物件見積起ち上げ後に、
                    //         見積保存すっとかにPGNOALLZEROのまま保存されます
                    saveLastBukenNo();
                }

                getLastNo();
            }

            if (lastFolderNo != null)
            {
                folderNo = lastFolderNo;
            }
            //ユーザーが選択しているフォルダを開く
            VmTree<UdtProjectInf> accessNode = null;

            #region 選択中フォルダのREADほ取得する処理

            #region TreeView1のツリーアイテム展開

            // Each show-depth folder is expanded and searched for folderNo. When several match,
            // the last match becomes accessNode.
            foreach (VmTree<UdtProjectInf> temptree in ShowDepthFolderList)
            {
                temptree.IsExpanded = true;
                VmTree<UdtProjectInf> temp = this.getTreeChildrenInfo(temptree, folderNo);

                if (temp != null) //案件が見つかったら
                {
                    accessNode = temp;

                    if (!doNotUseSelected)//時間かかったらキャンセルは無理なので、こう対応する
                    {
                        accessNode.IsSelected = true; //選択状態をアクティブにする）
                    }
                }
                else
                {//再検索時
                    // Folders without a match are collapsed again, except after the retry search
                    // button, when they stay open.
                    if (!isRetrySearchButtonClicked)
                    {
                        temptree.IsExpanded = false;
                    }
                }
            }

            #endregion

            #endregion

            // ツリーを開く
            this.expandParents(accessNode);
        }

        /// <summary>
        /// 直列のツリー構造を画面に反映する
        /// </summary>
        /// <param name="selNode">開く要素としてSelectedItemを反映する要素</param>
        private void expandParents(VmTree<UdtProjectInf> selNode)
        {
            // Everything below runs only when GetOptionCode() is 1, and only then is currentTree
            // updated here. In that case the node is selected even when expandUpperFolder was told
            // not to select it.
            if (KengenUtility.GetOptionCode() != 1) { return; }

            if (selNode != null)
            {
                selNode.IsSelected = true;
                this.currentTree = selNode;
            }

            List<VmTree<UdtProjectInf>> pendingTrees = new List<VmTree<UdtProjectInf>>();

            // Climbs through the first parent, expanding each node, and stops below showNodeDepth
            // or at a root. Example: with showNodeDepth 1 and a node at depth 3, depths 3, 2 and 1
            // are expanded, and the depth-1 node is kept as pending.
            while (selNode != null && selNode.Depth >= showNodeDepth)
            {
                selNode.IsExpanded = true;
                if (selNode.Depth == showNodeDepth)
                {
                    pendingTrees.Add(selNode);
                }

                if (selNode.Parent != null && selNode.Parent.Any())
                    selNode = selNode.Parent[0];
                else
                    break;
            }

            //初回表示時は選択中以外のフォルダを閉じる
            if (isFirst)
            {
                // On first display every show-depth folder off the selected path is collapsed.
                // With a null node none is pending, so all of them close.
                IEnumerable<VmTree<UdtProjectInf>> tempTrees = ShowDepthFolderList.Except(pendingTrees);

                foreach (VmTree<UdtProjectInf> tr in tempTrees)
                {
                    tr.IsExpanded = false;
                }
            }
        }


        /// <summary>
        /// ツリー構造を検索して一階層目のノードを返す
        /// </summary>
        /// <param name="oyaPjNo"></param>
        /// <param name="isShiten"></param>
        /// <returns></returns>
        private VmTree<UdtProjectInf> searchTreeNode(int? oyaPjNo, bool isShiten)
        {
            // An empty folder cache is rebuilt first, which may also change lastFolderNo.
            if (SelectedFolderTree == null || !SelectedFolderTree.Any())
            {
                UpdateSelectedFolder();
            }
            // A null project number returns TopNode without searching.
            if (oyaPjNo == null) { return TopNode; }

            // 案件番号から親案件であるフォルダツリー情報を取得します
            VmTree<UdtProjectInf> oyaAnkenTree = searchTreeNode(SelectedFolderTree[0], oyaPjNo, false, true);

            // The search has two steps: it finds the node for oyaPjNo under the first entry of
            // SelectedFolderTree, then searches again from that node with no number and the
            // isShiten flag. A miss at either step returns null.
            if (oyaAnkenTree == null) { return null; }

            VmTree<UdtProjectInf> accessNode = searchTreeNode(oyaAnkenTree, null, isShiten, false);
            if (accessNode == null) { return null; }
            return accessNode;
        }

        

    }
}
