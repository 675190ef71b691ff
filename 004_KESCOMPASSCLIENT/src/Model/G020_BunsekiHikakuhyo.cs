/*
 * Builds an Excel analysis comparison sheet from a template and saves it where the user chooses.
 * The constructor asks for a path and, only if the user confirms, calls createFile, copies the
 * result there and removes the temp folder. createFile first fills a left eight-column block row
 * by row from bunsekiHikakuhyoList, grouping detail rows under total rows whose SUM formulas are
 * written once the next total row or the list end is reached. It then adds a five-column block per
 * company from bunsekihyoList, lining each total row up with the same analysis number on the left,
 * and uses sumRow, kaishaNo and lastRow to carry the position between items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Properties;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
	public class G020_BunsekiHikakuhyo
	{
		private enum BUNSEKIHIKAKU_ROW
		{
			項目1行目 = 1,
			項目2行目
		}

		/// <summary>
		/// Holds eight names for the left block and then five for one company block, numbered from
		/// 1.
		/// </summary>
		private enum BUNSEKIHIKAKU_COL
		{
			分析表コード = 1,
			機器名称,
			設備概要,
			定価金額,
			原価掛率,
			原価金額,
			メーカー_比,
			代理店_比,
			定価,
			回答,
			掛率,
			メーカー_協,
			代理店_協
		}

		private const string SUM_ROW_COLOR = "#FFD8E4BC";

		/// <summary>
		/// {0} is a column letter and {1} and {2} the first and last sheet row summed.
		/// </summary>
		private const string SUM_FORMAT_STR = "=SUM({0}{1}:{0}{2})";

		/// <summary>
		/// {0} is the row, {1} the divisor column and {2} the dividend column, so a zero divisor
		/// gives 0 instead of an error.
		/// </summary>
		private const string DIV_FORMAT_STR = "=IF({1}{0}=0,0,{2}{0}/{1}{0})";

		private const int LOOP_START_ROW_NO = 5;

		private const int KYURYOKU_KAISHA_COL = 5;

		private IEnumerable<UdtBunsekihyo> bunsekihyoList { get; set; }

		private IEnumerable<UdtBunsekiHikakuhyo> bunsekiHikakuhyoList { get; set; }

		private IEnumerable<UdtBunsekihyoKaishaInf> bunsekihyoKaishaInfList { get; set; }

		/// <summary>
		/// Sheet row of the total row whose group is being filled; its SUM formulas cover sumRow +
		/// 1 up to the row before the next total.
		/// </summary>
		private int sumRow { get; set; }

		/// <summary>
		/// Company whose column block is being written; null until the first company is placed, so
		/// no earlier block is closed.
		/// </summary>
		private int? kaishaNo { get; set; }

		/// <summary>
		/// One past the last left-side data row, used to tell when a company block has reached the
		/// bottom of the sheet.
		/// </summary>
		private int lastRow { get; set; }

		public G020_BunsekiHikakuhyo(UdtBukenInf bukenInf, IEnumerable<UdtBunsekihyo> bunsekihyoList, List<UdtBunsekiHikakuhyo> bunsekiHikakuhyoList, IEnumerable<UdtBunsekihyoKaishaInf> bunsekihyoKaishaInfList)
		{
			this.bunsekihyoList = bunsekihyoList;
			this.bunsekiHikakuhyoList = bunsekiHikakuhyoList;
			this.bunsekihyoKaishaInfList = bunsekihyoKaishaInfList;
			string defaultFileName = FileUtility.UpdateFileNameZenkaku(bukenInf.BUKEN_NM_1 + "_分析比較表.xlsx");
			System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog
			{
				Filter = "EXCEL files (*.xlsx)|*.xlsx"
			};
			dialog.FileName = defaultFileName;
			// Cancelling returns before any file is built, so nothing is written or deleted.
			if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
			{
				return;
			}
			FileInfo excelFile = createFile();
			// Overwrites an existing file at the chosen path.
			excelFile.CopyTo(dialog.FileName, true);
			MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IZ999_004, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
			// Removes the whole temp folder that createFile made.
			deleteDirectory(excelFile.Directory);
		}

		private FileInfo createFile()
		{
			XlsxCreator excel = new XlsxCreator();
			DirectoryInfo dir = FileUtility.CreateTempDirectory();
			FileInfo srcFile = new FileInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Settings.Default.TEMPLATE_PATH, "分析比較表.xlsx"));
			FileInfo destFile = new FileInfo(Path.Combine(dir.FullName, "分析比較表.xlsx"));
			srcFile.CopyTo(destFile.FullName);
			excel.OpenBook(destFile.FullName, string.Empty);
			excel.SheetName = "分析比較表";
			// rowNo is a sheet row number used in formulas and addresses; Pos is given rowNo - 1
			// and column c + 1 maps to Pos column c, so Pos indexes from zero.
			int rowNo = 5;
			sumRow = rowNo;
			bool displayFlg = false;
			foreach (UdtBunsekiHikakuhyo item in bunsekiHikakuhyoList)
			{
				// Copies the template row one down so a formatted row stays below each written
				// row.
				excel.RowCopy(rowNo, rowNo + 1);
				// A row with no aggregation code, or whose code equals its own number, is a total
				// row heading its group; other rows are details.
				if (item.BUNSEKI_SHUKEI_CD == null || item.BUNSEKIHYO_NO.ToString() == item.BUNSEKI_SHUKEI_CD.Trim())
				{
					for (int k = 1; k <= 8; k++)
					{
						excel.Cell(ExcelUtility.Int2Alphabet(1 + k) + rowNo.ToString()).Attr.BackColor = (Color)new ColorConverter().ConvertFrom("#FFD8E4BC");
					}
					// False only for the first row written, so a total row closes the previous
					// group. Example: totals at rows 5 and 8 with details at 6 and 7 put
					// =SUM(E6:E7)-style formulas into row 5.
					if (sumRow != 5 || displayFlg)
					{
						excel.Pos(4, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(5), sumRow + 1, rowNo - 1), null);
						excel.Pos(6, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(7), sumRow + 1, rowNo - 1), null);
						displayFlg = false;
					}
					sumRow = rowNo;
				}
				else
				{
					excel.Pos(4, rowNo - 1).Value = item.TEIKA_KG;
					excel.Pos(6, rowNo - 1).Value = item.GENKA_KG;
				}
				excel.Pos(1, rowNo - 1).Value = item.BUNSEKIHYO_NO;
				excel.Pos(2, rowNo - 1).Value = item.KIKI_NM;
				excel.Pos(3, rowNo - 1).Value = item.SETSUBI_GAIYO;
				excel.Pos(7, rowNo - 1).Value = item.MAKER_NM;
				excel.Pos(8, rowNo - 1).Value = item.DAIRITEN_NM;
				// Ratio of cost to list price for this row, written as 0 when the list price is 0.
				excel.Pos(5, rowNo - 1).Func(string.Format("=IF({1}{0}=0,0,{2}{0}/{1}{0})", rowNo, ExcelUtility.Int2Alphabet(5), ExcelUtility.Int2Alphabet(7)), null);
				rowNo++;
				displayFlg = true;
			}
			// Closes the last group, as no later total row will do it.
			excel.Pos(4, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(5), sumRow + 1, rowNo - 1), null);
			excel.Pos(6, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(7), sumRow + 1, rowNo - 1), null);
			// Drops the spare row left by the last RowCopy, at the index Pos uses for row rowNo.
			excel.RowDelete(rowNo - 1, 2);
			if (bunsekihyoList == null || bunsekihyoKaishaInfList == null || bunsekihyoList.Count() == 0 || bunsekihyoKaishaInfList.Count() == 0)
			{
				// With no company data, the five template company columns starting at index 9 are
				// removed and only the left block is kept.
				excel.ColumnDelete(9, 5);
				for (int l = 1; l <= 8; l++)
				{
					excel.Cell(ExcelUtility.Int2Alphabet(1 + l) + (rowNo - 1).ToString()).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.LineThin, JalvoRia.ExcelCreator.xlColor.Black);
				}
				excel.InitFormulaAnswer = true;
				excel.CloseBook(boSave: true);
				ExcelUtility.RecalcExcelFile(destFile);
				return destFile;
			}
			// Column offset of the current company block; it grows by five for each added company.
			int ColNoAdd = 0;
			kaishaNo = null;
			lastRow = rowNo;
			rowNo = 5;
			sumRow = rowNo;
			displayFlg = false;
			foreach (UdtBunsekihyo item2 in bunsekihyoList)
			{
				if (kaishaNo != item2.KAISHA_NO)
				{
					// Items of companies missing from bunsekihyoKaishaInfList are skipped;
					// kaishaNo stays unchanged, so the next item is checked again.
					if (!bunsekihyoKaishaInfList.Any((UdtBunsekihyoKaishaInf x) => x.KAISHA_NO == item2.KAISHA_NO))
					{
						continue;
					}
					// Before moving on, closes the previous company's last group and copies the
					// five template columns into the next block.
					if (kaishaNo.HasValue)
					{
						excel.Pos(9 + ColNoAdd, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(9 + ColNoAdd + 1), sumRow + 1, rowNo + 1), null);
						excel.Pos(10 + ColNoAdd, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(10 + ColNoAdd + 1), sumRow + 1, rowNo + 1), null);
						for (int j = 1; j <= 5; j++)
						{
							excel.Cell(ExcelUtility.Int2Alphabet(9 + ColNoAdd + j) + rowNo.ToString()).Attr.BackColor = (Color)new ColorConverter().ConvertFrom("#FFD8E4BC");
						}
						ColNoAdd += 5;
						for (int m = 0; m < 5; m++)
						{
							excel.ColumnCopy(9 + m, 9 + m + ColNoAdd);
						}
						excel.Cell(ExcelUtility.Int2Alphabet(9 + ColNoAdd + 1) + 2 + ":" + ExcelUtility.Int2Alphabet(13 + ColNoAdd + 1) + 2).Attr.MergeCells = true;
					}
					// Header data comes from the entry matching both this item's BUKEN_NO and
					// KAISHA_NO.
					UdtBunsekihyoKaishaInf firstOrDefault = bunsekihyoKaishaInfList.Where((UdtBunsekihyoKaishaInf x) => x.BUKEN_NO == item2.BUKEN_NO && x.KAISHA_NO == item2.KAISHA_NO).FirstOrDefault();
					excel.Pos(9 + ColNoAdd, 1).Value = firstOrDefault.KAISHA_NM;
					excel.Pos(11 + ColNoAdd, 2).Value = firstOrDefault.KAITO_NO.ToString() + K_ESCOMPASS_CLIENT.Resource.Display.TXT_TIMES;
					if (firstOrDefault.KAITO_DT.HasValue)
					{
						excel.Pos(12 + ColNoAdd, 2).Value = firstOrDefault.KAITO_DT.Value.Year;
						excel.Pos(13 + ColNoAdd, 2).Value = firstOrDefault.KAITO_DT.Value.Month + "." + firstOrDefault.KAITO_DT.Value.Day;
					}
					kaishaNo = item2.KAISHA_NO;
				}
				// A total row is placed on the same sheet row as the left-side row with the same
				// analysis number: rowNo ends as 5 plus that row's index, or lastRow if none
				// matches.
				if (item2.BUNSEKI_SHUKEI_CD == null || item2.BUNSEKIHYO_NO.ToString() == item2.BUNSEKI_SHUKEI_CD.Trim())
				{
					rowNo = 5;
					foreach (UdtBunsekiHikakuhyo item3 in bunsekiHikakuhyoList)
					{
						// Matches when both numbers are null or both hold the same value.
						if (((item3.BUNSEKIHYO_NO.GetValueOrDefault() == item2.BUNSEKIHYO_NO.GetValueOrDefault()) & (item3.BUNSEKIHYO_NO.HasValue == item2.BUNSEKIHYO_NO.HasValue)))
						{
							displayFlg = true;
							break;
						}
						rowNo++;
					}
				}
				if (item2.BUNSEKI_SHUKEI_CD == null || item2.BUNSEKIHYO_NO.ToString() == item2.BUNSEKI_SHUKEI_CD.Trim())
				{
					if (sumRow != 5 || displayFlg)
					{
						excel.Pos(9 + ColNoAdd, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(9 + ColNoAdd + 1), sumRow + 1, rowNo - 1), null);
						excel.Pos(10 + ColNoAdd, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(10 + ColNoAdd + 1), sumRow + 1, rowNo - 1), null);
						for (int i = 1; i <= 5; i++)
						{
							excel.Cell(ExcelUtility.Int2Alphabet(9 + ColNoAdd + i) + rowNo.ToString()).Attr.BackColor = (Color)new ColorConverter().ConvertFrom("#FFD8E4BC");
						}
						displayFlg = false;
					}
					sumRow = rowNo;
				}
				else
				{
					excel.Pos(9 + ColNoAdd, rowNo - 1).Value = item2.TEIKA_KG;
					excel.Pos(10 + ColNoAdd, rowNo - 1).Value = item2.KAITOU_KG;
				}
				excel.Pos(12 + ColNoAdd, rowNo - 1).Value = item2.MAKER_NM;
				excel.Pos(13 + ColNoAdd, rowNo - 1).Value = item2.DAIRITEN_NM;
				excel.Pos(11 + ColNoAdd, rowNo - 1).Func(string.Format("=IF({1}{0}=0,0,{2}{0}/{1}{0})", rowNo, ExcelUtility.Int2Alphabet(9 + ColNoAdd + 1), ExcelUtility.Int2Alphabet(10 + ColNoAdd + 1)), null);
				rowNo++;
				displayFlg = true;
				// True right after the first detail under a total row; its maker and agent cells
				// are copied up into the total row, which is then coloured.
				if (rowNo == sumRow + 2)
				{
					excel.Cell(ExcelUtility.Int2Alphabet(12 + ColNoAdd + 1) + (rowNo - 1)).Copy(ExcelUtility.Int2Alphabet(12 + ColNoAdd + 1) + (rowNo - 2));
					excel.Cell(ExcelUtility.Int2Alphabet(13 + ColNoAdd + 1) + (rowNo - 1)).Copy(ExcelUtility.Int2Alphabet(13 + ColNoAdd + 1) + (rowNo - 2));
					for (int n = 9 + ColNoAdd; n <= 13 + ColNoAdd; n++)
					{
						excel.Cell(ExcelUtility.Int2Alphabet(1 + n) + (rowNo - 2)).Attr.BackColor = (Color)new ColorConverter().ConvertFrom("#FFD8E4BC");
					}
				}
				// Reaching lastRow ends this company's rows, so its last group is closed and the
				// row position restarts at 5 for the next company.
				if (lastRow == rowNo)
				{
					excel.Pos(9 + ColNoAdd, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(9 + ColNoAdd + 1), sumRow + 1, rowNo - 1), null);
					excel.Pos(10 + ColNoAdd, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(10 + ColNoAdd + 1), sumRow + 1, rowNo - 1), null);
					rowNo = 5;
					sumRow = rowNo;
					displayFlg = false;
				}
			}
			excel.Pos(9 + ColNoAdd, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(9 + ColNoAdd + 1), sumRow + 1, rowNo + 1), null);
			excel.Pos(10 + ColNoAdd, sumRow - 1).Func(string.Format("=SUM({0}{1}:{0}{2})", ExcelUtility.Int2Alphabet(10 + ColNoAdd + 1), sumRow + 1, rowNo + 1), null);
			for (int l2 = 1; l2 <= 5; l2++)
			{
				excel.Cell(ExcelUtility.Int2Alphabet(9 + ColNoAdd + l2) + rowNo.ToString()).Attr.BackColor = (Color)new ColorConverter().ConvertFrom("#FFD8E4BC");
			}
			// Draws the bottom border under the last data row across the left block and every
			// company block.
			for (int i2 = 1; i2 <= 13 + ColNoAdd; i2++)
			{
				excel.Cell(ExcelUtility.Int2Alphabet(1 + i2) + (lastRow - 1).ToString()).Attr.LineBottom(JalvoRia.ExcelCreator.BorderStyle.LineThin, JalvoRia.ExcelCreator.xlColor.Black);
			}
			excel.InitFormulaAnswer = true;
			excel.CloseBook(boSave: true);
			ExcelUtility.RecalcExcelFile(destFile);
			return destFile;
		}

		/// <summary>
		/// Deletes the folder recursively; any failure is ignored so the save still counts as done.
		/// </summary>
		private void deleteDirectory(DirectoryInfo delDir)
		{
			try
			{
				delDir.Delete(true);
			}
			catch
			{
			}
		}
	}
}
