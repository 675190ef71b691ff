/*
 * Looks up master records for the estimate calculation, translating codes to display names and
 * back, names to category values, and finding item records. It reads lists already held in
 * MitsumoriInitData and BukenInitData, so those lists must be filled before any call. A lookup
 * filters a list and uses DefaultIfEmpty(null).First(), which returns the first match in list
 * order or null when nothing matches. The kamoku and saimoku lookups try the narrowest key set
 * first, then widen it, and sort matches so the same record is always chosen.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Infragistics.Windows.Controls;


using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
		// リストから指定要素を削除
        private void delMeisaiTekiyoRec(UdtIOMeisaiDetail udtDetail)
        {
            //削除対象のリストを作成
            IEnumerable<UdtIOMeisaiTekiyo> selList = MeisaiCalc.MeisaiTekiyoList.Where(A =>
                A.MEISAI_NO == udtDetail.MEISAI_NO &&
                A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).ToList<UdtIOMeisaiTekiyo>();

            //リストから要素を削除
            foreach (var sel in selList)
                MeisaiCalc.MeisaiTekiyoList.Remove(sel);
        }


		/// <summary>汎用名称文言の内容を取得</summary>
		private UdtHanyoNameRet getHanyoVal(int? categoryNo, int? meishoKbn)
		{
			// A null category or kbn returns null without searching, the same result as an
			// unmatched record.
			if (categoryNo == null || meishoKbn == null) return null;
			return E010_MitsumoriCommon.GetHanyoNameRecord(
				MitsumoriInitData.HanyoNameList, (int)categoryNo, meishoKbn);
		}


		/// <summary>汎用名称文言の汎用名称を取得</summary>
		public string GetHanyoName(int? categoryNo, int? meishoKbn)
		{
			var wRec = getHanyoVal(categoryNo, meishoKbn);
			// This null covers both null arguments and a record that was not found.
			if(wRec == null) return null;
			return wRec.HANYO_NM;
		}


		/// <summary>カテゴリNOと汎用名称（テキスト）から、
		/// 一致する名称の 汎用名称名称区分 を取得</summary>
		/// <param name="categoryNo"></param>
		/// <param name="meisho"></param>
		/// <returns></returns>
		private int? getHanyoKbn(int? categoryNo , string meisho)
		{
			// If several names in one category are equal, the kbn of the first one in list order
			// is returned.
			var rec = MitsumoriInitData.HanyoNameList.Where(A =>
				A.CATEGORY_NO == categoryNo && A.HANYO_NM == meisho)
					.DefaultIfEmpty(null).First();
			if (rec == null)
				return null;

			return rec.HANYO_MEISHO_KBN;
		}


		/// <summary>
		/// 内訳書属性値(科目実数名称分類：文字列値)を、数値値に変換する
		/// 入力されていないとき、返り値は0
		/// </summary>
		private int? nameToUchiwakeZokusei(string name)
		{
			// An unknown or empty name finds no record and returns 0, so an unentered value and an
			// unmatched one both give 0.
			var wHanyoRec = E010_MitsumoriCommon.GetHanyoNameRecord(
				MitsumoriInitData.HanyoNameList, 8350, name);
			if (wHanyoRec == null)
				return 0;
			// Example mappings: kbn 0 or 9 gives 0, 1 gives 1, 2 gives 2, 8 gives 4, and any other
			// value such as 5 gives 3.
			switch (wHanyoRec.HANYO_MEISHO_KBN)
			{
				case 0:
				case 9:
					return 0;
				case 1:		// 工種
					return 1;
				case 2:		// 工程
					return 2;
				case 8:		// 項目
					return 4;
				default:
					return 3;
			}
		}


		/// <summary>
		/// 明細書属性値(科目・実数名称分類：文字列値)を、数値値に変換する
		/// 入力されていないとき、返り値は0
		/// </summary>
		private int? nameToMeisaiZokusei(string name)
		{
			var wHanyoRec = E010_MitsumoriCommon.GetHanyoNameRecord(
				MitsumoriInitData.HanyoNameList, 8360, name);
			if (wHanyoRec == null)
				return 0;
			// Unlike nameToUchiwakeZokusei, kbn 9 is not mapped to 0 here; it reaches the default
			// case and gives 3.
			switch (wHanyoRec.HANYO_MEISHO_KBN)
			{
				case 0:
					return 0;
				case 1:		// 単位工事名
					return 1;
				case 2:		// 工種名
					return 2;
				case 8:		// 工事コード項目
					return 4;
				default:	// 科目名/実数項目
					return 3;
			}
		}


		/// <summary>単位文字列を取得する</summary>
		/// <param name="code">単位コード</param>
		private string getTaniName(string code)
		{
			// Returns null for an unknown code, so callers must handle a missing unit name.
			var rec = BukenInitData.TaniList.Where(a => a.TANI_CD == code)
				.DefaultIfEmpty(null).First();
			if (rec == null) return null;
			return rec.TANI_NM;
		}


		/// <summary>種目名称取得</summary>
		public string GetShumokuName(string cdShumoku)
		{
			string ret = null;
			var rec = BukenInitData.ShumokuList.Where(A => A.SHUMOKU_CD == cdShumoku)
				.DefaultIfEmpty(null).First();
			if (rec != null) ret = rec.SHUMOKU_NM;
			return ret;
		}


		/// <summary>種目コード取得</summary>
		private string getShumokuCode(string nmShumoku)
		{
			string ret = null;
			// This reverse lookup by name returns the code of the first matching kind if two kinds
			// share a name.
			var rec = BukenInitData.ShumokuList.Where(A => A.SHUMOKU_NM == nmShumoku)
				.DefaultIfEmpty(null).First();
			if (rec != null) ret = rec.SHUMOKU_CD;
			return ret;
		}


		/// <summary>科目FROM/ToCount取得</summary>
		private UdtReadKamokuListRet getKamokuObjByCode(string cdShumoku,
			string cdKamoku)
		{
			UdtReadKamokuListRet rec = null;
			// 種目と科目
			if (cdShumoku != null)
			{
				// Sorting by DISP_NO makes the lowest display number win among duplicates. If no
				// record matches both codes, the code falls through to a search by kamoku code in
				// every shumoku.
				rec = BukenInitData.KamokuList.Where(
					A => A.SHUMOKU_CD == cdShumoku && A.KAMOKU_CD == cdKamoku)
					.OrderBy(A => A.DISP_NO).DefaultIfEmpty(null).First();
				if(rec != null) return rec;
			}
			// 科目のみ
			rec = BukenInitData.KamokuList.Where(A => A.KAMOKU_CD == cdKamoku)
				.OrderBy(A => A.DISP_NO).DefaultIfEmpty(null).First();
			return rec;
		}


		/// <summary>科目FROM/ToCount取得</summary>
		private UdtReadKamokuListRet getKamokuObjByName(string cdShumoku,
			string nmKamoku)
		{
			UdtReadKamokuListRet rec = null;
			// 種目と科目
			if (cdShumoku != null)
			{
				// When the search falls back to the name alone, the record with the lowest shumoku
				// code wins, then the lowest DISP_NO.
				rec = BukenInitData.KamokuList.Where(
					A => A.SHUMOKU_CD == cdShumoku && A.KAMOKU_NM == nmKamoku)
					.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.DISP_NO)
					.DefaultIfEmpty(null).First();
				if(rec != null) return rec;
			}
			// 科目のみ
			rec = BukenInitData.KamokuList.Where(A => A.KAMOKU_NM == nmKamoku)
				.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.DISP_NO)
				.DefaultIfEmpty(null).First();
			return rec;
		}


        /// <summary>細目FROM/ToCount取得</summary>
        private UdtReadSaimokuListRet getSaimokuObjByCode(string cdShumoku,
			string cdKamoku, string cdSaimoku)
		{
			// Search order when a kamoku is given is shumoku+kamoku+saimoku, then kamoku+saimoku.
			// Without a kamoku it is shumoku+saimoku, then saimoku alone.
			UdtReadSaimokuListRet rec = null;
			// 種目と科目と細目
			if (cdKamoku != null)
			{
				if (cdShumoku != null)
				{
					rec = BukenInitData.SaimokuList.Where(A =>
						A.SHUMOKU_CD == cdShumoku && A.KAMOKU_CD == cdKamoku && A.SAIMOKU_CD == cdSaimoku)
						.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO)
						.DefaultIfEmpty(null).First();
					if (rec != null) return rec;
				}
				// 科目と細目
				rec = BukenInitData.SaimokuList.Where(A =>
					A.KAMOKU_CD == cdKamoku && A.SAIMOKU_CD == cdSaimoku)
					.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO)
					.DefaultIfEmpty(null).First();
				if (rec != null) return rec;
			}
			else
			{
				// 種目と細目
				if (cdShumoku != null)
				{
					rec = BukenInitData.SaimokuList.Where(A =>
						A.SHUMOKU_CD == cdShumoku && A.SAIMOKU_CD == cdSaimoku)
						.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO)
						.DefaultIfEmpty(null).First();
					if (rec != null) return rec;
				}
				// 細目のみ
				rec = BukenInitData.SaimokuList.Where(A => A.SAIMOKU_CD == cdSaimoku)
					.OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO)
					.DefaultIfEmpty(null).First();
			}
			// When cdKamoku was given and neither kamoku-based search matched, rec is null here,
			// because the saimoku-only search runs only in the branch without a kamoku.
			return rec;
		}


  }
}
