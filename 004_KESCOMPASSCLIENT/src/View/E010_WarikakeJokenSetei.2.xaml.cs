using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using MOTO_MIT_KBN = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.MOTO_MIT_KBN;
using PROCESS_NAME = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.PROCESS_NAME;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.VisualBasic;
using System.Windows.Controls;
using Newtonsoft.Json;
using System.Windows.Controls.Primitives;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_WarikakeJokenSetei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_WarikakeJokenSetei : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>画面のViewModel（InitializeViewModelで作成）</summary>
        private VmWarikakeJokenSetei vmWarikakeJokenSetei;

        /// <summary>
        /// 物件設定を行数ごとに挿入・更新
        /// </summary>
        /// <param name="updBukenSetei">物件設定</param>
        private async Task<bool> upsertBukenSeteiAsync(UdtIOBukenSetei updBukenSetei)
        {
            #region "Parameters"

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.COMMON_SET_TANKA);
            param.Add(PROCESS_NAME.PARAM_BUKEN_SETEI_KEY, Utility.DataObjectToJson(updBukenSetei));

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            string commonSetTanaka = await ProcessIOAsync(param);
            #endregion "プロセスを生成して登録する"

            return true;
        }

        /// <summary>
        /// 単価を一括で変更する
        /// </summary>
        /// <param name="prm">物件設定</param>
        private async Task<bool> changeTankaIkatsu(WsChangeTankaIkatsuPrm prm)
        {
            // Progress restarts from zero on every run, and each server step below adds its share
            // before it is awaited, so the bar moves ahead of the work rather than after it.
            vmWarikakeJokenSetei.ProgressValue = 0;

            #region 物件一式の取得

            #region "Parameters"

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_BUKEN_ICHIMENSHIKI);

            // The parameter is serialized and then read back into prm, so prm becomes a fresh copy
            // that matches the JSON being sent. The same round trip is repeated before each later
            // step, so values written into prm.Con between steps (JsonCreatedDatetime,
            // HinagataMitInfoMaxValue) travel with the next request.
            string reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeTankaIkatsuPrm>(reqParam);
            param.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            vmWarikakeJokenSetei.ProgressValue += GET_BUKEN_ICHIMENSHIKI_PROGRESS;
            // The cancel button is disabled only while a server call is in flight and re-enabled
            // right after. Every step in this method follows the same pattern, so new steps should
            // do so too.
            draggableProgressDialog.IsCancelButtonEnabled = false;

            string res = await ProcessIOAsync(param);

            draggableProgressDialog.IsCancelButtonEnabled = true;

            // A null or empty reply ends the run with false before any later step is sent, so
            // nothing is written when the first read fails.
            if (string.IsNullOrEmpty(res))
            {
                return false;
            }
            DataSet ds = Utility.JsonToDataObject<DataSet>(res);
            // The creation time from the server reply is kept in prm.Con, so the following
            // requests carry it through the serialize round trip.
            prm.Con.JsonCreatedDatetime = Utility.GetObjectFromDataSet<DateTime?>(ds, ClientConstant.MST_ALL.JSON_CREATED_DATETIME);
            // First() throws if no row in Ichiran matches the current root quotation number,
            // revision number and ROOT kind, so the caller must pass a list that contains that
            // row.
            WsMit_Bukko_Ichiran_List prmLoadIchimen = prm.Ichiran.Where(i => i.MIT_NO == prm.Con.CurrentRootMitsumoriNo && i.MIT_KAITEI_NO == prm.Con.CurrentKaiteiNo && i.MOTO_MIT_KBN == MOTO_MIT_KBN.ROOT).First();
            // The latest-revision table is applied only when the root row's number differs from
            // the current quotation number.
            if (prmLoadIchimen.MIT_NO != prm.Con.CurrentMitsumoriNo)
            {
                DataTable dtSaishinKaiteiNo = ds.Tables[TBL_NM.SAISHIN_KAITEI_NO];
                Utility.updSaishinRev<WsMit_Bukko_Ichiran_List>(dtSaishinKaiteiNo, prmLoadIchimen);
            }
            #endregion "プロセスを生成して登録する"

            #endregion 物件一式の取得

            #region "雛形一式の取得回数を取得する"

            #region "Parameters"

            Dictionary<string, string> paramGetHinagataIchimenshikiCntTanka = new Dictionary<string, string>();
            paramGetHinagataIchimenshikiCntTanka.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_HINAGATA_ICHIMENSHIKI_CNT);

            // The table key is added only when IsPostTargetTable reports false for this table.
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_UKEWATASHI_INFO) == false)
            {
                paramGetHinagataIchimenshikiCntTanka.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.HINAGATA_UKEWATASHI_INFO);
            }

            #endregion "Parameters"

            #region "プロセスを生成して登録する"

            vmWarikakeJokenSetei.ProgressValue += GET_BUKEN_ICHIMENSHIKI_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resHinagataIchimenshikiCntTanka = await ProcessIOAsync(paramGetHinagataIchimenshikiCntTanka);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            float getHinagataIchimenshikiCntValue = 0;
            int kaisu = 0;

            // With a null reply kaisu stays 0, so the next step adds no progress.
            if (resHinagataIchimenshikiCntTanka != null)
            {
                ds = Utility.JsonToDataObject<DataSet>(resHinagataIchimenshikiCntTanka.ToString());
                float getBukkenIchimenshikiCntValue = Utility.GetObjectFromDataSet<float>(ds, "GET_BUKEN_ICHIMENSHIKI_CNT_VALUE");
                float getHinagataIchimenshikiCntMaxValue = Utility.GetObjectFromDataSet<float>(ds, "GET_HINAGATA_ICHIMENSHIKI_CNT_MAX_VALUE");

                // Batch count for the progress bar: the number of rows divided by the per-call
                // maximum, rounded up. For example, 250 rows with a maximum of 100 give 2.5, which
                // becomes 3.
                getHinagataIchimenshikiCntValue = getBukkenIchimenshikiCntValue / getHinagataIchimenshikiCntMaxValue;
                double valWarikake = Math.Ceiling(getHinagataIchimenshikiCntValue);

                // The ceiling result is a whole number, so its text form parses as an Int32.
                kaisu = Int32.Parse(valWarikake.ToString());
            }

            #endregion "雛形一式の取得回数を取得する"

            #region "単価一括変更"

            #region "Parameters"

            Dictionary<string, string> paramTankaIkatsu = new Dictionary<string, string>();
            paramTankaIkatsu.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.EXEC_TANAKA_IKATSU_SET);

            if (Utility.IsPostTargetTable(DB_TABLE.MIT_KHN_INFO) == false)
            {
                paramTankaIkatsu.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.MIT_KHN_INFO);
            }
            // 再取得データ格納用のワークテーブルも登録する
            paramTankaIkatsu.Add(PROCESS_NAME.PARAM_WORK_DB_TABLE_KEY, DB_TABLE.WK_MIT_KHN_INFO);

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeTankaIkatsuPrm>(reqParam);
            paramTankaIkatsu.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"

            // The progress weight is scaled by the batch count from the previous step.
            vmWarikakeJokenSetei.ProgressValue += EXEC_TANAKA_IKATSU_SET_PROGRESS * kaisu;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resTankaIkatsu = await ProcessIOAsync(paramTankaIkatsu);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion "単価一括変更"

            #region "雛形見積情報を取得する"

            #region "Parameters"

            Dictionary<string, string> paramHinagataMitInfo = new Dictionary<string, string>();
            paramHinagataMitInfo.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_HINAGATA_MIT_INFO_FOR_BUKKEN_ICHIMENSHIKI);

            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_MIT_INFO) == false)
            {
                paramHinagataMitInfo.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.HINAGATA_MIT_INFO);
            }
            if (Utility.IsPostTargetTable(DB_TABLE.HINAGATA_BUKKEN) == false)
            {
                // Each extra table uses its own suffixed key, because Dictionary.Add throws on a
                // duplicate key and PARAM_DB_TABLE_KEY is already used.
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
            prm = JsonConvert.DeserializeObject<WsChangeTankaIkatsuPrm>(reqParam);
            paramHinagataMitInfo.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);
            #endregion "Parameters"

            #region "プロセスを生成して登録する"

            vmWarikakeJokenSetei.ProgressValue += GET_HINAGATA_MIT_INFO_FOR_BUKKEN_ICHIMENSHIKI_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resHinagataMitInfo = await ProcessIOAsync(paramHinagataMitInfo);

            draggableProgressDialog.IsCancelButtonEnabled = true;

            if (resHinagataMitInfo != null)
            {
                ds = Utility.JsonToDataObject<DataSet>(resHinagataMitInfo.ToString());
                // The maximum falls back to 0 when the reply has no value, and with 0 the batch
                // count below stays 0.
                prm.Con.HinagataMitInfoMaxValue = Utility.GetObjectFromDataSet<int>(ds, MST_ALL.MAX_VALUE, 0);
            }

            // kaisu is reset so a count left over from the earlier step cannot scale this step's
            // progress.
            kaisu = 0;
            if (prm.Con.HinagataMitInfoMaxValue > 0)
            {
                // The batch count is derived from the maximum divided by HUNDRED and rounded up.
                // It only scales the progress added by the next step.
                float hinagataMitInfoValue = prm.Con.HinagataMitInfoMaxValue / ClientConstant.NUM.HUNDRED;
                float valWarikake = Convert.ToInt32(Math.Ceiling(hinagataMitInfoValue));

                kaisu = Int32.Parse(valWarikake.ToString());
            }

            #endregion "プロセスを生成して登録する"

            #endregion "雛形見積情報を取得する"

            #region "雛形単価一括計算"

            #region "Parameters"

            Dictionary<string, string> paramHinagataTankaIkatsu = new Dictionary<string, string>();
            paramHinagataTankaIkatsu.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.EXEC_HINAGATA_TANAKA_IKATSU_SET);
            // This step reads from the work table filled by the bulk price step above, so it must
            // run after that step.
            paramHinagataTankaIkatsu.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.WK_MIT_KHN_INFO);

            // ヘッダ行の見積書番号取得用の一時テーブルを作成
            paramHinagataTankaIkatsu.Add(PROCESS_NAME.PARAM_DB_TABLE_SELECT_KEY, DB_TABLE.T_MIT_SHO);

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeTankaIkatsuPrm>(reqParam);
            paramHinagataTankaIkatsu.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"

            // Each batch adds a fixed 0.5 to the progress.
            vmWarikakeJokenSetei.ProgressValue += 0.5 * kaisu;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resTankaIkatsuHinagata = await ProcessIOAsync(paramHinagataTankaIkatsu);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion "雛形単価一括計算"

            // The step replies are not checked here; true is returned once every call has been
            // awaited.
            return true;
        }

        /// <summary>
        /// 数量を一括で変更する
        /// </summary>
        /// <param name="prm">物件設定</param>
        private async Task<bool> changeSuryoIkatsu(WsChangeSuryoIkatsuPrm prm)
        {
            // Progress restarts from zero. Each step adds its weight before its call is awaited.
            vmWarikakeJokenSetei.ProgressValue = 0;

            #region 見積から給与データを取得する

            #region "Parameters"

            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_TANTOSHA_KYUYO_DATA);
            // Salary data is requested for the template buildings in prm.Con before the bulk
            // quantity change runs.
            param.Add(PROCESS_NAME.PARAM_SET_TANTOSHA_KYUYO_BUKKEN, Utility.DataObjectToJson(prm.Con.HinagataWbBs));

            #endregion "Parameters"

            #region "プロセスを生成して登録する"

            vmWarikakeJokenSetei.ProgressValue += GET_TANTOSHA_KYUYO_DATA_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var getTantoshaKyuyoData = await ProcessIOAsync(param);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion 見積から給与データを取得する

            #region 物件一式情報取得

            #region "Parameters"
            // The same dictionary is reused, so it is cleared first; otherwise Add would throw on
            // the existing PARAM_KEY.
            param.Clear();
            param.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.GET_BUKEN_ICHIMENSHIKI);

            // The serialize and deserialize round trip replaces prm with a copy that matches the
            // JSON sent. It is repeated before each step so that fields set in between are
            // included.
            string reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            param.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            vmWarikakeJokenSetei.ProgressValue += GET_BUKEN_ICHIMENSHIKI_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            string res = await ProcessIOAsync(param);

            draggableProgressDialog.IsCancelButtonEnabled = true;

            // A null or empty reply ends the run with false, before any update step is sent.
            if (string.IsNullOrEmpty(res))
            {
                return false;
            }
            DataSet ds = Utility.JsonToDataObject<DataSet>(res);
            prm.Con.JsonCreatedDatetime = Utility.GetObjectFromDataSet<DateTime?>(ds, ClientConstant.MST_ALL.JSON_CREATED_DATETIME);
            // First() throws unless Ichiran contains the root row for the current quotation and
            // revision.
            WsMit_Bukko_Ichiran_List prmLoadIchimen = prm.Ichiran.Where(i => i.MIT_NO == prm.Con.CurrentRootMitsumoriNo && i.MIT_KAITEI_NO == prm.Con.CurrentKaiteiNo && i.MOTO_MIT_KBN == MOTO_MIT_KBN.ROOT).First();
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

            float getHinagataIchimenshikiCntValue = 0;
            int kaisu = 0;
            // A null reply leaves kaisu at 0, so the bulk quantity step then adds no progress.
            if (resHinagataIchimenshikiCntSuryo != null)
            {
                ds = Utility.JsonToDataObject<DataSet>(resHinagataIchimenshikiCntSuryo.ToString());
                float getBukkenIchimenshikiCntValue = Utility.GetObjectFromDataSet<float>(ds, "GET_BUKEN_ICHIMENSHIKI_CNT_VALUE");
                float getHinagataIchimenshikiCntMaxValue = Utility.GetObjectFromDataSet<float>(ds, "GET_HINAGATA_ICHIMENSHIKI_CNT_MAX_VALUE");

                // Batches are rounded up. For example, 250 over a maximum of 100 gives 2.5, which
                // becomes 3.
                getHinagataIchimenshikiCntValue = getBukkenIchimenshikiCntValue / getHinagataIchimenshikiCntMaxValue;
                double valWarikake = Math.Ceiling(getHinagataIchimenshikiCntValue);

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
            // The progress weight is multiplied by the batch count derived above.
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

            if (resHinagataMitInfo != null)
            {
                ds = Utility.JsonToDataObject<DataSet>(resHinagataMitInfo.ToString());
                prm.Con.HinagataMitInfoMaxValue = Utility.GetObjectFromDataSet<int>(ds, MST_ALL.MAX_VALUE, 0);
            }

            // kaisu is reset before it is recomputed from this step's maximum, so the previous
            // count is not reused.
            kaisu = 0;
            if (prm.Con.HinagataMitInfoMaxValue > 0)
            {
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
            // The template quantity step reads the work table written by the bulk quantity step,
            // so this order is required.
            paramHinagataSuryoIkatsu.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.WK_MIT_KHN_INFO);

            // ヘッダ行の見積書番号取得用の一時テーブルを作成
            paramHinagataSuryoIkatsu.Add(PROCESS_NAME.PARAM_DB_TABLE_SELECT_KEY, DB_TABLE.T_MIT_SHO);

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramHinagataSuryoIkatsu.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"
            #region "プロセスを生成して登録する"
            // Each template batch adds a fixed 0.5 to the progress.
            vmWarikakeJokenSetei.ProgressValue += 0.5 * kaisu;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resSuryoIkatsu2 = await ProcessIOAsync(paramHinagataSuryoIkatsu);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion 雛形数量一括計算

            // #477 容量単価情報再取得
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
            // This step adds twice its normal weight.
            vmWarikakeJokenSetei.ProgressValue += (GET_MIT_INFO_TANKA_TANI_PROGRESS * 2);
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resMitInfoTankaTani = await ProcessIOAsync(paramMitInfoTankaTani);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"
            #region "プロセスを生成して登録する"

            // MitInfoMaxValue is stored in prm.Con before the next round trip, so the volume price
            // step receives it.
            if (resMitInfoTankaTani != null)
            {
                ds = Utility.JsonToDataObject<DataSet>(resMitInfoTankaTani.ToString());
                prm.Con.MitInfoMaxValue = Utility.GetObjectFromDataSet<int>(ds, MST_ALL.MAX_VALUE, 0);
            }

            // The batch count starts at 0. When the maximum is missing or zero, the next step adds
            // no progress.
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
            // The doubled weight is multiplied by the number of batches.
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
                // The maximum is refreshed from this reply; the value from the earlier template
                // lookup is overwritten.
                prm.Con.HinagataMitInfoMaxValue = Utility.GetObjectFromDataSet<int>(ds, MST_ALL.MAX_VALUE, 0);
            }

            kaisu = 0;
            if (prm.Con.HinagataMitInfoMaxValue > 0)
            {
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
            // This step reads the work table, so it must follow the volume price step and the
            // template lookup.
            paramHinagataRyouTanka.Add(PROCESS_NAME.PARAM_DB_TABLE_KEY, DB_TABLE.WK_MIT_KHN_INFO);

            reqParam = JsonConvert.SerializeObject(prm);
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramHinagataRyouTanka.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"
            vmWarikakeJokenSetei.ProgressValue += (EXEC_RYOU_TANKA_PROGRESS * 2) * kaisu;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resHinagataRyouTanka = await ProcessIOAsync(paramHinagataRyouTanka);

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion 雛形容量単価計算

            #region 表示データ設定

            // The cancel button stays disabled through the display update and the final check; it
            // is enabled again only after the last call.
            draggableProgressDialog.IsCancelButtonEnabled = false;

            // The copy runs through the dispatcher, and the progress value it updates is read by
            // the UI.
            await ShowDispatcherAsync(new Action(() =>
            {

                // Each template row with the same MIT_KHN_NO takes the quantities, prices, unit,
                // flags and update times of the quotation row. Template rows with no match keep
                // their values.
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

                // Deleted rows, and rows where any quantity, price, price flag or volume price
                // usage is still null, are dropped before the list is sent to the volume price
                // check.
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
            prm = JsonConvert.DeserializeObject<WsChangeSuryoIkatsuPrm>(reqParam);
            paramRyouTankaList.Add(PROCESS_NAME.PARAM_COMMON_DATA_OBJECT_KEY, reqParam);

            #endregion "Parameters"

            #region "プロセスを生成して登録する"

            draggableProgressDialog.IsCancelButtonEnabled = false;

            var resRyouTankaList = await ProcessIOAsync(paramRyouTankaList);
            // The reply is cast to string and must hold an ExcelDataSet that contains the volume
            // price list table.
            ExcelDataSet excelDataSetRyouTankaList = Utility.JsonToDataObject<ExcelDataSet>((string)resRyouTankaList);
            DataTable RyouTankaListTable = excelDataSetRyouTankaList.TableDataSets[TBL_NM.RYOU_TANKA_LIST];

            draggableProgressDialog.IsCancelButtonEnabled = true;
            #endregion "プロセスを生成して登録する"

            #endregion "容量単価をチェックする"

            return true;
        }

        /// <summary>
        /// セットした端子台を土木工事の見積書行として更新する
        /// </summary>
        private async Task<bool> setHaitaAsync()
        {
            vmWarikakeJokenSetei.ProgressValue = 0;

            WsMit_Bukko_Ichiran_List buken = vmWarikakeJokenSetei.SelectBukken;
            // When the fixed-price flag already has a value, nothing is sent and the method
            // reports success.
            if (!string.IsNullOrEmpty(buken.FIXED_TANKA_UMU_FLG))
            {
                return true;
            }

            #region 土木工事の確定単価有無フラグぎめ

            #region "Parameters"

            Dictionary<string, string> param = new Dictionary<string, string>();
            // The whole selected building row is sent as JSON along with the update process key.
            param.Add(PROCESS_NAME.PARAM_ODENSHA_HAITA_SETTEI_SET, Utility.DataObjectToJson(buken));
            param.Add(PROCESS_NAME.PARAM_KEY, PROCESS_NAME.KOUJI_HAITA_SET_UPDATE);

            #endregion "Parameters"

            #region プロセスを実行する

            vmWarikakeJokenSetei.ProgressValue += KOUJI_HAITA_SET_UPDATE_PROGRESS;
            draggableProgressDialog.IsCancelButtonEnabled = false;

            var kaisu = await ProcessIOAsync(param);

            draggableProgressDialog.IsCancelButtonEnabled = true;

            #endregion プロセスを実行する

            #endregion 土木工事の確定単価有無フラグぎめ

            // The reply of the update call is not inspected; the result is always true once the
            // call returns.
            return true;
        }

        /// <summary>
        /// ViewModelを初期化する
        /// </summary>
        private void InitializeViewModel()
        {
            vmWarikakeJokenSetei = new VmWarikakeJokenSetei();
            // Defaults: target option 1 and processing option 0. setControlEnabled treats option 0
            // as fully enabled and option 1 as locked.
            vmWarikakeJokenSetei.WarikakeShoriTaishoSelectValue = 1;
            vmWarikakeJokenSetei.WarikakeShoriNaiyoSelectValue = 0;

            #region コンテキストメニュー
            vmWarikakeJokenSetei.HeaderCopy = Resource.Display.BTN_COPY;
            vmWarikakeJokenSetei.HeaderCut = Resource.Display.BTN_CUT;
            vmWarikakeJokenSetei.HeaderPaste = Resource.Display.BTN_PASTE;

            // One command instance serves all six context menu entries; the parameter set here
            // tells it which box and which action to use.
            vmWarikakeJokenSetei.CmdKakeritsuTextBoxEdit = new E070_010_KakeritsuTextBoxEdit(this);
            vmWarikakeJokenSetei.PrmKakeritsuFromTextBoxEditCopy = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_COPY;
            vmWarikakeJokenSetei.PrmKakeritsuFromTextBoxEditCut = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_CUT;
            vmWarikakeJokenSetei.PrmKakeritsuFromTextBoxEditPaste = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_PASTE;
            vmWarikakeJokenSetei.PrmKakeritsuToTextBoxEditCopy = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_COPY;
            vmWarikakeJokenSetei.PrmKakeritsuToTextBoxEditCut = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_CUT;
            vmWarikakeJokenSetei.PrmKakeritsuToTextBoxEditPaste = E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_PASTE;
            #endregion コンテキストメニュー
        }

        /// <summary>
        /// 画面タイトルを取得する
        /// </summary>
        /// <returns>画面タイトル</returns>
        private string getTitle()
        {
            string title = string.Empty;

            // Titles fall back to an empty string when the function or simulation kind has no
            // case.
            switch (_jokenSeteiFunc)
            {
                case JOKEN_SETEI_FUNC.WARIKAKE:
                case JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE:
                    title = Resource.Display.TXT_JOKEN_WARIKAKE;
                    break;
                case JOKEN_SETEI_FUNC.SIMULATION:
                    // The title is chosen by the simulation kind only when the function is
                    // SIMULATION.
                    switch (_simulationFunc)
                    {
                        case SIMILATION_FUNC.TANKA:
                        case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        case SIMILATION_FUNC.KAMOKU_TANKA:
                            title = Resource.Display.TXT_JOKEN_SIMULATION_TANKA;
                            break;
                        case SIMILATION_FUNC.SURYO:
                        case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                            title = Resource.Display.TXT_JOKEN_SIMULATION_SURYO;
                            break;
                        case SIMILATION_FUNC.SOGAKU:
                        case SIMILATION_FUNC.KAMOKU_SOUGAKU:
                            title = Resource.Display.TXT_JOKEN_SIMULATION_SOUGAKU;
                            break;
                    }
                    break;
            }

            return title;
        }

        /// <summary>
        /// 対象グループのヘッダを取得する
        /// </summary>
        /// <returns>ヘッダ</returns>
        private string getTargetTextGrpHeader()
        {
            string header = string.Empty;

            // Only the price and quantity simulations have a header. Every other kind, including
            // KAMOKU_TANKA, returns an empty string.
            switch (_simulationFunc)
            {
                case SIMILATION_FUNC.TANKA:
                case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                    header = Resource.Display.TXT_TAISYO_TANKA;
                    break;
                case SIMILATION_FUNC.SURYO:
                case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                    header = Resource.Display.TXT_TAISYO_SURYO;
                    break;
            }

            return header;
        }

        /// <summary>
        /// 対象の表示内容を取得する
        /// </summary>
        /// <returns>表示内容</returns>
        private string getTargetTextContent()
        {
            string content = string.Empty;
            string moto = string.Empty;
            string saki = string.Empty;

            // KAMOKU_TANKA uses the price format here, even though it has no group header above.
            switch (_simulationFunc)
            {
                case SIMILATION_FUNC.TANKA:
                case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                case SIMILATION_FUNC.KAMOKU_TANKA:
                    moto = string.Format(Resource.Display.TXT_FORMAT_TANKA, MotoTeiKbn1.HANYO_NM);
                    saki = string.Format(Resource.Display.TXT_FORMAT_TANKA, MotoTeiKbn2.HANYO_NM);
                    break;
                case SIMILATION_FUNC.SURYO:
                case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                    moto = string.Format(Resource.Display.TXT_FORMAT_SURYO, MotoTeiKbn1.HANYO_NM);
                    saki = string.Format(Resource.Display.TXT_FORMAT_SURYO, MotoTeiKbn2.HANYO_NM);
                    break;
                default:
                    // Kinds other than price or quantity return an empty string before the
                    // combined text is formatted.
                    return content;
            }

            // The result is the source and destination labels formatted into one line, both taken
            // from MotoTeiKbn1 and MotoTeiKbn2.
            content = string.Format(Resource.Display.TXT_TAISO_SHIKI, moto, saki);
            return content;
        }

        /// <summary>
        /// 数量・単位コピーグループのヘッダを取得する
        /// </summary>
        /// <returns>ヘッダ</returns>
        private string getSuryoTaniCopyGrpHeader()
        {
            string header = string.Empty;

            // When the function is not one of the listed ones, the header is an empty string.
            switch (_jokenSeteiFunc)
            {
                case JOKEN_SETEI_FUNC.WARIKAKE:
                case JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE:
                    header = Resource.Display.TXT_SURYO_TANKA_COPY;
                    break;
                case JOKEN_SETEI_FUNC.SIMULATION:
                    switch (_simulationFunc)
                    {
                        case SIMILATION_FUNC.TANKA:
                        case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        case SIMILATION_FUNC.KAMOKU_TANKA:
                            header = Resource.Display.TXT_SURYO_TANKA_COPY;
                            break;
                        case SIMILATION_FUNC.SURYO:
                        case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                            header = Resource.Display.TXT_TANI_TANKA_COPY;
                            break;
                    }
                    break;
            }

            return header;
        }

        /// <summary>
        /// コントロールの活性・非活性を設定する
        /// </summary>
        private void setControlEnabled()
        {
            // The enabled states depend on the processing option only for the two rate functions;
            // simulation leaves them unchanged here.
            if (_jokenSeteiFunc == JOKEN_SETEI_FUNC.WARIKAKE || _jokenSeteiFunc == JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE)
            {
                switch (vmWarikakeJokenSetei.WarikakeShoriNaiyoSelectValue)
                {
                    case 0:
                    case 2:
                        vmWarikakeJokenSetei.MotoTeiTaishoFromEnabled = true;
                        vmWarikakeJokenSetei.KakeritsuFromEnabled = true;
                        // Option 2 also enables the upper rate box, while option 0 enables only
                        // the lower one.
                        vmWarikakeJokenSetei.KakeritsuToEnabled = vmWarikakeJokenSetei.WarikakeShoriNaiyoSelectValue == 2;
                        vmWarikakeJokenSetei.HasuChoseiEnabled = true;
                        vmWarikakeJokenSetei.HasuChoseiSpreadEnabled = true;
                        vmWarikakeJokenSetei.MarumeKbnEnabled = true;
                        vmWarikakeJokenSetei.MarumeShosuKetaKbnEnabled = true;
                        vmWarikakeJokenSetei.CheckSuryoCopyEnabled = true;
                        vmWarikakeJokenSetei.CheckTaniCopyEnabled = true;
                        vmWarikakeJokenSetei.CheckTankaCopyEnabled = true;
                        break;
                    // Option 1 locks every condition control.
                    case 1:
                        vmWarikakeJokenSetei.MotoTeiTaishoFromEnabled = false;
                        vmWarikakeJokenSetei.KakeritsuFromEnabled = false;
                        vmWarikakeJokenSetei.KakeritsuToEnabled = false;
                        vmWarikakeJokenSetei.HasuChoseiEnabled = false;
                        vmWarikakeJokenSetei.HasuChoseiSpreadEnabled = false;
                        vmWarikakeJokenSetei.MarumeKbnEnabled = false;
                        vmWarikakeJokenSetei.MarumeShosuKetaKbnEnabled = false;
                        vmWarikakeJokenSetei.CheckSuryoCopyEnabled = false;
                        vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                        vmWarikakeJokenSetei.CheckTankaCopyEnabled = false;
                        break;
                }

                // The target choice is locked for the subject-based rate function.
                vmWarikakeJokenSetei.CheckWarikakeShoriTaishoEnabled = _jokenSeteiFunc != JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE;
            }

            // The settings below apply only when the copy setting is on; otherwise the user keeps
            // every copy checkbox choice.
            if (!Properties.Settings.Default.ENV_COPY_TANI_AND_TANKA)
            {
                return;
            }

            // A matching simulation kind forces its copy flags on, locks those boxes and returns,
            // so the target-option switch below runs only for other kinds.
            switch (_simulationFunc)
            {
                case SIMILATION_FUNC.TANKA:
                case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                    vmWarikakeJokenSetei.BukenSetei.SU_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckSuryoCopyEnabled = false;
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    return;
                case SIMILATION_FUNC.SURYO:
                case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    vmWarikakeJokenSetei.CheckTankaCopyEnabled = true;
                    return;
                // KAMOKU_SOUGAKU and KAMOKU_TANKA have no case here, so they fall through to the
                // target-option switch.
                case SIMILATION_FUNC.SOGAKU:
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.BukenSetei.TANKA_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    vmWarikakeJokenSetei.CheckTankaCopyEnabled = false;
                    return;
            }

            // Target option 1 forces quantity and unit copy on. Target option 2 forces unit copy
            // on and leaves price copy open. Any other option changes nothing.
            switch (vmWarikakeJokenSetei.WarikakeShoriTaishoSelectValue)
            {
                case 1:
                    vmWarikakeJokenSetei.BukenSetei.SU_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckSuryoCopyEnabled = false;
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    break;
                case 2:
                    vmWarikakeJokenSetei.BukenSetei.TANI_COPY_FLG = true;
                    vmWarikakeJokenSetei.CheckTaniCopyEnabled = false;
                    vmWarikakeJokenSetei.CheckTankaCopyEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// コントロールの表示・非表示を設定する
        /// </summary>
        private void setControlVisibility()
        {
            // For WARIKAKE, a change kind that is neither price nor quantity leaves the visibility
            // as it is. KAMOKU_WARIKAKE sets visibility only for price.
            switch (_jokenSeteiFunc)
            {
                case JOKEN_SETEI_FUNC.WARIKAKE:
                    if (getChangeIkatsuKbn == ChangeIkatsuKbn.TANKA)
                    {
                        setControlVisibilityForWarikakeByTanka();
                    }
                    else if (getChangeIkatsuKbn == ChangeIkatsuKbn.SURYO)
                    {
                        setControlVisibilityForWarikakeBySuryo();
                    }
                    break;
                case JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE:
                    if (getChangeIkatsuKbn == ChangeIkatsuKbn.TANKA)
                    {
                        setControlVisibilityForWarikakeByTanka();
                    }
                    break;
                case JOKEN_SETEI_FUNC.SIMULATION:
                    setControlVisibilityForSimulation();
                    break;
            }
        }

        /// <summary>
        /// 単価の割掛の場合のコントロールの表示を設定する
        /// </summary>
        private void setControlVisibilityForWarikakeByTanka()
        {
            vmWarikakeJokenSetei.WarikakeGridVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.KakeritsuFromVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.KakeritsuToVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.TargetTextGrpVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.HasuChoseiGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.HasuChoseiVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.HasuMarumeGrpVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.MarumeKbnVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.MarumeShosuKetaKbnVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.SuryoTaniCopyGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckSuryoCopyVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckTaniCopyVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckTankaCopyVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.TaniMitourokuGrpVisibility = Visibility.Collapsed;
            // The group header is set directly here, not through getSuryoTaniCopyGrpHeader.
            vmWarikakeJokenSetei.SuryoTaniCopyGrpHeader = Resource.Display.TXT_SURYO_TANKA_COPY;

            ketasuSeiriLabel.Visibility = Visibility.Collapsed;
            ketasuSeiri.Visibility = Visibility.Collapsed;
            // A zero star height collapses the row, so no empty space is left behind.
            ketasuSeiriArea.Height = new GridLength(0, GridUnitType.Star);
        }

        /// <summary>
        /// 数量の割掛の場合のコントロールの表示を設定する
        /// </summary>
        private void setControlVisibilityForWarikakeBySuryo()
        {
            vmWarikakeJokenSetei.WarikakeGridVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.KakeritsuFromVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.KakeritsuToVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.TargetTextGrpVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.HasuChoseiGrpVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.HasuChoseiVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.HasuMarumeGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.MarumeKbnVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.MarumeShosuKetaKbnVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.SuryoTaniCopyGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckSuryoCopyVisibility = Visibility.Collapsed;
            vmWarikakeJokenSetei.CheckTaniCopyVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.CheckTankaCopyVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.TaniMitourokuGrpVisibility = Visibility.Visible;
            vmWarikakeJokenSetei.SuryoTaniCopyGrpHeader = Resource.Display.TXT_TANI_TANKA_COPY;

            // The rounding controls are shown only when the application option code is
            // KETASU_SEIRI; the row then takes a one-star height.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.KETASU_SEIRI)
            {
                ketasuSeiriLabel.Visibility = Visibility.Visible;
                ketasuSeiri.Visibility = Visibility.Visible;
                ketasuSeiriArea.Height = new GridLength(1, GridUnitType.Star);
            }
            else
            {
                ketasuSeiriLabel.Visibility = Visibility.Collapsed;
                ketasuSeiri.Visibility = Visibility.Collapsed;
                ketasuSeiriArea.Height = new GridLength(0, GridUnitType.Star);
            }
        }
    }
}
