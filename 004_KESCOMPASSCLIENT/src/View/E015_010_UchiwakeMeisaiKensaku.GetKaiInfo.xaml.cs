/*
 * Builds the kai judgement records for the rows shown in this window and fetches uchiwake and
 * meisai relation data from services. getKaiInfo chooses a path by uchiMeiKbn: uchiwake rows are
 * judged by MitPanel.GetUchiwakeKaiInfo, and meisai rows go through getMeisaiKaiInfo.
 * getMeisaiKaiInfo settles most rows locally against meiKesanClass.MeisaiList and sends only the
 * rest to the CheckUchiwakeMeisaiKai service through checkMitsumoriKai. Every result is appended
 * to mitsumoriCalc.KaiList. A null result means failure, which getKaiInfo turns into false, and
 * vmUchiSearchRet or vmMeiSearchRet must already be filled before it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;


using BRATEFEN;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// サービス:内訳関係情報（緯度経度）取得
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<VmUchiwakeSearchRet>> getUchiwakeRelationData(IEnumerable<UdtKeyBukenUchiwakePrm> keyInfo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            // The window itself is passed as the first argument here, while checkMitsumoriKai
            // passes null instead.
            HttpResponseMessage responseMessage = await client.SendRequestAsync<IEnumerable<UdtKeyBukenUchiwakePrm>>(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetUchiwakeRelationData", keyInfo);

            string responsestatus = ServiceUtility.GetStatus(responseMessage);
            // Any status other than OK returns null, so callers must check for null. Enum.Parse
            // throws when the status string names no member, so an unknown status surfaces as an
            // exception rather than as null.
            if ((ServiceStatusConstant.E010_GET_UCHIWAKE_DATA)(Enum.Parse(typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA), responsestatus)) != ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.OK)
            {
                return null;
            }

            IEnumerable<VmUchiwakeSearchRet> responseData = ServiceUtility.GetResponseObject<IEnumerable<VmUchiwakeSearchRet>>(responseMessage);

            // The deserialized rows are changed in place: each gets UchiwakeZokuseiKeiKbn worked
            // out on the client from its zokusei kbn, kei kbn and tax flag.
            foreach (VmUchiwakeSearchRet data in responseData)
            {
                data.UchiwakeZokuseiKeiKbn = this.MitPanel.DataControl.ZokuseiToZokuseiKei(E010_MitsumoriCommon.DATA_KBN.UCHIWAKE, data.UchiwakeInf.UCHIWAKE_ZOKUSEI_KBN, data.UchiwakeInf.KEI_KBN, data.UchiwakeInf.SHOHIZEI_FLG);
            }

            return responseData;
        }
        /// <summary>
        /// サービス:明細関係情報（緯度経度）取得
        /// </summary>
        /// <param name="keyInfo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<VmMeisaiSearchRet>> getMeisaiRelationData(IEnumerable<UdtKeyMeisaiInfPrm> keyInfo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage responseMessage = await client.SendRequestAsync<IEnumerable<UdtKeyMeisaiInfPrm>>(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetMeisaiRelationData", keyInfo);

            string responsestatus = ServiceUtility.GetStatus(responseMessage);
            // This has the same status handling as the uchiwake call, checked against the meisai
            // status enum.
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA)(Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA), responsestatus)) != ServiceStatusConstant.E010_GET_MEISAI_DATA.OK)
            {
                return null;
            }
            IEnumerable<VmMeisaiSearchRet> responseData = ServiceUtility.GetResponseObject<IEnumerable<VmMeisaiSearchRet>>(responseMessage);

            foreach (VmMeisaiSearchRet data in responseData)
            {
                // Details have no kei or tax flag, so -1 and no tax flag are passed.
                data.MeisaiZokuseiKeiKbn = this.MitPanel.DataControl.ZokuseiToZokuseiKei(E010_MitsumoriCommon.DATA_KBN.MEISAI, data.MeisaiInf.MEISAI_ZOKUSEI_KBN, -1, null);
            }

            return responseData;
        }
        /// <summary>
        /// 内訳明細開判定処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getKaiInfo()
        {
            // If uchiMeiKbn matches neither case, nothing is added and true is still returned.
            switch (uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    // 内訳開判定情報
                    UdtIOUchiwakeInf[] uchiInfs = vmUchiSearchRet.Select(inf => inf.UchiwakeInf).ToArray();
                    // Uchiwake rows are judged entirely by MitPanel; a null result means that step
                    // failed.
                    IEnumerable<UdtUchiwakemeisaiKaiJugde> uchiwakeKaiInfo = await MitPanel.GetUchiwakeKaiInfo(uchiInfs);
                    if (uchiwakeKaiInfo == null)
                    {
                        return false;
                    }

                    // Entries are appended to KaiList and never replace it, so repeated calls add
                    // to the earlier entries.
                    foreach (UdtUchiwakemeisaiKaiJugde info in uchiwakeKaiInfo)
                    {
                        mitsumoriCalc.KaiList.Add(info);
                    }
                    break;
                case UCHIMEI_KBN.MEISAI:
                    // 明細開判定情報
                    UdtIOMeisaiInf[] meisaiInfs = vmMeiSearchRet.Select(inf => inf.MeisaiInf).ToArray();
                    // A null result here means an error dialog has already been shown inside
                    // getMeisaiKaiInfo.
                    IEnumerable<UdtUchiwakemeisaiKaiJugde> meisaiKaiInfo = await getMeisaiKaiInfo(meisaiInfs);
                    if (meisaiKaiInfo == null)
                    {
                        return false;
                    }

                    foreach (UdtUchiwakemeisaiKaiJugde info in meisaiKaiInfo)
                    {
                        mitsumoriCalc.KaiList.Add(info);
                    }
                    break;
            }
            return true;
        }
        /// <summary>
        /// 明細開判定処理
        /// </summary>
        /// <param name="infList"></param>
        private async Task<IEnumerable<UdtUchiwakemeisaiKaiJugde>> getMeisaiKaiInfo(IEnumerable<UdtIOMeisaiInf> infList)
        {
            int repCount;
            List<UdtUchiwakemeisaiKaiJugde> chkInfList = new List<UdtUchiwakemeisaiKaiJugde>();
            List<UdtUchiwakemeisaiKaiJugde> retInfList = new List<UdtUchiwakemeisaiKaiJugde>();
            UdtUchiwakemeisaiKaiJugde info = null;

            foreach (UdtIOMeisaiInf udtInf in infList)
            {
                info = new UdtUchiwakemeisaiKaiJugde();
                info.BUKEN_NO = udtInf.BUKEN_NO;
                info.UCHIWAKE_NO = udtInf.UCHIWAKE_NO;
                // An unsaved row has no MEISAI_NO, so KARI_MEISAI_NO is used as its key instead.
                info.MEISAI_NO = udtInf.MEISAI_NO == null ? udtInf.KARI_MEISAI_NO : udtInf.MEISAI_NO;

                // UPDATE_CDがDは除く
                repCount = meiKesanClass.MeisaiList.Where(A => A.OYA_MEISAI_NO == udtInf.MEISAI_NO && A.OYA_KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO && A.UPDATE_CD != "D").Count();

                // The count takes child rows whose OYA_MEISAI_NO and OYA_KARI_MEISAI_NO both equal
                // this row's raw numbers, without the fallback above. For example, a row with
                // MEISAI_NO 5 and no KARI number, with two children 5/null of which one has
                // UPDATE_CD "D", gives a count of 1 and so a flag of true.
                if (repCount > 0)
                {
                    // バインドされている明細に存在する場合は内訳再作成不可
                    info.KAIHANTEI_FLG = true;
                    retInfList.Add(info);
                }
                else if (udtInf.MEISAI_NO == null)
                {
                    // バインドされておらず、明細番号が無い（＝新規作成時）は内訳再作成不可
                    info.KAIHANTEI_FLG = false;
                    retInfList.Add(info);
                }
                else
                {
                    // バインドされておらず、明細番号がある（＝非表示の明細が存在する場合）は内訳非表示
                    chkInfList.Add(info);
                }
            }

            // This starts as an empty list, so when no row needs the service, only the rows
            // decided locally are returned.
            IEnumerable<UdtUchiwakemeisaiKaiJugde> responseData = new List<UdtUchiwakemeisaiKaiJugde>();
            if (chkInfList.Count > 0)
            {
                // Only rows with a MEISAI_NO and no live children reach the service, which decides
                // their KAIHANTEI_FLG.
                responseData = await checkMitsumoriKai(chkInfList);
                if (responseData == null)
                {
                    // サービス処理内でエラーが起こった場合
                    MessageBox.Show(Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // The failure is reported here, so getKaiInfo simply returns false without
                    // showing a second message.
                    return null;
                }
            }
            // Service results come first and then the locally decided rows, so the order of
            // infList is not kept.
            responseData = responseData.Concat(retInfList).ToArray();

            return responseData;
        }

        /// <summary>
        /// サービス:内訳明細開判定
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtUchiwakemeisaiKaiJugde>> checkMitsumoriKai(IEnumerable<UdtUchiwakemeisaiKaiJugde> info)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage responseMessage = await client.SendRequestAsync<IEnumerable<UdtUchiwakemeisaiKaiJugde>>(null, "E010_Mitsumori.svc/CheckUchiwakeMeisaiKai", info);
            string responsestatus = ServiceUtility.GetStatus(responseMessage);
            // Only an OK status yields the deserialized list; every other status gives null.
            if ((ServiceStatusConstant.E010_CHECK_UCHIWAKE_MEISAI_KAI_JUDGE)(Enum.Parse(typeof(ServiceStatusConstant.E010_CHECK_UCHIWAKE_MEISAI_KAI_JUDGE), responsestatus)) == ServiceStatusConstant.E010_CHECK_UCHIWAKE_MEISAI_KAI_JUDGE.OK)
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakemeisaiKaiJugde>>(responseMessage);
            }
            return null;
        }
    }
}
