// Out of the build: K0E0_010_KeihiMasterMaintenance members of other versions that repeat the program's own.
// With Messages dialogs and another write client, UpdateMasterData, writeMstData and the empty ImportMasterDataMain
// repeat UpdateMasterData (.GetTreeData), writeMstData (.ImportMasterDataMain) and ImportMasterDataMain
// (.ImportMasterDataMain). A second writeMstData (ServiceConst.URI_MST_KEIHI, which no file
// holds) repeats writeMstData of .ImportMasterDataMain, which sends K0E0_MstKeihi.svc/WriteMstKeihi. With another
// framework's data access, GetMasterData, getSedaiSaishin, getShumokuList, getKamokuList, getSaimokuList, getTreeData and
// getMstKeihi repeat GetMasterData (.ShumokuSaimokuShiborikomi), the service fetches of .ShumokuSaimokuShiborikomi and
// .GetTreeData it calls, and getTreeData (.GetTreeData).
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Report;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Business.DC;
using K_ESCOMPASS_CLIENT_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Common;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using System.Collections.ObjectModel;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Business.CSV;
using K_ESCOMPASS_CLIENT.Common;
using BRATEFEN.User_Control;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Reports;
using K_ESCOMPASS_CLIENT.Resource.MessageDatas;
using System.Windows.Input;
using BRATEFEN.Utility;
using BRATEFEN.Common.Dialog;
using K_ESCOMPASS_COMMON_LIB.DataObject.ImportData;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.ViewModel.CommonModel.ServiceProxy;
using K_ESCOMPASS_CLIENT.ViewModel.CommonModel.ServiceConnect;
using K_ESCOMPASS_CLIENT.FileImport.Service;
using K_ESCOMPASS_CLIENT.View.CommonControl.DataFilterDialog;
using K_ESCOMPASS_CLIENT.View.CommonControl.ProgressDialog;
using K_ESCOMPASS_CLIENT.Common.Utility;
using EsCommonUtility = K_ESCOMPASS_COMMON_LIB.Utility.CommonUtility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_010_KeihiMasterMaintenance
    {
        /// <summary>
        /// マスタ情報更新
        /// </summary>
        public override async Task<bool> UpdateMasterData() {
            //更新データ抽出
            var details = mstKeihiEdit.Where(n => !(string.IsNullOrEmpty(n.SHUMOKU_CD)
                                                        && string.IsNullOrEmpty(n.KAMOKU_CD)
                                                        && string.IsNullOrEmpty(n.SAIMOKU_CD)
                                                        && string.IsNullOrEmpty(n.MEISHO_CD)
                                                        && string.IsNullOrEmpty(n.TEKIYO_CD)
                                                        && n.IKATSU_SHORI_NO == null
                                                        && n.MOTO_ISHIKI_KAKE_RT == null
                                                        && n.TEI_ISHIKI_KAKE_RT == null));
            //データチェック
            var dataCheck = primaryCheck(mstKeihiList);
            // primaryCheck runs over the full mstKeihiList, not only the filtered rows in details.
            // If it returns a row, that row blocks the update unless at least one of its codes
            // holds the all-nines value checked here: SHUMOKU_CD "99", KAMOKU_CD "999", SAIMOKU_CD
            // "9999", MEISHO_CD "999" or TEKIYO_CD "999". For example, a returned row with
            // SHUMOKU_CD "01" and no other code matching shows the warning and stops.
            if (dataCheck != null && !dataCheck.SHUMOKU_CD.Equals("99") && !dataCheck.KAMOKU_CD.Equals("999") && !dataCheck.SAIMOKU_CD.Equals("9999") && !dataCheck.MEISHO_CD.Equals("999") && !dataCheck.TEKIYO_CD.Equals("999")) {
                showWarningMessage(SpeMessage.INPUT_NOT_EXIST(KeihiMaster.TXT_TITLE));
                return false;
            }
            // Any nonzero result from checkKeyKomoku stops the update with the same warning as the
            // primary check. Both checks run before anything is written.
            if (checkKeyKomoku() != 0) {
                showWarningMessage(SpeMessage.INPUT_NOT_EXIST(KeihiMaster.TXT_TITLE));
                return false;
            }
            //Import後のデータ更新処理を実施
            if (details.Count() > 0) {
                // details only decides whether a write happens at all. The rows actually sent are
                // whatever makingUpdateData builds, not the filtered details sequence.
                IEnumerable<UdtMstKeihi> updateData = makingUpdateData();
                // A failed write returns false to the caller. writeMstData has already shown any
                // message it needs to.
                var updateFlg = await writeMstData(updateData);
                if (!updateFlg) {
                    return false;
                }
            }
            // Also reached when every edited row has all five codes empty and all three numeric
            // fields null. In that case nothing is sent and the update still counts as successful.
            return true;
        }

        /// <summary>
        /// TRAデータ更新処理
        /// </summary>
        /// <param name="updateDataList"></param>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKeihi> updateDataList) {
            // Passes the CSV import caption, the delete label and the second entry of SPE_List
            // with the rows. SPE_List must therefore hold at least two entries, or the indexer
            // throws before any request is made.
            DbWriteResult mstTraResult = await DA.UdaKeihi.UpdateMstDataAsync( updateDataList,  SpeMessage.CAP_CSVIMPORT,  KeihiMaster.TXT_DELETE,  SPE_List[1]);

            // DESIGN_ERROR is reported with the INPUT_DONT_EXIST_EMPLOYEE message. It returns
            // false without writing an error log.
            if (mstTraResult.StatusCode == DB_STATUS.DESIGN_ERROR) {
                showDetailMessage(ResultCode.INPUT_DONT_EXIST_EMPLOYEE, SpeMessage.CAP_CSVIMPORT);
                return false;
            }

            // UNEXPECTED_ERROR shows the joined ErrorInfo text to the user and also writes it to
            // the error log under this screen's name.
            if (mstTraResult.StatusCode == DB_STATUS.UNEXPECTED_ERROR) {
                showDetailMessage(ResultCode.DB_UPDATE_ERROR, SpeMessage.CAP_MASTERIMPORT, mstTraResult.ErrorInfo.ToJoinedString());
                writeErrLog("K0E0_010_KeihiMasterMaintenance", SpeMessage.CAP_CSVIMPORT, mstTraResult.ErrorInfo.ToJoinedString());
                return false;
            }

            // Any status other than the two handled above counts as success.
            return true;
        }

        /// <summary>
        /// 表記マスタのCSV取込み
        /// </summary>
        public override async Task<bool> ImportMasterDataMain() {
            // Imports nothing and always reports success. With no await inside, the returned task
            // is already complete when the method returns.
            return true;
        }

        /// <summary>
        /// 経費データ更新
        /// </summary>
        /// <param name="updateDataList"></param>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKeihi> updateDataList)
        {

            // Uses the client exposed by EsHttpClient.Instance instead of creating one per call.
            var client = EsHttpClient.Instance;

            // The request path is URI_MST_KEIHI, a slash, then the update method name. The rows to
            // write go with the request.
            var response = await client.SendRequestAsync(this, ServiceConst.URI_MST_KEIHI + "/" + ServiceConst.SERVICE_METHOD_MST_KEIHI_UPDATE, updateDataList);
           
            // ServiceUtility.GetStatus supplies the status text read from the response.
            var status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws ArgumentException when the status text names no
            // K0E0_MST_KEIHI_WRITE member. Because of the order of the || operands, the status is
            // parsed before the HTTP code is looked at. Either SERVICE_ERROR or a non-OK HTTP code
            // makes the write fail.
            if ((ServiceStatusConstant.K0E0_MST_KEIHI_WRITE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_KEIHI_WRITE), status) == ServiceStatusConstant.K0E0_MST_KEIHI_WRITE.SERVICE_ERROR || response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // No message is shown here, so the caller only sees false.
                return false;
            }

            return true;

        }

        /// <summary>
        /// マスタデータ取得
        /// </summary>
        public override async void GetMasterData()
        {
            // The year from getSedaiSaishin is stored and then passed to the three list fetches,
            // which run one after another. If the health check fails, that year is 0.
            想定外エラー集計 = await getSedaiSaishin();
            // getShumokuList also rebuilds shumokuKamokuSaimokuTreeData as a side effect.
            var shumokuListBind = (await getShumokuList(想定外エラー集計)).ToList();
            var kamokuListBind = (await getKamokuList(想定外エラー集計)).ToList();
            var saimokuListBind = (await getSaimokuList(想定外エラー集計)).ToList();

            #region 集計科目コンボ
            // Each combo cell shows the name column but stores the code column. The binding below
            // ties the cell's text to the row's own code property, so a row shows the item whose
            // code it already holds.
            this.shumokuCombo = new ComboBoxCellType
            {
                ItemsSource = shumokuListBind,
                DisplayMemberPath = "SHUMOKU_NM",
                SelectedValuePath = "SHUMOKU_CD",
            };
            this.shumokuCombo.SetBinding(ComboBoxCellType.TextMemberPathProperty, new Binding("SHUMOKU_CD"));

            // Same pattern for 科目, keyed on KAMOKU_CD and showing KAMOKU_NM.
            this.kamokuCombo = new ComboBoxCellType
            {
                ItemsSource = kamokuListBind,
                DisplayMemberPath = "KAMOKU_NM",
                SelectedValuePath = "KAMOKU_CD",
            };
            this.kamokuCombo.SetBinding(ComboBoxCellType.TextMemberPathProperty, new Binding("KAMOKU_CD"));

            // Same pattern for 細目, keyed on SAIMOKU_CD and showing SAIMOKU_NM.
            this.saimokuCombo = new ComboBoxCellType
            {
                ItemsSource = saimokuListBind,
                DisplayMemberPath = "SAIMOKU_NM",
                SelectedValuePath = "SAIMOKU_CD",
            };
            this.saimokuCombo.SetBinding(ComboBoxCellType.TextMemberPathProperty, new Binding("SAIMOKU_CD"));
            #endregion
        }

        /// <summary>
        /// 改装年度最新データを取得
        /// </summary>
        /// <returns>改装年度最新データ</returns>
        private async Task<int> getSedaiSaishin()
        {
            // A health-check request is sent only when ヘルスチェック区分 equals the サーバ value of 流用区分.
            // Otherwise ヘルスチェック keeps whatever value it already has.
            if (this.ヘルスチェック区分 == UtilConvert.ToInt(流用区分.サーバ))
            {
                // The year argument is the current value of 想定外エラー集計, read before this method's
                // own result is assigned back.
                var param = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), 想定外エラー集計, NetDrawConst.STOPWATCH_LOG_ID_EDI_REQ, WinLogParam.パラメータ.処理名);
                
                // The condition text is four labels joined by STR_MSG_DELM, ending with the year
                // converted to a string.
                param.str_joken = EnumFixedLavel.処理名_集計 + Const.STR_MSG_DELM + EnumFixedLavel.マスタ + Const.STR_MSG_DELM + EnumFixedLavel.改装年度 + Const.STR_MSG_DELM + UtilConvert.ToStr(想定外エラー集計); 
                
                var res = await this.ProcessWait(await EscompassCommon.Dao.PostExecuteAsync(Const.API_NM_EDI_REQ, param));
                // The server returns an int. Zero means the check failed and any other value means
                // it passed. On success, the check time is stamped in two formats.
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
                // Without a server check, only the shorter timestamp is refreshed.
                this.状態取得日時 = UtilData.GetSysDate().ToString(Const.DATE_FORMAT_TIME);
            }

            // When the check fails, the message shows the last stamped time and the method returns
            // 0. Callers then use 0 as the year.
            if (!this.ヘルスチェック)
            {
                new MessageBoxShowLogic().ShowMessageBox(Const.MSG_KEY_GZZE0128, new string[] { this.状態取得日時 });
                return 0;
            }


            // The year placed in the JSON is taken from the 改装年度 value set on paramGet itself.
            var paramGet = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), 想定外エラー集計, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI, WinLogParam.パラメータ.改装年度);
            paramGet.json = UtilData.OptimizeDataToJSON(new UdtCommonKanriInfo
            {
                KAISO_NEN_DO = paramGet.改装年度,
            });

            // getResultSet is called synchronously. Its result stays in use only if the NSMKEIHI07
            // call below is not OK.
            var resGet = getResultSet(paramGet);
            // -1 is passed as the year for this lookup, and the JSON body is left as an empty
            // UdtCommonKanriInfo.
            var param1 = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), -1, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI);

            param1.str_joken = EnumFixedLavel.処理名_取得 + Const.STR_MSG_DELM + EnumFixedLavel.最新改装年度;
            param1.json = UtilData.OptimizeDataToJSON(new UdtCommonKanriInfo()); // jsonは空で設定する
            var res1 = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI07, param1);

            if (res1.IsOk)
            {
                // An OK response replaces the fallback result with the one returned by
                // ProcessWait.
                resGet = await this.ProcessWait(res1);
            }

            if (resGet != null && resGet.IsOk)
            {
                // Data is cast to UdtCommonKanriInfo, so the chosen result must carry that type.
                return ((UdtCommonKanriInfo)resGet.Data).KAISO_NEN_DO;
            }
            // When neither result is OK, the method returns the integer form of EDefaultTrueKbn.T
            // as the year.
            return UtilConvert.ToInt(EnumFixedValue.EDefaultTrueKbn.T);
        }

        /// <summary>
        /// 集計科目コンボ取得
        /// </summary>
        /// <param name="sedai">改装年度</param>
        /// <returns>種目マスタ</returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int sedai)
        {
            // The body holds the given year and the fixed JOKEN_KYOTU_CD "01". The 科目 and 細目
            // fetches below build the same body.
            var wk = new UdtCommonKanriInfo() 
            {
                KAISO_NEN_DO = sedai,
                JOKEN_KYOTU_CD = "01",
            };

            // KOTEI_KANRI_CD_1901 takes the third ParamDataBase argument here, where the
            // health-check calls pass a year.
            var param = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), Const.KOTEI_KANRI_CD_1901, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI);
            param.json = UtilData.OptimizeDataToJSON(wk);
            param.str_joken = EnumFixedLavel.処理名_取得 + Const.STR_MSG_DELM +
                              EnumFixedLavel.マスタ;

            var resSaimoku = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI08, param);
            IEnumerable<UdtMstShumoku> shumokuListBind = null;
            // When Data is null, the method returns null and leaves the existing tree data
            // untouched.
            if (resSaimoku.Data != null)
            {
                shumokuListBind = await resSaimoku.GetJsonStringAsync<IEnumerable<UdtMstShumoku>>();

                #region 科目科細目リストコンボ作成

                // Level-3 rows are built, one per 細目 under each 科目 of each 種目, each carrying all
                // three codes and the 細目 name. The query is deferred, so it walks shumokuListBind
                // again each time the tree data is enumerated.
                this.shumokuKamokuSaimokuTreeData = from wkKamoku in shumokuListBind
                                                    from wkKamoku2 in wkKamoku.IW_MST_KAMOKU
                                                    from wkSaimoku in wkKamoku2.IW_MST_SAIMOKU
                                                    select new UdtShumokuKamokuSaimokuTree
                                                    {
                                                        KAISO_NO = 3,
                                                        SHUMOKU_CD = wkSaimoku.SHUMOKU_CD,
                                                        KAMOKU_CD = wkSaimoku.KAMOKU_CD,
                                                        SAIMOKU_CD = wkSaimoku.SAIMOKU_CD,
                                                        KOMOKU_NM = wkSaimoku.SAIMOKU_NM,
                                                        DISP_NO = wkSaimoku.DISP_NO,
                                                    };
                // Level-2 rows are added only for 科目 entries that have no 細目, so every branch ends
                // in exactly one leaf row.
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
                // Level-1 rows are added only for 種目 entries that have no 科目. For example, 種目 A
                // with 科目 A1 (細目 x, y) and A2 (none), plus 種目 B with no 科目, gives rows x(3), y(3),
                // A2(2), B(1), in that order. DISP_NO is kept on each row, but the rows are not
                // sorted here.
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
            return shumokuListBind;
        }

        /// <summary>
        /// 科目コンボ取得
        /// </summary>
        /// <param name="sedai">改装年度</param>
        /// <returns>科目マスタ</returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int sedai)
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

            // Uses the NSMKEIHI09 call with the same body and parameters as the 種目 fetch, and
            // returns null when Data is null.
            var resKamoku = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI09, param);
            IEnumerable<UdtMstKamoku> kamokuListBind = null;
            if (resKamoku.Data != null)
            {
                kamokuListBind = await resKamoku.GetJsonStringAsync<IEnumerable<UdtMstKamoku>>();
            }
            return kamokuListBind;
        }

        /// <summary>
        /// 細目コンボ取得
        /// </summary>
        /// <returns>細目マスタ</returns>
        /// <param name="sedai">改装年度</param>
        private async Task<IEnumerable<UdtMstSaimoku>> getSaimokuList(int sedai)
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

            // Uses the NSMKEIHI10 call for 細目, again returning null when Data is null.
            var resKamoku = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI10  , param);
            IEnumerable<UdtMstSaimoku> saimokuListBind = null;
            if (resKamoku.Data != null)
            {
                saimokuListBind = await resKamoku.GetJsonStringAsync<IEnumerable<UdtMstSaimoku>>();
            }
            return saimokuListBind;
        }

        /// <summary>
        /// マスタデータツリー取得
        /// </summary>
        /// <returns>成否</returns>
        public override async Task<bool> getTreeData()
        {
            // Runs the same health check as getSedaiSaishin, but logs the 最新改装年度 field rather than
            // 想定外エラー集計.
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
                // A failed check leaves the tree data and treeload unchanged.
                return false;
            }

            // 最新の改装年度を取得
            this.shumokuKamokuSaimokuTreeData = null;
            // This declares a local that hides the field of the same name, so the field is not
            // updated here. getSedaiSaishin also runs its own health check again.
            var 想定外エラー集計 = await getSedaiSaishin();

            var param1 = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.マスタ), 想定外エラー集計, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI);

            param1.str_joken = EnumFixedLavel.処理名_取得 + Const.STR_MSG_DELM + EnumFixedLavel.ツリー情報取得;
            param1.json = UtilData.OptimizeDataToJSON(new UdtCommonKanriInfo()); // jsonは空で設定する
            // The tree comes from NSMKEIHI01 for the year just fetched, with an empty JSON body.
            var res1 = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI01, param1);

            if (res1.IsOk)
            {
                // Only an OK response replaces the tree. Otherwise the tree stays null after being
                // cleared just above.
                this.shumokuKamokuSaimokuTreeData = await (await this.ProcessWait(res1)).GetJsonStringAsync<IEnumerable<UdtShumokuKamokuSaimokuTree>>();
            }

            // maikingTree runs even when the fetch failed and the tree data is null.
            maikingTree();

            // treeload is set and the cursor restored on every path past the health check.
            treeload = true;
            base.SetCursor();

            // Returns true even when the tree fetch was not OK.
            return true;
        }

        /// <summary>
        /// 経費マスタ取得
        /// </summary>
        /// <returns>経費マスタデータ</returns>
        private async Task<IEnumerable<UdtMstKeihi>> getMstKeihi()
        {
            // Filters by the 最新改装年度 field and the fixed JOKEN_KYOTU_CD "01".
            var wk = new UdtMstKeihi() 
            {
                KAISO_NEN_DO = 最新改装年度,
                JOKEN_KYOTU_CD = "01",
            };

            // The target here is 処理対象.システム, while the 種目, 科目 and 細目 fetches use マスタ.
            var param = new ParamDataBase(UtilConvert.ToInt(処理モード.データソース), UtilConvert.ToInt(処理対象.システム), Const.KOTEI_KANRI_CD_1901, NetDrawConst.STOPWATCH_LOG_ID_KEIHI_MST_KANRI);
            param.json = UtilData.OptimizeDataToJSON(wk);
            param.str_joken = EnumFixedLavel.処理名_取得 + Const.STR_MSG_DELM + EnumFixedLavel.経費マスタ;

            var res = await EscompassCommon.Dao.PostExecuteAsync(Const.API_NAME_NSMKEIHI02, param);
            // A null Data yields null, not an empty list, so callers must handle null.
            if (res.Data == null)
            {
                return null;
            }
            // ToList materialises the response once, so the sort below does not read the service
            // result again.
            IEnumerable<UdtMstKeihi> mstKeihiListBind = System.Linq.Enumerable.ToList(await res.GetJsonStringAsync<IEnumerable<UdtMstKeihi>>());
            
            // Rows are sorted by GRP, then DISP_NO. For example, (GRP 2, DISP 1), (GRP 1, DISP 5),
            // (GRP 1, DISP 3) become (1,3), (1,5), (2,1). Rows equal on both keys keep their
            // received order, because OrderBy is stable.
            mstKeihiListBind = mstKeihiListBind.OrderBy(row => row.GRP)
                                     .ThenBy(row => row.DISP_NO)
                                     .ToList();
            return mstKeihiListBind;
        }
    }
}
