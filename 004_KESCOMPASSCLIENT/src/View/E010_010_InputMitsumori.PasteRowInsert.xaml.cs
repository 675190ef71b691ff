/*
 * Checks and performs pastes into the active panel's spread grid, and builds the okiniiri tree
 * from saved settings. The can* methods test the copy buffer, the selection and column metadata,
 * and return false before the matching paste runs, sometimes after showing a message box. Both
 * row-insert pastes walk the rows given by GetRows and ask canPasteCellUpper about each cell using
 * the row below it. They then call InsertCell with a style picked from the column's InputTanka and
 * InputSpot values, and finish with CellsAdjust. initOkiniiri filters the settings list by system
 * type and option code, and createOkiniiriNode assembles the tree recursively by ParentKey.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Markup;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN;
using IG_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E010_010_InputMitsumori : KXamRibbonWindow
	{
		/// <summary>
		/// Returns true only when the copy buffer holds MEISAI data, exactly one saved record
		/// matches the buffer's UchiwakeNo, OyaMeisaiNo and OyaKariMeisaiNo, and a cut passes the
		/// location check below; each failure shows its own message first.
		/// </summary>
		private bool canPasteSpreadRepeat()
		{
			DObjCopyBuffer copyBuffer = MitViewModel.CopyBuffer;
			if ((E010_MitsumoriCommon.DATA_KBN)copyBuffer.DataKbn != E010_MitsumoriCommon.DATA_KBN.MEISAI)
			{
				MessageBox.Show(this, Message.IE010_012, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return false;
			}
			IEnumerable<DObjMeisaiRec> saveData = (IEnumerable<DObjMeisaiRec>)copyBuffer.SaveData;
			// Zero matches and several matches are both rejected: with three saved records of
			// which two match, the count is 2 and IE010_013 is shown.
			if (Enumerable.Count(Enumerable.Where(saveData, x => x.MeisaiInf.UCHIWAKE_NO == copyBuffer.UchiwakeNo && x.MeisaiInf.OYA_MEISAI_NO == copyBuffer.OyaMeisaiNo && x.MeisaiInf.OYA_KARI_MEISAI_NO == copyBuffer.OyaKariMeisaiNo)) != 1)
			{
				MessageBox.Show(this, Message.IE010_013, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return false;
			}
			E010_MitsumoriCommon.COPY_KBN copyKbn = (E010_MitsumoriCommon.COPY_KBN)copyBuffer.CopyKbn;
			if (copyKbn == E010_MitsumoriCommon.COPY_KBN.CUT)
			{
				int? bukenNo = copyBuffer.BukenNo;
				long? uchiwakeNo = copyBuffer.UchiwakeNo;
				int? beBuken_NO = ActivePanel.BukenInfo.BUKEN_NO;
				long? beUCHIWAKE_NO = ActivePanel.CurrentNode.Tree.UCHIWAKE_NO;
				// Only a cut reaches this check. When the source buken or uchiwake number differs
				// from the active panel's, the paste is refused unless IsUpdatedMeisaiRecords
				// returns true for the saved records. Nullable comparison treats two nulls as
				// equal, so both null counts as the same location.
				if ((bukenNo != beBuken_NO || uchiwakeNo != beUCHIWAKE_NO) && !E010_MitsumoriCommon.IsUpdatedMeisaiRecords(saveData))
				{
					MessageBox.Show(this, Message.IE010_010, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Adds rows at the current row through AddRow, then fills cells row by row. isOverWrite is
		/// passed through to AddRow and to every InsertCell call. Always returns true.
		/// </summary>
		private async Task<bool> pasteRowPrevInsert(bool isOverWrite)
		{
			DObjCopyBuffer copyObj = MitViewModel.CopyBuffer;
			E010_MitsumoriPanel ePanel = ActivePanel;
			int adr_style = default(int), adr_col = default(int), adr_row = default(int);
			if (isOverWrite)
			{
				// The two branches differ only in the flag given to AddRow; each then calls
				// ScrollIntoViewWithSelect on the active row and the column two past the active
				// one.
				KSpreadGrid spread = (await ePanel.AddRow(ePanel.CurrentRowIndex, 9, true)).Spread;
				spread.ScrollIntoViewWithSelect(spread.ActiveRowIndex, spread.ActiveColumnIndex + 2);
			}
			else
			{
				KSpreadGrid spread2 = (await ePanel.AddRow(ePanel.CurrentRowIndex, 9, false)).Spread;
				spread2.ScrollIntoViewWithSelect(spread2.ActiveRowIndex, spread2.ActiveColumnIndex + 2);
			}
			List<DObjMitsumoriShousaiDetail> shousaiDetail = copyObj.ShousaiDetail;
			int index = 0;
			// index counts processed rows and is compared with the shousaiDetail count; the list
			// is refetched from ClientService once index reaches that count.
			foreach (Row r in ePanel.Spread.GetRows(-1, ePanel.Spread.ActiveRowIndex - 1))
			{
				await ePanel.DataControl.CheckAndAddRow(r, 1);
				foreach (Cell c in r.Cells)
				{
					// Passing RowIndex + 1 makes canPasteCellUpper inspect the next row's cell and
					// require this cell, at its rowIdx - 1, to be valid.
					if (!canPasteCellUpper(c.Position.RowIndex + 1, c.Position.Column))
					{
						continue;
					}
					string text = c.Value?.ToString();
					if (!string.IsNullOrEmpty(text))
					{
						Debug.Print("セル値：[{0}]", text);
					}
					if (shousaiDetail.Count <= index)
					{
						shousaiDetail = await ClientService.GetInstance().NewMitsumoriRecordShousai(copyObj);
					}
					int value = c.Position.Column;
					DObjMitsumoriColumnHeader info = E010_MitsumoriCommon.GetColumnHeaderInfo(c.Position.ColumnName);
					// Columns with neither InputSpot nor InputTanka set are left untouched.
					if (FunctionCommon.IsEmpty(ActivePanel.ColumnInf[info.ItemName].InputSpot) && FunctionCommon.IsEmpty(ActivePanel.ColumnInf[info.ItemName].InputTanka))
					{
						continue;
					}
					// Exactly one of the two values must be nonzero to pick a style. Tanka 0 with
					// spot 5 gives style 2, tanka 100 with spot 0 gives style 1, and both zero or
					// both nonzero skip the cell.
					if (System.Convert.ToDecimal(ActivePanel.ColumnInf[info.ItemName].InputTanka) == 0m)
					{
						if (System.Convert.ToDecimal(ActivePanel.ColumnInf[info.ItemName].InputSpot) == 0m)
						{
							continue;
						}
						adr_style = 2;
					}
					else
					{
						if (System.Convert.ToDecimal(ActivePanel.ColumnInf[info.ItemName].InputSpot) != 0m)
						{
							continue;
						}
						adr_style = 1;
					}
					adr_col = value;
					adr_row = c.Position.RowIndex;
					ePanel.Spread.InsertCell(adr_style, adr_col, adr_row, isOverWrite, false);
				}
				index++;
			}
			// The filter passed to CellsAdjust selects kikan and indirect-nohin columns plus
			// NOHIN_DT and SHUKKA_DT; pasteRowCurrentInsert passes the same filter.
			ePanel.CellsAdjust(true, false, -1, false, col => col.IsKikan || col.IsIndirectNohin || col.ItemName == "NOHIN_DT" || col.ItemName == "SHUKKA_DT");
			return true;
		}

		/// <summary>
		/// Allows the previous-row insert only when there is exactly one selected range, made of
		/// whole rows or of cells in one column. The active row must not be the first, and an
		/// overwrite also needs at least two records in the list for the panel's data kind.
		/// </summary>
		private bool canPasteRowPrevInsert(bool isOverWrite)
		{
			KSpreadGrid spread = ActivePanel.Spread;
			if (spread.SelectedRanges.Count != 1)
			{
				return false;
			}
			CellRange cellRange = spread.SelectedRanges[0];
			if (cellRange.RangeType != CellRangeType.Rows && (cellRange.RangeType != CellRangeType.Cells || cellRange.ColumnCount != 1))
			{
				return false;
			}
			if (spread.ActiveRowIndex == 0)
			{
				return false;
			}
			if (isOverWrite)
			{
				int num = 0;
				if (ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
				{
					num = ActivePanel.UchiwakeData.UchiwakeList.Count;
				}
				else
				{
					num = ActivePanel.MeisaiData.MeisaiList.Count;
				}
				// A list of 0 or 1 records blocks an overwrite; a plain insert never consults the
				// count.
				if (num < 2)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Pastes at the current row in three passes over the same rows. The first pass writes cell
		/// values, the second fills tax fields looked up from ZEI_NM text, and the third fills
		/// SAIMOKU code and name from column 23. Always returns true.
		/// </summary>
		private async Task<bool> pasteRowCurrentInsert()
		{
			DObjCopyBuffer copyObj = MitViewModel.CopyBuffer;
			E010_MitsumoriPanel ePanel = ActivePanel;
			// The active row is read before addTotalData, which may move it; the comparison
			// afterwards sets addendum.
			int num = ActivePanel.Spread.ActiveRowIndex;
			KSpreadGrid spread2 = ePanel.Spread;
			await ePanel.DesignImages.addTotalData(ePanel);
			// addendum is 1 when the active row stayed at or below its earlier index and 0 when it
			// moved up. With the row at 5 before and after, addendum is 1, so GetRows is given 6
			// and each cell is checked at its RowIndex + 1.
			int addendum = (!(spread2.ActiveRowIndex < num)) ? 1 : 0;
			List<DObjMitsumoriShousaiDetail> shousaiDetail = copyObj.ShousaiDetail;
			int index = 0;
			foreach (Row r in ePanel.Spread.GetRows(-1, ePanel.Spread.ActiveRowIndex + addendum))
			{
				await ePanel.DataControl.CheckAndAddRow(r, 1);
				// For uchiwake panels, each record's shousai detail list is loaded when it is
				// empty, then every item goes through new_ut_make_zei_data. Any exception, such as
				// index passing the end of UchiwakeList, is only written to debug output, and the
				// row's cells are still pasted.
				if (ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
				{
					try
					{
						if (ActivePanel.UchiwakeData.UchiwakeList[index].MitsumoriShousaiDetail.Count == 0)
						{
							ActivePanel.UchiwakeData.UchiwakeList[index].MitsumoriShousaiDetail = await ActivePanel.DataControl.ShususaiDataGetAsync("UNCHIWAKE_NO", "UNCHIWAKE_SEQ", ActivePanel.UchiwakeData.UchiwakeList[index].SynoMex, ActivePanel.UchiwakeData.UchiwakeList[index].Seq);
						}
						foreach (DObjMitsumoriShousaiDetail item in ActivePanel.UchiwakeData.UchiwakeList[index].MitsumoriShousaiDetail)
						{
							new_ut_make_zei_data(item);
						}
					}
					catch (Exception ex)
					{
						Debug.Print("Exception [{0}] [{1}]", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), ex);
					}
				}
				foreach (Cell c in r.Cells)
				{
					if (!canPasteCellUpper(c.Position.RowIndex + addendum, c.Position.Column))
					{
						continue;
					}
					// Meisai cells follow the tanka/spot rule of the previous-row insert, except
					// that when both are nonzero the row's MEISAI_SU is pasted as spot data if
					// present, and style 2 is inserted otherwise. Other data kinds insert styles 1
					// and 2 into every eligible cell.
					if (ePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
					{
						// Once index reaches the list's count, a fresh list is fetched from
						// ClientService for the copy buffer before shousaiDetail[index] is read.
						if (shousaiDetail.Count <= index)
						{
							shousaiDetail = await ClientService.GetInstance().NewMitsumoriRecordShousai(copyObj);
						}
						int value = c.Position.Column;
						DObjMitsumoriColumnHeader info = E010_MitsumoriCommon.GetColumnHeaderInfo(c.Position.ColumnName);
						if (FunctionCommon.IsEmpty(ActivePanel.ColumnInf[info.ItemName].InputSpot) && FunctionCommon.IsEmpty(ActivePanel.ColumnInf[info.ItemName].InputTanka))
						{
							continue;
						}
						if (System.Convert.ToDecimal(ActivePanel.ColumnInf[info.ItemName].InputTanka) == 0m)
						{
							if (System.Convert.ToDecimal(ActivePanel.ColumnInf[info.ItemName].InputSpot) == 0m)
							{
								continue;
							}
							ePanel.Spread.InsertCell(2, value, c.Position.RowIndex, false, false);
						}
						else if (System.Convert.ToDecimal(ActivePanel.ColumnInf[info.ItemName].InputSpot) == 0m)
						{
							ePanel.Spread.InsertCell(1, value, c.Position.RowIndex, false, false);
						}
						else if (!FunctionCommon.IsEmpty(shousaiDetail[index].MEISAI_SU))
						{
							ePanel.UstDataProc.PasteSpotData(new CellPosition(c.Position.RowIndex, value), shousaiDetail[index].MEISAI_SU);
						}
						else
						{
							ePanel.Spread.InsertCell(2, value, c.Position.RowIndex, false, false);
						}
					}
					else
					{
						int value2 = c.Position.Column;
						ePanel.Spread.InsertCell(1, value2, c.Position.RowIndex, false, false);
						ePanel.Spread.InsertCell(2, value2, c.Position.RowIndex, false, false);
					}
				}
				index++;
			}
			// In the second pass, valid cells in columns 46 to 48 whose header maps to ZEI_NM and
			// which hold text are searched with SrchAPI("M-ZEI"). The first hit's CD, ZEI_CD and
			// NM are written into the row as ZEI_TEIGI_KBN, ZEI_CD and ZEI_NM, and rows without a
			// hit keep their values.
			foreach (Row r2 in ePanel.Spread.GetRows(-1, ePanel.Spread.ActiveRowIndex + addendum))
			{
				foreach (Cell c2 in r2.Cells)
				{
					if (!c2.IsValid || (c2.Position.ColumnName != "46" && c2.Position.ColumnName != "47" && c2.Position.ColumnName != "48"))
					{
						continue;
					}
					// attrItem is a field on the panel, so this loop leaves it set to the header
					// of the last cell that reached this line.
					ePanel.attrItem = E010_MitsumoriCommon.GetColumnHeaderInfo(c2.Position.ColumnName);
					if (ePanel.attrItem.ItemName != "ZEI_NM")
					{
						continue;
					}
					string text2 = c2.Value?.ToString();
					if (string.IsNullOrEmpty(text2))
					{
						continue;
					}
					int sRowIndex = c2.Position.RowIndex;
					List<dynamic> searchResult = ((IEnumerable)await ePanel.DataControl.SrchAPI("M-ZEI", 10, text2)).Cast<dynamic>().ToList();
					if (searchResult.Count == 0)
					{
						continue;
					}
					string cD = searchResult[0].CD;
					string text = searchResult[0].ZEI_CD;
					string nM = searchResult[0].NM;
					int num2 = c2.Position.Column;
					string[,] array =
					{
						{
							"ZEI_TEIGI_KBN",
							cD
						},
						{
							"ZEI_CD",
							text
						},
						{
							"ZEI_NM",
							nM
						}
					};
					ePanel.DataControl.rowDataSet(sRowIndex, num2, array);
				}
			}
			// In the third pass, an empty column 23 calls rowClear with 24 and 26. A filled one is
			// resolved through codeGet only when ViewType is 3, and a return of 0 writes
			// SAIMOKU_CD into column 24 and SAIMOKU_NM into column 26.
			foreach (Row r3 in ePanel.Spread.GetRows(-1, ePanel.Spread.ActiveRowIndex + addendum))
			{
				foreach (Cell c3 in r3.Cells)
				{
					if (!c3.IsValid || c3.Position.ColumnName != "23")
					{
						continue;
					}
					string text3 = c3.Value?.ToString();
					int rowIndex = c3.Position.RowIndex;
					if (string.IsNullOrEmpty(text3))
					{
						ePanel.DataControl.rowClear(c3.Position.RowIndex, 24, 26);
					}
					else if (MitViewModel.ViewType == 3)
					{
						string text4;
						string text5;
						if (ePanel.DataControl.codeGet("O-KSAI", ePanel.KensakuInfo.SEQ_NO, ePanel.KensakuInfo.YOUSHIKI_NO, ePanel.KensakuInfo.REV_NO, text3, out text4, out text5) == 0)
						{
							ePanel.DataControl.rowDataSet(rowIndex, 24, new string[1, 2]
							{
								{
									"SAIMOKU_CD",
									text4
								}
							});
							ePanel.DataControl.rowDataSet(rowIndex, 26, new string[1, 2]
							{
								{
									"SAIMOKU_NM",
									text5
								}
							});
						}
					}
				}
			}
			ePanel.CellsAdjust(true, false, -1, false, col => col.IsKikan || col.IsIndirectNohin || col.ItemName == "NOHIN_DT" || col.ItemName == "SHUKKA_DT");
			return true;
		}

		/// <summary>
		/// Besides checking, this rewrites the selection into whole rows through rowSelectFromRange
		/// and calls GetMainRowEdaban, so the selection can change even when it returns false.
		/// </summary>
		private bool canPasteRowCurrentInsert()
		{
			KSpreadGrid spread = ActivePanel.spread;
			if (spread.SelectedRanges.Count != 1)
			{
				return false;
			}
			if (!rowSelectFromRange())
			{
				return false;
			}
			ActivePanel.DataControl.GetMainRowEdaban();
			// The ViewList entry at the active row index is found by pairing each view with its
			// position, and First expects such an entry to exist. A KanriRowState of "N" blocks
			// the paste.
			VmSpreadViewBase vmSpreadViewBase = ActivePanel.ViewList.Select((VmSpreadViewBase view, int i) => new { index = i, n = view }).ToDictionary(x => x.index, x => x.n).Where(x => x.Key == spread.ActiveRowIndex).Select(x => x.Value).First();
			string kanriRowState = vmSpreadViewBase.KanriRowState;
			if (kanriRowState == "N")
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Replaces each selected range with a row range built from GetSpreadIndex, keeping the
		/// ranges' order. Returns false without touching the selection when nothing is selected.
		/// </summary>
		private bool rowSelectFromRange()
		{
			E010_MitsumoriPanel ePanel = ActivePanel;
			KSpreadGrid spread = ePanel.Spread;
			if (spread.SelectedRanges == null || spread.SelectedRanges.Count == 0)
			{
				return false;
			}
			List<CellRange> list = new List<CellRange>();
			foreach (CellRange item in spread.SelectedRanges)
			{
				E010_MitsumoriDataControl.SpreadIndex spreadIndex = ePanel.DataControl.GetSpreadIndex(spread, item);
				// -1 is given for both the column start and the column count.
				CellRange item2 = new CellRange(spreadIndex.RowIndex, -1, spreadIndex.RowCount, -1);
				list.Add(item2);
			}
			for (int i = 0; i < list.Count; i++)
			{
				if (i == 0)
				{
					// The first range starts a new selection, dropping the old one; later ranges
					// are added to it.
					spread.Select(list[i], SelectionType.New);
				}
				else
				{
					spread.Select(list[i], SelectionType.Add);
				}
			}
			return true;
		}

		/// <summary>
		/// Inserts into the row above rowIdx using the column's InputStyle, then adjusts that cell
		/// and makes it active. Its guards repeat canPasteCellUpper's, but it needs IsGaibuEdit to
		/// be true, where null passes there. It also omits the upper-cell validity check, the
		/// locked TEI_KAKERITSU_CD check and the excluded item names.
		/// </summary>
		private async Task pasteCellUpperAsync(int rowIdx, int colIdx)
		{
			Cell pasteCell = ActivePanel.Spread.Rows[rowIdx].Cells[colIdx];
			if (!ActivePanel.ChkCanInputTanka(pasteCell, true))
			{
				return;
			}
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.参考見積__行社別版 && ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU && !ActivePanel.ChkCanInputSuryo(pasteCell, true))
			{
				return;
			}
			if (pasteCell.Locked == true)
			{
				return;
			}
			DObjMitsumoriColumnHeader columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(pasteCell.Position.ColumnName);
			int? mototeiKbn = columnInfo.MototeiKbn;
			if (mototeiKbn == 90 || mototeiKbn == 91 || mototeiKbn == 92 || mototeiKbn == 93)
			{
				bool? isGaibuEdit = MitViewModel.IsGaibuEdit;
				if (!isGaibuEdit.GetValueOrDefault() || !isGaibuEdit.HasValue)
				{
					return;
				}
				if (!ActivePanel.gaibuCheckMotoTeiKbn(columnInfo.MototeiKbn, columnInfo.TableName, columnInfo.ItemName))
				{
					return;
				}
			}
			if (ActivePanel.IsColumnLock(columnInfo.ItemName))
			{
				return;
			}
			// Row 0 is rejected, as is row 1 when ViewType is 2 or 3, so rowIdx - 1 never goes
			// below 0, and in those views never lands on row 0.
			if (rowIdx == 0)
			{
				return;
			}
			int? viewType = MitViewModel.ViewType;
			if ((viewType == 2 || viewType == 3) && rowIdx == 1)
			{
				return;
			}
			DObjMitsumoriColumnHeader inf = E010_MitsumoriCommon.GetColumnHeaderInfo(pasteCell.Position.ColumnName);
			int? inputType = ActivePanel.ColumnInf[inf.ItemName].InputType;
			if (inputType == 0)
			{
				return;
			}
			int value = System.Convert.ToInt32(inf.InputStyle);
			ActivePanel.Spread.InsertCell(value, pasteCell.Position.Column, rowIdx - 1, false, false);
			await ActivePanel.CellsAdjust(new CellPosition(rowIdx - 1, pasteCell.Position.ColumnName), true, false, -1);
			ActivePanel.ActiveCell.SetFocus();
			ActivePanel.Spread.SetActiveCell(rowIdx - 1, pasteCell.Position.ColumnName, false);
		}

		/// <summary>
		/// Returns true only when every guard passes for the cell at rowIdx. The guards are the
		/// tanka, suryo, lock, gaibu, column-lock and input-type rules, row 0 (and row 1 in view
		/// types 2 and 3), a valid cell one row up, and the excluded item names.
		/// </summary>
		public bool canPasteCellUpper(int rowIdx, int colIdx)
		{
			Cell cell = ActivePanel.Spread.Rows[rowIdx].Cells[colIdx];
			if (!ActivePanel.ChkCanInputTanka(cell, true))
			{
				return false;
			}
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.参考見積__行社別版 && ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU && !ActivePanel.ChkCanInputSuryo(cell, true))
			{
				return false;
			}
			if (cell.Locked == true)
			{
				return false;
			}
			DObjMitsumoriColumnHeader columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
			int? mototeiKbn = columnInfo.MototeiKbn;
			// Columns whose MototeiKbn is 90 to 93 need IsGaibuEdit not false and a passing
			// gaibuCheckMotoTeiKbn; a null IsGaibuEdit passes the first test.
			if (mototeiKbn == 90 || mototeiKbn == 91 || mototeiKbn == 92 || mototeiKbn == 93)
			{
				bool? isGaibuEdit = MitViewModel.IsGaibuEdit;
				if (isGaibuEdit == false)
				{
					return false;
				}
				if (!ActivePanel.gaibuCheckMotoTeiKbn(columnInfo.MototeiKbn, columnInfo.TableName, columnInfo.ItemName))
				{
					return false;
				}
			}
			if (ActivePanel.IsColumnLock(columnInfo.ItemName))
			{
				return false;
			}
			if (rowIdx == 0)
			{
				return false;
			}
			int? viewType = MitViewModel.ViewType;
			if ((viewType == 2 || viewType == 3) && rowIdx == 1)
			{
				return false;
			}
			DObjMitsumoriColumnHeader inf = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
			int? inputType = ActivePanel.ColumnInf[inf.ItemName].InputType;
			if (inputType == 0)
			{
				return false;
			}
			// rowIdx is at least 1 here because row 0 returned earlier, so rowIdx - 1 is a real
			// row.
			Cell cell2 = ActivePanel.Spread.Rows[rowIdx - 1].Cells[colIdx];
			if (!cell2.IsValid)
			{
				return false;
			}
			bool? locked = ActivePanel.Spread.Rows[rowIdx].Locked;
			// TEI_KAKERITSU_CD is refused only when the whole row is locked.
			if (locked == true && inf.ItemName == "TEI_KAKERITSU_CD")
			{
				return false;
			}
			switch (inf.ItemName)
			{
			case "KEI_KBN":
			case "KEI_KBN_NM":
			case "KAMOKU_CD":
			case "KAMOKU_NM":
			case "SAIMOKU_CD":
			case "SAIMOKU_NM":
			case "TEI_KAKERITSU_NM":
			case "UCHIWAKE_SU_KEISANSHIKI":
			case "UCHIWAKE_TN_KEISANSHIKI":
			case "SEKEI_SU_KEISANSHIKI":
			case "MEISAI_SU_KEISANSHIKI":
			case "MEISAI_TN_KEISANSHIKI":
			case "UCHIWAKE_ZOKUSEI_KBN":
			case "UCHIWAKE_ZOKUSEI_KBN_NM":
			case "UCHIWAKE_SHUBETSU_KBN":
			case "UCHIWAKE_SHUBETSU_KBN_NM":
			case "UCHIWAKE_KIN_UCHI_KBN":
			case "UCHIWAKE_TN":
				return false;
			default:
				return true;
			}
		}

		/// <summary>
		/// Builds okiniiriNode from the settings list for the current SystemType: 1 uses
		/// OKINIIRI_ESCORT and 0 uses OKINIIRI_COMPASS, each created when missing. Any other value
		/// returns and leaves okiniiriNode unchanged.
		/// </summary>
		private void initOkiniiri()
		{
			createDicFunc();
			List<VmOkiniiriItem> itemList = null;
			switch (SystemType)
			{
			case 1:
				if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.OKINIIRI_ESCORT == null)
				{
					K_ESCOMPASS_CLIENT.Properties.Settings.Default.OKINIIRI_ESCORT = new DObjOkiniiriSave();
				}
				itemList = K_ESCOMPASS_CLIENT.Properties.Settings.Default.OKINIIRI_ESCORT.Node;
				break;
			case 0:
				if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.OKINIIRI_COMPASS == null)
				{
					K_ESCOMPASS_CLIENT.Properties.Settings.Default.OKINIIRI_COMPASS = new DObjOkiniiriSave();
				}
				itemList = K_ESCOMPASS_CLIENT.Properties.Settings.Default.OKINIIRI_COMPASS.Node;
				break;
			default:
				return;
			}
			// An empty list gets one root item keyed by the current time to the millisecond, with
			// type "T", DisplayNo 0 and the BTN_OKINIIRI caption.
			if (itemList.Count == 0)
			{
				VmOkiniiriItem vmOkiniiriItem = new VmOkiniiriItem();
				vmOkiniiriItem.ParentKey = null;
				vmOkiniiriItem.Key = DateTime.Now.ToString("yyyyMMddHHmmssfff");
				vmOkiniiriItem.Name = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OKINIIRI;
				vmOkiniiriItem.DisplayNo = 0;
				vmOkiniiriItem.ItemType = "T";
				itemList.Add(vmOkiniiriItem);
			}
			// Unless the matching option code is set, items with the listed RBN_ keys are removed
			// from the list returned by Node. The matches are copied to an array first so the list
			// is not changed while it is being enumerated.
			if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.参考見積書明細表示２段)
			{
				VmOkiniiriItem[] array = Enumerable.ToArray(Enumerable.Where(itemList, x => x.Key == RBN_VIEW_BY_TWO_REC_WORK));
				foreach (VmOkiniiriItem item2 in array)
				{
					itemList.Remove(item2);
				}
			}
			if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.参考見積__行社別版)
			{
				VmOkiniiriItem[] array3 = Enumerable.ToArray(Enumerable.Where(itemList, x => x.Key == RBN_KYOURYOKU_GYOUSHA_ONOFF || x.Key == RBN_TAIHI_SCROLL || x.Key == RBN_GYOUSHABETSU_BUNRUI || x.Key == RBN_ROW_DAIDAI_KEI_5 || x.Key == RBN_ROW_DAIDAI_KEI_6 || x.Key == RBN_ROW_DAIDAI_KEI_7 || x.Key == RBN_ROW_DAIDAI_KEI_8 || x.Key == RBN_ROW_DAIDAI_KEI_9));
				foreach (VmOkiniiriItem item3 in array3)
				{
					itemList.Remove(item3);
				}
			}
			refreshOkiniiriMeisho(itemList);
			okiniiriNode = createOkiniiriNode(itemList);
		}

		/// <summary>
		/// Top-level nodes are items with a null ParentKey, ordered by DisplayNo; each gets an
		/// empty Children collection that createOkiniiriNodeRepeat fills.
		/// </summary>
		private ObservableCollection<VmTree<VmOkiniiriItem>> createOkiniiriNode(IEnumerable<VmOkiniiriItem> itemList)
		{
			ObservableCollection<VmTree<VmOkiniiriItem>> observableCollection = new ObservableCollection<VmTree<VmOkiniiriItem>>();
			VmOkiniiriItem[] array = Enumerable.ToArray(Enumerable.OrderBy(Enumerable.Where(itemList, x => x.ParentKey == null), x => x.DisplayNo));
			foreach (VmOkiniiriItem item in array)
			{
				VmTree<VmOkiniiriItem> vmTree = new VmTree<VmOkiniiriItem>(item);
				vmTree.Children = new ObservableCollection<VmTree<VmOkiniiriItem>>();
				observableCollection.Add(vmTree);
				createOkiniiriNodeRepeat(itemList, vmTree);
			}
			return observableCollection;
		}

		/// <summary>
		/// Attaches the items whose ParentKey equals the parent's Key in DisplayNo order, and
		/// recurses into each except items of type "F", whose own children are not attached. Every
		/// level rescans the whole item list.
		/// </summary>
		private void createOkiniiriNodeRepeat(IEnumerable<VmOkiniiriItem> itemList, VmTree<VmOkiniiriItem> parent)
		{
			VmOkiniiriItem[] array = Enumerable.ToArray(Enumerable.OrderBy(Enumerable.Where(itemList, x => x.ParentKey == parent.Tree.Key), x => x.DisplayNo));
			foreach (VmOkiniiriItem vmOkiniiriItem in array)
			{
				VmTree<VmOkiniiriItem> vmTree = new VmTree<VmOkiniiriItem>(vmOkiniiriItem);
				vmTree.Children = new ObservableCollection<VmTree<VmOkiniiriItem>>();
				parent.Children.Add(vmTree);
				if (vmOkiniiriItem.ItemType != "F")
				{
					createOkiniiriNodeRepeat(itemList, vmTree);
				}
			}
		}
	}
}
