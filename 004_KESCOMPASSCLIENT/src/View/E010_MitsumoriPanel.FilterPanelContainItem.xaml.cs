// FilterPanelContainItemAsync: whether a filter is applied on the panel.
using Infragistics.Controls.Charts;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Security.Principal;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
		/// <summary>
		/// フィルタリングを実施しているかどうかを返します
		/// </summary>
		private async Task<bool> FilterPanelContainItemAsync(ICollectionView itemsSource, IEnumerable<UdtReadMeisaiAll> infoMeisaiList) {
			// MeisaiNo is left null and DataKBN is sent as the numeric value of DataKbn in text
			// form, so the request carries only the property number and the data kind.
			var wsParam = new WsMeisaiSelect();
			wsParam.BukenNo = this.BukkenNo;
			wsParam.MeisaiNo = null;
			wsParam.DataKBN = ((int)this.DataKbn).ToString();

			// フィルタリングパネルで使用するアイテムを生成
			var response = await EsHttpClient.Instance.SendRequestAsync(null, ServiceConstant.E010_MITSUMORI_GET_FILTER_ITEM_TREE, wsParam);
			// The response holds FilterItem, the list of item names the filter panel uses.
			var wsMeisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

			// フィルタリングパネルのアイテムを取得
			var panelNameList = wsMeisaiData.FilterItem;
			// Returns true as soon as one row's UchiwakeMeisaiName appears in FilterItem, and
			// false when no row matches or infoMeisaiList is empty.
			return infoMeisaiList.Any(
				item => panelNameList.Contains(item.UchiwakeMeisaiName)); // 列名がアイテムに入っている
		}
    }
}
