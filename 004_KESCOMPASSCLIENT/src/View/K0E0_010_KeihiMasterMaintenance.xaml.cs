namespace K_ESCOMPASS_CLIENT.View
{
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using GrapeCity.Windows.SpreadGrid;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// K0E0_010_KeihiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_010_KeihiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 科目科細目テーブルデータ
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeData { get; set; }
        /// <summary>
        /// 科目科細目テーブルツリー
        /// </summary>
        public VmTree<UdtShumokuKamokuSaimokuTree> shumokuKamokuSaimokuTreeDataDisp { get; set; }
        /// <summary>
        /// 取込用経費テーブルデータ
        /// </summary>
        private List<UdtMstKeihi> importMstKeihiList { get; set; }
        /// <summary>
        /// 集計科目入力用コンボボックス
        /// </summary>
        private ComboBoxCellType shumokuCombo { get; set; }
        /// <summary>
        /// 集計科目入力用コンボボックス
        /// </summary>
        private ComboBoxCellType kamokuCombo { get; set; }
        /// <summary>
        /// 集計科目入力用コンボボックス
        /// </summary>
        private ComboBoxCellType saimokuCombo { get; set; }
        /// <summary>
        /// 科目整合用
        /// </summary>
        private IEnumerable<UdtMstKamoku> shiborikomiKamokuList { get; set; }
        /// <summary>
        /// 細目整合用
        /// </summary>
        private IEnumerable<UdtMstSaimoku> shiborikomiSaimokuList { get; set; }

        #region コンストラクタ
        public K0E0_010_KeihiMasterMaintenance(WindowMode _mode) : base(8, _mode, false)
        {
            InitializeComponent();
            this.Title = MstDisplay.WIN_K0E0_010;
            this.savediag.FileName = Resource.MstFiles.FILE_MST_KEIHI;

            // The import list starts empty and not null, so code can add rows to it before any
            // import has run.
            this.importMstKeihiList = new List<UdtMstKeihi>();

            // The grid handlers are attached after InitializeComponent, because masterSpread only
            // exists after that call.
            this.masterSpread.ComboBoxCellSelectionChanged += this.masterSpread_ComboBoxCellSelectionChanged;
            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.masterSpread).RowEditEnded += this.masterSpread_RowEditEnded;
        }
        #endregion

        #region マスタデータ取得
        /// <summary>
        /// マスタデータ取得
        /// </summary>
        public override async void GetMasterData()
        {
            // Each list request uses the same year. The combos therefore show categories, items
            // and sub-items of one revision year.
            想定外エラー集計 = await getSedaiSaishin();
            // getShumokuList also rebuilds shumokuKamokuSaimokuTreeData as a side effect.
            var shumokuListBind = (await getShumokuList(想定外エラー集計)).ToList();
            var kamokuListBind = (await getKamokuList(想定外エラー集計)).ToList();
            var saimokuListBind = (await getSaimokuList(想定外エラー集計)).ToList();

            #region 集計科目コンボ
            // The combos are rebuilt on every load. Cells that used an earlier instance keep its
            // ItemsSource until they are given the new one.
            this.shumokuCombo = new ComboBoxCellType
            {
                ItemsSource = shumokuListBind,
                DisplayMemberPath = "SHUMOKU_NM",
                SelectedValuePath = "SHUMOKU_CD",
            };
            // TextMemberPath is bound to the code, so typed cell text is matched against codes and
            // not against the displayed names.
            this.shumokuCombo.SetBinding(ComboBoxCellType.TextMemberPathProperty, new Binding("SHUMOKU_CD"));

            this.kamokuCombo = new ComboBoxCellType
            {
                ItemsSource = kamokuListBind,
                DisplayMemberPath = "KAMOKU_NM",
                SelectedValuePath = "KAMOKU_CD",
            };
            this.kamokuCombo.SetBinding(ComboBoxCellType.TextMemberPathProperty, new Binding("KAMOKU_CD"));

            this.saimokuCombo = new ComboBoxCellType
            {
                ItemsSource = saimokuListBind,
                DisplayMemberPath = "SAIMOKU_NM",
                SelectedValuePath = "SAIMOKU_CD",
            };
            this.saimokuCombo.SetBinding(ComboBoxCellType.TextMemberPathProperty, new Binding("SAIMOKU_CD"));
            #endregion
        }
        #endregion

        #region 改装年度最新データを取得
        /// <summary>
        /// 改装年度最新データを取得
        /// </summary>
        /// <returns>改装年度最新データ</returns>
        private async Task<int> getSedaiSaishin()
        {
            // The server status is asked for only in server mode. In other modes only the check
            // time is updated, and the existing ヘルスチェック value decides what happens next.
            if (this.ヘルスチェック区分 == UtilConvert.ToInt(流用区分.サーバ))
            {
                var param = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), 想定外エラー集計, NetDrawConst.STOPWATCH_LOG_ID_EDI_REQ, WinLogParam.パラメータ.処理名);
                
                param.str_joken = EnumFixedLavel.処理名_集計 + Const.STR_MSG_DELM + EnumFixedLavel.マスタ + Const.STR_MSG_DELM + EnumFixedLavel.改装年度 + Const.STR_MSG_DELM + UtilConvert.ToStr(想定外エラー集計); 
                
                var res = await this.ProcessWait(await EscompassCommon.Dao.PostExecuteAsync(Const.API_NM_EDI_REQ, param));
                if (res.IsOk)
                {
                    // サーバーはintだからここでbooleanに
                    this.ヘルスチェック = (UtilConvert.ToInt(res.Data) == 0) ? false : true;
                    this.状態取得日時 = UtilData.GetSysDate().ToString(Const.DATE_FORMAT_TIME);
                    this.状態取得日時1 = UtilData.GetSysDate().ToString(Const.DATE_FORMAT_TIME_FFFF);
                }
            }
            else
            {
                this.状態取得日時 = UtilData.GetSysDate().ToString(Const.DATE_FORMAT_TIME);
            }

            // When the status check is off, no revision year is fetched and 0 is returned. Callers
            // then query with year 0.
            if (!this.ヘルスチェック)
            {
                // The time passed to the message is the time of the check just made, because
                // 状態取得日時 is set on both branches above.
                new MessageBoxShowLogic().ShowMessageBox(Const.MSG_KEY_GZZE0128, new string[] { this.状態取得日時 });
                return 0;
            }


            var paramGet = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), 想定外エラー集計, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI, WinLogParam.パラメータ.改装年度);
            paramGet.json = UtilData.OptimizeDataToJSON(new UdtCommonKanriInfo
            {
                KAISO_NEN_DO = paramGet.改装年度,
            });

            // The result of getResultSet is used only when the second request fails. When res1 is
            // OK, it is replaced by the processed res1.
            var resGet = getResultSet(paramGet);
            var param1 = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), -1, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI);

            param1.str_joken = EnumFixedLavel.処理名_取得 + Const.STR_MSG_DELM + EnumFixedLavel.最新改装年度;
            param1.json = UtilData.OptimizeDataToJSON(new UdtCommonKanriInfo()); // jsonは空で設定する
            // The latest revision year is requested with an empty condition object. The server is
            // left to choose the year, and the json is not meant to carry a filter.
            var res1 = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI07, param1);

            if (res1.IsOk)
            {
                resGet = await this.ProcessWait(res1);
            }

            if (resGet != null && resGet.IsOk)
            {
                return ((UdtCommonKanriInfo)resGet.Data).KAISO_NEN_DO;
            }
            // When both requests fail, the year falls back to the integer value of
            // EDefaultTrueKbn.T, not 0.
            return UtilConvert.ToInt(EnumFixedValue.EDefaultTrueKbn.T);
        }
        #endregion

        #region 集計科目コンボ取得
        /// <summary>
        /// 集計科目コンボ取得
        /// </summary>
        /// <param name="sedai">改装年度</param>
        /// <returns>種目マスタ</returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int sedai)
        {
            var wk = new UdtCommonKanriInfo() 
            {
                KAISO_NEN_DO = sedai,
                JOKEN_KYOTU_CD = "01",
            };

            var param = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), Const.KOTEI_KANRI_CD_1901, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI);
            param.json = UtilData.OptimizeDataToJSON(wk);
            param.str_joken = EnumFixedLavel.処理名_取得 + Const.STR_MSG_DELM +
                              EnumFixedLavel.マスタ;

            var resSaimoku = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI08, param);
            IEnumerable<UdtMstShumoku> shumokuListBind = null;
            if (resSaimoku.Data != null)
            {
                shumokuListBind = await resSaimoku.GetJsonStringAsync<IEnumerable<UdtMstShumoku>>();

                #region 科目科細目リストコンボ作成

                // These queries are deferred. The tree rows are built from shumokuListBind each
                // time shumokuKamokuSaimokuTreeData is enumerated, not once here.
                this.shumokuKamokuSaimokuTreeData = from wkKamoku in shumokuListBind
                                                    from wkKamoku2 in wkKamoku.IW_MST_KAMOKU
                                                    from wkSaimoku in wkKamoku2.IW_MST_SAIMOKU
                                                    select new UdtShumokuKamokuSaimokuTree
                                                    {
                                                        // Every sub-item becomes a level-3 row that carries
                                                        // its category, item and sub-item codes.
                                                        KAISO_NO = 3,
                                                        SHUMOKU_CD = wkSaimoku.SHUMOKU_CD,
                                                        KAMOKU_CD = wkSaimoku.KAMOKU_CD,
                                                        SAIMOKU_CD = wkSaimoku.SAIMOKU_CD,
                                                        KOMOKU_NM = wkSaimoku.SAIMOKU_NM,
                                                        DISP_NO = wkSaimoku.DISP_NO,
                                                    };
                // An item becomes a level-2 row only when it has no sub-items.
                this.shumokuKamokuSaimokuTreeData = this.shumokuKamokuSaimokuTreeData.Concat(from wkKamoku in shumokuListBind
                                                                                             from wkKamoku3 in wkKamoku.IW_MST_KAMOKU
                                                                                             where wkKamoku3.IW_MST_SAIMOKU.Count() == 0
                                                                                             select new UdtShumokuKamokuSaimokuTree
                                                                                             {
                                                                                                 KAISO_NO = 2,
                                                                                                 SHUMOKU_CD = wkKamoku3.SHUMOKU_CD,
                                                                                                 KAMOKU_CD = wkKamoku3.KAMOKU_CD,
                                                                                                 KOMOKU_NM = wkKamoku3.KAMOKU_NM,
                                                                                                 DISP_NO = wkKamoku3.DISP_NO,
                                                                                             });
                // A category becomes a level-1 row only when it has no items.
                this.shumokuKamokuSaimokuTreeData = this.shumokuKamokuSaimokuTreeData.Concat(from wkKamoku in shumokuListBind
                                                                                             where wkKamoku.IW_MST_KAMOKU.Count() == 0
                                                                                             select new UdtShumokuKamokuSaimokuTree
                                                                                             {
                                                                                                 KAISO_NO = 1,
                                                                                                 SHUMOKU_CD = wkKamoku.SHUMOKU_CD,
                                                                                                 KOMOKU_NM = wkKamoku.SHUMOKU_NM,
                                                                                                 DISP_NO = wkKamoku.DISP_NO,
                                                                                             });
                #endregion
            }
            // This is null when the response has no data, and then the tree rows are left as they
            // were.
            return shumokuListBind;
        }
        #endregion

        #region 科目コンボ取得
        #endregion

        #region 細目コンボ取得
        #endregion

        #region マスタデータツリー取得
        /// <summary>
        /// マスタデータツリー取得
        /// </summary>
        /// <returns>成否</returns>
        public override async Task<bool> getTreeData()
        {
            if (this.ヘルスチェック区分 == UtilConvert.ToInt(流用区分.サーバ))
            {
                var param = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), 最新改装年度, NetDrawConst.STOPWATCH_LOG_ID_EDI_REQ, WinLogParam.パラメータ.処理名);
                
                param.str_joken = EnumFixedLavel.処理名_集計 + Const.STR_MSG_DELM + EnumFixedLavel.マスタ + Const.STR_MSG_DELM + EnumFixedLavel.改装年度 + Const.STR_MSG_DELM + UtilConvert.ToStr(最新改装年度); 
                
                var res = await this.ProcessWait(await EscompassCommon.Dao.PostExecuteAsync(Const.API_NM_EDI_REQ, param));
                if (res.IsOk)
                {
                    // サーバーはintだからここでbooleanに
                    this.ヘルスチェック = (UtilConvert.ToInt(res.Data) == 0) ? false : true;
                    this.状態取得日時 = UtilData.GetSysDate().ToString(Const.DATE_FORMAT_TIME);
                    this.状態取得日時1 = UtilData.GetSysDate().ToString(Const.DATE_FORMAT_TIME_FFFF);
                }
            }
            else
            {
                this.状態取得日時 = UtilData.GetSysDate().ToString(Const.DATE_FORMAT_TIME);
            }

            if (!this.ヘルスチェック)
            {
                new MessageBoxShowLogic().ShowMessageBox(Const.MSG_KEY_GZZE0128, new string[] { this.状態取得日時 });
                return false;
            }

            // 最新の改装年度を取得
            this.shumokuKamokuSaimokuTreeData = null;
            // The tree data is cleared first. If the tree request below fails, it stays null and
            // no rows from an earlier load remain.
            var 想定外エラー集計 = await getSedaiSaishin();

            var param1 = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), 想定外エラー集計, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI);

            param1.str_joken = EnumFixedLavel.処理名_取得 + Const.STR_MSG_DELM + EnumFixedLavel.ツリー情報取得;
            param1.json = UtilData.OptimizeDataToJSON(new UdtCommonKanriInfo()); // jsonは空で設定する
            var res1 = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI01, param1);

            if (res1.IsOk)
            {
                // The tree rows from the server replace any rows that getShumokuList built from
                // the category list.
                this.shumokuKamokuSaimokuTreeData = await (await this.ProcessWait(res1)).GetJsonStringAsync<IEnumerable<UdtShumokuKamokuSaimokuTree>>();
            }

            // The tree is built only after the rows are loaded, because setTreeViewItem reads
            // shumokuKamokuSaimokuTreeData.
            maikingTree();

            // treeload is set only after the tree is bound, including when the tree request itself
            // failed.
            treeload = true;
            base.SetCursor();

            return true;
        }
        #endregion

        #region 経費マスタ取得
        /// <summary>
        /// 経費マスタ取得
        /// </summary>
        /// <returns>経費マスタデータ</returns>
        private async Task<IEnumerable<UdtMstKeihi>> getMstKeihi()
        {
            var wk = new UdtMstKeihi() 
            {
                KAISO_NEN_DO = 最新改装年度,
                JOKEN_KYOTU_CD = "01",
            };

            // This request is for the latest revision year held in 最新改装年度, not the year fetched by
            // getSedaiSaishin.
            var param = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.システム), Const.KOTEI_KANRI_CD_1901, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI);
            param.json = UtilData.OptimizeDataToJSON(wk);
            param.str_joken = EnumFixedLavel.処理名_取得 + Const.STR_MSG_DELM + EnumFixedLavel.経費マスタ;

            var res = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI02, param);
            if (res.Data == null)
            {
                // A response without data gives null, not an empty list.
                return null;
            }
            // The list is built once here, so the sort below does not run the JSON conversion
            // again.
            IEnumerable<UdtMstKeihi> mstKeihiListBind = System.Linq.Enumerable.ToList(await res.GetJsonStringAsync<IEnumerable<UdtMstKeihi>>());
            
            // Rows are sorted by group and then by display order within a group. Rows with equal
            // keys keep the server's order because OrderBy is stable.
            mstKeihiListBind = mstKeihiListBind.OrderBy(row => row.GRP)
                                     .ThenBy(row => row.DISP_NO)
                                     .ToList();
            return mstKeihiListBind;
        }
        #endregion

        #region 明細ツリーを作成
        /// <summary>
        /// 明細ツリーを作成
        /// </summary>
        public override void maikingTree()
        {
            // 全体ノード
            var root = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // KAISO_NO must be null for the root. setTreeViewItem uses that to give it the level-1
            // rows.
            root.Tree.KAISO_NO = null;

            root.Tree.SHUMOKU_CD = null;
            // 科目も科細目も念のためにnullに
            root.Tree.KAMOKU_CD = null;
            root.Tree.SAIMOKU_CD = null;

            root.Tree.KOMOKU_NM = Resource.Display.TXT_ALL;

            // The "all" root starts selected, so the first view covers every category.
            root.IsSelected = true;
            setTreeViewItem(root);

            // The outer node is only a holder and is not shown. Only its Children, which contain
            // the "all" root, are bound to the tree.
            this.shumokuKamokuSaimokuTreeDataDisp = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            this.shumokuKamokuSaimokuTreeDataDisp.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> {
                root,
            };

            // ツリーにデータを設定する
            this.masterTree.ItemsSource = this.shumokuKamokuSaimokuTreeDataDisp.Children;
        }
        #endregion

        #region ツリーアイテムを設定する
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> node = null;
            ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> coll = null;

            // A node with no level is the "all" root, and its children are the level-1 rows. Level
            // 1 takes level-2 rows with the same SHUMOKU_CD. Level 2 takes level-3 rows with the
            // same SHUMOKU_CD and KAMOKU_CD. Each level's children are ordered by DISP_NO.
            if (!root.Tree.KAISO_NO.HasValue)
            {
                node = (from row in this.shumokuKamokuSaimokuTreeData
                        where (row.KAISO_NO == 1)
                        orderby row.DISP_NO
                        select row);
            }

            else if (root.Tree.KAISO_NO == 1)
            {
                node = (from row in this.shumokuKamokuSaimokuTreeData
                        where (row.KAISO_NO == 2 && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD)
                        orderby row.DISP_NO
                        select row);
            }
            else if (root.Tree.KAISO_NO == 2)
            {
                node = (from row in this.shumokuKamokuSaimokuTreeData
                        where (row.KAISO_NO == 3 && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD && row.KAMOKU_CD == root.Tree.KAMOKU_CD)
                        orderby row.DISP_NO
                        select row);
            }
            else
            {
                // Level 3 and any other level get no children, so the recursion never goes more
                // than three levels below the root.
                return;
            }

            // A node is non-null on every branch that reaches here, so each visited node gets a
            // Children collection, which is empty when no rows match.
            if (node != null)
            {
                coll = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();

                foreach (var wkTree in node)
                {
                    var child = new VmTree<UdtShumokuKamokuSaimokuTree>(wkTree);
                    coll.Add(child);

                    // The recursion is depth-first, so a child's own subtree is complete before
                    // its next sibling is added.
                    setTreeViewItem(child);
                }

                root.Children = coll;
            }
        }
        #endregion
    }
}
