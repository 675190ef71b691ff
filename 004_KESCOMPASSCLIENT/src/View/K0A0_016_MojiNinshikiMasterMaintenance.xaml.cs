using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_016_MojiNinshikiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_016_MojiNinshikiMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        private IEnumerable<UdtMstMojiNinshiki> mstMojiNinshikiList
        {
            get;
            set;
        }
        private const int COL_MAX = 34;
        private const string LOCK_COL_COLOR = "#FFC0C0C0";

        /// <summary>
        /// 登録会社に関する表示文字列の、データテーブルに追加するカラムCaption
        /// </summary>
        private const string DT_TOROKU_KAISHA_NM = "TOROKU_KAISHA_NM";
        private const string DT_TOROKU_KAISHA_NO = "TOROKU_KAISHA_NO";

        private ObservableCollection<UdtMstMojiNinshiki> mstMojiNinshikiListEdit
        {
            get;
            set;
        }

        private List<UdtMstMojiNinshiki> importMstMojiNinshikiList
        {
            get;
            set;
        }

        private IEnumerable<UdtMstMeisaiGakushuKaisha> allMeisaiGakushuKaishaList
        {
            get;
            set;
        }
        private IEnumerable<UdtMstMojiNinshiki> mstMojiBuzaiList
        {
            get;
            set;
        }

        #region Designer
        public K0A0_016_MojiNinshikiMasterMaintenance(WindowMode _mode) : base(0, _mode, false)
        {
            InitializeComponent();

            this.Title = Resource.MstDisplay.WIN_K0A0_016;
            savediag.FileName = Resource.MstFiles.FILE_MST_MOJI_NINSHIKI;
            importMstMojiNinshikiList = new List<UdtMstMojiNinshiki>();
        }
        #endregion Designer

        /// <summary>
        /// マスタデータを取得
        /// </summary>
        public async override void GetMasterData()
        {
            mstMojiNinshikiListEdit = new ObservableCollection<UdtMstMojiNinshiki>();
            mstMojiNinshikiList = null;
            importMstMojiNinshikiList.Clear();

            //自他社IDを取得
            var jisha_kbn = await new MstCodeTaishoKaishaNoDao().GetMeisaiGakushuKaishaNo((int)sedaiList.SelectedValue);
            //「登録会社名」名称の自他社IDを取得
            mstMojiNinshikiList = await getMakerMaster();
            allMeisaiGakushuKaishaList = null;
            await getMeisaiGakushuKaishaList();
            mstMojiNinshikiList = await getNinshikiRef(mstMojiNinshikiList);
            mstMojiBuzaiList = await getBuzai();
            // The join uses "into" without selecting from the group, so it acts as a group join:
            // every row of mstMojiNinshikiList is kept whether or not a matching material group
            // exists, and nothing is filtered by jisha_kbn here.
            mstMojiNinshikiList = from o in mstMojiNinshikiList
                        join k in mstMojiBuzaiList on new { A = o.BUZAI_GROUP_CD, B = jisha_kbn } equals new { A = k.HINMOKU_GROUP_CD, B = k.KBN_KAISHA_NO }
                        into ok
                                  select o;

            if (mstMojiNinshikiList == null) return;

            var mstMojiNinshikiList_n = new List<UdtMstMojiNinshiki>(mstMojiNinshikiList);

            // Padding happens only when the entry list is shorter than the current grid row count;
            // a longer list is shown as is.
            if (mstMojiNinshikiList_n.Count < base.masterSpread.RowCount)
            {
                // The loop bound uses "<=", so it runs RowCount - Count + 1 times; with 10 grid
                // rows and 7 entries it adds 4 blank rows, not 3.
                for (int i = 0; i <= base.masterSpread.RowCount - mstMojiNinshikiList_n.Count; i++)
                {                    
                    var udtMstMojiNinshiki = new UdtMstMojiNinshiki() { MEISHO_CD = string.Empty
                        ,TEI_NM=string.Empty
                        ,TEI_TEKIYO_NM=string.Empty
                        ,YUSEN_NO=0};

                    mstMojiNinshikiList_n.Add(udtMstMojiNinshiki);
                }
            }

            //並び順は Order By YUSEN_NO, MEISHO_CD               
            foreach (var mstMojiNinsiki in mstMojiNinshikiList_n.OrderBy(o =>o.YUSEN_NO).ThenBy(o => o.MEISHO_CD))
            {
                // Each row shown must carry this handler so edits reach
                // mojiNinshikiMaster_PropertyChanged; rows added later attach it in the paste and
                // row-added handlers.
                mstMojiNinsiki.PropertyChanged += new PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);
                mstMojiNinshikiListEdit.Add(mstMojiNinsiki);
            }            

            DataAccessSetup setup = DataAccessSetup.GetInstance();

            var section = setup.Section;

            KoumokuShozokuValue itemHeader;
            if (!setup.ItemHeader.TryGetValue(this, out itemHeader))
            {
                throw new ApplicationException("「" + this.GetType().FullName + "」の項目ヘッダ情報がセットアップファイルに見つかりませんでした。");
            }


            base.dataTable = new vRentDataTable(setup);

            //画面を表示するたびに通るから既に入っているかチェックして入ってなかったら入れる
            if (!base.dataTable.Columns.Contains(DT_TOROKU_KAISHA_NM)) base.dataTable.Columns.Add(DT_TOROKU_KAISHA_NM);
            if (!base.dataTable.Columns.Contains(DT_TOROKU_KAISHA_NO)) base.dataTable.Columns.Add(DT_TOROKU_KAISHA_NO);

            //For All Grid
            //TOROKU_KAISHA_NM: SETUPのCaptionで処理

            foreach (var __dr in mstMojiNinshikiListEdit)
            {
                var __lst = (from cmk in allMeisaiGakushuKaishaList
                             where cmk.KAISHA_SHITIISI_NO == __dr.MOJI_TOROKU_KAISHA_NO
                             select cmk.KAISHA_NO).Distinct();

                // Single throws if one registration company maps to more than one distinct
                // KAISHA_NO; with no match the cell stays null.
                var __torokuKaishaNo = __lst != null && __lst.Count() > 0 ? __lst.Single() : null;

                // The array fills the row positionally: index 2 is the registration company
                // number, index 3 the resolved company number, and the remaining slots stay null.
                base.dataTable.Rows.Add(new object[] { null, DialogResult.None, __dr.MOJI_TOROKU_KAISHA_NO, __torokuKaishaNo,
                    null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null
                });
            }
            //表示対象のフィールドをArray属性から指定
            (base.masterSpread.SpreadSource as List<PropertyInfo<vRentDataTable>>).Clear();
            // Each header item is paired with the caption key whose value equals it;
            // SingleOrDefault throws if two captions share that value.
            foreach (PropertyInfo<vRentDataTable> info in itemHeader.ItemInfomations.Select(v => new PropertyInfo<vRentDataTable>(section, v, base.dataTable.ColumnCaptions.SingleOrDefault(kvp => kvp.Value == v).Key)))
            {
                // 指定のTrueFalse属性で指定されているフィールド名がcolumnに存在しなければエラー
                if (info.FiledName != null && info.FiledName.Length != 0 && !base.dataTable.Columns.Contains(info.FiledName))
                {
                    throw new ApplicationException("「" + setup.ItemHeader[this].Section + "」フィールドに指定されている「" + info.FiledName + "」が見つからない為、処理を中止します。");
                }
                (base.masterSpread.SpreadSource as List<PropertyInfo<vRentDataTable>>).Add(info);
            }
            // スプレッドをバインディング

            masterSpread.DataSource = base.dataTable;

            // スプレッド表示用の設定を適用

            var colset = new GridColumnSetting(section,
                new AllCorrect(new KgoDataFormatter(setup).ValidationRule) { GetTarget = GridValidationConst.VALIDATION_RULE_GETTER_NAME }
                 , typeof(MojiMeishoRenderer), typeof(RiRenderer), typeof(WanNanasamaRenderer), typeof(KyotenKengenRenderer), typeof(YusenNoRenderer));

            foreach (var n in colset.Result) n.SetColumnSetting(masterSpread);



            int index = 0;

            foreach (PropertyInfo<vRentDataTable> propinfo in base.masterSpread.SpreadSource as IEnumerable<PropertyInfo<vRentDataTable>>)
            {
                switch (propinfo.HeaderCaption)
                {                    
                    case string s when new[] { MstItem.MOJI_TOROKU_KAISHA_NO }.Contains(s):
                        // The column edited is the one focused in the grid, not the one at index;
                        // index is only passed on to the popup editor.
                        var comboCol = masterSpread.GetFocusedColumn();
                        comboCol.DbItemKey = SYMETEC_COMMON_LIB.DataObject.Base.KDaoBase.ResolvePropertyName<UdtMstMojiNinshiki>(e => e.MOJI_TOROKU_KAISHA_NO);
                        var PopupColCombo = new PopupColEditor(index);
                        // The combo lists only branches of the company being updated, ordered by
                        // SHISHO_BI; Distinct is applied after ordering.
                        var lst = (from c in allMeisaiGakushuKaishaList
                                   where c.KAISHA_NO == _GetUpdateKaishaNo()
                                   orderby c.SHISHO_BI
                                   select new { c.KAISHA_SHITIISI_NO, c.SHISHO_MEI }).Distinct();
                        if (lst != null) foreach (var l in lst) PopupColCombo.AddComboItem(l.KAISHA_SHITIISI_NO, string.Format(TxtContext.TXT_NUM_NM, l.KAISHA_SHITIISI_NO, l.SHISHO_MEI));
                        comboCol.ColumnDesigner = PopupColCombo;
                        break;
                    default:
                        break;
                }
                index++;
            }


            masterSpread.SpreadSource.SelectedSortColumns.Clear();
            masterSpread.SpreadSource.SelectedSortColumns.Add(new SortColumnSetting(SYMETEC_COMMON_LIB.DataObject.Base.KDaoBase.ResolvePropertyName<UdtMstMojiNinshiki>(t => t.MEISHO_CD), System.ComponentModel.ListSortDirection.Ascending));

            // Removing before adding keeps a single subscription, because this method runs each
            // time the company is changed.
            masterSpread.ClipboardPasting -= masterSpread_ClipboardPasting;
            masterSpread.ClipboardPasting += new EventHandler<ClipboardPastingEventArgs>(masterSpread_ClipboardPasting);
            masterSpread.RowCollectionChanged -= masterSpread_RowCollectionChanged;
            masterSpread.RowCollectionChanged += new EventHandler<SpreadCollectionChangedEventArgs>(masterSpread_RowCollectionChanged);

            masterSpread.UpdateLayout();

            // Loading resets the edit flag so filling the grid is not counted as a user change.
            updateMasterFlg = false;
        }

        private void masterSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            var clipboardText = System.Windows.Clipboard.GetText();
            var sep = "\r\n";

            //Get number of lines in Clipboard.
            Int32 n = Regex.Matches(clipboardText, sep).Count;
            int row = base.masterSpread.ActiveRowIndex;
            int rowCount = base.masterSpread.RowCount;
            if (row < 0)
            {
                row = 0;
            }
            var pos = base.masterSpread.ActiveCellPosition;
            // rowCount becomes the number of rows from the active row to the end of the grid,
            // which is the room the paste has.
            rowCount = rowCount - row;

            // When the paste fits, the grid's own paste runs and nothing is added here.
            if (rowCount < n)
            {
                // コピー時に現在行よりコピー行が多い時は行数は未登録行数まで複製する
                e.Handled = true;
                // As above, "<=" adds n - rowCount + 1 rows, one more than the shortfall.
                for (int i = 0; i <= n - rowCount; i++)
                {
                    var udtMstMojiNinshiki = new UdtMstMojiNinshiki();
                    udtMstMojiNinshiki.MOJI_TOROKU_KAISHA_NO = (int)sedaiList.SelectedValue;
                    // Rows made for a paste are marked "I" so they are saved as inserts for the
                    // selected company.
                    udtMstMojiNinshiki.UPDATE_CD = "I";
                    udtMstMojiNinshiki.MEISHO_CD = string.Empty;
                    udtMstMojiNinshiki.TEI_NM = string.Empty;
                    udtMstMojiNinshiki.TEI_TEKIYO_NM = string.Empty;
                    udtMstMojiNinshiki.YUSEN_NO = 0;

                    udtMstMojiNinshiki.PropertyChanged += new PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

                    // Adding rows counts as an unsaved change even before the pasted values
                    // arrive.
                    updateMasterFlg = true;
                    mstMojiNinshikiListEdit.Add(udtMstMojiNinshiki);
                }
                // Adding rows can move the active cell, so it is restored before the paste is
                // replayed.
                base.masterSpread.ActiveCellPosition = new CellPosition(row, pos.Column);
                masterSpread.PerformPaste();
            }
        }

        private void masterSpread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            if (e.Action == CollectionChangedAction.Add)
            {
                // A row added through the grid is taken to be the last item in the edit list;
                // remove-then-add keeps exactly one handler on it.
                var udtMstMojiNinshiki = mstMojiNinshikiListEdit.LastOrDefault();
                if (udtMstMojiNinshiki != null)
                {
                    udtMstMojiNinshiki.PropertyChanged -= mojiNinshikiMaster_PropertyChanged;
                    udtMstMojiNinshiki.PropertyChanged += mojiNinshikiMaster_PropertyChanged;
                }
            }
        }

        private async Task<IEnumerable<UdtMstMojiNinshiki>> getMakerMaster()
        {
            var result = await new MstManufacturerDao().GetMojiNinshiki(_GetKaishaNo());

            // A null result means the company has no entries yet; the master lock is then checked
            // before any empty entries are inserted.
            if (result == null)
            {
                LockMasterManager mng = LockMasterManager.GetInstance();

                //排他　ロック取得　処理
                DataSet ret = await mng.lockGetMasterData((int)sedaiList.SelectedValue, (int)BUNRUI_NO_VALUE.K0A0_K03);

                // A non-zero COUNT means the master is already locked, so the screen opens without
                // the lock and without inserting.
                if (Convert.ToBoolean(ret.Tables["MasterTable"].Rows[0]["COUNT"]))
                {
                    lock_status = false;
                    updateMasterFlg = false;
                }
                else
                {
                    lock_status = true;

                    // 文字認識マスタ未設定　0件データ追加
                    var result_tmp = await new MstMojiNinshikiDao().InsertMstMojiNinshiki((int)sedaiList.SelectedValue);

                    // Only after a successful insert of one record does the basis dialog open;
                    // cancelling it closes this screen.
                    if (result_tmp == 1)
                    {
                        DialogResult dialog = ScreenUtil.CreateSubWindow(new K0A0_010_MasterTorokuKonkyoMaintenance(KEY_CD.MOJI_NINSHIKI_MASTER, WindowMode.DIALOG), Application.Current.MainWindow, ScreenUtil.GetSelectedScreen(Application.Current.MainWindow)).ShowDialog();
                        if (dialog == DialogResult.Cancel)
                        {
                            this.Close();
                        }
                    }

                    // The entries are read again so the rows just inserted are loaded.
                    result = await new MstManufacturerDao().GetMojiNinshiki(_GetKaishaNo());
                }

            }
            else
            {
                lock_status = false;
                updateMasterFlg = false;
            }
            return result;
        }

        /// <summary>
        /// マスタデータを登録を行う。部員別編集用にオーバーロード
        /// </summary>
        /// <param name="updateMstDataList">更新対象データ</param>
        /// <returns>成功 true</returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstMojiNinshiki> updateMstDataList)
        {
            //検索
            var rowStateModifyMstDataList = updateMstDataList.Where(o =>
                o.UPDATE_CD_ENUM == UpdateCdEnu.Insert ||
                o.UPDATE_CD_ENUM == UpdateCdEnu.Update ||
                o.UPDATE_CD_ENUM == UpdateCdEnu.Delete);

            var wkUpdateMstDataList = new List<UdtMstMojiNinshiki>();
            var mgk = LockMasterManager.GetInstance();

            // マスタを存在を確認するチェック処理START
            var existsMstCheckErrors = default(dynamic);
            bool exclusiveCheckFlg = false;
            // マスタを存在を確認するチェック処理END

            // 登録処理START
            if (existsMstCheckErrors != null)
            {
                return true;
            }
            else
            {
                //反映SQL発行             
                var dao = new MstMojiNinshikiDao();

                var result = await dao.TransactionMstMojiNinshiki(new DataAccessSetup(), (int)base.sedaiList.SelectedValue, rowStateModifyMstDataList, exclusiveCheckFlg);
                // The DAO result is read dynamically; it must expose a boolean "result" member or
                // this line throws at run time.
                bool blMojiDao = ((dynamic)result).result;
                //資源評価SQL

                if (blMojiDao)
                {
                    //登録時資源評価
                    //画面に表示しているデータを部材グループ単位にでまとめて、個々に資源評価をかける。２重登録防止のため、１部材グループ毎に１回だけ登録

                    //表示している画面データで、操作区分が２以上のデータ(新規登録・変更・削除)
                    wkUpdateMstDataList = updateMstDataList.Where(o =>
                        o.UPDATE_CD_ENUM == UpdateCdEnu.Insert ||
                        o.UPDATE_CD_ENUM == UpdateCdEnu.Update ||
                        o.UPDATE_CD_ENUM == UpdateCdEnu.Delete).ToList();

                    // Grouping by material group makes the re-evaluation run once per group, even
                    // when many rows of one group changed.
                    var grpMstItemData = (from c in wkUpdateMstDataList
                                          group c by new { c.BUZAI_GROUP_CD } into g
                                          select new
                                          {
                                              BUZAI_GROUP_CD = g.Key.BUZAI_GROUP_CD
                                          }).ToList();

                    // The WSET results are read but not checked, so a failing re-evaluation does
                    // not change the return value.
                    foreach (var pker in grpMstItemData)
                    {
                        //1 マスタSQL(1件)　画面 ⇒ WSET商品基本SQL

                        var result3 = await mgk.exeSprocWsetEntry(
                                (int)WSET_SYORI_KBN_VALUE.CLASS_01_INT    //処理区分         
                                , pker.BUZAI_GROUP_CD                                         //部材
                                );
                        bool blEntryWsetDao = result3;

                        //2.それ以外 部材 ⇒ WSET条件SQL
                        var result4 = await mgk.exeSprocWsetEntry(
                                (int)WSET_SYORI_KBN_VALUE.CLASS_02_INT    //処理区分         
                                , pker.BUZAI_GROUP_CD                                        //部材
                                );
                        bool blJokenWsetDao = result4;
                    }
                }

                if (blMojiDao)
                    return true;
                return false;
            }
        }

        private async Task<IEnumerable<UdtMstMojiNinshiki>> getNinshikiRef(IEnumerable<UdtMstMojiNinshiki> lst)
        {
            if (Resource.MstFiles.FILE_MST_MOJI_NINSHIKI.Contains(TxtContext.WAKU_MOJI_NINSHIKI))
            {
                if (lst != null)
                {
                    var result = (await new MstItemDao().GetItemFullName(_GetKaishaNo(), KEY_CD.WAKU_MOJI_NINSHIKI))
                            .ToDictionary(o => o.CD, o => o.MEISHO);

                    // 枠名称ｺｰﾄﾞを取得
                    foreach (var ninshiki in lst)
                    {
                        // The indexer throws KeyNotFoundException if an entry's NINSHIKI_NO has no
                        // matching item code.
                        ninshiki.TEIKEI_NM = result[ninshiki.NINSHIKI_NO];
                    }
                }
            }
            // When both conditions match, this second lookup overwrites the TEIKEI_NM set by the
            // first.
            if (Resource.MstFiles.FILE_MST_MOJI_NINSHIKI.Contains(TxtContext.READ_NINSHIKI_YUSEN))
            {
                if (lst != null)
                {
                    var result = (await new MstItemDao().GetItemFullName(_GetKaishaNo(), KEY_CD.READ_NINSHIKI_YUSEN))
                            .ToDictionary(o => o.CD, o => o.MEISHO);

                    // 枠名称ｺｰﾄﾞを取得
                    foreach (var yusen in lst)
                    {
                        yusen.TEIKEI_NM = result[yusen.NINSHIKI_NO];
                    }
                }
            }
            return lst;
        }

        private async Task<IEnumerable<UdtMstMojiNinshiki>> getBuzai()
        {
            var result = await new MstHinmokuDao().GetMstMojiNinshikiBuzai(_GetKaishaNo());

            return result;
        }
    }

}
