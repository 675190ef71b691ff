/*
 * Maintains the kamoku-seko master rows of the generation selected in sedaiList. GetMasterData
 * fetches the shumoku and kamoku combo lists, the rows and the shumoku/kamoku tree from web
 * services. shiborikomiMstData then copies the rows under the selected tree node into
 * mstKamokuSekoEdit, the collection the grid edits. A PropertyChanged handler on each working row
 * sets UPDATE_CD to "I" or "U" and clears redo, while undo and redo swap whole mstKamokuSekoEdit
 * snapshots. UpdateMasterData validates the working rows and sends them with the node's codes to
 * WriteMstKamokuSeko. The Excel import sends parsed rows to that same service, and the export
 * writes the loaded rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_004_KamokuSekoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region プロパティ

        /// <summary>
        /// Rows returned for the current generation by getMstKamokuSeko. This is the unfiltered
        /// source that shiborikomiMstData copies from and ExportMasterDataMain writes. It is set to
        /// null when the fetch fails, and GetMasterData then stops.
        /// </summary>
        public IEnumerable<UdtMstKamokuSeko> mstKamokuSekoList { get; set; }
        /// <summary>
        /// Working collection bound to masterSpread. shiborikomiMstData, UndoMasterData and
        /// RedoMasterData replace the whole collection, so code must read it through this property
        /// and not keep a reference to an older one. Each row in it needs
        /// mstKamokuSeko_PropertyChanged attached so that its UPDATE_CD is kept up to date.
        /// </summary>
        public ObservableCollection<UdtMstKamokuSeko> mstKamokuSekoEdit { get; set; }

        /// <summary>
        /// Flat tree rows from getTreeData. setTreeViewItem puts KAISO_NO 1 rows as the first level
        /// under the root, and puts KAISO_NO 2 rows with the same SHUMOKU_CD under them.
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData { get; set; }
        /// <summary>
        /// Wrapper node whose single child is the "all" root built by maikingTree. The tree view
        /// shows its Children, and the open and close buttons expand or collapse the tree from it
        /// downward.
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeDataDisp { get; set; }

        /// <summary>
        /// Rows parsed from the Excel sheet by ImportMasterDataMain. It is cleared at each load, at
        /// the start of each import and on each import failure, so rows from a partly read sheet
        /// are not kept.
        /// </summary>
        private List<UdtMstKamokuSeko> importMstKamokuSekoList { get; set; }

        /// <summary>
        /// Column-wide combo cell types created in settingSpreadField. GetMasterData assigns their
        /// ItemsSource, so settingSpreadField has to run before it.
        /// </summary>
        private ComboBoxCellType shumokuCombo { get; set; }
        private ComboBoxCellType kamokuCombo { get; set; }

        /// <summary>
        /// Tree node captured by the last shiborikomiMstData call. shumokuKamokuShiborikomi filters
        /// kamoku combos by this node and not by the current tree selection, so the combos follow
        /// the rows actually bound to the grid.
        /// </summary>
        private VmTree<UdtShumokuKamokuSaimokuTree> selectedTree { get; set; }
        /// <summary>
        /// Full kamoku list of the generation from getKamokuList. Every filtered kamoku combo is a
        /// Where over this list by SHUMOKU_CD.
        /// </summary>
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }
        #endregion プロパティ

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public K0E0_004_KamokuSekoMasterMaintenance(WindowMode _mode)
            : base(18, _mode, false)
        {
            this.InitializeComponent();
            this.Title = Resource.MstDisplay.WIN_K0E0_004;

            this.savediag.FileName = Resource.MstFiles.FILE_MST_KAMOKU_SEKO;

            // Created once here, so the Clear calls in GetMasterData and ImportMasterDataMain
            // always have a list to work on.
            this.importMstKamokuSekoList = new List<UdtMstKamokuSeko>();

            // One handler serves both combo columns. It writes combo choices into the selected row
            // and narrows the kamoku combo of the new-item row.
            this.masterSpread.ComboBoxCellSelectionChanged += this.masterSpread_ComboBoxCellSelectionChanged;
            // After each row edit, the kamoku combos are filtered again and the edit is committed.
            this.masterSpread.RowEditEnded += this.masterSpread_RowEditEnded;
        }
        #endregion 初期化

        #region マスタメンテナンス処理

        /// <summary>
        /// マスタデータの取得
        /// </summary>
        public async override void GetMasterData()
        {
            //初期化
            this.masterSpread.Focus();
            // Discards rows parsed by an earlier import so they cannot mix with this load.
            importMstKamokuSekoList.Clear();

            //コンボ更新フラグを取得し、やる場合のみ実行
            if (this.sedaiList.ItemsSource == null)
            {
                // The generation combo is filled only while it has no items. Every request below
                // casts sedaiList.SelectedValue to int, so the combo must hold a value before they
                // run.
                await settingSedaiCombo();

            }
            // The combo and tree requests carry only SEDAI_NO. They are sent only while
            // ComboChengeFlg is set, and this method clears the flag at its end.
            if (this.ComboChengeFlg)
            {
                //種目コンボ
                this.shumokuCombo.ItemsSource = await this.getShumokuList();

                //科目コンボ
                this.shiborikomiKamokuList = await this.getKamokuList();
                // The same list is kept in shiborikomiKamokuList, from which the per-shumoku
                // kamoku combos are filtered later.
                this.kamokuCombo.ItemsSource = this.shiborikomiKamokuList;
            }

            //世代セレクトに紐づくマスタ取得
            this.mstKamokuSekoList = await this.getMstKamokuSeko();
            // A failed fetch has already shown its message and closed the window. Returning here
            // also leaves ComboChengeFlg set.
            if (this.mstKamokuSekoList == null)
            {
                return;
            }

            //ツリーを取得　ComboChengeFlgがTrueの時だけ実行
            if (this.ComboChengeFlg)
            {
                // The tree has to exist before shiborikomiMstData, which casts
                // masterTree.SelectedItem and reads the node's codes.
                await this.getMasterMainteTree();
            }
            // Builds mstKamokuSekoEdit for the selected node, binds it to the grid and narrows the
            // kamoku combos.
            this.shiborikomiMstData();
            this.shumokuCombo.UpdateProperties();
            //更新ボタン可否を更新
            this.refreshMasterFlg();
            //コンボの初期化状態の設定
            this.ComboChengeFlg = false;
        }

        /// <summary>
        /// 種目リストの取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList()
        {
            // The request is keyed only by the generation. Its single parameter has all three
            // codes null, the same shape that getKamokuList and getTreeData send.
            var res = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList",
                    new WsMstShumokuKamokuSaimokuKey()
                    {
                        SEDAI_NO = (int)sedaiList.SelectedValue,
                        ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>()
                        {
                            new UdtShumokuKamokuSaimokuPrm()
                            {
                                SHUMOKU_CD = null,
                                KAMOKU_CD = null,
                                SAIMOKU_CD = null
                            }
                        }
                    }
                );

            //戻り値の値から処理の成否を判定し
            var status = ServiceUtility.GetStatus(res);
            // An ERROR status and a null payload both count as failure. Enum.Parse throws
            // ArgumentException when the status text matches no member name, so an unknown status
            // ends in an exception instead of reaching this branch.
            if ((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(res) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003,
                    Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                //メンテナンス画面を閉じる
                this.Close();
                // Callers receive null after the window has been told to close.
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(res);
            }
        }

        /// <summary>
        /// 科目リストの取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList()
        {
            // Same request shape as getShumokuList, sent to GetMstKamokuList. Failure is handled
            // the same way: show the message, close the window, return null.
            var res = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList",
                  new WsMstShumokuKamokuSaimokuKey()
                  {
                      SEDAI_NO = (int)sedaiList.SelectedValue,
                      ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>()
                      {
                            new UdtShumokuKamokuSaimokuPrm()
                            {
                                SHUMOKU_CD = null,
                                KAMOKU_CD = null,
                                SAIMOKU_CD = null
                            }
                      }
                  }
              );

            //戻り値の値から処理の成否を判定し
            var status = ServiceUtility.GetStatus(res);
            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(res) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003,
                    Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                //メンテナンス画面を閉じる
                this.Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(res);
            }
        }

        /// <summary>
        /// 種目科目細目ツリーを取得
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> getTreeData()
        {
            // Loads the tree rows for the generation. On success the result is stored in
            // shumokuKamokuTreeData, not returned, so maikingTree and setTreeViewItem read it from
            // that field afterwards.
            var res = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstKamokuSeko.svc/GetMstShuKaSaimokuTree",
                  new WsMstShumokuKamokuSaimokuKey()
                  {
                      SEDAI_NO = (int)sedaiList.SelectedValue,
                      ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>()
                      {
                            new UdtShumokuKamokuSaimokuPrm()
                            {
                                SHUMOKU_CD = null,
                                KAMOKU_CD = null,
                                SAIMOKU_CD = null
                            }
                      }
                  }
              );

            //戻り値の値から処理の成否を判定し
            var status = ServiceUtility.GetStatus(res);
            if ((ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), status) == ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(res) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003,
                    Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                //メンテナンス画面を閉じる
                this.Close();
                // false tells the caller that no tree data arrived. shumokuKamokuTreeData keeps
                // its previous value.
                return false;
            }
            else
            {
                this.shumokuKamokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(res);
                return true;
            }
        }

        /// <summary>
        /// マスタデータの取得　科目-施工
        /// </summary>
        /// <returns>マスタデータ</returns>
        private async Task<IEnumerable<UdtMstKamokuSeko>> getMstKamokuSeko()
        {
            // The generation is passed on its own as a nullable int, not wrapped in a key object
            // as in the other reads.
            var res = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstKamokuSeko.svc/GetMstKamokuSekoList",
                (int?)(int)this.sedaiList.SelectedValue
                );

            //戻り値の値から処理の成否を判定し
            var status = ServiceUtility.GetStatus(res);
            // Same failure rule as the list reads: an ERROR status or a null payload shows the
            // message, closes the window and yields null.
            if ((ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO), status) == ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO.ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamokuSeko>>(res) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003,
                    Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                //メンテナンス画面を閉じる
                this.Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamokuSeko>>(res);
            }
        }
        #endregion マスタメンテナンス処理

        #region 共通メソッド

        /// <summary>
        /// ツリー作成
        /// </summary>
        public override void maikingTree()
        {
            //ルート
            var roots = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // A null KAISO_NO is how setTreeViewItem recognises the root. A null SHUMOKU_CD makes
            // shiborikomiMstData show every row, and new rows get no codes prefilled from it.
            roots.Tree.KAISO_NO = null;
            roots.Tree.SHUMOKU_CD = null;
            roots.Tree.KAMOKU_CD = null;
            roots.Tree.SAIMOKU_CD = null;
            roots.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;
            // The root starts selected because shiborikomiMstData and the row-creation paths cast
            // masterTree.SelectedItem and read its Tree without a null check.
            roots.IsSelected = true;
            // Builds the whole hierarchy under the root recursively before anything is bound to
            // the view.
            this.setTreeViewItem(roots);
            // A separate wrapper holds the root, so the tree view gets a collection whose single
            // top item is the "all" node.
            this.shumokuKamokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            this.shumokuKamokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { roots };
            this.masterTree.ItemsSource = this.shumokuKamokuTreeDataDisp.Children;
        }

        /// <summary>
        /// TreeViewの子ノードを作る
        /// </summary>
        /// <param name="root">root</param>
        /// <returns></returns>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            //子ノードの取得
            IEnumerable<UdtShumokuKamokuSaimokuTree> child = null;
            // The level is chosen by the parent's KAISO_NO. The root gets all KAISO_NO 1 rows, and
            // a level-1 node gets the KAISO_NO 2 rows that share its SHUMOKU_CD. For example, a
            // level-1 node with SHUMOKU_CD "01" gets the KAISO_NO 2 rows whose SHUMOKU_CD is "01",
            // ordered by DISP_NO.
            if (!root.Tree.KAISO_NO.HasValue)
            {
                //ドメイン名称を取得
                child = this.shumokuKamokuTreeData.
                    Where(row => row.KAISO_NO == 1).
                        OrderBy(row => row.DISP_NO);
            }
            else if (root.Tree.KAISO_NO == 1)
            {
                child = this.shumokuKamokuTreeData.
                    Where(row => row.KAISO_NO == 2 && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD).
                        OrderBy(row => row.DISP_NO);
            }
            else
            {
                // Nodes of any other level return before Children is assigned, so the recursion
                // stops two levels below the root.
                return;
            }

            ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> childVm;
            childVm = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();

            VmTree<UdtShumokuKamokuSaimokuTree> vchild;
            // Each child is recursed into before the loop moves on, so a node's subtree is
            // complete by the time the collection is assigned to its parent.
            foreach (var item in child)
            {
                vchild = new VmTree<UdtShumokuKamokuSaimokuTree>(item);
                childVm.Add(vchild);

                // 再帰的に取得
                this.setTreeViewItem(vchild);
            }
            //所属している子ノードの入力
            root.Children = childVm;
        }

        /// <summary>
        /// 画面項目の設定
        /// </summary>
        public override void settingSpreadField()
        {
            // These instances serve only as targets for the GetPropertyName lambdas that supply
            // binding paths and combo paths.
            var udt = new UdtMstKamokuSeko();
            var shumoku = new UdtMstShumoku();
            var kamoku = new UdtMstKamoku();
            //各項目の設定値
            switch (this.myMode)
            {
                //参照時
                case WindowMode.READ:
                    // READ and REFERENCE build the same five columns with shumoku, kamoku and seko
                    // locked, while WRITE leaves them editable. Other code addresses columns 0 and
                    // 1 by index: shiborikomiMstData locks them, and the kamoku filtering replaces
                    // cell types in column 1.
                    this.masterSpread.ColumnCount = 5;

                    //種目コンボリストの設定  
                    this.shumokuCombo = new ComboBoxCellType();
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    this.masterSpread.Columns[0].CellType = this.shumokuCombo;
                    // SelectedValue makes the cell store SHUMOKU_CD, bound through column 0's
                    // DataField, while it shows SHUMOKU_NM.
                    this.shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) } };
                    this.masterSpread.Columns[0].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    this.masterSpread.Columns[0].Locked = true;
                    //科目コンボリストの設定
                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    this.masterSpread.Columns[1].CellType = this.kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) } };
                    this.masterSpread.Columns[1].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    this.masterSpread.Columns[1].Locked = true;
                    //施工コードの設定
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) } };
                    this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_SEKO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    var textctype = new TextCellType();
                    this.masterSpread.Columns[2].CellType = textctype;
                    this.masterSpread.Columns[2].Locked = true;
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
                    this.masterSpread.Columns[3].Width = 100;
                    // Columns 3 and 4 are hidden but bound, so UPDATE_CD and SEDAI_NO belong to
                    // each grid row without being shown.
                    this.masterSpread.Columns[3].IsVisible = false;
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) } };
                    this.masterSpread.Columns[4].Width = 100;
                    this.masterSpread.Columns[4].IsVisible = false;
                    break;

                //入力時
                case WindowMode.WRITE:
                    // Nothing is locked in this layout. shiborikomiMstData later decides which
                    // code columns are locked from the selected tree node.
                    this.masterSpread.ColumnCount = 5;

                    //種目コンボリストの設定
                    this.shumokuCombo = new ComboBoxCellType();
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    this.masterSpread.Columns[0].CellType = this.shumokuCombo;
                    this.shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) } };
                    this.masterSpread.Columns[0].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    //科目コンボリストの設定
                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    this.masterSpread.Columns[1].CellType = this.kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) } };
                    this.masterSpread.Columns[1].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    //施工コードの設定
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) } };
                    this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_SEKO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    //施工コードの入力セル設定
                    var seko = new TextCellType();
                    // Seko input is capped at three characters with the IME off, the same
                    // three-character limit the Excel import applies to SEKO_CD.
                    seko.MaxLength = 3;
                    seko.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
                    seko.IsInputMethodEnabled = true;
                    seko.Format = "9Aa";
                    seko.ImeState = InputMethodState.Off;
                    this.masterSpread.Columns[2].CellType = seko;
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
                    this.masterSpread.Columns[3].Width = 100;
                    this.masterSpread.Columns[3].IsVisible = false;
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) } };
                    this.masterSpread.Columns[4].Width = 100;
                    this.masterSpread.Columns[4].IsVisible = false;
                    break;

                //参照時
                case WindowMode.REFERENCE:
                    this.masterSpread.ColumnCount = 5;

                    //種目コンボリストの設定  
                    this.shumokuCombo = new ComboBoxCellType();
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    this.masterSpread.Columns[0].CellType = this.shumokuCombo;
                    this.shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) } };
                    this.masterSpread.Columns[0].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    this.masterSpread.Columns[0].Locked = true;
                    //科目コンボリストの設定
                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    this.masterSpread.Columns[1].CellType = this.kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) } };
                    this.masterSpread.Columns[1].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    this.masterSpread.Columns[1].Locked = true;
                    //施工コードの設定
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) } };
                    this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_SEKO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    var textrtype = new TextCellType();
                    this.masterSpread.Columns[2].CellType = textrtype;
                    this.masterSpread.Columns[2].Locked = true;
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
                    this.masterSpread.Columns[3].Width = 100;
                    this.masterSpread.Columns[3].IsVisible = false;
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) } };
                    this.masterSpread.Columns[4].Width = 100;
                    this.masterSpread.Columns[4].IsVisible = false;
                    break;
            }
            // Builds the tree item template in code: children come from each VmTree's Children and
            // the label from Tree.KOMOKU_NM. The dummy node only supplies the property name.
            var dummyTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            var dt = new HierarchicalDataTemplate();
            dt.ItemsSource = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => dummyTree.Children)) };
            var fd = new FrameworkElementFactory(typeof(TextBlock));
            fd.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            dt.VisualTree = fd;
            this.masterTree.ItemTemplate = dt;
        }

        /// <summary>
        /// 検索フィルタを行います。
        /// </summary>
        public override void SearchMasterData()
        {
            // Filtering is delegated to the base searchSpread on the grid.
            this.searchSpread(this.masterSpread);
        }

        /// <summary>
        /// マスタメンテナンス 更新処理
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> UpdateMasterData()
        {
            //入力チェック実施
            //必須項目未設定の明細数カウント
            if (this.checkKeyKomoku() > 0)
            {
                //必須項目未設定の場合
                MessageBox.Show(Resource.MstMessage.EK000_001,
                               Resource.Display.DLG_INPUT_CHECK,
                               MessageBoxButton.OK,
                               MessageBoxImage.Warning);
                // Stopping here also means that primaryCheck below, which calls Trim on all three
                // codes, only ever sees non-empty codes.
                return false;
            }
            //プライマリキー重複チェックを行う
            var cnt = primaryCheck(this.mstKamokuSekoEdit);
            //重複しているキーがある場合
            if (!(cnt == null))
            {
                // The duplicate check covers only mstKamokuSekoEdit, the rows currently in the
                // grid. The message names the combined shumoku/kamoku/seko key.
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_SHUMOKU_KAMOKU_SEKO_CD),
                               Resource.Display.DLG_INPUT_CHECK,
                               MessageBoxButton.OK,
                               MessageBoxImage.Warning);
                //重複している行を選択する
                this.masterSpread.SelectedItem =
                    this.mstKamokuSekoEdit.Where(ii => (cnt.SEKO_CD == ii.SEKO_CD.Trim() &&
                                 cnt.SHUMOKU_CD == ii.SHUMOKU_CD.Trim() &&
                                 cnt.KAMOKU_CD == ii.KAMOKU_CD.Trim())).FirstOrDefault();
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Move);
                return false;
            }
            else
            {
                // The request carries the working rows plus the tree node they were filtered by.
                var updateData = makingUpdateData();
                var res = await writeMstData(updateData);

                if (!res)
                {
                    MessageBox.Show(Resource.MstMessage.EK000_002,
                                Resource.Display.DLG_UPDATE_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                    // A failed write leaves mstKamokuSekoEdit unchanged, so the same rows can be
                    // saved again.
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// プライマリキーの重複を確認する.
        /// </summary>
        /// <param name="list">DBの値/EDITの値</param>
        private UdtMstKamokuSeko primaryCheck(IEnumerable<UdtMstKamokuSeko> list)
        {
            // Groups by the three trimmed codes, so trailing spaces do not hide a duplicate. For
            // example, rows ("01","0101","A1 ") and ("01","0101","A1") form one group of 2, and
            // that key is returned.
            var num = from aa in (list) group aa by new { SHUMOKU_CD = aa.SHUMOKU_CD.Trim(), KAMOKU_CD = aa.KAMOKU_CD.Trim(), SEKO_CD = aa.SEKO_CD.Trim() } into item select new { item.Key, Num = item.Count() };
            foreach (var res in num)
            {
                // Only the first duplicated group in grouping order is reported. null means no key
                // repeats, which is also the result for an empty list.
                if (res.Num > 1)
                {
                    var cnt = new UdtMstKamokuSeko() { SHUMOKU_CD = res.Key.SHUMOKU_CD, KAMOKU_CD = res.Key.KAMOKU_CD, SEKO_CD = res.Key.SEKO_CD };
                    return cnt;
                }
            }
            return null;
        }

        /// <summary>
        /// プライマリチェック
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // Counts rows where any key code is null or empty, and UpdateMasterData treats any
            // count above zero as a blocking error. A new grid row starts with an empty SEKO_CD,
            // so it fails this check until a code is typed.
            return mstKamokuSekoEdit.Where(mstData => string.IsNullOrEmpty(mstData.SEKO_CD) || string.IsNullOrEmpty(mstData.SHUMOKU_CD) || string.IsNullOrEmpty(mstData.KAMOKU_CD)).Count();
        }

        /// <summary>
        /// 更新パラメータデータを作成
        /// </summary>
        /// <returns></returns>
        private WsMstMainteKamokuSeko makingUpdateData()
        {
            var updateDataList = new WsMstMainteKamokuSeko();
            // SEDAI_NO for the whole update is taken from the rows, edited or loaded: when the
            // save runs on a generation change, the combo already shows the new one.
            updateDataList.SEDAI_NO = this.mstKamokuSekoEdit.Concat(this.mstKamokuSekoList).Select(d => d.SEDAI_NO).DefaultIfEmpty((int)sedaiList.SelectedValue).First();
            // ToList builds a new list holding the same row objects, so the service receives each
            // row's current UPDATE_CD.
            updateDataList.KamokuSekoPrm = this.mstKamokuSekoEdit.ToList();
            var shumokuKamoku = new UdtShumokuKamokuSaimokuPrm();
            // When SelectedTreeObj is set, the node comes from its OldValue; otherwise it is the
            // current tree selection. That node's SHUMOKU_CD and KAMOKU_CD, both null for the
            // root, are sent as the single ShumokuKamokuSaimokuPrm entry.
            if (this.SelectedTreeObj != null)
            {
                var item = (VmTree<UdtShumokuKamokuSaimokuTree>)this.SelectedTreeObj.OldValue;
                shumokuKamoku.SHUMOKU_CD = item.Tree.SHUMOKU_CD;
                shumokuKamoku.KAMOKU_CD = item.Tree.KAMOKU_CD;
            }
            else
            {
                shumokuKamoku.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                shumokuKamoku.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
            }
            updateDataList.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { shumokuKamoku };
            return updateDataList;
        }

        /// <summary>
        /// DBに更新
        /// </summary>
        /// <param name="updateDataList">updateデータリスト</param>
        /// <returns></returns>
        private async Task<bool> writeMstData(WsMstMainteKamokuSeko updateDataList)
        {
            // Only the status is checked here; a null payload is not treated as failure. No
            // message is shown, so each caller shows its own.
            var res = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstKamokuSeko.svc/WriteMstKamokuSeko", updateDataList);
            //戻り値の値から処理の成否を判定し
            var status = ServiceUtility.GetStatus(res);
            if ((ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO), status) == ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO.ERROR)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 1行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is remembered so it can be told apart from later ranges
            // when choosing the insertion row.
            var ac = this.masterSpread.SelectedRanges[0];
            foreach (var a in this.masterSpread.SelectedRanges)
            {
                //最終行の時
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    for (var h = 0; h < a.RowCount; h++)
                    {
                        //新規データ作成
                        var Newr = new UdtMstKamokuSeko();
                        Newr.UPDATE_CD = "I";
                        Newr.SEDAI_NO = (int)sedaiList.SelectedValue;
                        //フィルタリング
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                        {
                            // The selected tree node's codes are prefilled, so a row added under a
                            // shumoku or kamoku node belongs to it. The root's null codes leave
                            // these fields empty.
                            Newr.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }
                        //科目
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                        {
                            Newr.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }
                        // The handler is attached only after the fields are filled, so the setup
                        // does not fire it and does not clear the redo stack.
                        Newr.PropertyChanged += mstKamokuSeko_PropertyChanged;

                        //リストへ追加
                        this.mstKamokuSekoEdit.Add(Newr);
                    }
                    return;
                }
                else
                {
                    // The first range selects its own first row, and each later range selects the
                    // row after its start.
                    if (a == ac)
                    {
                        this.masterSpread.Select(new CellRange(a.Row, -1, 1, 1), SelectionType.Move);
                    }
                    else
                    {
                        this.masterSpread.Select(new CellRange(a.Row + 1, -1, 1, 1), SelectionType.Move);
                    }
                    // Every new row is inserted at this same index, so all of them end up above
                    // the selected row. For example, selecting 2 rows that start at index 4
                    // inserts two rows at 4 and moves the former row 4 to index 6.
                    var index = this.mstKamokuSekoEdit.IndexOf((UdtMstKamokuSeko)this.masterSpread.SelectedItem);
                    for (var i = 0; i < a.RowCount; i++)
                    {
                        //新規データ作成
                        var Newr = new UdtMstKamokuSeko();
                        Newr.UPDATE_CD = "I";
                        Newr.SEDAI_NO = (int)sedaiList.SelectedValue;
                        //フィルタリング
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                        {
                            Newr.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }
                        //科目
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                        {
                            Newr.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }
                        Newr.PropertyChanged += mstKamokuSeko_PropertyChanged;

                        //リストへ追加
                        this.mstKamokuSekoEdit.Insert(index, Newr);
                    }
                }
            }
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            //スタックがある時のみ動作
            if (this.UndoList.Count > 0)
            {
                //やり直し処理用スタックへ
                this.MyRedoPush(mstKamokuSekoEdit);

                //データをスタックから取得
                this.mstKamokuSekoEdit = (ObservableCollection<UdtMstKamokuSeko>)this.MyUndoPop();
                // The restored rows get the handler attached so their later edits still set
                // UPDATE_CD and clear redo.
                foreach (UdtMstKamokuSeko item in this.mstKamokuSekoEdit)
                {
                    item.PropertyChanged += mstKamokuSeko_PropertyChanged;
                }
                //アクティブセルのポジションの取得
                var pos = this.masterSpread.ActiveCellPosition;
                //参照先を選択リストへ変更
                this.masterSpread.ItemsSource = this.mstKamokuSekoEdit;
                //各Undo処理時に
                //変更前のアクティブセルの行数とItemsSourceの行数を比較して
                //ActiveCellPositionを先頭に持っていくか
                //指定行に持っていくかを判定している
                if (this.masterSpread.RowCount > pos.Row)
                {
                    // Example: with the cursor on row 7, a restored list of 5 rows moves the
                    // cursor to (0,0), while a list of 10 rows keeps it on row 7.
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                //Undo処理によってUndoスタックが空になったら
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    //マスタデータ更新かアンドゥ時に
                    if (!this.undoFlg)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// やりなおす
        /// </summary>
        public override void RedoMasterData()
        {
            //スタックがある時のみ
            if (this.RedoList.Count > 0)
            {
                //Undoスタックの挿し込み（次のRedoが空になるため）
                this.MakingUndoList();

                //データをスタックから取得
                this.mstKamokuSekoEdit = (ObservableCollection<UdtMstKamokuSeko>)this.MyRedoPop();
                // The current list was pushed to the undo stack just before the pop, so this redo
                // can be undone in turn. The restored rows get the handler attached again.
                foreach (UdtMstKamokuSeko item in this.mstKamokuSekoEdit)
                {
                    item.PropertyChanged += mstKamokuSeko_PropertyChanged;
                }
                //アクティブセルのポジションの取得
                var pos = this.masterSpread.ActiveCellPosition;
                //参照先を選択リストへ変更
                this.masterSpread.ItemsSource = this.mstKamokuSekoEdit;
                //各Redo処理時に
                //変更前のアクティブセルの行数とItemsSourceの行数を比較して
                //ActiveCellPositionを先頭に持っていくか
                //指定行に持っていくかを判定している
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                //Redo処理によってRedoスタックが空になったら
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                //マスタデータ更新後のやり直し処理時に
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタ取込 メイン処理
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Each import starts from an empty list, and every failure path below clears it again
            // before returning false.
            this.importMstKamokuSekoList.Clear();
            //フォルダが無ければ作成
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KAMOKU_SEKO);
            Stream fp;
            // The stream opened on the chosen file is disposed in the finally block, including
            // when the copy or a row check ends the method early.
            fp = this.opendiag.OpenFile();
            try
            {
                // The workbook is read from a copy at excelForPrint's path, not from the chosen
                // file itself. This File.Copy overload does not overwrite, so a file already at
                // that path makes it throw.
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                //Excelへ出力先シート番号をセットする
                this.excelCreator.SheetNo = 0;
                // Lengths are measured in Shift_JIS bytes, where ASCII characters count 1 byte and
                // most full-width characters count 2. For example, SHUMOKU_CD "01" is 2 bytes and
                // passes, while "001" is 3 bytes and fails.
                var eu = Encoding.GetEncoding("Shift_JIS");
                string msg = null;
                //Excel最大列数をセット
                var max = this.excelCreator.GetMaxArea();
                // Row 0 is skipped as the header, and the codes are read from columns 1 to 3.
                // These are the cells ExportMasterDataMain writes them to, so an exported sheet
                // can be imported back.
                for (var i = 1; i <= max.Y; i++)
                {
                    var recodUpdate = new UdtMstKamokuSeko();
                    recodUpdate.UPDATE_CD = "I";
                    recodUpdate.SEDAI_NO = (int)sedaiList.SelectedValue;
                    //セルB列
                    recodUpdate.SHUMOKU_CD = Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    //2バイトを超える文字が来た場合、エラー処理を吐いて抜ける
                    if (eu.GetByteCount(recodUpdate.SHUMOKU_CD) > 2 || string.IsNullOrEmpty(recodUpdate.SHUMOKU_CD))
                    {
                        // An empty or oversized code stops the whole import, and the message
                        // includes the sheet row number i.
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SHUMOKU_CD);
                        MessageBox.Show(msg);
                        this.importMstKamokuSekoList.Clear();
                        return false;
                    }
                    // KAMOKU_CD allows up to 4 Shift_JIS bytes: for example, "0101" passes and
                    // "01010" fails.
                    recodUpdate.KAMOKU_CD = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    //4バイトを超える文字が来た場合、エラー処理を吐いて抜ける
                    if (eu.GetByteCount(recodUpdate.KAMOKU_CD) > 4 || string.IsNullOrEmpty(recodUpdate.KAMOKU_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KAMOKU_CD);
                        MessageBox.Show(msg);
                        this.importMstKamokuSekoList.Clear();
                        return false;
                    }
                    // SEKO_CD is limited by character count, not bytes, which matches the
                    // three-character limit of the grid's seko cell.
                    recodUpdate.SEKO_CD = Convert.ToString(this.excelCreator.Pos(3, i).Value);
                    //3文字を超える文字が来た場合、エラー処理を吐いて抜ける
                    if (recodUpdate.SEKO_CD.Length > 3 || string.IsNullOrEmpty(recodUpdate.SEKO_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SEKO_CD);
                        MessageBox.Show(msg);
                        this.importMstKamokuSekoList.Clear();
                        return false;
                    }

                    //リストへ行を追加
                    this.importMstKamokuSekoList.Add(recodUpdate);
                }
            }
            finally
            {
                if (fp != null)
                {
                    fp.Dispose();
                }
            }
            //プライマリキーの重複チェック
            var cnt = primaryCheck(this.importMstKamokuSekoList);
            //重複しているキーがある場合
            if (!(cnt == null))
            {
                // The message lists the three codes of the first duplicated key found in the
                // sheet.
                var dupMsg = Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_SHUMOKU_CD + Resource.Display.TXT_SPACE + cnt.SHUMOKU_CD +
                             Resource.MstDisplay.TXT_KAMOKU_CD + Resource.Display.TXT_SPACE + cnt.KAMOKU_CD + Resource.MstDisplay.TXT_SEKO_CD +
                             Resource.Display.TXT_SPACE + cnt.SEKO_CD;
                MessageBox.Show(dupMsg, Resource.Display.DLG_INPUT_CHECK,
                               MessageBoxButton.OK,
                               MessageBoxImage.Error);
                this.importMstKamokuSekoList.Clear();
                return false;
            }
            else
            {
                //delete_cdをセットしていく
                foreach (var dt in this.mstKamokuSekoList)
                {
                    // Loaded rows are marked "D" only in memory. They are not part of the request,
                    // which carries just the imported rows with UPDATE_CD "I".
                    dt.UPDATE_CD = "D";
                }
                var updateDataList = new WsMstMainteKamokuSeko();
                // Here the generation comes straight from the combo, not from the rows as in
                // makingUpdateData.
                updateDataList.SEDAI_NO = (int)sedaiList.SelectedValue;
                updateDataList.KamokuSekoPrm = this.importMstKamokuSekoList;
                var shumokuKamoku = new UdtShumokuKamokuSaimokuPrm();
                // Null shumoku and kamoku codes are the same scope that makingUpdateData sends
                // when the root node is selected.
                shumokuKamoku.SHUMOKU_CD = null;
                shumokuKamoku.KAMOKU_CD = null;
                var skm = new List<UdtShumokuKamokuSaimokuPrm>();
                skm.Add(shumokuKamoku);
                updateDataList.ShumokuKamokuSaimokuPrm = skm;
                // A failed write returns false here without a message of its own.
                var res = await writeMstData(updateDataList);
                if (!res)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// マスタ出力 メイン処理
        /// </summary>
        /// <returns></returns>
        public override bool ExportMasterDataMain()
        {
            //フォルダが無ければ作成
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KAMOKU_SEKO);
            //処理用のテンプレートファイルを作る
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, xlsxVersion.ver2007);
            //Excel出力行
            var wcount = 0;
            //シート名
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_KAMOKU_SEKO;
            this.excelCreator.Pos(0, wcount).Str = Resource.MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, wcount).Str = Resource.MstDisplay.TXT_SHUMOKU_CD;
            this.excelCreator.Pos(2, wcount).Str = Resource.MstDisplay.TXT_KAMOKU_CD;
            this.excelCreator.Pos(3, wcount).Str = Resource.MstDisplay.TXT_SEKO_CD;
            this.excelCreator.Pos(4, wcount).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(5, wcount).Str = Resource.MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(6, wcount).Str = Resource.MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(7, wcount).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(8, wcount).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(9, wcount).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            wcount++;
            // Exports mstKamokuSekoList, the rows as last loaded, not the filtered or edited grid
            // rows.
            foreach (var data in this.mstKamokuSekoList)
            {
                // wcount is both the sheet row and the No value, so the first record lands on row
                // 1 with No 1.
                this.excelCreator.Pos(0, wcount).Value = wcount;
                this.excelCreator.Pos(1, wcount).Str = data.SHUMOKU_CD;
                this.excelCreator.Pos(2, wcount).Str = data.KAMOKU_CD;
                this.excelCreator.Pos(3, wcount).Str = data.SEKO_CD;
                this.excelCreator.Pos(4, wcount).Str = data.CREATE_LOGIN_ID;
                this.excelCreator.Pos(5, wcount).Value = data.CREATE_DT.ToString();
                this.excelCreator.Pos(6, wcount).Str = data.CREATE_PG;
                this.excelCreator.Pos(7, wcount).Str = data.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(8, wcount).Value = data.UPDATE_DT.ToString();
                this.excelCreator.Pos(9, wcount).Str = data.UPDATE_PG;
                wcount++;
            }
            return true;
        }

        #endregion 共通メソッド

        #region イベント

        /// <summary>
        /// 新規行の初期化時イベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            //やり直し処理のためにスタックに挿し込み
            this.MakingUndoList();

            //新規追加レコードの初期化
            var initItem = (UdtMstKamokuSeko)e.NewItem;
            initItem.UPDATE_CD = "I";
            initItem.SEDAI_NO = (int)sedaiList.SelectedValue;
            //フィルタリング
            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
            {
                // Prefills the selected node's codes so the new row belongs to the filtered group.
                // The root's null codes leave these fields untouched.
                initItem.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
            }
            //科目
            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
            {
                initItem.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
            }
            // SEKO_CD starts empty rather than null, and checkKeyKomoku still rejects it until a
            // code is entered.
            initItem.SEKO_CD = string.Empty;
            // Attached after the defaults are set, so setting them does not fire the handler.
            initItem.PropertyChanged += mstKamokuSeko_PropertyChanged;

            //マスタ更新ボタン押下可否のフラグを立てる
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 値が変わった時
        /// </summary>
        private void mstKamokuSeko_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //更新種別だったら行わない
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKamokuSeko)sender).UPDATE_CD) &&
                e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKamokuSeko)sender).SEDAI_NO))
            {
                //種目の処理
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKamokuSeko)sender).SHUMOKU_CD))
                {
                    // UPDATE_CD and SEDAI_NO changes are skipped above because this handler itself
                    // writes UPDATE_CD; without the skip, each assignment would re-enter it.
                    // Shumoku changes on the new-item row are handled by
                    // masterSpread_ComboBoxCellSelectionChanged instead.
                    if (this.masterSpread.ActiveRowIndex != this.masterSpread.NewRowIndex)
                    {
                        // rec is looked up in mstKamokuSekoEdit by the grid's active row index.
                        var rec = this.mstKamokuSekoEdit.ElementAt(this.masterSpread.ActiveRowIndex);
                        //null比較
                        if (string.IsNullOrEmpty(((UdtMstKamokuSeko)sender).SHUMOKU_CD))
                        {
                            //科目列をnullにする
                            this.masterSpread.SelectedItem = (UdtMstKamokuSeko)sender;
                            // Clearing KAMOKU_CD raises PropertyChanged again and re-enters this
                            // handler through the key-field branch, which marks the row "I".
                            rec.KAMOKU_CD = null;
                            //コンボボックスを非活性
                            this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = true;
                        }
                        else
                        {
                            // With a shumoku chosen, the kamoku cell unlocks and the kamoku combos
                            // are filtered again for the new shumoku.
                            this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = false;
                            //種目コンボに合わせて科目コンボを絞り込む
                            shumokuKamokuShiborikomi();
                        }
                    }
                }
                //キー項目
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKamokuSeko)sender).SHUMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKamokuSeko)sender).KAMOKU_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKamokuSeko)sender).SEKO_CD))
                {
                    //更新種別を立てる
                    ((UdtMstKamokuSeko)sender).UPDATE_CD = "I";
                }
                //更新種別が追加以外の場合はUにする
                if (((UdtMstKamokuSeko)sender).UPDATE_CD != "I")
                {
                    ((UdtMstKamokuSeko)sender).UPDATE_CD = "U";
                }

                //Redoスタックをクリアする
                this.RedoList.Clear();
                // Status rule: a change to any of the three key codes sets "I", and any other
                // change turns a loaded row into "U" while leaving an "I" row as it is. Every
                // tracked change also invalidates redo and enables the update button.
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// やり直し処理用のリスト取得
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current working collection. UndoMasterData later casts the popped object
            // back to ObservableCollection<UdtMstKamokuSeko>.
            this.MyUndoPush(this.mstKamokuSekoEdit);
        }

        /// <summary>
        /// コピペ 挿し込み
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // Runs only after something has been copied into range. It creates one blank row for
            // each copied row, prefilled with the tree node's codes.
            if (this.range != null)
            {
                var pos = this.masterSpread.ActiveCellPosition;
                //最終行で行われた時は
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    //新規行の初期化処理を行う
                    foreach (var a in this.range)
                    {
                        // The loop runs from 1 to RowCount inclusive, which gives RowCount rows
                        // per copied range.
                        for (var i = 1; i <= a.RowCount; i++)
                        {
                            var index = this.mstKamokuSekoEdit.IndexOf((UdtMstKamokuSeko)this.masterSpread.SelectedItem);
                            var Newr = new UdtMstKamokuSeko();
                            Newr.UPDATE_CD = "I";
                            Newr.SEDAI_NO = (int)sedaiList.SelectedValue;
                            //フィルタリング
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                            {
                                Newr.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                            }
                            //科目
                            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                            {
                                Newr.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                            }

                            Newr.PropertyChanged += mstKamokuSeko_PropertyChanged;

                            //リストへ追加
                            this.mstKamokuSekoEdit.Add(Newr);
                        }
                    }
                }
                //選択行がある時のみ
                else if (this.masterSpread.SelectedItem != null)
                {
                    foreach (var a in this.range)
                    {
                        //選択行がある時
                        if (a.RowCount > 0)
                        {
                            for (var i = 1; i <= a.RowCount; i++)
                            {
                                // Each row is inserted at the selected row's index, which pushes
                                // that row and every row below it down.
                                var index = this.mstKamokuSekoEdit.IndexOf((UdtMstKamokuSeko)this.masterSpread.SelectedItem);
                                var Newr = new UdtMstKamokuSeko();
                                Newr.UPDATE_CD = "I";
                                Newr.SEDAI_NO = (int)sedaiList.SelectedValue;
                                //フィルタリング
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                                {
                                    Newr.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                                }
                                //科目
                                if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                                {
                                    Newr.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                                }

                                Newr.PropertyChanged += mstKamokuSeko_PropertyChanged;

                                //リストへ追加
                                this.mstKamokuSekoEdit.Insert(index, Newr);
                            }
                        }
                    }
                }
                //アクティブセルのポジションに挿し込んでいるので明示的に指示する
                this.masterSpread.ActiveCellPosition = pos;
                //マスタ更新ボタン押下可否のフラグを立てる
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 絞込みボタン処理
        /// </summary>
        public override void shiborikomiMstData()
        {
            // The node is kept in selectedTree so later combo filtering uses the node the grid
            // rows were built from.
            selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem;
            //種目だけを抜き出して絞り込む
            if (selectedTree.Tree.SHUMOKU_CD == null)
            {
                // Root node: every loaded row is copied in, and both code columns unlock because
                // the node fixes neither code.
                this.mstKamokuSekoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKamokuSeko>(this.mstKamokuSekoList));
                //編集列のロック解除
                this.masterSpread.Columns[0].Locked = false;
                this.masterSpread.Columns[1].Locked = false;
            }
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
            {
                // Shumoku node: only rows with that SHUMOKU_CD are kept. The shumoku column is
                // locked because the node fixes it, and kamoku stays editable.
                var dlt = this.mstKamokuSekoList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD);
                this.mstKamokuSekoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKamokuSeko>(dlt));
                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = false;
            }
            else
            {
                // Kamoku node: only rows matching both codes are kept, and both code columns are
                // locked.
                var dlt = this.mstKamokuSekoList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD &&
                        s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD);
                this.mstKamokuSekoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKamokuSeko>(dlt));
                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = true;
            }

            //プロパティ変更イベントの挿し込み
            foreach (var mstkmsk in this.mstKamokuSekoEdit)
            {
                // The handler is attached to each row of the new collection so that edits set
                // UPDATE_CD and clear redo.
                mstkmsk.PropertyChanged += mstKamokuSeko_PropertyChanged;
            }

            var pos = this.masterSpread.ActiveCellPosition;

            this.masterSpread.ItemsSource = this.mstKamokuSekoEdit;

            //現在のアクティブセルの行が絞り込んだ行数を超える時は先頭に戻す
            if (this.masterSpread.RowCount > pos.Row)
            {
                // Example: with the cursor on row 12, a filtered list of 8 rows sends the cursor
                // to (0,0).
                this.masterSpread.ActiveCellPosition = pos;
            }
            else
            {
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
            // Runs last, after ItemsSource is bound, because it sets cell types by grid row index.
            shumokuKamokuShiborikomi();
        }

        /// <summary>
        /// 種目コンボの変更を科目コンボへ伝播
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty AddedItems carries no code to copy, so nothing is changed.
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            // The same handler serves both combo columns; AddedItems[0] is a UdtMstShumoku when
            // the shumoku combo changed and a UdtMstKamoku otherwise.
            var shumoku = e.AddedItems[0] as UdtMstShumoku;

            if (this.masterSpread.NewRowIndex != this.masterSpread.ActiveRowIndex)
            {
                // Existing row: the chosen code is written into the selected row, and its kamoku
                // is cleared and unlocked so that a kamoku matching the new shumoku must be
                // picked.
                if (shumoku != null)
                {
                    var rec = (UdtMstKamokuSeko)this.masterSpread.SelectedItem;
                    rec.SHUMOKU_CD = shumoku.SHUMOKU_CD;
                    //科目列をnullにする
                    rec.KAMOKU_CD = null;
                    //科目列のロックを解除、書き込み可にしていく
                    ((SpreadGridArea)this.masterSpread.Cells)[this.masterSpread.ActiveRowIndex, 1].Locked = false;
                    //種目コンボに合わせて科目コンボを絞り込む
                    shumokuKamokuShiborikomi();
                }
                else
                {
                    // Kamoku combo on an existing row: only KAMOKU_CD is written, and
                    // PropertyChanged then marks the row "I".
                    var changedkamoku = e.AddedItems[0] as UdtMstKamoku;
                    var rec = (UdtMstKamokuSeko)this.masterSpread.SelectedItem;
                    rec.KAMOKU_CD = changedkamoku.KAMOKU_CD;
                }
            }
            else
            {
                // New-item row: only a shumoku choice is handled here; a kamoku choice on this row
                // changes nothing.
                if (shumoku != null)
                {
                    //科目列のロックを解除、書き込み可にしていく
                    ((SpreadGridArea)this.masterSpread.Cells)[this.masterSpread.NewRowIndex, 1].Locked = false;
                    var dlt = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == shumoku.SHUMOKU_CD);
                    var kamoku = new UdtMstKamoku();
                    var comobox = new ComboBoxCellType();
                    comobox.ItemsSource = dlt;
                    comobox.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    comobox.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    comobox.ValueType = ComboBoxValueType.SelectedValue;
                    // The new-item row gets a kamoku combo of its own, limited to the chosen
                    // shumoku, before the row is committed.
                    this.masterSpread[this.masterSpread.NewRowIndex, 1].CellType = comobox;

                    //Updateコマンドをキックする
                    CommitMstData();
                    //種目コンボに合わせて科目コンボを絞り込む
                    shumokuKamokuShiborikomi();
                    //入力を続けられるように調整している
                    this.masterSpread.Select(new CellRange(this.masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.Move);
                }
            }
            //コンボボックスの値を更新
            this.shumokuCombo.UpdateProperties();
        }

        /// <summary>
        /// ツリー閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            //ツリーの子ノードを閉じる
            this.shumokuKamokuTreeDataDisp.ChangeTreeExpanded(this.shumokuKamokuTreeDataDisp, false);
        }

        /// <summary>
        /// ツリー開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            //ツリーの子ノードを開く
            this.shumokuKamokuTreeDataDisp.ChangeTreeExpanded(this.shumokuKamokuTreeDataDisp, true);
        }

        /// <summary>
        /// 種目に応じた科目のコンボ絞り込み
        /// </summary>
        private void shumokuKamokuShiborikomi()
        {
            //科目コンボ編集
            //展開しているTreeViewから、抜き出したリストに絞込みをかける。
            var recordCount = this.mstKamokuSekoEdit.Count();
            // Root selected: rows of different shumoku are mixed, so each row gets its own kamoku
            // combo filtered by its own SHUMOKU_CD. Otherwise a single filtered combo serves the
            // whole kamoku column.
            if (string.IsNullOrEmpty(this.selectedTree.Tree.SHUMOKU_CD))
            {
                // Example: with 3 rows and NewRowIndex 3, at i = 2 the new-item row's kamoku cell
                // is emptied and locked, so a shumoku must be chosen there first. With no rows the
                // loop does not run and that cell is left as it is.
                for (var i = 0; i < recordCount; i++)
                {
                    //最終データ行の時は新規行の科目セルを空にしてロックする
                    if (this.masterSpread.NewRowIndex - 1 == i)
                    {
                        var emptyCombo = new ComboBoxCellType();
                        ((SpreadGridArea)this.masterSpread.Cells)[this.masterSpread.NewRowIndex, 1].Locked = true;
                        ((SpreadGridArea)this.masterSpread.Cells)[this.masterSpread.NewRowIndex, 1].CellType = emptyCombo;
                    }
                    // Rows are read from mstKamokuSekoEdit at the same index as grid rows, so the
                    // grid has to be bound to this collection in its order.
                    var targetRecord = this.mstKamokuSekoEdit.ElementAt(i);
                    var dlt = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD);
                    var kamoku = new UdtMstKamoku();
                    var kamokubox = new ComboBoxCellType();
                    kamokubox.ItemsSource = dlt;
                    kamokubox.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    kamokubox.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    kamokubox.ValueType = ComboBoxValueType.SelectedValue;
                    this.masterSpread[i, 1].CellType = kamokubox;
                }
                return;
            }
            else
            {
                // Uses selectedTree and not each row's own code, because every row under a shumoku
                // node shares that code.
                var dlt = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD);
                var kamoku = new UdtMstKamoku();
                var kamokubox = new ComboBoxCellType();
                kamokubox.ItemsSource = dlt;
                kamokubox.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                kamokubox.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                kamokubox.ValueType = ComboBoxValueType.SelectedValue;
                this.masterSpread.Columns[1].CellType = kamokubox;
            }
        }


        /// <summary>
        /// 科目コンボの編集に伴い、コンボセルを差し替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {            
            //科目コンボ編集
            //展開しているTreeViewから、抜き出したリストに絞込みをかける。
            shumokuKamokuShiborikomi();
            // Filtering runs before CommitMstData, in the same order as the new-row path of the
            // combo handler.
            CommitMstData();
        }
        #endregion イベント
    }
}
