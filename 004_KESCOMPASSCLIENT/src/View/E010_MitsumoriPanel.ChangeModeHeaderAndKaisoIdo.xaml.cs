/*
 * Sets which parts of the estimate panel are shown for each value of ShoriMode, fills in the
 * header figures for operation code 6, and moves breakdown rows one level down in the tree.
 * ChangeModeVisibility switches the trees and spreads shown for each mode. The two header-setting
 * methods switch the header groups, and both write the same shared groups, so whichever runs last
 * decides those. The level move locks the selected breakdown, sends every spread row to the
 * server, and then reloads the estimate. The tree helpers work out which nodes are ancestors of a
 * node so that only that path stays open.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Infragistics.Windows.DockManager.Events;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Calculations.Engine;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Design;
using Newtonsoft.Json;
using Infragistics.Windows.Ribbon;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using Infragistics.Controls.Charts;
using Microsoft.VisualBasic;
using MCommon = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_MitsumoriPanel.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
        /// <summary>
        /// 科目別見積ヘッダ設定
        /// </summary>
        public void ChangeKamokubetsuHeaderSetting()
        {
            // Both flags are set again in every switch branch. The two-way choice means any mode
            // other than KAMOKUBETSU shows the usage-period groups and hides the subject groups.
            Visibility shiyouGrpVisible = Visibility.Collapsed;
            Visibility kamokuGrpVisible = Visibility.Collapsed;

            switch (ShoriMode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    shiyouGrpVisible = Visibility.Collapsed;
                    kamokuGrpVisible = Visibility.Visible;
                    break;
               default:
                    shiyouGrpVisible = Visibility.Visible;
                    kamokuGrpVisible = Visibility.Collapsed;
                    break;
            }
            
            //Defaultヘッダー用
            //0:使用期間(Pattern_1)
            grpDefault.Visibility = shiyouGrpVisible;
            // hyojiRetsuPanel may not exist yet when this runs, so it is skipped when null. The
            // fixed groups are used without a check.
            if (hyojiRetsuPanel != null)
                hyojiRetsuPanel.Visibility = shiyouGrpVisible;

            //Pattern_1
            //使用期間(Pattern_1)
            //吊替基準ボタン
            grpPattern_1.Visibility = shiyouGrpVisible;
            //Pattern_2
            //使用期間(Pattern_2)
            grpPattern_2.Visibility = shiyouGrpVisible;

            //科目/補助科目(Pattern_1)
            //吊替基準ボタン
            grpKamoku_1.Visibility = kamokuGrpVisible;
            //科目/補助科目(Pattern_2)
            grpKamoku_2.Visibility = kamokuGrpVisible;
        }

        /// <summary>
        /// 業者別見積ヘッダ設定
        /// </summary>
        public async Task<bool> ChangeGyoushabetsuAsync() 
        {
            // Completes at once with true. Nothing is awaited, and no header or data is changed
            // here.
            return true;
        }
        /// <summary>
        /// 業者別見積ヘッダ設定
        /// </summary>
        public void ChangeGyoushabetsuHeaderSetting()
        {
            // Mirrors ChangeKamokubetsuHeaderSetting but keys on GYOUSHABETSU. grpDefault,
            // hyojiRetsuPanel and grpPattern_1/2 are written by both methods, so calling one after
            // the other leaves those groups as the second call set them.
            Visibility shiyouGrpVisible = Visibility.Collapsed;
            Visibility gyoushabetsuGrpVisible = Visibility.Collapsed;

            switch (ShoriMode)
            {
                case E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU:
                    shiyouGrpVisible = Visibility.Collapsed;
                    gyoushabetsuGrpVisible = Visibility.Visible;
                    break;
                default:
                    shiyouGrpVisible = Visibility.Visible;
                    gyoushabetsuGrpVisible = Visibility.Collapsed;
                    break;
            }

            //Defaultヘッダー用
            //0:使用期間(Pattern_1)
            grpDefault.Visibility = shiyouGrpVisible;
            if (hyojiRetsuPanel != null)
                hyojiRetsuPanel.Visibility = shiyouGrpVisible;

            //Pattern_1
            //使用期間(Pattern_1)
            //吊替基準ボタン
            grpPattern_1.Visibility = shiyouGrpVisible;
            //Pattern_2
            //使用期間(Pattern_2)
            grpPattern_2.Visibility = shiyouGrpVisible;

            //業者(Pattern_1)
            grpGyousha_1.Visibility = gyoushabetsuGrpVisible;
            //業者(Pattern_2)
            grpGyousha_2.Visibility = gyoushabetsuGrpVisible;
        }
        /// <summary>
        /// 単価自動更新ヘッダ設定
        /// </summary>
        public async Task<bool> ChangeFuncUpdateTankaJidoAsync()
        {
            //モード変更開始（通常モードでは保存して入り、単価自動更新モードでは戻る）
            return await SwitchUpdateTankaJidoModeAsync();
        }
        /// <summary>
        /// 単価自動更新スプレッドにフォーカスを当てる処理
        /// </summary>
        public void SetUpdateTnJidoSpreadFocus()
        {
            // Queues the focus call on the dispatcher instead of running it now. The spread then
            // gets focus after work already queued on the UI thread, such as layout after a
            // visibility change, has been processed.
            Win.Dispatcher.BeginInvoke(new Action(delegate
            {
                updateTnJidoSpread.Focus();
            }));
        }
		/// <summary>
		/// Only NORMAL mode hands the move to kaisoIdoAsync. In every other mode it returns false
		/// without doing anything.
		/// </summary>
		public async Task<bool> KaisoIdo(E010_MitsumoriCommon.KAISO_IDO_KBN prm)
		{
			// 標準の場合
			if (ShoriMode == MCommon.SHORI_MODE.NORMAL)
			{
				return await this.kaisoIdoAsync(prm);
			}

			return false;
		}

		/// <summary>
		/// Returns true only when the server call gives a result and the estimate reloads. Each
		/// early exit returns false: no rows, lock refused, null result, or a failed refresh.
		/// </summary>
		private async Task<bool> kaisoIdoDown()
		{
			bool ret = false;
			// Reads every row of the main spread, not just the selection, so all shown breakdowns
			// are sent as the items to move.
			IEnumerable<VmUchiwakeView> sourceView = this.DataControl.GetUMainViewByAllRange(this.spread, false);
			if (sourceView.Count() == 0)
			{
				return ret;
			}
			// 選択中の内訳を排他
			long? selectedUchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
			// The same number is passed as both the new and the old number to lock, so only the
			// selected breakdown is locked. If the lock fails, nothing is sent.
			if (!(await this.SetHaitaAsync(selectedUchiwakeNo, selectedUchiwakeNo, false)))
			{
				return ret;
			}
			// 選択した内訳を、現在の内訳の一つ下の階層へ移す
			List<UdtIOUchiwakeInf> sinUchiwakeInfList = sourceView.Select(A => A.UchiwakeKihon).ToList();
			// The destination is the current property and the selected breakdown. The
			// display-number list is sent empty.
			K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKaisoIdoPrm wsPrm = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKaisoIdoPrm
			{
				IdosakiBukenNo = this.BukenInfo.BUKEN_NO,
				IdosakiUchiwakeNo = selectedUchiwakeNo,
				UchiwakeInfList = sinUchiwakeInfList,
				UchiwakeDispNoList = new List<UdtUchiwakeDispNo>()
			};
			IEnumerable<UdtWriteMitsumoriRet> writeRet = await this.KaisoIdoDownAsync(wsPrm);
			// UPDATE_CD is cleared on every sent item before the result is checked, so it is
			// cleared even when the call fails.
			foreach (UdtIOUchiwakeInf writeInf in sinUchiwakeInfList)
			{
				writeInf.UPDATE_CD = null;
			}
			if (writeRet == null)
			{
				// A null result is treated as a communication failure. The error is shown and the
				// spread is not reloaded.
				MessageBox.Show(this.Win, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
				return ret;
			}
			// The selection range is restored only after a successful reload, because the reload
			// rebuilds the spread rows.
			if (await this.RefreshMitsumori())
			{
				this.spreadSelectRange(this.spread);
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// 計算式を持つ列の場合、編集を開始する
		/// </summary>
		private void executeBeginEdit()
		{
			// Acts on the main spread only, whichever spread is visible.
			var targetSpread = spread;

			// アクティブセルの列名が無い場合は何もしない
			if (string.IsNullOrEmpty(targetSpread.ActiveCellPosition.ColumnName))
			{
				return;
			}

			// The column name is parsed into header info, and only its ItemName chooses the case.
			// Columns with other item names never start editing here.
			var columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(targetSpread.ActiveCellPosition.ColumnName);

			switch (columnHeader.ItemName)
			{
				case "UCHIWAKE_TN":
				case "UCHIWAKE_SU":
				case "SEKEI_SU":
				case "MEISAI_TN":
				case "MEISAI_SU":
					// 計算式が存在する場合は編集開始
					var keisanshiki = getKeisanshikiString(targetSpread.ActiveCellPosition.Row, columnHeader);
					// A null return means the cell has no formula. The cell then stays out of edit
					// mode, and the typed key goes through normal handling.
					if (keisanshiki != null)
					{
						// The flag is set before the edit command runs, so it already holds when
						// editing starts without a typed character.
						isEditWithoutChar = true;
						targetSpread.EditCommands.BeginEdit.Execute(null);
					}
					break;
			}
		}

		/// <summary>
		/// 選択ノードの親ノード以外のツリーノードを折りたたむ
		/// </summary>
		/// <param name="topTree">対象のツリー</param>
		/// <param name="selectedNode">選択ノード</param>
		private void closeTree(VmTree<UdtReadBeshiOyaTreeRet> topTree, VmTree<UdtReadBeshiOyaTreeRet> selectedNode)
		{
			// Holds the ancestors of selectedNode, which are the nodes that must not be collapsed.
			List<VmTree<UdtReadBeshiOyaTreeRet>> exceptParentNodeList = new List<VmTree<UdtReadBeshiOyaTreeRet>>();

			// 末端のノードから親ノードを取得し、リストに格納
			setParentNodeList(topTree, selectedNode, exceptParentNodeList);

			// ツリーのトップ配下のノードで、リストに格納していない全てのノードを折りたたむ
			closeTreeNode(topTree, exceptParentNodeList);
			// The root is opened last. closeTreeNode only visits children, so the root is never
			// collapsed by it. The ancestors are left in their current expanded state, not forced
			// open. selectedNode itself is not in the list, so it is collapsed. If selectedNode is
			// not found, the list is empty and every node below the root is collapsed.
			topTree.IsExpanded = true;
		}
		/// <summary>
		/// ターゲットノードの親ノードをリストに格納し、上階層に向かって進める
		/// </summary>
		/// <param name="targetTree">対象のツリー</param>
		/// <param name="targetNode">ターゲットノード</param>
		/// <param name="parentNodeList">親ノードリスト</param>
		private void setParentNodeList(VmTree<UdtReadBeshiOyaTreeRet> targetTree, VmTree<UdtReadBeshiOyaTreeRet> targetNode, List<VmTree<UdtReadBeshiOyaTreeRet>> parentNodeList)
		{
			// A null node ends the climb. This also covers a call with no node selected.
			if (targetNode == null)
			{
				return;
			}

			// ひとつ上の親ノードを取得
			var parentNode = searchParentNode(targetTree, targetNode);
			// Each step searches again from the root, so for a node at depth d the tree is
			// searched d times. The climb stops at the root because the root has no parent in its
			// own tree. For example, with root R > A > B and B selected, the list becomes [A, R].
			if (parentNode != null)
			{
				// ノードをリストに格納
				parentNodeList.Add(parentNode);
				// 1段上のノードで再帰処理（親ノードをセット）
				setParentNodeList(targetTree, parentNode, parentNodeList);
			}
		}
		/// <summary>
		/// 引数に指定した以外のツリーノードを折りたたむ
		/// </summary>
		/// <param name="targetTree">対象のツリー</param>
		/// <param name="escapeNodeList">引数に指定したノード</param>
		/// <returns></returns>
		private void closeTreeNode(VmTree<UdtReadUchiwakeTreeRet> targetTree, List<VmTree<UdtReadUchiwakeTreeRet>> escapeNodeList)
		{
			// A node with null Children is a leaf, and the recursion ends there.
			if (targetTree.Children != null)
			{
				foreach (var item in targetTree.Children)
				{
					// リストに格納したノード以外を折りたたむ
					if (!escapeNodeList.Contains(item))
					{
						// Contains compares by Equals, so the match depends on how the node type
						// defines equality. Nodes in the list keep their current state.
						item.IsExpanded = false;
					}
					// 同じ処理を下階層のノードに対して再帰的に処理
					closeTreeNode(item, escapeNodeList);
				}
			}
		}
		/// <summary>
		/// 引数に指定した以外のツリーノードを折りたたむ
		/// </summary>
		/// <param name="targetTree">対象のツリー</param>
		/// <param name="escapeNodeList">引数に指定したノード</param>
		/// <returns></returns>
		private void closeTreeNode(VmTree<UdtReadBeshiOyaTreeRet> targetTree, List<VmTree<UdtReadBeshiOyaTreeRet>> escapeNodeList)
		{
			// Same walk as the overload above, for UdtReadBeshiOyaTreeRet nodes. This is the
			// overload that closeTree calls.
			if (targetTree.Children != null)
			{
				foreach (var item in targetTree.Children)
				{
					// リストに格納したノード以外を折りたたむ
					if (!escapeNodeList.Contains(item))
					{
						item.IsExpanded = false;
					}
					// 同じ処理を下階層のノードに対して再帰的に処理
					closeTreeNode(item, escapeNodeList);
				}
			}
		}

		/// <summary>
		/// ネストしたDataObjectの階層から親の所属を取得する
		/// </summary>
		/// <param name="targetList">対象ツリー</param>
		/// <param name="targetNode">ターゲットノード</param>
		/// <returns>targetNodeの親が所属するVmTree</returns>
		private VmTree<UdtReadBeshiOyaTreeRet> searchParentNode(VmTree<UdtReadBeshiOyaTreeRet> targetTree, VmTree<UdtReadBeshiOyaTreeRet> targetNode)
		{
			// Depth-first search that returns the first parent found. If the same node appears
			// twice, only the first occurrence in child order counts.
			if (targetTree.Children != null)
			{
				foreach (var item in targetTree.Children)
				{
					//親ノードに指定されたターゲットノードが直下にならぶ場合
					if (item.Equals(targetNode))
					{
						// The node whose Children hold the target is its parent, so targetTree
						// itself is returned.
						return targetTree;
					}
					//ネストしている場合は末端まで再帰的に処理
					VmTree<UdtReadBeshiOyaTreeRet> wkParent = searchParentNode(item, targetNode);
					if (wkParent != null)
					{
						// A non-null result from a subtree is passed straight up, which stops the
						// search of any later siblings.
						return wkParent;
					}
				}
			}
			// 末端までターゲットノードが存在しない場合
			return null;
		}

		/// <summary>
		/// 設定値がキャッシュの開閉階層番号以前ならTrueを返却
		/// </summary>
		/// <param name="oldUchwakeNo">変更前内訳番号</param>
		/// <returns></returns>
		public async Task<bool> oldUchiwakeNoHaitaCheck(long? oldUchwakeNo)
		{
			// 変更前の内訳があれば、その内訳も排他の対象にする
			return await Task.FromResult(oldUchwakeNo != null);
		}

		/// <summary>
		/// 見積ヘッダの現場管理費関連項目のセットを行う
		/// </summary>
		private void setHeaderAFS()
		{
			// Uses the first entry with MOTO_TEI_KBN equal to 0. If there is none, the header
			// fields keep their old values.
			var opCode6Item = genbaKanrihiList_opcd6.Where(x => x.MOTO_TEI_KBN == 0).FirstOrDefault();

			if (opCode6Item != null)
			{
				// OP CODE 6 - 現場管理費 - 下段の歩掛
				#region OP CODE 6

				headerBindObject1.SO_GOKEI = bukenKingaku[0].Value.ToString($"###,###,###,##0.####");
				headerBindObject2.SO_GOKEI = bukenKingaku[1].Value.ToString($"###,###,###,##0.####");
				var sogokei_KG = opCode6Item.SOGOKEI_KG;
				// The cost is based on the amount left after subtracting SOGOKEI_KG. For example,
				// 1,000,000 minus 200,000 gives 800,000, which is then multiplied by the fixed
				// operation-code-6 rate.
				var genbaJSKG = (bukenKingaku[0].Value - sogokei_KG) * (decimal)K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.LANRANOR_GENBA_RT_OPCD_6;
				// 現場管理費
				decimal? genbakanrihi_opcd6 = CommonUtility.EffectiveDigit(genbaJSKG, 0, CommonUtility.EFFECTIVE_TYPE.BANKERS_ROUNDING);
				// 見積画面
				headerBindObject1.GENBAKANRIHI_OPCD6 = genbakanrihi_opcd6.Value.ToString($"###,###,###,##0.####");
				// 総合計（現場管理費込）
				decimal? keiArray3 = bukenKingaku[0] + genbakanrihi_opcd6;
				// 見積画面
				headerBindObject1.GENBAKANRISUM_OPCD6 = keiArray3.Value.ToString($"###,###,###,##0.####");
				// 差額
				decimal? keiArray4 = bukenKingaku[1] - keiArray3;
				// 見積画面
				headerBindObject2.SONEKIGAKU_OPCD6 = keiArray4.Value.ToString($"###,###,###,##0.####");



				// 差益率
				decimal? keiArray5 = 0;

				// Guards the division. With bukenKingaku[1] equal to 0, the rate stays 0 and shows
				// as "0.0%".
				if (bukenKingaku[1] != 0)
				{
					// Example: a difference of 100,000 on 1,200,000 gives about 0.0833. After
					// EffectiveDigit rounding, the "0.0%" format multiplies by 100 and shows
					// "8.3%".
					keiArray5 = CommonUtility.EffectiveDigit(keiArray4 / bukenKingaku[1], 3, CommonUtility.EFFECTIVE_TYPE.BANKERS_ROUNDING);
				}

				// 見積画面
				headerBindObject2.SONEKIRITSU_OPCD6 = keiArray5.Value.ToString($"0.0%"); // 画面上に差益率は四捨五入で表示してほしいと希望あり
																						 // OP CODE 6 - 現場管理費 - 下段の歩掛
				#endregion
			}
		}
		/// <summary>
		/// 画面上部の再計算処理を行う
		/// </summary>
		public async Task<bool> ReCalcHeader_OPCD6()
		{
			// 現場管理費取得
			var genbaKanrihi_Item = await getGenbaKanrihiAFS(null);
			// 要素数が１以上ある場合
			if (genbaKanrihi_Item != null && genbaKanrihi_Item.Count() >= 1)
			{
				// 切替処理・セット
				setHeaderAFS();
			}

			return true;
		}

		/// <summary>
		/// OP CODE 6 - 現場管理費 - 下段の歩掛におけるWPF表示制御
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void valMitsumoriSonekiRt_OPCD6_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// パーセント表記で切替
			valMitsumoriSonekiRt_OPCD6.Text = headerBindObject2.SONEKIRITSU_OPCD6; e.Handled = true;
		}

		/// <summary>
		/// 処理モードによるビューの全体の表示切替
		/// </summary>
		public void ChangeModeVisibility()
		{
			// Each listed mode sets the visibility of its own set of controls. A mode not listed
			// changes nothing here, but the calls after the switch still run.
			switch (ShoriMode)
			{
				case MCommon.SHORI_MODE.NORMAL:
					treePane.Visibility = System.Windows.Visibility.Visible;
					uchiwakeTree.Visibility = System.Windows.Visibility.Visible;
					kamokubetsuTree.Visibility = System.Windows.Visibility.Collapsed;
					spread.Visibility = System.Windows.Visibility.Visible;
					shitaSpread.Visibility = System.Windows.Visibility.Collapsed;
					simulationSpread.Visibility = System.Windows.Visibility.Collapsed;
					KamokubetsuSpread.Visibility = System.Windows.Visibility.Collapsed;
					updateTnJidoSpread.Visibility = System.Windows.Visibility.Collapsed;

					//見積画面操作可、ステータスバーの開閉制御可
					Win.statusKaiPage.Visibility = System.Windows.Visibility.Visible;
					// Only NORMAL shows the status page and allows it to be opened or closed.
					// Every other listed mode hides it and clears canSetStatusKaiPage.
					canSetStatusKaiPage = true;

					// The level-total labels are shown only here. They are hidden only for the
					// narrowing simulations. Other modes leave them as they were.
					titleKaisoKei_1.Visibility = System.Windows.Visibility.Visible;
					titleKaisoKei_2.Visibility = System.Windows.Visibility.Visible;
					valKaisoKei_1.Visibility = System.Windows.Visibility.Visible;
					valKaisoKei_2.Visibility = System.Windows.Visibility.Visible;

					break;
				case MCommon.SHORI_MODE.SHITA_MITSUMORI:
					treePane.Visibility = System.Windows.Visibility.Visible;

					// The tree follows SHORI_CODE. If SHORI_CODE is neither NORMAL nor
					// KAMOKUBETSU, both trees keep their current visibility.
					if(SHORI_CODE == MCommon.SHORI_MODE.NORMAL)
					{
						uchiwakeTree.Visibility = System.Windows.Visibility.Visible;
						kamokubetsuTree.Visibility = System.Windows.Visibility.Collapsed;
					}		
					else if(SHORI_CODE == MCommon.SHORI_MODE.KAMOKUBETSU)
					{
						uchiwakeTree.Visibility = System.Windows.Visibility.Collapsed;
						kamokubetsuTree.Visibility = System.Windows.Visibility.Visible;
					}

					spread.Visibility = System.Windows.Visibility.Collapsed;
					shitaSpread.Visibility = System.Windows.Visibility.Visible;
					simulationSpread.Visibility = System.Windows.Visibility.Collapsed;
					KamokubetsuSpread.Visibility = System.Windows.Visibility.Collapsed;
					updateTnJidoSpread.Visibility = System.Windows.Visibility.Collapsed;
					//見積画面操作不可、ステータスバーの開閉制御不可
					Win.statusKaiPage.Visibility = System.Windows.Visibility.Collapsed;
					canSetStatusKaiPage = false;
					break;
				case MCommon.SHORI_MODE.SIMULATION:
					// The two narrowing simulations hide the whole tree pane and the level totals.
					// Other simulations keep the tree, chosen by SHORI_CODE.
					if (SimulationFunc == MCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA || SimulationFunc == MCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO)
					{
						treePane.Visibility = System.Windows.Visibility.Collapsed;
						uchiwakeTree.Visibility = System.Windows.Visibility.Collapsed;
						kamokubetsuTree.Visibility = System.Windows.Visibility.Collapsed;
						titleKaisoKei_1.Visibility = System.Windows.Visibility.Collapsed;
						titleKaisoKei_2.Visibility = System.Windows.Visibility.Collapsed;
						valKaisoKei_1.Visibility = System.Windows.Visibility.Collapsed;
						valKaisoKei_2.Visibility = System.Windows.Visibility.Collapsed;
					}
					else
					{
						treePane.Visibility = System.Windows.Visibility.Visible;

                        // Unlike the SHITA_MITSUMORI case, this is a two-way choice. Any
                        // SHORI_CODE other than KAMOKUBETSU shows the breakdown tree.
                        if (SHORI_CODE == MCommon.SHORI_MODE.KAMOKUBETSU)
                        {
                            uchiwakeTree.Visibility = System.Windows.Visibility.Collapsed;
                            kamokubetsuTree.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            uchiwakeTree.Visibility = System.Windows.Visibility.Visible;
                            kamokubetsuTree.Visibility = System.Windows.Visibility.Collapsed;
                        }                            
					}

					spread.Visibility = System.Windows.Visibility.Collapsed;
					shitaSpread.Visibility = System.Windows.Visibility.Collapsed;
					simulationSpread.Visibility = System.Windows.Visibility.Visible;
					KamokubetsuSpread.Visibility = System.Windows.Visibility.Collapsed;
					updateTnJidoSpread.Visibility = System.Windows.Visibility.Collapsed;
					//見積画面操作不可、ステータスバーの開閉制御不可
					Win.statusKaiPage.Visibility = System.Windows.Visibility.Collapsed;
					canSetStatusKaiPage = false;
					break;
				case MCommon.SHORI_MODE.KAMOKUBETSU:
					treePane.Visibility = System.Windows.Visibility.Visible;
					uchiwakeTree.Visibility = System.Windows.Visibility.Collapsed;
					kamokubetsuTree.Visibility = System.Windows.Visibility.Visible;
					spread.Visibility = System.Windows.Visibility.Collapsed;
					shitaSpread.Visibility = System.Windows.Visibility.Collapsed;
					simulationSpread.Visibility = System.Windows.Visibility.Collapsed;
					KamokubetsuSpread.Visibility = System.Windows.Visibility.Visible;
					updateTnJidoSpread.Visibility = System.Windows.Visibility.Collapsed;
					//見積画面操作不可、ステータスバーの開閉制御不可
					Win.statusKaiPage.Visibility = System.Windows.Visibility.Collapsed;
					canSetStatusKaiPage = false;
					break;
				case MCommon.SHORI_MODE.UPDATE_TN_JIDO:
					// Keeps the breakdown tree but swaps the main spread for updateTnJidoSpread.
					// SetUpdateTnJidoSpreadFocus is what focuses that spread.
					treePane.Visibility = System.Windows.Visibility.Visible;
					uchiwakeTree.Visibility = System.Windows.Visibility.Visible;
					kamokubetsuTree.Visibility = System.Windows.Visibility.Collapsed;
					spread.Visibility = System.Windows.Visibility.Collapsed;
					shitaSpread.Visibility = System.Windows.Visibility.Collapsed;
					simulationSpread.Visibility = System.Windows.Visibility.Collapsed;
					KamokubetsuSpread.Visibility = System.Windows.Visibility.Collapsed;
					updateTnJidoSpread.Visibility = System.Windows.Visibility.Visible;
					//見積画面操作不可、ステータスバーの開閉制御不可
					Win.statusKaiPage.Visibility = System.Windows.Visibility.Collapsed;
					canSetStatusKaiPage = false;
					break;

				case MCommon.SHORI_MODE.GYOUSHABETSU:
					// Shows gyoushabetsuTree and GyoushabetsuSpread. kamokubetsuTree and
					// KamokubetsuSpread are left untouched.
					treePane.Visibility = System.Windows.Visibility.Visible;
					uchiwakeTree.Visibility = System.Windows.Visibility.Collapsed;
					gyoushabetsuTree.Visibility = System.Windows.Visibility.Visible;
					spread.Visibility = System.Windows.Visibility.Collapsed;
					shitaSpread.Visibility = System.Windows.Visibility.Collapsed;
					simulationSpread.Visibility = System.Windows.Visibility.Collapsed;
					GyoushabetsuSpread.Visibility = System.Windows.Visibility.Visible;
					updateTnJidoSpread.Visibility = System.Windows.Visibility.Collapsed;
					//見積画面操作不可、ステータスバーの開閉制御不可
					Win.statusKaiPage.Visibility = System.Windows.Visibility.Collapsed;
					canSetStatusKaiPage = false;
					break;
			}
			// Runs after every mode switch, so the visibility of the display columns is always
			// reset from ViewModel.
			setHyojiretsuVisibility(ViewModel);
			// オプションコードがOPT_Pの場合
			if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.OPT_P)
			{
				// 端数処理のフォーカスが外れたタイミングで自動的に閉じる可変ウィンドウ（横）を閉じる
				CloseHasuWindow(HasuWindow_Context);

				// 端数処理のフォーカスが外れたタイミングで自動的に閉じる可変ウィンドウ（セル）を閉じる
				CloseHasuWindow(HasuWindow_Cell);
			}
		}
    }
}
