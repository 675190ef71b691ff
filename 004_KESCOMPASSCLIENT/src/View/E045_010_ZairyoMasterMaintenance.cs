/*
 * Maintains a list of UdtMstKenMeisho rows in a spread grid next to a subject tree, in one of
 * three display modes chosen by the constructor: from the main menu, from an estimate panel, or
 * with a generation number handed in. GetMasterData drives loading through InitMstZairyo, which
 * fills the generation combo, then the tree, then the row list, and stops at the first step that
 * reports failure; on success the rows are narrowed to the selected tree node. In estimate mode
 * the window listens to the panel's calculation object and reselects the tree node whose
 * SHUMOKU_CD and KAMOKU_CD match the first parent breakdown row, and it removes that listener when
 * closed. maikingTree builds the tree so that an "all" node sits at the top.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using Newtonsoft.Json;
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 単価マスタクラス
    /// </summary>
    public partial class E045_010_ZairyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        
        #region define
        /// <summary>表示区分</summary>
        private enum DISP_KBN
        {
            /// <summary>全数から取込表示</summary>
            MEIN_MENU = 10,
            /// <summary>見積取込表示</summary>
            INPUT_MITSUMORI = 20,
            /// <summary>単価マスタ表示</summary>
            MST_TANKA = 30
        }

        /// <summary>編集画面:幅</summary>
        private const int EDIT_WIDTH = 1024;
        /// <summary>編集画面:高さ</summary>
        private const int EDIT_HEIGHT = 768;
        /// <summary>編集画面:コード幅</summary>
        private const int EDIT_CD_WIDTH = 100;
        /// <summary>編集画面:名称幅</summary>
        private const int EDIT_NM_WIDTH = 140;
        /// <summary>参照画面:幅</summary>
        private const int REF_WIDTH = 530;
        /// <summary>参照画面:高さ</summary>
        private const int REF_HEIGHT = 700;
        /// <summary>参照画面:コード幅</summary>
        private const int REF_CD_WIDTH = 26;
        /// <summary>参照画面:名称幅</summary>
        private const int REF_NM_WIDTH = 215;
        
        #endregion

        #region プロパティ
        /// <summary>
        /// 一覧リスト
        /// </summary>
        public IEnumerable<UdtMstKenMeisho> mstKenMeishoList { get; set; }

        /// <summary>
        /// 単価編集用リスト
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<UdtMstKenMeisho> mstKenMeishoEdit { get; set; }

        /// <summary>
        /// 選択済リスト
        /// </summary>
        private IEnumerable<UdtMstKenMeisho> selectList { get; set; }

        /// <summary>
        /// 抽出科目一覧
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData { get; set; }

        /// <summary>
        /// 透過科目ツリー表示データ
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeDataDisp { get; set; }

        /// <summary>
        /// インポートデータ
        /// </summary>
        private List<UdtMstKenMeisho> importMstKenMeishoList { get; set; }

        /// <summary>
        /// 科目用コンボボックス
        /// </summary>
        private ComboBoxCellType shumokuCombo { get; set; }

        /// <summary>
        /// 科目用コンボボックス
        /// </summary>
        private ComboBoxCellType kamokuCombo { get; set; }

        /// <summary>
        /// 選択プロパティ
        /// </summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }

        /// <summary>
        /// 絞り込み科目一覧
        /// </summary>
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }

        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNo { get; set; }

        /// <summary>
        /// 科目・工種世代番号
        /// </summary>
        private int? shumokuKamokuSedaiNo { get; set; }

        /// <summary>
        /// 建値世代番号
        /// </summary>
        private int? kenchikuSedaiNo { get; set; }
        
        /// <summary>見積作成画面パネル</summary>	
        public E010_MitsumoriPanel mitPanel
        {
            get
            {
                return _mitPanel;
            }
            set
            {
                // The value must not be null, since its MitsumoriCalc is dereferenced at once;
                // each assignment adds one more subscription to that object's PropertyChanged.
                _mitPanel = value;
                _mitPanel.MitsumoriCalc.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MitsumoriCalc_PropertyChanged);
            }
        }
        /// <summary>見積作成画面パネル</summary>
        private E010_MitsumoriPanel _mitPanel;

        /// <summary>画面表示区分</summary>
        private DISP_KBN dispKbn { get; set; }

        /// <summary>科目コード</summary>
        private string shumokuCd
        {
            get
            {
                // Any missing link in the panel, calc, detail or parent-breakdown chain yields
                // null, and a null code only matches tree nodes whose SHUMOKU_CD is also null.
                if (this.mitPanel == null || this.mitPanel.MitsumoriCalc == null
                    || this.mitPanel.MitsumoriCalc.MeisaiCalc == null || this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList == null)
                {
                    return null;
                }

                // Only the first parent breakdown row decides the code; an empty or
                // whitespace-only code is reported as null, so it compares equal to the "all" node
                // built in maikingTree.
                var oyaUchiwakeInf = this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList.First();
                if (oyaUchiwakeInf.SHUMOKU_CD == null || string.IsNullOrEmpty(oyaUchiwakeInf.SHUMOKU_CD.Trim()))
                {
                    return null;
                }

                return oyaUchiwakeInf.SHUMOKU_CD;
            }
        }
        /// <summary>科目コード</summary>
        private string kamokuCd
        {
            get
            {
                if (this.mitPanel == null || this.mitPanel.MitsumoriCalc == null
                    || this.mitPanel.MitsumoriCalc.MeisaiCalc == null || this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList == null)
                {
                    return null;
                }

                // Same rule as shumokuCd, applied to KAMOKU_CD of the same first row, so both
                // codes always come from one row.
                var oyaUchiwakeInf = this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList.First();
                if (oyaUchiwakeInf.KAMOKU_CD == null || string.IsNullOrEmpty(oyaUchiwakeInf.KAMOKU_CD.Trim()))
                {
                    return null;
                }
                return oyaUchiwakeInf.KAMOKU_CD;
            }
        }

        /// <summary>初期化済みかどうか</summary>
        public bool IsInitedFlg { get; set; }
                
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">画面SS区分</param>
        public E045_010_ZairyoMasterMaintenance(WindowMode _mode)
            : base(0, _mode, null)
        {
            InitializeComponent();

            // The base constructor receives null where the estimate constructor passes the
            // property number, so this main-menu mode has no link to an estimate.
            this.myMode = _mode;

            // 表示区分
            this.dispKbn = DISP_KBN.MEIN_MENU;

            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_E045_010;
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KENCHIKU_MEISHO;

            importMstKenMeishoList = new List<UdtMstKenMeisho>();

            // The grid's combo-selection and row-edit-end handlers are attached in every
            // constructor.
            this.masterSpread.ComboBoxCellSelectionChanged += new SelectionChangedEventHandler(this.masterSpread_ComboBoxCellSelectionChanged);
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);

            setMode();

            // Footerの表示有無を切り替えて起動を早くする
            this.switchFooter.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">画面SS区分</param>
        public E045_010_ZairyoMasterMaintenance(E000_BaseMasterMaintenance.WindowMode _mode, E010_MitsumoriPanel _mPanel)
            : base(0, _mode, _mPanel.BukenInfo.BUKEN_NO)
        {
            // _mPanel.BukenInfo is read in the base call, which runs before this body, so a null
            // panel fails before InitializeComponent.
            InitializeComponent();

            // 見積画面
            this.mitPanel = _mPanel;

            // 見積画面から情報取得
            this.bukenNo = this.mitPanel.BukenInfo.BUKEN_NO;
            this.myMode = _mode;
            // 表示区分
            // 見積作成から表示
            this.dispKbn = DISP_KBN.INPUT_MITSUMORI;
            // 画面読み込みにデータを取得しない
            // データ取得は頭から順番に取得するので見積を画面を表示前にデータを取得するとヤヤこしくなる
            // このため先にデータが取得できる開始処理ではデータを取得しない
            this.isGetMstDataSkip = true;
            // Cleared so the first InitMstZairyo call runs initKenchikuKoutei; selectTreeNode does
            // nothing while this stays false.
            this.IsInitedFlg = false;

            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_E045_010;
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KENCHIKU_MEISHO;

            importMstKenMeishoList = new List<UdtMstKenMeisho>();

            this.masterSpread.ComboBoxCellSelectionChanged += new SelectionChangedEventHandler(this.masterSpread_ComboBoxCellSelectionChanged);
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);

            // Only this constructor hooks Closed, matching the fact that only it subscribes to the
            // panel's MitsumoriCalc through the mitPanel setter.
            this.Closed += new EventHandler(this.E045_010_ZairyoMasterMaintenance_Closed);

            // The generation combo is disabled after setMode runs, so this setting is the one left
            // in place.
            setMode();
            // 世代番号選択を無効
            this.sedaiList.IsEnabled = false;
        }

        /// <summary>
        /// Reacts only when the MeisaiCalc property of the panel's calculation object changes; the
        /// name is taken from the lambda by CommonUtility.GetPropertyName, so the comparison
        /// follows the property if it is renamed. The tree selection is then redone against the new
        /// detail data.
        /// </summary>
        private void MitsumoriCalc_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // 画面選択中にキー１が変更になった
            if (e.PropertyName == CommonUtility.GetPropertyName<VmMeisaiCalc>(() => this.mitPanel.MitsumoriCalc.MeisaiCalc))
            {
                selectTreeNode();
            }
        }

        /// <summary>
        /// 画面クローズイベント
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベント情報</param>
        private void E045_010_ZairyoMasterMaintenance_Closed(object sender, EventArgs e)
        {
            // A new delegate built from the same instance method and target compares equal to the
            // one added in the mitPanel setter, so this removes that subscription.
            this.mitPanel.MitsumoriCalc.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(MitsumoriCalc_PropertyChanged);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_sedaiNo">世代番号（画面ID：E0A0_180より世代番号を取得するため追加）</param>
        public E045_010_ZairyoMasterMaintenance(E000_BaseMasterMaintenance.WindowMode _mode, int? _sedaiNo)
            : base(0, _mode, null)
        {
            InitializeComponent();

            //世代番号取得
            this.shumokuKamokuSedaiNo = _sedaiNo;
            this.myMode = _mode;
            // 表示区分
            this.dispKbn = DISP_KBN.MST_TANKA;

            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_E045_010;
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KENCHIKU_MEISHO;

            importMstKenMeishoList = new List<UdtMstKenMeisho>();

            this.masterSpread.ComboBoxCellSelectionChanged += new SelectionChangedEventHandler(this.masterSpread_ComboBoxCellSelectionChanged);
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);

            // MST_TANKA is the only mode in which InitMstZairyo enables the search buttons, and
            // only when the window mode is WRITE.
            setMode();
            // 世代番号選択を無効
            this.sedaiList.IsEnabled = false;
        }

        #endregion

        #region イベント

        /// <summary>
        /// マスタを取得する。
        /// 
        /// 各クラスごとの必要な単価マスタを取得する。
        /// </summary>
        public async override void GetMasterData()
        {
           // 読み込んだ一覧を選択中のノードで絞り込んでspreadに表示する
           if (await this.InitMstZairyo())
           {
               // Filtering is skipped when any load step reports failure, including a dispatcher
               // that is shutting down.
               this.shiborikomiMstData();
           }

            // The generation lookup runs in main-menu mode whether or not the load succeeded; the
            // refresh icon is shown only when SedaiFind returns a generation.
            if (this.dispKbn == DISP_KBN.MEIN_MENU)
            {
                UdtMstSedai findMstSedai = await this.SedaiFind();

                setRefreshIconVisibility(findMstSedai == null ? false : true);
            }
        }

        /// <summary>
        /// 単価マスタを初期化する
        /// </summary>
        /// <returns>マスタ初期化結果</returns>
        public async Task<bool> InitMstZairyo()
        {
            // Checked before any await, so when the dispatcher is shutting down or has shut down
            // no load step runs and the caller skips its filtering.
            if (masterSpread.Dispatcher.HasShutdownStarted || masterSpread.Dispatcher.HasShutdownFinished)
            {
                return false;
            }

            // 見積作成からの表示の場合、最初に物件の世代で建築工程を初期化する(初期化済みになりツリーを選択できる)
            if (this.dispKbn == DISP_KBN.INPUT_MITSUMORI && !this.IsInitedFlg && !await this.initKenchikuKoutei())
            {
                // The && chain calls initKenchikuKoutei only in estimate mode and only while
                // IsInitedFlg is false, so later reloads skip it.
                return false;
            }

            // The order is fixed: the combo comes first because the tree and the row list are
            // fetched for the generation it has selected.
            if (!await this.settingSedaiComboAsync())
            {
                return false;
            }

            // ツリー設定
            if (!await this.getMasterMainteTree())
            {
                return false;
            }


            // 抽出 単価マスタ取得
            if (!await this.getMstZairyo())
            {
                return false;
            }

            // Other modes and READ mode leave the search buttons untouched here.
            if (this.dispKbn == DISP_KBN.MST_TANKA && this.myMode == WindowMode.WRITE)
            {
                // 検索ボタン活性化
                this.search.IsEnabled = true;
                // 前方一致検索ボタン活性化
                this.searchInput.IsEnabled = true;
            }

            // 見積作成からの表示の場合、該当のツリー選択要求を掛ける
            if (this.dispKbn == DISP_KBN.INPUT_MITSUMORI)
            {
                // In estimate mode the tree selection is brought back in line with the estimate's
                // codes after every successful load.
                selectTreeNode();
            }

            return true;
        }

        /// <summary>
        /// 見積の科目コードに一致するツリー要素を選択する。
        /// </summary>
        public void selectTreeNode()
        {
            // 設定した世代にツリー内のコードが一致している場合は選択後、return
            if (this.IsInitedFlg == true)
            {
                // The search starts at the display root, whose single child built by maikingTree
                // is the "all" node.
                var updateModel = this.getTargetRecordToSelect(this.shumokuKamokuTreeDataDisp);
                if (updateModel != null)
                {
                    // The match is selected, scrolled into view and focused; when nothing matches,
                    // the current selection is left as it was.
                    updateModel.IsSelected = true;
                    this.masterTree.TreeNodeIntoView(updateModel);
                    this.masterTree.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// ツリー表示要素内から選択対象の要素が存在するかをチェックする。
        /// </summary>
        /// <param name="treeNode">処理対象のツリーノード</param>
        /// <returns>処理後のツリーノード</returns>
        private VmTree<UdtShumokuKamokuSaimokuTree> getTargetRecordToSelect(VmTree<UdtShumokuKamokuSaimokuTree> treeNode)
        {
            // A node without children ends that branch with null. Each call first compares all
            // direct children against shumokuCd and kamokuCd, which are re-read from the panel for
            // every child, and only descends when none match.
            if (treeNode.Children == null)
            {
                return null;
            }

            // 科目コードからツリー表示位置特定
            var updateModels = treeNode.Children.Where(item =>
                item.Tree.SHUMOKU_CD == shumokuCd &&
                item.Tree.KAMOKU_CD == kamokuCd).ToArray();

            // 該当結果が0件の場合配下の要素を探索する
            if (updateModels.Count() == 0)
            {
                // Children are then searched depth-first in their order and the first hit wins.
                // Example: when both codes are null, the "all" node, whose codes are null, matches
                // at the first level and is returned without descending.
                foreach (var item in treeNode.Children)
                {
                    var selectionTargetItem = this.getTargetRecordToSelect(item);
                    if (selectionTargetItem != null)
                    {
                        return selectionTargetItem;
                    }
                }

                // 見つからなかったらnull
                return null;
            }
            else
            {
                // 見つかったら結果を返却
                return updateModels.First();
            }
        }

        /// <summary>
        /// 科目一覧を取得
        /// </summary>
        private async Task<bool> getKamokuList()
        {
            // 科目一覧を取得
            if (!await this.GetMasterKamokuList())
            {
                return false;
            }

            // Options are sorted by KAMOKU_CD, then KAMOKU_NM; shiborikomiKamokuList is filled by
            // GetMasterKamokuList, so when that call fails the combo keeps its previous items.
            this.kamokuCombo.ItemsSource = this.shiborikomiKamokuList.OrderBy(p => p.KAMOKU_CD).ThenBy(p => p.KAMOKU_NM).ToArray();
            this.kamokuCombo.MatchingColumnIndex = 1;

            return true;
        }

        /// <summary>
        /// ツリーの表示制御に必要なデータ一式を取得する
        /// </summary>
        /// <returns>処理結果（True：正常／False：異常）</returns>
        public async override Task<bool> getTreeData()
        {
            // 種目・科目一覧（絞り込みと列の選択肢）を取得する（E046 の getTreeData と同じ）
            await this.getShumokuList();
            // The results of getShumokuList and getKamokuList are not checked; only the tree data
            // fetch decides the value returned.
            await this.getKamokuList();
            // 科目一覧取得
            // 科目工種ツリーは選択中の世代に対応する種目科目世代から取得する
            return await this.GetMasterShumokuKamokuSaimokuTreeData();
        }

        /// <summary>
        /// 単価マスタを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstZairyo()
        {
            // データ取得メソッド
            // 選択中の世代の名称一覧を取得する
            if (!await this.GetMstKenMeisho())
            {
                return false;
            }
            IEnumerable<UdtMstKenMeisho> data = this.mstKenMeishoList;

            // With no rows the grid is cleared and the method still reports success, while the
            // edit list keeps its earlier contents.
            if (data.Count() == 0)
            {
                masterSpread.ItemsSource = null;
                return true;
            }

            // A non-empty load resets the selection to an empty array, so rows chosen earlier do
            // not carry over to the newly fetched rows.
            this.selectList = new UdtMstKenMeisho[0];

            // OrderBy is stable, so rows sharing a KAMOKU_CD keep the order the fetch returned.
            // The grid is not bound here; GetMasterData's filtering by the selected node puts
            // these rows on screen.
            this.mstKenMeishoEdit = new System.Collections.ObjectModel.ObservableCollection<UdtMstKenMeisho>(
                                             data.OrderBy(item => item.KAMOKU_CD)
                                             );

            return true;
        }

        /// <summary>
        /// Treeの表示を作成する。
        /// </summary>
        public override void maikingTree()
        {
            // 科目工種マスタをツリー構造にする
            var dummyTreeModel = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());

            // 暗黙でツリー内からの抽出で利用する科目コードと科目世代を設定する。
            dummyTreeModel.Tree.KAISO_NO = default(int?);
            // The hierarchy number and all codes stay null so this node stands for the whole set;
            // because getTargetRecordToSelect matches on codes, this is the node chosen when the
            // estimate supplies no codes.
            dummyTreeModel.Tree.SHUMOKU_CD = null;
            dummyTreeModel.Tree.KAMOKU_CD = null;
            dummyTreeModel.Tree.SAIMOKU_CD = null;
            // ここでは'すべて'を明示
            dummyTreeModel.Tree.KOMOKU_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ALL;

            // 暗黙選択用の科目アイコンを設定
            this.selectedTree = dummyTreeModel;

            this.setTreeViewItem(dummyTreeModel);

            // The "all" node is marked selected after setTreeViewItem has run, making it the
            // initial selection.
            this.selectedTree.IsSelected = true;
            
            // ツリー科目アイコン表示情報を親アイテムのみになるよう複製する。
            this.shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // The display root is never shown itself; only its Children collection is bound, so
            // "all" is the single top-level item.
            this.shumokuKamokuTreeDataDisp.Children = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { dummyTreeModel };

            // ツリーに表示する要素を格納
            // ItemSourceにはObservableCollectionを設定しないとTREE構造に表現されない（要素１つは配下の要素が存在しなくても）
            this.masterTree.ItemsSource = this.shumokuKamokuTreeDataDisp.Children;
        }
        #endregion
    }
}
