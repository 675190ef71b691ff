// Breakdown copy request (CopyUchiwakeMeisaiDataAsync) and the breakdown move check canMoveUchiwakeAsync.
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
using CLIB = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using SHORI_MODE = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
		/// <summary>
		/// Builds the copy request from the panel state, posts it to the CopyUchiwakeMeisaiData
		/// service and returns false on any non-success status. On success it moves a pending
		/// OyaKariMeisaiNo into OyaMeisaiNo, clears the undo/redo history and returns true. A
		/// status string that is not a member name of the status enum makes Enum.Parse throw rather
		/// than return false.
		/// </summary>
		public async Task<bool> CopyUchiwakeMeisaiDataAsync(WsCopyUchiwakeMeisai info)
		{
			// Only panels that pass WhereNoOutput are counted, and the count goes into the request
			// as panelCount.
			IList<DObjMitsumoriPanel> panels = Enumerable.ToList(Enumerable.Where(Win.PanelList, WhereNoOutput));
			info.panelCount = Enumerable.Count(panels);
			// On a WIDE system with the KCR option, more than one panel is sent as -1 in place of
			// the count. For example, 3 panels are sent as -1, while 1 panel stays 1.
			if (((App)Application.Current).SystemType == CLIB.OPTION_SYSTEM_TYPE.WIDE && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KCR)
			{
				int? panelCount = info.panelCount;
				if (panelCount > 1)
				{
					info.panelCount = -1;
				}
			}
			// Option_Cd is forced to 0 on whichever write-parameter objects are present; a null
			// one is skipped.
			if (info.AfterWriteMitsumoriPrm != null)
			{
				info.AfterWriteMitsumoriPrm.Option_Cd = 0;
			}
			if (info.WsWriteMitsumoriPrm != null)
			{
				info.WsWriteMitsumoriPrm.Option_Cd = 0;
			}
			EsHttpClient client = EsHttpClient.Instance;
			HttpResponseMessage response = await client.SendRequestAsync(null, "E010_Mitsumori.svc/CopyUchiwakeMeisaiData", info);
			string status = ServiceUtility.GetStatus(response);
			// Only the enum member whose value is zero counts as success. Any other status returns
			// false before OyaMeisaiNo or the undo history is touched.
			if ((ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA), status) != 0)
			{
				return false;
			}
			WsCopyUchiwakeMeisai result = ServiceUtility.GetResponseObject<WsCopyUchiwakeMeisai>(response);
			if (result != null)
			{
				// Enumerable.First throws if no entry of WsWriteMitsumoriRet passes
				// WhereOutputPanel. The temporary number is cleared once the real one is taken.
				if (OyaKariMeisaiNo.HasValue)
				{
					OyaMeisaiNo = Enumerable.First(Enumerable.Select(Enumerable.Where(result.WsWriteMitsumoriRet, WhereOutputPanel), SelectOyaMeisaiNo));
					OyaKariMeisaiNo = null;
				}
			}
			// This line is reached only after a successful copy, so a failed request keeps the
			// undo/redo history.
			mitUndoRedo.Reset();
			return true;
		}

		/// <summary>
		/// Judges locally only when the panel is editable, TREE_LEVEL is not 0 and the old node's
		/// UCHIWAKE_NO equals the new parent number; every other case asks the server through
		/// getCanMoveUchiwakeDataAsync. Lifted comparisons matter here: a null TREE_LEVEL passes
		/// "!= 0", and two null numbers count as equal.
		/// </summary>
		private async Task<CAN_MOVE_UCHIWAKE_MEISAI> canMoveUchiwakeAsync(UdtReadBeshiOyaTreeRet udtTree, UdtReadBeshiOyaTreeRet oldTree)
		{
			if (!IsReadOnly)
			{
				int? treeLevel = udtTree.TREE_LEVEL;
				if (treeLevel != 0 && oldTree != null && oldTree.UCHIWAKE_NO == udtTree.OYA_UCHIWAKE_NO)
				{
					KSpreadGrid targetSpread = spread;
					// Prefers the confirmed UCHIWAKE_NO and falls back to KARI_UCHIWAKE_NO.
					long? kanriNo = udtTree.UCHIWAKE_NO.HasValue ? udtTree.UCHIWAKE_NO : udtTree.KARI_UCHIWAKE_NO;
					VmUchiwakeView uchiwakeView = DataControl.GetMainViewByKanriNo(targetSpread, kanriNo, false) as VmUchiwakeView;
					if (uchiwakeView == null)
					{
						// Since both numbers are equal here, this returns NG when they are set;
						// when both are null, the server decides.
						if (oldTree.UCHIWAKE_NO.HasValue || udtTree.OYA_UCHIWAKE_NO.HasValue)
						{
							return CAN_MOVE_UCHIWAKE_MEISAI.NG;
						}
						return await getCanMoveUchiwakeDataAsync(udtTree.UCHIWAKE_NO);
					}
					CAN_MOVE_UCHIWAKE_MEISAI judge = judgeCanMoveUchiwake(uchiwakeView.UchiwakeKihon, Enumerable.ToArray(uchiwakeView.UchiwakeDetail.Values));
					// An OK result is refined. OK_SELECT is returned only in NORMAL mode with
					// ShowKaisoMenuFlg set, no kai breakdown and UCHIWAKE_SHUBETSU_KBN equal to 3.
					if (!IsReadOnly && judge == CAN_MOVE_UCHIWAKE_MEISAI.OK)
					{
						if (ShoriMode != SHORI_MODE.NORMAL || !ShowKaisoMenuFlg)
						{
							return CAN_MOVE_UCHIWAKE_MEISAI.OK;
						}
						if (MitsumoriCalc.HasKaiUchiwake(uchiwakeView.UchiwakeKihon))
						{
							return CAN_MOVE_UCHIWAKE_MEISAI.OK;
						}
						int? shubetsuKbn = udtTree.UCHIWAKE_SHUBETSU_KBN;
						if (shubetsuKbn == 3)
						{
							return CAN_MOVE_UCHIWAKE_MEISAI.OK_SELECT;
						}
						return CAN_MOVE_UCHIWAKE_MEISAI.OK;
					}
					// Any result other than OK is passed back unchanged.
					return judge;
				}
			}
			return await getCanMoveUchiwakeDataAsync(udtTree.UCHIWAKE_NO);
		}
    }
}
