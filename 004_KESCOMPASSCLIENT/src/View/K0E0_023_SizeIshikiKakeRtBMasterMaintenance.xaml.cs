/*
 * Maintenance window for a grid of UdtMstSizeIshikiKakeRtB master rows, built on the shared
 * master-maintenance base window. The constructor wires the grid's combo-selection and
 * row-edit-ended handlers, adds a right-click menu for Excel import and export, and stores the
 * property number. maikingTree turns the flat meishoTekiyoTreeData rows into a two-level tree
 * under one "all" node and binds it to masterTree, so meishoTekiyoTreeData must be set before it
 * runs.
 */
using K_ESCOMPASS_CLIENT.Utility;
using System.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_ESCOMPASS_CLIENT.Resource;
using System.Linq;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;


namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// K0E0_023_SizeIshikiKakeRtBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_023_SizeIshikiKakeRtBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance {
        #region プロパティ
        /// <summary>
        /// マスタデータリスト
        /// </summary>
        public IEnumerable<UdtMstSizeIshikiKakeRtB> mstSizeIshikiKakeRtBList { set; get; }

        /// <summary>
        /// 画面編集データ
        /// </summary>
        public ObservableCollection<UdtMstSizeIshikiKakeRtB> mstSizeIshikiKakeRtBEdit { set; get; }

        /// <summary>
        /// 名称適用ツリー
        /// </summary>
        public IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeData { set; get; }

        /// <summary>
        /// 名称適用ツリー表示データ
        /// </summary>
        public VmTree<UdtMeishoTekiyoTree> meishoTekiyoTreeDataDisp { set; get; }

        /// <summary>
        /// インポートデータ保存用
        /// </summary>
        private List<UdtMstSizeIshikiKakeRtB> importMstSizeIshikiKakeRtBList { get; set; }

        private GrapeCity.Windows.SpreadGrid.ComboBoxCellType meishoCombo { get; set; }

        private GrapeCity.Windows.SpreadGrid.ComboBoxCellType tekiyoInfoCombo { get; set; }

        /// <summary>
        /// 選択中の名称適用ツリー
        /// </summary>
        private VmTree<UdtMeishoTekiyoTree> selectedTree { get; set; }

        private IEnumerable<UdtMstBuzaiTekiyoInf> shiborikomiTekiyoInfoList { get; set; }
        #endregion

        #region 変数
        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNO { set; get; }
        private bool dataChangeFlag { set; get; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="_mode">ウィンドウモード</param>
        public K0E0_023_SizeIshikiKakeRtBMasterMaintenance(int? bukenNo, WindowMode _mode) : base(bukenNo, _mode, true) {
            //初期化
            InitializeComponent();

            // 画面名設定
            this.Title = string.Format(Resource.MstDisplay.WIN_K0E0_023, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            // Sets the default file name on the base class's savediag from a resource string.
            savediag.FileName = Resource.MstFiles.FILE_MST_SIZE_ISHIKI_KAKE_RT;

            // The import buffer starts empty rather than null, so later code can add to it without
            // a null check.
            importMstSizeIshikiKakeRtBList = new List<UdtMstSizeIshikiKakeRtB>();

            // コンボボックス選択肢で選択した際の動作を定義する
            masterSpread.ComboBoxCellSelectionChanged += masterSpread_ComboBoxCellSelectionChanged;

            // 編集確定時の行明細情報の編集処理
            masterSpread.RowEditEnded += masterSpread_RowEditEnded;

            // スプレッドの右クリックメニュー
            ContextMenu contextMenu = new ContextMenu();
            MenuItem menuItem = new MenuItem();

            // Each menu item gets a fresh MenuItem instance; the same variable is reused for both
            // items.
            menuItem = new MenuItem();
            menuItem.Name = "menuImport";
            menuItem.Header = Display.BTN_IMPORT_EXCEL;
            menuItem.Click += import_Click;
            contextMenu.Items.Add(menuItem);

            menuItem = new MenuItem();
            menuItem.Name = "menuExport";
            menuItem.Header = Display.BTN_EXPORT_EXCEL;
            menuItem.Click += export_Click;
            contextMenu.Items.Add(menuItem);

            masterSpread.ContextMenu = contextMenu;

            // Keeps the nullable property number passed to the constructor.
            bukenNO = bukenNo;

            // The flag starts as true as soon as the window is constructed.
            dataChangeFlag = true;
        }

        #region スプレッド処理

        #region スプレッド共通処理

        public override void maikingTree()
        {

            // All keys on the root are null. A null KAISO_NO is what makes setTreeViewItem fill
            // the root with level-1 rows. IsSelected makes the "all" node selected at first.
            VmTree<UdtMeishoTekiyoTree> root = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree())
            {
                Tree =
                {
                    KAISO_NO = null,
                    MEISHO_CD = null,
                    TEKIYO_CD = null,
                    KOMOKU_NM = Display.TXT_ALL
                },
                IsSelected = true
            };

            setTreeViewItem(root);

            // The display wrapper holds only the root in its Children, and that collection is
            // bound, so the tree shows exactly one top-level item.
            this.meishoTekiyoTreeDataDisp = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());

            this.meishoTekiyoTreeDataDisp.Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>() { root };

            this.masterTree.ItemsSource = this.meishoTekiyoTreeDataDisp.Children;
        }

        private void setTreeViewItem(VmTree<UdtMeishoTekiyoTree> root)
        {
            // The node's level picks the children. A null level takes KAISO_NO 1 rows ordered by
            // MEISHO_CD. Level 1 takes KAISO_NO 2 rows with the same MEISHO_CD, ordered by
            // TEKIYO_CD. Any other level returns without touching Children, which ends the
            // recursion at depth two. For example, rows (1,A), (2,A,x), (2,A,y) and (1,B) give All
            // → A[x,y], B[].
            IEnumerable<UdtMeishoTekiyoTree> children = null;

            if (root.Tree.KAISO_NO == null)
                children = from row in this.meishoTekiyoTreeData
                           where row.KAISO_NO == 1
                           orderby row.MEISHO_CD
                           select row;
            
            else if (root.Tree.KAISO_NO == 1)
                children = from row in this.meishoTekiyoTreeData
                           where row.KAISO_NO == 2 && row.MEISHO_CD == root.Tree.MEISHO_CD
                           orderby row.TEKIYO_CD
                           select row;
            else return;

            var vmTree = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>();

            // The LINQ query runs here, so a null meishoTekiyoTreeData throws
            // ArgumentNullException at this point.
            foreach (UdtMeishoTekiyoTree child in children)
            {
                var tree = new VmTree<UdtMeishoTekiyoTree>(child);
                vmTree.Add(tree);
                setTreeViewItem(tree);
            }

            // Children is always replaced, even when it is empty, as for a level-1 row with no
            // level-2 rows.
            root.Children = vmTree;
        }

        #endregion
        #endregion
    }
}
