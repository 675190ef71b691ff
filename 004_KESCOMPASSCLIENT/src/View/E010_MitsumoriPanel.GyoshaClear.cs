/*
 * Sends delete requests to the server for chosen contractors and for their unit prices, and turns
 * the returned status into a success flag. Both methods post the given detail rows through the
 * shared EsHttpClient instance and parse the status string into the matching status enum. When the
 * status is anything other than SUCCESS, they show one update-error dialog owned by the panel's
 * window. Callers therefore only need to check the returned bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 下見積業者・業者単価のクリア
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 採用業者をクリアする。WebServiceのDeleteAllSaiyoGyoshaをコールします。
        /// </summary>
        /// <param name="detailInfList">クリアする採用業者（採用業者区分・物件No・内訳No）</param>
        /// <returns>true:成功、false:失敗</returns>
        private async Task<bool> ClearAllGyosha(IEnumerable<UdtIOMeisaiInf> detailInfList)
        {
            // An empty list counts as success and makes no server call, so clearing with no
            // contractors selected returns true at once.
            if (detailInfList.Count() == 0)
            {
                return true;
            }
            var response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.E010_DELETE_SAIYO_GYOSHA, detailInfList);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a name in this enum, so an unknown
            // status ends as an exception, not as false.
            if ((ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA)Enum.Parse(typeof(ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA), status) != ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA.SUCCESS)
            {
                MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 採用業者の単価をクリアする。WebServiceのDeleteSaiyoGyoshaTankaをコールします。
        /// </summary>
        /// <param name="selectedDataList">単価をクリアする明細（明細No・採用業者区分・物件No）</param>
        /// <returns>true:成功、false:失敗</returns>
        private async Task<bool> ClearGyoshaTanka(IEnumerable<UdtIOMeisaiInf> selectedDataList)
        {
            // Unlike ClearAllGyosha, this method has no empty-list check, so an empty selection is
            // still sent to the server.
            var response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.E010_DELETE_SAIYO_GYOSHA_TANKA, selectedDataList);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA_TANKA)Enum.Parse(typeof(ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA_TANKA), status) != ServiceStatusConstant.E010_DELETE_SAIYO_GYOSHA_TANKA.SUCCESS)
            {
                MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }
    }
}
