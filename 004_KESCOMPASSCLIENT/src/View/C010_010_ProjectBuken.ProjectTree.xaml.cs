/*
 * Builds the project folder tree from a search result and handles the toolbar toggles and the
 * close buttons. setProjectTreeAsync drops parent-property rows, sorts the rest by DISP_NO then
 * PROJECT_NO, and stores them in treeData. It then creates a root with a null PROJECT_NO and has
 * setTreeView attach children recursively by OYA_PROJECT_NO, so treeData must be filled before
 * setTreeView runs. setTreeView also marks the searched or last-opened folder as selected and sets
 * isFirstSelected. getTreeChildrenInfo later finds a node by project number in the built tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.Win32;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon;
using GC_CLIENT_CUSTOM;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json.Linq;
using System.Windows.Shapes;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Forms;
using TextBox = System.Windows.Controls.TextBox;
using Control = System.Windows.Controls.Control;
using MessageBox = System.Windows.MessageBox;
using K_ESCOMPASS_COMMON_LIB;
using BRATEFEN.Common;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow {

        /// <summary>
        /// ツリーの子ノードを再帰して検索
        /// </summary>
        /// <param name="treeInfo">ツリーのVM</param>
        /// <param name="projectNo">要素</param>
        /// <returns></returns>
        private VmTree<UdtProjectInf> getTreeChildrenInfo(VmTree<UdtProjectInf> treeInfo, int? projectNo) {
            // Depth-first search: first this node's direct children, then each subtree in order.
            // Returns null when no node matches; a null projectNo matches a node whose PROJECT_NO
            // is null.
            VmTree<UdtProjectInf> child = null;

            // Only direct children are checked here; int? equality makes two null PROJECT_NO
            // values match.
            child = treeInfo.Children.Where<VmTree<UdtProjectInf>>(treeItem => treeItem.Tree.PROJECT_NO == projectNo).FirstOrDefault();
            if (child == null) {
                foreach (var item in treeInfo.Children) {
                    // The recursion goes as deep as the tree, and the first subtree in child order
                    // that yields a match wins.
                    child = getTreeChildrenInfo(item, projectNo);
                    if (child != null) {
                        return child;
                    }
                }
            }
            return child;
        }




        /// <summary>
        /// データサイズ確認
        /// </summary>
        private async Task CheckDataSize() {
            // ShowDialog blocks until the size-check dialog is closed; the method has no await, so
            // it runs to completion before returning its task.
            C020_030_CheckDataSize checkDataSize = new C020_030_CheckDataSize();
            checkDataSize.Owner = this;
            checkDataSize.ShowDialog();
        }

        /// <summary>
        /// ソートON/OFF切替
        /// </summary>
        private void sortOnOff_Click(object sender, RoutedEventArgs e) {
            // The direct cast throws InvalidCastException for any other sender type; a null sender
            // passes the cast and is skipped by the check below.
            ToggleButtonTool button = (ToggleButtonTool)sender;
            if (button != null) {
                // IsChecked is bool?, so an indeterminate null state is handled like off.
                if (button.IsChecked == true) {
                    // Both grids are switched together so sorting is always on or off for the
                    // project list and the property list alike.
                    projectSpread.CanUserSortColumns = true;
                    bukenSpread.CanUserSortColumns = true;
                    sortOnOff.Caption = Display.BTN_SORT_ON;
                    return;
                }
                projectSpread.CanUserSortColumns = false;
                bukenSpread.CanUserSortColumns = false;
                // Turning sorting off also drops the current sort, so the rows go back to source
                // order.
                projectSpread.SortDescriptions.Reset();
                bukenSpread.SortDescriptions.Reset();
                sortOnOff.Caption = Display.BTN_SORT_OFF;
            }
        }

        /// <summary>
        /// フィルターON/OFF切替
        /// </summary>
        private void filterOnOff_Click(object sender, RoutedEventArgs e) {
            ToggleButtonTool button = (ToggleButtonTool)sender;
            if (button != null) {
                // IsChecked is bool?, so null is handled like off; both grids change together as
                // with sorting.
                if (button.IsChecked == true) {
                    projectSpread.CanUserFilterColumns = true;
                    bukenSpread.CanUserFilterColumns = true;
                    filterOnOff.Caption = Display.BTN_FILTER_ON;
                    return;
                }
                projectSpread.CanUserFilterColumns = false;
                bukenSpread.CanUserFilterColumns = false;
                // Turning filtering off also clears active filters so no rows stay hidden.
                projectSpread.FilterDescriptions.Clear();
                bukenSpread.FilterDescriptions.Clear();
                filterOnOff.Caption = Display.BTN_FILTER_OFF;
            }
        }

        /// <summary>
        /// 閉じるクリック
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e) {
            // Both close and cancel report dialogResultFlg as the dialog result.
            if (dialogResultFlg) {
                // WPF allows setting DialogResult only on a window opened with ShowDialog and
                // throws InvalidOperationException otherwise.
                this.DialogResult = true;
            } else {
                this.DialogResult = false;
            }
            this.Close();
        }

        /// <summary>
        /// キャンセルクリック
        /// </summary>
        private void cancal_Click(object sender, RoutedEventArgs e) {
            // Behaves exactly like close_Click.
            if (dialogResultFlg) {
                this.DialogResult = true;
            } else {
                this.DialogResult = false;
            }
            this.Close();
        }

        /// <summary>
        /// ツリービューのレイアウト
        /// </summary>
        /// <param name="searchJoken">検索条件</param>
        /// <param name="pjBukenList">取得した案件情報</param>
        /// <returns>ツリービュー</returns>
        private IList<VmTree<UdtProjectInf>> setProjectTreeAsync(WsSearchProjectBuken searchJoken, WsIOProjectBuken pjBukenList) {
            // A missing search result gives null rather than an empty list.
            if (pjBukenList is null) {
                return null;
            }

            //データを自立バックアップの場合を除いて検索
            IEnumerable<UdtProjectInf> projects = pjBukenList.ProjectInf.Where(f => f.OYA_BUKEN_FLG == false).OrderBy(f => f.DISP_NO).ThenBy(f => f.PROJECT_NO).ToArray();
            //取得した検索結果を別変数に格納
            treeData = projects;
            // ツリーの最上位
            VmTree<UdtProjectInf> top = new VmTree<UdtProjectInf>(new UdtProjectInf());
            // The root has a null PROJECT_NO, so top-level projects are the ones whose
            // OYA_PROJECT_NO is null.
            top.Tree.PROJECT_NO = null;
            top.Tree.OYA_PROJECT_NO = null;
            // The root label is the "all" text in stand-alone mode and the configured server name
            // otherwise.
            top.Tree.PROJECT_NM = Properties.Settings.Default.STAND_ALONE_FLG ? Display.TXT_ALL : Properties.Settings.Default.SERVER_NAME;
            // The root is not a real project, so its code text is empty and its branch and
            // estimate-period codes are null.
            top.Tree.PROJECTCODE_TXT = string.Empty;
            top.Tree.SHITEN_CD = null;
            top.Tree.MITSUMORIKI_KBN = null;

            // Fills top.Children recursively from treeData; Where keeps the DISP_NO then
            // PROJECT_NO order, so siblings appear in that order.
            setTreeView(top, searchJoken);

            //編集用のデータを挿入するためコピーを作成
            VmTree<UdtProjectInf> subroot = new VmTree<UdtProjectInf>(new UdtProjectInf() { OYA_BUKEN_FLG = false });

            //自立バックアップ用のデータを格納するノード
            subroot.Children = new ObservableCollection<VmTree<UdtProjectInf>>(new VmTree<UdtProjectInf>[] { top });
            //ツリーレイアウト用のデータを格納する配列を作成
            IList<VmTree<UdtProjectInf>> data = new List<VmTree<UdtProjectInf>>();
            //ツリーレイアウト用のデータを配列に格納
            data.Add(subroot);

            // The single returned element is subroot, whose only child is top, so the tree shows
            // one extra outer node above the root.
            return data;
        }

        /// <summary>
        /// ツリービュー・ツリーの再帰的な編集
        /// </summary>
        /// <param name="node">編集するインスタンス構造</param>
        private void setTreeView(VmTree<UdtProjectInf> node, WsSearchProjectBuken searchJoken) {
            //親項目を選択したら、その子要素を再帰的に検索
            IEnumerable<UdtProjectInf> projects = treeData.Where(row => row.OYA_PROJECT_NO == node.Tree.PROJECT_NO).ToArray();
            //ツリー用コレクションを生成
            ObservableCollection<VmTree<UdtProjectInf>> nodes = new ObservableCollection<VmTree<UdtProjectInf>>();

            //指定プロジェクトがあれば
            int? projectFolderNo;
            // The searched project is marked selected; when there is none, the last opened folder
            // is marked instead.
            if (searchJoken.ProjectNo.HasValue) {
                // The same target number is used at every level; with no ProjectNo and a
                // lastFolderNo of 5, the node whose PROJECT_NO is 5 is selected.
                projectFolderNo = searchJoken.ProjectNo;
            } else {
                projectFolderNo = lastFolderNo;
            }

            // Projects whose OYA_PROJECT_NO matches no PROJECT_NO reachable from the root are
            // never attached and do not appear in the tree.
            foreach (UdtProjectInf project in projects) {
                VmTree<UdtProjectInf> subnode = new VmTree<UdtProjectInf>(project);
                //指定プロジェクトと初回選択時
                if (project.PROJECT_NO == projectFolderNo) {
                    // Every matching node is marked, and isFirstSelected is only set to true here
                    // and never reset.
                    subnode.IsSelected = true;
                    isFirstSelected = true;
                }
                nodes.Add(subnode);
                setTreeView(subnode, searchJoken);
            }
            // Children is replaced with a new collection rather than added to.
            node.Children = nodes;
        }
    }
}
