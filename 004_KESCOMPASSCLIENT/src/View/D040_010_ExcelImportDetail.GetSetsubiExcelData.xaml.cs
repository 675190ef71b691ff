/*
 * Reads equipment rows from the configured sheets of an Excel workbook into typed work records,
 * then classifies those records as chapter, item, total or description rows. getSetsubiExcelData
 * opens the book at the configured path. It reads only the columns that the import settings map,
 * as built by makeTargetColumnListSetsubi, and appends each non-empty row to setsubiFileWork.
 * Along the way it records per-cell problems in importErrorList and raises importResult.
 * editRecord then walks setsubiFileWork in order, assigning kind flags, numbering and rounded
 * amounts, and prepends a fixed top-level row. makeTargetColumnListExcelKako and
 * makeTargetColumnListExcelKakokaiso build similar mapped-column lists from a different settings
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;
using System.Reflection;
using System.Linq.Expressions;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// D040_010_ExcelImportDetail.xaml の相互作用ロジック
	/// </summary>
	public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
	{
		#region インポートイベント
		/// <summary>
		/// Returns false without reading any rows when there are no target sheets, the book fails
		/// to open, or a named sheet is missing. Cell-level problems do not stop the read; they
		/// only add error entries and change importResult.
		/// </summary>
		private bool getSetsubiExcelData()
		{
			var sheetNames = this.getTargetSheetList();
			if (sheetNames == null)
				return false;

			var creator = new XlsxCreator();
			creator.Keyword = "YOUR_EXCEL_CREATOR_KEYWORD";
			// Opening sets ErrorNo, and a non-zero value is treated as failure before any sheet is
			// touched.
			creator.OpenBook(this.torikomiSetei.DIRECTORY_PATH, string.Empty);
			if (creator.ErrorNo != 0)
			{
				MessageBox.Show(Message.ED040_003, Display.DLG_OPEN_FILE_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
				return false;
			}

			var columnList = this.makeTargetColumnListSetsubi();
			foreach (var sheetName in sheetNames)
			{
				// A negative number means the sheet name was not found. The book is closed before
				// returning, but rows already appended from earlier sheets stay in
				// setsubiFileWork.
				var sheetNo = creator.SheetNo2(sheetName);
				if (sheetNo < 0)
				{
					MessageBox.Show(Message.ED040_004, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
					creator.CloseBook(false);
					return false;
				}

				creator.SheetNo = sheetNo;
				// The loop runs area.Y + 1 times, offset from the configured start row. With a
				// start row of 5 and area.Y of 2, it reads sheet rows 5, 6 and 7.
				var area = creator.GetMaxArea(MaxEndPoint.EndPoint);
				for (int rowNo = 0; rowNo < (area.Y + 1); rowNo++)
				{
					var item = new DObjSetsubiExcelFileWork();
					var gyoNo = (this.setsubiTorikomiSetei.MeisaiKaishiGyo + rowNo);
					item.SheetNo = sheetNo;
					item.GyoNo = gyoNo;

					foreach (var column in columnList)
					{
						// Builds an A1-style address from the trimmed column letters and the sheet
						// row. Column "B " on row 7 gives "B7", which Alphabet2Point turns into
						// the X/Y position passed to Pos.
						var cellPoint = (column.ColumnName.TrimEnd() + gyoNo);
						var A1ExSet = BRATEFEN.Utility.ExcelUtility.Alphabet2Point(cellPoint);
						var cont = creator.Pos(A1ExSet.X, A1ExSet.Y).Str;
						var data = cont.TrimEnd();
						// An Excel error value found in a cell gives a warning, not a hard error.
						// importResult is only raised to WARNING when it is not already
						// ERR_DATA_FORMAT, so an earlier error is never downgraded. Nulling data
						// then leaves the property unset.
						if (EXCEL_FORMULA_ERROR_ARRAY.Contains(data))
						{
							this.importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = column.LogicalName, ErrorMessage = Message.WD040_009 });
							if (this.importResult != D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT)
								this.importResult = D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
							data = null;
						}

						if (!(string.IsNullOrEmpty(data)))
						{
							// The target property is found by the name stored in the column list,
							// so PhysicalName must match a property of DObjSetsubiExcelFileWork.
							PropertyInfo obj = item.GetType().GetProperty(column.PhysicalName);
							// Nullable decimal properties are parsed. Text that fails to parse is
							// recorded as a format error, and the property stays null.
							if (obj.PropertyType.Equals(typeof(Nullable<decimal>)))
							{
								decimal num;
								if (!decimal.TryParse(data, out num))
								{
									this.importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = column.LogicalName, ErrorMessage = Message.ED000_012 });
									this.importResult = D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
								}
								else
								{
									obj.SetValue(item, num);
								}
							}
							else
							{
								// A text cell equal to the string form of zero is stored as null,
								// so a bare "0" in a text column does not count toward keeping the
								// row below.
								if (data == decimal.Zero.ToString())
								{
									data = null;
								}
								else
								{
									// 文字数チェック
									int checkStrLenB = CommonUtility.CheckStrLenB(data, 1024);
									// A -1 result from the byte-length check against 1024 is
									// recorded as an error, yet the value is still assigned at the
									// end of this branch.
									if (checkStrLenB == -1)
									{
										this.importErrorList.Add(new VmImportErrorList() { RowNumber = gyoNo, ItemName = column.LogicalName, ErrorMessage = Message.ED000_021 });
										this.importResult = D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
									}

									// 科目のみさらに半角4文字の検証を行う
									// 科目の場合は System.Reflection.PropertyInfo.Name には科目プロパティの名称が入っている
									DObjSetsubiExcelFileWork dummy = new DObjSetsubiExcelFileWork();
									// The property name is compared with the name taken from a
									// lambda over a throwaway instance, so only the subject column
									// gets the extra 4-length check.
									if (obj.Name == CommonUtility.GetPropertyName(() => dummy.Kamoku))
									{
										checkStrLenB = CommonUtility.CheckStrLenB(data, 4);
										if (checkStrLenB == -1)
										{
											this.importErrorList.Add(new VmImportErrorList { RowNumber = gyoNo, ItemName = column.LogicalName, ErrorMessage = Message.ED040_007 });
											this.importResult = D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
										}
									}
								}
								// Reached for both the zero case (assigning null) and the checked
								// text, including text that failed a length check.
								obj.SetValue(item, data);
							}
						}
					}


					// 科目・名称・規格・単位・備考のいずれかに値が入っている、もしくは数量・単価・金額のいずれかに値が入っている場合読み込み行に含める
					if (!(string.IsNullOrEmpty(item.Kamoku))
						|| !(string.IsNullOrEmpty(item.Meisho))
						|| !(string.IsNullOrEmpty(item.Kikaku))
						|| !(string.IsNullOrEmpty(item.Tani))
						|| !(string.IsNullOrEmpty(item.Biko))
						|| item.Suryo != null
						|| item.Tanka != null
						|| item.Kingaku != null)
					{
						// Only rows with at least one text value or a parsed number are kept. A
						// row whose cells were all blank, error values or "0" text is dropped.
						this.setsubiFileWork.Add(item);
					}

				}
			}
			creator.CloseBook(false);
			return true;
		}

		/// <summary>
		/// Adds one entry per setting that names a column, in a fixed order. The physical name is
		/// the work-record property, the logical name is the label shown in errors, and the column
		/// name is the sheet column. Empty settings are skipped, so the list can be empty.
		/// </summary>
		private IEnumerable<typeColumnName> makeTargetColumnListSetsubi()
		{
			var columnList = new List<typeColumnName>();
			DObjSetsubiExcelFileWork dummy = new DObjSetsubiExcelFileWork();
			if (!(string.IsNullOrEmpty(this.setsubiTorikomiSetei.Kamoku)))
			{
				columnList.Add(new typeColumnName { PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kamoku), LogicalName = Display.TXT_KAMOKU, ColumnName = this.setsubiTorikomiSetei.Kamoku });
			}
			if (!(string.IsNullOrEmpty(this.setsubiTorikomiSetei.Meisho)))
			{
				columnList.Add(new typeColumnName { PhysicalName = CommonUtility.GetPropertyName(() => dummy.Meisho), LogicalName = Display.TXT_MEISHO, ColumnName = this.setsubiTorikomiSetei.Meisho });
			}
			if (!(string.IsNullOrEmpty(this.setsubiTorikomiSetei.Kikaku)))
			{
				columnList.Add(new typeColumnName { PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kikaku), LogicalName = Display.TXT_KIKAKU, ColumnName = this.setsubiTorikomiSetei.Kikaku });
			}
			if (!(string.IsNullOrEmpty(this.setsubiTorikomiSetei.Suryo)))
			{
				columnList.Add(new typeColumnName { PhysicalName = CommonUtility.GetPropertyName(() => dummy.Suryo), LogicalName = Display.TXT_SURYO, ColumnName = this.setsubiTorikomiSetei.Suryo });
			}
			if (!(string.IsNullOrEmpty(this.setsubiTorikomiSetei.Tani)))
			{
				columnList.Add(new typeColumnName { PhysicalName = CommonUtility.GetPropertyName(() => dummy.Tani), LogicalName = Display.TXT_TANI, ColumnName = this.setsubiTorikomiSetei.Tani });
			}
			if (!(string.IsNullOrEmpty(this.setsubiTorikomiSetei.Tanka)))
			{
				columnList.Add(new typeColumnName { PhysicalName = CommonUtility.GetPropertyName(() => dummy.Tanka), LogicalName = Display.TXT_TANKA, ColumnName = this.setsubiTorikomiSetei.Tanka });
			}
			if (!(string.IsNullOrEmpty(this.setsubiTorikomiSetei.Kingaku)))
			{
				columnList.Add(new typeColumnName { PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kingaku), LogicalName = Display.TXT_KINGAKU, ColumnName = this.setsubiTorikomiSetei.Kingaku });
			}
			if (!(string.IsNullOrEmpty(this.setsubiTorikomiSetei.Biko)))
			{
				columnList.Add(new typeColumnName { PhysicalName = CommonUtility.GetPropertyName(() => dummy.Biko), LogicalName = Display.TXT_BIKO, ColumnName = this.setsubiTorikomiSetei.Biko });
			}
			return columnList;
		}

		/// <summary>
		/// Builds the same kind of column list for the other settings object, with logical labels
		/// only and no property names. The subject column is not included here.
		/// </summary>
		private IEnumerable<UdtExcelKakoColumnName> makeTargetColumnListExcelKako()
		{
			var columnList = new List<UdtExcelKakoColumnName>();
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_NM)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_MEISHO, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_NM });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_TEKIYO_SHITA)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_KIKAKU, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_TEKIYO_SHITA });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_SU)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_SURYO, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_SU });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_TANI)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_TANI, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_TANI });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_TANKA)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_TANKA, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_TANKA });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_GAKU)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_KINGAKU, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_GAKU });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_BIKO)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_BIKO, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_BIKO });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_TEIKA)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_TEIKA_KG, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_TEIKA });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_BUGAKARI)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_BUGAKARI, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_BUGAKARI });
			}

			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_TEI_KAKERITSU_CD)))
			{
                // The label for this column is passed through CaptionChange instead of being used
                // directly.
                columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = CaptionChangeUtility.CaptionChange(8650, 0, Display.TXT_SUBMIT_RATIO), COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_TEI_KAKERITSU_CD });
            }
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_BIKO_2)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.RIBC_BIKO_NM_2, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_BIKO_2 });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_BIKO_3)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.RIBC_BIKO_NM_3, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_BIKO_3 });
			}
			if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.RETSU_KOHI_SHUBETSU)))
			{
				columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_KOHI_SHUBETSU, COLUMN_NAME = this.selectedExcelTorikomiSetei.RETSU_KOHI_SHUBETSU });
			}
			return columnList;
		}
        /// <summary>
        /// Returns at most one entry: the column set for KAISO_1, if any.
        /// </summary>
        private IEnumerable<UdtExcelKakoColumnName> makeTargetColumnListExcelKakokaiso()
        {
            var columnList = new List<UdtExcelKakoColumnName>();
            if (!(string.IsNullOrEmpty(this.selectedExcelTorikomiSetei.KAISO_1)))
            {
                columnList.Add(new UdtExcelKakoColumnName() { LOGICAL_NAME = Display.TXT_KAISO, COLUMN_NAME = this.selectedExcelTorikomiSetei.KAISO_1 });
            }
            return columnList;
        }

		/// <summary>
		/// 打合項目一覧を編集します。
		/// </summary>
		private void editRecord()
		{
			// Starts at 1 because the top-level row inserted at the end takes number 1, so the
			// first chapter found gets 2.
			long uchiwakeNo = 1;
			// This counter is never reset per chapter, so item numbers run on across chapters. For
			// chapter, item, item, chapter, item, the UchiwakeNo values are 2, 2, 2, 3, 3 and the
			// item MeisaiNo values are 1, 2, 3.
			long meisaiNo = 0;

			foreach (var meisai in this.setsubiFileWork)
			{
				// 名称が章でかつ数量・単価が入っていない場合は取込行が章であると判定
				if (!string.IsNullOrEmpty(meisai.Meisho)
					&& (meisai.Suryo == null || meisai.Suryo == 0)
					&& string.IsNullOrEmpty(meisai.Tani)
					&& (meisai.Tanka == null || meisai.Tanka == 0)
					&& Regex.IsMatch(Microsoft.VisualBasic.Strings.StrConv(meisai.Meisho, Microsoft.VisualBasic.VbStrConv.Narrow, 0).Replace(Display.TXT_SPACE, string.Empty), UCHIWAKE_REGEX))
				{
					// A chapter row gets the same kind values as the top-level row inserted later,
					// and takes the next chapter number.
					meisai.UchiwakeMeisai = 0;
					meisai.ZokuseiKbn = 0;
					meisai.ShubetsuKbn = 3;
					meisai.KinUchiKbn = 3;

					uchiwakeNo++;
					meisai.UchiwakeNo = uchiwakeNo;

					// A chapter with no quantity or unit defaults to quantity 1 and the lump-sum
					// unit label.
					if (meisai.Suryo == null || meisai.Suryo == 0)
						meisai.Suryo = 1;

					if (string.IsNullOrEmpty(meisai.Tani))
						meisai.Tani = Display.TXT_SHIKI;

					// The name is narrowed and stripped of spaces as in the match above. The part
					// before the first period separator is then split on hyphens, and each piece
					// is read with int.Parse, so a piece that is not an integer throws.
					var gyoNoList = Microsoft.VisualBasic.Strings.StrConv(meisai.Meisho, Microsoft.VisualBasic.VbStrConv.Narrow, 0).Replace(Display.TXT_SPACE, string.Empty).Split(PERIOD_ARRAY)[0].Split(HYPHEN_ARRAY);
					meisai.KaisoNoList = gyoNoList.Select((kaisoNo) => int.Parse(kaisoNo)).ToArray();
				}
				// 名称が章ではないということは「項目行」「合計行」「摘要行」のいずれか
				else
				{
					// 名称が章ではなくて、数量・単位・単価・金額がすべて入っていない場合
					if ((meisai.Suryo == null || meisai.Suryo == 0)
						&& (string.IsNullOrEmpty(meisai.Tani))
						&& (meisai.Tanka == null || meisai.Tanka == 0)
						&& (meisai.Kingaku == null || meisai.Kingaku == 0))
					{
						// 名称または備考が入っている場合は合計行
						if (!string.IsNullOrEmpty(meisai.Meisho) || !string.IsNullOrEmpty(meisai.Biko))
						{
							// ZokuseiKbn 1 marks the total row; otherwise it takes the same values
							// as an item row.
							meisai.UchiwakeMeisai = 1;
							meisai.ZokuseiKbn = 1;
							meisai.ShubetsuKbn = 0;
							meisai.KinUchiKbn = 0;

							meisaiNo++;
							this.setMeisaiNo(meisai, uchiwakeNo, meisaiNo);
						}
						// 規格のみ入っている場合は摘要行
						else if (!string.IsNullOrEmpty(meisai.Kikaku))
						{
							meisai.UchiwakeMeisai = 1;
							meisai.ZokuseiKbn = 0;
							meisai.ShubetsuKbn = 0;
							meisai.KinUchiKbn = 0;
							// A row with only a specification but no name, remark or amounts is
							// flagged as a description row.
							meisai.TekiyoGyoFlg = true;

							meisaiNo++;
							this.setMeisaiNo(meisai, uchiwakeNo, meisaiNo);
						}
					}
					else // 数量・単位・単価・金額のどれかに値が入っているということは項目行
					{
						meisai.UchiwakeMeisai = 1;
						meisai.ZokuseiKbn = 0;
						meisai.ShubetsuKbn = 0;
						meisai.KinUchiKbn = 0;

						meisaiNo++;
						// A row that matches none of the branches above (no amounts, name, remark
						// or specification) gets no numbering and keeps its default kind values.
						this.setMeisaiNo(meisai, uchiwakeNo, meisaiNo);
					}
				}

				// 数値の整数部の変換と(datatable取込時に整形しないのは内部精度を小数で取り込むため)
				// Excelで整形されていたものはDataTableに取り込む際にXがついて内訳画面で鉛筆マークがついてしまう
				// もし鉛筆マークのままuddコンバートすると不整合のデータになる。(pasteさせないために強制的に系統を置き換える)
				// とりあえずその予防。

				var shosuRound = (CommonUtility.EFFECTIVE_TYPE)setsubiTorikomiSetei.SHOSU_SHORI_KBN;
				// Unit price and amount are rounded to zero decimal places with the configured
				// mode before the fill-ins below, so values derived from them start from rounded
				// figures.
				meisai.Tanka = CommonUtility.EffectiveDigit(meisai.Tanka, 0, shosuRound);
				meisai.Kingaku = CommonUtility.EffectiveDigit(meisai.Kingaku, 0, shosuRound);

				// 単価金額を入力不可にするほど鉛筆化はしていない
				if (meisai.Kingaku != null && meisai.Kingaku != 0 && meisai.Suryo == null && meisai.Tanka == null)
				{
					// An amount with no quantity and no unit price becomes quantity 1 at a unit
					// price equal to the amount.
					meisai.Suryo = 1;
					meisai.Tanka = meisai.Kingaku;
				}

				// The same fill-in applies when the quantity is zero rather than missing.
				if (meisai.Suryo == 0 && meisai.Tanka == null && meisai.Kingaku != null && meisai.Kingaku != 0)
				{
					meisai.Suryo = 1;
					meisai.Tanka = meisai.Kingaku;
				}

				// Derives the unit price from amount and quantity. With amount 1000 and quantity
				// 3, 333.33… is rounded to zero decimals under the configured mode.
				if (meisai.Tanka == null && meisai.Suryo != null && meisai.Suryo != 0 && meisai.Kingaku != null && meisai.Kingaku != 0)
					meisai.Tanka = CommonUtility.EffectiveDigit((meisai.Kingaku / meisai.Suryo), 0, shosuRound);
			}
			
			// Inserted after the loop, so this top-level row is neither classified nor rounded,
			// and it always sits first with GyoNo, UchiwakeNo and DispNo set to 1.
			this.setsubiFileWork.Insert(0, new DObjSetsubiExcelFileWork
			{
				GyoNo = 1,
				UchiwakeNo = 1,
				DispNo = 1,
				Meisho = this.setsubiTorikomiSetei.DaiIchiKaisoNm,
				Suryo = 1,
				Tani = Display.TXT_SHIKI,
				UchiwakeMeisai = 0,
				ZokuseiKbn = 0,
				ShubetsuKbn = 3,
				KinUchiKbn = 3,
			});
		}
		#endregion イベント
		/// <summary>
		/// 打合項目一覧に採番情報を設定します。
		/// </summary>
		/// <param name="meisai">設定対象の打合項目</param>
		/// <param name="tempUchiwakeNo">打合NO専用の採番</param>
		/// <param name="tempMeisaiNo">打合NO専用の採番</param>
		private void setMeisaiNo(DObjSetsubiExcelFileWork meisai, long tempUchiwakeNo, long tempMeisaiNo)
		{
			// Only assigns the two numbers; the callers decide when to increment them.
			meisai.UchiwakeNo = tempUchiwakeNo;
			meisai.MeisaiNo = tempMeisaiNo;
		}
	}
}
