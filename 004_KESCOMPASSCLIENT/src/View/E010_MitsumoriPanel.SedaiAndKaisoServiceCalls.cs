/*
 * Fetches reference data and performs hierarchy moves for the estimate panel through the
 * E010_Mitsumori web service. Each service wrapper sends its parameters through the shared
 * EsHttpClient instance, parses the returned status string into an operation-specific enum, and
 * returns null or false on any non-NORMAL status; otherwise it deserializes the response body.
 * GetSedaiNoNewDataAsync and GetGroupListAsync keep their results in MstSedai and MakerList, so
 * once a call succeeds later calls skip the service, while a failure leaves the field null and the
 * next call tries again.
 */
#region 名前空間

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;
using System.ComponentModel;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using Infragistics.Windows.Controls.Events;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
#endregion 名前空間

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>E010_MitsumoriPanel.xaml の相互作用ロジック</summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
		#region 関数
		/// <summary>専用番号を最新データに更新する。</summary>
		/// <returns>成功で true、失敗で false</returns>
		private async Task<bool> GetSedaiNoNewDataAsync()
		{
			// A non-null MstSedai counts as already loaded, so the service is not called again for
			// this panel.
			if (this.MstSedai != null)
			{
				return true;
			}

			WsReadSedaiNoPrm prm = new WsReadSedaiNoPrm();
			prm.BukenNo = this.BukenInfo.BUKEN_NO;
			// MasterKbn is always sent as 18 from this method.
			prm.MasterKbn = 18;

			// The result is assigned even when it is null, which keeps the cache empty so a later
			// call retries.
			this.MstSedai = await this.GetSedaiNoAsync(prm);

			if (this.MstSedai == null)
			{
				// The error dialog is owned by this.Win; callers only receive false and need not
				// report the failure themselves.
				MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}

			return true;
		}
		#endregion 関数

		#region Webサービス関数

		/// <summary>専用番号を取得する。</summary>
		/// <param name="prm">WEBサービス 入力データ</param>
		/// <returns>専用番号取得戻り値UDT</returns>
		private async Task<UdtMstSedai> GetSedaiNoAsync(WsReadSedaiNoPrm prm)
		{
			EsHttpClient webClient = EsHttpClient.Instance;
			var response = await webClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetSedaiNo", prm);
			string status = ServiceUtility.GetStatus(response);
			// Enum.Parse throws if the status string is not a member name of the enum, so an
			// unrecognised status raises an exception instead of returning null.
			if ((ServiceStatusConstant.E010_GET_DISP_COL_PATTERN_HEADER)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_DISP_COL_PATTERN_HEADER), status) !=
				ServiceStatusConstant.E010_GET_DISP_COL_PATTERN_HEADER.NORMAL)
			{
				return null;
			}
			return ServiceUtility.GetResponseObject<UdtMstSedai>(response);
		}
		#endregion Webサービス関数
		/// <summary>
		/// メーカーリストを取得する
		/// </summary>
		/// <param name="bukenNo">物件番号</param>
		/// <param name="meishoCode">名称コード </param>
		/// <param name="tekiyoCode">摘要コード</param>
		/// <returns>成功で true、失敗で false</returns>
		internal async Task<bool> GetGroupListAsync(int? bukenNo = null, string meishoCode = null, string tekiyoCode = null)
		{
			// The cache check ignores the arguments: once MakerList is set, a call with a
			// different bukenNo, meishoCode or tekiyoCode returns true with the existing list.
			if (this.MakerList != null)
			{
				return true;
			}

			UdtKeyMakerKakeRtPrm prm = new UdtKeyMakerKakeRtPrm();
			prm.BUKEN_NO = bukenNo;
			prm.MEISHO_CD = meishoCode;
			prm.TEKIYO_CD = tekiyoCode;
			// GetMakerList takes a collection of keys, so the single key is wrapped in a
			// one-element list.
			List<UdtKeyMakerKakeRtPrm> list = new List<UdtKeyMakerKakeRtPrm>();
			list.Add(prm);

			IEnumerable<UdtReadMakerListRet> resultData = await this.GetMakerListAsync(list);
			// An empty but non-null result counts as success and produces a list that holds only
			// the blank entry.
			if (resultData == null)
			{
				return false;
			}

			// メーカーリスト作成、グリッドにセットする
			List<UdtReadMakerListRet> list1 = new List<UdtReadMakerListRet>();
			// A default-constructed entry sits at index 0 ahead of the service data; for example,
			// three makers from the service give MakerList four items.
			list1.Add(new UdtReadMakerListRet());
			list1.AddRange(resultData);
			this.MakerList = list1;

			return true;
		}

		#region Webサービス関数

		/// <summary>メーカーリストを取得する。</summary>
		/// <param name="prm">WEBサービス 入力データ</param>
		internal async Task<IEnumerable<UdtReadMakerListRet>> GetMakerListAsync(IEnumerable<UdtKeyMakerKakeRtPrm> prm)
		{
			EsHttpClient webClient = EsHttpClient.Instance;
			var response = await webClient.SendRequestAsync(null, "E010_Mitsumori.svc/GetMakerList", prm);
			string status = ServiceUtility.GetStatus(response);
			if ((ServiceStatusConstant.E010_GET_DISP_COL_PATTERN_HEADER)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_DISP_COL_PATTERN_HEADER), status) !=
				ServiceStatusConstant.E010_GET_DISP_COL_PATTERN_HEADER.NORMAL)
			{
				return null;
			}
			return ServiceUtility.GetResponseObject<IEnumerable<UdtReadMakerListRet>>(response);
		}
		#endregion Webサービス関数
		#region 見積階層的変更

		/// <summary>見積階層下げのWebサービス処理</summary>
		/// <param name="prm">階層変更するリスト</param>
		/// <returns>階層変更後の変更するリスト</returns>
		private async Task<IEnumerable<UdtWriteMitsumoriRet>> KaisoIdoDownAsync(WsKaisoIdoPrm prm)
		{
			EsHttpClient webClient = EsHttpClient.Instance;
			// This overwrites the caller's prm object, so any Option_Cd value the caller set is
			// replaced before sending.
			prm.Option_Cd = 0;   //0(デフォルト):変更が発生した部分まで自動で見出しをセットする
			var response = await webClient.SendRequestAsync(null, "E010_Mitsumori.svc/KaisoIdoDown", prm);
			string status = ServiceUtility.GetStatus(response);
			if ((ServiceStatusConstant.E010_KAISO_IDO_DOWN)Enum.Parse(typeof(ServiceStatusConstant.E010_KAISO_IDO_DOWN), status) != ServiceStatusConstant.E010_KAISO_IDO_DOWN.NORMAL)
			{
				return null;
			}
			// On a NORMAL status the changed rows come back to the caller; on failure the caller
			// gets null and no dialog is shown here.
			IEnumerable<UdtWriteMitsumoriRet> result = ServiceUtility.GetResponseObject<IEnumerable<UdtWriteMitsumoriRet>>(response);

			return result;
		}

		/// <summary>見積階層上げのWebサービス処理</summary>
		/// <param name="prm">階層変更するリスト</param>
		/// <returns>成功で true、失敗で false</returns>
		private async Task<bool> KaisoIdoUpAsync(WsKaisoIdoPrm prm)
		{
			EsHttpClient webClient = EsHttpClient.Instance;
			prm.Option_Cd = 0;   //0(デフォルト):変更が発生した部分まで自動で見出しをセットする
			// As with the downward move, the caller's prm object is modified in place before it is
			// sent.
			var response = await webClient.SendRequestAsync(null, "E010_Mitsumori.svc/KaisoIdoUp", prm);
			string status = ServiceUtility.GetStatus(response);
			if ((ServiceStatusConstant.E010_KAISO_IDO_UP)Enum.Parse(typeof(ServiceStatusConstant.E010_KAISO_IDO_UP), status) != ServiceStatusConstant.E010_KAISO_IDO_UP.NORMAL)
			{
				return false;
			}
			// Only the status is checked; the response body is not read on success.
			return true;
		}

		#endregion 見積階層的変更

		#region DBアクセス

		/// <summary>
		/// 数内訳の選択した行で行挿入できる階層を返す
		/// </summary>
		/// <param name="prmList">選択行</param>
		/// <returns>挿入できる階層、取得失敗で null</returns>
		private async Task<int?> GetMaxKaisoASync(IEnumerable<UdtKeyBukenUchiwakePrm> prmList)
		{
			// An empty selection returns 0 without a service call; Count() enumerates prmList, and
			// a null prmList throws here.
			if(prmList.Count()==0)
			{
				return 0;
			}
			EsHttpClient webClient = EsHttpClient.Instance;
			var response = await webClient.SendRequestAsync(null, "E010_Mitsumori.svc/ReadMaxUchiwakeKaiso", prmList);
			string status = ServiceUtility.GetStatus(response);
			if ((ServiceStatusConstant.E010_READ_MAX_UCHIWAKE_KAISO)Enum.Parse(typeof(ServiceStatusConstant.E010_READ_MAX_UCHIWAKE_KAISO), status) != ServiceStatusConstant.E010_READ_MAX_UCHIWAKE_KAISO.NORMAL)
			{
				MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				return null;
			}
			UdtKaisoSuRet returnValues = ServiceUtility.GetResponseObject<UdtKaisoSuRet>(response);
			// The return type is int?, so a NORMAL response can still pass null to the caller,
			// just as a failed call does.
			return returnValues.KAISO_SU;
		}
		#endregion DBアクセス
	}
}
