/*
 * Works out which grid rows start a new kai page from the Excel page list, draws a blue bottom
 * border on some of those rows, and shows the current and total page in the status bar. It also
 * copies a linked column's value into the row's data object and applies a symbol to the selected
 * KIGO_NM columns. setDashedKaiPage fills KaiPageRowList and kaiPageDashedLineRowList, and
 * SetStatusKaiPage reads them, so the status only matches the grid after the lists are rebuilt.
 * getKaiPageRowIdx converts each Excel row index into a grid row.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_MitsumoriPanel.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Both lists are rebuilt from empty on every call. An early return leaves them empty
		/// rather than null. Only entries with both a number and excelKaiPageRowIdx are used, and
		/// rows are added in kaiPageInfList order.
		/// </summary>
		private void setDashedKaiPage()
		{
			KaiPageRowList = new List<int>();
			kaiPageDashedLineRowList = new List<int>();

			int mainRowIdx;
			int excelSoGyosu;
			int excelKaiPageRowIdx;

			switch (DataKbn)
			{
				case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
					{
						if (UchiwakeView == null || kaiPageInfList == null)
						{
							return;
						}

						// excel行出力印刷と同じ条件
						foreach (DObjMitsumorishoExcelWkRetsu pageInf in kaiPageInfList)
						{
							if (pageInf.uchiwakeNo != null && pageInf.excelKaiPageRowIdx != null)
							{
								if (pageInf.teikyoKeishiFlg == true)
								{
									// Integer halving, so an Excel index of 7 becomes 3 and gyoSu
									// 5 becomes 2.
									excelKaiPageRowIdx = (int)pageInf.excelKaiPageRowIdx / 2;
									excelSoGyosu = pageInf.gyoSu / 2;
								}
								else
								{
									excelKaiPageRowIdx = (int)pageInf.excelKaiPageRowIdx;
									excelSoGyosu = pageInf.gyoSu;
								}

								// True only when some row with this KanriNo has KAIPAGE_FLG
								// explicitly false. A null UchiwakeKihon gives null, which does
								// not count.
								var kaipageFlg = UchiwakeView.Where(u => u.KanriNo == pageInf.uchiwakeNo && u.UchiwakeKihon?.KAIPAGE_FLG == false).Any();

								var uchiwakeView = DataControl.GetUMainViewListByKanriNo(this.spread, pageInf.uchiwakeNo, true, true);

								int? tekiyoFlg = null;

								if (uchiwakeView != null && uchiwakeView.Count() > 0)
								{
									// Key is the grid row index. Entries whose first row is 0 are
									// skipped, so no break is recorded on the first grid row.
									if (uchiwakeView.First().Key > 0)
									{
										var detail = uchiwakeView.Where(item => (item.Value.UchiwakeKihon?.UCHIWAKE_NO != null || item.Value.UchiwakeKihon?.KARI_UCHIWAKE_NO != null)).Select(item => item.Value.UchiwakeDetail).First();

										// The TEKIYO_KAISHI_KBN of the detail whose MOTO_TEI_KBN
										// equals the first key of tankaD picks the offset rule
										// used by getKaiPageRowIdx.
										tekiyoFlg = detail.Where(item => item.Value.MOTO_TEI_KBN == pageInf.tankaD.First().Key).Select(item => item.Value.TEKIYO_KAISHI_KBN).FirstOrDefault();

										mainRowIdx = uchiwakeView.First().Key;

										int kaipageIdx = getKaiPageRowIdx(excelSoGyosu, excelKaiPageRowIdx, tekiyoFlg, mainRowIdx);

										KaiPageRowList.Add(kaipageIdx);

										if (kaipageFlg)
										{
											kaiPageDashedLineRowList.Add(kaipageIdx);
										}
									}
								}
							}
						}
					}
					break;
				// Same steps as UCHIWAKE, using meisaiNo, MeisaiView and the MeisaiKihon and
				// MeisaiDetail data.
				case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
					{

						if (MeisaiView == null || kaiPageInfList == null)
						{
							return;
						}

						// excel行出力印刷と同じ条件
						foreach (DObjMitsumorishoExcelWkRetsu pageInf in kaiPageInfList)
						{
							if (pageInf.meisaiNo != null && pageInf.excelKaiPageRowIdx != null)
							{
								if (pageInf.teikyoKeishiFlg == true)
								{
									excelKaiPageRowIdx = (int)pageInf.excelKaiPageRowIdx / 2;
									excelSoGyosu = pageInf.gyoSu / 2;
								}
								else
								{
									excelKaiPageRowIdx = (int)pageInf.excelKaiPageRowIdx;
									excelSoGyosu = pageInf.gyoSu;
								}

								var kaipageFlg = MeisaiView.Where(m => m.KanriNo == pageInf.meisaiNo && m.MeisaiKihon?.KAIPAGE_FLG == false).Any();

								var meisaiView = DataControl.GetMMainViewListByKanriNo(this.spread, pageInf.meisaiNo, true, true);
								int? tekiyoFlg = null;

								if (meisaiView != null && meisaiView.Count() > 0)
								{
									if (meisaiView.First().Key > 0)
									{
										var detail = meisaiView.Where(item => (item.Value.MeisaiKihon?.MEISAI_NO != null || item.Value.MeisaiKihon?.KARI_MEISAI_NO != null)).Select(item => item.Value.MeisaiDetail).First();

										tekiyoFlg = detail.Where(item => item.Value.MOTO_TEI_KBN == pageInf.tankaD.First().Key).Select(item => item.Value.TEKIYO_KAISHI_KBN).FirstOrDefault();

										mainRowIdx = meisaiView.First().Key;

										int kaipageIdx = getKaiPageRowIdx(excelSoGyosu, excelKaiPageRowIdx, tekiyoFlg, mainRowIdx);

										KaiPageRowList.Add(kaipageIdx);

										if (kaipageFlg)
										{
											kaiPageDashedLineRowList.Add(kaipageIdx);
										}
									}
								}
							}
						}
					}
					break;
			}

			// Rows at 0 or at or beyond RowCount get no border.
			if (kaiPageDashedLineRowList != null)
			{
				foreach (int row in kaiPageDashedLineRowList)
				{
					if (this.spread.RowCount > row && row > 0)
					{
						CellRange range = this.spread.Rows[row].ToCellRange();
						this.spread.SetBorder(range, new BorderLine(Colors.Blue, (BorderLineStyle)ELLEZA_COL_SAGAKU_NUMBER), SetBorderOptions.Bottom);
					}
				}
			}
		}

		/// <summary>
		/// Writes "from/to" plus the page label to Win.statusKaiPage. It returns with the status
		/// unchanged when there is no view model, when the page-line check is off, when
		/// canSetStatusKaiPage is false in MEISAI mode, or when the passed grid has no selection or
		/// rows. The active row is read from this.Spread, not from the parameter.
		/// </summary>
		public void SetStatusKaiPage(KSpreadGrid spread)
		{
			if (ViewModel == null)
			{
				return;
			}

			if (!ViewModel.IsCheckKaiPageLine)
			{
				return;
			}

			if (DataKbn == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI)
			{
				if (!canSetStatusKaiPage)
				{
					return;
				}
			}

			if ((spread.SelectedRanges.Count == 0 || spread.Rows.Count == 0))
			{
				return;
			}

			int rowIndex = this.Spread.ActiveRowIndex;

			string from = string.Empty;
			string to = string.Empty;

			// With no break rows everything is one page, giving 1/1. A null list leaves from
			// empty, so nothing is written.
			if (KaiPageRowList != null && KaiPageRowList.Count == 0)
			{
				from = 1.ToString();
				to = 1.ToString();
			}
			else if (KaiPageRowList != null && KaiPageRowList.Count > 0)
			{
				int fromNo = 1;

				// The current page is one plus the count of list entries passed before the first
				// entry greater than the active row. With [10, 25] and active row 12, the result
				// is 2. With active row 30 the loop ends and fromNo is 3.
				foreach (int kaipageRow in KaiPageRowList)
				{
					if (rowIndex < kaipageRow)
					{
						from = fromNo.ToString();
						break;
					}
					fromNo++;
				}

				if (String.IsNullOrEmpty(from))
				{
					from = fromNo.ToString();
				}

				// The total is the break count plus one, raised to rangaiKeiPage when that is
				// larger. For example, 2 breaks and rangaiKeiPage 5 give 5.
				to = (KaiPageRowList.Count + 1).ToString();

				if ((KaiPageRowList.Count + 1) < rangaiKeiPage)
				{
					to = rangaiKeiPage.ToString();
				}
			}

			if (!String.IsNullOrEmpty(from) && !String.IsNullOrEmpty(to))
			{
			  Win.statusKaiPage.Content = from + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SIGN_SLASH + to + K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE + K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAI_PAGE;
			}
		}

		/// <summary>
		/// In EDIT, PRINT and TEIKYO each Excel row spans two grid rows counted from mainRowIdx, so
		/// the index is doubled. An unmatched ViewType returns 0.
		/// </summary>
		private int getKaiPageRowIdx(int excelSoGyosu, int excelKaiPageRowIdx, int? tekiyoKaishiKbn, int mainRowIdx)
    {
      int kaiPageRowIdx = 0;

			switch (ViewModel.ViewType)
			{
				case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.VM_VIEW_TYPE.PRINT_ONLY:						
						// PRINT_ONLY ignores the row count and kbn. The break is one row below the
						// main row whenever the Excel index is positive.
						if (excelKaiPageRowIdx > 0)
						{
							kaiPageRowIdx = mainRowIdx + 1;
						}
						else
						{
							kaiPageRowIdx = mainRowIdx;
						}
						break;

				case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.VM_VIEW_TYPE.EDIT:
					if (excelSoGyosu > 1)
          {
            switch (tekiyoKaishiKbn)
            {
              case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.TEKIYO_KAISHI_KBN.NONE:
              default:
                if (excelKaiPageRowIdx > 1)
                {
                  // Excel index 3 and main row 10 give (3-1)*2+10+1 = 15.
                  kaiPageRowIdx = (excelKaiPageRowIdx - 1) * 2 + mainRowIdx + 1;
                }
                else
                {
                  kaiPageRowIdx = mainRowIdx + 1;
                }
                break;
              case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.TEKIYO_KAISHI_KBN.HIDAYTEKE:
                if (excelKaiPageRowIdx > 1)
                {
                  // HIDAYTEKE adds one more row than NONE, so the same inputs give 16.
                  kaiPageRowIdx = (excelKaiPageRowIdx - 1) * 2 + mainRowIdx + 2;
                }
                else
                {
                  kaiPageRowIdx = mainRowIdx + 2;
                }
                break;
              case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.TEKIYO_KAISHI_KBN.KOTEU:
                if (excelKaiPageRowIdx > 1)
                {
                  // KOTEU adds no offset, so the same inputs give 14. With an index of 1 or less
                  // the result stays 0.
                  kaiPageRowIdx = (excelKaiPageRowIdx - 1) * 2 + mainRowIdx;
                }
                break;
            }
          }
          else
          {
            // Entries of one row or less break at their main row.
            kaiPageRowIdx = mainRowIdx;
          }
          break;

				case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.VM_VIEW_TYPE.PRINT:
				case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.VM_VIEW_TYPE.TEIKYO:
					if (excelSoGyosu > 1)
          {
            switch (tekiyoKaishiKbn)
            {
              case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.TEKIYO_KAISHI_KBN.NONE:
              case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.TEKIYO_KAISHI_KBN.HIDAYTEKE:
              default:
                // There is no index > 1 branch here. Index 1 with main row 10 gives 12, and index
                // 3 gives 16.
                kaiPageRowIdx = (excelKaiPageRowIdx - 1) * 2 + mainRowIdx + 2;
                break;
              case (int)K_ESCOMPASS_COMMON_LIB.Common.Constant.CommonConst.TEKIYO_KAISHI_KBN.KOTEU:
                // Index 3 with main row 10 gives 3*2+10 = 16.
                kaiPageRowIdx = excelKaiPageRowIdx * 2 + mainRowIdx;
                break;
            }
          }
          else
          {
            kaiPageRowIdx = mainRowIdx;
          }
          break;
      }

      return kaiPageRowIdx;
    }

		/// <summary>
		/// Finds the column named by colInf.RendoColumn and reads the property named by its
		/// RifferItem from objVal through reflection. It then writes that value to the RendoColumn
		/// property of the row object chosen by the header's table name. Detail objects are indexed
		/// by header.MototeiKbn. It returns false when there is no linked column or the table name
		/// is not listed, and true after writing. Only the view matching DataKbn is fetched, so the
		/// header's table must be of that kind.
		/// </summary>
		public bool RendoCell(GrapeCity.Windows.SpreadGrid.Cell cell, DObjMitsumoriColumnInf colInf, object objVal)
		{ 

			if (string.IsNullOrEmpty(colInf.RendoColumn))
			{
				return false;
			}

			var info = ColumnInf[colInf.RendoColumn];

			var val = objVal.GetType().GetProperty(info.RifferItem).GetValue(objVal);

			VmUchiwakeView uchiwakeView = null;
			VmMeisaiView meisaiView = null;

			switch (DataKbn)
			{
				case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
					uchiwakeView = DataControl.GetUchiwakeViewByRowNo(cell.Position.Row);
					break;
				case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
				default:
					meisaiView = DataControl.GetMeisaiViewByRowNo(cell.Position.Row);
					break;
			}

			var header = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);

			switch (header.TableName)
			{
				case "UdtIOUchiwakeInf":
					UdtIOUchiwakeInf uInf = uchiwakeView.UchiwakeKihon;
					uInf.GetType().GetProperty(colInf.RendoColumn).SetValue(uInf, val);
					break;
				case "UdtIOUchiwakeDetail":
					UdtIOUchiwakeDetail uDetail = uchiwakeView.UchiwakeDetail[(int)header.MototeiKbn];
					uDetail.GetType().GetProperty(colInf.RendoColumn).SetValue(uDetail, val);
					break;
				case "UdtIOMeisaiInf":
					UdtIOMeisaiInf mInf = meisaiView.MeisaiKihon;
					mInf.GetType().GetProperty(colInf.RendoColumn).SetValue(mInf, val);
					break;
				case "UdtIOMeisaiDetail":
					UdtIOMeisaiDetail mDetail = meisaiView.MeisaiDetail[(int)header.MototeiKbn];
					mDetail.GetType().GetProperty(colInf.RendoColumn).SetValue(mDetail, val);
					break;
				default:
					return false;
			}

			return true;
		}

		/// <summary>
		/// Uses only the first selected range. Columns inside it whose header ItemName is KIGO_NM
		/// are passed in column order, together with the row span, to setUchiwakeKigo or
		/// setMeisaiKigo. Returns false when nothing is selected or no such column lies in the
		/// range.
		/// </summary>
		public bool SetKigo(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KIGO_KBN kbn)
		{
			bool retFlg = false;
      
			if (this.spread.SelectedRanges.Count == 0)
			{
				return retFlg;
			}

			E010_MitsumoriDataControl.SpreadIndex spreadIndex = GetSpreadIndex(this.spread, this.spread.SelectedRanges[0]);
			int rowIdx = spreadIndex.RowIndex;
			int rowCnt = spreadIndex.RowCount;
			int colIdx = spreadIndex.ColumnIndex;
			int colCnt = spreadIndex.ColumnCount;
			
			// Columns are keyed by position before filtering. colIdx 4 with colCnt 3 keeps
			// positions 4, 5 and 6.
			var columns = spread.Columns.Select((n, index) => new { index = index, n = n }).ToDictionary(n => n.index, n => n.n)
				.Where(A => A.Key >= colIdx && A.Key < colIdx + colCnt &&
						K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(A.Value.Name).ItemName == "KIGO_NM")
				.OrderBy(A => A.Key)
				.Select(A => A.Value).ToList();

			if (columns.Count() == 0)
			{
				return retFlg;
			}

			switch (DataKbn)
			{
				case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
					retFlg = this.setUchiwakeKigo(kbn, rowIdx, rowCnt, columns);
					break;
				case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
				default:
					retFlg = this.setMeisaiKigo(kbn, rowIdx, rowCnt, columns);
					break;
			}

			if (retFlg)
			{
				// PushUndo is called only when the symbol setter reports a change.
				PushUndo(true);
			}

			return retFlg;
		}
	}
}
