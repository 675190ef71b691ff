/*
 * The partial class shuts down the estimate panel and loads detail data in the background.
 * FormInitSubAsync cancels any running background load, force-closes every child and master window
 * it still holds, and releases the locks. It then detaches event handlers, drops the tree and
 * calculation lists, and forces a garbage collection. BackGroundReadMitsumoriMeisai requests
 * detail data for each other breakdown in turn and merges each result into the panel's lists. The
 * two methods share TokenAllMeisaiData: the loader creates it and clears it in a finally block,
 * and teardown calls Cancel on it so the loader's loop stops at its next check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Versioning;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.VisualBasic;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns true only after every step has run; any exception from a step stops the rest of
		/// the teardown and reaches the caller.
		/// </summary>
		private async Task<bool> FormInitSubAsync()
		{
			try
			{
				// Cancel sits in an empty catch so that a failure, such as an
				// ObjectDisposedException from a disposed source, cannot stop the windows from
				// closing.
				if (TokenAllMeisaiData != null)
				{
					try
					{
						// API：強制本体連携解除 中間件名、工事見出し、建具(大)に対して、永続キャッシュキャンセル処理を行う
						TokenAllMeisaiData.Cancel();
					}
					catch
					{
					}
				}

				// 数式画面
				if (WinFormula is not null)
				{
					// Each window field is set to null after closing, so a second teardown skips
					// it and the panel no longer holds the closed window.
					WinFormula.Close(true);
					WinFormula = null;
				}

				// 印刷画面
				if (WinPrint is not null)
				{
					WinPrint.Close();
					WinPrint = null;
				}

				// 検索画面
				if (WinKensaku is not null)
				{
					// The flag is set before Close so that it is already in place while the window
					// handles its own close.
					WinKensaku.MitWinCloseFlg = true;
					WinKensaku.Close();
					WinKensaku = null;
				}

				// 内訳明細画面
				if (WinUchiwake is not null)
				{
					WinUchiwake.MitWinCloseFlg = true;
					WinUchiwake.Close();
					WinUchiwake = null;
				}

				// 明細画面
				if (WinMeisai is not null)
				{
					WinMeisai.MitWinCloseFlg = true;
					WinMeisai.Close();
					WinMeisai = null;
				}

				// 科目者目画面
				if (WinKamokuSaimoku is not null)
				{
					WinKamokuSaimoku.MitWinCloseFlg = true;
					WinKamokuSaimoku.Close();
					WinKamokuSaimoku = null;
				}

				// 部材一覧画面
				if (WinBuzaiSelect is not null)
				{
					WinBuzaiSelect.MitWinCloseFlg = true;
					WinBuzaiSelect.Close();
					WinBuzaiSelect = null;
				}

				// 単価確認画面
				if (WinTankaCheck is not null)
				{
					WinTankaCheck.Close();
					WinTankaCheck = null;
				}

				// 数量確認画面
				if (WinSuryoCheck is not null)
				{
					WinSuryoCheck.Close();
				}

				// 全体版反映解除処理
				if (ShoriMode == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
				{
					// The unlock is awaited, and runs only in KAMOKUBETSU mode, before the master
					// windows are closed.
					await KamokuControl.KamokuHaitaUnLockAsync();
				}

				// 各マスタ画面ウインドウをクローズ
				{
					// 建物マスタウインドウ
					if (WinMstBui is not null)
					{
						// Each master window gets DoEnforceClose set before Close, in the same
						// pattern as the windows below.
						WinMstBui.DoEnforceClose = true;
						WinMstBui.Close();
						WinMstBui = null;
					}

					// 協力業者マスタウインドウ
					if (WinMstKyouryokuGyousha is not null)
					{
						WinMstKyouryokuGyousha.DoEnforceClose = true;
						WinMstKyouryokuGyousha.Close();
						WinMstKyouryokuGyousha = null;
					}

					// 材料マスタウインドウ
					if (WinMstZairyo is not null)
					{
						WinMstZairyo.DoEnforceClose = true;
						WinMstZairyo.Close();
						WinMstZairyo = null;
					}

					// 摘要マスタウインドウ
					if (WinMstTekiyo is not null)
					{
						WinMstTekiyo.DoEnforceClose = true;
						WinMstTekiyo.Close();
						WinMstTekiyo = null;
					}

					// 部分マスタウインドウ
					if (WinMstBubun is not null)
					{
						WinMstBubun.DoEnforceClose = true;
						WinMstBubun.Close();
						WinMstBubun = null;
					}

					// タイプマスタウインドウ
					if (WinMstType is not null)
					{
						WinMstType.DoEnforceClose = true;
						WinMstType.Close();
						WinMstType = null;
					}

					// 部屋マスタウィンドウ
					if (WinMstHeya is not null)
					{
						WinMstHeya.DoEnforceClose = true;
						WinMstHeya.Close();
						WinMstHeya = null;
					}

					// 単価マスタウィンドウ
					if (WinMstTanka is not null)
					{
						WinMstTanka.DoEnforceClose = true;
						WinMstTanka.Close();
						WinMstTanka = null;
					}

					// 外部単価マスタ
					if (WinMstGaibuTanka is not null)
					{
						WinMstGaibuTanka.DoEnforceClose = true;
						WinMstGaibuTanka.Close();
						WinMstGaibuTanka = null;
					}

					// セル端端数処理ウインドウ
					if (HasuWindow_Cell is not null)
					{
						HasuWindow_Cell.DoEnforceClose = true;
						HasuWindow_Cell.Close();
						HasuWindow_Cell = null;
					}

					// ユーザコード１ウィンドウ
					if (WinMstUserCd1 is not null)
					{
						WinMstUserCd1.DoEnforceClose = true;
						WinMstUserCd1.Close();
						WinMstUserCd1 = null;
					}

					// ユーザコード２ウィンドウ
					if (WinMstUserCd2 is not null)
					{
						WinMstUserCd2.DoEnforceClose = true;
						WinMstUserCd2.Close();
						WinMstUserCd2 = null;
					}

					// オプションコードが26であるかを判定
					if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.固定reku_brinetro)
					{
						// ユーザコード２(個別仕様)ウィンドウ
						if (WinMstUserCd2_Brinetro is not null)
						{
							// This window is closed only when the application's option code equals
							// that constant; under any other option code the field is left as it
							// is.
							WinMstUserCd2_Brinetro.DoEnforceClose = true;
							WinMstUserCd2_Brinetro.Close();
							WinMstUserCd2_Brinetro = null;
						}
					}

					// ユーザコード３ウィンドウ
					if (WinMstUserCd3 is not null)
					{
						WinMstUserCd3.DoEnforceClose = true;
						WinMstUserCd3.Close();
						WinMstUserCd3 = null;
					}

					// ユーザコード４ウィンドウ
					if (WinMstUserCd4 is not null)
					{
						WinMstUserCd4.DoEnforceClose = true;
						WinMstUserCd4.Close();
						WinMstUserCd4 = null;
					}

					// ユーザコード５ウィンドウ
					if (WinMstUserCd5 is not null)
					{
						WinMstUserCd5.DoEnforceClose = true;
						WinMstUserCd5.Close();
						WinMstUserCd5 = null;
					}

					// 学数マスタ更新
					CloseWinRegistGakusuMaster();
				}

				// LCAWindowを閉じる
				if (lcaWin is not null)
				{
					// IsPanelClosing is set before Close, the same pattern as the flags above.
					lcaWin.IsPanelClosing = true;
					lcaWin.Close();
					lcaWin = null;
				}

				// 被拘束建物情報を削除する
				if (IsReadOnly == false)
					await DelBukenHaitaAsync();

				// リソース解放---------------------------------------------------------------------

				// ウィンドウのイベントハンドラ
				Loaded -= E010_MitsumoriPanel_Loaded;

				// ViewModel のイベントハンドラ -----
				if (_ViewModel is not null)
					_ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

				// CheckBoxListのイベントハンドラ ---
				if (hyojiRetsu is not null)
					hyojiRetsu.SelectionChanged -= hyojiRetsu_SelectionChanged;
				// Unlike hyojiRetsu, these have no null check, so both must exist here or the
				// resulting exception ends the teardown.
				selectKbn_1.SelectionChanged -= selectKbn_SelectionChanged;
				selectKbn_2.SelectionChanged -= selectKbn_SelectionChanged;

				// ツリーのイベントハンドラ ---
				this.uchiwakeTree.ContextMenuOpening -= uchiwakeTree_ContextMenuOpening;
				// Each -= must name the same method that was added; for standard events, removing
				// a handler that was never added does nothing.
				this.uchiwakeTree.Drop -= uchiwakeTree_Drop;
				this.uchiwakeTree.MouseMove -= uchiwakeTree_MouseMove;
				this.uchiwakeTree.PreviewMouseDown -= uchiwakeTree_PreviewMouseDown;
				this.uchiwakeTree.SelectedItemChanged -= uchiwakeTree_SelectedItemChanged;
				this.uchiwakeTree.IsKeyboardFocusWithinChanged -= control_IsKeyboardFocusWithinChanged;

				// 本体見積書用スプレッドのイベントハンドラ
				this.spread.CellBeginEdit -= spread_CellBeginEdit;
				this.spread.CellEditEnded -= spread_CellEditEnded;
				this.spread.CellEditEnding -= spread_CellEditEnding;
				this.spread.ClipboardPasted -= spread_ClipboardPasted;
				this.spread.ClipboardPasting -= spread_ClipboardPasting;
				this.spread.ContextMenuOpening -= spread_ContextMenuOpening;
				this.spread.Drop -= spread_Drop;
				this.spread.EditElementShowing -= spread_EditElementShowing;
				this.spread.KeyDown -= spread_KeyDown;
				this.spread.LayoutUpdated -= spread_LayoutUpdated;
				this.spread.PreviewKeyDown -= spread_PreviewKeyDown;
				this.spread.PreviewMouseDoubleClick -= spread_PreviewMouseDoubleClick;
				this.spread.RowCollectionChanged -= spread_RowCollectionChanged;
				this.spread.SelectionChanged -= spread_SelectionChanged;

				// 本体見積書用スプレッドのEnterキー移動無効化
				this.spread.InputBindings.Clear();

				// 本体見積書用下段スプレッドのイベントハンドラ
				this.shitaSpread.CellBeginEdit -= shitaSpread_CellBeginEdit;
				this.shitaSpread.CellEditEnded -= shitaSpread_CellEditEnded;
				this.shitaSpread.RowCollectionChanged -= shitaSpread_RowCollectionChanged;
				// The lower spread shares spread_LayoutUpdated with the main spread, so that
				// handler is removed from both.
				this.shitaSpread.LayoutUpdated -= spread_LayoutUpdated;
				this.shitaSpread.EditElementShowing -= shitaSpread_EditElementShowing;

				// 本体見積書用下段のEnterキー移動無効化
				this.shitaSpread.InputBindings.Clear();

				// 本体見積書用摘要シュミレーションスプレッドのEnterキー移動無効化
				this.simulationSpread.InputBindings.Clear();

				// 本体見積書用Tn補正スプレッドのEnterキー移動無効化
				this.updateTnJidoSpread.InputBindings.Clear();

				// 本体見積書用スプレッドデータソースクリア
				this.spread.ItemsSource = null;

				// 明細データの解放
				MeisaiView = null;
				UchiwakeView = null;

				// 内訳ツリーの解放
				if (treeData is not null)
					TreeUtility.Cleaning((IEnumerable<VmTree<UdtReadBeshiOyaTreeRet>>)treeData);
				// TreeUtility.Cleaning runs only on a non-null tree, but both tree fields are
				// nulled either way. This also leaves treeDataList null, which the background
				// loader needs to be non-null.
				treeData = null;
				treeDataList = null;

				// --- 内訳 ---
				var uc = MitsumoriCalc.UchiwakeCalc;
				// The reference is copied to a local and the field is cleared first, so
				// MitsumoriCalc no longer exposes the object while its lists are emptied.
				MitsumoriCalc.UchiwakeCalc = null;
				if (uc is not null)
				{
					// リストのクリア
					if (uc.UchiwakeDetailList is not null)
						uc.UchiwakeDetailList.Clear();
					if (uc.UchiwakeKeihiList is not null)
						uc.UchiwakeKeihiList.Clear();
					if (uc.UchiwakeList is not null)
						uc.UchiwakeList.Clear();
					if (uc.UchiwakeRomuList is not null)
						uc.UchiwakeRomuList.Clear();
					if (uc.UchiwakeTekiyoList is not null)
						uc.UchiwakeTekiyoList.Clear();

					// For these parent and top lists only the references are dropped; Clear is not
					// called on them.
					uc.OyaUchiwakeDetailList = null;
					uc.OyaUchiwakeList = null;
					uc.TopUchiwakeDetailList = null;
					uc.TopUchiwakeList = null;

					uc.UchiwakeDetailList = null;
					uc.UchiwakeKeihiList = null;
					uc.UchiwakeList = null;
					uc.UchiwakeRomuList = null;
					uc.UchiwakeTekiyoList = null;

					uc = null;
				}

				// --- 明細 ---
				var mc = MitsumoriCalc.MeisaiCalc;
				MitsumoriCalc.MeisaiCalc = null;
				if (mc is not null)
				{
					// リストのクリア
					if (mc.IshikiDetailList is not null)
						mc.IshikiDetailList.Clear();
					if (mc.KohiDetailList is not null)
						mc.KohiDetailList.Clear();
					if (mc.MeisaiDetailList is not null)
						mc.MeisaiDetailList.Clear();
					if (mc.MeisaiList is not null)
						mc.MeisaiList.Clear();
					if (mc.MeisaiDALRIVOBiko is not null)
						mc.MeisaiDALRIVOBiko.Clear();
					if (mc.MeisaiTekiyoList is not null)
						mc.MeisaiTekiyoList.Clear();

					// The external detail lists are cleared and released along with the others.
					if (mc.GaibuMeisaiDetailList is not null)
						mc.GaibuMeisaiDetailList.Clear();
					if (mc.GaibuMeisaiTekiyoList is not null)
						mc.GaibuMeisaiTekiyoList.Clear();

					mc.IshikiDetailList = null;
					mc.KohiDetailList = null;
					mc.MeisaiDetailList = null;
					mc.MeisaiList = null;
					mc.MeisaiDALRIVOBiko = null;
					mc.MeisaiTekiyoList = null;

					mc.OyaUchiwakeDetailList = null;
					mc.OyaUchiwakeKeihiList = null;
					mc.OyaUchiwakeList = null;
					mc.TopUchiwakeDetailList = null;
					mc.TopUchiwakeList = null;
					mc.GaibuMeisaiDetailList = null;
					mc.GaibuMeisaiTekiyoList = null;

					mc = null;
				}

				// ガベージコレクションを実行
				GC.Collect();
				// GC.Collect above forces a collection right after all references have been
				// released.
				return true;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Because the method is async void, the caller cannot await it, and a rethrown exception
		/// goes to the synchronization context rather than to the caller. priorityNo names the
		/// breakdown to skip. A null priorityNo skips nothing, because each number in the loop is
		/// non-null and so never equals null.
		/// </summary>
		private async void BackGroundReadMitsumoriMeisai(long? priorityNo)
		{
			try
			{
				WsMeisaiSelect ws = null;
				WsMeisaiData MeisaiData = null;

				// 他内訳の明細取得（優先内訳表示順でループ※ソートが必要）
				TokenAllMeisaiData = new CancellationTokenSource();
				// A fresh cancellation source is created just before this, and the merged flag is
				// reset, on each run.
				IsMergedMeisaiData = false;

				try
				{
					// Only breakdowns of kind 0 with a number are taken, in list order. ToArray
					// takes a snapshot so that changes to treeDataList during the awaits do not
					// affect the loop. For example, numbers [3, 5, 7] with priorityNo 5 lead to
					// requests for 3 and then 7.
					foreach (var uchiwakeNo in treeDataList.Where(A => A.UCHIWAKE_SHUBETSU_KBN == 0 && A.UCHIWAKE_NO is not null).Select(A => A.UCHIWAKE_NO).ToArray())
					{
						// 本体連携解除直前にタスクをキャンセル
						if (TokenAllMeisaiData.IsCancellationRequested)
							// 本体連携解除直前
							break;
						// Cancellation is checked only at the start of each pass, so a request
						// already in flight finishes before the loop stops.
						if (uchiwakeNo == priorityNo)
							// 親内訳
							continue;
						// Each breakdown gets a new request object asking for all lower details,
						// quoting vendors, common costs and ceremony items.
						ws = new WsMeisaiSelect();
						ws.BukenNo = this.BukenInfo.BUKEN_NO;
						ws.UchiwakeNo = uchiwakeNo;
						ws.IsKaiMeisaiAll = true;
						ws.IsShtaMitsumoriGyosha = true;
						ws.IsGetMeisaiKohi = true;
						ws.IsGetMeisaiIshikimono = true;

						// WebService呼出中、もしくは取得済みの場合は除外
						if (DoingUchiwakeList.Contains(ws.UchiwakeNo) || AcquiredUchiwakeList.Contains(ws.UchiwakeNo))
							continue;
						// Breakdowns that are already being fetched or already acquired are
						// skipped before any call is made. The acquired list is checked again
						// after the await, so a breakdown added while this request was pending is
						// not merged twice. A null result is not merged.
						MeisaiData = await getMeisaiDataFromWebAsync(ws);
						if (MeisaiData is not null && !AcquiredUchiwakeList.Contains(ws.UchiwakeNo))
						{
							// 「終了」か「本体連携解除」時のキャンセル終了の場合はデータ取得しない
							addAllMeisaiList(MeisaiData, true);
							addAllMeisaiViewList(ws.UchiwakeNo, MeisaiData, false, true);
							// Recording the number makes later passes and later runs skip this
							// breakdown.
							_AcquiredUchiwakeList.Add(ws.UchiwakeNo);
						}
					}
				}
				finally
				{
					// The token is cleared however the loop ends, whether it finishes, breaks or
					// throws, so teardown's null check then skips Cancel.
					TokenAllMeisaiData = null;
				}
			}
			catch
			{
				throw;
			}
		}
	}
}
