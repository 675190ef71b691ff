/*
 * Loads master data for a maintenance screen from web services and saves its edits back.
 * SearchBaseDataAsync fills buzaiTekiyoList, and SearchDataAsync fills treeData. SearchDataAsync
 * also hooks change events on each loaded item, sets the next provisional number kariBuzaiKaisoNo
 * and clears the pending-deletion list. UpdateAsync reads the updateFlgForTree and
 * updateFlgForSpread flags and writes the tree table before the detail table. When either load
 * fails, the user sees an error and the window is closed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部材解訪マスタメンテナンスの画面クラスです。
    /// </summary>
    public partial class K0E0_030_BuzaiKaisoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region メソッド

        /// <summary>
        /// 部材適用情報を一括取得します。
        /// </summary>
        /// <returns>処理が正常に実行されたかどうかを示す値。</returns>
        private async Task<bool> SearchBaseDataAsync()
        {
            var httpClient = EsHttpClient.Instance;
            var meishoTekiyo = new WsMstMeishoTekiyoKey();
            // The request carries a list with exactly one default-constructed parameter object.
            meishoTekiyo.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm> { new UdtMeishoTekiyoPrm() };

            var response = await httpClient.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiTekiyoInfoList", meishoTekiyo);
            var status = ServiceUtility.GetStatus(response);
            // The status string is parsed by name into the enum, and Enum.Parse throws when the
            // name is not a member. The call also fails when the response body does not yield a
            // list.
            if ((ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(response) == null)
            {
                // On failure the error is shown, the window is closed and false is returned, so
                // the caller must stop its loading sequence.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                //画面を閉じる
                Close();
                return false;
            }

            //部材適用情報を取得
            buzaiTekiyoList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(response);
            return true;
        }

        /// <summary>
        /// 部材解訪情報を取得します。
        /// </summary>
        /// <returns>処理が正常に実行されたかどうかを示す値。</returns>
        private async Task<bool> SearchDataAsync()
        {
            var httpClient = EsHttpClient.Instance;
            // Unlike the base-data request, this call sends no request object.
            var response = await httpClient.SendRequestAsync(this, "K0E0_MstBuzaiKaiso.svc/GetMstBuzaiKaiso");
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO), status) == ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiKaiso>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                //画面を閉じる
                Close();
                return false;
            }

            // 部材解訪を取得
            treeData = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiKaiso>>(response).ToList();

            //変更通知イベントを設定する
            foreach (var buzaiKaiso in treeData)
            {
                // Only items present at load time are subscribed here, so edits to them reach
                // buzaiKaiso_PropertyChanged.
                buzaiKaiso.PropertyChanged += new PropertyChangedEventHandler(buzaiKaiso_PropertyChanged);
            }

            // Numbering for new levels starts one past the largest loaded BUZAI_KAISO_NO, e.g.
            // loaded numbers 3, 7 and 12 give 13. An empty list counts as a largest number of 0,
            // so the first new level gets 1.
            kariBuzaiKaisoNo = (treeData.Select(item => item.BUZAI_KAISO_NO).DefaultIfEmpty(0).Max()) + 1;

            // 削除対象の部材解訪詳細を初期化
            deleteBuzaiKaisoDetailList = new ObservableCollection<UdtMstBuzaiKaisoDetail>();

            // Returning true means treeData, the provisional number and the emptied deletion list
            // were all set together.
            return true;
        }

        /// <summary>
        /// 登録・更新・削除処理を行います。
        /// </summary>
        /// <returns>処理が正常に実行されたかどうかを示す値。</returns>
        public async Task<bool> UpdateAsync()
        {
            // Detail rows with a required field missing are confirmed before either table is
            // written, so Cancel leaves both tables untouched.
            if (updateFlgForSpread && checkBuzaiKaisoDetailHisu() > 0)
            {
                // OK continues with the save, while Cancel returns false before any service call.
                if (MessageBox.Show(Resource.MstMessage.QK011_001, Resource.Display.DLG_CONFIRM, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }

            // The tree table is written first, and if that write fails, the method returns false
            // so the detail table is never written.
            if (updateFlgForTree)
            {
                // 更新処理
                if (!await updateMstBuzaiKaiso())
                {
                    return false;
                }
            }

            // The detail update runs only after the tree update succeeded or was not needed.
            if (updateFlgForSpread)
            {
                // 詳細更新処理
                if (!await updateMstBuzaiKaisoDetail())
                {
                    return false;
                }
            }

            // The method also returns true when neither flag is set and nothing was sent.
            return true;
        }

        #endregion // メソッド

    }
}
