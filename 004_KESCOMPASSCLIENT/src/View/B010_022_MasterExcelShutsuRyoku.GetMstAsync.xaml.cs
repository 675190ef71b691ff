/*
 * Fetches three master lists from server services for a given generation number and hands them to
 * the window's callers. Each method sends its request through the shared EsHttpClient instance,
 * reads the status string from the response, and parses it into that service's own status enum. If
 * the status is ORDER_FAILED or the body deserializes to null, it shows an error dialog and
 * returns null. Otherwise it returns the deserialized list, so callers must check for null before
 * using the result.
 */
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        #region KigakuTaishogaiマスタ取得

        /// <summary>
        /// Nullable sedai_No is passed unchanged as the request payload, so a null generation is
        /// still sent to the service.
        /// </summary>
        public async Task<IEnumerable<UdtMstKigakuTaishogai>> GetMstKigakuTaishogaiAsync(int? sedai_No)
        {
            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(
                this,
                "K0C0_MstKigakuTaishogai.svc/GetMstKigakuTaishogaiList",
                sedai_No);

            var status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status string is not a name in the enum, so an unexpected
            // status raises an exception here. The || short-circuits, so when the status is
            // ORDER_FAILED the body is never deserialized.
            if ((ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI), status) ==
                ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI.ORDER_FAILED ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstKigakuTaishogai>>(response) == null)
            {
                // The list-specific display text is the format string, and message EB010_011 fills
                // its placeholder; the title marks it as a master-fetch error.
                MessageBox.Show(
                    string.Format(
                        Resource.Display.TXT_KG_TAISHOGAI_LIST,
                        Resource.Message.EB010_011),
                    Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                // Null tells the caller the dialog has already been shown, so it should stop
                // without reporting again.
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKigakuTaishogai>>(response);
        }
        #endregion

        #region IshikiShuyakuマスタ取得
        /// <summary>
        /// Same request, status-check and null-on-failure flow as the method above, against the
        /// IshikiShuyaku service and its status enum.
        /// </summary>
        public async Task<IEnumerable<UdtMstIshikiShuyaku>> GetMstIshikiShuyakuAsync(int? sedai_No)
        {
            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(
                this,
                "K0C0_MstIshikiShuyaku.svc/GetMstIshikiShuyakuList",
                sedai_No);

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU), status) ==
                ServiceStatusConstant.K0C0_MST_ISHIKI_SHUYAKU.ORDER_FAILED ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshikiShuyaku>>(response) == null)
            {
                MessageBox.Show(
                    string.Format(
                        Resource.Display.TXT_ISHIKISHUYAKU_LIST,
                        Resource.Message.EB010_011),
                    Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshikiShuyaku>>(response);
        }
        #endregion

        #region KaisoHasuマスタ取得
        /// <summary>
        /// Same flow again for KaisoHasu, with its own status enum and dialog text.
        /// </summary>
        public async Task<IEnumerable<UdtMstKaisoHasu>> GetMstKaisoHasuAsync(int? sedai_No)
        {
            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(
                this,
                "K0C0_MstKaisoHasu.svc/GetMstKaisoHasuList",
                sedai_No);

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0C0_MST_KAISO_HASU)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_KAISO_HASU), status) ==
                ServiceStatusConstant.K0C0_MST_KAISO_HASU.ORDER_FAILED ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstKaisoHasu>>(response) == null)
            {
                MessageBox.Show(
                    string.Format(
                        Resource.Display.TXT_KAISO_HASU_MST,
                        Resource.Message.EB010_011),
                    Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return null;
            }

            // The list is read from the response a second time here, after the check above has
            // found it non-null.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKaisoHasu>>(response);
        }

        #endregion
    }
}
