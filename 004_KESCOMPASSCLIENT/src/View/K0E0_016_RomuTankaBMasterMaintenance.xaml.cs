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
            this.InitializeComponent();
            this.Title = string.Format(Resource.MstDisplay.WIN_K0E0_016, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            savediag.FileName = Resource.MstFiles.FILE_MST_ROMU_TANKA;

            // 工事番号を保持
            bukenNO = bukenNo;

            importMstRomuTankaBList = new List<UdtMstRomuTankaB>();
            // マスタスプレッドのコンボボックスの選択変更時のイベントを追加
            this.masterSpread.ComboBoxCellSelectionChanged += masterSpread_ComboBoxCellSelectionChanged;
            this.masterSpread.RowEditEnded += this.masterSpread_RowEditEnded;
            // The flag starts as true when the screen opens, before any row has been edited.
            dataChangeFlag = true;
        }

        #endregion

        #region 画面初期化

        /// <summary>
        /// Initialized
        /// </summary>
        public override async void GetMasterData()
        {
            //INIファイルより世代を取得
            decimal? wkSedai = this.INIData.GetValue("USERSETTINGS", Constants.INI_KEY_UI_LOCAL_BJ_SEDAI);
            // The local settings value takes precedence; the current job's OUTPUT_SEDAI is only
            // consulted when the settings hold no generation.
            if (wkSedai == null)
            {
                //設定されていない場合は現工事の世代番号の使用
                var param = new UdtMstPj_Buken();
                KenmastListSearch(bukenNO, ref param);
                wkSedai = param.OUTPUT_SEDAI;
            }

            //世代番号を取得できなかった場合何もしない
            if (wkSedai == null)
            {
                // With no generation there is nothing to load, so the tree, the grid and
                // KOJ_CD/KOJ_NM are all left as they were.
                return;
            }
            //世代番号
            this.sedaiNO = (int)wkSedai;

            // 全般共通設定より端数処理の取得
            decimal? KEISHO_2_KENSETSU_KYOTSU = INIData.GetValue(Constants.INI_SECTION_USER_SETTINGS, Constants.INI_KEY_UI_GEN_KAHEN_KEISHO_2_KENSETSU_KYOTSU);
            // Convert.ToInt32 turns a missing setting (null) into 0, so HASU_SHORI_TAISHO becomes
            // 0 rather than failing.
            HASU_SHORI_TAISHO = Convert.ToInt32(KEISHO_2_KENSETSU_KYOTSU);

            //工目種目選択リストを取得
            shumokuKamokuList = await getKamokuShumokuList((int)wkSedai);

            // 絞り込み中の工目リストを取得
            shiborikomiKamokuList = await getKamokuList(sedaiNO);

            // TreeView用データの作成
            if (await getTreeData())
            {
                // ツリービューの作成
                maikingTree();
            }

            mstRomuTankaBList = await getMstRomuTankaB();

            if (mstRomuTankaBList != null && mstRomuTankaBList.Any())
            {
                // Rows whose GYOSHU_CD is NONE_CD, null, empty or whitespace count as having no
                // trade type; any other row switches the grid's trade-type column on.
                var existsGyoshu = mstRomuTankaBList
                                    .Where(row => row.GYOSHU_CD != Constants.NONE_CD
                                               && !string.IsNullOrWhiteSpace(row.GYOSHU_CD));
                if (existsGyoshu != null && existsGyoshu.Any())
                {
                    masterSpread.ShowGyoshu = ShowGyoshu.Yes;
                }
                // KOJ_CD and KOJ_NM are taken from the first row only; with no rows they are reset
                // to empty strings, so values from an earlier load never remain.
                KOJ_CD = mstRomuTankaBList.First().KOJ_CD;
                KOJ_NM = mstRomuTankaBList.First().KOJ_NM;
            }
            else
            {
                KOJ_CD = "";
                KOJ_NM = "";
            }

            // データスプレッドの設定
            this.masterSpread.ItemsSource = this.mstRomuTankaBList;

            // NONE_CD is shown as a blank field rather than as the placeholder code.
            if (this.kojNmCd.Text == Constants.NONE_CD)
            {
                this.kojNmCd.Text = string.Empty;
            }
        }

        /// <summary>
        /// 工目種目選択リストの作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int? sedaiNo)
        {
            List<UdtShumokuKamokuSaimokuTree> ssTreeData = null;
            IEnumerable<UdtMstShumoku> shumokuList;
            if (sdTreeView != null) ssTreeData = Get_ShimekiribiOli(this.sdTreeView);
            if (ssTreeData != null && ssTreeData.Count > 0)
            {
                // 締切日起動の場合
                shumokuList = ssTreeData.Select(p => CreateKamokuList(p.Clone()));
            }
            else
            {
                // A missing generation is sent as 0 for the lookup.
                sedaiNo = sedaiNo ?? 0;
                // 工事に設定されている工目世代の工目種目一覧(全件)を取得して、取得した工目、種目を種目リストに保存する
                shumokuList = await MstRomuTankaB.GetFromCondKamokuShumokuShimekiribi(this, null, (int)sedaiNo);

            }
            // The lazy Select is materialised here so callers get a list that is not re-evaluated.
            return new List<UdtMstShumoku>(shumokuList);
        }

        /// <summary>
        /// 工目種目選択リストの作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int? sedaiNo)
        {
            List<UdtShumokuKamokuSaimokuTree> ssTreeData = null;
            IEnumerable<UdtMstKamoku> kamokuList;
            if (sdTreeView != null) ssTreeData = Get_ShimekiribiOli(this.sdTreeView);
            if (ssTreeData != null && ssTreeData.Count > 0)
            {
                // 締切日起動の場合
                kamokuList = ssTreeData.Select(p => CreateKamokuList(p.Clone()));
            }
            else
            {
                // A missing generation is sent as 0 for the lookup.
                sedaiNo = sedaiNo ?? 0;
                // 工事に設定されている工目世代の工目種目一覧(全件)を取得して、取得した工目、種目を種目リストに保存する
                kamokuList = await MstRomuTankaB.GetFromCondKamokuShumokuShimekiribi(this, null, (int)sedaiNo);

            }
            // On the settlement-date path this is still a deferred Select over cloned nodes, so
            // every enumeration clones again.
            return kamokuList;
        }

        /// <summary>
        /// Tree用データの取得
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            // 工目種目世代一覧からツリーデータを作成
            this.shumokuKamokuTreeData = await MstRomuTankaB.GetFromCondShumokuKamokuTree(this, sedaiNO);

            if (shumokuKamokuTreeData != null && shumokuKamokuTreeData.Any())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Main表示用マスタデータ取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstRomuTankaB>> getMstRomuTankaB()
        {
            var result = new List<UdtMstRomuTankaB>();
            // This reads shumokuKamokuTreeData without a null check, so when getTreeData returned
            // false because the tree data was null, this line throws rather than returning an
            // empty list.
            var treeKamokuList = shumokuKamokuTreeData.Select(p => CreateKamokuList(p));
            var useKamokuList = treeKamokuList.Select(p => p.KAMOKU_CD).ToList();
            List<short?> kamokuPager = getPagerCdList(useKamokuList);

            foreach (var pgrCdList in kamokuPager)
            {
                // sedaiNO.Value only holds because GetMasterData returns early when no generation
                // was found, so this method must not be called before sedaiNO is set.
                var innerResult = await MstRomuTankaB.GetFromCond(this, pgrCdList, sedaiNO.Value);

                if (innerResult != null && innerResult.Any())
                {
                    result.AddRange(innerResult);
                }
            }

            return result;
        }

        /// <summary>
        /// ツリービューデータ作成
        /// </summary>
        public override void maikingTree()
        {
            // 	全を先頭に追加
            VmTree<UdtShumokuKamokuSaimokuTree> vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            vmTree.Tree.KAISO_NO = null;
            vmTree.Tree.SHUMOKU_CD = null;
            vmTree.Tree.KAMOKU_CD = null;
            vmTree.Tree.SAIMOKU_CD = null;
            vmTree.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;
            // 先頭行を初期表示
            vmTree.IsSelected = true;

            // The children are built before the root is added to the bound collection, so the tree
            // is complete the first time it is shown.
            setTreeViewItem(vmTree);

            // This hidden container exists only to hold the "All" node; the control is bound to
            // its Children, so "All" appears as the single top-level item.
            shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            shumokuKamokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { vmTree };

            this.masterTree.ItemsSource = shumokuKamokuTreeDataDisp.Children;
        }



        /// <summary>
        /// ツリービュー作成
        /// </summary>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> getData = null;
            // Only two levels are expanded: null leads to level 1 and level 1 leads to level 2.
            // Level-2 and deeper nodes return before Children is set, so they stay leaves.
            if (root.Tree.KAISO_NO == null)    // 全工目
            {
                // Siblings are listed in DISP_NO order. The KAISO_NO != null test adds nothing,
                // because == 1 already excludes null.
                getData = this.shumokuKamokuTreeData.Where(row => row.KAISO_NO == 1 && row.KAISO_NO != null).OrderBy(row => row.DISP_NO);
            }
            else if (root.Tree.KAISO_NO == 1)   // 種目
            {
                // Level-2 nodes are attached only under the level-1 node with the same SHUMOKU_CD.
                getData = this.shumokuKamokuTreeData.Where(row => row.KAISO_NO == 2 && row.KAISO_NO != null
                                                               && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD).OrderBy(row => row.DISP_NO);
            }
            else return;

            // 子ノードの作成
            ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();
            foreach (UdtShumokuKamokuSaimokuTree tmpTree in getData)
            {
                VmTree<UdtShumokuKamokuSaimokuTree> vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(tmpTree);

                children.Add(vmTree);

                // 再帰的に呼び出し
                setTreeViewItem(vmTree);
            }

            root.Children = children;
        }
        #endregion
    }
}
