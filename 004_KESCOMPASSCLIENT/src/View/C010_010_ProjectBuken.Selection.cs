/*
 * Keeps the two lists in step with the selection: a folder picked in the tree becomes currentTree,
 * and the parent-buken list reloads before the buken list, which is cleared to no parent row. A
 * parent row picked in the parent list reloads only the buken list.
 */
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// フォルダツリー・親物件一覧の選択が変わった時の表示更新。
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// フォルダツリーで選択したフォルダを現在のフォルダにし、その親物件一覧を表示する。
        /// </summary>
        private async void onSelectedTreeItem(RoutedPropertyChangedEventArgs<object> e)
        {
            // With null event args it falls back to the tree's selected item and then to
            // currentTree, so a direct call redraws the current folder; a value that is not a
            // VmTree stops here.
            VmTree<UdtProjectInf> node = (e != null ? e.NewValue : this.projectTree.SelectedItem ?? this.currentTree) as VmTree<UdtProjectInf>;
            if (node == null) return;

            this.currentTree = node;
            await this.refreshOyaBukenSpread(null, false);
            await this.refreshBukenSpread(null);
        }

        /// <summary>
        /// 親物件一覧で選択した行の物件一覧を表示する。
        /// </summary>
        private async void onSelectedSpreadItem()
        {
            if (!this.canPjSpreadSelectionChanged || this.SelectedPjList == null) return;

            await this.refreshBukenSpread(this.SelectedPjList);
        }
    }
}
