/*
 * Runs a window for browsing and deleting external unit price master rows, opened from an estimate
 * panel whose selected grid row can be copied back into that panel. GetMasterData awaits the base
 * class's tree loading, then calls shiborikomiMstData to fetch the rows for the selected tree
 * node, and finally wires the three action buttons. getTreeData stores the flat tree rows from the
 * server in mstGaibuTankaTreeData. maikingTree and the setTreeViewItem* methods re-read that
 * shared list level by level, filtering by the parent node's keys, to build a nested tree of
 * category, city, year-month and up to four classification levels. A node's key fields become the
 * request parameters for the row list, and deleting sends every listed row back to the server
 * before the list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.IO.Compression;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Data;
using K_COLLECTION_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 外部単価マスタメンテナンスを操作するためのロジック
    /// </summary>
    public class E055_010_GaibuTankaMasterMaintenance : E0F0_000_BaseF_MasterMaintenance
    {

        #region プロパティ
        /// <summary>
        /// 外部単価 マスタ一覧情報
        /// </summary>
        public IEnumerable<UdtMstGaibuTanka> mstGaibuTankaList { get; set; }

        /// <summary>
        /// 外部単価 ツリーデータ情報
        /// </summary>
        public IEnumerable<UdtMstGaibuTankaTreeRet> mstGaibuTankaTreeData { get; set; }

        /// <summary>
        /// 外部単価 ツリーデータ情報
        /// </summary>
        public VmTree<UdtMstGaibuTankaTreeRet> mstGaibuTankaTreeDataDisp { get; set; }

        /// <summary>
        /// 選択中のツリー情報
        /// </summary>
        private VmTree<UdtMstGaibuTankaTreeRet> selectedTree { get; set; }

        /// <summary>
        /// 見積情報
        /// </summary>
        private E010_MitsumoriPanel mitPanel { get; set; }
        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E055_010_GaibuTankaMasterMaintenance(WindowMode _mode, E010_MitsumoriPanel _mPanel) : base(_mode, _mPanel.BukenInfo.BUKEN_NO)
        {
            // Named elements such as masterSpread, masterTree and the buttons only exist after
            // InitializeComponent, so it must run before the assignments and setVisibility below.
            InitializeComponent();
            // Kept for insPaste_Click and tnkPaste_Click, which hand the selected grid row to this
            // panel.
            mitPanel = _mPanel;
            Title = MstDisplay.WIN_E055_010;
            // Default file name offered by the save dialog.
            savediag.FileName = MstFiles.FILE_MST_GAIBU_TANKA;
            // Hides base-screen regions this window does not use, before the window is shown.
            setVisibility();
        }

        /// <summary>
        /// マスタ一覧情報の検索
        /// </summary>
        public override async void GetMasterData()
        {

            // クリア処理
            masterSpread.ItemsSource = null;
            ((UIElement)masterSpread).Focus();

            // If the tree could not be loaded, stop here. The grid stays empty and the action
            // buttons are never wired.
            if (!(await getMasterMainteTree()))
                return;

            // shiborikomiMstData is async void, so this call returns at its first await. The grid
            // settings and handler wiring below then run before the row list has arrived.
            shiborikomiMstData();
            // Rows come only from the server list; the user cannot add blank rows in the grid.
            masterSpread.CanUserAddRows = false;
            // Single selection keeps SelectedItem to at most one row, which is the one row
            // insPaste_Click and tnkPaste_Click cast and pass on.
            masterSpread.SelectionPolicy = SelectionPolicy.Single;

            // The handlers are attached only on the success path above, after the first list
            // request has been started.
            insPaste.Click += insPaste_Click;
            tnkPaste.Click += tnkPaste_Click;
            gibDel.Click += gibDel_Click;

        }

        /// <summary>
        /// 表示ボタン押下時のツリー情報検索処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> getTreeData()
        {
            // 指示書Http取得クラス
            EsHttpClient httpClient = EsHttpClient.Instance;

            // プロダクトサーバーと通信
            var response = await httpClient.SendRequestAsync(this, "E055_MstGaibuTanka.svc/GetMstGaibuTankaTree");

            // The status string is turned into the enum by name. Enum.Parse throws if the text is
            // not a member name of E055_GET_MST_GAIBU_TANKA_TREE, so only NG and the other defined
            // names are accepted.
            string status = ServiceUtility.GetStatus(response);

            // ステータスコードが異常の場合
            if ((ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_TREE)Enum.Parse(typeof(ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_TREE), status) == ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_TREE.NG || 
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstGaibuTankaTreeRet>>(response) == null)
            {
                // Reached when the status is NG or the payload deserializes to null. The error
                // dialog is shown, the window closes, and false tells the caller not to continue.
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // データ取得に失敗した場合は画面を閉じる
                this.Close();
                return false;
            }

            // マスタ情報取得
            mstGaibuTankaTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtMstGaibuTankaTreeRet>>(response);


            // mstGaibuTankaTreeData now holds the flat rows that every tree-building method below
            // filters and groups.
            return true;
        }

        /// <summary>
        /// ツリー生成
        /// </summary>
        public override void maikingTree()
        {
            // Only the first category node is marked selected, so the tree opens with a selection
            // that shiborikomiMstData can read.
            bool isFirstTankaSyubetsu = true;

            // Holds the top-level category nodes. It becomes the Children of the wrapper root
            // built below.
            ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>> treeData = new ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>>();
            IEnumerable<UdtMstGaibuTankaTreeRet> grpedTree = new List<UdtMstGaibuTankaTreeRet>();

            // Grouping on an anonymous type compares both fields by value, so each distinct
            // (GAIBU_TANKA_KBN, GAIBU_TANKA_KBN_NM) pair gives one node, in the order the pair
            // first occurs. For example, rows with KBN 1, 1, 3 give two nodes, 1 then 3. The query
            // is lazy and runs once, in the foreach.
            grpedTree = mstGaibuTankaTreeData.GroupBy(tData => new { tData.GAIBU_TANKA_KBN, tData.GAIBU_TANKA_KBN_NM })
                    .Select(grp => new UdtMstGaibuTankaTreeRet {
                        GAIBU_TANKA_KBN = grp.Key.GAIBU_TANKA_KBN,
                        GAIBU_TANKA_KBN_NM = grp.Key.GAIBU_TANKA_KBN_NM });

            foreach (UdtMstGaibuTankaTreeRet tData in grpedTree)
            {

                // Category nodes display the category name. The item template binds its text to
                // Tree.TREE_DISP_NM.
                tData.TREE_DISP_NM = tData.GAIBU_TANKA_KBN_NM;
                var trees = new VmTree<UdtMstGaibuTankaTreeRet>(tData);

                if (isFirstTankaSyubetsu)
                {
                    trees.IsSelected = true;
                    isFirstTankaSyubetsu = false;
                }

                treeData.Add(trees);

                // Builds the city level under this category. That call descends through each lower
                // level, so the whole tree is built before anything is shown.
                setTreeViewItemTos(trees);
            }
            // ソース設定
            mstGaibuTankaTreeDataDisp = new VmTree<UdtMstGaibuTankaTreeRet>(new UdtMstGaibuTankaTreeRet());
            mstGaibuTankaTreeDataDisp.Children = treeData;
            masterTree.ItemsSource = mstGaibuTankaTreeDataDisp.Children;

        }

        /// <summary>
        /// ツリーの生成
        /// </summary>
        private void setTreeViewItem(VmTree<UdtMstGaibuTankaTreeRet> root)
        {
            // Builds the same category nodes as maikingTree and attaches them to the given root.
            // Unlike maikingTree, it marks no node as selected.
            ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>> treeData = new ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>>();
            IEnumerable<UdtMstGaibuTankaTreeRet> grpedTree = new List<UdtMstGaibuTankaTreeRet>();

            grpedTree = mstGaibuTankaTreeData.GroupBy(tData => new { tData.GAIBU_TANKA_KBN, tData.GAIBU_TANKA_KBN_NM })
                    .Select(grp => new UdtMstGaibuTankaTreeRet {
                        GAIBU_TANKA_KBN = grp.Key.GAIBU_TANKA_KBN,
                        GAIBU_TANKA_KBN_NM = grp.Key.GAIBU_TANKA_KBN_NM });

            foreach (UdtMstGaibuTankaTreeRet tData in grpedTree)
            {

                tData.TREE_DISP_NM = tData.GAIBU_TANKA_KBN_NM;
                var trees = new VmTree<UdtMstGaibuTankaTreeRet>(tData);

                treeData.Add(trees);

                setTreeViewItemTos(trees);
            }
            // ソース設定
            root.Children = treeData;
        }

        /// <summary>
        /// ツリーの生成
        /// </summary>
        private void setTreeViewItemTos(VmTree<UdtMstGaibuTankaTreeRet> root)
        {
            // Collects the city-level children of one category node.
            ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>> treeData = new ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>>();
            IEnumerable<UdtMstGaibuTankaTreeRet> grpedTree = new List<UdtMstGaibuTankaTreeRet>();

            // Keeps only rows of the parent's GAIBU_TANKA_KBN, then makes one node per distinct
            // city code and name pair. If the same city code appears with two different names, two
            // sibling nodes result. Deeper key fields stay unset on these nodes.
            grpedTree = mstGaibuTankaTreeData.Where(tData => tData.GAIBU_TANKA_KBN == root.Tree.GAIBU_TANKA_KBN)
                            .GroupBy(tData => new { tData.GAIBU_TANKA_KBN, tData.GAIBU_TANKA_KBN_NM, tData.TEIKYO_TOSHI_CODE_TXT, tData.TEIKYO_TOSHI_NM })
                                .Select(grp => new UdtMstGaibuTankaTreeRet {
                                    GAIBU_TANKA_KBN = grp.Key.GAIBU_TANKA_KBN,
                                    GAIBU_TANKA_KBN_NM = grp.Key.GAIBU_TANKA_KBN_NM,
                                    TEIKYO_TOSHI_CODE_TXT = grp.Key.TEIKYO_TOSHI_CODE_TXT,
                                    TEIKYO_TOSHI_NM = grp.Key.TEIKYO_TOSHI_NM });

            foreach (UdtMstGaibuTankaTreeRet tData in grpedTree)
            {

                // City nodes display the city name.
                tData.TREE_DISP_NM = tData.TEIKYO_TOSHI_NM;
                var trees = new VmTree<UdtMstGaibuTankaTreeRet>(tData);

                treeData.Add(trees);

                // Descends to the year-month level for this city.
                setTreeViewItemUym(trees);
            }
            // ソース設定
            root.Children = treeData;
        }

        /// <summary>
        /// ツリーの生成
        /// </summary>
        private void setTreeViewItemUym(VmTree<UdtMstGaibuTankaTreeRet> root)
        {
            // Collects the year-month children of one city node.
            ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>> treeData = new ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>>();
            IEnumerable<UdtMstGaibuTankaTreeRet> grpedTree = new List<UdtMstGaibuTankaTreeRet>();

            // Rows must match both the category and the city code of the parent. One node is made
            // per distinct UNYO_YM within them.
            grpedTree = mstGaibuTankaTreeData.Where(tData => tData.GAIBU_TANKA_KBN == root.Tree.GAIBU_TANKA_KBN && tData.TEIKYO_TOSHI_CODE_TXT == root.Tree.TEIKYO_TOSHI_CODE_TXT)
                            .GroupBy(tData => new { tData.GAIBU_TANKA_KBN, tData.GAIBU_TANKA_KBN_NM, tData.TEIKYO_TOSHI_CODE_TXT, tData.TEIKYO_TOSHI_NM, tData.UNYO_YM })
                                .Select(grp => new UdtMstGaibuTankaTreeRet {
                                    GAIBU_TANKA_KBN = grp.Key.GAIBU_TANKA_KBN,
                                    GAIBU_TANKA_KBN_NM = grp.Key.GAIBU_TANKA_KBN_NM,
                                    TEIKYO_TOSHI_CODE_TXT = grp.Key.TEIKYO_TOSHI_CODE_TXT,
                                    TEIKYO_TOSHI_NM = grp.Key.TEIKYO_TOSHI_NM,
                                    UNYO_YM = grp.Key.UNYO_YM
                                });

            // Shift_JIS byte counts decide which year-month layout applies. GetByteCount throws on
            // a null UNYO_YM, so every row is expected to carry one.
            var enShiftJis = Encoding.GetEncoding("Shift_JIS");
            foreach (UdtMstGaibuTankaTreeRet tData in grpedTree)
            {
                // A 4-byte value is split as 2 year digits and 2 month digits. For example, "2404"
                // becomes "24" + TXT_YEAR + "04" + TXT_GETSU_BAN.
                if (enShiftJis.GetByteCount(tData.UNYO_YM) == 4)
                {
                    tData.TREE_DISP_NM = tData.UNYO_YM.Substring(0, 2) + MstDisplay.TXT_YEAR 
                        + tData.UNYO_YM.Substring(2, 2) + MstDisplay.TXT_GETSU_BAN;
                }
                // A 6-byte value is split as a 4-digit year and 2-digit month. For example,
                // "202404" becomes "2024" + TXT_YEAR + "04" + TXT_GETSU_BAN. Any other length
                // leaves TREE_DISP_NM unset, so the node shows no text.
                if (enShiftJis.GetByteCount(tData.UNYO_YM) == 6)
                {
                    tData.TREE_DISP_NM = tData.UNYO_YM.Substring(0, 4) + MstDisplay.TXT_YEAR
                        + tData.UNYO_YM.Substring(4, 2) + MstDisplay.TXT_GETSU_BAN;
                }

                var trees = new VmTree<UdtMstGaibuTankaTreeRet>(tData);

                treeData.Add(trees);

                // Descends to the major-classification level for this year-month.
                setTreeViewItemDai(trees);
            }
            // ソース設定
            root.Children = treeData;
        }

        /// <summary>
        /// ツリーの生成
        /// </summary>
        private void setTreeViewItemDai(VmTree<UdtMstGaibuTankaTreeRet> root)
        {
            // Collects the major-classification children of one year-month node.
            ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>> treeData = new ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>>();
            IEnumerable<UdtMstGaibuTankaTreeRet> grpedTree = new List<UdtMstGaibuTankaTreeRet>();

            // Rows must match the parent's category, city and year-month. One node is made per
            // distinct major code and name.
            grpedTree = mstGaibuTankaTreeData.Where(tData => tData.GAIBU_TANKA_KBN == root.Tree.GAIBU_TANKA_KBN && tData.TEIKYO_TOSHI_CODE_TXT == root.Tree.TEIKYO_TOSHI_CODE_TXT && tData.UNYO_YM == root.Tree.UNYO_YM)
                            .GroupBy(tData => new { tData.GAIBU_TANKA_KBN, tData.GAIBU_TANKA_KBN_NM, tData.TEIKYO_TOSHI_CODE_TXT, tData.TEIKYO_TOSHI_NM, tData.UNYO_YM, tData.GAIBU_DAIBUNRUI_CODE_TXT, tData.DAIBUNRUI_NM })
                                .Select(grp => new UdtMstGaibuTankaTreeRet {
                                    GAIBU_TANKA_KBN = grp.Key.GAIBU_TANKA_KBN,
                                    GAIBU_TANKA_KBN_NM = grp.Key.GAIBU_TANKA_KBN_NM,
                                    TEIKYO_TOSHI_CODE_TXT = grp.Key.TEIKYO_TOSHI_CODE_TXT,
                                    TEIKYO_TOSHI_NM = grp.Key.TEIKYO_TOSHI_NM,
                                    UNYO_YM = grp.Key.UNYO_YM,
                                    GAIBU_DAIBUNRUI_CODE_TXT = grp.Key.GAIBU_DAIBUNRUI_CODE_TXT,
                                    DAIBUNRUI_NM = grp.Key.DAIBUNRUI_NM
                                });

            foreach (UdtMstGaibuTankaTreeRet tData in grpedTree)
            {

                // Major-classification nodes display DAIBUNRUI_NM.
                tData.TREE_DISP_NM = tData.DAIBUNRUI_NM;
                var trees = new VmTree<UdtMstGaibuTankaTreeRet>(tData);

                treeData.Add(trees);

                // Only categories above 2 get middle, minor and detail levels. For KBN 1 or 2 the
                // major node is a leaf, which matches the leaf check for those values in
                // shiborikomiMstData.
                if (tData.GAIBU_TANKA_KBN > 2 && tData.GAIBU_TANKA_KBN != null)
                {
                    setTreeViewItemChu(trees);
                }
            }
            // ソース設定
            root.Children = treeData;
        }

        /// <summary>
        /// ツリーの生成
        /// </summary>
        private void setTreeViewItemChu(VmTree<UdtMstGaibuTankaTreeRet> root)
        {
            // Collects the middle-classification children of one major node.
            ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>> treeData = new ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>>();
            IEnumerable<UdtMstGaibuTankaTreeRet> grpedTree = new List<UdtMstGaibuTankaTreeRet>();

            // Rows must match all five parent keys: category, city, year-month and major code. One
            // node is made per distinct middle code and name.
            grpedTree = mstGaibuTankaTreeData.Where(tData => tData.GAIBU_TANKA_KBN == root.Tree.GAIBU_TANKA_KBN && tData.TEIKYO_TOSHI_CODE_TXT == root.Tree.TEIKYO_TOSHI_CODE_TXT && tData.UNYO_YM == root.Tree.UNYO_YM && tData.GAIBU_DAIBUNRUI_CODE_TXT == root.Tree.GAIBU_DAIBUNRUI_CODE_TXT)
                            .GroupBy(tData => new { tData.GAIBU_TANKA_KBN, tData.GAIBU_TANKA_KBN_NM, tData.TEIKYO_TOSHI_CODE_TXT, tData.TEIKYO_TOSHI_NM, tData.UNYO_YM, tData.GAIBU_DAIBUNRUI_CODE_TXT, tData.DAIBUNRUI_NM, tData.GAIBU_CHUBUNRUI_CODE_TXT, tData.CHUBUNRUI_NM })
                                .Select(grp => new UdtMstGaibuTankaTreeRet {
                                    GAIBU_TANKA_KBN = grp.Key.GAIBU_TANKA_KBN,
                                    GAIBU_TANKA_KBN_NM = grp.Key.GAIBU_TANKA_KBN_NM,
                                    TEIKYO_TOSHI_CODE_TXT = grp.Key.TEIKYO_TOSHI_CODE_TXT,
                                    TEIKYO_TOSHI_NM = grp.Key.TEIKYO_TOSHI_NM,
                                    UNYO_YM = grp.Key.UNYO_YM,
                                    GAIBU_DAIBUNRUI_CODE_TXT = grp.Key.GAIBU_DAIBUNRUI_CODE_TXT,
                                    DAIBUNRUI_NM = grp.Key.DAIBUNRUI_NM,
                                    GAIBU_CHUBUNRUI_CODE_TXT = grp.Key.GAIBU_CHUBUNRUI_CODE_TXT,
                                    CHUBUNRUI_NM = grp.Key.CHUBUNRUI_NM
                                });

            foreach (UdtMstGaibuTankaTreeRet tData in grpedTree)
            {

                // Middle-classification nodes display CHUBUNRUI_NM.
                tData.TREE_DISP_NM = tData.CHUBUNRUI_NM;
                var trees = new VmTree<UdtMstGaibuTankaTreeRet>(tData);

                treeData.Add(trees);

                // Descends to the minor-classification level.
                setTreeViewItemSho(trees);
            }
            // ソース設定
            root.Children = treeData;
        }

        /// <summary>
        /// ツリーの生成
        /// </summary>
        private void setTreeViewItemSho(VmTree<UdtMstGaibuTankaTreeRet> root)
        {
            // Collects the minor-classification children of one middle node.
            ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>> treeData = new ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>>();
            IEnumerable<UdtMstGaibuTankaTreeRet> grpedTree = new List<UdtMstGaibuTankaTreeRet>();

            // The filter adds the middle code to the parent keys. Grouping then yields one node
            // per distinct minor code and name.
            grpedTree = mstGaibuTankaTreeData.Where(tData => tData.GAIBU_TANKA_KBN == root.Tree.GAIBU_TANKA_KBN && tData.TEIKYO_TOSHI_CODE_TXT == root.Tree.TEIKYO_TOSHI_CODE_TXT && tData.UNYO_YM == root.Tree.UNYO_YM && tData.GAIBU_DAIBUNRUI_CODE_TXT == root.Tree.GAIBU_DAIBUNRUI_CODE_TXT && tData.GAIBU_CHUBUNRUI_CODE_TXT == root.Tree.GAIBU_CHUBUNRUI_CODE_TXT)
                            .GroupBy(tData => new { tData.GAIBU_TANKA_KBN, tData.GAIBU_TANKA_KBN_NM, tData.TEIKYO_TOSHI_CODE_TXT, tData.TEIKYO_TOSHI_NM, tData.UNYO_YM, tData.GAIBU_DAIBUNRUI_CODE_TXT, tData.DAIBUNRUI_NM, tData.GAIBU_CHUBUNRUI_CODE_TXT, tData.CHUBUNRUI_NM, tData.GAIBU_SHOBUNRUI_CODE_TXT, tData.SHOBUNRUI_NM })
                                .Select(grp => new UdtMstGaibuTankaTreeRet {
                                    GAIBU_TANKA_KBN = grp.Key.GAIBU_TANKA_KBN,
                                    GAIBU_TANKA_KBN_NM = grp.Key.GAIBU_TANKA_KBN_NM,
                                    TEIKYO_TOSHI_CODE_TXT = grp.Key.TEIKYO_TOSHI_CODE_TXT,
                                    TEIKYO_TOSHI_NM = grp.Key.TEIKYO_TOSHI_NM,
                                    UNYO_YM = grp.Key.UNYO_YM,
                                    GAIBU_DAIBUNRUI_CODE_TXT = grp.Key.GAIBU_DAIBUNRUI_CODE_TXT,
                                    DAIBUNRUI_NM = grp.Key.DAIBUNRUI_NM,
                                    GAIBU_CHUBUNRUI_CODE_TXT = grp.Key.GAIBU_CHUBUNRUI_CODE_TXT,
                                    CHUBUNRUI_NM = grp.Key.CHUBUNRUI_NM,
                                    GAIBU_SHOBUNRUI_CODE_TXT = grp.Key.GAIBU_SHOBUNRUI_CODE_TXT,
                                    SHOBUNRUI_NM = grp.Key.SHOBUNRUI_NM
                                });

            foreach (UdtMstGaibuTankaTreeRet tData in grpedTree)
            {

                // Minor-classification nodes display SHOBUNRUI_NM.
                tData.TREE_DISP_NM = tData.SHOBUNRUI_NM;
                var trees = new VmTree<UdtMstGaibuTankaTreeRet>(tData);

                treeData.Add(trees);

                // Descends to the detail level, the deepest one built.
                setTreeViewItemSai(trees);
            }
            // ソース設定
            root.Children = treeData;
        }

        /// <summary>
        /// ツリーの生成
        /// </summary>
        private void setTreeViewItemSai(VmTree<UdtMstGaibuTankaTreeRet> root)
        {
            // Collects the detail-classification leaves of one minor node.
            ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>> treeData = new ObservableCollection<VmTree<UdtMstGaibuTankaTreeRet>>();
            IEnumerable<UdtMstGaibuTankaTreeRet> grpedTree = new List<UdtMstGaibuTankaTreeRet>();

            // Rows must match every ancestor key down to the minor code. Each distinct detail code
            // and name becomes one leaf.
            grpedTree = mstGaibuTankaTreeData.Where(tData => tData.GAIBU_TANKA_KBN == root.Tree.GAIBU_TANKA_KBN && tData.TEIKYO_TOSHI_CODE_TXT == root.Tree.TEIKYO_TOSHI_CODE_TXT && tData.UNYO_YM == root.Tree.UNYO_YM && tData.GAIBU_DAIBUNRUI_CODE_TXT == root.Tree.GAIBU_DAIBUNRUI_CODE_TXT && tData.GAIBU_CHUBUNRUI_CODE_TXT == root.Tree.GAIBU_CHUBUNRUI_CODE_TXT && tData.GAIBU_SHOBUNRUI_CODE_TXT == root.Tree.GAIBU_SHOBUNRUI_CODE_TXT)
                            .GroupBy(tData => new { tData.GAIBU_TANKA_KBN, tData.GAIBU_TANKA_KBN_NM, tData.TEIKYO_TOSHI_CODE_TXT, tData.TEIKYO_TOSHI_NM, tData.UNYO_YM, tData.GAIBU_DAIBUNRUI_CODE_TXT, tData.DAIBUNRUI_NM, tData.GAIBU_CHUBUNRUI_CODE_TXT, tData.CHUBUNRUI_NM, tData.GAIBU_SHOBUNRUI_CODE_TXT, tData.SHOBUNRUI_NM, tData.GAIBU_SAIBUNRUI_CODE_TXT, tData.SAIBUNRUI_NM })
                                .Select(grp => new UdtMstGaibuTankaTreeRet {
                                    GAIBU_TANKA_KBN = grp.Key.GAIBU_TANKA_KBN,
                                    GAIBU_TANKA_KBN_NM = grp.Key.GAIBU_TANKA_KBN_NM,
                                    TEIKYO_TOSHI_CODE_TXT = grp.Key.TEIKYO_TOSHI_CODE_TXT,
                                    TEIKYO_TOSHI_NM = grp.Key.TEIKYO_TOSHI_NM,
                                    UNYO_YM = grp.Key.UNYO_YM,
                                    GAIBU_DAIBUNRUI_CODE_TXT = grp.Key.GAIBU_DAIBUNRUI_CODE_TXT,
                                    DAIBUNRUI_NM = grp.Key.DAIBUNRUI_NM,
                                    GAIBU_CHUBUNRUI_CODE_TXT = grp.Key.GAIBU_CHUBUNRUI_CODE_TXT,
                                    CHUBUNRUI_NM = grp.Key.CHUBUNRUI_NM,
                                    GAIBU_SHOBUNRUI_CODE_TXT = grp.Key.GAIBU_SHOBUNRUI_CODE_TXT,
                                    SHOBUNRUI_NM = grp.Key.SHOBUNRUI_NM,
                                    GAIBU_SAIBUNRUI_CODE_TXT = grp.Key.GAIBU_SAIBUNRUI_CODE_TXT,
                                    SAIBUNRUI_NM = grp.Key.SAIBUNRUI_NM
                                });

            // Leaves get no children. For KBN 3 or 4, these are the only nodes for which
            // shiborikomiMstData requests rows.
            foreach (UdtMstGaibuTankaTreeRet tData in grpedTree)
            {

                tData.TREE_DISP_NM = tData.SAIBUNRUI_NM;
                var trees = new VmTree<UdtMstGaibuTankaTreeRet>(tData);

                treeData.Add(trees);
            }
            // ソース設定
            root.Children = treeData;
        }

        /// <summary>
        /// フィールドの設定
        /// </summary>
        public override void settingSpreadField()
        {
            // udt is only a target for the lambdas passed to CommonUtility.GetPropertyName, which
            // supply each column's binding path and Name from UdtMstGaibuTanka's properties.
            var udt = new UdtMstGaibuTanka();

            // One text cell type instance is shared by every text column, so a change here affects
            // all of them.
            TextCellType txtCell = new TextCellType();
            // Text cells accept up to 1024 characters, counted as characters rather than bytes.
            txtCell.MaxLength = 1024;
            txtCell.MaxLengthUnit = LengthUnit.Char;

            NumberCellType numberCell = new NumberCellType();

            // Unit price cells are limited to plus or minus 999,999,999,999.99. The same pattern
            // drives both editing and display, and spin buttons appear only on the focused cell.
            numberCell.MaxValue = 999999999999.99m;
            numberCell.MinValue = -999999999999.99m;
            numberCell.FieldSet = new NumberFieldSet("#,###,###,##0.####,,,-,");
            numberCell.DisplayFieldSet = new NumberDisplayFieldSet("#,###,###,##0.####,,,-,");
            numberCell.SpinButtonVisibility = CellButtonVisibility.Focused;

            // Seventeen data columns, indexed 0 to 16 below. The layout template later folds them
            // into fourteen visual columns.
            masterSpread.ColumnCount = 17;

            Binding binding;

            #region 品目コード
            // One Binding variable is reassigned for each column. Each BindingDataField keeps the
            // instance it was given.
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.GAIBU_HINMOKU_CODE_TXT))
            };
            this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = binding };
            // The code column header combines the code label with the required-item mark.
            this.masterSpread.Columns[0].Header = MstDisplay.TXT_CD + MstDisplay.TXT_REQUIRED_ITEM;
            // Column Names must stay equal to the property names, because the layout template
            // cells find their data column through DataColumnName.
            this.masterSpread.Columns[0].Name = CommonUtility.GetPropertyName(() => udt.GAIBU_HINMOKU_CODE_TXT);
            this.masterSpread.Columns[0].CellType = txtCell;
            #endregion

            #region 品名(上)
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HINMEI_UE))
            };
            this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[1].Header = MstDisplay.TXT_NM;
            this.masterSpread.Columns[1].Name = CommonUtility.GetPropertyName(() => udt.HINMEI_UE);
            this.masterSpread.Columns[1].CellType = txtCell;
            #endregion

            #region 品名(下)
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HINMEI_SHITA))
            };
            this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = binding };
            // The lower-name column has no header of its own. It is stacked under the upper-name
            // column in the row template, and the header row shows only the upper column.
            this.masterSpread.Columns[2].Name = CommonUtility.GetPropertyName(() => udt.HINMEI_SHITA);
            this.masterSpread.Columns[2].CellType = txtCell;
            #endregion

            #region 規格(上)
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KIKAKU_UE))
            };
            this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[3].Header = MstDisplay.TXT_KIKAKU;
            this.masterSpread.Columns[3].Name = CommonUtility.GetPropertyName(() => udt.KIKAKU_UE);
            this.masterSpread.Columns[3].CellType = txtCell;
            #endregion

            #region 規格(下)
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KIKAKU_SHITA))
            };
            this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = binding };
            // The lower-spec field also has no header, for the same stacking reason as the lower
            // name.
            this.masterSpread.Columns[4].Name = CommonUtility.GetPropertyName(() => udt.KIKAKU_SHITA);
            this.masterSpread.Columns[4].CellType = txtCell;
            #endregion

            #region 単位
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.GAIBU_TANI_NM))
            };
            this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[5].Header = MstDisplay.TXT_TANI;
            this.masterSpread.Columns[5].Name = CommonUtility.GetPropertyName(() => udt.GAIBU_TANI_NM);
            this.masterSpread.Columns[5].CellType = txtCell;
            #endregion

            #region 単価
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA))
            };
            this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[6].Header = MstDisplay.TXT_TANKA;
            this.masterSpread.Columns[6].Name = CommonUtility.GetPropertyName(() => udt.TANKA);
            // Only the unit price column uses the numeric cell type. Every other column is text.
            this.masterSpread.Columns[6].CellType = numberCell;
            #endregion

            #region 流通段階
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.RYUTSU_DANKAI_CODE_TXT))
            };
            this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[7].Header = MstDisplay.TXT_RYUTSU_DANKAI_CD;
            this.masterSpread.Columns[7].Name = CommonUtility.GetPropertyName(() => udt.RYUTSU_DANKAI_CODE_TXT);
            this.masterSpread.Columns[7].CellType = txtCell;
            #endregion

            #region 取引先コード
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TORIHIKI_CODE_TXT))
            };
            this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[8].Header = MstDisplay.TXT_TORIHIKI_CD;
            this.masterSpread.Columns[8].Name = CommonUtility.GetPropertyName(() => udt.TORIHIKI_CODE_TXT);
            this.masterSpread.Columns[8].CellType = txtCell;
            #endregion

            #region 荷渡しコード
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.NIWATASHI_CODE_TXT))
            };
            this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[9].Header = MstDisplay.TXT_NIWATASHI_CD;
            this.masterSpread.Columns[9].Name = CommonUtility.GetPropertyName(() => udt.NIWATASHI_CODE_TXT);
            this.masterSpread.Columns[9].CellType = txtCell;
            #endregion

            #region 都市コード
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TOSHI_CODE_TXT))
            };
            this.masterSpread.Columns[10].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[10].Header = MstDisplay.TXT_TOSHI_CD;
            this.masterSpread.Columns[10].Name = CommonUtility.GetPropertyName(() => udt.TOSHI_CODE_TXT);
            this.masterSpread.Columns[10].CellType = txtCell;
            #endregion

            #region 都市名
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TOSHI_NM))
            };
            this.masterSpread.Columns[11].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[11].Header = MstDisplay.TXT_TOSHI_NM;
            this.masterSpread.Columns[11].Name = CommonUtility.GetPropertyName(() => udt.TOSHI_NM);
            this.masterSpread.Columns[11].CellType = txtCell;
            #endregion

            #region 単価種類
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_SHURUI_CODE_TXT))
            };
            this.masterSpread.Columns[12].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[12].Header = MstDisplay.TXT_TANKA_SHURUI_CD;
            this.masterSpread.Columns[12].Name = CommonUtility.GetPropertyName(() => udt.TANKA_SHURUI_CODE_TXT);
            this.masterSpread.Columns[12].CellType = txtCell;
            #endregion

            #region 計上ページ番号
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KEISAI_PAGE_NO))
            };
            this.masterSpread.Columns[13].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[13].Header = MstDisplay.TXT_KEISAI_PAGE;
            this.masterSpread.Columns[13].Name = CommonUtility.GetPropertyName(() => udt.KEISAI_PAGE_NO);
            this.masterSpread.Columns[13].CellType = txtCell;
            #endregion

            #region 中期コード
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.CHUKI_CODE_TXT))
            };
            this.masterSpread.Columns[14].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[14].Header = MstDisplay.TXT_CHUKI;
            this.masterSpread.Columns[14].Name = CommonUtility.GetPropertyName(() => udt.CHUKI_CODE_TXT);
            this.masterSpread.Columns[14].CellType = txtCell;
            #endregion

            #region 備考(上)
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BIKO_UE))
            };
            this.masterSpread.Columns[15].DataField = new BindingDataField() { Binding = binding };
            this.masterSpread.Columns[15].Header = MstDisplay.TXT_BIKO;
            this.masterSpread.Columns[15].Name = CommonUtility.GetPropertyName(() => udt.BIKO_UE);
            this.masterSpread.Columns[15].CellType = txtCell;
            #endregion

            #region 備考(下)
            binding = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BIKO_SHITA))
            };
            this.masterSpread.Columns[16].DataField = new BindingDataField() { Binding = binding };
            // The lower-remarks column has no header and sits under the upper remarks in the row
            // layout.
            this.masterSpread.Columns[16].Name = CommonUtility.GetPropertyName(() => udt.BIKO_SHITA);
            this.masterSpread.Columns[16].CellType = txtCell;
            #endregion

            #region レイアウト設定
            // The template maps the 17 data columns onto 14 visual columns, each record taking two
            // 20-pixel rows.
            LayoutTemplate layoutTempleate = new LayoutTemplate();

            // 列
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            // Visual columns 1 and 2 are the widest, at 250, because each holds a stacked pair:
            // name upper and lower, and spec upper and lower.
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 250.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 250.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 60.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });
            layoutTempleate.ColumnDefinitions.Add(new TemplateColumnDefinition() { Width = 100.0 });

            // 行
            layoutTempleate.RowTemplate = new RowTemplate();
            // Two template rows per record. Single-value fields span both rows, and upper/lower
            // pairs take one row each.
            layoutTempleate.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
            layoutTempleate.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
            // Visual column 0 holds the code and spans both rows. Every cell in the template names
            // its data column through the Name set above.
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 0, DataColumnName = masterSpread.Columns[0].Name, RowSpan = 2 });
            // Upper name in row 0 and lower name in row 1 share visual column 1. The same pattern
            // is used for spec in column 2 and remarks in column 13.
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 1, DataColumnName = masterSpread.Columns[1].Name });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 1, DataColumnName = masterSpread.Columns[2].Name });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 2, DataColumnName = masterSpread.Columns[3].Name });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 2, DataColumnName = masterSpread.Columns[4].Name });
            // Visual columns 3 to 12 each show one data column, from unit name through the
            // intermediate code, spanning both rows.
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 3, DataColumnName = masterSpread.Columns[5].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 4, DataColumnName = masterSpread.Columns[6].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 5, DataColumnName = masterSpread.Columns[7].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 6, DataColumnName = masterSpread.Columns[8].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 7, DataColumnName = masterSpread.Columns[9].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 8, DataColumnName = masterSpread.Columns[10].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 9, DataColumnName = masterSpread.Columns[11].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 10, DataColumnName = masterSpread.Columns[12].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 11, DataColumnName = masterSpread.Columns[13].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 12, DataColumnName = masterSpread.Columns[14].Name, RowSpan = 2 });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 13, DataColumnName = masterSpread.Columns[15].Name });
            layoutTempleate.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 13, DataColumnName = masterSpread.Columns[16].Name });

            // 列ヘッダ行
            layoutTempleate.ColumnHeaderTemplate = new RowTemplate();
            layoutTempleate.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition() { Height = 20 });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 0, DataColumnName = masterSpread.Columns[0].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 1, DataColumnName = masterSpread.Columns[1].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 2, DataColumnName = masterSpread.Columns[3].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 3, DataColumnName = masterSpread.Columns[5].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 4, DataColumnName = masterSpread.Columns[6].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 5, DataColumnName = masterSpread.Columns[7].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 6, DataColumnName = masterSpread.Columns[8].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 7, DataColumnName = masterSpread.Columns[9].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 8, DataColumnName = masterSpread.Columns[10].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 9, DataColumnName = masterSpread.Columns[11].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 10, DataColumnName = masterSpread.Columns[12].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 11, DataColumnName = masterSpread.Columns[13].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 12, DataColumnName = masterSpread.Columns[14].Name });
            layoutTempleate.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 13, DataColumnName = masterSpread.Columns[15].Name });
            this.masterSpread.LayoutTemplate = layoutTempleate;
            // MappedMultiRow makes the grid draw each record through the row template above rather
            // than as one flat row.
            this.masterSpread.LayoutMode = LayoutMode.MappedMultiRow;

            // DM only supplies the property name of Children for the hierarchical template
            // binding. It is not added to the tree.
            VmTree<UdtMstGaibuTankaTreeRet> DM = new VmTree<UdtMstGaibuTankaTreeRet>(new UdtMstGaibuTankaTreeRet());
            HierarchicalDataTemplate dt = new HierarchicalDataTemplate();
            // Each tree item's children come from its Children collection, which the
            // setTreeViewItem* methods fill.
            Binding binding1 = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => DM.Children)) };
            dt.ItemsSource = binding1;
            FrameworkElementFactory fcTextBlock;
            fcTextBlock = new FrameworkElementFactory(typeof(TextBlock));
            // Each node's text is bound to Tree.TREE_DISP_NM, which the tree-building methods set
            // per level.
            fcTextBlock.SetBinding(TextBlock.TextProperty, new Binding("Tree.TREE_DISP_NM"));
            dt.VisualTree = fcTextBlock;
            masterTree.ItemTemplate = dt;

            #endregion

        }

        /// <summary>
        /// マスタ情報検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            // Delegates searching within the grid to the base class's searchSpread.
            searchSpread(masterSpread);
        }

        /// <summary>
        /// マスタ情報更新
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // When writeMstData reports NG, an update-error dialog is shown and false is returned.
            if (!await writeMstData(new List<UdtMstKenTankaMeisaiInf>()))
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // 更新処理
            return true;

        }

        /// <summary>
        /// DB登録処理
        /// </summary>
        /// <param name="updateDataList"></param>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKenTankaMeisaiInf> updateDataList)
        {
            // DB接続クラス
            EsHttpClient httpClient = EsHttpClient.Instance;
            // Posts the given list and reads the status. Only an NG status gives false; the
            // payload is not inspected.
            var response = await httpClient.SendRequestAsync(this, "K0E0_KamokuKensaku.svc/WriteMstMainteKamokuKensaku", updateDataList);
            string status = ServiceUtility.GetStatus(response);
            // データ取得ステータスがエラーの場合、ワーニングメッセージ
            if ((ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU)Enum.Parse(typeof(ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU), status) 
                == ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU.NG)
            {

                // The caller decides what to show on failure; this method shows no dialog.
                return false;
            }

            return true;
        }

        /// <summary>
        /// マスタ情報追加
        /// </summary>
        public override void AddRowMasterSpread()
        {

        }

        /// <summary>
        /// 元に戻す処理
        /// </summary>
        public override void UndoMasterData()
        {

        }

        /// <summary>
        /// やり直し処理
        /// </summary>
        public override void RedoMasterData()
        {

        }

        /// <summary>
        /// 取込処理
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // マスタデータ登録処理
            if (!(await writeMstData(new List<UdtMstKenTankaMeisaiInf>())))
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// エクスポート処理
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            return true;
        }

        /// <summary>
        /// マスタ検索用プロパティの値変更イベントハンドラ
        /// </summary>
        private void mstKamokuKensaku_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }


        /// <summary>
        /// 取り消し用リストを作成する。
        /// </summary>
        protected override void MakingUndoList()
        {

        }

        /// <summary>
        /// 貼付処理
        /// </summary>
        public override void PasteInsertMasterData()
        {

        }

        /// <summary>
        /// マスタ情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstGaibuTanka>> getMstGaibuTankaList(WsMstGaibuTanka WsMstPrm)
        {
            // 指示書Http取得クラス
            EsHttpClient httpClient = EsHttpClient.Instance;

            // プロダクトサーバーと通信
            var response = await httpClient.SendRequestAsync(this, "E055_MstGaibuTanka.svc/GetMstGaibuTankaList", WsMstPrm);

            // The status is parsed by enum name, so a text that is not a member of
            // E055_GET_MST_GAIBU_TANKA_LIST makes Enum.Parse throw.
            string status = ServiceUtility.GetStatus(response);


            // ステータスコードが異常の場合
            if ((ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_LIST)Enum.Parse(typeof(ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_LIST), status) 
                == ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_LIST.NG
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstGaibuTanka>>(response) == null)
            {
                // On an NG status or a null payload, the error dialog is shown and the window is
                // closed.
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // データ取得に失敗した場合は画面を閉じる
                this.Close();
                // Null is returned after closing. shiborikomiMstData then binds null to the grid,
                // which leaves it empty.
                return null;
            }

            // マスタ情報取得
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstGaibuTanka>>(response);

        }



        #region 外部単価表示
        /// <summary>
        /// 外部単価表示処理
        /// </summary>
        public override async void shiborikomiMstData()
        {
            // マスタ選択中ツリー情報取得
            WsMstGaibuTanka WsMstPrm = new WsMstGaibuTanka();

            // マスタ情報取得
            if (masterTree.Items.Count > 0)
            {
                // Tree items are VmTree nodes, so SelectedItem can be cast directly. It is null
                // when nothing is selected, and then the request below goes out with an unfilled
                // parameter object.
                selectedTree = (VmTree<UdtMstGaibuTankaTreeRet>)((TreeView)masterTree).SelectedItem;

                // ツリーが空でない場合
                if (selectedTree != null)
                {
                    // ツリー
                    WsMstPrm.GAIBU_TANKA_KBN = selectedTree.Tree.GAIBU_TANKA_KBN;
                    // All keys are copied whatever the node's depth. A shallower node leaves its
                    // deeper codes unset, because the grouping in the tree builders never filled
                    // them.
                    WsMstPrm.UNYO_YM = selectedTree.Tree.UNYO_YM;
                    // The city code narrows the request to the selected city.
                    WsMstPrm.TEIKYO_TOSHI_CODE_TXT = selectedTree.Tree.TEIKYO_TOSHI_CODE_TXT;
                    // The major code is the leaf key for categories 1 and 2.
                    WsMstPrm.GAIBU_DAIBUNRUI_CODE_TXT = selectedTree.Tree.GAIBU_DAIBUNRUI_CODE_TXT;
                    WsMstPrm.GAIBU_CHUBUNRUI_CODE_TXT = selectedTree.Tree.GAIBU_CHUBUNRUI_CODE_TXT;
                    WsMstPrm.GAIBU_SHOBUNRUI_CODE_TXT = selectedTree.Tree.GAIBU_SHOBUNRUI_CODE_TXT;
                    // The detail code is the leaf key for categories 3 and 4.
                    WsMstPrm.GAIBU_SAIBUNRUI_CODE_TXT = selectedTree.Tree.GAIBU_SAIBUNRUI_CODE_TXT;

                    // For categories 1 and 2 the tree ends at the major level. Any node above it
                    // has no major code, so the grid is cleared and the buttons disabled instead
                    // of requesting rows.
                    if (WsMstPrm.GAIBU_TANKA_KBN == 1 || WsMstPrm.GAIBU_TANKA_KBN == 2)
                    {
                        if (string.IsNullOrEmpty(WsMstPrm.GAIBU_DAIBUNRUI_CODE_TXT))
                        {
                            // The grid is cleared so rows from the previous selection do not stay
                            // on screen.
                            masterSpread.ItemsSource = null;

                            insPaste.IsEnabled = false;
                            tnkPaste.IsEnabled = false;
                            gibDel.IsEnabled = false;

                            // Returning here skips the server request entirely.
                            return;
                        }
                    }

                    // For categories 3 and 4, rows are only fetched once a detail-level leaf is
                    // selected. Other category values skip both checks and are requested at any
                    // depth.
                    if (WsMstPrm.GAIBU_TANKA_KBN == 3 || WsMstPrm.GAIBU_TANKA_KBN == 4)
                    {
                        if (string.IsNullOrEmpty(WsMstPrm.GAIBU_SAIBUNRUI_CODE_TXT))
                        {
                            // The same clearing and disabling as the category 1 and 2 branch.
                            masterSpread.ItemsSource = null;

                            insPaste.IsEnabled = false;
                            tnkPaste.IsEnabled = false;
                            gibDel.IsEnabled = false;

                            return;
                        }
                    }

                }
            }
            // マスタ情報リスト取得
            mstGaibuTankaList = await getMstGaibuTankaList(WsMstPrm);
            // The result may be null after a failed request, which leaves the grid empty.
            masterSpread.ItemsSource = mstGaibuTankaList;

            // The buttons depend on whether the bound list produced rows, not on which row is
            // selected.
            if (masterSpread.RowCount > 0)
            {
                insPaste.IsEnabled = true;
                tnkPaste.IsEnabled = true;
                // Delete is enabled only when KengenUtility.HasMasterManage returns true. Both
                // copy buttons need only a non-empty list.
                gibDel.IsEnabled = KengenUtility.HasMasterManage();
            }
            else
            {
                // With an empty or null list, all three buttons are disabled. This is what keeps
                // delMstData from running without a loaded list.
                insPaste.IsEnabled = false;
                tnkPaste.IsEnabled = false;
                gibDel.IsEnabled = false;
            }
        }
        #endregion

        #region ツリー表示
        /// <summary>
        /// ツリー全て閉じるボタン処理
        /// </summary>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // Starts from the wrapper root built in maikingTree, so the tree must already be built
            // before this button is used.
            mstGaibuTankaTreeDataDisp.ChangeTreeExpanded(mstGaibuTankaTreeDataDisp, false);
        }

        /// <summary>
        /// ツリー全て開くボタン処理
        /// </summary>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            // Opens every node by walking from the same wrapper root as the close button.
            mstGaibuTankaTreeDataDisp.ChangeTreeExpanded(mstGaibuTankaTreeDataDisp, true);
        }
        #endregion

        /// <summary>
        /// 切替ボタン押下時処理
        /// </summary>
        /// <param name="sender">操作オブジェクト</param>
        /// <param name="e">本操作でのイベント情報</param>
        protected override void switch_Click(object sender, RoutedEventArgs e) {
            // nop
        }

        /// <summary>
        /// OKボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void refOk_Click(object sender, RoutedEventArgs e) {
            // nop
        }

        /// <summary>
        /// 表示制御
        /// </summary>
        private void setVisibility() {
            // Hides the generation area of the base maintenance screen.
            sedaiArea.Visibility = Visibility.Collapsed;       // 世代エリア
            // Shows the footer area used by this external unit price window.
            footerAreaGaibuTanka.Visibility = Visibility.Visible;   //見積情報の世代エリア
            // Save, the quick-access toolbar, the editing group and import/export are hidden. This
            // window only views rows, deletes them and copies them into the estimate.
            save.Visibility = Visibility.Collapsed;
            quickAcToolbar.Visibility = Visibility.Collapsed;
            editing.Visibility = Visibility.Collapsed;
            importAndExport.Visibility = Visibility.Collapsed;


            // リボンメニューを起動時から閉じる
            HeaderRibbon.IsMinimized = true;
        }

        /// <summary>
        /// 明細反映
        /// </summary>
        private void insPaste_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // With single selection, SelectedItem is one UdtMstGaibuTanka or null. It is passed
            // unchanged to the estimate panel's InsertValueGaibuTanka.
            mitPanel.InsertValueGaibuTanka((UdtMstGaibuTanka)((GcSpreadGrid)this.masterSpread).SelectedItem);
        }

        /// <summary>
        /// 単価反映
        /// </summary>
        private void tnkPaste_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Passes the selected row to the estimate panel's UpdateValueGaibuTanka. Only that
            // method determines how the unit price is applied.
            mitPanel.UpdateValueGaibuTanka((UdtMstGaibuTanka)((GcSpreadGrid)this.masterSpread).SelectedItem);
        }

        /// <summary>
        /// データ削除
        /// </summary>
        private void gibDel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Runs the async delete without awaiting it; the click handler returns at once.
            delMstData();
        }

        /// <summary>
        /// データ削除
        /// </summary>
        private async void delMstData()
        {
            // Every row of the currently loaded list is flagged, not just the selected grid row.
            // The whole list for the selected node is sent for deletion together.
            foreach (UdtMstGaibuTanka udtMstKeiyakuSuryo in mstGaibuTankaList)
            {
                // The UPDATE_CD value "D" is set on each row before the list goes to the write
                // endpoint.
                udtMstKeiyakuSuryo.UPDATE_CD = "D";
            }

            // On an NG status, the error dialog is shown and the window closes without reloading.
            if (!await delMstGaibuTankaList(mstGaibuTankaList))
            {
                MessageBox.Show(Message.EZ999_018, Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // データ削除に失敗した場合は画面を閉じる
                this.Close();
                return;
            }

            // Reloads the list for the still-selected node. This refreshes the grid and
            // re-evaluates which buttons are enabled.
            shiborikomiMstData();
        }

        /// <summary>
        /// DB登録処理
        /// </summary>
        /// <param name="delList"></param>
        /// <returns></returns>
        private async Task<bool> delMstGaibuTankaList(IEnumerable<UdtMstGaibuTanka> delList)
        {
            // DB接続クラス
            EsHttpClient httpClient = EsHttpClient.Instance;
            // Sends the flagged list to the write endpoint.
            var response = await httpClient.SendRequestAsync(this, "E055_MstGaibuTanka.svc/WriteMstGaibuTankaList", delList);
            string status = ServiceUtility.GetStatus(response);
            // Only the status is checked. A status that is not a member name of
            // E055_WRITE_MST_GAIBU_TANKA_LIST makes Enum.Parse throw instead of returning false.
            if ((ServiceStatusConstant.E055_WRITE_MST_GAIBU_TANKA_LIST)Enum.Parse(typeof(ServiceStatusConstant.E055_WRITE_MST_GAIBU_TANKA_LIST), status) == ServiceStatusConstant.E055_WRITE_MST_GAIBU_TANKA_LIST.NG)
            {
                return false;
            }

            return true;
        }

    }
}
