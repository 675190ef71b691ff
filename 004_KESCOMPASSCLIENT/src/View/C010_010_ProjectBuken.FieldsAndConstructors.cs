/*
 * Builds the window state for the project and buken lists and holds the fields that the other
 * parts of this partial class share. Each full constructor loads an icon from the SYSTEM_LIB
 * assembly and puts it on the versionInfo and faq ribbon items. It then restores the last selected
 * folder, project and buken numbers from application settings through getLastNo, sets editMode and
 * usually appWriteFlg, and creates the three search parameter objects before calling setCommand
 * and setControlsEnabled. setSelectModeContextMenu must run after editMode is assigned, because it
 * adds an import menu only in SELECT mode. Several properties read or write the projectSpread,
 * bukenSpread and projectTree controls directly, so those properties only work after
 * InitializeComponent.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_BH_CLIENT;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Security.AccessControl;

namespace K_ESCOMPASS_CLIENT.View {
	/// <summary>
	/// C010_010_ProjectBuken.xaml の相互作用ロジック
	/// </summary>
	public partial class C010_010_ProjectBuken : KXamRibbonWindow {

		/// <summary>
		/// 表示物件一覧情報
		/// </summary>
		public UdtIOProjectBukenInf_List BukenInf {
			// The getter returns the backing field as is; it is never filled lazily.
			get { return _BukenInf; }
			set {
				// A value equal to the current one is skipped, and a new value is only stored; the
				// setter raises no notification, so bound controls are not told of the change.
				if (value != _BukenInf) {
					_BukenInf = value;
				}
			}
		}

		/// <summary>
		/// 物件検索パラメータ
		/// </summary>
		private UdtSearchBukenPrm bukenSearch { get; set; }

		/// <summary>
		/// 物件絞込みパラメータ
		/// </summary>
		private UdtSearchBukenPrm bukenNarrow { get; set; }

		/// <summary>
		/// 物件絞込みパラメータ
		/// </summary>
		private UdtSearchBukenPrm bukenJiTantosha { get; set; }

		/// <summary>
		/// 処理種別（メニュー・ボタンから実行する処理）
		/// </summary>
		public enum EXEC_TYPE {
			/// <summary>
			/// These values are passed as a CommandParameter, as setSelectModeContextMenu does with
			/// TYPE_IMPORT. Their numbers follow declaration order, so inserting a member shifts
			/// the number of every later member.
			/// </summary>
			TYPE_BUKENSAVE,
			TYPE_CHECKDATASIZE,
			TYPE_COLOR,
			TYPE_COPY,
			TYPE_CUT,
			TYPE_DELETE,
			TYPE_EDIT,
			TYPE_EDITOR,
			TYPE_EXPORT,
			TYPE_FILELIST,
			TYPE_FOLDERSAVE,
			TYPE_FOLDER_MOVE_DOWN,
			TYPE_FOLDER_MOVE_UP,
			TYPE_GENKA_MITSUMORI_HIKAKU,
			TYPE_GOMIBAKOCLEAR,
			TYPE_GOMIBAKOOPEN,
			TYPE_HYOKA_KENSAKU,
			TYPE_HYOKA_TOKO,
			TYPE_IMPORT,
			TYPE_NEW,
			TYPE_OPEN,
			TYPE_OYABUKENSAVE,
			TYPE_PASTE,
			TYPE_REDUCE_DATA,
			TYPE_SEARCH,
			TYPE_SEARCH_TEMP_FILE,
			TYPE_SHITA_IDO,
			TYPE_SOKATSUKG,
			TYPE_SOLVIRIXCSV,
			TYPE_TEISHUTSU_PASTE,
			TYPE_TOGO_MITSUMORISAVE,
			TYPE_UE_IDO,
			TYPE_UPLOAD,
			TYPE_VE_SEARCH
		}

		/// <summary>
		/// 操作対象の領域（フォルダツリー・プロジェクト一覧・物件一覧）
		/// </summary>
		public enum PJ_BK_MODE {
			TREE,
			// The folder tree: its focus sets FOLDER, the command checks read TREE.
			FOLDER = TREE,
			/// <summary>
			/// FOLDER = TREE adds no new number, so TREE and FOLDER are both 0, PROJECT is 1 and
			/// BUKEN is 2. A switch on PJ_BK_MODE cannot list TREE and FOLDER as separate cases,
			/// because they would be duplicate labels.
			/// </summary>
			PROJECT,
			BUKEN
		}

		/// <summary>
		/// 編集モードの種類（呼出元が画面の使い方を指定する）
		/// </summary>
		public enum EDIT_FLG {
			/// <summary>
			/// NONE is 0, the default of an unassigned EDIT_FLG. The dummy constructor never sets
			/// editMode, so editMode reads NONE there and setSelectModeContextMenu adds no menu.
			/// </summary>
			NONE,
			SELECT,
			UPDATE,
			INSERT,
			EditChg,
			OPEN,
			REFERENCE,
			EXCEL_KAKO
		}

		/// <summary>
		/// 編集モード
		/// </summary>
		private EDIT_FLG editMode { get; set; }

		/// <summary>
		/// コピー用の物件情報
		/// </summary>
		public IList<UdtIOProjectBukenInf_List> copyBukenList { get; set; }

		/// <summary>
		/// ペーストフラグ
		/// </summary>
		private bool haritsukeFlg { get; set; }

		/// <summary>
		/// 切り貼りフラグ
		/// </summary>
		private bool kiriHariFlg { get; set; }
		/// <summary>
		/// 範囲外クリックフラグ
		/// </summary>
		private bool rangaiClickFlg { get; set; }

		/// <summary>
		/// 最終選択プロジェクトをセット
		/// </summary>
		private bool selectPrevFolderFlg {
			get {
				// The getter reads the setting on every access and caches nothing, so a changed
				// setting takes effect on the next read.
				return Properties.Settings.Default.ENV_LOAD_SET_SELECT_NO;
			}
		}

		/// <summary>
		/// 物件選択履歴追加フラグ
		/// 親オブジェクトの状況から履歴追加を判定する
		/// FALSE 履歴値をスキップ
		/// TRUE 履歴値を追加
		/// </summary>
		private bool insertRirekiFlg { get; set; }

		/// <summary>
		/// 解析上もたせる選択ツリー処理中制御変数
		/// </summary>
		private readonly System.Threading.SemaphoreSlim sem = new System.Threading.SemaphoreSlim(1, 1);

		/// <summary>
		/// 採用読込用の物件情報
		/// </summary>
		public K_BH_COMMON_LIB.DataObject.WebService.WsCompassBuken saiyomikomiCPBuken = new K_BH_COMMON_LIB.DataObject.WebService.WsCompassBuken();

		/// <summary>
		/// 過去履歴の変更イベントをスキップするかどうかのフラグ
		/// CurrentCount幅は0＝スキップする１＝イベントを処理する
		/// CurrentCountが初期値の１から変更される場合はSelectionChangedメソッドの処理をスキップするように作用する
		/// </summary>
		private bool RirekiSelectEventLocked {
			get {
				// sem is created with an initial and maximum count of 1. The count drops to 0
				// while one caller holds the slot through Wait or WaitAsync and returns to 1 on
				// Release, so this is true exactly while that slot is held.
				return sem.CurrentCount < 1;
			}
		}

		/// <summary>
		/// 表示フォルダツリーのデータソース(階層情報のデータソース)
		/// </summary>
		private IEnumerable<UdtProjectInf> treeData { get; set; }

		/// <summary>
		/// プロジェクトグリッドのSpreadの状態情報
		/// </summary>
		private IDictionary<string, typeSpreadInfo> spreadInfoDicP { get; set; }

		/// <summary>
		/// 物件グリッドのSpreadの状態情報
		/// </summary>
		private IDictionary<string, typeSpreadInfo> spreadInfoDicB { get; set; }

		/// <summary>
		/// プロジェクトグリッドのユーザが列幅調整した幅情報
		/// </summary>
		private IDictionary<string, double> userColumnWidthDicP { get; set; }

		/// <summary>
		/// 物件グリッドのユーザが列幅調整した幅情報
		/// </summary>
		private IDictionary<string, double> userColumnWidthDicB { get; set; }

		/// <summary>
		/// 最新検索リストの格納（再検索用に利用）
		/// </summary>
		private IEnumerable<UdtIOProjectBukenInf_List> searchRetList { get; set; }

		/// <summary>
		/// 物件選択履歴情報からコントロールを生成する際のヘッダ内容を格納しておくために使用する。
		/// </summary>
		private string RecentBukenHeaderContent { get; set; }

		/// <summary>
		/// プロジェクト一覧表示で選択された行のプロジェクト情報を取得する。
		/// </summary>
		private UdtIOProjectBukenInf_List SelectedPjList {
			// The as-cast yields null when no row is selected or when the selected item is not a
			// UdtIOProjectBukenInf_List, so callers must check for null.
			get { return projectSpread.SelectedItem as UdtIOProjectBukenInf_List; }
			set {
				// A null value is ignored, so this setter can move the grid selection but never
				// clear it.
				if (value != null) {
					projectSpread.SelectedItem = value;
				}
			}
		}

		/// <summary>
		/// 物件一覧表示で選択された行の物件情報を取得する。
		/// </summary>
		private UdtIOProjectBukenInf_List SelectedBkList {
			// Works the same as SelectedPjList, but on bukenSpread.
			get { return bukenSpread.SelectedItem as UdtIOProjectBukenInf_List; }
			set {
				if (value != null) {
					bukenSpread.SelectedItem = value;
				}
			}
		}

		/// <summary>
		/// プロジェクト物件ツリーで選択されたフォルダあるいはプロジェクトの階層情報(内部では一貫してリスト形式で処理する)
		/// 内部処理用フォルダツリー
		/// </summary>
		private IList<VmTree<UdtProjectInf>> SelectedFolderTree {
			get;
			set;
		}

		/// <summary>
		/// 表示フォルダツリーの階層情報(内部では一貫してリスト形式で処理する)
		/// 表示用フォルダツリー
		/// </summary>
		private IList<VmTree<UdtProjectInf>> ShowDepthFolderList {
			get;
			set;
		}

		/// <summary>
		/// ツリーの最上階層ノード(内部では一貫してリスト形式で処理する)
		/// </summary>
		private VmTree<UdtProjectInf> TopNode {
			get {
				// The null check covers any access made before InitializeComponent has created
				// projectTree.
				if (projectTree == null) {
					return null;
				}
				// A DataContext that is not an IList of VmTree nodes gives null here, and the
				// property then returns null.
				var tree = projectTree.DataContext as IList<VmTree<UdtProjectInf>>;
				if (tree == null || tree[0] == null) {
					return null;
				} else if (!tree[0].Children.Any()) {
					return tree[0];
				} else {
					return tree[0].Children.First();
				}
			}
		}

		/// <summary>
		/// 画面を開いた時点でユーザ書込権限があるかどうか
		/// </summary>
		private bool appWriteFlg {
			get;
			set;
		}

		/// <summary>
		/// プロジェクト情報(選択したプロジェクト)
		/// </summary>
		public UdtProjectInf SelectProject {
			get;
			set;
		}
		/// <summary>
		/// 物件情報(選択した物件)
		/// </summary>
		public UdtBukenInf SelectBuken {
			get;
			set;
		}

		/// <summary>
		/// 選択したファイルの情報
		/// </summary>
		public VmUploadFile SelectFileInfo {
			get;
			private set;
		}

		/// <summary>
		/// 現在のモード(プロジェクト画面か物件画面か)
		/// </summary>
		private PJ_BK_MODE activeMode {
			get;
			set;
		}

		/// <summary>
		/// 物件設定
		/// </summary>
		private VmBukenSetei vmBukenSetei {
			get;
			set;
		}

		/// <summary>
		/// 最終選択フォルダ
		/// </summary>
		private int? lastFolderNo {
			get;
			set;
		}

		/// <summary>
		/// 最終選択プロジェクト
		/// </summary>
		private int? lastProjectNo {
			get;
			set;
		}

		/// <summary>
		/// 最終選択物件
		/// </summary>
		private int? lastBukenNo {
			get;
			set;
		}

		/// <summary>
		/// 現在のフォルダ情報
		/// </summary>
		private VmTree<UdtProjectInf> currentTree {
			get;
			set;
		}

		/// <summary>
		/// フォルダツリーでの最初のフォルダ選択かどうか
		/// </summary>
		private bool isFirstSelected {
			get;
			set;
		}

		/// <summary>
		/// 処理最初での画面選択かどうか(アプリが立ち上がってからの時の
		/// フォルダツリーの選択かどうか(前回選択フォルダかどうか))
		/// </summary>
		private bool isFirst {
			get;
			set;
		}

		/// <summary>
		/// 検索ボタンを押下したかどうか
		/// </summary>
		private bool isSearchButtonClicked {
			get;
			set;
		}


		/// <summary>
		/// 物件再検索ボタンを押下したかどうか
		/// </summary>
		private bool isRetrySearchButtonClicked {
			get;
			set;
		}

		/// <summary>
		/// プロジェクト一覧グリッドで選択変更を反映していいかどうか
		/// </summary>
		private bool canPjSpreadSelectionChanged {
			get;
			set;
		}


		/// <summary>
		/// 入力見積書作成画面を開いたかどうかのフラグ
		/// </summary>
		private bool isShowingInputMitsumori {
			get;
			set;
		}

		/// <summary>
		/// ダイアログの実行結果
		/// </summary>
		private bool dialogResultFlg {
			get; set;
		}

		/// <summary>
		/// 物件ファイルエクスポート時の出力タイプ
		/// 初期値は拡張モード
		/// </summary>
		private C062_010_ProjectBukenImport.IMP_EXP_SEL_MODE impexpSelectedMode {
			get;
			set;
		}

		/// <summary>
		/// どの階層まで好みのセル編集モードを適用するか
		/// ツリー省略モードの場合-1
		/// </summary>
		private int showNodeDepth { get; set; }

		/// <summary>
		/// CSVバージョンを表示する際、物件比較区分を取得する画面
		/// 表示する際に利用したウィンドウを保持する用途
		/// </summary>
		public C180_001_BukenHikakuKbnSentak bukenHikakuKbnSentak {
			get;
			set;
		}

		/// <summary>
		/// 支店管理の物件情報を表示するかどうか
		/// </summary>
		private bool shitenkanBukenHyojiModeFlg {
			get;
			set;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public C010_010_ProjectBuken() {
			// InitializeComponent has to come first, because versionInfo and faq are only created
			// by it and are null before it runs.
			InitializeComponent();
			// Assembly.Load throws if SYSTEM_LIB cannot be found. GetManifestResourceStream
			// returns null for an unknown resource name, and BitmapFrame.Create then throws, so a
			// missing icon stops the constructor.
			var a = System.Reflection.Assembly.Load("SYSTEM_LIB");
			var icon = (System.Windows.Media.Imaging.BitmapFrame)System.Windows.Media.Imaging.BitmapFrame.
						Create(a.GetManifestResourceStream("SYSTEM_LIB.img.system.ico"));
			// One BitmapFrame instance serves as the large and small image of both ribbon items.
			this.versionInfo.LargeImage = icon;
			this.versionInfo.SmallImage = icon;
			this.faq.LargeImage = icon;
			this.faq.SmallImage = icon;
			//最終選択プロジェクトの設定
			this.getLastNo();
			//入力モードはクラウドと上位クライアント間の新規登録にて使用・それ以外は固定値
			this.editMode = EDIT_FLG.UPDATE;
			// getLastNo has already run just above, so lastFolderNo, lastProjectNo and lastBukenNo
			// hold their values before the command setup below.
			this.appWriteFlg = true;   //呼出元で権限チェックをしていないためTrueとする参照モードなどの場合はFalseを設定する
			//物件検索用
			this.bukenSearch = new UdtSearchBukenPrm();
			//絞込み用
			this.bukenNarrow = new UdtSearchBukenPrm();
			//自社物件用
			this.bukenJiTantosha = new UdtSearchBukenPrm();
			//ビジネスロジック設定
			this.setCommand();
			// setCommand and setControlsEnabled are called only after editMode, appWriteFlg and
			// the three search parameter objects are assigned, so any of these they read is
			// already in place.
			this.setControlsEnabled();
			//プロジェクトグリッドの選択変更を処理できるように情報をセットする
			this.canPjSpreadSelectionChanged = true;
			//入力見積を開いたかどうか(初期化)
			this.isShowingInputMitsumori = false;

			//図形を移動する場合も連動して文字を移動させる
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.TANI_RENDO = true;
			// These writes go to the process-wide Settings.Default. Every reader in the process
			// sees true after any window is built this way, and nothing here calls Save.
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.BIKO_RENDO = true;
			// editMode was set to UPDATE above, so in this overload the switch in
			// setSelectModeContextMenu falls to default and no import menu is added.
			setSelectModeContextMenu();
		}
		/// <summary>
		/// コンストラクタ(ダミー)
		/// </summary>
		/// <param name="isdummy"></param>
		internal C010_010_ProjectBuken(bool isdummy) {
			// This overload only builds the controls and icons and sets _isDummy. It skips
			// getLastNo, the search parameters, setCommand and setControlsEnabled, so those fields
			// stay at their defaults.
			InitializeComponent();
			var a = System.Reflection.Assembly.Load("SYSTEM_LIB");
			var icon = (System.Windows.Media.Imaging.BitmapFrame)System.Windows.Media.Imaging.BitmapFrame.
						Create(a.GetManifestResourceStream("SYSTEM_LIB.img.system.ico"));
			this.versionInfo.LargeImage = icon;
			this.versionInfo.SmallImage = icon;
			this.faq.LargeImage = icon;
			this.faq.SmallImage = icon;
			// _isDummy is set only in this overload; every other constructor leaves it unchanged.
			_isDummy = true;
			setSelectModeContextMenu();
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mode">編集モード</param>
		public C010_010_ProjectBuken(EDIT_FLG mode) {
			InitializeComponent();
			var a = System.Reflection.Assembly.Load("SYSTEM_LIB");
			var icon = (System.Windows.Media.Imaging.BitmapFrame)System.Windows.Media.Imaging.BitmapFrame.
						Create(a.GetManifestResourceStream("SYSTEM_LIB.img.system.ico"));
			this.versionInfo.LargeImage = icon;
			this.versionInfo.SmallImage = icon;
			this.faq.LargeImage = icon;
			this.faq.SmallImage = icon;
			//最終選択プロジェクトの設定
			this.getLastNo();
			// editMode must be assigned before setSelectModeContextMenu further down. With mode
			// SELECT, that call then attaches the import menu to both grids.
			this.editMode = mode;
			this.appWriteFlg = true;   //呼出元で権限チェックをしていないためTrueとする参照モードなどの場合はFalseを設定する
			//物件検索用
			this.bukenSearch = new UdtSearchBukenPrm();
			//絞込み用
			this.bukenNarrow = new UdtSearchBukenPrm();
			//自社物件用
			this.bukenJiTantosha = new UdtSearchBukenPrm();
			//ビジネスロジック設定
			this.setCommand();
			this.setControlsEnabled();
			//プロジェクトグリッドの選択変更を処理できるように情報をセットする
			this.canPjSpreadSelectionChanged = true;

			//図形を移動する場合も連動して文字を移動させる
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.TANI_RENDO = true;
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.BIKO_RENDO = true;

			this.setSelectModeContextMenu();
			//物件履歴判定フラグ
			this.insertRirekiFlg = false;
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mode">編集モード</param>
		/// <param name="writeFlg">書込権限の有無</param>
		public C010_010_ProjectBuken(EDIT_FLG mode, bool writeFlg) {
			InitializeComponent();
			var a = System.Reflection.Assembly.Load("SYSTEM_LIB");
			var icon = (System.Windows.Media.Imaging.BitmapFrame)System.Windows.Media.Imaging.BitmapFrame.
						Create(a.GetManifestResourceStream("SYSTEM_LIB.img.system.ico"));
			this.versionInfo.LargeImage = icon;
			this.versionInfo.SmallImage = icon;
			this.faq.LargeImage = icon;
			this.faq.SmallImage = icon;
			//最終選択プロジェクトの設定
			this.getLastNo();
			// This overload and the ones below take appWriteFlg from writeFlg instead of forcing
			// true, so a caller can open the window without write permission.
			this.editMode = mode;
			//呼出元で権限チェックをしていないためTrueとする
			//参照モードなどの場合、呼出元にてFalseを設定する
			this.appWriteFlg = writeFlg;
			//物件検索用
			this.bukenSearch = new UdtSearchBukenPrm();
			//絞込み用
			this.bukenNarrow = new UdtSearchBukenPrm();
			//自社物件用
			this.bukenJiTantosha = new UdtSearchBukenPrm();
			//ビジネスロジック設定
			this.setCommand();
			this.setControlsEnabled();
			//プロジェクトグリッドの選択変更を処理できるように情報をセットする
			this.canPjSpreadSelectionChanged = true;
			//図形を移動する場合も連動して文字を移動させる
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.TANI_RENDO = true;
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.BIKO_RENDO = true;
			setSelectModeContextMenu();
			//物件履歴判定フラグ
			this.insertRirekiFlg = false;
		}
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mode">編集モード</param>
		/// <param name="writeFlg">書込権限の有無</param>
		/// <param name="rirekiFlg">物件履歴の保存有無</param>
		public C010_010_ProjectBuken(EDIT_FLG mode, bool writeFlg, bool rirekiFlg) {
			InitializeComponent();
			var a = System.Reflection.Assembly.Load("SYSTEM_LIB");
			var icon = (System.Windows.Media.Imaging.BitmapFrame)System.Windows.Media.Imaging.BitmapFrame.
						Create(a.GetManifestResourceStream("SYSTEM_LIB.img.system.ico"));
			this.versionInfo.LargeImage = icon;
			this.versionInfo.SmallImage = icon;
			this.faq.LargeImage = icon;
			this.faq.SmallImage = icon;
			//最終選択プロジェクトの設定
			this.getLastNo();
			// The steps match the three-argument overload, except that insertRirekiFlg is taken
			// from rirekiFlg instead of being set to false.
			this.editMode = mode;
			//呼出元で権限チェックをしていないためTrueとする
			//参照モードなどの場合、呼出元にてFalseを設定する
			this.appWriteFlg = writeFlg;
			//物件検索用
			this.bukenSearch = new UdtSearchBukenPrm();
			//絞込み用
			this.bukenNarrow = new UdtSearchBukenPrm();
			//自社物件用
			this.bukenJiTantosha = new UdtSearchBukenPrm();
			//ビジネスロジック設定
			this.setCommand();
			this.setControlsEnabled();
			//プロジェクトグリッドの選択変更を処理できるように情報をセットする
			this.canPjSpreadSelectionChanged = true;
			//図形を移動する場合も連動して文字を移動させる
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.TANI_RENDO = true;
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.BIKO_RENDO = true;
			setSelectModeContextMenu();

			//物件履歴判定フラグ
			this.insertRirekiFlg = rirekiFlg;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mode">編集モード</param>
		/// <param name="writeFlg">書込権限の有無</param>
		/// <param name="rirekiFlg">物件履歴の保存有無</param>
		/// <param name="bukenHikaku">比較判定</param>
		/// <param name="sabun">差分判定</param>
		public C010_010_ProjectBuken(EDIT_FLG mode, bool writeFlg, bool rirekiFlg, bool bukenHikaku, bool sabun) {
			// The setup matches the four-argument overload that takes writeFlg and rirekiFlg,
			// including the settings writes and the context menu.
			InitializeComponent();
			var a = System.Reflection.Assembly.Load("SYSTEM_LIB");
			var icon = (System.Windows.Media.Imaging.BitmapFrame)System.Windows.Media.Imaging.BitmapFrame.
						Create(a.GetManifestResourceStream("SYSTEM_LIB.img.system.ico"));
			this.versionInfo.LargeImage = icon;
			this.versionInfo.SmallImage = icon;
			this.faq.LargeImage = icon;
			this.faq.SmallImage = icon;
			//最終選択プロジェクトの設定
			this.getLastNo();
			// appWriteFlg is taken from the caller's writeFlg in this overload.
			this.editMode = mode;
			this.appWriteFlg = writeFlg;
			//物件検索用
			this.bukenSearch = new UdtSearchBukenPrm();
			//絞込み用
			this.bukenNarrow = new UdtSearchBukenPrm();
			//自社物件用
			this.bukenJiTantosha = new UdtSearchBukenPrm();
			//ビジネスロジック設定
			this.setCommand();
			this.setControlsEnabled();
			//プロジェクトグリッドの選択変更を処理できるように情報をセットする
			this.canPjSpreadSelectionChanged = true;

			//図形を移動する場合も連動して文字を移動させる
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.TANI_RENDO = true;
			K_ESCOMPASS_CLIENT.Properties.Settings.Default.BIKO_RENDO = true;
			setSelectModeContextMenu();

			//物件履歴判定フラグ
			this.insertRirekiFlg = rirekiFlg;

		}




		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="mode">編集モード</param>
		/// <param name="sjbukenHikaku">比較判定</param>
		/// <param name="rirekiFlg">物件履歴の保存有無</param>
		/// <param name="sj">判定フラグ</param>
		public C010_010_ProjectBuken(EDIT_FLG mode, bool sjbukenHikaku, bool rirekiFlg, bool sj) {
			// This overload runs the shared setup without writing TANI_RENDO or BIKO_RENDO and
			// without calling setSelectModeContextMenu; insertRirekiFlg ends up false.
			InitializeComponent();
			var a = System.Reflection.Assembly.Load("SYSTEM_LIB");
			var icon = (System.Windows.Media.Imaging.BitmapFrame)System.Windows.Media.Imaging.BitmapFrame.
						Create(a.GetManifestResourceStream("SYSTEM_LIB.img.system.ico"));
			this.versionInfo.LargeImage = icon;
			this.versionInfo.SmallImage = icon;
			this.faq.LargeImage = icon;
			this.faq.SmallImage = icon;
			//最終選択プロジェクトの設定
			this.getLastNo();
			this.editMode = mode;
			//物件検索用
			this.bukenSearch = new UdtSearchBukenPrm();
			//絞込み用
			this.bukenNarrow = new UdtSearchBukenPrm();
			//自社物件用
			this.bukenJiTantosha = new UdtSearchBukenPrm();
			//ビジネスロジック設定
			this.setCommand();
			this.setControlsEnabled();
			//プロジェクトグリッドの選択変更を処理できるように情報をセットする
			this.canPjSpreadSelectionChanged = true;
			//物件履歴判定フラグ
			this.insertRirekiFlg = false;
		}


		/// <summary>
		/// 選択モードの場合、プロジェクト・物件一覧にインポート用のコンテキストメニューを設定する。
		/// </summary>
		private void setSelectModeContextMenu() {
			// Only SELECT adds the menu. For every other mode any ContextMenu already on the grids
			// is left as it is.
			switch (this.editMode) {
				case EDIT_FLG.SELECT:
					// A single ContextMenu instance is attached to both projectSpread and
					// bukenSpread, so a change made to it through one grid also shows in the
					// other.
					var ct = new System.Windows.Controls.ContextMenu();
					var mi = new System.Windows.Controls.MenuItem();
					mi.Name = "selectModeMenuImport";
					mi.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_IMPORT;
					// A new C010_010_ProjectBukenExec bound to this window runs the import when
					// the item is chosen, receiving TYPE_IMPORT as its parameter.
					mi.Command = new Command.C010_010_ProjectBukenExec(this);
					mi.CommandParameter = EXEC_TYPE.TYPE_IMPORT;
					ct.Items.Add(mi);
					projectSpread.ContextMenu = ct;
					// IsEnabled is set through projectSpread.ContextMenu, which is the same object
					// as ct, so the menu is enabled for both grids.
					projectSpread.ContextMenu.IsEnabled = true;
					bukenSpread.ContextMenu = ct;
					bukenSpread.ContextMenu.IsEnabled = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 最終選択フォルダ番号等を取得する
		/// </summary>
		private void getLastNo() {
			// Both flags are read once so that the three blocks below choose the same source.
			// stand_alone_flg is checked first, so if both flags are true the stand-alone settings
			// are used.
			var stand_alone_flg = Properties.Settings.Default.STAND_ALONE_FLG;
			var cloud_server_flg = Properties.Settings.Default.CLOUD_SERVER_FLG;
			// 単独モード時
			if (stand_alone_flg) {
				// メモリ読込
				if (Properties.Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED != 0) {
					// A stored 0 means nothing was saved, and lastFolderNo then keeps its previous
					// value, which is null on a new window.
					this.lastFolderNo = Properties.Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED;
				}
			}
			// 通常クライアント時
			else if (!stand_alone_flg && !cloud_server_flg) {
				// サーバファイル読込
				if (Properties.Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER != 0) {
					// This branch is taken only when both flags are false. For example, with both
					// false and a stored 12, lastFolderNo becomes 12.
					this.lastFolderNo = Properties.Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER;
				}
			}
			// クラウドクライアント時
			else if (cloud_server_flg) {
				// サーバサイドファイルより
				if (Properties.Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD != 0) {
					// This branch is reached only when stand_alone_flg is false, because the first
					// branch already handled the case where both flags are true.
					this.lastFolderNo = Properties.Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD;
				}
			}

			// 単独モード時
			if (stand_alone_flg) {
				// メモリ読込
				if (Properties.Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED != 0) {
					// The project number follows the same three-way choice and the same rule that
					// 0 is skipped as the folder number above.
					this.lastProjectNo = Properties.Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED;
				}
			}
			// 通常クライアント時
			else if (!stand_alone_flg && !cloud_server_flg) {
				// サーバファイル読込
				if (Properties.Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER != 0) {
					this.lastProjectNo = Properties.Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER;
				}
			}
			// クラウドクライアント時
			else if (cloud_server_flg) {
				// サーバサイドファイルより
				if (Properties.Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD != 0) {
					this.lastProjectNo = Properties.Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD;
				}
			}
			// 単独モード時
			if (stand_alone_flg) {
				// メモリ読込
				if (Properties.Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED != 0) {
					// The buken number uses the same choice again, so all three numbers always
					// come from the same mode's settings.
					this.lastBukenNo = Properties.Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED;
				}
			}
			// 通常クライアント時
			else if (!stand_alone_flg && !cloud_server_flg) {
				// サーバファイル読込
				if (Properties.Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER != 0) {
					this.lastBukenNo = Properties.Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLIENT_SERVER;
				}
			}
			// クラウドクライアント時
			else if (cloud_server_flg) {
				// サーバサイドファイルより
				if (Properties.Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD != 0) {
					// If the cloud setting is 0, lastBukenNo stays null, and nothing in this
					// method falls back to the other modes' values.
					this.lastBukenNo = Properties.Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED_TO_CLOUD;
				}
			}
		}

		/// <summary>
		/// 入力見積書
		/// </summary>
		private bool bizImpExpFlg { get; set; }

		/// <summary>
		/// 元物件番号の一覧
		/// </summary>
		public List<WsOriginalBukenNoSet> originalBukenNoList { get; set; }

		/// <summary>
		/// 元物件情報の一覧
		/// </summary>
		public List<UdtIOProjectBukenInf_List> originalBukenInfoList { get; set; }

		/// <summary>
		/// サーバのバージョン
		/// </summary>
		public static string serverVersion { get; set; }

	}
}
