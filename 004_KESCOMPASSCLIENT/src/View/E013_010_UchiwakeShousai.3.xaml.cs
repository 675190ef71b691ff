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
        /// 内訳書一覧画面の更新ボタン押下時
        /// </summary>
		/// <returns>更新の対象であればtrue、そうでなければfalse</returns>
        private async Task<bool> refreshShosaiDisp() {
			Dictionary<long, bool> updateCheck = new Dictionary<long, bool>();

			if(uchiwakeListEdit != null) {
				//内訳情報が更新対象かチェック
				if(!string.IsNullOrEmpty(uchiwakeListEdit.UPDATE_CD)) {
					// The UPDATE_CD before the refresh is recorded per UCHIWAKE_NO. Later, only
					// estimates the recalculation touched that were not already marked as edited
					// force the sequence-number update.
					updateCheck.Add((long)uchiwakeListEdit.UCHIWAKE_NO, true);
				} else {
					updateCheck.Add((long)uchiwakeListEdit.UCHIWAKE_NO, false);
				}

				//内訳明細情報織り込み
				this.narrowUchiwakeDetail();

				//見積書計算用情報のセット
				this.setKesanClass();

				DObjBase domain = new DObjBase();
				VmUchiwakeCalc preKesanClass = null;
				Task<Disposition> preTask = kBusiness.makingKesanClass(kesanClass, editUchiwakeCalc);
				Disposition preItem = await preTask;
				if(this.writeLogKesanOnOffCheck == true) {
					WriteLogKesan write = new WriteLogKesan();
					// preKesanClass is null when passed in. When logging is off it stays null into
					// setKesanLog.
					preKesanClass = await write.writeKesanLog(preKesanClass, kesanClass, domain, kMessageBoxWrapper);
				}
				EKesanLogResultDac preTask2 = kBusiness.setKesanLog(kesanClass, preKesanClass);
				EKesanLogResultDac preItem2 = preTask2;

				List<int> updateUchiwakeNoList = preItem.updateUchiwakeNoList;

				//内訳書の内訳情報が更新対象かチェックして連番管理テーブルに値をセットする
				foreach(long flgcheck in updateUchiwakeNoList) {
					if(updateCheck.Keys.Contains(flgcheck)) {
						if(updateCheck[flgcheck] == false) {
							preItem.updateChk = true;
							break;
						}
					}
				}
				if(preItem.updateChk) {
					ConsecutiveManagementAccess consecManage = new ConsecutiveManagementAccess();
					// A failed sequence-number update returns false before any other window is
					// flagged for refresh.
					if(consecManage.updateConsecutiveForRefresh(this.consecControlList) == false) {
						return false;
					}
				}

				// Every open narrowing list is told to reload. The estimate detail window is told
				// only when the recalculation produced updates.
				foreach(Window window in ((App)App.Current).WindowList) {
					if(window is E013_006_UchiwakeShiborikomi) {
						((E013_006_UchiwakeShiborikomi)window).updateFlg = true;
					}
					if(preItem.updateChk == true) {
						if(window is E010_001_MitsumoriShousai) {
							((E010_001_MitsumoriShousai)window).updateFlgFromUc = true;
						}
					}
				}
			}

			//内訳情報のみ返却する暫定対応
			return true;
		}
		
		/// <summary>
        /// 内訳明細を読み込む
        /// </summary>
        /// <returns>内訳、工種の各情報取得結果</returns>
		private async Task<bool> narrowUchiwakeDetail() {
			DObjRomuUchiwakeSearchCondInfo romudomain = new DObjRomuUchiwakeSearchCondInfo();
			romudomain.conditionUchiwakeNo = uchiwakeListEdit.UCHIWAKE_NO;
			METHOD_RESULT resultRomuFlg = await kCommon.callUchiwakeRomuQuery(new DataAccessInf(this.getConnection<UchiwakeRomuDac>()), typeof(UchiwakeRomuDac).GetMethod("addSelectUchiwakeRomu", new Type[] { typeof(DObjRomuUchiwakeSearchCondInfo), typeof(DataRow) }), romudomain);
			//見積情報の値が取得できたか
			if(resultRomuFlg == METHOD_RESULT.NORMAL) {
				// A null result from the merge is treated as an empty list, so later Where/Count
				// calls never see null.
				List<UdtIOUchiwakeRomuInf> romuListAll = uchiwakeRomu.addScrollUchiwakeCalc(uchiwakeRomuListEdit, uchiwakeListEdit);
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

			} else if(resultRomuFlg == METHOD_RESULT.NO_DATA) {
				// NO_DATA is not an error: the list is emptied and the method still reports
				// success.
				uchiwakeRomuListEdit = new ObservableCollection<UdtIOUchiwakeRomuInf>();
			} else {
				kMessageBoxWrapper.Show(CommonMessageResource.createErrorMessage(CommonMessageResource.ERROR_LOADING, romudomain));
				return false;
			}
			return true;
		}
		
		
		/// <summary>
        /// 見積書計算用クラスにセットする
        /// </summary>
		private void setKesanClass() {
			// Recalculation sees only this one estimate, wrapped in a single-element collection.
			kesanClass.UchiwakeList = new ObservableCollection<UdtIOUchiwakeInf> {
				uchiwakeListEdit
			};
			kesanClass.UchiwakeDetailList = uchiwakeDetailListEdit;
			kesanClass.UchiwakeTekiyoList = uchiwakeTekiyoListEdit;
			// A null expense list is replaced by an empty one so the calculator always receives a
			// collection.
			if(uchiwakeKeihiListEdit == null) {
				kesanClass.UchiwakeKeihiList = new ObservableCollection<UdtIOUchiwakeKeihiInf>();
			} else {
				kesanClass.UchiwakeKeihiList = uchiwakeKeihiListEdit;
			}
			kesanClass.UchiwakeRomuList = (this.uchiwakeRomuListEdit);
			mitsumoriCalc.UchiwakeCalc = kesanClass;
		}

		/// <summary>
		/// 経費追加があるかチェック
		/// </summary>
		private async Task<bool> judgeUchiwakeKeihi() {
			DObjUchiwakeSearchCondInfo searchDomain = new DObjUchiwakeSearchCondInfo();
			searchDomain.conditionMitsumoriNo = uchiwakeListEdit.MITSUMORI_NO;
			searchDomain.conditionMitsumoriSyubetu = uchiwakeListEdit.MITSUMORI_SHUBETSU;
			searchDomain.conditionImports = true;

			Task<UchiwakeKeihiDac> kameiItemListDataMethod = kCommon.getKameiItemListData(searchDomain);
			UchiwakeKeihiDac resultData = await kameiItemListDataMethod;
			// Any edit mark on a loaded expense row counts as an addition without comparing
			// contents. Note that the check is against "", so a null UPDATE_CD also counts.
			if(uchiwakeKeihiListEdit.Where(x => x.UPDATE_CD != "").Count() != 0) {
				return true;
			}
			// A count mismatch with the stored rows means rows were added or removed. Otherwise
			// each stored row must match on estimate, item and item branch number.
			if(uchiwakeKeihiListEdit.Count() != resultData.conditonUchiwakeList.Count()) {
				return true;
			}
			foreach(UdtIOUchiwakeKeihiInf keihi in resultData.conditonUchiwakeList) {
				if(!uchiwakeKeihiListEdit.Any(edit => edit.UCHIWAKE_NO == keihi.UCHIWAKE_NO && edit.KAMOKU_CD == keihi.KAMOKU_CD && edit.KAMOKU_EDA_NO == keihi.KAMOKU_EDA_NO)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 歩掛追加があるかチェック
		/// </summary>
		private async Task<bool> judgeUchiwakeRomu() {
			DObjUchiwakeSearchCondInfo searchDomain = new DObjUchiwakeSearchCondInfo();
			searchDomain.conditionMitsumoriNo = uchiwakeListEdit.MITSUMORI_NO;

			Task<UchiwakeRomuDac> kameiItemListDataMethod = kCommon.getUchiwakeRomuListData(searchDomain);
			UchiwakeRomuDac resultData = await kameiItemListDataMethod;
			if(uchiwakeRomuListEdit.Where(x => x.UPDATE_CD != "").Count() != 0) {
				return true;
			}
			// Same rule as for expenses, but rows match on estimate, original/revised kind,
			// category, item, BUKEN_NO and labour type.
			if(uchiwakeRomuListEdit.Count() != resultData.conditonUchiwakeList.Count()) {
				return true;
			}
			foreach(UdtIOUchiwakeRomuInf romu in resultData.conditonUchiwakeList) {
				if(!uchiwakeRomuListEdit.Any(edit => edit.UCHIWAKE_NO == romu.UCHIWAKE_NO && edit.MOTO_TEI_KBN == romu.MOTO_TEI_KBN && edit.SHUMOKU_CD == romu.SHUMOKU_CD 
					&& edit.KAMOKU_CD == romu.KAMOKU_CD && edit.BUKEN_NO == romu.BUKEN_NO && edit.KOSU_SHUBETSU_CD == romu.KOSU_SHUBETSU_CD)) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
        /// 内訳情報を各テキストボックスに表示する
        /// </summary>
		private void dispUchiwakeDetail() {
			//摘要は指定した種類の摘要を連結して表示
			//元件
			UdtIOUchiwakeDetail disp1ListAll = uchiwakeDetailListEdit.Where(uchiwakeDetail => uchiwakeDetail.MOTO_TEI_KBN == 0).FirstOrDefault();
			// FirstOrDefault may give null when there is no original-side (MOTO_TEI_KBN 0) detail,
			// and this line would then throw. The revised side below is only bound, never
			// dereferenced.
			baseReadUchiwakeNM.Text = disp1ListAll.UCHIWAKE_NM;
			selectMeisaiGroup1.DataContext = disp1ListAll;
			readUchiwakeNM.DataContext = disp1ListAll;
			readMototeiTaniCD.DataContext = disp1ListAll;
			readMototeiTaniNM.DataContext = disp1ListAll;

			//設置後の設備区分設定
			readSetsubiKbnCD.Text = ((App)App.Current).SystemType.ToString();
			//設置後の設備区分設定(設備内訳か建築内訳かによって値を変更する)
			if(((App)App.Current).SystemType == 1) {
				readSetsubiKbnNM.Text = Display.TXT_SETSUBI;
			} else {
				readSetsubiKbnNM.Text = Display.TXT_KENCHIKU;
			}

			//訂件
			UdtIOUchiwakeDetail disp2ListAll = uchiwakeDetailListEdit.Where(uchiwakeDetail => uchiwakeDetail.MOTO_TEI_KBN == 1).FirstOrDefault();
			selectMeisaiGroup2.DataContext = disp2ListAll;
			readTeiTaniCD.DataContext = disp2ListAll;
			readTeiTaniNM.DataContext = disp2ListAll;

			// Deleted notes are hidden. Only the revised side (1) is sorted by DISP_NO; the
			// original side keeps list order.
			IList<UdtIOUchiwakeTekiyo> uchiwakeTekiyoList = uchiwakeTekiyoListEdit.Where(uchiwakeTekiyo => uchiwakeTekiyo.MOTO_TEI_KBN == 0 && uchiwakeTekiyo.UPDATE_CD != "D").ToList();
			writeUchiwakeTekiyo1.Text = this.makingTekiyoText(uchiwakeTekiyoList);
			IList<UdtIOUchiwakeTekiyo> uchiwakeTekiyoList2 = uchiwakeTekiyoListEdit.Where(uchiwakeTekiyo => uchiwakeTekiyo.MOTO_TEI_KBN == 1 && uchiwakeTekiyo.UPDATE_CD != "D").OrderBy(uchiwakeTekiyo => uchiwakeTekiyo.DISP_NO).ToList();
			writeUchiwakeTekiyo2.Text = this.makingTekiyoText(uchiwakeTekiyoList2);
			
			//経費表示
			if(uchiwakeKeihiListEdit != null) {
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
			// Both note groups are rebuilt into uchiwakeTekiyoListEdit before it is copied into
			// the record, so this must stay ahead of the next line.
			this.makingTekiyoRecord((int)uchiwakeGroup2.SelectedValue, this.writeUchiwakeTekiyo2.Text);
			uchiwakeRec.UchiwakeTekiyo = this.uchiwakeTekiyoListEdit.ToList();

			//内訳割組情報の更新用情報を作成
			IEnumerable<VmUchiwakeRomuInf> uchiwakeRomuUpdText = VmRomuList.Where(romu => romu.UPDATE_CD == "U" || romu.UPDATE_CD == "D" || romu.UPDATE_CD == "I");
			foreach(VmUchiwakeRomuInf item in uchiwakeRomuUpdText) {
				// Grid edits are written back onto the matching row of uchiwakeRomuCopyMoto using
				// all seven key fields. A grid row with no match is dropped silently.
				UdtIOUchiwakeRomuInf romu = uchiwakeRomuCopyMoto.FirstOrDefault(x => x.UCHIWAKE_NO == item.UCHIWAKE_NO && x.KARI_UCHIWAKE_NO == item.KARI_UCHIWAKE_NO && x.MOTO_TEI_KBN == item.MOTO_TEI_KBN && x.SHUMOKU_CD == item.SHUMOKU_CD && x.KAMOKU_CD == item.KAMOKU_CD && x.KOSU_SHUBETSU_CD == item.KOSU_SHUBETSU_CD && x.BUKEN_NO == item.BUKEN_NO);
				if(romu != null) {
					romu.UPDATE_CD = item.UPDATE_CD;
					// Revised-side rows (1) store the rate in TEI_ROMU_TN; all others store it in
					// MOTO_ROMU_TN.
					if(romu.MOTO_TEI_KBN == 1) {
						romu.TEI_ROMU_TN = item.ROMU_TN;
					} else {
						romu.MOTO_ROMU_TN = item.ROMU_TN;
					}
				}
			}
			uchiwakeRec.UchiwakeRomuInf = uchiwakeRomuCopyMoto;
		}
		
		/// <summary>
        /// 内訳経費リスト、内訳明細リストの更新フラグ初期化
        /// 
        /// </summary>
		private void refreshUpdateCd() {
			// Clears the dirty state and disables both save buttons. Edit marks are cleared on
			// expense and labour rows only; detail and note rows keep theirs.
			this.updateChkFlg = false;
			this.updateUchiwake.IsEnabled = false;
			this.uchiwakeOK.IsEnabled = false;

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
			// Add and remove must be called in matching pairs over the same item sets, or handlers
			// pile up and fire more than once.
			if(setFlg) {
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
			// Changes are ignored until MitWinFirstFlg is set, so loading data does not mark the
			// estimate as edited.
			if(this.MitWinFirstFlg) {
				UdtIOUchiwakeInf uchiwakeInfo = (UdtIOUchiwakeInf)sender;
				// The handler's own UPDATE_CD writes are skipped so that they do not trigger
				// another pass.
				if(e.PropertyName != CommonUtility.GetPropertyName(() => uchiwakeInfo.UPDATE_CD)) {
					if(e.PropertyName == CommonUtility.GetPropertyName(() => uchiwakeInfo.SHUMOKU_CD)) {
						// The handler is detached while the combo boxes are cleared, so the
						// cascaded KAMOKU_CD change does not clear the item list a second time.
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
					// The first edit marks the row "U" if it already has a number and "I" if it is
					// new. An existing mark is never overwritten.
					if(string.IsNullOrEmpty(uchiwakeInfo.UPDATE_CD)) {
						uchiwakeInfo.PropertyChanged -= new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
						if(uchiwakeInfo.UCHIWAKE_NO != null) {
							uchiwakeInfo.UPDATE_CD = "U";
						} else {
							uchiwakeInfo.UPDATE_CD = "I";
						}
						uchiwakeInfo.PropertyChanged += new PropertyChangedEventHandler(uchiwakeList_PropertyChanged);
					}
					this.updateChkFlg = true;
					this.updateUchiwake.IsEnabled = true;
					this.uchiwakeOK.IsEnabled = true;
				} 
			}
		}
	}
}
