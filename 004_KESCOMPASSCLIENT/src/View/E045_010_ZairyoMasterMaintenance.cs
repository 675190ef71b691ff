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
                _mitPanel = value;
                // The handler is attached on every assignment and no earlier handler is detached,
                // so assigning a panel twice raises MitsumoriCalc_PropertyChanged twice for each
                // change.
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
                if (this.mitPanel == null || this.mitPanel.MitsumoriCalc == null
                    || this.mitPanel.MitsumoriCalc.MeisaiCalc == null || this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList == null)
                {
                    return null;
                }

                // Only the first parent breakdown row is read; First throws when the list is
                // present but empty, so callers rely on it holding at least one row.
                var oyaUchiwakeInf = this.mitPanel.MitsumoriCalc.MeisaiCalc.OyaUchiwakeList.First();
                // A blank or whitespace-only code is returned as null, so tree matching compares
                // against null, the same as a node that has no code at that level.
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

            this.myMode = _mode;

            // 表示区分
            this.dispKbn = DISP_KBN.MEIN_MENU;

            // All three constructors set the same title and export file name, so the screen looks
            // the same whichever way it opens.
            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_E045_010;
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KENCHIKU_MEISHO;

            importMstKenMeishoList = new List<UdtMstKenMeisho>();

            this.masterSpread.ComboBoxCellSelectionChanged += new SelectionChangedEventHandler(this.masterSpread_ComboBoxCellSelectionChanged);
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);

            // setMode is called after the grid events are wired, so handlers are in place for
            // whatever it configures.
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
            this.IsInitedFlg = false;

            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_E045_010;
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_KENCHIKU_MEISHO;

            importMstKenMeishoList = new List<UdtMstKenMeisho>();

            this.masterSpread.ComboBoxCellSelectionChanged += new SelectionChangedEventHandler(this.masterSpread_ComboBoxCellSelectionChanged);
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);

            // Only this constructor subscribes to the estimate's calculation object, so only this
            // one detaches the handler on close.
            this.Closed += new EventHandler(this.E045_010_ZairyoMasterMaintenance_Closed);

            setMode();
            // 世代番号選択を無効
            this.sedaiList.IsEnabled = false;
        }

        private void MitsumoriCalc_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // 画面選択中にキー１が変更になった
            if (e.PropertyName == CommonUtility.GetPropertyName<VmMeisaiCalc>(() => this.mitPanel.MitsumoriCalc.MeisaiCalc))
            {
                // A change to MeisaiCalc means the estimate may now point at another category, so
                // the tree selection follows it.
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
            // The handler is added with a new delegate instance; removal still works because
            // delegates compare equal by target and method, not by reference.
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
           await this.InitMstZairyo();

            if (this.dispKbn == DISP_KBN.MEIN_MENU)
            {
                UdtMstSedai findMstSedai = await this.SedaiFind();

                // The refresh icon is shown only when a generation record is found.
                setRefreshIconVisibility(findMstSedai == null ? false : true);
            }
        }

        /// <summary>
        /// 単価マスタを初期化する
        /// </summary>
        /// <returns>マスタ初期化結果</returns>
        public async Task<bool> InitMstZairyo()
        {
            // Loading is skipped once the dispatcher is shutting down, because the window is
            // closing and the grid can no longer be updated.
            if (masterSpread.Dispatcher.HasShutdownStarted || masterSpread.Dispatcher.HasShutdownFinished)
            {
                return false;
            }

            if (!await this.settingSedaiComboAsync())
            {
                return false;
            }

            // ツリー設定
            if (!await this.getMasterMainteTree())
            {
                return false;
            }

            // 読み込むデータを選択する為ビジー表示を手動で制御する
            this.busyInstance.ForceHidden = true;

            // 抽出 単価マスタ取得
            if (!await this.getMstZairyo())
            {
                return false;
            }

            if (this.dispKbn == DISP_KBN.MST_TANKA && this.myMode == WindowMode.Edit)
            {
                // 検索ボタン活性化
                this.searchButton.IsEnabled = true;
                // 前方一致検索ボタン活性化
                this.forwardMatchSearchButton.IsEnabled = true;
            }

            // 見積作成からの表示の場合、該当のツリー選択要求を掛ける
            if (this.dispKbn == DISP_KBN.INPUT_MITSUMORI)
            {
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
                var updateModel = this.getTargetRecordToSelect(this.shumokuKamokuTreeDataDisp);
                if (updateModel != null)
                {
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
            ModelBehaviorHelper mBh = new ModelBehaviorHelper();
            masterSpread.BeginBusy(mBh.MsgReturn(this, MethodBase.GetCurrentMethod().Name, SYSMessage.MSG_COMPILE_GET_KAMOKU));
            try
            {
                // 科目一覧を取得
                var _s_Mst_Kamoku = new UdtMstKamoku(this);
                string _shumokuCd = this.shumokuCode.Text;

                // Choosing "all" clears the category combo, because there is no single parent code
                // to narrow the categories by.
                if (_shumokuCd == K_ESCOMPASS_CLIENT.Resource.Display.TXT_ALL)
                {
                    this.kamokuCombo = null;
                }
                else
                {
                    this.shiborikomiKamokuList = await _s_Mst_Kamoku.SetShumoku(_shumokuCd);
                    // Ordering by code and then name gives a stable order even when codes repeat.
                    var kamokulist = this.shiborikomiKamokuList.OrderBy(p => p.KAMOKU_CD).ThenBy(p => p.KAMOKU_NM).ToArray();
                    this.kamokuCombo = CellTypeCreator.CreateEditable<ComboBoxCellType>(kamokulist, CommonUtility.GetPropertyName<UdtMstKamoku>(p => p.KAMOKU_CD), CommonUtility.GetPropertyName<UdtMstKamoku>(p => p.KAMOKU_NM));
                    this.kamokuCombo.MatchingColumnIndex = 1;
                }

            }

            catch (Exception ex)
            {
                this.ShowMessageBoxError(SYSMessageUtil.MSG_E01, new SystemException("科目一覧取得失敗"));

                return false;
            }
            finally
            {
                masterSpread.EndBusy();
            }

            return true;
        }

        /// <summary>
        /// ツリーの表示制御に必要なデータ一式を取得する
        /// </summary>
        /// <returns>処理結果（True：正常／False：異常）</returns>
        public async override Task<bool> getTreeData()
        {
            // 科目一覧取得
            // 科目工種コードは見積から呼出さない場合は旧工種コードから取得する
            if (this.dispKbn == DISP_KBN.MST_TANKA || myMode == WindowMode.Sansyo)
            {
                // 取得した科目一覧を物件情報に設定
                this.shumokuKamokuSedaiNo = this.concreteMaster.getShumokuKamokuSedai();
            }

            // 各世代マスタ詳細リストの取得
            var sedaiKanriDetailList = await this.getSedaiKanriDetailMaster();
            if (sedaiKanriDetailList == null)
            {
                return false;
            }

            // 科科目工種世代マスタ詳細を対象のみ抽出
            var sedaiData = sedaiKanriDetailList.Where(item => item.SEDAI_SHURUI_CD == this.CD_SHURUI_CODE_SHU)
                                        .Where(item => item.SHIYO_KBN == UdtMstSedaiKanriDetail.SHIYO_KBN_MUKO)
                                        .Where(item => item.SEDAI_NO == this.shumokuKamokuSedaiNo);

            // 科目コードからツリー情報を所得する
            this.shumokuKamokuTreeData = null;
            // The tree data is reset to null before the loop, so when no generation row matches it
            // stays null while the method still returns true.
            try
            {
                foreach (var item in sedaiData)
                {
                    IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData = await UdtShumokuKamokuSaimokuTree.SelectByCodeSedai(
                                this,
                                item.CD_ZOKUSEI1
                            );

                    // 科目コードツリー情報を取得
                    if (shumokuKamokuTreeData == null)
                    {
                        // A null result for any one generation aborts the whole load with false,
                        // leaving the tree data holding only the rows gathered before it.
                        return false;
                    }

                    if (this.shumokuKamokuTreeData == null)
                    {
                        this.shumokuKamokuTreeData = shumokuKamokuTreeData;
                    }
                    else
                    {
                        this.shumokuKamokuTreeData = this.shumokuKamokuTreeData.Concat(shumokuKamokuTreeData);
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 単価マスタを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstZairyo()
        {
            // データ取得メソッド
            UdtMstKenMeisho find = new UdtMstKenMeisho(this);

            try
            {
                IEnumerable<UdtMstKenMeisho> data;
                if (this.dispKbn == DISP_KBN.MEIN_MENU)
                {
                    // 画面初期表示は見積情報から工事名を取得する
                    VmMitsumoriData mitsumoriData = await VmMitsumoriData.Find2(this, this.tgtBukenNo);
                    // Find2 is assumed to return data with a property record; a null result would
                    // throw here and reach the catch below.
                    UdtBukkenInf bukken = mitsumoriData.BukenInf;
                    // 地区取得
                    var chiku = await UdtMstChiku.Find(bukken.ESTIMATION_CHIKU_CD, bukken.ESTIMATION_DATA_VERSION, this);

                    if (chiku != null && !string.IsNullOrEmpty(bukken.KENMEI))
                    {
                        // 地区と工事名で建値マスタを取得する
                        data = await UdtMstKenMeisho.FindKensaku(chiku.CHIKU_ZOKUSEI1, chiku.CHIKU_ZOKUSEI2, bukken.KENMEI);
                    }
                    else
                    {
                        /// ①世代番号(建値)最新版で全抽出
                        /// ②抽出された508件の①にて世代番号管理マスタ、地区マスタから世代番号と地区名を取得して工事名に地区名を追加
                        /// ③②にて追加した情報を元に取引先、地区で 取引先（例:ハウス、ハウスB、ハウスF）と地区名（例:関東、関東2、関東3）を決定する。
                        /// 初回起動時だけ世代番号（建値）を最新で情報取得
                        if (kenchikuSedaiNo == null)
                        {
                            UdtMstSedai mstSedai = await UdtMstSedai.FindNewSedaiNo(this, SYSConst.CD_SHURUI_CODE_KENCHIKU);
                            if (mstSedai == null)
                            {
                                this.ShowMessageBoxWarning(SYSMessageUtil.MSG_W09);
                                return false;
                            }

                            kenchikuSedaiNo = mstSedai.SEDAI_NO;
                        }

                        // A cast of the nullable is safe here because the branch above either
                        // assigns it or returns.
                        data = await KentikuMasterAssist.SearchByKentikuMeishou((int)kenchikuSedaiNo, this, 1);
                    }
                }
                else
                {
                    data = await find.FindShumoku(this.shumokuKamokuSedaiNo, this.shumokuCd, this.kamokuCd, this.saimokuCd);
                }

                // With no rows the grid is cleared and the method still reports success, while the
                // edit list and filter combo keep their earlier contents.
                if (data.Count() == 0)
                {
                    masterSpread.ItemsSource = null;
                    return true;
                }

                // The selection is reset to empty whenever new data arrives, so rows chosen before
                // cannot refer to rows that are no longer listed.
                this.selectList = new UdtMstKenMeisho[0];

                // Rows are ordered by category code before they are bound, so rows of the same
                // category sit together in the grid.
                this.mstKenMeishoEdit = new System.Collections.ObjectModel.ObservableCollection<UdtMstKenMeisho>(
                                                 data.OrderBy(item => item.KAMOKU_CD)
                                                 );

                // The filter combo is built from the company values of the list just loaded, so
                // its choices always match the current rows.
                this.CreateFileterCombo(this.mstKenMeishoEdit, item => item.KENCHIKU_KAISHA);

            }
            catch (Exception ex)
            {
                this.ShowMessageBoxError(SYSMessageUtil.MSG_E01, ex);
                this.CommandLog("単価マスタ取得処理", LogUtility.DebugLogKbn.MESSAGE);
                return false;
            }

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
            dummyTreeModel.Tree.SHUMOKU_CD = null;
            dummyTreeModel.Tree.KAMOKU_CD = null;
            dummyTreeModel.Tree.SAIMOKU_CD = null;
            // ここでは'すべて'を明示
            dummyTreeModel.Tree.KOMOKU_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ALL;

            // 暗黙選択用の科目アイコンを設定
            this.selectedTree = dummyTreeModel;

            this.setTreeViewItem(dummyTreeModel);

            // The dummy root is marked selected before binding, so the grid shows the unfiltered
            // list first.
            this.selectedTree.IsSelected = true;
            
            // ツリー科目アイコン表示情報を親アイテムのみになるよう複製する。
            this.shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // The display root wraps the "all" node as its only child, and everything else sits
            // below it.
            this.shumokuKamokuTreeDataDisp.Children = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { dummyTreeModel };

            // ツリーに表示する要素を格納
            // ItemSourceにはObservableCollectionを設定しないとTREE構造に表現されない（要素１つは配下の要素が存在しなくても）
            this.masterTree.ItemsSource = this.shumokuKamokuTreeDataDisp.Children;
        }
        #endregion
    }
}
