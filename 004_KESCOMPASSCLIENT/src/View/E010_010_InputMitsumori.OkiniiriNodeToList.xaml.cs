/*
 * Supports the favourites list of the quote entry window. One method copies display names from
 * dicFunction onto favourite items with a matching Key. The other pair flattens the okiniiriNode
 * tree into a pre-order list, numbering each item by its position among its siblings.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

using Microsoft.Win32;

using Newtonsoft.Json;


using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積書入力
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        private void refreshOkiniiriMeisho(IEnumerable<VmOkiniiriItem> itemList)
        {
            // Left join of items to dicFunction entries by Key; the null-Key check drops items
            // with no matching entry, so their Name is left unchanged.
            var query =
                from a in itemList
                from b in dicFunction.Where(c => c.Key == a.Key).DefaultIfEmpty()
                where b.Key != null
                select new { a, b };

            // attribute can not be updated on LINQ.
            foreach (var r in query.ToArray())
            {
                r.a.Name = r.b.Value;
            }
        }


        #region ツリーノードから、リストモデルを生成

        /// <summary>
        /// ツリーノードから、リストモデルを生成
        /// </summary>
        /// <returns>VmOkiniiriItemのリスト</returns>
        private List<VmOkiniiriItem> convOkiniiriNodeToList()
        {
            List<VmOkiniiriItem> list = new List<VmOkiniiriItem>();
            VmOkiniiriItem o;

            // counter mirrors the foreach position, so each root gets DisplayNo equal to its index
            // among the roots and is followed by its subtree; e.g. roots A (children A1, A2) and B
            // give A(0), A1(0), A2(1), B(1).
            int counter = 0;
            foreach(var nodeIn in this.okiniiriNode)
            {
                o = this.okiniiriNode[counter].Tree;
                o.DisplayNo = counter;
                list.Add(o);

                convOkiniiriNodeToListRepeat(list,  nodeIn.Children);
                counter++;
            }

            return list;
        }


        /// <summary>
        /// 一覧を生成する処理（お気に入り入力画面用）
        /// </summary>
        /// <param name="itemList">リストモデル</param>
        /// <param name="treeNode">モデル</param>
        private void convOkiniiriNodeToListRepeat(List<VmOkiniiriItem> itemList, ObservableCollection<VmTree<VmOkiniiriItem>> treeNode)
        {
            VmOkiniiriItem o;

            // Numbering restarts at 0 for each sibling list.
            int counter = 0;
            foreach (var nodeOut in treeNode)
            {
                o = nodeOut.Tree;
                o.DisplayNo = counter;
                itemList.Add(o);

                // Items of type "F" are listed, but their children are not walked, so nothing
                // beneath them enters the list.
                if(o.ItemType != "F")
                {
                convOkiniiriNodeToListRepeat(itemList, nodeOut.Children);
                }
                counter++;
            }
            return;
        }
        #endregion
    }
}
