/*
 * Handles the commands of the set list grid: inserting a subtotal row picked from a level dialog,
 * inserting a blank row, deleting the active row, and deciding when deletion is allowed. Each
 * handler edits viewModel.SokatsuHeiKg at the active row, then selects the row, reruns
 * setCellSettings and RefreshCellValue, and calls calckei where amounts can shift. calckei and the
 * row builders branch on SOKATSU_MODE_KBN: mode 0 uses HeiUchiKg and mode 1 uses TouUchiKg.
 * saveHeaderSpread turns the header spread into save records, and small helpers show the fixed
 * error, completion and confirmation messages.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View {
	public partial class N010_040_SetIchiran : KXamRibbonWindow {

		#region privateメソッド

		/// <summary>
		/// ヘッダー部（画面上から11行、列数は最大30）を保存用データにして返却する
		/// </summary>
		private IEnumerable<UdtSokatsuHeiretsu> saveHeaderSpread() {
            // Builds one record per displayed header column, taking MOTO_TEI_KBN from mototeiList
            // at the same index; when shouldDispSagaku is set, the column at headerLastSubscript
            // gets MOTOTEI_KBN_SAGAKU instead.
            IList<UdtSokatsuHeiretsu> result = Enumerable.Range(0, dispHeaderCount).Select(x => {
                return new UdtSokatsuHeiretsu() {
                    BUKEN_NO = this.viewModel.BukenInf.BUKEN_NO,
                    MOTO_TEI_KBN = (shouldDispSagaku
                        ? (x != this.headerLastSubscript) ? mototeiList.ElementAt(x) : MOTOTEI_KBN_SAGAKU
                        : mototeiList.ElementAt(x))
                };
            }).ToList();

            // Header column i fills result[i], reading each field from a fixed spread row; only
            // UCHIWAKESHO_KG falls back to 0 when the cell does not hold a decimal, and the other
            // fields stay null.
            for (int columnSubscript = 0; columnSubscript < this.headerSpread.ColumnCount; columnSubscript++) {
                result[columnSubscript].SOKATSU_UCHIWAKESHO_KG =
                        (this.headerSpread.Cells[0, columnSubscript].Value as decimal?) ?? 0;
                result[columnSubscript].SOKATSU_RETSU_TITLE_NM =
                        this.headerSpread.Cells[1, columnSubscript].Value as string;
                result[columnSubscript].SOKATSU_MENSEKI_SENTAKU_KBN =
                        this.headerSpread.Cells[2, columnSubscript].Value as int?;
                result[columnSubscript].SOKATSU_MENSEKI =
                        this.headerSpread.Cells[3, columnSubscript].Value as decimal?;
                result[columnSubscript].SOKATSU_KOJIGENKA_KG =
                        this.headerSpread.Cells[4, columnSubscript].Value as decimal?;
                result[columnSubscript].SOKATSU_ARARI_RITSU =
                        this.headerSpread.Cells[6, columnSubscript].Value as decimal?;
                // Row 5 feeds the gross profit amount and row 6 the rate, the reverse of the field
                // order above.
                result[columnSubscript].SOKATSU_ARARI_KG =
                        this.headerSpread.Cells[5, columnSubscript].Value as decimal?;
                result[columnSubscript].SOKATSU_KOJIKAKAKU_KG =
                        this.headerSpread.Cells[7, columnSubscript].Value as decimal?;
            }
            return result;
        }

		/// <summary>
		/// 小計、計を設定
		/// </summary>
		private void calckei() {
			// 計モードの場合
			if (this.viewModel.BukenInf.SOKATSU_MODE_KBN == 0) {
				// 小計を算出して設定
				var keiCollection = this.viewModel.SokatsuHeiKg.Where(x => x.HeiUchiKg.UCHIWAKE_ZOKUSEI_KBN == 3).ToList();
				// Subtotal rows are those with UCHIWAKE_ZOKUSEI_KBN 3; each one is recomputed
				// column by column from the rows above it.
				for (int i = 0; i < keiCollection.Count(); i++) {
					for (int j = 0; j < keiCollection[i].KingakuList.Count; j++) {
						// Walks upward from the subtotal row, stopping at the first earlier row
						// whose KEI_KBN matches, and sums column j over rows of kind 0 only.
						// Example: A(kind 0, 10), B(kind 0, 5), S1(kind 3, level 1) gives S1 = 15;
						// C(kind 0, 2) then S2(kind 3, level 1) stops at S1, so S2 = 2.
						keiCollection[i].KingakuList[j] = this.viewModel.SokatsuHeiKg.TakeWhile(x => x != keiCollection[i]).Reverse().TakeWhile(x => x.HeiUchiKg.KEI_KBN != keiCollection[i].HeiUchiKg.KEI_KBN).Where(a => a.HeiUchiKg.UCHIWAKE_ZOKUSEI_KBN == 0).Sum(x => x.KingakuList[j]);
					}
				}

			// 参考モードの場合
			} else if (viewModel.BukenInf.SOKATSU_MODE_KBN == 1) {
				// 小計を算出して設定
				var keiCollection = this.viewModel.SokatsuHeiKg.Where(x => x.TouUchiKg.UCHIWAKE_ZOKUSEI_KBN == 3).ToList();
				for (int i = 0; i < keiCollection.Count(); i++) {
					for (int j = 0; j < keiCollection[i].KingakuList.Count; j++) {
						// Same upward sum as in mode 0, but kinds and levels are read from
						// TouUchiKg.
						keiCollection[i].KingakuList[j] = this.viewModel.SokatsuHeiKg.TakeWhile(x => x != keiCollection[i]).Reverse().TakeWhile(x => x.TouUchiKg.KEI_KBN != keiCollection[i].TouUchiKg.KEI_KBN).Where(a => a.TouUchiKg.UCHIWAKE_ZOKUSEI_KBN == 0).Sum(x => x.KingakuList[j]);
					}
				}
			}
		}

        #endregion

        #region メッセージ表示

        /// <summary>
        /// 「データの取得に失敗しました。」メッセージ表示
        /// </summary>
        private void showGettingErrorMessage() {
            // Shows the fetch-failure text with an empty caption and an OK button.
            MessageBox.Show(
                this,
                Message.EZ999_011,
                string.Empty,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// 「データの書き込みに失敗しました。」メッセージ表示
        /// </summary>
        private void showWritingErrorMessage() {
            MessageBox.Show(
                this,
                Message.EZ999_006,
                string.Empty,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// テンプレートファイル取得失敗メッセージ表示
        /// </summary>
        private void showTemplateErrorMessage() {
            MessageBox.Show(
                this,
                Message.WN010_002,
                this.Title,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// 総括表の作成に失敗しました
        /// </summary>
        private void showCreateErrorMessage() {
            MessageBox.Show(
                this,
                Message.WN010_001,
                this.Title,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// 総括表の作成を終了しましたメッセージ表示
        /// </summary>
        private void showEndOutputSokatsuHyoMessage() {
            // Unlike the error dialogs, this one and the next have no owner window and take their
            // caption from Display.
            MessageBox.Show(Message.IZ999_004, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.None);
        }

        ///「総括表を開く」メッセージ表示
        private MessageBoxResult showMessageConfirmIfOpenSokatsuHyo() {
            // The caller receives Yes or No to decide whether to open the generated file.
            return MessageBox.Show(Message.QN010_003, Display.DLG_OPEN_FILE, MessageBoxButton.YesNo, MessageBoxImage.Question);
        }
        #endregion メッセージ表示

        #region コマンド

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e) {
			// Takes the property names from lambda expressions so the dialog's display and value
			// member strings follow any rename of UdtHanyoNameRet.
			string HANYO_NM = CommonUtility.GetPropertyName<string>(() => new UdtHanyoNameRet().HANYO_NM);
			string HANYO_MEISHO_KBN = CommonUtility.GetPropertyName<int?>(() => new UdtHanyoNameRet().HANYO_MEISHO_KBN);

			// 経レベルの選択肢から経を選択
			var selector = new E010_020_SelectHanyo(keiLevelList, HANYO_NM, HANYO_MEISHO_KBN);
			selector.Owner = this;
			var cell = this.mainSpread.ActiveCell;
			// Places the dialog at the active cell's top-left screen point and matches its width
			// to that cell.
			selector.TargetPoint = getCellScreenPosition(cell);
			// 経名貼付をヘッダーの内訳書（表示列番号 0）のサイズに調整
			// 一列目は経名が入ってないので経名のサイズに会わないため
			selector.TargetWidth = this.mainSpread.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column, SpreadArea.Cells).Width;

			var dlgResult = selector.ShowDialog();

			// A null or false dialog result (cancel or close) leaves the grid unchanged.
			if (!dlgResult ?? true) {
				return;
			}

			var retVal = selector.SelectedValue as UdtHanyoNameRet;
			int targetRow = this.mainSpread.ActiveCellPosition.Row;

			switch (viewModel.BukenInf.SOKATSU_MODE_KBN) {
				case 0:// 計モード
					// Inserts a subtotal row (kind 3) at the active row; its name is looked up in
					// keiLevelList by the chosen code, and First throws if that code is absent.
					this.viewModel.SokatsuHeiKg.Insert(targetRow, new VmSokatsuHeiKg() {
						HeiUchiKg = new UdtSokatsuHeiUchiKg() {
							BUKEN_NO = this.viewModel.BukenInf.BUKEN_NO,
							UCHIWAKE_ZOKUSEI_KBN = 3,
							KEI_KBN = retVal.HANYO_MEISHO_KBN,
							SOKATSU_UCHIWAKE_NM = keiLevelList.First(x => x.HANYO_MEISHO_KBN == retVal.HANYO_MEISHO_KBN).HANYO_NM
						},
						KeiLevelString = retVal.HANYO_MEISHO_KBN.ToString()
					});
					break;
				case 1: // 参考モード
					// The mode 1 row also gets a LineDetail list holding one empty detail record.
					this.viewModel.SokatsuHeiKg.Insert(targetRow, new VmSokatsuHeiKg() {
						TouUchiKg = new UdtSokatsuTouUchiKg() {
							BUKEN_NO = this.viewModel.BukenInf.BUKEN_NO,
							UCHIWAKE_ZOKUSEI_KBN = 3,
							KEI_KBN = retVal.HANYO_MEISHO_KBN,
							SOKATSU_UCHIWAKE_NM = keiLevelList.First(x => x.HANYO_MEISHO_KBN == retVal.HANYO_MEISHO_KBN).HANYO_NM
						},
						KeiLevelString = retVal.HANYO_MEISHO_KBN.ToString(),
						LineDetail = new List<UdtSokatsuTouUchiKg> { new UdtSokatsuTouUchiKg() }
					});
					break;
			}
			// 挿入した行が表示されるようにする
			this.mainSpread.SelectedItem = this.viewModel.SokatsuHeiKg[targetRow];
			// Subtotals are rebuilt because the new row both gets its own sum and cuts off the
			// range summed by a later subtotal of the same level.
			calckei();
			setCellSettings();
			mainSpread.RefreshCellValue();
			// セルポジションを設定
			this.mainSpread.ShowRow(targetRow, VerticalPosition.Middle);
		}

		/// <summary>
		/// 対象セルの表示位置のうち、セルの左上に対応するスクリーン座標を取得
		/// </summary>
		/// <param name="cell">対象のセル</param>
		/// <returns>セルの左上のスクリーン座標</returns>
		private Point? getCellScreenPosition(Cell cell) {
			// PointToScreen returns the spread origin in device pixels, while GetCellDisplayBounds
			// is relative to the spread.
			Point position = this.mainSpread.PointToScreen(new Point(0, 0));
			Rect rect = this.mainSpread.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column, SpreadArea.Cells);

			System.Windows.Point padinPixel = ControlsUtility.GetDpiScaleFactor(this);

			// Scales the screen origin by the DPI factor before adding the cell offset. Example:
			// origin (300,150) with factor 1.5 becomes (200,100), and a cell at (40,20) yields
			// (240,120).
			return new Point(position.X / padinPixel.X + rect.Left, position.Y / padinPixel.Y + rect.Top);
		}

		/// <summary>
		/// Inserts a blank row (kind 1, KEI_KBN null) at the active row, with the same per-mode
		/// split as the subtotal insert.
		/// </summary>
		private void CommandBinding_Executed_1(object sender, ExecutedRoutedEventArgs e) {
			// 選択行

			int targetRow = this.mainSpread.ActiveCellPosition.Row;

			switch (viewModel.BukenInf.SOKATSU_MODE_KBN) {
				case 0:// 計モード
					// 空行：単位番号にnullを設定しておく
					this.viewModel.SokatsuHeiKg.Insert(targetRow, new VmSokatsuHeiKg() {
						HeiUchiKg = new UdtSokatsuHeiUchiKg() {
							BUKEN_NO = this.viewModel.BukenInf.BUKEN_NO,
							UCHIWAKE_ZOKUSEI_KBN = 1,
							KEI_KBN = null
						}
					});
					break;
				case 1: // 参考モード
					// 空行：単位番号にnullを設定しておく
					this.viewModel.SokatsuHeiKg.Insert(targetRow, new VmSokatsuHeiKg() {
						TouUchiKg = new UdtSokatsuTouUchiKg() {
							BUKEN_NO = this.viewModel.BukenInf.BUKEN_NO,
							UCHIWAKE_ZOKUSEI_KBN = 1,
							KEI_KBN = null
						},
						LineDetail = new List<UdtSokatsuTouUchiKg> { new UdtSokatsuTouUchiKg() }
					});
					break;
			}
			// 挿入した行が表示されるようにする
			this.mainSpread.SelectedItem = this.viewModel.SokatsuHeiKg[targetRow];
			// No subtotal rebuild here, since calckei only sums rows of kind 0.
			setCellSettings();
			mainSpread.RefreshCellValue();
			// セルポジションを設定
			this.mainSpread.ShowRow(targetRow, VerticalPosition.Middle);
		}

		private void CommandBinding_Executed_2(object sender, ExecutedRoutedEventArgs e) {
			// 選択行
			int targetRow = this.mainSpread.ActiveCellPosition.Row;

			// Removes the record at the active row; the grid is bound to this collection.
			this.viewModel.SokatsuHeiKg.RemoveAt(targetRow);

			// The removed row may have been summed or have bounded a subtotal's range, so all
			// subtotals are rebuilt.
			calckei();
			setCellSettings();
			mainSpread.RefreshCellValue();
		}

		/// <summary>
		/// Rows with an int in column 0 are deletable, and so are blank rows (kind 1); any other
		/// row is refused.
		/// </summary>
		private void CommandBinding_CanExecute_2(object sender, CanExecuteRoutedEventArgs e) {
			// 選択行
			int rowIndex = this.mainSpread.ActiveCellPosition.Row;

			switch (viewModel.BukenInf.SOKATSU_MODE_KBN) {
				case 0:// 計モード

					// 経列に何も設定されてなければ削除対象外
					if ((this.mainSpread[rowIndex, 0].Value as int?) == null) {
						// 契約だった場合　一番上の行を除き削除対象
						if ((this.mainSpread.ItemsSource as IEnumerable<VmSokatsuHeiKg>).ElementAt(rowIndex).HeiUchiKg.UCHIWAKE_ZOKUSEI_KBN != 1) {
							// Ordinary rows without a level value cannot be deleted.
							e.CanExecute = false;
							return;
						}
					}

					// For any SOKATSU_MODE_KBN other than 0 or 1, neither case runs and CanExecute
					// stays at its default false.
					e.CanExecute = true;
					break;
				case 1: // 参考モード

					// 経列に何も設定されてなければ削除対象外
					if ((this.mainSpread[rowIndex, 0].Value as int?) == null) {
						// 参考だった場合　一番上の行を除き削除対象
						if ((this.mainSpread.ItemsSource as IEnumerable<VmSokatsuHeiKg>).ElementAt(rowIndex).TouUchiKg.UCHIWAKE_ZOKUSEI_KBN != 1) {
							e.CanExecute = false;
							return;
						}
					}

					e.CanExecute = true;
					break;
			}

		}
		#endregion
	}
}
