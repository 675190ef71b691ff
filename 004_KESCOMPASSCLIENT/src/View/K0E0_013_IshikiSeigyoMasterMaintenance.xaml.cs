/*
 * Builds a master-maintenance window for records held in mstIshikiSeigyoList and
 * mstIshikiSeigyoEdit, with a category tree beside the master grid. The constructor sets the title
 * and the default save file name, starts an empty import list and hooks the grid's combo-selection
 * and row-edit events. maikingTree turns the flat rows in shumokuKamokuSaimokuTreeData into a
 * three-level tree under a selected "all" node and binds it to masterTree.
 * shumokuKamokuSaimokuTreeData must be assigned before maikingTree runs, because setTreeViewItem
 * queries it with LINQ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
                                                     

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// マスタメンテナンス画面
    /// </summary>
    public partial class K0E0_013_IshikiSeigyoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region プロパティ
        public IEnumerable<UdtMstIshikiSeigyo> mstIshikiSeigyoList { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<UdtMstIshikiSeigyo> mstIshikiSeigyoEdit { get; set; }
        /// <summary>
        /// Flat tree rows: KAISO_NO 1, 2 and 3 mark shumoku, kamoku and saimoku rows, and children
        /// are linked to parents by SHUMOKU_CD and KAMOKU_CD.
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeData { get; set; }
        /// <summary>
        /// Invisible holder node; only its Children collection is bound to masterTree.
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeDataDisp { get; set; }

        /// <summary>
        /// Starts as an empty list in the constructor rather than null.
        /// </summary>
        private List<UdtMstIshikiSeigyo> importMstIshikiSeigyoList { get; set; }
        private ComboBoxCellType shumokuCombo { get; set; }       //項目コンボボックス情報
        private ComboBoxCellType kamokuCombo { get; set; }        //科目コンボボックス情報
        private ComboBoxCellType saimokuCombo { get; set; }       //細目コンボボックス情報
        private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }    //ツリーで選択している行

        /// <summary>
        /// 絞込み抽出用　科目リスト
        /// </summary>
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }

        /// <summary>
        /// 絞込み抽出用　細目リスト
        /// </summary>
        private IEnumerable<UdtMstSaimoku> shiborikomiSaimokuList { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">画面モード</param>
        public K0E0_013_IshikiSeigyoMasterMaintenance(WindowMode _mode) : base(13, _mode, false)
        {
            InitializeComponent();
            this.Title = Resource.MstDisplay.WIN_K0E0_013; //画面名

            // 画面表示時初期化処理
            // デフォルトのファイル名
            this.savediag.FileName = Resource.MstFiles.FILE_MST_ISHIKI_SEIGYO;
            this.importMstIshikiSeigyoList = new List<UdtMstIshikiSeigyo>();

            // ComboBoxCellが変わった時
            masterSpread.ComboBoxCellSelectionChanged += masterSpread_ComboBoxCellSelectionChanged;

            masterSpread.RowEditEnded += masterSpread_RowEditEnded;

        }

        #region 画面初動処理

        /// <summary>
        /// 取得したマスタ情報をもとにツリー情報を作成する
        /// 
        /// ルートノード
        ///  ├ 項目ノード
        ///    ├ 科目ノード
        ///      ├ 細目ノード
        /// </summary>
        public override void maikingTree()
        {
            #region ツリー作成
            // 「全体」を追加する
            var rootNode = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // A null KAISO_NO marks the root, so setTreeViewItem picks the level-1 rows as its
            // children.
            rootNode.Tree.KAISO_NO = null;
            rootNode.Tree.SHUMOKU_CD = null;
            rootNode.Tree.KAMOKU_CD = null;
            rootNode.Tree.SAIMOKU_CD = null;
            rootNode.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;

            // 最初は「全体」のみ選択状態
            rootNode.IsSelected = true;

            // 表示に必要な部品を再帰的に作成していく
            setTreeViewItem(rootNode);

            // The "all" node is wrapped in a holder so that the bound collection shows it as the
            // single top item.
            shumokuKamokuSaimokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());

            // 描画用のList作成
            shumokuKamokuSaimokuTreeDataDisp.Children = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { rootNode };

            // Bind
            masterTree.ItemsSource = shumokuKamokuSaimokuTreeDataDisp.Children;

            #endregion
        }

        /// <summary>
        /// 再帰的に　コントロールするオブジェクトを作成して親ツリーに関連付けていく
        /// </summary>
        /// <param name="root"></param>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            // まずはLinqで条件絞込みながら正しい順に並び替える
            IEnumerable<UdtShumokuKamokuSaimokuTree> nodeDtList = null;
            // The parent's level picks the child query. For example, a level-1 node with
            // SHUMOKU_CD "A" gets the level-2 rows whose SHUMOKU_CD is "A", sorted by DISP_NO.
            if (root.Tree.KAISO_NO == null) //ルート要素
            {
                // 項目を正しい順でセットする
                nodeDtList = this.shumokuKamokuSaimokuTreeData.Where(row => row.KAISO_NO == 1 && row.KAISO_NO != null)
                                                             .OrderBy(row => row.DISP_NO);
            }
            else if (root.Tree.KAISO_NO == 1)                   //項目要素
            {
                // 科目を正しい順でセットする
                nodeDtList = this.shumokuKamokuSaimokuTreeData.Where(row => row.KAISO_NO == 2 && row.KAISO_NO != null && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD)
                                                             .OrderBy(row => row.DISP_NO);
            }
            else if (root.Tree.KAISO_NO == 2)                  //科目要素
            {
                // 細目を正しい順でセットする
                nodeDtList = this.shumokuKamokuSaimokuTreeData.Where(row => row.KAISO_NO == 3 && row.KAISO_NO != null && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD && row.KAMOKU_CD == root.Tree.KAMOKU_CD)
                                                             .OrderBy(row => row.DISP_NO);
            }
            else        //細目まで到達したら終了
            {
                // A level-3 node or any other level ends the recursion, and that node's Children
                // is not assigned here.
                return;
            }

            // 表示順を設定したListができた
            // Treeオブジェクトを作る
            var treeList = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();
            // Each child is built depth-first: its whole subtree is completed before its next
            // sibling is added.
            foreach (UdtShumokuKamokuSaimokuTree item in nodeDtList)
            {

                var newNode = new VmTree<UdtShumokuKamokuSaimokuTree>(item);
                treeList.Add(newNode);         // 作ったTreeオブジェクトを親ノードに格納
                setTreeViewItem(newNode);      // 格納したTreeオブジェクトを親として再帰
            }

            // Children is replaced only after all children are built, and it becomes an empty
            // collection when no rows match.
            root.Children = treeList;


        }
        #endregion

    }
}
