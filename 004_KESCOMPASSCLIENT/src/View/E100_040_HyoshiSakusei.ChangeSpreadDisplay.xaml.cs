/*
 * Loads the data for this window's spread. It fetches hyoshi data for the current buken and hyoshi
 * number, derives the parent uchiwake number and builds a unit list with a blank first entry.
 * changeSpreadDisplay keeps the passed data when any row's motoTei kbn counts as changed, and
 * otherwise fetches again. Both paths then build the binding objects and switch the motoTei kbn
 * display. Afterwards cells are locked and the undo/redo list is cleared, and a null fetch result
 * makes either method return false.
 */
namespace K_ESCOMPASS_CLIENT.View {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows;
	using IG_CLIENT_CUSTOM;
	using K_ESCOMPASS_CLIENT.Resource;
	using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
	using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

	/// <summary>
	/// E100_040_HyoshiSakusei.xaml の相互作用ロジック
	/// E100表示作成
	/// </summary>
	public partial class E100_040_HyoshiSakusei : KXamRibbonWindow {

		#region データロード

		/// <summary>
		/// 表示内容ロード
		/// </summary>
		/// <returns>結果（成否）</returns>
		private async Task<bool> loadHyoshiData() {

			// 内訳情報取得
			var hyoshiData = await this.getHyoshiData(this.projectBuken.BUKEN_NO, this.hyoshiNo);
			if (hyoshiData == null) return false;

			// 親内訳番号取得
			this.oyaUchiwakeNo = hyoshiData.HyoshiList.DefaultIfEmpty().Max(x => x?.OYA_UCHIWAKE_NO);

			// データセット
			this.taniList = hyoshiData.UdtMstTaniList;

			// 選択リストは空白の入った単位リストを用いる
			var taniListWithSpace = new List<UdtMstTani>();
			// The default UdtMstTani at index 0 is the blank choice, so a unit list of 3 entries
			// becomes 4.
			taniListWithSpace.Add(new UdtMstTani());
			taniListWithSpace.AddRange(this.taniList);
			this.taniList = taniListWithSpace;

			// 積残区分のコンボボックスにデータを設定する
			this.motoTei.ItemsSource = this.motoTeiKbnList;

			// Spread作成処理
			if (!await this.changeSpreadDisplay(hyoshiData)) return false;

			// 初期表示セルロック
			this.setCellLock();

			// Undo/Redoリストのクリア
			this.clearUndoRedoList();

			return true;
		}

		/// <summary>
		/// Spread表示
		/// </summary>
		/// <param name="prmHyoshiData">内訳情報</param>
		/// <returns>結果（成否）</returns>
		private async Task<bool> changeSpreadDisplay(WsHyoshiData prmHyoshiData) {

			// 積残選択したかどうかで処理を分ける
			var isChangedMotoTeiKbn = prmHyoshiData.HyoshiList.Where(this.isChangedMotoTeiKbn).Any();
			WsHyoshiData spreadData;
			if (isChangedMotoTeiKbn) {
				// 積残を選択していた場合既に積残が選択しなおされているため、そのまま積残を反映する
				spreadData = prmHyoshiData;
			} else {
				// 積残を選択していない場合、積残を内訳の状態にする
				// Web API呼び出し結果の内訳情報取得
				var resultData = await this.getHyoshiData(this.projectBuken.BUKEN_NO, this.hyoshiNo);
				if (resultData == null) {
					// Web API呼び出し結果が失敗ならエラー表示
					_ = System.Windows.MessageBox.Show(Message.EE100_001, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
					// The failure is reported once here through the message box; loadHyoshiData
					// then only returns false.
					this.DialogResult = false;
					return false;
				} else {
					// This refetch replaces the unit list built by the caller, so the empty entry
					// is placed at the top again here.
					this.oyaUchiwakeNo = resultData.HyoshiList.DefaultIfEmpty().Max(x => x?.OYA_UCHIWAKE_NO);
					var taniListWithSpace = new List<UdtMstTani>();
					taniListWithSpace.Add(new UdtMstTani());
					taniListWithSpace.AddRange(resultData.UdtMstTaniList);
					this.taniList = taniListWithSpace;
				}
				spreadData = resultData;
			}
			this.createDataObjectForSpreadBinding(spreadData);
			// 積残区分の表示部分の切り替え処理（内訳、積残重複状態）
			this.displaySpreadAtMotoTeiKbn();

			return true;
		}

		#endregion

	}
}
