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
            Visibility shiyouGrpVisible = Visibility.Collapsed;
            Visibility kamokuGrpVisible = Visibility.Collapsed;

            // Any mode other than KAMOKUBETSU shows the period groups and hides the account
            // groups.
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
            // hyojiRetsuPanel may not exist, so it is checked before use.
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
            // Returns true without doing any work.
            return true;
        }
        /// <summary>
        /// 業者別見積ヘッダ設定
        /// </summary>
        public void ChangeGyoushabetsuHeaderSetting()
        {
            Visibility shiyouGrpVisible = Visibility.Collapsed;
            Visibility gyoushabetsuGrpVisible = Visibility.Collapsed;

            // Any mode other than GYOUSHABETSU shows the period groups and hides the contractor
            // groups.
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
            //モード変更開始
            ScreenClear(false, E010_MitsumoriCommon.SHORI_MODE.UPDATE_TN_JIDO);
            //処理モード変更
            ChangeModeVisibility();

            return true;
        }
        /// <summary>
        /// 単価自動更新スプレッドにフォーカスを当てる処理
        /// </summary>
        public void SetUpdateTnJidoSpreadFocus()
        {
            // The focus call is queued on the dispatcher, so it runs after the work currently
            // pending has finished.
            Win.Dispatcher.BeginInvoke(new Action(delegate
            {
                updateTnJidoSpread.Focus();
            }));
        }
		/// <summary>
		/// Only NORMAL and SHITA_MITSUMORI support moving between levels. Every other mode returns
		/// false.
		/// </summary>
		public async Task<bool> KaisoIdo(E010_MitsumoriCommon.KAISO_IDO_KBN prm)
		{
			// 標準の場合
			if (ShoriMode == MCommon.SHORI_MODE.NORMAL)
			{
				if (prm == E010_MitsumoriCommon.KAISO_IDO_KBN.UP)
				{
					await kaisoIdoUp();
				}
				else
				{
					await kaisoIdoDown();
				}

				return true;
			}
			// 工数内訳・科目別の場合
			else if (ShoriMode == MCommon.SHORI_MODE.SHITA_MITSUMORI)
			{
				switch (prm)
				{
					case E010_MitsumoriCommon.KAISO_IDO_KBN.UP:
						// In sub-estimate mode, UP and DOWN map to raising and lowering the
						// calculation level. Any other value does nothing.
						await FuncShisanLevelPlus();
						break;

					case E010_MitsumoriCommon.KAISO_IDO_KBN.DOWN:
						await FuncShisanLevelMinus();
						break;
				}

				return true;
			}

			return false;
		}

		private async Task<bool> kaisoIdoDown()
		{
			appConfig.LogWriteAction(MethodBase.GetCurrentMethod(), CommonLogic.LOG_WRITE_TIMING.TIMING1);
			var returnFlg = true;

			// キャッシュ階層構成以降の入力情報が存在してないかのチェック
			var existFlg = CheckCacheKaisoLevel();
			// Input cached at deeper levels would be affected. Answering No cancels the move and
			// returns false.
			if (existFlg)
			{
				if (KnockMessage.SHOW(MsgInfo.GetMsgInfo(B001_MSG.B001Q063_J), MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
				{
					return false;
				}
			}

			var tree = bindObject.DObjTree;
			var oldSelectedNode = appConfig.GetViewModelConfig.SelectedTreeNode != null ? appConfig.GetViewModelConfig.SelectedTreeNode : bindObject.DObjTree.Children.First();
			var selectedNode = oldSelectedNode;

			appConfig.GetViewModelConfig.SelectedTreeNode = selectedNode;
			TreeSize = TreeSize + 500;

			if (selectedNode != null)
			{
				// 下のレイヤを取得
				if (selectedNode.Children == null || selectedNode.Children.Count() == 0)
				{
					KnockMessage.SHOW(MsgInfo.GetMsgInfo(B001_MSG.B001E002_I));
				}

				appConfig.GetViewModelConfig.SelectedTreeNode = selectedNode;

				// 階層移動によるレイヤ保持の処理
				if (ShoriMode == MCommon.SHORI_MODE.SHITA_MITSUMORI)
				{
					//クローン作成
					//参照渡しではなく、値渡しのクローンを実行できる
					//新たに格納領域を作り、参照渡し可能な様にしてくれている。
					clsVmtreeLayer.parentNode = selectedNode.DeepCloneObject<VmTree<UdtReadUchiwakeTreeRet>>();
					clsVmtreeLayer.selectedNode = selectedNode.DeepCloneObject<VmTree<UdtReadUchiwakeTreeRet>>();

					// 選択されていたノードの下の階層を削除し、下の階層を選択する
					if (MitsumoriMeisai == null)
					{
						throw new UserException(MsgInfo.GetMsgInfo(B001_MSG.B001E097_E).MSG_TEXT);
					}

					try
					{
						mCommon.NowLoading.Show();

						// The level is raised before the detail and header rows are rebuilt for
						// it.
						appConfig.GetViewModelConfig.ShisanLevel = appConfig.GetViewModelConfig.ShisanLevel + 1;

						// 下の階層へ移動
						await (ViewModel as MitsumoriViewModel).InsertDemandTnAsync(selectedNode, selectedNode);
						// 見積明細を階層構成に合わせて再作成
						await (bindObject as EMitsumoriBindObject).SetMitsMeisaiAsync(appConfig.SessionInfomation.MitsumoriNo, appConfig.GetViewModelConfig.ShisanLevel, mode);
						// 見積ヘッダを階層構成に合わせて再作成
						await (bindObject as EMitsumoriBindObject).SetHeaderInfoAsync(appConfig.SessionInfomation.MitsumoriNo, 1);
						spreadRefresh((bindObject as EMitsumoriBindObject).MitsumoriHeader, (bindObject as EMitsumoriBindObject).MitsumoriMeisai);
						// 階層深度をキャッシュに保持
						bindObject.AddDrillDownKaisoLevel(appConfig.GetViewModelConfig.ShisanLevel);
						// キャッシュ保持内容の取得
						var bitMapdata = getCheckBitMapData();
						bindObject.AddDrillDownKaiso(appConfig.GetViewModelConfig.ShisanLevel, oldSelectedNode, SYMETEC_COMMON_LIB.DataObject.Common.CommonData.BitmapToData(bitMapdata), null);
						// 開閉階層設定の変更
						CommonLogic.TreeExpantionSelectedNode(tree, selectedNode);
						// 拡張階層が最大で表示されている場合
						if (appConfig.GetViewModelConfig.ShisanLevel == 3)
						{
							// 開閉戻るボタン、進むボタンを制御
							Win.statusKaiPage.btnKaisoForward.IsEnabled = true;
							Win.statusKaiPage.btnKaisoBack.IsEnabled = true;
						}
						else
						{
							IsEndKaisoChange = false;
							Win.statusKaiPage.btnKaisoForward.IsEnabled = false;
							Win.statusKaiPage.btnKaisoBack.IsEnabled = true;
						}

						// グリッアイテムの編集禁止
						focusEditLock();

                        FuncSet();
                        ChangeHyojiretsu(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriPanel.ViewModel.GetViewMode(), false);
                        // 階層移動時の金額再計算
                        if (appConfig.GetViewModelConfig.ShisanLevel < 3)
                        {
                            await RecalcGokeiAsync();
                            await ReCalcHeader_AaaFloor();
                            await ReCalcHeader_OPCD6();

                            await SetSokuteichiAsync();

                            // 20211228:シミュレーション画面変えて配下の工作物数量を再計算する
                            await DoSimulationKousakubutsuChange(false);
                        }

						// セルが複数選択されているかをチェック
						if (spread.CheckMultiSelectionSpread())
						{
							spread.SetActiveCell(0, 0, true);
						}
					}
					catch (Exception exception)
					{
						if (exception is UserException)
						{
							KnockMessage.SHOW(exception.Message);
						}
						else
						{
							throw;
						}
					}
					finally
					{
						mCommon.NowLoading.Close();
					}
				}

				returnFlg = true;
			}

			appConfig.LogWriteAction(MethodBase.GetCurrentMethod(), CommonLogic.LOG_WRITE_TIMING.TIMING2);
			return returnFlg;
		}

		/// <summary>
		/// 計算式を持つ列の場合、編集を開始する
		/// </summary>
		private void executeBeginEdit()
		{
			var targetSpread = spread;

			// アクティブセルの列名が無い場合は何もしない
			if (string.IsNullOrEmpty(targetSpread.ActiveCellPosition.ColumnName))
			{
				return;
			}

			var columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(targetSpread.ActiveCellPosition.ColumnName);

			// Only these quantity and unit-price columns can hold a formula that opens the editor.
			switch (columnHeader.ItemName)
			{
				case "UCHIWAKE_TN":
				case "UCHIWAKE_SU":
				case "SEKEI_SU":
				case "MEISAI_TN":
				case "MEISAI_SU":
					// 計算式が存在する場合は編集開始
					var keisanshiki = getKeisanshikiString(targetSpread.ActiveCellPosition.Row, columnHeader);
					if (keisanshiki != null)
					{
						// Marks that editing began without a typed character.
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
			List<VmTree<UdtReadBeshiOyaTreeRet>> exceptParentNodeList = new List<VmTree<UdtReadBeshiOyaTreeRet>>();

			// 末端のノードから親ノードを取得し、リストに格納
			setParentNodeList(topTree, selectedNode, exceptParentNodeList);

			// ツリーのトップ配下のノードで、リストに格納していない全てのノードを折りたたむ
			closeTreeNode(topTree, exceptParentNodeList);
			// Runs after the collapse pass, so the root always stays expanded.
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
			if (targetNode == null)
			{
				return;
			}

			// ひとつ上の親ノードを取得
			var parentNode = searchParentNode(targetTree, targetNode);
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
		/// 引数に指定した以外のツリーノードを折りたたむ
		/// </summary>
		/// <param name="targetTree">対象のツリー</param>
		/// <param name="escapeNodeList">引数に指定したノード</param>
		/// <returns></returns>
		private void closeTreeNode(VmTree<UdtReadBeshiOyaTreeRet> targetTree, List<VmTree<UdtReadBeshiOyaTreeRet>> escapeNodeList)
		{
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
			if (targetTree.Children != null)
			{
				foreach (var item in targetTree.Children)
				{
					//親ノードに指定されたターゲットノードが直下にならぶ場合
					if (item.Equals(targetNode))
					{
						return targetTree;
					}
					//ネストしている場合は末端まで再帰的に処理
					VmTree<UdtReadBeshiOyaTreeRet> wkParent = searchParentNode(item, targetNode);
					if (wkParent != null)
					{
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
			if (oldUchwakeNo != null)
			{
				var tree = bindObject.DObjTree;
				var oldSelectedNode = appConfig.GetViewModelConfig.SelectedTreeNode != null ? appConfig.GetViewModelConfig.SelectedTreeNode : bindObject.DObjTree.Children.First();
				var selectedNode = VmConvert.ConvertUchiwakeTree(oldSelectedNode, oldUchwakeNo);

				appConfig.GetViewModelConfig.SelectedTreeNode = selectedNode;

				// 階層移動によるレイヤ保持の処理
				if (ShoriMode == MCommon.SHORI_MODE.SHITA_MITSUMORI)
				{
					// クローン作成
					clsVmtreeLayer.parentNode = selectedNode.DeepCloneObject<VmTree<UdtReadUchiwakeTreeRet>>();
					clsVmtreeLayer.selectedNode = selectedNode.DeepCloneObject<VmTree<UdtReadUchiwakeTreeRet>>();

					// 選択されていたノードの下の階層を削除し、下の階層を選択する
					// 配下に下の階層が存在するノードを選択している場合、配下ノードを削除して編集状態にする
					if (MitsumoriMeisai == null)
					{
						throw new UserException(MsgInfo.GetMsgInfo(B001_MSG.B001E097_E).MSG_TEXT);
					}

					//キャッシュ
					var WkbindObject = bindObject.DeepCloneObject<EMitsumoriBindObject>();
					WkbindObject.DrillDownKaiso.Add(new DrillDownKaisoInfo(0, new List<decimal> { }, new List<DObjMitsumoriMeisai> { }));
					var TmpdTimeShisanLevelDict = WkbindObject.dTimeShisanLevelDict;
					var TmpDrillDownKaiso = WkbindObject.DrillDownKaiso;

					mCommon.NowLoading.Show();
					// IsSelectionChangeProcのフラグを即座にＯＦＦに変更
					IsSelectionChangeProcWithLock = SYMETEC_COMMON_LIB.DataObject.Common.GlobalVariable.Unlock;
					IsSelectionChanging = true;
					// 移動先の見積明細を取得
					await (ViewModel as MitsumoriViewModel).GetMitsumoriMeisaiAsync(tree);

					var viewModelResult = bindObject.GetChangeUchiwaLayer(WkbindObject);

					// On error, the children are dropped and the rows are rebuilt at the current
					// level. The return value then depends on whether the move lies within the
					// cached levels.
					if (viewModelResult.IsError)
					{
						selectedNode.Children.Clear();
						await (ViewModel as MitsumoriViewModel).InsertDemandTnAsync(selectedNode, selectedNode);

						// 見積明細を階層構成に合わせて再作成
						await bindObject.SetMitsMeisaiAsync(appConfig.SessionInfomation.MitsumoriNo, appConfig.GetViewModelConfig.ShisanLevel, mode);

						// 見積ヘッダを階層構成に合わせて再作成
						await bindObject.SetHeaderInfoAsync(appConfig.SessionInfomation.MitsumoriNo, 1);
						mCommon.NowLoading.Close();

						// 今回の開閉処理が保持データ以前かをチェック
						if (KaisoHantei(TmpDrillDownKaiso, TmpdTimeShisanLevelDict, appConfig.GetViewModelConfig.ShisanLevel))
						{
							return true;
						}
						return false;
					}

					// OPT_CODEが予測外の値の場合
					if ((ClientConstant.OPT_CODE)appConfig.OptionCode == ClientConstant.OPT_CODE.NONE)
					{
						mCommon.NowLoading.Close();
						oldSelectedNode.IsSelected = true;
						return false;
					}
					// 履歴データが存在しない場合
					else if (!viewModelResult.IsHistoryExist || !viewModelResult.IsEqual)
					{
						var hisaiWin = new HisaiNotExistWindow();
						mCommon.NowLoading.Close();

						var count = appConfig.GetViewModelConfig.ShisanLevelchk + 2;
						var level = new int[3];
						var nowlevel = new int[3];

						for (int i = 0; i <= appConfig.GetViewModelConfig.ShisanLevelchk; i++)
						{

							// The lambda assigns count to each element, so this yields count when
							// the dictionary has any keys and 0 when it is empty. Slots fill from
							// index 2 downward. For example, with ShisanLevelchk 1, count starts
							// at 3, level[2] becomes 3, level[1] becomes 2, and level[0] stays 0.
							// ShisanLevelchk above 2 would index below zero.
							level[2 - i] = (int)TmpdTimeShisanLevelDict.Keys.Select(((value, index) => value = count)).LastOrDefault();
							count--;
						}

						// n grows by one per slot checked, plus one more where a slot equals the
						// current level. The loop stops at the first slot deeper than the current
						// level.
						int n = 1;
						for (int i = 0; i <= level.Count() - 1; i++, n++)
						{
							if (appConfig.GetViewModelConfig.ShisanLevel < level[i])
								break;
							if (appConfig.GetViewModelConfig.ShisanLevel == level[i])
								n = n + 1;
						}

						// nowlevel has three slots, so only the leading levels up to the current
						// depth are copied.
						for (int i = 0; i < n; i++)
						{
							nowlevel[i] = level[i];
						}

						if (viewModelResult.IsHuseittei)
						{
							hisaiWin.Message = $"変更した吊替基準が不整合な値となりました。{Environment.NewLine}{Environment.NewLine}吊替コード：{oldSelectedNode.Value.UCHIWAKE_CD}{Environment.NewLine}吊替区分：{oldSelectedNode.Value.UCHIWAKE_KBN}{Environment.NewLine}設定前吊替内訳番号：{appConfig.GetViewModelConfig.Uchiwakeno}{Environment.NewLine}{Environment.NewLine}この様なケースではご面倒ですが、親ノードより工作部位構成を再作成ください";
						}
						else
						{
							hisaiWin.Message =
								"■【重要】　見積書はまだ作成途中です。"
								+ "\n"
								+ "\n" + "変更した吊替基準の設定により、欠損データが発生したため、一部のデータを再作成しています。"
								+ "\n"
								+ "\n" + $"※ 変更した吊替基準【{selectedNode.Value.UCHIWAKE_CD}:{selectedNode.Value.UCHIWAKE_NM}】"
								+ "\n"
								+ "\n" + $"（歩掛構成パターンコード： {OptPatternCode(Convert.ToString((int)TmpdTimeShisanLevelDict.Values.Select((value, index) => index == 0 ? value : Convert.ToInt32(0)).LastOrDefault()))}）"
								+ "\n"
								+ "\n" + $"歩掛構成パターン：{Convert.ToString((int)TmpdTimeShisanLevelDict.Values.Select((value, index) => index == 0 ? value : Convert.ToInt32(0)).LastOrDefault())} ■■■ {Convert.ToString(nowlevel[0])}" + (nowlevel[0] > 0 ? $"\n{GetPatternComboStringV2(nowlevel[0])}" : "")
								+ "\n"
								+ "\n" + $"歩掛構成パターン：{Convert.ToString((int)TmpdTimeShisanLevelDict.Values.Select((value, index) => index == 1 ? value : Convert.ToInt32(0)).LastOrDefault())} ■■■ {Convert.ToString(nowlevel[1])}" + (nowlevel[1] > 0 ? $"\n{GetPatternComboStringV2(nowlevel[1])}" : "")
								+ "\n"
								+ "\n" + $"歩掛構成パターン：{Convert.ToString((int)TmpdTimeShisanLevelDict.Values.Select((value, index) => index == 2 ? value : Convert.ToInt32(0)).LastOrDefault())} ■■■ {Convert.ToString(nowlevel[2])}" + (nowlevel[2] > 0 ? $"\n{GetPatternComboStringV2(nowlevel[2])}" : "")
								+ "\n"
								+ "\n" + "※行頭の【■ 】はフォーカス箇所"
								+ "\n"
								+ "\n" + "【 ご面倒をおかけしますが、本事象（見積書の再計算）の解除方法としまして、設定変更前の適切な"
								+ "\n" + "吊替基準を選択の上、工作部位権限（或いは連続エリア部位権限）に切り替わりましたらF5や移行/元ノード押下等の対策を実行ください。"
								+ "\n"
								+ "\n" + "歩掛構成パターンをご確認いただき、変更後の吊替基準にてFAC歩掛選択をお願いします。】";
						}

						hisaiWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
						hisaiWin.Owner = System.Windows.Application.Current.MainWindow;
						hisaiWin.ShowDialog();

						oldSelectedNode.IsSelected = true;
						spread.Focus();
						mCommon.NowLoading.Close();
						return true;
					}
					// 履歴データが不正かチェックNGの場合(警告表示)
					else if ((int)viewModelResult.ErrorKbn > 0)
					{
						selectedNode.Children.Clear();
						mCommon.NowLoading.Close();
						var hisaiWin = new HisaiNotExistWindow();
						hisaiWin.InitializeComponent();
						hisaiWin.Message = "<< 吊り替えコード（内訳番号）が不正 >>" + Environment.NewLine +
							"選択した吊り替えコードは、下位階層が存在しないため正しく選択できませんでした"
							+ Environment.NewLine
							+ Environment.NewLine +
							$"親階層OPT：{tree.Children.FirstOrDefault().Value.OPT_CD}{Environment.NewLine}" +
							$"【吊替変更前】{Environment.NewLine}" +
							$"吊替情報：{oldSelectedNode.Value.OPT_CD},{oldSelectedNode.Value.UCHIWAKE_CD},{oldSelectedNode.Value.UCHIWAKE_KBN},{oldSelectedNode.Value.UCHIWAKE_NO}{Environment.NewLine}" +
							$"パターンコード：{null}{Environment.NewLine}" +
							$"【吊替変更後】{Environment.NewLine}" +
							$"吊替情報：{selectedNode.Value.OPT_CD},{selectedNode.Value.UCHIWAKE_CD},{selectedNode.Value.UCHIWAKE_KBN},{selectedNode.Value.UCHIWAKE_NO}{Environment.NewLine}" +
							$"パターンコード：{null}";

						hisaiWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
						hisaiWin.Owner = System.Windows.Application.Current.MainWindow;
						hisaiWin.Topmost = true;
						hisaiWin.ShowDialog();

						selectedNode.IsSelected = true;
						return true;
					}

					//WkbindObject の内容からbindObject を上書き
					if (mode != OPEN_MODE.D)
					{
						await appConfig.BindObjectReSetting(WkbindObject);
					}

					// 配下ノードを削除
					// 見積板考慮外の場合は４階層目に見積板が存在しないので、配下の板工作物が列挙される際に値が残らないようにする。
					selectedNode.Children.Clear();
					appConfig.GetViewModelConfig.ShisanLevel = appConfig.GetViewModelConfig.ShisanLevel;

					// IsSelectionChangeProcのフラグはＯＦＦにしていたので、処理実行後にオンに戻す
					IsSelectionChangeProcWithLock = SYMETEC_COMMON_LIB.DataObject.Common.GlobalVariable.LockProc;
					IsSelectionChanging = false;


					currentDisp = (bindObject as EMitsumoriBindObject);

					// スプレッド再描画
					DisplayCurrentPage((DisplayCurrentPageType)DisplayCurrentPageType.CURRENT_PAGE_TYPE.NONE);

					CommonLogic.TreeExpantionSelectedNode(bindObject.DObjTree, selectedNode);

					// 削除等したので、各機能を更新
					FuncSet();
					// サマリ非表示フラグが立っている場合
					if (appConfig.GetViewModelConfig.SummaryOutputFlg == "0")
					{
						// サマリ行を非表示にする
						await SetUneComeAsync();
					}

					// 開閉戻るボタン、進むボタンを制御
					if (appConfig.GetViewModelConfig.ShisanLevelchk == 1)
					{
						Win.statusKaiPage.btnKaisoForward.IsEnabled = false;
						Win.statusKaiPage.btnKaisoBack.IsEnabled = false;
					}
					// 開閉戻るボタン、進むボタンを制御
					else
					{
						// 各ボタン初期化
						Win.statusKaiPage.btnKaisoForward.IsEnabled = true;
						Win.statusKaiPage.btnKaisoBack.IsEnabled = true;
						IsEndKaisoChange = true;
					}

					mCommon.NowLoading.Close();
					// 今回の開閉処理が保持データ以前かをチェック
					if (KaisoHantei(TmpDrillDownKaiso, TmpdTimeShisanLevelDict, appConfig.GetViewModelConfig.ShisanLevel))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 見積ヘッダの現場管理費関連項目のセットを行う
		/// </summary>
		private void setHeaderAFS()
		{
			// Only the first item with MOTO_TEI_KBN 0 is used. If there is none, the header fields
			// keep their previous text.
			var opCode6Item = genbaKanrihiList_opcd6.Where(x => x.MOTO_TEI_KBN == 0).FirstOrDefault();

			if (opCode6Item != null)
			{
				// OP CODE 6 - 現場管理費 - 下段の歩掛
				#region OP CODE 6

				headerBindObject1.SO_GOKEI = bukenKingaku[0].Value.ToString($"###,###,###,##0.####");
				headerBindObject2.SO_GOKEI = bukenKingaku[1].Value.ToString($"###,###,###,##0.####");
				var sogokei_KG = opCode6Item.SOGOKEI_KG;
				// Site management cost is the rate applied to the total minus SOGOKEI_KG of the OP
				// CODE 6 item. For example, 1,000,000 minus 200,000 at a rate of 0.1 gives 80,000.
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

				// With a zero estimate amount the ratio is left at 0, which avoids dividing by
				// zero.
				if (bukenKingaku[1] != 0)
				{
					// The ratio is rounded to three decimals before display. For example, 0.12345
					// becomes 0.123, and the "0.0%" format then multiplies by 100 to show 12.3%.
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
					canSetStatusKaiPage = true;

					titleKaisoKei_1.Visibility = System.Windows.Visibility.Visible;
					titleKaisoKei_2.Visibility = System.Windows.Visibility.Visible;
					valKaisoKei_1.Visibility = System.Windows.Visibility.Visible;
					valKaisoKei_2.Visibility = System.Windows.Visibility.Visible;

					break;
				case MCommon.SHORI_MODE.SHITA_MITSUMORI:
					treePane.Visibility = System.Windows.Visibility.Visible;

					// If SHORI_CODE is neither NORMAL nor KAMOKUBETSU, both trees keep their
					// current visibility.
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
					// Narrowing by unit price or quantity hides the tree and the level totals
					// entirely.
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
					treePane.Visibility = System.Windows.Visibility.Visible;
					uchiwakeTree.Visibility = System.Windows.Visibility.Collapsed;
					// This case does not touch kamokubetsuTree or KamokubetsuSpread. The other
					// cases never hide the contractor tree or spread.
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
			// The visible columns are re-applied after every mode switch.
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
