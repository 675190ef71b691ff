/*
 * Opens a new estimate tab (an E010_MitsumoriPanel inside a ContentPane) for a building, either
 * one picked in the building selection dialog or the building of the active panel. Both paths
 * first refuse when the open panel count has reached MAX_BUKEN_OPEN_COUNT, then count the panels
 * already open for the same building to decide whether the new tab is read-only. The selection
 * path adds option-code rules that can copy the building, force read-only or check the project.
 * Each path then awaits initPanelTaskAsync, wraps the panel in a pane on tabPane, activates it and
 * calls SetPatternComboBox.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_010_InputMitsumori.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
	{
		#region パネル追加処理
		/// <summary>
		/// 建物を選択して見積書パネルを追加する
		/// </summary>
		public async void AddSelectedBukenPanel()
		{
			// The limit is checked before the dialog opens, and equality already blocks: with a
			// setting of 5 and 5 panels open, the method shows IE010_064 formatted with 6 and
			// returns.
			int maxOpenCount = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MAX_BUKEN_OPEN_COUNT;
			if (this.PanelList.Count >= maxOpenCount)
			{
				System.Windows.MessageBox.Show(this, string.Format(Message.IE010_064, maxOpenCount + 1), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}

			// 建物選択画面の表示
			C010_010_ProjectBuken projectBuken = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT, false, true);
			projectBuken.Owner = this;
			// ShowDialog returns a nullable bool, so only an explicit false cancels here; a null
			// result carries on with SelectBuken.
			if (projectBuken.ShowDialog() == false)
			{
				return;
			}

			UdtBukenInf udtBukenInf = projectBuken.SelectBuken;

			App app = App.Current;

			if (app.OptionCode == ClientConstant.OPT_CODE.belnolia)
			{
				// When the mapping list has not been created, the method returns without a message
				// or a panel.
				if (this.originalBukenNoList == null)
				{
					return;
				}

				bool isCopied = false;
				// The loop has no break and compares against udtBukenInf.BUKEN_NO, which it
				// overwrites on a match, so later entries are compared with the new number.
				foreach (var originalBukenInf in this.originalBukenNoList)
				{
					if (udtBukenInf.BUKEN_NO == originalBukenInf.OriginalBukenNo)
					{
						//見積書共有機能でコピーしてきた場合は、見積書作成者IDが現ログインユーザと異なるため採番結果をそのまま採用する
						udtBukenInf.BUKEN_NO = originalBukenInf.NewBukenNo;
						isCopied = true;
					}
				}

				// On first selection of an original building, the row selected in the dialog's
				// grid is copied and pasted, and the pasted number replaces the chosen one. The
				// original-to-new pair is stored so that choosing the original again reuses the
				// copy through the loop above.
				if (!isCopied)
				{
					var nebugenjyou = new WsOriginalBukenNoSet();

					nebugenjyou.OriginalBukenNo = udtBukenInf.BUKEN_NO;

					// 選択した建物をコピーする
					projectBuken.copyBukenList = new List<UdtIOProjectBukenInf_List>();
					var selectedBuken = (UdtIOProjectBukenInf_List)((GcSpreadGrid)projectBuken.bukenSpread).SelectedItem;
					projectBuken.execCopy_Gaibu(selectedBuken);
					UdtBukenInf copiedBukenInf = await projectBuken.execPasteWithDeleteTrue();

					udtBukenInf.BUKEN_NO = copiedBukenInf.BUKEN_NO;
					App.Current.bukenInfo = copiedBukenInf;

					nebugenjyou.NewBukenNo = copiedBukenInf.BUKEN_NO;
					nebugenjyou.ProjectNo = copiedBukenInf.PROJECT_NO;

					originalBukenNoList.Add(nebugenjyou);
				}
			}

			// 同じ建物の既存パネルを取得する
			var PanelListBuf = PanelList.Where(A => A.BukenNo == udtBukenInf.BUKEN_NO).ToList();

			// 不正アクセスでの上書き保存防止用
			bool forcedIsReadOnlyFlag = false;

			//既に開かれている同じ建物のパネル数で分岐
			switch (PanelListBuf.Count())
			{
				// With no tab open for this building, DelBukenHaitaAsync is awaited with its
				// number before the panel is built.
				case 0:
					await this.DelBukenHaitaAsync(udtBukenInf.BUKEN_NO);
					break;
				case 1:
					// With one tab already open, the new tab takes the opposite mode: an editable
					// or null-flagged existing tab makes the new one read-only, and a read-only
					// existing tab leaves it editable.
					forcedIsReadOnlyFlag = !(PanelListBuf.First().IsReadOnly ?? false);
					break;
				// Two or more tabs for the building stop the method, so this path never opens a
				// third tab of one building.
				default:
					System.Windows.MessageBox.Show(this, string.Format(Message.IE010_015, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					return;
			}

			App walkThrough = App.Current;

			// The question is only asked when the tab is still editable, and any answer other than
			// Yes opens it read-only.
			if (walkThrough.OptionCode == ClientConstant.OPT_CODE.garretia && !forcedIsReadOnlyFlag)
			{
				MessageBoxResult resultMessage = MessageBox.Show(this, "編集可能で開きますか？", "編集確認", MessageBoxButton.YesNo, MessageBoxImage.Question);
				if (resultMessage != MessageBoxResult.Yes)
				{
					forcedIsReadOnlyFlag = true;
				}
			}

			if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)
			{
				// Read-only when the building's status text equals the dictionary value stored
				// under the C030 key or under the C010 key.
				if (udtBukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 == Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString()
					|| udtBukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 == Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString())
				{
					forcedIsReadOnlyFlag = true;
				}
			}

			switch (App.Current.OptionCode)
			{
				case ClientConstant.OPT_CODE.belsavex:
					// The login branch code is trimmed before it is compared with the category
					// 8810 name. If both are null (no branch code and no such row), they are equal
					// and the tab becomes read-only.
					var shiten = App.Current.loginInfo.shitenCode != null ? App.Current.loginInfo.shitenCode.Trim() : null;
					var hanyo = this.MitsumoriInitData.HanyoNameList.Where(
									A => A.CATEGORY_NO == 8810
								&& A.HANYO_MEISHO_KBN == 0
									).Select(A => A.HANYO_NM).FirstOrDefault();

					if (shiten == hanyo)
					{
						forcedIsReadOnlyFlag = true;
					}

					// These ribbon controls are only set here for a read-only tab; the editable
					// branch below does not touch them.
					if (forcedIsReadOnlyFlag)
					{
						this.escSLMitsumoriWarihuri.IsEnabled = false;
						this.escKyocho.IsEnabled = false;
						this.escIkatsuNebiki.IsEnabled = false;
						this.escMeisaiIchiranHyoji.IsEnabled = false;
						this.escHanyoKensaku.IsEnabled = true;

					}

					//見積書読取専用フラグが無効の時
					if (!forcedIsReadOnlyFlag)
					{
						//見積書案件が削除されていないかチェック
						UdtProjectInf projectCheck = await this.GetProjectInfAsync(udtBukenInf.PROJECT_NO);

						// Only an editable tab fetches the project. A missing or deleted project
						// ends the method with IC010_008 and opens nothing.
						if (projectCheck == null || projectCheck.DELETE_FLG == true)
						{
							MessageBox.Show(Message.IC010_008, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
							return;
						}


						var lastDate = projectCheck.KIKAN_SHURYO_DT;    //工期(終)

						if (lastDate != null)
						{
							// Only a date strictly before today counts: an end date of today stays
							// editable, and yesterday forces read-only unless
							// HasBukenAndMasterManage is true.
							if (lastDate < DateTime.Today)
							{
								if (!KengenUtility.HasBukenAndMasterManage())
								{
									System.Windows.MessageBox.Show(this, "工期(終)を過ぎているため、編集不可で開きます。", "警告",
									MessageBoxButton.OK, MessageBoxImage.Warning);
									forcedIsReadOnlyFlag = true;
								}
								else
								{
									System.Windows.MessageBox.Show(this, "工期(終)を過ぎていますが、管理者権限のため編集可能で開きます。", "確認",
									MessageBoxButton.OK, MessageBoxImage.Information);
								}
							}
						}

						// Gyosyuflg ends true only when the project's GYOSHU_NM equals the
						// category 8815 name, and it is set only on this editable path.
						this.Gyosyuflg = true;

						string koumiKamoku = MitsumoriInitData.HanyoNameList.Where(
											   A => A.CATEGORY_NO == 8815
											   && A.HANYO_MEISHO_KBN == 0
											   ).Select(A => A.HANYO_NM).FirstOrDefault();

						if (projectCheck.GYOSHU_NM != koumiKamoku)
						{
							this.Gyosyuflg = false;
						}
					}
					break;

			}

			E010_MitsumoriPanel newPanel = new E010_MitsumoriPanel(this);

			// 不正アクセスでの上書き保存防止用
			newPanel.IsReadOnly = forcedIsReadOnlyFlag;

			//見積書パネルに建物情報をセットする
			newPanel.BukenInfo = udtBukenInf;

			//見積書パネルに案件情報をセットする
			newPanel.ProjectInf = projectBuken.SelectProject;

			// readLastTimeInf runs only when this is the first panel.
			if (PanelList.Count == 0)
			{
				readLastTimeInf();
			}

			var initResult = await initPanelTaskAsync(newPanel);

			// A failed initialisation returns before any pane is created, so the built panel is
			// never shown.
			if (!initResult)
			{
				return;
			}

			if (walkThrough.OptionCode == ClientConstant.OPT_CODE.norrovik)
			{
				// For this option code, editing on ActivePanel is turned off and its spread is
				// locked after initialisation.
				this.ActivePanel.EditMode = false;
				((GcSpreadGrid)this.ActivePanel.Spread).Locked = true;

				const string BACK_COLOR = "#D1D1D1";
				BrushConverter converter = new BrushConverter();
				var setBackBrush = (Brush)converter.ConvertFromString(BACK_COLOR);

				this.comViewTypeGroup.Visibility = Visibility.Visible;
				// tabPane resources are cleared first so that the three grey brushes replace any
				// earlier entries under those keys.
				this.tabPane.Resources.Clear();
				this.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, setBackBrush);  // タブの色
				this.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.PaneHeaderActiveTextFillKey, setBackBrush);  // パネル名の色
				this.tabPane.Resources.Add(Infragistics.Windows.DockManager.DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, setBackBrush); // タブとパネル間の線の色

			}

			var contentPane = new Infragistics.Windows.DockManager.ContentPane();

			// 参照モードだった場合
			if (newPanel.IsReadOnly)
			{
				if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
				{
					// Read-only headers start with TXT_SANSHO; this option code follows it with
					// the estimate code text and the first name, while others use both name parts.
					contentPane.Header = EsClientUtility.EscapeAccessKey(Resource.Display.TXT_SANSHO + udtBukenInf.MITSUMORICODE_TXT + udtBukenInf.BUKEN_NM_1);
				}
				else
				{
					contentPane.Header = EsClientUtility.EscapeAccessKey(Display.TXT_SANSHO + udtBukenInf.BUKEN_NM_1 + udtBukenInf.BUKEN_NM_2);
				}
			}
			else
			{
				contentPane.Header = EsClientUtility.EscapeAccessKey(udtBukenInf.BUKEN_NM_1 + udtBukenInf.BUKEN_NM_2);
			}

			contentPane.Content = newPanel;

			// パネルのオプションメニュー表示時のイベント登録
			contentPane.OptionsMenuOpening += this.pane_OptionsMenuOpening;
			//閉じたパネルは破棄する
			contentPane.CloseAction = PaneCloseAction.RemovePane;
			//パネルクローズ時に
			contentPane.Closing += this.ContentPane_Closing;

			// The pane is added to tabPane before Activate, and SetPatternComboBox runs last, once
			// the pane is placed and active.
			this.tabPane.Items.Add(contentPane);

			contentPane.Activate();

			newPanel.SetPatternComboBox();
		}

		/// <summary>
		/// 選択中の建物の見積書パネルを追加する
		/// </summary>
		public async void AddActiveBukenPanel()
		{
			int maxOpenCount = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MAX_BUKEN_OPEN_COUNT;
			if (this.PanelList.Count >= maxOpenCount)
			{
				System.Windows.MessageBox.Show(this, string.Format(Message.IE010_064, maxOpenCount + 1), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return;
			}

			// No open panels means no ActivePanel to copy from, so the method returns silently.
			if (this.PanelList.Count == 0)
			{
				return;
			}

			UdtBukenInf udtBukenInf = this.ActivePanel.BukenInfo;

			// 同じ建物の既存パネルを取得する
			var PanelListBuf = PanelList.Where(A => A.BukenNo == udtBukenInf.BUKEN_NO).ToList();

			bool forcedIsReadOnlyFlag = false;

			switch (PanelListBuf.Count())
			{
				// The active building matched no open panel, so IE010_012 is shown and nothing
				// opens.
				case 0:
					System.Windows.MessageBox.Show(this, Message.IE010_012, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					return;
				case 1:
					forcedIsReadOnlyFlag = !(PanelListBuf.First().IsReadOnly ?? false);
					break;
				default:
					System.Windows.MessageBox.Show(this, string.Format(Message.IE010_015, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					return;
			}

			// This path reuses the active panel's building and project without the dialog and
			// without any option-code rules.
			E010_MitsumoriPanel newPanel = new E010_MitsumoriPanel(this);

			// As in the selection path, the second tab of the active building opens read-only
			// unless the existing tab of the same building is itself read-only.
			newPanel.IsReadOnly = forcedIsReadOnlyFlag;

			//見積書パネルに建物情報をセットする
			newPanel.BukenInfo = udtBukenInf;

			//見積書パネルに案件情報をセットする
			newPanel.ProjectInf = this.ActivePanel.ProjectInf;

			if (PanelList.Count == 0)
			{
				readLastTimeInf();
			}

			// Same initialisation as the selection path; failure leaves no pane behind.
			var initResult = await initPanelTaskAsync(newPanel);

			if (!initResult)
			{
				return;
			}

			var contentPane = new Infragistics.Windows.DockManager.ContentPane();

			// 参照モードだった場合
			if (newPanel.IsReadOnly)
			{
				// The header always uses both name parts, with TXT_SANSHO in front when the tab is
				// read-only.
				contentPane.Header = EsClientUtility.EscapeAccessKey(Display.TXT_SANSHO + udtBukenInf.BUKEN_NM_1 + udtBukenInf.BUKEN_NM_2);
			}
			else
			{
				contentPane.Header = EsClientUtility.EscapeAccessKey(udtBukenInf.BUKEN_NM_1 + udtBukenInf.BUKEN_NM_2);
			}

			contentPane.Content = newPanel;

			// パネルのオプションメニュー表示時のイベント登録
			contentPane.OptionsMenuOpening += this.pane_OptionsMenuOpening;
			//閉じたパネルは破棄する
			contentPane.CloseAction = PaneCloseAction.RemovePane;
			//パネルクローズ時に
			contentPane.Closing += this.ContentPane_Closing;

			this.tabPane.Items.Add(contentPane);

			contentPane.Activate();

			newPanel.SetPatternComboBox();
		}
		#endregion パネル追加処理
	}
}
