/*
 * Four service calls, each sent through the shared EsHttpClient instance, with its status string
 * parsed into the matching ServiceStatusConstant enum before the body is read: print settings, a
 * Haita check, a Haita delete and Buken settings. Haita_count also writes IsHaitaOn and usingList
 * on the window, so callers read those fields after awaiting it.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class C031_010_HyoShiKagami : KXamRibbonWindow
	{
		#region Define Function 
		/// <summary>
		/// 印刷設定情報を取得する。
		/// </summary>
		private async Task<UdtMstPrintSetei> GetPrintSetei()
		{
			var client = EsHttpClient.Instance;
			var response = await client.SendRequestAsync(this, "C031_KagamiYokosho.svc/GetPrintSetei", ioProjectBukenInf);

			var status = ServiceUtility.GetStatus(response);
			// Enum.Parse throws if the status string names no member of the enum, so an unexpected
			// status raises an exception instead of returning null.
			if ((ServiceStatusConstant.C031_GET_PRINT_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_PRINT_SETEI), status) == ServiceStatusConstant.C031_GET_PRINT_SETEI.NO_DATA)
			{
				return null;
			}

			// Reached for every status except NO_DATA.
			UdtMstPrintSetei dat = ServiceUtility.GetResponseObject<UdtMstPrintSetei>(response);
			return dat;
		}

		/// <summary>
		/// 排他情報の確認
		/// </summary>
		private async Task<bool> Haita_count(int? bukenNo)
		{
			// 排他検索条件作成
			K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm param1 = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm();
			param1.BUKEN_NO = bukenNo;
			param1.UCHIWAKE_NO = null;

			//排他取得
			var client = EsHttpClient.Instance;
			var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", param1);

			var status = ServiceUtility.GetStatus(response);
			// When the status is NO_DATA, IsHaitaOn becomes false and the response body is still
			// read into usingList. Any other status sets IsHaitaOn to true and leaves usingList
			// holding its previous value.
			if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.NO_DATA)
			{
				this.IsHaitaOn = false;
				usingList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
			}
			else
			{
				this.IsHaitaOn = true;
			}

			return this.IsHaitaOn;
		}

		/// <summary>
		/// 排他情報の削除
		/// </summary>
		private async Task<bool> Haita_Del(int? bukenNo)
		{
			var parameter = new UdtKeyBukenUchiwakePrm()
			{
				BUKEN_NO = bukenNo,
				UCHIWAKE_NO = null
			};

			var client = EsHttpClient.Instance;

			var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/DelHaitaInfo", parameter);
			var status = ServiceUtility.GetStatus(response);

			// Every status other than NO_ERROR collapses to false, so the caller cannot tell which
			// failure occurred.
			if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status) != ServiceStatusConstant.E010_DEL_HAITA_INFO.NO_ERROR)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 物件設定情報を取得する。
		/// </summary>
		private async Task<VmBukenSetei> GetBukenSetei(int? bukenNo)
		{
			var client = EsHttpClient.Instance;
			// The nullable bukenNo is sent directly as the request body, whereas the Haita calls
			// wrap it in a UdtKeyBukenUchiwakePrm.
			var response = await client.SendRequestAsync(this, "C120_BukenSetei.svc/GetBukenSetei", bukenNo);

			var status = ServiceUtility.GetStatus(response);
			if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), status) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.NO_DATA)
			{
				return null;
			}

			VmBukenSetei dat = ServiceUtility.GetResponseObject<VmBukenSetei>(response);
			return dat;
		}
		#endregion
	}
}
