/*
 * Saves the quantities edited in the filtered estimate grid back to the server and refreshes the
 * estimate panel afterwards. updateBeforeCheck is the main path: it commits pending edits, turns
 * filtering off, validates, takes an exclusive lock through SetHaitaAsync, posts updateList with
 * updateShiborikomiData, refreshes mitPanel and clears the update flags. The save button, Ctrl+S
 * and the window-closing prompt all reach it through updateShiborikomi or directly, while the
 * filter-clear button calls updateShiborikomiData itself. The isClosingAfterSave field lets
 * Window_Closing cancel a close, save, and then close again without asking a second time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using GC_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;


using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using System.Net.Http;

using Newtonsoft.Json;

using BRATEFEN.Utility;

using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E015_020_ShiborikomiList.xaml の相互作用ロジック
	/// </summary>
	public partial class E015_020_ShiborikomiList : KXamRibbonWindow
	{
		/// <summary>
		/// 保存処理後の終了中
		/// </summary>
		private bool isClosingAfterSave = false;

		/// <summary>
		/// 更新前のチェック処理
		/// </summary>
		/// <returns></returns>
		public async Task<bool> updateBeforeCheck()
		{
			// Commits the cell edit first and then the row edit, so a value still being typed is
			// in the bound row before the checks and setUpdateData read it.
			this.spread.CommitCellEdit(true);
			this.spread.CommitRowEdit(true);

			//フィルターOFF
			this.spread.CanUserFilterColumns = false;
			// Clears every filter and resets the toggle's caption and checked state so the button
			// matches the unfiltered grid.
			this.spread.FilterDescriptions.Clear();
			this.filterOnOff.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_FILTER_OFF;
			this.filterOnOff.IsChecked = false;

			bool isShowMessage = true;

			// 行項目のチェック
			if (!this.checkOverLineItem(isShowMessage))
			{
				// A failed line-item check stops here, before any lock is taken or anything is
				// sent.
				return false;
			}

			this.setUpdateData();

			// Any entry in InvalidProperties cancels the save with an error dialog before the lock
			// is taken.
			if (mitsumoriCalc.InvalidProperties.Count > 0)
			{
				// エラー
				MessageBox.Show(
					string.Format(Resource.Message.EE010_006, "").Replace("に", "")
					, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
				return false;
			}

			// 排他制御
			if (!await this.SetHaitaAsync())
			{
				// 排他情報を表示
				var haitaInfo = new Z010_010_HaitaInfo(this.UsingList);
				// ShowDialog blocks until the user closes the lock-holder list, and only then is
				// false returned.
				haitaInfo.ShowDialog();
				return false;
			}

			// 見積データの更新
			var updateResult = await updateShiborikomiData();

			// 結果が空の場合
			if (updateResult == null)
			{
				// A null result means a sign-out status or no response object; the window is
				// closed and false is returned.
				MessageBox.Show(Resource.Message.EZ999_006, String.Empty, MessageBoxButton.OK, MessageBoxImage.Error);

				this.Close();
				return false;
			}

			// The option code decides which panel refresh runs after a successful write.
			App app = (App)Application.Current;

			// ユーザー見積取込を使用する場合
			if (app.OptionCode == ClientConstant.OPT_CODE.V6_21805)
			{
				// E010見積画面(見積編集)読込表示処理
				await this.mitPanel.RefreshMitsumori_OP5(true);
			}
			// 満たさない場合
			else
			{
				// E010見積画面(見積編集)読込表示処理
				await this.mitPanel.RefreshMitsumori();
			}

			// 更新データの初期化
			this.mitsumoriCalc.DataUpdateFlg = false;
			// Both flags are cleared and saving is disabled only after the refresh, so the panel
			// shows the written data first.
			this.mitsumoriCalc.TekiyoUpdateFlg = false;
			this.setEnableUpdate(false);

			return true;
		}

		/// <summary>
		/// 見積データの更新
		/// </summary>
		/// <returns></returns>
		private async Task<System.Collections.Generic.IEnumerable<UdtWriteMitsumoriRet>> updateShiborikomiData()
		{
			EsHttpClient httpClient = EsHttpClient.Instance;
			// Posts this.updateList to WriteMitsumoriData; the filter-clear path sends the same
			// list through this call.
			var response = await httpClient.SendRequestAsync<WsWriteMitsumoriPrm>(this, "E010_Mitsumori.svc/WriteMitsumoriData", this.updateList);

			//レスポンスのステータスを取得
			string strStatus = ServiceUtility.GetStatus(response);

			//レスポンスのオブジェクトを取得
			if ((ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), strStatus)
					== ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.SP_SIGN_OUT
				|| ServiceUtility.GetResponseObject<System.Collections.Generic.IEnumerable<UdtWriteMitsumoriRet>>(response) == null)
			{
				// Returns null for SP_SIGN_OUT or when no response object is present; Enum.Parse
				// throws if the status text is not a name of the enum.
				return null;
			}

			// The response object is read a second time here rather than reused from the check
			// above.
			return ServiceUtility.GetResponseObject<System.Collections.Generic.IEnumerable<UdtWriteMitsumoriRet>>(response);
		}

		/// <summary>
		/// 絞込ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void shiborikomi_Click(object sender, RoutedEventArgs e)
		{
			// 確認メッセージ
			MessageBoxResult result = MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.QE015_004, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);

			if (result == MessageBoxResult.Yes)
			{
				// Local data is cleared first, so the list then sent to the server reflects the
				// cleared state.
				this.setClearData();

				//サーバデータも一応クリアする
				IEnumerable<UdtWriteMitsumoriRet> result2 = await this.updateShiborikomiData();
				if (result2 == null)
				{
					// Same handling as the save path: a null result shows the error and closes the
					// window.
					MessageBox.Show(Resource.Message.EZ999_006, String.Empty, MessageBoxButton.OK, MessageBoxImage.Error);

					this.Close();
					return;
				}

				// This path always uses the plain refresh, whatever the option code.
				await this.mitPanel.RefreshMitsumori();
				this.setBackground();
				mitsumoriCalc.DataUpdateFlg = false;
				this.setEnableUpdate(false);
			}
		}

		/// <summary>
		/// 保存ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void update_Click(object sender, RoutedEventArgs e)
		{
			// Clicking save does nothing when no change is flagged.
			if (this.mitsumoriCalc.UpdateFlg)
			{
				await this.updateShiborikomi();
			}
		}

		/// <summary>
		/// 見積数量の変更があった場合保存
		/// </summary>
		/// <returns></returns>
		private async Task<bool> updateShiborikomi()
		{
			if (this.mitsumoriCalc.UpdateFlg)
			{
				// The result of updateBeforeCheck is not passed on; updateShiborikomi returns true
				// in every case.
				await this.updateBeforeCheck();
			}
			return true;
		}

		/// <summary>
		/// 終了ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void Window_Closing(object sender, CancelEventArgs e)
		{
			// Asks only when changes exist, no save-then-close is in progress, and either the
			// option code is not V8_26005 or the panel is editable.
			if (!this.isClosingAfterSave && this.mitsumoriCalc.UpdateFlg && (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.V8_26005 || this.mitPanel.CanEdit))
			{
				MessageBoxResult result = MessageBox.Show(Resource.Message.QE015_002, Resource.Display.DLG_QUESTION,
													MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

				if (result == MessageBoxResult.Yes)
				{
					// Because this handler is async void, any code after the first await runs
					// after Closing has already returned. Closing is therefore cancelled first,
					// and the window is closed again only once the save has succeeded.
					e.Cancel = true;
					// Set before the await so that the re-issued Close, or the Close inside
					// updateBeforeCheck on a null result, skips this prompt.
					this.isClosingAfterSave = true;
					if (await this.updateBeforeCheck())
					{
						// Close is queued on the dispatcher rather than called inside this Closing
						// handler.
						this.Dispatcher.BeginInvoke(new Action(this.Close));
					}
					else
					{
						// Reset on failure so the next close attempt asks again.
						this.isClosingAfterSave = false;
					}
					return;
				}
				else if (result == MessageBoxResult.Cancel)
				{
					// Cancel keeps the window open; No falls through and closes without saving.
					e.Cancel = true;
				}
			}

			// This cleanup runs on No, on Cancel and when no prompt was shown.
			this.spread.InputBindings.Clear();

			App app = (App)Application.Current;
			if (app.OptionCode == ClientConstant.OPT_CODE.V9_33005)
			{
				this.mitPanel.Win.comTankaSetDisp.IsEnabled = true;
			}
			return;
		}

		#region 数量,歩掛の入力制御
		/// <summary>
		/// キーダウンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void spread_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			switch (e.Key)
			{
				// BackSpace押下時
				case Key.Back:
				// Delete押下時
				case Key.Delete:
					// Only Backspace and Delete are checked against the cell's input rule.
					var spread = (KSpreadGrid)sender;

					//アクティブセルがnull → return
					//BackSpaceかつ[次へ移動]がチェックあり[true]  → return
					if (spread.ActiveCell == null ||
						(e.Key == Key.Back && K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_BACKSPACE_MOVE_PREV))
					{
						// The key is left unhandled when no cell is active or when Backspace is
						// set to move to the previous cell.
						break;
					}

					// 入力不可の場合falseを戻しイベントを無効化
					if (!this.ChkCanInputTanka(spread.ActiveCell))
					{
						// Marking the key handled stops Backspace or Delete from clearing a cell
						// that does not accept input.
						e.Handled = true;
					}
					break;
				// F2押下時
				case Key.F2:
					// F2 sets isEditWithoutChar; other keys except Backspace and Delete clear it,
					// and those two leave it unchanged.
					this.isEditWithoutChar = true;
					break;

				default:
					this.isEditWithoutChar = false;

					// [Ctrl+S]
					if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && e.Key == Key.S)
					{
						//変更なし
						if (mitsumoriCalc.UpdateFlg == false)
						{
							// Ctrl+S with no changes does nothing; otherwise it saves only when
							// both the update and uwagakiHozon buttons are enabled.
							break;
						}

						// [保存]ボタン、[表に反映]ボタンが活性状態
						if (this.update.IsEnabled && this.uwagakiHozon.IsEnabled)
						{
							// 更新処理
							await this.updateShiborikomi();
						}
					}
					break;
			}
		}

		#endregion

		#region スプレッドクリックイベント
		/// <summary>
		/// スプレットクリック時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void spread_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// スプレットセル範囲外の場合
			if (!SpreadUtility.checkSpreadArea((KSpreadGrid)sender, e))
			{
				// Clicks outside the cell area, such as on headers, are ignored.
				return;
			}

			// 内訳の場合
			if (this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE)
			{
				// 選択行の内訳を検索結果に表示
				VmUchiwakeSearchRet uchiwake = (VmUchiwakeSearchRet)this.spread.SelectedItem;
				// The selected row is cast to the row type that matches uchiMeiKbn.
				UdtUchiwakeSearchRet prm = new UdtUchiwakeSearchRet();
				prm.BUKEN_NO = this.mitPanel.BukenInfo.BUKEN_NO;
				prm.OYA_UCHIWAKE_NO = uchiwake.UchiwakeInf.OYA_UCHIWAKE_NO;
				prm.UCHIWAKE_NO = uchiwake.UchiwakeInf.UCHIWAKE_NO;
				this.mitPanel.ShowSearchResult(prm);
			}
			// 明細の場合
			else if (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI)
			{
				// 選択行の明細を検索結果に表示
				VmMeisaiSearchRet meisai = (VmMeisaiSearchRet)this.spread.SelectedItem;
				UdtMeisaiSearchRet prm = new UdtMeisaiSearchRet();
				prm.BUKEN_NO = this.mitPanel.BukenInfo.BUKEN_NO;
				prm.UCHIWAKE_NO = meisai.MeisaiInf.UCHIWAKE_NO;
				// OYA_UCHIWAKE_NO takes the row's UCHIWAKE_NO, or 0 when it is null.
				prm.OYA_UCHIWAKE_NO = meisai.MeisaiInf.UCHIWAKE_NO.GetValueOrDefault();
				prm.MEISAI_NO = meisai.MeisaiInf.MEISAI_NO;
				prm.OYA_MEISAI_NO = meisai.MeisaiInf.OYA_MEISAI_NO;
				// The search-result call is awaited here, unlike the one in the breakdown branch.
				await this.mitPanel.ShowSearchResult(prm);
			}
		}

		#endregion
	}
}
