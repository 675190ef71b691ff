/*
 * Fetches the simulation detail rows matching the user's selected summary and detail rows. It
 * packs both selections and the current simulation mode into a request, sends it to the E010
 * service, and checks the returned status. Only a success status yields the deserialized list; any
 * other status yields null.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 科目別シミュレーション集計画面の明細リスト取得
        /// </summary>
        /// <param name="selectShukeiIndexs">科目別シミュレーション集計画面の選択情報リスト</param>
        /// <returns>科目別見込の明細リスト</returns>
        private async Task<IEnumerable<UdtReadKamokubetsuMeisaiSimDetailListRet>> getKamokubetsuSelectedSimMeisaiList(
                                                                    IList<UdtKamokubetsuSimShukeiListRet> selectShukeiIndexs,
                                                                    IList<UdtKamokubetsuSimMeisaiListRet> selectMeisaiIndexs)
        {
            var prm = new WsKamokubetsuSelectedMeisaiSimListPrm();
            prm.selectShukeiIndexs = selectShukeiIndexs;
            prm.selectMeisaiIndexs = selectMeisaiIndexs;
            //科目金額チェック機能制定時によるパラメータ追加
            if (SimulationFunc == SIMILATION_FUNC.KAMOKU_TANKA)
            {//科目と科目分類
                // Only the KAMOKU_TANKA mode sends false; every other mode sends true, while
                // MOTO_TEI_KBN gets the same value in both branches.
                prm.TANKA_SOGAKU_FLG = false;
                prm.MOTO_TEI_KBN = this._selectKbn1SelectIndex;
            }
            else
            {
                prm.TANKA_SOGAKU_FLG = true;
                prm.MOTO_TEI_KBN = this._selectKbn1SelectIndex;
            }


            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetKamokubetsuSelectedSimMeisaiList", prm);
            // Enum.Parse throws rather than returning when the status text names no member of the
            // enum.
            string status = ServiceUtility.GetStatus(response);

            //正常時はレスポンスを返却、その他エラーの場合はnullを返却
            if ((E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST)System.Enum.Parse(typeof(E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST), status) == E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.NONE)
            {
                // NONE is the only status treated as success.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtReadKamokubetsuMeisaiSimDetailListRet>>(response);
            }

            // Callers must handle null, since every non-NONE status ends here.
            return null;
        }
    }
}
