/*
 * Unit-price master maintenance window, built on the shared master-maintenance base and opened
 * either from the filter list (first constructor) or from an estimate panel for a given generation
 * (second constructor). GetMasterData decides how the price rows and the kind/subject tree are
 * loaded, depending on the option code, the window mode and whether the filter list already holds
 * the prices. maikingTree places one "all" node under an unshown display root that the tree
 * control binds to. When opened from an estimate panel, the window listens for replacement of the
 * panel's MeisaiCalc and selects the tree node matching the first parent breakdown's kind and
 * subject codes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        #region プロパティ
        /// <summary>取込マスタ単価情報リスト</summary>
        public IEnumerable<UdtMstKenTankaMeisaiInf> mstKenTankaList { get; set; }
        /// <summary>ノードに紐づく単価情報リスト</summary>
        private IEnumerable<UdtMstKenTankaMeisaiInf> mstKenTankaAtTreeNode { get; set; }
        /// <summary>変更された単価情報リスト</summary>
        public ObservableCollection<UdtMstKenTankaMeisaiInf> mstKenTankaEdit { get; set; }
        /// <summary>
        /// 工種　種目　科目　細目のツリー
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData { get; set; }
        /// <summary>
        /// 工種　種目　科目　細目のツリー表示用（リフレッシュしてツリーを再表示する場合は一度これを再作成する）
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeDataDisp { get; set; }
        /// <summary>
        /// Excelから読み込んだ取込マスタ単価情報リスト
        /// </summary>
        private List<UdtMstKenTankaMeisaiInf> importMstKenTankaList { get; set; }
        /// <summary>
        /// Held part, material and remark master windows; nothing in this file assigns them.
        /// </summary>
        private E044_010_BuiMasterMaintenance buiMst { get; set; }
        private E045_010_ZairyoMasterMaintenance zairyoMst { get; set; }
        private E046_010_TekiyoMasterMaintenance tekiyoMst { get; set; }
        /// <summary>
        /// Spreadsheet combo cell types for the kind and subject columns.
        /// </summary>
        private ComboBoxCellType shumokuCombo { get; set; }
        private ComboBoxCellType kamokuCombo { get; set; }
        /// <summary>
        /// Tree node last chosen as the current selection; getTreeData resets it to the display
        /// root after every rebuild.
        /// </summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }
        /// <summary>
        /// 種目科目の世代番号（見積書から起動の場合に設定）
        /// </summary>
        private int? shumokuKamokuSedaiNo { get; set; }
        /// <summary>
        /// 見積書から起動の場合のみ設定（建築見積は世代非対応 not　Null）
        /// </summary>
        private int? kenchikuSedaiNo { get; set; }

        public int? buken_no_shiborikomilist { get; set; }

        /// <summary>
        /// Kind code of the first parent breakdown of the owning estimate, or null when the panel
        /// or any link of the chain is missing, when the list is empty, or when the code is empty
        /// or whitespace only.
        /// </summary>
        private string shumokuCd
        {
            get
            {
                if (mitPanel == null || mitPanel.MitsumoriCalc == null || mitPanel.MitsumoriCalc.MeisaiCalc == null || mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList == null) { return null; }
                var oyaUchiwake = mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList.FirstOrDefault();
                if (oyaUchiwake == null || oyaUchiwake.SHUMOKU_CD == null || String.IsNullOrEmpty(oyaUchiwake.SHUMOKU_CD.Trim())) { return null; }
                // The untrimmed value is returned, so " 01 " is compared as " 01 " when tree nodes
                // are matched.
                return oyaUchiwake.SHUMOKU_CD;
            }
        }
        /// <summary>
        /// Subject code taken from the same first parent breakdown, with the same null rules as
        /// shumokuCd.
        /// </summary>
        private string kamokuCd
        {
            get
            {
                if (mitPanel == null || mitPanel.MitsumoriCalc == null || mitPanel.MitsumoriCalc.MeisaiCalc == null || mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList == null) { return null; }
                var oyaUchiwake = mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList.FirstOrDefault();
                if (oyaUchiwake == null || oyaUchiwake.KAMOKU_CD == null || String.IsNullOrEmpty(oyaUchiwake.KAMOKU_CD.Trim())) { return null; }
                return oyaUchiwake.KAMOKU_CD;
            }

        }

        /// <summary>
        /// selectTreeNode does nothing while this is false; the estimate-panel constructor starts
        /// it as false.
        /// </summary>
        public bool IsInitedFlg { get; set; }

        private E010_MitsumoriPanel _mitPanel;
        /// <summary>
        /// Setting a panel subscribes to its MitsumoriCalc change event, so the value and its
        /// MitsumoriCalc must be non-null. The Closed handler removes the subscription.
        /// </summary>
        public E010_MitsumoriPanel mitPanel
        {
            get
            {
                return _mitPanel;
            }
            set
            {
                _mitPanel = value;
                _mitPanel.MitsumoriCalc.PropertyChanged += MitsumoriCalc_PropertyChanged;
            }
        }
        /// <summary>
        /// Supplies the load-complete flag and the preloaded price list in the 鳶 read path; its
        /// tankaMst control is re-enabled on close.
        /// </summary>
        public E015_020_ShiborikomiList shiborikomiList { get; set; }

        /// <summary>
        /// For option 鳶 with a filter list present, the handler re-enables the list's tankaMst
        /// control and returns before any unsubscribe. Otherwise it detaches from the estimate
        /// panel's calculation events when a panel exists.
        /// </summary>
        void E050_010_TankaMasterMaintenance_Closed(object sender, EventArgs e)
        {
            if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.鳶 && shiborikomiList != null)
            {
                shiborikomiList.tankaMst.IsEnabled = true;
                return;
            }
            if (mitPanel != null)
            {
                mitPanel.MitsumoriCalc.PropertyChanged -= MitsumoriCalc_PropertyChanged;
            }
        }


        /// <summary>
        /// The name is produced from the MeisaiCalc property expression, so only replacing
        /// MeisaiCalc triggers reselection; other property changes are ignored.
        /// </summary>
        void MitsumoriCalc_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == CommonUtility.GetPropertyName<VmMeisaiCalc>(() => mitPanel.MitsumoriCalc.MeisaiCalc))
            {
                selectTreeNode();
            }
        }

        private void selectTreeNode()
        {
            if (IsInitedFlg)
            {
                var targetRecord = getTargetRecordToSelect(shumokuKamokuTreeDataDisp);

                if (targetRecord != null)
                {
                    // Marks the node selected, scrolls it into view and moves focus to the tree so
                    // the user sees the match.
                    targetRecord.IsSelected = true;
                    masterTree.TreeNodeIntoView(targetRecord);
                    masterTree.Focus();
                }
            }
        }

        /// <summary>
        /// Depth-first search that first checks all direct children for a node whose kind and
        /// subject codes equal the panel's. Only when none match does it recurse into each child in
        /// order, returning the first hit, or null when nothing under the node matches.
        /// </summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> getTargetRecordToSelect(VmTree<UdtShumokuKamokuSaimokuTree> treeNode)
        {
            if (treeNode.Children == null) { return null; }
            // String equality treats two nulls as equal. When the panel has no kind or subject
            // code, both properties are null, and the "all" node, whose codes are null, matches at
            // the top level.
            var terget = treeNode.Children.Where(item => (item.Tree.SHUMOKU_CD == shumokuCd && item.Tree.KAMOKU_CD == kamokuCd)).ToArray();
            if (terget.Count() == 0)
            {
                foreach (var Node in treeNode.Children)
                {
                    var targetRecord = getTargetRecordToSelect(Node);
                    if (targetRecord != null) { return targetRecord; }
                }

                return null;
            }
            else
            {
                return terget.First();
            }
        }

        #endregion
        #region コンストラクタ

        /// <summary>コンストラクタ</summary>
        /// <param name="_mode">参照:WindowMode.READ・修正:WindowMode.WRITE</param>
        public E050_010_TankaMasterMaintenance(WindowMode _mode, E015_020_ShiborikomiList shiborikomiList)
            : base(0, WindowMode.WRITE)
        {
            // The base always receives WRITE; the requested mode is stored in myMode before
            // setMode runs.
            InitializeComponent();
            myMode = _mode;
            this.Title = Resource.MstDisplay.WIN_E050_010;
            savediag.FileName = Resource.MstFiles.FILE_MST_TANKA;
            this.Width = 1234d;

            importMstKenTankaList = new List<UdtMstKenTankaMeisaiInf>();
            // Spreadのコンボボックス変更後発生するイベントをキャッチ
            this.masterSpread.ComboBoxCellSelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.masterSpread_ComboBoxCellSelectionChanged);
            // 行編集後に発生するイベントをキャッチ
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(masterSpread_RowEditEnded); // データ入力後に追加行反映
            // セル編集前に発生するイベントをキャッチ
            this.masterSpread.EditElementShowing += new EventHandler<EditElementShowingEventArgs>(masterSpread_EditElementShowing);
            // 行追加・削除発生後に発生するイベントをキャッチ
            this.masterSpread.RowCollectionChanged += new EventHandler<SpreadCollectionChangedEventArgs>(masterSpread_RowCollectionChanged); // 新規行追加時にInsert行を最下行に移動
            // ペーストボタンのイベント追加
            this.rowPaste.Click += new RoutedEventHandler(rowPaste_Click); // 複数行コピー＆ペースト
            // Paste of unit prices only, separate from the whole-row paste above.
            this.tankaPaste.Click += new RoutedEventHandler(tankaPaste_Click); // 単価のみコピー＆ペースト

            // 部位・材料・摘要ボタンのイベント追加
            this.mstBui.Click += new RoutedEventHandler(mstBui_Click); // 部位マスタ（部位一覧）
            this.mstZai.Click += new RoutedEventHandler(mstZai_Click); // 資材マスタ（材料一覧）
            this.mstTek.Click += new RoutedEventHandler(mstTek_Click); // 摘要マスタ（摘要一覧）

            // Stored before setMode and before GetMasterData, which reads it in the 鳶 read path.
            this.shiborikomiList = shiborikomiList;

            //モード情報セット
            setMode();

            // The footer switch is hidden in this window.
            switchFooter.Visibility = Visibility.Hidden;

            if (shiborikomiList != null)
            {
                // The close handler is attached only when a filter list exists, because it must
                // re-enable that list's control.
                this.Closed += new EventHandler(E050_010_TankaMasterMaintenance_Closed);
            }
        }

        /// <summary>
        /// コンストラクタ（世代指定版）
        /// </summary>
        /// <param name="_mode">参照:READ・修正:WRITE</param>
        /// <param name="_sedaiNo">対象世代</param>
        /// <param name="_mPanel">起動元の見積パネル</param>
        public E050_010_TankaMasterMaintenance(WindowMode _mode, int? _sedaiNo, E010_MitsumoriPanel _mPanel)
            : base(0, WindowMode.WRITE, _mPanel.BukenInfo.BUKEN_NO)
        {
            // mitPanel is assigned before the base data load so that its setter subscribes and the
            // later InitMstTanka call can use the panel.
            InitializeComponent();
            shumokuKamokuSedaiNo = _sedaiNo;
            mitPanel = _mPanel;
            myMode = _mode;
            isGetMstDataSkip = true;//見積書から起動時はサーバー側の単価マスタ取得処理をここでスキップ
            // Tree reselection stays inactive until initialisation marks the window ready.
            IsInitedFlg = false;
            this.Title = Resource.MstDisplay.WIN_E050_010;
            savediag.FileName = Resource.MstFiles.FILE_MST_TANKA;
            this.Width = 1234d;

            importMstKenTankaList = new List<UdtMstKenTankaMeisaiInf>();
            // Spreadのコンボボックス変更後発生するイベントをキャッチ
            this.masterSpread.ComboBoxCellSelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.masterSpread_ComboBoxCellSelectionChanged);
            // 行編集後に発生するイベントをキャッチ
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(masterSpread_RowEditEnded); // データ入力後に追加行反映
            // セル編集前に発生するイベントをキャッチ
            this.masterSpread.EditElementShowing += new EventHandler<EditElementShowingEventArgs>(masterSpread_EditElementShowing);
            // 行追加・削除発生後に発生するイベントをキャッチ
            this.masterSpread.RowCollectionChanged += new EventHandler<SpreadCollectionChangedEventArgs>(masterSpread_RowCollectionChanged); // 新規行追加時にInsert行を最下行に移動
            // ペーストボタンのイベント追加
            this.rowPaste.Click += new RoutedEventHandler(rowPaste_Click); // 複数行コピー＆ペースト
            this.tankaPaste.Click += new RoutedEventHandler(tankaPaste_Click); // 単価のみコピー＆ペースト

            // 部位・材料・摘要ボタンのイベント追加
            this.mstBui.Click += new RoutedEventHandler(mstBui_Click); // 部位マスタ（部位一覧）
            this.mstZai.Click += new RoutedEventHandler(mstZai_Click); // 資材マスタ（材料一覧）
            this.mstTek.Click += new RoutedEventHandler(mstTek_Click); // 摘要マスタ（摘要一覧）

            // Always attached here because the panel subscription made by the mitPanel setter must
            // be released on close. No filter list is set by this constructor, so the handler
            // normally takes the unsubscribe branch.
            this.Closed += new EventHandler(E050_010_TankaMasterMaintenance_Closed);

            //モード情報セット
            setMode();

            //世代指定時は世代番号を更新できないようにしておく
            sedaiList.IsEnabled = false;

            // The read that isGetMstDataSkip keeps out of Loaded starts here, as the panel's master
            // load: the estimate's unit-price button and registration wait for this task.
            mitPanel.InitMstTanka = this.InitMstTanka();
        }

        #endregion
        #region 単価マスタ初期化処理(サーバー処理込)

        /// <summary>
        /// 単価マスタ初期化処理(サーバー処理込)
        /// </summary>
        /// <returns></returns>
        public async override void GetMasterData()
        {
            // The 鳶 option branches on the mode and on whether the filter list has already loaded
            // prices. Every other option loads prices and then the tree.
            switch (((App)(Application.Current)).OptionCode)
            {
                case ClientConstant.OPT_CODE.鳶:
                    // This path reads shiborikomiList.mstLoadCompleteFlg, so in read mode under 鳶
                    // the window must have been created with a filter list.
                    if (myMode == WindowMode.READ)
                    {
                        if (!shiborikomiList.mstLoadCompleteFlg.getTanka)
                        {
                            //取り込み一覧の単価マスタの取り込みボタンが押されてから単価マスタ作成画面を開いた場合はマスタからのデータ取得処理をスキップする
                            if (!await InitMstTanka())
                            {
                                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                // On a failed price load the window is closed immediately, and the
                                // tree is never requested.
                                this.Close();
                                return;
                            }
                            await getTreeData();
                        }
                        else
                        {
                            // Reuses the price rows already fetched by the filter list instead of
                            // querying the master, then builds the tree.
                            mstKenTankaList = shiborikomiList.tankaMstList;
                            maikingTree();
                            setKenchikuSedaiNoAsyncShiborikomi();//取り込み一覧の単価マスタの取り込みボタンが押されてから単価マスタ作成画面を開いた場合は建築見積の世代番号を読み込まない
                        }
                        disabledControls();
                    }
                    else
                    {
                        // In non-read 鳶 mode only the raw tree data is fetched; no display tree is
                        // built here.
                        shumokuKamokuTreeData = await getShumokuKamokuSaimokuTree();
                    }
                    break;
                default:
                    // The boolean results are not inspected in this branch; getTreeData shows its
                    // own error message when the tree cannot be loaded.
                    await InitMstTanka();
                    await getTreeData();
                    disabledControls();
                    break;
            }
        }
        #endregion
        #region 単価マスタ初期化処理

        #endregion
        #region 世代を最新にする処理

        #endregion
        #region 工種　種目　科目　細目　ツリーデータ取得処理（既存を新コンポーネントに対応するため）

        /// <summary>
        /// 科目List 取得処理
        /// </summary>
        /// <returns>工種　種目　科目　細目　ツリーデータ</returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList()
        {
            // Thin wrapper returning the subject master rows from getkamokuMaster.
            IEnumerable<UdtMstKamoku> result = await getkamokuMaster();

            return result;
        }

        /// <summary>
        /// ツリーデータ作成
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> getTreeData()
        {
            //種目科目ツリー情報取得
            shumokuKamokuTreeData = await getShumokuKamokuSaimokuTree();
            // A null tree result is treated as a master read failure: the user is told and false
            // is returned, leaving the previous display untouched.
            if (shumokuKamokuTreeData == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            else
            {
                // The display tree is rebuilt before selectedTree is reset, so selectedTree points
                // at the new root.
                maikingTree();
                //先頭の種目科目ツリーを選択
                selectedTree = shumokuKamokuTreeDataDisp;

                return true;
            }
        }
        #endregion
        #region 世代情報取得処理

        #endregion
        #region 単価マスタ取得処理

        /// <summary>
        /// 単価マスタ取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKenTankaMeisaiInf>> getMstTanka()
        {
            // Thin wrapper returning the price rows from the base GetData call.
            var result = await GetData();
            return result;
        }
        #endregion
        #region 工種　種目　科目　細目　ツリーデータ作成

        /// <summary>
        /// Each call builds a fresh display root, so any earlier tree and its selection state are
        /// replaced rather than merged.
        /// </summary>
        public override void maikingTree()
        {
            // ツリー情報作成
            var all = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // Null codes let this node stand for every kind and subject.
            all.Tree.KAISO_NO = null; all.Tree.SHUMOKU_CD = null; all.Tree.KAMOKU_CD = null; all.Tree.SAIMOKU_CD = null;
            all.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;
            all.IsSelected = true;
            // The node is passed to setTreeViewItem before it is attached to the root.
            setTreeViewItem(all);
            // The root is a blank wrapper whose only child is the "all" node;
            // getTargetRecordToSelect starts its search from this root.
            shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            shumokuKamokuTreeDataDisp.Children = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> { all };


            // The control is bound to the root's children, so the top level shows the single "all"
            // node and not the wrapper.
            this.masterTree.ItemsSource = shumokuKamokuTreeDataDisp.Children;
        }

        #endregion
    }
}
