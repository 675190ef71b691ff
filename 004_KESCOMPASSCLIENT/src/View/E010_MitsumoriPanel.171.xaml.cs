using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using Infragistics.Controls.Charts;
using GC_CLIENT_CUSTOM;
using System.Data.SqlClient;
using System.Windows.Threading;





namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// Interaction logic for E010_MitsumoriPanel.xaml
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// 内訳合計と見積金額合計の合計金額を確認する処理
		/// </summary>
		/// <param name="records"></param>
		/// <returns></returns>
		public async Task<bool?> CheckUchiwakeKaiAsync(IEnumerable<DObjUchiwakeRec> records)
		{
			// Entries marked "I" are left out because they have no stored totals to compare yet;
			// deleted entries are still passed on here.
			var infs = records.Where(A => A.UchiwakeInf.UPDATE_CD != "I").Select(A => A.UchiwakeInf).ToArray();

			return await CheckUchiwakeKaiAsync(infs);
		}

		/// <summary>
		/// 内訳合計と見積金額合計の合計金額を確認する処理
		/// </summary>
		/// <param name="udtKihon"></param>
		/// <returns></returns>
		public async Task<bool?> CheckUchiwakeKaiAsync(UdtIOUchiwakeInf udtKihon)
		{
			// Deleted ("D") and new ("I") sections are never checked and are reported as not
			// diverging.
			switch (udtKihon.UPDATE_CD)
			{
				case "D":
				case "I":
					return false;
			}
			var infs = new List<UdtIOUchiwakeInf>();
			infs.Add(udtKihon);

			return await CheckUchiwakeKaiAsync(infs);
		}

		/// <summary>
		/// 内訳合計と見積合計の合計金額を確認する処理
		/// </summary>
		/// <param name="infList"></param>
		/// <returns>未登録がある場合はnullを返す</returns>
		public async Task<bool?> CheckUchiwakeKaiAsync(IEnumerable<UdtIOUchiwakeInf> infList)
		{
			//更新対象が無い場合は処理しない
			if (infList.Count() == 0) return false;

			//見積明細プロパティ
			var prmList = new List<UdtUchiwakemeisaiKaiJugde>();
			UdtUchiwakemeisaiKaiJugde inf = null;

			//件数が多い場合があるので、for文で各行ごとに命令を出す
			foreach (var rec in infList)
			{
				inf = new UdtUchiwakemeisaiKaiJugde();
				inf.BUKEN_NO = rec.BUKEN_NO;
				inf.UCHIWAKE_NO = rec.UCHIWAKE_NO;
				prmList.Add(inf);
			}

			// Only the property and section numbers are sent, so the check is done per section
			// rather than per line.
			return await chackKaiAsync(prmList);
		}


		/// <summary>
		/// 見積明細合計の合計金額を確認する処理
		/// </summary>
		/// <param name="records"></param>
		/// <returns>明細明細の合計が未登録の時、もしくは完了状態ではない時はnullを返す</returns>
		public async Task<bool?> CheckMeisaiKaiAsync(IEnumerable<DObjMeisaiRec> records)
		{
			var infs = records.Select(A => A.MeisaiInf).ToArray();

			IEnumerable<UdtUchiwakemeisaiKaiJugde> prmList = await getMeisaiKaiInfo(infs);

			// Null means the line totals are not registered yet, so no true or false answer is
			// given.
			if (prmList == null)
				return null;

			// The filter reads as KAIHANTEI_FLG ?? (false == true), so a null flag counts as not
			// diverging and only an explicit true is counted.
			var judgeList = prmList.Where(A => A.KAIHANTEI_FLG ?? false == true).Count();
			if (judgeList > 0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// 見積明細合計の合計金額を確認する処理
		/// </summary>
		/// <param name="udtKihon"></param>
		/// <returns>明細明細の合計が未登録の時、もしくは完了状態ではない時はnullを返す</returns>
		public async Task<bool?> CheckMeisaiKaiAsync(UdtIOMeisaiInf udtKihon)
		{
			// Deleted ("D") and new ("I") lines are never checked and are reported as not
			// diverging, even if they have child lines.
			switch (udtKihon.UPDATE_CD)
			{
				case "D":
				case "I":
					return false;
			}

			var infs = new List<UdtIOMeisaiInf>();
			infs.Add(udtKihon);

			var prmList = await CheckMeisaiKaiAsync(infs);
			return prmList;
		}

		/// <summary>
		/// 見積明細合計の合計金額を確認する処理
		/// </summary>
		/// <param name="infList"></param>
		/// <returns>明細明細の合計が未登録の時、もしくは完了状態ではない時はnullを返す</returns>
		public async Task<bool?> CheckMeisaiKaiAsync(IEnumerable<UdtIOMeisaiInf> infList)
		{
			//更新対象が無い場合は処理しない
			if (infList.Count() == 0) return false;

			//見積明細プロパティ
			var prmList = new List<UdtUchiwakemeisaiKaiJugde>();
			UdtUchiwakemeisaiKaiJugde inf = null;

			//件数が多い場合があるので、for文で各行ごとに命令を出す
			foreach (var rec in infList)
			{
				// A line that has child lines is reported as diverging straight away, before any
				// remaining lines are looked at and without fetching check data.
				int count = this.MitsumoriCalc.CountChildMeisai(rec.MEISAI_NO, rec.KARI_MEISAI_NO);

				if (count > 0)
					return true;

				inf = new UdtUchiwakemeisaiKaiJugde();
				inf.BUKEN_NO = rec.BUKEN_NO;
				inf.UCHIWAKE_NO = rec.UCHIWAKE_NO;
				inf.MEISAI_NO = rec.MEISAI_NO;
				prmList.Add(inf);
			}

			// Reached only when none of the lines has child lines.
			return await chackKaiAsync(prmList);
		}


	}
}
