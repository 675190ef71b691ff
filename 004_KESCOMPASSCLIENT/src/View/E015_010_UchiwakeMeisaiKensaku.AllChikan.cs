using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku の一括置換
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// 検索条件に一致する内訳（対象階層0）または明細のすべてを置換し、見積画面を再表示します。
        /// </summary>
        private async Task allChikanUchiMei()
        {
            string requestUri = this.searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0
                ? ServiceConstant.E015_KENSAKU_CHIKAN_GET_CHIKAN_UCHIWAKE_LIST
                : ServiceConstant.E015_KENSAKU_CHIKAN_GET_CHIKAN_MEISAI_LIST;
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, requestUri, this.searchJyoken);
            var status = (ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), ServiceUtility.GetStatus(response));
            if (status == ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.COMMON_ERROR)
            {
                MessageBox.Show(Message.EE015_003, Display.DLG_SEARCH_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            if (status == ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NONE)
            {
                MessageBox.Show(Message.EE015_002, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            await this.MitPanel.RefreshMitsumori();
        }
    }
}
