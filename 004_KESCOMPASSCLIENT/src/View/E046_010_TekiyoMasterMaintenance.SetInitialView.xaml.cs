/*
 * Loads the master data this maintenance window needs from the web service. setInitialView fixes
 * the generation in sedaiList (in reference mode, to MstSedai) and derives a subject-adoption
 * generation from the generation-management detail master. It then fetches the classification tree
 * into shumokuKamokuTreeData. GetShumokuKamokuList and getMstKenTekiyoList fill
 * shiborikomiKamokuList and mstKenTekiyoList the same way. On an error each method shows the
 * master-error dialog, closes the window and returns false, so callers should stop on false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;

using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E046_010_TekiyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
	{
		/// ==========================================================================================
		/// <summary>
		/// ウィンドウ初期表示時の処理
		/// </summary>
		/// <returns></returns>
		private async Task<bool> setInitialView()
		{
			var client = EsHttpClient.Instance;

			switch (myMode)
			{
				case E000_BaseMasterMaintenance.WindowMode.REFERENCE:
					if (MstSedai != null)
					{
						// The handler is detached so that setting SelectedValue here does not run
						// sedaiList_SelectionChanged during initialisation. It is attached again
						// right after.
						sedaiList.SelectionChanged -= new SelectionChangedEventHandler(sedaiList_SelectionChanged);
						sedaiList.SelectedValue = (int)MstSedai.SEDAI_NO;
						sedaiList.SelectionChanged += new SelectionChangedEventHandler(sedaiList_SelectionChanged);
					}
					break;
			}

			// 採用可能世代がない
			if (sedaiList.SelectedItem == null)
			{
				// With no generation selected, none of the requests below can be built, so the
				// window closes.
				MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				Close();
				return false;
			}

			// 世代管理_明細マスター取得
			var sedaiKanriDetailList = await getSedaiKanriDetailMaster();
			// A null result ends initialisation here without a dialog from this method.
			if (sedaiKanriDetailList == null)
			{
				return false;
			}
			// Takes the first detail row whose kubun is 科目採用世代No. Its SEDAI_KANRI_NO keys the
			// lookup below.
			var sedaiKanriNoList = sedaiKanriDetailList.Where(s => s.MASTER_KBN == (int)K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSedaiKanriDetail.masterKbn.科目採用世代No).FirstOrDefault();
			int? neoSedaiNo = null;
			if (sedaiKanriNoList != null)
			{
				// Within the same SEDAI_KANRI_NO, the row with MASTER_KBN 18 supplies SEDAI_NO. If
				// either row is absent, neoSedaiNo stays null and the tree request is sent with a
				// null generation.
				var tmp = sedaiKanriDetailList.Where(s => s.MASTER_KBN == 18 && s.SEDAI_KANRI_NO == sedaiKanriNoList.SEDAI_KANRI_NO).FirstOrDefault();
				if (tmp != null)
				{
					// 科目採用世代取得
					neoSedaiNo = tmp.SEDAI_NO;
				}
			}

			// 科目細目ツリー取得
			var requestKey = new WsMstShumokuKamokuSaimokuKey();
			requestKey.SEDAI_NO = neoSedaiNo;
			// A single parameter with all three codes null, so the request names no classification
			// code.
			var emptyShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm()
			{
				SHUMOKU_CD = null,
				KAMOKU_CD = null,
				SAIMOKU_CD = null
			};
			requestKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { emptyShumokuKamokuSaimokuPrm };

			var response1 = await client.SendRequestAsync(this, "E046_MstKenTekiyo.svc/GetShuKaSaimokuTree", requestKey);
			var responseStatus1 = ServiceUtility.GetStatus(response1);

			// Enum.Parse throws if the status string is not a name of this enum, so an unexpected
			// status raises an exception instead of returning false.
			var servicesStatus1 = (ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), responseStatus1);
			// Both a NODATA status and a missing payload count as failure.
			if (servicesStatus1 == ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NODATA || ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response1) == null)
			{
				MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				Close();
				return false;
			}

			// The payload is deserialised again and kept for the tree.
			shumokuKamokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response1);

			return true;
		}


		/// ==========================================================================================
		/// <summary>
		/// 科目細目マスターデータ取得
		/// </summary>
		/// <returns></returns>
		private async Task<bool> GetShumokuKamokuList()
		{
			var client = EsHttpClient.Instance;

			var requestKey = new WsMstShumokuKamokuSaimokuKey();
			// The generation here comes from the shumokuKamokuSedaiNo field, not from the one
			// derived in setInitialView.
			requestKey.SEDAI_NO = shumokuKamokuSedaiNo;
			var emptyShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm()
			{
				SHUMOKU_CD = null,
				KAMOKU_CD = null,
				SAIMOKU_CD = null
			};
			requestKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { emptyShumokuKamokuSaimokuPrm };

			var response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", requestKey);
			var responseStatus = ServiceUtility.GetStatus(response);

			var servicesStatus = (ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), responseStatus);
			if (servicesStatus == ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.NODATA || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
			{
				MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				Close();
				// Cleared so that a list from an earlier call is not left in place after a
				// failure.
				shiborikomiKamokuList = null;
				return false;
			}

			shiborikomiKamokuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);

			return true;
		}

		/// ==========================================================================================
		/// <summary>
		/// 建適マスターデータ取得
		/// </summary>
		/// <returns></returns>
		private async Task<bool> getMstKenTekiyoList()
		{
			var client = EsHttpClient.Instance;

			// Casting SelectedValue to int assumes a generation is selected, which setInitialView
			// checks.
			var response = await client.SendRequestAsync(this, "E046_MstKenTekiyo.svc/GetMstKenTekiyoList", (int)sedaiList.SelectedValue);
			var responseStatus = ServiceUtility.GetStatus(response);

			var servicesStatus = (ServiceStatusConstant.E046_GET_MST_KEN_TEKIYO_LIST)Enum.Parse(typeof(ServiceStatusConstant.E046_GET_MST_KEN_TEKIYO_LIST), responseStatus);
			if (servicesStatus == ServiceStatusConstant.E046_GET_MST_KEN_TEKIYO_LIST.NODATA || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKenTekiyo>>(response) == null)
			{
				MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				Close();
				mstKenTekiyoList = null;
				return false;
			}

			// Sorts by SHUMOKU_CD, then KAMOKU_CD, then TEKIYO_CD. For example, (1,2,5) and
			// (1,1,9) come out as (1,1,9) first. The ordering is deferred and runs when the list
			// is enumerated.
			mstKenTekiyoList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKenTekiyo>>(response)
									.OrderBy(x => x.SHUMOKU_CD)
									.ThenBy(x => x.KAMOKU_CD)
									.ThenBy(x => x.TEKIYO_CD);
			return true;
		}
	}
}
