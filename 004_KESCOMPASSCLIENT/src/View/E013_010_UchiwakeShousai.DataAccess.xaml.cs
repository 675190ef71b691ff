// Out of the build: E013_010_UchiwakeShousai members written for another framework that nothing in the program calls now.
// The private refreshShosaiDisp, judgeUchiwakeKeihi, judgeUchiwakeRomu (kBusiness, WriteLogKesan, Dac queries,
// ConsecutiveManagementAccess, E013_006/E010_001 windows): the program loads a breakdown with getUchiwakeDataFromList
// (.GetUchiwakeDataFromList, which reads expenses and labour through getUchiwakeKeihiListCopyMoto/getUchiwakeRomuListCopyMoto)
// and redraws it with ResetScreen (.ServiceCalls). The private getHanyoNameListAsync (direct HttpClient to an Azure API)
// repeats GetHanyoNameListAsync (.ServiceCalls). showWithKosuData is another version of the body of Show(uchiwakeCalc,
// uchiwakeInfo) (KosuDataCommon, G110_MstKosuShubetsuManager, ConstructionDetailManager); Show now runs the program's
// UchiwakeShousai_Loaded (.Loaded). The public refreshShosaiDisp (the copy-source labour rows by KARI_UCHIWAKE_NO)
// repeats getUchiwakeRomuListCopyMoto (E013_010_UchiwakeShousai.RomuCopyMoto.cs), which getUchiwakeDataFromList calls.
// setComboAsync here (ServiceManager) repeats setComboAsync (.Loaded); getUchiwakeKeihiList (direct
// HttpClient to an Azure API) and getUchiwakeRomuList (kCommon.getUchiwakeListData) repeat
// getUchiwakeKeihiListCopyMoto (.GetUchiwakeDataFromList) and getUchiwakeRomuListCopyMoto; the public getHanyoNameListAsync
// (WebServiceConstants.PRM_GET_VMHANYONAME, a constant no file holds) repeats GetHanyoNameListAsync (.ServiceCalls), which
// setComboAsync (.Loaded) calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E013_010_UchiwakeShousai
    {
		/// <summary>
        /// 内訳書一覧画面の更新ボタン押下時
        /// </summary>
		/// <returns>更新の対象であればtrue、そうでなければfalse</returns>
        private async Task<bool> refreshShosaiDisp() {
			// Maps the edited breakdown number to whether it already carries an update code; true
			// means UPDATE_CD is non-empty. Only this one entry is ever added, so the loop below
			// can react only to that number.
			Dictionary<long, bool> updateCheck = new Dictionary<long, bool>();

			// With no breakdown being edited, nothing is recalculated and the method still returns
			// true.
			if(uchiwakeListEdit != null) {
				//内訳情報が更新対象かチェック
				if(!string.IsNullOrEmpty(uchiwakeListEdit.UPDATE_CD)) {
					updateCheck.Add((long)uchiwakeListEdit.UCHIWAKE_NO, true);
				} else {
					updateCheck.Add((long)uchiwakeListEdit.UCHIWAKE_NO, false);
				}

				//内訳明細情報織り込み
				this.narrowUchiwakeDetail();

				//見積書計算用情報のセット
				this.setKesanClass();

				DObjBase domain = new DObjBase();
				// preKesanClass stays null unless kesan logging is switched on, so setKesanLog
				// then receives null as the earlier state.
				VmUchiwakeCalc preKesanClass = null;
				// The calculation class is rebuilt from kesanClass and editUchiwakeCalc. The
				// returned Disposition carries the breakdown numbers that were touched
				// (updateUchiwakeNoList) and the updateChk flag that the next steps read and may
				// set.
				Task<Disposition> preTask = kBusiness.makingKesanClass(kesanClass, editUchiwakeCalc);
				Disposition preItem = await preTask;
				if(this.writeLogKesanOnOffCheck == true) {
					WriteLogKesan write = new WriteLogKesan();
					preKesanClass = await write.writeKesanLog(preKesanClass, kesanClass, domain, kMessageBoxWrapper);
				}
				EKesanLogResultDac preTask2 = kBusiness.setKesanLog(kesanClass, preKesanClass);
				EKesanLogResultDac preItem2 = preTask2;

				List<int> updateUchiwakeNoList = preItem.updateUchiwakeNoList;

				//内訳書の内訳情報が更新対象かチェックして連番管理テーブルに値をセットする
				foreach(long flgcheck in updateUchiwakeNoList) {
					// updateChk is set when a touched number is the edited breakdown and that
					// breakdown had no update code yet. Example: edited UCHIWAKE_NO 5 with an
					// empty UPDATE_CD and updateUchiwakeNoList [3, 5]: 3 is not a key, 5 maps to
					// false, so updateChk becomes true and the loop stops. If makingKesanClass
					// already set it, it stays true.
					if(updateCheck.Keys.Contains(flgcheck)) {
						if(updateCheck[flgcheck] == false) {
							preItem.updateChk = true;
							break;
						}
					}
				}
				if(preItem.updateChk) {
					ConsecutiveManagementAccess consecManage = new ConsecutiveManagementAccess();
					// If the consecutive-number update fails, the method returns false before any
					// window is flagged, so neither the narrowing window nor the estimate detail
					// window is asked to refresh.
					if(consecManage.updateConsecutiveForRefresh(this.consecControlList) == false) {
						return false;
					}
				}

				// Every open narrowing window is flagged for update whatever updateChk is;
				// estimate detail windows are flagged only when updateChk is true.
				foreach(Window window in App.Current.WindowList) {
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
		/// 経費追加があるかチェック
		/// </summary>
		private async Task<bool> judgeUchiwakeKeihi() {
			// The stored expense rows are searched by the edited breakdown's estimate number and
			// estimate type, with conditionImports set.
			DObjUchiwakeSearchCondInfo searchDomain = new DObjUchiwakeSearchCondInfo();
			searchDomain.conditionMitsumoriNo = uchiwakeListEdit.MITSUMORI_NO;
			searchDomain.conditionMitsumoriSyubetu = uchiwakeListEdit.MITSUMORI_SHUBETSU;
			searchDomain.conditionImports = true;

			Task<UchiwakeKeihiDac> kameiItemListDataMethod = kCommon.getKameiItemListData(searchDomain);
			UchiwakeKeihiDac resultData = await kameiItemListDataMethod;
			// Returns true at the first sign of change, in this order: an edited row whose
			// UPDATE_CD is not the empty string (a null UPDATE_CD also counts, since null != "" is
			// true), a different row count, or a stored row that has no match among the edited
			// rows.
			if(uchiwakeKeihiListEdit.Where(x => x.UPDATE_CD != "").Count() != 0) {
				return true;
			}
			// Example: 3 edited rows against 4 stored rows returns true here without comparing
			// keys.
			if(uchiwakeKeihiListEdit.Count() != resultData.conditonUchiwakeList.Count()) {
				return true;
			}
			foreach(UdtIOUchiwakeKeihiInf keihi in resultData.conditonUchiwakeList) {
				// A stored row matches when an edited row has the same UCHIWAKE_NO, KAMOKU_CD and
				// KAMOKU_EDA_NO.
				if(!uchiwakeKeihiListEdit.Any(edit => edit.UCHIWAKE_NO == keihi.UCHIWAKE_NO && edit.KAMOKU_CD == keihi.KAMOKU_CD && edit.KAMOKU_EDA_NO == keihi.KAMOKU_EDA_NO)) {
					return true;
				}
			}
			// False only when no row is flagged, the counts agree and every stored key is found
			// among the edited rows.
			return false;
		}

		/// <summary>
		/// 歩掛追加があるかチェック
		/// </summary>
		private async Task<bool> judgeUchiwakeRomu() {
			// Unlike the expense check, only the estimate number is set as a search condition.
			DObjUchiwakeSearchCondInfo searchDomain = new DObjUchiwakeSearchCondInfo();
			searchDomain.conditionMitsumoriNo = uchiwakeListEdit.MITSUMORI_NO;

			Task<UchiwakeRomuDac> kameiItemListDataMethod = kCommon.getUchiwakeRomuListData(searchDomain);
			UchiwakeRomuDac resultData = await kameiItemListDataMethod;
			// Uses the same three checks, in the same order, as judgeUchiwakeKeihi.
			if(uchiwakeRomuListEdit.Where(x => x.UPDATE_CD != "").Count() != 0) {
				return true;
			}
			if(uchiwakeRomuListEdit.Count() != resultData.conditonUchiwakeList.Count()) {
				return true;
			}
			foreach(UdtIOUchiwakeRomuInf romu in resultData.conditonUchiwakeList) {
				// A labour row matches on six fields: UCHIWAKE_NO, MOTO_TEI_KBN, SHUMOKU_CD,
				// KAMOKU_CD, BUKEN_NO and KOSU_SHUBETSU_CD.
				if(!uchiwakeRomuListEdit.Any(edit => edit.UCHIWAKE_NO == romu.UCHIWAKE_NO && edit.MOTO_TEI_KBN == romu.MOTO_TEI_KBN && edit.SHUMOKU_CD == romu.SHUMOKU_CD 
					&& edit.KAMOKU_CD == romu.KAMOKU_CD && edit.BUKEN_NO == romu.BUKEN_NO && edit.KOSU_SHUBETSU_CD == romu.KOSU_SHUBETSU_CD)) {
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// 汎用名称データ取得
        /// </summary>
        /// <param name="kbnMeiList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // A new HttpClient is created for each call and disposed when the using block ends.
            using (var client = new HttpClient())
            {

                // The parameter list is sent as JSON encoded in UTF-16 (Encoding.Unicode) with the
                // application/json content type.
                var content = new StringContent(JsonConvert.SerializeObject(kbnMeiList), Encoding.Unicode, "application/json");
                HttpResponseMessage response;
                // DevelopFlg true sends to the host in the API_HOST_ADDR_azure app setting;
                // otherwise the request is posted to API_HOST_ADDR. Both append the same API path.
                if (econtract.DevelopFlg == true)
                {
                    //Azure
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, System.Configuration.ConfigurationManager.AppSettings["API_HOST_ADDR_azure"] + "api/A010_010Api/getHanyoName");
                    request.Content = content;
                    // ConfigureAwait(false) lets the code after the await resume on a thread-pool
                    // thread instead of the UI thread.
                    response = await client.SendAsync(request).ConfigureAwait(false);
                }
                else
                {
                    //オンプレ
                    response = await client.PostAsync(System.Configuration.ConfigurationManager.AppSettings["API_HOST_ADDR"] + "api/A010_010Api/getHanyoName", content).ConfigureAwait(false);
                }

                // On a non-success status the code is passed to Common.apiErrerDispose and the
                // caller receives null, which it must handle.
                if (!response.IsSuccessStatusCode)
                {
                    //HTTPエラー時
                    Common.apiErrerDispose(response.StatusCode);
                    return null;
                }

                else
                {
                    var result = await response.Content.ReadAsStringAsync();

                    return JsonConvert.DeserializeObject<IEnumerable<UdtHanyoNameRet>>(result);
                }
            }
        }

        /// <summary>
        /// 画面起動用のShowメソッド（他のフレームワークでの本体）
        /// </summary>
        public async void showWithKosuData(VmUchiwakeCalc uchiwakeCalc, UdtIOUchiwakeInf uchiwakeInfo)
        {
            //※表示中の見積計算クラス
            //見積設計から起動された場合は非NULLとなる
            kesanClass = uchiwakeCalc;

            //※見積に紐づく労務情報、工種集計を取得
            List<IVmUchiwakeRomuInf> iRomuList = kesanClass.ViewModel.GetUchiwakeRomuInf();
            // uchiwakeCalc must be non-null, since kesanClass.ViewModel is read before this line.
            mitsumoriCalc = kesanClass.MitsumoriCalc;

            //※労務情報を取得
            IList<UdtMstKosuShubetsu> kosuList = await new G110_MstKosuShubetsuManager().GetKosuShubetsu();

            //※工事コードを渡して、労務情報の取得
            DObjKouInfRec kouRec = E013_003_UchiwakeBodyPanel.GetKouInfRec(kesanClass.MitsumoriCalc.GetMitNo());

            // Both arrays are filled inside the Task.Run below and are read only after it has been
            // awaited.
            UdtIOUchiwakeRomuInf[] uchiwakeRomuList = null;
            UdtMstKosuShubetsu[] kosuShubetsuArray = null;

            await Task.Run(() =>
            {
                // Without labour rows on the view model, rows are fetched by the construction code
                // of the estimate; otherwise by the distinct KOSU_NO values of those rows.
                if (iRomuList == null)
                {
                    uchiwakeRomuList = KosuDataCommon.GetUchiwakeRomuInfo_KouCode(kouRec.KOUJI_CD);
                }
                else
                {
                    List<string> codeList = new List<string>();

                    foreach (var item in iRomuList)
                    {
                        // Each view-model row must be a UdtIOUchiwakeRomuInf; any other type
                        // throws InvalidCastException.
                        UdtIOUchiwakeRomuInf iRomu = (UdtIOUchiwakeRomuInf)item;

                        // Duplicates are skipped, keeping first-seen order: KOSU_NO values A, B, A
                        // give codeList [A, B].
                        if (!codeList.Contains(iRomu.KOSU_NO))
                        {
                            codeList.Add(iRomu.KOSU_NO);
                        }
                    }

                    uchiwakeRomuList = KosuDataCommon.GetUchiwakeRomuInfo_KosuCode(codeList.ToArray());
                }

                kosuShubetsuArray = new UdtMstKosuShubetsu[kosuList.Count];
                kosuList.CopyTo(kosuShubetsuArray, 0);
            });

            //※工事コード毎で取得した工種集計
            ObservableCollection<UdtIOUchiwakeRomuInf> copyList =
                new ObservableCollection<UdtIOUchiwakeRomuInf>(uchiwakeRomuList);

            //※画面起動時に取得した工種集計のリストを待避する
            uchiwakeRomuCopyMoto = copyList;

            //※工種集計のリストをコピー
            uchiwakeRomuListEdit = copyList;

            //※表示用VMを作る前に、コピーを作成しておく
            VmUchiwakeRomuInf vmClassCopy = (VmUchiwakeRomuInf)(uchiwakeCalc.VmRomuInf.Clone());

            //※編集用の工種集計リストを、表示用のクラスに直接セットせず、クラスのコピーに
            //紐付けておくことで、画面起動時の工種集計が残るように
            vmClassCopy.UchiwakeRomuInf = uchiwakeRomuList;

            //※工種集計のリストの紐付け
            VmRomuList.Add(vmClassCopy);
            //労務情報のコンボのItemsSource
            makingRomuCombo.ItemsSource = VmRomuList;

            //※雇用管理者のリストをコピー
            kosuShubetsuList = kosuList;
            //職種のコンボのItemsSource
            shokushu.ItemsSource = kosuShubetsuList;

            // KOUJI_CD must be numeric, and GetMitInfChuUnitTaisho must return at least two
            // numeric strings. The first two are passed to reCalcMainInfomation as the
            // middle-category unit and the target unit, with false as the third argument.
            await Task.Run(() =>
            {
                //※ここで一度、再計算を行う必要が有る。
                //①見積計算に紐づいた工事コードを入出力情報クラスに紐付ける
                int kojiCode = Int32.Parse(kouRec.KOUJI_CD);

                //②見積書情報テーブルから中分類Untile & 対象Untileの項目を取得する
                string[] unitChuTaisho = kosuDac.GetMitInfChuUnitTaisho(kojiCode);

                //③再計算
                kesanClass.reCalcMainInfomation(
                                      Int32.Parse(unitChuTaisho[0]),
                                      Int32.Parse(unitChuTaisho[1]), false);
            });

            //見積計算クラスと内訳クラスを渡して紐付けをする
            this.uchiwakeRec = uchiwakeInfo.UchiwakeInformation;

            // If asyncChoiceSekisanKijyun fails, the method ends here, before the detail, the
            // combos and the text are built and before the window is shown.
            bool success = asyncChoiceSekisanKijyun(null);

            if (success == false)
            {
                return;
            }
            
            //※変換前データを保持するクラス
            UdtIOUchiwakeDetail uchiwake = new UdtIOUchiwakeDetail();

            // An edited detail takes priority and is linked to the breakdown. Otherwise the first
            // detail whose MOTO_TEI_KBN equals the breakdown's UCHIWAKE_KBN is used;
            // FirstOrDefault yields null when none matches.
            if (uchiwakeInfo.UchiwakeDetailEdit != null)
            {
                uchiwake = uchiwakeInfo.UchiwakeDetailEdit;

                //内訳詳細クラスに紐付かせる
                uchiwakeInfo.UchiwakeInformation.UCHIWAKE_DETAIL = uchiwakeInfo.UchiwakeDetailEdit;
            }
            else
            {
                uchiwake = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(
                          uchiwakeInfo.UchiwakeInformation.UCHIWAKE_DETAIL
                         , Item => Item.MOTO_TEI_KBN == uchiwakeInfo.UchiwakeInformation.UCHIWAKE_KBN));

                //内訳詳細クラスと内訳クラスを紐付かせる
                uchiwakeInfo.UchiwakeInformation.UCHIWAKE_DETAIL = uchiwake;
            }

            // This task is not awaited, so the conversion and addUchiwakeDetailList can still be
            // running when setForeachBaseUchiwake and base.Show run below.
            Task.Run(() =>
            {
                IList<UdtIOUchiwakeDetail> uchiwakeDetailListEdit =
                    ConstructionDetailManager.ConvertOldToNew(kesanClass, uchiwakeInfo);

                addUchiwakeDetailList(uchiwakeDetailListEdit);
            });

            //画面情報を作成
            this.setForeachBaseUchiwake();

            // Both the ZENPAN and TH kinds build the main combo from MainChuKomokuList; any other
            // READ_URI_GENKA_KBN leaves that combo unbuilt.
            switch (uchiwake.READ_URI_GENKA_KBN)
            {
                case CONSTANTS_CLIENT.READ_GAICY_URI_GENKA_ZENPAN:

                    //※コンボ情報の作成
                    makingMainCombo(uchiwakeInfo.MainChuKomokuList);

                    break;
                case CONSTANTS_CLIENT.READ_GAICY_URI_GENKA_TH:

                    //※コンボ情報の作成
                    makingMainCombo(uchiwakeInfo.MainChuKomokuList);

                    break;
                default:

                    break;
            }

            //※テキスト挿入の作成
            ((TextBox)writeUchiwakeTekiyo1).Text
                 = makingTekiyoText(uchiwake.UCHIWAKE_TEKIYO_LIST);

            //パネルが何かしらでDisableになっていると、ShoeDialogから抜けた後も想定外にDisableになった
            //強制的に有効にする処理
            mPanel.setFormEnable(true);

            //※このShawDialogは、起動元の親ウィンドウを、自身に変更するので。
            base.Show(mPanel, RESIZE_MODE.NO_RESIZE);
        }

        /// <summary>
        /// 画面表示を更新します。
        /// </summary>
        public async Task<bool> refreshShosaiDisp()
        {
            // 元データとして画面で触るデータを取得する(作っておく)
            if (this.targetUchiwakeListData.KARI_UCHIWAKE_NO.HasValue)
            {
                // 仮内訳NOにより、労務費Listに該当分に絞る
                var filteredRomuList = this.uchiwakeCalcMotoData.UchiwakeRomuList.Where(item => item.KARI_UCHIWAKE_NO == this.targetUchiwakeListData.KARI_UCHIWAKE_NO);
                // With a temporary breakdown number, the copy source is a deep copy of the
                // calculation data's labour rows for that number, so on-screen edits leave
                // uchiwakeCalcMotoData unchanged.
                this.uchiwakeRomuCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeRomuInf>(filteredRomuList));
            }
            else
            {
                // Without one, rows with KARI_UCHIWAKE_NO 0 are used; the query is deferred, so it
                // is enumerated once by Count and again by DeepCopy.
                var filteredRomuList = this.uchiwakeCalcMotoData.UchiwakeRomuList.Where(item => item.KARI_UCHIWAKE_NO == 0);
                // Only when no such row exists is the list loaded through getUchiwakeRomuList.
                if (filteredRomuList.Count() == 0)
                {
                    // 仮内訳NO無しに該当する労務費データは0件
                    this.uchiwakeRomuCopyMoto = await this.getUchiwakeRomuList();
                    // getUchiwakeRomuList returns an empty collection when a load fails, so null
                    // reaches this check only if the service's result list itself is null.
                    if (this.uchiwakeRomuCopyMoto == null)
                    {
                        return false;
                    }
                }
                else
                {
                    this.uchiwakeRomuCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeRomuInf>(filteredRomuList));
                }
            }

            return true;
        }

        /// <summary>
        /// コンボ設定
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setComboAsync(int? bukenNo)
        {
            //汎用名称マスタ参照
            var kbnMeiList = new List<UdtHanyoNamePrm>()
            {
                new UdtHanyoNamePrm(DefKeyHanyoKbn.HanyoKbnKbn),
                new UdtHanyoNamePrm(DefKeyHanyoKbn.TandokuBundanKbn),
                new UdtHanyoNamePrm(DefKeyHanyoKbn.MensekiTani),
                new UdtHanyoNamePrm(DefKeyHanyoKbn.ShuUchiwakeZokuseiKbn),
                new UdtHanyoNamePrm(DefKeyHanyoKbn.KijunSuryoSanshutuKbn),
                new UdtHanyoNamePrm(DefKeyHanyoKbn.ShuShukeiKoumoku),
                new UdtHanyoNamePrm(DefKeyHanyoKbn.NitteiKubun),
                new UdtHanyoNamePrm(DefKeyHanyoKbn.UchiwakeKingakuKbn)
            };

            // Eight name kinds are requested in a single call, but only the HanyoKbnKbn rows are
            // used here, as the items of sagyoKbnList.
            var hanyoNameList = await getHanyoNameListAsync(kbnMeiList);

            //作業区分リスト
            sagyoKbnList.ItemsSource = hanyoNameList.Where(k => k.KEY_HANYO_KBN == DefKeyHanyoKbn.HanyoKbnKbn).ToList();

            // Returns true whenever the method runs to the end.
            return true;
        }

        /// <summary>
        /// 内訳経費情報を取得する
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<ObservableCollection<UdtIOUchiwakeKeihiInf>> getUchiwakeKeihiList()
        {
            // The handle from keibiForeaction is passed to keibiCleanup on both the error path and
            // the success path before returning.
            IntPtr wnd = keibiForeaction();

            // Convert.ToInt32 throws FormatException on non-numeric text, including an empty box.
            // ISHIKIMONO_KBN is Ishikimono only when the checkbox is checked. TANTO_KBN is 1 when
            // the first schedule item is selected and 0 otherwise, including when nothing is
            // selected (index -1).
            var prm = new UdtIOUchiwakeKeihiPrm
            {
                UCHIWAKE_NO = Convert.ToInt32(uchiwakeNoTxt.Text),
                ENTRY_KBN = DefEntryKbn.ENTRY_KBN_NEW,
                ISHIKIMONO_KBN = ishikimono.IsChecked == true ? DefIshikimonoKbn.Ishikimono : DefIshikimonoKbn.Normal,
                TANTO_KBN = nitteiCbx.SelectedIndex == 0 ? 1 : 0,
                TANTO_SIZE = shokuninSizeControl.Text,
                TANTO_SEX = shokuninSexControl.Text,
                TANTO_AGE = shokuninAgeControl.Text
            };
            //経費項目
            using (var client = new HttpClient())
            {
                var content = new StringContent(JsonConvert.SerializeObject(prm), Encoding.Unicode, "application/json");
                HttpResponseMessage response;
                // Routes the request between the two hosts in the same way as the private
                // getHanyoNameListAsync.
                if (econtract.DevelopFlg == true)
                {
                    //Azure
                    HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, System.Configuration.ConfigurationManager.AppSettings["API_HOST_ADDR_azure"] + "api/E017_010Api/getUchiwakeKeihiList");
                    request.Content = content;
                    response = await client.SendAsync(request).ConfigureAwait(false);
                }
                else
                {
                    //オンプレ
                    response = await client.PostAsync(System.Configuration.ConfigurationManager.AppSettings["API_HOST_ADDR"] + "api/E017_010Api/getUchiwakeKeihiList", content).ConfigureAwait(false);
                }
                // On an HTTP error the status is reported, the cleanup runs, and the caller
                // receives null.
                if (!response.IsSuccessStatusCode)
                {
                    //HTTPエラー時
                    Common.apiErrerDispose(response.StatusCode);
                    keibiCleanup(wnd);
                    return null;
                }
                else
                {
                    var result = await response.Content.ReadAsStringAsync();

                    keibiCleanup(wnd);

                    // The response body is deserialized straight into the collection that is
                    // returned.
                    return JsonConvert.DeserializeObject<ObservableCollection<UdtIOUchiwakeKeihiInf>>(result);
                }
            }
        }

		/// <summary>
        /// 内訳明細を作成する
        /// </summary>
        /// <returns>内訳明細情報</returns>
		private async Task<ObservableCollection<UdtIOUchiwakeRomuInf>> getUchiwakeRomuList() {
			DObjRomuUchiwakeSearchCondInfo domain = new DObjRomuUchiwakeSearchCondInfo();
			// The search uses only the edited breakdown's UCHIWAKE_NO, so uchiwakeListEdit must be
			// set before this is called.
			domain.conditionUchiwakeNo = uchiwakeListEdit.UCHIWAKE_NO;
			Task<UchiwakeBothRomuInfDac> method = kCommon.getUchiwakeListData(domain);
			UchiwakeBothRomuInfDac resultFlg = await method;
			// On failure a loading error built from the search condition is shown and an empty
			// collection is returned, so callers get a non-null list.
			if(resultFlg.resultFlg) {
				return resultFlg.resultData.uchiwakeRomuInfList;
			} else {
				kMessageBoxWrapper.Show(CommonMessageResource.createErrorMessage(CommonMessageResource.ERROR_LOADING, domain));
				return new ObservableCollection<UdtIOUchiwakeRomuInf>();
			}
		}

        /// <summary>
        /// 汎用区分Bデータを探してコンポ項目群を生成する
        /// </summary>
        /// <param name="kbnMeiList">汎用名称条件リスト</param>
        /// <returns>汎用名称情報リスト</returns>
        public async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // Uses the shared EsHttpClient instance rather than creating a client per call.
            var webevent = EsHttpClient.Instance;
            // 汎用区分Bデータを探してコンポ項目群を生成する
            HttpResponseMessage result = await webevent.SendRequestAsync(this, WebServiceConstants.PRM_GET_VMHANYONAME, new WsHanyoMeisho(kbnMeiList));
            // The status string is parsed into the PRM_GET_VMHANYONAME enum; Enum.Parse throws
            // ArgumentException when the string is not one of its member names.
            string hanteiKekka = ServiceUtility.GetStatus(result);

            // 汎用区分明称取得
            if ((ServiceStatusConstant.PRM_GET_VMHANYONAME)Enum.Parse(typeof(ServiceStatusConstant.PRM_GET_VMHANYONAME), hanteiKekka) == ServiceStatusConstant.PRM_GET_VMHANYONAME.NULL
                || ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(result) == null)
            {
                // Null is returned when the status is NULL or when the response object is null;
                // otherwise the body is read again for the return value.
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(result);
        }
    }
}
