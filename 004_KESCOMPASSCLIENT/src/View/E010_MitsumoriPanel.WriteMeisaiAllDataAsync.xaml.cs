/*
 * Saves the detail grid's edits to the server and, on success, clears the undo/redo history. Rows
 * marked "U" that have a detail number are gathered along with the rows in the pending-delete
 * list, then posted to the WriteMeisaiAllData service. A failed status is shown in an error
 * dialog. The grid is disabled while saving and re-enabled before each later return.
 */
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
		public async Task<bool> WriteMeisaiAllDataAsync()
		{
			// An UpdateFlg of zero means nothing changed since the last save, so it reports
			// success without calling the server.
			if (meisaiUndoRedo.UpdateFlg == 0)
			{
				return true;
			}
			// The grid is still enabled here, so a failed row-count check can return at once.
			if (!checkRowCount(spreadMeisho, true))
			{
				return false;
			}
			spreadMeisho.IsEnabled = false;
			ICollectionView view = CollectionViewSource.GetDefaultView(spreadMeisho.ItemsSource);
			if (view == null)
			{
				spreadMeisho.IsEnabled = true;
				return true;
			}
			// This query is lazy and reads the view each time it is enumerated.
			IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll> updateList = Enumerable.Where(Enumerable.Cast<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll>(view), (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll i) => i.UPDATE_CD == "U" && i.MEISAI_NO.HasValue);
			if (meisaiUndoRedo.deleteMeisaiAllList.Count > 0)
			{
				updateList = Enumerable.Concat(updateList, meisaiUndoRedo.deleteMeisaiAllList);
				// Concat kept a reference to the old list, so replacing the field does not drop
				// those rows from updateList.
				meisaiUndoRedo.deleteMeisaiAllList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll>();
			}
			// With no edited rows and no deletions the count is zero and the call succeeds without
			// a request.
			if (Enumerable.Count(updateList) == 0)
			{
				spreadMeisho.IsEnabled = true;
				return true;
			}
			EsHttpClient client = EsHttpClient.Instance;
			HttpResponseMessage response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/WriteMeisaiAllData", updateList);
			string status = ServiceUtility.GetStatus(response);
			// The status string is parsed to the enum, and any nonzero value is treated as a
			// failure.
			if ((ServiceStatusConstant.E010_WRITE_MEISAI_ALL_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_MEISAI_ALL_DATA), status) != 0)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.AppendLine(Message.EZ999_006);
				IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtWriteMitsumoriRet> enumerable = ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtWriteMitsumoriRet>>(response);
				// The second message is added only when exactly one result comes back and its
				// ERR_NO is 8115.
				if (enumerable != null && Enumerable.Count(enumerable) == 1)
				{
					int? eRR_NO = Enumerable.First(enumerable).ERR_NO;
					if (eRR_NO == 8115)
					{
						stringBuilder.AppendLine(Message.EE010_007);
					}
				}
				MessageBox.Show(Win, stringBuilder.ToString(), Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
				spreadMeisho.IsEnabled = true;
				return false;
			}
			// Clearing the history and setting UpdateFlg to zero makes the next call return early
			// until new edits arrive.
			meisaiUndoRedo.curIdx = 0;
			meisaiUndoRedo.meisaiSpreadDeleteUndoRedo = new List<List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll>>();
			meisaiUndoRedo.meisaiSpreadUndoRedo = new List<ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll>>();
			meisaiUndoRedo.meisaiNoList = new List<long>();
			spreadMeisho.IsEnabled = true;
			meisaiUndoRedo.CellPositionList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMeisaiUndoRedo.CellPosition>();
			meisaiUndoRedo.TotalKgList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMeisaiUndoRedo.TotalKg>();
			meisaiUndoRedo.UpdateFlg = 0;
			// The method's result is the boolean read from the response body.
			return ServiceUtility.GetResponseObject<bool>(response);
		}

	}
}
