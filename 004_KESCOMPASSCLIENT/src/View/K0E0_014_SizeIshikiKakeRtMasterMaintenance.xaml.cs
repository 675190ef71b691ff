/*
 * A WPF master-maintenance window for size-related rate records, built on the shared
 * master-maintenance base window. The constructor sets the title and the default save file name,
 * creates an empty import list, hooks the grid's combo-selection and row-edit events, and adds a
 * right-click menu for Excel import and export. maikingTree builds a side tree from
 * meishoTekiyoTreeData, so that data must be loaded before it runs. The tree has one selected
 * "all" node, first-level name rows under it, and under each name row the second-level rows that
 * share its MEISHO_CD.
 */
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_014_SizeIshikiKakeRtMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_014_SizeIshikiKakeRtMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 名称テキスト検索データ
        /// </summary>
        public IEnumerable<UdtMstSizeIshikiKakeRt> mstSizeIshikiKakeRtList { get; set; }

        /// <summary>
        /// 検索条件に従ったデータ
        /// </summary>
        public ObservableCollection<UdtMstSizeIshikiKakeRt> mstSizeIshikiKakeRtEdit { get; set; }

        /// <summary>
        /// 名称・適用ツリーデータ
        /// </summary>
        public IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeData { get; set; }

        /// <summary>
        /// 表示用名称・適用ツリーデータ
        /// </summary>
        public VmTree<UdtMeishoTekiyoTree> meishoTekiyoTreeDataDisp { get; set; }

        /// <summary>
        /// 取り込みデータリスト
        /// </summary>
        private List<UdtMstSizeIshikiKakeRt> importMstSizeIshikiKakeRtList { get; set; }

        /// <summary>
        /// 名称コンボボックス
        /// </summary>
        private ComboBoxCellType meishoCombo { get; set; }

        /// <summary>
        /// 摘要情報コンボボックス
        /// </summary>
        private ComboBoxCellType tekiyoInfoCombo { get; set; }

        /// <summary>
        /// 選択部材情報
        /// </summary>
        private VmTree<UdtMeishoTekiyoTree> selectedTree { get; set; }

        /// <summary>
        /// 資材摘要情報
        /// </summary>
        private IEnumerable<UdtMstBuzaiTekiyoInf> shiborikomiTekiyoInfoList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">画面モード</param>
        public K0E0_014_SizeIshikiKakeRtMasterMaintenance(WindowMode _mode)
            : base(15, _mode, false)
        {
            // Creates the XAML-defined content, so it must run before the grid and tree controls
            // are configured below.
            InitializeComponent();

            Title = MstDisplay.WIN_K0E0_014;

            //アプリケーション固有項目の初期化
            this.savediag.FileName = MstFiles.FILE_MST_SIZE_ISHIKI_KAKE_RT;
            // Starts empty so later import steps can add rows without a null check.
            importMstSizeIshikiKakeRtList = new List<UdtMstSizeIshikiKakeRt>();

            // イベント登録
            masterSpread.ComboBoxCellSelectionChanged += new SelectionChangedEventHandler(masterSpread_ComboBoxCellSelectionChanged);
            masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(masterSpread_RowEditEnded);

            // The grid's context menu has two items, wired to import_Click and export_Click.
            ContextMenu dcms = new ContextMenu();

            MenuItem mi = new MenuItem();

            mi = new MenuItem();
            mi.Name = "menuImport";
            mi.Header = Display.BTN_IMPORT_EXCEL;
            mi.Click += new RoutedEventHandler(import_Click);
            dcms.Items.Add(mi);

            mi = new MenuItem();
            mi.Name = "menuExport";
            mi.Header = Display.BTN_EXPORT_EXCEL;
            mi.Click += new RoutedEventHandler(export_Click);
            dcms.Items.Add(mi);

            this.masterSpread.ContextMenu = dcms;
        }




        /// <summary>
        /// ツリー構築
        /// </summary>
        public override void maikingTree()
        {
            // A synthetic node with a null KAISO_NO. setTreeViewItem treats a null KAISO_NO as the
            // top level, so every KAISO_NO 1 row becomes a child of this "all" node.
            var data = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            data.Tree.KAISO_NO = null;
            data.Tree.MEISHO_CD = null;
            data.Tree.TEKIYO_CD = null;
            data.Tree.KOMOKU_NM = Display.TXT_ALL;
            data.IsSelected = true;
            setTreeViewItem(data);

            // An unlabelled container whose Children holds only the "all" node. Binding that
            // collection makes "all" the tree's single top-level item.
            meishoTekiyoTreeDataDisp = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            meishoTekiyoTreeDataDisp.Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>() { data };

            masterTree.ItemsSource = meishoTekiyoTreeDataDisp.Children;
        }

        /// <summary>
        /// ツリーを設定する
        /// </summary>
        /// <param name="root"></param>
        private void setTreeViewItem(VmTree<UdtMeishoTekiyoTree> root)
        {
            IEnumerable<UdtMeishoTekiyoTree> enuTree = null;
            // Picks the child level from the parent. A null KAISO_NO gives all level-1 rows
            // ordered by MEISHO_CD. A KAISO_NO of 1 gives level-2 rows with the parent's
            // MEISHO_CD, ordered by TEKIYO_CD. Example: a level-1 row with MEISHO_CD 5 gets every
            // level-2 row whose MEISHO_CD is 5.
            if (root.Tree.KAISO_NO == null)
            {
                //層数が一段階目の場合
                enuTree = meishoTekiyoTreeData.Where(row => row.KAISO_NO == 1 && row.KAISO_NO != null).OrderBy(row => row.MEISHO_CD);
            }
            else if (root.Tree.KAISO_NO == 1)
            {
                //層数が二段階目の場合
                enuTree = meishoTekiyoTreeData.Where(row => row.KAISO_NO == 2
                                                        && row.KAISO_NO != null
                                                        && row.MEISHO_CD == root.Tree.MEISHO_CD).OrderBy(row => row.TEKIYO_CD);
            }
            else
            {
                // Any other level ends the recursion, so the tree is at most two data levels deep.
                // Level-2 nodes keep the Children set by the VmTree constructor.
                return;
            }

            ObservableCollection<VmTree<UdtMeishoTekiyoTree>> children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>();

            //該当する層数のツリー構築
            foreach (UdtMeishoTekiyoTree row in enuTree)
            {
                VmTree<UdtMeishoTekiyoTree> temporaryRoot = new VmTree<UdtMeishoTekiyoTree>(row);
                children.Add(temporaryRoot);
                // Recurses depth-first, so each level-1 node gets its level-2 children before the
                // next sibling is processed.
                setTreeViewItem(temporaryRoot);
            }

            // Replaces, rather than appends to, the parent's existing Children with the newly
            // built collection.
            root.Children = children;
        }
    }
}
