/*
 * Backs a master-maintenance window for expense B master data tied to a property number, with a
 * spread grid and a three-level tree of items, subjects and details. The constructor wires the
 * spread's combo-selection and row-edit-end events and stores the property number. The private
 * fetch methods forward to base-class retrieval methods. maikingTree turns the flat
 * shumokuKamokuTreeData rows into nested nodes under one "all" root by recursing through
 * setTreeViewItem, then binds the result to masterTree, so that data must be loaded before
 * maikingTree runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Linq;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using System.Windows.Resources;
using System.Windows.Interop;
using System.ServiceModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_019_KeihiBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_019_KeihiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region プロパティ
        /// <summary>
        /// マスター情報リスト
        /// </summary>
        public IEnumerable<UdtMstKeihiB> mstKeihiBList { get; set; }

        /// <summary>
        /// 表示マスタリスト
        /// </summary>
        public ObservableCollection<UdtMstKeihiB> mstKeihiBEdit { get; set; }

        /// <summary>
        /// ツリー情報
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData { get; set; }

        /// <summary>
        /// 経費項目科目細目ツリー情報 表示用
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeDataDisp { get; set; }

        /// <summary>
        /// インポートマスタリスト
        /// </summary>
        List<UdtMstKeihiB> importMstKeihiBList { get; set; }

        /// <summary>
        /// 設計書取得データ(項目)
        /// </summary>
        GrapeCity.Windows.SpreadGrid.ComboBoxCellType shumokuCombo { get; set; }

        /// <summary>
        /// 設計書取得データ(科目)
        /// </summary>
        GrapeCity.Windows.SpreadGrid.ComboBoxCellType kamokuCombo { get; set; }

        /// <summary>
        /// 設計書取得データ(細目)
        /// </summary>
        GrapeCity.Windows.SpreadGrid.ComboBoxCellType saimokuCombo { get; set; }
        #endregion
        private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }
        #region 属性、列挙
        /// <summary>
        /// 絞込経費科目リスト
        /// </summary>
        IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }
        /// <summary>
        /// 絞込経費細目リスト
        /// </summary>
        IEnumerable<UdtMstSaimoku> shiborikomiSaimokuList { get; set; }
        #endregion

        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNO { get; set; }

        /// <summary>
        /// 世代番号
        /// </summary>
        private int? sedaiNO { get; set; }

        /// <summary>
        /// データ変更フラグ
        /// </summary>
        private bool dataChangeFlag { get; set; }

        /// <summary>
        /// Passes a fixed screen code of 0008, the window mode and true to the base window, then
        /// prepares this screen's title, save file name, import list and grid event handlers.
        /// </summary>
        public K0E0_019_KeihiBMasterMaintenance(int? bukenNo, K000_BaseMasterMaintenance.WindowMode _mode)
            : base(0008, _mode, true)
        {
            // Named XAML elements such as masterSpread are created here, so the event
            // subscriptions further down must come after this call.
            this.InitializeComponent();
            this.Title = string.Format(Resource.MstDisplay.WIN_K0E0_019, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            savediag.FileName = Resource.MstFiles.FILE_MST_KEIHI;
            this.importMstKeihiBList = new List<UdtMstKeihiB>();

            // Both handlers stay attached for the window's lifetime, so combo changes and finished
            // row edits in the grid reach this class.
            masterSpread.ComboBoxCellSelectionChanged += new SelectionChangedEventHandler(masterSpread_ComboBoxCellSelectionChanged);
            masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(masterSpread_RowEditEnded);

            this.bukenNO = bukenNo;
            //検索条件未指定の為、DB検索不要
            dataChangeFlag = true;
        }

        #region マスタデータ取得

        /// <summary>
        /// 経費Bマスタ情報を取得する。
        /// </summary>
        public override async void GetMasterData()
        {
            // The screen loads through getKeihiMstList (generation, combos, expense rows, tree).
            this.getKeihiMstList();
        }

        /// <summary>
        /// 科目情報を抽出して返します。
        /// </summary>
        /// <param name="sedaiNo">世代番号</param>
        /// <returns>マスタ情報</returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int? sedaiNo)
        {
            // Forwards the generation number unchanged to the base-class subject lookup; a null
            // generation is passed through as is.
            return await this.getMstKamokuList(sedaiNo);
        }

        /// <summary>
        /// 細目情報を取得する
        /// </summary>
        /// <param name="sedaiNo">世代番号</param>
        /// <returns>細目情報</returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getSaimokuList(int? sedaiNo)
        {
            // Forwards the generation number unchanged to the base-class detail lookup.
            return await this.getMstSaimokuList(sedaiNo);
        }

        /// <summary>
        /// 経費項目科目細目ツリー情報を取得する。
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            // The tree data request is served by the expense B retrieval, and its bool result is
            // returned to the caller as is.
            return await this.getKeihiB();
        }

        /// <summary>
        /// 経費Bマスタ情報を抽出して返します。
        /// </summary>
        /// <returns>経費Bマスタ情報</returns>
        private async Task<IEnumerable<UdtMstKeihiB>> getMstKeihiB()
        {
            // Returns the base-class expense B list without filtering or reordering it.
            return await this.getMstKeihiBList();
        }
        #endregion
        /// <summary>
        /// ツリーを作成する
        /// </summary>
        public override void maikingTree()
        {
            // ルートノード
            var root = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // All codes and the level stay null so that setTreeViewItem treats this node as the
            // top and gathers the level-1 rows under it.
            root.Tree.KAISO_NO = null;
            root.Tree.SHUMOKU_CD = null;
            root.Tree.KAMOKU_CD = null;
            root.Tree.SAIMOKU_CD = null;
            root.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;
            // The "all" node starts selected, so the initial selection covers every item.
            root.IsSelected = true;
            // The whole hierarchy is built under the root before anything is bound to the view.
            setTreeViewItem(root);

            // An unlabelled holder node is created only so its Children collection can serve as
            // the tree's item source, which makes the "all" node the single visible top entry.
            shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            shumokuKamokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { root };
            masterTree.ItemsSource = shumokuKamokuTreeDataDisp.Children;
        }

        /// <summary>
        ///経費項目科目細目ツリーを作成する。
        /// </summary>
        /// <param name="root">ルートノード</param>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            // Stays null on the early-return path; every other branch assigns a query before the
            // loop.
            IOrderedEnumerable<UdtShumokuKamokuSaimokuTree> children = null;

            // 回層１
            if (root.Tree.KAISO_NO == null)
            {
                // For example, rows with KAISO_NO 1 become the root's children, ordered by
                // DISP_NO.
                children = shumokuKamokuTreeData
                    .Where(row => row.KAISO_NO == 1 && row.KAISO_NO != null)
                    .OrderBy(row => row.DISP_NO);
            }
            // 回層２
            else if (root.Tree.KAISO_NO == 1 && root.Tree.KAISO_NO != null)
            {
                // A level-1 node with SHUMOKU_CD "A" gets only the level-2 rows whose SHUMOKU_CD
                // is also "A".
                children = shumokuKamokuTreeData
                    .Where(row => row.KAISO_NO == 2 && row.KAISO_NO != null && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD)
                    .OrderBy(row => row.DISP_NO);
            }
            // 回層３
            else if (root.Tree.KAISO_NO == 2 && root.Tree.KAISO_NO != null)
            {
                // Level-3 rows must match both the item code and the subject code of their level-2
                // parent, so identical subject codes under different items stay apart.
                children = shumokuKamokuTreeData
                    .Where(row => row.KAISO_NO == 3 && row.KAISO_NO != null && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD && row.KAMOKU_CD == root.Tree.KAMOKU_CD)
                    .OrderBy(row => row.DISP_NO);
            }
            else
            {
                // Level-3 nodes, and any other level, end the recursion here and keep the Children
                // their constructor set.
                return;
            }
            var collection = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();
            // The query runs here against shumokuKamokuTreeData; each row becomes a node and is
            // expanded depth-first before the next sibling is added.
            foreach (var item in children)
            {
                var child = new VmTree<UdtShumokuKamokuSaimokuTree>(item);
                collection.Add(child);
                // この子ノードを親と仮定して、子ノードを作成する。
                setTreeViewItem(child);
            }
            // Children is replaced in one step after the collection is fully built, including all
            // of its descendants.
            root.Children = collection;
        }
    }
}
