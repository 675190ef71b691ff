/*
 * Reports the value held by the selected node of the per-vendor tree on the active panel. Each
 * read of TreeView_Gyousha builds a new GyoushabetsuTree that holds only the window. SelectedItem
 * casts the control's TreeData to roots of VmTree<T>, searches each root in turn for a node with
 * IsSelected set, and returns that node's Tree.
 */
using System.Collections.Generic;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 業者別ツリー
    /// </summary>
    public partial class E010_010_InputMitsumori
    {
        /// <summary>
        /// 業者別ツリー(アクティブパネルの業者別データのツリー)
        /// </summary>
        public GyoushabetsuTree TreeView_Gyousha => new GyoushabetsuTree(this);

        /// <summary>
        /// 業者別ツリー
        /// </summary>
        public sealed class GyoushabetsuTree
        {
            private readonly E010_010_InputMitsumori win;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="win">見積入力画面</param>
            public GyoushabetsuTree(E010_010_InputMitsumori win)
            {
                this.win = win;
            }

            /// <summary>
            /// 選択中のノードの値．選択が無いときは既定値．
            /// </summary>
            /// <typeparam name="T">ノードの型</typeparam>
            /// <returns>選択中のノードの値</returns>
            public T SelectedItem<T>() where T : new()
            {
                // A missing panel, a missing control, or TreeData holding some other element type
                // all leave roots null. In each of these cases the caller gets default(T), which
                // is null for a class T and not a new instance.
                var roots = win.ActivePanel?.GyoushabetsuControl?.TreeData as IEnumerable<VmTree<T>>;
                if (roots == null)
                {
                    return default(T);
                }
                foreach (var root in roots)
                {
                    var node = root.BreadthFirstSearchEx(n => n.IsSelected);
                    if (node != null)
                    {
                        return node.Tree;
                    }
                }
                return default(T);
            }
        }
    }
}
