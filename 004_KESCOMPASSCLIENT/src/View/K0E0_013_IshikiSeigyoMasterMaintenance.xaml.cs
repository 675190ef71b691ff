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
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeData { get; set; }
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeDataDisp { get; set; }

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
            // Created empty here so later imports can add rows without a null check.
            this.importMstIshikiSeigyoList = new List<UdtMstIshikiSeigyo>();

            // ComboBoxCellが変わった時
            masterSpread.ComboBoxCellSelectionChanged += masterSpread_ComboBoxCellSelectionChanged;

            // Subscribed after InitializeComponent, because masterSpread exists only once the XAML
            // has been loaded.
            masterSpread.RowEditEnded += masterSpread_RowEditEnded;

        }

        #region 画面初動処理

        /// <summary>
        /// サーバからマスタ情報を取得する
        /// </summary>
        public override async void GetMasterData()
        {
            // The returned generation is discarded here; getMstIshikiSeigyo and getTreeData read
            // the generation from Global.KAIHATU_SEDAI instead.
            await this.getSedaiSaishin();

            // ツリー作成
            this.maikingTree();

            // 表示データ設定
            await this.dispDataSet();
        }

        /// <summary>
        /// 項目マスタ で 引数の世代 に紐づく項目リストを取得
        /// </summary>
        /// <param name="sedai">世代</param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int sedai)
        {
            UdtMstShumoku[] arryParam = new UdtMstShumoku[1];
            // UdtMstShumoku must be a struct for this assignment to work on a freshly allocated
            // array element; the single element carries only the generation as the query key.
            arryParam[0].SEDAI = sedai;

            IEnumerable<UdtMstShumoku> shumokuData = null;

            UInt64 intWf = await DbAccessSend.MstShumokuAccess.SelectMstShumokuAccess_ASync(arryParam);

            if (DbAccessSend.GetData(intWf))
            {
                shumokuData = DbAccessSend.MstShumokuAccess.GetResultMstShumokuParams();
            }

            // Returns null when GetData reports no data, so callers must handle null as well as an
            // empty list.
            return shumokuData;
        }

        /// <summary>
        /// 科目マスタ で 引数の世代 に紐づく科目リストを取得
        /// </summary>
        /// <param name="sedai">世代</param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int sedai)
        {
            UdtMstKamoku[] arryParam = new UdtMstKamoku[1];
            arryParam[0].SEDAI = sedai;

            IEnumerable<UdtMstKamoku> kamokuData = null;

            UInt64 intWf = await DbAccessSend.MstKamokuAccess.SelectMstKamokuAccess_ASync(arryParam);

            if (DbAccessSend.GetData(intWf))
            {
                kamokuData = DbAccessSend.MstKamokuAccess.GetResultMstKamokuParams();
            }

            return kamokuData;
        }

        /// <summary>
        /// 細目マスタ で 引数の世代 に紐づく細目リストを取得
        /// </summary>
        /// <param name="sedai">世代</param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getSaimokuList(int sedai)
        {
            UdtMstSaimoku[] arryParam = new UdtMstSaimoku[1];
            arryParam[0].SEDAI = sedai;

            IEnumerable<UdtMstSaimoku> kamokuData = null;

            UInt64 intWf = await DbAccessSend.MstSaimokuAccess.SelectMstSaimokuAccess_ASync(arryParam);

            if (DbAccessSend.GetData(intWf))
            {
                kamokuData = DbAccessSend.MstSaimokuAccess.GetResultMstSaimokuParams();
            }

            // Null here likewise means the query returned nothing for this generation.
            return kamokuData;
        }

        /// <summary>
        /// ツリーデータ取得
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> getTreeData()
        {
            UInt64 wFileKengenNo = 0;
            Int64 wFileNo = g.CheckShisakuHinmokuForGyomuKojoSelect(_ukeFileNo); //対象ファイル番号

            // A KeyUkeFileKairoNo of 0 means none was given, so the development generation from
            // the globals is used.
            int sedai = (KeyUkeFileKairoNo == 0) ? GlobalMethod.GetGlobalValue(() => Global.KAIHATU_SEDAI) : KeyUkeFileKairoNo;

            UInt64 intWf = await DbAccessSend.TreeDtKengenAccess.SelectTreeDtKengenAccess_ASync(sedai, wFileNo, this._ukeFileNo, clsComFnc.FncNullToInt(wFileKengenNo));

            if (DbAccessSend.GetData(intWf))
            {
                //ツリー表示情報依頼
                _K5213030.TreeKengenAccess.CallWebServiceAccess TreeAccess = new _K5213030.TreeKengenAccess.CallWebServiceAccess(g.SingletonWebServiceIpTuberculosis.IpTuberculosis.BaseUri, g.SingletonWebServiceIpTuberculosis.IpTuberculosis.TimeOut);
                // The tree rows are fetched only after the rights query succeeds; on failure
                // shumokuKamokuSaimokuTreeData keeps its previous value.
                shumokuKamokuSaimokuTreeData = await TreeAccess.GetAbTreeDataAccess_ASync();
                
                return GlobalMethod.outputLogBoolean(true, "K0E0_013", "getTreeData");

            }
            else
            {
                return GlobalMethod.outputLogBoolean(false, "K0E0_013", "getTreeData");
            }
        }

        /// <summary>
        /// 世代を指定し、マスタからデータを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstIshikiSeigyo>> getMstIshikiSeigyo()
        {
            UdtMstIshikiSeigyo[] arryParam = new UdtMstIshikiSeigyo[1];
            // The query key is the development generation from the globals, not the value
            // getSedaiSaishin returns.
            arryParam[0].SEDAI = GlobalMethod.GetGlobalValue(() => Global.KAIHATU_SEDAI);

            IEnumerable<UdtMstIshikiSeigyo> mstIshikiSeigyo = null;

            UInt64 intWf = await DbAccessSend.MstIshikiSeigyoAccess.SelectMstIshikiSeigyoAccess_ASync(arryParam);

            if (DbAccessSend.GetData(intWf))
            {
                mstIshikiSeigyo = DbAccessSend.MstIshikiSeigyoAccess.GetResultMstIshikiSeigyoParams();
            }

            // Null when no rows were found for the generation.
            return mstIshikiSeigyo;
        }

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
            // All codes stay null on the "all" node so it carries no filter; KOMOKU_NM is the only
            // field shown for it.
            rootNode.Tree.KAISO_NO = null;
            rootNode.Tree.SHUMOKU_CD = null;
            rootNode.Tree.KAMOKU_CD = null;
            rootNode.Tree.SAIMOKU_CD = null;
            rootNode.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;

            // 最初は「全体」のみ選択状態
            rootNode.IsSelected = true;

            // 表示に必要な部品を再帰的に作成していく
            setTreeViewItem(rootNode);

            // The displayed collection wraps the "all" node in an unnamed holder so the TreeView
            // gets a single top-level item.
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
            // A null KAISO_NO marks only the synthetic "all" node built in maikingTree, so it
            // takes the level 1 rows; a data row with a null KAISO_NO gets no children here.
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
                // Recursion stops at level 3 (detail) or any other level number, so detail nodes
                // always keep whatever Children the VmTree constructor gave them.
                return;
            }

            // 表示順を設定したListができた
            // Treeオブジェクトを作る
            var treeList = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();
            foreach (UdtShumokuKamokuSaimokuTree item in nodeDtList)
            {

                var newNode = new VmTree<UdtShumokuKamokuSaimokuTree>(item);
                treeList.Add(newNode);         // 作ったTreeオブジェクトを親ノードに格納
                // Depth-first build: each child's own subtree is complete before the next sibling
                // is created, and the recursion depth is at most three.
                setTreeViewItem(newNode);      // 格納したTreeオブジェクトを親として再帰
            }

            // Children is replaced with a fresh collection rather than appended to, so calling
            // setTreeViewItem again on a node rebuilds its branch instead of duplicating it.
            root.Children = treeList;


        }
        #endregion

    }
}
