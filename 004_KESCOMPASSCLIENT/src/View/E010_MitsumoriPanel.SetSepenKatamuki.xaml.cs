/*
 * Part of the estimate panel that works out slope entries and return-rate unit prices for detail
 * rows. LoadHanyoSuchi fetches the generic numeric settings, and SetSepenKatamuki reads the
 * year-count value it stores. For each row, SetSepenKatamuki queries unit prices and amounts,
 * splits the results into two groups, and appends one slope entry per group. SetModoshiTankaAsync
 * instead rewrites second-detail unit prices from first-detail ones and then records an undo step.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Controls;



namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{

		private async void LoadHanyoSuchi()
		{
			// Both codes go in one request, and each is then picked back out of the combined
			// result by code.
			List<UdtHanyoSuchiPrm> prmList = new List<UdtHanyoSuchiPrm>();
			prmList.Add(new UdtHanyoSuchiPrm(200));
			prmList.Add(new UdtHanyoSuchiPrm(700));
			IEnumerable<UdtHanyoSuchiRet> ie = await HanyoSuchiUtility.GetHanyoSuchiListAsync(Win, prmList);
			// A null result leaves both fields as they were.
			if (ie != null)
			{
				kairishukeiTaishoNensu = HanyoSuchiUtility.GetHanyoSuchi(ie, 700, 1);
				chuosenKakeritsuSet = HanyoSuchiUtility.GetHanyoSuchi(ie, 200, 1);
			}
		}

		private async void SetSepenKatamuki(IEnumerable<KeyValuePair<int, VmMeisaiView>> rowList)
		{
			// The list is reset before the early return, so a missing view or an uchiwake view
			// leaves it empty, not stale.
			sepenKatamuki = new List<UdtSepenKatamuki>();
			if (MeisaiView == null || MeisaiView is IEnumerable<VmUchiwakeView>)
			{
				return;
			}
			KSpreadGrid grid = spread;
			VmMeisaiView vmView = null;
			foreach (KeyValuePair<int, VmMeisaiView> row in rowList)
			{
				_ = grid.Rows[row.Key];
				vmView = row.Value;
				WsReadMeisaiTankaKingakuPrm prm = new WsReadMeisaiTankaKingakuPrm();
				prm.bukenNo = vmView.CustomInputInf.MeisaiInf.BUKEN_NO;
				prm.taishoNensu = (int)kairishukeiTaishoNensu.HANYO_SHUCHI_1_VAL.Value;
				List<UdtMeishoTekiyoPrm> meishoTekiyoList = new List<UdtMeishoTekiyoPrm>();
				UdtMeishoTekiyoPrm item = new UdtMeishoTekiyoPrm
				{
					MEISHO_CD = vmView.CustomInputInf.MeisaiInf.MEISHO_CD,
					TEKIYO_CD = vmView.CustomInputInf.MeisaiInf.TEKIYO_CD
				};
				meishoTekiyoList.Add(item);
				prm.udtMeishoTekiyoPrm = meishoTekiyoList;
				List<UdtShitenCd> shitenList = new List<UdtShitenCd>();
				// Each saved department code becomes one shiten code; a null setting sends an
				// empty list.
				IList bumonList = Properties.Settings.Default.TAISHO_BUMON_LAST_SELECTED;
				if (bumonList != null)
				{
					for (int i = 0; bumonList.Count > i; i++)
					{
						UdtShitenCd udtShitenCd = new UdtShitenCd();
						udtShitenCd.SHITEN_CD = (string)bumonList[i];
						shitenList.Add(udtShitenCd);
					}
				}
				prm.udtShitenCd = shitenList;
				IEnumerable<UdtMeisaiTankaKingaku> kingakuList = await getMeisaiTankaKingakuAsync(prm);
				if (kingakuList != null && kingakuList.Count() != 0)
				{
					// Rows are split by MOTOTEI_KBN 0 and 1, and rows lacking either amount or
					// unit price are dropped.
					List<UdtMeisaiTankaKingaku> motoList = (from x in kingakuList
						where x.MOTOTEI_KBN == 0 && x.MEISAI_KG.HasValue && x.MEISAI_TN.HasValue
						select x).ToList();
					List<UdtMeisaiTankaKingaku> teiList = (from x in kingakuList
						where x.MOTOTEI_KBN == 1 && x.MEISAI_KG.HasValue && x.MEISAI_TN.HasValue
						select x).ToList();
					// A group-1 entry is added only after a group-0 entry, and the row colour is
					// refreshed only when both exist. Entries build up across rows: two rows that
					// each have both groups give the order 0, 1, 0, 1.
					if (motoList.Count() != 0)
					{
						sepenKatamuki.Add(SeppenKatanukiUtility.getSepenKatamuki(motoList, 0));
						if (teiList.Count() != 0)
						{
							sepenKatamuki.Add(SeppenKatanukiUtility.getSepenKatamuki(teiList, 1));
							RowLetterColorRefresh(vmView.CustomInputInf.MeisaiInf.MEISAI_NO, vmView.CustomInputInf.MeisaiInf.KARI_MEISAI_NO);
						}
					}
				}
			}
		}

		private async Task SetModoshiTankaAsync(decimal modoshiritu)
		{
			sepenKatamuki = new List<UdtSepenKatamuki>();
			if (MeisaiView == null || MeisaiView is IEnumerable<VmUchiwakeView>)
			{
				return;
			}
			for (int i = 0; MeisaiView.Count > i; i++)
			{
				// The key-0 detail is the price source and the key-1 detail is the target.
				UdtIOMeisaiDetail udtIOMeisaiDetail = MeisaiView[i].MeisaiDetail
					.Where((KeyValuePair<int, UdtIOMeisaiDetail> A) => A.Key == 0)
					.OrderBy((KeyValuePair<int, UdtIOMeisaiDetail> A) => A.Key)
					.Select((KeyValuePair<int, UdtIOMeisaiDetail> A) => A.Value)
					.FirstOrDefault();
				UdtIOMeisaiDetail udtIOMeisaiDetail2 = MeisaiView[i].MeisaiDetail
					.Where((KeyValuePair<int, UdtIOMeisaiDetail> A) => A.Key == 1)
					.OrderBy((KeyValuePair<int, UdtIOMeisaiDetail> A) => A.Key)
					.Select((KeyValuePair<int, UdtIOMeisaiDetail> A) => A.Value)
					.FirstOrDefault();
				// A null ROSAIHOKEN_FLG counts as not set, so only rows flagged true are skipped.
				if (udtIOMeisaiDetail.MEISAI_TN.HasValue && MeisaiView[i].MeisaiKihon.ROSAIHOKEN_FLG.GetValueOrDefault() != true)
				{
					// The price is rounded down: 1234 × 0.8 = 987.2 becomes 987.
					udtIOMeisaiDetail2.MEISAI_TN = (decimal?)Math.Floor(udtIOMeisaiDetail.MEISAI_TN.Value * modoshiritu);
					udtIOMeisaiDetail2.MEISAI_KIN_UCHI_KBN = 0;
				}
			}
			// This runs once, after every row has been updated.
			PushUndo(true);
		}
	}
}
