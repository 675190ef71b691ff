/*
 * Wraps calls to the E010_Mitsumori web service for estimate detail data. Each request method
 * sends a parameter object through the shared EsHttpClient instance and parses the returned status
 * string into that call's own status enum. It reads the response body only when that status is OK
 * and returns null otherwise. GetGyoushabetsuMeisaiList and WriteMeisaiDataAsync instead show an
 * error dialog and return false on failure. On success the list load replaces MitsumoriCalc's
 * MeisaiCalc and KaiList and clears ShukeiData, while the write and the three kamokubetsu reads
 * clear IsUpdateFlg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Documents;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using System.Threading.Tasks;
using System.Net.Http;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010行別情報内容制御クラス (システムに関わる処理だけ。スプレッド表示やデータ持ちの操作以外のその他も含む)
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {
        /// <summary>
        /// 見積摘要情報の定義情報取得
        /// </summary>
        /// <param name="info">見積明細情報セット</param>
        /// <returns>見積明細情報</returns>
        public async Task<WsMeisaiData> getMitsumoriMeisaiTekiyoListAsync(WsMeisaiSelect info)
        {
            var client = EsHttpClient.Instance;
            // Posts info to the GetMeisaiDataTekiyo operation, passing null as the first argument.
            HttpResponseMessage response = await client.SendRequestAsync<WsMeisaiSelect>(null, "E010_Mitsumori.svc/GetMeisaiDataTekiyo", info);

            var status = ServiceUtility.GetStatus(response);
            // A status string that names no member of this enum makes Enum.Parse throw, so that
            // case becomes an exception rather than a null result.
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO) Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO.OK)
            {
                // Null stands for any status other than OK, so the caller must check for it before
                // use.
                return null;
            }

            WsMeisaiData outObject = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

            return outObject;
        }

        /// <summary>
        /// 見積明細情報データの定義情報取得
        /// </summary>
        /// <param name="info">見積明細情報セット</param>
        /// <returns>見積明細情報</returns>
        public async Task<WsMeisaiData> GetMeisaiDataOther(WsMeisaiSelect info)
        {
            var client = EsHttpClient.Instance;
            // This is the same request and status pattern as the method above, sent to the
            // GetMeisaiDataOther operation with its own status enum.
            HttpResponseMessage response = await client.SendRequestAsync<WsMeisaiSelect>(null, "E010_Mitsumori.svc/GetMeisaiDataOther", info);

            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER.OK)
            {
                return null;
            }

            WsMeisaiData outObject = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

            return outObject;
        }

        /// <summary>
        /// 行別明細情報の取得
        /// 見積計算オブジェクトにデータをセットするまで担当する。
        /// </summary>
        /// <param name="kyouryokuGyoushaNo">行別協力業者情報NO</param>
        /// <returns>取得結果ステータス（正常：true  エラー：false）</returns>
        public async Task<bool> GetGyoushabetsuMeisaiList(int? kyouryokuGyoushaNo)
        {
            WsGyoushabetsuMeisaiListPrm sendObject = new WsGyoushabetsuMeisaiListPrm();
            // The request is keyed on the panel's current BUKEN_NO plus the given contractor
            // number, which may be null.
            sendObject.BukenNo = this.Panel.BukenInfo.BUKEN_NO;
            sendObject.KyouryokuGyoushaNo = kyouryokuGyoushaNo;

            var serchResult = await RequestGyoushabetsuMeisaiAsync(sendObject);

            // On a null result the error dialog is owned by Win, and the method returns before
            // MitsumoriCalc is touched, so the previously loaded data stays in place.
            if (serchResult == null)
            {
                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // A new VmMeisaiCalc is built from the whole result and replaces any previous one.
            this.MitsumoriCalc.MeisaiCalc = new VmMeisaiCalc(serchResult);

            if (serchResult.MeisaiKaiList != null)
            {
                // ToList copies the received sequence into a new List, so KaiList does not share
                // the response collection.
                this.MitsumoriCalc.KaiList = serchResult.MeisaiKaiList.ToList();
            }
            else
            {
                // A null MeisaiKaiList becomes an empty list, so KaiList is never null after a
                // successful load.
                this.MitsumoriCalc.KaiList = new List<UdtUchiwakemeisaiKaiJugde>();
            }

            // Resetting ShukeiData on every successful load leaves no summary from an earlier load
            // set.
            this.ShukeiData = null;

            return true;
        }

        /// <summary>
        /// スプレッドの変更をDB書込みするためのオブジェクトに登録し、WCFサービスを経由して書込みを行う。
        /// </summary>
        /// <returns>正常：true  エラー：false</returns>
        public async Task<bool> WriteMeisaiDataAsync()
        {
            KSpreadGrid spread = this.Spread;

            //セルの編集中に画面を閉じようとしたらそのまま値が取得できないので、可能なら編集状態を解除して情報を追加する。(コンボ編集はIsEditingが取れないので、最新の情報にしたい場合は各コントロール側でなんとかする)
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                // The cell edit is committed before the row edit, and both run through the grid's
                // edit commands with no parameter.
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            // The panel performs the actual write, and this method only handles the outcome.
            bool result = await this.Panel.WriteMeisaiDataAsync();

            if (result == false)
            {
                // On failure IsUpdateFlg is left unchanged, so the pending-change state survives a
                // failed write.
                MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // The change flag is cleared only after the panel reports success.
            this.IsUpdateFlg = false;

            return true;
        }

        /// <summary>
        /// 科目別明細情報取得
        /// </summary>
        /// <param name="selectShukeiIndexs"></param>
        /// <param name="selectMeisaiIndexs"></param>
        /// <returns>科目別明細情報</returns>
        public async Task<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>> getKamokubetsuMeisaiListAsync(IList<UdtKamokubetsuShukeiListRet> selectShukeiIndexs, IList<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs)
        {
            var prm = new WsKamokubetsuSelectedMeisaiListPrm();
            // The caller's selection lists are passed through unchanged, with no null or empty
            // check.
            prm.selectShukeiIndexs = selectShukeiIndexs;
            prm.selectMeisaiIndexs = selectMeisaiIndexs;

            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuSelectedMeisaiList", prm);

            var status = ServiceUtility.GetStatus(response);
            // A non-OK status returns null and leaves IsUpdateFlg as it was.
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.OK)
            {
                return null;
            }

            // Only a successful read clears IsUpdateFlg, even though nothing is written here.
            this.IsUpdateFlg = false;
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>>(response);
        }

        /// <summary>
        /// 社内見積科目情報取得
        /// </summary>
        /// <param name="selectShukeiIndexs"></param>
        /// <param name="selectMeisaiIndexs"></param>
        /// <returns>社内見積科目情報</returns>
        public async Task<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>> getKamokubetsuShitaMeisaiListAsync(IList<UdtKamokubetsuShukeiListRet> selectShukeiIndexs, IList<UdtKamokubetsuMeisaiListRet> selectMeisaiIndexs)
        {
            var prm = new WsKamokubetsuShitaSelectedMeisaiList();
            prm.selectShukeiIndexs = selectShukeiIndexs;
            prm.selectMeisaiIndexs = selectMeisaiIndexs;

            var client = EsHttpClient.Instance;
            // This call goes to the GetKamokubetsuShitaSelectedMeisaiList operation with the same
            // two selection lists as the previous method.
            HttpResponseMessage response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuShitaSelectedMeisaiList", prm);

            var status = ServiceUtility.GetStatus(response);
            // This call parses its status with the same enum as getKamokubetsuMeisaiListAsync, so
            // both operations share one set of status values.
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.OK)
            {
                return null;
            }

            this.IsUpdateFlg = false;
            return ServiceUtility.GetResponseObject<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>>(response);
        }

        /// <summary>
        /// 社内見積業者情報取得
        /// </summary>
        /// <param name="KamokuMeisaiDetail"></param>
        /// <returns>社内見積業者情報</returns>
        public async Task<IEnumerable<UdtShitamitsumoriGyoshaInf>> getKamokuShitaMitsumoriGyoshaAsync(IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> KamokuMeisaiDetail)
        {
            var prm = new WsKamokubetsuShitaSelectedGyoshaList();
            // The parameter takes detail rows of the same type that
            // getKamokubetsuShitaMeisaiListAsync returns.
            prm.selectPrm = KamokuMeisaiDetail;

            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokuShitaMitsumoriGyosha", prm);

            var status = ServiceUtility.GetStatus(response);
            // Any status other than OK returns null, and IsUpdateFlg stays as it was.
            if ((ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA), status) != ServiceStatusConstant.E010_GET_SHITA_MITSUMORI_GYOSHA.OK)
            {
                return null;
            }

            this.IsUpdateFlg = false;
            // A successful read clears IsUpdateFlg before the response body is deserialized and
            // returned.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtShitamitsumoriGyoshaInf>>(response);
        }
    }
}
