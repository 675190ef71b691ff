/*
 * Loads the data behind a master maintenance screen's search-condition combos, as one part of a
 * partial class. When the screen opens, initialization runs, and the master list is shown only if
 * it succeeds. The combo load works in this order: when a building number is set, it fetches the
 * generation numbers for the item master and the building master. It then fills the generation
 * combo if it is still empty, and runs the master fetch and a generation lookup while the lists
 * load. Shared flags decide whether the lists and tree are reloaded, and they are cleared only
 * after every step succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using System.Threading.Tasks;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View {
	/// <summary>
	/// E046_010_TekiyoMasterMaintenance.xaml の相互作用ロジック
	/// </summary>
	public partial class E046_010_TekiyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance {
		#region イベント

		#region 初期処理

		/// <summary>
		/// 画面表示時イベント
		/// </summary>
		/// <remarks>画面を開いた際の処理を記述</remarks>
		protected override async void OnMasterMainteOpened() {
			// The master list is filled only when initialization reports success; on failure the
			// screen stays empty.
			if (await InitMstTekiyo()) {
				// 初期表示に要素マスタ一覧表示
				shiborikomiMstData();
			}
		}
		#endregion

		#region 検索条件コンボ変更時
		/// <summary>
		/// 検索条件コンボ取得処理
		/// </summary>
		private async Task<bool> GetShentakuCombo() {
			// Clearing the grid source and the import list first means no old rows stay visible
			// while new data loads.
			this.masterSpread.ItemsSource = null;
			this.masterSpread.Focus();
			this.importMstKenTekiyoList.Clear();
			// 初期表示の場合
			if (this.bukenNo != null) {
				// 科目世代No取得
				if (!await this.setShumokuSedaiNoAsync()) { return false; }

				// 建築科目世代No、マスタ世代取得
				if (!await this.setKenchikuSedaiNoAsync()) { return false; }

			}
			// 建築世代コンボ設定
			if (this.sedaiList.ItemsSource == null) {
				// This must run after setKenchikuSedaiNoAsync, because the combo is built from
				// kenchikuSedaiNo.
				await this.settingSedaiCombo(this.kenchikuSedaiNo);
			}
			// マスタ取得
			var mstData = getMstTekiyo();
			// 世代No取得
			var SedaiNo = GetSedaiNoAsync();
			// getMstTekiyo and GetSedaiNoAsync were started above without await, so they run while
			// these lists load.
			if (ComboChengeFlg) {
				// 科目リスト取得
				await this.getShumokuList();

				// 工種・階層リスト取得
				await this.getKamokuList();
			}
			// 世代No取得
			await SedaiNo;
			// The master fetch is awaited only after the lists are done. On false, ComboChengeFlg
			// stays set, so the next call reloads the lists and tree again.
			if (!await mstData) { return false; }
			if (ComboChengeFlg) {
				// ツリービュー系
				await this.getMasterMainteTree();
			}

			this.shumokuCombo.UpdateProperties();

			// フラグリセット
			this.refreshMasterFlg();
			// The flag is reset only here, after every earlier step has succeeded.
			ComboChengeFlg = false;
			IsInitedFlg = true;
			return true;
		}
		#endregion

		#region 世代コンボ初期設定
		/// <summary>
		/// 世代コンボ未設定時の設定処理
		/// </summary>
		private async Task<bool> initSedaiCombo() {
			// 建築世代コンボ設定
			if (this.sedaiList.ItemsSource == null) {
				// Returns the combo setup result; a combo that is already filled counts as
				// success.
				return await this.settingSedaiCombo(this.kenchikuSedaiNo);
			}
			return true;
		}
		#endregion

		#region ツリービュー再取得
		/// <summary>
		/// コンボ変更時のツリービュー再取得処理
		/// </summary>
		private async Task<bool> refreshMasterMainteTree() {
			if (ComboChengeFlg) {
				// ツリービュー系
				return await this.getMasterMainteTree();
			}
			// With no combo change, the existing tree is kept and the call counts as success.
			return true;
		}
		#endregion

		#region マスタ世代No取得
		/// <summary>
		/// マスタ世代No取得処理
		/// </summary>
		private async Task<bool> setShumokuSedaiNoAsync() {
			// The request pairs the building number with the item master kind. A null reply means
			// the lookup failed, so an error dialog is shown and false is returned.
			var wsSedaiNo = new WsReadSedaiNoPrm();
			wsSedaiNo.BukenNo = this.bukenNo;
			wsSedaiNo.MasterKbn = (int)MasterKbnConstan.SHUMOKU;
			var udSedai = await GetSedaiNoAsync(wsSedaiNo);
			if (udSedai == null) {
				MessageBox.Show(Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}
			this.shumokuKamokuSedaiNo = udSedai.SEDAI_NO;
			return true;
		}
		#endregion

		#region 建築科目世代No取得
		/// <summary>
		/// 建築科目世代No取得処理
		/// </summary>
		private async Task<bool> setKenchikuSedaiNoAsync() {
			// Works the same way for the building master kind; the number stored here is used to
			// build the generation combo.
			var wsSedaiNo = new WsReadSedaiNoPrm();
			wsSedaiNo.BukenNo = this.bukenNo;
			wsSedaiNo.MasterKbn = (int)MasterKbnConstan.KENCHIKU_1;
			var udSedai = await GetSedaiNoAsync(wsSedaiNo);
			if (udSedai == null) {
				MessageBox.Show(Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}
			this.kenchikuSedaiNo = udSedai.SEDAI_NO;
			return true;
		}
		#endregion

		#region マスタ取得
		#endregion

		#endregion
	}
}
