/*
 * Sets up the maintenance window for UdtMstRomuTankaB records and builds its tree view from the
 * rows in shumokuKamokuTreeData. The constructor stores the construction number, sets the window
 * title and save file name, and hooks the spread's combo-selection and row-edit events.
 * getTreeData fills shumokuKamokuTreeData through getShumokuKamokuSaimokuTree and reports whether
 * any rows came back. maikingTree must run after that, because setTreeViewItem reads those rows.
 * It places a single "all" node at the top, nests level-1 rows under it and level-2 rows under
 * their level-1 parent, and binds the result to masterTree.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_016_労務単価Bマスタメンテナンス.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_016_RomuTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region メンバ

        /// <summary>
        /// 労務単価Bマスタデータリスト
        /// </summary>
        public IEnumerable<UdtMstRomuTankaB> mstRomuTankaBList { get; set; }

        /// <summary>
        /// 労務単価Bマスタ編集用リスト
        /// </summary>
        public ObservableCollection<UdtMstRomuTankaB> mstRomuTankaBEdit { get; set; }

        /// <summary>
        /// 種目工目ツリーデータリスト
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData { get; set; }

        /// <summary>
        /// 種目工目ツリー表示用データ
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeDataDisp { get; set; }

        /// <summary>
        /// Import用のリスト
        /// </summary>
        private List<UdtMstRomuTankaB> importMstRomuTankaBList { get; set; }

        /// <summary>
        /// 種目コンボボックスデータリスト
        /// </summary>
        private ComboBoxCellType shumokuCombo { get; set; }

        /// <summary>
        /// 工目コンボボックスデータリスト
        /// </summary>
        private ComboBoxCellType kamokuCombo { get; set; }

        /// <summary>
        /// 選択中のツリー
        /// </summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }

        /// <summary>
        /// 絞り込み中の工目リスト
        /// </summary>
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }

        /// <summary>
        /// 工事番号
        /// </summary>
        private int? bukenNO { get; set; }

        /// <summary>
        /// 世代番号
        /// </summary>
        private int? sedaiNO { get; set; }

        /// <summary>
        /// データ更新フラグ
        /// </summary>
        private bool dataChangeFlag { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo">工事番号</param>
        /// <param name="_mode">起動モード</param>
        public K0E0_016_RomuTankaBMasterMaintenance(int? bukenNo, WindowMode _mode) : base(5, _mode, true)
        {
            // InitializeComponent creates the named controls such as masterSpread, so it has to
            // run before the event handlers are attached to them below.
            this.InitializeComponent();
            this.Title = string.Format(Resource.MstDisplay.WIN_K0E0_016, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            // Sets the default file name that the save dialog offers.
            savediag.FileName = Resource.MstFiles.FILE_MST_ROMU_TANKA;

            // 工事番号を保持
            bukenNO = bukenNo;

            // Starts the import list empty rather than null, so later code can add to it without a
            // null check.
            importMstRomuTankaBList = new List<UdtMstRomuTankaB>();
            // マスタスプレッドのコンボボックスの選択変更時のイベントを追加
            this.masterSpread.ComboBoxCellSelectionChanged += masterSpread_ComboBoxCellSelectionChanged;
            this.masterSpread.RowEditEnded += this.masterSpread_RowEditEnded;
            dataChangeFlag = true;
        }

        #endregion

        #region 画面初期化

        /// <summary>
        /// Tree用データの取得
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            // 工目種目世代一覧からツリーデータを作成
            if (!await this.getShumokuKamokuSaimokuTree())
            {
                // A failed load is passed up as false, and the row-count check below is skipped.
                return false;
            }

            // Returns true only when the load produced at least one row; a null or empty result
            // gives false, the same as a failed load.
            if (shumokuKamokuTreeData != null && shumokuKamokuTreeData.Any())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ツリービューデータ作成
        /// </summary>
        public override void maikingTree()
        {
            // 	全を先頭に追加
            VmTree<UdtShumokuKamokuSaimokuTree> vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // Setting KAISO_NO to null marks this node as the "all" root, and setTreeViewItem uses
            // that to gather the level-1 rows under it.
            vmTree.Tree.KAISO_NO = null;
            vmTree.Tree.SHUMOKU_CD = null;
            vmTree.Tree.KAMOKU_CD = null;
            vmTree.Tree.SAIMOKU_CD = null;
            vmTree.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;
            // 先頭行を初期表示
            vmTree.IsSelected = true;

            // Reads shumokuKamokuTreeData, so getTreeData must already have filled it.
            setTreeViewItem(vmTree);

            // This wrapper is never displayed; only its Children are bound, which makes the "all"
            // node the single top-level item.
            shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            shumokuKamokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { vmTree };

            // The tree control gets the wrapper's Children, so the "all" node appears at the top
            // of the tree.
            this.masterTree.ItemsSource = shumokuKamokuTreeDataDisp.Children;
        }



        /// <summary>
        /// ツリービュー作成
        /// </summary>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> getData = null;
            // KAISO_NO decides the depth. A null value takes level-1 rows, and 1 takes the level-2
            // rows with the parent's SHUMOKU_CD. Any other level returns at once and stops the
            // recursion, so the tree is at most three deep: all, level 1, level 2.
            if (root.Tree.KAISO_NO == null)    // 全工目
            {
                // Children appear in ascending DISP_NO order, not in the order the rows were
                // loaded.
                getData = this.shumokuKamokuTreeData.Where(row => row.KAISO_NO == 1 && row.KAISO_NO != null).OrderBy(row => row.DISP_NO);
            }
            else if (root.Tree.KAISO_NO == 1)   // 種目
            {
                getData = this.shumokuKamokuTreeData.Where(row => row.KAISO_NO == 2 && row.KAISO_NO != null
                                                               && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD).OrderBy(row => row.DISP_NO);
            }
            else return;

            // 子ノードの作成
            ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();
            // For example, a level-1 row recurses and collects its level-2 rows, while each
            // level-2 row returns at the else branch and keeps whatever Children VmTree gives it.
            foreach (UdtShumokuKamokuSaimokuTree tmpTree in getData)
            {
                VmTree<UdtShumokuKamokuSaimokuTree> vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(tmpTree);

                children.Add(vmTree);

                // 再帰的に呼び出し
                setTreeViewItem(vmTree);
            }

            // Children is assigned only after the loop, so the node gets its full list of children
            // in one step.
            root.Children = children;
        }
        #endregion
    }
}
