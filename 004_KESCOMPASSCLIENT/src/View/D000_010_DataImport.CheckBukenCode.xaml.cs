/*
 * Two async helpers of the import window call web services through the shared EsHttpClient
 * instance, then parse each response's status string into an enum to choose the outcome. One
 * fetches Hanyo name entries for a list of request parameters and returns null when the service
 * reports none exist. The other sends a UdtBukenInf and, unless it is reported missing, stores the
 * check result in the window's checkResult field and returns true.
 */
using Newtonsoft.Json;


using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using DataObject = K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows.Markup;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class D000_010_DataImport : KXamRibbonWindow	{
		async private Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(List<UdtHanyoNamePrm> hanyoNamePrmList)
		{
			IEnumerable<UdtHanyoNameRet> hanyoNameResult;
			WsHanyoMeisho wsHanyoMeisho = new WsHanyoMeisho();

			wsHanyoMeisho.HanyoMeishoList = hanyoNamePrmList;
			wsHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();

			EsHttpClient httpClient = EsHttpClient.Instance;

			var hanyoResponse = await httpClient.SendRequestAsync(this, 
				"Z010_HanyoName.svc/GetHanyoNameList", 
				wsHanyoMeisho);

			var serviceStatus = ServiceUtility.GetStatus(hanyoResponse);

			// Enum.Parse throws if the status string is not a member of the enum, so an unexpected
			// status raises an exception instead of reaching deserialization.
			if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), serviceStatus) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NOT_EXISIST)
			{
				// A null result, not an empty sequence, means nothing was found, so callers must
				// test for null.
				hanyoNameResult = null;
			}
			else
			{
				hanyoNameResult = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(hanyoResponse);
			}

			return hanyoNameResult;
		}

		async private Task<bool> CheckBukenCode(UdtBukenInf bukenInf)
		{
			// HttpClient通信Function(非同期)
			EsHttpClient httpClient = EsHttpClient.Instance;

			HttpResponseMessage returnData = null;

			returnData =  await httpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/ChkBukenCode_Brinetro", bukenInf);

			string serviceStatus = ServiceUtility.GetStatus(returnData);

			// Only NOT_EXISTS yields false; every other status deserializes the body.
			if ((ServiceStatusConstant.C030_CHK_BUKEN_CODE)Enum.Parse(typeof(ServiceStatusConstant.C030_CHK_BUKEN_CODE), serviceStatus) == ServiceStatusConstant.C030_CHK_BUKEN_CODE.NOT_EXISTS)
			{
				return false;
			}

			// checkResult is shared class state and is written only on success, so a false return
			// leaves its previous value in place.
			checkResult = ServiceUtility.GetResponseObject<DataObject.UserDataType.UdtUchiwakeMeisaiDataCheck>(returnData);

			return true;
		}
	}
}
