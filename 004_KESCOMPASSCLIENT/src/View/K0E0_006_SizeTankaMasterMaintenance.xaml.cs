/*
 * Builds a maintenance window on the shared master-maintenance base that shows records in a
 * spreadsheet grid beside a two-level tree of 明照 and 摘要 entries. The constructor sets the window
 * title and the default export file name, hooks the grid's combo-box and row-edit events, and
 * attaches a right-click menu for Excel import and export. maikingTree puts an "all" root node
 * over the tree data, and setTreeViewItem walks down from it recursively. meishoTekiyoTreeData
 * must be loaded before maikingTree runs, because the tree is built only from that list.
 */
using Microsoft.VisualBasic;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;
using K_ESCOMPASS_CLIENT.Common;
using System.Data;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http.Headers;
using GrapeCity.Windows.SpreadGrid;
using System.Threading.Tasks;
using System.Data.SqlTypes;
using K_ESCOMPASS_COMMON_LIB.DataObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// サイズ単価マスタメンテナンス
    /// </summary>
    public partial class K0E0_006_SizeTankaMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>明照区分S形材 </summary>
        public IEnumerable<UdtMstSizeTanka> mstSizeTankaList { get; set; }

        /// <summary>明照区分S形材(編集用） </summary>
        public ObservableCollection<UdtMstSizeTanka> mstSizeTankaEdit { get; set; }

        /// <summary>明照・摘要ツリー用データ </summary>
        public IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeData { get; set; }

        /// <summary>明照・摘要ツリー表示用 </summary>
        public VmTree<UdtMeishoTekiyoTree> meishoTekiyoTreeDataDisp { get; set; }

        /// <summary>インポート用S形材マスタリスト</summary>
        private List<UdtMstSizeTanka> importMstSizeTankaList { get; set; } 

        /// <summary>明照選択コンボボックス </summary>
        private GrapeCity.Windows.SpreadGrid.ComboBoxCellType meishoCombo { get; set; }

        /// <summary>摘要情報選択コンボボックス </summary>
        private GrapeCity.Windows.SpreadGrid.ComboBoxCellType tekiyoInfoCombo { get; set; }

        /// <summary>決定ボタン押下した明照・摘要ツリー要素</summary>
        private VmTree<UdtMeishoTekiyoTree> selectedTree { get; set; }

        /// <summary> 素材摘要情報取得用(しぼり込みデータリスト）</summary>
        private IEnumerable<UdtMstBuzaiTekiyoInf> shiborikomiTekiyoInfoList { get; set; }

        /// <summary>
        /// Passes 4, the window mode and false to the base window, which handles the shared
        /// master-maintenance behavior.
        /// </summary>
        public K0E0_006_SizeTankaMasterMaintenance(WindowMode _mode) : base(4, _mode, false)
        {
            InitializeComponent();

            this.Title = Resource.MstDisplay.WIN_K0E0_006;
            this.savediag.FileName = Resource.MstFiles.FILE_MST_SIZE_TANKA;

            // The import list starts empty, so it is never null when import work adds rows to it.
            this.importMstSizeTankaList = new List<UdtMstSizeTanka>();

            // The grid raises these events when a combo-box cell changes its selection and when a
            // row edit ends.
            this.masterSpread.ComboBoxCellSelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(masterSpread_ComboBoxCellSelectionChanged);
            this.masterSpread.RowEditEnded += new System.EventHandler<GrapeCity.Windows.SpreadGrid.SpreadRowEditEndedEventArgs>(masterSpread_RowEditEnded);

            // The menu is attached to the grid itself, so it opens only when the user right-clicks
            // over the spreadsheet.
            ContextMenu cm = new ContextMenu();
            MenuItem item = new MenuItem();
           
            item = new MenuItem();
            item.Name = "menuImport";
            item.Header = Resource.Display.BTN_IMPORT_EXCEL;
            item.Click += import_Click;
            cm.Items.Add(item);

            item = new MenuItem();
            item.Name = "menuExport";
            item.Header = Resource.Display.BTN_EXPORT_EXCEL;
            item.Click += export_Click;
            cm.Items.Add(item);

            masterSpread.ContextMenu = cm;
        }




        /// <summary>
        /// ツリー作成処理
        /// </summary>
        public override void maikingTree()
        {
            //ツリーの最上位レベルを作成
            var rootItem = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            // A null KAISO_NO marks this node as the top level, so setTreeViewItem gives it the
            // level-1 rows as children. IsSelected makes the "all" node the first selection.
            rootItem.Tree.KAISO_NO = null;
            rootItem.Tree.MEISHO_CD = null;
            rootItem.Tree.TEKIYO_CD = null;
            rootItem.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;
            rootItem.IsSelected = true;

            //子レベル項目設定
            setTreeViewItem(rootItem);

            //表示用ツリー
            this.meishoTekiyoTreeDataDisp = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            //ツリーの最上位に設定
            this.meishoTekiyoTreeDataDisp.Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>() { rootItem };

            //ツリーに表示
            masterTree.ItemsSource = meishoTekiyoTreeDataDisp.Children;
        }

        /// <summary>
        /// ツリー子レベル項目設定処理
        /// </summary>
        /// <param name="root">親階層</param>
        /// <remarks>再帰呼出しによる葉要素設定処理</remarks>
        private void setTreeViewItem(VmTree<UdtMeishoTekiyoTree> root)
        {
            // The parent's KAISO_NO decides which rows become its children. If
            // meishoTekiyoTreeData is null, the LINQ Where call throws ArgumentNullException.
            IEnumerable<UdtMeishoTekiyoTree> query = null;

            //子階層のパターン
            //1)([1],NULL,NULL)⇒明照レベル(最上位の次の階層)
            //2)([2],[root],NULL) ⇒ 摘要レベル(最下位階層)

            if (root.Tree.KAISO_NO == null)
            {
                //1)
                query = meishoTekiyoTreeData.Where(row => row.KAISO_NO == 1).OrderBy(row => row.MEISHO_CD);
            }
            else if(root.Tree.KAISO_NO == 1)
            {
                //2)
                query = meishoTekiyoTreeData.Where(row => row.KAISO_NO == 2 && row.MEISHO_CD == root.Tree.MEISHO_CD).OrderBy(row => row.TEKIYO_CD);
            }
            else
            {
                // Level-2 nodes, and any other level, get no children, which ends the recursion.
                // Their Children are left as they were.
                return;
            }

            //明照・摘要一覧をツリー用に親子関係を持たせて格納
            ObservableCollection<VmTree<UdtMeishoTekiyoTree>> wkList = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>();
            // Example: the rows (1,A), (2,A,x), (2,A,y), (1,B) give the root the children A and B.
            // A gets x and y, and B gets an empty collection.
            foreach (UdtMeishoTekiyoTree row in query)
            {
                VmTree<UdtMeishoTekiyoTree> wkData = new VmTree<UdtMeishoTekiyoTree>(row);
                wkList.Add(wkData);
                // Recursing before the next row builds each node's whole subtree as soon as the
                // node is added.
                setTreeViewItem(wkData);
            }

            // The parent's Children is replaced in a single assignment once the loop has finished,
            // and not filled item by item.
            root.Children = wkList;
        }


        /// <summary>
        /// インポート処理
        /// </summary>
        /// <param name="sender">インポートボタン</param>
        /// <param name="e">イベントアドレス</param>


       


    }
}
