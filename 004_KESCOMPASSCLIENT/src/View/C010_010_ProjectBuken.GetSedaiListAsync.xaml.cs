/*
 * Fetches generation lists, kagami yokosho data, buken tani lists and hanyo names from web
 * services for this window, and writes kagami yokosho data back. Every method follows the same
 * sequence: send one request through the shared EsHttpClient.Instance, read the status string,
 * parse it into a service-specific status enum and compare it with that enum's ERROR member. On
 * ERROR the fetch methods return null, and the write method returns RESULT.ERROR. Enum.Parse
 * throws if the status string is null or names no enum member, so an unexpected status surfaces as
 * an exception rather than as null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// Posts the buken info to the shiten mitsumori generation service. The status is read
        /// through the Z010_GET_MASTER_SEDAI_LIST enum, and the response body is deserialized only
        /// when that status is not ERROR.
        /// </summary>
        private async Task<IEnumerable<UdtSedaiKanriRet>> GetShitenMitsumoriSedaiListAsync(UdtBukenInf bukenInf)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage httpResponse;
            string status;

            httpResponse = await
                client.SendRequestAsync(this, "Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri", bukenInf);

            status = ServiceUtility.GetStatus(httpResponse);

            if ((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), status)
               == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(httpResponse);
        }

        /// <summary>
        /// Requests the generation list with the fixed argument 26. The overload below sends a
        /// caller-supplied value instead.
        /// </summary>
        private async Task<IEnumerable<UdtSedaiRet>> GetSedaiListAsync()
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage httpResponse;
            string status;

            httpResponse = await
                client.SendRequestAsync(this, "Z010_Sedai.svc/GetSedaiList", (int?)26);

            status = ServiceUtility.GetStatus(httpResponse);
            // The body is deserialized before the status check, but on ERROR this object is
            // discarded and the method returns null.
            IEnumerable<UdtSedaiRet> sedaiList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(httpResponse);
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status)
                == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.ERROR)
            {
                return null;
            }

            return sedaiList;
        }

        /// <summary>
        /// Returns null when the status is ERROR or when the body deserializes to null. Otherwise
        /// the body is deserialized a second time for the return value, so callers get a non-null
        /// sequence or null.
        /// </summary>
        private async Task<IEnumerable<UdtSedaiRet>> GetSedaiListAsync(int mstKbn)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage httpResponse;
            string status;

            httpResponse = await
                client.SendRequestAsync(this, "Z010_Sedai.svc/GetSedaiList", (int?)mstKbn);

            status = ServiceUtility.GetStatus(httpResponse);

            if ((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), status)
                == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(httpResponse) == null)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(httpResponse);
        }

        /// <summary>
        /// Returns null on an ERROR status; otherwise it returns the deserialized WsKagamiYokosho,
        /// which may still be null if the body holds none.
        /// </summary>
        private async Task<WsKagamiYokosho> GetKagamiYokoshoAsync(UdtIOProjectBukenInf_List ioPbInf)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage httpResponse;
            string status;

            httpResponse = await
                client.SendRequestAsync(this, "C031_KagamiYokosho.svc/GetKagamiYokosho", ioPbInf);

            status = ServiceUtility.GetStatus(httpResponse);
            if ((ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO), status)
                == ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.ERROR)

            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsKagamiYokosho>(httpResponse);
        }

        private async Task<CommonConstant.RESULT> SetKagamiYokoshoAsync(WsKagamiYokosho kagamiYokosho)
        {
            // Replaces the caller's ioProjectBukenInf with the result of GetCopy() before sending,
            // so the change is visible on the passed object. Both kagamiYokosho and its
            // ioProjectBukenInf must be non-null, or this line throws.
            kagamiYokosho.ioProjectBukenInf = kagamiYokosho.ioProjectBukenInf.GetCopy();

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage httpResponse;
            string status;

            httpResponse = await
                client.SendRequestAsync(this, "C031_KagamiYokosho.svc/WriteKagamiYokosho", kagamiYokosho);

            status = ServiceUtility.GetStatus(httpResponse);
            // Any status other than ERROR counts as success, and the response body is never read.
            if ((ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO)Enum.Parse(typeof(ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO), status) == ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO.ERROR)
            {
                return CommonConstant.RESULT.ERROR;
            }

            return CommonConstant.RESULT.SUCCESS;
        }

        /// <summary>
        /// マスター情報を取得します。
        /// </summary>   
        /// <returns>マスター情報</returns>
        private async Task<IEnumerable<UdtMstTani>> GetBukenTaniListAsync(int? bukenNo)
        {
            // Unlike the other fetches, a failure here also notifies the user and shuts the window
            // down.
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage httpResponse;
            string status;

            httpResponse =
                await client.SendRequestAsync(
                            this
                          , "K0A0_MstTani.svc/GetBukenTaniList"
                          , bukenNo);


            status = ServiceUtility.GetStatus(httpResponse);

            // An ERROR status and an empty (null) body are treated as the same failure.
            if ((ServiceStatusConstant.K0A0_BUKEN_TANI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_BUKEN_TANI), status)
                == ServiceStatusConstant.K0A0_BUKEN_TANI.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(httpResponse) == null)
            {
                // Shows a modal error box and waits for OK before closing the window.
                MessageBox.Show(Resource.Message.EZ999_003,
                                Resource.Display.DLG_GET_MASTER_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                // The window is closed before the null return reaches the caller, so the caller
                // should stop any further work when it receives null.
                Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(httpResponse);
        }

        /// <summary>
        /// 汎用名称を取得します。
        /// </summary>
        /// <returns>汎用名称情報</returns>

        private async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameListAsync(List<UdtHanyoNamePrm> hanyoNamePrmList)
        {
            // Wraps the caller's parameter list in a request object; the list is assigned by
            // reference, not copied.
            WsHanyoMeisho yohanyoMeishoPrm = new WsHanyoMeisho();
            yohanyoMeishoPrm.HanyoMeishoList = hanyoNamePrmList;
            // The option code from KengenUtility is sent with every hanyo name request.
            yohanyoMeishoPrm.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage httpResponse;
            string status;

            httpResponse = await
                client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", yohanyoMeishoPrm);

            status = ServiceUtility.GetStatus(httpResponse);
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }


            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(httpResponse);
        }
    }
}
