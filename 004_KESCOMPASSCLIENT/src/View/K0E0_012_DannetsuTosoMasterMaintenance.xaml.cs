/*
 * Edits UdtMstDannetsuToso rows of one generation in a spread grid, filtered by the node chosen in
 * a two-level name/summary tree. GetMasterData loads the combo lists, the generation's rows and
 * the tree from web services. shiborikomiMstData then puts the rows of the selected leaf node into
 * mstDannetsuTosoEdit, which the grid binds. A PropertyChanged handler on each row stamps
 * UPDATE_CD and clears redo history, while undo and redo swap whole collections. Saving rejects
 * blank and duplicate keys before calling the write service, Excel import validates a whole sheet
 * and sends it through the same service, and export writes the loaded rows to a workbook.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;

using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_012_DannetsuTosoMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_012_DannetsuTosoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region Property
        /// <summary>
        /// 段熱延伸改正番号マスタ表示データ
        /// </summary>
        public IEnumerable<UdtMstDannetsuToso> mstDannetsuTosoList
        {
            // Every row returned for the generation selected in sedaiList. shiborikomiMstData
            // filters it by tree node, makingUpdateData reads its SEDAI_NO as a fallback, and
            // ExportMasterDataMain writes all of it, not only the rows of the selected node.
            get;
            set;
        }
        /// <summary>
        /// 明Item系 
        /// </summary>
        public ObservableCollection<UdtMstDannetsuToso> mstDannetsuTosoEdit
        {
            // Rows the grid is bound to, taken from the rows of the selected leaf node. Filtering,
            // undo and redo assign a new collection here rather than change the old one. Each of
            // them must therefore reassign masterSpread.ItemsSource and attach
            // mstDannetsuToso_PropertyChanged to the rows again, or edits stop being stamped.
            get;
            set;
        }
        /// <summary>
        /// 名称適用ツリーデータ
        /// </summary>
        public IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeData
        {
            // Flat list of tree rows from getTreeData. Rows with KAISO_NO 1 are keyed by MEISHO_CD
            // and rows with KAISO_NO 2 by MEISHO_CD and TEKIYO_CD; setTreeViewItem nests the
            // second kind under the first.
            get;
            set;
        }
        /// <summary>
        /// 名称適用ツリー表示データ
        /// </summary>
        public VmTree<UdtMeishoTekiyoTree> meishoTekiyoTreeDataDisp { get; set; }

        /// <summary>
        /// 取込時のマスタ情報のリスト
        /// </summary>
        private List<UdtMstDannetsuToso> importMstDannetsuTosoList
        {
            // Rows parsed from the Excel sheet by ImportMasterDataMain. The list is emptied at the
            // start of each load and each import, and again on every validation failure, so a
            // rejected sheet leaves none of its rows here.
            get;
            set;
        }

	    /// <summary>
	    /// 素材名称に紐づく素材摘要情報コンボボックス用のデータ
	    /// </summary>
        private ComboBoxCellType meishoCombo
        {
            // Cell type of grid column 0, created in settingSpreadField. GetMasterData fills its
            // ItemsSource and calls UpdateProperties on it, so settingSpreadField must have run in
            // a mode that creates it before the first load.
            get;
            set;
        }

        /// <summary>
        /// 名称に紐づく素材摘要情報コンボボックス用のデータ
        /// </summary>
        private ComboBoxCellType tekiyoInfoCombo
        {
            // Initial cell type of column 1, filled with the unfiltered summary list.
            // meishoTekiyoShiborikomi later replaces column 1's cell type, per column or per cell,
            // with combos limited to one name.
            get;
            set;
        }

        /// <summary>
        /// 選択した系統の情報の保存用
        /// </summary>
        private VmTree<UdtMeishoTekiyoTree> selectedTree
        {
            // Tree node stored by shiborikomiMstData. meishoTekiyoShiborikomi reads its MEISHO_CD,
            // so the filter must have run at least once before summary combos are rebuilt from a
            // grid event.
            get;
            set;
        }

        /// <summary>
        /// 摘要名の絞込み用データリスト
        /// </summary>
        private IEnumerable<UdtMstBuzaiTekiyoInf> shiborikomiTekiyoInfoList
        {
            // Full summary-info list fetched during a combo refresh. Each per-name summary combo
            // in this window is a Where over this list by MEISHO_CD, so a name with no entries
            // here gets an empty combo.
            get;
            set;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public K0E0_012_DannetsuTosoMasterMaintenance(WindowMode _mode)
            : base(10, _mode, false)
        {
            // Until a leaf node is selected, the grid carries only the import and export entries
            // built below, the same pair menuItemChange builds; menuItemChangeLast replaces the
            // menu with the full editing set.
            InitializeComponent();

            // 画面タイトル設定
            Title = MstDisplay.WIN_K0E0_012;

            // The save dialog offers the same MstFiles name that makingDirectory receives during
            // import and export.
            savediag.FileName = MstFiles.FILE_MST_DANNETSU_TOSO;

            // Listの初期化
            importMstDannetsuTosoList = new List<UdtMstDannetsuToso>();

            // コンボ変更時のイベント追加
            this.masterSpread.ComboBoxCellSelectionChanged += new SelectionChangedEventHandler(masterSpread_ComboBoxCellSelectionChanged); 

            // 行編集終了時のイベント追加(検索条件に一致するものがないときの編集で不具合があったため追加)
            this.masterSpread.RowEditEnded += new EventHandler<SpreadRowEditEndedEventArgs>(this.masterSpread_RowEditEnded);
            // コンテキストメニュー
            System.Windows.Controls.ContextMenu menu = new ContextMenu();

            // 取込
            System.Windows.Controls.MenuItem copyMenu = new MenuItem();
            // The first MenuItem created above is replaced at once; each entry is a fresh object
            // with its own Click handler before being added to the menu.
            copyMenu = new MenuItem
            {
                Name = "menuImport",
                Header = Display.BTN_IMPORT_EXCEL
            };
            copyMenu.Click += new RoutedEventHandler(this.import_Click);
            menu.Items.Add(copyMenu);

            // 出力
            copyMenu = new MenuItem
            {
                Name = "menuExport",
                Header = Display.BTN_EXPORT_EXCEL
            };
            copyMenu.Click += new RoutedEventHandler(this.export_Click);
            menu.Items.Add(copyMenu);

            // Setting ContextMenu replaces any earlier menu; menuItemChange and menuItemChangeLast
            // do the same later when the tree selection changes.
            masterSpread.ContextMenu = menu;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// マスタデータの取得
        /// </summary>
        public override async void GetMasterData()
        {
            //画面に検索前コンボボックスのデータを出力する
            this.masterSpread.Focus();
            // Rows left over from an earlier import are dropped on every reload.
            this.importMstDannetsuTosoList.Clear();
            // The generation combo is filled only on the first load, and always before the rows
            // are fetched, because getMstDannetsuToso sends the combo's selected value.
            if (this.sedaiList.ItemsSource == null)
            {
                await this.settingSedaiCombo();
            }
            // The combo lists here and the tree below are refetched only while ComboChengeFlg is
            // set. The flag is cleared only after the tree is rebuilt, so both blocks see the same
            // value within one load.
            if (base.ComboChengeFlg == true)
            {
                // 素材名称一覧コンボボックス
                this.meishoCombo.ItemsSource = await this.getBuzaiMeishoList();

                // 素材摘要情報コンボボックス(絞込み前データのセット)
                this.shiborikomiTekiyoInfoList = await this.getBuzaiTekiyoInfoList();
                // The unfiltered summary list becomes both the default source of column 1 and the
                // list that meishoTekiyoShiborikomi filters by name.
                this.tekiyoInfoCombo.ItemsSource = this.shiborikomiTekiyoInfoList;
            }
            

            // 段熱延伸改正番号マスタ一覧取得
            mstDannetsuTosoList = await getMstDannetsuToso();

            if (base.ComboChengeFlg == true)
            {
                // 名称適用ツリー情報取得
                await getMasterMainteTree();

                this.ComboChengeFlg = false;
            }

            // shiborikomiMstData reads both masterTree.SelectedItem and mstDannetsuTosoList, so it
            // runs only after the rows and, when refreshed, the tree are in place.
            shiborikomiMstData();

            // バインドしたデータを一旦リセットする。
            ((CellTypeBase)this.meishoCombo).UpdateProperties();

            refreshMasterFlg();
        }

        /// <summary>
        /// 名称一覧の取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstBuzaiMeisho>> getBuzaiMeishoList()
        {
            // Requests the name list with one parameter whose MEISHO_CD and TEKIYO_CD are both
            // null. An ERROR status or a body that reads as null shows the fetch error, closes the
            // window and returns null; any other status returns the body.
            EsHttpClient http = EsHttpClient.Instance;
            HttpResponseMessage response = await http.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiMeishoList", new WsMstMeishoTekiyoKey
            {
                MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { new UdtMeishoTekiyoPrm() { MEISHO_CD = null, TEKIYO_CD = null } }
            });
            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws when the status text is not a member name of the enum, so such a
            // status ends in an exception rather than in the dialog below. The same holds for the
            // other service calls in this window.
            if ((ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.ERROR
                 || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response) == null) // 渡すデータがない場合もあるため、除外条件はOKとERRORのみにしておく
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response);
            }
        }

        /// <summary>
        /// 摘要名情報の取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstBuzaiTekiyoInf>> getBuzaiTekiyoInfoList()
        {
            // Same request shape and failure handling as getBuzaiMeishoList, against the
            // summary-info endpoint; GetMasterData stores the result in shiborikomiTekiyoInfoList.
            EsHttpClient http = EsHttpClient.Instance;
            HttpResponseMessage response = await http.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiTekiyoInfoList", new WsMstMeishoTekiyoKey
            {
                MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { new UdtMeishoTekiyoPrm() { MEISHO_CD = null, TEKIYO_CD = null } }
            });
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST.ERROR
                 || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyo>>(response) == null) // 渡すデータがない場合もあるため、除外条件はOKとERRORのみにしておく
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(response);
            }
        }

        /// <summary>
        /// 名称のツリー情報取得
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            // Stores the flat tree rows in meishoTekiyoTreeData instead of returning them. The
            // bool tells the caller whether a tree can be built, and false comes only after the
            // error dialog and the call to Close.
            EsHttpClient http = EsHttpClient.Instance;
            HttpResponseMessage response = await http.SendRequestAsync(this, "K0E0_MstDannetsuToso.svc/GetMstMeishoTekiyoTree", new WsMstMeishoTekiyoKey
            {
                MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { new UdtMeishoTekiyoPrm() { MEISHO_CD = null, TEKIYO_CD = null } }
            });
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE), status) == ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response) == null) // 渡すデータがない場合もあるため、除外条件はOKとERRORのみにしておく
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return false;
            }
            // setTreeViewItem queries this field, so it has to be set before maikingTree runs.
            this.meishoTekiyoTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);

            return true;
        }

        /// <summary>
        /// 段熱延伸改正番号マスタ一覧の取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstDannetsuToso>> getMstDannetsuToso()
        {
            EsHttpClient http = EsHttpClient.Instance;
            // The selected generation is unboxed to int and sent as a nullable int; with no
            // generation selected the unboxing throws before any request is made.
            HttpResponseMessage response = await http.SendRequestAsync(this, "K0E0_MstDannetsuToso.svc/GetMstDannetsuTosoList", (int?)(int)sedaiList.SelectedValue);
            string status = ServiceUtility.GetStatus(response);

            // A null body is treated like ERROR, so the window closes even when the status itself
            // is not an error.
            if ((ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO), status) == ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO.ERROR
                 || ServiceUtility.GetResponseObject<IEnumerable<UdtMstDannetsuToso>>(response) == null) // 渡すデータがない場合もあるため、除外条件はOKとERRORのみにしておく
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstDannetsuToso>>(response);
            }
        }

        /// <summary>
        /// Treeの作成
        /// </summary>
        public override void maikingTree()
        {
            // Builds a root with KAISO_NO, MEISHO_CD and TEKIYO_CD all null, labelled
            // Display.TXT_ALL and marked selected. Null codes are what shiborikomiMstData reads as
            // the top node, which shows an empty grid and disables editing.
            VmTree<UdtMeishoTekiyoTree> vmTree = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            vmTree.Tree.KAISO_NO = null;
            vmTree.Tree.MEISHO_CD = null;
            vmTree.Tree.TEKIYO_CD = null;
            vmTree.Tree.KOMOKU_NM = Display.TXT_ALL;
            vmTree.IsSelected = true;

            // The whole hierarchy below the root is built before the root is attached to anything.
            setTreeViewItem(vmTree);

            // The tree binds to this container's Children, so the root is its only top item. The
            // container is also the object the open and close buttons pass to ChangeTreeExpanded.
            meishoTekiyoTreeDataDisp = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree())
            {
                Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>() { vmTree }
            };

            masterTree.ItemsSource = meishoTekiyoTreeDataDisp.Children;
        }

        /// <summary>
        /// TreeのItemの作成
        /// </summary>
        /// <param name="root"></param>
        private void setTreeViewItem(VmTree<UdtMeishoTekiyoTree> root)
        {
            // Children are chosen by the node's level. The root, with no KAISO_NO, gets every
            // level-1 row sorted by MEISHO_CD. A level-1 node gets the level-2 rows with its own
            // MEISHO_CD, sorted by TEKIYO_CD. Any other node returns without touching Children.
            IEnumerable<UdtMeishoTekiyoTree> childs = null;

            if (!root.Tree.KAISO_NO.HasValue)
            {
                childs = from row in meishoTekiyoTreeData
                         where row.KAISO_NO == 1
                         orderby row.MEISHO_CD
                         select row;
            }
            else if (root.Tree.KAISO_NO == 1)
            {
                // A level-2 row whose MEISHO_CD matches no level-1 row is never reached, so it
                // never appears in the tree.
                childs = from row in meishoTekiyoTreeData
                         where row.KAISO_NO == 2 && row.MEISHO_CD == root.Tree.MEISHO_CD
                         orderby row.TEKIYO_CD
                         select row;
            }
            else
                return;

            // Example: rows (1, M01), (1, M02), (2, M01, T1) and (2, M01, T2) build All, then M01
            // with T1 and T2 below it, then M02 with no children.
            ObservableCollection<VmTree<UdtMeishoTekiyoTree>> childVmTree = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>();
            foreach (UdtMeishoTekiyoTree child in childs)
            {
                VmTree<UdtMeishoTekiyoTree> vmChild = new VmTree<UdtMeishoTekiyoTree>(child);
                childVmTree.Add(vmChild);

                // Recursion ends at level-2 nodes, which take the return branch above.
                setTreeViewItem(vmChild);
            }

            // Children is assigned only once the whole subtree below this node is built.
            root.Children = childVmTree;
        }

        /// <summary>
        /// スプレッド項目の設定
        /// </summary>
        public override void settingSpreadField()
        {
            // These blank objects only serve as targets for the CommonUtility.GetPropertyName
            // lambdas that supply the binding and path names below.
            UdtMstDannetsuToso udt = new UdtMstDannetsuToso();
            UdtMstBuzaiMeisho meisho = new UdtMstBuzaiMeisho();
            UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();

            //スプレッドのクリア・初期化
            switch (myMode)
            {
                // READ mode binds all ten columns and locks columns 0 to 7. The two integer
                // columns use number cells, the four code columns use plain text cells, and
                // columns 8 and 9 are hidden.
                case WindowMode.READ:
                    this.masterSpread.ColumnCount = 10;

                    NumberCellType numbercell = new NumberCellType();
                    TextCellType textCell = new TextCellType();

                    // Column 0 shows each name's MOTO_NM and uses MEISHO_CD as the value path; the
                    // cell's value is bound to the row's MEISHO_CD.
                    this.meishoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    this.masterSpread.Columns[0].CellType = meishoCombo;
                    this.meishoCombo.ValueType = ComboBoxValueType.Code;
                    Binding valueBinding00 = new Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD));
                    this.masterSpread.Columns[0].DataField = new BindingDataField { Binding = valueBinding00 };
                    this.masterSpread.Columns[0].Header = Display.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    this.masterSpread.Columns[0].Locked = true;

                    // Column 1 mirrors column 0 for summaries: MOTO_TEKIYO_NM is shown and
                    // TEKIYO_CD is the value path, bound to the row's TEKIYO_CD.
                    this.tekiyoInfoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    this.masterSpread.Columns[1].CellType = tekiyoInfoCombo;
                    this.tekiyoInfoCombo.ValueType = ComboBoxValueType.Code;
                    Binding valueBinding01 = new Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD));
                    this.masterSpread.Columns[1].DataField = new BindingDataField { Binding = valueBinding01 };
                    this.masterSpread.Columns[1].Header = Display.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    this.masterSpread.Columns[1].Locked = true;

                    //ここから数値項目です
                    Binding valueBinding02 = new Binding(CommonUtility.GetPropertyName(() => udt.KANMIN_KBN));
                    // KANMIN_KBN and UCHIBARI_KBN are nullable integers; here they get number
                    // cells with spin buttons, but the locked columns keep them from being edited.
                    this.masterSpread.Columns[2].DataField = new BindingDataField { Binding = valueBinding02 };
                    this.masterSpread.Columns[2].Header = MstDisplay.TXT_KANMIN_KBN + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet field02 = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet();

                    numbercell = new NumberCellType();
                    numbercell.FieldSet = field02;
                    numbercell.SpinButtonVisibility = CellButtonVisibility.Auto;

                    this.masterSpread.Columns[2].CellType = numbercell;
                    this.masterSpread.Columns[2].Locked = true;

                    Binding valueBinding03 = new Binding(CommonUtility.GetPropertyName(() => udt.UCHIBARI_KBN));
                    this.masterSpread.Columns[3].DataField = new BindingDataField { Binding = valueBinding03 };
                    this.masterSpread.Columns[3].Header = MstDisplay.TXT_UCHIBARI_KBN + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet field03 = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet();

                    numbercell = new NumberCellType();
                    numbercell.FieldSet = field03;
                    numbercell.SpinButtonVisibility = CellButtonVisibility.Auto;

                    this.masterSpread.Columns[3].CellType = numbercell;
                    this.masterSpread.Columns[3].Locked = true;

                    Binding valueBinding04 = new Binding(CommonUtility.GetPropertyName(() => udt.YOTO_CD));
                    this.masterSpread.Columns[4].DataField = new BindingDataField { Binding = valueBinding04 };
                    this.masterSpread.Columns[4].Header = MstDisplay.TXT_YOTO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120;

                    textCell = new TextCellType();
                    this.masterSpread.Columns[4].CellType = textCell;
                    this.masterSpread.Columns[4].Locked = true;

                    Binding valueBinding05 = new Binding(CommonUtility.GetPropertyName(() => udt.SEKO_CD));
                    this.masterSpread.Columns[5].DataField = new BindingDataField { Binding = valueBinding05 };
                    this.masterSpread.Columns[5].Header = MstDisplay.TXT_SEKO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[5].Width = 120;

                    textCell = new TextCellType();
                    this.masterSpread.Columns[5].CellType = textCell;
                    this.masterSpread.Columns[5].Locked = true;

                    Binding valueBinding06 = new Binding(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_MEISHO_CD));
                    this.masterSpread.Columns[6].DataField = new BindingDataField { Binding = valueBinding06 };
                    this.masterSpread.Columns[6].Header = MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[6].Width = 120;

                    textCell = new TextCellType();
                    this.masterSpread.Columns[6].CellType = textCell;
                    this.masterSpread.Columns[6].Locked = true;

                    Binding valueBinding07 = new Binding(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_TEKIYO_CD));
                    this.masterSpread.Columns[7].DataField = new BindingDataField { Binding = valueBinding07 };
                    this.masterSpread.Columns[7].Header = MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[7].Width = 120;

                    textCell = new TextCellType();
                    this.masterSpread.Columns[7].CellType = textCell;
                    this.masterSpread.Columns[7].Locked = true;
                    //更新区分
                    Binding valueBinding08 = new Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
                    // UPDATE_CD and SEDAI_NO are bound in every mode but hidden, so each grid row
                    // carries them without showing them.
                    this.masterSpread.Columns[8].DataField = new BindingDataField { Binding = valueBinding08 };
                    this.masterSpread.Columns[8].Width = 100;
                    this.masterSpread.Columns[8].IsVisible = false;
                    //世代番号
                    Binding valueBinding09 = new Binding(CommonUtility.GetPropertyName(() => udt.SEDAI_NO));
                    this.masterSpread.Columns[9].DataField = new BindingDataField { Binding = valueBinding09 };
                    this.masterSpread.Columns[9].Width = 100;
                    this.masterSpread.Columns[9].IsVisible = false;

                    break;
                // WRITE mode uses the same bindings and widths but locks no column here. The
                // integer columns become text cells with a format, and the code columns get
                // length, format and IME settings.
                case WindowMode.WRITE:
                    this.masterSpread.ColumnCount = 10;

                    TextCellType textCell2 = new TextCellType();

                    this.meishoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    this.masterSpread.Columns[0].CellType = meishoCombo;
                    this.meishoCombo.ValueType = ComboBoxValueType.Code;
                    Binding valueBinding10 = new Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD));
                    this.masterSpread.Columns[0].DataField = new BindingDataField { Binding = valueBinding10 };
                    this.masterSpread.Columns[0].Header = Display.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;

                    this.tekiyoInfoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    this.masterSpread.Columns[1].CellType = tekiyoInfoCombo;
                    this.tekiyoInfoCombo.ValueType = ComboBoxValueType.Code;
                    Binding valueBinding11 = new Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD));
                    this.masterSpread.Columns[1].DataField = new BindingDataField { Binding = valueBinding11 };
                    this.masterSpread.Columns[1].Header = Display.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;

                    Binding valueBinding12 = new Binding(CommonUtility.GetPropertyName(() => udt.KANMIN_KBN));
                    this.masterSpread.Columns[2].DataField = new BindingDataField { Binding = valueBinding12 };
                    this.masterSpread.Columns[2].Header = MstDisplay.TXT_KANMIN_KBN + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    textCell2 = new TextCellType();
                    // Unlike READ and REFERENCE, the integer columns use text cells limited by
                    // Format "9" instead of number cells.
                    textCell2.Format = "9";
                    this.masterSpread.Columns[2].CellType = textCell2;

                    Binding valueBinding13 = new Binding(CommonUtility.GetPropertyName(() => udt.UCHIBARI_KBN));
                    this.masterSpread.Columns[3].DataField = new BindingDataField { Binding = valueBinding13 };
                    this.masterSpread.Columns[3].Header = MstDisplay.TXT_UCHIBARI_KBN + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    textCell2 = new TextCellType();
                    textCell2.Format = "9";
                    this.masterSpread.Columns[3].CellType = textCell2;

                    Binding valueBinding14 = new Binding(CommonUtility.GetPropertyName(() => udt.YOTO_CD));
                    this.masterSpread.Columns[4].DataField = new BindingDataField { Binding = valueBinding14 };
                    this.masterSpread.Columns[4].Header = MstDisplay.TXT_YOTO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120;
                    textCell2 = new TextCellType();
                    // The character limits 3, 3, 11 and 36 for columns 4 to 7 match the Shift_JIS
                    // byte limits that ImportMasterDataMain applies to the same fields; for
                    // single-byte characters the two counts agree.
                    textCell2.MaxLength = 3;
                    textCell2.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
                    textCell2.IsInputMethodEnabled = true;//日本語入力を有効にする
                    textCell2.Format = "9Aa";
                    // The IME is allowed in these cells but starts switched off.
                    textCell2.ImeState = System.Windows.Input.InputMethodState.Off;
                    this.masterSpread.Columns[4].CellType = textCell2;

                    Binding valueBinding15 = new Binding(CommonUtility.GetPropertyName(() => udt.SEKO_CD));
                    this.masterSpread.Columns[5].DataField = new BindingDataField { Binding = valueBinding15 };
                    this.masterSpread.Columns[5].Header = MstDisplay.TXT_SEKO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[5].Width = 120;
                    textCell2 = new TextCellType();
                    textCell2.MaxLength = 3;
                    textCell2.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
                    textCell2.IsInputMethodEnabled = true;//日本語入力を有効にする
                    textCell2.Format = "9Aa";
                    textCell2.ImeState = System.Windows.Input.InputMethodState.Off;
                    this.masterSpread.Columns[5].CellType = textCell2;

                    Binding valueBinding16 = new Binding(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_MEISHO_CD));
                    this.masterSpread.Columns[6].DataField = new BindingDataField { Binding = valueBinding16 };
                    this.masterSpread.Columns[6].Header = MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[6].Width = 120;
                    textCell2 = new TextCellType();
                    textCell2.MaxLength = 11;
                    textCell2.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
                    textCell2.IsInputMethodEnabled = true;//日本語入力を有効にする
                    textCell2.Format = "9Aa";
                    textCell2.ImeState = System.Windows.Input.InputMethodState.Off;
                    this.masterSpread.Columns[6].CellType = textCell2;

                    Binding valueBinding17 = new Binding(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_TEKIYO_CD));
                    this.masterSpread.Columns[7].DataField = new BindingDataField { Binding = valueBinding17 };
                    this.masterSpread.Columns[7].Header = MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[7].Width = 120;
                    textCell2 = new TextCellType();
                    textCell2.MaxLength = 36;
                    textCell2.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
                    textCell2.IsInputMethodEnabled = true;//日本語入力を有効にする
                    textCell2.Format = "9Aa";
                    textCell2.ImeState = System.Windows.Input.InputMethodState.Off;
                    this.masterSpread.Columns[7].CellType = textCell2;

                    //更新区分
                    Binding valueBinding18 = new Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
                    this.masterSpread.Columns[8].DataField = new BindingDataField { Binding = valueBinding18 };
                    this.masterSpread.Columns[8].Width = 100;
                    this.masterSpread.Columns[8].IsVisible = false;
                    //世代番号
                    Binding valueBinding19 = new Binding(CommonUtility.GetPropertyName(() => udt.SEDAI_NO));
                    this.masterSpread.Columns[9].DataField = new BindingDataField { Binding = valueBinding19 };
                    this.masterSpread.Columns[9].Width = 100;
                    this.masterSpread.Columns[9].IsVisible = false;

                    break;
                // REFERENCE mode matches READ, except the number cells get no NumberFieldSet.
                case WindowMode.REFERENCE:
                    this.masterSpread.ColumnCount = 10;

                    NumberCellType numbercell2 = new NumberCellType();
                    TextCellType textCell3 = new TextCellType();
                    this.meishoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    this.masterSpread.Columns[0].CellType = meishoCombo;
                    this.meishoCombo.ValueType = ComboBoxValueType.Code;
                    Binding valueBinding20 = new Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD));
                    this.masterSpread.Columns[0].DataField = new BindingDataField { Binding = valueBinding20 };
                    this.masterSpread.Columns[0].Header = Display.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    this.masterSpread.Columns[0].Locked = true;

                    this.tekiyoInfoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    this.masterSpread.Columns[1].CellType = tekiyoInfoCombo;
                    this.tekiyoInfoCombo.ValueType = ComboBoxValueType.Code;
                    Binding valueBinding21 = new Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD));
                    this.masterSpread.Columns[1].DataField = new BindingDataField { Binding = valueBinding21 };
                    this.masterSpread.Columns[1].Header = Display.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    this.masterSpread.Columns[1].Locked = true;

                    //ここから数値項目です
                    Binding valueBinding22 = new Binding(CommonUtility.GetPropertyName(() => udt.KANMIN_KBN));
                    this.masterSpread.Columns[2].DataField = new BindingDataField { Binding = valueBinding22 };
                    this.masterSpread.Columns[2].Header = MstDisplay.TXT_KANMIN_KBN + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;

                    numbercell2 = new NumberCellType();
                    numbercell2.SpinButtonVisibility = CellButtonVisibility.Auto;

                    this.masterSpread.Columns[2].CellType = numbercell2;
                    this.masterSpread.Columns[2].Locked = true;

                    Binding valueBinding23 = new Binding(CommonUtility.GetPropertyName(() => udt.UCHIBARI_KBN));
                    this.masterSpread.Columns[3].DataField = new BindingDataField { Binding = valueBinding23 };
                    this.masterSpread.Columns[3].Header = MstDisplay.TXT_UCHIBARI_KBN + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;

                    numbercell2 = new NumberCellType();
                    numbercell2.SpinButtonVisibility = CellButtonVisibility.Auto;

                    this.masterSpread.Columns[3].CellType = numbercell2;
                    this.masterSpread.Columns[3].Locked = true;

                    Binding valueBinding24 = new Binding(CommonUtility.GetPropertyName(() => udt.YOTO_CD));
                    this.masterSpread.Columns[4].DataField = new BindingDataField { Binding = valueBinding24 };
                    this.masterSpread.Columns[4].Header = MstDisplay.TXT_YOTO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120;

                    textCell3 = new TextCellType();
                    this.masterSpread.Columns[4].CellType = textCell3;
                    this.masterSpread.Columns[4].Locked = true;

                    Binding valueBinding25 = new Binding(CommonUtility.GetPropertyName(() => udt.SEKO_CD));
                    this.masterSpread.Columns[5].DataField = new BindingDataField { Binding = valueBinding25 };
                    this.masterSpread.Columns[5].Header = MstDisplay.TXT_SEKO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[5].Width = 120;

                    textCell3 = new TextCellType();
                    this.masterSpread.Columns[5].CellType = textCell3;
                    this.masterSpread.Columns[5].Locked = true;

                    Binding valueBinding26 = new Binding(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_MEISHO_CD));
                    this.masterSpread.Columns[6].DataField = new BindingDataField { Binding = valueBinding26 };
                    this.masterSpread.Columns[6].Header = MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[6].Width = 120;

                    textCell3 = new TextCellType();
                    this.masterSpread.Columns[6].CellType = textCell3;
                    this.masterSpread.Columns[6].Locked = true;

                    Binding valueBinding27 = new Binding(CommonUtility.GetPropertyName(() => udt.DANETSUTOSO_TEKIYO_CD));
                    this.masterSpread.Columns[7].DataField = new BindingDataField { Binding = valueBinding27 };
                    this.masterSpread.Columns[7].Header = MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[7].Width = 120;

                    textCell3 = new TextCellType();
                    this.masterSpread.Columns[7].CellType = textCell3;
                    this.masterSpread.Columns[7].Locked = true;
                    //更新区分
                    Binding valueBinding28 = new Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
                    this.masterSpread.Columns[8].DataField = new BindingDataField { Binding = valueBinding28 };
                    this.masterSpread.Columns[8].Width = 100;
                    this.masterSpread.Columns[8].IsVisible = false;
                    //世代番号
                    Binding valueBinding29 = new Binding(CommonUtility.GetPropertyName(() => udt.SEDAI_NO));
                    this.masterSpread.Columns[9].DataField = new BindingDataField { Binding = valueBinding29 };
                    this.masterSpread.Columns[9].Width = 100;
                    this.masterSpread.Columns[9].IsVisible = false;

                    break;
                default:
                    break;
            }

            // Whatever the mode, masterTree gets a template built in code. Children come from each
            // VmTree's Children and each label from Tree.KOMOKU_NM.
            VmTree<UdtMeishoTekiyoTree> vmTree = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            HierarchicalDataTemplate dummyTemplates = new HierarchicalDataTemplate()
            {
                ItemsSource = new Binding(CommonUtility.GetPropertyName(() => vmTree.Children)),
                VisualTree = new FrameworkElementFactory(typeof(TextBlock))
            };

            // ツリー項目テンプレート作成
            dummyTemplates.VisualTree.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));

            // ツリー項目テンプレート設定
            masterTree.ItemTemplate = dummyTemplates;
        }

        /// <summary>
        /// マスタデータの検索
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        /// <summary>
        /// マスタ更新機能
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            // Focus and CommitMstData come first, so a cell still being edited is written into its
            // row before the checks read mstDannetsuTosoEdit.
            this.masterSpread.Focus();

            //画面項目で入力している条件の編集中フラグを解除する
            this.CommitMstData();

            //エラーチェック
            if (this.checkKeyKomoku() > 0)
            {
                // One row with a blank key field blocks the whole save, and no row is sent.
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //明細データの重複チェック
            UdtMstDannetsuToso cnt = this.primaryCheck(this.mstDannetsuTosoEdit);

            // checkKeyKomoku must run before primaryCheck, because primaryCheck calls Trim on
            // every key string and would throw on a null one.
            if (cnt != null)
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_DANNETSU_TOSO_KEY), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The first edited row whose trimmed keys equal the duplicate is selected and then
                // widened to its whole row. Example: two rows that differ only in YOTO_CD "A1 "
                // and "A1" count as duplicates, and the earlier one is selected.
                this.masterSpread.SelectedItem = this.mstDannetsuTosoEdit.Where(ii => cnt.MEISHO_CD == ii.MEISHO_CD.Trim() && cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim() && cnt.KANMIN_KBN == ii.KANMIN_KBN
                    && cnt.UCHIBARI_KBN == ii.UCHIBARI_KBN && cnt.YOTO_CD == ii.YOTO_CD.Trim() && cnt.SEKO_CD == ii.SEKO_CD.Trim()
                    && cnt.DANETSUTOSO_MEISHO_CD == ii.DANETSUTOSO_MEISHO_CD.Trim() && cnt.DANETSUTOSO_TEKIYO_CD == ii.DANETSUTOSO_TEKIYO_CD.Trim()).FirstOrDefault();
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.RowExtended);
                return false;
            }

            // The payload is built only after both checks pass. A failed write shows the update
            // error and returns false, leaving mstDannetsuTosoEdit as it was.
            WsMstMainteDannetsuToso updateData = makingUpdateData();

            if (!await writeMstData(updateData))
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 重複指定した組み合わせのチェック
        /// </summary>
        private UdtMstDannetsuToso primaryCheck(IEnumerable<UdtMstDannetsuToso> list)
        {
            // Groups rows by all eight key fields, with the string fields trimmed. The integer
            // fields compare as nullable values, so two rows with null KANMIN_KBN fall into the
            // same group.
            var groupRecord = from aa in list
                              group aa by new
                              {
                                  MEISHO = aa.MEISHO_CD.Trim(),
                                  TEKIYO = aa.TEKIYO_CD.Trim(),
                                  KANMIN = aa.KANMIN_KBN,
                                  UCHIBARI = aa.UCHIBARI_KBN,
                                  YOTO = aa.YOTO_CD.Trim(),
                                  SEKO = aa.SEKO_CD.Trim(),
                                  DANNETSUTOSO_MEISHO = aa.DANETSUTOSO_MEISHO_CD.Trim(),
                                  DANNETSUTOSO_TEKIYO = aa.DANETSUTOSO_TEKIYO_CD.Trim()
                              } into item
                              select new { Key = item.Key, Num = item.Count() };

            // Groups come out in order of each key's first row, so the duplicate reported is the
            // one whose first row comes earliest; null means every key is unique, including for an
            // empty list.
            foreach (var line in groupRecord)
            {
                if (line.Num > 1)
                {
                    // The returned row holds only the key fields. It is a value to match against,
                    // not one of the listed rows, so callers search the list for it.
                    return new UdtMstDannetsuToso() { MEISHO_CD = line.Key.MEISHO.Trim(), TEKIYO_CD = line.Key.TEKIYO.Trim(), KANMIN_KBN = line.Key.KANMIN, UCHIBARI_KBN = line.Key.UCHIBARI, YOTO_CD = line.Key.YOTO.Trim(), SEKO_CD = line.Key.SEKO.Trim(), DANETSUTOSO_MEISHO_CD = line.Key.DANNETSUTOSO_MEISHO.Trim(), DANETSUTOSO_TEKIYO_CD = line.Key.DANNETSUTOSO_TEKIYO.Trim() };
                }
            }
            return null;
        }
		
        /// <summary>
        /// 主キーのチェック
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // Counts rows in which any of the eight key fields is missing: strings must be
            // non-empty, and the two integers must not be null. Callers only test the count
            // against zero. Rows added by the insert paths start with empty values and count here
            // until every field is filled.
            return mstDannetsuTosoEdit.Where(mstData =>
                   string.IsNullOrEmpty(mstData.MEISHO_CD)
                   || string.IsNullOrEmpty(mstData.TEKIYO_CD)
                   || mstData.KANMIN_KBN == null
                   || mstData.UCHIBARI_KBN == null
                   || string.IsNullOrEmpty(mstData.YOTO_CD)
                   || string.IsNullOrEmpty(mstData.SEKO_CD)
                   || string.IsNullOrEmpty(mstData.DANETSUTOSO_MEISHO_CD)
                   || string.IsNullOrEmpty(mstData.DANETSUTOSO_TEKIYO_CD)).Count();
        }

        /// <summary>
        /// 更新を行う明細データの成形
        /// </summary>
        /// <returns></returns>
        private WsMstMainteDannetsuToso makingUpdateData()
        {
            // Sends every row of mstDannetsuTosoEdit whatever its UPDATE_CD, together with one
            // name/summary pair naming the tree node being saved.
            WsMstMainteDannetsuToso ws = new WsMstMainteDannetsuToso();
            // The generation number is taken from the rows, edited or loaded: when the save runs
            // on a generation change, the combo already shows the new one.
            ws.SEDAI_NO = this.mstDannetsuTosoEdit.Concat(this.mstDannetsuTosoList).Select(d => d.SEDAI_NO).DefaultIfEmpty((int)sedaiList.SelectedValue).First();
            ws.DannetsuTosoPrm = this.mstDannetsuTosoEdit.ToList();

            UdtMeishoTekiyoPrm mtPrm;
            // When SelectedTreeObj is set, the codes come from its OldValue, the node selected
            // before the latest tree change, rather than from masterTree.SelectedItem.
            if (SelectedTreeObj != null)
            {
                // ツリーが右クリック等でフォーカス無しで選択されていた場合
                VmTree<UdtMeishoTekiyoTree> treeObj = (VmTree<UdtMeishoTekiyoTree>)SelectedTreeObj.OldValue;

                mtPrm = new UdtMeishoTekiyoPrm()
                {
                    MEISHO_CD = treeObj.Tree.MEISHO_CD,
                    TEKIYO_CD = treeObj.Tree.TEKIYO_CD
                };
            }
            else
            {
                // ツリーが左クリック等でフォーカス有りで選択されていた場合
                mtPrm = new UdtMeishoTekiyoPrm()
                {
                    MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD,
                    TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD
                };
            }

            ws.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>()
            {
                mtPrm
            };

            return ws;
        }
        
        /// <summary>
        /// 段熱延伸改正番号マスタの登録
        /// </summary>
        /// <param name="updateDataList"></param>
        /// <returns></returns>
        private async Task<bool> writeMstData(WsMstMainteDannetsuToso updateDataList)
        {
            // Returns false only for an ERROR status. Every other member of the enum counts as
            // success, and the response body is not read.
            EsHttpClient http = EsHttpClient.Instance;
            HttpResponseMessage response = await http.SendRequestAsync(this, "K0E0_MstDannetsuToso.svc/WriteMstDannetsuToso", updateDataList);

            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO), status) == ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO.ERROR)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 行の追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // cell holds the first selected range so the loop can tell it from the others.
            // Inserted rows get UPDATE_CD "I", the combo's generation, the tree node's codes where
            // set, and empty values for the other keys.
            var cell = this.masterSpread.SelectedRanges[0];

            foreach (var range in this.masterSpread.SelectedRanges)
            {
                // On the new-row line, the rows of the first range are appended at the end and the
                // method returns, so any further ranges are ignored.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        UdtMstDannetsuToso dannetsuToso = new UdtMstDannetsuToso();

                        dannetsuToso.UPDATE_CD = "I";
                        dannetsuToso.SEDAI_NO = (int)sedaiList.SelectedValue;

                        // Codes are copied from the selected tree node only when set; a null code
                        // leaves whatever the new row already holds.
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
                        {
                            dannetsuToso.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
                        }
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                        {
                            dannetsuToso.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
                        }

                        // These empty values make checkKeyKomoku reject a save until the user
                        // fills every key.
                        dannetsuToso.KANMIN_KBN = null;
                        dannetsuToso.UCHIBARI_KBN = null;
                        dannetsuToso.YOTO_CD = string.Empty;
                        dannetsuToso.SEKO_CD = string.Empty;
                        dannetsuToso.DANETSUTOSO_MEISHO_CD = string.Empty;
                        dannetsuToso.DANETSUTOSO_TEKIYO_CD = string.Empty;

                        // The handler is attached after the values are set, so those assignments
                        // neither stamp the row nor clear redo history.
                        dannetsuToso.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mstDannetsuToso_PropertyChanged);

                        this.mstDannetsuTosoEdit.Add(dannetsuToso);
                    }

                    return;
                }

                // The first range selects its own top row, and each later range selects the row
                // one below its top. The insert index is then read from the selected item, not
                // from range.Row.
                if (range == cell)
                {
                    this.masterSpread.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.RowExtended);
                }
                else
                {
                    this.masterSpread.Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.RowExtended);
                }

                var nowIndex = mstDannetsuTosoEdit.IndexOf((UdtMstDannetsuToso)this.masterSpread.SelectedItem);

                // Every row is inserted at the same index, so each one pushes the earlier ones
                // down and they form a block just above the selected row. Example: selected row at
                // index 2 and RowCount 3 give blank rows at 2 to 4 and move the old row to 5.
                for (int i = 0; i < range.RowCount; i++)
                {
                    UdtMstDannetsuToso dannetsuToso = new UdtMstDannetsuToso();

                    dannetsuToso.UPDATE_CD = "I";
                    dannetsuToso.SEDAI_NO = (int)sedaiList.SelectedValue;

                    if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
                    {
                        dannetsuToso.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
                    }
                    if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                    {
                        dannetsuToso.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
                    }

                    dannetsuToso.KANMIN_KBN = null;
                    dannetsuToso.UCHIBARI_KBN = null;
                    dannetsuToso.YOTO_CD = string.Empty;
                    dannetsuToso.SEKO_CD = string.Empty;
                    dannetsuToso.DANETSUTOSO_MEISHO_CD = string.Empty;
                    dannetsuToso.DANETSUTOSO_TEKIYO_CD = string.Empty;

                    dannetsuToso.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mstDannetsuToso_PropertyChanged);

                    this.mstDannetsuTosoEdit.Insert(nowIndex, dannetsuToso);
                }
            }
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public override void UndoMasterData()
        {
            // Acts only while the undo stack holds something. The current collection is pushed to
            // redo before the previous one is popped, so a following redo can bring it back.
            if (UndoList.Count > 0)
            {
                MyRedoPush(this.mstDannetsuTosoEdit);

                this.mstDannetsuTosoEdit = (ObservableCollection<UdtMstDannetsuToso>)MyUndoPop();

                // Handlers are attached to each restored row so later edits still stamp UPDATE_CD
                // and clear redo history.
                foreach (UdtMstDannetsuToso edit in this.mstDannetsuTosoEdit)
                {
                    edit.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mstDannetsuToso_PropertyChanged);
                }

                // The active cell is kept if the restored collection still has that row; otherwise
                // it moves to the first cell. Example: active row 7 with five restored rows gives
                // (0, 0).
                CellPosition pos = this.masterSpread.ActiveCellPosition;

                this.masterSpread.ItemsSource = mstDannetsuTosoEdit;
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // When the last undo step is used, both undo controls go off and, unless undoFlg
                // is set, the change flag is cleared.
                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    if (!undoFlg)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// やり直し(REDO)
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                // MakingUndoList pushes the current collection onto the undo stack before the redo
                // one replaces it, so the redone step can be undone again.
                MakingUndoList();

                this.mstDannetsuTosoEdit = (ObservableCollection<UdtMstDannetsuToso>)MyRedoPop();

                foreach (UdtMstDannetsuToso edit in this.mstDannetsuTosoEdit)
                {
                    edit.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mstDannetsuToso_PropertyChanged);
                }

                CellPosition pos = this.masterSpread.ActiveCellPosition;

                this.masterSpread.ItemsSource = mstDannetsuTosoEdit;

                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // Redo leaves the change flag set even when the redo stack runs out.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// エクセルデータの取込
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Rows from an earlier attempt are dropped before this one starts.
            this.importMstDannetsuTosoList.Clear();

            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_DANNETSU_TOSO);

            using (var excelfile = this.opendiag.OpenFile())
            {
                // The chosen workbook is copied to excelForPrint's path, and that copy is what
                // excelCreator opens and reads.
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                this.excelCreator.SheetNo = 0;

                // Length limits count Shift_JIS bytes, so a full-width character counts as two.
                // Example: a six-character full-width MEISHO_CD is 12 bytes and fails the 11-byte
                // limit, while an 11-character ASCII code passes.
                var enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                string errorMessage = null;
                int result = 0;

                // Row 0 holds the headers that ExportMasterDataMain writes, so reading runs from
                // row 1 through Max.Y. Column 0, the line number on export, is not read; columns 1
                // to 8 map to the eight key fields.
                System.Drawing.Point Max = this.excelCreator.GetMaxArea();
                //エクセルからキーとなるデータの取得
                for (int i = 1; i <= Max.Y; i++)
                {
                    UdtMstDannetsuToso mstDannetsuTosoData = new UdtMstDannetsuToso();
                    mstDannetsuTosoData.UPDATE_CD = "I";
                    mstDannetsuTosoData.SEDAI_NO = (int)sedaiList.SelectedValue;
                    // Convert.ToString turns an empty cell's null value into an empty string,
                    // which the IsNullOrEmpty test below rejects.
                    mstDannetsuTosoData.MEISHO_CD = System.Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    // Each field check stops the whole import at the first bad cell, reports its
                    // row i and field name, and discards every row parsed so far.
                    if (enc.GetByteCount(mstDannetsuTosoData.MEISHO_CD) > 11 || string.IsNullOrEmpty(mstDannetsuTosoData.MEISHO_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstDannetsuTosoList.Clear();
                        return false;
                    }
                    mstDannetsuTosoData.TEKIYO_CD = System.Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    if (enc.GetByteCount(mstDannetsuTosoData.TEKIYO_CD) > 36 || string.IsNullOrEmpty(mstDannetsuTosoData.TEKIYO_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstDannetsuTosoList.Clear();
                        return false;
                    }
                    // The two integer fields are read as text and must parse as whole numbers; an
                    // empty cell or "1.5" fails TryParse and rejects the import.
                    if (int.TryParse(this.excelCreator.Pos(3, i).Str, out result))
                    {
                        mstDannetsuTosoData.KANMIN_KBN = result;
                        if (mstDannetsuTosoData.KANMIN_KBN == null)
                        {
                            errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_KANMIN_KBN);
                            MessageBox.Show(errorMessage);
                            this.importMstDannetsuTosoList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_KANMIN_KBN);
                        MessageBox.Show(errorMessage);
                        this.importMstDannetsuTosoList.Clear();
                        return false;
                    }
                    if (int.TryParse(this.excelCreator.Pos(4, i).Str, out result))
                    {
                        mstDannetsuTosoData.UCHIBARI_KBN = result;
                        if (mstDannetsuTosoData.UCHIBARI_KBN == null)
                        {
                            errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_UCHIBARI_KBN);
                            MessageBox.Show(errorMessage);
                            this.importMstDannetsuTosoList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_UCHIBARI_KBN);
                        MessageBox.Show(errorMessage);
                        this.importMstDannetsuTosoList.Clear();
                        return false;
                    }
                    mstDannetsuTosoData.YOTO_CD = System.Convert.ToString(this.excelCreator.Pos(5, i).Value);
                    if (enc.GetByteCount(mstDannetsuTosoData.YOTO_CD) > 3 || string.IsNullOrEmpty(mstDannetsuTosoData.YOTO_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_YOTO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstDannetsuTosoList.Clear();
                        return false;
                    }
                    mstDannetsuTosoData.SEKO_CD = System.Convert.ToString(this.excelCreator.Pos(6, i).Value);
                    if (enc.GetByteCount(mstDannetsuTosoData.SEKO_CD) > 3 || string.IsNullOrEmpty(mstDannetsuTosoData.SEKO_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SEKO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstDannetsuTosoList.Clear();
                        return false;
                    }
                    mstDannetsuTosoData.DANETSUTOSO_MEISHO_CD = System.Convert.ToString(this.excelCreator.Pos(7, i).Value);
                    if (enc.GetByteCount(mstDannetsuTosoData.DANETSUTOSO_MEISHO_CD) > 11 || string.IsNullOrEmpty(mstDannetsuTosoData.DANETSUTOSO_MEISHO_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstDannetsuTosoList.Clear();
                        return false;
                    }
                    mstDannetsuTosoData.DANETSUTOSO_TEKIYO_CD = System.Convert.ToString(this.excelCreator.Pos(8, i).Value);
                    if (enc.GetByteCount(mstDannetsuTosoData.DANETSUTOSO_TEKIYO_CD) > 36 || string.IsNullOrEmpty(mstDannetsuTosoData.DANETSUTOSO_TEKIYO_CD))
                    {
                        errorMessage = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD);
                        MessageBox.Show(errorMessage);
                        this.importMstDannetsuTosoList.Clear();
                        return false;
                    }
                    // A row is kept only after all eight fields pass.
                    this.importMstDannetsuTosoList.Add(mstDannetsuTosoData);
                }
            }
            //主キーチェック
            UdtMstDannetsuToso cnt = this.primaryCheck(this.importMstDannetsuTosoList);

            // Duplicates are checked over the whole sheet, with the same trimmed-key grouping as a
            // save. The message lists all eight values of the first duplicated key, and the import
            // stops with nothing sent.
            if (cnt != null)
            {
                string message = MstMessage.EK000_006 + MstDisplay.TXT_MEISHO_CD + Display.TXT_SPACE + cnt.MEISHO_CD + Display.TXT_SPACE
                                + MstDisplay.TXT_TEKIYO_CD + Display.TXT_SPACE + cnt.TEKIYO_CD + Display.TXT_SPACE + MstDisplay.TXT_KANMIN_KBN + Display.TXT_SPACE + cnt.KANMIN_KBN + Display.TXT_SPACE + MstDisplay.TXT_UCHIBARI_KBN
                                + Display.TXT_SPACE + cnt.UCHIBARI_KBN + Display.TXT_SPACE + MstDisplay.TXT_YOTO_CD + Display.TXT_SPACE + cnt.YOTO_CD + Display.TXT_SPACE + MstDisplay.TXT_SEKO_CD + Display.TXT_SPACE + cnt.SEKO_CD
                                + Display.TXT_SPACE + MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD + Display.TXT_SPACE + cnt.DANETSUTOSO_MEISHO_CD + Display.TXT_SPACE + MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD + Display.TXT_SPACE + cnt.DANETSUTOSO_TEKIYO_CD;
                MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                this.importMstDannetsuTosoList.Clear();
                return false;
            }

            foreach (UdtMstDannetsuToso data in mstDannetsuTosoList)
            {
                data.UPDATE_CD = "D";
            }

            // The payload holds only the imported rows, each marked "I", for the combo's
            // generation, with one name/summary pair whose codes are both null; a save instead
            // sends the selected node's codes.
            WsMstMainteDannetsuToso updateDataList = new WsMstMainteDannetsuToso();
            updateDataList.SEDAI_NO = (int)sedaiList.SelectedValue;
            updateDataList.DannetsuTosoPrm = this.importMstDannetsuTosoList;
            updateDataList.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>()
            {
                new UdtMeishoTekiyoPrm() { MEISHO_CD = null, TEKIYO_CD = null }
            };

            // The result is just the write service's status; no message is shown here on failure.
            if (await this.writeMstData(updateDataList))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// エクセル出力機能
        /// </summary>
        /// <returns></returns>
        public override bool ExportMasterDataMain()
        {
            // Writes a header line at row 0 and then one line for each row of mstDannetsuTosoList,
            // the whole loaded generation rather than the rows of the selected node.
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_DANNETSU_TOSO);

            this.excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.ver2007);

            int row = 0;
            this.excelCreator.SheetName = MstFiles.SHEET_MST_DANNETSU_TOSO;
            // Columns 1 to 8 follow the order in which ImportMasterDataMain reads the key fields;
            // columns 9 to 14 hold creation and update details that import does not read.
            this.excelCreator.Pos(0, row).Str = MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, row).Str = MstDisplay.TXT_MEISHO_CD;
            this.excelCreator.Pos(2, row).Str = MstDisplay.TXT_TEKIYO_CD;
            this.excelCreator.Pos(3, row).Str = MstDisplay.TXT_KANMIN_KBN;
            this.excelCreator.Pos(4, row).Str = MstDisplay.TXT_UCHIBARI_KBN;
            this.excelCreator.Pos(5, row).Str = MstDisplay.TXT_YOTO_CD;
            this.excelCreator.Pos(6, row).Str = MstDisplay.TXT_SEKO_CD;
            this.excelCreator.Pos(7, row).Str = MstDisplay.TXT_DANNETSUTOSO_MEISHO_CD;
            this.excelCreator.Pos(8, row).Str = MstDisplay.TXT_DANNETSUTOSO_TEKIYO_CD;
            this.excelCreator.Pos(9, row).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(10, row).Str = MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(11, row).Str = MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(12, row).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(13, row).Str = MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(14, row).Str = MstDisplay.TXT_UPDATE_PG;

            row++;

            foreach (UdtMstDannetsuToso line in mstDannetsuTosoList)
            {
                // Column 0 numbers the data lines from 1, since row 0 is the header.
                this.excelCreator.Pos(0, row).Value = row;
                this.excelCreator.Pos(1, row).Str = line.MEISHO_CD;
                this.excelCreator.Pos(2, row).Str = line.TEKIYO_CD;
                // The nullable integers go through ToString, so a null value becomes an empty
                // string in the sheet.
                this.excelCreator.Pos(3, row).Value = line.KANMIN_KBN.ToString();
                this.excelCreator.Pos(4, row).Value = line.UCHIBARI_KBN.ToString();
                this.excelCreator.Pos(5, row).Str = line.YOTO_CD;
                this.excelCreator.Pos(6, row).Str = line.SEKO_CD;
                this.excelCreator.Pos(7, row).Str = line.DANETSUTOSO_MEISHO_CD;
                this.excelCreator.Pos(8, row).Str = line.DANETSUTOSO_TEKIYO_CD;
                this.excelCreator.Pos(9, row).Str = line.CREATE_LOGIN_ID;
                this.excelCreator.Pos(10, row).Value = line.CREATE_DT.ToString();
                this.excelCreator.Pos(11, row).Str = line.CREATE_PG;
                this.excelCreator.Pos(12, row).Str = line.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(13, row).Value = line.UPDATE_DT.ToString();
                this.excelCreator.Pos(14, row).Str = line.UPDATE_PG;
                row++;
            }
            return true;
        }
        /// <summary>
        /// 新規行を追加の時に色表示する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // Undoリストを作成
            MakingUndoList();
            // The undo snapshot is taken before the new row's values are set.
            UdtMstDannetsuToso mstDannetsuToso = (UdtMstDannetsuToso)e.NewItem;
            // These are the same values the rows added by AddRowMasterSpread and
            // PasteInsertMasterData get.
            mstDannetsuToso.UPDATE_CD = "I";
            mstDannetsuToso.SEDAI_NO = (int)sedaiList.SelectedValue;

            if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
            {
                mstDannetsuToso.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
            }
            if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
            {
                mstDannetsuToso.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
            }

            mstDannetsuToso.KANMIN_KBN = null;
            mstDannetsuToso.UCHIBARI_KBN = null;
            mstDannetsuToso.YOTO_CD = string.Empty;
            mstDannetsuToso.SEKO_CD = string.Empty;
            mstDannetsuToso.DANETSUTOSO_MEISHO_CD = string.Empty;
            mstDannetsuToso.DANETSUTOSO_TEKIYO_CD = string.Empty;

            // Attached after the values above, so setting them does not run the stamping logic.
            mstDannetsuToso.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mstDannetsuToso_PropertyChanged);

            //変更点の表示をする
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// スプレッドの変更された時にUPDATE_CDを書き換える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstDannetsuToso_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD and SEDAI_NO are skipped, so the UPDATE_CD assignments below,
            // if they raise the event, do not run this body again.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).UPDATE_CD)
                && e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).SEDAI_NO))
            {
                //名称が変更されたら摘要を抽出する
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).MEISHO_CD))
                {
                    // Name changes on the new-row line are handled in
                    // masterSpread_ComboBoxCellSelectionChanged; here only existing rows are
                    // handled.
                    if (this.masterSpread.ActiveRowIndex != this.masterSpread.NewRowIndex)
                    {
                        // The row at the active index is taken from mstDannetsuTosoEdit, which
                        // relies on grid row i being mstDannetsuTosoEdit[i].
                        UdtMstDannetsuToso targetRecord = this.mstDannetsuTosoEdit.ElementAt(this.masterSpread.ActiveRowIndex);

                        if (string.IsNullOrEmpty(((UdtMstDannetsuToso)sender).MEISHO_CD))
                        {
                            // When the name is cleared, the edited row becomes the selection, and
                            // the active row's TEKIYO_CD is reset. The summary cell is then locked
                            // so no summary can be chosen without a name.
                            this.masterSpread.SelectedItem = (UdtMstDannetsuToso)sender;
                            targetRecord.TEKIYO_CD = null;

                            this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = true;
                        }
                        else
                        {
                            // With a name set, the summary cell is unlocked and the summary combos
                            // are rebuilt for the current names.
                            this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = false;

                            this.meishoTekiyoShiborikomi();
                        }
                    }
                }
                //名称、摘要、摘要に関わるすべての値を更新権限を書き換える
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).MEISHO_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).TEKIYO_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).KANMIN_KBN)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).UCHIBARI_KBN)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).YOTO_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).SEKO_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).DANETSUTOSO_MEISHO_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstDannetsuToso)sender).DANETSUTOSO_TEKIYO_CD))
                {
                    ((UdtMstDannetsuToso)sender).UPDATE_CD = "I";
                }
                // A change to any of the eight key fields has already set UPDATE_CD to "I", even
                // on a row loaded from the server. So "U" is reached only when some other property
                // changes on a row not already marked "I". Example: editing YOTO_CD on a loaded
                // row gives "I", not "U".
                if (((UdtMstDannetsuToso)sender).UPDATE_CD != "I")
                {
                    ((UdtMstDannetsuToso)sender).UPDATE_CD = "U";
                }
                //redoリストのクリア処理
                RedoList.Clear();
                // With the redo stack emptied just above, both redo controls are turned off and
                // the change flag is set.
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                this.updateMasterFlg = true;

            }
        }	
        /// <summary>
        /// 変更データの格納
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current collection onto the undo stack; callers in this window run it
            // before adding a row or before a redo replaces the collection.
            MyUndoPush(this.mstDannetsuTosoEdit);
        }

        /// <summary>
        /// 行の挿入
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // this.range holds the clipboard ranges, and with none nothing happens. The rows added
            // are blank with the usual new-row values; only their count comes from the ranges.
            if (this.range != null)
            {
                var cell = this.masterSpread.ActiveCellPosition;

                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // On the new-row line, blank rows are appended at the end for every range, not
                    // just the first as in AddRowMasterSpread.
                    foreach (CellRange clipRange in this.range)
                    {
                        for (int i = 1; i <= clipRange.RowCount; i++)
                        {
                            int tempintA = this.mstDannetsuTosoEdit.IndexOf((UdtMstDannetsuToso)this.masterSpread.SelectedItem);
                            UdtMstDannetsuToso dannetsuToso = new UdtMstDannetsuToso();


                            dannetsuToso.UPDATE_CD = "I";
                            dannetsuToso.SEDAI_NO = (int)sedaiList.SelectedValue;

                            if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
                            {
                                dannetsuToso.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
                            }
                            if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                            {
                                dannetsuToso.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
                            }

                            dannetsuToso.KANMIN_KBN = null;
                            dannetsuToso.UCHIBARI_KBN = null;
                            dannetsuToso.YOTO_CD = string.Empty;
                            dannetsuToso.SEKO_CD = string.Empty;
                            dannetsuToso.DANETSUTOSO_MEISHO_CD = string.Empty;
                            dannetsuToso.DANETSUTOSO_TEKIYO_CD = string.Empty;

                            dannetsuToso.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mstDannetsuToso_PropertyChanged);

                            this.mstDannetsuTosoEdit.Add(dannetsuToso);
                        }
                    }
                }

                else if (this.masterSpread.SelectedItem != null)
                {
                    foreach (CellRange clipRange in this.range)
                    {
                        if (clipRange.RowCount > 0)
                        {
                            for (int i = 1; i <= clipRange.RowCount; i++)
                            {
                                // The index is read again before each insert. The selected row
                                // moves down one place each time, so the new rows land in order
                                // just above it. Example: selected row at 4 and two rows put the
                                // new rows at 4 and 5 and the selected row at 6.
                                var nowIndex = this.mstDannetsuTosoEdit.IndexOf((UdtMstDannetsuToso)this.masterSpread.SelectedItem);

                                UdtMstDannetsuToso dannetsuToso = new UdtMstDannetsuToso();

                                dannetsuToso.UPDATE_CD = "I";
                                dannetsuToso.SEDAI_NO = (int)sedaiList.SelectedValue;

                                if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
                                {
                                    dannetsuToso.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
                                }
                                if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                                {
                                    dannetsuToso.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
                                }

                                dannetsuToso.KANMIN_KBN = null;
                                dannetsuToso.UCHIBARI_KBN = null;
                                dannetsuToso.YOTO_CD = string.Empty;
                                dannetsuToso.SEKO_CD = string.Empty;
                                dannetsuToso.DANETSUTOSO_MEISHO_CD = string.Empty;
                                dannetsuToso.DANETSUTOSO_TEKIYO_CD = string.Empty;

                                dannetsuToso.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mstDannetsuToso_PropertyChanged);

                                this.mstDannetsuTosoEdit.Insert(nowIndex, dannetsuToso);
                            }
                        }
                    }
                }
                // The active cell position saved at the start is restored, and the change flag is
                // set.
                this.masterSpread.ActiveCellPosition = cell;
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 摘要の絞込機能
        /// </summary>
        public override void shiborikomiMstData()
        {
            // The current tree node must not be null; it is stored in selectedTree for
            // meishoTekiyoShiborikomi.
            this.selectedTree = (VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem;

            //系統が一番上の場合
            if (selectedTree.Tree.MEISHO_CD == null)
            {
                // The All root shows an empty grid, turns off every editing control and leaves
                // only import and export in the context menu.
                this.mstDannetsuTosoEdit = new ObservableCollection<UdtMstDannetsuToso>();
                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = true;

                save.IsEnabled = false;
                copy.IsEnabled = false;
                cut.IsEnabled = false;
                pasteInsert.IsEnabled = false;
                pasteUpdate.IsEnabled = false;
                insert.IsEnabled = false;
                delete.IsEnabled = false;
                insertFooter.IsEnabled = false;
                deleteFooter.IsEnabled = false;
                saveFooter.IsEnabled = false;

                menuItemChange();
                //名称が指定されている場合
            }
            else if (selectedTree.Tree.MEISHO_CD != null && selectedTree.Tree.TEKIYO_CD == null)
            {
                // A name-level node, one with no summary code, is treated like the root: empty
                // grid and no editing. Only a node with both codes set can be edited.
                this.mstDannetsuTosoEdit = new ObservableCollection<UdtMstDannetsuToso>();
                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = true;

                save.IsEnabled = false;
                copy.IsEnabled = false;
                cut.IsEnabled = false;
                pasteInsert.IsEnabled = false;
                pasteUpdate.IsEnabled = false;
                insert.IsEnabled = false;
                delete.IsEnabled = false;
                insertFooter.IsEnabled = false;
                deleteFooter.IsEnabled = false;
                saveFooter.IsEnabled = false;

                menuItemChange();
            }
            else
            {
                // Example: node (M01, T1) with loaded rows (M01, T1), (M01, T1) and (M01, T2)
                // shows two rows.
                IEnumerable<UdtMstDannetsuToso> cngDataAndAllName = from s in mstDannetsuTosoList
                                                          where s.MEISHO_CD == selectedTree.Tree.MEISHO_CD && s.TEKIYO_CD == selectedTree.Tree.TEKIYO_CD
                                                          select s;

                this.mstDannetsuTosoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstDannetsuToso>(cngDataAndAllName));
                // Columns 0 and 1 stay locked here as well. Every row shown already has the node's
                // codes, and new rows copy them from the node.
                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = true;

                save.IsEnabled = true;
                copy.IsEnabled = true;
                cut.IsEnabled = true;
                pasteInsert.IsEnabled = true;
                pasteUpdate.IsEnabled = true;
                insert.IsEnabled = true;
                delete.IsEnabled = true;
                insertFooter.IsEnabled = true;
                deleteFooter.IsEnabled = true;
                saveFooter.IsEnabled = true;

                menuItemChangeLast();
            }

            // 変更された際のイベント追加
            foreach (UdtMstDannetsuToso mst in mstDannetsuTosoEdit)
            {
                // Rows in the new collection get the handler here; rows added later attach it
                // themselves.
                mst.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mstDannetsuToso_PropertyChanged);
            }

            CellPosition pos = this.masterSpread.ActiveCellPosition;

            this.masterSpread.ItemsSource = mstDannetsuTosoEdit;

            // The active cell is kept only if the new collection still reaches that row; otherwise
            // it moves to (0, 0).
            if (this.masterSpread.RowCount > pos.Row)
            {
                this.masterSpread.ActiveCellPosition = pos;
            }
            else
            {
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
            // Rebuilds the summary combos for the node just stored in selectedTree.
            this.meishoTekiyoShiborikomi();
        }

        /// <summary>
        /// コンボボックス選択変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selection that adds no item is ignored.
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            UdtMstBuzaiMeisho meisho = null;

            // Only a name item is recognised by its type; anything else is treated below as a
            // summary item.
            if (e.AddedItems[0] is UdtMstBuzaiMeisho)
            {
                //meishoコンボが選択されていたら
                meisho = (UdtMstBuzaiMeisho)e.AddedItems[0];
            }

            if (this.masterSpread.NewRowIndex != this.masterSpread.ActiveRowIndex)
            {
                //meishoコンボが選択されていたら
                if (meisho != null)
                {
                    UdtMstDannetsuToso udt = (UdtMstDannetsuToso)this.masterSpread.SelectedItem;

                    // Choosing a name clears the row's summary, so no summary chosen under the old
                    // name remains. The summary cell is then unlocked and the filtered combos
                    // rebuilt.
                    udt.MEISHO_CD = meisho.MEISHO_CD;
                    udt.TEKIYO_CD = null;

                    this.masterSpread.Cells[this.masterSpread.ActiveRowIndex, 1].Locked = false;

                    this.meishoTekiyoShiborikomi();
                }
                else
                {
                    UdtMstBuzaiTekiyoInf tekiyoInfo = e.AddedItems[0] as UdtMstBuzaiTekiyoInf;
                    UdtMstDannetsuToso udt = (UdtMstDannetsuToso)this.masterSpread.SelectedItem;

                    // For a summary item, only TEKIYO_CD of the selected row is written.
                    udt.TEKIYO_CD = tekiyoInfo.TEKIYO_CD;
                }
            }
            else
            {
                if (meisho != null)
                {
                    // On the new-row line, the summary cell is unlocked and gets its own combo
                    // limited to the chosen name, and CommitMstData then ends the row edit.
                    this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].Locked = false;

                    IEnumerable<UdtMstBuzaiTekiyoInf> tekiyoDataGroup = this.shiborikomiTekiyoInfoList.Where(s => s.MEISHO_CD == meisho.MEISHO_CD);

                    UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();
                    var combo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    combo.ItemsSource = tekiyoDataGroup;
                    combo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);

                    combo.ValueType = ComboBoxValueType.Code;

                    this.masterSpread[this.masterSpread.NewRowIndex, 1].CellType = combo;

                    this.CommitMstData();
                    this.meishoTekiyoShiborikomi();
                    // NewRowIndex - 1 is the row just above the new-row line, the one the commit
                    // above produced.
                    this.masterSpread.Select(new CellRange(this.masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.RowExtended);
                }
            }

            ((CellTypeBase)this.meishoCombo).UpdateProperties();
        }

        /// <summary>
        /// ツリー閉じボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // Passes the container to ChangeTreeExpanded with false to collapse the tree;
            // masterTreeOpenClick passes true.
            meishoTekiyoTreeDataDisp.ChangeTreeExpanded(meishoTekiyoTreeDataDisp, false);
        }

        /// <summary>
        /// ツリー開くボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            meishoTekiyoTreeDataDisp.ChangeTreeExpanded(meishoTekiyoTreeDataDisp, true);
        }

        /// <summary>
        /// 名称が指定された時に摘要絞込み
        /// </summary>
        private void meishoTekiyoShiborikomi()
        {
            //マスタ取得後に素材摘要情報コンボボックスを更新するためにここで絞込みしたものを入れ直し
            if (string.IsNullOrEmpty(selectedTree.Tree.MEISHO_CD))
            {
                // When the stored node has no name, each row gets its own summary combo limited to
                // that row's MEISHO_CD, set cell by cell in column 1.
                for (int i = 0, ii = mstDannetsuTosoEdit.Count(); i < ii; i++)
                {
                    // At the row just above the new-row line, the new-row line's summary cell is
                    // also locked and given an empty combo, so no summary can be picked there
                    // before a name.
                    if (this.masterSpread.NewRowIndex - 1 == i)
                    {
                        ComboBoxCellType tekiyoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].Locked = true;
                        this.masterSpread.Cells[this.masterSpread.NewRowIndex, 1].CellType = tekiyoCombo;
                    }

                    UdtMstDannetsuToso targetRecord = this.mstDannetsuTosoEdit.ElementAt(i);

                    // Example: a row with MEISHO_CD M02 is offered only the summary entries whose
                    // MEISHO_CD is M02.
                    IEnumerable<UdtMstBuzaiTekiyoInf> tekiyoDataGroup = this.shiborikomiTekiyoInfoList.Where(s => s.MEISHO_CD == targetRecord.MEISHO_CD);

                    UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();
                    var combo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    combo.ItemsSource = tekiyoDataGroup;
                    combo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);

                    combo.ValueType = ComboBoxValueType.Code;

                    this.masterSpread[i, 1].CellType = combo;
                }
            }
            else
            {
                // With a named node, one combo limited to that name becomes the cell type of all
                // of column 1. Example: entries (M01, T1), (M01, T2) and (M02, T9) under node M01
                // offer T1 and T2.
                IEnumerable<UdtMstBuzaiTekiyoInf> tekiyoDataGroup = this.shiborikomiTekiyoInfoList.Where(s => s.MEISHO_CD == selectedTree.Tree.MEISHO_CD);

                UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();
                var combo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                combo.ItemsSource = tekiyoDataGroup;
                combo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                combo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);

                combo.ValueType = ComboBoxValueType.Code;

                this.masterSpread.Columns[1].CellType = combo;
            }
        }

        /// <summary>
        /// 行確定時の終了処理（摘要絞込の挿し込み）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Summary combos are rebuilt before the commit, so the finished row and the new-row
            // line get combos for the current names.
            this.meishoTekiyoShiborikomi();

            CommitMstData();
        }

        /// <summary>
        /// 設計名称適用マスタ用のコンテキストメニュー
        /// </summary>
        private void menuItemChange()
        {
            // Builds a new context menu with import and export only, the same pair the constructor
            // sets. shiborikomiMstData uses it while the root or a name-level node is selected.
            System.Windows.Controls.ContextMenu menu = new ContextMenu();

            // 取込
            System.Windows.Controls.MenuItem pasteMenu = new MenuItem();
            pasteMenu = new MenuItem
            {
                Name = "menuImport",
                Header = Display.BTN_IMPORT_EXCEL
            };
            pasteMenu.Click += new RoutedEventHandler(import_Click);
            menu.Items.Add(pasteMenu);

            // 出力
            pasteMenu = new MenuItem
            {
                Name = "menuExport",
                Header = Display.BTN_EXPORT_EXCEL
            };
            pasteMenu.Click += new RoutedEventHandler(export_Click);
            menu.Items.Add(pasteMenu);

            masterSpread.ContextMenu = menu;
        }

        /// <summary>
        /// 設計名称適用リンク用のコンテキストメニュー(最下層の場合)
        /// </summary>
        private void menuItemChangeLast()
        {
            // Builds the context menu for a leaf node: copy, cut, both paste modes, insert and
            // delete, then a separator, then import and export. Each call makes a new menu, so no
            // handler is added twice to the same items.
            System.Windows.Controls.ContextMenu menu = new ContextMenu();
            System.Windows.Controls.MenuItem pasteMenu = new MenuItem();

            // コピー
            pasteMenu = new MenuItem
            {
                Name = "menuCopy",
                Header = Display.BTN_COPY
            };
            pasteMenu.Click += new RoutedEventHandler(this.copy_Click);
            menu.Items.Add(pasteMenu);

            // カット
            pasteMenu = new MenuItem
            {
                Name = "menuCut",
                Header = Display.BTN_CUT
            };
            pasteMenu.Click += new RoutedEventHandler(this.cut_Click);
            menu.Items.Add(pasteMenu);

            // 貼付挿入
            pasteMenu = new MenuItem
            {
                Name = "pasteInsert",
                Header = Display.BTN_PASTE_INSERT
            };
            pasteMenu.Click += new RoutedEventHandler(this.pasteInsert_Click);
            menu.Items.Add(pasteMenu);

            // 貼付上書
            pasteMenu = new MenuItem
            {
                Name = "pasteUpdate",
                Header = Display.BTN_PASTE_OVERWRITE
            };
            pasteMenu.Click += new RoutedEventHandler(this.pasteUpdate_Click);
            menu.Items.Add(pasteMenu);

            // 挿入
            pasteMenu = new MenuItem
            {
                Name = "menuInsert",
                Header = Display.BTN_ADD_ROW
            };
            pasteMenu.Click += new RoutedEventHandler(this.insert_Click);
            menu.Items.Add(pasteMenu);

            // 削除
            pasteMenu = new MenuItem
            {
                Name = "menuDelete",
                Header = Display.BTN_DEL_ROW
            };
            pasteMenu.Click += new RoutedEventHandler(this.delete_Click);
            menu.Items.Add(pasteMenu);

            Separator sep = new Separator();
            menu.Items.Add(sep);
            
            // 取込
            pasteMenu = new MenuItem
            {
                Name = "menuImport",
                Header = Display.BTN_IMPORT_EXCEL
            };
            pasteMenu.Click += new RoutedEventHandler(this.import_Click);
            menu.Items.Add(pasteMenu);

            // 出力
            pasteMenu = new MenuItem
            {
                Name = "menuExport",
                Header = Display.BTN_EXPORT_EXCEL
            };
            pasteMenu.Click += new RoutedEventHandler(this.export_Click);
            menu.Items.Add(pasteMenu);

            masterSpread.ContextMenu = menu;
        }
        #endregion
    }
}
