/*
 * Fills the per-group sheets of an Excel workbook through the shared objExcelOutput writer. Each
 * group has a cover sheet whose name starts with "鑑_" and which points by formula into a detail
 * sheet whose name starts with "内訳明細_". The detail sheet gets its records, unlocked blank rows,
 * per-row amount formulas and a SUM total. One overload pair is keyed by a nullable long group
 * number with UdtIOShitaMitsumori records, the other by a string code with
 * UdtIOKamokubetsuShitaMitsumori records. Each writer selects its sheet by name before writing and
 * returns false at the first nonzero ErrorNo it checks.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using Point = System.Drawing.Point;
using FontStyle = JalvoRia.ExcelCreator.FontStyle;
using VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment;
using HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
		/// <summary>
		/// Fills the cover sheet for a numbered group. Cells (2,2) and (5,3) get formulas that read
		/// from the matching detail sheet, so the cover follows later edits there. Cells (13,3) and
		/// (14,3) get the object number and group number as text.
		/// </summary>
		private bool write_kagamiSheet(string uchiwakeName_Sheet, long? uchiwakeNo)
		{
			int? num = null;
			string text = string.Empty;
			string text2 = string.Empty;
			num = objExcelOutput.SheetNo2("鑑_" + uchiwakeName_Sheet);
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			// Setting SheetNo makes every later Pos call in this method address the cover sheet,
			// so it must come before any write.
			objExcelOutput.SheetNo = num.Value;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			text = ExcelUtility.Point2Alphabet(new Point(2, 3));
			// The quotes around the sheet name keep the cross-sheet reference valid for any
			// characters the name holds.
			objExcelOutput.Pos(2, 2).Value = "='内訳明細_" + uchiwakeName_Sheet + "'!" + text;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			text2 = ExcelUtility.Point2Alphabet(new Point(7, 1));
			objExcelOutput.Pos(5, 3).Value = "='内訳明細_" + uchiwakeName_Sheet + "'!" + text2;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			objExcelOutput.Pos(13, 3).Value = shitaMitumoriFileSearchInf.bukenNo.ToString();
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			// A null uchiwakeNo is written as an empty string, because Nullable<long>.ToString
			// returns "" when there is no value.
			objExcelOutput.Pos(14, 3).Value = uchiwakeNo.ToString();
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same cover layout as the numbered overload, but cell (14,3) holds the code and cell
		/// (14,0) holds kamokubetsuFlg. kamokuCd must be non-null, since ToString is called on it
		/// directly.
		/// </summary>
		private bool write_kagamiSheet(string uchiwakeName_Sheet, string kamokuCd)
		{
			int? num = null;
			string text = string.Empty;
			string text2 = string.Empty;
			num = objExcelOutput.SheetNo2("鑑_" + uchiwakeName_Sheet);
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			objExcelOutput.SheetNo = num.Value;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			text = ExcelUtility.Point2Alphabet(new Point(2, 3));
			objExcelOutput.Pos(2, 2).Value = "='内訳明細_" + uchiwakeName_Sheet + "'!" + text;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			text2 = ExcelUtility.Point2Alphabet(new Point(7, 1));
			objExcelOutput.Pos(5, 3).Value = "='内訳明細_" + uchiwakeName_Sheet + "'!" + text2;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			objExcelOutput.Pos(13, 3).Value = shitaMitumoriFileSearchInf.bukenNo.ToString();
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			objExcelOutput.Pos(14, 3).Value = kamokuCd.ToString();
			// The check that follows covers both this write and the one before it.
			objExcelOutput.Pos(14, 0).Value = kamokubetsuFlg.ToString();
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Deferred query that runs when enumerated, ordered by display number and then record
		/// number. A null group number matches only records whose UCHIWAKE_NO is also null, because
		/// of lifted equality.
		/// </summary>
		private IEnumerable<UdtIOShitaMitsumori> get_UchiwakeEachMeisai(IEnumerable<UdtIOShitaMitsumori> ioShitaMitsumori_param, long? uchiwakeNo_param)
		{
			return from x in ioShitaMitsumori_param
			where x.UCHIWAKE_NO == uchiwakeNo_param
			orderby x.MEISAI_DISP_NO, x.MEISAI_NO
			select x;
		}

		/// <summary>
		/// Keeps the source order; no sort is applied for the code-keyed records.
		/// </summary>
		private IEnumerable<UdtIOKamokubetsuShitaMitsumori> get_UchiwakeEachMeisai(IEnumerable<UdtIOKamokubetsuShitaMitsumori> ioShitaMitsumori_param, string kamokuCd)
		{
			return from x in ioShitaMitsumori_param
			where x.KAMOKU_CD == kamokuCd
			select x;
		}

		/// <summary>
		/// Builds the detail sheet in a fixed order: prepare rows, write the title, write records,
		/// extend with blank rows, then unlock and format those rows. Only after that does it add
		/// the total and, for Omega, trim unused template rows. The returned false tells the caller
		/// the sheet is incomplete.
		/// </summary>
		private bool write_UchiwakeMeisai(IEnumerable<UdtIOShitaMitsumori> ioShitamitsumoriList_param, string uchiwakeName_sheet_param, UdtReadUchiwakeTreeRet uchiwakeTree_param)
		{
			int? num = null;
			// Number of extra rows handled after the records; the loop and total below cover rows
			// num3 through num3 + num2.
			int num2 = meisaiTsuikaGyosu;
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Omega)
			{
				// The loop below is inclusive, so subtracting one leaves exactly
				// meisaiTsuikaGyosu_Elleza editable rows after the records.
				num2 = meisaiTsuikaGyosu_Elleza - 1;
			}
			num = objExcelOutput.SheetNo2("内訳明細_" + uchiwakeName_sheet_param);
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			objExcelOutput.SheetNo = num.Value;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			// Template rows are copied before anything else, so the title and records land on
			// formatted rows.
			if (!excel_row_copy(3, 4, 1))
			{
				return false;
			}
			string text = ExcelUtility.Point2Alphabet(new Point(5, 6));
			// Project name cell, linked by formula to the request sheet. Its ErrorNo is not
			// checked until the title write.
			objExcelOutput.Pos(0, 1).Func("='見積依頼'!" + text, ioProjectBukenInf.PROJECT_NM);
			string text2 = uchiwakeTree_param.UCHIWAKE_NM_PATH.Replace("/", "-");
			// Example: a path "/A/B" becomes "-A-B" and then "A-B", giving the title "NM【A-B】". An
			// empty UCHIWAKE_NM_PATH would make Substring(0, 1) throw.
			text2 = ((!(text2.Substring(0, 1) == "-")) ? text2 : text2.Substring(1));
			objExcelOutput.Pos(2, 3).Value = uchiwakeTree_param.UCHIWAKE_NM + "【" + text2 + "】";
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			objExcelOutput.Pos(2, 3).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			// write_MeisaiRecord returns the row just after the last record, or null on failure.
			int? num3 = write_MeisaiRecord(ioShitamitsumoriList_param);
			if (!num3.HasValue)
			{
				return false;
			}
			// Repeats the row after the records num2 times, so the blank entry rows share its
			// formatting.
			if (!excel_row_copy(num3.Value, num3.Value + 1, num2))
			{
				return false;
			}
			objExcelOutput.Pos(10, 3).Value = shitaMitumoriFileSearchInf.bukenNo;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			objExcelOutput.Pos(11, 3).Value = uchiwakeTree_param.UCHIWAKE_NO;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			// Last row of the block. Example: with num3 = 10 and Omega's meisaiTsuikaGyosu_Elleza
			// = 3, num2 = 2, so num4 = 12 and rows 10 to 12 are prepared.
			int? num4 = ((!num3.HasValue) ? null : new int?(num3.GetValueOrDefault() + num2));
			// The resource must hold an integer ARGB value; int.Parse throws otherwise.
			Color color2 = Color.FromArgb(int.Parse(Resource.Values.GYOSHA_ADDED_ROW_COLOR));
			// The format receives the row number as {0}, so each row's amount formula refers to
			// its own row.
			string format = makeKingakuFormulaFormat(null);
			// num3 was checked for a value above, so the upper bound is always num3 + num2 and the
			// bound is inclusive.
			for (int num5 = num3.Value; num5 <= (((!num3.HasValue) ? new int?(0) : new int?(num3.GetValueOrDefault() + num2))).GetValueOrDefault(); num5++)
			{
				// Clearing Locked lets users edit these cells when the sheet is protected; columns
				// 0 to 9 of every row in the block are opened.
				objExcelOutput.Pos(0, num5).Attr.Locked = false;
				objExcelOutput.Pos(0, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(1, num5).Attr.Locked = false;
				objExcelOutput.Pos(2, num5).Attr.Locked = false;
				objExcelOutput.Pos(3, num5).Attr.Locked = false;
				objExcelOutput.Pos(3, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(4, num5).Attr.Locked = false;
				objExcelOutput.Pos(4, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(5, num5).Attr.Locked = false;
				objExcelOutput.Pos(5, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(5, num5).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
				objExcelOutput.Pos(6, num5).Attr.Locked = false;
				objExcelOutput.Pos(6, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(7, num5).Attr.Locked = false;
				objExcelOutput.Pos(7, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(8, num5).Attr.Locked = false;
				objExcelOutput.Pos(9, num5).Attr.Locked = false;
				// One check covers the whole batch of attribute writes for the row.
				if (objExcelOutput.ErrorNo != ErrorNo.NoError)
				{
					return false;
				}
				// Omega shades only columns 1 to 5 and 8, marking rows a supplier may fill in.
				if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Omega)
				{
					objExcelOutput.Pos(1, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(2, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(3, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(4, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(5, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(8, num5).Attr.BackColor = color2;
					if (objExcelOutput.ErrorNo != ErrorNo.NoError)
					{
						return false;
					}
				}
				objExcelOutput.Pos(7, num5).Func(string.Format(format, num5 + 1), null);
				if (objExcelOutput.ErrorNo != ErrorNo.NoError)
				{
					return false;
				}
			}
			string text3 = ExcelUtility.Point2Alphabet(new Point(7, 4));
			string text4 = ExcelUtility.Point2Alphabet(new Point(7, num4.Value));
			// Total in cell (7,1) sums column 7 from row 4 through num4, so the block's added rows
			// are included. Example: num4 = 12 gives the range from row 4 to row 12.
			objExcelOutput.Pos(7, 1).Value = "=SUM(" + text3 + ":" + text4 + ")";
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Omega)
			{
				// Removes leftover template rows between the block and meisaiTemplateLastGyosu.
				// Example: num4 = 12 and meisaiTemplateLastGyosu = 20 delete 7 rows starting at
				// 13. Nothing is deleted when the block already reaches the template end.
				if (num4.Value < meisaiTemplateLastGyosu - 1)
				{
					objExcelOutput.RowDelete(num4.Value + 1, meisaiTemplateLastGyosu - num4.Value - 1);
				}
				if (objExcelOutput.ErrorNo != ErrorNo.NoError)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Code-keyed twin of the detail writer. The title comes from KAMOKU_NM, and cell (11,3)
		/// holds KAMOKU_CD instead of the group number. Rows, formulas, total and Omega trimming
		/// follow the same steps and numbers.
		/// </summary>
		private bool write_UchiwakeMeisai(IEnumerable<UdtIOKamokubetsuShitaMitsumori> ioShitamitsumoriList_param, string uchiwakeName_sheet_param, UdtKamokubetsuMeisaiTreeRet kamokubetsuTree_param)
		{
			int? num = null;
			int num2 = meisaiTsuikaGyosu;
			// As in the numbered overload, Omega prepares exactly meisaiTsuikaGyosu_Elleza rows
			// from num3.
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Omega)
			{
				// The loop below is inclusive, so subtracting one leaves exactly
				// meisaiTsuikaGyosu_Elleza editable rows after the records.
				num2 = meisaiTsuikaGyosu_Elleza - 1;
			}
			num = objExcelOutput.SheetNo2("内訳明細_" + uchiwakeName_sheet_param);
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			objExcelOutput.SheetNo = num.Value;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			if (!excel_row_copy(3, 4, 1))
			{
				return false;
			}
			string text = ExcelUtility.Point2Alphabet(new Point(5, 6));
			objExcelOutput.Pos(0, 1).Func("='見積依頼'!" + text, ioProjectBukenInf.PROJECT_NM);
			string text2 = kamokubetsuTree_param.KAMOKU_NM.Replace("/", "-");
			// KAMOKU_NM must be non-empty. A leading "/" becomes "-" and is then dropped, as with
			// the path above.
			text2 = ((!(text2.Substring(0, 1) == "-")) ? text2 : text2.Substring(1));
			objExcelOutput.Pos(2, 3).Value = kamokubetsuTree_param.KAMOKU_NM + "【" + text2 + "】";
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			objExcelOutput.Pos(2, 3).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			int? num3 = write_MeisaiRecord(ioShitamitsumoriList_param);
			if (!num3.HasValue)
			{
				return false;
			}
			// Blank rows are added after the records before the keys and formulas are written, so
			// the loop below finds formatted rows.
			if (!excel_row_copy(num3.Value, num3.Value + 1, num2))
			{
				return false;
			}
			objExcelOutput.Pos(10, 3).Value = shitaMitumoriFileSearchInf.bukenNo;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			// The code takes the place of the group number used by the numbered overload.
			objExcelOutput.Pos(11, 3).Value = kamokubetsuTree_param.KAMOKU_CD;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			int? num4 = ((!num3.HasValue) ? null : new int?(num3.GetValueOrDefault() + num2));
			Color color2 = Color.FromArgb(int.Parse(Resource.Values.GYOSHA_ADDED_ROW_COLOR));
			string format = makeKingakuFormulaFormat(null);
			// Inclusive loop from num3 to num3 + num2, identical to the numbered overload.
			for (int num5 = num3.Value; num5 <= (((!num3.HasValue) ? new int?(0) : new int?(num3.GetValueOrDefault() + num2))).GetValueOrDefault(); num5++)
			{
				objExcelOutput.Pos(0, num5).Attr.Locked = false;
				objExcelOutput.Pos(0, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(1, num5).Attr.Locked = false;
				objExcelOutput.Pos(2, num5).Attr.Locked = false;
				objExcelOutput.Pos(3, num5).Attr.Locked = false;
				objExcelOutput.Pos(3, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(4, num5).Attr.Locked = false;
				objExcelOutput.Pos(4, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(5, num5).Attr.Locked = false;
				objExcelOutput.Pos(5, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(5, num5).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
				objExcelOutput.Pos(6, num5).Attr.Locked = false;
				objExcelOutput.Pos(6, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(7, num5).Attr.Locked = false;
				objExcelOutput.Pos(7, num5).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Top;
				objExcelOutput.Pos(8, num5).Attr.Locked = false;
				objExcelOutput.Pos(9, num5).Attr.Locked = false;
				if (objExcelOutput.ErrorNo != ErrorNo.NoError)
				{
					return false;
				}
				if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Omega)
				{
					objExcelOutput.Pos(1, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(2, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(3, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(4, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(5, num5).Attr.BackColor = color2;
					objExcelOutput.Pos(8, num5).Attr.BackColor = color2;
					if (objExcelOutput.ErrorNo != ErrorNo.NoError)
					{
						return false;
					}
				}
				// Each row gets its own amount formula built from the shared format string.
				objExcelOutput.Pos(7, num5).Func(string.Format(format, num5 + 1), null);
				if (objExcelOutput.ErrorNo != ErrorNo.NoError)
				{
					return false;
				}
			}
			string text3 = ExcelUtility.Point2Alphabet(new Point(7, 4));
			string text4 = ExcelUtility.Point2Alphabet(new Point(7, num4.Value));
			// The total range ends at num4, so it grows with the number of records.
			objExcelOutput.Pos(7, 1).Value = "=SUM(" + text3 + ":" + text4 + ")";
			if (objExcelOutput.ErrorNo != ErrorNo.NoError)
			{
				return false;
			}
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Omega)
			{
				// Trimming happens only for Omega and only when template rows remain past num4.
				if (num4.Value < meisaiTemplateLastGyosu - 1)
				{
					objExcelOutput.RowDelete(num4.Value + 1, meisaiTemplateLastGyosu - num4.Value - 1);
				}
				if (objExcelOutput.ErrorNo != ErrorNo.NoError)
				{
					return false;
				}
			}
			return true;
		}
	}
}
