/*
 * Loads the per-contractor estimate data for the current property from the E010_Mitsumori service
 * over EsHttpClient, covering the detail tree, the per-contractor totals and the full line-item
 * data. Each request parses the returned status into the service's own status enum and treats
 * anything other than CORRECT as failure. The tree and totals requests store the totals in
 * ShukeiData and the grand totals by MOTO_TEI_KBN in sogokei. The line-item request starts four
 * fetches at once, waits for all of them, and merges their lists into one WsMeisaiData.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Collections.Generic;
using System.Windows;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
	/// <summary>
	/// 業者別明細データを操作するクラスです。
	/// </summary>
	public partial class E010_GyoushabetsuControl
	{
		/// <summary>
		/// 明細サーバサービスルート要求を行います。
		/// </summary>
		/// <returns>業者別明細ツリー。要求が正常に行われなかった場合はnullが返却されます。</returns>
		public async Task<IEnumerable<UdtGyoushabetsuMeisaiTreeRet>> RequestMeisaiTreeInfAsync()
		{
			// The property number is the only parameter sent; a null BUKEN_NO is passed on to the
			// service unchanged.
			int? bukenNo = this.Panel.BukenInfo.BUKEN_NO;

			K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient httpClient = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;

			String url = "E010_Mitsumori.svc/GetGyoushabetsuMeisaiTree";

			HttpResponseMessage response = await httpClient.SendRequestAsync(null, url, bukenNo);

			var status = ServiceUtility.GetStatus(response);

			if (!((ServiceStatusConstant.E010_GET_GYOUSHABETSU_MEISAI_TREE)System.Enum.Parse(typeof(ServiceStatusConstant.E010_GET_GYOUSHABETSU_MEISAI_TREE), status)).Equals(ServiceStatusConstant.E010_GET_GYOUSHABETSU_MEISAI_TREE.CORRECT))
			{
				// On a non-CORRECT status, ShukeiData and sogokei keep their previous values and
				// no message is shown, so the caller must handle the null.
				return null;
			}
			WsGyoushabetsuMeisaiTreeRet meisaiData = ServiceUtility.GetResponseObject<WsGyoushabetsuMeisaiTreeRet>(response);
			// The tree response also carries the totals, so this one call refreshes the tree,
			// ShukeiData and sogokei together.
			this.ShukeiData = meisaiData.GyoushabetsuShukeiList;
			this.sogokei = meisaiData.Sogokei.ToDictionary(n => n.Key, n => n.Value);

			return meisaiData.GyoushabetsuMeisaiTreeList;
		}

		/// <summary>
		/// 明細科目集計取得サービス要求を行います。
		/// </summary>
		/// <returns>要求が正常に行われた場合はtrue、行われなかった場合はfalseが返却されます。</returns>
		public async Task<Boolean> RequestGyoushabetsuShukeiAsync()
		{
			// Unlike the tree request, this request reports failure to the user itself and also
			// clears the stored totals.
			int? bukenNo = this.Panel.BukenInfo.BUKEN_NO;

			K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient httpClient = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;

			String url = "E010_Mitsumori.svc/GetGyoushabetsuShukeiList";

			HttpResponseMessage response = await httpClient.SendRequestAsync(null, url, bukenNo);

			var status = ServiceUtility.GetStatus(response);

			if (!((ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST)System.Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST), status)).Equals(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST.CORRECT))
			{
				MessageBox.Show((Window)this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
				// Clearing ShukeiData means totals from an earlier request are not reused after a
				// failed refresh. sogokei is not cleared here.
				this.ShukeiData = null;
				return false;
			}

			this.ShukeiData = ServiceUtility.GetResponseObject<IEnumerable<UdtGyoushabetsuShukeiListRet>>(response);

			// 総合計を取得
			sogokei = ShukeiData.GroupBy(A => A.MOTO_TEI_KBN).Select(B => new KeyValuePair<int?, decimal?>(B.Key,
				// 集計結果が0件の場合、nullを設定しない
				B.Sum(C => { if (C.SHUKEI_KG.HasValue) { return C.SHUKEI_KG.Value; } else return 0M; }))).ToDictionary(n => n.Key, n => n.Value);

			// The update flag is reset only after the totals and grand totals are both rebuilt.
			this.IsUpdateFlg = false;

			return true;
		}

		/// <summary>
		/// 明細サーバサービス要求を行います。
		/// </summary>
		/// <param name="prm">明細取得サービスで使用するユーザデータタイプ。</param>
		/// <returns>取得した明細データ。いずれかの取得に失敗した場合はnullが返却されます。</returns>
		public async Task<WsMeisaiData> RequestGyoushabetsuMeisaiAsync(WsGyoushabetsuMeisaiListPrm prm)
		{
			// The same WsMeisaiSelect instance is passed to all four fetches. The detail fetch
			// writes MeisaiMaxCount and RequestTimes onto it while the other three requests are
			// also using it.
			var info = new WsMeisaiSelect
			{
				BukenNo = prm.BukenNo,
				UchiwakeNo = prm.KyouryokuGyoushaNo == null ? null : (int?)prm.KyouryokuGyoushaNo,
			};

			// 明細サーバサービスの要求を行います。
			var getMeisaiDataInf = this.getMeisaiDataInfAsync(info);
			// The tasks are started without awaiting, so the four requests run at the same time.
			var getMeisaiDataDetail = this.getMeisaiDataDetailAsync(info);
			var getMeisaiDataTekiyo = this.getMeisaiDataTekiyoAsync(info);
			var getMeisaiDataOther = this.getMeisaiDataOtherAsync(info);

			var tasks = new[] { getMeisaiDataInf, getMeisaiDataDetail, getMeisaiDataTekiyo, getMeisaiDataOther };
			await Task.WhenAll(tasks);

			// いずれかの取得に失敗した場合はnullを返却
			foreach (var task in tasks)
			{
				// After WhenAll, every task has completed, so Result does not block. A single
				// failed part discards the data from all four parts.
				if (task.Result == null)
				{
					return null;
				}
			}

			// The "other" response becomes the result object, and the inf, detail and tekiyo lists
			// are copied onto it.
			var meisaiData = getMeisaiDataOther.Result;
			meisaiData.MeisaiList = getMeisaiDataInf.Result.MeisaiList;
			meisaiData.MeisaiDetailList = getMeisaiDataDetail.Result.MeisaiDetailList;
			meisaiData.MeisaiTekiyoList = getMeisaiDataTekiyo.Result.MeisaiTekiyoList;
			meisaiData.KohiDetailList = getMeisaiDataOther.Result.KohiDetailList;
			meisaiData.IshikiDetailList = getMeisaiDataOther.Result.IshikiDetailList;

			return meisaiData;
		}

		/// <summary>
		/// 明細データを取得します。
		/// </summary>
		/// <param name="info">明細データ情報</param>
		/// <returns>レスポンスデータから戻される明細データ</returns>
		private async Task<WsMeisaiData> getMeisaiDataInfAsync(WsMeisaiSelect info)
		{
			var httpClient = EsHttpClient.Instance;

			var url = "E010_Mitsumori.svc/GetMeisaiDataInf";

			var response = await httpClient.SendRequestAsync(null, url, info);

			var status = ServiceUtility.GetStatus(response);
			if (!((ServiceStatusConstant.E010_GET_MEISAI_DATA_INF)System.Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_INF), status)).Equals(ServiceStatusConstant.E010_GET_MEISAI_DATA_INF.CORRECT))
			{
				return null;
			}
			var meisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

			return meisaiData;
		}

		/// <summary>
		/// 明細詳細データを取得します。
		/// </summary>
		/// <param name="info">明細データ情報</param>
		/// <returns>レスポンスデータから戻される明細データ</returns>
		private async Task<WsMeisaiData> getMeisaiDataDetailAsync(WsMeisaiSelect info)
		{
			WsMeisaiData meisaiData = null;
			IEnumerable<UdtIOMeisaiDetail> meisaiDetail = null;

			// Paged retrieval is used only when MeisaiShoriKbn equals EACH_375_ROW. In that case,
			// the page size is set and the page counter starts at 0.
			if (info.MeisaiShoriKbn == (int)ServiceControlConstant.MEISAI_SHORI_KBN.EACH_375_ROW)
			{
				info.MeisaiMaxCount = MEISAI_MAX_COUNT;
				info.RequestTimes = 0;
			}

			var httpClient = EsHttpClient.Instance;

			var url = "E010_Mitsumori.svc/GetMeisaiDataDetail";
			// In non-paged mode, the loop runs once. In paged mode, it repeats until a response
			// reports IsMeisaiShutokuUnfinished as false.
			while (true)
			{
				var response = await httpClient.SendRequestAsync(null, url, info);

				var status = ServiceUtility.GetStatus(response);

				if (!((ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL)System.Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL), status)).Equals(ServiceStatusConstant.E010_GET_MEISAI_DATA_DETAIL.CORRECT))
				{
					// A failure on any page returns null, and the pages already gathered are
					// dropped.
					return null;
				}

				meisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

				if (info.MeisaiShoriKbn == (int)ServiceControlConstant.MEISAI_SHORI_KBN.EACH_375_ROW)
				{
					// The first page starts the list, and each later page is appended. For
					// example, three pages sent with RequestTimes 0, 1 and 2 give p0+p1+p2.
					// RequestTimes is then incremented so the next request asks for the next page.
					meisaiDetail = info.RequestTimes == 0 ? meisaiData.MeisaiDetailList : meisaiDetail.Concat(meisaiData.MeisaiDetailList);
					info.RequestTimes++;
				}
				// 明細詳細の取得が完了した場合はループを終了
				if (!(info.MeisaiShoriKbn == (int)ServiceControlConstant.MEISAI_SHORI_KBN.EACH_375_ROW
					&& meisaiData.IsMeisaiShutokuUnfinished))
				{
					break;
				}
			}

			// 分割取得した場合は、連結した明細詳細を設定
			if (info.MeisaiShoriKbn == (int)ServiceControlConstant.MEISAI_SHORI_KBN.EACH_375_ROW)
			{
				// Only the last page's response object is returned, so its detail list is replaced
				// with the concatenation of all pages.
				meisaiData.MeisaiDetailList = meisaiDetail;
			}

			return meisaiData;
		}

		/// <summary>
		/// 明細摘要データを取得します。
		/// </summary>
		/// <param name="info">明細データ情報</param>
		/// <returns>レスポンスデータから戻される明細データ</returns>
		private async Task<WsMeisaiData> getMeisaiDataTekiyoAsync(WsMeisaiSelect info)
		{
			var httpClient = EsHttpClient.Instance;

			var url = "E010_Mitsumori.svc/GetMeisaiDataTekiyo";

			// Sent once with the shared selection, with no paging.
			var response = await httpClient.SendRequestAsync(null, url, info);

			var status = ServiceUtility.GetStatus(response);

			if (!((ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO)System.Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO), status)).Equals(ServiceStatusConstant.E010_GET_MEISAI_DATA_TEKIYO.CORRECT))
			{
				return null;
			}
			var meisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

			return meisaiData;
		}

		/// <summary>
		/// 明細その他データを取得します。
		/// </summary>
		/// <param name="info">明細データ情報</param>
		/// <returns>レスポンスデータから戻される明細データ</returns>
		private async Task<WsMeisaiData> getMeisaiDataOtherAsync(WsMeisaiSelect info)
		{
			var httpClient = EsHttpClient.Instance;

			var url = "E010_Mitsumori.svc/GetMeisaiDataOther";

			// This response supplies the object the caller returns, including its KohiDetailList
			// and IshikiDetailList.
			var response = await httpClient.SendRequestAsync(null, url, info);

			var status = ServiceUtility.GetStatus(response);

			if (!((ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER)System.Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER), status)).Equals(ServiceStatusConstant.E010_GET_MEISAI_DATA_OTHER.CORRECT))
			{
				return null;
			}
			var meisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(response);

			return meisaiData;
		}
	}
}
