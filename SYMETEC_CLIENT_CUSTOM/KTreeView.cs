/*
 * Extends TreeView with helpers that take data items and find their TreeViewItem by searching
 * generated containers recursively, expanding branches when a container does not exist yet.
 * Reverting or clearing the selection sets isSelectedCanceling so the SelectedItemChanged raised
 * meanwhile arrives already handled; IsExpandSelectChange is a one-shot flag read and reset by
 * SelectedCancel(node).
 */
using System.Windows;
using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KTreeView TreeView継承
    /// </summary>
    public class KTreeView : TreeView
    {
        /// <summary>
        /// 選択取消中フラグ
        /// </summary>
        private bool isSelectedCanceling;

        /// <summary>
        /// 選択ノードのTreeViewItem(未選択・未生成はnull)
        /// </summary>
        public TreeViewItem SelectedNode
        {
            // Also null when the selected item has no generated container, since FindContainer
            // only searches existing ones.
            get { return this.SelectedItem == null ? null : this.FindContainer(this, this.SelectedItem); }
        }

        /// <summary>
        /// 選択ノードの最上位階層での位置(最上位のノードでなければ-1)
        /// </summary>
        public int SelectedIndex
        {
            // Items.IndexOf looks only at top-level items, so a selected child gives -1 just like
            // no selection.
            get { return this.SelectedItem == null ? -1 : this.Items.IndexOf(this.SelectedItem); }
        }

        /// <summary>
        /// 先頭のノードを選択する
        /// </summary>
        public void SetFirstSelected()
        {
            if (this.Items.Count == 0)
            {
                return;
            }
            // Forces container generation so ContainerFromIndex(0) is not null right after items
            // were added.
            this.UpdateLayout();
            if (this.ItemContainerGenerator.ContainerFromIndex(0) is TreeViewItem first)
            {
                first.IsSelected = true;
            }
        }

        /// <summary>
        /// 選択を指定のノードに戻す．
        /// 戻す間のSelectedItemChangedはハンドラへ通知しない．
        /// </summary>
        /// <param name="node">戻すノード</param>
        /// <returns>true:戻した、false:ノードがnull</returns>
        public bool SelectedCancel(object node)
        {
            if (node == null)
            {
                return false;
            }

            // Set before selecting so OnSelectedItemChanged marks the resulting event handled; the
            // finally clears it even if selecting throws.
            this.isSelectedCanceling = true;
            try
            {
                // With no container found nothing changes, yet true is still returned whenever
                // node is non-null.
                TreeViewItem item = this.FindContainer(this, node);
                if (item != null)
                {
                    item.IsSelected = true;
                    // Set by the caller just before, for this one selection.
                    if (this.IsExpandSelectChange)
                    {
                        item.IsExpanded = true;
                    }
                }
            }
            finally
            {
                this.isSelectedCanceling = false;
                // A null node returns before the try, so in that case the flag stays set for the
                // next call.
                this.IsExpandSelectChange = false;
            }
            return true;
        }

        /// <summary>
        /// 選択状態を解除する．
        /// 解除する間のSelectedItemChangedはハンドラへ通知しない．
        /// </summary>
        public void SelectedCancel()
        {
            this.isSelectedCanceling = true;
            try
            {
                // Goes through SelectedNode, so nothing is cleared when the selected item's
                // container cannot be found.
                TreeViewItem item = this.SelectedNode;
                if (item != null)
                {
                    item.IsSelected = false;
                }
            }
            finally
            {
                this.isSelectedCanceling = false;
            }
        }

        /// <summary>
        /// 次に選択を戻すノードを展開するフラグ(SelectedCancel(node)で1回使われ、戻される)
        /// </summary>
        public bool IsExpandSelectChange { get; set; }

        /// <summary>
        /// ノードの開閉記号の表示モード(呼び出し側の定数で指定)
        /// </summary>
        public int GlyphMode { get; set; }

        /// <summary>
        /// ノードを表示領域へスクロールする
        /// </summary>
        /// <param name="node">表示するノード</param>
        public void TreeNodeIntoView(object node)
        {
            if (node == null)
            {
                return;
            }
            // 閉じた階層のノードはTreeViewItemが未生成のため、ノードまでの階層を開いて生成する
            this.UpdateLayout();
            // Existing containers are searched first; branches are expanded only when that fails.
            TreeViewItem item = this.FindContainer(this, node) ?? this.ExpandToContainer(this, node);
            if (item != null)
            {
                item.BringIntoView();
            }
        }

        /// <summary>
        /// 選択ノード変更時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            // Marked handled while a selection is being put back, so the window's handler does
            // not run again for the revert.
            if (this.isSelectedCanceling) { e.Handled = true; }
            base.OnSelectedItemChanged(e);
        }

        /// <summary>
        /// ノードのTreeViewItemを、子を持つノードを開きながら探す(ノードを含まない階層は元の開閉に戻す)
        /// </summary>
        private TreeViewItem ExpandToContainer(ItemsControl parent, object node)
        {
            foreach (object child in parent.Items)
            {
                // Only children that have a generated container and child items are explored;
                // others are skipped.
                if (parent.ItemContainerGenerator.ContainerFromItem(child) is TreeViewItem childItem && childItem.Items.Count > 0)
                {
                    // The old state is kept so a branch that does not hold the node is put back.
                    bool expanded = childItem.IsExpanded;
                    childItem.IsExpanded = true;
                    // Generates the child containers of the branch just opened so FindContainer
                    // can see them.
                    this.UpdateLayout();
                    // Depth-first: for a node under A then B, A is opened, B is found and opened
                    // inside the recursion, and both stay open once the node is found.
                    TreeViewItem result = this.FindContainer(childItem, node) ?? this.ExpandToContainer(childItem, node);
                    if (result != null)
                    {
                        return result;
                    }
                    childItem.IsExpanded = expanded;
                }
            }
            return null;
        }

        /// <summary>
        /// ノードのTreeViewItemを生成済みの階層から探す
        /// </summary>
        private TreeViewItem FindContainer(ItemsControl parent, object node)
        {
            // ContainerFromItem finds only direct children of parent; deeper levels need the loop
            // below.
            if (parent.ItemContainerGenerator.ContainerFromItem(node) is TreeViewItem found)
            {
                return found;
            }
            foreach (object child in parent.Items)
            {
                // Recursion follows only generated containers, so items under never-expanded
                // branches are not found here.
                if (parent.ItemContainerGenerator.ContainerFromItem(child) is TreeViewItem childItem)
                {
                    TreeViewItem result = this.FindContainer(childItem, node);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }
    }
}
