/*
 * Keeps the side-sheet parent tree of VmTree<UdtReadBeshiOyaTreeRet> nodes in step with edits made
 * in the estimate grid, and answers depth and ancestry questions about it. When the display order
 * changes, child nodes are moved to follow the sorted rows in MeisaiData.MeisaiList. When a
 * breakdown's kind or name changes, the matching node is found by its number keys and updated in
 * place. Depth counts recurse either over the tree's Children or over parent links in
 * MeisaiData.MeisaiList. The tax-setting helpers climb TreeList to the level-1 ancestor and
 * compare it against TopShohizeiList, so these shared collections must be loaded before the calls.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.Utility;
    using BRATEFEN.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using System.Windows.Input;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.Utility;
    using K_ESCOMPASS_CLIENT.Resource;

    public partial class E010_MitsumoriDataControl
    {
        #region 別紙の親ツリー更新処理

        /// <summary>
        /// 別紙の親ツリーの表示順を更新する
        /// 見積書の表示順を変更した場合に別紙の親ツリーのInf情報の表示順だけサンプル
        /// ツリーも連動して並び替えを行う
        /// </summary>
        /// <param name="oyaNode"></param>
        public void ReNumberBeshiOyaTreeM(VmTree<UdtReadBeshiOyaTreeRet> oyaNode)
        {
            // Returns without changes when there are no children or no meisai data; the MeisaiData
            // check guards the MeisaiList access below.
            if (oyaNode.Children == null)
            {
                return;
            }

            if (oyaNode.Children.Count() == 0)
            {
                return;
            }

            if(MeisaiData == null)
            {
                return;
            }

            //表示順でソートした見積の内訳情報を取得する
            //  見積明細にある第一内訳
            IEnumerable<UdtIOMeisaiInf> targetMeisaiList = MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D" &&
                                                          A.KARAGYO_FLG != true && A.MEISAI_ZOKUSEI_KBN == 0)
                                                         .OrderBy(A => A.DISP_NO).ToList();

            // count is the next slot to fill among the children. Each matched meisai row claims
            // the next slot, so matched children end up in meisai display order and unmatched
            // children end up after them.
            int count = 0;

            //別紙の親ツリー内の対象データ
            foreach (UdtIOMeisaiInf udtInf in targetMeisaiList)
            {
                // The index map is rebuilt on every pass because the previous Move shifts
                // positions. For example, moving child 3 to slot 0 puts the old children 0 to 2 at
                // indexes 1 to 3, so indexes taken before the move would point at the wrong node.
                Dictionary<int, VmTree<UdtReadBeshiOyaTreeRet>> dic = oyaNode.Children.Select((n, index) =>
                       new { index, n })
                      .ToDictionary(n => n.index, n => n.n);

                // A child matches only when all five number keys agree.
                // DefaultIfEmpty(null).First() gives the first match, or null when there is none.
                var data = dic.Where(A => A.Value.Tree.UCHIWAKE_NO == udtInf.UCHIWAKE_NO
                                 && A.Value.Tree.KARI_UCHIWAKE_NO == udtInf.KARI_UCHIWAKE_NO
                                 && A.Value.Tree.OYA_MEISAI_NO == udtInf.OYA_MEISAI_NO
                                 && A.Value.Tree.MEISAI_NO == udtInf.MEISAI_NO
                                 && A.Value.Tree.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO)
                      .Select(A => new { Idx = A.Key, Tree = A.Value.Tree }).DefaultIfEmpty(null).First();

                if (data != null)
                {
                    data.Tree.DISP_NO = udtInf.DISP_NO;

                    // A node already in its slot is left alone. For example, a match at index 4
                    // with count 1 is moved to index 1, and the old children at 1 to 3 shift to 2
                    // to 4.
                    if (data.Idx != count)
                    {
                        oyaNode.Children.Move(data.Idx, count);

                    }

                    // The slot counter advances only on a match, so meisai rows with no tree node
                    // leave no gaps.
                    count++;
                }
            }
        }
        #endregion

        #region グリッド内部表の内訳区分が変更された場合の処理

        /// <summary>
        /// 別紙親情報ツリーの対象の設定区分を変更します
        /// </summary>
        /// <param name="udtInf">内訳情報</param>
        public bool ChangeTreeKbn(UdtIOUchiwakeInf udtInf)
        {
            // Returns true only when a node was updated. Rows whose attribute is not 0, and rows
            // with no node, return false.
            if (udtInf.UCHIWAKE_ZOKUSEI_KBN != 0)
            {
                return false;
            }

            var treeNode = GetBeshiOyaTreeNode(udtInf.UCHIWAKE_NO, udtInf.KARI_UCHIWAKE_NO);

            if (treeNode == null)
            {
                return false;
            }

            //内訳区分を更新
            treeNode.Tree.UCHIWAKE_SHUBETSU_KBN = udtInf.UCHIWAKE_SHUBETSU_KBN;
            return true;
        }
        #endregion

        #region リレーション分類の名称が変更された場合の処理

        /// <summary>
        /// 別紙親情報ツリーの対象の内訳名を変更します
        /// </summary>
        /// <param name="udtDetail">内訳情報</param>
        public bool ChangeTreeName(UdtIOUchiwakeDetail udtDetail)
        {
            // Same pattern as ChangeTreeKbn, but the node comes from GetTreeNode and the skip
            // check is MOTO_TEI_KBN.
            if (udtDetail.MOTO_TEI_KBN != 0)
            {
                return false;
            }

            var treeNode = GetTreeNode(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);

            if (treeNode == null)
            {
                return false;
            }

            //表示用に名称から変換文字列を削除する
            var temp = (udtDetail.UCHIWAKE_NM != null ? udtDetail.UCHIWAKE_NM : string.Empty);
            // CRLF is removed from the name so that it shows on one line in the tree. For example,
            // "A" + CRLF + "B" becomes "AB".
            string chgUchiwakeNm = temp.Replace(E010_MitsumoriCommon.CRLF, string.Empty);

            //置き換えて空になった場合はnoname文字列を挿入
            if (string.IsNullOrEmpty(chgUchiwakeNm))
            {
                // A name that is null, empty or made only of CRLFs is shown as the
                // Display.TXT_NO_NAME resource text.
                chgUchiwakeNm = Display.TXT_NO_NAME;
            }

            treeNode.Tree.UCHIWAKE_NM = chgUchiwakeNm;
            return true;
        }

        /// <summary>
        /// 別紙親情報ツリーの対象の内訳名を変更します
        /// </summary>
        /// <param name="udtDetail">内訳情報</param>
        /// <param name="udtMeisaiDetail">明細情報</param>
        public bool ChangeBeshiOyaTreeName(UdtIOUchiwakeDetail udtDetail, UdtIOMeisaiDetail udtMeisaiDetail)
        {
            var treeNode = default(VmTree<UdtReadBeshiOyaTreeRet>);
            // Without a meisai detail, the node is looked up by the breakdown keys alone and the
            // breakdown's MOTO_TEI_KBN decides the skip. With a meisai detail, its numbers narrow
            // the lookup to that detail row and its own MOTO_TEI_KBN decides the skip.
            if (udtMeisaiDetail == null)
            {
                if (udtDetail.MOTO_TEI_KBN != 0)
                {
                    return false;
                }

                treeNode = GetBeshiOyaTreeNode(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);
            }
            else
            {
                if (udtMeisaiDetail.MOTO_TEI_KBN != 0)
                {
                    return false;
                }
                treeNode = GetBeshiOyaTreeNode(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO,
                                               udtMeisaiDetail.MEISAI_NO, udtMeisaiDetail.KARI_MEISAI_NO);
            }

            if (treeNode == null)
            {
                return false;
            }

            //表示用に名称から変換文字列を削除する
            var temp = string.Empty;
            // The name source follows the same choice, either the breakdown name or the meisai
            // name, and either one is written into UCHIWAKE_NM.
            if(udtMeisaiDetail == null)
            {
                temp = (udtDetail.UCHIWAKE_NM != null ? udtDetail.UCHIWAKE_NM : string.Empty);
            }
            else
            {
                temp = (udtMeisaiDetail.MEISAI_NM != null ? udtMeisaiDetail.MEISAI_NM : string.Empty);
            }
            
            string chgUchiwakeNm = temp.Replace(E010_MitsumoriCommon.CRLF, string.Empty);

            //置き換えて空になった場合はnoname文字列を挿入
            if (string.IsNullOrEmpty(chgUchiwakeNm))
            {
                chgUchiwakeNm = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NO_NAME;
            }

            treeNode.Tree.UCHIWAKE_NM = chgUchiwakeNm;
            return true;
        }
        #endregion

        #region 別紙ツリーのネスト数をカウントする
        /// <summary>
        /// 別紙親情報ツリーのネスト数を計算する
        /// </summary>
        /// <param name="oyaNode"></param>
        /// <returns></returns>
        public int GetChildNodeLevelCount(VmTree<UdtReadBeshiOyaTreeRet> oyaNode)
        {
            //      最初のレベルは1で呼び出す
            return GetChildNodeLevelCount(1, oyaNode);
        }

        /// <summary>
        /// Returns the level of the deepest descendant, or the node's own level when it has no
        /// children. For example, a root with one child that has one grandchild gives 3 when called
        /// with level 1.
        /// </summary>
        private int GetChildNodeLevelCount(int initLevel, VmTree<UdtReadBeshiOyaTreeRet> oyaNode)
        {
            int treeDepth = initLevel;

            if (oyaNode.Children != null && oyaNode.Children.Count > 0)
            {
                foreach (var item in oyaNode.Children)
                {
                    int tempDepth = GetChildNodeLevelCount(initLevel + 1, item);

                    if (tempDepth > treeDepth)
                    {
                        treeDepth = tempDepth;
                    }
                }
            }

            return treeDepth;
        }

        /// <summary>
        /// 内訳レベルの最大値を返す（元々の値と比較して大きいほうを返却する）
        /// </summary>
        /// <returns></returns>
        public int GetChildNodeLevelCount(IEnumerable<DObjUchiwakeRec> records)
        {
            //      最初のレベルは1で呼び出す
            int treeDepth = 1;

            //ネストの下限値を求める
            foreach (var item in records)
            {
                // Records whose attribute is not 0 do not affect the result.
                if (item.UchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 0)
                {
                    continue;
                }

                var node = GetBeshiOyaTreeNode(item.UchiwakeInf.UCHIWAKE_NO, item.UchiwakeInf.KARI_UCHIWAKE_NO);

                // Records with no tree node are skipped, so an empty or unmatched list still
                // returns the floor of 1.
                if (node != null)
                {
                    int tempDepth = GetChildNodeLevelCount(node);

                    if (tempDepth > treeDepth)
                    {
                        treeDepth = tempDepth;
                    }
                }
            }

            return treeDepth;
        }

        /// <summary>
        /// 見積書明細の下限数を求める
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        public int GetMeisaiChildCount(IEnumerable<DObjMeisaiRec> records)
        {
            // Starts at 0, so rows with no children give 0 and each generation of child rows adds
            // one. For example, a row with a child that has its own child gives 2.
            int initLevel = 0;
            int tmpLevel = initLevel;

            //ネストの下限値を求める
            foreach (var item in records)
            {
                if (0 != item.MeisaiInf.MEISAI_ZOKUSEI_KBN)
                {
                    continue;
                }

                // Each top-level row starts its own count at level 0, and the largest result
                // across rows is kept.
                var tempDepth = GetMeisaiChildCount(initLevel, item.MeisaiInf);
                if (tempDepth > tmpLevel)
                {
                    tmpLevel = tempDepth;
                }
            }

            return tmpLevel;
        }

        private int GetMeisaiChildCount(int initLevel, UdtIOMeisaiInf oyaInf)
        {
            int treeDepth = initLevel;

            //明細情報の取得
            IEnumerable<UdtIOMeisaiInf> findMeisaiInfs = MeisaiData.MeisaiList.Where(A => A.OYA_MEISAI_NO == oyaInf.MEISAI_NO
                                                                         && A.OYA_KARI_MEISAI_NO == oyaInf.KARI_MEISAI_NO
                                                                         && A.UPDATE_CD != "D")
                                                                         .ToList();
            foreach (var item in findMeisaiInfs)
            {
                int tempDepth = GetMeisaiChildCount(initLevel + 1, item);
                if (tempDepth > treeDepth)
                {
                    treeDepth = tempDepth;
                }
            }
            return treeDepth;
        }

        #endregion

        #region 諸費税設定一覧の上限ツリーを取得する

        /// <summary>
        /// 諸費税設定一覧の諸費税区分が「上限」の場合に使用する
        /// 内訳ツリーの上限ツリーを取得します。
        /// </summary>
        /// <param name="udtTree"></param>
        public UdtReadBeshiOyaTreeRet GetTopUchiwakeTree(UdtReadBeshiOyaTreeRet udtTree)
        {
            // Level 1 is the top breakdown, so it is returned as is; every other node climbs one
            // parent per call until it reaches level 1.
            if (udtTree.TREE_LEVEL == 1)
            {
                return udtTree;
            }

            UdtReadBeshiOyaTreeRet parentNode = null;


            // A node without meisai numbers is a breakdown, and its parent is the row whose
            // UCHIWAKE_NO equals its OYA_UCHIWAKE_NO. A meisai node's parent is the breakdown row
            // with the same UCHIWAKE_NO and no meisai numbers. Either branch returns null when the
            // parent is missing.
            if (udtTree.MEISAI_NO == null && udtTree.KARI_MEISAI_NO == null)
            {
                //親内訳を取得
                parentNode = TreeList.Where(A => A.UCHIWAKE_NO == udtTree.OYA_UCHIWAKE_NO).DefaultIfEmpty(null).First();
                if (parentNode == null)
                {
                    return null;
                }
            }
            else
            {
                //親明細を取得
                parentNode = TreeList.Where(A => A.UCHIWAKE_NO == udtTree.UCHIWAKE_NO &&
                                              A.MEISAI_NO == null &&
                                              A.KARI_MEISAI_NO == null).DefaultIfEmpty(null).First();
                if (parentNode == null)
                {
                    return null;
                }
            }

            // For example, a meisai at level 3 climbs to its breakdown at level 2, then to that
            // breakdown's parent at level 1, which is returned.
            return GetTopUchiwakeTree(parentNode);
        
        }

        #endregion

        #region 諸費設定対象の明細ツリーが存在しているか

        /// <summary>
        /// 諸費税設定対象の内訳ツリーノードが上限積上げの対象ツリーに存在しているかを確認する
        /// </summary>
        /// <param name="udtTree"></param>
        public bool IsExistShohizeiTree(UdtReadBeshiOyaTreeRet udtTree)
        {
            int count;

            // Level-0 nodes return false before any search is made.
            if (udtTree.TREE_LEVEL == 0)
            {
                return false;
            }

            var udtTop = GetTopUchiwakeTree(udtTree);

            //以下の条件を満たしている場合は上限ツリーを積み上げるロジックを適用
            // (条件)
            //  1.明細のツリーであり、
            //  2.諸費用内訳の内訳No,仮内訳Noにバインドされており、第1内訳が上限ツリーと同じ表示順番でなければならない。
            count = this.TreeList.SelectMany(A => this.TopShohizeiList.Where(C => A.UCHIWAKE_NO == C.Value ||
                                                                                  A.KARI_UCHIWAKE_NO == C.Value).DefaultIfEmpty(), (A, B) => new { A, B })
                                 .Where(a => a.A.TREE_LEVEL == 1 && a.B != null &&
                                             a.A.DISP_NO > udtTop.DISP_NO).Select(a => a.A).Count();
            //　データが存在している場合は、trueを返却する
            if (count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region 親ツリーを展開する

        /// <summary>
        /// 親ツリーを展開する
        /// </summary>
        /// <param name="oyaUchiwakeNo"></param>
        public void ExpandOyaUchiwakeNodes(long? oyaUchiwakeNo)
        {
            // Looks the node up by breakdown number alone, passing null for the other keys.
            VmTree<UdtReadBeshiOyaTreeRet> oyaTreeNode = GetBeshiOyaTreeNode(oyaUchiwakeNo, null, null, null);

            if (oyaTreeNode != null)
            {
                oyaTreeNode.IsExpanded = true;

                //トップ以外の場合は、次の処理を行う
                if (oyaTreeNode.Tree.TREE_LEVEL != 0)
                {
                    // Climbs through OYA_UCHIWAKE_NO, expanding each ancestor in turn. It stops at
                    // a level-0 node or when no node is found for the number.
                    ExpandOyaUchiwakeNodes(oyaTreeNode.Tree.OYA_UCHIWAKE_NO);
                }
            }
        }
        #endregion
    }
}
