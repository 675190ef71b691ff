/*
 * Code-behind for the expense master maintenance window, built on the shared master maintenance
 * base window. The constructor sets the title and the default save file name, starts an empty
 * import list and hooks the grid's combo-selection and row-edit-ended events. maikingTree builds
 * the navigation tree from shumokuKamokuSaimokuTreeData, which must already be assigned because
 * the LINQ queries in setTreeViewItem read it. It adds an "all" root and lets setTreeViewItem
 * recursively attach the hierarchy levels 1, 2 and 3 beneath it.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using GrapeCity.Windows.SpreadGrid;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// K0E0_010_KeihiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_010_KeihiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 科目科細目テーブルデータ
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeData { get; set; }
        /// <summary>
        /// 科目科細目テーブルツリー
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeDataDisp { get; set; }
        /// <summary>
        /// 取込用経費テーブルデータ
        /// </summary>
        private List<UdtMstKeihi> importMstKeihiList { get; set; }
        /// <summary>
        /// 集計科目入力用コンボボックス
        /// </summary>
        private ComboBoxCellType shumokuCombo { get; set; }
        /// <summary>
        /// 集計科目入力用コンボボックス
        /// </summary>
        private ComboBoxCellType kamokuCombo { get; set; }
        /// <summary>
        /// 集計科目入力用コンボボックス
        /// </summary>
        private ComboBoxCellType saimokuCombo { get; set; }
        /// <summary>
        /// 科目整合用
        /// </summary>
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }
        /// <summary>
        /// 細目整合用
        /// </summary>
        private IEnumerable<UdtMstSaimoku> shiborikomiSaimokuList { get; set; }

        #region コンストラクタ
        /// <summary>
        /// Passes the window mode on to the base window together with the fixed base arguments.
        /// </summary>
        public K0E0_010_KeihiMasterMaintenance(WindowMode _mode) : base(8, _mode, false)
        {
            InitializeComponent();
            this.Title = MstDisplay.WIN_K0E0_010;
            this.savediag.FileName = Resource.MstFiles.FILE_MST_KEIHI;

            // The import list starts empty, not null, from construction onward.
            this.importMstKeihiList = new List<UdtMstKeihi>();

            // Both grid handlers are attached once per window instance, in the constructor.
            this.masterSpread.ComboBoxCellSelectionChanged += this.masterSpread_ComboBoxCellSelectionChanged;
            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.masterSpread).RowEditEnded += this.masterSpread_RowEditEnded;
        }
        #endregion

        #region 科目コンボ取得
        #endregion

        #region 細目コンボ取得
        #endregion

        #region 明細ツリーを作成
        /// <summary>
        /// 明細ツリーを作成
        /// </summary>
        public override void maikingTree()
        {
            // 全体ノード
            var root = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // A null KAISO_NO is what makes setTreeViewItem pick the level-1 rows as this node's
            // children.
            root.Tree.KAISO_NO = null;

            root.Tree.SHUMOKU_CD = null;
            // 科目も科細目も念のためにnullに
            root.Tree.KAMOKU_CD = null;
            root.Tree.SAIMOKU_CD = null;

            root.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;

            // The "all" node starts as the selected tree item.
            root.IsSelected = true;
            setTreeViewItem(root);

            // This container node is never shown: only its Children collection, which holds just
            // the root, is bound to the tree, so "all" is the single top-level item.
            this.shumokuKamokuSaimokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            this.shumokuKamokuSaimokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> {
                root,
            };

            // ツリーにデータを設定する
            this.masterTree.ItemsSource = this.shumokuKamokuSaimokuTreeDataDisp.Children;
        }
        #endregion

        #region ツリーアイテムを設定する
        /// <summary>
        /// Fills root.Children from the flat tree data according to the root's KAISO_NO, then
        /// recurses into each child. For example, a level-1 row with SHUMOKU_CD A gets the level-2
        /// rows with A, and a level-2 row with A and KAMOKU_CD B gets the level-3 rows with both
        /// codes. Each level is sorted by DISP_NO.
        /// </summary>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> node = null;
            ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> coll = null;

            if (!root.Tree.KAISO_NO.HasValue)
            {
                node = (from row in this.shumokuKamokuSaimokuTreeData
                        where (row.KAISO_NO == 1)
                        orderby row.DISP_NO
                        select row);
            }

            else if (root.Tree.KAISO_NO == 1)
            {
                node = (from row in this.shumokuKamokuSaimokuTreeData
                        where (row.KAISO_NO == 2 && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD)
                        orderby row.DISP_NO
                        select row);
            }
            else if (root.Tree.KAISO_NO == 2)
            {
                node = (from row in this.shumokuKamokuSaimokuTreeData
                        where (row.KAISO_NO == 3 && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD && row.KAMOKU_CD == root.Tree.KAMOKU_CD)
                        orderby row.DISP_NO
                        select row);
            }
            else
            {
                // Level 3, or any other level, is a leaf, so the recursion stops here and Children
                // is not assigned.
                return;
            }

            if (node != null)
            {
                coll = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();

                foreach (var wkTree in node)
                {
                    var child = new VmTree<UdtShumokuKamokuSaimokuTree>(wkTree);
                    coll.Add(child);

                    // Depth-first: each child's whole subtree is built before the next sibling is
                    // read.
                    setTreeViewItem(child);
                }

                // A level-1 or level-2 node with no matching rows gets an empty collection.
                root.Children = coll;
            }
        }
        #endregion
    }
}
