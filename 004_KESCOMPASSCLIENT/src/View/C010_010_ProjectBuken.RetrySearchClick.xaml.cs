/*
 * Moves the project and property grids through search results from ribbon button clicks.
 * retrySearch_Click steps the detail selection to the next matching row of searchRetList; when the
 * current parent has none, it moves to the next parent project, reselects that parent's tree
 * folder and reloads both grids. shiborikomi_Click takes narrowing conditions from a modal dialog,
 * rebuilds the project tree with them and reloads the project grid. Both detach
 * projectTree_SelectedItemChanged while they set the tree selection themselves, then reattach it.
 */
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 再検索処理
        /// </summary>
        private async void retrySearch_Click(object sender, RoutedEventArgs e)
        {
            // First try to advance within the detail grid; a null SelectedItem (no row picked)
            // skips to the parent step.
            UdtIOProjectBukenInf_List selectBukenInfo = (UdtIOProjectBukenInf_List)this.bukenSpread.SelectedItem;
            UdtIOProjectBukenInf_List[] nextBukenList = null;

            // 明細の項目が選択されている場合
            if (selectBukenInfo != null)
            {
                // 次の明細
                nextBukenList = this.searchRetList.Where(x => this.isNextBuken(x, selectBukenInfo)).ToArray();
            }

            if (nextBukenList != null && nextBukenList.Count() > 0)
            {
                // The target is taken from ItemsSource so the selected object is one the grid
                // holds; FirstOrDefault leaves the selection null if no displayed row matches.
                this.bukenSpread.SelectedItem = (this.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>).Where(x => this.isNextBukenTarget(x, nextBukenList)).FirstOrDefault();
                return;
            }

            // With no selected parent an empty instance is used, so the predicates below still get
            // a non-null argument.
            UdtIOProjectBukenInf_List selectOyaBukenInfo = this.SelectedPjList ?? new UdtIOProjectBukenInf_List();
            UdtIOProjectBukenInf_List[] nextOyaBukenList = null;

            // Only a parent without OYA_PROJECT_NO is advanced to the next parent; otherwise, or
            // when nothing follows, the rows matching isFirstOyaBuken are used.
            if (!((UdtIOProjectBukenInf)selectOyaBukenInfo).OYA_PROJECT_NO.HasValue)
            {
                nextOyaBukenList = this.searchRetList.Where(x => this.isNextOyaBuken(x, selectOyaBukenInfo)).ToArray();
            }

            if (nextOyaBukenList == null || nextOyaBukenList.Count() == 0)
            {
                nextOyaBukenList = this.searchRetList.Where(x => this.isFirstOyaBuken(x, selectOyaBukenInfo)).ToArray();
            }

            if (nextOyaBukenList == null || nextOyaBukenList.Count() <= 0)
            {
                // No parent candidate at all: select the top row, and with option code 1 also
                // expand the tree down to the selected project's node.
                await this.selectTopRow();

                if (KengenUtility.GetOptionCode() == 1)
                {
                    // 上位ツリー構造のトップノードを持ってくる
                    int? selectedPjNo = this.getSelectedPjNo(this.projectSpread);
                    VmTree<UdtProjectInf> topTree = this.getTreeChildrenInfo(this.TopNode, selectedPjNo);

                    // 上位ツリー構造のツリー表示を展開
                    this.expandParents(topTree);
                }
                return;
            }

            // Detached so the programmatic selections below do not run the tree handler.
            this.projectTree.SelectedItemChanged -= this.projectTree_SelectedItemChanged;

            IList<VmTree<UdtProjectInf>> treeList = (IList<VmTree<UdtProjectInf>>)this.projectTree.DataContext;
            // Selects the first child of the first root before locating the target; First throws
            // if the tree has no root or the root has no child.
            treeList.First().Children.First().IsSelected = true;
            this.currentTree = (VmTree<UdtProjectInf>)this.projectTree.SelectedItem;

            // Finds the folder for the next parent's OYA_PROJECT_NO beneath currentTree; a parent
            // without OYA_PROJECT_NO uses that top child instead.
            VmTree<UdtProjectInf> targetTree = this.getTreeChildrenInfo(this.currentTree, ((UdtIOProjectBukenInf)nextOyaBukenList.First()).OYA_PROJECT_NO);

            // 上位ツリー構造が存在しない場合
            if (!((UdtIOProjectBukenInf)nextOyaBukenList.First()).OYA_PROJECT_NO.HasValue)
            {
                targetTree = treeList.First().Children.First();
            }

            // 上位ツリー構造が存在する場合
            if (targetTree != null)
            {
                targetTree.IsSelected = true;
                this.currentTree = (VmTree<UdtProjectInf>)this.projectTree.SelectedItem;

                // Loads the rows of the newly selected folder in NORMAL mode.
                WsSearchProjectBuken search = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.PROJECT, this.currentTree.Tree.PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.NORMAL);

                WsIOProjectBuken searchResult = await this.searchProjectBukenAsync(search, "retrySearch_Click");

                if (searchResult != null)
                {
                    IEnumerable<UdtIOProjectBukenInf_List> projectList = searchResult.ProjectBukenInfo_List.Where(this.isDisplayProjectBuken).ToArray();

                    this.projectSpread.SelectionChanged -= this.projectSpread_SelectionChanged;
                    // The flag is true only while setProjectBukenListAsync runs for this button.
                    this.isRetrySearchButtonClicked = true;
                    await this.setProjectBukenListAsync(projectList, this.projectSpread, "retrySearch_Click");
                    this.isRetrySearchButtonClicked = false;

                    // Selects the project row matching the next parent, then refreshBukenSpread
                    // rebuilds the detail grid.
                    this.SelectedPjList = (this.projectSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>).Where(x => this.isNextOyaBukenTarget(x, nextOyaBukenList)).FirstOrDefault();

                    await this.refreshBukenSpread(null);

                    // Selects the first child detail row of the new parent, when one exists.
                    UdtIOProjectBukenInf_List[] bukenList = this.searchRetList.Where(x => this.isNextOyaChildBuken(x, nextOyaBukenList)).ToArray();
                    if (bukenList != null && bukenList.Count() > 0)
                    {
                        this.bukenSpread.SelectedItem = (this.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>).Where(x => this.isNextBukenTarget(x, bukenList)).FirstOrDefault();
                    }

                    this.expandParents(targetTree);
                }
            }

            // Removing before adding leaves exactly one subscription on every path, since removing
            // an absent handler does nothing.
            this.projectTree.SelectedItemChanged -= this.projectTree_SelectedItemChanged;
            this.projectTree.SelectedItemChanged += this.projectTree_SelectedItemChanged;
        }

        private async void shiborikomi_Click(object sender, RoutedEventArgs e)
        {
            // Opens with the current narrowing conditions; any result other than true leaves
            // everything unchanged.
            C090_010_ProjectBukenKensaku PBForm8 = new C090_010_ProjectBukenKensaku(this.bukenNarrow, Resource.Display.WIN_C090_010_2);
            PBForm8.Owner = this;
            bool? dialogResult = PBForm8.ShowDialog();

            if (dialogResult == true)
            {
                this.projectTree.SelectedItemChanged -= this.projectTree_SelectedItemChanged;

                this.bukenNarrow = PBForm8.SearchBukenInfo;

                // With no tree selection, currentTree supplies the folder; this ADDITIONAL-mode
                // result feeds the tree rebuild.
                WsSearchProjectBuken search = setSearchJoken(EsCommonConstant.YOKYU_KBN.PROJECT, ((VmTree<UdtProjectInf>)(this.projectTree.SelectedItem ?? this.currentTree)).Tree.PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.ADDITIONAL);

                var searchResult = await this.searchProjectBukenAsync(search, "shiborikomi_Click");

                this.projectTree.DataContext = this.setProjectTreeAsync(search, searchResult);

                // Until the rebuilt tree's nodes are made it has no selected item; the node it marks
                // selected is the searched folder (setTreeView).
                WsSearchProjectBuken newSearch = setSearchJoken(EsCommonConstant.YOKYU_KBN.PROJECT, ((VmTree<UdtProjectInf>)this.projectTree.SelectedItem)?.Tree.PROJECT_NO ?? search.ProjectNo, false, EsCommonConstant.BUKENLOAD_MODE.NORMAL);

                // A second search in NORMAL mode fills the project grid for the rebuilt tree's
                // folder.
                var searchResult2 = await this.searchProjectBukenAsync(newSearch, "shiborikomi_Click");

                await this.setProjectBukenListAsync(searchResult2.ProjectBukenInfo_List, this.projectSpread, "shiborikomi_Click");

                if (this.projectTree.SelectedItem != null)
                {
                    // Stores the selected folder as lastFolderNo, then calls saveLastNo.
                    int? number = ((VmTree<UdtProjectInf>)this.projectTree.SelectedItem).Tree.PROJECT_NO;
                    this.lastFolderNo = number;
                    this.saveLastNo();
                }

                // Reattached before the direct call below; the clear button is enabled because
                // narrowing conditions are now set.
                this.projectTree.SelectedItemChanged += this.projectTree_SelectedItemChanged;
                this.shiborikomiClear.IsEnabled = true;
                // Calls the handler once directly, with null sender and args, so its
                // selection-change work runs for the rebuilt tree.
                this.projectTree_SelectedItemChanged(null, null);
            }
        }
    }
}
