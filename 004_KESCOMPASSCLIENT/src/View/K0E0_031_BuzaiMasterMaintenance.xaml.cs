/*
 * Drives a material master maintenance window: the constructor creates a K0E0_031_BuzaiPanel, puts
 * it in the content area and attaches this class's handlers to the panel's tree buttons, tabs,
 * four spread grids and their context menus. GetMasterData awaits a series of list loads in
 * sequence and only then builds the trees, binding the panel's tree to allBuzaiTree. In REFERENCE
 * mode the editing footers are hidden and the grid menus are replaced by a select item, and
 * selecting a row hands its MEISHO_CD and TEKIYO_CD to an owning
 * K0E0_030_BuzaiKaisoMasterMaintenance window. Read-only and reference modes both lock all four
 * grids.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_BH_CLIENT;
using K_BH_COMMON_LIB;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRATEFEN;
using System.Windows.Interactivity;

namespace K_ESCOMPASS_CLIENT.View {
	public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance {

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_mode">画面の表示モード</param>
		/// <param name="message_visible">メッセージ表示有無</param>
		public K0E0_031_BuzaiMasterMaintenance(WindowMode _mode, bool message_visible = false) : base(_mode) {
			// Runs before anything else so that the XAML-defined controls used below, such as
			// contentArea and the footers, are loaded.
			this.InitializeComponent();

			// 画面タイトル表示
			this.Title = MstDisplay.WIN_K0E0_031;

			#region 部材マスタのパネルを追加
			// The panel field is assigned before any wiring because every handler and later method
			// reaches the grids, tree and menus through it; message_visible is only forwarded to
			// the panel.
			panel = new K0E0_031_BuzaiPanel(message_visible);
			contentArea.Content = panel;
			#endregion

			#region 分野ツリー
			// 全展開ボタンイベント
			panel.allOpen.Click += new RoutedEventHandler(this.allOpen_Click);

			// 全縮小ボタンイベント
			panel.allClose.Click += new RoutedEventHandler(this.allClose_Click);

			// ツリー_選択変更イベント
			panel.bunyaTree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<object>(SelectedDataIdChanged);
			#endregion

			#region タブイベント設定
			// All four tab headers share panel_ItemChange on the preview (tunnelling) mouse-down,
			// so it runs before the tab itself handles the click.
			panel.buzaiMeisho.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(panel_ItemChange);
			panel.buzaiDetail.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(panel_ItemChange);
			panel.buzaiTekiyo.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(panel_ItemChange);
			panel.buzaiTanka.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(panel_ItemChange);
			panel.buzaiTab.SelectionChanged += new SelectionChangedEventHandler(buzaiTab_SelectionChanged);

			#endregion

			#region コンテキストメニューイベント設定
			// コピー
			panel.menuCopyNm.Click += new RoutedEventHandler(this.copy_Click);
			panel.menuCopyDe.Click += new RoutedEventHandler(this.copy_Click);
			panel.menuCopyTe.Click += new RoutedEventHandler(this.copy_Click);
			panel.menuCopyTn.Click += new RoutedEventHandler(this.copy_Click);
			// カット
			panel.menuCutNm.Click += new RoutedEventHandler(this.cut_Click);
			panel.menuCutDe.Click += new RoutedEventHandler(this.cut_Click);
			panel.menuCutTe.Click += new RoutedEventHandler(this.cut_Click);
			panel.menuCutTn.Click += new RoutedEventHandler(this.cut_Click);
			// 挿入貼付
			panel.menuPasteInsertNm.Click += new RoutedEventHandler(this.pasteInsert_Click);
			// Paste-insert is wired for the Nm, De and Te menus only, with no Tn item, while
			// paste-update below has all four.
			panel.menuPasteInsertDe.Click += new RoutedEventHandler(this.pasteInsert_Click);
			panel.menuPasteInsertTe.Click += new RoutedEventHandler(this.pasteInsert_Click);
			panel.menuPasteUpdateNm.Click += new RoutedEventHandler(this.pasteUpdate_Click);
			panel.menuPasteUpdateDe.Click += new RoutedEventHandler(this.pasteUpdate_Click);
			panel.menuPasteUpdateTe.Click += new RoutedEventHandler(this.pasteUpdate_Click);
			panel.menuPasteUpdateTn.Click += new RoutedEventHandler(this.pasteUpdate_Click);
			// 行挿入
			panel.menuInsertNm.Click += new RoutedEventHandler(this.insert_Click);
			// Row insert likewise covers Nm, De and Te but not Tn, whereas delete, import and
			// export are wired for all four.
			panel.menuInsertDe.Click += new RoutedEventHandler(this.insert_Click);
			panel.menuInsertTe.Click += new RoutedEventHandler(this.insert_Click);
			// 行削除
			panel.menuDeleteNm.Click += new RoutedEventHandler(this.delete_Click);
			panel.menuDeleteDe.Click += new RoutedEventHandler(this.delete_Click);
			panel.menuDeleteTe.Click += new RoutedEventHandler(this.delete_Click);
			panel.menuDeleteTn.Click += new RoutedEventHandler(this.delete_Click);
			// インポート貼付
			panel.menuImportNm.Click += new RoutedEventHandler(this.import_Click);
			panel.menuImportDe.Click += new RoutedEventHandler(this.import_Click);
			panel.menuImportTe.Click += new RoutedEventHandler(this.import_Click);
			panel.menuImportTn.Click += new RoutedEventHandler(this.import_Click);
			// エクスポート
			panel.menuExportNm.Click += new RoutedEventHandler(this.export_Click);
			panel.menuExportDe.Click += new RoutedEventHandler(this.export_Click);
			panel.menuExportTe.Click += new RoutedEventHandler(this.export_Click);
			panel.menuExportTn.Click += new RoutedEventHandler(this.export_Click);
			#endregion

			#region スプレッド設定
			// Each event type from all four grids goes to one shared handler, so a change to any
			// of these handlers affects every grid at once.
			panel.buzaiMeishoSpread.SelectionChanged += new EventHandler(spread_SelectionChanged);
			panel.buzaiDetailSpread.SelectionChanged += new EventHandler(spread_SelectionChanged);
			panel.buzaiTekiyoSpread.SelectionChanged += new EventHandler(spread_SelectionChanged);
			panel.buzaiTankaSpread.SelectionChanged += new EventHandler(spread_SelectionChanged);
			panel.buzaiMeishoSpread.PreviewKeyDown += new KeyEventHandler(spread_PreviewKeyDown);
			panel.buzaiDetailSpread.PreviewKeyDown += new KeyEventHandler(spread_PreviewKeyDown);
			panel.buzaiTekiyoSpread.PreviewKeyDown += new KeyEventHandler(spread_PreviewKeyDown);
			panel.buzaiTankaSpread.PreviewKeyDown += new KeyEventHandler(spread_PreviewKeyDown);
			panel.buzaiMeishoSpread.CellEditEnding += new EventHandler<SpreadCellEditEndingEventArgs>(spread_CellEditEnding);
			panel.buzaiDetailSpread.CellEditEnding += new EventHandler<SpreadCellEditEndingEventArgs>(spread_CellEditEnding);
			panel.buzaiTekiyoSpread.CellEditEnding += new EventHandler<SpreadCellEditEndingEventArgs>(spread_CellEditEnding);
			panel.buzaiTankaSpread.CellEditEnding += new EventHandler<SpreadCellEditEndingEventArgs>(spread_CellEditEnding);
			panel.buzaiMeishoSpread.CellEditEnded += new EventHandler<SpreadCellEditEndedEventArgs>(spread_CellEditEnded);
			panel.buzaiDetailSpread.CellEditEnded += new EventHandler<SpreadCellEditEndedEventArgs>(spread_CellEditEnded);
			panel.buzaiTekiyoSpread.CellEditEnded += new EventHandler<SpreadCellEditEndedEventArgs>(spread_CellEditEnded);
			panel.buzaiTankaSpread.CellEditEnded += new EventHandler<SpreadCellEditEndedEventArgs>(spread_CellEditEnded);
			panel.buzaiMeishoSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(spread_RowEditEnded);
			panel.buzaiDetailSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(spread_RowEditEnded);
			panel.buzaiTekiyoSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(spread_RowEditEnded);
			panel.buzaiTankaSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(spread_RowEditEnded);
			panel.buzaiMeishoSpread.InitializingNewItem += new EventHandler<GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs>(spread_InitializingNewItem);
			panel.buzaiDetailSpread.InitializingNewItem += new EventHandler<GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs>(spread_InitializingNewItem);
			panel.buzaiTekiyoSpread.InitializingNewItem += new EventHandler<GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs>(spread_InitializingNewItem);
			panel.buzaiTankaSpread.InitializingNewItem += new EventHandler<GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs>(spread_InitializingNewItem);

			// 色付けボタンイベント
			panel.colorButton.Command = new K0E0_031_ChangeColor(panel.buzaiDetailSpread, panel.meisaiComment.Index, 1);
			// Both color commands act on the detail grid; each receives the column index of its
			// own comment column (meisaiComment or meisaiComment2) and the number 1 or 2
			// respectively.
			panel.colorButton2.Command = new K0E0_031_ChangeColor(panel.buzaiDetailSpread, panel.meisaiComment2.Index, 2);
			#endregion

			// 画面の表示モード
			switch (_mode) {
				// Only REFERENCE mode changes the layout here; any other mode keeps the footers
				// and the panel's own context menus.
				case WindowMode.REFERENCE:
					// 照会モードの場合
					// フッタを非表示とする

					exportFooter.Visibility = Visibility.Collapsed;
					importFooter.Visibility = Visibility.Collapsed;
					insertFooter.Visibility = Visibility.Collapsed;
					deleteFooter.Visibility = Visibility.Collapsed;
					saveFooter.Visibility = Visibility.Collapsed;

					// A single menu instance with one select item serves the detail, application
					// and unit-price grids, replacing their copy and paste menus; clicking it runs
					// the same selection as a double click.
					var ctm = new ContextMenu();
					var mi = new MenuItem();
					mi.Header = Display.TXT_SELECT;
					mi.Click += new RoutedEventHandler(select_Click);
					ctm.Items.Add(mi);
					panel.buzaiDetailSpread.ContextMenu = ctm;
					panel.buzaiTekiyoSpread.ContextMenu = ctm;
					panel.buzaiTankaSpread.ContextMenu = ctm;

					// The name grid gets a select item that is disabled and no double-click
					// handler, which matches selectBuzai taking no action for that grid.
					var ctm2 = new ContextMenu();
					var mi2 = new MenuItem();
					mi2.Header = Display.TXT_SELECT;
					mi2.IsEnabled = false;
					ctm2.Items.Add(mi2);
					panel.buzaiMeishoSpread.ContextMenu = ctm2;

					panel.buzaiDetailSpread.PreviewMouseDoubleClick += new MouseButtonEventHandler(spread_PreviewMouseDoubleClick);
					panel.buzaiTekiyoSpread.PreviewMouseDoubleClick += new MouseButtonEventHandler(spread_PreviewMouseDoubleClick);
					panel.buzaiTankaSpread.PreviewMouseDoubleClick += new MouseButtonEventHandler(spread_PreviewMouseDoubleClick);

					break;
			}

			// textBoxの背景色を変更する
			panel.motoNmDetail.Background = new SolidColorBrush((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));
			panel.motoNmTekiyo.Background = new SolidColorBrush((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));
			panel.motoNmTanka.Background = new SolidColorBrush((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));
			panel.mototeiTekiyoNm.Background = new SolidColorBrush((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));
		}

		/// <summary>
		/// Double-click and the select menu item both end in selectBuzai, which uses activeSpread
		/// rather than the sender to choose the grid.
		/// </summary>
		private void spread_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			selectBuzai();
		}

		private void select_Click(object sender, RoutedEventArgs e) {
			selectBuzai();
		}
		/// <summary>
		/// Reads MEISHO_CD and TEKIYO_CD from the selected row of the grid that activeSpread refers
		/// to and, when this window's owner is a loaded K0E0_030_BuzaiKaisoMasterMaintenance,
		/// passes them to its SetBuzai. If the owner is another window, null or not loaded, the
		/// codes are read but nothing is sent and no message is shown. When activeSpread is the
		/// name grid or none of the three, the method returns without effect.
		/// </summary>
		private void selectBuzai() {

			String _BuzaiCd = String.Empty;
			String _TekiyoCd = String.Empty;

			if (activeSpread == panel.buzaiDetailSpread) {
				// The detail grid is checked by row position: when the active row is the grid's
				// blank new-row slot, an information message is shown and nothing is passed on.
				if (panel.buzaiDetailSpread.ActiveRowIndex == panel.buzaiDetailSpread.NewRowIndex) {
					MessageBox.Show(MstMessage.IK0E0_002, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
					return;
				}
				_TekiyoCd = (panel.buzaiDetailSpread.SelectedItem as UdtMstBuzaiDetail).TEKIYO_CD;
				_BuzaiCd = (panel.buzaiDetailSpread.SelectedItem as UdtMstBuzaiDetail).MEISHO_CD;
				K0E0_030_BuzaiKaisoMasterMaintenance kaisoMst = null;
				if (this.Owner as K0E0_030_BuzaiKaisoMasterMaintenance != null && (this.Owner as K0E0_030_BuzaiKaisoMasterMaintenance).IsLoaded) {
					kaisoMst = this.Owner as K0E0_030_BuzaiKaisoMasterMaintenance;
					// SetBuzai receives MEISHO_CD first and TEKIYO_CD second, the reverse of the
					// order they are read above.
					kaisoMst.SetBuzai(_BuzaiCd, _TekiyoCd);
				}

			} else if (activeSpread == panel.buzaiTekiyoSpread) {
				// The application and unit-price grids check for a missing selected item (blank
				// new-entry row or no row) before reading it.
				if (panel.buzaiTekiyoSpread.SelectedItem as UdtMstBuzaiTekiyo == null) {
					MessageBox.Show(MstMessage.IK0E0_002, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
					return;
				}
				_TekiyoCd = (panel.buzaiTekiyoSpread.SelectedItem as UdtMstBuzaiTekiyo).TEKIYO_CD;
				_BuzaiCd = (panel.buzaiTekiyoSpread.SelectedItem as UdtMstBuzaiTekiyo).MEISHO_CD;
				K0E0_030_BuzaiKaisoMasterMaintenance kaisoMst = null;
				if (this.Owner as K0E0_030_BuzaiKaisoMasterMaintenance != null && (this.Owner as K0E0_030_BuzaiKaisoMasterMaintenance).IsLoaded) {
					kaisoMst = this.Owner as K0E0_030_BuzaiKaisoMasterMaintenance;
					kaisoMst.SetBuzai(_BuzaiCd, _TekiyoCd);
				}

			} else if (activeSpread == panel.buzaiTankaSpread) {
				if (panel.buzaiTankaSpread.SelectedItem as UdtMstBuzaiTanka == null) {
					MessageBox.Show(MstMessage.IK0E0_002, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
					return;
				}
				_TekiyoCd = (panel.buzaiTankaSpread.SelectedItem as UdtMstBuzaiTanka).TEKIYO_CD;
				_BuzaiCd = (panel.buzaiTankaSpread.SelectedItem as UdtMstBuzaiTanka).MEISHO_CD;
				K0E0_030_BuzaiKaisoMasterMaintenance kaisoMst = null;
				// Each of the three branches repeats the same owner test and call, so a change to
				// how codes are handed back must be made in all of them.
				if (this.Owner as K0E0_030_BuzaiKaisoMasterMaintenance != null && (this.Owner as K0E0_030_BuzaiKaisoMasterMaintenance).IsLoaded) {
					kaisoMst = this.Owner as K0E0_030_BuzaiKaisoMasterMaintenance;
					kaisoMst.SetBuzai(_BuzaiCd, _TekiyoCd);
				}
			}
		}



		/// <summary>
		/// Read-only and reference modes have the same effect here, setting Locked on all four
		/// grids; reference mode also gets its menus and hidden footers from the constructor.
		/// </summary>
		public override void PrivateReadOnly() {
			// スプレッドをロックする
			this.lockAllSpread();
		}

		public override void PrivateReference() {
			// スプレッドをロックする
			this.lockAllSpread();
		}
		/// <summary>
		/// Touches only the name, detail, application and unit-price grids; the tree, tabs, menus
		/// and text boxes are left as they are.
		/// </summary>
		private void lockAllSpread() {
			// スプレッドをロックする
			panel.buzaiMeishoSpread.Locked = true;
			panel.buzaiDetailSpread.Locked = true;
			panel.buzaiTekiyoSpread.Locked = true;
			panel.buzaiTankaSpread.Locked = true;
		}

        #endregion
        /// <summary>
        /// データを取得しパネルにセットする
        /// </summary>
        public async override void GetMasterData() {
			// マスタデータの取得
			await getAllHanyoNameListAsync();
			// The loads are awaited one at a time, so each starts only after the previous one
			// finishes; because GetMasterData is async void, it returns to its caller at the first
			// await and that caller cannot await it or catch its exceptions.
			await getTreeDataAsync();
			await getMstTaniListAsync();
			await getMstMeishoBunruiListAsync();
			await getMstChotatsuBunruiListAsync();
			await getMstTeiKakeRtListAsync();
			await getMstHasuChoseiListAsync();
			await getMstKosuShubetsuListAsync();

			// ツリーの作成
			this.makeTree();
			// The trees are built only after every load completes; makeTree2 binds the
			// allBuzaiTree.Children collection object present at this moment, so replacing that
			// collection later would not reach the panel, while changes made inside it still
			// would.
			this.makeTree2();
		}

		/// <summary>
		/// 「分野/大分類/中分類/部材名」ツリーの作成
		/// </summary>
		private void makeTree() {
			// 「全て」表示用ダミー
			var dummy = new VmTree<UdtBunyaDaiChuShoBunruiTree>(new UdtBunyaDaiChuShoBunruiTree());
			// The dummy carries no KAISO_NO, shows the TXT_ALL text and starts selected.
			dummy.Tree.KAISO_NO = null;
			dummy.Tree.KOMOKU_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ALL;
			dummy.IsSelected = true;

			setTreeViewItem(dummy);

			// The dummy is the only child of a fresh root. The panel's tree shows the material tree
			// that makeTree2 binds, whose nodes selectedNode reads, so this one is not set on it.
			tree = new VmTree<UdtBunyaDaiChuShoBunruiTree>(new UdtBunyaDaiChuShoBunruiTree());
			tree.Children = new ObservableCollection<VmTree<UdtBunyaDaiChuShoBunruiTree>> {
				dummy
			};
		}

		/// <summary>
		/// 「エスコンパス全部材」ツリーの作成
		/// </summary>
		private void makeTree2() {
			// The Children collection itself becomes the DataContext, so the tree view shows the
			// nodes under allBuzaiTree's root rather than the root node.
			panel.bunyaTree.DataContext = allBuzaiTree.Children;
		}
	}
}
