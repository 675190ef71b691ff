/*
 * Maintains the master rows keyed by SHUMOKU_CD, KAMOKU_CD and YOTO_CD for the generation chosen
 * in sedaiList, shown in a spread grid filtered by a two-level tree. GetMasterData loads the
 * lookup lists, the tree and the rows from web services, and shiborikomiMstData then deep-copies
 * the rows matching the selected tree node into mstKamokuYotoEdit, which becomes the grid's
 * ItemsSource. Inserts, pastes and cell edits mark rows through UPDATE_CD ("I" or "U") in
 * mstKamokuYoto_PropertyChanged, and snapshots of mstKamokuYotoEdit go through MyUndoPush and
 * MyRedoPush for undo and redo. UpdateMasterData rejects blank or duplicate keys before sending
 * the edit list to WriteMstKamokuYoto. ImportMasterDataMain reads rows from a workbook and sends
 * them in a single write, while ExportMasterDataMain writes mstKamokuYotoList to a new workbook
 * whose layout the import reads back. Each row's KAMOKU_CD combo is narrowed to the entries of
 * shiborikomiKamokuList that share the row's or the node's SHUMOKU_CD.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 科目用途マスタメンテナンスクラスです。
    /// </summary>
    public partial class K0E0_003_KamokuYotoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// マスタデータ詳細リスト
        /// </summary>
        public IEnumerable<UdtMstKamokuYoto> mstKamokuYotoList { get; set; }

        /// <summary>
        /// マスタデータ編集リスト
        /// </summary>
        public ObservableCollection<UdtMstKamokuYoto> mstKamokuYotoEdit { get; set; }

        /// <summary>
        /// 種目科目細目ツリーデータ
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData { get; set; }

        /// <summary>
        /// 種目科目細目ツリーデータ(表示用)
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeDataDisp { get; set; }

        /// <summary>
        /// 取込用マスタデータリスト
        /// </summary>
        private List<UdtMstKamokuYoto> importMstKamokuYotoList { get; set; }

        /// <summary>
        /// 種目コンボ
        /// </summary>
        private ComboBoxCellType shumokuCombo { get; set; }

        /// <summary>
        /// 科目コンボ
        /// </summary>
        private ComboBoxCellType kamokuCombo { get; set; }

        /// <summary>
        /// ツリーで選択されている種目科目
        /// </summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }

        /// <summary>
        /// 絞込時の科目リスト
        /// </summary>
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">画面モード</param>
        public K0E0_003_KamokuYotoMasterMaintenance(WindowMode _mode)
            : base(18, _mode, false)
        {
            InitializeComponent();
            this.Title = MstDisplay.WIN_K0E0_003;

            // Sets the default name offered by the save dialog for the exported master file.
            this.savediag.FileName = MstFiles.FILE_MST_KAMOKU_YOTO;
            // The list is created here so that GetMasterData and ImportMasterDataMain can call
            // Clear on it without a null check.
            this.importMstKamokuYotoList = new List<UdtMstKamokuYoto>();

            // This handler serves both combo columns: it copies the picked SHUMOKU_CD or KAMOKU_CD
            // into the row and narrows the KAMOKU choices.
            this.masterSpread.ComboBoxCellSelectionChanged += new SelectionChangedEventHandler(masterSpread_ComboBoxCellSelectionChanged);
            // After each committed row edit, the KAMOKU narrowing is reapplied and the data is
            // committed.
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(masterSpread_RowEditEnded);
        }

        /// <summary>
        /// 画面起動時にマスタデータを取得する処理
        /// </summary>
        public override async void GetMasterData()
        {
            this.masterSpread.Focus();
            // Drops any rows left over from an earlier import, so they cannot mix with the
            // reloaded data.
            this.importMstKamokuYotoList.Clear();

            // The generation combo is filled only once. Later calls reuse its items, and every
            // service call below casts its SelectedValue to int, so a selection must exist by
            // then.
            if (this.sedaiList.ItemsSource == null)
            {
                await this.settingSedaiCombo();
            }

            // ComboChengeFlg decides whether the lookup lists and the tree are reloaded. When it
            // is false, only the master rows are fetched again, and the flag is set back to false
            // at the end.
            if (this.ComboChengeFlg == true)
            {
                // shumokuCombo is created in settingSpreadField, so that method has to run before
                // this reload. On failure the helper shows an error, closes the window and returns
                // null, and that null is assigned here as it is.
                ComboBoxCellType comboBox = this.shumokuCombo;
                IEnumerable<UdtMstShumoku> list = await this.getShumokuList();
                comboBox.ItemsSource = list;
                IEnumerable<UdtMstKamoku> kamoku = await this.getKamokuList();
                // The full KAMOKU list is kept here. The narrowing methods filter it by SHUMOKU_CD
                // for each row or tree node instead of calling the service again.
                this.shiborikomiKamokuList = kamoku;
                this.kamokuCombo.ItemsSource = this.shiborikomiKamokuList;
            }

            IEnumerable<UdtMstKamokuYoto> kamokuYotoList = await this.getMstKamokuYoto();
            // A null result means the service call failed and the window is already closing.
            // Returning here skips the filtering and leaves ComboChengeFlg unchanged.
            if (kamokuYotoList == null)
            {
                return;
            }
            // This is the unfiltered copy from the server. The grid never binds to it directly; it
            // only receives deep copies through shiborikomiMstData.
            this.mstKamokuYotoList = kamokuYotoList;

            if (this.ComboChengeFlg == true)
            {
                // The tree is rebuilt only under the same condition as the lookup lists, so it
                // stays in step with the generation they were loaded for.
                await this.getMasterMainteTree();
            }


            // shiborikomiMstData reads masterTree.SelectedItem, so the tree must have a selected
            // node at this point; maikingTree selects the "all" root node.
            this.shiborikomiMstData();

            //更新、取消ボタンを通常に戻す
            this.shumokuCombo.UpdateProperties();
            // refreshMasterFlg and the flag reset run only after a successful load.
            this.refreshMasterFlg();
            this.ComboChengeFlg = false;
        }

        /// <summary>
        /// 種目マスタを取得するWSを呼び出し、種目リストを返します。
        /// </summary>
        /// <returns>種目リスト</returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList()
        {
            EsHttpClient client = EsHttpClient.Instance;

            // The key carries the current generation and a single parameter entry whose three
            // codes are all null.
            WsMstShumokuKamokuSaimokuKey wsMstShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            wsMstShumokuKamokuSaimokuKey.SEDAI_NO = (int)this.sedaiList.SelectedValue;

            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm();
            prm.SHUMOKU_CD = null;
            prm.KAMOKU_CD = null;
            prm.SAIMOKU_CD = null;
            wsMstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { prm };
            // 検索用WSを呼び出し
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", wsMstShumokuKamokuSaimokuKey);

            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status text is null or is not a member name of the enum. A
            // parsed ERROR status and a missing response body are both treated as failure, and the
            // body is deserialized once here and again below.
            if ((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response) == null)
            {
                // マスタ検索中にエラーが発生しました
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before null is returned, so callers must check for null and
                // stop working with the form.
                this.Close();

                return null;
            }

            IEnumerable<UdtMstShumoku> list = ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);

            return list;
        }

        /// <summary>
        /// 科目マスタを取得するWSを呼び出し、科目リストを返します。
        /// </summary>
        /// <returns>科目リスト</returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList()
        {
            EsHttpClient client = EsHttpClient.Instance;

            // The request has the same shape as in getShumokuList; only the service method
            // differs.
            WsMstShumokuKamokuSaimokuKey wsMstShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            wsMstShumokuKamokuSaimokuKey.SEDAI_NO = (int)this.sedaiList.SelectedValue;

            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm();
            prm.SHUMOKU_CD = null;
            prm.KAMOKU_CD = null;
            prm.SAIMOKU_CD = null;
            wsMstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { prm };
            // 検索用WSを呼び出し
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", wsMstShumokuKamokuSaimokuKey);

            string status = ServiceUtility.GetStatus(response);

            // The same failure rule applies here: an ERROR status or an empty body shows the
            // message, closes the window and yields null.
            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
            {
                // マスタ検索中にエラーが発生しました
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();

                return null;
            }

            IEnumerable<UdtMstKamoku> list = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);

            return list;
        }

        /// <summary>
        /// 種目科目細目コードツリーデータを取得するWSを呼び出し、種目科目細目コードツリーデータを保持。
        /// </summary>
        /// <returns>保持完了時はtrue</returns>
        public override async Task<bool> getTreeData()
        {
            // Unlike the two lookup helpers, this one stores its result in shumokuKamokuTreeData
            // rather than returning it. setTreeViewItem later reads that field to build the nodes.
            EsHttpClient client = EsHttpClient.Instance;

            WsMstShumokuKamokuSaimokuKey wsMstShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            wsMstShumokuKamokuSaimokuKey.SEDAI_NO = (int)this.sedaiList.SelectedValue;

            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm();
            prm.SHUMOKU_CD = null;
            prm.KAMOKU_CD = null;
            prm.SAIMOKU_CD = null;
            wsMstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { prm };
            // 検索用WSを呼び出し
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstKamokuYoto.svc/GetMstShuKaSaimokuTree", wsMstShumokuKamokuSaimokuKey);

            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), status) == ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response) == null)
            {
                // マスタ検索中にエラーが発生しました
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();

                // false tells the caller that the tree data was not stored and the window is
                // closing.
                return false;
            }
            this.shumokuKamokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response);

            return true;
        }

        /// <summary>
        /// サーバーからマスタデータを取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamokuYoto>> getMstKamokuYoto()
        {
            // The master rows are requested with the generation number alone, sent as a nullable
            // int instead of a key object.
            EsHttpClient client = EsHttpClient.Instance;

            // 検索用WSを呼び出し
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstKamokuYoto.svc/GetMstKamokuYotoList", (int?)(int)this.sedaiList.SelectedValue);

            string status = ServiceUtility.GetStatus(response);

            // ERROR or an empty body shows the fetch error, closes the window and returns null.
            // GetMasterData stops on that null.
            if ((ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO), status) == ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamokuYoto>>(response) == null)
            {
                // マスタ検索中にエラーが発生しました
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();

                return null;
            }

            IEnumerable<UdtMstKamokuYoto> list = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamokuYoto>>(response);
            return list;
        }
        #endregion

        #region マスタメンテツリー
        /// <summary>
        /// ツリーを構築して種目科目構造を階層で表示します。
        /// </summary>
        public override void maikingTree()
        {
            #region 種目科目

            // A synthetic root with KAISO_NO null and every code null. A null KAISO_NO makes
            // setTreeViewItem collect the level-1 rows under it, and a null SHUMOKU_CD makes
            // shiborikomiMstData show every row when this node is selected.
            VmTree<UdtShumokuKamokuSaimokuTree> shumokuData = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            shumokuData.Tree.KAISO_NO = null;
            shumokuData.Tree.SHUMOKU_CD = null;
            shumokuData.Tree.KAMOKU_CD = null;
            shumokuData.Tree.SAIMOKU_CD = null;
            shumokuData.Tree.KOMOKU_NM = Display.TXT_ALL;
            // This node starts out selected, so masterTree.SelectedItem is set before
            // shiborikomiMstData first reads it.
            shumokuData.IsSelected = true;

            // Fills the root's children recursively from shumokuKamokuTreeData, which getTreeData
            // must have loaded first.
            this.setTreeViewItem(shumokuData);

            // A hidden outer container whose only child is the "all" node. The expand and collapse
            // handlers start from this object.
            this.shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            this.shumokuKamokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { shumokuData };

            // Only the container's children are bound, so the "all" node is the single top-level
            // item in the view.
            this.masterTree.ItemsSource = this.shumokuKamokuTreeDataDisp.Children;

            #endregion
        }

        /// <summary>
        /// 種目科目ツリーアイテムをセットします。
        /// </summary>
        /// <param name="root">ツリーROOT</param>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> list = null;

            // The level to fetch depends on the parent. A null KAISO_NO gives level-1 rows ordered
            // by DISP_NO, and level 1 gives level-2 rows with the parent's SHUMOKU_CD. Example: a
            // root, then a level-1 node with SHUMOKU_CD "01", then the level-2 rows whose
            // SHUMOKU_CD is "01". Any other level ends the recursion, so the tree is at most three
            // deep.
            if (!root.Tree.KAISO_NO.HasValue) { list = this.shumokuKamokuTreeData.Where(row => row.KAISO_NO == 1 && row.KAISO_NO.HasValue).OrderBy(row => row.DISP_NO); }
            else if (root.Tree.KAISO_NO == 1 && root.Tree.KAISO_NO.HasValue) { list = this.shumokuKamokuTreeData.Where(row => row.KAISO_NO == 2 && row.KAISO_NO.HasValue && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD).OrderBy(row => row.DISP_NO); }
            else { return; }

            ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> childrenList = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();

            foreach (UdtShumokuKamokuSaimokuTree data in list)
            {
                VmTree<UdtShumokuKamokuSaimokuTree> tree = new VmTree<UdtShumokuKamokuSaimokuTree>(data);
                childrenList.Add(tree);
                // 再帰処理
                this.setTreeViewItem(tree);
            }

            // Children is assigned even when the list is empty, so a level-1 node without level-2
            // rows gets an empty collection.
            root.Children = childrenList;
        }
        #endregion

        #region カスタムスプレッドシートのセット
        /// <summary>
        /// カスタムスプレッドシートを権限とパターンごとにセットする。
        /// </summary>
        public override void settingSpreadField()
        {
            // All three modes build the same five columns: SHUMOKU_CD combo, KAMOKU_CD combo,
            // YOTO_CD text, and hidden UPDATE_CD and SEDAI_NO. READ and REFERENCE lock the first
            // three columns, and only WRITE sets input limits on YOTO_CD. Any other WindowMode
            // value matches no case and leaves the columns as they were.
            const int BASE_INDEX = 0;               // 基点列
            // These empty instances only serve as targets for the lambdas passed to
            // GetPropertyName, so bindings and paths follow property renames.
            UdtMstKamokuYoto udt = new UdtMstKamokuYoto();
            UdtMstShumoku shumoku = new UdtMstShumoku();
            UdtMstKamoku kamoku = new UdtMstKamoku();

            switch (this.myMode)
            {
                case WindowMode.READ:
                {
                    #region READ
                    #region 編集・マスタ出力

                    this.masterSpread.ColumnCount = 5;

                    // The combo is kept in a field so that GetMasterData can fill its ItemsSource
                    // after the columns exist.
                    this.shumokuCombo = new ComboBoxCellType();
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);

                    this.masterSpread.Columns[BASE_INDEX + 0].CellType = this.shumokuCombo;
                    // With SelectedValue as the value type, the cell holds SHUMOKU_CD rather than
                    // the list object, which matches the SHUMOKU_CD binding of the column.
                    this.shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    Binding bind1 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 0].DataField = new BindingDataField() { Binding = bind1 };
                    this.masterSpread.Columns[BASE_INDEX + 0].Header = Display.TXT_SHUMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[BASE_INDEX + 0].Width = 120;
                    this.masterSpread.Columns[BASE_INDEX + 0].Locked = true;

                    // This column-level KAMOKU combo is later replaced, per row or per column, by
                    // the narrowed combos built in shumokuKamokuShiborikomi.
                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);

                    this.masterSpread.Columns[BASE_INDEX + 1].CellType = this.kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    Binding bind2 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 1].DataField = new BindingDataField() { Binding = bind2 };
                    this.masterSpread.Columns[BASE_INDEX + 1].Header = Display.TXT_KAMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[BASE_INDEX + 1].Width = 120;
                    this.masterSpread.Columns[BASE_INDEX + 1].Locked = true;

                    Binding bind3 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YOTO_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 2].DataField = new BindingDataField() { Binding = bind3 };
                    this.masterSpread.Columns[BASE_INDEX + 2].Header = MstDisplay.TXT_YOTO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[BASE_INDEX + 2].Width = 120;
                    TextCellType text3 = new TextCellType();
                    this.masterSpread.Columns[BASE_INDEX + 2].CellType = text3;
                    this.masterSpread.Columns[BASE_INDEX + 2].Locked = true;

                    // UPDATE_CD and SEDAI_NO are bound but hidden, so each row carries its change
                    // mark and generation through grid edits without showing them.
                    Binding bind4 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 3].DataField = new BindingDataField() { Binding = bind4 };
                    this.masterSpread.Columns[BASE_INDEX + 3].Width = 100;
                    this.masterSpread.Columns[BASE_INDEX + 3].IsVisible = false;
                    Binding bind5 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)), };
                    this.masterSpread.Columns[BASE_INDEX + 4].DataField = new BindingDataField() { Binding = bind5 };
                    this.masterSpread.Columns[BASE_INDEX + 4].Width = 100;
                    this.masterSpread.Columns[BASE_INDEX + 4].IsVisible = false;
                    #endregion
                    #endregion
                    break;
                }
                case WindowMode.WRITE:
                {
                    #region WRITE
                    #region 編集

                    // The layout is the same as READ, but without Locked on the first three
                    // columns, so rows can be edited here.
                    this.masterSpread.ColumnCount = 5;

                    this.shumokuCombo = new ComboBoxCellType();
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    this.masterSpread.Columns[BASE_INDEX + 0].CellType = this.shumokuCombo;
                    this.shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    Binding bind1 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 0].DataField = new BindingDataField() { Binding = bind1 };
                    this.masterSpread.Columns[BASE_INDEX + 0].Header = Display.TXT_SHUMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[BASE_INDEX + 0].Width = 120;

                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    this.masterSpread.Columns[BASE_INDEX + 1].CellType = this.kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    Binding bind2 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 1].DataField = new BindingDataField() { Binding = bind2 };
                    this.masterSpread.Columns[BASE_INDEX + 1].Header = Display.TXT_KAMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[BASE_INDEX + 1].Width = 120;

                    Binding bind3 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YOTO_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 2].DataField = new BindingDataField() { Binding = bind3 };
                    this.masterSpread.Columns[BASE_INDEX + 2].Header = MstDisplay.TXT_YOTO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[BASE_INDEX + 2].Width = 120;
                    TextCellType text3 = new TextCellType();
                    // YOTO_CD is limited to three letters with the input method turned off, and
                    // the "9Aa" format sets which character kinds the cell accepts. The import
                    // applies the same three-character limit.
                    text3.MaxLength = 3;
                    text3.MaxLengthUnit = LengthUnit.Letter;
                    text3.IsInputMethodEnabled = true;
                    text3.Format = "9Aa";
                    text3.ImeState = InputMethodState.Off;
                    this.masterSpread.Columns[BASE_INDEX + 2].CellType = text3;

                    Binding bind4 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 3].DataField = new BindingDataField() { Binding = bind4 };
                    this.masterSpread.Columns[BASE_INDEX + 3].Width = 100;
                    this.masterSpread.Columns[BASE_INDEX + 3].IsVisible = false;
                    Binding bind5 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)), };
                    this.masterSpread.Columns[BASE_INDEX + 4].DataField = new BindingDataField() { Binding = bind5 };
                    this.masterSpread.Columns[BASE_INDEX + 4].Width = 100;
                    this.masterSpread.Columns[BASE_INDEX + 4].IsVisible = false;
                    #endregion
                    #endregion
                    break;
                }
                case WindowMode.REFERENCE:
                {
                    #region REFERENCE
                    #region 編集・マスタ出力

                    // The layout is the same as READ: the key columns are locked and the hidden
                    // columns carry UPDATE_CD and SEDAI_NO.
                    this.masterSpread.ColumnCount = 5;

                    this.shumokuCombo = new ComboBoxCellType();
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);

                    this.masterSpread.Columns[BASE_INDEX + 0].CellType = this.shumokuCombo;
                    this.shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    Binding bind1 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 0].DataField = new BindingDataField() { Binding = bind1 };
                    this.masterSpread.Columns[BASE_INDEX + 0].Header = Display.TXT_SHUMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[BASE_INDEX + 0].Width = 120;
                    this.masterSpread.Columns[BASE_INDEX + 0].Locked = true;

                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);

                    this.masterSpread.Columns[BASE_INDEX + 1].CellType = this.kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    Binding bind2 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 1].DataField = new BindingDataField() { Binding = bind2 };
                    this.masterSpread.Columns[BASE_INDEX + 1].Header = Display.TXT_KAMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[BASE_INDEX + 1].Width = 120;
                    this.masterSpread.Columns[BASE_INDEX + 1].Locked = true;

                    Binding bind3 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YOTO_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 2].DataField = new BindingDataField() { Binding = bind3 };
                    this.masterSpread.Columns[BASE_INDEX + 2].Header = MstDisplay.TXT_YOTO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[BASE_INDEX + 2].Width = 120;
                    TextCellType text3 = new TextCellType();
                    this.masterSpread.Columns[BASE_INDEX + 2].CellType = text3;
                    this.masterSpread.Columns[BASE_INDEX + 2].Locked = true;

                    Binding bind4 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)), };
                    this.masterSpread.Columns[BASE_INDEX + 3].DataField = new BindingDataField() { Binding = bind4 };
                    this.masterSpread.Columns[BASE_INDEX + 3].Width = 100;
                    this.masterSpread.Columns[BASE_INDEX + 3].IsVisible = false;

                    Binding bind5 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)), };
                    this.masterSpread.Columns[BASE_INDEX + 4].DataField = new BindingDataField() { Binding = bind5 };
                    this.masterSpread.Columns[BASE_INDEX + 4].Width = 100;
                    this.masterSpread.Columns[BASE_INDEX + 4].IsVisible = false;
                    #endregion
                    #endregion
                    break;
                }
            }

            #region ツリー
            // vmTree is only used to get the name of the Children property for the binding below.
            VmTree<UdtShumokuKamokuSaimokuTree> vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            {
                // ItemsControl.ItemTemplate では、一つのコレクションの項目に対する DataTemplate だけ指定できます。
                // その項目に含まれるもう一つのコレクションを DataTemplate で展開指定する場合は、
                // HierarchicalDataTemplate を指定します。
                HierarchicalDataTemplate dt = new HierarchicalDataTemplate();
                {
                    // 子のコレクションのバインド先を ItemsSource コレクションのバインド先としてバインドする必要があります。
                    Binding dataBind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmTree.Children)) };
                    dt.ItemsSource = dataBind;
                    {
                        FrameworkElementFactory tb = new FrameworkElementFactory(typeof(TextBlock));
                        // This path is a plain string, so a rename of Tree or KOMOKU_NM is not
                        // caught the way the GetPropertyName paths are.
                        tb.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
                        dt.VisualTree = tb;

                        // ItemsControl.ItemTemplate に HierarchicalDataTemplate を指定することで、
                        // ItemsTemplate 以下のツリー構造を展開することができます。
                        // ここで指定するバインドパスは、通常の DataTemplate と同じように、現在の項目 (DataContext) からの相対パスになります。
                        this.masterTree.ItemTemplate = dt;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 最新のマスタデータを指定された検索条件で検索し、権限に応じてデータをスプレッドシートに流す処理
        /// </summary>
        public override void SearchMasterData()
        {
            // The search itself runs in the base class against the grid.
            this.searchSpread(this.masterSpread);
        }
        #endregion

        #region マスター更新処理
        /// <summary>
        /// 更新ボタンクリック
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            // The order matters. Blank keys are rejected first because primaryCheck calls Trim on
            // every code and would fail on a null one.
            if (this.checkKeyKomoku() > 0)
            {
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // A non-null result carries the trimmed codes of the first duplicated key found.
            UdtMstKamokuYoto cnt = primaryCheck(mstKamokuYotoEdit);

            if (cnt != null)
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_SHUMOKU_KAMOKU_YOTO_CD), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Moves the selection to the first edited row whose trimmed codes equal the
                // duplicate key, then highlights starting from the active row.
                this.masterSpread.SelectedItem = this.mstKamokuYotoEdit.Where(ii => cnt.YOTO_CD == ii.YOTO_CD.Trim() && cnt.SHUMOKU_CD == ii.SHUMOKU_CD.Trim() && cnt.KAMOKU_CD == ii.KAMOKU_CD.Trim()).FirstOrDefault();
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Normal);
                return false;
            }

            // 更新用WSを呼び出し
            WsMstMainteKamokuYoto updateDataList = this.makingUpdateData();
            // Validation has passed, so the edit list and the selected node's codes go out in a
            // single write. A failed write keeps the edits and returns false.
            if (await this.writeMstData(updateDataList) == false)
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        #region 更新処理

        /// <summary>
        /// 正主キー重複を確認
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private UdtMstKamokuYoto primaryCheck(IEnumerable<UdtMstKamokuYoto> list)
        {
            // Rows are grouped on the trimmed triple of codes. For example, ("01","0001","A1 ")
            // and ("01","0001","A1") fall into one group with Num 2.
            var count = from aa in list
                        group aa by new
                        {
                            SHUMOKU = aa.SHUMOKU_CD.Trim(),
                            KAMOKU = aa.KAMOKU_CD.Trim(),
                            YOTO = aa.YOTO_CD.Trim()
                        } into item
                        select new
                        {
                            item.Key,
                            Num = item.Count()
                        };

            // Groups come out in order of first appearance, so the first key that is duplicated in
            // list order is the one reported.
            foreach (var item in count)
            {
                if (item.Num > 1)
                {
                    UdtMstKamokuYoto cnt = new UdtMstKamokuYoto()
                    {
                        SHUMOKU_CD = item.Key.SHUMOKU,
                        KAMOKU_CD = item.Key.KAMOKU,
                        YOTO_CD = item.Key.YOTO
                    };
                    // Only the three codes are filled in, so callers must match rows by code and
                    // not by reference.
                    return cnt;
                }
            }

            // null means that no key occurs twice; an empty list also returns null.
            return null;
        }

        /// <summary>
        /// 必須キー未入力を確認
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // Counts rows with a null or empty code. Whitespace-only codes pass this check, and
            // primaryCheck then trims them.
            int count = (from mstData in mstKamokuYotoEdit
                         where string.IsNullOrEmpty(mstData.YOTO_CD)
                         || string.IsNullOrEmpty(mstData.SHUMOKU_CD)
                         || string.IsNullOrEmpty(mstData.KAMOKU_CD)
                         select mstData).ToList().Count;

            return count;
        }

        /// <summary>
        /// 更新用WSに渡すデータを作る
        /// </summary>
        /// <returns>更新用WSのDataObject</returns>
        private WsMstMainteKamokuYoto makingUpdateData()
        {
            WsMstMainteKamokuYoto updateData = new WsMstMainteKamokuYoto();

            // The generation is taken from the rows, edited or loaded: when the save runs on a
            // generation change, the combo already shows the new one.
            updateData.SEDAI_NO = this.mstKamokuYotoEdit.Concat(this.mstKamokuYotoList).Select(d => d.SEDAI_NO).DefaultIfEmpty((int)this.sedaiList.SelectedValue).First();
            // ToList takes a copy, so later grid edits do not change the list being sent.
            updateData.KamokuYotoPrm = mstKamokuYotoEdit.ToList();

            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm();
            // When SelectedTreeObj is set, the codes come from its OldValue node rather than from
            // the current selection. That is the node whose rows mstKamokuYotoEdit still holds.
            if (this.SelectedTreeObj != null)
            {
                VmTree<UdtShumokuKamokuSaimokuTree> tree = (VmTree<UdtShumokuKamokuSaimokuTree>)this.SelectedTreeObj.OldValue;
                prm.SHUMOKU_CD = tree.Tree.SHUMOKU_CD;
                prm.KAMOKU_CD = tree.Tree.KAMOKU_CD;
            }
            else
            {
                // Without a pending tree change, the current node is used. The "all" node gives
                // null SHUMOKU_CD and KAMOKU_CD.
                prm.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                prm.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
            }
            IEnumerable<UdtShumokuKamokuSaimokuPrm> list = new List<UdtShumokuKamokuSaimokuPrm>() { prm };
            updateData.ShumokuKamokuSaimokuPrm = list;

            return updateData;
        }

        /// <summary>
        /// マスタデータを更新する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> writeMstData(WsMstMainteKamokuYoto updateDataList)
        {
            EsHttpClient client = EsHttpClient.Instance;

            // 更新用WSを呼び出し
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstKamokuYoto.svc/WriteMstKamokuYoto", updateDataList);

            string status = ServiceUtility.GetStatus(response);

            // Only ERROR counts as failure. Any other member of the enum is treated as success,
            // and the response body is not read. An unknown status text makes Enum.Parse throw.
            if ((ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO), status) == ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO.ERROR) { return false; }

            return true;
        }
        #endregion

        #region 編集操作処理
        /// <summary>
        /// 行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is handled differently below: later ranges select the row
            // one below their starting row.
            CellRange sRange = this.masterSpread.SelectedRanges[0];
            foreach (CellRange item in this.masterSpread.SelectedRanges)
            {
                // When the active row is the grid's new-row slot, rows are appended for the first
                // range only, and the method returns.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    for (int i = 0; i < item.RowCount; i++)
                    {
                        // New rows are marked "I" and stamped with the current generation. The
                        // tree node's SHUMOKU_CD and KAMOKU_CD are copied only when they are
                        // non-null, so under the "all" node both stay unset.
                        UdtMstKamokuYoto addData = new UdtMstKamokuYoto();
                        addData.UPDATE_CD = "I";
                        addData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                        {
                            addData.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }

                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                        {
                            addData.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }
                        // Subscribing here makes later edits to the added row update its mark,
                        // clear redo and raise updateMasterFlg.
                        addData.PropertyChanged += this.mstKamokuYoto_PropertyChanged;
                        this.mstKamokuYotoEdit.Add(addData);
                    }
                    return;
                }
                else
                {
                    if (item == sRange)
                    {
                        this.masterSpread.Select(new CellRange(item.Row, -1, 1, 1), SelectionType.Normal);
                    }
                    else
                    {
                        this.masterSpread.Select(new CellRange(item.Row + 1, -1, 1, 1), SelectionType.Normal);
                    }
                    // The insert index is looked up in the edit list, not taken from the grid row
                    // number, so it stays valid while the grid is bound to that list.
                    int insertpoint = this.mstKamokuYotoEdit.IndexOf((UdtMstKamokuYoto)this.masterSpread.SelectedItem);
                    for (int i = 0; i < item.RowCount; i++)
                    {
                        UdtMstKamokuYoto addData = new UdtMstKamokuYoto();
                        addData.UPDATE_CD = "I";
                        addData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                        {
                            addData.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }

                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                        {
                            addData.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }
                        addData.PropertyChanged += this.mstKamokuYoto_PropertyChanged;
                        // Every row goes in at the same index, which pushes the earlier ones down.
                        // For example, with the selected row at index 3 and RowCount 2, the two
                        // new rows end up at 3 and 4 and the selected row moves to 5.
                        this.mstKamokuYotoEdit.Insert(insertpoint, addData);
                    }
                }
            }
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // The current list goes onto the redo stack before it is replaced, so redo can return
            // to it.
            if (this.UndoList.Count > 0)
            {
                // 現在のデータをRedo用スタックに格納
                this.MyRedoPush(this.mstKamokuYotoEdit);

                // Undo用スタックからデータを復元し表示画面に格納
                this.mstKamokuYotoEdit = (ObservableCollection<UdtMstKamokuYoto>)this.MyUndoPop();
                // Handlers are attached again on every restored row, so that edits made after undo
                // still set UPDATE_CD and the flags.
                foreach (var item in this.mstKamokuYotoEdit)
                {
                    item.PropertyChanged += this.mstKamokuYoto_PropertyChanged;
                }

                // カレントセル位置を記憶しておく
                CellPosition pos = this.masterSpread.ActiveCellPosition;

                // The grid is rebound because mstKamokuYotoEdit now refers to a different
                // collection.
                this.masterSpread.ItemsSource = this.mstKamokuYotoEdit;

                // カレントセル位置を復元
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // The undo controls are disabled when the stack runs empty. updateMasterFlg is
                // cleared only when undoFlg is false.
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;

                    if (!this.undoFlg)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                // 更新データ編集画面状態保持用Undoリスト作成
                this.MakingUndoList();

                this.mstKamokuYotoEdit = (ObservableCollection<UdtMstKamokuYoto>)this.MyRedoPop();
                // The restored rows get the change handler again, for the same reason as in
                // UndoMasterData.
                foreach (var item in this.mstKamokuYotoEdit)
                {
                    item.PropertyChanged += this.mstKamokuYoto_PropertyChanged;
                }

                // カレントセル位置を記憶しておく
                CellPosition pos = this.masterSpread.ActiveCellPosition;

                this.masterSpread.ItemsSource = this.mstKamokuYotoEdit;

                // カレントセル位置を復元
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                // Any redo leaves unsaved changes, so updateMasterFlg is always set.
                this.updateMasterFlg = true;
            }
        }
        #endregion
        #region 取込・出力
        /// <summary>
        /// マスタ取込
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Clearing the list first keeps rows from an earlier failed import out of this one.
            this.importMstKamokuYotoList.Clear();

            // 大元Exceteテンプレート用のディレクトリが存在するか
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KAMOKU_YOTO);

            using (Stream inputStream = this.opendiag.OpenFile())
            {
                // File.Copy without the overwrite flag throws if excelForPrint's file already
                // exists. The workbook is read from this copy and not from the chosen file.
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                this.excelCreator.SheetNo = 0;

                // Shift_JIS byte counts make double-byte characters count as two. For example,
                // "01" is 2 bytes and is accepted as SHUMOKU_CD, while "001" (3 bytes) or a single
                // double-byte character followed by another character is rejected.
                Encoding enc = Encoding.GetEncoding("Shift_JIS");
                String message = null;// 桁数を超過するとメッセージを出す、超過してなければマスタに入れる
                System.Drawing.Point max = this.excelCreator.GetMaxArea();

                // Row 0 is skipped as the header, and the loop runs up to the last used row
                // reported by GetMaxArea. Columns 1 to 3 match the SHUMOKU_CD, KAMOKU_CD and
                // YOTO_CD columns written by ExportMasterDataMain, and column 0 (the row number)
                // is ignored.
                for (int rowIndex = 1; rowIndex <= max.Y; rowIndex++)
                {
                    UdtMstKamokuYoto importData = new UdtMstKamokuYoto();

                    // Every imported row is sent as an insert under the generation currently
                    // selected.
                    importData.UPDATE_CD = "I";
                    importData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                    // 種目、科目、用途をここに入れる
                    importData.SHUMOKU_CD = Convert.ToString(this.excelCreator.Pos(1, rowIndex).Value);
                    // 入力の時は桁数だけ
                    if (enc.GetByteCount(importData.SHUMOKU_CD) > 2 || string.IsNullOrEmpty(importData.SHUMOKU_CD))
                    {
                        // The first invalid cell ends the import: the row index passed to the
                        // message is the sheet row used by Pos, so the first data row is reported
                        // as 1. The partial list is cleared and nothing is sent.
                        message = String.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_SHUMOKU_CD);
                        MessageBox.Show(message);
                        this.importMstKamokuYotoList.Clear();
                        return false;
                    }

                    importData.KAMOKU_CD = Convert.ToString(this.excelCreator.Pos(2, rowIndex).Value);
                    // KAMOKU_CD allows up to 4 Shift_JIS bytes, and an empty cell is rejected.
                    if (enc.GetByteCount(importData.KAMOKU_CD) > 4 || string.IsNullOrEmpty(importData.KAMOKU_CD))
                    {
                        message = String.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_KAMOKU_CD);
                        MessageBox.Show(message);
                        this.importMstKamokuYotoList.Clear();
                        return false;
                    }

                    importData.YOTO_CD = Convert.ToString(this.excelCreator.Pos(3, rowIndex).Value);

                    // YOTO_CD is measured in characters rather than bytes, matching the
                    // three-letter limit of the grid cell.
                    if (importData.YOTO_CD.Length > 3 || string.IsNullOrEmpty(importData.YOTO_CD))
                    {
                        message = String.Format(MstMessage.EK000_003, rowIndex, MstDisplay.TXT_YOTO_CD);
                        MessageBox.Show(message);
                        this.importMstKamokuYotoList.Clear();
                        return false;
                    }

                    this.importMstKamokuYotoList.Add(importData);
                }
            }

            // Duplicates are checked across the whole file on trimmed codes, after each row has
            // passed its own checks.
            UdtMstKamokuYoto cnt = primaryCheck(importMstKamokuYotoList);
            if (cnt != null)
            {
                // The message lists the three trimmed codes of the first duplicated key found.
                string message1 = MstMessage.EK000_006 + MstDisplay.TXT_SHUMOKU_CD + Display.TXT_SPACE + cnt.SHUMOKU_CD + MstDisplay.TXT_KAMOKU_CD + Display.TXT_SPACE + cnt.KAMOKU_CD + MstDisplay.TXT_YOTO_CD + Display.TXT_SPACE + cnt.YOTO_CD;
                MessageBox.Show(message1, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                this.importMstKamokuYotoList.Clear();
                return false;
            }

            foreach (var item in this.mstKamokuYotoList)
            {
                item.UPDATE_CD = "D";
            }
            // 更新用WSを呼び出し
            WsMstMainteKamokuYoto updateDataList = new WsMstMainteKamokuYoto();
            // The request carries only the imported rows, the current generation and a single
            // parameter entry with null codes, unlike makingUpdateData, which uses the selected
            // node's codes.
            updateDataList.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            updateDataList.KamokuYotoPrm = this.importMstKamokuYotoList;

            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm();
            prm.SHUMOKU_CD = null;
            prm.KAMOKU_CD = null;
            List<UdtShumokuKamokuSaimokuPrm> list = new List<UdtShumokuKamokuSaimokuPrm>();
            list.Add(prm);
            IEnumerable<UdtShumokuKamokuSaimokuPrm> list2 = list;

            updateDataList.ShumokuKamokuSaimokuPrm = list2;

            // No message is shown here when the write fails; only false is returned.
            if (await this.writeMstData(updateDataList) == false)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// マスタ出力
        /// </summary>
        /// <returns></returns>
        public override bool ExportMasterDataMain()
        {
            // 大元Exceteテンプレート用のディレクトリが存在するか
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KAMOKU_YOTO);

            // The workbook is created at excelForPrint's path.
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, xlsxVersion.ver2007);
            // i is the sheet row. The header goes in row 0, data starts at row 1, and column 0
            // gets i, so the first data row is numbered 1.
            int i = 0;
            this.excelCreator.SheetName = MstFiles.SHEET_MST_KAMOKU_YOTO;
            this.excelCreator.Pos(0, i).Str = MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, i).Str = MstDisplay.TXT_SHUMOKU_CD;
            this.excelCreator.Pos(2, i).Str = MstDisplay.TXT_KAMOKU_CD;
            this.excelCreator.Pos(3, i).Str = MstDisplay.TXT_YOTO_CD;
            this.excelCreator.Pos(4, i).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(5, i).Str = MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(6, i).Str = MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(7, i).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(8, i).Str = MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(9, i).Str = MstDisplay.TXT_UPDATE_PG;
            i++;
            // 出力する行数分回る
            foreach (var item in this.mstKamokuYotoList)
            {
                //繰り返して出力して行く
                this.excelCreator.Pos(0, i).Value = i;
                this.excelCreator.Pos(1, i).Str = item.SHUMOKU_CD;
                this.excelCreator.Pos(2, i).Str = item.KAMOKU_CD;
                this.excelCreator.Pos(3, i).Str = item.YOTO_CD;
                this.excelCreator.Pos(4, i).Str = item.CREATE_LOGIN_ID;
                // The timestamps are written as text produced by ToString, not as date cell
                // values.
                this.excelCreator.Pos(5, i).Value = item.CREATE_DT.ToString();
                this.excelCreator.Pos(6, i).Str = item.CREATE_PG;
                this.excelCreator.Pos(7, i).Str = item.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(8, i).Value = item.UPDATE_DT.ToString();
                this.excelCreator.Pos(9, i).Str = item.UPDATE_PG;
                i++;
            }
            return true;
        }
        #endregion

        #region イベント・スプレッド
        /// <summary>
        /// 行追加イベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // 更新データ編集画面状態保持用Undoリスト作成
            this.MakingUndoList();

            UdtMstKamokuYoto addData = (UdtMstKamokuYoto)e.NewItem;
            // The new row gets the same defaults as rows added through AddRowMasterSpread. In
            // addition, YOTO_CD becomes an empty string, which checkKeyKomoku rejects until it is
            // entered.
            addData.UPDATE_CD = "I";
            addData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
            {
                addData.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
            }

            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
            {
                addData.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
            }

            addData.YOTO_CD = string.Empty;
            addData.PropertyChanged += this.mstKamokuYoto_PropertyChanged;

            // Starting a new row counts as an unsaved change.
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// プロパティ変更イベント
        /// </summary>
        private void mstKamokuYoto_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD and SEDAI_NO are ignored. This handler sets UPDATE_CD itself,
            // so without the check that assignment would run the handler again.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKamokuYoto)sender).UPDATE_CD) &&
                e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKamokuYoto)sender).SEDAI_NO))
            {
                // 科目の選択リストを絞込
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKamokuYoto)sender).SHUMOKU_CD))
                {
                    // The new-row slot is skipped; the combo selection handler deals with it
                    // instead.
                    if (this.masterSpread.ActiveRowIndex != this.masterSpread.NewRowIndex)
                    {
                        UdtMstKamokuYoto target = this.mstKamokuYotoEdit.ElementAt(this.masterSpread.ActiveRowIndex);

                        // Clearing the category selects the edited row. It then clears the item
                        // and locks the item cell, so no item can be chosen without a category.
                        if (string.IsNullOrEmpty(((UdtMstKamokuYoto)sender).SHUMOKU_CD))
                        {
                            this.masterSpread.SelectedItem = (UdtMstKamokuYoto)sender;
                            target.KAMOKU_CD = null;
                            this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = true;
                        }
                        else
                        {
                            this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = false;
                            // A non-empty SHUMOKU_CD unlocks the KAMOKU cell and rebuilds the
                            // narrowed KAMOKU combos.
                            this.shumokuKamokuShiborikomi();
                        }
                    }
                }

                // A change to any key code marks the row "I", even for a row that was loaded from
                // the server. For example, changing YOTO_CD on a loaded row sends it as an insert
                // rather than an update.
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKamokuYoto)sender).SHUMOKU_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKamokuYoto)sender).KAMOKU_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKamokuYoto)sender).YOTO_CD))
                {
                    ((UdtMstKamokuYoto)sender).UPDATE_CD = "I";
                }

                // Any other property change marks a row that is not already "I" as "U", so inserts
                // are never downgraded.
                if (((UdtMstKamokuYoto)sender).UPDATE_CD != "I")
                {
                    ((UdtMstKamokuYoto)sender).UPDATE_CD = "U";
                }

                // Every tracked edit invalidates the redo history, disables both redo controls and
                // marks the data as changed.
                this.RedoList.Clear();
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 編集操作を行う前にスナップショットを取る処理
        /// </summary>
        protected override void MakingUndoList()
        {
            // The snapshot of the current edit list goes onto the undo stack before the next
            // change.
            this.MyUndoPush(this.mstKamokuYotoEdit);
        }
        #endregion
        #region 張り付け処理
        /// <summary>
        /// 張り付け挿入
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // Only row counts are taken from this.range; this method inserts blank rows carrying
            // the default codes, one for each row of each range.
            if (this.range != null)
            {
                CellPosition pos = this.masterSpread.ActiveCellPosition;

                // When the active row is the new-row slot, the rows are appended at the end of the
                // list. For example, two ranges of 2 and 3 rows append five rows.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    foreach (CellRange item in this.range)
                    {
                        for (int i = 1; i <= item.RowCount; i++)
                        {
                            // 末尾に追加
                            UdtMstKamokuYoto addData = new UdtMstKamokuYoto();
                            addData.UPDATE_CD = "I";
                            addData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                            {
                                addData.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                            }

                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                            {
                                addData.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                            }
                            addData.PropertyChanged += this.mstKamokuYoto_PropertyChanged;
                            this.mstKamokuYotoEdit.Add(addData);
                        }
                    }
                }

                else if (this.masterSpread.SelectedItem != null)
                {
                    foreach (CellRange item in this.range)
                    {
                        if (item.RowCount > 0)
                        {
                            // カレント行に追加
                            for (int i = 1; i <= item.RowCount; i++)
                            {
                                // The index is looked up again on each pass. Because the selected
                                // row moves down after each insert, every new row lands just above
                                // it.
                                int insertpoint = this.mstKamokuYotoEdit.IndexOf((UdtMstKamokuYoto)this.masterSpread.SelectedItem);

                                UdtMstKamokuYoto addData = new UdtMstKamokuYoto();
                                addData.UPDATE_CD = "I";
                                addData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                                {
                                    addData.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                                }

                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                                {
                                    addData.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                                }
                                addData.PropertyChanged += this.mstKamokuYoto_PropertyChanged;
                                this.mstKamokuYotoEdit.Insert(insertpoint, addData);
                            }
                        }
                    }
                }

                // The cursor is put back where it was before the rows were inserted.
                this.masterSpread.ActiveCellPosition = pos;

                this.updateMasterFlg = true;
            }
        }
        #endregion
        #region ツリー
        /// <summary>
        /// すべて表示クリック時、ツリーを閉じる
        /// </summary>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // Collapses every node, starting from the hidden container that holds the "all" node.
            this.shumokuKamokuTreeDataDisp.ChangeTreeExpanded(this.shumokuKamokuTreeDataDisp, false);
        }

        /// <summary>
        /// すべて非表示クリック時、ツリーを開く
        /// </summary>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            // Expands every node, starting from the same hidden container.
            this.shumokuKamokuTreeDataDisp.ChangeTreeExpanded(this.shumokuKamokuTreeDataDisp, true);
        }
        #endregion
        #region コンボ絞込み
        /// <summary>
        /// 選択されているツリーの条件で絞込を行う
        /// </summary>
        public override void shiborikomiMstData()
        {
            // The selected node decides the rows and the locks. The "all" node (null SHUMOKU_CD)
            // shows every row with both combo columns unlocked. A level-1 node shows rows with its
            // SHUMOKU_CD and locks column 0. A level-2 node matches both codes and locks both
            // columns. The codes are compared without trimming.
            this.selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem;

            if (this.selectedTree.Tree.SHUMOKU_CD == null)
            {
                // The rows are deep copies, so edits never touch mstKamokuYotoList. Unsaved edits
                // are replaced whenever this method runs again.
                this.mstKamokuYotoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKamokuYoto>(this.mstKamokuYotoList));
                this.masterSpread.Columns[0].Locked = false;
                this.masterSpread.Columns[1].Locked = false;
            }
            else if (this.selectedTree.Tree.SHUMOKU_CD != null && this.selectedTree.Tree.KAMOKU_CD == null)
            {
                IEnumerable<UdtMstKamokuYoto> list = this.mstKamokuYotoList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD);
                this.mstKamokuYotoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKamokuYoto>(list));
                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = false;
            }
            else
            {
                IEnumerable<UdtMstKamokuYoto> list = this.mstKamokuYotoList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == this.selectedTree.Tree.KAMOKU_CD);
                this.mstKamokuYotoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKamokuYoto>(list));
                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = true;
            }

            // Handlers are attached to the fresh copies so that edits on them are tracked.
            foreach (var item in this.mstKamokuYotoEdit)
            {
                item.PropertyChanged += this.mstKamokuYoto_PropertyChanged;
            }

            // カレントセル位置を記憶しておく
            CellPosition pos = this.masterSpread.ActiveCellPosition;

            this.masterSpread.ItemsSource = this.mstKamokuYotoEdit;

            // カレントセル位置を復元
            if (this.masterSpread.RowCount > pos.Row)
            {
                this.masterSpread.ActiveCellPosition = pos;
            }
            else
            {
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            // Narrowing runs after binding because it sets cell types on row indexes that must
            // already exist in the grid.
            this.shumokuKamokuShiborikomi();
        }

        /// <summary>
        /// 種目選択時の科目絞込み
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Deselections arrive with an empty AddedItems and are ignored.
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            // The same handler fires for both combo columns. The "as" cast tells a SHUMOKU pick
            // (UdtMstShumoku) from a KAMOKU pick, where the cast gives null.
            UdtMstShumoku selectedShumoku = e.AddedItems[0] as UdtMstShumoku;

            if (this.masterSpread.NewRowIndex != this.masterSpread.ActiveRowIndex)
            {
                if (selectedShumoku != null)
                {
                    UdtMstKamokuYoto rec = (UdtMstKamokuYoto)this.masterSpread.SelectedItem;
                    // Assigning SHUMOKU_CD also raises PropertyChanged on the row. Clearing
                    // KAMOKU_CD makes a KAMOKU from another SHUMOKU impossible to keep.
                    rec.SHUMOKU_CD = selectedShumoku.SHUMOKU_CD;
                    rec.KAMOKU_CD = null;
                    this.masterSpread.Cells[this.masterSpread.ActiveRowIndex, 1].Locked = false;
                    this.shumokuKamokuShiborikomi();
                }
                else
                {
                    UdtMstKamoku kamoku = e.AddedItems[0] as UdtMstKamoku;
                    UdtMstKamokuYoto rec = (UdtMstKamokuYoto)this.masterSpread.SelectedItem;
                    // The KAMOKU_CD of the pick is copied into the row directly.
                    rec.KAMOKU_CD = kamoku.KAMOKU_CD;
                }
            }
            else
            {
                // On the new-row slot, only SHUMOKU picks are handled here; a KAMOKU pick there
                // only refreshes the SHUMOKU combo.
                if (selectedShumoku != null)
                {
                    this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].Locked = false;
                    // A combo limited to the KAMOKU entries with the chosen SHUMOKU_CD replaces
                    // the locked empty one that shumokuKamokuShiborikomi puts on the new-row cell.
                    IEnumerable<UdtMstKamoku> kamokuList = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == selectedShumoku.SHUMOKU_CD);

                    UdtMstKamoku kamoku = new UdtMstKamoku();
                    ComboBoxCellType cbct = new ComboBoxCellType();
                    cbct.ItemsSource = kamokuList;
                    cbct.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    cbct.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    cbct.ValueType = ComboBoxValueType.SelectedValue;
                    this.masterSpread[this.masterSpread.NewRowIndex, 1].CellType = cbct;

                    this.CommitMstData();
                    this.shumokuKamokuShiborikomi();
                    // After the commit and re-narrowing, column 0 of the row just above the
                    // new-row slot is selected.
                    this.masterSpread.Select(new CellRange(this.masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.Normal);
                }
            }

            // Refreshes the SHUMOKU combo after any handled pick, whichever column raised the
            // event.
            this.shumokuCombo.UpdateProperties();
        }

        /// <summary>
        /// 科目絞込みで使います
        /// </summary>
        private void shumokuKamokuShiborikomi()
        {
            // Under the "all" node, rows can have different SHUMOKU_CD values, so every row gets
            // its own KAMOKU combo; otherwise one column-level combo for the node's SHUMOKU_CD
            // serves all rows. selectedTree and shiborikomiKamokuList must already be set.
            if (string.IsNullOrEmpty(this.selectedTree.Tree.SHUMOKU_CD))
            {
                int kensu = this.mstKamokuYotoEdit.Count();

                for (int i = 0; i < kensu; i++)
                {
                    // When i reaches the last data row, the new-row cell in column 1 is locked and
                    // given an empty combo. For example, with 3 rows and NewRowIndex 3, this
                    // happens at i = 2 and locks cell (3,1) until a SHUMOKU is picked. With no
                    // rows, the loop does not run and that cell is left as it was.
                    if (this.masterSpread.NewRowIndex - 1 == i)
                    {
                        ComboBoxCellType kamokuCb = new ComboBoxCellType();
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].Locked = true;
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].CellType = kamokuCb;
                    }

                    UdtMstKamokuYoto targetRecord = this.mstKamokuYotoEdit.ElementAt(i);
                    // The filter uses the row's untrimmed SHUMOKU_CD, so a row with no SHUMOKU_CD
                    // gets a combo with only the KAMOKU entries whose SHUMOKU_CD is also null.
                    IEnumerable<UdtMstKamoku> kamokuList = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD);

                    UdtMstKamoku kamoku = new UdtMstKamoku();
                    ComboBoxCellType cbct = new ComboBoxCellType();
                    cbct.ItemsSource = kamokuList;
                    cbct.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    cbct.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    cbct.ValueType = ComboBoxValueType.SelectedValue;
                    this.masterSpread[i, 1].CellType = cbct;
                }
            }
            else
            {
                // Under a level-1 or level-2 node, only KAMOKU entries of that node's SHUMOKU_CD
                // can be chosen, and one cell type is set for the whole column.
                IEnumerable<UdtMstKamoku> kamokuList = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD);

                UdtMstKamoku kamoku = new UdtMstKamoku();
                ComboBoxCellType cbct = new ComboBoxCellType();
                cbct.ItemsSource = kamokuList;
                cbct.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                cbct.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                cbct.ValueType = ComboBoxValueType.SelectedValue;
                this.masterSpread.Columns[1].CellType = cbct;
            }
        }

        /// <summary>
        /// 行確定時に必要な変更を行う
        /// </summary>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // The narrowing is rebuilt before the commit so that the committed row, now a regular
            // row, gets its own combo.
            this.shumokuKamokuShiborikomi();
            this.CommitMstData();
        }
        #endregion
        #endregion
    }
}
