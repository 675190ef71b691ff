// Out of the build: E010_WarikakeJokenSetei members written for another framework, which nothing in the
// program calls.
// changeSuryoIkatsu (ProcessIOAsync steps over DataSets and work tables, a progress dialog): the dialog's
// quantity change calls ChangeSuryoIkatsu (.ServiceCalls, E010_Mitsumori.svc/ChangeSuryoIkatsu). getInitWsData
// (E010ViewLogic's loaders): the dialog loads its settings through getBukenSeteiDataAsync, getHasuKbnListAsync,
// getHasuKbnDetailListAsync and getHanyoNameListAsync (.BtnOkClickAsync, the E010/K0B0/Z010 endpoints).
// changeTankaIkatsuAndSuryoIkatsuAsync (CallWebServiceAsync with wait-form options): ChangeTankaIkatsu and
// ChangeSuryoIkatsu (.ServiceCalls), which callIkatsuFunc (.CallIkatsuFunc) calls in turn.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_WarikakeJokenSetei
    {
        /// <summary>
        /// 数量を一括で変更する
        /// </summary>
        /// <param name="prm">物件設定</param>
        private async Task<bool> changeSuryoIkatsu(WsChangeSuryoIkatsuPrm prm)
        {
            // Progress restarts at 0 each run; every step below adds its own amount, and the
            // cancel button is disabled only while each ProcessIOAsync call is awaited.
            vmWarikakeJokenSetei.ProgressValue = 0;

            #region 見積から給与データを取得する

            #region "Parameters"

            Dictionary<string, string> param = new Dictionary<string, string>();
            // PARAM_KEY names the server process that the call runs; each step builds a dictionary
            // headed by this key.
            param.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_TANTOSHA_KYUYO_DATA);
            // The payload of this step is the condition's HinagataWbBs object as JSON, not the
            // whole request.
            param.Add(PROCESS_NAME.PARAM_SET_TANTOSHA_KYUYO_BUKKEN, Utility.DataObjectToJson(prm.Con.HinagataWbBs));

            #endregion "Parameters"

            #region "プロセスを生成して登録する"

            vmWarikakeJokenSetei.ProgressValue += GET_TANTOSHA_KYUYO_DATA_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            // The step is awaited before the next one starts, so the steps run strictly one after
            // another.
            var getTantoshaKyuyoData = await ProcessIOAsync(param);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion 見積から給与データを取得する

            #region 物件一式情報取得

            #region "Parameters"
            // The dictionary is reused, so it is cleared first; Add would otherwise throw on the
            // PARAM_KEY left from the previous step.
            param.Clear();
            param.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_BUKEN_ICHIMENSHIKI);

            string reqParam = JsonConvert.SerializeObject(prm);
            // prm is replaced by a copy rebuilt from the JSON just sent, so later edits such as
            // JsonCreatedDatetime land on this copy, not on the object the caller passed in; every
            // later step repeats this round trip.
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            param.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            vmWarikakeJokenSetei.ProgressValue += GET_BUKEN_ICHIMENSHIKI_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            string res = await ProcessIOAsync(param);

            draggableProgressDialog.IsCancelButtonEnabled = true;

            // A null or empty response ends the whole chain with false, and none of the later
            // steps run.
            if (string.IsNullOrEmpty(res))
            {
                return false;
            }
            DataSet ds = Utility.JsonToDataObject<DataSet>(res);
            // The response's JSON creation timestamp is stored on the copy, so it travels with
            // every later request.
            prm.Con.JsonCreatedDatetime = Utility.GetObjectFromDataSet<DateTime?>(ds, ClientConstant.MST_ALL.JSON_CREATED_DATETIME);
            // Picks the root estimate row for the current root number and revision; First throws
            // if no row matches.
            WsMit_Bukko_Ichiran_List prmLoadIchimen = prm.Ichiran.Where(i => i.MIT_NO == prm.Con.CurrentRootMitsumoriNo && i.MIT_KAITEI_NO == prm.Con.CurrentKaiteiNo && i.MOTO_MIT_KBN == MOTO_MIT_KBN.ROOT).First();
            // When that root is not the current estimate, its revision is refreshed from the
            // SAISHIN_KAITEI_NO table of the response.
            if (prmLoadIchimen.MIT_NO != prm.Con.CurrentMitsumoriNo)
            {
                DataTable dtSaishinKaiteiNo = ds.Tables[TBL_NM.SAISHIN_KAITEI_NO];
                Utility.updSaishinRev<WsMit_Bukko_Ichiran_List>(dtSaishinKaiteiNo, prmLoadIchimen);
            }
            #endregion "プロセスを生成して登録する"

            #endregion 物件一式情報取得

            #region 雛形物件一式取得回数取得

            #region "Parameters"

            Dictionary<string, string> paramGetHinagataIchimenshikiCntSuryo = new Dictionary<string, string>();

            paramGetHinagataIchimenshikiCntSuryo.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_HINAGATA_ICHIMENSHIKI_CNT);

            // A table key is added only when IsPostTargetTable returns false for that table; the
            // same check guards the table keys of several later steps.
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_UKEWATASHI_INFO) == false)
            {
                paramGetHinagataIchimenshikiCntSuryo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.HINAGATA_UKEWATASHI_INFO);
            }

            #endregion "Parameters"

            #region "プロセスを生成して登録する"

            vmWarikakeJokenSetei.ProgressValue += GET_HINAGATA_ICHIMENSHIKI_CNT_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resHinagataIchimenshikiCntSuryo = await ProcessIOAsync(paramGetHinagataIchimenshikiCntSuryo);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            
            #endregion "プロセスを生成して登録する"

            // kaisu stays 0 when this step returns null, which makes the progress increment of the
            // bulk quantity change zero.
            float getHinagataIchimenshikiCntValue = 0;
            int kaisu = 0;
            if (resHinagataIchimenshikiCntSuryo != null)
            {
                ds = Utility.JsonToDataObject<DataSet>(resHinagataIchimenshikiCntSuryo.ToString());
                float getBukkenIchimenshikiCntValue = Utility.GetObjectFromDataSet<float>(ds, "GET_BUKEN_ICHIMENSHIKI_CNT_VALUE");
                float getHinagataIchimenshikiCntMaxValue = Utility.GetObjectFromDataSet<float>(ds, "GET_HINAGATA_ICHIMENSHIKI_CNT_MAX_VALUE");

                // The ratio of the two counts is rounded up: for values 250 and 100 the ratio is
                // 2.5, the ceiling 3, so kaisu becomes 3.
                getHinagataIchimenshikiCntValue = getBukkenIchimenshikiCntValue / getHinagataIchimenshikiCntMaxValue;
                double valWarikake = Math.Ceiling(getHinagataIchimenshikiCntValue);

                // The rounded value is turned into text and parsed back as an int.
                kaisu = Int32.Parse(valWarikake.ToString());
            }

            #endregion 雛形物件一式取得回数取得

            #region 数量一括変更

            #region "Parameters"

            Dictionary<string, string> paramSuryoIkatsu = new Dictionary<string, string>();
            paramSuryoIkatsu.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.EXEC_SURYO_IKATSU_SET);


            if (Utility.IsPostTargetTable(DB_TABLE.MIT_KHN_INFO) == false)
            {
                paramSuryoIkatsu.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.MIT_KHN_INFO);
            }
            // 再取得データ格納用のワークテーブルも登録する
            paramSuryoIkatsu.Add(PROCESS_NAME.PARAM_WORK_DB_TABLE_KEY, DB_TABLE.WK_MIT_KHN_INFO);

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramSuryoIkatsu.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            // The increment scales with kaisu; with kaisu 3 it adds three times
            // EXEC_SURYO_IKATSU_SET_PROGRESS.
            vmWarikakeJokenSetei.ProgressValue += EXEC_SURYO_IKATSU_SET_PROGRESS * kaisu;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resSuryoIkatsu = await ProcessIOAsync(paramSuryoIkatsu);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion 数量一括変更

            #region 雛形見積見積参照

            #region "Parameters"

            Dictionary<string, string> paramHinagataMitInfo = new Dictionary<string, string>();
            paramHinagataMitInfo.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_HINAGATA_MIT_INFO_FOR_BUKKEN_ICHIMENSHIKI);
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_MIT_INFO) == false)
            {
                paramHinagataMitInfo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.HINAGATA_MIT_INFO);
            }
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_BUKKEN) == false)
            {
                // Extra tables go under keys with suffixes _CD, _DENDORYOKU and _NOUHIN after
                // PARAM_DB_TABLE_KEY, since a dictionary holds one value per key.
                paramHinagataMitInfo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY + "_CD", DB_TABLE.HINAGATA_BUKKEN);
            }
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_DENDOKI) == false)
            {
                paramHinagataMitInfo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY + "_DENDORYOKU", DB_TABLE.HINAGATA_DENDOKI);
            }
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_SEKKEI_NOUHIN) == false)
            {
                paramHinagataMitInfo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY + "_NOUHIN", DB_TABLE.HINAGATA_SEKKEI_NOUHIN);
            }

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramHinagataMitInfo.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            vmWarikakeJokenSetei.ProgressValue += GET_HINAGATA_MIT_INFO_FOR_BUKKEN_ICHIMENSHIKI_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resHinagataMitInfo = await ProcessIOAsync(paramHinagataMitInfo);

            draggableProgressDialog.IsCancelButtonEnabled = true;

            // A null response leaves HinagataMitInfoMaxValue as it was on the copy.
            if (resHinagataMitInfo != null)
            {
                ds = Utility.JsonToDataObject<DataSet>(resHinagataMitInfo.ToString());
                // MAX_VALUE is read from the response, with 0 passed to GetObjectFromDataSet as
                // the default.
                prm.Con.HinagataMitInfoMaxValue = Utility.GetObjectFromDataSet<int>(ds, MST_ALL.MAX_VALUE, 0);
            }

            // kaisu is reset, so a zero or missing maximum makes the next progress increment zero.
            kaisu = 0;
            if (prm.Con.HinagataMitInfoMaxValue > 0)
            {
                // The maximum divided by HUNDRED and rounded up by Math.Ceiling gives kaisu for
                // the model quantity step's progress.
                float hinagataMitInfoValue = prm.Con.HinagataMitInfoMaxValue / ClientConstant.NUM.HUNDRED;
                float valWarikake = Convert.ToInt32(Math.Ceiling(hinagataMitInfoValue));

                kaisu = Int32.Parse(valWarikake.ToString());
            }

            #endregion "プロセスを生成して登録する"

            #endregion 雛形見積見積参照

            #region 雛形数量一括計算

            #region "Parameters"

            Dictionary<string, string> paramHinagataSuryoIkatsu = new Dictionary<string, string>();
            paramHinagataSuryoIkatsu.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.EXEC_HINAGATA_SURYO_IKATSU_SET);
            // The work table key is always sent here, without the IsPostTargetTable check.
            paramHinagataSuryoIkatsu.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.WK_MIT_KHN_INFO);

            // ヘッダ行の見積書番号取得用の一時テーブルを作成
            paramHinagataSuryoIkatsu.Add(PROCESS_NAME.PARAM_DB_TABLE_SELECT_KEY, DB_TABLE.T_MIT_SHO);

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramHinagataSuryoIkatsu.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"
            #region "プロセスを生成して登録する"
            // Adds 0.5 per kaisu; with kaisu 3 that is 1.5.
            vmWarikakeJokenSetei.ProgressValue += 0.5 * kaisu;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resSuryoIkatsu2 = await ProcessIOAsync(paramHinagataSuryoIkatsu);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion 雛形数量一括計算

            // 容量単価情報再取得
            #region 容量単価情報取得

            #region "Parameters"

            Dictionary<string, string> paramMitInfoTankaTani = new Dictionary<string, string>();
            paramMitInfoTankaTani.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_MIT_INFO_TANKA_TANI);

            if (Utility.IsPostTargetTable(DB_TABLE.MIT_INFO) == false)
            {
                paramMitInfoTankaTani.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.MIT_INFO);
            }

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramMitInfoTankaTani.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            // The capacity unit price lookup counts its progress amount twice in one step.
            vmWarikakeJokenSetei.ProgressValue += (GET_MIT_INFO_TANKA_TANI_PROGRESS * 2);
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resMitInfoTankaTani = await ProcessIOAsync(paramMitInfoTankaTani);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"
            #region "プロセスを生成して登録する"

            if (resMitInfoTankaTani != null)
            {
                ds = Utility.JsonToDataObject<DataSet>(resMitInfoTankaTani.ToString());
                // The maximum is stored as MitInfoMaxValue on the copy, so it is part of the JSON
                // sent to the capacity unit price calculation below.
                prm.Con.MitInfoMaxValue = Utility.GetObjectFromDataSet<int>(ds, MST_ALL.MAX_VALUE, 0);
            }

            // As before, kaisu restarts at 0 so a missing maximum adds no progress in the next
            // step.
            kaisu = 0;
            if (prm.Con.MitInfoMaxValue > 0)
            {
                float mitInfoMaxValue = prm.Con.MitInfoMaxValue / ClientConstant.NUM.HUNDRED;
                float resVal = Convert.ToInt32(Math.Ceiling(mitInfoMaxValue));

                kaisu = Int32.Parse(resVal.ToString());
            }

            #endregion "プロセスを生成して登録する"
            #endregion 容量単価再取得

            #region 容量単価計算

            #region "Parameters"

            Dictionary<string, string> param11 = new Dictionary<string, string>();
            param11.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.EXEC_RYOU_TANKA);

            if (Utility.IsPostTargetTable(DB_TABLE.MIT_INFO) == false)
            {
                param11.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.MIT_INFO);
            }

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            param11.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            // Twice EXEC_RYOU_TANKA_PROGRESS per kaisu; with kaisu 2 that is four times the unit.
            vmWarikakeJokenSetei.ProgressValue += (EXEC_RYOU_TANKA_PROGRESS * 2) * kaisu;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resRyouTanka = await ProcessIOAsync(param11);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion 容量単価計算

            #region 雛形見積情報取得

            #region "Parameters"

            Dictionary<string, string> paramGetHinagataMitInfo = new Dictionary<string, string>();
            paramGetHinagataMitInfo.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_HINAGATA_MIT_INFO);

            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_MIT_INFO) == false)
            {
                paramGetHinagataMitInfo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.HINAGATA_MIT_INFO);
            }
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_BUKKEN) == false)
            {
                paramGetHinagataMitInfo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY + "_CD", DB_TABLE.HINAGATA_BUKKEN);
            }
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_DENDOKI) == false)
            {
                paramGetHinagataMitInfo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY + "_DENDORYOKU", DB_TABLE.HINAGATA_DENDOKI);
            }
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_SEKKEI_NOUHIN) == false)
            {
                paramGetHinagataMitInfo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY + "_NOUHIN", DB_TABLE.HINAGATA_SEKKEI_NOUHIN);
            }

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramGetHinagataMitInfo.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            vmWarikakeJokenSetei.ProgressValue += GET_HINAGATA_MIT_INFO_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resGetHinagataMitInfo = await ProcessIOAsync(paramGetHinagataMitInfo);

            draggableProgressDialog.IsCancelButtonEnabled = true;

            if (resGetHinagataMitInfo != null)
            {
                ds = Utility.JsonToDataObject<DataSet>(resGetHinagataMitInfo.ToString());
                // HinagataMitInfoMaxValue is overwritten with this step's maximum, replacing the
                // one read in the earlier model estimate lookup.
                prm.Con.HinagataMitInfoMaxValue = Utility.GetObjectFromDataSet<int>(ds, MST_ALL.MAX_VALUE, 0);
            }

            kaisu = 0;
            if (prm.Con.HinagataMitInfoMaxValue > 0)
            {
                // kaisu here scales the progress of the model capacity-price step, using the same
                // rounding up as before.
                float hinagataMitInfoValue = prm.Con.HinagataMitInfoMaxValue / ClientConstant.NUM.HUNDRED;
                float valWarikake = Convert.ToInt32(Math.Ceiling(hinagataMitInfoValue));

                kaisu = Int32.Parse(valWarikake.ToString());
            }
            #endregion "プロセスを生成して登録する"

            #endregion 雛形見積情報取得

            #region 雛形容量単価計算

            #region "Parameters"

            Dictionary<string, string> paramHinagataRyouTanka = new Dictionary<string, string>();
            paramHinagataRyouTanka.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.EXEC_HINAGATA_RYOU_TANKA);
            // Like the model quantity step, this one always names the work table.
            paramHinagataRyouTanka.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.WK_MIT_KHN_INFO);

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramHinagataRyouTanka.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            // Reuses EXEC_RYOU_TANKA_PROGRESS, the same amount per kaisu as the capacity unit
            // price calculation.
            vmWarikakeJokenSetei.ProgressValue += (EXEC_RYOU_TANKA_PROGRESS * 2) * kaisu;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resHinagataRyouTanka = await ProcessIOAsync(paramHinagataRyouTanka);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion 雛形容量単価計算

            #region 表示データ設定

            // The cancel button stays disabled from here through the copy-back and filtering until
            // the final list step re-enables it.
            draggableProgressDialog.IsCancelButtonEnabled = false;

            // The copy-back and filtering run through ShowDispatcherAsync and are awaited before
            // the list request is built.
            await ShowDispatcherAsync(new Action(() =>
            {

                // For each estimate row, every model row with the same MIT_KHN_NO receives its
                // quantities, unit prices, unit, flags and update timestamps; model rows without a
                // match keep their values.
                foreach (var x in prm.MitInfo)
                {
                    var hinagataRows = prm.HinagataMitInfo.Where(i => i.MIT_KHN_NO == x.MIT_KHN_NO);

                    foreach (var hinagataRow in hinagataRows)
                    {
                        hinagataRow.SURYO1 = x.SURYO1;
                        hinagataRow.SURYO2 = x.SURYO2;
                        hinagataRow.SURYO3 = x.SURYO3;
                        hinagataRow.SURYO_KEI = x.SURYO_KEI;
                        hinagataRow.TANKA1 = x.TANKA1;
                        hinagataRow.TANKA2 = x.TANKA2;
                        hinagataRow.TANKA3 = x.TANKA3;
                        hinagataRow.TANKA_KEI = x.TANKA_KEI;
                        hinagataRow.TANI = x.TANI;
                        hinagataRow.TANI_FLG = x.TANI_FLG;
                        hinagataRow.TANKA_FLG = x.TANKA_FLG;
                        hinagataRow.SURYO_UPDATED_DATETIME = x.SURYO_UPDATED_DATETIME;
                        hinagataRow.TANI_UPDATED_DATETIME = x.TANI_UPDATED_DATETIME;
                        hinagataRow.TANKA_UPDATED_DATETIME = x.TANKA_UPDATED_DATETIME;
                        hinagataRow.RYOU_TANKA_SHIYOU = x.RYOU_TANKA_SHIYOU;
                    }
                }

                // Keeps rows that are not deleted and have every quantity, unit price, price flag
                // and capacity price field set; TANI and TANI_FLG are not checked. A row whose
                // TANKA2 is null, for example, is dropped.
                List<HinagataMitInfo> jsonPrmMitKhnInfoList = prm.HinagataMitInfo.Where(info =>
                                                                                        info.DEL_FLG != ClientConstant.FLG.ON
                                                                                        && info.SURYO1 != null
                                                                                        && info.SURYO2 != null
                                                                                        && info.SURYO3 != null
                                                                                        && info.SURYO_KEI != null
                                                                                        && info.TANKA1 != null
                                                                                        && info.TANKA2 != null
                                                                                        && info.TANKA3 != null
                                                                                        && info.TANKA_KEI != null
                                                                                        && info.TANKA_FLG != null
                                                                                        && info.RYOU_TANKA_SHIYOU != null).ToList();

                // The filtered list replaces HinagataMitInfo, and it is what the next request
                // serializes.
                prm.HinagataMitInfo = jsonPrmMitKhnInfoList;

                vmWarikakeJokenSetei.ProgressValue += CREATE_DATASET_FLOW_PROGRESS;
            }));

            #endregion 表示データ設定

            #region 容量単価をチェックする
            #region "Parameters"

            Dictionary<string, string> paramRyouTankaList = new Dictionary<string, string>();
            paramRyouTankaList.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_RYOU_TANKA_LIST);

            if (Utility.IsPostTargetTable(DB_TABLE.MIT_INFO) == false)
            {
                paramRyouTankaList.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.MIT_INFO);
            }

            reqParam = JsonConvert.SerializeObject(prm);
            // The round trip here sends the filtered model rows along with the rest of the
            // request.
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramRyouTankaList.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"

            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resRyouTankaList = await ProcessIOAsync(paramRyouTankaList);
            // The response is cast to string and parsed as an ExcelDataSet, and the
            // RYOU_TANKA_LIST table is read from it.
            ExcelDataSet excelDataSetRyouTankaList = Utility.JsonToDataObject<ExcelDataSet>((string)resRyouTankaList);
            DataTable RyouTankaListTable = excelDataSetRyouTankaList.TableDataSets[TBL_NM.RYOU_TANKA_LIST];

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion "容量単価をチェックする"

            // The only false return is the empty response of the property set step; the other
            // steps return no value that is checked.
            return true;
        }

        private async Task<Tuple<bool, UdtIOBukenSetei, IEnumerable<UdtMstHasuKbn>, IEnumerable<UdtMstHasuKbnDetail>, IEnumerable<UdtHanyoNameRet>>> getInitWsData()
        {
            // All four loaders run before any check, so every fetch happens even when the first
            // check fails.
            WsBukenSeteiData wsBukenSeteiData = E010ViewLogic.GetInitWarikake();
            IEnumerable<UdtMstHasuKbn> hasuKbnlist = E010ViewLogic.GetHasuChoseiKbn();
            IEnumerable<UdtMstHasuKbnDetail> hasuKbnDetaillist = E010ViewLogic.GetHasuChoseiDetailKbn();
            IEnumerable<UdtHanyoNameRet> hanyoNameList = E010ViewLogic.GetHanyoName();

            //物件設定取得処理（WebService問い合わせ）
            if (!checkGetBukenSeteiData(wsBukenSeteiData))
            {
               return Tuple.Create(false, (UdtIOBukenSetei)null, (IEnumerable<UdtMstHasuKbn>)null, (IEnumerable<UdtMstHasuKbnDetail>)null, (IEnumerable<UdtHanyoNameRet>)null);
            }
            //端数区分リスト取得処理（WebService問い合わせ）
            if (!checkHasuChoseiKbnList(hasuKbnlist))
            {
                return Tuple.Create(false, (UdtIOBukenSetei)null, (IEnumerable<UdtMstHasuKbn>)null, (IEnumerable<UdtMstHasuKbnDetail>)null, (IEnumerable<UdtHanyoNameRet>)null);
            }
            //端数区分範囲リスト取得処理（WebService問い合わせ）
            if (!checkHasuChoseiKbnDetailList(hasuKbnDetaillist))
            {
                return Tuple.Create(false, (UdtIOBukenSetei)null, (IEnumerable<UdtMstHasuKbn>)null, (IEnumerable<UdtMstHasuKbnDetail>)null, (IEnumerable<UdtHanyoNameRet>)null);
            }
            if (!checkHanyoNameRetList(hanyoNameList))
            {
                return Tuple.Create(false, (UdtIOBukenSetei)null, (IEnumerable<UdtMstHasuKbn>)null, (IEnumerable<UdtMstHasuKbnDetail>)null, (IEnumerable<UdtHanyoNameRet>)null);
            }
            // FirstOrDefault gives null for the property setting when BukenSetei is empty, yet the
            // result is still true.
            return Tuple.Create(true, wsBukenSeteiData.BukenSetei.FirstOrDefault(), hasuKbnlist, hasuKbnDetaillist, hanyoNameList);
        }

        /// <summary>
        /// 単価と数量を一括変更する
        /// </summary>
        /// <param name="changeTankaIkatsuPrm"></param>
        /// <param name="changeSuryoIkatsuPrm"></param>
        /// <returns></returns>
        private async Task<bool> changeTankaIkatsuAndSuryoIkatsuAsync(WsChangeTankaIkatsuPrm changeTankaIkatsuPrm, WsChangeSuryoIkatsuPrm changeSuryoIkatsuPrm)
        {
            // A call whose parameter is null is skipped and counts as false.
            bool changeTankaRes = false;
            bool changeSuryoRes = false;

            // The price change is awaited before the quantity change starts.
            if (changeTankaIkatsuPrm != null)
                changeTankaRes = await this.CallWebServiceAsync<bool>("ChangeTankaIkatsu", eShowWaitForm.Visible, eProcessingStatus.Stop, changeTankaIkatsuPrm);

            if (changeSuryoIkatsuPrm != null)
                changeSuryoRes = await this.CallWebServiceAsync<bool>("ChangeSuryoIkatsu", eShowWaitForm.Visible, eProcessingStatus.Stop, changeSuryoIkatsuPrm);

            // True when at least one call reports true: price false with quantity true gives true,
            // and both parameters null give false.
            return changeTankaRes || changeSuryoRes;
        }

    }
}
