/*
 * Sets up a master-maintenance window and builds its filter tree. The constructor titles the
 * window, sets the save dialog's default file name, prepares an empty import list, hooks the
 * spread's combo-box and row-edit events, and attaches an import/export context menu. maikingTree
 * creates a selected root node, and setTreeViewItem then recursively hangs level-1 rows from
 * meishoTekiyoTreeData under it and level-2 rows under the level-1 row with the same MEISHO_CD.
 * meishoTekiyoTreeData must be filled before maikingTree runs, because the LINQ filtering reads it
 * directly and throws on null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// サイズ別単価 B
    /// </summary>
    public partial class K0E0_022_SizeTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// サイズ別単価
        /// </summary>
        public IEnumerable<UdtMstSizeTankaB> mstSizeTankaBList { get; set; }

        /// <summary>
        /// サイズ別単価（取込み用）
        /// </summary>
        private List<UdtMstSizeTankaB> importMstSizeTankaBList { get; set; }

        /// <summary>
        /// サイズ別単価（比較用）edit
        /// </summary>
        public ObservableCollection<UdtMstSizeTankaB> mstSizeTankaBEdit { get; set; }

        /// <summary>
        /// 名称適用ツリーデータ
        /// </summary>
        public IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeData { get; set; }

        /// <summary>
        /// 名称適用ツリー表示データ
        /// </summary>
        public VmTree<UdtMeishoTekiyoTree> meishoTekiyoTreeDataDisp { get; set; }

        /// <summary>
        /// 名称コンボボックス
        /// </summary>
        private ComboBoxCellType meishoCombo { get; set; }

        /// <summary>
        /// 採用パターンコンボボックス
        /// </summary>
        private ComboBoxCellType tekiyoInfoCombo { get; set; }

        /// <summary>
        /// 選択ツリー
        /// </summary>
        private VmTree<UdtMeishoTekiyoTree> selectedTree { get; set; }

        /// <summary>
        /// 絞込み用採用情報
        /// </summary>
        private IEnumerable<UdtMstBuzaiTekiyoInf> shiborikomiTekiyoInfoList { get; set; }

        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNO { get; set; }

        // データ取得メソッド完了フラグ
        private bool dataChangeFlag { get; set; }


        //==========================================================================================
        /// <summary>
        /// 画面の初期化
        /// </summary>
        public K0E0_022_SizeTankaBMasterMaintenance(int? bukenNo, WindowMode _mode) : base(bukenNo, _mode, true)
        {
            InitializeComponent();
            this.Title = String.Format(MstDisplay.WIN_K0E0_022, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.savediag.FileName = MstFiles.FILE_MST_SIZE_TANKA; //20150413 追加

            // 取込み用のリストを初期化
            this.importMstSizeTankaBList = new List<UdtMstSizeTankaB>();

            // コンボボックス変更
            this.masterSpread.ComboBoxCellSelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.masterSpread_ComboBoxCellSelectionChanged);
            // 行変更確定
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);

            // スプレッド右クリック
            ContextMenu menu = new ContextMenu();
            MenuItem menuItem = new MenuItem();
            // 取込み
            menuItem = new MenuItem();
            menuItem.Name = "menuImport";
            menuItem.Header = Display.BTN_IMPORT_EXCEL;
            menuItem.Click += this.import_Click;
            menu.Items.Add(menuItem);

            menuItem = new MenuItem();
            menuItem.Name = "menuExport";
            menuItem.Header = Display.BTN_EXPORT_EXCEL;
            menuItem.Click += this.export_Click;
            menu.Items.Add(menuItem);

            // One context menu carries both the import and the export entries, and it is attached
            // to the spread so it opens on right-click over the grid.
            this.masterSpread.ContextMenu = menu;

            // bukenNo also goes to the base constructor; this copy is kept in bukenNO for this
            // window's own use.
            this.bukenNO = bukenNo;
            // データ取得メソッド完了フラグ
            this.dataChangeFlag = true;
        }

        #region Data

        /// <summary>
        /// ツリー表示
        /// </summary>
        public override void maikingTree()
        {
            // The root's null KAISO_NO, MEISHO_CD and TEKIYO_CD mark it as the "all" node;
            // setTreeViewItem reads a null KAISO_NO as the root case and fills it with level-1
            // rows.
            var rootTree = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            rootTree.Tree.KAISO_NO = null;
            rootTree.Tree.MEISHO_CD = null;
            rootTree.Tree.TEKIYO_CD = null;
            rootTree.Tree.KOMOKU_NM = Display.TXT_ALL;
            rootTree.IsSelected = true;

            this.setTreeViewItem(rootTree);
            // Only this holder's Children collection, holding the single root, is bound to
            // masterTree; the holder's own Tree is an empty object.
            this.meishoTekiyoTreeDataDisp = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            this.meishoTekiyoTreeDataDisp.Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>() { rootTree };
            this.masterTree.ItemsSource = this.meishoTekiyoTreeDataDisp.Children;
        }
        /// <summary>
        /// 名称適用ツリーアイテムを設定
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        private void setTreeViewItem(VmTree<UdtMeishoTekiyoTree> root)
        {
            IEnumerable<UdtMeishoTekiyoTree> childrenList = null;
            // 全て
            if (root.Tree.KAISO_NO == null)
            {
                // Level-1 rows are ordered by MEISHO_CD, so for example level-1 rows with codes
                // "B" and "A" appear as A then B under the root.
                childrenList = this.meishoTekiyoTreeData.Where(row => row.KAISO_NO.GetValueOrDefault() == 1 && row.KAISO_NO != null).OrderBy(row => row.MEISHO_CD);
            }
            // 名称
            else if (root.Tree.KAISO_NO.GetValueOrDefault() == 1 && root.Tree.KAISO_NO != null)
            {
                // Only level-2 rows whose MEISHO_CD equals this parent's are taken, ordered by
                // TEKIYO_CD; a level-2 row with no matching level-1 row therefore appears nowhere
                // in the tree.
                childrenList = this.meishoTekiyoTreeData.Where(row => row.KAISO_NO.GetValueOrDefault() == 2 && row.KAISO_NO != null && row.MEISHO_CD == root.Tree.MEISHO_CD).OrderBy(row => row.TEKIYO_CD);
            }
            // 適用
            else
            {
                // Nodes at level 2 or any other level get no children, which ends the recursion
                // and keeps the tree at root plus two levels.
                return;
            }

            var bufCollection = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>();
            // childrenList is a deferred LINQ query, so the filtering and sorting over
            // meishoTekiyoTreeData run here as the loop enumerates.
            foreach (var item in childrenList)
            {
                var itemTree = new VmTree<UdtMeishoTekiyoTree>(item);
                bufCollection.Add(itemTree);
                // The recursion fills each child's own children before the parent's collection is
                // assigned below.
                this.setTreeViewItem(itemTree);
            }
            // Children is replaced as a whole rather than appended to, so building a node again
            // discards its earlier children.
            root.Children = bufCollection;
        }
        #endregion
    }
}
