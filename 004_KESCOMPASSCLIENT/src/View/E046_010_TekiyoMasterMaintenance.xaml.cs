/*
 * Runs a maintenance window for tekiyo master rows (UdtMstKenTekiyo), shown in a spread grid
 * beside a tree of shumoku, kamoku and saimoku entries. Each of the three constructors records in
 * dispKbn which screen opened the window. The constructor that takes an E010_MitsumoriPanel also
 * keeps the buken number, skips the base class's common master fetch, listens for changes on the
 * panel's MitsumoriCalc, and detaches that listener when the window closes. InitMstTekiyo runs the
 * load steps in a fixed order: selection combo, generation combo, tekiyo list, master tree, spread
 * combos with the tree root, and then node selection. The chain stops at the first step that
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E046_010_TekiyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        private const int EDIT_WIDTH = 1024;
        private const int EDIT_HEIGHT = 768;
        private const int EDIT_CD_WIDTH = 100;
        private const int EDIT_NM_WIDTH = 140;

        private const int REF_WIDTH = 530;
        private const int REF_HEIGHT = 700;
        private const int REF_CD_WIDTH = 26;
        private const int REF_NM_WIDTH = 215;

        /// <summary>
        /// Source list for the current generation; getMstTekiyo copies it into mstKenTekiyoEdit, so
        /// edits to that copy leave this sequence untouched.
        /// </summary>
        public IEnumerable<UdtMstKenTekiyo> mstKenTekiyoList{ get; set; }

        /// <summary>
        /// Editable copy rebuilt by each getMstTekiyo call, which replaces the whole collection
        /// instead of refreshing its items.
        /// </summary>
        public ObservableCollection<UdtMstKenTekiyo> mstKenTekiyoEdit { get; set; }

        private IEnumerable<UdtMstKenTekiyo> selectList { get; set; }

        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData { get; set; }

        /// <summary>
        /// Invisible root of the displayed tree: masterTree is bound to its Children, and
        /// getTargetRecordToSelect starts its search here.
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeDataDisp { get; set; }

        // インポート時 一次格納用
        private List<UdtMstKenTekiyo> importMstKenTekiyoList { get; set; }

        // spreadの工種項目のコンボボックスの要素を保存
        private ComboBoxCellType shumokuCombo { get; set; }
        /// <summary>
        /// Kept so that the kamoku column can be given the same combo in both the header filter
        /// cell and the edit row; getKamokuList rebuilds it on each load.
        /// </summary>
        private ComboBoxCellType kamokuCombo { get; set; }

        //選択された（ドラック＆ドロップされた）TreeNode
        VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }

        // 選抜くん科目コンボボックス用
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }

        // 部件NO　(必要であれば)見積書ID
        private int? bukenNo { get; set; }

        // 起動時の工事区分の世代NO
        private int? shumokuKamokuSedaiNo { get; set; }

        // 起動時の工事区分の世代NO
        private int? kenchikuSedaiNo { get; set; }

        /// <summary>
        /// 内訳情報パネル
        /// </summary>
        public E010_MitsumoriPanel mitPanel
        {
            get { return _mitPanel; }
            // The value must be non-null and have a MitsumoriCalc, because the subscription below
            // dereferences both; each assignment adds one more handler.
            set
            {
                _mitPanel = value;
                _mitPanel.MitsumoriCalc.PropertyChanged += MitsumoriCalc_PropertyChanged;
            }
        }
        private E010_MitsumoriPanel _mitPanel;

        /// <summary>
        /// 画面区分
        /// </summary>
        private DISP_KBN dispKbn { get; set; }

        /// <summary>
        /// 親内訳工種コード
        /// </summary>
        private String shumokuCd
        {
            get
            {
                // Any missing link in the estimate chain yields null, which is also what the
                // tree's "all" node carries, so the search in getTargetRecordToSelect can still
                // match that node.
                if (this.mitPanel == null 
                    || this.mitPanel.MitsumoriCalc == null
                    || this.mitPanel.MitsumoriCalc.MeisaiCalc == null
                    || this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList == null)
                {
                    return null;
                }
                // Only the first parent breakdown is consulted; First throws if OyaUchiwakeList
                // exists but is empty.
                UdtIOUchiwakeInf inf = this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList.First();
                // A blank or whitespace-only code counts as absent, but a non-blank code is
                // returned untrimmed, so surrounding spaces take part in the tree comparison.
                if (inf.SHUMOKU_CD == null || string.IsNullOrEmpty(inf.SHUMOKU_CD.Trim()))
                {
                    return null;
                }
                return inf.SHUMOKU_CD;
            }
        }

        /// <summary>
        /// 親内訳科目コード
        /// </summary>
        private String kamokuCd
        {
            get
            {
                if (this.mitPanel == null
                    || this.mitPanel.MitsumoriCalc == null
                    || this.mitPanel.MitsumoriCalc.MeisaiCalc == null
                    || this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList == null)
                {
                    return null;
                }
                UdtIOUchiwakeInf inf = this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList.First();
                // Returns the code when it is null or non-blank and returns null when it is empty
                // or whitespace; for example, " " gives null and "12" gives "12".
                if (inf.KAMOKU_CD == null || !string.IsNullOrEmpty(inf.KAMOKU_CD.Trim()))
                {
                    return inf.KAMOKU_CD;
                }
                return null;
            }
        }

        // 見積明細内訳状態取得済みフラグ
        public Boolean IsInitedFlg { get; set; }

        /// <summary>
        /// コンストラクタ(納品書画面からの起動用)
        /// </summary>
        /// <param name="_mode">画面モード</param>
        public E046_010_TekiyoMasterMaintenance(WindowMode _mode)
            : base(0, _mode)
        {
            this.InitializeComponent();

            // デフォルト引数受取り
            this.myMode = _mode;

            // 起動モードを変更
            this.dispKbn = DISP_KBN.MEIN_MENU;
            this.Title = MstDisplay.WIN_E046_010;

            // 工事区分登録用ファイル名任意設定
            this.savediag.FileName = MstFiles.FILE_MST_KENCHIKU_TEKIYO;

            // Each constructor creates this list empty, so the import path can add rows without
            // first checking for null.
            this.importMstKenTekiyoList = new List<UdtMstKenTekiyo>();

            // イベント登録
            this.masterSpread.ComboBoxCellSelectionChanged += this.masterSpread_ComboBoxCellSelectionChanged;
            // Subscribed once per constructor; adding the same handler again would make each edit
            // fire it twice.
            this.masterSpread.RowEditEnded +=masterSpread_RowEditEnded;

            this.setMode();

            // The main-menu launch hides the footer switch but leaves sedaiList enabled, unlike
            // the other two launches.
            this.switchFooter.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// コンストラクタ(見積画面からの起動用)
        /// </summary>
        /// <param name="_mode">画面モード</param>
        public E046_010_TekiyoMasterMaintenance(WindowMode _mode, E010_MitsumoriPanel _mPanel)
            : base(0, _mode, _mPanel.BukenInfo.BUKEN_NO)
        {
            this.InitializeComponent();

            // Assigning through the property subscribes to MitsumoriCalc.PropertyChanged right
            // away; the Closed handler registered below removes that subscription.
            this.mitPanel = _mPanel;
            this.bukenNo = this.mitPanel.BukenInfo.BUKEN_NO;

            // デフォルト引数受取り
            this.myMode = _mode;

            // 起動モードを変更
            this.dispKbn = DISP_KBN.INPUT_MITSUMORI;

            // MasterMainteの共通処理を抑止
            this.isGetMstDataSkip = true;

            this.IsInitedFlg = false;

            this.Title = MstDisplay.WIN_E046_010;

            // 工事区分登録用ファイル名任意設定
            this.savediag.FileName = MstFiles.FILE_MST_KENCHIKU_TEKIYO;

            this.importMstKenTekiyoList = new List<UdtMstKenTekiyo>();

            // イベント登録
            this.masterSpread.ComboBoxCellSelectionChanged += this.masterSpread_ComboBoxCellSelectionChanged;
            this.masterSpread.RowEditEnded +=masterSpread_RowEditEnded;

            // Only this launch path listens to the estimate panel, so only it needs the matching
            // unsubscribe when the window closes.
            this.Closed += E046_010_TekiyoMasterMaintenance_Closed;

            this.setMode();

            // The generation is fixed by the estimate's buken, so the user cannot switch
            // generations here.
            this.sedaiList.IsEnabled = false;
        }

        /// <summary>
        /// 見積編集中にツリーの選択項目を変更ダ―
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MitsumoriCalc_PropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // 明細内訳が変更時
            if (e.PropertyName == CommonUtility.GetPropertyName<VmMeisaiCalc>(() =>
                this.mitPanel.MitsumoriCalc.MeisaiCalc))
            {
                // Runs only when the whole MeisaiCalc object is replaced, because the property
                // name is compared with the one taken from the lambda; changes inside MeisaiCalc
                // raise no reselect here.
                this.selectTreeNode();
            }
        }


        /// <summary>
        /// 見積画面からの起動終了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void E046_010_TekiyoMasterMaintenance_Closed(object sender, EventArgs e)
        {
            // 見積編集中にツリーの選択項目を変更ダ―
            this.mitPanel.MitsumoriCalc.PropertyChanged -= MitsumoriCalc_PropertyChanged;
        }


        /// <summary>
        /// コンストラクタ(見積積算内訳工種科目摘要マスタから呼出した時用)
        /// </summary>
        /// <param name="_mode">画面モード</param>
        public E046_010_TekiyoMasterMaintenance(WindowMode _mode, int? _sedaiNo)
            : base(0, _mode)
        {
            this.InitializeComponent();
           
            // shumokuKamokuSedaiNoに起動時の工事区分No保管
            this.shumokuKamokuSedaiNo = _sedaiNo;

            // デフォルト引数受取り
            this.myMode = _mode;

            // 起動モードを変更
            this.dispKbn = DISP_KBN.MST_TANKA;
            this.Title = MstDisplay.WIN_E046_010;

            // 工事区分登録用ファイル名任意設定
            this.savediag.FileName = MstFiles.FILE_MST_KENCHIKU_TEKIYO;

            this.importMstKenTekiyoList = new List<UdtMstKenTekiyo>();

            // イベント登録
            this.masterSpread.ComboBoxCellSelectionChanged += this.masterSpread_ComboBoxCellSelectionChanged;
            this.masterSpread.RowEditEnded +=masterSpread_RowEditEnded;

            this.setMode();

            // The generation passed in is held in shumokuKamokuSedaiNo, and the combo is locked so
            // the user cannot leave that generation.
            this.sedaiList.IsEnabled = false;
        }

        /// <summary>
        /// 全てのマスタデータを取得
        /// </summary>
        public async override void GetMasterData()
        {
            // 工事区分マスター 取得開始（読込後に選択中のノードで絞り込む）
            this.OnMasterMainteOpened();
        }

        /// <summary>
        /// 摘要マスタ ツリー＆リスト初期化
        /// </summary>
        public async Task<Boolean> InitMstTekiyo()
        {
            // 見積作成からの表示の場合、最初に物件の世代で検索条件を設定する(初期化済みになりツリーを選択できる)
            if (this.dispKbn == DISP_KBN.INPUT_MITSUMORI && !this.IsInitedFlg && await this.GetShentakuCombo() == false) return false;

            // メインツリーの世代コンボボックス設定
            if (await this.settingSedaiComboAsync() == false) return false;

            // 選択中の世代の摘要一覧を取得
            if (await this.getMstTekiyo() == false) return false;

            // TreeViewを作成
            if (await this.getMasterMainteTree() == false) return false;

            // 「脱・ACCESS」ファイルのインポート先が「摘要マスタ」にしか見えなかったので 進捗画面を回避する
            await this.getTreeData();

            // 見積作成からの表示の場合、見積の科目のツリー要素を選択する
            if (this.dispKbn == DISP_KBN.INPUT_MITSUMORI) this.selectTreeNode();

            return true;
        }

        /// <summary>
        /// ユーザ管理マスタから工事区分コンボボックスの初期化
        /// </summary>
        private async Task<Boolean> settingSedaiComboAsync()
        {
            // 世代コンボを(未設定なら)設定する
            return await this.initSedaiCombo();
        }

        /// <summary>
        /// ツリー操作による項目選択
        /// </summary>
        public void selectTreeNode()
        {
            // 初期化済みの場合のみ
            if (this.IsInitedFlg)
            {
                // Searches from the invisible root, so the top-level nodes are the first to be
                // compared.
                var record = this.getTargetRecordToSelect(this.shumokuKamokuTreeDataDisp);
                if (record != null)
                {
                    // IsSelected and TreeNodeIntoView together highlight the node and scroll it
                    // into view; Focus moves the keyboard focus to the tree so the highlight shows
                    // as active.
                    record.IsSelected = true;
                    this.masterTree.TreeNodeIntoView(record);
                    this.masterTree.Focus();
                }
            }
        }

        /// <summary>
        /// Finds, depth first, the first node whose SHUMOKU_CD and KAMOKU_CD both equal the current
        /// estimate's parent codes; matching nodes among a parent's direct children win over any
        /// deeper match.
        /// </summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> getTargetRecordToSelect(VmTree<UdtShumokuKamokuSaimokuTree> treeNode)
        {
            // 子ノードが存在しない場合、末尾なのでnull
            if (treeNode.Children == null)
            {
                return null;
            }

            // Comparison is ordinal string equality with nulls equal. When both codes are null, as
            // happens when no panel is attached, the "all" node (null, null) is the first match.
            var result = treeNode.Children.Where(item => item.Tree.SHUMOKU_CD == this.shumokuCd && item.Tree.KAMOKU_CD == this.kamokuCd).ToArray();
            // 条件に一致するレコードが存在する場合は返却
            if (result.Count() == 0)
            {
                // Descends into each child in order and returns the first hit from any subtree;
                // later siblings are not visited once a match is found.
                foreach (var item in treeNode.Children)
                {
                    var temp = this.getTargetRecordToSelect(item);
                    if (temp != null)
                    {
                        return temp;
                    }
                }
                // 末尾の子ノードまで条件に一致するレコードが存在しない場合、親へnullを返却
                return null;
            }
            else
            {
                return result.First();
            }
        }

        /// <summary>
        /// コンボボックス用工事コード取得
        /// </summary>
        /// <remarks>
        /// 選抜くんを利用して検索条件に使用する。
        /// </remarks>
        private async Task<Boolean> getShumokuList()
        {
            // コンボ用工事コードNullable型リストに変換
            var list = await this.GetCmbKenchikuList();
            // When the code list cannot be fetched, the method returns before touching the sheet,
            // so any combo already set stays in place.
            if (list != null)
            {
                this.shumokuCombo = new ComboBoxCellType(list);
            }
            else
            {
                // 処理中止
                return false;
            }

            // The same combo goes on the shumoku column's header filter cell and on its grid cell
            // at row 2, so filter and entry offer identical choices.
            this.masterSpread.ActiveSheet.SetCellType(1, 0, this.shumokuCombo, SpreadArea.ColumnHeader);
            this.masterSpread.ActiveSheet.SetCellType(2, 0, this.shumokuCombo);
            return true;
        }

        /// <summary>
        /// コンボボックス用科目コード取得
        /// </summary>
        /// <remarks>
        /// 選抜くんを利用して検索条件に使用する。
        /// </remarks>
        private async Task<Boolean> getKamokuList()
        {
            // 【S1】P検索空の科目コード
            var list = new List<String>(new string[] { null });

            // Pの空科目選択時には空の科目コードが追加されておく
            // コンボ用科目コードIEnumerable<Nullable<Decimal>>型、選抜くんを利用して検索条件に使用

            // 科目コードNullable型リストに変換
            var shiborikomiKamokuList = await this.GetCmbKamokuList();
            // The list already holds a leading null, so the combo's first choice is empty; for
            // example, fetched codes "01" and "02" give the entries null, "01" and "02".
            if (shiborikomiKamokuList != null)
            {
                this.shiborikomiKamokuList = shiborikomiKamokuList;

                // 科目コードNullable型リストに変換
                var toList = shiborikomiKamokuList.Select(p => p.KAMOKU_CD).ToList();
                // Appended after the null entry, keeping the fetch order of GetCmbKamokuList.
                list.AddRange(toList);
            }
            else
            {
                // 処理中止
                return false;
            }

            // Built from the combined list, so the kamoku header filter can also be cleared to "no
            // kamoku".
            this.kamokuCombo = new ComboBoxCellType(list);
            this.masterSpread.ActiveSheet.SetCellType(1, 1, this.kamokuCombo, SpreadArea.ColumnHeader);
            this.masterSpread.ActiveSheet.SetCellType(2, 1, this.kamokuCombo);
            return true;
        }

        /// <summary>
        /// TreeView作成
        /// </summary>
        public override async Task<Boolean> getTreeData()
        {
            // 内部テーブル「S1:工事」用リスト取得
            await this.getShumokuList();

            // 内部テーブル「S2:科目」用リスト取得
            await this.getKamokuList();

            // 内部テーブル「S3:細目」用リスト取得
            var resultTask3 = await this.GetCmbSaimokuList();

            // 内部テーブル「S4:工事区分」用リスト取得
            var shumokuKamokuSaimokuList = await this.GetTreeView();

            // Only a missing tree list aborts; the two combo loads above may fail without stopping
            // tree creation.
            if (shumokuKamokuSaimokuList == null)
            {
                return false;
            }

            // A fresh root replaces the previous one, which also drops any node selected before.
            shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(
                   new UdtShumokuKamokuSaimokuTree());
            this.shumokuKamokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();

            // 「全て」格納
            var allChildren = new VmTree<UdtShumokuKamokuSaimokuTree>(
                    new UdtShumokuKamokuSaimokuTree
                    {
                        KAISO_NO = null,
                        SHUMOKU_CD = null,
                        KAMOKU_CD = null,
                        SAIMOKU_CD = null,
                        KOMOKU_NM = Display.TXT_ALL
                    });
            // The "all" node starts selected and becomes selectedTree, so the initial narrowing
            // covers every row until selectTreeNode or the user picks another node.
            allChildren.IsSelected = true;
            this.selectedTree = allChildren;
            this.setTreeViewItem(allChildren);
            this.shumokuKamokuTreeDataDisp.Children.Add(allChildren);

            // The tree shows only the root's children, so the empty root record itself never
            // appears.
            this.masterTree.ItemsSource = this.shumokuKamokuTreeDataDisp.Children;
            return true;
        }

        /// <summary>
        /// 工事区分マスタ　内訳値取得
        /// </summary>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailMaster()
        {
            // 世代管理詳細を取得する
            var response = await Common.Utility.EsHttpClient.Instance.SendRequestAsync(this, "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriDetailList");

            // 取得できなかった場合
            IEnumerable<UdtMstSedaiKanriDetail> storedDetail = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response);
            // A missing response closes the window after the error dialog and returns null, so
            // callers must check for null before use.
            if (storedDetail == null)
            {
                System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                this.Close();
                return null;
            }

            return storedDetail;
        }

        /// <summary>
        /// 摘要マスタ検索情報取得
        /// </summary>
        /// <returns></returns>
        async Task<Boolean> getMstTekiyo()
        {
            // 選択中の世代の摘要一覧を取得する
            if (!await this.getMstKenTekiyoList())
            {
                return false;
            }

            // 摘要一覧を編集用リストにする
            this.mstKenTekiyoEdit = new ObservableCollection<UdtMstKenTekiyo>(this.mstKenTekiyoList);

            return true;
        }

        /// <summary>
        /// ツリーを「全て」のみで初期化
        /// </summary>
        public override void maikingTree()
        {
            // Builds the same single "all" root as getTreeData, but without the combo setup or the
            // GetTreeView call.
            var allTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            allTree.Tree.KAISO_NO = null;
            allTree.Tree.SHUMOKU_CD = null;
            allTree.Tree.KAMOKU_CD = null;
            allTree.Tree.SAIMOKU_CD = null;
            allTree.Tree.KOMOKU_NM = Display.TXT_ALL;
            this.selectedTree = allTree;
            this.setTreeViewItem(allTree);
            // Set after setTreeViewItem, matching getTreeData, where the node is marked selected
            // before it is passed on.
            this.selectedTree.IsSelected = true;

            this.shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(
                   new UdtShumokuKamokuSaimokuTree());
            this.shumokuKamokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> { allTree };

            // Rebinding to the new root's children replaces whatever tree the window showed
            // before.
            this.masterTree.ItemsSource = this.shumokuKamokuTreeDataDisp.Children;
        }
    }
}
