/*
 * Shows the aggregation-group simulation rows for the estimate panel's property, fetched from a
 * web service. The list can be narrowed to the breakdown numbers under the panel's current tree
 * node, and the selected rows are passed back to the panel. On load the window calls the service,
 * closes on a data error, collects the leaf breakdown numbers, and draws the grid. While open it
 * listens to the panel's calculation object: any change closes it once the panel's ViewModel flag
 * IsShukeiGroupRef is false, and a MeisaiCalc change rebuilds the filter and redraws. closeEvent
 * detaches that listener, clears the panel's ShowingGrpCd flag and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_300_ShukeiGroupRef.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_300_ShukeiGroupRef : KXamRibbonWindow
	{
		#region 定数

		/// <summary>集計コード列番号</summary>
		private const int SHUKEI_CD_COL_NO = 4;

		#endregion 定数

		/// <summary>見積パネル</summary>
		private E010_MitsumoriPanel _mitPanel;

		/// <summary>集計グループシミュレーションリスト</summary>
		private IEnumerable<UdtGroupSimulation> groupSimulationList { get; set; }

		/// <summary>内訳Noリスト</summary>
		private IEnumerable<UdtReadBeshiOyaTreeRet> uchiwakeNoList { get; set; }

		/// <summary>見積パネルクラス</summary>
		public E010_MitsumoriPanel mitPanel
		{
			get { return _mitPanel; }
			set
			{
				// Subscribing in the setter means the constructor's assignment wires the handler
				// before Loaded runs; closeEvent removes it again from the same MitsumoriCalc.
				_mitPanel = value;
				// プロパティ変更イベント追加
				_mitPanel.MitsumoriCalc.PropertyChanged += MitsumoriCalc_PropertyChanged;
			}
		}

		/// <summary>
		/// 集計グループ参照_初期化
		/// </summary>
		/// <param name="mitPanel">見積パネル</param>
		public E010_300_ShukeiGroupRef(E010_MitsumoriPanel mitPanel)
		{
			// The controls must exist before the handler can run, because
			// MitsumoriCalc_PropertyChanged touches allDispOnOff and spread.
			this.InitializeComponent();
			this.mitPanel = mitPanel;
		}

		/// <summary>
		/// 画面の表示項目設定
		/// </summary>
		public override void setWindowText()
		{
			// Column headers are set from Resource.Display where an entry is used and from literal
			// text otherwise; the names match the grid columns bound to UdtGroupSimulation rows.
			Title                     = Resource.Display.WIN_E010_300;
			home.Caption              = Resource.Display.MENU_HOME;
			appMenuClose.Caption      = Resource.Display.BTN_CLOSE;
			menuTab.Header            = Resource.Display.TXT_MENU;
			sortfilter.Caption        = Resource.Display.TXT_SORT_FILTER;
			sortOnOff.Caption         = Resource.Display.BTN_SORT_OFF;
			filterOnOff.Caption       = Resource.Display.BTN_FILTER_OFF;
			disp.Caption              = Resource.Display.BTN_DISP_ON_OFF;
			allDispOnOff.Caption      = Resource.Display.BTN_ALLDISP_OFF;
			updateCd.Header           = "更新区分";
			bukenNo.Header            = "物件№";
			uchiwakeNo.Header         = "内訳№";
			endUchiwakeNo.Header      = "末端内訳№";
			meisaiNo.Header           = "明細№";
			shukeiCode1.Header        = Resource.Display.TXT_CODE;
			shukeiGrpNm1Ue.Header     = "集計用グループ名称1上";
			shukeiGrpNm1Shita.Header  = Resource.Display.TXT_MEISHO;
			shukeiGrpNm2Ue.Header     = "集計用グループ名称2上";
			shukeiGrpNm2Shita.Header  = Resource.Display.TXT_KAISHA_NAME;
			shukeiGrpNm3Ue.Header     = "集計用グループ名称3上";
			shukeiGrpNm3Shita.Header  = Resource.Display.TXT_KAKERITSU;
			shukeiGrpNm4Ue.Header     = "集計用グループ名称4上";
			shukeiGrpNm4Shita.Header  = "集計用グループ名称4下";
			shukeiGrpNm5Ue.Header     = "集計用グループ名称5上";
			shukeiGrpNm5Shita.Header  = "集計用グループ名称5下";
			shukeiKg0.Header          = "集計金額0";
			shukeiKg1.Header          = "集計金額1";
			shukeiKg2.Header          = "集計金額2";
			shukeiKg3.Header          = "集計金額3";
			shukeiKg4.Header          = "集計金額4";
			shukeiKg5.Header          = "集計金額5";
			shukeiKg6.Header          = "集計金額6";
			shukeiKg7.Header          = "集計金額7";
			shukeiKg8.Header          = "集計金額8";
			shukeiKg9.Header          = "集計金額9";
			sogakuNyuryokuKg0.Header  = "総額入力金額0";
			sogakuNyuryokuKg1.Header  = "総額入力金額1";
			sogakuNyuryokuKg2.Header  = "総額入力金額2";
			sogakuNyuryokuKg3.Header  = "総額入力金額3";
			sogakuNyuryokuKg4.Header  = "総額入力金額4";
			sogakuNyuryokuKg5.Header  = "総額入力金額5";
			sogakuNyuryokuKg6.Header  = "総額入力金額6";
			sogakuNyuryokuKg7.Header  = "総額入力金額7";
			sogakuNyuryokuKg8.Header  = "総額入力金額8";
			sogakuNyuryokuKg9.Header  = "総額入力金額9";
			hasuChoseiCd0.Header      = "端数調整コード0";
			hasuChoseiCd1.Header      = "端数調整コード1";
			hasuChoseiCd2.Header      = "端数調整コード2";
			hasuChoseiCd3.Header      = "端数調整コード3";
			hasuChoseiCd4.Header      = "端数調整コード4";
			hasuChoseiCd5.Header      = "端数調整コード5";
			hasuChoseiCd6.Header      = "端数調整コード6";
			hasuChoseiCd7.Header      = "端数調整コード7";
			hasuChoseiCd8.Header      = "端数調整コード8";
			hasuChoseiCd9.Header      = "端数調整コード9";
			TankaChgRt0.Header        = "単価変更掛率0";
			TankaChgRt1.Header        = "単価変更掛率1";
			TankaChgRt2.Header        = "単価変更掛率2";
			TankaChgRt3.Header        = "単価変更掛率3";
			TankaChgRt4.Header        = "単価変更掛率4";
			TankaChgRt5.Header        = "単価変更掛率5";
			TankaChgRt6.Header        = "単価変更掛率6";
			TankaChgRt7.Header        = "単価変更掛率7";
			TankaChgRt8.Header        = "単価変更掛率8";
			TankaChgRt9.Header        = "単価変更掛率9";
			createLoginID.Header      = "作成者ログインID";
			createDate.Header         = "作成日時";
			createPG.Header           = "作成プログラム";
			updateLoginID.Header      = "更新者ログインID";
			updateDate.Header         = "更新日時";
			updatePG.Header           = "更新プログラム";
			ok.Content                = Resource.Display.BTN_OK;
			close.Content             = Resource.Display.BTN_CLOSE;
		}

		/// <summary>
		/// 画面ロードイベント
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">RouteEvent</param>
		private async void E010_300_Loaded(object sender, RoutedEventArgs e)
		{
			// On a data error the window closes before any breakdown list is built or the grid is
			// bound.
			if(!await gerGroupSimulationList())
			{
				Close();
				return;
			}

			// 内訳No取得
			List<UdtReadBeshiOyaTreeRet> addList = new List<UdtReadBeshiOyaTreeRet>();
			// A new empty list is passed each time, so duplicate removal in getUchiwakeNoList only
			// spans this one walk of the tree.
			this.uchiwakeNoList = getUchiwakeNoList(this.mitPanel.CurrentNode, addList);

			// The first draw follows the toggle's current state, so the list starts filtered by
			// breakdown number unless the toggle is checked.
			refleshSpread((bool)allDispOnOff.IsChecked);
		}

		/// <summary>
		/// 集計グループサービス呼出
		/// </summary>
		/// <returns></returns>
		private async Task<bool> gerGroupSimulationList()
		{
			// The request asks for mode 1 for the panel's property number, with breakdown and
			// detail numbers left null, so the reply covers the whole property and filtering
			// happens locally.
			WsSimulationListKey ws = new WsSimulationListKey();

			// モード：内訳指定あり
			ws.mode = 1;

			// 物件No
			ws.bukkenNo = (int)this.mitPanel.BukenInfo.BUKEN_NO;

			// 内訳No
			ws.uchiwakeNo = null;

			// 明細№
			ws.meisaiNo = null;


			// 集計グループシミュレーション結果
			HttpResponseMessage response
				= await EsHttpClient.Instance.SendRequestAsync(this, "F010_Simulation.svc/readUchiwakeGroupSimulation", ws);

			// The status text from the response is parsed into the F010 enum. Only DataError is
			// treated as failure; any other status goes on to read the body.
			if ((ServiceStatusConstant.F010_GROUP_SIMULATION_DATA_GET)Enum.Parse(typeof(ServiceStatusConstant.F010_GROUP_SIMULATION_DATA_GET), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.F010_GROUP_SIMULATION_DATA_GET.DataError)
			{
				// エラーメッセージ
				  MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011,
								  K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR,
								  MessageBoxButton.OK,
								  MessageBoxImage.Error);
				return false;

			}

			// The stored sequence is the source for every later redraw; refleshSpread filters it
			// in memory and makes no further service calls.
			this.groupSimulationList = ServiceUtility.GetResponseObject<IEnumerable<UdtGroupSimulation>>(response);

			return true;
		}

		/// <summary>
		/// 内訳Noのリストを取得
		/// </summary>
		/// <param name="node">見積ツリーのノード</param>
		/// <param name="addList">内訳Noリスト</param>
		/// <returns></returns>
		private List<UdtReadBeshiOyaTreeRet> getUchiwakeNoList(
			SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> node,
			List<UdtReadBeshiOyaTreeRet> addList)
		{
			// A node with null Children is a leaf and contributes its breakdown number; a node
			// with a non-null but empty Children list contributes nothing. Example: root → A(leaf
			// 10), B → (leaf 10, leaf 20) gives [10, 20].
			if (node.Children == null)
			{
				UdtReadBeshiOyaTreeRet udt = new UdtReadBeshiOyaTreeRet();
				udt.UCHIWAKE_NO = node.Tree.UCHIWAKE_NO;
				// This scan of the list gathered so far skips numbers already added, so each
				// breakdown number appears once.
				if (addList.Where(x => x.UCHIWAKE_NO == udt.UCHIWAKE_NO).Count() == 0)
				{
					addList.Add(udt);
				}
			}
			else
			{
				foreach (var child in node.Children)
				{
					getUchiwakeNoList(child, addList);
				}
			}

			// Returns the same list instance it was given, so the recursive calls' return values
			// can be ignored; all results accumulate in addList.
			return addList;
		}

		/// <summary>
		/// MitsumoriCalc_PropertyChanged イベント
		/// </summary>
		/// <param name="sender">パネル</param>
		/// <param name="e">イベントのパラメーター</param>
		private void MitsumoriCalc_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// IsShukeiGroupRefがfalseだったらこの画面を閉じる
			if(!((E010_MitsumoriCalculate)sender).Panel.ViewModel.IsShukeiGroupRef)
			{
				// This check runs on every property change of the calculation object, not only on
				// MeisaiCalc.
				closeEvent();
			}
		   
			// The property name is taken from the expression, so the comparison stays tied to the
			// MeisaiCalc member name.
			if(e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(()=>mitPanel.MitsumoriCalc.MeisaiCalc))
			{
				// 参照モードならこの画面を閉じる
				if(((E010_MitsumoriCalculate)sender).Panel.IsReadOnly)
				{
					closeEvent();
				}

				// 内訳No取得
				List<UdtReadBeshiOyaTreeRet> addList = new List<UdtReadBeshiOyaTreeRet>();
				// Uses the sender's panel's current node, so the filter follows whichever node the
				// panel now shows.
				this.uchiwakeNoList = getUchiwakeNoList(((E010_MitsumoriCalculate)sender).Panel.CurrentNode, addList);

				//　チェックボックスは初期化
				allDispOnOff.IsChecked = false;

				// The toggle's check state and caption are reset together, so a recalculation
				// always returns to the filtered view.
				allDispOnOff.Caption = Resource.Display.BTN_ALLDISP_OFF;

				// 一覧を再描画
				refleshSpread((bool)allDispOnOff.IsChecked);
			}
		}

		/// <summary>
		/// 一覧描画
		/// </summary>
		private void refleshSpread(bool allDispFlg)
		{
			// With the toggle checked, or when no breakdown list exists yet, every simulation row
			// is shown unfiltered.
			var gList = this.groupSimulationList;

			//　全件表示チェックボックスの値によって、内訳No単位で絞込む
			if (!allDispFlg)
			{
				if (this.uchiwakeNoList != null)
				{
					// A cross join followed by an equality test acts as a join on UCHIWAKE_NO and
					// keeps the simulation order. Because the breakdown numbers are unique, each
					// row appears at most once. Example: rows 10, 20, 30 with list [10, 20] gives
					// rows 10 and 20; an empty list gives no rows.
					gList = this.groupSimulationList.SelectMany(A => this.uchiwakeNoList, (A, B) => new { A, B })
				        .Where(a=>a.A.UCHIWAKE_NO == a.B.UCHIWAKE_NO)
				        .Select(a => a.A).ToList();
				}
			}
			// The grid is put in Reading mode before rebinding. It switches to RowSelect only when
			// there are rows, so an empty result gets no active cell at (0, 4).
			spread.OperationMode = GrapeCity.Windows.SpreadGrid.OperationMode.Reading;
			spread.ItemsSource = gList;

			if (gList.Count() > 0)
			{
				spread.RefreshCellValue();
				spread.ActiveCellPosition = new CellPosition(0, SHUKEI_CD_COL_NO);
				spread.OperationMode = GrapeCity.Windows.SpreadGrid.OperationMode.RowSelect;
			}
		}

		/// <summary>
		/// 全件表示ボタンオン・オフ
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">RouteEvent</param>
		private void allDispOnOff_Click(object sender, RoutedEventArgs e)
		{
			// The caption and the redraw both follow the toggle's new check state; a null state is
			// handled like unchecked.
			ToggleButtonTool btn = ((ToggleButtonTool)sender);

			if (btn != null)
			{
				bool? allDispFlg = btn.IsChecked;
				if (allDispFlg.GetValueOrDefault() == true && allDispFlg != null)
				{
					allDispOnOff.Caption = Resource.Display.BTN_ALLDISP_ON;
					refleshSpread((bool)btn.IsChecked);

				}
				else
				{
					allDispOnOff.Caption = Resource.Display.BTN_ALLDISP_OFF;
					refleshSpread(false);
				}
			}
		}

		/// <summary>
		/// ソートボタンオン・オフ
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">RouteEvent</param>
		private void sortOnOff_Click(object sender, RoutedEventArgs e)
		{
			ToggleButtonTool btn = ((ToggleButtonTool)sender);

			if (btn != null)
			{
				bool? sortFlg = btn.IsChecked;
				if (sortFlg.GetValueOrDefault() == true && sortFlg != null)
				{
					// Sorting is only enabled here; existing sort settings are left untouched.
					spread.CanUserSortColumns = true;
					sortOnOff.Caption = Resource.Display.BTN_SORT_ON;
				}
				else
				{
					spread.CanUserSortColumns = false;
					// Turning sorting off also drops the current sort settings, so rows go back to
					// their bound order.
					spread.SortDescriptions.Reset();
					sortOnOff.Caption = Resource.Display.BTN_SORT_OFF;
				}
			}

		}

		/// <summary>
		/// フィルタボタンオン・オフ
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">RouteEvent</param>
		private void filterOnOff_Click(object sender, RoutedEventArgs e)
		{
			ToggleButtonTool btn = ((ToggleButtonTool)sender);

			if (btn != null)
			{
				bool? filterFlg = btn.IsChecked;
				if (filterFlg.GetValueOrDefault() == true && filterFlg != null)
				{
					spread.CanUserFilterColumns = true;
					filterOnOff.Caption = Resource.Display.BTN_FILTER_ON;
				}
				else
				{
					spread.CanUserFilterColumns = false;
					// Clearing the filter settings when filtering is turned off makes rows hidden
					// by a filter visible again.
					spread.FilterDescriptions.Clear();
					filterOnOff.Caption = Resource.Display.BTN_FILTER_OFF;
				}
			}
		}

		/// <summary>
		/// 一覧リバード設定（行データ）
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">MouseButtonEventArgs</param>
		private void spread_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// A double-click commits the current selection exactly as OK does; the window stays
			// open.
			setSelectInfo();
		}

		/// <summary>
		/// OKボタン
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">RouteEvent</param>
		private void ok_Click(object sender, RoutedEventArgs e)
		{
			setSelectInfo();
		}

		/// <summary>
		/// 集計グループ情報リードバック
		/// </summary>
		private void setSelectInfo()
		{
			var selectList = new List<UdtGroupSimulation>();
			// Every selected item is cast to UdtGroupSimulation, which matches the element type
			// bound in refleshSpread.
			foreach (UdtGroupSimulation g in spread.SelectedItems)
			{
				selectList.Add(g);
			}

			// The panel receives the whole selection, which may be empty when nothing is selected.
			mitPanel.SetGroupCd(selectList);
		}

		/// <summary>
		/// 閉じるボタン
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">RouteEvent</param>
		private void close_Click(object sender, RoutedEventArgs e)
		{
			closeEvent();
		}

		/// <summary>
		/// 画面が閉じられた場合
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">イベント</param>
		private void E010_MitsumoriPanel_Closed(object sender, System.EventArgs e)
		{
			// Closing the window by other means goes through the same teardown as the close
			// button.
			closeEvent();
		}

		/// <summary>
		/// 共通のクローズ動作
		/// </summary>
		private void closeEvent()
		{
			// Detaching first stops the panel's later property changes from calling into this
			// window after it closes.
			this.mitPanel.MitsumoriCalc.PropertyChanged -= MitsumoriCalc_PropertyChanged;
			// Clears the panel's ShowingGrpCd flag as part of closing.
			this.mitPanel.ShowingGrpCd = false;
			Close();
		}
	}
}
