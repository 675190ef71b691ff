/*
 * Maintains the ishiki master in a window built on K0E0_000_BaseE_MasterMaintenance. The
 * constructor titles the window, presets the save dialog's file name, hooks the grid's
 * combo-selection and row-edit-ended events, and gives the spread an import/export right-click
 * menu. GetMasterData reloads through refreshMaster, and getTreeData returns GetMeishoTekiyoTree's
 * success flag. maikingTree builds an all node, level 1 rows and level 2 rows from
 * meishoTekiyoTreeData and binds them to masterTree, so that field must be filled before it runs.
 */
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View{
	public partial class K0E0_009_IshikiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance{
		/// <summary>
		/// 意匠マスタ取得データリスト
		/// </summary>
		public IEnumerable<UdtMstIshiki> mstIshikiList{ get; set; }
		/// <summary>
		/// 編集用データリスト
		/// </summary>
		public ObservableCollection<UdtMstIshiki> mstIshikiEdit{ get; set; }
		/// <summary>
		/// 名称適用ツリーデータ
		/// </summary>
		public IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeData{ get; set; }
		/// <summary>
		/// 表示用名称適用ツリーデータ
		/// </summary>
		public VmTree<UdtMeishoTekiyoTree> meishoTekiyoTreeDataDisp{ get; set; }
		/// <summary>
		/// インポートした意匠
		/// </summary>
		private List<UdtMstIshiki> importMstIshikiList{ get; set; }
		/// <summary>
		/// 部材名選択コンボボックスリスト
		/// </summary>
		private ComboBoxCellType meishoCombo{ get; set; }
		/// <summary>
		/// 部材要素選択コンボボックスリスト
		/// </summary>
		private ComboBoxCellType tekiyoInfoCombo{ get; set; }
		/// <summary>
		/// 選択されたツリー
		/// </summary>
		private VmTree<UdtMeishoTekiyoTree> selectedTree{ get; set; }
		/// <summary>
		/// 絞込み用部材要素マスタリスト
		/// </summary>
		private IEnumerable<UdtMstBuzaiTekiyoInf> shiborikomiTekiyoInfoList{ get; set; }

		/// <summary>
		/// 意匠マスタ画面初期化
		/// </summary>
		/// <param name="_mode">開いたウィンドウのモード</param>
		public K0E0_009_IshikiMasterMaintenance(WindowMode _mode) : base(7, _mode, false){
			// Must run first, because it creates masterSpread and the other XAML controls that the
			// following lines use.
			InitializeComponent();
			//ウィンドウのタイトル名初期化
			this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0E0_009;
			//保存ダイアログのファイル名初期化
			savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_ISHIKI;
			// Starts empty, so imported rows can be added without a null check.
			importMstIshikiList = new List<UdtMstIshiki>();
			//ComboBoxCellのSelectionChanged（１回目の選択時は起こらない）
			this.masterSpread.ComboBoxCellSelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(masterSpread_ComboBoxCellSelectionChanged);
			//RowEditEndedイベント追加
			( (GcSpreadGrid) this.masterSpread ).RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(masterSpread_RowEditEnded);

			//スプレッド中で右クリックした時に表示されるメニューアイテムを作る
			ContextMenu menu = new ContextMenu();

			MenuItem menuItem = new MenuItem();
			//インポート押下イベント追加
			menuItem = new MenuItem();
			// Import is added before Export, so it appears first in the menu.
			menuItem.Name = "menuImport";
			menuItem.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_IMPORT_EXCEL;
			menuItem.Click += new RoutedEventHandler(import_Click);
			menu.Items.Add(menuItem);

			//エクスポート押下イベント追加
			menuItem = new MenuItem();
			menuItem.Name = "menuExport";
			menuItem.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXPORT_EXCEL;
			menuItem.Click += new RoutedEventHandler(export_Click);
			menu.Items.Add(menuItem);

			//スプレッド中で右クリックした時に表示させるようにする
			this.masterSpread.ContextMenu = menu;
		}

		/// <summary>
		/// マスターデータ画面初期化
		/// </summary>
		public async override void GetMasterData(){
			// Delegates the whole reload to refreshMaster.
			this.refreshMaster();
		}

		/// <summary>
		/// 部材名マスタをDBから取得し、リストで持つ
		/// </summary>
		/// <returns>リストを返す</returns>
		private async Task<IEnumerable<UdtMstBuzaiMeisho>> getBuzaiMeishoList(){
			// Thin wrapper that only forwards the inherited call's result; the two methods below
			// follow the same pattern.
			return await this.GetMstBuzaiMeishoList();
		}

		/// <summary>
		/// 部材要素マスタをDBから取得し、リストで持つ
		/// </summary>
		/// <returns>リストを返す</returns>
		private async Task<IEnumerable<UdtMstBuzaiTekiyoInf>> getBuzaiTekiyoInfoList(){
			return await this.GetMstBuzaiTekiyoInfoList();
		}

		/// <summary>
		/// ツリーデータを取得
		/// </summary>
		/// <returns>データ取得に成功したらtrue、失敗したらfalse</returns>
		public async override Task<bool> getTreeData(){
			// The name/item tree is read through the ishiki master service (GetMeishoTekiyoTree).
			return await this.GetMeishoTekiyoTree();
		}

		/// <summary>
		/// 意匠マスタを取得する
		/// </summary>
		/// <returns>意匠マスタのみのIEnumerable</returns>
		private async Task<IEnumerable<UdtMstIshiki>> getMstIshiki(){
			return await this.getMstIshikiList();
		}

		/// <summary>
		/// ツリーの作成
		/// </summary>
		public override void maikingTree(){
			// The root is an artificial all node, and its null KAISO_NO is what makes
			// setTreeViewItem fill it with the level 1 rows.
			VmTree<UdtMeishoTekiyoTree> root = new VmTree<UdtMeishoTekiyoTree>( new UdtMeishoTekiyoTree() );
			root.Tree.KAISO_NO = null;
			root.Tree.MEISHO_CD = null;
			root.Tree.TEKIYO_CD = null;
			root.Tree.KOMOKU_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ALL;
			// Preselected so the all node is the initial selection.
			root.IsSelected = true;
			setTreeViewItem( root );

			// The container node is never shown, because only its Children is bound and that list
			// holds just the root, so the all node is the single top-level item.
			meishoTekiyoTreeDataDisp = new VmTree<UdtMeishoTekiyoTree>( new UdtMeishoTekiyoTree() );
			meishoTekiyoTreeDataDisp.Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>() { root };
			this.masterTree.ItemsSource = meishoTekiyoTreeDataDisp.Children;
		}

		/// <summary>
		/// ツリーViewのアイテムを再帰的に設定
		/// </summary>
		/// <param name="root">子要素を設定するノード</param>
		private void setTreeViewItem( VmTree<UdtMeishoTekiyoTree> root ){
			// KAISO_NO picks the level: null gives all level 1 rows ordered by MEISHO_CD, and 1
			// gives the level 2 rows sharing this node's MEISHO_CD, ordered by TEKIYO_CD. Any
			// other value returns without touching Children, so level 3 rows and level 2 rows
			// without a matching level 1 parent never appear. A null meishoTekiyoTreeData makes
			// Where throw ArgumentNullException.
			IOrderedEnumerable<UdtMeishoTekiyoTree> query = null;
			//一番上の大工種
			if( root.Tree.KAISO_NO == null )
				query = meishoTekiyoTreeData.Where( row => row.KAISO_NO == 1 )
											.OrderBy( row => row.MEISHO_CD );

			//大工種の場合
			else if( root.Tree.KAISO_NO == 1 )
				query = meishoTekiyoTreeData.Where( row => row.KAISO_NO == 2 && row.MEISHO_CD == root.Tree.MEISHO_CD )
											.OrderBy( row => row.TEKIYO_CD );

			//小工種の場合は何もしない
			else
				return;

			ObservableCollection<VmTree<UdtMeishoTekiyoTree>> list = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>();
			// Example: level 1 codes 20 and 10 plus level 2 rows (10, TEKIYO 2) and (10, TEKIYO 1)
			// give root children 10 then 20, node 10 children TEKIYO 1 then 2, and node 20 an
			// empty list.
			foreach( UdtMeishoTekiyoTree subRow in query ){
				VmTree<UdtMeishoTekiyoTree> row = new VmTree<UdtMeishoTekiyoTree>( subRow );

				list.Add( row );
				// Recursion is at most two levels deep, since level 2 nodes return before building
				// a list.
				setTreeViewItem( row );
			}

			// Assigned only after the loop, so the node receives a fully built list.
			root.Children = list;
			return;
		}
	}
}
