/*
 * Loads the 種目, 科目 and 細目 masters for the generation selected in sedaiList from a web service and
 * turns them into the navigation tree of this master maintenance window. Each getMst*Async call
 * fetches one level, keeps the raw list in a field and fills a dictionary that maps each record to
 * a display code: the level number followed by the record's concatenated codes. getTreeData then
 * flattens the three lists into treeData in parent-then-children order. maikingTree builds a
 * VmTree hierarchy from treeData under one root labelled Display.TXT_ALL and binds it to
 * masterTree with a template that shows KOMOKU_NM. Only 種目 and 科目 become nodes below that root,
 * and the open and close handlers act only once maikingTree has set the tree field.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using GrapeCity.Windows.SpreadGrid;
    using GrapeCity.Windows.SpreadGrid.Editors;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Resource;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.Utility;
    using Newtonsoft.Json;

    /// <summary>
    /// マスター保守画面で使用する、種目科目細目情報表示
    /// </summary>
    /// <remarks>
    /// K0E0_001_ShumokuKamokuSaimokuMasterMaintenance
    ///   | K000_BaseMasterMaintenance     マスター保守の基本クラス
    ///       | K0E0_000_BaseE_MasterMaintenance     K-ESCOMPASSのマスター画面の基底クラス
    ///             | K0E0_001_ShumokuKamokuSaimokuMasterMaintenance    種目科目細目画面
    /// </remarks>
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region 定数
        /// <summary>1:種目</summary>
        private const int KAISO_NO_SHUMOKU = 1;

        /// <summary>2:科目</summary>
        private const int KAISO_NO_KAMOKU = 2;

        /// <summary>3:細目</summary>
        private const int KAISO_NO_SAIMOKU = 3;

        /// <summary>(共通項目)テキストの最大文字数</summary>
        private const int LENGTH_TEXT = 1024;

        /// <summary>(共通項目)単位CDの最大文字数</summary>
        private const int LENGTH_TANI_CD = 3;

        /// <summary>種目CDの最大文字数</summary>
        private const int LENGTH_SHUMOKU_CD = 2;

        /// <summary>科目CDの最大文字数</summary>
        private const int LENGTH_KAMOKU_CD = 4;

        /// <summary>細分CDの最大文字数</summary>
        private const int LENGTH_SAIMOKU_CD = 4;

        /// <summary>Columnすべてクリア</summary>
        private const int COUNT_COLUMN_CLEAR = 0;

        /// <summary>種目モードでのColumn数</summary>
        private const int COUNT_COLUMN_SHUMOKU = 18;

        /// <summary>種目モードでの参照Column数</summary>
        private const int COUNT_COLUMN_SHUMOKU_REFERENCE = 9;

        /// <summary>科目モードでのColumn数</summary>
        private const int COUNT_COLUMN_KAMOKU = 18;

        /// <summary>科目モードでの参照Column数</summary>
        private const int COUNT_COLUMN_KAMOKU_REFERENCE = 8;

        /// <summary>細目モードでのColumn数</summary>
        private const int COUNT_COLUMN_SAIMOKU = 21;

        /// <summary>細目モードでの参照Column数</summary>
        private const int COUNT_COLUMN_SAIMOKU_REFERENCE = 10;

        /// <summary>Index:行選択時の設定</summary>
        private const int INDEX_ROW_SELECT = -1;

        /// <summary>Spreadの数</summary>
        private const int SHEET_COUNT = 3;

        /// <summary>種目SpreadのSheetIndex</summary>
        private const int SHEET_INDEX_SHUMOKU = 0;

        /// <summary>科目SpreadのSheetIndex</summary>
        private const int SHEET_INDEX_KAMOKU = 1;

        /// <summary>細目SpreadのSheetIndex</summary>
        private const int SHEET_INDEX_SAIMOKU = 2;

        /// <summary>配列の最初の要素</summary>
        private const int INDEX_FIRST = 0;
        #endregion 定数

        #region 自クラス変数

        /// <summary>首都高コンパス種目マスタ</summary>
        private IEnumerable<UdtMstShumoku> mstShumokuList { get; set; }

        /// <summary>種目-表示コードDictionary</summary>
        private IDictionary<UdtMstShumoku, string> shumokuDic { get; set; }

        /// <summary>種目モードでのSpreadのBindingSource</summary>
        private ObservableCollection<UdtMstShumoku> bindingShumokuList { get; set; }

        /// <summary>首都高コンパス科目マスタ</summary>
        private IEnumerable<UdtMstKamoku> mstKamokuList { get; set; }

        /// <summary>科目-表示コードDictionary</summary>
        private IDictionary<UdtMstKamoku, string> kamokuDic { get; set; }

        /// <summary>科目モードでのSpreadのBindingSource</summary>
        private ObservableCollection<UdtMstKamoku> bindingKamokuList { get; set; }

        /// <summary>首都高コンパス細目マスタ</summary>
        private IEnumerable<UdtMstSaimoku> mstSaimokuList { get; set; }

        /// <summary>細目-表示コードDictionary</summary>
        private IDictionary<UdtMstSaimoku, string> saimokuDic { get; set; }

        /// <summary>細目モードでのSpreadのBindingSource</summary>
        private ObservableCollection<UdtMstSaimoku> bindingSaimokuList { get; set; }

        /// <summary>K_ESCOMPASS単位マスタ</summary>
        private IEnumerable<UdtMstTani> mstTaniList { get; set; }

        /// <summary>K_SYMETEC_COMMON範囲名取得用From内訳種別</summary>
        private IEnumerable<UdtHanyoNameRet> uchiwakeShubetsuList { get; set; }

        /// <summary>K_SYMETEC_COMMON範囲名取得用To内訳数量内訳区分</summary>
        private IEnumerable<UdtHanyoNameRet> uchiwakeSuUchiwakeKbnList { get; set; }

        /// <summary>K_SYMETEC_COMMON範囲名取得用To考慮設備区分</summary>
        private IEnumerable<UdtHanyoNameRet> kenchikuSetsubiKbnList { get; set; }

        /// <summary>共通項目コード情報格納のList</summary>
        private IEnumerable<UdtShumokuKamokuSaimokuTree> treeData { get; set; }

        /// <summary>ツリービューツリーコンテナクラス取得用</summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> tree { get; set; }

        /// <summary>スプレッドの編集モード</summary>
        private SPREAD_MODE spreadMode { get; set; }

        /// <summary>選択された種目CD</summary>
        private string selectedShumokuCd { get; set; }

        /// <summary>選択された科目CD</summary>
        private string selectedKamokuCd { get; set; }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// メインコンストラクタ
        /// </summary>
        /// <param name="_mode">マスター保守の表示モード</param>
        public K0E0_001_ShumokuKamokuSaimokuMasterMaintenance(WindowMode _mode)
            : base(COUNT_COLUMN_SHUMOKU, _mode, false)
        {
            // Runs before the lines below so that the controls they configure already exist.
            InitializeComponent();

            // 保存ファイルダイアログの初期値を設定
            savediag.FileName = MstFiles.FILE_MST_SHUMOKU_KAMOKU_SAIMOKU;

            // ウィンドウのタイトル
            this.Title = MstDisplay.WIN_K0E0_001;

            // マスターSpreadの行が編集終了された時、入力内容を確定させて、一番左のセルに遷移する
            masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);

            // 先頭列は3桁固定
            var textCell = new TextCellType();
            textCell.MaxLength = 3;
            // The limit counts bytes, not characters, so a character that encodes to more than one
            // byte uses up more than one of the 3 allowed.
            textCell.MaxLengthUnit = LengthUnit.Byte;
            // Only column 0 gets this cell type; the other columns keep the cell type they already
            // had.
            masterSpread.Columns[0].CellType = textCell;
        }
        #endregion

        #region 使用マスター情報取得 - 種目情報取得

        /// <summary>
        /// 種目情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstShumokuAsync()
        {
            // 選択中の世代の種目一覧(全件)をサービスから取得
            var wsKey = new WsMstShumokuKamokuSaimokuKey();
            // The cast unboxes the selected generation number, so sedaiList must have an int value
            // selected when this runs.
            wsKey.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            // The key carries a single default-constructed parameter entry next to the generation
            // number.
            wsKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { new UdtShumokuKamokuSaimokuPrm() };
            // The await resumes on the calling context, so the MessageBox and Close calls below
            // run on the same context that started the request.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", wsKey);
            string status = ServiceUtility.GetStatus(response);
            var mstShumokuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);
            // The status string is parsed into the service's status enum, and an ERROR status and
            // a null body are both treated as a failed fetch.
            if ((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.ERROR
                || mstShumokuList == null)
            {
                // (通信エラーのため終了)
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // On failure the window is closed and false is returned, so the caller must stop
                // loading; the fields from any earlier load stay as they were, because they are
                // assigned only after this check.
                this.Close();
                return false;
            }

            // 表示用に持っていたはずのいらなくなるデータのクリアと再作成
            if (this.shumokuDic != null)
            {
                // On a reload the existing dictionary is emptied and reused rather than replaced.
                this.shumokuDic.Clear();
            }
            else
            {
                this.shumokuDic = new Dictionary<UdtMstShumoku, string>();
            }

            // ツリー用raw情報格納
            this.mstShumokuList = mstShumokuList;

            // スプレッドのバインド用に非同期の時間がかからないため、タスク処理を行う
            string displayCode;

            // The loop runs as a separate task that is awaited, so the method returns only after
            // every display code is in the dictionary.
            await Task.Factory.StartNew(
                () =>
                {
                    // 表示用コードを生成し登録
                    foreach (var shumoku in mstShumokuList)
                    {
                        // The int level number is joined with the code by string concatenation:
                        // SHUMOKU_CD "05" gives "105".
                        displayCode = KAISO_NO_SHUMOKU + shumoku.SHUMOKU_CD;

                        // Add throws if the dictionary already holds an equal key, so every record
                        // in the list must be distinct under UdtMstShumoku's equality.
                        this.shumokuDic.Add(shumoku, displayCode);
                    }
                });

            // true means mstShumokuList and shumokuDic now both reflect the selected generation.
            return true;
        }
        #endregion

        #region 使用マスター情報取得 - 科目情報取得

        /// <summary>
        /// 科目情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstKamokuAsync()
        {
            // 選択中の世代の科目一覧(全件)をサービスから取得
            var wsKey = new WsMstShumokuKamokuSaimokuKey();
            wsKey.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            wsKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { new UdtShumokuKamokuSaimokuPrm() };
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", wsKey);
            string status = ServiceUtility.GetStatus(response);
            var mstKamokuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);
            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.ERROR
                || mstKamokuList == null)
            {
                // (通信エラーのため終了)
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Same failure path as for 種目: close the window, return false and leave the fields
                // untouched.
                this.Close();
                return false;
            }

            // 表示用に持っていたはずのいらなくなるデータのクリアと再作成
            if (this.kamokuDic != null)
            {
                this.kamokuDic.Clear();
            }
            else
            {
                this.kamokuDic = new Dictionary<UdtMstKamoku, string>();
            }

            // ツリー用raw情報格納
            this.mstKamokuList = mstKamokuList;

            // スプレッドのバインド用に非同期の時間がかからないため、タスク処理を行う
            string displayCode;

            // Awaited, so kamokuDic is complete when the method returns.
            await Task.Factory.StartNew(
                () =>
                {
                    // 表示用コードを生成し登録
                    foreach (var kamoku in mstKamokuList)
                    {
                        // Concatenation runs left to right: 2 + "05" gives "205", and adding
                        // KAMOKU_CD "0101" gives "2050101", so the parent 種目 code is part of every
                        // 科目 display code.
                        displayCode = KAISO_NO_KAMOKU + kamoku.SHUMOKU_CD + kamoku.KAMOKU_CD;

                        // As for 種目, a duplicate key makes Add throw.
                        this.kamokuDic.Add(kamoku, displayCode);
                    }
                });

            return true;
        }
        #endregion

        #region 使用マスター情報取得 - 細目情報取得

        /// <summary>
        /// 細目情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstSaimokuAsync()
        {
            // 選択中の世代の細目一覧(全件)をサービスから取得
            var wsKey = new WsMstShumokuKamokuSaimokuKey();
            wsKey.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            wsKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { new UdtShumokuKamokuSaimokuPrm() };
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", wsKey);
            string status = ServiceUtility.GetStatus(response);
            var mstSaimokuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response);
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.ERROR
                || mstSaimokuList == null)
            {
                // (通信エラーのため終了)
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Same failure path as the other two levels.
                this.Close();
                return false;
            }

            // 表示用に持っていたはずのいらなくなるデータのクリアと再作成
            if (this.saimokuDic != null)
            {
                this.saimokuDic.Clear();
            }
            else
            {
                this.saimokuDic = new Dictionary<UdtMstSaimoku, string>();
            }

            // ツリー用raw情報格納
            this.mstSaimokuList = mstSaimokuList;

            // スプレッドのバインド用に非同期の時間がかからないため、タスク処理を行う
            string displayCode;

            // Awaited, so saimokuDic is complete when the method returns.
            await Task.Factory.StartNew(
                () =>
                {
                    // 表示用コードを生成し登録
                    foreach (var saimoku in mstSaimokuList)
                    {
                        // With codes "05", "0101" and "0003" this yields "305", then "3050101",
                        // then "30501010003": the level, then the whole code path down to the 細目.
                        displayCode = KAISO_NO_SAIMOKU + saimoku.SHUMOKU_CD
                            + saimoku.KAMOKU_CD + saimoku.SAIMOKU_CD;

                        // A duplicate key makes Add throw here as well.
                        this.saimokuDic.Add(saimoku, displayCode);
                    }
                });

            return true;
        }
        #endregion




        #region ツリービュー周
        #region ツリービューデータ作成

        /// <summary>
        /// ツリービューデータ取得
        /// </summary>
        /// <returns>
        /// true：成功
        /// false：失敗
        /// </returns>
        public async override Task<bool> getTreeData()
        {
            // ツリーデータは毎回作成
            var mstShumokuList = this.mstShumokuList;
            var mstKamokuList = this.mstKamokuList;
            var mstSaimokuList = this.mstSaimokuList;
            var displayCodeList = new List<string>();
            var resultDataList = new List<UdtShumokuKamokuSaimokuTree>();

            // The three fields were copied into locals above, so the task reads the lists as they
            // stood at the start, even if a reload replaces the fields meanwhile.
            await Task.Run(
                    () =>
                    {
                        // With no 種目 rows the task ends at once and resultDataList stays empty, so
                        // the method returns false; 科目 and 細目 rows are never added without a
                        // parent 種目.
                        if (mstShumokuList == null
                            || mstShumokuList.Count() <= 0)
                        {
                            return;
                        }

                        // ソート(種目のソート)
                        var shumokuSorted = from row in mstShumokuList
                                            orderby row.DISP_NO
                                            select row;

                        // Rows are appended depth first: each 種目, then each of its 科目, each
                        // immediately followed by that 科目's 細目, and every group in DISP_NO order.
                        foreach (var shumokuRow in shumokuSorted)
                        {
                            // 種目行
                            var shumoku = new UdtShumokuKamokuSaimokuTree();
                            shumoku.KAISO_NO = KAISO_NO_SHUMOKU;
                            shumoku.SHUMOKU_CD = shumokuRow.SHUMOKU_CD;
                            // KOMOKU_CD holds the code of the row's own level, which for this
                            // level is the 種目 code.
                            shumoku.KOMOKU_CD = shumokuRow.SHUMOKU_CD;
                            // The label is the code, a full-width colon, then the name, e.g. "05："
                            // followed by SHUMOKU_NM.
                            shumoku.KOMOKU_NM = shumokuRow.SHUMOKU_CD + "：" + shumokuRow.SHUMOKU_NM;
                            shumoku.DISP_NO = shumokuRow.DISP_NO;
                            resultDataList.Add(shumoku);

                            // Skipping here still keeps the 種目 row just added; only its children
                            // are left out.
                            if (mstKamokuList == null
                                || mstKamokuList.Count() <= 0)
                            {
                                continue;
                            }

                            // ソート(科目のソート)
                            var kamokuSorted = from row in mstKamokuList
                                               orderby row.DISP_NO
                                               where row.SHUMOKU_CD == shumokuRow.SHUMOKU_CD
                                               select row;

                            // Only 科目 with the same SHUMOKU_CD are nested here, so a 科目 whose 種目
                            // is missing from mstShumokuList never appears in treeData.
                            foreach (var kamokuRow in kamokuSorted)
                            {
                                // 科目行
                                var kamoku = new UdtShumokuKamokuSaimokuTree();
                                kamoku.KAISO_NO =  KAISO_NO_KAMOKU;
                                kamoku.SHUMOKU_CD = kamokuRow.SHUMOKU_CD;
                                kamoku.KAMOKU_CD = kamokuRow.KAMOKU_CD;
                                // For 科目 rows KOMOKU_CD is the 科目 code, and SHUMOKU_CD keeps the
                                // link to the parent.
                                kamoku.KOMOKU_CD = kamokuRow.KAMOKU_CD;
                                kamoku.KOMOKU_NM = kamokuRow.KAMOKU_CD + "：" + kamokuRow.KAMOKU_NM;
                                kamoku.DISP_NO = kamokuRow.DISP_NO;
                                resultDataList.Add(kamoku);

                                // As above, an empty 細目 list still keeps the 科目 row.
                                if (mstSaimokuList == null
                                    || mstSaimokuList.Count() <= 0)
                                {
                                    continue;
                                }

                                // ソート(細目のソート)
                                var saimokuSorted = from row in mstSaimokuList
                                                    orderby row.DISP_NO
                                                    where row.SHUMOKU_CD == kamokuRow.SHUMOKU_CD
                                                    where row.KAMOKU_CD == kamokuRow.KAMOKU_CD
                                                    select row;

                                // Matching on both SHUMOKU_CD and KAMOKU_CD ties each 細目 to
                                // exactly one 科目 under one 種目.
                                foreach (var saimokuRow in saimokuSorted)
                                {
                                    // 細目行
                                    var saimoku = new UdtShumokuKamokuSaimokuTree();
                                    saimoku.KAISO_NO = KAISO_NO_SAIMOKU;
                                    saimoku.SHUMOKU_CD = saimokuRow.SHUMOKU_CD;
                                    saimoku.KAMOKU_CD = saimokuRow.KAMOKU_CD;
                                    saimoku.SAIMOKU_CD = saimokuRow.SAIMOKU_CD;
                                    // For 細目 rows KOMOKU_CD is the 細目 code, while SHUMOKU_CD and
                                    // KAMOKU_CD keep the path to its parents.
                                    saimoku.KOMOKU_CD = saimokuRow.SAIMOKU_CD;
                                    saimoku.KOMOKU_NM = saimokuRow.SAIMOKU_CD + "：" + saimokuRow.SAIMOKU_NM;
                                    saimoku.DISP_NO = saimokuRow.DISP_NO;
                                    resultDataList.Add(saimoku);
                                }
                            }
                        }
                    });

            // treeData is replaced even when the result is empty, so an older tree does not
            // survive a reload.
            this.treeData = resultDataList;
            // Returns false exactly when no 種目 row was produced, because every 科目 and 細目 row
            // follows a 種目 row.
            return this.treeData.Any();
        }
        #endregion

        #region マスターツリー作成
        /// <summary>
        /// ツリービューコントロールを動的に作成し該当項目に値を表示させる
        /// </summary>
        public override void maikingTree()
        {
            // 最上階層のツリーデータ作成
            var root = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // A null KAISO_NO marks the root; setTreeViewItem picks 種目 rows as its children
            // because of it.
            root.Tree.KAISO_NO = null;
            root.Tree.SHUMOKU_CD = null;
            root.Tree.KAMOKU_CD = null;
            root.Tree.SAIMOKU_CD = null;
            root.Tree.KOMOKU_NM = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ALL;
            // The root starts selected; no other node is set as selected here.
            root.IsSelected = true;

            // 種目以下のツリーデータを生成
            this.setTreeViewItem(root);

            // ルートノードコントローラ生成
            this.tree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // The container's own Tree is an empty record that is never shown; only its Children,
            // which hold just the root, are bound, so the TreeView shows a single top node.
            this.tree.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { root };

            // ルートノードと最上位階層
            this.masterTree.ItemsSource = this.tree.Children;

            // テンプレート作成
            // HierarchicalDataTempleteオブジェクトをインスタンス化
            VmTree<UdtShumokuKamokuSaimokuTree> tempNode = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // tempNode above exists only so that property names for the binding paths can be read
            // from it; it is never displayed.
            HierarchicalDataTemplate htemplate = new HierarchicalDataTemplate();

            // ItemsSource プロパティに Bindingオブジェクトを代入
            Binding childrenbind = new Binding(CommonUtility.GetPropertyName(() => tempNode.Children));
            // Each node's children are read through the Children property of its VmTree, at every
            // depth.
            htemplate.ItemsSource = childrenbind;

            // 子ノードの基本ツリー構造体
            var tree = CommonUtility.GetPropertyName(() => tempNode.Tree);
            var name = CommonUtility.GetPropertyName(() => tempNode.Tree.KOMOKU_NM);

            // VisualTree プロパティに TextBlockオブジェクトを代入
            FrameworkElementFactory spanFactory = new FrameworkElementFactory(typeof(TextBlock));
            // The two names are joined with a dot into the nested path Tree.KOMOKU_NM, so each
            // node shows the code-and-name label built in getTreeData.
            spanFactory.SetBinding(TextBlock.TextProperty, new Binding(tree + "." + name));

            // One template serves as ItemTemplate for all levels, so every node is drawn as this
            // single TextBlock.
            htemplate.VisualTree = spanFactory;

            // ItemTemplate プロパティに HierarchicalDataTemplateオブジェクトを代入
            this.masterTree.ItemTemplate = htemplate;
        }

        /// <summary>
        /// 指定ノードの子ノードを作成する
        /// </summary>
        /// <param name="root">親ノード</param>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            // treeData must already be set by getTreeData; a LINQ query over a null source throws
            // ArgumentNullException.
            IEnumerable<UdtShumokuKamokuSaimokuTree> temp = null;

            // 最上行項目の場合：
            if (root.Tree.KAISO_NO == null)
            {
                // ツリー第1層：種目
                temp = from row in this.treeData
                       where row.KAISO_NO == KAISO_NO_SHUMOKU
                       orderby row.DISP_NO
                       select row;
            }

            // 種目の行の場合
            else if (root.Tree.KAISO_NO == KAISO_NO_SHUMOKU)
            {
                // ツリー第2層：科目
                temp = from row in this.treeData
                       where row.SHUMOKU_CD == root.Tree.SHUMOKU_CD
                            && row.KAISO_NO == KAISO_NO_KAMOKU
                       orderby row.DISP_NO
                       select row;
            }
            else
            {
                // 科目以下は子ノードを作成しない
                return;
            }

            // The collection is filled completely before it is assigned to root.Children below.
            var children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();

            // 子ノード作成
            foreach (var row in temp)
            {
                var rowChild = new VmTree<UdtShumokuKamokuSaimokuTree>(row);
                children.Add(rowChild);
                // Recursion stops at the 科目 level, because a 科目 node falls into the final else and
                // returns; 細目 rows never become nodes, and the depth is at most root, 種目, 科目.
                this.setTreeViewItem(rowChild);
            }

            // 親ノードが選択された際に、childrenに紐づいている子ノードのプロパティが更新される
            root.Children = children;
        }
        #endregion

        #region ツリービュー操作

        /// <summary>
        /// ツリー項目まで一気に 開く
        /// </summary>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            // tree stays null until maikingTree has run, so the click does nothing before the tree
            // exists.
            if (this.tree == null)
            {
                return;
            }

            // The hidden container is passed as the starting node, so the expand begins above the
            // visible root.
            this.tree.ChangeTreeExpanded(
                this.tree,
                true);
        }

        /// <summary>
        /// ツリー項目まで一気に 閉じる
        /// </summary>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // Same guard as for opening: no tree, nothing to collapse.
            if (this.tree == null)
            {
                return;
            }

            // Starts from the hidden container as well, with false to collapse.
            this.tree.ChangeTreeExpanded(
                this.tree,
                false);
        }
        #endregion
        #endregion
    }
}
