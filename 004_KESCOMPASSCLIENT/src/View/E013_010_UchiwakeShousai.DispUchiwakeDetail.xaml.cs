/*
 * Builds and maintains the in-memory edit state for one uchiwake record: its single
 * UdtIOUchiwakeInf, detail rows, tekiyo rows, keihi rows and romu rows, all held in shared fields.
 * narrowUchiwakeDetail merges freshly loaded romu rows into uchiwakeRomuListEdit and prunes
 * conflicting rows. setKesanClass hands the edit lists to the calculation object, and
 * dispUchiwakeDetail binds them to the window's controls. settingPropertyChange attaches the
 * change handlers, and uchiwakeList_PropertyChanged stamps UPDATE_CD and enables the update
 * buttons. updateDetail collects the edited rows into uchiwakeRec, and refreshUpdateCd clears the
 * change marks afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_COLLECTION_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
namespace K_ESCOMPASS_CLIENT.View {
	/// <summary>
    /// E013_010_UchiwakeShousai の相互作用ロジック
    /// </summary>
	public partial class E013_010_UchiwakeShousai : E000_MitWindow {
		

		/// <summary>
        /// 内訳明細を読み込む
        /// </summary>
        /// <returns>内訳、工種の各情報取得結果</returns>
		private async Task<bool> narrowUchiwakeDetail() {
			// A null result is treated as a load failure; an empty but non-null list just resets
			// the edit list.
			ObservableCollection<UdtIOUchiwakeRomuInf> romuList = await GetUchiwakeRomuListAsync();
			//見積情報の値が取得できたか
			if(romuList != null && romuList.Count > 0) {
				// A null result from the merge is treated as an empty list, so later Where/Count
				// calls never see null.
				// Loaded rows that the edit list does not hold yet are added after it.
				List<UdtIOUchiwakeRomuInf> romuListAll = (uchiwakeRomuListEdit ?? new ObservableCollection<UdtIOUchiwakeRomuInf>()).ToList();
				// A loaded row is added only when no row already in the edit list matches it on
				// all eight keys, so rows already being edited keep their edited values. For
				// example, an edit row with IKATSU_SHORI_NO 5 hides a loaded row with the same
				// keys and 5, but a loaded row with 6 is added.
				romuListAll.AddRange(romuList.Where(r => !romuListAll.Any(x => x.UCHIWAKE_NO == r.UCHIWAKE_NO && x.KARI_UCHIWAKE_NO == r.KARI_UCHIWAKE_NO && x.MOTO_TEI_KBN == r.MOTO_TEI_KBN
									   && x.SHUMOKU_CD == r.SHUMOKU_CD && x.KAMOKU_CD == r.KAMOKU_CD && x.KOSU_SHUBETSU_CD == r.KOSU_SHUBETSU_CD && x.IKATSU_SHORI_NO == r.IKATSU_SHORI_NO && x.BUKEN_NO == r.BUKEN_NO)).ToList());
				// romuListAll is always a new list here, so the first branch is taken.
				if(romuListAll != null) {
					uchiwakeRomuListEdit = new ObservableCollection<UdtIOUchiwakeRomuInf>(romuListAll);
				} else {
					uchiwakeRomuListEdit = new ObservableCollection<UdtIOUchiwakeRomuInf>();
				}
				//重複明細（IKATSU_SHORI_NO以外の条件が同じで、UPDATE_CDがDレコード）の情報を削除する
				uchiwakeRomuListEdit = new ObservableCollection<UdtIOUchiwakeRomuInf>(uchiwakeRomuListEdit.Where(romu => (romu.UPDATE_CD != "D" || romu.IKATSU_SHORI_NO != null))
									   .Where(romu => !uchiwakeRomuListEdit.Any(x => (x.UPDATE_CD != "D" || x.IKATSU_SHORI_NO != null) && x.UCHIWAKE_NO == romu.UCHIWAKE_NO && x.KARI_UCHIWAKE_NO == romu.KARI_UCHIWAKE_NO && x.MOTO_TEI_KBN == romu.MOTO_TEI_KBN
									   && x.SHUMOKU_CD == romu.SHUMOKU_CD && x.KAMOKU_CD == romu.KAMOKU_CD && x.KOSU_SHUBETSU_CD == romu.KOSU_SHUBETSU_CD && !(x.IKATSU_SHORI_NO == romu.IKATSU_SHORI_NO))));
				//一括処理のIKATSU_SHORI_NOの数値が重複している場合は、歩掛データの入力数が少ないものを削除する
				//IKATSU_SHORI_NO以外の条件が同じで、UPDATE_CDがDレコード）の情報を削除する2
				uchiwakeRomuListEdit = new ObservableCollection<UdtIOUchiwakeRomuInf>(uchiwakeRomuListEdit.Where(romu => (romu.UPDATE_CD != "D" || romu.IKATSU_SHORI_NO != null))
									   .Where(romu => !uchiwakeRomuListEdit.Any(x => (x.UPDATE_CD != "D" || x.IKATSU_SHORI_NO != null) && x.UCHIWAKE_NO == romu.UCHIWAKE_NO && x.KARI_UCHIWAKE_NO == romu.KARI_UCHIWAKE_NO && x.MOTO_TEI_KBN == romu.MOTO_TEI_KBN && x.IKATSU_SHORI_NO == romu.IKATSU_SHORI_NO&& x.BUKEN_NO==null && romu.BUKEN_NO!=null)));

			} else if(romuList != null) {
				uchiwakeRomuListEdit = new ObservableCollection<UdtIOUchiwakeRomuInf>();
			} else {
				MessageBox.Show(string.Format(Message.EE013_001, Display.TXT_ROMUTANKA_1), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}
			return true;
		}
		
		
		/// <summary>
        /// 見積書計算用クラスにセットする
        /// </summary>
		private void setKesanClass() {
			// The calculation class takes a list, so the single uchiwake record is wrapped as a
			// one-element collection.
			kesanClass.UchiwakeList = new ObservableCollection<UdtIOUchiwakeInf> {
				uchiwakeListEdit
			};
			kesanClass.UchiwakeDetailList = uchiwakeDetailListEdit;
			kesanClass.UchiwakeTekiyoList = uchiwakeTekiyoListEdit;
			// A null keihi list becomes an empty collection, so the calculation always receives a
			// list.
			if(uchiwakeKeihiListEdit == null) {
				kesanClass.UchiwakeKeihiList = new ObservableCollection<UdtIOUchiwakeKeihiInf>();
			} else {
				kesanClass.UchiwakeKeihiList = uchiwakeKeihiListEdit;
			}
			kesanClass.UchiwakeRomuList = (this.uchiwakeRomuListEdit);
			// The calculation object is attached only after all of its lists are set.
			mitsumoriCalc.UchiwakeCalc = kesanClass;
		}

		/// <summary>
        /// 内訳情報を各テキストボックスに表示する
        /// </summary>
		private void dispUchiwakeDetail() {
			//摘要は指定した種類の摘要を連結して表示
			//元件
			UdtIOUchiwakeDetail disp1ListAll = uchiwakeDetailListEdit.Where(uchiwakeDetail => uchiwakeDetail.MOTO_TEI_KBN == 0).FirstOrDefault();
			// At least one detail row with MOTO_TEI_KBN 0 must exist, because its UCHIWAKE_NM is
			// read directly. If there is no MOTO_TEI_KBN 1 row, disp2ListAll is null and those
			// bindings stay empty.
			baseReadUchiwakeNM.Text = disp1ListAll.UCHIWAKE_NM;
			selectMeisaiGroup1.DataContext = disp1ListAll;
			readUchiwakeNM.DataContext = disp1ListAll;
			readMototeiTaniCD.DataContext = disp1ListAll;
			readMototeiTaniNM.DataContext = disp1ListAll;

			//設置後の設備区分設定
			readSetsubiKbnCD.Text = App.Current.SystemType.ToString();
			//設置後の設備区分設定(設備内訳か建築内訳かによって値を変更する)
			if(App.Current.SystemType == 1) {
				// SystemType 1 shows TXT_SETSUBI; any other value shows TXT_KENCHIKU.
				readSetsubiKbnNM.Text = Display.TXT_SETSUBI;
			} else {
				readSetsubiKbnNM.Text = Display.TXT_KENCHIKU;
			}

			//訂件
			UdtIOUchiwakeDetail disp2ListAll = uchiwakeDetailListEdit.Where(uchiwakeDetail => uchiwakeDetail.MOTO_TEI_KBN == 1).FirstOrDefault();
			selectMeisaiGroup2.DataContext = disp2ListAll;
			readTeiTaniCD.DataContext = disp2ListAll;
			readTeiTaniNM.DataContext = disp2ListAll;

			// Rows marked "D" are left out of both tekiyo texts. Only the MOTO_TEI_KBN 1 text is
			// ordered by DISP_NO; the 0 text keeps list order.
			IList<UdtIOUchiwakeTekiyo> uchiwakeTekiyoList = uchiwakeTekiyoListEdit.Where(uchiwakeTekiyo => uchiwakeTekiyo.MOTO_TEI_KBN == 0 && uchiwakeTekiyo.UPDATE_CD != "D").ToList();
			writeUchiwakeTekiyo1.Text = this.makingTekiyoText(uchiwakeTekiyoList);
			IList<UdtIOUchiwakeTekiyo> uchiwakeTekiyoList2 = uchiwakeTekiyoListEdit.Where(uchiwakeTekiyo => uchiwakeTekiyo.MOTO_TEI_KBN == 1 && uchiwakeTekiyo.UPDATE_CD != "D").OrderBy(uchiwakeTekiyo => uchiwakeTekiyo.DISP_NO).ToList();
			writeUchiwakeTekiyo2.Text = this.makingTekiyoText(uchiwakeTekiyoList2);
			
			//経費表示
			if(uchiwakeKeihiListEdit != null) {
				// uchiwakeShosai is rebuilt only when a keihi list exists; otherwise its previous
				// contents are shown.
				uchiwakeShosai = new ObservableCollection<VmUchiwakeShosai>(
				uchiwakeKeihiListEdit.Select(item => new VmUchiwakeShosai {
					UchiwakeKeihiList = item
				}));
			}
			makingDispKeihi(0);

			//テキストボックスの有効・無効制御
			uchiwakeGrid.DataContext = uchiwakeListEdit;
			//各種金額丸め処理が必要になるため、スピンボタン初期化を実施
			suryoKetaCheck(uchiwakeListEdit.SURYO_KETA_KBN);
			//設置後と単価の面積
			setRomuSpread((int)ishikimonoSpreadKbn.SelectedValue);
		}
		
		/// <summary>
        /// 更新用の内訳情報を作成する
        /// </summary>
		private void updateDetail() {
			// 更新明細作成
			uchiwakeRec = new DObjUchiwakeRec();

			// 内訳情報
			uchiwakeRec.UchiwakeInf = uchiwakeListEdit;

			// 内訳経費情報
			uchiwakeRec.UchiwakeKeihiInf = uchiwakeShosai.Where(keihi => (keihi.UchiwakeKeihiList.UPDATE_CD == "U" || keihi.UchiwakeKeihiList.UPDATE_CD == "D" || (keihi.UchiwakeKeihiList.UPDATE_CD == "I" && keihi.UchiwakeKeihiList.IKATSU_SHORI_NO != null))).Select(keihi => keihi.UchiwakeKeihiList).ToList();

			// 内訳明細情報
			uchiwakeRec.UchiwakeDetail = this.uchiwakeDetailListEdit.ToList();

			//摘要情報作成
			this.makingTekiyoRecord((int)uchiwakeGroup1.SelectedValue, this.writeUchiwakeTekiyo1.Text);
			// Both makingTekiyoRecord calls run before the tekiyo list is copied, so the copy
			// includes the records they build.
			this.makingTekiyoRecord((int)uchiwakeGroup2.SelectedValue, this.writeUchiwakeTekiyo2.Text);
			uchiwakeRec.UchiwakeTekiyo = this.uchiwakeTekiyoListEdit.ToList();

			//内訳割組情報の更新用情報を作成
			IEnumerable<VmUchiwakeRomuInf> uchiwakeRomuUpdText = VmRomuList.Where(romu => romu.UPDATE_CD == "U" || romu.UPDATE_CD == "D" || romu.UPDATE_CD == "I");
			// Each marked VM row is matched to uchiwakeRomuCopyMoto on seven keys, without
			// IKATSU_SHORI_NO. VM rows with no match are skipped.
			foreach(VmUchiwakeRomuInf item in uchiwakeRomuUpdText) {
				UdtIOUchiwakeRomuInf romu = uchiwakeRomuCopyMoto.FirstOrDefault(x => x.UCHIWAKE_NO == item.UCHIWAKE_NO && x.KARI_UCHIWAKE_NO == item.KARI_UCHIWAKE_NO && x.MOTO_TEI_KBN == item.MOTO_TEI_KBN && x.SHUMOKU_CD == item.SHUMOKU_CD && x.KAMOKU_CD == item.KAMOKU_CD && x.KOSU_SHUBETSU_CD == item.KOSU_SHUBETSU_CD && x.BUKEN_NO == item.BUKEN_NO);
				if(romu != null) {
					romu.UPDATE_CD = item.UPDATE_CD;
					// ROMU_TN goes to TEI_ROMU_TN when MOTO_TEI_KBN is 1, and to MOTO_ROMU_TN for
					// any other value.
					if(romu.MOTO_TEI_KBN == 1) {
						romu.TEI_ROMU_TN = item.ROMU_TN;
					} else {
						romu.MOTO_ROMU_TN = item.ROMU_TN;
					}
				}
			}
			// The whole copy list is assigned, including rows no VM row changed, with their
			// UPDATE_CD left as it was.
			uchiwakeRec.UchiwakeRomuInf = uchiwakeRomuCopyMoto;
		}
		
		/// <summary>
        /// 内訳経費リスト、内訳明細リストの更新フラグ初期化
        /// 
        /// </summary>
		private void refreshUpdateCd() {
			this.updateChkFlg = false;
			this.updateUchiwake.IsEnabled = false;
			this.uchiwakeOK.IsEnabled = false;

			// Both the keihi list and the romu list must be non-null here, or the foreach throws.
			foreach(UdtIOUchiwakeKeihiInf keihi in this.uchiwakeKeihiListEdit) {
				keihi.UPDATE_CD = string.Empty;
			}
			
			
			foreach(UdtIOUchiwakeRomuInf romu in this.uchiwakeRomuListEdit) {
				romu.UPDATE_CD = string.Empty;
			}
		}
		
		/// <summary>
        /// プロパティ変更イベントの登録・解除
        /// </summary>
        /// <param name="setFlg">trueで登録、falseで解除</param>
		private void settingPropertyChange(bool setFlg) {
			if(setFlg) {
				// Detaching with a new delegate works because delegates compare equal by target
				// and method. Calls should be paired: attaching twice makes each change fire the
				// handler twice. Rows added to the lists after attaching get no handler.
				uchiwakeListEdit.PropertyChanged += new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
				foreach(UdtIOUchiwakeDetail itemDetail in uchiwakeDetailListEdit) {
					itemDetail.PropertyChanged += new PropertyChangedEventHandler(itemDetail_PropertyChanged);
				}
				foreach(VmUchiwakeShosai itemKeihi in uchiwakeShosai) {
					itemKeihi.UchiwakeKeihiList.PropertyChanged += new PropertyChangedEventHandler(itemKeihi_PropertyChanged);
				}
			} else {
				uchiwakeListEdit.PropertyChanged -= new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
				foreach(UdtIOUchiwakeDetail itemDetail in uchiwakeDetailListEdit) {
					itemDetail.PropertyChanged -= new PropertyChangedEventHandler(itemDetail_PropertyChanged);
				}
				foreach(VmUchiwakeShosai itemKeihi in uchiwakeShosai) {
					itemKeihi.UchiwakeKeihiList.PropertyChanged -= new PropertyChangedEventHandler(itemKeihi_PropertyChanged);
				}
			}
			
		}
		
		
		/// <summary>
        /// 内訳情報の変更時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント情報</param>
		private void uchiwakeList_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			// Changes are ignored while MitWinFirstFlg is false, and changes to UPDATE_CD are
			// always ignored, because this handler sets UPDATE_CD itself.
			if(this.MitWinFirstFlg) {
				UdtIOUchiwakeInf uchiwakeInfo = (UdtIOUchiwakeInf)sender;
				if(e.PropertyName != CommonUtility.GetPropertyName(() => uchiwakeInfo.UPDATE_CD)) {
					if(e.PropertyName == CommonUtility.GetPropertyName(() => uchiwakeInfo.SHUMOKU_CD)) {
						// The handler is detached while the combo boxes are cleared and the lists
						// narrowed, so that property changes caused by these steps do not re-enter
						// it.
						uchiwakeInfo.PropertyChanged -= new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
						//種目を変更したら科目・細目のコンボボックスをクリアする
						this.KamokuList1.SelectedIndex = -1;
						this.SaimokuList1.SelectedIndex = -1;
						this.SaimokuList1.IsEnabled = false;
						shiborikomiKamokuSaimoku();
						uchiwakeInfo.PropertyChanged += new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
					}
					if(e.PropertyName == CommonUtility.GetPropertyName(() => uchiwakeInfo.KAMOKU_CD)) {
						uchiwakeInfo.PropertyChanged -= new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
						//科目を変更したら細目のコンボボックスをクリアする
						this.SaimokuList1.SelectedIndex = -1;
						this.SaimokuList1.IsEnabled = true;
						shiborikomiKamokuSaimoku();
						uchiwakeInfo.PropertyChanged += new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
					}
					if(e.PropertyName == CommonUtility.GetPropertyName(() => uchiwakeInfo.SURYO_KETA_KBN)) {
						suryoKetaCheck(uchiwakeInfo.SURYO_KETA_KBN);
					}
					// A code that is already set, such as "I", is kept. An unmarked record becomes
					// "U" when it has an UCHIWAKE_NO and "I" when it does not.
					if(string.IsNullOrEmpty(uchiwakeInfo.UPDATE_CD)) {
						uchiwakeInfo.PropertyChanged -= new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
						if(uchiwakeInfo.UCHIWAKE_NO != null) {
							uchiwakeInfo.UPDATE_CD = "U";
						} else {
							uchiwakeInfo.UPDATE_CD = "I";
						}
						uchiwakeInfo.PropertyChanged += new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
					}
					// Any tracked change, including a SHUMOKU_CD or KAMOKU_CD change, marks the
					// window dirty and enables both buttons. refreshUpdateCd reverses this.
					this.updateChkFlg = true;
					this.updateUchiwake.IsEnabled = true;
					this.uchiwakeOK.IsEnabled = true;
				} 
			}
		}
	}
}
