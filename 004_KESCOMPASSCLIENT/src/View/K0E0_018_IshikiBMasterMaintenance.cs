/*
 * Loads the IshikiB rows for one bukenNO into a grid and builds a two-level name/tekiyo tree
 * beside it, with an Excel import/export context menu on the grid. The constructor wires the grid
 * events and the menu and stores bukenNO. GetMasterData loads the tree first, then reads the rows
 * through getMstIshikiB and fills mstIshikiBEdit. In mstIshikiBEdit, rows sharing MEISHO_CD,
 * TEKIYO_CD and TXT_KOMOKU_NM are merged into one row with summed KIN_A, and names and tekiyo text
 * are overwritten from the buzai lists. shiborikomiMstData is called last on both the empty and
 * the non-empty path.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Microsoft.Win32;
using GrapeCity.Windows.SpreadGrid;
using System.Data;
using JalvoRia.ExcelCreator;
using System.Resources;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for K0E0_018_IshikiBMasterMaintenance.xaml
    /// </summary>
    public partial class K0E0_018_IshikiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region プロパティ

        /// <summary>
        /// 名称摘要ツリー
        /// </summary>
        /// <remarks>名称摘要ツリーを格納</remarks>
        public IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeData { get; set; } = null;

        /// <summary>
        /// 名称摘要ツリー格納用
        /// </summary>
        /// <remarks>名称摘要ツリー格納用</remarks>
        public VmTree<UdtMeishoTekiyoTree> meishoTekiyoTreeDataDisp { get; set; } = null;

        /// <summary>
        /// 取込用MstIshikiB
        /// </summary>
        private List<UdtMstIshikiB> importMstIshikiBList { get; set; }

        /// <summary>
        /// 名称コンボ
        /// </summary>
        private ComboBoxCellType meishoCombo { get; set; } = null;

        /// <summary>
        /// 摘要情報コンボ
        /// </summary>
        private ComboBoxCellType tekiyoInfoCombo { get; set; } = null;

        /// <summary>
        /// 名称摘要ツリー格納用
        /// </summary>
        private VmTree<UdtMeishoTekiyoTree> selectedTree { get; set; } = null;

        /// <summary>
        /// 摘要情報(絞り込み)
        /// </summary>
        private IEnumerable<UdtMstBuzaiTekiyoInf> shiborikomiTekiyoInfoList { get; set; } = null;

        /// <summary>
        /// 物件NO
        /// </summary>
        private int? bukenNO { get; set; } = null;
        
        /// <summary>
        /// データ変更フラグ
        /// </summary>
        private bool dataChangeFlag { get; set; } = false;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo">物件NO</param>
        /// <param name="_mode">画面モード</param>
        public K0E0_018_IshikiBMasterMaintenance(int? bukenNo, WindowMode _mode) : base(bukenNo, _mode, true)
        {
            InitializeComponent();

            // The resource format string is filled with CaptionChangeUtility.PJ_BUKEN_txt_Buken,
            // so the title follows that caption text rather than a fixed word.
            this.Title = String.Format(MstDisplay.WIN_K0E0_018, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //マスタ検索連携 フォルダ名・ファイル名追加
            this.savediag.FileName = MstFiles.FILE_MST_ISHIKI;

            // The list starts empty rather than null; nothing in the constructor or the load path
            // adds to it.
            importMstIshikiBList = new List<UdtMstIshikiB>();

            //SelectionChangedイベント.
            this.masterSpread.ComboBoxCellSelectionChanged += masterSpread_ComboBoxCellSelectionChanged;

            //行編集終了イベント
            this.masterSpread.RowEditEnded += masterSpread_RowEditEnded;

            //コンテキストメニューを作成する
            var mnuCM = new ContextMenu();

            // One variable is reused, but each item gets a new MenuItem, so import_Click and
            // export_Click stay on separate items.
            MenuItem mnu;

            //コンテキストメニュー・インポート
            mnu = new MenuItem();
            // The menu is set on the whole grid control, so it opens from a right-click anywhere
            // on the grid.
            mnu.Name = "menuImport";
            mnu.Header = Display.BTN_IMPORT_EXCEL;
            mnu.Click += import_Click;
            mnuCM.Items.Add(mnu);

            //コンテキストメニュー・エクスポート
            mnu = new MenuItem();
            mnu.Name = "menuExport";
            mnu.Header = Display.BTN_EXPORT_EXCEL;
            mnu.Click += export_Click;
            mnuCM.Items.Add(mnu);

            //コンテキストメニューをセルにセットする
            masterSpread.ContextMenu = mnuCM;

            // Kept for getMstIshikiB, which passes it on unchanged, including null.
            this.bukenNO = bukenNo;
            this.dataChangeFlag = true;
        }

        /// <summary>
        /// マスターデータを取得するメソッド
        /// </summary>
        /// <remarks>2.使用するデータを取得する</remarks>
        public override async void GetMasterData()
        {
            // If getTreeData fails it returns false and leaves meishoTekiyoTreeData as it was,
            // possibly null, and the code below then reads it anyway. getMasterMainteTree reads it
            // through getTreeData and builds the tree with maikingTree, its root selected.
            await getMasterMainteTree();
            IEnumerable<UdtMeishoTekiyoTree> copyTree;
            // The tree reference is captured right after the tree load and written back before
            // sorting, so the sort and the name matching below use the tree this call loaded.
            copyTree = meishoTekiyoTreeData;
            mstIshikiBList = await getMstIshikiB();
            // With no rows, the grid gets an empty collection and the method stops before the
            // combo, grouping and name steps, so meishoCombo keeps whatever it held before.
            if (mstIshikiBList.Count() == 0)
            {
                this.mstIshikiBEdit = new ObservableCollection<UdtMstIshikiB>();
                shiborikomiMstData();
                return;
            }
            meishoTekiyoTreeData = copyTree;

            // sortMasterList is given both the rows and the tree list; the grouping step below
            // reorders the rows again.
            this.mstIshikiBEdit = new ObservableCollection<UdtMstIshikiB>(this.sortMasterList(mstIshikiBList.ToList(), meishoTekiyoTreeData.ToList()));
            IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoList = await getBuzaiMeishoList();
            IEnumerable<UdtMstBuzaiTekiyoInf> buzaiTekiyoInfoList = await getBuzaiTekiyoInfoList();

            // The combo gets one item per row in the current order, before merging, so a name used
            // by several rows appears several times.
            this.meishoCombo = new ComboBoxCellType();
            this.meishoCombo.Items.Clear();

            foreach (var row in mstIshikiBEdit)
            {
                this.meishoCombo.Items.Add(row.KOMOKU_NM);
            }

            // 摘要情報の中身を作る
            foreach (UdtMstIshikiB row in this.mstIshikiBEdit)
            {
                // Every tree row is checked, so when several match, the last one's KOMOKU_NM wins.
                // TEKIYO_CD is compared with the static Equals, so two null codes count as a
                // match.
                foreach (UdtMeishoTekiyoTree treeRow in this.meishoTekiyoTreeData)
                {
                    if (treeRow.MEISHO_CD.Equals(row.MEISHO_CD) && Equals(treeRow.TEKIYO_CD, row.TEKIYO_CD))
                    {
                        row.TXT_KOMOKU_NM = treeRow.KOMOKU_NM;
                    }
                }
            }

            //MstIshikiBから名称CDと摘要CDのペアが同じものはまとめる
            var soukei = from tmpSizai in mstIshikiBEdit
                         group tmpSizai by new { tmpSizai.MEISHO_CD, tmpSizai.TEKIYO_CD, tmpSizai.TXT_KOMOKU_NM } into grp
                         select grp;


            //まとめた中での金額を合算しmstIshikiBEditに入れる。
            foreach (var g in soukei)
            {
                // Enumerable.GroupBy reads the whole collection when this loop starts, which is
                // why rows can be removed from and inserted into mstIshikiBEdit inside the loop.
                // Example: two rows with equal MEISHO_CD, TEKIYO_CD and TXT_KOMOKU_NM and KIN_A
                // 100 and 250 become one row with KIN_A 350.
                var soukeiKin = g.Sum(p => p.KIN_A);
                // Only six fields are copied from the group's first row; every other field keeps
                // the value the constructor gives it.
                UdtMstIshikiB addRow = new UdtMstIshikiB();

                addRow.KOMOKU_NM = g.ElementAt(0).KOMOKU_NM;
                addRow.TXT_TEKIYO_INF = g.ElementAt(0).TXT_TEKIYO_INF;
                addRow.MEISHO_CD = g.ElementAt(0).MEISHO_CD;
                addRow.TEKIYO_CD = g.ElementAt(0).TEKIYO_CD;
                addRow.KIN_A = soukeiKin;
                addRow.TXT_KOMOKU_NM = g.ElementAt(0).TXT_KOMOKU_NM;

                // All of the group's rows are removed and the merged row is put at the top.
                foreach (var grpRow in g.ToList())
                {
                    mstIshikiBEdit.Remove(grpRow);
                }
                // Each merged row goes to index 0, so groups end up in reverse of the order they
                // are yielded. Example: groups A, B, C leave the collection as C, B, A. A
                // single-row group is also removed and reinserted this way.
                mstIshikiBEdit.Insert(0, addRow);
            }

            //表の部材名を部材名称マスタの名称に置き換える
            foreach (var row in this.mstIshikiBEdit)
            {
                // Both inner loops scan the whole list for every row, and the last match wins. A
                // row with no match keeps its earlier KOMOKU_NM or TXT_TEKIYO_INF.
                foreach (var commonRow in buzaiMeishoList)
                {
                    //名称cd,摘要cdが一致した場合名前を代入
                    if (row.MEISHO_CD == commonRow.MEISHO_CD && row.TEKIYO_CD == commonRow.TEKIYO_CD)
                    {
                        row.KOMOKU_NM = commonRow.KOMOKU_NM;
                    }
                }

                //摘要情報と名称摘要情報と一致させる
                foreach (var tekiyoInfoRow in buzaiTekiyoInfoList)
                {
                    if (tekiyoInfoRow.MEISHO_CD == row.MEISHO_CD && tekiyoInfoRow.TEKIYO_CD == row.TEKIYO_CD)
                    {
                        row.TXT_TEKIYO_INF = tekiyoInfoRow.TXT_TEKIYO_INF;
                    }
                }
            }

            // The grid shows the selected node's rows, copied from the loaded list; no column shows the
            // merged rows and names built above.
            shiborikomiMstData();
        }

        /// <summary>
        /// 名称摘要ツリーを作成するメソッド
        /// </summary>
        public override void maikingTree()
        {
            //名称摘要情報のツリー作成
            var root = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            // A null KAISO_NO is what makes setTreeViewItem treat this node as the top, so level-1
            // rows are gathered beneath it.
            root.Tree.KAISO_NO = null;
            root.Tree.MEISHO_CD = null;
            root.Tree.TEKIYO_CD = null;
            root.Tree.KOMOKU_NM = Display.TXT_ALL;
            root.IsSelected = true;
            setTreeViewItem(root);

            // The root sits inside an unnamed wrapper, and the wrapper's Children is used as
            // ItemsSource, so the tree control shows a single top node labeled Display.TXT_ALL.
            meishoTekiyoTreeDataDisp = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            meishoTekiyoTreeDataDisp.Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>();
            meishoTekiyoTreeDataDisp.Children.Add(root);

            this.masterTree.ItemsSource = meishoTekiyoTreeDataDisp.Children;
        }

        /// <summary>
        /// ツリーの子ノードを設定するメソッド
        /// </summary>
        /// <param name="root">親ノード</param>
        private void setTreeViewItem(VmTree<UdtMeishoTekiyoTree> root)
        {
            IEnumerable<UdtMeishoTekiyoTree> childData = null;

            // Example: tree rows (1, M01), (2, M01, T02), (2, M01, T01) and (1, M02) give All →
            // M01 → T01, T02, plus All → M02 with no children, because level-2 rows are matched to
            // their parent by MEISHO_CD.
            if (!root.Tree.KAISO_NO.HasValue)
            {
                //第1階層(名称)を名称CD順に取得
                childData = this.meishoTekiyoTreeData
                    .Where(row => row.KAISO_NO == 1)
                    .OrderBy(row => row.MEISHO_CD);
            }
            else if (root.Tree.KAISO_NO == 1)
            {
                //第2階層(摘要)を摘要CD順に取得
                childData = this.meishoTekiyoTreeData
                    .Where(row => row.KAISO_NO == 2 && row.MEISHO_CD == root.Tree.MEISHO_CD)
                    .OrderBy(row => row.TEKIYO_CD);
            }
            else
            {
                // Nodes at any level other than null or 1 end the recursion, so the tree has at
                // most three levels and their Children stays as the VmTree constructor set it.
                // Rows whose KAISO_NO is neither 1 nor 2 are never placed.
                return;
            }

            var children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>();
            foreach (UdtMeishoTekiyoTree childRow in childData)
            {
                var child = new VmTree<UdtMeishoTekiyoTree>(childRow);
                children.Add(child);
                // Recursing on each child builds the whole tree in one call; nothing is fetched
                // when a node is expanded.
                setTreeViewItem(child);
            }
            root.Children = children;
        }

        /// <summary>
        /// マスター部品情報を取得
        /// </summary>
        /// <returns>マスター部品情報</returns>
        private async Task<IEnumerable<UdtMstBuzaiMeisho>> getBuzaiMeishoList()
        {
            // A new data access object is created per call; GetMasterData awaits this lookup and
            // the tekiyo lookup one after the other.
            GetMasterInfoDac masterDac = new GetMasterInfoDac();
            return await masterDac.getMstBuzaiMeisho();
        }

        /// <summary>
        /// マスター部品摘要情報を取得
        /// </summary>
        /// <returns>マスター部品摘要情報</returns>
        private async Task<IEnumerable<UdtMstBuzaiTekiyoInf>> getBuzaiTekiyoInfoList()
        {
            GetMasterInfoDac masterDac = new GetMasterInfoDac();
            return await masterDac.getMstBuzaiTekiyoInf();
        }

        /// <summary>
        /// ツリー情報を取得
        /// </summary>
        /// <returns>ツリー情報</returns>
        public override async Task<bool> getTreeData()
        {
            try
            {
                GetMasterInfoDac masterDac = new GetMasterInfoDac();
                // Four CommonConstants.KAISO_NO members are converted to int and passed as the
                // filter list for the tree query.
                this.meishoTekiyoTreeData = await masterDac.getMstMeishoTekiyoTree(new List<int> { Convert.ToInt32(CommonConstants.KAISO_NO.NONE), Convert.ToInt32(CommonConstants.KAISO_NO.ADOPTED), Convert.ToInt32(CommonConstants.KAISO_NO.PUBLIC), Convert.ToInt32(CommonConstants.KAISO_NO.FEASIBILITY) });
                return true;
            }
            catch (Exception ex)
            {
                // Any exception type is caught and reduced to false, and the exception itself is
                // dropped.
                return false;
            }
        }

        /// <summary>
        /// 積算基準Ｂ取得
        /// </summary>
        /// <returns>積算基準Ｂ情報</returns>
        private async Task<IEnumerable<UdtMstIshikiB>> getMstIshikiB()
        {
            // A new K0E0_018_Dac is made per call, and bukenNO is passed through unchanged.
            K0E0_018_Dac dataAccess = new K0E0_018_Dac();
            return await dataAccess.getMstIshikiB(this.bukenNO);
        }
    }
}
