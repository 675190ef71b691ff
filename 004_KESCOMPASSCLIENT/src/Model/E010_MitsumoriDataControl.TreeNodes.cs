/*
 * Finds and edits nodes in the controller's detail tree and annex tree. The public getters hand
 * the stored tree to private recursive searches that match key fields on each node and return the
 * first hit or null. The add methods build a UdtReadBeshiOyaTreeRet from the passed records and
 * their detail name, then insert a node under CurrentNode at a position derived from DISP_NO. The
 * delete methods find the node and its parent with the same search and remove it. Both adds and
 * deletes append the node's record to TreeList, and adds require CurrentNode to be the intended
 * parent with TREE_LEVEL set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Model {
	/// <summary>
	/// 見積書計算に関する制御を担当するクラスです
	/// </summary>
	public partial class E010_MitsumoriDataControl {

		#region ViewModel設定プロパティ
		/// <summary>
		///指定された表示順の項目に対応する大項目のレコードを返します
		/// </summary>
		/// <param name="udtInf"></param>
		/// <returns></returns>
		public UdtIOMeisaiInf GetMKihonUpperByDispNo(UdtIOMeisaiInf udtInf) {
			// Gets the nearest preceding sibling: the live row under the same parent keys with the
			// largest DISP_NO below the given one. DefaultIfEmpty(null).First() yields null
			// instead of throwing when there is none. Example: siblings at DISP_NO 1, 3 and 5 with
			// udtInf.DISP_NO 4 give the row with 3.
			var rec = (
				   from A in MeisaiData.MeisaiList
				   where (A.UPDATE_CD != "D" &&
						  A.OYA_MEISAI_NO == udtInf.OYA_MEISAI_NO && A.OYA_KARI_MEISAI_NO == udtInf.OYA_KARI_MEISAI_NO &&
						  A.DISP_NO < udtInf.DISP_NO)
				   orderby A.DISP_NO descending
				   select A).DefaultIfEmpty(null).First();

			return rec;
		}

		/// <summary>
		/// 明細ツリーノードオブジェクトを返します
		/// </summary>
		/// <param name="uchiwakeNo"></param>
		/// <param name="kariNo"></param>
		/// <returns></returns>
		public VmTree<UdtReadUchiwakeTreeRet> GetTreeNode(long? uchiwakeNo, long? kariNo) {
			// Returns null when TreeData is null or no node matches.
			return this.getTreeNode(this.TreeData, uchiwakeNo, kariNo);
		}

		/// <summary>
		/// 別紙ツリーノードオブジェクトを返します
		/// </summary>
		/// <param name="uchiwakeNo"></param>
		/// <param name="kariNo"></param>
		/// <param name="meisaiNo"></param>
		/// <param name="kariMeisaiNo"></param>
		/// <returns></returns>
		public VmTree<UdtReadBeshiOyaTreeRet> GetBeshiOyaTreeNode(long? uchiwakeNo, long? kariNo = null, long? meisaiNo = null, long? kariMeisaiNo = null) {
			// Keys left as null match only nodes whose field is also null, so passing just the
			// uchiwake keys finds the uchiwake-level node and not a detail row under it.
			return this.getBeshiOyaTreeNode(this.BeshiOyaTreeData, uchiwakeNo, kariNo, meisaiNo, kariMeisaiNo);
		}
		/// <summary>
		/// 別紙ツリーノードオブジェクトを返します
		/// </summary>
		/// <param name="uchiwakeNo"></param>
		/// <param name="kariNo"></param>
		/// <param name="meisaiNo"></param>
		/// <param name="kariMeisaiNo"></param>
		/// <returns></returns>
		public VmTree<UdtReadBeshiOyaTreeRet> GetGyoushabetsuBeshiOyaTreeNode(long? uchiwakeNo, long? kariNo, long? meisaiNo, long? kariMeisaiNo) {
			// Uses the same keys as GetBeshiOyaTreeNode, but only a node without children can
			// match.
			return this.getGyoushabetsuBeshiOyaTreeNode(this.BeshiOyaTreeData, uchiwakeNo, kariNo, meisaiNo, kariMeisaiNo);
		}
		#endregion ViewModel設定プロパティ

		#region プロパティ
		/// <summary>
		/// ツリーノードオブジェクトを返します
		/// </summary>
		/// <param name="nodeList"></param>
		/// <param name="uchiwakeNo"></param>
		/// <param name="kariNo"></param>
		/// <returns></returns>
		private VmTree<UdtReadUchiwakeTreeRet> getTreeNode(ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> nodeList, long? uchiwakeNo, long? kariNo) {
			// A node without Children passes null here, which ends the recursion for that branch.
			if (nodeList == null) {
				return null;
			}

			VmTree<UdtReadUchiwakeTreeRet> tree = null;

			foreach(var item in nodeList) {
				// Lifted nullable equality treats null as equal to null, so a node with only a
				// provisional number matches when uchiwakeNo is null. The search is pre-order, so
				// a parent is returned before its children and an earlier sibling before a later
				// one.
				if (item.Tree.UCHIWAKE_NO == uchiwakeNo && item.Tree.KARI_UCHIWAKE_NO == kariNo) {
					return item;
				}

				tree = this.getTreeNode(item.Children, uchiwakeNo, kariNo);
				if (tree != null) {
					return tree;
				}
			}

			return null;
		}
		/// <summary>
		/// ノードオブジェクトを返します
		/// </summary>
		/// <param name="nodeList"></param>
		/// <param name="uchiwakeNo"></param>
		/// <param name="kariNo"></param>
		/// <param name="meisaiNo"></param>
		/// <param name="kariMeisaiNo"></param>
		/// <returns></returns>
		private VmTree<UdtReadBeshiOyaTreeRet> getBeshiOyaTreeNode(ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> nodeList, long? uchiwakeNo, long? kariNo, long? meisaiNo, long? kariMeisaiNo) {
			if (nodeList == null) {
				return null;
			}
			VmTree<UdtReadBeshiOyaTreeRet> tree = null;
			foreach (var item in nodeList) {
				// All four keys must match, and a null key matches only a null field.
				if (item.Tree.UCHIWAKE_NO == uchiwakeNo && item.Tree.KARI_UCHIWAKE_NO == kariNo && item.Tree.MEISAI_NO == meisaiNo && item.Tree.KARI_MEISAI_NO == kariMeisaiNo) {
					return item;
				}

				tree = this.getBeshiOyaTreeNode(item.Children, uchiwakeNo, kariNo, meisaiNo, kariMeisaiNo);
				if (tree != null) {
					return tree;
				}
			}

			return null;
		}
		/// <summary>
		/// ノードオブジェクトを返します！
		/// </summary>
		/// <param name="nodeList"></param>
		/// <param name="uchiwakeNo"></param>
		/// <param name="kariNo"></param>
		/// <param name="meisaiNo"></param>
		/// <param name="kariMeisaiNo"></param>
		/// <returns></returns>
		private VmTree<UdtReadBeshiOyaTreeRet> getGyoushabetsuBeshiOyaTreeNode(ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> nodeList, long? uchiwakeNo, long? kariNo, long? meisaiNo, long? kariMeisaiNo) {
			if (nodeList == null) {
				return null;
			}
			VmTree<UdtReadBeshiOyaTreeRet> tree = null;
			foreach (var item in nodeList) {
				// A matching node that has children is skipped, and the search goes on into those
				// children and later siblings.
				if (item.Tree.UCHIWAKE_NO == uchiwakeNo && item.Tree.KARI_UCHIWAKE_NO == kariNo && item.Tree.MEISAI_NO == meisaiNo && item.Tree.KARI_MEISAI_NO == kariMeisaiNo
					&& (item.Children == null || item.Children.Count() < 1)) {					//子ノードを持たない行を選択
					return item;
				}

				tree = this.getGyoushabetsuBeshiOyaTreeNode(item.Children, uchiwakeNo, kariNo, meisaiNo, kariMeisaiNo);
				if (tree != null) {
					return tree;
				}
			}

			return null;
		}
		#endregion プロパティ

		#region メソッド
		/// <summary>
		/// 別紙ツリーの子ノードを追加
		/// </summary>
		/// <param name="udtKihon"></param>
		public void AddUchiwakeTree(UdtIOUchiwakeInf udtKihon, string insteadName) {
			// An existing node means nothing is added, so repeated calls create no duplicates.
			var parentNode = this.GetBeshiOyaTreeNode(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO, null, null);
			if (parentNode != null) {
				return;
			}

			// The real number is preferred and the provisional one is the fallback; if both are
			// null, .Value throws InvalidOperationException.
			var nodeNo = udtKihon.UCHIWAKE_NO.HasValue == true ? udtKihon.UCHIWAKE_NO : udtKihon.KARI_UCHIWAKE_NO;
			var udDetail = this.GetUchiwakeDetail(nodeNo.Value, 0);
			// No node is added when no uchiwake detail is found.
			if (udDetail == null) {
				return;
			}

			var beshiOyaTree = new UdtReadBeshiOyaTreeRet {
				BUKEN_NO = udtKihon.BUKEN_NO,
				OYA_UCHIWAKE_NO = udtKihon.OYA_UCHIWAKE_NO,
				UCHIWAKE_NO = udtKihon.UCHIWAKE_NO,
				KARI_UCHIWAKE_NO = udtKihon.KARI_UCHIWAKE_NO,
				UCHIWAKE_NM = udDetail.UCHIWAKE_NM,
				UCHIWAKE_SHUBETSU_KBN = udtKihon.UCHIWAKE_SHUBETSU_KBN,
			};
			// An empty name takes the caller's substitute; otherwise line breaks are removed so
			// the label fits on one line.
			if (string.IsNullOrEmpty(beshiOyaTree.UCHIWAKE_NM)) {
				beshiOyaTree.UCHIWAKE_NM = insteadName;
			} else {
				beshiOyaTree.UCHIWAKE_NM = beshiOyaTree.UCHIWAKE_NM.Replace(Environment.NewLine, string.Empty);
			}
			// The node sits one level below CurrentNode, so CurrentNode and its TREE_LEVEL must be
			// set.
			beshiOyaTree.TREE_LEVEL = this.CurrentNode.Tree.TREE_LEVEL.Value + 1;
			VmTree<UdtReadBeshiOyaTreeRet> node = null;
			// New records ("I") get a plain node that is expanded and unselected; others are built
			// through TreeUtility.CreateTreeNode from TreeList.
			if (udtKihon.UPDATE_CD == "I") {
				node = new VmTree<UdtReadBeshiOyaTreeRet>(beshiOyaTree);
				node.IsExpanded = true;
				node.IsSelected = false;
			} else {
				node = TreeUtility.CreateTreeNode(this.TreeList, Display.TXT_NO_NAME, true, beshiOyaTree);
			}

			//	表示位置の大項目に有効な子供がいくつあるか調べ
			//	現在廃止された大項目の分を減算した値が新しいノードを表示する位置となります
			beshiOyaTree.DISP_NO =
				(from A in this.UchiwakeData.UchiwakeList
				 where (((A.UCHIWAKE_SHUBETSU_KBN  == 0 || A.UCHIWAKE_SHUBETSU_KBN == 3)
					&& A.DISP_NO < udtKihon.DISP_NO && A.KARAGYO_FLG != true && A.UPDATE_CD != "D"))
				 select A).Count() + 1;

			if (this.CurrentNode.Children == null) {
				this.CurrentNode.Children = new ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>>();
			}

			//	現在選ばれている大項目の子供の個数
			int maxCnt = this.CurrentNode.Children.Count;
			//	maxCntよりも大きい表示順を示す内訳があったかどうか
			if (maxCnt > beshiOyaTree.DISP_NO.Value - 1) {
				// The index is clamped to DISP_NO - 1, where DISP_NO counts earlier live,
				// non-blank uchiwake of kind 0 or 3. Example: three such rows give DISP_NO 4, so
				// with five children the node goes to index 3, and with two children it goes to
				// index 2, the end.
				maxCnt = beshiOyaTree.DISP_NO.Value - 1;
			}
			this.CurrentNode.Children.Insert(maxCnt, node);

			this.TreeList.Add(node.Tree);

			// Renumbers every child 1..n, overwriting the DISP_NO computed above, so the new node
			// ends with DISP_NO equal to its index + 1.
			for (int n = 0; n < this.CurrentNode.Children.Count(); n++) {
				this.CurrentNode.Children[n].Tree.DISP_NO = n + 1;
			}
		}

		/// <summary>
		/// 別紙ツリーの子ノードを追加
		/// </summary>
		/// <param name="udtKihonMeisai"></param>
		public void AddUchiwakeTreeBeshiOya(UdtIOMeisaiInf udtKihonMeisai, UdtIOUchiwakeInf udtKihon, string insteadName) {
			// All four keys are checked, so an existing node for this detail row stops the add.
			var parentNode = this.GetBeshiOyaTreeNode(udtKihon.UCHIWAKE_NO,
				udtKihon.KARI_UCHIWAKE_NO, udtKihonMeisai.MEISAI_NO, udtKihonMeisai.KARI_MEISAI_NO);
			if (parentNode != null) {
				return;
			}

			// The real detail number is preferred and the provisional one is the fallback; both
			// null makes .Value throw.
			var nodeNo = udtKihonMeisai.MEISAI_NO.HasValue == true ? udtKihonMeisai.MEISAI_NO : udtKihonMeisai.KARI_MEISAI_NO;
			var meisaiDetail = this.GetMeisaiDetail(nodeNo.Value, 0);
			if (meisaiDetail == null) {
				return;
			}
			// Only rows with MEISAI_ZOKUSEI_KBN 0 get an annex node.
			if (udtKihonMeisai.MEISAI_ZOKUSEI_KBN != 0) {
				return;
			}
			// 原本・原本A・原本B・内訳明細原本・内訳明細原本A・内訳明細原本B
			if (  meisaiDetail.MEISAI_KIN_UCHI_KBN != 3
			   && meisaiDetail.MEISAI_KIN_UCHI_KBN != 10
			   && meisaiDetail.MEISAI_KIN_UCHI_KBN != 11
			   && meisaiDetail.MEISAI_KIN_UCHI_KBN != 12
			   && meisaiDetail.MEISAI_KIN_UCHI_KBN != 13
			   && meisaiDetail.MEISAI_KIN_UCHI_KBN != 14) {
				// Any other MEISAI_KIN_UCHI_KBN leaves the tree unchanged.
				return;
			}

			var beshiOyaTree = new UdtReadBeshiOyaTreeRet {
				BUKEN_NO = udtKihonMeisai.BUKEN_NO,
				OYA_UCHIWAKE_NO = udtKihon.OYA_UCHIWAKE_NO,
				UCHIWAKE_NO = udtKihon.UCHIWAKE_NO,
				KARI_UCHIWAKE_NO = udtKihon.KARI_UCHIWAKE_NO,
				MEISAI_NO = udtKihonMeisai.MEISAI_NO,
				OYA_MEISAI_NO = udtKihonMeisai.OYA_MEISAI_NO,
				KARI_MEISAI_NO = udtKihonMeisai.KARI_MEISAI_NO,
				UCHIWAKE_NM = meisaiDetail.MEISAI_NM,
			};

			// Gets the same name handling as for uchiwake nodes: empty means substitute, otherwise
			// line breaks are stripped.
			if (string.IsNullOrEmpty(beshiOyaTree.UCHIWAKE_NM)) {
				beshiOyaTree.UCHIWAKE_NM = insteadName;
			} else {
				beshiOyaTree.UCHIWAKE_NM = beshiOyaTree.UCHIWAKE_NM.Replace(Environment.NewLine, string.Empty);
			}
			beshiOyaTree.TREE_LEVEL = this.CurrentNode.Tree.TREE_LEVEL.Value + 1;
			VmTree<UdtReadBeshiOyaTreeRet> node = null;
			// The choice is made by the uchiwake record's UPDATE_CD, not by the detail row's.
			if (udtKihon.UPDATE_CD == "I") {
				node = new VmTree<UdtReadBeshiOyaTreeRet>(beshiOyaTree);
				node.IsExpanded = true;
				node.IsSelected = false;
			} else {
				node = TreeUtility.CreateTreeNode(this.TreeList, Display.TXT_NO_NAME, true, beshiOyaTree);
				if (node.Children != null) {                                   // 子の下位明細有り
					node.Tree.STATUS_KBN = 1;									//  子画面立ち上げ中フラグをいれておく
				} else {														// 下位明細無しの場合にごまかしフラグONの場合
					// With no child node built, STATUS_KBN is still set when the calculator
					// reports lower detail rows for this row.
					var baseFlg = this.MitsumoriCalc.HasKaiMeisai(udtKihonMeisai);
					if (baseFlg)	node.Tree.STATUS_KBN = 1;					//立ち上げ中フラグをいれておく
				}
			}

			// 並び順はここで入る
			beshiOyaTree.DISP_NO = this.MeisaiData.MeisaiList.Where(A =>
				A.MEISAI_NO == udtKihonMeisai.MEISAI_NO
				&& A.KARI_MEISAI_NO == udtKihonMeisai.KARI_MEISAI_NO
				&& A.OYA_MEISAI_NO == udtKihonMeisai.OYA_MEISAI_NO
				&& A.OYA_KARI_MEISAI_NO == udtKihonMeisai.OYA_KARI_MEISAI_NO
				&& A.UCHIWAKE_NO == udtKihon.UCHIWAKE_NO
				&& A.KARI_UCHIWAKE_NO == udtKihon.KARI_UCHIWAKE_NO
				&& A.KARAGYO_FLG != true && A.UPDATE_CD != "D")
				.FirstOrDefault().DISP_NO;

			// The node takes the DISP_NO of its own live, non-blank row in MeisaiList, so that row
			// must exist for the read above to succeed.
			if (this.CurrentNode.Children == null) {
				this.CurrentNode.Children = new ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>>();
			}
			// The index lands after every child whose DISP_NO is not greater than the new one.
			// Example: children 1, 2 and 5 with a new DISP_NO of 3 break at 5, giving index 2. A
			// null DISP_NO makes each comparison false, so the node goes last.
			int nodeIndex = 0;
			foreach(var CurNode in this.CurrentNode.Children) {
				if(CurNode.Tree.DISP_NO > beshiOyaTree.DISP_NO) {
					break;
				}
				nodeIndex++;
			}
			this.CurrentNode.Children.Insert(nodeIndex, node);

			// Siblings are not renumbered here, unlike AddUchiwakeTree; each keeps the DISP_NO
			// from its row.
			this.TreeList.Add(node.Tree);
		}

		/// <summary>
		/// 別紙ツリーの子ノードを削除
		/// </summary>
		/// <param name="udtKihon"></param>
		public void DelUchiwakeTree(UdtIOUchiwakeInf udtKihon) {
			// A missing node means nothing is removed.
			var removeTree = this.GetBeshiOyaTreeNode(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO, null, null);
			if (removeTree == null) {
				return;
			}

			// The parent is found at uchiwake level by the OYA keys and must exist, because its
			// Children are used directly.
			var parentTree = this.GetBeshiOyaTreeNode(udtKihon.OYA_UCHIWAKE_NO, udtKihon.OYA_KARI_UCHIWAKE_NO, null, null);
			parentTree.Children.Remove(removeTree);
			// The removed node's record goes into the same TreeList that additions use.
			this.TreeList.Add(removeTree.Tree);

			// The remaining children are renumbered 1..n with no gaps.
			int disp = 1;
			foreach(var item in parentTree.Children) {
				item.Tree.DISP_NO = disp;
				disp++;
			}
		}

		/// <summary>
		/// 別紙ツリーの子ノードを削除
		/// </summary>
		/// <param name="udtKihon"></param>
		/// <param name="udtMeisaiKihon"></param>
		public void DelBeshiOyaTree(UdtIOUchiwakeInf udtKihon, UdtIOMeisaiInf udtMeisaiKihon) {
			var removeTree = this.GetBeshiOyaTreeNode(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO, udtMeisaiKihon.MEISAI_NO, udtMeisaiKihon.KARI_MEISAI_NO);
			if (removeTree == null) {
				return;
			}
			// This placeholder is replaced in both branches below.
			var dummy = new UdtReadBeshiOyaTreeRet();
			var parentTree = new VmTree<UdtReadBeshiOyaTreeRet>(dummy);
			// A detail row without parent detail keys hangs directly under its uchiwake node;
			// otherwise it hangs under the node of its parent detail row.
			if (udtMeisaiKihon.OYA_MEISAI_NO == null && udtMeisaiKihon.OYA_KARI_MEISAI_NO == null) {
				parentTree = this.GetBeshiOyaTreeNode(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO, null, null);
			} else {
				parentTree = this.GetBeshiOyaTreeNode(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO, udtMeisaiKihon.OYA_MEISAI_NO, udtMeisaiKihon.OYA_KARI_MEISAI_NO);
			}
			parentTree.Children.Remove(removeTree);
			// The remaining siblings keep their DISP_NO; nothing is renumbered here.
			this.TreeList.Add(removeTree.Tree);
		}
		#endregion メソッド
	}
}
