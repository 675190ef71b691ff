/*
 * Loads master data for this maintenance window from web services, with every request keyed by the
 * value currently selected in sedaiList. Four private fetchers return lists of UdtMstKamoku,
 * UdtMstSaimoku, UdtMstKamokuKensaku and UdtMstSaimokuKensaku, and the getTreeData override stores
 * a UdtShumokuKamokuSaimokuTree sequence in shumokuKamokuTreeData. Each call goes through the
 * EsHttpClient singleton, parses the status string from ServiceUtility.GetStatus into a
 * service-specific enum, and checks that the deserialized body is not null. On failure, each one
 * shows the same error dialog and closes the window, then returns null or false, so callers must
 * test the result before using it.
 */
#region

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_002_KamokuKensakuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// Posts a WsMstShumokuKamokuSaimokuKey to GetMstKamokuList and returns the deserialized
        /// list, or null after the window has been closed.
        /// </summary>
        private async Task<IEnumerable<UdtMstKamoku>> GetMstKamokuList()
        {
            //リクエスト用オブジェクト作成
            EsHttpClient client = EsHttpClient.Instance;
            WsMstShumokuKamokuSaimokuKey shumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            // The unboxing cast throws if nothing is selected or the selected value is not a boxed
            // int, so sedaiList must have a selection before any fetch runs.
            shumokuKamokuSaimokuKey.SEDAI_NO = (int)sedaiList.SelectedValue;
            // Only SEDAI_NO is set; a single parameter entry is sent with all three codes left
            // null.
            UdtShumokuKamokuSaimokuPrm shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm { SHUMOKU_CD = null, KAMOKU_CD = null, SAIMOKU_CD = null };
            shumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm> { shumokuKamokuSaimokuPrm };
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", shumokuKamokuSaimokuKey);

            //ステータス取得
            string status = ServiceUtility.GetStatus(response);

            //科目マスタの取得に失敗した場合は処理終了
            if (ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.MstShumokuListGetFailure == (ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                // The window closes before the null is returned, so the awaiting caller resumes on
                // a window that is already closing.
                this.Close();
                return null;
            }
            // The body is deserialized a second time to produce the result, so each successful
            // call parses the response twice.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);
        }

        /// <summary>
        /// Builds the same key as GetMstKamokuList but calls GetMstSaimokuList and returns a
        /// UdtMstSaimoku sequence; on failure it also returns null after closing the window.
        /// </summary>
        private async Task<IEnumerable<UdtMstSaimoku>> GetMstSaimokuList()
        {
            //リクエスト用オブジェクト作成
            EsHttpClient client = EsHttpClient.Instance;
            WsMstShumokuKamokuSaimokuKey shumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            shumokuKamokuSaimokuKey.SEDAI_NO = (int)sedaiList.SelectedValue;
            UdtShumokuKamokuSaimokuPrm shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm { SHUMOKU_CD = null, KAMOKU_CD = null, SAIMOKU_CD = null };
            shumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm> { shumokuKamokuSaimokuPrm };
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", shumokuKamokuSaimokuKey);

            //ステータス取得
            string status = ServiceUtility.GetStatus(response);

            //細目マスタの取得に失敗した場合は処理終了
            if (ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.MstShumokuListGetFailure == (ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return null;
            }
            // Deserializes the body as UdtMstSaimoku for the returned value.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response);
        }

        /// <summary>
        /// 科目検索マスタ情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamokuKensaku>> GetMstKamokuKensakuList()
        {
            //リクエスト用オブジェクト作成
            EsHttpClient client = EsHttpClient.Instance;
            // These Kensaku services take the bare selected number rather than a key object; the
            // int? always holds a value here, because the cast throws first if there is none.
            int? request = (int)sedaiList.SelectedValue;
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_KamokuKensaku.svc/GetMstKamokuKensakuList", request);

            //ステータス取得
            string status = ServiceUtility.GetStatus(response);

            //科目検索マスタの取得に失敗した場合はエラー表示
            if (ServiceStatusConstant.K0E0_GET_MST_KAMOKU_KENSAKU_LIST.Failure == (ServiceStatusConstant.K0E0_GET_MST_KAMOKU_KENSAKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_KENSAKU_LIST), status) || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamokuKensaku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamokuKensaku>>(response);
        }
        /// <summary>
        /// 細目名検索マスタ情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSaimokuKensaku>> GetMstSaimokuKensakuList()
        {
            //リクエスト用オブジェクト作成
            EsHttpClient client = EsHttpClient.Instance;
            // The request is built the same way as in GetMstKamokuKensakuList; only the endpoint
            // and the status enum differ.
            int? request = (int)sedaiList.SelectedValue;
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_KamokuKensaku.svc/GetMstSaimokuKensakuList", request);
            //ステータス取得
            string status = ServiceUtility.GetStatus(response);

            //細目検索マスタの取得に失敗した場合はエラー表示
            if (ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_KENSAKU_LIST.Failure == (ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_KENSAKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_KENSAKU_LIST), status) || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimokuKensaku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimokuKensaku>>(response);
        }
        /// <summary>
        /// Unlike the list fetchers, the result is kept in a field rather than returned, and the
        /// bool only signals whether loading succeeded.
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            //リクエスト用オブジェクト作成
            EsHttpClient client = EsHttpClient.Instance;
            WsMstShumokuKamokuSaimokuKey shumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            shumokuKamokuSaimokuKey.SEDAI_NO = (int)sedaiList.SelectedValue;
            UdtShumokuKamokuSaimokuPrm shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm { SHUMOKU_CD = null, KAMOKU_CD = null, SAIMOKU_CD = null };
            shumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm> { shumokuKamokuSaimokuPrm };
            // The tree request reuses the key shape of the master-list calls, but it goes to the
            // KamokuKensaku service.
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_KamokuKensaku.svc/GetShuKaSaimokuTree", shumokuKamokuSaimokuKey);

            //ステータス取得
            string status = ServiceUtility.GetStatus(response);

            //種目科目細目ツリーの取得に失敗した場合はエラー表示
            if (ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.GetShumokuKamokuSaimokuTreeDataFailure == (ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), status) || ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                // Returns false rather than null because the window is already closing;
                // shumokuKamokuTreeData is left as it was.
                return false;
            }
            // Stored for other members of the class to read; this is assigned only after both the
            // status check and the null check pass.
            this.shumokuKamokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response);
            return true;
        }
    }
}
