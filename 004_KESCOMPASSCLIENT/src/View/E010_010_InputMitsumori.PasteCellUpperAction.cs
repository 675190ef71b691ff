/*
 * Performs the upper-cell paste in the estimate spread and opens the breakdown/detail search
 * window. pasteCellUpperAction first checks that the paste is allowed. Under the overseas option,
 * quantity-rate columns skip the normal paste and only trigger a rounding-adjustment recalculation
 * of lower rows. Other columns are pasted according to the view type, with follow-up updates for
 * the rate-code column. showUchiwakeMeisaiKensaku saves pending changes, restores the selection
 * and then shows the search window, returning false when the save fails.
 */
namespace K_ESCOMPASS_CLIENT.View
{
	using K_ESCOMPASS_CLIENT.Model;
	using K_ESCOMPASS_CLIENT.Properties;
	using K_ESCOMPASS_CLIENT_LIB.Constant;
	using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
	using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
	using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows;
	using GrapeCity.Windows.SpreadGrid;

	/// <summary>
	/// E010_010_InputMitsumori.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
	{
		//スプレッド－上位セルへのペースト
		private async Task pasteCellUpperAction(int rowIdx, int colIdx)
		{
			// Returns without doing anything when the paste is not allowed at this cell.
			if (!canPasteCellUpper(rowIdx, colIdx)) return;

			string columnName = (this.ActivePanel.Spread as GcSpreadGrid).Columns[colIdx].Name;

			DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(columnName);

			CellPosition cellPosition = new CellPosition(rowIdx, colIdx);

			var opt_code = App.Current.OptionCode;
			// Under the overseas option, rate columns pass a rounding-adjustment check before
			// anything else happens.
			if (opt_code == ClientConstant.OPT_CODE.OVERSEAS_SPEC)
			{
				switch (columnHeader.ItemName)
				{
					case "UCHIWAKE_TN_RT":
					case "TNKA_KAKE_RT":
						this.SuryoTanKaKbn = SURYO_TANKA_KBN.TANKA;//単価
						// When the check returns false the paste is abandoned. Otherwise break
						// continues into the normal paste below, and the overseas block at the end
						// recalculates lower rows.
						if (this.ActivePanel.JudgeTnRtHasuChoseiIkatsuChangeFlg(cellPosition, true, SURYO_TANKA_KBN.TANKA) == false) return;
						break;

					case "UCHIWAKE_SU_RT":
					case "MEISAI_SU_RT":
						this.SuryoTanKaKbn = SURYO_TANKA_KBN.SURYO;//数量
						// Quantity-rate columns never reach the normal paste. After this check
						// they only build SuryoRendoPrm, recalculate lower rows and return.
						if (this.ActivePanel.JudgeTnRtHasuChoseiIkatsuChangeFlg(cellPosition, true, SURYO_TANKA_KBN.SURYO) == false) return;

						//端数調整一括設定で変更した行以下で合計金額が変わる項目を計算
						switch (columnHeader.ItemName)
						{
							case "UCHIWAKE_SU_RT":
								// The view is taken from the grid's active row, while the rate is
								// read from the cell at the upper view row index derived from
								// rowIdx.
								VmUchiwakeView uchiwakeView = this.ActivePanel.DataControl.GetUMainViewByRowIdx(this.ActivePanel.Spread, (this.ActivePanel.Spread as GcSpreadGrid).ActiveRowIndex, true);
								int viewrowuppper = this.ActivePanel.DataControl.GetViewRowUpperIdxUchiwake(rowIdx);
								var ucell = ((this.ActivePanel.Spread as GcSpreadGrid).Cells as SpreadGridArea)[viewrowuppper, colIdx];
								decimal? uframt_kakert = ucell.Value as decimal?;
								// The cell holds a percentage, so 85 becomes 0.85. An empty or
								// non-decimal cell gives null.
								decimal? ufrmt_kakert = uframt_kakert.HasValue ? uframt_kakert.GetValueOrDefault() / 100m : (decimal?)null;

								// A one-element array carries the breakdown number, the rate and
								// its rounding settings for the lower-level recalculation.
								this.SuryoRendoPrm = new UdtChangeWarikakePrm[]
								{
									new UdtChangeWarikakePrm
									{
										UCHIWAKE_NO = uchiwakeView.UchiwakeKihon.UCHIWAKE_NO,
										FRM_KAKE_RT = ufrmt_kakert,
										MARUME_SHOSU_KETA_KBN = uchiwakeView.UchiwakeKihon.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN,
										MARUME_KBN = uchiwakeView.UchiwakeKihon.UCHIWAKE_SU_MARUME_KBN
									}
								};
								break;

							case "MEISAI_SU_RT":
								VmMeisaiView meisaiRateView = this.ActivePanel.DataControl.GetMMainViewByRowIdx(this.ActivePanel.Spread, (this.ActivePanel.Spread as GcSpreadGrid).ActiveRowIndex, true);
								int mviewrowuppper = this.ActivePanel.DataControl.GetViewRowUpperIdxUchiwake(rowIdx);
								var mcell = ((this.ActivePanel.Spread as GcSpreadGrid).Cells as SpreadGridArea)[mviewrowuppper, colIdx];
								decimal? mfrmt_kakert = mcell.Value as decimal?;
								decimal? mrmt_kakert = mfrmt_kakert.HasValue ? mfrmt_kakert.GetValueOrDefault() / 100m : (decimal?)null;

								this.SuryoRendoPrm = new UdtChangeWarikakePrm[]
								{
									new UdtChangeWarikakePrm
									{
										MEISAI_NO = meisaiRateView.MeisaiKihon.MEISAI_NO,
										FRM_KAKE_RT = mrmt_kakert,
										MARUME_SHOSU_KETA_KBN = meisaiRateView.MeisaiKihon.MEISAI_SU_MARUME_SHOSU_KETA_KBN,
										MARUME_KBN = meisaiRateView.MeisaiKihon.MEISAI_SU_MARUME_KBN
									}
								};
								break;
						}

						// The return right after skips the standard paste and all follow-ups
						// below.
						await this.ActivePanel.ChangeUnderLevelTnRtHasuChoseiAsync(this.ActivePanel.Spread);
						return;
				}
			}

			// A value of 0 picks the single paste and 1 picks the tekiyo paste; any other value
			// uses the multi path.
			var viewType = this.MitViewModel.ViewType;
			if (viewType == 0)
			{
				this.ActivePanel.PasteCellUpperBySingle(rowIdx, colIdx);
			}
			else if (viewType == 1)
			{
				this.ActivePanel.PasteCellUpperByTekiyo(rowIdx, colIdx);
			}
			else
			{
				// Secures one row and one column at the target before the multi-view paste.
				this.rowSecurementForPaste(rowIdx, 1, colIdx, 1);
				this.ActivePanel.PasteCellUpperByMulti(rowIdx, colIdx);
				if (columnHeader.ItemName == "TEKIYO_NM")
				{
					// Only the first selected range is passed on.
					this.ActivePanel.PasteCellAfterActionByMulti((this.ActivePanel.Spread as GcSpreadGrid).SelectedRanges[0]);
				}
			}

			// Runs after every paste path that did not return early.
			this.ActivePanel.ChangeSuryoTankaKbnValue(rowIdx, colIdx);

			if (columnHeader.ItemName == "TEI_KAKERITSU_CD")
			{
				VmMeisaiView meisaiView = null;
				meisaiView = this.ActivePanel.DataControl.GetMMainViewByRowIdx(this.ActivePanel.Spread, rowIdx, true);
				// The name is looked up by the pasted code; an unknown code sets the name to an
				// empty string.
				UdtMstTeiKakeritsuB teiKakeritsu = this.ActivePanel.BukenInitData.TeiKakeritsuList.FirstOrDefault(x => x.TEI_KAKERITSU_CD == meisaiView.MeisaiKihon.TEI_KAKERITSU_CD);
				string teiKakeritsuNm = teiKakeritsu == null ? string.Empty : teiKakeritsu.TEI_KAKERITSU_NM;
				meisaiView.MeisaiKihon.TEI_KAKERITSU_NM = teiKakeritsuNm;
				if (this.SystemType == 1)
				{
					string teiKakeritsuCd = string.Empty;
					if (!string.IsNullOrEmpty(meisaiView.MeisaiKihon.TEI_KAKERITSU_CD))
					{
						// The code is trimmed before the lookup; a null or empty code stays an
						// empty string.
						teiKakeritsuCd = meisaiView.MeisaiKihon.TEI_KAKERITSU_CD.Trim();
					}
					DObjSelectBuzaiData buzaiData = this.ActivePanel.WinBuzaiSelect.SetMitsumoriPanel2(teiKakeritsuCd);

					bool isBuzaiOverWrite = false;
					// The China option with system type 1 uses its own setting, and other cases
					// use the general one. Both settings also require selected part info. Because
					// of else-if, the general setting is not consulted in the China case.
					if (App.Current.OptionCode == ClientConstant.OPT_CODE.CHUGOKU_SPEC
						&& App.Current.SystemType == 1)
					{
						if (buzaiData.SelectBuzaiInf != null
							&& Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO)
						{
							isBuzaiOverWrite = true;
						}
					}
					else if (buzaiData.SelectBuzaiInf != null
							&& Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI)
					{
						isBuzaiOverWrite = true;
					}

					// 機器表に反映するか
					if (isBuzaiOverWrite)
					{
						await this.ActivePanel.SetBuzaiOverWrite(buzaiData, false, false, false, null);
					}

					if (string.IsNullOrEmpty(meisaiView.MeisaiKihon.TEI_KAKERITSU_CD) == true)
					{
						// If the code is empty after the paste, the row's rate-code cells are
						// cleared.
						this.ActivePanel.teiKakeritsuCdClear(this.ActivePanel.Spread, rowIdx);
					}
				}
			}

			if (App.Current.OptionCode == ClientConstant.OPT_CODE.OVERSEAS_SPEC)
			{
				// Under the overseas option, every paste that got this far, including tanka-rate
				// columns, recalculates lower rows.
				await this.ActivePanel.ChangeUnderLevelTnRtHasuChoseiAsync(this.ActivePanel.Spread);
			}
		}

		//内訳明細検索画面の表示
		private async Task<bool> showUchiwakeMeisaiKensaku(E010_MitsumoriPanel panel, int kbn)
		{
			// The search window is created once per panel, owned by this window, and reused
			// afterwards.
			if (panel.WinKensaku == null)
			{
				panel.WinKensaku = new E015_010_UchiwakeMeisaiKensaku(panel);
				panel.WinKensaku.Owner = this;
			}

			CellRange selectedRange = panel.Spread.SelectedRanges.First();

			// The index is computed before any save and is clamped below if it points past the
			// last row.
			var spreadIndex = panel.DataControl.GetSpreadIndex(panel.Spread, selectedRange);

			if (this.ActivePanel.MitsumoriCalc.UpdateFlg)
			{
				panel.SaveAfterFocusWin = panel.WinKensaku;
				// A failed save returns false without showing the window.
				if (!await panel.SaveMitsumoriDataAsync()) return false;
			}

			if (spreadIndex.RowIndex >= panel.Spread.Rows.Count)
			{
				// For example, index 10 with 8 rows becomes 7.
				spreadIndex.RowIndex = panel.Spread.Rows.Count - 1;
			}

			CellRange range = new CellRange(spreadIndex.RowIndex, spreadIndex.ColumnIndex, spreadIndex.RowCount, spreadIndex.ColumnCount);
			panel.Spread.Select(range, SelectionType.New);

			// kbn 3 goes to SkipThisWindowMode instead of showing the window.
			if (kbn == 3)
				panel.WinKensaku.SkipThisWindowMode(kbn);
			else
				panel.WinKensaku.Show(kbn);

			return true;
		}
	}
}
