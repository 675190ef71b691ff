/*
 * Builds view-model trees of VmTree nodes from flat row lists in which each row names its parent
 * by number, and takes built trees apart again. The public CreateUchiwakeTree and CreateTreeNode
 * overloads first tidy names and paths in some variants. They then pass the rows to a builder that
 * picks the top-level rows in DISP_NO order and hands each to a recursive builder, which finds
 * children by matching parent numbers. Two row types are handled: plain category rows, and rows
 * that mix categories with detail rows nested under them and under each other. Flags passed down
 * the recursion can set every node's expansion, turn off child checking, and record back-links to
 * the parent; Cleaning releases a built tree depth-first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT_LIB.Utility
{
    /// <summary>
    /// ツリー管理のためのユーティリテーを提供します。
    /// </summary>
    public class TreeUtility
    {
        /// <summary>区切文字列。</summary>
        private const string PATH_SEPARATOR = "/";
        /// <summary>
        /// Name given to nameless rows by the second CreateUchiwakeTree overload, but only when its
        /// flag equals 1.
        /// </summary>
        private const string TXT_NON_NAME_GYOUSHABETSU = "協力業者未登録";

        #region ツリー作成(打分類用)

        /// <summary>
        /// 打分類ツリー作成（呼出機能のサイズが確定している場合にこちらを利用して下さい。）
        /// </summary>
        public static ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> CreateUchiwakeTree(
            IEnumerable<UdtReadUchiwakeTreeRet> treeList,
            string insteadName)
        {
            // Nameless rows are collected into an array first, then given insteadName, and that
            // name is appended to the path: path "/A/" with insteadName "X" becomes "/A/X".
            var noNames = treeList.Where(A => string.IsNullOrEmpty(A.UCHIWAKE_NM)).ToArray();

            foreach (var item in noNames)
            {
                item.UCHIWAKE_NM = insteadName;
                item.UCHIWAKE_NM_PATH = item.UCHIWAKE_NM_PATH + item.UCHIWAKE_NM;
            }

            foreach (var item in treeList)
            {
                // Newlines are removed from every row, not only the renamed ones; the loop above
                // has already given each null or empty name the value of insteadName.
                item.UCHIWAKE_NM = item.UCHIWAKE_NM.Replace(Environment.NewLine, string.Empty);
                item.UCHIWAKE_NM_PATH = item.UCHIWAKE_NM_PATH.Replace(Environment.NewLine, string.Empty);

                // The path is split and rebuilt from index 1 with empty segments filled in:
                // "/A//B" with "X" splits to ["", "A", "", "B"] and becomes "/A/X/B". Text before
                // the first separator is not copied, so "A/B" becomes "/B".
                var spilitNamePath = item.UCHIWAKE_NM_PATH.Split(new[] { "/" }, StringSplitOptions.None);

                var stb = new StringBuilder();
                for (int i = 1; i < spilitNamePath.Length; i++)
                {
                    stb.Append(PATH_SEPARATOR);

                    if (String.IsNullOrEmpty(spilitNamePath[i]))
                    {
                        stb.Append(insteadName);
                    }
                    else
                    {
                        stb.Append(spilitNamePath[i]);
                    }
                }

                item.UCHIWAKE_NM_PATH = stb.ToString();
            }

            // Expansion is left unset (null) and the parent-setting flag is 0, so nodes get no
            // back-links and keep child checking.
            var result = createUchiwakeNode(treeList, null, 0);

            return result;
        }

        /// <summary>
        /// 打分類ツリー作成（呼出機能のサイズが確定している場合にこちらを利用して下さい。）
        /// </summary>
        public static ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> CreateUchiwakeTree(
            IEnumerable<UdtReadBeshiOyaTreeRet> treeList,
            string insteadName,
            int? gyoushabetsuFlg = null)
        {
            var noNames = treeList.Where(A => string.IsNullOrEmpty(A.UCHIWAKE_NM)).ToArray();
            
            foreach (var item in noNames)
            {
                // Only a flag of exactly 1 uses the fixed name; empty path segments below are
                // still filled with insteadName.
                if (gyoushabetsuFlg == 1 && gyoushabetsuFlg != null)
                {
                    item.UCHIWAKE_NM = TXT_NON_NAME_GYOUSHABETSU;
                }
                else
                {
                    item.UCHIWAKE_NM = insteadName;
                }

                item.UCHIWAKE_NM_PATH = item.UCHIWAKE_NM_PATH + item.UCHIWAKE_NM;
            }

            foreach (var item in treeList)
            {
                item.UCHIWAKE_NM = item.UCHIWAKE_NM.Replace(Environment.NewLine, string.Empty);
                item.UCHIWAKE_NM_PATH = item.UCHIWAKE_NM_PATH.Replace(Environment.NewLine, string.Empty);

                var spilitNamePath = item.UCHIWAKE_NM_PATH.Split(new[] { "/" }, StringSplitOptions.None);

                var stb = new StringBuilder();
                for (int i = 1; i < spilitNamePath.Length; i++)
                {
                    stb.Append(PATH_SEPARATOR);

                    if (String.IsNullOrEmpty(spilitNamePath[i]))
                    {
                        stb.Append(insteadName);
                    }
                    else
                    {
                        stb.Append(spilitNamePath[i]);
                    }
                }

                item.UCHIWAKE_NM_PATH = stb.ToString();
            }

            // The flag is passed on; with any non-null flag the root builder returns top-level
            // nodes only, without children.
            var result = createUchiwakeNode(treeList, null, 0, gyoushabetsuFlg);

            return result;
        }

        /// <summary>
        /// 打分類ツリー作成（呼出機能のサイズが確定している場合にこちらを利用して下さい。）
        /// </summary>
        public static ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> CreateUchiwakeTree(
            IEnumerable<UdtReadUchiwakeTreeRet> treeList)
        {
            // No name or path tidying is done; rows are used as they are.
            var result = createUchiwakeNode(treeList, null, 0);

            return result;
        }

        /// <summary>
        /// 打分類ツリー作成（呼出機能のサイズが確定している場合にこちらを利用して下さい。）
        /// </summary>
        /// <param name="oyaSetteiKbn">DataConst.OYA_SETTEI_KBN{OYA_SETTEI_AR = 0, OYA_SETTEI_SYORUI = 1}</param>
        public static ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> CreateUchiwakeTree(
            IEnumerable<UdtReadUchiwakeTreeRet> treeList,
            int oyaSetteiKbn)
        {
            // A value of 1 turns off ShouldCheckChildren on every node and fills each child's
            // Parent collection; any other value builds a plain tree.
            var result = createUchiwakeNode(treeList, null, oyaSetteiKbn);

            return result;
        }

        /// <summary>
        /// 打分類ツリー作成
        /// </summary>
        public static ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> CreateUchiwakeTree(
            IEnumerable<UdtReadUchiwakeTreeRet> treeList,
            bool isExPanded)
        {
            // Every node, top-level and nested, gets IsExpanded set to this value.
            return createUchiwakeNode(treeList, isExPanded, 0);
        }

        /// <summary>
        /// 打分類ツリー作成
        /// </summary>
        public static VmTree<UdtReadUchiwakeTreeRet> CreateTreeNode(
            IEnumerable<UdtReadUchiwakeTreeRet> treeList,
            string insteadName,
            bool isExPanded,
            UdtReadUchiwakeTreeRet parent)
        {
            // The given row becomes the single root; the rows below it are found by its
            // UCHIWAKE_NO, or by its KARI_UCHIWAKE_NO when that is null.
            VmTree<UdtReadUchiwakeTreeRet> vmTreeVmTree = new VmTree<UdtReadUchiwakeTreeRet>(parent);
            vmTreeVmTree.IsExpanded = isExPanded;
            vmTreeVmTree.IsSelected = false;

            // The parent-setting flag is null here, so no back-links are made and child checking
            // keeps its default.
            createUchiwakeNode(treeList, vmTreeVmTree, isExPanded, null);

            return vmTreeVmTree;
        }

        /// <summary>
        /// 打分類ツリー作成
        /// </summary>
        public static VmTree<UdtReadBeshiOyaTreeRet> CreateTreeNode(
            IEnumerable<UdtReadBeshiOyaTreeRet> treeList,
            string insteadName,
            bool isExPanded,
            UdtReadBeshiOyaTreeRet parent)
        {
            // Same as the overload above, for mixed rows; children may be category rows or detail
            // rows, depending on whether the given row has a detail number.
            VmTree<UdtReadBeshiOyaTreeRet> vmTreeVmTree = new VmTree<UdtReadBeshiOyaTreeRet>(parent);
            vmTreeVmTree.IsExpanded = isExPanded;
            vmTreeVmTree.IsSelected = false;

            createUchiwakeNode(treeList, vmTreeVmTree, isExPanded, null);

            return vmTreeVmTree;
        }

        /// <summary>
        /// ツリー作成（再帰）
        /// </summary>
        /// <param name="treeList">打分類リスト</param>
        /// <param name="isExpanded">展開状態</param>
        /// <returns>打分類ツリー構造</returns>
        private static ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> createUchiwakeNode(
            IEnumerable<UdtReadUchiwakeTreeRet> treeList,
            bool? isExpanded,
            int? isOyaSettei)
        {
            var root = new ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>();

            // Top-level rows are those with no parent number, taken in DISP_NO order; each one
            // starts its own subtree.
            var firstList = treeList
                                .Where(A => A.OYA_UCHIWAKE_NO == null)
                                .OrderBy(A => A.DISP_NO)
                                .ToArray();

            foreach (UdtReadUchiwakeTreeRet first in firstList)
            {
                var node = new VmTree<UdtReadUchiwakeTreeRet>(first);
                if (isOyaSettei == 1 && isOyaSettei != null)
                {
                    node.ShouldCheckChildren = false;
                }

                // With null, IsExpanded keeps whatever VmTree sets by default.
                if (isExpanded != null)
                {
                    node.IsExpanded = isExpanded.Value;
                }

                // The subtree is filled before the node is added, so a root is complete when it
                // appears in the collection.
                createUchiwakeNode(treeList, node, isExpanded, isOyaSettei);

                root.Add(node);
            }

            return root;
        }

        /// <summary>
        /// ツリー作成（※別の方法を使って再帰で接続する方式）
        /// </summary>
        private static ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> createUchiwakeNode(
            IEnumerable<UdtReadBeshiOyaTreeRet> treeList,
            bool? isExpanded,
            int? isOyaSettei,
            int? gyoushabetsuFlg = null)
        {
            var root = new ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>>();

            // For mixed rows a top-level row must also carry no detail number, so detail rows
            // never appear at the root.
            var firstList = treeList
                                .Where(A => A.OYA_UCHIWAKE_NO == null && A.MEISAI_NO == null && A.KARI_MEISAI_NO == null)
                                .OrderBy(A => A.DISP_NO)
                                .ToArray();
            foreach (UdtReadBeshiOyaTreeRet first in firstList)
            {
                var node = new VmTree<UdtReadBeshiOyaTreeRet>(first);
                if (isOyaSettei == 1 && isOyaSettei != null)
                {
                    node.ShouldCheckChildren = false;
                }

                if (isExpanded != null)
                {
                    node.IsExpanded = isExpanded.Value;
                }

                // Children are built only when no flag was passed; with a flag each root stays a
                // single node.
                if (gyoushabetsuFlg == null)
                {
                    createUchiwakeNode(treeList, node, isExpanded, isOyaSettei);
                }

                root.Add(node);
            }

            return root;
        }


        /// <summary>
        /// ツリー作成（再帰）
        /// </summary>
        /// <param name="treeList">打分類リスト</param>
        /// <param name="parent">親</param>
        /// <param name="isExpanded">展開状態</param>
        private static void createUchiwakeNode(
            IEnumerable<UdtReadUchiwakeTreeRet> treeList,
            VmTree<UdtReadUchiwakeTreeRet> parent,
            bool? isExpanded,
            int? isOyaSettei)
        {
            // A parent's key is UCHIWAKE_NO, or KARI_UCHIWAKE_NO when that is null; children are
            // rows whose OYA_UCHIWAKE_NO equals the key. A null key would match the top-level
            // rows.
            var oyaNo = parent.Tree.UCHIWAKE_NO != null ? parent.Tree.UCHIWAKE_NO : parent.Tree.KARI_UCHIWAKE_NO;

            var list = treeList
                                .Where(x => x.OYA_UCHIWAKE_NO == oyaNo)
                                .OrderBy(x => x.DISP_NO)
                                .ToArray();


            foreach (UdtReadUchiwakeTreeRet item in list)
            {
                var node = new VmTree<UdtReadUchiwakeTreeRet>(item);

                if (isOyaSettei == 1 && isOyaSettei != null)
                {
                    node.ShouldCheckChildren = false;
                }

                if (isExpanded != null)
                {
                    node.IsExpanded = isExpanded.Value;
                }

                // With flag 1 the parent is added to the child's Parent collection, so a node can
                // be walked back upward; top-level nodes get no such link.
                if (isOyaSettei == 1 && isOyaSettei != null)
                {
                    if (node.Parent == null)
                    {
                        node.Parent = new ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>();
                    }

                    node.Parent.Add(parent);
                }

                // Depth-first: the child's own subtree is built before the child is attached to
                // its parent.
                createUchiwakeNode(treeList, node, isExpanded, isOyaSettei);

                // Children is created only when the first child is found, so a leaf's Children is
                // left as VmTree set it.
                if (parent.Children == null)
                {
                    parent.Children = new ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>();
                }

                parent.Children.Add(node);
            }
        }

        /// <summary>
        /// ツリー作成（再帰）
        /// </summary>
        /// <param name="treeList">打分類リスト</param>
        /// <param name="parent">親</param>
        /// <param name="isExpanded">展開状態</param>
        private static void createUchiwakeNode(
            IEnumerable<UdtReadBeshiOyaTreeRet> treeList,
            VmTree<UdtReadBeshiOyaTreeRet> parent,
            bool? isExpanded,
            int? isOyaSettei)
        {
            // A parent row has a category key and, when it is itself a detail row, a detail key
            // (MEISAI_NO, or KARI_MEISAI_NO when null); which one is set decides the children.
            var oyaNo = parent.Tree.UCHIWAKE_NO != null ? parent.Tree.UCHIWAKE_NO : parent.Tree.KARI_UCHIWAKE_NO;
            var meisaiOyaNo = parent.Tree.MEISAI_NO != null ? parent.Tree.MEISAI_NO : parent.Tree.KARI_MEISAI_NO;

            var list = new List<UdtReadBeshiOyaTreeRet>();

            // 階層１の場合：第１階層を追加する
            if (meisaiOyaNo == null)
            {
                // For a category parent, subcategories come first: category rows (no detail
                // numbers) whose OYA_UCHIWAKE_NO equals the key.
                var arr1 = treeList.Where(x => x.OYA_UCHIWAKE_NO == oyaNo && x.MEISAI_NO == null && x.KARI_MEISAI_NO == null)
                            .OrderBy(x => x.DISP_NO)
                            .ToArray();

                if (arr1 != null)
                {
                    list.AddRange(arr1);
                }
            }

            // 階層２の場合：第２階層（打分類）を追加する
            if (meisaiOyaNo == null)
            {
                // Then top-level detail rows of the same category: rows with this UCHIWAKE_NO, a
                // detail number and no OYA_MEISAI_NO. Each group is sorted by DISP_NO on its own,
                // so all subcategories come before all details.
                var arr2 = treeList.Where(x => x.UCHIWAKE_NO == oyaNo && x.OYA_MEISAI_NO == null)
                                .Where(x => x.MEISAI_NO != null || x.KARI_MEISAI_NO != null)
                            .OrderBy(x => x.DISP_NO)
                            .ToArray();

                if (arr2 != null)
                {
                    list.AddRange(arr2);
                }
            }

            // 明細の場合：子の明細を追加する
            if (meisaiOyaNo != null)
            {
                // For a detail parent, the children are detail rows of the same category whose
                // OYA_MEISAI_NO equals the parent's detail key. Example: category U1 holds
                // subcategory U2 and detail M1, and detail M2 has OYA_MEISAI_NO M1; U1's children
                // are [U2, M1] and M1's child is [M2].
                var arr3 = treeList.Where(x => x.UCHIWAKE_NO == oyaNo && x.OYA_MEISAI_NO == meisaiOyaNo)
                                .Where(x => x.MEISAI_NO != null || x.KARI_MEISAI_NO != null)
                            .OrderBy(x => x.DISP_NO)
                            .ToArray();

                if (arr3 != null)
                {
                    list.AddRange(arr3);
                }
            }

            // Every collected row becomes a node, with the same flag handling, back-links and
            // depth-first order as the category-only builder.
            foreach (UdtReadBeshiOyaTreeRet item in list)
            {
                var node = new VmTree<UdtReadBeshiOyaTreeRet>(item);

                if (isOyaSettei == 1 && isOyaSettei != null)
                {
                    node.ShouldCheckChildren = false;
                }

                if (isExpanded != null)
                {
                    node.IsExpanded = isExpanded.Value;
                }

                if (isOyaSettei == 1 && isOyaSettei != null)
                {
                    if (node.Parent == null)
                    {
                        node.Parent = new ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>>();
                    }

                    node.Parent.Add(parent);
                }
                
                createUchiwakeNode(treeList, node, isExpanded, isOyaSettei);
                
                if (parent.Children == null)
                {
                    parent.Children = new ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>>();
                }

                parent.Children.Add(node);
            }
        }

        #endregion

        /// <summary>
        /// クリーニングを行います。
        /// </summary>
        public static void Cleaning<TTreeItem>(IEnumerable<VmTree<TTreeItem>> node)
            where TTreeItem : new()
        {
            // Each root is cleaned on its own; the collection holding the roots is not emptied.
            foreach (var n in node)
            {
                CleaningChildren(n);
            }
        }

        /// <summary>
        /// クリーニングを行います（再帰）
        /// </summary>
        public static void CleaningChildren<TTreeItem>(VmTree<TTreeItem> elem)
            where TTreeItem : new()
        {
            // Children are cleaned before their parent's collection is cleared, so the tree is
            // taken apart from the leaves upward.
            if (elem.Children != null && elem.Children.Count > 0)
            {
                foreach (var child in elem.Children)
                {
                    CleaningChildren(child);
                }

                elem.Children.Clear();
            }

            // Children is set to null on every node, including leaves and nodes with an empty
            // collection; Parent back-links are not touched.
            elem.Children = null;
        }
    }
}
