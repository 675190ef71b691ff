/*
 * Maintains the DannetsuTosoB rows of one project number (bukenNO) in a spread grid, paired with a
 * two-level tree of MEISHO_CD and TEKIYO_CD codes that chooses which rows are editable.
 * GetMasterData loads the combo sources, the project's full row list and the tree from web
 * services. shiborikomiMstData then copies the rows of the selected tree node into
 * mstDannetsuTosoBEdit, which the grid binds. Row PropertyChanged handlers set UPDATE_CD and clear
 * redo, and MakingUndoList, UndoMasterData and RedoMasterData swap whole edit collections. Saving
 * checks for blank and duplicate keys before posting the edit list and the tree node to
 * WriteMstDannetsuTosoB; Excel import validates a sheet and posts its rows, and export writes the
 * loaded list.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 断熱塗装B登録
    /// </summary>
    public class K0E0_020_DannetsuTosoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region メンバ変数

        /// <summary>
        /// 断熱塗装B情報
        /// </summary>
        public IEnumerable<UdtMstDannetsuTosoB> mstDannetsuTosoBList { get; set; }

        /// <summary>
        /// 断熱塗装B情報（編集用）
        /// </summary>
        public ObservableCollection<UdtMstDannetsuTosoB> mstDannetsuTosoBEdit { get; set; }

        /// <summary>
        /// 名称摘要情報（ツリー作成用）
        /// </summary>
        public IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeData { get; set; }

        /// <summary>
        /// 名称摘要情報（ビュー用）
        /// </summary>
        public VmTree<UdtMeishoTekiyoTree> meishoTekiyoTreeDataDisp { get; set; }

        /// <summary>
        /// 取込み用リスト
        /// </summary>
        private List<UdtMstDannetsuTosoB> importMstDannetsuTosoBList { get; set; }

        /// <summary>
        /// 名称コンボボックス
        /// </summary>
        private ComboBoxCellType meishoCombo { get; set; }

        /// <summary>
        /// 摘要コンボボックス
        /// </summary>
        private ComboBoxCellType tekiyoInfoCombo { get; set; }

        /// <summary>
        /// 選択ツリー
        /// </summary>
        private VmTree<UdtMeishoTekiyoTree> selectedTree { get; set; }

        /// <summary>
        /// 絞込種情報リスト
        /// </summary>
        IEnumerable<UdtMstBuzaiTekiyoInf> shiborikomiTekiyoInfoList { get; set; }

        /// <summary>
        /// 物件NO
        /// </summary>
        private int? bukenNO { get; set; }

        /// <summary>
        /// データ変更フラグ
        /// </summary>
        private bool dataChangeFlag { get; set; }

        #endregion メンバ変数

        /// <summary>
        /// 断熱塗装B登録
        /// </summary>
        public K0E0_020_DannetsuTosoBMasterMaintenance(int? bukenNo, WindowMode _mode)
            : base(bukenNo, _mode, true)
        {
            // Builds the controls declared in markup. The lines below touch masterSpread and
            // savediag, so they have to come after this call or they would meet unset control
            // references.
            InitializeComponent();

            // The window title is a resource format string filled with the project caption text
            // from CaptionChangeUtility.
            this.Title = string.Format(Resource.MstDisplay.WIN_K0E0_020, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            // Default file name offered by the save dialog when the grid is exported to Excel.
            this.savediag.FileName = Resource.MstFiles.FILE_MST_DANNETSU_TOSO;

            // Created once here because GetMasterData and ImportMasterDataMain both call Clear on
            // this list first; without this line their first call would throw a
            // NullReferenceException.
            this.importMstDannetsuTosoBList = new List<UdtMstDannetsuTosoB>();

            #region イベント登録
            //名称摘要付加種情報選択イベント
            this.masterSpread.ComboBoxCellSelectionChanged +=
                new System.Windows.Controls.SelectionChangedEventHandler(this.masterSpread_ComboBoxCellSelectionChanged);
            //Spreadの行編集終了時に発生するイベント
            this.masterSpread.RowEditEnded +=
                new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);
            #endregion

            #region ContextMenuを変更
            // The first context menu offers only Excel import and export. shiborikomiMstData later
            // replaces it with menuItemChange or menuItemChangeLast, depending on which tree node
            // is selected.
            ContextMenu cm = new ContextMenu();
            // This first MenuItem is replaced by the next assignment before it is used, so only
            // the two items built below reach the menu.
            MenuItem menuItem = new MenuItem();

            // Excel取込
            menuItem = new MenuItem();
            {
                menuItem.Name = "menuImport";
                menuItem.Header = Resource.Display.BTN_IMPORT_EXCEL;
                // The import entry hands off to import_Click, which is not declared in this class,
                // so the window's shared import flow starts there.
                menuItem.Click += new System.Windows.RoutedEventHandler(this.import_Click);
                cm.Items.Add(menuItem);
            }

            // Excel出力
            menuItem = new MenuItem();
            {
                menuItem.Name = "menuExport";
                menuItem.Header = Resource.Display.BTN_EXPORT_EXCEL;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.export_Click);
                cm.Items.Add(menuItem);
            }

            // Assigning a new ContextMenu replaces any menu the grid had before, so only import
            // and export are offered until a tree node is selected.
            this.masterSpread.ContextMenu = cm;
            #endregion

            // Later calls read bukenNO.Value (row fetch, save, import and new rows), so a null
            // project number passed in here would throw InvalidOperationException at those points
            // rather than here.
            this.bukenNO = bukenNo;
            // Starting true makes the first GetMasterData fill both combos and build the tree.
            // GetMasterData clears it at the end, so later calls reload only the row list.
            dataChangeFlag = true;
        }

        #region GetMasterData()
        /// <summary>
        /// データを取得
        /// </summary>
        public async override void GetMasterData()
        {
            //IMEは基本オフ
            this.masterSpread.Focus();

            // Drops any rows staged by an earlier Excel import before the data is fetched again.
            this.importMstDannetsuTosoBList.Clear();

            // Combo sources are fetched only while dataChangeFlag is set, which is the first load
            // after construction. meishoCombo and tekiyoInfoCombo are created in
            // settingSpreadField, so that method has to run before this one or the ItemsSource
            // assignment below meets a null reference.
            if (dataChangeFlag)
            {
                //---------------------
                // 名称コンボセットアップ
                //---------------------
                ComboBoxCellType cmb = this.meishoCombo;

                //名称情報リストを取得
                cmb.ItemsSource = await this.getBuzaiMeishoList();

                //---------------------
                // 摘要情報コンボセットアップ
                //---------------------

                //絞込コンボの値を保持
                this.shiborikomiTekiyoInfoList = await this.getBuzaiTekiyoInfoList();

                // The same tekiyo list serves two purposes: the whole list backs the column 1
                // combo, and the saved field shiborikomiTekiyoInfoList is later filtered by
                // MEISHO_CD in meishoTekiyoShiborikomi and in the combo selection handler.
                this.tekiyoInfoCombo.ItemsSource = this.shiborikomiTekiyoInfoList;
            }
            //断熱塗装B情報リストを取得
            this.mstDannetsuTosoBList = await this.getMstDannetsuTosoB();

            //名称摘要ツリー情報を取得
            if (dataChangeFlag)
            {
                // Runs only on the first load, so the tree built then stays bound to masterTree on
                // later reloads and its selection is not rebuilt.
                await this.getMasterMainteTree();
            }

            //絞込み検索
            this.shiborikomiMstData();

            //メイングリッドの名称摘要付加情報の絞込を行う
            ((ComboBoxCellType)this.meishoCombo).UpdateProperties();

            // refreshMasterFlg is inherited and runs after the grid has been rebound by
            // shiborikomiMstData.
            this.refreshMasterFlg();

            // From here on, GetMasterData refetches only the DannetsuTosoB rows and reuses the
            // combo sources and the tree.
            dataChangeFlag = false;

        }

        /// <summary>
        /// Fetches the MEISHO list used as the items of the column 0 combo. On an ERROR status or
        /// an empty payload, it shows an error box, closes the window and returns null, which
        /// GetMasterData then assigns as the combo source.
        /// </summary>
        private async Task<IEnumerable<UdtMstBuzaiMeisho>> getBuzaiMeishoList()
        {
            #region 部材情報名称情報のデータ取得
            // Both codes are left null, the same parameter shape that the tekiyo list and tree
            // requests send.
            UdtMeishoTekiyoPrm prm = new UdtMeishoTekiyoPrm()
            {
                MEISHO_CD = null,
                TEKIYO_CD = null
            };

            EsHttpClient httpClient = EsHttpClient.Instance;
            var mstBuzaiMeishoKey = new WsMstMeishoTekiyoKey() { MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { prm } };
            // The key wraps the single parameter in a list, because WsMstMeishoTekiyoKey carries a
            // MeishoTekiyoPrm collection.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiMeishoList", mstBuzaiMeishoKey);

            // The service reports its outcome as a status string, which is parsed into the
            // endpoint's status enum below.
            string ApiStatus = ServiceUtility.GetStatus(response);

            // Enum.Parse throws ArgumentException when the status string is not a member name, so
            // an unexpected status surfaces as an exception rather than as this error dialog. A
            // null payload is treated like an ERROR status.
            if ((ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST), ApiStatus) == ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                // The window is closed before returning, so the caller carries on with a null
                // result against a closing window.
                this.Close();

                return null;
            }

            // The payload is deserialized a second time here, after the null check above has
            // already deserialized it once.
            var Result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response);
            return Result;
            #endregion
        }

        /// <summary>
        /// Fetches the tekiyo list that feeds the column 1 combo and the per-MEISHO filtering. It
        /// follows the same error handling as getBuzaiMeishoList: show an error, close the window
        /// and return null.
        /// </summary>
        private async Task<IEnumerable<UdtMstBuzaiTekiyoInf>> getBuzaiTekiyoInfoList()
        {
            #region 絞込情報のデータ取得
            UdtMeishoTekiyoPrm prm = new UdtMeishoTekiyoPrm()
            {
                MEISHO_CD = null,
                TEKIYO_CD = null
            };

            EsHttpClient httpClient = EsHttpClient.Instance;
            var mstMeishoTekiyoKey = new WsMstMeishoTekiyoKey() { MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { prm } };
            // Sent to the MeishoTekiyo service with the same all-null parameter used for the
            // MEISHO list.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiTekiyoInfoList", mstMeishoTekiyoKey);

            string ApiStatus = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST), ApiStatus) == ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST.ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyo>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.Close();

                // A null result here becomes both tekiyoInfoCombo.ItemsSource and
                // shiborikomiTekiyoInfoList in GetMasterData.
                return null;
            }

            var Result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(response);
            return Result;
            #endregion
        }

        #endregion GetMasterData()

        #region masterTree関連

        /// <summary>
        /// 名称摘要付加種ツリーの取得
        /// </summary>
        public async override Task<bool> getTreeData()
        {
            //----------------
            // ツリー情報の取得
            //----------------
            UdtMeishoTekiyoPrm prm = new UdtMeishoTekiyoPrm()
            {
                MEISHO_CD = null,
                TEKIYO_CD = null
            };

            // Same shared client and request shape as the list fetches, but this call goes to the
            // DannetsuTosoB service's tree endpoint.
            EsHttpClient httpClient = EsHttpClient.Instance;
            var mstMeishoTekiyoKey = new WsMstMeishoTekiyoKey() { MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { prm } };
            // The response is a flat list of tree rows, each carrying a KAISO_NO level;
            // maikingTree later turns it into nested nodes.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstDannetsuTosoB.svc/GetMstMeishoTekiyoTree", mstMeishoTekiyoKey);

            string ApiStatus = ServiceUtility.GetStatus(response);

            // Same rule as the list fetches: an ERROR status or a null payload both count as
            // failure, and a status string that is not an enum member throws from Enum.Parse.
            if ((ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE), ApiStatus) == ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.ERROR ||
               ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                // Closes the window and returns false, so meishoTekiyoTreeData keeps whatever
                // value it had before.
                this.Close();

                return false;
            }

            // Kept as a flat list. setTreeViewItem queries it by KAISO_NO and MEISHO_CD to build
            // each level.
            this.meishoTekiyoTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);

            // True only when the tree rows were stored.
            return true;
        }

        /// <summary>
        /// 断熱塗装B情報を取得
        /// </summary>
        private async Task<IEnumerable<UdtMstDannetsuTosoB>> getMstDannetsuTosoB()
        {
            // Returns every row for the window's project. It shows an error, closes the window and
            // returns null on an ERROR status or an empty payload.
            EsHttpClient httpClient = EsHttpClient.Instance;
            // The request body is the bare project number. Reading .Value throws
            // InvalidOperationException if the window was opened with a null bukenNo.
            HttpResponseMessage response = await httpClient.SendRequestAsync<int?>(this, "K0E0_MstDannetsuTosoB.svc/GetMstDannetsuTosoBList", this.bukenNO.Value);

            string ApiStatus = ServiceUtility.GetStatus(response);

            // Uses the K0E0_MST_DANNETSU_TOSO_B status enum, the same enum writeMstData checks
            // after a save.
            if ((ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B), ApiStatus) == ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B.ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstDannetsuTosoB>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.Close();

                return null;
            }
            // This list stays unfiltered in mstDannetsuTosoBList. shiborikomiMstData copies the
            // subset for one tree node from it, and export writes all of it.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstDannetsuTosoB>>(response);
        }

        /// <summary>
        /// ツリーを作成する
        /// </summary>
        public override void maikingTree()
        {
            // Builds a synthetic root with KAISO_NO, MEISHO_CD and TEKIYO_CD all null.
            // setTreeViewItem treats a null KAISO_NO as the root level, and shiborikomiMstData
            // treats a null MEISHO_CD as 'no rows to edit'.
            VmTree<UdtMeishoTekiyoTree> root = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());

            root.Tree.KAISO_NO = null;
            root.Tree.MEISHO_CD = null;
            root.Tree.TEKIYO_CD = null;
            // The root's display text comes from the TXT_ALL resource; the item template shows
            // KOMOKU_NM.
            root.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;
            // shiborikomiMstData casts masterTree.SelectedItem and reads its Tree without a null
            // check, so some node has to be selected by the time it runs; the root is flagged here
            // for that.
            root.IsSelected = true;

            // Fills the root's Children recursively from meishoTekiyoTreeData, which getTreeData
            // must already have stored; a null list would fail when the query below is enumerated.
            setTreeViewItem(root);

            // A wrapper node holds the root as its only child. masterTree binds to the wrapper's
            // Children, and the open and close handlers pass the wrapper to ChangeTreeExpanded so
            // that the root and all levels below it are covered.
            this.meishoTekiyoTreeDataDisp = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            this.meishoTekiyoTreeDataDisp.Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>() { root };
            // Replacing ItemsSource rebuilds the displayed tree from the new node objects.
            this.masterTree.ItemsSource = this.meishoTekiyoTreeDataDisp.Children;
        }

        /// <summary>
        /// 名称摘要ツリーを再帰的に作成
        /// </summary>
        private void setTreeViewItem(VmTree<UdtMeishoTekiyoTree> root)
        {
            // Picks the rows for the next level down from the flat tree list, based on the node's
            // KAISO_NO. Only three depths exist: the root (null), level 1 and level 2.
            IEnumerable<UdtMeishoTekiyoTree> dataList = null;

            // Root level: every KAISO_NO 1 row, ordered by MEISHO_CD. Example: level-1 rows with
            // MEISHO_CD B and A appear under the root as A, then B.
            if (root.Tree.KAISO_NO == null)
            {
                dataList = from row in this.meishoTekiyoTreeData
                           where row.KAISO_NO == 1 && row.KAISO_NO != null
                           orderby row.MEISHO_CD
                           select row;
            }
            else if (root.Tree.KAISO_NO == 1)
            {
                // Level-1 node: its KAISO_NO 2 rows with the same MEISHO_CD, ordered by TEKIYO_CD.
                // Example: tree rows {1,A}, {2,A,X}, {2,A,Y} and {2,B,Z} give A the children X and
                // Y, while {2,B,Z} is placed nowhere because no level-1 row B exists.
                dataList = from row in this.meishoTekiyoTreeData
                           where row.KAISO_NO == 2 && row.KAISO_NO != null
                                 && row.MEISHO_CD == root.Tree.MEISHO_CD
                           orderby row.TEKIYO_CD
                           select row;
            }
            else
            {
                //末端につき終了
                return;
            }

            // A new collection is built and assigned at the end. Level-2 nodes return before this
            // point, so their Children stay unset.
            ObservableCollection<VmTree<UdtMeishoTekiyoTree>> children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>();
            foreach (UdtMeishoTekiyoTree addChild in dataList)
            {
                // Each tree row is wrapped in its own VmTree, and that wrapper is what the
                // template's Children and Tree.KOMOKU_NM bindings read.
                VmTree<UdtMeishoTekiyoTree> vmTreeAddChild = new VmTree<UdtMeishoTekiyoTree>(addChild);
                // The child is added before recursing, so sibling order follows the orderby in the
                // query above.
                children.Add(vmTreeAddChild); //子ノードを追加
                //子階層の子を作成する（子ノードを探す）
                setTreeViewItem(vmTreeAddChild);
            }

            // Assigning Children replaces the node's whole child list in a single step.
            root.Children = children;
        }
        #endregion

        #region settingSpreadField()
        /// <summary>
        /// スプレッドのカラム設定を行う
        /// </summary>
        public override void settingSpreadField()
        {
            // These instances exist only so that CommonUtility.GetPropertyName can turn lambdas
            // into property names for the bindings and combo paths; their values are never read.
            UdtMstDannetsuTosoB udt = new UdtMstDannetsuTosoB();
            UdtMstBuzaiMeisho meisho = new UdtMstBuzaiMeisho();
            UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();

            // Each window mode lays out the same ten columns with the same bindings. READ and
            // REFERENCE lock every visible column, WRITE leaves them editable with input limits,
            // and columns 8 (UPDATE_CD) and 9 (BUKEN_NO) stay hidden in every mode. A mode outside
            // these three skips all column setup.
            switch (this.myMode)
            {
                case WindowMode.READ:
                    #region 読取専用
                    // Ten columns, indexed 0 to 9 in the blocks below.
                    this.masterSpread.ColumnCount = 10;

                    // The initial instance is replaced in the column 2 and 3 blocks before any
                    // column uses it.
                    NumberCellType numberCellType = new NumberCellType();

                    // Likewise replaced with a new TextCellType in each text column block below.
                    TextCellType nonSpinButtonCellType = new TextCellType();

                    //-----------
                    // 0列目 ▼名称コード
                    //-----------
                    {
                        #region 名称コード
                        //メイングリッドの名称摘要付加情報のコンボをセットアップ
                        meishoCombo = new ComboBoxCellType()
                        {
                            ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM),
                            SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD),
                            ValueType = ComboBoxValueType.SelectedValue
                        };

                        //CellTypeに割り当てる 
                        this.masterSpread.Columns[0].CellType = meishoCombo;

                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[0].Header = Resource.Display.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[0].Width = 120;

                        // In read-only mode, locking stops the MEISHO combo from being changed,
                        // while the combo still turns stored codes into display names.
                        this.masterSpread.Columns[0].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 1列目 ▼摘要コード
                    //-----------
                    {
                        #region 摘要コード
                        //摘要情報テーブルのコンボ摘要
                        tekiyoInfoCombo = new ComboBoxCellType()
                        {
                            ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM),
                            SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD),
                            ValueType = ComboBoxValueType.SelectedValue
                        };

                        //CellTypeに割り当てる 
                        this.masterSpread.Columns[1].CellType = tekiyoInfoCombo;

                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[1].Header = Resource.Display.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[1].Width = 120;

                        // The tekiyo combo still maps stored TEKIYO_CD values to MOTO_TEKIYO_NM
                        // text while the column is locked.
                        this.masterSpread.Columns[1].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 2列目 ▼管理区分
                    //-----------
                    {
                        #region 管理区分
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KANMIN_KBN)) };

                        //列のバインディング
                        this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_KANMIN_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[2].Width = 120;

                        // A number field set is applied only in READ mode; the REFERENCE mode
                        // block builds its number cells without one.
                        NumberFieldSet data = new NumberFieldSet(); //数値

                        // Spin buttons are hidden so that the number column shows only the stored
                        // value.
                        numberCellType = new NumberCellType() { FieldSet = data, SpinButtonVisibility = CellButtonVisibility.Never };

                        // Columns 2 and 3 each receive their own NumberCellType instance.
                        this.masterSpread.Columns[2].CellType = numberCellType;

                        this.masterSpread.Columns[2].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 3列目 ▼打抜区分
                    //-----------
                    {
                        #region 打抜区分
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UCHIBARI_KBN)) };

                        //列のバインディング
                        this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_UCHIBARI_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[3].Width = 120;

                        NumberFieldSet data = new NumberFieldSet(); //数値

                        numberCellType = new NumberCellType() { FieldSet = data, SpinButtonVisibility = CellButtonVisibility.Never };

                        this.masterSpread.Columns[3].CellType = numberCellType;

                        // Every visible READ column is locked in the same way as column 3.
                        this.masterSpread.Columns[3].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 4列目 ▼用途コード
                    //-----------
                    {
                        #region 用途コード
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YOTO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_YOTO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[4].Width = 120;

                        nonSpinButtonCellType = new TextCellType();

                        this.masterSpread.Columns[4].CellType = nonSpinButtonCellType;

                        // Text columns in READ mode use a plain TextCellType with no length limit,
                        // because nothing can be typed into a locked cell.
                        this.masterSpread.Columns[4].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 5列目 ▼施工コード
                    //-----------
                    {
                        #region 施工コード
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[5].Header = Resource.MstDisplay.TXT_SEKO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[5].Width = 120;

                        nonSpinButtonCellType = new TextCellType();

                        this.masterSpread.Columns[5].CellType = nonSpinButtonCellType;

                        this.masterSpread.Columns[5].Locked = true; 
                        #endregion
                    }

                    //-----------
                    // 6列目 ▼断熱塗装名称コード
                    //-----------
                    {
                        #region 断熱塗装名称コード

                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_MEISHO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[6].Header = Resource.MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[6].Width = 120;

                        nonSpinButtonCellType = new TextCellType();

                        this.masterSpread.Columns[6].CellType = nonSpinButtonCellType;

                        this.masterSpread.Columns[6].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 7列目 ▼断熱塗装摘要コード
                    //-----------
                    {
                        #region 断熱塗装摘要コード
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_TEKIYO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[7].Header = Resource.MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[7].Width = 120;

                        nonSpinButtonCellType = new TextCellType();

                        this.masterSpread.Columns[7].CellType = nonSpinButtonCellType;

                        this.masterSpread.Columns[7].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 8列目 ▼更新区分
                    //-----------
                    {
                        #region 更新区分
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = bind };

                        //幅
                        this.masterSpread.Columns[8].Width = 100;

                        // UPDATE_CD is bound but hidden, so the grid carries each row's change
                        // marker without showing it.
                        this.masterSpread.Columns[8].IsVisible = false;
                        #endregion
                    }

                    //-----------
                    // 9列目 ▼物件NO
                    //-----------
                    {
                        #region 物件NO
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };

                        //列のバインディング
                        this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = bind };

                        //幅
                        this.masterSpread.Columns[9].Width = 100;

                        // BUKEN_NO is bound but hidden in the same way as UPDATE_CD; rows get
                        // their project number in code, not from user input.
                        this.masterSpread.Columns[9].IsVisible = false;
                        #endregion
                    }

                    #endregion 読取専用
                    // End of READ mode setup; execution continues with the shared tree template
                    // code below the switch.
                    break;

                case WindowMode.WRITE:
                    #region 編集時
                    // WRITE mode builds the same ten columns, but leaves them unlocked and puts
                    // input limits on the text columns.
                    this.masterSpread.ColumnCount = 10;

                    // This placeholder is replaced in each of the columns 4 to 7 by a cell type
                    // with that column's length limit.
                    TextCellType nonSpinButtonMaxLengthCutCellType = new TextCellType();

                    //-----------
                    // 0列目 ▼名称CD
                    //-----------
                    {
                        #region 名称CD
                        //メイングリッドの名称摘要付加情報のコンボをセットアップ
                        meishoCombo = new ComboBoxCellType()
                        {
                            ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM),
                            SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD),
                            ValueType = ComboBoxValueType.SelectedValue
                        };

                        //CellTypeに割り当てる 
                        this.masterSpread.Columns[0].CellType = meishoCombo;

                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[0].Header = Resource.Display.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[0].Width = 120;
                        #endregion
                    }

                    //-----------
                    // 1列目 ▼摘要CD
                    //-----------
                    {
                        #region 摘要CD
                        //摘要情報テーブルのコンボ摘要
                        tekiyoInfoCombo = new ComboBoxCellType()
                        {
                            ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM),
                            SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD),
                            ValueType = ComboBoxValueType.SelectedValue
                        };

                        //CellTypeに割り当てる 
                        this.masterSpread.Columns[1].CellType = tekiyoInfoCombo;

                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[1].Header = Resource.Display.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[1].Width = 120;
                        #endregion
                    }

                    //-----------
                    // 2列目 ▼管理区分
                    //-----------
                    {
                        #region 管理区分
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KANMIN_KBN)) };

                        //列のバインディング
                        this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_KANMIN_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[2].Width = 120;

                        //フォーマットセット
                        masterSpread.Columns[2].CellType = new TextCellType() { Format = "9" };
                        #endregion
                    }

                    //-----------
                    // 3列目 ▼打抜区分
                    //-----------
                    {
                        #region 打抜区分
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UCHIBARI_KBN)) };

                        //列のバインディング
                        this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_UCHIBARI_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[3].Width = 120;

                        //フォーマットセット
                        masterSpread.Columns[3].CellType = new TextCellType() { Format = "9" };
                        #endregion
                    }

                    //-----------
                    // 4列目 ▼用途コード
                    //-----------
                    {
                        #region 用途コード
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YOTO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_YOTO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[4].Width = 120;

                        // YOTO_CD accepts at most 3 characters with the IME switched off, under
                        // the format string "9Aa". The Excel import checks the same field against
                        // 3 Shift_JIS bytes, and a double-byte character counts as 2 bytes there.
                        nonSpinButtonMaxLengthCutCellType = new TextCellType()
                        {
                            MaxLength = 3,
                            MaxLengthUnit = LengthUnit.Char,
                            IsInputMethodEnabled = true,
                            Format = "9Aa",
                            ImeState = InputMethodState.Off
                        };

                        // Each column gets its own TextCellType instance, so changing one column's
                        // limit does not affect the others.
                        this.masterSpread.Columns[4].CellType = nonSpinButtonMaxLengthCutCellType;

                        #endregion
                    }

                    //-----------
                    // 5列目 ▼施工コード
                    //-----------
                    {
                        #region 施工コード
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[5].Header = Resource.MstDisplay.TXT_SEKO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[5].Width = 120;

                        // SEKO_CD gets the same 3-character limit, format and IME setting as
                        // YOTO_CD, matching the 3-byte limit used by the import check.
                        nonSpinButtonMaxLengthCutCellType = new TextCellType()
                        {
                            MaxLength = 3,
                            MaxLengthUnit = LengthUnit.Char,
                            IsInputMethodEnabled = true,
                            Format = "9Aa",
                            ImeState = InputMethodState.Off
                        }; 

                        // Assigned per column, as for column 4.
                        this.masterSpread.Columns[5].CellType = nonSpinButtonMaxLengthCutCellType; 
                        #endregion
                    }

                    //-----------
                    // 6列目 ▼断熱塗装名称コード
                    //-----------
                    {
                        #region 断熱塗装名称コード

                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_MEISHO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[6].Header = Resource.MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[6].Width = 120;

                        // DANETSUTOSO_MEISHO_CD allows 11 characters; the import checks the same
                        // field against 11 Shift_JIS bytes.
                        nonSpinButtonMaxLengthCutCellType = new TextCellType()
                        {
                            MaxLength = 11,
                            MaxLengthUnit = LengthUnit.Char,
                            IsInputMethodEnabled = true,
                            Format = "9Aa",
                            ImeState = InputMethodState.Off
                        }; 

                        // Column 6 gets its own cell type instance.
                        this.masterSpread.Columns[6].CellType = nonSpinButtonMaxLengthCutCellType; 
                        #endregion
                    }

                    //-----------
                    // 7列目 ▼断熱塗装摘要コード
                    //-----------
                    {
                        #region 断熱塗装摘要コード
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_TEKIYO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[7].Header = Resource.MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[7].Width = 120;

                        // DANETSUTOSO_TEKIYO_CD allows 36 characters; the import checks the same
                        // field against 36 Shift_JIS bytes.
                        nonSpinButtonMaxLengthCutCellType = new TextCellType()
                        {
                            MaxLength = 36,
                            MaxLengthUnit = LengthUnit.Char,
                            IsInputMethodEnabled = true,
                            Format = "9Aa",
                            ImeState = InputMethodState.Off
                        }; 

                        // Column 7 gets its own cell type instance.
                        this.masterSpread.Columns[7].CellType = nonSpinButtonMaxLengthCutCellType; 
                        #endregion
                    }

                    //-----------
                    // 8列目 ▼更新区分
                    //-----------
                    {
                        #region 更新区分
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = bind };

                        //幅
                        this.masterSpread.Columns[8].Width = 100;

                        // UPDATE_CD is hidden in WRITE mode as well.
                        // mstDannetsuToso_PropertyChanged sets it, so users never edit it
                        // directly.
                        this.masterSpread.Columns[8].IsVisible = false;
                        #endregion
                    }

                    //-----------
                    // 9列目 ▼物件NO
                    //-----------
                    {
                        #region 物件NO
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };

                        //列のバインディング
                        this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = bind };

                        //幅
                        this.masterSpread.Columns[9].Width = 100;

                        // BUKEN_NO is hidden in WRITE mode as well; new rows take it from bukenNO.
                        this.masterSpread.Columns[9].IsVisible = false; 
                        #endregion
                    }

                    #endregion　編集時
                    // End of WRITE mode setup.
                    break;

                case WindowMode.REFERENCE:
                    #region 参照時
                    // REFERENCE mode mirrors READ mode: ten columns with every visible one locked.
                    this.masterSpread.ColumnCount = 10;

                    // Replaced in the column 2 and 3 blocks before any column uses it.
                    numberCellType = new NumberCellType();

                    // Replaced in each of the text column blocks below.
                    nonSpinButtonCellType = new TextCellType();

                    //-----------
                    // 0列目 ▼名称コード
                    //-----------
                    {
                        #region 名称コード
                        //メイングリッドの名称摘要付加情報のコンボをセットアップ
                        meishoCombo = new ComboBoxCellType()
                        {
                            ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM),
                            SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD),
                            ValueType = ComboBoxValueType.SelectedValue
                        };

                        //CellTypeに割り当てる 
                        this.masterSpread.Columns[0].CellType = meishoCombo;

                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[0].Header = Resource.Display.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[0].Width = 120;

                        // Locked, as in READ mode, so the MEISHO combo only displays stored
                        // values.
                        this.masterSpread.Columns[0].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 1列目 ▼摘要コード
                    //-----------
                    {
                        #region 摘要コード
                        //摘要情報テーブルのコンボ摘要
                        tekiyoInfoCombo = new ComboBoxCellType()
                        {
                            ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM),
                            SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD),
                            ValueType = ComboBoxValueType.SelectedValue
                        };

                        //CellTypeに割り当てる 
                        this.masterSpread.Columns[1].CellType = tekiyoInfoCombo;

                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[1].Header = Resource.Display.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[1].Width = 120;

                        // The tekiyo combo is locked but still turns stored codes into display
                        // text.
                        this.masterSpread.Columns[1].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 2列目 ▼管理区分
                    //-----------
                    {
                        #region 管理区分
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KANMIN_KBN)) };

                        //列のバインディング
                        this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_KANMIN_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[2].Width = 120;

                        // Unlike READ mode, this number cell has no NumberFieldSet; only the spin
                        // button is hidden.
                        numberCellType = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.Never };

                        // Column 2 gets this instance; column 3 gets a separate one below.
                        this.masterSpread.Columns[2].CellType = numberCellType;

                        // Locked like the other visible REFERENCE columns.
                        this.masterSpread.Columns[2].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 3列目 ▼打抜区分
                    //-----------
                    {
                        #region 打抜区分
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UCHIBARI_KBN)) };

                        //列のバインディング
                        this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_UCHIBARI_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[3].Width = 120;

                        // A separate instance for column 3, also without a field set.
                        numberCellType = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.Never };

                        this.masterSpread.Columns[3].CellType = numberCellType;

                        // Locked like the other visible REFERENCE columns.
                        this.masterSpread.Columns[3].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 4列目 ▼用途コード
                    //-----------
                    {
                        #region 用途コード
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YOTO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_YOTO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[4].Width = 120;

                        nonSpinButtonCellType = new TextCellType();

                        this.masterSpread.Columns[4].CellType = nonSpinButtonCellType;

                        // Each REFERENCE text column, from 4 to 7, is plain and locked in the same
                        // way.
                        this.masterSpread.Columns[4].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 5列目 ▼施工コード
                    //-----------
                    {
                        #region 施工コード
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[5].Header = Resource.MstDisplay.TXT_SEKO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[5].Width = 120;

                        nonSpinButtonCellType = new TextCellType();

                        this.masterSpread.Columns[5].CellType = nonSpinButtonCellType;

                        this.masterSpread.Columns[5].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 6列目 ▼断熱塗装名称コード
                    //-----------
                    {
                        #region 断熱塗装名称コード

                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_MEISHO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[6].Header = Resource.MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[6].Width = 120;

                        nonSpinButtonCellType = new TextCellType();

                        this.masterSpread.Columns[6].CellType = nonSpinButtonCellType;

                        this.masterSpread.Columns[6].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 7列目 ▼断熱塗装摘要コード
                    //-----------
                    {
                        #region 断熱塗装摘要コード
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_TEKIYO_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = bind };

                        //ヘッダ
                        this.masterSpread.Columns[7].Header = Resource.MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                        //幅
                        this.masterSpread.Columns[7].Width = 120;

                        nonSpinButtonCellType = new TextCellType();

                        this.masterSpread.Columns[7].CellType = nonSpinButtonCellType;

                        this.masterSpread.Columns[7].Locked = true;
                        #endregion
                    }

                    //-----------
                    // 8列目 ▼更新区分
                    //-----------
                    {
                        #region 更新区分
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };

                        //列のバインディング
                        this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = bind };

                        //幅
                        this.masterSpread.Columns[8].Width = 100;

                        // Hidden in REFERENCE mode as in the other modes.
                        this.masterSpread.Columns[8].IsVisible = false;
                        #endregion
                    }

                    //-----------
                    // 9列目 ▼物件NO
                    //-----------
                    {
                        #region 物件NO
                        //バインディングのパスへ、先頭バインディングのパスへ
                        Binding bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };

                        //列のバインディング
                        this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = bind };

                        //幅
                        this.masterSpread.Columns[9].Width = 100;

                        // Hidden in REFERENCE mode as in the other modes.
                        this.masterSpread.Columns[9].IsVisible = false;
                        #endregion
                    }

                    #endregion　参照時
                    // End of REFERENCE mode setup.
                    break;
            }
            // A throwaway node used only to get the property name of Children for the template
            // binding below.
            VmTree<UdtMeishoTekiyoTree> root = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            // Each tree item's children bind through Children, which is the collection
            // setTreeViewItem fills, so the tree nests as deep as those collections go.
            HierarchicalDataTemplate rootTemplate = new HierarchicalDataTemplate()
            {
                ItemsSource = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => root.Children)) }
            };
            // Each item is drawn as a single TextBlock.
            FrameworkElementFactory childFactoryTxt = new FrameworkElementFactory(typeof(TextBlock));
            // The text binding uses the literal path "Tree.KOMOKU_NM" rather than GetPropertyName,
            // so renaming either property will not update this path.
            childFactoryTxt.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            rootTemplate.VisualTree = childFactoryTxt;
            // The template is set on every call, whatever the mode, including a mode the switch
            // did not handle.
            this.masterTree.ItemTemplate = rootTemplate;
        }
        #endregion

        #region SearchMasterData()
        /// <summary>
        /// データを検索
        /// </summary>
        public override void SearchMasterData()
        {
            // Search is handled entirely by the inherited searchSpread, working on masterSpread.
            searchSpread(masterSpread);
        }
        #endregion SearchMasterData()

        #region UpdateMasterData()
        /// <summary>
        /// データを更新
        /// </summary>
        public async override Task<bool> UpdateMasterData()
        {
            //■複合キーチェック
            if (checkKeyKomoku() > 0)
            {
                // The blank-key check runs first, and the order matters: primaryCheck calls Trim
                // on every string key, which would throw on a null code. Once this check passes,
                // no string key in mstDannetsuTosoBEdit is null or empty.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //■項目重複チェック
            UdtMstDannetsuTosoB cnt = primaryCheck(mstDannetsuTosoBEdit);
            if (cnt != null)
            {
                // The message names the key and takes its label from TXT_DANNETSU_TOSO_KEY.
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_DANNETSU_TOSO_KEY),
                                Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);

                // Finds the first edit row whose trimmed key matches the duplicate key returned by
                // primaryCheck. primaryCheck trims its values, so a row stored as "A " matches a
                // key of "A".
                this.masterSpread.SelectedItem =
                    this.mstDannetsuTosoBEdit.Where(d =>
                        (cnt.MEISHO_CD == d.MEISHO_CD.Trim()) &&
                        (cnt.TEKIYO_CD == d.TEKIYO_CD.Trim()) &&
                        (cnt.KANMIN_KBN == d.KANMIN_KBN) &&
                        (cnt.UCHIBARI_KBN == d.UCHIBARI_KBN) &&
                        (cnt.YOTO_CD == d.YOTO_CD.Trim()) &&
                        (cnt.SEKO_CD == d.SEKO_CD.Trim()) &&
                        (cnt.DANETSUTOSO_MEISHO_CD == d.DANETSUTOSO_MEISHO_CD.Trim()) &&
                        (cnt.DANETSUTOSO_TEKIYO_CD == d.DANETSUTOSO_TEKIYO_CD.Trim()))
                        .FirstOrDefault();

                // Selects the row at the current active index as a multi-range, so the user sees a
                // row highlighted after the warning.
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.MultiRange);

                // Nothing is sent to the server while a duplicate key remains.
                return false;
            }

            // The payload carries the whole edit list, not only the changed rows, together with
            // one tree node's codes.
            WsMstMainteDannetsuTosoB updateDataList = makingUpdateData();

            //更新
            bool rtn = await writeMstData(updateDataList);

            // writeMstData reports false only on an ERROR status; this dialog is the user's only
            // sign that the save failed.
            if (rtn == false)
            {
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                // The edit list and its UPDATE_CD markers are left as they were after a failure.
                return false;
            }

            // On success, reloading the grid is left to the caller.
            return true;
        }

        /// <summary>
        /// 項目重複チェック
        /// </summary>
        /// <param name="list">チェック対象</param>
        private UdtMstDannetsuTosoB primaryCheck(IEnumerable<UdtMstDannetsuTosoB> list)
        {
            // Groups rows by all eight key fields, trimming the six string codes, so keys that
            // differ only by leading or trailing spaces count as equal. Nullable int fields
            // compare by value, and two nulls match. Trim throws on a null code, so callers must
            // make sure no key string is null; UpdateMasterData's blank check and the import's
            // IsNullOrEmpty checks do this.
            var dump = from aa in list
                       group aa
                             by new
                             {
                                 // Trimming only at the ends: "A B" and "AB" stay different keys.
                                 MEISHO = aa.MEISHO_CD.Trim(),
                                 TEKIYO = aa.TEKIYO_CD.Trim(),
                                 KANMIN = aa.KANMIN_KBN,
                                 UCHIBARI = aa.UCHIBARI_KBN,
                                 YOTO = aa.YOTO_CD.Trim(),
                                 SEKO = aa.SEKO_CD.Trim(),
                                 DANNETSUTOSO_MEISHO = aa.DANETSUTOSO_MEISHO_CD.Trim(),
                                 DANNETSUTOSO_TEKIYO = aa.DANETSUTOSO_TEKIYO_CD.Trim()
                             }
                             into item
                             select new
                             {
                                 // Each group keeps its key and its size. An empty list produces
                                 // no groups.
                                 Key = item.Key,
                                 Num = item.Count()
                             };

            // Grouping in LINQ to Objects yields groups in the order their keys first appear, so
            // the first key that appears more than once in the list is the one reported.
            foreach (var duNum in dump)
            {
                // Example: rows keyed (A, X, 1, 0, Y1, S1, M1, T1) and (A , X, 1, 0, Y1, S1, M1,
                // T1) fall into one group of 2 and are reported.
                if (duNum.Num > 1)
                {
                    // Only the trimmed key fields are filled in. The result identifies the
                    // duplicate key; it is not one of the list's rows.
                    UdtMstDannetsuTosoB tgt = new UdtMstDannetsuTosoB()
                    {
                        MEISHO_CD = duNum.Key.MEISHO,
                        TEKIYO_CD = duNum.Key.TEKIYO,
                        KANMIN_KBN = duNum.Key.KANMIN,
                        UCHIBARI_KBN = duNum.Key.UCHIBARI,
                        YOTO_CD = duNum.Key.YOTO,
                        SEKO_CD = duNum.Key.SEKO,
                        DANETSUTOSO_MEISHO_CD = duNum.Key.DANNETSUTOSO_MEISHO,
                        DANETSUTOSO_TEKIYO_CD = duNum.Key.DANNETSUTOSO_TEKIYO
                    };
                    // Stops at the first duplicate key; any later duplicates are found only after
                    // this one is resolved.
                    return tgt;
                }
            }

            // Null means that every key in the list is unique, which includes the case of an empty
            // list.
            return null;
        }

        /// <summary>
        /// 空白行のチェック
        /// </summary>
        private int checkKeyKomoku()
        {
            // A row counts as blank if any string key is null or empty or either nullable int is
            // null. A code of spaces only, such as "  ", passes this check, and primaryCheck then
            // trims it to "".
            var emptyRow = from mstData in this.mstDannetsuTosoBEdit
                           where string.IsNullOrEmpty(mstData.MEISHO_CD) ||
                                 string.IsNullOrEmpty(mstData.TEKIYO_CD) ||
                                 mstData.KANMIN_KBN == null ||
                                 mstData.UCHIBARI_KBN == null ||
                                 string.IsNullOrEmpty(mstData.YOTO_CD) ||
                                 string.IsNullOrEmpty(mstData.SEKO_CD) ||
                                 string.IsNullOrEmpty(mstData.DANETSUTOSO_MEISHO_CD) ||
                                 string.IsNullOrEmpty(mstData.DANETSUTOSO_TEKIYO_CD)
                           select mstData;

            // UpdateMasterData uses only whether this count is zero.
            return emptyRow.Count();
        }

        /// <summary>
        /// 更新処理用のデータを作成する
        /// </summary>
        private WsMstMainteDannetsuTosoB makingUpdateData()
        {
            //更新用リストの作成
            WsMstMainteDannetsuTosoB retParamList = new WsMstMainteDannetsuTosoB();

            // The project number is taken from the window's project number, so an empty list,
            // for example after every row was removed from a filtered view, can still be saved.
            retParamList.BUKEN_NO = this.bukenNO.Value;
            // Sends the current edit collection as it is, including rows whose UPDATE_CD was never
            // set because they were not edited.
            retParamList.DannetsuTosoBPrm = this.mstDannetsuTosoBEdit.ToList();

            // The tree codes sent with the save identify the node that the edit list was filtered
            // on.
            UdtMeishoTekiyoPrm treeParam = new UdtMeishoTekiyoPrm();
            // When SelectedTreeObj is set, the codes come from its OldValue, the node that was
            // selected before, and not from the current selection.
            if (this.SelectedTreeObj != null)
            {
                // Assumes OldValue holds a VmTree node; any other type makes this cast throw
                // InvalidCastException.
                var oldTreeData = (VmTree<UdtMeishoTekiyoTree>)this.SelectedTreeObj.OldValue;
                treeParam.MEISHO_CD = oldTreeData.Tree.MEISHO_CD;
                treeParam.TEKIYO_CD = oldTreeData.Tree.TEKIYO_CD;
            }
            else
            {
                // With no SelectedTreeObj, the codes come from the currently selected tree node. A
                // null selection here would throw.
                treeParam.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
                treeParam.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
            }
            // The service expects a collection, so the single parameter is wrapped in a list.
            IEnumerable<UdtMeishoTekiyoPrm> treeParam2 = new List<UdtMeishoTekiyoPrm>() { treeParam };
            retParamList.MeishoTekiyoPrm = treeParam2;
            return retParamList;
        }

        /// <summary>
        /// データ更新
        /// </summary>
        /// <param name="updateDataList">送信用情報</param>
        private async Task<bool> writeMstData(WsMstMainteDannetsuTosoB updateDataList)
        {
            EsHttpClient httpClient = EsHttpClient.Instance;
            // The payload goes to the same service that supplied the rows. Import also calls this
            // method.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstDannetsuTosoB.svc/WriteMstDannetsuTosoB", updateDataList);

            string ApiStatus = ServiceUtility.GetStatus(response);

            // Only the ERROR status maps to false. Any other status counts as success, and a
            // status string that is not an enum member makes Enum.Parse throw.
            if ((ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B), ApiStatus) == ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B.ERROR)
            {
                return false;
            }

            // The response payload is not read; the status alone decides the result.
            return true;
        }
        #endregion UpdateMasterData()

        #region AddRowMst()
        /// <summary>
        /// メイングリッドに行を追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is remembered so the loop can tell it apart from later
            // ranges. SelectedRanges[0] throws if nothing is selected.
            CellRange rangeForRange = masterSpread.SelectedRanges[0];

            // Each selected range adds as many new rows as it spans.
            foreach (CellRange range in this.masterSpread.SelectedRanges)
            {
                //新規行の場合、最終行に新規項目を作成
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // When the active row is the grid's new-row line, rows are appended at the end
                    // of the list.
                    for (int row = 0; row < range.RowCount; row++)
                    {
                        // New rows start with UPDATE_CD "I", the window's project number and the
                        // selected tree node's MEISHO_CD and TEKIYO_CD (null stays null), with the
                        // other keys blank. This leaves them blank for checkKeyKomoku until they
                        // are filled in.
                        UdtMstDannetsuTosoB addData = new UdtMstDannetsuTosoB()
                        {
                            UPDATE_CD = "I",
                            BUKEN_NO = this.bukenNO.Value,
                            MEISHO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD : null,
                            TEKIYO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD : null,
                            KANMIN_KBN = null,
                            UCHIBARI_KBN = null,
                            YOTO_CD = string.Empty,
                            SEKO_CD = string.Empty,
                            DANETSUTOSO_MEISHO_CD = string.Empty,
                            DANETSUTOSO_TEKIYO_CD = string.Empty
                        };

                        // Without this subscription, edits to the new row would not change
                        // UPDATE_CD or clear the redo stack.
                        addData.PropertyChanged += new PropertyChangedEventHandler(this.mstDannetsuToso_PropertyChanged);

                        // Appending to the bound ObservableCollection makes the new row appear in
                        // the grid at once.
                        mstDannetsuTosoBEdit.Add(addData);
                    }
                    // Returns after handling the first range, so any later ranges add no rows in
                    // this case.
                    return;
                }

                // The first range selects its own top row; each later range selects the row after
                // its top row, range.Row + 1.
                if (range == rangeForRange)
                {
                    // Selecting the row sets SelectedItem, which the next step uses to find the
                    // insertion index.
                    masterSpread.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.MultiRange);
                }
                else
                {
                    masterSpread.Select(new CellRange((range.Row + 1), -1, 1, 1), SelectionType.MultiRange);
                }

                // Depends on the grid rows being in the same order as mstDannetsuTosoBEdit,
                // because the grid's selected item is mapped back to a list index.
                int contactIndex = this.mstDannetsuTosoBEdit.IndexOf((UdtMstDannetsuTosoB)masterSpread.SelectedItem);

                for (int row = 0; row < range.RowCount; row++)
                {
                    UdtMstDannetsuTosoB addData = new UdtMstDannetsuTosoB()
                    {
                        UPDATE_CD = "I",
                        BUKEN_NO = this.bukenNO.Value,
                        MEISHO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD : null,
                        TEKIYO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD : null,
                        KANMIN_KBN = null,
                        UCHIBARI_KBN = null,
                        YOTO_CD = string.Empty,
                        SEKO_CD = string.Empty,
                        DANETSUTOSO_MEISHO_CD = string.Empty,
                        DANETSUTOSO_TEKIYO_CD = string.Empty
                    };

                    addData.PropertyChanged += new PropertyChangedEventHandler(this.mstDannetsuToso_PropertyChanged);

                    // Every new row is inserted at the same index, so each one pushes the earlier
                    // ones down. Example: with RowCount 3 and contactIndex 4, the three new rows
                    // end up at indexes 4 to 6 and the selected row moves to 7.
                    mstDannetsuTosoBEdit.Insert(contactIndex, addData);
                }
            }
        }
        #endregion

        #region UndoMasterData()
        /// <summary>
        /// スプレッドの状態を元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // With an empty undo stack, this method does nothing.
            if (UndoList.Count > 0)
            {
                // The current collection is pushed onto redo before the undo snapshot replaces it,
                // so Redo can bring it back.
                this.MyRedoPush(mstDannetsuTosoBEdit);

                // The popped snapshot becomes the edit list, and the cast assumes the stack holds
                // ObservableCollection instances.
                mstDannetsuTosoBEdit = (ObservableCollection<UdtMstDannetsuTosoB>)MyUndoPop();

                // Every row of the restored collection gets the change handler attached, so edits
                // keep updating UPDATE_CD and the redo state.
                foreach (var addData in this.mstDannetsuTosoBEdit)
                {
                    addData.PropertyChanged += new PropertyChangedEventHandler(this.mstDannetsuToso_PropertyChanged);
                }

                // The active cell is saved before rebinding, because replacing ItemsSource changes
                // the grid's rows.
                CellPosition pos = this.masterSpread.ActiveCellPosition;

                // The grid is rebound to the restored collection object.
                this.masterSpread.ItemsSource = mstDannetsuTosoBEdit;

                // Puts the active cell back if its row still exists. Example: if the active row
                // was 7 and the restored grid has 5 rows, the cell falls back to (0, 0).
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the last snapshot has been used, the undo controls are disabled.
                if (UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    // Unless undoFlg is true, going back to the bottom of the undo stack also
                    // clears updateMasterFlg.
                    if (this.undoFlg != true)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
        }
        #endregion UndoMasterData()

        #region RedoMasterData()
        /// <summary>
        /// スプレッドの状態を元に戻すのを戻す
        /// </summary>
        public override void RedoMasterData()
        {
            // With an empty redo stack, this method does nothing.
            if (RedoList.Count > 0)
            {
                // The current collection is pushed onto undo before the redo snapshot replaces it,
                // so the redo can itself be undone.
                MakingUndoList();

                // The cast assumes the redo stack holds ObservableCollection instances, the same
                // as undo.
                mstDannetsuTosoBEdit = (ObservableCollection<UdtMstDannetsuTosoB>)MyRedoPop();

                // Handlers are attached to the restored rows in the same way as in UndoMasterData.
                foreach (var addData in this.mstDannetsuTosoBEdit)
                {
                    addData.PropertyChanged += new PropertyChangedEventHandler(this.mstDannetsuToso_PropertyChanged);
                }

                // Same active-cell save and fallback as in UndoMasterData.
                CellPosition pos = this.masterSpread.ActiveCellPosition;

                // The grid is rebound to the restored collection.
                this.masterSpread.ItemsSource = mstDannetsuTosoBEdit;

                // Example: a saved row 3 is kept when the grid has 4 or more rows; otherwise the
                // active cell goes to (0, 0).
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the redo stack is empty, the redo controls are disabled.
                if (RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                // A redo always leaves the data marked as changed.
                this.updateMasterFlg = true;
            }
        }
        #endregion RedoMasterData()

        #region import関連
        /// <summary>
        /// 断熱塗装B情報登録画面Excel入力処理
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Clears rows staged by any earlier import, so a failed or partial earlier run does
            // not mix in.
            this.importMstDannetsuTosoBList.Clear();

            // Prepares the Excel working file for this master before excelForPrint is used below.
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_DANNETSU_TOSO);

            // Opens the file the user chose in opendiag; the sheet itself is read from a copy.
            using (Stream inputFileStream = this.opendiag.OpenFile())
            {
                // Copies the chosen workbook to excelForPrint and opens that copy. File.Copy
                // without the overwrite flag throws IOException if the destination file already
                // exists.
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                // The copy is opened with an empty string as the second argument.
                this.excelCreator.OpenBook(excelForPrint.FullName, string.Empty);

                // Only the first sheet is read.
                this.excelCreator.SheetNo = 0;

                // Code lengths are checked in Shift_JIS bytes, where a double-byte character
                // counts as 2. Example: a YOTO_CD of two double-byte characters is 4 bytes and
                // fails the 3-byte limit.
                Encoding enc = Encoding.GetEncoding("Shift_JIS");

                // msg holds the per-row error text; tmp receives the parsed integer values.
                string msg = null;
                int tmp = 0;

                // The used area of the sheet sets how many rows the loop below reads.
                System.Drawing.Point maxArea = this.excelCreator.GetMaxArea();
                // Starts at row 1 because row 0 is the header row that export writes, and column 0
                // (NO) is never read. A file produced by ExportMasterDataMain can therefore be
                // imported back.
                for (int i = 1; i <= maxArea.Y; i++)
                {

                    // Every imported row is marked "I" and given the window's project number.
                    UdtMstDannetsuTosoB addData = new UdtMstDannetsuTosoB()
                    {
                        UPDATE_CD = "I",
                        BUKEN_NO = this.bukenNO.Value
                    };

                    // 名称コード
                    addData.MEISHO_CD = Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    // Convert.ToString turns an empty cell (null) into an empty string, so a
                    // missing MEISHO_CD fails here in the same way as one longer than 11 bytes.
                    // The message reports sheet row i and the field's label.
                    if (enc.GetByteCount(addData.MEISHO_CD) > 11 || string.IsNullOrEmpty(addData.MEISHO_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(msg);
                        // The whole import is abandoned at the first bad cell; nothing is kept and
                        // nothing is sent.
                        this.importMstDannetsuTosoBList.Clear();
                        return false;
                    }

                    // 摘要コード
                    addData.TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    // TEKIYO_CD must be non-empty and at most 36 bytes.
                    if (enc.GetByteCount(addData.TEKIYO_CD) > 36 || string.IsNullOrEmpty(addData.TEKIYO_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(msg);
                        this.importMstDannetsuTosoBList.Clear();
                        return false;
                    }

                    // 管理区分
                    if (Int32.TryParse(this.excelCreator.Pos(3, i).Str, out tmp))
                    {
                        // Only text that parses as a whole integer is accepted for KANMIN_KBN.
                        addData.KANMIN_KBN = tmp;
                        if (addData.KANMIN_KBN == null)
                        {
                            msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KANMIN_KBN);
                            MessageBox.Show(msg);
                            this.importMstDannetsuTosoBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        // Text that does not parse, such as "1.5", letters or an empty cell,
                        // rejects the row.
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KANMIN_KBN);
                        MessageBox.Show(msg);
                        this.importMstDannetsuTosoBList.Clear();
                        return false;
                    }

                    // 打抜区分
                    if (Int32.TryParse(this.excelCreator.Pos(4, i).Str, out tmp))
                    {
                        // UCHIBARI_KBN follows the same integer-only rule as KANMIN_KBN.
                        addData.UCHIBARI_KBN = tmp;
                        if (addData.UCHIBARI_KBN == null)
                        {
                            msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_UCHIBARI_KBN);
                            MessageBox.Show(msg);
                            this.importMstDannetsuTosoBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        // Same rejection as for KANMIN_KBN: any unparsable value stops the import.
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_UCHIBARI_KBN);
                        MessageBox.Show(msg);
                        this.importMstDannetsuTosoBList.Clear();
                        return false;
                    }


                    // 用途コード
                    addData.YOTO_CD = Convert.ToString(this.excelCreator.Pos(5, i).Value);
                    // YOTO_CD must be non-empty and at most 3 bytes, matching the 3-character grid
                    // limit for single-byte text.
                    if (enc.GetByteCount(addData.YOTO_CD) > 3 || string.IsNullOrEmpty(addData.YOTO_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_YOTO_CD);
                        MessageBox.Show(msg);
                        this.importMstDannetsuTosoBList.Clear();
                        return false;
                    }

                    // 施工コード
                    addData.SEKO_CD = Convert.ToString(this.excelCreator.Pos(6, i).Value);
                    // SEKO_CD has the same 3-byte rule as YOTO_CD.
                    if (enc.GetByteCount(addData.SEKO_CD) > 3 || string.IsNullOrEmpty(addData.SEKO_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SEKO_CD);
                        MessageBox.Show(msg);
                        this.importMstDannetsuTosoBList.Clear();
                        return false;
                    }

                    // 断熱塗装名称コード
                    addData.DANETSUTOSO_MEISHO_CD = Convert.ToString(this.excelCreator.Pos(7, i).Value);
                    // DANETSUTOSO_MEISHO_CD must be non-empty and at most 11 bytes.
                    if (enc.GetByteCount(addData.DANETSUTOSO_MEISHO_CD) > 11 || string.IsNullOrEmpty(addData.DANETSUTOSO_MEISHO_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD);
                        MessageBox.Show(msg);
                        this.importMstDannetsuTosoBList.Clear();
                        return false;
                    }

                    // 断熱塗装摘要コード
                    addData.DANETSUTOSO_TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(8, i).Value);
                    // DANETSUTOSO_TEKIYO_CD must be non-empty and at most 36 bytes.
                    if (enc.GetByteCount(addData.DANETSUTOSO_TEKIYO_CD) > 36 || string.IsNullOrEmpty(addData.DANETSUTOSO_TEKIYO_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD);
                        MessageBox.Show(msg);
                        this.importMstDannetsuTosoBList.Clear();
                        return false;
                    }

                    // A row is staged only after all eight of its fields have passed, so a staged
                    // row never has a null key string, which primaryCheck relies on.
                    this.importMstDannetsuTosoBList.Add(addData);
                }
            }

            #region 主キーチェック
            //主キーの判定
            UdtMstDannetsuTosoB duplicationData = primaryCheck(this.importMstDannetsuTosoBList);

            //Excelの断熱塗装B登録マスタ取込情報に重複する情報があった際
            if (duplicationData != null)
            {
                // The message lists all eight key labels with their trimmed values, separated by
                // TXT_SPACE, so the user can find the repeated row in the sheet.
                string errMsg = Resource.MstMessage.EK000_006 +
                                 Resource.MstDisplay.TXT_MEISHO_CD + Resource.Display.TXT_SPACE + duplicationData.MEISHO_CD + Resource.Display.TXT_SPACE +
                                 Resource.MstDisplay.TXT_TEKIYO_CD + Resource.Display.TXT_SPACE + duplicationData.TEKIYO_CD + Resource.Display.TXT_SPACE +
                                 Resource.MstDisplay.TXT_KANMIN_KBN + Resource.Display.TXT_SPACE + duplicationData.KANMIN_KBN + Resource.Display.TXT_SPACE +
                                 Resource.MstDisplay.TXT_UCHIBARI_KBN + Resource.Display.TXT_SPACE + duplicationData.UCHIBARI_KBN + Resource.Display.TXT_SPACE +
                                 Resource.MstDisplay.TXT_YOTO_CD + Resource.Display.TXT_SPACE + duplicationData.YOTO_CD + Resource.Display.TXT_SPACE +
                                 Resource.MstDisplay.TXT_SEKO_CD + Resource.Display.TXT_SPACE + duplicationData.SEKO_CD + Resource.Display.TXT_SPACE +
                                 Resource.MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD + Resource.Display.TXT_SPACE + duplicationData.DANETSUTOSO_MEISHO_CD + Resource.Display.TXT_SPACE +
                                 Resource.MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD + Resource.Display.TXT_SPACE + duplicationData.DANETSUTOSO_TEKIYO_CD;

                // Import stops at the first duplicate key found in the sheet.
                MessageBox.Show(errMsg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);

                this.importMstDannetsuTosoBList.Clear();
                // The staged list is emptied, so nothing from this sheet is sent.
                return false;
            }
            #endregion 主キーチェック

            // Every row in the loaded list, not the edit copy, is marked "D"; the payload below
            // carries only the imported rows.
            foreach (UdtMstDannetsuTosoB data in this.mstDannetsuTosoBList)
            {
                data.UPDATE_CD = "D";
            }
            //----------------
            // 更新用ﾊﾟﾗﾒｰﾀを作成
            //----------------
            WsMstMainteDannetsuTosoB updateDataList = new WsMstMainteDannetsuTosoB();
            // The payload is addressed to the window's project number.
            updateDataList.BUKEN_NO = this.bukenNO.Value;
            // The imported rows are the only rows sent, and all of them are marked "I".
            updateDataList.DannetsuTosoBPrm = this.importMstDannetsuTosoBList;
            UdtMeishoTekiyoPrm treeParam = new UdtMeishoTekiyoPrm();
            // Both tree codes are null here, while a normal save sends the selected node's codes.
            treeParam.MEISHO_CD = null;
            treeParam.TEKIYO_CD = null;
            IEnumerable<UdtMeishoTekiyoPrm> treeParam2 = new List<UdtMeishoTekiyoPrm>() { treeParam };
            updateDataList.MeishoTekiyoPrm = treeParam2;
            //更新
            bool rtn = await writeMstData(updateDataList);
            // Unlike UpdateMasterData, no error dialog is shown here on failure; the caller
            // receives only false.
            if (rtn == false)
            {
                return false;
            }

            return true;
        }
        #endregion import関連

        #region export関連
        /// <summary>
        /// 断熱塗装B情報登録画面Excel出力処理
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // Prepares the same Excel working file as import before excelForPrint is used.
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_DANNETSU_TOSO);

            // Creates a new xlsx workbook at the excelForPrint path.
            excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.Excel2007);

            // o is the sheet row. Row 0 holds the headers, so data rows start at 1, which is the
            // row the import begins reading from.
            int o = 0;

            // The sheet name comes from the master file resources.
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_DANNETSU_TOSO;

            // Fifteen header columns: NO, the eight keys that import reads back from columns 1 to
            // 8, and six creation and update audit columns that import ignores.
            excelCreator.Pos(0, o).Str = Resource.MstDisplay.TXT_NO; //NO
            excelCreator.Pos(1, o).Str = Resource.MstDisplay.TXT_MEISHO_CD; //名称CD
            excelCreator.Pos(2, o).Str = Resource.MstDisplay.TXT_TEKIYO_CD; //摘要CD
            excelCreator.Pos(3, o).Str = Resource.MstDisplay.TXT_KANMIN_KBN; //管理区分
            excelCreator.Pos(4, o).Str = Resource.MstDisplay.TXT_UCHIBARI_KBN; //打抜区分
            excelCreator.Pos(5, o).Str = Resource.MstDisplay.TXT_YOTO_CD; //用途コード
            excelCreator.Pos(6, o).Str = Resource.MstDisplay.TXT_SEKO_CD; //施工コード
            excelCreator.Pos(7, o).Str = Resource.MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD; //断熱塗装名称CD
            excelCreator.Pos(8, o).Str = Resource.MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD; //断熱塗装摘要CD
            excelCreator.Pos(9, o).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID; //作成者ID
            excelCreator.Pos(10, o).Str = Resource.MstDisplay.TXT_CREATE_DT; //作成日時
            excelCreator.Pos(11, o).Str = Resource.MstDisplay.TXT_CREATE_PG; //作成プログラムID
            excelCreator.Pos(12, o).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID; //更新者ID
            excelCreator.Pos(13, o).Str = Resource.MstDisplay.TXT_UPDATE_DT; //更新日時
            excelCreator.Pos(14, o).Str = Resource.MstDisplay.TXT_UPDATE_PG; //更新プログラムID

            // Moves past the header row.
            o++;

            // Writes the loaded list, not the edit copy, so unsaved grid edits do not appear in
            // the file.
            foreach (UdtMstDannetsuTosoB data in this.mstDannetsuTosoBList)
            {
                // The NO column gets the sheet row number. Example: the third data row is written
                // at o = 3 and numbered 3.
                excelCreator.Pos(0, o).Value = o; //NO
                excelCreator.Pos(1, o).Str = data.MEISHO_CD; //名称CD
                excelCreator.Pos(2, o).Str = data.TEKIYO_CD; //摘要CD
                // A null nullable int converts to an empty string, which the import's TryParse
                // would then reject.
                excelCreator.Pos(3, o).Value = data.KANMIN_KBN.ToString(); //管理区分
                excelCreator.Pos(4, o).Value = data.UCHIBARI_KBN.ToString(); //打抜区分
                excelCreator.Pos(5, o).Str = data.YOTO_CD; //用途コード
                excelCreator.Pos(6, o).Str = data.SEKO_CD; //施工コード
                excelCreator.Pos(7, o).Str = data.DANETSUTOSO_MEISHO_CD; //断熱塗装名称CD
                excelCreator.Pos(8, o).Str = data.DANETSUTOSO_TEKIYO_CD; //断熱塗装摘要CD
                excelCreator.Pos(9, o).Str = data.CREATE_LOGIN_ID; //作成者ID
                // Dates are written as text using DateTime.ToString with the current culture.
                excelCreator.Pos(10, o).Value = data.CREATE_DT.ToString(); //作成日時
                excelCreator.Pos(11, o).Str = data.CREATE_PG; //作成プログラムID
                excelCreator.Pos(12, o).Str = data.UPDATE_LOGIN_ID; //更新者ID
                excelCreator.Pos(13, o).Value = data.UPDATE_DT.ToString(); //更新日時
                excelCreator.Pos(14, o).Str = data.UPDATE_PG; //更新プログラムID
                o++;
            }
            // The method always returns true.
            return true;
        }
        #endregion export関連

        #region メイン画面編集処理

        #region  masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        /// <summary>
        /// スプレッドが新規行モードのときに新規行データを作成する際に発生するイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // A snapshot is taken before the new row is filled, so undo can return to the list
            // without it.
            MakingUndoList();

            //newItem
            UdtMstDannetsuTosoB addData = (UdtMstDannetsuTosoB)e.NewItem;

            // Defaults match AddRowMasterSpread: "I", the project number, the selected node's
            // codes and blank remaining keys.
            addData.UPDATE_CD = "I";
            addData.BUKEN_NO = this.bukenNO.Value;
            // Throws if no tree node is selected, because SelectedItem is cast and dereferenced
            // directly.
            addData.MEISHO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD : null;
            addData.TEKIYO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD : null;
            addData.KANMIN_KBN = null;
            addData.UCHIBARI_KBN = null;
            addData.YOTO_CD = string.Empty;
            addData.SEKO_CD = string.Empty;
            addData.DANETSUTOSO_MEISHO_CD = string.Empty;
            addData.DANETSUTOSO_TEKIYO_CD = string.Empty;

            // The handler is attached after the defaults are set, so setting them does not run
            // mstDannetsuToso_PropertyChanged.
            addData.PropertyChanged += new PropertyChangedEventHandler(this.mstDannetsuToso_PropertyChanged);

            // Any new row marks the master data as changed.
            updateMasterFlg = true;
        }
        #endregion 

        #region mstDannetsuToso_PropertyChanged(object sender, PropertyChangedEventArgs e)

        /// <summary>
        /// Row-level change handler. It keeps the TEKIYO_CD cell consistent with MEISHO_CD, sets
        /// UPDATE_CD and clears redo whenever a row edit happens.
        /// </summary>
        private void mstDannetsuToso_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes of UPDATE_CD and BUKEN_NO do not reach the body.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).UPDATE_CD) &&
                e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).BUKEN_NO))
            {
                // Only a MEISHO_CD change on an existing row counts here; the new-row line is
                // handled by the combo selection handler instead.
                if(e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).MEISHO_CD) &&
                   this.masterSpread.ActiveRowIndex != this.masterSpread.NewRowIndex)
                {
                    // 変更を行ったデータ
                    UdtMstDannetsuTosoB item = this.mstDannetsuTosoBEdit.ElementAt(this.masterSpread.ActiveRowIndex);

                    // Clearing MEISHO_CD also clears TEKIYO_CD and locks the TEKIYO cell, so no
                    // tekiyo can be chosen without a MEISHO.
                    if(string.IsNullOrEmpty(((UdtMstDannetsuTosoB)sender).MEISHO_CD))
                    {
                        this.masterSpread.SelectedItem = (UdtMstDannetsuTosoB)sender;
                        item.TEKIYO_CD = null;
                        this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = true;
                    }
                    else
                    {
                        // With a MEISHO set, the TEKIYO cell is unlocked and the tekiyo combos are
                        // filtered again to match.
                        this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = false;
                        meishoTekiyoShiborikomi();
                    }
                }

                // A change to any of the eight key fields sets UPDATE_CD to "I". Example: editing
                // YOTO_CD on a row loaded from the server turns it into "I".
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).MEISHO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).TEKIYO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).KANMIN_KBN) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).UCHIBARI_KBN) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).YOTO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).SEKO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).DANETSUTOSO_MEISHO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuTosoB)sender).DANETSUTOSO_TEKIYO_CD))
                {
                    ((UdtMstDannetsuTosoB)sender).UPDATE_CD = "I";
                }

                // Changes to any other property set UPDATE_CD to "U", unless the row is already
                // "I".
                if (((UdtMstDannetsuTosoB)sender).UPDATE_CD != "I")
                {
                    ((UdtMstDannetsuTosoB)sender).UPDATE_CD = "U";
                }

                // A new edit clears redo, because its snapshots no longer follow from the current
                // data.
                RedoList.Clear();
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                // Any edit that gets this far marks the data as changed.
                this.updateMasterFlg = true;
            }
        }
        #endregion 

        #region MakingUndoList()
        /// <summary>
        /// Undoに積むための情報を作成
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit collection onto the undo stack. Callers run this before they
            // change the list, so the pushed state is the one to return to.
            this.MyUndoPush(this.mstDannetsuTosoBEdit);
        }
        #endregion MakingUndoList()

        #region PasteInsertMasterData()
        /// <summary>
        /// Pasteのデータを挿入する
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // this.range holds the ranges used by the paste operation; when it is null, nothing is
            // inserted.
            if (this.range != null)
            {
                // The active cell is saved so it can be restored after rows are inserted.
                CellPosition pos = this.masterSpread.ActiveCellPosition;
                //新規行の場合、最終行に新規項目を作成
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    foreach (var range in this.range)
                    {
                        for (var i = 1; i <= range.RowCount; i++)
                        {
                            int selIndex = this.mstDannetsuTosoBEdit.IndexOf((UdtMstDannetsuTosoB)this.masterSpread.SelectedItem);

                            //単票の開始行取得のためプロパティに詰める
                            UdtMstDannetsuTosoB addData = new UdtMstDannetsuTosoB()
                            {
                                UPDATE_CD = "I",
                                BUKEN_NO = this.bukenNO.Value,
                                MEISHO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD : null,
                                TEKIYO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD : null,
                                KANMIN_KBN = null,
                                UCHIBARI_KBN = null,
                                YOTO_CD = string.Empty,
                                SEKO_CD = string.Empty,
                                DANETSUTOSO_MEISHO_CD = string.Empty,
                                DANETSUTOSO_TEKIYO_CD = string.Empty
                            };

                            addData.PropertyChanged += new PropertyChangedEventHandler(this.mstDannetsuToso_PropertyChanged);

                            // On the new-row line, each copied row becomes a blank default row
                            // appended at the end; the key defaults come from the selected tree
                            // node.
                            mstDannetsuTosoBEdit.Add(addData);
                        }
                    }
                }

                //データを行選択している場合、選択行にデータを挿入
                if (this.masterSpread.SelectedItem != null)
                {
                    foreach (var range in this.range)
                    {
                        // Ranges with no rows are skipped.
                        if (range.RowCount > 0)
                        {
                            for (var i = 1; i <= range.RowCount; i++)
                            {
                                //0行目をコピーしたとき
                                int selIndex = this.mstDannetsuTosoBEdit.IndexOf((UdtMstDannetsuTosoB)this.masterSpread.SelectedItem);

                                //単票の開始行取得のためプロパティに詰める
                                UdtMstDannetsuTosoB addData = new UdtMstDannetsuTosoB()
                                {
                                    UPDATE_CD = "I",
                                    BUKEN_NO = this.bukenNO.Value,
                                    MEISHO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD : null,
                                    TEKIYO_CD = (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null) ? ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD : null,
                                    KANMIN_KBN = null,
                                    UCHIBARI_KBN = null,
                                    YOTO_CD = string.Empty,
                                    SEKO_CD = string.Empty,
                                    DANETSUTOSO_MEISHO_CD = string.Empty,
                                    DANETSUTOSO_TEKIYO_CD = string.Empty
                                };

                                // The handler is attached so later edits update UPDATE_CD.
                                addData.PropertyChanged += new PropertyChangedEventHandler(this.mstDannetsuToso_PropertyChanged);

                                // The index is looked up again for each row. While the selected
                                // item stays the same object, each insertion moves it down by one,
                                // so new rows land in order above it. Example: selected at 4,
                                // inserts go to 4 and then 5.
                                mstDannetsuTosoBEdit.Insert(selIndex, addData);
                            }
                        }
                    }
                }

                // The saved active cell is put back after the insertions.
                this.masterSpread.ActiveCellPosition = pos;

                // Inserting pasted rows marks the data as changed.
                updateMasterFlg = true;
            }
        }
        #endregion

        #endregion

        #region 絞込み関連
        /// <summary>
        /// 選択ツリー物件のデータをBindingしてスプレッドに表示する
        /// </summary>
        public override void shiborikomiMstData()
        {
            //masterTreeの選択オブジェクトの取得
            selectedTree = (VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem;

            //ツリーから名称・摘要コードが指定されていない場合は表示情報を表示しない
            if (selectedTree.Tree.MEISHO_CD == null)
            {
                //絞込みしたデータでBinding
                this.mstDannetsuTosoBEdit = new ObservableCollection<UdtMstDannetsuTosoB>();

                //選択データに紐づく名称を使用不可とする
                this.masterSpread.Columns[0].Locked = true;

                //選択データに紐づく摘要を使用不可とする
                this.masterSpread.Columns[1].Locked = true;

                #region spreadのボタン類使用不可設定
                // With the root selected, the grid is bound to an empty list and every editing
                // command is disabled, both in the toolbar and in the footer.
                this.save.IsEnabled = false;
                this.copy.IsEnabled = false;
                this.cut.IsEnabled = false;
                this.pasteInsert.IsEnabled = false;
                this.pasteUpdate.IsEnabled = false;
                this.insert.IsEnabled = false;
                this.delete.IsEnabled = false;
                this.insertFooter.IsEnabled = false;
                this.deleteFooter.IsEnabled = false;
                this.saveFooter.IsEnabled = false;

                // The context menu goes back to import and export only.
                menuItemChange();
                #endregion
            }
            else if (selectedTree.Tree.MEISHO_CD != null && selectedTree.Tree.TEKIYO_CD == null)
            {
                //絞込みしたデータでBinding
                this.mstDannetsuTosoBEdit = new ObservableCollection<UdtMstDannetsuTosoB>();

                //選択データに紐づく名称を使用不可とする
                this.masterSpread.Columns[0].Locked = true;

                //選択データに紐づく摘要を使用不可とする
                this.masterSpread.Columns[1].Locked = true;

                #region spreadのボタン類使用不可設定
                // A level-1 node, which has a MEISHO_CD but no TEKIYO_CD, is treated like the
                // root: no rows and no editing.
                this.save.IsEnabled = false;
                this.copy.IsEnabled = false;
                this.cut.IsEnabled = false;
                this.pasteInsert.IsEnabled = false;
                this.pasteUpdate.IsEnabled = false;
                this.insert.IsEnabled = false;
                this.delete.IsEnabled = false;
                this.insertFooter.IsEnabled = false;
                this.deleteFooter.IsEnabled = false;
                this.saveFooter.IsEnabled = false;

                // Same import and export menu as at the root.
                menuItemChange();
                #endregion
            }
            else
            {

                //絞込みしたデータでBinding
                var searchData = from d in this.mstDannetsuTosoBList
                                 where (d.MEISHO_CD == selectedTree.Tree.MEISHO_CD) &&
                                 (d.TEKIYO_CD == selectedTree.Tree.TEKIYO_CD)
                                 select d;

                // Only a level-2 node, which has both codes, shows rows: those from the loaded
                // list whose MEISHO_CD and TEKIYO_CD equal the node's codes. The matches are
                // passed through CommonUtility.DeepCopy before becoming the edit list.
                this.mstDannetsuTosoBEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstDannetsuTosoB>(searchData));

                // Columns 0 and 1 stay locked even here, because every row in this view already
                // has the node's codes.
                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = true;
                #region spreadのボタン類有効設定
                // Editing commands are enabled only for a level-2 node.
                this.save.IsEnabled = true;
                this.copy.IsEnabled = true;
                this.cut.IsEnabled = true;
                this.pasteInsert.IsEnabled = true;
                this.pasteUpdate.IsEnabled = true;
                this.insert.IsEnabled = true;
                this.delete.IsEnabled = true;
                this.insertFooter.IsEnabled = true;
                this.deleteFooter.IsEnabled = true;
                this.saveFooter.IsEnabled = true;

                // The full context menu with the edit commands is shown only for a level-2 node.
                menuItemChangeLast();
                #endregion
            }
            // Every row in the new edit list gets the change handler attached before the grid is
            // bound.
            foreach (var addData in this.mstDannetsuTosoBEdit)
            {
                addData.PropertyChanged += new PropertyChangedEventHandler(this.mstDannetsuToso_PropertyChanged);
            }
            {
                // Same active-cell save and fallback as in undo and redo.
                CellPosition pos = this.masterSpread.ActiveCellPosition;

                // Binding the grid to the new collection shows the filtered rows, or none.
                this.masterSpread.ItemsSource = mstDannetsuTosoBEdit;

                // Example: a saved row 2 is kept if the rebound grid has 3 or more rows; otherwise
                // the cell goes to (0, 0).
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
            }
            // The tekiyo combos are filtered again for the new node. This also sets up
            // selectedTree, which meishoTekiyoShiborikomi needs.
            meishoTekiyoShiborikomi();
        }

        /// <summary>
        /// スプレッドの名称摘要コンボのコンボボックスが変更されたときに呼び出される処理
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Name and summary combos both raise this event. Name items are recognised by type,
            // and anything else is treated as a summary. A cleared selection carries no item and
            // is ignored.
            if (e.AddedItems.Count == 0)
            {
                // The combo raises this event with no added items when its selection is cleared.
                return;
            }
            // Items from the MEISHO combo come through as UdtMstBuzaiMeisho; anything else gives
            // null and is handled as a tekiyo item.
            UdtMstBuzaiMeisho buzaiMeisho = e.AddedItems[0] as UdtMstBuzaiMeisho;

            // An existing row and the new-row line are handled in different ways.
            if (this.masterSpread.NewRowIndex != this.masterSpread.ActiveRowIndex)
            {
                if (buzaiMeisho != null)
                {
                    // The chosen MEISHO is written to the selected row, its TEKIYO_CD is cleared,
                    // and the TEKIYO cell is unlocked so a matching tekiyo can be picked.
                    UdtMstDannetsuTosoB tgt = (UdtMstDannetsuTosoB)this.masterSpread.SelectedItem;

                    tgt.MEISHO_CD = buzaiMeisho.MEISHO_CD;
                    tgt.TEKIYO_CD = null;
                    this.masterSpread.Cells[this.masterSpread.ActiveRowIndex, 1].Locked = false;
                    // The tekiyo combos are filtered again so the TEKIYO cell offers only entries
                    // for the new MEISHO.
                    meishoTekiyoShiborikomi();
                }
                else
                {
                    // For a tekiyo choice, only TEKIYO_CD on the selected row changes.
                    UdtMstBuzaiTekiyoInf tekiyoInf = e.AddedItems[0] as UdtMstBuzaiTekiyoInf;
                    UdtMstDannetsuTosoB tgt = (UdtMstDannetsuTosoB)this.masterSpread.SelectedItem;
                    // Setting TEKIYO_CD raises the row's change handler, which sets UPDATE_CD.
                    tgt.TEKIYO_CD = tekiyoInf.TEKIYO_CD;
                }
            }
            else if (buzaiMeisho != null)
            {
                //絞込みしたデータでBinding
                this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].Locked = false;
                // On the new-row line, the TEKIYO cell is unlocked and given a combo filtered to
                // the chosen MEISHO.
                var searchData = from s in this.shiborikomiTekiyoInfoList
                                 where (s.MEISHO_CD == buzaiMeisho.MEISHO_CD)
                                 select s;

                // A throwaway instance used only to get property names for the combo paths.
                UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();
                ComboBoxCellType tekiyoShiborikomiCell = new ComboBoxCellType()
                {
                    ItemsSource = searchData,
                    ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM),
                    SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD),
                    ValueType = ComboBoxValueType.SelectedValue
                };
                // The filtered combo applies only to the new-row cell; other rows keep their own
                // combos.
                this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].CellType = tekiyoShiborikomiCell;
                // CommitMstData is inherited and is called here so the new row is committed
                // straight after the MEISHO is chosen.
                CommitMstData();

                // The combos are filtered again after the commit, so the committed row gets its
                // own filtered TEKIYO combo.
                meishoTekiyoShiborikomi();

                // Selects the row just above the new-row line, which is the row that was just
                // committed.
                this.masterSpread.Select(new CellRange((this.masterSpread.NewRowIndex - 1), 0, 1, 1), SelectionType.MultiRange);
            }

            // The MEISHO combo is refreshed after any choice, so it shows the current values
            // again.
            this.meishoCombo.UpdateProperties();
        }

        /// <summary>
        /// ツリーの閉じるボタンが押されたときのイベント定義
        /// </summary>
        public override void masterTreeCloseClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Collapses every node under the wrapper, which includes the root and all levels below
            // it.
            this.meishoTekiyoTreeDataDisp.ChangeTreeExpanded(this.meishoTekiyoTreeDataDisp, false);
        }

        /// <summary>
        /// ツリーの開くボタンが押されたときのイベント定義
        /// </summary>
        public override void masterTreeOpenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Expands every node under the wrapper, including the root.
            this.meishoTekiyoTreeDataDisp.ChangeTreeExpanded(this.meishoTekiyoTreeDataDisp, true);
        }

        /// <summary>
        /// 名称摘要コンボ絞込み抽出
        /// </summary>
        private void meishoTekiyoShiborikomi()
        {

            // 新規行が編集中の場合(名称摘要コンボボックス絞込み)
            if (string.IsNullOrEmpty(selectedTree.Tree.MEISHO_CD))
            {
                // selectedTree is set by shiborikomiMstData, so that method has to run before this
                // one. When the node has no MEISHO_CD, each row gets its own TEKIYO combo filtered
                // by that row's MEISHO_CD.
                for (int i = 0, max = this.mstDannetsuTosoBEdit.Count(); i < max; i++)
                {
                    //新規行が作成されたら、摘要をロック
                    if (this.masterSpread.NewRowIndex - 1 == i)
                    {
                        // When the loop reaches the last data row, the new-row TEKIYO cell is
                        // locked with an empty combo, and that data row's TEKIYO cell is locked
                        // only if its MEISHO_CD is empty.
                        ComboBoxCellType rockCell = new ComboBoxCellType();
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].Locked = true;
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].CellType = rockCell;
                        this.masterSpread.Cells[i, 1].Locked = string.IsNullOrEmpty(this.mstDannetsuTosoBEdit.ElementAt(i).MEISHO_CD);
                    }

                    // The filter for each row uses that row's current MEISHO_CD.
                    UdtMstDannetsuTosoB targetRecord = this.mstDannetsuTosoBEdit.ElementAt(i);

                    //絞込みしたデータでBinding
                    var searchData = from s in this.shiborikomiTekiyoInfoList
                                     where (s.MEISHO_CD == targetRecord.MEISHO_CD)
                                     select s;

                    // A throwaway instance used only to get the combo property names.
                    UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();
                    ComboBoxCellType tekiyoShiborikomiCell = new ComboBoxCellType()
                    {
                        ItemsSource = searchData,
                        ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM),
                        SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD),
                        ValueType = ComboBoxValueType.SelectedValue
                    };
                    // Example: a row with MEISHO_CD A gets only tekiyo entries whose MEISHO_CD is
                    // A. The query is deferred, so it runs whenever the combo reads it.
                    this.masterSpread.Cells[i, 1].CellType = tekiyoShiborikomiCell;
                }
           }
            // 選択ツリーの名称が選ばれている場合
            else
            {

                //絞込みしたデータでBinding
                var searchData = from s in this.shiborikomiTekiyoInfoList
                                 where (s.MEISHO_CD == selectedTree.Tree.MEISHO_CD)
                                 select s;

                UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();
                ComboBoxCellType tekiyoShiborikomiCell = new ComboBoxCellType()
                {
                    ItemsSource = searchData,
                    ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM),
                    SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD),
                    ValueType = ComboBoxValueType.SelectedValue
                };
                // When the node has a MEISHO_CD, a single combo filtered to that code is applied
                // to the whole of column 1.
                this.masterSpread.Columns[1].CellType = tekiyoShiborikomiCell;

            }
        }

        /// <summary>
        /// スプレッドの行編集終了イベント
        /// </summary>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Filters the combos again after each row edit, so every TEKIYO cell matches its row's
            // MEISHO before the data is committed.
            meishoTekiyoShiborikomi();

            // CommitMstData is inherited and runs last, after the combos have been set up again.
            CommitMstData();

        }

        /// <summary>
        /// ContextMenuを変更(編集ファイルオープン直後用)
        /// </summary>
        private void menuItemChange()
        {
            // Builds the import and export menu used when no editable node is selected, the same
            // menu the constructor installs.
            ContextMenu cm = new ContextMenu();
            // This first instance is replaced before use, as in the constructor.
            MenuItem menuItem = new MenuItem();

            // Excel取込
            menuItem = new MenuItem();
            {
                menuItem.Name = "menuImport";
                menuItem.Header = Resource.Display.BTN_IMPORT_EXCEL;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.import_Click);
                cm.Items.Add(menuItem);
            }

            // Excel出力
            menuItem = new MenuItem();
            {
                menuItem.Name = "menuExport";
                menuItem.Header = Resource.Display.BTN_EXPORT_EXCEL;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.export_Click);
                cm.Items.Add(menuItem);
            }

            // Replaces whatever menu the grid had before.
            this.masterSpread.ContextMenu = cm;
        }

        /// <summary>
        /// ContextMenuを変更(編集ファイル起動後用)
        /// </summary>
        private void menuItemChangeLast()
        {
            // Builds the full menu for a level-2 node: copy, cut, the two paste modes, row insert
            // and row delete, then import and export after a separator.
            ContextMenu cm = new ContextMenu();
            MenuItem menuItem;

            // コピー
            {
                menuItem = new MenuItem();
                menuItem.Name = "menuCopy";
                menuItem.Header = Resource.Display.BTN_COPY;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.copy_Click);
                cm.Items.Add(menuItem);
            }

            // カット
            {
                menuItem = new MenuItem();
                menuItem.Name = "menuCut";
                menuItem.Header = Resource.Display.BTN_CUT;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.cut_Click);
                cm.Items.Add(menuItem);
            }

            // 行挿入貼り付け
            {
                menuItem = new MenuItem();
                menuItem.Name = "pasteInsert";
                menuItem.Header = Resource.Display.BTN_PASTE_INSERT;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.pasteInsert_Click);
                cm.Items.Add(menuItem);
            }

            // 上書き貼付け
            {
                menuItem = new MenuItem();
                menuItem.Name = "pasteUpdate";
                menuItem.Header = Resource.Display.BTN_PASTE_OVERWRITE;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.pasteUpdate_Click);
                cm.Items.Add(menuItem);
            }

            // 行挿入
            {
                menuItem = new MenuItem();
                menuItem.Name = "menuInsert";
                menuItem.Header = Resource.Display.BTN_ADD_ROW;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.insert_Click);
                cm.Items.Add(menuItem);
            }

            // 行削除
            {
                menuItem = new MenuItem();
                menuItem.Name = "menuDelete";
                menuItem.Header = Resource.Display.BTN_DEL_ROW;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.delete_Click);
                cm.Items.Add(menuItem);
            }

            // The separator divides the row editing commands from the Excel commands.
            Separator menuSeparator = new Separator();
            cm.Items.Add(menuSeparator);

            // Excel取込
            {
                menuItem = new MenuItem();
                menuItem.Name = "menuImport";
                menuItem.Header = Resource.Display.BTN_IMPORT_EXCEL;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.import_Click);
                cm.Items.Add(menuItem);
            }

            // Excel出力
            {
                menuItem = new MenuItem();
                menuItem.Name = "menuExport";
                menuItem.Header = Resource.Display.BTN_EXPORT_EXCEL;
                menuItem.Click += new System.Windows.RoutedEventHandler(this.export_Click);
                cm.Items.Add(menuItem);
            }

            // This menu stays in place until shiborikomiMstData selects a node that is not level
            // 2.
            this.masterSpread.ContextMenu = cm;
        }
        #endregion
    }
}
