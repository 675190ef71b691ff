/*
 * Builds extra detail rows for an estimate save parameter and fetches original quantities for
 * detail records. SetKeihiData branches on the panel's DataKbn. It starts from either breakdown
 * (uchiwake) rows or detail (meisai) rows that carry a cooperating contractor number or name, and
 * queries the E010_Mitsumori service for the rows beneath them. It keeps only the lowest-level
 * rows, stamps them with that contractor, marks them for update and appends them to MeisaiInf.
 * Requests are awaited one at a time, and a detail status other than SUCCESS aborts with null.
 * KojiPictSuryoCopy separately fetches detail records for the first detail's number.
 */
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
using System.Security.Principal;

namespace K_ESCOMPASS_CLIENT.View {
	/// <summary>
	/// 見積管理画面情報表示領域
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {
		#region メソッド

		/// <summary>
		/// 諸経費・端数の明細を設定する
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		private async Task<WsWriteMitsumoriPrm> SetKeihiData(WsWriteMitsumoriPrm info) {
			// Rows from all source rows are collected here and merged into info.MeisaiInf only
			// after the loop, so the sequence being enumerated is never changed during iteration.
			var meisaiInfList = new List<UdtIOMeisaiInf>();

			// Any DataKbn other than UCHIWAKE or MEISAI returns info unchanged, with no service
			// calls.
			switch (this.DataKbn) {
				case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
					// 内訳コントロールからきていたら
					var uchiwakeInfList = info.UchiwakeInf;
					if (uchiwakeInfList != null) {
						// 内訳が登録されているとき
						foreach (var uchiwakeInf in uchiwakeInfList) {
							// Rows marked "D" are skipped, as are rows with neither contractor
							// number nor name. Skipped rows cause no request.
							if (uchiwakeInf != null &&
								uchiwakeInf.UPDATE_CD != "D" &&
								(uchiwakeInf.KYOURYOKU_GYOUSHA_NO != null || uchiwakeInf.KYOURYOKU_GYOUSHA_NM != null)) {
								// 内訳の協力業者番号が入力されているとき
								var wsParam = new WsUchiwakeSelect
								{
									BukenNo = uchiwakeInf.BUKEN_NO,
									UchiwakeNo = uchiwakeInf.UCHIWAKE_NO,
									IsGetUchiwakeKeihi = false,				// 諸経費取得フラグ
									IsGetUchiwakeRomu = false,				// 労務費取得フラグ
									IsGetGroupSimulation = false,			// 集計処理取得フラグ
									KaisoKbn = 3		// 階層区分
								};
								// One awaited request is sent per qualifying breakdown row, so the
								// calls run strictly in sequence.
								var response = await EsHttpClient.Instance.SendRequestAsync(null
													, "E010_Mitsumori.svc/GetUchiwakeData"
													, wsParam);

								var data = ServiceUtility.GetResponseObject<WsUchiwakeData>(response);

								var subUchiwakeInfList = new List<UdtIOUchiwakeInf>();
								var existList = data.UchiwakeList.ToList();

								// 現在の子階層の内訳も取得する
								foreach (var subUchiwakeInf in data.UchiwakeList) {
									// Keeps only leaf rows: a row is dropped when some row in the
									// same response names it as its parent. Example: A has no
									// parent and B and C have parent A, so only B and C remain.
									if (!existList.Any(x => x.OYA_UCHIWAKE_NO == subUchiwakeInf.UCHIWAKE_NO)) {
										subUchiwakeInfList.Add(subUchiwakeInf);
									}
								}

								// 子階層の内訳（外注費）に属する明細を見積明細[概算]に対して戻したもの
								foreach (var subUchiwakeInf in subUchiwakeInfList) {
									var wsMeisaiParam = new WsMeisaiSelect();

									// 物件番号取得
									wsMeisaiParam.BukenNo = subUchiwakeInf.BUKEN_NO;

									// 内訳番号取得
									wsMeisaiParam.UchiwakeNo = subUchiwakeInf.UCHIWAKE_NO;

									// 概算[2]のみ取得
									wsMeisaiParam.IsKaiMeisaiAll = true;

									var wsMeisaiResponse = await EsHttpClient.Instance.SendRequestAsync(null
																		, "E010_Mitsumori.svc/GetMeisaiDataInf"
																		, (wsMeisaiParam));

									var meisaiStatus = ServiceUtility.GetStatus(wsMeisaiResponse);
									// A status string that is not an enum member name makes
									// Enum.Parse throw. Any parsed status other than SUCCESS
									// returns null for the whole call, discarding the rows
									// collected so far.
									if ((E010_GET_MEISAI_DATA_INF)Enum.Parse(typeof(E010_GET_MEISAI_DATA_INF), meisaiStatus) != E010_GET_MEISAI_DATA_INF.SUCCESS) {
										return null;
									}

									var wsMeisaiData = ServiceUtility.GetResponseObject<WsMeisaiData>(wsMeisaiResponse);
									var existMeisaiInfList = wsMeisaiData.MeisaiList.ToList();
									// 子階層の内訳（外注費）に属する明細
									foreach (var meisaiInf in wsMeisaiData.MeisaiList) {
										// The same leaf test is applied at detail level. Each leaf
										// detail takes the breakdown row's contractor and is
										// flagged "U" so it is written as an update.
										if (!existMeisaiInfList.Any(x => x.OYA_MEISAI_NO == meisaiInf.MEISAI_NO)) {
											meisaiInf.KYOURYOKU_GYOUSHA_NO = uchiwakeInf.KYOURYOKU_GYOUSHA_NO;
											meisaiInf.KYOURYOKU_GYOUSHA_NM = uchiwakeInf.KYOURYOKU_GYOUSHA_NM;
											meisaiInf.UPDATE_CD = "U";
											meisaiInfList.Add(meisaiInf);
										}
									}
								}
							}
						}
						
						// The merge runs only when UchiwakeInf was non-null; otherwise MeisaiInf
						// stays as passed in.
						if (info.MeisaiInf != null) {
							var list = info.MeisaiInf.ToList();
							list.AddRange(meisaiInfList);
							info.MeisaiInf = list;
						}
						else {
							info.MeisaiInf = meisaiInfList;
						}
					}
					break;
				case E010_MitsumoriCommon.DATA_KBN.MEISAI:
					// 明細が削除されていないことを確認
					// 明細コントロールからきていたら
					var meisaiInfoList = info.MeisaiInf;
					if (meisaiInfoList != null) {
						// 明細が登録されているとき
						foreach (var meisaiInfo in meisaiInfoList) {
							if (meisaiInfo != null &&
								meisaiInfo.UPDATE_CD != "D" &&
								(meisaiInfo.KYOURYOKU_GYOUSHA_NO != null || meisaiInfo.KYOURYOKU_GYOUSHA_NM != null)) {

								// This request asks for the rows under one meisai number
								// (IsKaiMeisai true). The breakdown branch instead requests all
								// rows under each leaf breakdown.
								var wsMeisaiParam = new WsMeisaiSelect
								{
									BukenNo = meisaiInfo.BUKEN_NO,
									MeisaiNo = meisaiInfo.MEISAI_NO,
									IsKaiMeisai = true,
									IsKaiMeisaiAll = false    // 概算2のみ取得する
								};
								var response = await EsHttpClient.Instance.SendRequestAsync(null
													, "E010_Mitsumori.svc/GetMeisaiDataInf"
													, wsMeisaiParam);

								var status = ServiceUtility.GetStatus(response);
								if ((E010_GET_MEISAI_DATA_INF)Enum.Parse(typeof(E010_GET_MEISAI_DATA_INF), status) != E010_GET_MEISAI_DATA_INF.SUCCESS) {
									return null;
								}

								var data = ServiceUtility.GetResponseObject<WsMeisaiData>(response);
								var existMeisaiInfList = data.MeisaiList.ToList();

								foreach (var meisaiInf in data.MeisaiList) {
									// 親階層の明細に属する明細
									if (!existMeisaiInfList.Any(x => x.OYA_MEISAI_NO == meisaiInf.MEISAI_NO)) {
										meisaiInf.KYOURYOKU_GYOUSHA_NO = meisaiInfo.KYOURYOKU_GYOUSHA_NO;
										meisaiInf.KYOURYOKU_GYOUSHA_NM = meisaiInfo.KYOURYOKU_GYOUSHA_NM;
										meisaiInf.UPDATE_CD = "U";
										meisaiInfList.Add(meisaiInf);
									}
								}

								// When the fetched rows include children of the source row, its
								// contractor is cleared, so the contractor stays only on the leaf
								// rows added above.
								if (existMeisaiInfList.Any(x => x.OYA_MEISAI_NO == meisaiInfo.MEISAI_NO)) {
									// 親階層の明細Noが一致したらNull
									meisaiInfo.KYOURYOKU_GYOUSHA_NO = null;
									meisaiInfo.KYOURYOKU_GYOUSHA_NM = null;
								}
							}
						}

						if (info.MeisaiInf != null) {
							var list = info.MeisaiInf.ToList();
							list.AddRange(meisaiInfList);
							info.MeisaiInf = list;
						}
						else {
							info.MeisaiInf = meisaiInfList;
						}
					}
					break;
				default:
					return info;
			}

			return info;
		}

		/// <summary>
		/// 概算2以下の工事写真数量を取得して上書きする
		/// </summary>
		/// <returns></returns>
		private async Task<List<UdtIOMeisaiDetail>> KojiPictSuryoCopy(WsWriteMitsumoriPrm info) {
			var meisaiDetailList = new List<UdtIOMeisaiDetail>();

			// Count() needs MeisaiDetail to be non-null; an empty sequence skips the request and
			// yields an empty list.
			if (info.MeisaiDetail.Count() > 0) {
				// 見積明細[詳細]情報があるとき
				var wsMeisaiParam = new WsMeisaiSelect();

				// 物件番号取得
				wsMeisaiParam.BukenNo = info.BukenNo;

				// 明細番号取得
				wsMeisaiParam.MeisaiNo = info.MeisaiDetail.First().MEISAI_NO;

				var response = await EsHttpClient.Instance.SendRequestAsync(null
									, "E010_Mitsumori.svc/GetGyoushabetsuMeisaiDataDetailOriginalSuryo"
									, wsMeisaiParam);

				var udtList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOMeisaiDetail>>(response);
				// A null result here means no response object was obtained. This differs from the
				// empty list returned when there are no details.
				if (udtList == null) {
					return null;
				}

				return udtList.ToList();
			}
			else {
				// 見積明細[詳細]情報がないとき

				// 初期化された空のlistを返す
				return meisaiDetailList;
			}
		}

		#endregion
	}
}
