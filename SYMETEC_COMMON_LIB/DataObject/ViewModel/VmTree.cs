/*
 * Holds one node of a bindable tree: its data item, its children and parent link, and UI state for
 * expansion, selection, enablement and a three-state check box. Setters raise PropertyChanged so a
 * bound tree view refreshes. The state setters skip unchanged values. IsChecked pushes a definite
 * value down to descendants through each child's own setter.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace SYMETEC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ツリー表示用ViewModel
    /// </summary>
    /// <typeparam name="T">ノードが保持するデータの型</typeparam>
    public partial class VmTree<T> : INotifyPropertyChanged, ITreeNode where T : new()
    {
        private T tree;
        private ObservableCollection<VmTree<T>> children;
        private bool isExpanded;
        private bool isSelected;
        /// <summary>
        /// A new node starts unchecked and enabled, and is neither expanded nor selected.
        /// </summary>
        private bool? isChecked = false;
        private bool isEnabled = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmTree()
            : this(new T())
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tree">ノードのデータ</param>
        public VmTree(T tree)
        {
            this.tree = tree;
            // Every constructor chains here, so cascading checks to children is on by default.
            this.ShouldCheckChildren = true;
        }

        /// <summary>
        /// プロパティ変更通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// ノードのデータ
        /// </summary>
        public T Tree
        {
            get { return tree; }
            // Tree and Children raise PropertyChanged on every set, even when the same value is
            // assigned again.
            set { tree = value; OnPropertyChanged(nameof(Tree)); }
        }

        /// <summary>
        /// 子ノード
        /// </summary>
        public ObservableCollection<VmTree<T>> Children
        {
            get { return children; }
            set { children = value; OnPropertyChanged(nameof(Children)); }
        }

        /// <summary>
        /// 親ノード（親を持つ場合は1件）
        /// </summary>
        public ObservableCollection<VmTree<T>> Parent { get; set; }

        /// <summary>
        /// 展開状態
        /// </summary>
        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                // Returning on an unchanged value avoids a redundant notification to the view.
                if (isExpanded == value) return;
                isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected == value) return;
                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// 操作可否
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// 階層の深さ（ルートが0）
        /// </summary>
        public int Depth { get; set; }

        /// <summary>
        /// チェック時に子ノードへチェック状態を反映するか
        /// </summary>
        public bool ShouldCheckChildren { get; set; }

        /// <summary>
        /// チェック状態（null：子ノードの一部のみチェック）
        /// </summary>
        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                // This early return also stops the cascade. A child that already holds the value
                // is left alone together with its descendants, so setting a parent to true does
                // not reach a grandchild that sits under an already-true child.
                if (isChecked == value) return;
                isChecked = value;
                OnPropertyChanged(nameof(IsChecked));

                // 子ノードへ反映する（未確定状態は反映しない）
                if (ShouldCheckChildren && value.HasValue && Children != null)
                {
                    foreach (var child in Children)
                    {
                        // Going through the child's setter notifies each child and lets the change
                        // continue downward. A child with ShouldCheckChildren false keeps its own
                        // children as they are.
                        child.IsChecked = value;
                    }
                }
            }
        }

        /// <summary>
        /// ツリー展開状態の変更（指定のノードとその子孫すべて）
        /// </summary>
        /// <param name="item">設定対象ノード</param>
        /// <param name="isExpanded">展開状態</param>
        public void ChangeTreeExpanded(VmTree<T> item, bool isExpanded)
        {
            // Works on item rather than on this, top-down through all descendants. Nodes already
            // in the requested state raise no event.
            item.IsExpanded = isExpanded;
            if (item.Children == null)
            {
                return;
            }
            foreach (var child in item.Children)
            {
                ChangeTreeExpanded(child, isExpanded);
            }
        }

        /// <summary>
        /// プロパティ変更を通知します。
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        public void OnPropertyChanged(string propertyName)
        {
            // With no subscribers this does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
