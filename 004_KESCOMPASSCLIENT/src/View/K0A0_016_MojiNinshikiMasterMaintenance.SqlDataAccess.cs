// Other version: members of K0A0_016 written against another product's framework (its DAO classes
// MstCodeTaishoKaishaNoDao, MstManufacturerDao, MstMojiNinshikiDao, MstItemDao, MstHinmokuDao, DataAccessSetup,
// vRentDataTable and its grid column setting, LockMasterManager, the SQL helper DbUtil with direct INSERT, the
// double-start guard UpdMultiBoot, CMO0_MSG, resTemplate/MstViewNames). The program's own versions do the job:
// GetMasterData is initMaster (.InitMaster.xaml.cs), UpdateMasterData is UpdateMasterAsync and getBuzai is GetMasterAsync
// (.UpdateMasterAsync.xaml.cs), ImportMasterDataMain is ImportExcel (.ImportExcel.cs), writeMstData is setMakerMaster (.InitMaster.xaml.cs),
// getNinshikiRef is GetMasterComboAsync (.UpdateMasterAsync.xaml.cs); GetMasterData, UpdateMasterData, ImportMasterDataMain and
// getMakerMaster are written against the K0A0_MstMojiNinshiki service in
// K0A0_016_MojiNinshikiMasterMaintenance.Members.cs. Out of the build.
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
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Input;
using JalvoRia.ExcelCreator;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0A0_016_MojiNinshikiMasterMaintenance
    {
        /// <summary>
        /// マスタデータを取得
        /// </summary>
        public async override void GetMasterData()
        {
            // The edit collection is replaced and the source list and import buffer are cleared,
            // so each call rebuilds the grid data from nothing.
            mstMojiNinshikiListEdit = new ObservableCollection<UdtMstMojiNinshiki>();
            mstMojiNinshikiList = null;
            importMstMojiNinshikiList.Clear();

            //自他社IDを取得
            var jisha_kbn = await new MstCodeTaishoKaishaNoDao().GetMeisaiGakushuKaishaNo((int)sedaiList.SelectedValue);
            //「登録会社名」名称の自他社IDを取得
            mstMojiNinshikiList = await getMakerMaster();
            // The company list is cleared before getMeisaiGakushuKaishaList is awaited. The row
            // lookup loop and the combo setup below both read allMeisaiGakushuKaishaList.
            allMeisaiGakushuKaishaList = null;
            await getMeisaiGakushuKaishaList();
            // getNinshikiRef fills TEIKEI_NM on the loaded rows and returns the same sequence.
            mstMojiNinshikiList = await getNinshikiRef(mstMojiNinshikiList);
            // These component rows are the right-hand side of the join that follows.
            mstMojiBuzaiList = await getBuzai();
            // The group join matches on the pair (BUZAI_GROUP_CD, jisha_kbn) against
            // (HINMOKU_GROUP_CD, KBN_KAISHA_NO). A group join yields each outer row exactly once,
            // whether it has zero or several matches, so every row is kept in its original order.
            // The query is deferred and runs when the list is built below.
            mstMojiNinshikiList = from o in mstMojiNinshikiList
                        join k in mstMojiBuzaiList on new { A = o.BUZAI_GROUP_CD, B = jisha_kbn } equals new { A = k.HINMOKU_GROUP_CD, B = k.KBN_KAISHA_NO }
                        into ok
                                  select o;

            if (mstMojiNinshikiList == null) return;

            // Building the list runs the deferred query, and the result can then be padded with
            // blank rows.
            var mstMojiNinshikiList_n = new List<UdtMstMojiNinshiki>(mstMojiNinshikiList);

            // Padding happens only when there are fewer rows than the grid's current RowCount.
            if (mstMojiNinshikiList_n.Count < base.masterSpread.RowCount)
            {
                // Count grows inside the loop, so the bound shrinks on every pass. For example,
                // with RowCount 10 and 7 rows, rows are added at i=0 (0<=3) and i=1 (1<=2), then
                // i=2 fails (2<=1), leaving 9 rows.
                for (int i = 0; i <= base.masterSpread.RowCount - mstMojiNinshikiList_n.Count; i++)
                {                    
                    // Blank rows get empty strings and YUSEN_NO 0. After the sort below, they come
                    // before any row with a larger YUSEN_NO.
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
                // The handler is attached before the row enters the edit collection, so every
                // displayed row reports its property changes.
                mstMojiNinsiki.PropertyChanged += new PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);
                mstMojiNinshikiListEdit.Add(mstMojiNinsiki);
            }            

            // DataAccessSetup is a shared instance, and its Section drives both the PropertyInfo
            // entries and the column settings below.
            DataAccessSetup setup = DataAccessSetup.GetInstance();

            var section = setup.Section;

            KoumokuShozokuValue itemHeader;
            // An item header must be registered for this window instance. Without one, loading
            // stops with the window's full type name in the message.
            if (!setup.ItemHeader.TryGetValue(this, out itemHeader))
            {
                throw new ApplicationException("「" + this.GetType().FullName + "」の項目ヘッダ情報がセットアップファイルに見つかりませんでした。");
            }


            // A new data table is built on each call, so rows from an earlier load are not carried
            // over.
            base.dataTable = new vRentDataTable(setup);

            //画面を表示するたびに通るから既に入っているかチェックして入ってなかったら入れる
            if (!base.dataTable.Columns.Contains(DT_TOROKU_KAISHA_NM)) base.dataTable.Columns.Add(DT_TOROKU_KAISHA_NM);
            // The columns are added only when missing, so repeated calls never add the same column
            // twice.
            if (!base.dataTable.Columns.Contains(DT_TOROKU_KAISHA_NO)) base.dataTable.Columns.Add(DT_TOROKU_KAISHA_NO);

            //For All Grid
            //TOROKU_KAISHA_NM: SETUPのCaptionで処理

            foreach (var __dr in mstMojiNinshikiListEdit)
            {
                // For each edit row, this collects the distinct KAISHA_NO values of the companies
                // whose KAISHA_SHITIISI_NO equals the row's MOJI_TOROKU_KAISHA_NO.
                var __lst = (from cmk in allMeisaiGakushuKaishaList
                             where cmk.KAISHA_SHITIISI_NO == __dr.MOJI_TOROKU_KAISHA_NO
                             select cmk.KAISHA_NO).Distinct();

                // Zero matches gives null, and one distinct value gives that value. Two or more
                // distinct KAISHA_NO values make Single throw InvalidOperationException.
                var __torokuKaishaNo = __lst != null && __lst.Count() > 0 ? __lst.Single() : null;

                // The values are placed by position. Slot 0 is null, slot 1 is DialogResult.None,
                // slot 2 is the registering company number and slot 3 is the resolved KAISHA_NO.
                // All remaining columns start as null.
                base.dataTable.Rows.Add(new object[] { null, DialogResult.None, __dr.MOJI_TOROKU_KAISHA_NO, __torokuKaishaNo,
                    null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null
                });
            }
            //表示対象のフィールドをArray属性から指定
            (base.masterSpread.SpreadSource as List<PropertyInfo<vRentDataTable>>).Clear();
            // Each header item becomes a PropertyInfo whose caption key is found by matching the
            // caption's value. SingleOrDefault gives the default key when nothing matches and
            // throws when two captions share the value.
            foreach (PropertyInfo<vRentDataTable> info in itemHeader.ItemInfomations.Select(v => new PropertyInfo<vRentDataTable>(section, v, base.dataTable.ColumnCaptions.SingleOrDefault(kvp => kvp.Value == v).Key)))
            {
                // 指定のTrueFalse属性で指定されているフィールド名がcolumnに存在しなければエラー
                if (info.FiledName != null && info.FiledName.Length != 0 && !base.dataTable.Columns.Contains(info.FiledName))
                {
                    // A non-empty field name that has no column in the data table stops loading.
                    // The message names the section and the missing field.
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

            // Every setting produced for the section, validation rule and renderer types is
            // applied to masterSpread.
            foreach (var n in colset.Result) n.SetColumnSetting(masterSpread);



            // index counts every SpreadSource entry, including those that get no special setup, so
            // it stays equal to the entry's position.
            int index = 0;

            foreach (PropertyInfo<vRentDataTable> propinfo in base.masterSpread.SpreadSource as IEnumerable<PropertyInfo<vRentDataTable>>)
            {
                switch (propinfo.HeaderCaption)
                {                    
                    // Only the column whose caption equals MstItem.MOJI_TOROKU_KAISHA_NO gets a
                    // popup combo.
                    case string s when new[] { MstItem.MOJI_TOROKU_KAISHA_NO }.Contains(s):
                        // comboCol is the column returned by GetFocusedColumn. The position is
                        // handed separately to PopupColEditor through index.
                        var comboCol = masterSpread.GetFocusedColumn();
                        // The key is resolved from the property expression, so it follows the
                        // MOJI_TOROKU_KAISHA_NO property name.
                        comboCol.DbItemKey = SYMETEC_COMMON_LIB.DataObject.Base.KDaoBase.ResolvePropertyName<UdtMstMojiNinshiki>(e => e.MOJI_TOROKU_KAISHA_NO);
                        var PopupColCombo = new PopupColEditor(index);
                        // The combo choices are the companies whose KAISHA_NO equals
                        // _GetUpdateKaishaNo(), ordered by SHISHO_BI, with duplicate number and
                        // name pairs removed.
                        var lst = (from c in allMeisaiGakushuKaishaList
                                   where c.KAISHA_NO == _GetUpdateKaishaNo()
                                   orderby c.SHISHO_BI
                                   select new { c.KAISHA_SHITIISI_NO, c.SHISHO_MEI }).Distinct();
                        // Each entry stores the KAISHA_SHITIISI_NO as its value and shows the
                        // number and SHISHO_MEI through the TXT_NUM_NM format.
                        if (lst != null) foreach (var l in lst) PopupColCombo.AddComboItem(l.KAISHA_SHITIISI_NO, string.Format(TxtContext.TXT_NUM_NM, l.KAISHA_SHITIISI_NO, l.SHISHO_MEI));
                        // Setting ColumnDesigner attaches the filled combo editor to the column.
                        comboCol.ColumnDesigner = PopupColCombo;
                        break;
                    default:
                        break;
                }
                index++;
            }


            // Earlier sort settings are dropped, and the grid then sorts by MEISHO_CD ascending
            // only.
            masterSpread.SpreadSource.SelectedSortColumns.Clear();
            masterSpread.SpreadSource.SelectedSortColumns.Add(new SortColumnSetting(SYMETEC_COMMON_LIB.DataObject.Base.KDaoBase.ResolvePropertyName<UdtMstMojiNinshiki>(t => t.MEISHO_CD), System.ComponentModel.ListSortDirection.Ascending));

            // Each handler is removed before it is added, so repeated GetMasterData calls leave
            // exactly one subscription for clipboard pasting and one for row collection changes.
            masterSpread.ClipboardPasting -= masterSpread_ClipboardPasting;
            masterSpread.ClipboardPasting += new EventHandler<ClipboardPastingEventArgs>(masterSpread_ClipboardPasting);
            masterSpread.RowCollectionChanged -= masterSpread_RowCollectionChanged;
            masterSpread.RowCollectionChanged += new EventHandler<SpreadCollectionChangedEventArgs>(masterSpread_RowCollectionChanged);

            // UpdateLayout makes the grid re-measure after its source, columns and handlers have
            // been replaced.
            masterSpread.UpdateLayout();

            // A freshly loaded grid counts as unedited.
            updateMasterFlg = false;
        }

        private async Task<IEnumerable<UdtMstMojiNinshiki>> getMakerMaster()
        {
            // A null result means no character-recognition master exists yet for _GetKaishaNo().
            var result = await new MstManufacturerDao().GetMojiNinshiki(_GetKaishaNo());

            if (result == null)
            {
                // LockMasterManager is a shared instance, and it is used here to check the
                // exclusive lock for this master category.
                LockMasterManager mng = LockMasterManager.GetInstance();

                //排他　ロック取得　処理
                DataSet ret = await mng.lockGetMasterData((int)sedaiList.SelectedValue, (int)BUNRUI_NO_VALUE.K0A0_K03);

                // Convert.ToBoolean treats any nonzero COUNT as true. That path sets lock_status
                // false, clears the edit flag and returns null, because nothing is inserted.
                if (Convert.ToBoolean(ret.Tables["MasterTable"].Rows[0]["COUNT"]))
                {
                    lock_status = false;
                    updateMasterFlg = false;
                }
                else
                {
                    // lock_status true marks that this screen has taken the path that creates the
                    // initial master data.
                    lock_status = true;

                    // 文字認識マスタ未設定　0件データ追加
                    var result_tmp = await new MstMojiNinshikiDao().InsertMstMojiNinshiki((int)sedaiList.SelectedValue);

                    // The basis-maintenance dialog opens only when the insert reports exactly one
                    // affected row. If the user cancels it, this window closes, but the method
                    // still continues to the refetch.
                    if (result_tmp == 1)
                    {
                        DialogResult dialog = ScreenUtil.CreateSubWindow(new K0A0_010_MasterTorokuKonkyoMaintenance(KEY_CD.MOJI_NINSHIKI_MASTER, WindowMode.DIALOG), Application.Current.MainWindow, ScreenUtil.GetSelectedScreen(Application.Current.MainWindow)).ShowDialog();
                        if (dialog == DialogResult.Cancel)
                        {
                            this.Close();
                        }
                    }

                    // The refetch runs whatever the insert returned, so result can still be null
                    // here.
                    result = await new MstManufacturerDao().GetMojiNinshiki(_GetKaishaNo());
                }

            }
            else
            {
                // When data already existed on the first fetch, this branch sets lock_status false
                // and clears the edit flag.
                lock_status = false;
                updateMasterFlg = false;
            }
            // The result is null only on the lock-count path or when the refetch also found
            // nothing.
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

            // This list is filled only after a successful transaction, with the same Insert,
            // Update and Delete rows.
            var wkUpdateMstDataList = new List<UdtMstMojiNinshiki>();
            // The same lock manager instance runs the stored procedures for each component group.
            var mgk = LockMasterManager.GetInstance();

            // マスタを存在を確認するチェック処理START
            var existsMstCheckErrors = default(dynamic);
            // This flag is passed unchanged to TransactionMstMojiNinshiki as its exclusive-check
            // argument.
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

                // The transaction receives the deferred filtered sequence, so the Insert, Update
                // and Delete filter is evaluated when the DAO enumerates it.
                var result = await dao.TransactionMstMojiNinshiki(new DataAccessSetup(), (int)base.sedaiList.SelectedValue, rowStateModifyMstDataList, exclusiveCheckFlg);
                // result is read dynamically. If the returned object has no result member, a
                // RuntimeBinderException is raised at run time.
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

                    // Changed rows are grouped by BUZAI_GROUP_CD so each group is registered once.
                    // For example, changed rows in groups A, A and B give two iterations, A and B.
                    var grpMstItemData = (from c in wkUpdateMstDataList
                                          group c by new { c.BUZAI_GROUP_CD } into g
                                          select new
                                          {
                                              BUZAI_GROUP_CD = g.Key.BUZAI_GROUP_CD
                                          }).ToList();

                    // Each group gets two stored procedure calls in order: processing class 01
                    // first, then class 02.
                    foreach (var pker in grpMstItemData)
                    {
                        //1 マスタSQL(1件)　画面 ⇒ WSET商品基本SQL

                        var result3 = await mgk.exeSprocWsetEntry(
                                (int)WSET_SYORI_KBN_VALUE.CLASS_01_INT    //処理区分         
                                , pker.BUZAI_GROUP_CD                                         //部材
                                );
                        // The class 01 result is only copied into a local variable and does not
                        // affect the return value.
                        bool blEntryWsetDao = result3;

                        //2.それ以外 部材 ⇒ WSET条件SQL
                        var result4 = await mgk.exeSprocWsetEntry(
                                (int)WSET_SYORI_KBN_VALUE.CLASS_02_INT    //処理区分         
                                , pker.BUZAI_GROUP_CD                                        //部材
                                );
                        // The class 02 result is only copied into a local variable and does not
                        // affect the return value.
                        bool blJokenWsetDao = result4;
                    }
                }

                // Success depends only on the transaction result. The stored procedure results
                // play no part in it.
                if (blMojiDao)
                    return true;
                return false;
            }
        }

        private async Task<IEnumerable<UdtMstMojiNinshiki>> getNinshikiRef(IEnumerable<UdtMstMojiNinshiki> lst)
        {
            // The frame-name lookup runs only when the master file constant contains the
            // WAKU_MOJI_NINSHIKI text.
            if (Resource.MstFiles.FILE_MST_MOJI_NINSHIKI.Contains(TxtContext.WAKU_MOJI_NINSHIKI))
            {
                if (lst != null)
                {
                    // The dictionary maps item CD to MEISHO. ToDictionary throws ArgumentException
                    // if two items share a CD.
                    var result = (await new MstItemDao().GetItemFullName(_GetKaishaNo(), KEY_CD.WAKU_MOJI_NINSHIKI))
                            .ToDictionary(o => o.CD, o => o.MEISHO);

                    // 枠名称ｺｰﾄﾞを取得
                    foreach (var ninshiki in lst)
                    {
                        // The indexer throws KeyNotFoundException when a row's NINSHIKI_NO has no
                        // matching CD.
                        ninshiki.TEIKEI_NM = result[ninshiki.NINSHIKI_NO];
                    }
                }
            }
            // This block writes the same TEIKEI_NM property. When both conditions hold, the
            // READ_NINSHIKI_YUSEN names replace the ones set above.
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
            // The same sequence instance is returned with its rows modified in place.
            return lst;
        }

        private async Task<IEnumerable<UdtMstMojiNinshiki>> getBuzai()
        {
            // The component rows are loaded for the current _GetKaishaNo() and are used for the
            // join in GetMasterData.
            var result = await new MstHinmokuDao().GetMstMojiNinshikiBuzai(_GetKaishaNo());

            return result;
        }

        public override async Task<bool> UpdateMasterData()
        {
            // Every exit path from this try, including the catch, resets UpdMultiBoot to 0 before
            // returning.
            try
            {
                //二重起動防止
                MultiBootPreventionFunction();

                // The message helper is passed into the error-cursor and required-field checks.
                CMO0_MSG aMes = new CMO0_MSG();

                #region 更新前チェック

                //ユーザーごとおよび定訂区分ごとの優先順位No重複チェック
                var primCheck = primaryCheck(mstMojiNinshikiListEdit);

                #endregion

                #region 更新前チェック
                //更新前チェック
                bool BefUpdateCheckRes = await BefUpdateCheckMasterData(mstMojiNinshikiListEdit);
                // A failed pre-update check stops the save before the duplicate result is acted
                // on. The duplicate check has already run.
                if (BefUpdateCheckRes == false)
                {
                    UpdMultiBoot = 0;
                    return false;
                }
                #endregion

                // A non-null primCheck is the row whose MEISHO_CD, TEKIYO_CD and YUSEN_NO
                // combination is duplicated. Those three values fill the error message.
                if (primCheck != null)
                {
                    //プライマリキー値を取得
                    string[] inputItem = new string[]
                    {
                        primCheck.MEISHO_CD,
                        primCheck.TEKIYO_CD,
                        primCheck.YUSEN_NO.ToString()
                    };

                    //프라이머리키 중복 에러 출력후 대상행으로 커서 이동
                    await MoveCellCursolForError(aMes, masterSpread, mstMojiNinshikiListEdit, "YUSEN_NO",
                        "K000000115_ERR", "K000000137_ERR", inputItem);

                    // Returning here means nothing has been written, because the database is
                    // touched only after all checks pass.
                    UpdMultiBoot = 0;
                    return false;
                }
                
                #region データチェック

                //必須項目の入力チェック
                bool check_Required_Items = Check_Required_Items(
                    aMes,
                    mstMojiNinshikiListEdit,
                    masterSpread,
                    new Dictionary<string, string>
                    {
                        { "MEISHO_CD", "TXT_MEISHO_CD" },
                        { "TEKIYO_CD", "TXT_TEKIYO_CODE" },
                        { "YUSEN_NO", "TXT_YUSEN_NO" }
                    });
                //正常に入力されていなかったらfalseを返す
                if (!check_Required_Items)
                {
                    // Check_Required_Items pairs each required property with its caption resource
                    // key. Any failure stops the save here.
                    UpdMultiBoot = 0;
                    return false;
                }
                #endregion

                //보조 창 필수 체크
                if (!DuoSelect_Num_Required_Check(assistSpread))
                {
                    // The assist grid must also pass its own required-count check before anything
                    // is written.
                    UpdMultiBoot = 0;
                    return false;
                }

                #region データベース更新

                //パラメーターのレコードを追加する。

                DbUtil dbAccess = new DbUtil(dbID, "K0A0_016_MojiNinshikiMasterMaintenanceSql");
                // The anonymous object carries the login ID and program ID for the first
                // InsertMstMojiNinshiki call.
                var Parameters = new
                {
                    CREATE_LOGIN_ID = LoginInfo.Now.LoginID,
                    CREATE_PG = GetProgramID()
                };
                // 更新
                await dbAccess.UpdateDataAsync("InsertMstMojiNinshiki", Parameters);

                //新規登録

                //Updateを以下の内容で行う
                dbAccess.SetSqlParam(dbAccess.SqlCodeDictionary["InsertMstMojiNinshiki"])
                    //文字登録会社No
                    .AddSqlParam("@MOJI_TOROKU_KAISHA_NO", (param) => param.Value = this.getModelData("MOJI_TOROKU_KAISHA_NO", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.MOJI_TOROKU_KAISHA_NO, true))
                    //名称CD
                    .AddSqlParam("@MEISHO_CD", (param) => param.Value = this.getModelData("MEISHO_CD", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.MEISHO_CD, true))
                    //適用CD
                    .AddSqlParam("@TEKIYO_CD", (param) => param.Value = this.getModelData("TEKIYO_CD", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.TEKIYO_CD, true))
                    //テキ品名
                    .AddSqlParam("@TEI_NM", (param) => param.Value = this.getModelData("TEI_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.TEI_NM, true))
                    //規格
                    .AddSqlParam("@TEI_TEKIYO_NM", (param) => param.Value = this.getModelData("TEI_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.TEI_TEKIYO_NM, true))
                    //単位
                    .AddSqlParam("@TANI_NM", (param) => param.Value = this.getModelData("TANI_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.TANI_NM, true))
                    //優先順位No.
                    .AddSqlParam("@YUSEN_NO", (param) => param.Value = this.getModelData("YUSEN_NO", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.YUSEN_NO, true))
                    //定格掛率CD
                    .AddSqlParam("@TEI_KAKERITSU_CD", (param) => param.Value = this.getModelData("TEI_KAKERITSU_CD", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.TEI_KAKERITSU_CD, true))
                    //定格掛率名称
                    .AddSqlParam("@TEI_KAKERITSU_NM", (param) => param.Value = this.getModelData("TEI_KAKERITSU_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.TEI_KAKERITSU_NM, true))
                    //OKワードNM1
                    .AddSqlParam("@OK_1_MEISAI_NM", (param) => param.Value = this.getModelData("OK_1_MEISAI_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.OK_1_MEISAI_NM, true))
                    //OKワード適用1
                    .AddSqlParam("@OK_1_TEKIYO_NM", (param) => param.Value = this.getModelData("OK_1_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.OK_1_TEKIYO_NM, true))
                    //OKワード適用2
                    .AddSqlParam("@OK_2_TEKIYO_NM", (param) => param.Value = this.getModelData("OK_2_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.OK_2_TEKIYO_NM, true))
                    //OKワード適用3
                    .AddSqlParam("@OK_3_TEKIYO_NM", (param) => param.Value = this.getModelData("OK_3_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.OK_3_TEKIYO_NM, true))
                    //OKワード適用4
                    .AddSqlParam("@OK_4_TEKIYO_NM", (param) => param.Value = this.getModelData("OK_4_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.OK_4_TEKIYO_NM, true))
                    //OKワード適用5
                    .AddSqlParam("@OK_5_TEKIYO_NM", (param) => param.Value = this.getModelData("OK_5_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.OK_5_TEKIYO_NM, true))
                    //OKワード単位
                    .AddSqlParam("@OK_1_TANI_NM", (param) => param.Value = this.getModelData("OK_1_TANI_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.OK_1_TANI_NM, true))
                    //NGワード名称1
                    .AddSqlParam("@NG_1_MEISAI_NM", (param) => param.Value = this.getModelData("NG_1_MEISAI_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_1_MEISAI_NM, true))
                    //NGワード名称2
                    .AddSqlParam("@NG_2_MEISAI_NM", (param) => param.Value = this.getModelData("NG_2_MEISAI_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_2_MEISAI_NM, true))
                    //NGワード名称3
                    .AddSqlParam("@NG_3_MEISAI_NM", (param) => param.Value = this.getModelData("NG_3_MEISAI_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_3_MEISAI_NM, true))
                    //NGワード名称4
                    .AddSqlParam("@NG_4_MEISAI_NM", (param) => param.Value = this.getModelData("NG_4_MEISAI_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_4_MEISAI_NM, true))
                    //NGワード名称5
                    .AddSqlParam("@NG_5_MEISAI_NM", (param) => param.Value = this.getModelData("NG_5_MEISAI_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_5_MEISAI_NM, true))
                    //NGワード適用1
                    .AddSqlParam("@NG_1_TEKIYO_NM", (param) => param.Value = this.getModelData("NG_1_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_1_TEKIYO_NM, true))
                    //NGワード適用2
                    .AddSqlParam("@NG_2_TEKIYO_NM", (param) => param.Value = this.getModelData("NG_2_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_2_TEKIYO_NM, true))
                    //NGワード適用3
                    .AddSqlParam("@NG_3_TEKIYO_NM", (param) => param.Value = this.getModelData("NG_3_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_3_TEKIYO_NM, true))
                    //NGワード適用4
                    .AddSqlParam("@NG_4_TEKIYO_NM", (param) => param.Value = this.getModelData("NG_4_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_4_TEKIYO_NM, true))
                    //NGワード適用5
                    .AddSqlParam("@NG_5_TEKIYO_NM", (param) => param.Value = this.getModelData("NG_5_TEKIYO_NM", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.NG_5_TEKIYO_NM, true))
                    //注書区分
                    .AddSqlParam("@UWAGAKI_KBN", (param) => param.Value = this.getModelData("UWAGAKI_KBN", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.UWAGAKI_KBN, true))
                    //登録者ID
                    .AddSqlParam("@CREATE_LOGIN_ID", (param) => param.Value = this.getModelData("CREATE_LOGIN_ID", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.CREATE_LOGIN_ID, true))
                    //登録日
                    .AddSqlParam("@CREATE_DT", (param) => param.Value = this.getModelData("CREATE_DT", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.CREATE_DT, true))
                    //登録PG
                    .AddSqlParam("@CREATE_PG", (param) => param.Value = this.getModelData("CREATE_PG", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.CREATE_PG, true))
                    //変更者ID
                    .AddSqlParam("@UPDATE_LOGIN_ID", (param) => param.Value = this.getModelData("UPDATE_LOGIN_ID", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.UPDATE_LOGIN_ID, true))
                    //変更日
                    .AddSqlParam("@UPDATE_DT", (param) => param.Value = this.getModelData("UPDATE_DT", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.UPDATE_DT, true))
                    //変更PG
                    .AddSqlParam("@UPDATE_PG", (param) => param.Value = this.getModelData("UPDATE_PG", mstMojiNinshikiList, mstMojiNinshikiListEdit, MstViewNames.UPDATE_PG, true))

                    //SQL実行
                    .BuildQuery()
                    //INSERTを実行し、影響を受けた行数を返す
                    .ExecuteNonQuery();

                //影響を受けた行数を返す。
                int result = dbAccess.GetCount();

                //メモリを解放する
                dbAccess.Dispose();
                #endregion
                // The flag is cleared only after the insert has run and dbAccess has been
                // disposed.
                UpdMultiBoot = 0;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace and reported to the caller as
                // false.
                ExceptionUtility.LogError(ex.Message, ex.StackTrace);
                CMO0_MSG aMes = new CMO0_MSG();

                UpdMultiBoot = 0;
                return false;
            }
        }

        /// <summary>
        ///文字認識マスタを取り込みます。
        /// </summary>
        /// <returns>取込の結果</returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            #region エクセル⇒DataGridへの移動

            // The whole edit collection is replaced by the rows read from the workbook.
            try
            {
                // Each setter reads one cell at currentRow through the column constant. Numeric
                // columns go through DoubleValue.CheckCastInt, and all other columns are read as
                // strings.
                this.mstMojiNinshikiListEdit = new ObservableCollection<UdtMstMojiNinshiki>(resTemplate.GetDataList<UdtMstMojiNinshiki>(MstViewNames.NO,
                    x => x.MOJI_TOROKU_KAISHA_NO = excelCreator.Pos(MstViewCol.MOJI_TOROKU_KAISHA_NO, currentRow).DoubleValue.CheckCastInt(),
                    x => x.MEISHO_CD = excelCreator.Pos(MstViewCol.MEISHO_CD, currentRow).Str,
                    x => x.TEKIYO_CD = excelCreator.Pos(MstViewCol.TEKIYO_CD, currentRow).Str,
                    x => x.TEI_NM = excelCreator.Pos(MstViewCol.TEI_NM, currentRow).Str,
                    x => x.TEI_TEKIYO_NM = excelCreator.Pos(MstViewCol.TEI_TEKIYO_NM, currentRow).Str,
                    x => x.YUSEN_NO = excelCreator.Pos(MstViewCol.YUSEN_NO, currentRow).DoubleValue.CheckCastInt(),
                    x => x.TEI_KAKERITSU_CD = excelCreator.Pos(MstViewCol.TEI_KAKERITSU_CD, currentRow).Str,
                    x => x.TEI_KAKERITSU_NM = excelCreator.Pos(MstViewCol.TEI_KAKERITSU_NM, currentRow).Str,
                    x => x.OK_1_MEISAI_NM = excelCreator.Pos(MstViewCol.OK_1_MEISAI_NM, currentRow).Str,
                    x => x.OK_1_TEKIYO_NM = excelCreator.Pos(MstViewCol.OK_1_TEKIYO_NM, currentRow).Str,
                    x => x.OK_2_TEKIYO_NM = excelCreator.Pos(MstViewCol.OK_2_TEKIYO_NM, currentRow).Str,
                    x => x.OK_3_TEKIYO_NM = excelCreator.Pos(MstViewCol.OK_3_TEKIYO_NM, currentRow).Str,
                    x => x.OK_4_TEKIYO_NM = excelCreator.Pos(MstViewCol.OK_4_TEKIYO_NM, currentRow).Str,
                    x => x.OK_5_TEKIYO_NM = excelCreator.Pos(MstViewCol.OK_5_TEKIYO_NM, currentRow).Str,
                    x => x.OK_1_TANI_NM = excelCreator.Pos(MstViewCol.OK_1_TANI_NM, currentRow).Str,
                    x => x.NG_1_MEISAI_NM = excelCreator.Pos(MstViewCol.NG_1_MEISAI_NM, currentRow).Str,
                    x => x.NG_2_MEISAI_NM = excelCreator.Pos(MstViewCol.NG_2_MEISAI_NM, currentRow).Str,
                    x => x.NG_3_MEISAI_NM = excelCreator.Pos(MstViewCol.NG_3_MEISAI_NM, currentRow).Str,
                    x => x.NG_4_MEISAI_NM = excelCreator.Pos(MstViewCol.NG_4_MEISAI_NM, currentRow).Str,
                    x => x.NG_5_MEISAI_NM = excelCreator.Pos(MstViewCol.NG_5_MEISAI_NM, currentRow).Str,
                    x => x.NG_1_TEKIYO_NM = excelCreator.Pos(MstViewCol.NG_1_TEKIYO_NM, currentRow).Str,
                    x => x.NG_2_TEKIYO_NM = excelCreator.Pos(MstViewCol.NG_2_TEKIYO_NM, currentRow).Str,
                    x => x.NG_3_TEKIYO_NM = excelCreator.Pos(MstViewCol.NG_3_TEKIYO_NM, currentRow).Str,
                    x => x.NG_4_TEKIYO_NM = excelCreator.Pos(MstViewCol.NG_4_TEKIYO_NM, currentRow).Str,
                    x => x.NG_5_TEKIYO_NM = excelCreator.Pos(MstViewCol.NG_5_TEKIYO_NM, currentRow).Str,
                    x => x.UWAGAKI_KBN = excelCreator.Pos(MstViewCol.UWAGAKI_KBN, currentRow).DoubleValue.CheckCastInt(),
                    x => x.CREATE_DT = excelCreator.Pos(MstViewCol.CREATE_DT, currentRow).Str,
                    x => x.CREATE_LOGIN_ID = excelCreator.Pos(MstViewCol.CREATE_LOGIN_ID, currentRow).Str,
                    x => x.CREATE_PG = excelCreator.Pos(MstViewCol.CREATE_PG, currentRow).Str,
                    x => x.UPDATE_DT = excelCreator.Pos(MstViewCol.UPDATE_DT, currentRow).Str,
                    x => x.UPDATE_LOGIN_ID = excelCreator.Pos(MstViewCol.UPDATE_LOGIN_ID, currentRow).Str,
                    x => x.UPDATE_PG = excelCreator.Pos(MstViewCol.UPDATE_PG, currentRow).Str,
                    x => x.TANI_NM = excelCreator.Pos(MstViewCol.TANI_NM, currentRow).Str
                ));

                //スプレッド編集後フラグ更新
                updateMasterFlg = true;
            }

            catch (Exception ex)
            {
                // This path returns false before UpdMultiBoot is reset at the end of the method,
                // and updateMasterFlg is left unchanged.
                ExceptionUtility.LogError(ex.Message, ex.StackTrace);
                CMO0_MSG aMes = new CMO0_MSG();
                return false;
            }
            #endregion

            // Reaching this point means every row was read. updateMasterFlg was set to true above,
            // so the imported rows count as edits.
            UpdMultiBoot = 0;
            return true;
        }
    }
}
