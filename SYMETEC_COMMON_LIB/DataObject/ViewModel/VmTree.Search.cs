/*
 * Adds a display name, a tag, child wiring and search to the tree node. SetChildren builds the
 * structure: it copies the given children into a new collection, points each child's Parent at
 * this node, and renumbers Depth for the whole subtree from this node's own Depth. A parent's
 * Depth must therefore be set before its children are attached. BreadthFirstSearchEx then walks
 * that Children structure level by level.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SYMETEC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ツリー表示用ViewModel: 名前付きのノード、子ノードの設定と検索
    /// </summary>
    public partial class VmTree<T>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tree">ノードのデータ</param>
        /// <param name="dispName">表示名</param>
        public VmTree(T tree, string dispName)
            : this(tree)
        {
            // Runs after VmTree(T), so this node also gets ShouldCheckChildren set to true.
            this.DispName = dispName;
        }

        /// <summary>
        /// 表示名
        /// </summary>
        public string DispName { get; set; }

        /// <summary>
        /// ノードに付けて持つ任意のデータ
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 子ノードを持つか
        /// </summary>
        public bool HasCildren
        {
            get { return Children != null && Children.Count > 0; }
        }

        /// <summary>
        /// 子ノードを設定します（各子の親をこのノードに、子孫の深さをこのノードから数え直します）。
        /// </summary>
        /// <param name="children">子ノード</param>
        public void SetChildren(IEnumerable<VmTree<T>> children)
        {
            // Copying into a new collection detaches the children from the caller's sequence. A
            // null argument gives an empty, non-null collection, so HasCildren is false while
            // Children is not null.
            var list = new ObservableCollection<VmTree<T>>(children ?? Enumerable.Empty<VmTree<T>>());
            foreach (var child in list)
            {
                child.Parent = new ObservableCollection<VmTree<T>> { this };
            }
            this.Children = list;
            // Runs after Children is replaced, so the recursion sees the new list. With this node
            // at Depth 1, its children become 2 and its grandchildren 3.
            SetDepth(this, this.Depth);
        }

        /// <summary>
        /// データの一覧を、それぞれ一つの子ノードとして設定します。
        /// </summary>
        /// <param name="children">子ノードのデータ</param>
        public void SetChildren(IEnumerable<T> children)
        {
            // Each item is wrapped as a leaf node with no DispName. The lazy Select is enumerated
            // once, by the collection copy in the other overload.
            SetChildren((children ?? Enumerable.Empty<T>()).Select(child => new VmTree<T>(child)));
        }

        private static void SetDepth(VmTree<T> node, int depth)
        {
            node.Depth = depth;
            if (node.Children == null)
            {
                return;
            }
            foreach (var child in node.Children)
            {
                SetDepth(child, depth + 1);
            }
        }

        /// <summary>
        /// このノードから幅優先で探し、条件に合う最初のノードを返します。無い時は null。
        /// </summary>
        /// <param name="match">条件</param>
        /// <returns>見つかったノード</returns>
        public VmTree<T> BreadthFirstSearchEx(Func<VmTree<T>, bool> match)
        {
            var queue = new Queue<VmTree<T>>();
            // The start node is tested first, and nodes are taken level by level, so the
            // shallowest match wins. For example, with children B and C, where C matches and B's
            // child D also matches, C is returned because it is dequeued before D.
            queue.Enqueue(this);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                if (match(node))
                {
                    return node;
                }
                if (node.Children == null)
                {
                    continue;
                }
                foreach (var child in node.Children)
                {
                    queue.Enqueue(child);
                }
            }
            return null;
        }
    }
}
