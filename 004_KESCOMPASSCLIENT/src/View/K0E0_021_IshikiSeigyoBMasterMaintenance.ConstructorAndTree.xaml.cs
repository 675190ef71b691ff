/*
 * Builds the 種目・科目・細目 tree for this maintenance screen from the flat list in
 * shumokuKamokuSaimokuTreeData. The constructor sets the window title and the save-dialog file
 * name, starts an empty import list, hooks the grid's combo-selection and row-edit-ended events,
 * and stores the property number. maikingTree makes a root node that shows the 'all' text and has
 * null keys. setTreeViewItem then fills that root recursively, one KAISO_NO level at a time, down
 * to level 3. The finished root is bound to masterTree through a wrapper node, so
 * shumokuKamokuSaimokuTreeData must be assigned before maikingTree runs.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 識別制御B正リストメンテナンス
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region メンバ変数

        //インポートデータ
        private List<UdtMstIshikiSeigyoB> importMstIshikiSeigyoBList;
        private ComboBoxCellType kamokuCombo;
        private ComboBoxCellType saimokuCombo;

        //世代NO
        private int? sedaiNO;

        //編集フラグ
        private bool dataChangeFlag;

        #endregion

        #region プロパティ
        /// <summary>
        /// Holds the rows of all three levels in one list; setTreeViewItem picks each node's
        /// children from it by KAISO_NO and by the parent's codes.
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeData { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo"></param>
        public K0E0_021_IshikiSeigyoBMasterMaintenance(int? bukenNo, WindowMode _mode)
            : base(13, _mode, true)
        {
            InitializeComponent();

            //画面タイトルを設定します。
            this.Title = String.Format(
                            MstDisplay.WIN_K0E0_021,
                            CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //ファイル拡張子などの設定します。
            this.savediag.FileName = MstFiles.FILE_MST_ISHIKI_SEIGYO;

            //インポートデータを初期化
            importMstIshikiSeigyoBList = new List<UdtMstIshikiSeigyoB>();

            #region イベントハンドラの設定

            //コンボボックス切替
            this.masterSpread.ComboBoxCellSelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(masterSpread_ComboBoxCellSelectionChanged);

            //行編集終了
            this.masterSpread.RowEditEnded += new System.EventHandler<GrapeCity.Windows.SpreadGrid.SpreadRowEditEndedEventArgs>(masterSpread_RowEditEnded);

            #endregion

            //初期物件　無しはnull
            // 設定する物件NOの変更
            this.bukenNO = bukenNo;

            this.dataChangeFlag = true;
        }

        #endregion

        #region メソッド



        /// <summary>
        /// ツリーの作成
        /// </summary>
        public override void maikingTree()
        {
            //最初の項目の表示
            VmTree<UdtShumokuKamokuSaimokuTree> mst
                = new VmTree<UdtShumokuKamokuSaimokuTree>(
                    new UdtShumokuKamokuSaimokuTree());

            // A null KAISO_NO is what sends setTreeViewItem into its level-1 branch, so this node
            // becomes the parent of every 種目.
            mst.Tree.KAISO_NO = null;
            mst.Tree.SHUMOKU_CD = null;
            mst.Tree.KAMOKU_CD = null;
            mst.Tree.SAIMOKU_CD = null;
            mst.Tree.KOMOKU_NM = Display.TXT_ALL;
            // The 'all' node starts out selected, so the first view covers every row.
            mst.IsSelected = true;

            //下位フォルダがあったら作って返すよ
            setTreeViewItem(mst);

            //表示用項目、科目、細目ツリー
            shumokuKamokuSaimokuTreeDataDisp
                = new VmTree<UdtShumokuKamokuSaimokuTree>(
                    new UdtShumokuKamokuSaimokuTree());

            // The wrapper's only child is mst, so the tree shows one top node with the 種目 below
            // it.
            shumokuKamokuSaimokuTreeDataDisp.Children
                = new System.Collections.ObjectModel.ObservableCollection
                    <VmTree<UdtShumokuKamokuSaimokuTree>>()
                    {
                            mst
                    };

            //ツリー表示設定
            this.masterTree.ItemsSource = shumokuKamokuSaimokuTreeDataDisp.Children;
        }

        /// <summary>
        /// ツリーに最初の項目を作成
        /// </summary>
        /// <param name="root"></param>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            //リストに表示する項目、科目、細目
            IEnumerable<UdtShumokuKamokuSaimokuTree> childrenListSource;
            // The parent's KAISO_NO picks the child level. Null gives all level-1 rows. 1 gives
            // level-2 rows with the same SHUMOKU_CD. 2 gives level-3 rows with the same SHUMOKU_CD
            // and KAMOKU_CD. For example, a 種目 node with SHUMOKU_CD "A" gets the level-2 rows
            // whose SHUMOKU_CD is "A", sorted by DISP_NO.
            if (root.Tree.KAISO_NO == null)
            {
                childrenListSource = shumokuKamokuSaimokuTreeData
                    .Where(row => row.KAISO_NO == 1 && row.KAISO_NO != null)
                    .OrderBy(row => row.DISP_NO);
            }
            else if (root.Tree.KAISO_NO == 1 && root.Tree.KAISO_NO != null)
            {
                childrenListSource = shumokuKamokuSaimokuTreeData
                    .Where(row =>
                    row.KAISO_NO == 2 &&
                    row.KAISO_NO != null &&
                    row.SHUMOKU_CD == root.Tree.SHUMOKU_CD)
                    .OrderBy(row => row.DISP_NO);
            }
            else if (root.Tree.KAISO_NO == 2 && root.Tree.KAISO_NO != null)
            {
                childrenListSource = shumokuKamokuSaimokuTreeData
                    .Where(row =>
                    row.KAISO_NO == 3 &&
                    row.KAISO_NO != null &&
                    row.SHUMOKU_CD == root.Tree.SHUMOKU_CD &&
                    row.KAMOKU_CD == root.Tree.KAMOKU_CD)
                    .OrderBy(row => row.DISP_NO);
            }
            else
            {
                // Level-3 nodes (and any other level) keep the Children they had, which stops the
                // recursion at depth three.
                return;
            }

            //リストに表示する項目、科目、細目をソートして新たな配置に格納する
            System.Collections.ObjectModel.ObservableCollection<
            VmTree<UdtShumokuKamokuSaimokuTree>> childrenList
                = new System.Collections.ObjectModel.ObservableCollection
                    <VmTree<UdtShumokuKamokuSaimokuTree>>();

            // The deferred query runs here, and each child gets its own subtree before the
            // finished collection is assigned to root.Children.
            foreach (var childrenTree in childrenListSource)
            {
                var child = new VmTree<UdtShumokuKamokuSaimokuTree>(childrenTree);
                childrenList.Add(child);

                //その先にツリーがあるか確認
                setTreeViewItem(child);

            }

            //ルートにコレクションを登録
            root.Children = childrenList;
        }

        #endregion
    }
}
