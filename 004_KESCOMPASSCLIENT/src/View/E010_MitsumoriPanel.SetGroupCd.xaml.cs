/*
 * Partial code of the estimate panel that reads and writes the rows of its spread grid. Most
 * methods start from the grid's active cell: the row picks a row view model, the column header
 * picks a detail slot, and DataKbn chooses between the meisai and uchiwake models, with any value
 * other than UCHIWAKE taking the meisai path. Rows whose KanriRowState is "N" take their rounding
 * and fraction settings from BukenSetei defaults. Other methods append description entries to the
 * shared MeisaiTekiyoList, replace the property-setting detail list, copy a group code onto
 * selected rows, and close the fraction-adjustment window.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_MitsumoriPanel.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged
	{

		/// <summary>
		/// Copies the key fields of the given detail into a new entry marked "I" and stamped with
		/// the current time, then appends it to DataControl.MeisaiData.MeisaiTekiyoList; each call
		/// adds one more entry, so two calls with the same dispNo give two entries.
		/// </summary>
		private void addTekiyoForMaster(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail udtDetail, int dispNo, string tekito)
		{
			K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiTekiyo _UdtMeisaiTekiyo = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiTekiyo();
			_UdtMeisaiTekiyo.UPDATE_CD = "I";
			_UdtMeisaiTekiyo.BUKEN_NO = udtDetail.BUKEN_NO;
			_UdtMeisaiTekiyo.MEISAI_NO = udtDetail.MEISAI_NO;
			_UdtMeisaiTekiyo.KARI_MEISAI_NO = udtDetail.KARI_MEISAI_NO;
			_UdtMeisaiTekiyo.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
			_UdtMeisaiTekiyo.DISP_NO = dispNo;
			_UdtMeisaiTekiyo.USER_LAST_TS = new System.Nullable<System.DateTime>(System.DateTime.Now);
			_UdtMeisaiTekiyo.TEKIYO_NM = tekito;
			DataControl.MeisaiData.MeisaiTekiyoList.Add(_UdtMeisaiTekiyo);
		}

		/// <summary>
		/// Only the TANKA field of the master record is used; the return value is whatever
		/// setMeisaiTankaValRow reports.
		/// </summary>
		public bool UpdateValueGaibuTanka(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstGaibuTanka udtMst)
		{
			return this.setMeisaiTankaValRow(udtMst.TANKA);
		}

		private bool checkGetBukenSeteiData(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsBukenSeteiData ws)
		{
			// False when the response is missing or when either the BukenSetei list or the
			// BukenSeteiDetail list is empty; both lists must hold at least one item.
			if (ws == null || ws.BukenSetei.Count<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSetei>() == 0 || ws.BukenSeteiDetail.Count<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail>() == 0)
			{
				return false;
			}
			return true;
		}

		private void initBukenSeteiDetail(System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail> newBukenDetailList)
		{
			if (this.BukenInitData.BukenSeteiDetail != null)
			{
				foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail _UdtIOBukenSeteiDetail in this.BukenInitData.BukenSeteiDetail)
				{
					// Handlers are detached from the outgoing items so that objects no longer
					// shown stop raising BukenSeteiDetail_PropertyChanged on this panel.
					_UdtIOBukenSeteiDetail.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.BukenSeteiDetail_PropertyChanged);
				}
			}
			this.BukenInitData.BukenSeteiDetail = newBukenDetailList;
			if (this.BukenInitData.BukenSeteiDetail != null)
			{
				foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail _UdtIOBukenSeteiDetail in this.BukenInitData.BukenSeteiDetail)
				{
					// Removing before adding leaves exactly one subscription per item, even for an
					// item that was already subscribed.
					_UdtIOBukenSeteiDetail.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.BukenSeteiDetail_PropertyChanged);
					_UdtIOBukenSeteiDetail.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.BukenSeteiDetail_PropertyChanged);
				}
				// ToDictionary throws on a repeated MOTO_TEI_KBN, so every detail in the new list
				// must carry a distinct key.
				this.BukenSeteiDetailDic = this.BukenSeteiDetail.ToDictionary((K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail n) => n.MOTO_TEI_KBN, (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOBukenSeteiDetail n) => n);
			}
		}

		public decimal? GetMarumeSuryoOnCell(decimal? suryo)
		{
			GC_CLIENT_CUSTOM.KSpreadGrid spread = this.spread;
			int activeRowIndex = spread.ActiveRowIndex;
			K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmSpreadViewBase mainViewByRowIdx = this.DataControl.GetMainViewByRowIdx(spread, activeRowIndex, true);
			K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader columnHeaderInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.ActiveCell.Position.ColumnName);
			// The active column's header must carry a MototeiKbn; it is the index used to pick the
			// detail slot in both branches below.
			int value = columnHeaderInfo.MototeiKbn.Value;
			switch (this.DataKbn)
			{
			default:
				{
					K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView vmMeisaiView = mainViewByRowIdx as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView;
					// For a new row the default rounding settings are written into the row's own
					// data before rounding, so this read also changes the row.
					if (mainViewByRowIdx.KanriRowState == "N")
					{
						vmMeisaiView.MeisaiKihon.MEISAI_SU_MARUME_SHOSU_KETA_KBN = this.BukenSetei.DEFAULT_SU_MARUME_SHOSU_KETA_KBN;
						vmMeisaiView.MeisaiKihon.MEISAI_SU_MARUME_KBN = this.BukenSetei.DEFAULT_SU_MARUME_KBN;
					}
					K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail udtDetail = vmMeisaiView.MeisaiDetail[value];
					suryo = this.MitsumoriCalc.marumeSuryo(vmMeisaiView.MeisaiKihon, udtDetail, suryo);
					break;
				}
			case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
				{
					K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView vmUchiwakeView = mainViewByRowIdx as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView;
					if (mainViewByRowIdx.KanriRowState == "N")
					{
						vmUchiwakeView.UchiwakeKihon.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN = this.BukenSetei.DEFAULT_SU_MARUME_SHOSU_KETA_KBN;
						vmUchiwakeView.UchiwakeKihon.UCHIWAKE_SU_MARUME_KBN = this.BukenSetei.DEFAULT_SU_MARUME_KBN;
					}
					K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeDetail udtDetail2 = vmUchiwakeView.UchiwakeDetail[value];
					suryo = this.MitsumoriCalc.marumeSuryo(vmUchiwakeView.UchiwakeKihon, udtDetail2, suryo);
					break;
				}
			}
			return suryo;
		}

		public string GetHasuCodeOnCell()
		{
			GC_CLIENT_CUSTOM.KSpreadGrid spread = this.spread;
			int activeRowIndex = spread.ActiveRowIndex;
			K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmSpreadViewBase mainViewByRowIdx = this.DataControl.GetMainViewByRowIdx(spread, activeRowIndex, true);
			// New rows return the project default regardless of DataKbn.
			if (mainViewByRowIdx.KanriRowState == "N")
			{
				return this.BukenSetei.DEFAULT_HASU_CHOSEI_CD;
			}
			K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView vmUchiwakeView;
			K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView vmMeisaiView;
			switch (this.DataKbn)
			{
			default:
				vmMeisaiView = (mainViewByRowIdx as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView);
				return vmMeisaiView.MeisaiKihon.HASU_CHOSEI_CD;
			case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
				vmUchiwakeView = (mainViewByRowIdx as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmUchiwakeView);
				return vmUchiwakeView.UchiwakeKihon.UCHIWAKE_TN_HASU_CHOSEI_CD;
			}
		}

		public bool SetGroupCd(System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtGroupSimulation> udtGrpSimuList)
		{
			GC_CLIENT_CUSTOM.KSpreadGrid spread = this.Spread;
			// False is returned when the panel is disabled or read-only, when no cell is active,
			// when the column does not accept input, or when the column is not SHUKEI_1_CODE_TXT.
			if (!this.IsEnabled || !this.CanEdit || spread.ActiveCell == null)
			{
				return false;
			}
			GrapeCity.Windows.SpreadGrid.CellPosition position = spread.ActiveCell.Position;
			K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader columnHeaderInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(position.ColumnName);
			if (!this.CanInputColumn(columnHeaderInfo.ItemName))
			{
				return false;
			}
			string itemName = columnHeaderInfo.ItemName;
			if (itemName != null && itemName == "SHUKEI_1_CODE_TXT")
			{
				bool isChanged = false;
				int nRow = 0;
				string text = string.Empty;
				K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView vmMeisaiView = null;
				List<int> list = new List<int>();
				foreach (GrapeCity.Windows.SpreadGrid.CellRange current in this.spread.SelectedRanges)
				{
					if (current.RowCount > 1)
					{
						for (int i = 0; i < current.RowCount; i++)
						{
							nRow = current.Row + i;
							switch (this.ViewModel.ViewType)
							{
							case 2:
							case 3:
								// In view types 2 and 3 an even row index is moved to the
								// following odd one, so rows 4 and 5 both become 5.
								if (nRow % 2 == 0)
								{
									nRow++;
								}
								break;
							}
							list.Add(nRow);
						}
					}
					else
					{
						nRow = current.Row;
						switch (this.ViewModel.ViewType)
						{
						case 2:
						case 3:
							if (nRow % 2 == 0)
							{
								nRow++;
							}
							break;
						}
						list.Add(nRow);
					}
				}
				// Distinct removes the duplicates made by that pairing; in the example above, 5 is
				// kept once.
				int[] adjustRows = list.Distinct<int>().ToArray<int>();
				// The cross join keeps each meisai view whose row key equals one of the adjusted
				// rows, which filters all views down to the selected ones.
				IList<KeyValuePair<int, K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView>> list2 = this.Win.ActivePanel.DataControl.GetMMainViewAll(spread, false, false).ToList<KeyValuePair<int, K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView>>().SelectMany((KeyValuePair<int, K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView> A) => adjustRows, (KeyValuePair<int, K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView> A, int B) => new
				{
					A,
					B
				}).Where(a => a.A.Key == a.B).Select(a => a.A).ToList<KeyValuePair<int, K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView>>();
				// Each simulation entry is written to each selected row in turn, so with several
				// entries the last entry's code is the one left; isChanged becomes true if any
				// single write altered the value it replaced.
				foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtGroupSimulation udtGroupSimulation in udtGrpSimuList)
				{
					for (int i = 0; i < list2.Count; i++)
					{
						KeyValuePair<int, K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmMeisaiView> keyValuePair = list2[i];
						vmMeisaiView = keyValuePair.Value;
						text = vmMeisaiView.MeisaiKihon.SHUKEI_1_CODE_TXT;
						vmMeisaiView.MeisaiKihon.SHUKEI_1_CODE_TXT = udtGroupSimulation.SHUKEI_1_CODE_TXT;
						if (vmMeisaiView.MeisaiKihon.SHUKEI_1_CODE_TXT != text)
						{
							isChanged = true;
						}
					}
				}
				if (isChanged)
				{
					// An undo point is pushed only when at least one row's code actually changed.
					this.PushUndo(true);
				}
				// nRow still holds the last row handled in the selection loop; selecting rows 2 to
				// 4 in view type 2 gives 3, 3, 5, so the cursor goes to row 5, and with no
				// selected ranges it stays 0.
				GrapeCity.Windows.SpreadGrid.CellRange range = new GrapeCity.Windows.SpreadGrid.CellRange(nRow, position.Column, 1, 1);
				spread.Select(range, (GrapeCity.Windows.SpreadGrid.SelectionType)1);
				this.Win.ActivePanel.MoveCell(E010_MitsumoriCommon.MOVE_KBN.DOWN);
				// View types 2 and 3 move down a second time, matching the two-row pairing applied
				// to the selection above.
				switch (this.ViewModel.ViewType)
				{
				case 2:
				case 3:
					this.Win.ActivePanel.MoveCell(E010_MitsumoriCommon.MOVE_KBN.DOWN);
					break;
				}
				return true;
			}
			return false;
		}

		public void CloseHasuWindow(E010_280_HasuChosei TargetWindow)
		{
			// Nothing happens for a missing or hidden window, or for one whose presentation source
			// is gone or disposed.
			if (TargetWindow == null || !TargetWindow.IsVisible)
			{
				return;
			}
			System.Windows.PresentationSource presentationSource = System.Windows.PresentationSource.FromVisual(TargetWindow);
			if (presentationSource == null || presentationSource.IsDisposed)
			{
				return;
			}
			switch (this.ShoriMode)
			{
			case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
				this.CloseHasuChosei(TargetWindow.vm);
				break;
			case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
				this.CloseHasuChoseiShitamitsumori(TargetWindow.vm);
				break;
			// Any other mode returns before Hide, so the window stays visible.
			default:
				return;
			}
			// Hide keeps the window object alive so it can be shown again, unlike Close.
			TargetWindow.Hide();
		}
	}
}

#pragma warning restore 1591
