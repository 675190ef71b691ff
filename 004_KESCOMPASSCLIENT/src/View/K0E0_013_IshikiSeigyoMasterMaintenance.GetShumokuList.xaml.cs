/*
 * Loads master data for one sedai from the web services: the shumoku, kamoku and saimoku lists,
 * the combined shumoku/kamoku/saimoku tree, and the ishiki seigyo list. Every method follows the
 * same steps: build a request, send it through the shared EsHttpClient instance, parse the
 * returned status into that endpoint's enum, and read the response body. On success the list
 * methods return the body, and getTreeData stores it in shumokuKamokuSaimokuTreeData. On any
 * failure each method shows the same error dialog and closes this window, returning null or false.
 * getTreeData and GetIshikiSeigyoList read the sedai from sedaiList, so a value must be selected
 * before they are called.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_013_IshikiSeigyoMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_013_IshikiSeigyoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// Requests the shumoku master list for the given sedai, returning the deserialized
        /// collection or, after showing the error dialog and closing the window, null.
        /// </summary>
        async private System.Threading.Tasks.Task<IEnumerable<UdtMstShumoku>> GetShumokuList(int sedai)
        {
            var httpClient = EsHttpClient.Instance;

            // The key carries the sedai plus exactly one parameter entry whose three codes are all
            // null; GetKamokuList, GetSaimokuList and getTreeData send the same shape.
            var wSKey = new WsMstShumokuKamokuSaimokuKey();
            wSKey.SEDAI_NO = sedai;
            var wSPrm = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            wSKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { wSPrm };

            // The window itself is passed to SendRequestAsync together with the relative service
            // path.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", wSKey);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is null or not a member name, so such a
            // status raises an exception instead of reaching the error dialog. Success needs both
            // a non-ERROR status and a non-null body.
            if ((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) != ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.ERROR && ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response) != null)
            {
                // The response body is read a second time here, after the null check above.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);
            }
            else
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Closing the window does not stop this method, so the awaiting caller still
                // receives null and must check for it.
                this.Close();
                return null;
            }
        }
        /// <summary>
        /// Same steps as GetShumokuList, against the kamoku list endpoint and its own status enum.
        /// </summary>
        async private System.Threading.Tasks.Task<IEnumerable<UdtMstKamoku>> GetKamokuList(int sedai)
        {
            var httpClient = EsHttpClient.Instance;

            var wSKey = new WsMstShumokuKamokuSaimokuKey();
            wSKey.SEDAI_NO = sedai;
            var wSPrm = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            wSKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { wSPrm };

            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", wSKey);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), status) != ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.ERROR && ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) != null)
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);
            }
            else
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
        }
        /// <summary>
        /// Same steps as GetShumokuList, against the saimoku list endpoint and its own status enum.
        /// </summary>
        async private System.Threading.Tasks.Task<IEnumerable<UdtMstSaimoku>> GetSaimokuList(int sedai)
        {
            var httpClient = EsHttpClient.Instance;

            var wSKey = new WsMstShumokuKamokuSaimokuKey();
            wSKey.SEDAI_NO = sedai;
            var wSPrm = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            wSKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { wSPrm };

            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", wSKey);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), status) != ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.ERROR && ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response) != null)
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response);
            }
            else
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
        }

        /// <summary>
        /// Fetches the tree for the sedai selected in sedaiList and keeps it in
        /// shumokuKamokuSaimokuTreeData instead of returning it. True means the field was
        /// refreshed, and false means the dialog was shown and the window closed.
        /// </summary>
        public override async System.Threading.Tasks.Task<bool> getTreeData()
        {

            var httpClient = EsHttpClient.Instance;

            var wSKey = new WsMstShumokuKamokuSaimokuKey();
            // Unboxing SelectedValue throws a NullReferenceException when nothing is selected, and
            // an InvalidCastException when the value is not a boxed int.
            wSKey.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            var wSPrm = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            wSKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { wSPrm };

            // This request goes to the ishiki seigyo service, not to the shumoku service used by
            // the three list methods.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstIshikiSeigyo.svc/GetMstShuKaSaimokuTree", wSKey);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), status) != ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.ERROR && ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response) != null)
            {
                // The field is assigned only on success, so after a failure it keeps whatever
                // value it held before.
                shumokuKamokuSaimokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response);
                return true;
            }
            else
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return false;
            }
        }

        /// <summary>
        /// Requests the ishiki seigyo master list for the sedai selected in sedaiList, with the
        /// same null-on-failure contract as the list methods above.
        /// </summary>
        async private System.Threading.Tasks.Task<IEnumerable<UdtMstIshikiSeigyo>> GetIshikiSeigyoList()
        {
            var httpClient = EsHttpClient.Instance;

            // Unlike the other requests, the body is the bare sedai rather than a key object.
            // SelectedValue is unboxed to int and then wrapped as int?, so the payload is sent as
            // a nullable int.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstIshikiSeigyo.svc/GetMstIshikiSeigyoList", (int?)(int)this.sedaiList.SelectedValue);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_GET_MST_ISHIKI_SEIGYO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_ISHIKI_SEIGYO_LIST), status) != ServiceStatusConstant.K0E0_GET_MST_ISHIKI_SEIGYO_LIST.ERROR && ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshikiSeigyo>>(response) != null)
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshikiSeigyo>>(response);
            }
            else
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // As in the other methods, the window closes before null is returned to the
                // caller.
                this.Close();
                return null;
            }
        }
    }
}
