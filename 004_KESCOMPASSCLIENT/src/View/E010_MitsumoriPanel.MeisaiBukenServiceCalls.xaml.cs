/*
 * Wraps the estimate panel's web service calls, each made through the shared
 * EsHttpClient.Instance. Every method posts its argument to one endpoint and reads the status
 * string with ServiceUtility.GetStatus. It parses that string into the endpoint's own status enum;
 * on failure it shows an error dialog over Win and returns null or false, otherwise it
 * deserializes the response body. The three loaders read BukenInfo.BUKEN_NO and fill combo box
 * lists on BukenInitData, each with a blank first entry. GetHasuInfoAsync also initializes
 * MitsumoriCalc.HasuKeisan from the rounding detail it receives.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Net.Http;
using System.Windows.Threading;
using Newtonsoft.Json;
using System.Windows.Interop;
using System.Windows.Media.Animation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積画面パネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// 子明細情報をすべて取得する。WebServiceのGetAllChildMeisaiInfをコールします。
        /// </summary>
        /// <param name="udt"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMeisaiInf>> WriteMitsumoriMeisai(IEnumerable<UdtIOMeisaiInf> udt)
        {
            // The detail rows are wrapped in a WsWriteMitsumoriPrm rather than sent as a bare
            // sequence, unlike DeleteMitsumoriMeisai.
            var parameter = new WsWriteMitsumoriPrm();
            parameter.MeisaiInf = udt;

            var client = EsHttpClient.Instance;
            // The request is posted to the GetAllChildMeisaiInf endpoint, and its result is read
            // back as UdtMeisaiInf rows.
            var response = await client.SendRequestAsync<WsWriteMitsumoriPrm>(null, "E010_Mitsumori.svc/GetAllChildMeisaiInf", parameter);
            var status = ServiceUtility.GetStatus(response);
            // Any status other than the enum's default (zero) member counts as failure; a status
            // string that names no member makes Enum.Parse throw instead of showing the dialog.
            if ((ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), status) != default(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA))
            {
                MessageBox.Show(Win, Message.EZ999_011, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // The deserialized sequence is returned as is, so callers must treat null as a failure
            // as well as an empty result.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiInf>>(response);
        }
        /// <summary>
        /// 採用業者をすべて削除する。WebServiceのDeleteAllSaiyoGyoshaをコールします。
        /// </summary>
        /// <param name="udt"></param>
        /// <returns></returns>
        private async Task<bool> DeleteMitsumoriMeisai(IEnumerable<UdtIOMeisaiInf> udt)
        {
            var client = EsHttpClient.Instance;
            // The sequence is posted bare, with no parameter wrapper, and success is judged with
            // the same status enum the write call uses.
            var response = await client.SendRequestAsync<IEnumerable<UdtIOMeisaiInf>>(null, "E010_Mitsumori.svc/DeleteAllSaiyoGyosha", udt);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), status) != default(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA))
            {
                MessageBox.Show(Win, Message.EZ999_011, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Only the status is checked; the response body is never read.
            return true;
        }

        /// <summary>
        /// 見積明細回数を取得する。WebServiceのReadMaxMeisaiKaisoをコールします。
        /// </summary>
        /// <param name="prmList"></param>
        /// <returns></returns>
        private async Task<int?> ReadMaxMeisaiKaiso(IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmList)
        {
            // An empty list returns 0 without a request, so 0 can mean no rows as well as a real
            // count, while null means the call failed. Count() enumerates the sequence once here
            // and again when it is sent.
            if (prmList.Count() == 0)
            {
                return 0;
            }
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm>>(null, "E010_Mitsumori.svc/ReadMaxMeisaiKaiso", prmList);
            var status = ServiceUtility.GetStatus(response);
            // Status is compared with the enum's default member, so every non-default status is an
            // error.
            if ((ServiceStatusConstant.E010_READ_MAX_MEISAI_KAISO)Enum.Parse(typeof(ServiceStatusConstant.E010_READ_MAX_MEISAI_KAISO), status) != default(ServiceStatusConstant.E010_READ_MAX_MEISAI_KAISO))
            {
                MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            var kaisoSu = ServiceUtility.GetResponseObject<UdtKaisoSuRet>(response);
            // The count comes from the KAISO_SU field of the returned UdtKaisoSuRet.
            return kaisoSu.KAISO_SU;
        }
        /// <summary>
        /// 物件単位情報を取得する。WebServiceのGetBukenTaniListをコールします。
        /// </summary>
        /// <returns></returns>
        private async Task<bool> GetBukenTaniAsync()
        {
            // The property number is sent as the request body, typed int?.
            var bukenNo = BukenInfo.BUKEN_NO;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<int?>(null, "K0A0_MstTani.svc/GetBukenTaniList", bukenNo);
            var status = ServiceUtility.GetStatus(response);
            // Only DBエラー stops the load; any other status that parses falls through and the
            // response body is read.
            switch ((ServiceStatusConstant.K0A0_BUKEN_TANI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_BUKEN_TANI), status))
            {
                case ServiceStatusConstant.K0A0_BUKEN_TANI.DBエラー:
                    MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
            }

            var tanis = ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(response);
            List<UdtMstTani> taniList = null;

            // User.config(システムID)の設定によって見積単位の順序を変更
            switch (SystemType)
            {
                // For example, with SystemType 1 the units are ordered by SET_DISP_NO, with 0 by
                // KEN_DISP_NO, and with any other value they keep the order the server returned.
                case 1:
                    taniList = tanis.OrderBy(A => A.SET_DISP_NO).ToList();
                    break;
                case 0:
                    taniList = tanis.OrderBy(A => A.KEN_DISP_NO).ToList();
                    break;
                default:
                    taniList = tanis.ToList();
                    break;
            }

            // 先頭行に空白行を挿入
            taniList.Insert(0, new UdtMstTani());

            // 見積単位入力のコンボボックスに表示するデータを設定
            BukenInitData.TaniList = taniList;

            return true;
        }

        /// <summary>
        /// 端数情報を取得する。WebServiceのGetHasuInfoをコールします。
        /// </summary>
        /// <returns></returns>
        private async Task<bool> GetHasuInfoAsync()
        {
            var bukenNo = BukenInfo.BUKEN_NO;

            var client = EsHttpClient.Instance;
            // The rounding endpoint takes the same property number as the unit and contractor
            // loaders.
            var response = await client.SendRequestAsync<int?>(null, "E010_Mitsumori.svc/GetHasuInfo", bukenNo);
            var status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.E010_GET_HASU_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HASU_INFO), status))
            {
                case ServiceStatusConstant.E010_GET_HASU_INFO.DBエラー:
                    MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
            }

            // 丸めの初期設定
            var ret = ServiceUtility.GetResponseObject<WsHasuInfoRet>(response);

            // 先頭行に空白行を挿入
            var hasuKbnList = ret.HasuKbnList.ToList();
            // Here the blank entry is added before sorting; OrderBy is stable, so it stays ahead
            // of rows whose DISP_NO equals its own.
            hasuKbnList.Insert(0, new UdtMstHasuKbn());

            // 丸め区分入力のコンボボックスに表示するデータを設定
            BukenInitData.HasuKbnList = hasuKbnList.OrderBy(A => A.DISP_NO).ToArray();

            // 丸め区分詳細
            BukenInitData.HasuKbnDetailList = ret.HasuKbnDetailList;

            // 端数計算の初期化
            this.MitsumoriCalc.HasuKeisan.Initialize(BukenInitData.HasuKbnDetailList);

            return true;
        }

        /// <summary>
        /// 協力業者情報を取得する。WebServiceのGetBukenKyouryokuGyoushaListをコールします。
        /// </summary>
        /// <returns></returns>
        private async Task<bool> GetBukenKyouryokuGyoushaAsync()
        {
            var bukenNo = BukenInfo.BUKEN_NO;

            var client = EsHttpClient.Instance;
            // The contractor list comes from the K0A0_MstTani service, not from E010_Mitsumori.
            var response = await client.SendRequestAsync<int?>(null, "K0A0_MstTani.svc/GetBukenKyouryokuGyoushaList", bukenNo);
            var status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA)Enum.Parse(typeof(ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA), status))
            {
                case ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA.DBエラー:
                    MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
            }

            var kyouryokuGyoushaList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKyouryokuGyousha>>(response);

            // A null body returns false without a dialog, unlike a DBエラー status.
            if (kyouryokuGyoushaList == null)
            {
                return false;
            }

            // The list is sorted before the blank row is inserted, so the blank is always at index
            // 0.
            var tmpList = kyouryokuGyoushaList.OrderBy(A => A.DISP_NO).ToList();

            // 先頭行に空白行を挿入
            tmpList.Insert(0, new UdtMstKyouryokuGyousha());

            // 協力業者のコンボボックスに表示するデータを設定
            BukenInitData.KyouryokuGyoushaList = tmpList;

            return true;
        }
    }
}
