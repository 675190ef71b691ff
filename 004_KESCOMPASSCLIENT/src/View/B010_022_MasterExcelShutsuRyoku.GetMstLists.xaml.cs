/*
 * Fetches master tables from web services for the master Excel output window, with one async
 * method per table. Each method sends a request through the shared EsHttpClient instance, passing
 * the window itself. It then parses the returned status string into that service's status enum and
 * reads the typed list out of the response. When the status marks failure or the list is null, it
 * shows an error dialog naming the table and returns null, so callers must treat null as a failure
 * the user has already been told about. Enum.Parse throws when the status text matches no enum
 * member, and that exception reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using Constants = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using DataObject = K_ESCOMPASS_COMMON_LIB.DataObject;
using EsClient = K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using SaveFileDialog = Microsoft.Win32.SaveFileDialog;
using Microsoft.Win32;
using Common = K_ESCOMPASS_CLIENT.Common;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        #region メソッド
        /// <summary>
        /// （種目科目細目マスタ）細目情報抽出
        /// </summary>
        public async Task<IEnumerable<DataObject.UserDataType.UdtMstSaimoku>> GetMstSaimokuList(int? sedai_No)
        {
            var http = EsHttpClient.Instance;
            var key = new DataObject.WebService.WsMstShumokuKamokuSaimokuKey();
            // sedai_No.Value throws InvalidOperationException when sedai_No is null, so unlike
            // GetMstKamokuList this method needs a generation number.
            key.SEDAI_NO = sedai_No.Value;
            var mstSaimoku = new DataObject.UserDataType.UdtShumokuKamokuSaimokuPrm();
            // The key carries a one-element parameter array holding a newly constructed
            // UdtShumokuKamokuSaimokuPrm with no properties set, sent alongside SEDAI_NO.
            key.ShumokuKamokuSaimokuPrm = new[] { mstSaimoku };
            var response = await http.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", key);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // The || short-circuits: on ERROR the response object is never read, otherwise
            // GetResponseObject runs here and again on the return line. Only ERROR or a null list
            // fails, so any other status with an empty but non-null list counts as success.
            if ((Constants.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(Constants.K0E0_GET_MST_SAIMOKU_LIST), status) == Constants.K0E0_GET_MST_SAIMOKU_LIST.ERROR || BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstSaimoku>>(response) == null)
            {
                // The dialog text formats the table's display name with message EB010_011 under
                // the shared master-fetch error title, the same message and title every method
                // here uses.
                System.Windows.MessageBox.Show(string.Format(Resource.Display.TXT_SHU_KA_SAI_MOKU_MST, Resource.Message.EB010_011), Resource.Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstSaimoku>>(response);
        }

        /// <summary>
        /// (科目マスタ）科目情報検索
        /// </summary>
        public async Task<IEnumerable<DataObject.UserDataType.UdtMstKamoku>> GetMstKamokuList(int? sedai_No)
        {
            var http = EsHttpClient.Instance;
            var key = new DataObject.WebService.WsMstShumokuKamokuSaimokuKey();
            // The nullable is assigned as-is, so a null generation is sent instead of throwing as
            // in GetMstSaimokuList, and no parameter array is attached.
            key.SEDAI_NO = sedai_No;
            var response = await http.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", key);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // The check matches GetMstSaimokuList but uses the kamoku status enum. It reuses the
            // TXT_SHU_KA_SAI_MOKU_MST display text, so failures of the two services show the same
            // dialog.
            if ((Constants.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(Constants.K0E0_GET_MST_KAMOKU_LIST), status) == Constants.K0E0_GET_MST_KAMOKU_LIST.ERROR || BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstKamoku>>(response) == null)
            {
                System.Windows.MessageBox.Show(string.Format(Resource.Display.TXT_SHU_KA_SAI_MOKU_MST, Resource.Message.EB010_011), Resource.Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstKamoku>>(response);
        }

        /// <summary>
        /// （単位マスタ）単位情報検索
        /// </summary>
        public async Task<IEnumerable<DataObject.UserDataType.UdtMstTani>> GetMstTaniList()
        {
            var http = EsHttpClient.Instance;
            // No key or body is sent, so the whole unit master is requested with no generation
            // filter.
            var response = await http.SendRequestAsync(this, "K0A0_MstTani.svc/GetMstTaniList");

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Failure means an ERROR status or a null list, as in the methods above. An empty list
            // is returned to the caller unchanged.
            if ((Constants.K0A0_MST_TANI)Enum.Parse(typeof(Constants.K0A0_MST_TANI), status) == Constants.K0A0_MST_TANI.ERROR || BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstTani>>(response) == null)
            {
                System.Windows.MessageBox.Show(string.Format(Resource.Display.TXT_TANI_MST, Resource.Message.EB010_011), Resource.Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstTani>>(response);
        }

        /// <summary>
        /// （単位変換マスタ）変換情報マスタ取得
        /// </summary>
        public async Task<IEnumerable<DataObject.UserDataType.UdtMstTaniHenkan>> GetMstTaniHenkanList()
        {
            var http = EsHttpClient.Instance;
            // Like GetMstTaniList, this request has no body and so no generation filter.
            var response = await http.SendRequestAsync(this, "K0A0_MstTaniHenkan.svc/GetMstTaniHenkanList");

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            if ((Constants.K0A0_MST_TANI_HENKAN)Enum.Parse(typeof(Constants.K0A0_MST_TANI_HENKAN), status) == Constants.K0A0_MST_TANI_HENKAN.ERROR || BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstTaniHenkan>>(response) == null)
            {
                System.Windows.MessageBox.Show(string.Format(Resource.Display.TXT_TANI_HENKAN_MST, Resource.Message.EB010_011), Resource.Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstTaniHenkan>>(response);
        }

        /// <summary>
        /// 労務単価マスタ情報検索
        /// </summary>
        public async Task<IEnumerable<DataObject.UserDataType.UdtMstRomuTanka>> GetMstRomuTankaList(int? sedai_No)
        {
            var http = EsHttpClient.Instance;
            // The nullable generation number itself is the request body here, with no key object
            // wrapping it.
            var response = await http.SendRequestAsync(this, "K0E0_MstRomuTanka.svc/GetMstRomuTankaList", sedai_No);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // A status name missing from K0E0_MST_ROMU_TANKA makes Enum.Parse throw before the
            // null check runs.
            if ((Constants.K0E0_MST_ROMU_TANKA)Enum.Parse(typeof(Constants.K0E0_MST_ROMU_TANKA), status) == Constants.K0E0_MST_ROMU_TANKA.ERROR || BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstRomuTanka>>(response) == null)
            {
                System.Windows.MessageBox.Show(string.Format(Resource.Display.TXT_ROMU_TN_MST, Resource.Message.EB010_011), Resource.Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstRomuTanka>>(response);
        }
        /// <summary>
        /// 夜間区分マスタ情報取得
        /// </summary>
        public async Task<IEnumerable<DataObject.UserDataType.UdtMstYakanKbn>> GetMstYakanKbnList(int? sedai_No)
        {
            var http = EsHttpClient.Instance;
            // As with GetMstRomuTankaList, the bare nullable generation number is posted as the
            // body.
            var response = await http.SendRequestAsync(this, "K0C0_MstYakanKbn.svc/GetMstYakanKbnList", sedai_No);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            if ((Constants.K0C0_MST_YAKAN_KBN)Enum.Parse(typeof(Constants.K0C0_MST_YAKAN_KBN), status) == Constants.K0C0_MST_YAKAN_KBN.ERROR || BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstYakanKbn>>(response) == null)
            {
                // The dialog is built from TXT_YAKAN_KBN_LIST, and the message and title match the
                // other methods.
                System.Windows.MessageBox.Show(string.Format(Resource.Display.TXT_YAKAN_KBN_LIST, Resource.Message.EB010_011), Resource.Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstYakanKbn>>(response);
        }
        /// <summary>
        /// 対象外マスタ情報取得
        /// </summary>
        public async Task<IEnumerable<DataObject.UserDataType.UdtMstKigakuTaishogai>> GetMstKigakuTaishogaies(int? sedai_No)
        {
            try
            {
                var http = EsHttpClient.Instance;
                // The same bare sedai_No body is used as in the two methods above.
                var response = await http.SendRequestAsync(this, "K0G0_MstKigakuTaishogai.svc/GetMstKigakuTaishogaiList", sedai_No);

                var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
                // Unlike the other methods, which fail only on ERROR, this check rejects every
                // status other than NORMAL. Any other member of this enum therefore also produces
                // the dialog and a null result.
                if ((Constants.K0G0_MST_KIGAKU_TAISHOGAI)Enum.Parse(typeof(Constants.K0G0_MST_KIGAKU_TAISHOGAI), status) != Constants.K0G0_MST_KIGAKU_TAISHOGAI.NORMAL || BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstKigakuTaishogai>>(response) == null)
                {
                    System.Windows.MessageBox.Show(string.Format(Resource.Display.TXT_KIGAKU_MST, Resource.Message.EB010_011), Resource.Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    return null;
                }
                // GetResponseObject is read a second time for the return value, after the check
                // above has shown it is non-null.
                return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataObject.UserDataType.UdtMstKigakuTaishogai>>(response);
            }
            catch (System.Exception ex)
            {
                // The bare throw rethrows with the original stack trace. Exceptions from the
                // request or from Enum.Parse reach the caller just as they would without the try
                // block.
                throw;
            }
        }
        #endregion メソッド
    }
}
