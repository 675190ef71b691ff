/*
 * Picks the first parent entry from the search results and makes it the current selection in the
 * project tree and the project spread, then selects its first child entry in the buken spread. The
 * tree and spread selection handlers are detached while these selections are set, so the
 * programmatic changes do not run them. The parent-spread refresh runs with isSearchButtonClicked
 * set to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;

using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// Does nothing when searchRetList is empty, and always returns true.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> selectTopRow()
        {
            if (searchRetList.Count() > 0)
            {
                /* 定義体情報を再取得 */
                projectTree.SelectedItemChanged -= new System.Windows.RoutedPropertyChangedEventHandler<object>(projectTree_SelectedItemChanged);
                // Handlers are removed before any selection is set below. A new delegate built on
                // the same target and method compares equal, so -= removes the existing
                // subscription.
                projectSpread.SelectionChanged -= new System.EventHandler(projectSpread_SelectionChanged);
                // A parent with no OYA_PROJECT_NO is preferred, as it sits at the top level;
                // otherwise the first parent of any kind is used.
                var topOyaBukenInfo = searchRetList.Where(info => info.OYA_BUKEN_FLG == true && !info.OYA_PROJECT_NO.HasValue).FirstOrDefault();
                if(topOyaBukenInfo == null)
                {
                    topOyaBukenInfo = searchRetList.Where(info => info.OYA_BUKEN_FLG == true).FirstOrDefault();
                }

                /* 親物件の情報を取得 */
                if (topOyaBukenInfo != null)
                {
                    // The DataContext is cast to the tree's item list. The search for the parent's
                    // node starts at the first child of the first root.
                    IList<SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectInf>> treeSource = (IList<SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectInf>>)projectTree.DataContext;
                    var topBukenList = this.getTreeChildrenInfo(treeSource.First().Children.First(), topOyaBukenInfo.OYA_PROJECT_NO);
                    // A top-level parent has no OYA_PROJECT_NO, so that first child node itself is
                    // selected.
                    if (topOyaBukenInfo.OYA_PROJECT_NO == null)
                    {
                        treeSource.First().Children.First().IsSelected = true;
                    }
                    // A null result means no matching node was found, and no further tree
                    // selection is made.
                    if(topBukenList != null)
                    {
                        topBukenList.IsSelected = true;
                    }
                    // Only the tree handler is reattached here. The spread handler stays detached
                    // until the end of the method.
                    projectTree.SelectedItemChanged += new System.Windows.RoutedPropertyChangedEventHandler<object>(projectTree_SelectedItemChanged);

                    /* Spread表示時は選択状態にする */
                    var oyaBukenInfo = new UdtProjectInf(topOyaBukenInfo);

                    /* 検索処理中にする */
                    this.isSearchButtonClicked = true;

                    /* 親物件リストを再取得 */
                    await refreshOyaBukenSpread(oyaBukenInfo, false, -1);

                    /* 検索処理中を解除する */
                    this.isSearchButtonClicked = false;

                    /* 選択案件情報を再取得 */
                    this.SelectedPjList = (this.projectSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>).Where(info => info.Equals(oyaBukenInfo)).FirstOrDefault();

                    // Rows whose OYA_BUKEN_FLG is null and whose PROJECT_NO matches the chosen
                    // parent are its child entries. After the buken spread is refreshed, the first
                    // of these is selected by BUKEN_NO.
                    UdtIOProjectBukenInf_List topBukenInfo = searchRetList.Where(info => !info.OYA_BUKEN_FLG.HasValue
                                                                                      && info.PROJECT_NO == topOyaBukenInfo.PROJECT_NO)
                                                                          .FirstOrDefault();
                    if (topBukenInfo != null)
                    {
                        /* 盤リストを再取得 */
                        await refreshBukenSpread(null);

                        /* 移動項目の選択 */
                        bukenSpread.SelectedItem = (bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>)
                                                              .Where(info => info.BUKEN_NO == topBukenInfo.BUKEN_NO)
                                                              .FirstOrDefault();
                    }
                }
                // Each handler is removed and then re-added. Removing a delegate that is not
                // subscribed does nothing, so each handler ends with one subscription whether or
                // not the parent branch ran.
                projectTree.SelectedItemChanged -= new System.Windows.RoutedPropertyChangedEventHandler<object>(projectTree_SelectedItemChanged);
                projectSpread.SelectionChanged -= new System.EventHandler(projectSpread_SelectionChanged);
                projectTree.SelectedItemChanged += new System.Windows.RoutedPropertyChangedEventHandler<object>(projectTree_SelectedItemChanged);
                projectSpread.SelectionChanged += new System.EventHandler(projectSpread_SelectionChanged);
            }

            return true;
        }
    }
}
