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

        public IEnumerable<UdtMstKenTekiyo> mstKenTekiyoList{ get; set; }

        public ObservableCollection<UdtMstKenTekiyo> mstKenTekiyoEdit { get; set; }

        private IEnumerable<UdtMstKenTekiyo> selectList { get; set; }

        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData { get; set; }

        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeDataDisp { get; set; }

        // インポート時 一次格納用
        private List<UdtMstKenTekiyo> importMstKenTekiyoList { get; set; }

        // spreadの工種項目のコンボボックスの要素を保存
        private ComboBoxCellType shumokuCombo { get; set; }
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
            set
            {
                _mitPanel = value;
                // The handler is hooked every time this setter runs. It is removed only in Closed,
                // which is registered by the estimate-editor constructor.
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
                if (this.mitPanel == null 
                    || this.mitPanel.MitsumoriCalc == null
                    || this.mitPanel.MitsumoriCalc.MeisaiCalc == null
                    || this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList == null)
                {
                    return null;
                }
                // First throws if OyaUchiwakeList is empty, so it must hold at least one line.
                // Only the first parent line is used.
                UdtIOUchiwakeInf inf = this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList.First();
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

            this.importMstKenTekiyoList = new List<UdtMstKenTekiyo>();

            // イベント登録
            this.masterSpread.ComboBoxCellSelectionChanged += this.masterSpread_ComboBoxCellSelectionChanged;
            // Both grid events are hooked once in each constructor. A window instance is built by
            // exactly one constructor, so they are not hooked twice.
            this.masterSpread.RowEditEnded +=masterSpread_RowEditEnded;

            this.setMode();

            // The footer switch is hidden only when the window is opened from the main menu.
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

            this.Closed += E046_010_TekiyoMasterMaintenance_Closed;

            this.setMode();

            // Here the generation is fixed by the caller, so the user cannot switch it.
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
                // When the estimate's detail breakdown changes, the tree selection follows the
                // line now being edited.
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

            // The generation passed in from the unit-price master is kept fixed.
            this.sedaiList.IsEnabled = false;
        }

        /// <summary>
        /// 全てのマスタデータを取得
        /// </summary>
        public async override void GetMasterData()
        {
            // 工事区分マスター 取得開始
            await this.InitMstTekiyo();
        }

        /// <summary>
        /// 摘要マスタ ツリー＆リスト初期化
        /// </summary>
        public async Task<Boolean> InitMstTekiyo()
        {
            // メインツリーの世代コンボボックス設定
            if (await this.settingSedaiComboAsync() == false) return false;

            // TreeViewを作成
            if (await this.getMasterMainteTree() == false) return false;

            // 「脱・ACCESS」ファイルのインポート先が「摘要マスタ」にしか見えなかったので 進捗画面を回避する
            this.getTreeData();

            return true;
        }

        /// <summary>
        /// ユーザ管理マスタから工事区分コンボボックスの初期化
        /// </summary>
        private async Task<Boolean> settingSedaiComboAsync()
        {
            this.sedaiMaster = await C046_010_Tekiyo.GetSedaiKanriMaster(
                        this.GetUCtl<UCtlMenu>("menubar").nowUser,
                        this.GetUCtl<UCtlMenu>("menubar").nowMenu,
                        this.myMode
                        );

            // When no generation data is returned, the combo is left as it is, but DataContext is
            // still set below.
            if (this.sedaiMaster != null)
            {
                // コンボボックス初期化
                this.sedaiList.Items.Clear();

                // 世代NOが指定されている場合
                if (this.shumokuKamokuSedaiNo.HasValue)
                {
                    // 該当工事区分のインデックスを検索
                    var index = this.sedaiMaster.First(_ => _.SHUMOKU_KAMOKU_SEDAI_NO == this.shumokuKamokuSedaiNo).SORT_ID - this.sedaiMaster.First(_ => _.SHUMOKU_KAMOKU_SEDAI_NO == this.shumokuKamokuSedaiNo).SEDAI_NO + 1;
                    this.sedaiList.SelectedIndex = index;
                }

                // 工事区分作成
                if (myMode == WindowMode.KAKUNIN || myMode == WindowMode.INPUT)
                {
                    // シーケンスIDの降順に表示
                    //  【表示例】№1:第三世代、№2:第二世代、№3:第一世代
                    this.sedaiList.ItemsSource = this.sedaiMaster.Select(_ => string.Format("№{0}：{1}", _.SEDAI_NO.ToString("D1"), _.SEDAI_NM)).Reverse();
                    // 最終世代コンボボックス一番下を表示 + ツリーメニューの設定     (「受徴管理コントロール」マスタより、最終シーケンスNo)
                    if (this.sedaiList.HasItems && !this.shumokuKamokuSedaiNo.HasValue)
                    {
                        Decimal? newlastSheqNo =
                            this.sedaiMasterMax
                            .First(_ => _.KEY_ID == (Decimal)DefaultSetting.SEDAI_KANRI_MST_LAST_SEQ_NO.KEY_ID)
                            .NUMBER_KEY;


                        if (newlastSheqNo != null)
                        {
                            // The items are listed in reverse, so the last sequence number counts
                            // back from the end. For example, with 3 generations and a last
                            // sequence number of 1, index 2 (the bottom item) is selected.
                            this.sedaiList.SelectedIndex = (this.sedaiMaster.Count() - (int)newlastSheqNo);
                        }

                    }
                    // 注番付き見積書作成
                    else if (this.myMode == WindowMode.ORDERMIT)
                    {
                        // 世代NOは最後
                        // シーケンスIDの降順に表示
                        //  【表示例】№1:第三世代、№2:第二世代、№3:第一世代
                        this.sedaiList.ItemsSource = this.sedaiMaster.Select(_ => string.Format("№{0}：{1}", _.SEDAI_NO.ToString("D1"), _.SEDAI_NM)).Reverse();
                        // 最終世代コンボボックス一番下を表示 + ツリーメニューの設定
                        if (shumokuKamokuSedaiNo == null && this.sedaiList.HasItems)
                            this.sedaiList.SelectedIndex = 0;
                    }

                    // 作成中VMにセット
                    var worksedai = this.sedaiMaster.Find(p => p.SEDAI_NO == (ulong)this.sedaiList.SelectedIndex + 1);
                    if (worksedai != null)
                    {
                        if (this.myMode == WindowMode.INPUT)
                        {
                            // ユーザ入力の世代を保管
                            this.workSedigamenViewModel.UserSedai = (int)worksedai.SEDAI_NO;
                        }

                        // 		見積積算内訳工種科目摘要マスタ
                        this.workSedigamenViewModel.MstKenTekiyoData = new List<UdtMstKenTekiyo>(
                            this.mstKenTekiyoList
                            .Where(_ => _.SHUMOKU_KAMOKU_SEDAI_NO == worksedai.SHUMOKU_KAMOKU_SEDAI_NO)
                            .Select(_ => new UdtMstKenTekiyo(_))
                            .OrderBy(p => p.HYOJI_JUN)
                            .ToList());
                    }
                }
                // 工事区分差替え　選択された工事区分のコンボを選択
                if (myMode == WindowMode.UPDATE)
                {
                    this.sedaiList.ItemsSource = this.sedaiMaster.Select(_ => string.Format("№{0}：{1}", _.SEDAI_NO.ToString("D1"), _.SEDAI_NM));

                    // 世代NOが指定されている場合
                    if (this.shumokuKamokuSedaiNo.HasValue)
                    {
                        // 該当工事区分のインデックスを検索
                        var index = this.sedaiMaster
                            .First(_ => _.SHUMOKU_KAMOKU_SEDAI_NO == this.shumokuKamokuSedaiNo).SORT_ID
                            - this.sedaiMaster
                            .First(_ => _.SHUMOKU_KAMOKU_SEDAI_NO == this.shumokuKamokuSedaiNo).SEDAI_NO + 1;
                        this.sedaiList.SelectedIndex = index;
                    }
                    // 現マスタの世代を作成中VMにセット
                    var workSedai_ = this.sedaiMaster.Find(p => p.SEDAI_NO == (ulong)this.sedaiList.SelectedIndex + 1);
                    if (workSedai_ != null)
                    {
                        // 見積積算内訳工種科目摘要マスタ
                        this.workSedigamenViewModel.MstKenTekiyoData = new List<UdtMstKenTekiyo>(
                            this.mstKenTekiyoList
                                .Where(_ => _.SHUMOKU_KAMOKU_SEDAI_NO == workSedai_.SHUMOKU_KAMOKU_SEDAI_NO)
                                .OrderBy(p => p.HYOJI_JUN)
                                .ToList());
                    }
                }
            }
            // DataContext is assigned even when sedaiMaster is null.
            this.DataContext = this.workSedigamenViewModel;
            return true;
        }

        /// <summary>
        /// ツリー操作による項目選択
        /// </summary>
        public void selectTreeNode()
        {
            // 初期化済みの場合のみ
            if (this.IsInitedFlg)
            {
                var record = this.getTargetRecordToSelect(this.shumokuKamokuTreeDataDisp);
                // When no node matches, the current selection and focus are left as they are.
                if (record != null)
                {
                    record.IsSelected = true;
                    this.masterTree.TreeNodeIntoView(record);
                    this.masterTree.Focus();
                }
            }
        }

        private VmTree<UdtShumokuKamokuSaimokuTree> getTargetRecordToSelect(VmTree<UdtShumokuKamokuSaimokuTree> treeNode)
        {
            // 子ノードが存在しない場合、末尾なのでnull
            if (treeNode.Children == null)
            {
                return null;
            }

            // Only the direct children of this node are compared first. If none match, the search
            // goes depth-first in child order and returns the first hit found. The work type and
            // account code are read again on each call.
            var result = treeNode.Children.Where(item => item.Tree.SHUMOKU_CD == this.shumokuCd && item.Tree.KAMOKU_CD == this.kamokuCd).ToArray();
            // 条件に一致するレコードが存在する場合は返却
            if (result.Count() == 0)
            {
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
            // If the list is null, this stops before any cell type is set, and the previous combo
            // is kept.
            if (list != null)
            {
                this.shumokuCombo = new ComboBoxCellType(list);
            }
            else
            {
                // 処理中止
                return false;
            }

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
            if (shiborikomiKamokuList != null)
            {
                // This is kept for the narrowing check in getMstTekiyo.
                this.shiborikomiKamokuList = shiborikomiKamokuList;

                // 科目コードNullable型リストに変換
                var toList = shiborikomiKamokuList.Select(p => p.KAMOKU_CD).ToList();
                list.AddRange(toList);
            }
            else
            {
                // 処理中止
                return false;
            }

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

            // If the tree data is null, the existing tree is left in place.
            if (shumokuKamokuSaimokuList == null)
            {
                return false;
            }

            // The root node is never shown. Only its children are bound, and the first child is
            // "All", which starts selected.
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
            allChildren.IsSelected = true;
            // selectedTree starts on "All", so the first search has no work type or account
            // filter.
            this.selectedTree = allChildren;
            this.setTreeViewItem(allChildren);
            this.shumokuKamokuTreeDataDisp.Children.Add(allChildren);

            this.masterTree.ItemsSource = this.shumokuKamokuTreeDataDisp.Children;
            return true;
        }

        /// <summary>
        /// 工事区分マスタ　内訳値取得
        /// </summary>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailMaster()
        {
            // 可能であれば検索条件（ＳＱＬ）で絞り込み * 世代NOが指定されていない場合の最新世代
            var condition = new List<SqlWhereModel>();
            condition.Add(new SqlWhereModel() { WhereValue1 = this.shumokuCd, WhereClause = SqlCluaseWhere.Equal, FieldName = "SHUMOKU_CD", ExpType = SqlExpType.String });
            condition.Add(new SqlWhereModel() { WhereValue1 = this.kamokuCd, WhereClause = SqlCluaseWhere.Equal, FieldName = "KAMOKU_CD", ExpType = SqlExpType.String });
            condition.Add(new SqlWhereModel() { WhereValue1 = this.shumokuKamokuSedaiNo, WhereClause = SqlCluaseWhere.Equal, FieldName = "SHUMOKU_KAMOKU_SEDAI_NO", ExpType = SqlExpType.Num });

            IEnumerable<UdtMstSedaiKanriDetail> storedDetail = null;

            // 検索条件を全て含めた検索を実施する。
            storedDetail = await this.workSedigamenViewModel.GetInitDataDetail(condition);

            // 検索結果に見つからなかった科目を除いて再検索
            if (storedDetail == null || storedDetail.Count() == 0)
            {
                // With the three conditions built above, this loop runs only for i = 1. Take(1)
                // plus Skip(2) searches by work type and generation, leaving out the account code.
                for (int i = 1; i < (condition.Count - 1); i++)
                {
                    // 科目
                    storedDetail = await this.workSedigamenViewModel.GetInitDataDetail(condition.Take(i).Concat(condition.Skip(2)));

                    // 見つかれば抜ける
                    if (storedDetail != null && storedDetail.Count() > 0)
                    {
                        break;
                    }
                }
            }

            // 検索結果に見つからなかった世代で再検索
            if (storedDetail == null || storedDetail.Count() == 0)
            {
                // 世代で再検索
                storedDetail = await this.workSedigamenViewModel.GetInitDataDetail(condition.Take(2));
            }

            return storedDetail;
        }

        /// <summary>
        /// 摘要マスタ検索情報取得
        /// </summary>
        /// <returns></returns>
        async Task<Boolean> getMstTekiyo()
        {
            List<SqlWhereModel> whereClauseList = new List<SqlWhereModel>();

            Boolean isMitUchiwakeSelected = true;
            {
                // この下の１ブロックは選抜くんの処理。
                var shumokuCd = this.shumokuCd;
                var kamokuCd = this.kamokuCd;

                //【科目】の選択コードが、選抜くんのEnumerableに存在するかチェック
                var shiborikomiKamokuList = this.shiborikomiKamokuList;
                if (shiborikomiKamokuList != null)
                {
                    //【工事・科目の空コードOK】
                    var isExistShiborikomiKamoku = shiborikomiKamokuList.Any(p=>
                       (p.KOMK_CD == shumokuCd || (string.IsNullOrEmpty(p.KOMK_CD) && string.IsNullOrEmpty(shumokuCd)))
                       &&
                       (p.KAMK_CD == kamokuCd || (string.IsNullOrEmpty(p.KAMK_CD) && string.IsNullOrEmpty(kamokuCd))));

                    if (isExistShiborikomiKamoku == false)
                    {
                        //【非選択状態にする】
                        kamokuCd = null;

                        // If the current line's codes are not in the narrowing list, the tree is
                        // reset to "All" only and nothing is searched. selectedTree is then
                        // cleared so the conditions below fall back to unspecified codes.
                        this.maikingTree();
                        isMitUchiwakeSelected = false;

                        this.selectedTree = null;
                    }
                    else
                    {           //【選択状態を保存しておく】
                        UdtShumokuKamokuSaimokuTree result =
                            shiborikomiKamokuList.FirstOrDefault(p =>
                               (p.KOMK_CD == shumokuCd || (string.IsNullOrEmpty(p.KOMK_CD) && string.IsNullOrEmpty(shumokuCd)))
                               &&
                               (p.KAMK_CD == kamokuCd || (string.IsNullOrEmpty(p.KAMK_CD) && string.IsNullOrEmpty(kamokuCd))));

                        if (result != null)
                        {
                            this.selectedTree = new VmTree<UdtShumokuKamokuSaimokuTree>(result);   //【S3/工事区分ツリー】から抽出
                        }
                    }
                }

                // Both a tree selection and a work type code are required. Otherwise work type and
                // account code are searched as null.
                if (this.selectedTree != null   // ツリー初期選択があり、かつ
                    && shumokuCd != null)       // 内訳№指定があったか
                {
                    UdtShumokuKamokuSaimokuTree selectedTreeItem = this.selectedTree.Tree;

                    //【検索条件】工事 入力/検索用の「０」？「００」？選抜くん・・・、
                    if (selectedTreeItem.SHUMOKU_CD != null)
                    {
                        whereClauseList.Add(
                        new SqlWhereModel()
                        {
                            WhereValue1 = shumokuCd
                            , FieldName = "SHUMOKU_CD"
                            , WhereClause = SqlCluaseWhere.Equal
                            , ExpType = SqlExpType.String
                        });
                    }
                    else
                    {
                        whereClauseList.Add(
                        new SqlWhereModel()
                        {
                            WhereValue1 = null
                            , FieldName = "SHUMOKU_CD"
                            , WhereClause = SqlCluaseWhere.Equal
                            , ExpType = SqlExpType.String
                        });
                    }


                    if (selectedTreeItem.KAMOKU_CD != null)
                    {
                        //【検索条件】科目 入力/検索用の「０」？「００」？タイトル上記同様
                        whereClauseList.Add(
                        new SqlWhereModel()
                        {
                            WhereValue1 = kamokuCd
                            , FieldName = "KAMOKU_CD"
                            , WhereClause = SqlCluaseWhere.Equal
                            , ExpType = SqlExpType.String
                        });
                    }
                    else
                    {
                        whereClauseList.Add(
                            new SqlWhereModel()
                            {
                                WhereValue1 = null
                                , FieldName = "KAMOKU_CD"
                                , WhereClause = SqlCluaseWhere.Equal
                                , ExpType = SqlExpType.String
                            });
                    }
                }
                else
                {
                    //【ツリー初期表示選択がない】工事／科目は指定なしとする
                    whereClauseList.Add(
                    new SqlWhereModel()//【検索条件】工事 入力/検索用の「０」？「００」？選抜くん・・・、
                    {
                        WhereValue1 = null
                        , FieldName = "SHUMOKU_CD"
                        , WhereClause = SqlCluaseWhere.Equal
                        , ExpType = SqlExpType.String
                    });

                    whereClauseList.Add(
                    new SqlWhereModel()//【検索条件】科目 入力/検索用の「０」？「００」？タイトル上記同様
                    {
                        WhereValue1 = null
                        , FieldName = "KAMOKU_CD"
                        , WhereClause = SqlCluaseWhere.Equal
                        , ExpType = SqlExpType.String
                    });
                }
            }

            //【検索条件】細目 指定なし
            whereClauseList.Add(
            new SqlWhereModel()
            {
                WhereValue1 = null
                , FieldName = "SAIMOK_CD"
                , WhereClause = SqlCluaseWhere.Equal
                , ExpType = SqlExpType.String
            });

            if (this.myMode == WindowMode.INPUT)
            {
                this.whereClauseList = new List<SqlWhereHistModel>
                {
                   new SqlWhereHistModel
                   {
                        WhereClauseList       = whereClauseList.ToArray()
                      , SheetPos              = this.masterSpread.ActiveSheet
                      , KSMsiyChk             = (uint)(1 <<((this.sedaiList.SelectedIndex)))
                   }
                 };
            }
            else if (this.myMode == WindowMode.ORDERMIT)
            {
                this.whereClauseList = new List<SqlWhereHistModel>
                {
                   new SqlWhereHistModel
                   {
                        WhereClauseList       = whereClauseList.ToArray()
                      , SheetPos              = this.masterSpread.ActiveSheet
                      , KSMsiyChk             = 1
                   }
                 };
            }
            else
            {
                //【含めて抽出する世代】True
                var kenchikuSedaiNoTrue = 1 << ((this.sedaiList.SelectedIndex));
                if (kenchikuSedaiNoTrue == 0)
                {
                    kenchikuSedaiNoTrue = 1;
                }

                this.whereClauseList = new List<SqlWhereHistModel>
                {
                   new SqlWhereHistModel
                   {
                        WhereClauseList       = whereClauseList.ToArray()
                      , SheetPos              = this.masterSpread.ActiveSheet
                      , KSMsiyChk             = (UInt32)kenchikuSedaiNoTrue
                   }
                 };
            }

            if (isMitUchiwakeSelected)
            {
                // 検索結果を取得
                var resultTask4 = await this.workSedigamenViewModel.GetInitData("S", whereClauseList.ToArray());

                var dt1 = K_ESCOMPASS_COMMON_LIB.Extension.UserDataTypeExtension.ToDataTable(this.mstKenTekiyoList);

                // コード変換
                foreach (DataRow row in dt1.Rows)
                {
                    row["SHUMOKU_CD"] = shumokuCombo.GetText(row["SHUMOKU_CD"]);
                    row["KAMOKU_CD"] = kamokuCombo.GetText(row["KAMOKU_CD"]);
                    row["SAIMOKU_CD"] = row["SAIMOKU_CD"];
                }
                this.masterSpread.DataSource = dt1;
            }
            else
            {
                // When the line is not in the narrowing list, the grid is emptied instead of
                // showing stale rows.
                this.masterSpread.Sheets.Clear();
            }

            return true;
        }

        /// <summary>
        /// ツリーを「全て」のみで初期化
        /// </summary>
        public override void maikingTree()
        {
            var allTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            allTree.Tree.KAISO_NO = null;
            allTree.Tree.SHUMOKU_CD = null;
            allTree.Tree.KAMOKU_CD = null;
            allTree.Tree.SAIMOKU_CD = null;
            allTree.Tree.KOMOKU_NM = Display.TXT_ALL;
            this.selectedTree = allTree;
            this.setTreeViewItem(allTree);
            this.selectedTree.IsSelected = true;

            // The display tree is rebuilt, so any node references held elsewhere no longer belong
            // to the bound tree.
            this.shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(
                   new UdtShumokuKamokuSaimokuTree());
            this.shumokuKamokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> { allTree };

            this.masterTree.ItemsSource = this.shumokuKamokuTreeDataDisp.Children;
        }
    }
}
