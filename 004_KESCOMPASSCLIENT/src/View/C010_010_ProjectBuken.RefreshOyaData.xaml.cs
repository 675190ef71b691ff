/*
 * Refreshes the project and building (buken) grids of the project/building tab, checks the
 * on-screen parent links against the database, and runs the system master export.
 * refreshOyaBukenSpread reloads the project grid for one parent project, picks a row and can then
 * call refreshBukenSpread, which reloads the building grid for the selected project and reselects
 * a building. The two methods share SelectedPjList, isSearchButtonClicked and the projectSpread
 * SelectionChanged handler, which is detached while the grid is reloaded. refreshOyaData returns
 * false when the selected project's parent or the selected building's project differs from the
 * database, and can warn and refresh the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Runtime.Serialization.Json;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        #region プロジェクト・物件タブ
        /// <summary>
        /// プロジェクトタブの「検索条件」下のスプレッドを更新する
        /// </summary>
        /// <param name="oyaBukenInf">The oya project entity.</param>
        /// <param name="isRefreshBk">Whether the buken spread is refreshed after load project spread.</param>
        /// <param name="selectIndex">The index for selecting the spread row, -1 by default selects the last row</param>
        private async Task refreshOyaBukenSpread(UdtProjectInf oyaBukenInf = null, bool isRefreshBk = true, int selectIndex = -1)
        {
            // With no argument, the current tree node's PROJECT_NO is used as the parent number,
            // and PROJECT_NO stays null, so the branch below that selects by index is taken.
            if (oyaBukenInf == null) oyaBukenInf = new UdtProjectInf() { OYA_PROJECT_NO = this.currentTree.Tree.PROJECT_NO };

            // 物件スプレッドを再表示する場合
            UdtIOProjectBukenInf_List bukenInf = null;
            //現在の物件を保存しておく(プロジェクト再表示後にそのプロジェクトを再度選択するため)
            if (isRefreshBk && bukenSpread.RowCount > 0)
                bukenInf = bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

            // 親物件に紐づくプロジェクトリストを再検索する
            WsSearchProjectBuken inParam = setSearchJoken(EsCommonConstant.YOKYU_KBN.INIT, oyaBukenInf.OYA_PROJECT_NO, false);
            // A null result means the search failed, so both grids keep their current contents.
            var projectBuken = await searchProjectBukenAsync(inParam, "refreshOyaBukenSpread");
            // エラーの場合、ここまで
            if (projectBuken == null) return;
            // Only rows whose OYA_PROJECT_NO matches the requested parent are shown, whatever else
            // the search returned.
            var items = projectBuken.ProjectBukenInfo_List.Where(x => x.OYA_PROJECT_NO == oyaBukenInf.OYA_PROJECT_NO).ToArray();
            // The handler is detached before the grid is reloaded so that filling the grid does
            // not raise projectSpread_SelectionChanged. It stays detached while
            // isSearchButtonClicked is true.
            this.projectSpread.SelectionChanged -= new EventHandler(this.projectSpread_SelectionChanged);
            await setProjectBukenListAsync(items, this.projectSpread, "refreshOyaBukenSpread");

            // 選択対象のプロジェクトが指定されていない場合
            if (oyaBukenInf.PROJECT_NO == null)
            {
                // Cases when this.projectSpread.SelectedItem is null : New project added, all projects are removed by search buttons.
                if (!isSearchButtonClicked)
                {
                    // Removing before adding keeps the handler subscribed once, even if it was
                    // already attached.
                    this.projectSpread.SelectionChanged -= new EventHandler(this.projectSpread_SelectionChanged);
                    this.projectSpread.SelectionChanged += new EventHandler(this.projectSpread_SelectionChanged);
                }

                #region Select last index in default for adding a new project
                // With no index given, the last row is chosen: with 5 rows, index is 4. With an
                // empty grid the result is -1.
                int index = selectIndex != -1 ? selectIndex : this.projectSpread.Rows.Count - 1;
                // One row starting at index, with -1 as the column start and column count.
                var selectRange = new CellRange(index, -1, 1, -1);
                this.projectSpread.Select(selectRange, SelectionType.New);
                #endregion

                // bukenInf is the building saved before the reload. It is null when isRefreshBk is
                // false or the building grid was empty.
                if (isRefreshBk)
                    await this.refreshBukenSpread(bukenInf);
                // The return ends the call here, so the lookup in the else branch runs only when a
                // project number was given.
                return;
            }
            else
            {
                // 検索結果から選択中のプロジェクトを取得
                this.SelectedPjList = (this.projectSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>).Where(x => x.PROJECT_NO == (int)oyaBukenInf.PROJECT_NO).FirstOrDefault();

                //検索直後のstopper処理が「ここでしか」正常動作しないためif内に」このコードが必要
                if (!isSearchButtonClicked)
                {
                    // Reattaching happens after SelectedPjList is set, so the handler sees the new
                    // selection.
                    this.projectSpread.SelectionChanged -= new EventHandler(this.projectSpread_SelectionChanged);
                    this.projectSpread.SelectionChanged += new EventHandler(this.projectSpread_SelectionChanged);
                }

                // 更新対象の物件スプレッドを更新する場合
                if (isRefreshBk)
                    await this.refreshBukenSpread(bukenInf);
            }
        }
        /// <summary>
        /// 物件タブの「検索条件」下のスプレッドを更新する
        /// </summary>
        /// <param name="selectInfo">再選択する物件</param>
        private async Task refreshBukenSpread(UdtIOProjectBukenInf_List selectInfo = null)
        {
            // With nothing to reselect and an empty project list there is no project to search
            // bukens for, and the building grid shows none.
            if ((selectInfo == null) && (this.projectSpread.RowCount < 1)) { this.bukenSpread.ItemsSource = null; return; }
            // Without an explicit building, the building list is searched for the project chosen
            // by refreshOyaBukenSpread.
            if ((selectInfo == null) && (this.projectSpread.RowCount > 0))
                selectInfo = this.SelectedPjList;

            // 物件リストを再検索する
            WsSearchProjectBuken inParam = setSearchJoken(EsCommonConstant.YOKYU_KBN.INIT, selectInfo.PROJECT_NO, false);
            // The search uses the project number of selectInfo. When selectInfo is a building row,
            // its PROJECT_NO is the project that owns it.
            WsIOProjectBuken projectBuken = await searchProjectBukenAsync(inParam, "refreshBukenSpread");

            // エラーの場合、ここまで
            if (projectBuken != null)
            {
                // A null search result leaves the building grid unchanged.
                await setProjectBukenListAsync(projectBuken.ProjectBukenInfo_List, this.bukenSpread, "refreshBukenSpread");
                if (selectInfo.BUKEN_NO != null)
                {
                    // The building is reselected by BUKEN_NO. If no row has that number, the
                    // grid's own selection stays as it is.
                    var an = (this.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>).Where(r => r.BUKEN_NO == selectInfo.BUKEN_NO).ToArray();
                    if (an.Count() > 0)
                        this.bukenSpread.SelectedItem = an.FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// 親プロジェクト・物件の更新ボタン押下時の処理を行う。
        /// </summary>
        /// <param name="dispMsgFlg">Display dialog depend on the result or not, default true.</param>
        /// <param name="refreshFlg">Refresh the project tree when the parent differs.</param>
        private async Task<bool> refreshOyaData(bool dispMsgFlg = true, bool refreshFlg = false)
        {
            // Stays true unless a database record exists and disagrees with the screen. A record
            // that is not found counts as a match.
            bool checkMst = true;

            // SelectedPjList is the project row set by refreshOyaBukenSpread.
            UdtIOProjectBukenInf_List selectItem = SelectedPjList;

            // プロジェクト系の親物件が有る場合
            if (selectItem != null)
            {
                // This reads the project's current database record to compare its parent number
                // with the value shown on screen.
                UdtProjectInf oyaProjectInf = await getProjectInfAsync(selectItem.PROJECT_NO);
                // データベースに存在する場合
                if (oyaProjectInf != null)
                {
                    // 画面の親物件No ⇔ データベース値(親物件No)が異なる場合
                    if (selectItem.OYA_PROJECT_NO != oyaProjectInf.OYA_PROJECT_NO)
                    {
                        // A project mismatch skips the building check below, because that check
                        // requires checkMst to be true.
                        checkMst = false;
                    }
                }
            }

            // The building check uses the grid's current selection, not a stored field.
            UdtIOProjectBukenInf_List bukenItem = this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

            // 物件系の親物件が有る場合
            if (checkMst == true && bukenItem != null)
            {
                // This reads the building's current database record to compare its owning project
                // with the screen.
                UdtBukenInf bukenInf = await getBukenInfAsync(bukenItem.BUKEN_NO);
                // データベースに存在する場合
                if (bukenInf != null)
                {
                    // 画面の親プロジェクトNo ⇔ データベース値(親プロジェクトNo)が異なる場合
                    if (bukenItem.PROJECT_NO != bukenInf.PROJECT_NO)
                    {
                        // The selected building now belongs to a different project in the
                        // database.
                        checkMst = false;
                    }
                }
            }

            // Both return paths give checkMst, so callers get false only when a mismatch was
            // found.
            if (!checkMst)
            {
                // With dispMsgFlg false, the mismatch is reported only through the return value.
                if (dispMsgFlg)
                {
                    // The warning is modal, so the tree refresh below waits until it is closed.
                    MessageBox.Show(
                        Resource.Message.IC010_009,
                        Resource.Display.DLG_MESSAGE,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }

                if (refreshFlg)
                {
                    // The tree's DataContext is expected to be the list of root nodes.
                    IList<VmTree<UdtProjectInf>> projectList = this.projectTree.DataContext as IList<VmTree<UdtProjectInf>>;

                    // 該当のプロジェクト所持の更新をするための修正
                    var tree = this.getTreeChildrenInfo(projectList.FirstOrDefault(), this.currentTree.Tree.OYA_PROJECT_NO);

                    // When no node matches the current parent number, tree is null and refreshTree
                    // receives null.
                    await refreshTree(tree?.Tree);
                }
                return checkMst;
            }
            return checkMst;
        }

        /// <summary>
        /// C130帳票帳簿マスタ出力を実行する
        /// </summary>
        private async void systemExportFile_Click(object sender, RoutedEventArgs e)
        {
            // The export controller is created outside the try block, so nothing needs restoring
            // if its constructor throws.
            var controller = new C130_SystemMstExport();
            try
            {
                //マウスカーソル砂時計
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                // The window is disabled for the whole export so that no second export or other
                // action can start meanwhile.
                this.IsEnabled = false;     // 他のコントロールによる操作をさせないようにする

                // The export is awaited, so the finally block restores the window only after it
                // ends or throws.
                await controller.exportSystemMst();
            }
            finally
            {
                //マウスカーソル砂時計
                this.IsEnabled = true;
                // The cursor override is cleared last, after the window is re-enabled.
                Mouse.OverrideCursor = null;
            }
        }
        #endregion
    }
}
