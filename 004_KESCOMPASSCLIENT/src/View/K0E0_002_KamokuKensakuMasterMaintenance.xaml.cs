/*
 * Builds the navigation tree for a master-maintenance window and prepares its spread grid. The
 * constructor sets the window title and the default save file name, creates empty import lists,
 * and hooks the grid's combo-box selection and row-edit events. maikingTree creates a root node
 * labelled with the "all" text and has setTreeViewItem fill it recursively from
 * shumokuKamokuTreeData. It then binds a one-item collection holding that root to masterTree.
 * shumokuKamokuTreeData must be assigned before maikingTree runs, because the LINQ filters throw
 * on a null source.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Common;


using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0E0-002] 科目検索マスタ
    /// </summary>
    public partial class K0E0_002_KamokuKensakuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        /// <summary> 科目種目検索ツリーデータ </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData { get; set; }

        /// <summary> 科目検索インポート用データ </summary>
        private List<UdtMstKamokuKensaku> importMstKamokuKensakuList { get; set; }

        /// <summary> 科目検索インポート用データ：細目 </summary>
        private List<UdtMstKamokuKensaku> importMstSaimokuKensakuList { get; set; }

        /// <summary> 科目コンボボックス </summary>
        private ComboBoxCellType kamokuCombo { get; set; }

        /// <summary> 細目コンボボックス </summary>
        private ComboBoxCellType saimokuCombo { get; set; }

        /// <summary> 細目絞込みコンボボックス用リスト </summary>
        private IEnumerable<UdtMstSaimoku> shiborikomiSaimokuList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public K0E0_002_KamokuKensakuMasterMaintenance(WindowMode _mode)
            : base(18, _mode, false)
        {

            #region 初期化
            InitializeComponent();

            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0E0_002;

            this.savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KAMOKU_KENSAKU;

            // Both import lists start empty, so they are never null after construction.
            this.importMstKamokuKensakuList = new List<UdtMstKamokuKensaku>();
            this.importMstSaimokuKensakuList = new List<UdtMstKamokuKensaku>();

            #region イベントハンドラ追加
            this.masterSpread.ComboBoxCellSelectionChanged += masterSpread_ComboBoxCellSelectionChanged;

            ((GcSpreadGrid)masterSpread).RowEditEnded += masterSpread_RowEditEnded;
            #endregion

            #endregion
        }

        #region ツリー構築イベント
        /// <summary>
        /// ツリー生成
        /// </summary>
        public override void maikingTree()
        {
            VmTree<UdtShumokuKamokuSaimokuTree> rootVmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());

            // All key fields stay null so that setTreeViewItem treats this node as the top and
            // loads the rows whose KAISO_NO is 1 under it.
            rootVmTree.Tree.KAISO_NO = null;
            rootVmTree.Tree.SHUMOKU_CD = null;
            rootVmTree.Tree.KAMOKU_CD = null;
            rootVmTree.Tree.SAIMOKU_CD = null;
            rootVmTree.Tree.KOMOKU_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ALL;

            rootVmTree.IsSelected = true;

            this.setTreeViewItem(rootVmTree);

            // The wrapper node only carries a collection. Binding its Children, rather than the
            // wrapper itself, makes the "all" node the single top-level item.
            this.shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            this.shumokuKamokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { rootVmTree };
            this.masterTree.ItemsSource = this.shumokuKamokuTreeDataDisp.Children;
        }

        /// <summary>
        /// ツリービューの作成
        /// </summary>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> treeChildren = null;
            ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> childrenList = null;
            VmTree<UdtShumokuKamokuSaimokuTree> addVmTree = null;

            //科目検索ツリー
            if (!root.Tree.KAISO_NO.HasValue)
            {
                // For example, three rows with KAISO_NO 1 and DISP_NO 3, 1 and 2 become children
                // in the order 1, 2, 3, and each is then recursed into.
                treeChildren = this.shumokuKamokuTreeData.Where((row) => row.KAISO_NO == 1).OrderBy((row) => row.DISP_NO);
            }
            else
            {
                // Only level-1 nodes are expanded further. Any other level returns before Children
                // is assigned, so the tree ends two levels below the "all" node.
                if (root.Tree.KAISO_NO == 1)
                {
                    // A level-1 node gets the level-2 rows that share its SHUMOKU_CD. The query is
                    // lazy and runs in the loop below.
                    treeChildren = this.shumokuKamokuTreeData.Where((row) => row.KAISO_NO == 2 && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD).OrderBy((row) => row.DISP_NO);
                }
                else
                {
                    //未使用
                    return;
                }
            }

            childrenList = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();

            foreach (UdtShumokuKamokuSaimokuTree item in treeChildren)
            {
                addVmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(item);
                childrenList.Add(addVmTree);
                // Each child is filled before this node's Children is set, so the whole subtree is
                // complete when it is attached at the end.
                setTreeViewItem(addVmTree);
            }

            root.Children = childrenList;
        }
        #endregion
    }
}
