/*
 * Builds the flat list of line-item view rows shown at the top level or under one parent line, and
 * marks the ancestor nodes of a breakdown tree as expanded. GetMeisaiView selects the live items
 * and sorts them by DISP_NO. It cuts them into blocks of SPLIT_ROW_COUNT items and turns each
 * block into a DISP_NO range. It then runs one task per block through one of four
 * CreateMeisaiViewSplitBy* builders, chosen by viewType. Each builder either scans the range
 * directly or hands the work to a _ForBigData variant when ShouldUseIndex says so.
 */
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Model {
	public partial class E010_MitsumoriDataControl {

		#region 親取引先内訳見積明細の名前表示（レベル表示）
		/// <summary>
		/// 展開している親取引先内訳見積明細の再帰処理
		/// </summary>
		/// <param name="oyaUchiwakeNo">親取引先内訳見積NO</param>
		/// <param name="oyaMeisaiNo">親取引先見積明細NO</param>
		public void ExpandOyaUchiwakeBeshiOyaNodes(long? oyaUchiwakeNo, long? oyaMeisaiNo) {
			VmTree<UdtReadBeshiOyaTreeRet> beshiOyaTreeNode;

			// 親取引先見積明細ありなら
			if (oyaMeisaiNo != null) {
				// The line-item node is looked up together with its parent breakdown number, so
				// only a node under that breakdown is expanded; a null result just skips this
				// step.
				beshiOyaTreeNode = GetBeshiOyaTreeNode(oyaUchiwakeNo, null, oyaMeisaiNo);
				if (beshiOyaTreeNode != null) {
					// 親取引先内訳見積明細に展開フラグを付ける
					beshiOyaTreeNode.IsExpanded = true;
				}
			}

			// 親取引先内訳見積がもっと上位に存在場合
			beshiOyaTreeNode = GetBeshiOyaTreeNode(oyaUchiwakeNo);
			// Walks upward: each call expands one breakdown node and recurses with that node's
			// parent breakdown number and no line item. It stops at TREE_LEVEL 0 or when no node
			// is found.
			if (beshiOyaTreeNode != null) {
				// 親取引先内訳見積に展開フラグを付ける
				beshiOyaTreeNode.IsExpanded = true;
				// レベルが最上位（取引先見積書直下）でなければ
				if (beshiOyaTreeNode.Tree.TREE_LEVEL != 0) {
					// 再帰処理
					ExpandOyaUchiwakeBeshiOyaNodes(beshiOyaTreeNode.Tree.OYA_UCHIWAKE_NO, null);
				}
			}
		}

		#endregion

		#region 明細データをビューに変換

		/// <summary>
		/// 並び順の処理です。
		/// </summary>
		/// <param name="viewType"></param>
		/// <param name="oyaMeisai"></param>
		/// <param name="wsData"></param>
		/// <returns></returns>
		public ObservableCollection<VmMeisaiView> GetMeisaiView(int viewType, UdtIOMeisaiInf oyaMeisai, WsMeisaiData wsData) {

			List<VmMeisaiView?> ret = new List<VmMeisaiView?>();
			Dictionary<int, UdtIOMeisaiInf> diputNolist = null!;

			// Items with UPDATE_CD "D" are left out. A null oyaMeisai selects items without a
			// parent, otherwise the direct children of oyaMeisai. Both branches drop items with
			// OYA_KARI_MEISAI_NO set. Keys are 0-based positions in DISP_NO order, which the block
			// split below relies on.
			if (oyaMeisai == null) {
				diputNolist = wsData.MeisaiList.Where(A => A.UPDATE_CD != "D")
					.Where(A => A.OYA_MEISAI_NO == null && A.OYA_KARI_MEISAI_NO == null)
					.OrderBy(A => A.DISP_NO)
					.Select((n, index) => new { index, n })
					.ToDictionary(n => n.index, n => n.n);
			} else {
				// Child items are sorted by DISP_NO, like the top-level branch. The block ranges
				// depend on that order.
				diputNolist = wsData.MeisaiList
					.Where(A => A.UPDATE_CD != "D")
					.Where(A => A.OYA_MEISAI_NO == oyaMeisai.MEISAI_NO && A.OYA_KARI_MEISAI_NO == null)
					.OrderBy(A => A.DISP_NO)
					.Select((n, index) => new { index, n })
					.ToDictionary(n => n.index, n => n.n);
			}

			// SPLIT_ROW_COUNT行単位で処理
			var count = diputNolist.Count() / SPLIT_ROW_COUNT;
			// Ceiling division: with SPLIT_ROW_COUNT 100 and 250 items, count becomes 2 and then
			// 3, giving the positions 0–99, 100–199 and 200–249. With no items count is 0, no
			// tasks are built and an empty collection is returned.
			if (diputNolist.Count() % SPLIT_ROW_COUNT > 0) {
				count++;
			}

			// Each entry holds the block's first DISP_NO and one past its last DISP_NO, passed on
			// as minDispNo and maxDispNo. For a block with DISP_NO 10, 20, 30 the entry is [10,
			// 31]. DISP_NO must be non-null here, or the ! access throws.
			int[][] DispNolist = new int[count][];
			for (int i = 0; i < count; i++) {

				var serachList = diputNolist.Where(A =>
					A.Key >= i * SPLIT_ROW_COUNT &&
					A.Key <= ((i + 1) * SPLIT_ROW_COUNT) - 1);

				if (serachList != null) {
					DispNolist[i] = new int[2];
					if (serachList.Count() != 0) {
						if (serachList.Count() == 1) {
							// A one-item block with DISP_NO 7 gives [7, 8], the same as the
							// general branch would give.
							DispNolist[i][0] = serachList.First().Value.DISP_NO!.Value;
							DispNolist[i][1] = serachList.First().Value.DISP_NO!.Value + 1;
						} else {
							DispNolist[i][0] = serachList.First().Value.DISP_NO!.Value;
							DispNolist[i][1] = serachList.Last().Value.DISP_NO!.Value + 1;
						}
					}
				}
			}

			ArrayList viewTaskList = new ArrayList();
			Task<IEnumerable<VmMeisaiView>>[] tasks = null;

			// viewType 0 to 3 picks CreateMeisaiViewSplitBySingle, ByTekiyo, ByMulti or ByTwoRec
			// respectively.
			switch (viewType) {
				case 0:
					// Tasks are created unstarted. Each lambda captures its own foreach variable
					// vi, which is fresh per iteration, so every task keeps its own block range.
					foreach (var vi in DispNolist)
						viewTaskList.Add(new Task<IEnumerable<VmMeisaiView>>(() => CreateMeisaiViewSplitBySingle(oyaMeisai, vi[0], vi[1], wsData)));
					tasks = (Task<IEnumerable<VmMeisaiView>>[])viewTaskList.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
					break;
				case 1:
					foreach (var vi in DispNolist)
						viewTaskList.Add(new Task<IEnumerable<VmMeisaiView>>(() => CreateMeisaiViewSplitByTekiyo(oyaMeisai, vi[0], vi[1], wsData)));
					tasks = (Task<IEnumerable<VmMeisaiView>>[])viewTaskList.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
					break;
				case 2:
					foreach (var vi in DispNolist)
						viewTaskList.Add(new Task<IEnumerable<VmMeisaiView>>(() => CreateMeisaiViewSplitByMulti(oyaMeisai, vi[0], vi[1], wsData)));
					tasks = (Task<IEnumerable<VmMeisaiView>>[])viewTaskList.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
					break;
				case 3:
					foreach (var vi in DispNolist)
						viewTaskList.Add(new Task<IEnumerable<VmMeisaiView>>(() => CreateMeisaiViewSplitByTwoRec(oyaMeisai, vi[0], vi[1], wsData)));
					tasks = (Task<IEnumerable<VmMeisaiView>>[])viewTaskList.ToArray(typeof(Task<IEnumerable<VmMeisaiView>>));
					break;
			}
			// All tasks are started before any is awaited, so the blocks are built concurrently.
			// WaitAll blocks the caller until every task ends and rethrows failures as an
			// AggregateException.
			foreach (var item in tasks) {
				item.Start();
			}
			Task.WaitAll(tasks);

			// Results are appended in task order, which is block order, so the combined list stays
			// in DISP_NO order whichever task finished first.
			foreach (var item in tasks) {
				ret.AddRange(item.Result);
			}

			return new ObservableCollection<VmMeisaiView>(ret);
		}

		/// <summary>
		/// 参照見積区分別の明細表示を分割(1行単位、一枚表)
		/// </summary>
		public IEnumerable<VmMeisaiView> CreateMeisaiViewSplitBySingle(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData) {
			// When ShouldUseIndex is false, MeisaiList is filtered to the DISP_NO range here.
			// Otherwise the whole call is delegated to the _ForBigData variant with the same
			// arguments.
			if (ShouldUseIndex(wsData) is false) {
				var retList = new List<VmMeisaiView>();

				var ueryDestRow = getMeisaiInfListByDispNo(oyaMeisai, minDispNo, maxDispNo, wsData.MeisaiList);
				foreach (var kihon in ueryDestRow) {
					// Exactly one view per matched item; the other builders use AddRange and may
					// add several views per item.
					retList.Add(CreateMeisaiViewBySingle(kihon, wsData));
				}
				return retList;
			} else {
				return CreateMeisaiViewSplitBySingle_ForBigData(oyaMeisai, minDispNo, maxDispNo, wsData);
			}
		}

		/// <summary>
		/// 参照見積区分別の明細表示を分割(摘要単位、一枚表)
		/// </summary>
		public IEnumerable<VmMeisaiView> CreateMeisaiViewSplitByTekiyo(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData) {
			if (ShouldUseIndex(wsData) is false) {
				var retList = new List<VmMeisaiView>();

				var ueryDestRow = getMeisaiInfListByDispNo(oyaMeisai, minDispNo, maxDispNo, wsData.MeisaiList);
				// Holds the visible TEKIYO_NM columns of the current PatternNo, keyed by COL_3_ID,
				// and is built once per block for reuse on every item. ToDictionary throws if two
				// such columns share a COL_3_ID.
				var pattern = Panel.ColumnPatternDetail
									.Where(A => A.COLUMN_PATTERN_NO == PatternNo && A.COL_1_ID == "UdtIOMeisaiTekiyo" && A.COL_2_ID == "TEKIYO_NM" && A.COL_HIDDEN_FLG is false)
									.ToDictionary(A => A.COL_3_ID, A => A);
				foreach (var kihon in ueryDestRow) {
					retList.AddRange(CreateMeisaiViewByTekiyo(kihon, pattern, wsData));
				}
				return retList;
			} else {
				return CreateMeisaiViewSplitByTekiyo_ForBigData(oyaMeisai, minDispNo, maxDispNo, wsData);
			}
		}

		/// <summary>
		/// 参照見積区分別の明細表示を分割(全項目、一枚表)
		/// </summary>
		public IEnumerable<VmMeisaiView> CreateMeisaiViewSplitByMulti(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData) {
			if (ShouldUseIndex(wsData) is false) {
				var retList = new List<VmMeisaiView>();

				var ueryDestRow = getMeisaiInfListByDispNo(oyaMeisai, minDispNo, maxDispNo, wsData.MeisaiList);
				// Same column filter as in CreateMeisaiViewSplitByTekiyo; only the per-item
				// builder differs.
				var pattern = Panel.ColumnPatternDetail
									.Where(A => A.COLUMN_PATTERN_NO == PatternNo && A.COL_1_ID == "UdtIOMeisaiTekiyo" && A.COL_2_ID == "TEKIYO_NM" && A.COL_HIDDEN_FLG is false)
									.ToDictionary(A => A.COL_3_ID, A => A);
				foreach (var kihon in ueryDestRow) {
					retList.AddRange(CreateMeisaiViewByMulti(kihon, pattern, wsData));
				}
				return retList;
			} else {
				return CreateMeisaiViewSplitByMulti_ForBigData(oyaMeisai, minDispNo, maxDispNo, wsData);
			}
		}

		/// <summary>
		/// 参照見積区分別の明細表示を分割(摘要毎に2行)
		/// </summary>
		public IEnumerable<VmMeisaiView> CreateMeisaiViewSplitByTwoRec(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData) {
			if (ShouldUseIndex(wsData) is false) {
				List<VmMeisaiView?> retList = new List<VmMeisaiView?>();

				IEnumerable<UdtIOMeisaiInf> ueryDestRow = getMeisaiInfListByDispNo(oyaMeisai, minDispNo, maxDispNo, wsData.MeisaiList);
				foreach (var kihon in ueryDestRow) {
					retList.AddRange(CreateMeisaiViewByTwoRec(kihon, wsData));
				}
				return retList;
			} else {
				return CreateMeisaiViewSplitByTwoRec_ForBigData(oyaMeisai, minDispNo, maxDispNo, wsData);
			}
		}

		/// <summary>
		/// 参照見積区分別の明細表示を正規化(1行単位、一枚表)
		/// </summary>
		public VmMeisaiView CreateMeisaiViewBySingle(UdtIOMeisaiInf kihon) {
			// This overload takes no wsData, so it wraps the current MeisaiData lists in a new
			// WsMeisaiData. It then takes the same ShouldUseIndex branch as the split builders.
			var wsData = new WsMeisaiData() {
				MeisaiList = MeisaiData.MeisaiList,
				MeisaiDetailList = MeisaiData.MeisaiDetailList,
				MeisaiTekiyoList = MeisaiData.MeisaiTekiyoList,
				MeisaiDALRIVOBikoList = MeisaiData.MeisaiDALRIVOBiko,
			};
			if (ShouldUseIndex(wsData) is false) {
				return CreateMeisaiViewBySingle(kihon, wsData);
			} else {
				return CreateMeisaiViewBySingle_ForBigData(kihon, wsData);
			}
		}

		#endregion
	}
}
