// Out of the build: E014_010_MeisaiShosai members written for another framework that nothing in the program calls now.
// setMakerListComboAsync (TmkSaveldr.dclEnv, MekanRec) repeats inputDatasourceInitializeAsync (main piece);
// refreshShosaiDisp (apdtkohiZairyoUpdList, MeisaiChanging) is done by initData (.InitData) and inputMeisaiDatasourceKohi
// (main piece); the other product's narrowing (PrmCtlMeisaiDetailFullySet, UtilDalKensakuOption, SelMeishoAsync), kept
// here as narrowMeisaiDetailKoji, beside the program's narrowMeisaiDetail (E014_010_MeisaiShosai.NarrowMeisaiDetail.cs);
// judgeKohiDetail/judgeIshikiDetail repeat checkExistKohi/checkExistIshiki (.MeisaiListEditPropertyChanged). resetKohiShosai
// (KMCalc, E100_MitsumoriPanel) repeats SetJigyoKohi (.SetJigyoKohi); changeDetailDataKMCalc is another body of ChangeDetailData
// (.SetVmkohiList), which runs refreshScreen (.MeisaiListEditPropertyChanged). showWithMeisaiDetail is another body of
// Show(meisaiCalc, meisaiInfo) (vmMeisaiDetail, E012_ExcelService, ParentWin); Show runs ShowMeisaiShosai (.ShowMeisaiShosai).
// getGaibuMeisaiDetail (meisaiCalcDataSentaku) repeats getGaibuMeisaiDataAsync (main piece), which
// initData (.InitData) calls. With ServiceManager.MibevioServiceClient/MibevioCommonPortClient and
// TmkSaveldr.dclEnv, setComboAsync and getHanyoNameListAsync repeat setComboAsync (.ShowMeisaiShosai) and GetHanyoNameListAsync
// (main piece); getKohiList, getIshikiList and getKohiInitialList repeat the checks checkExistKohi/checkExistIshiki
// (.MeisaiListEditPropertyChanged) and SetJigyoKohi (.SetJigyoKohi), which read the cost and design rows through the program's calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E014_010_MeisaiShosai
    {
        /// <summary>
        /// コンボボックスセットメソッド
        /// </summary>
        private async Task<Boolean> setMakerListComboAsync()
        {
            // 追加情報を1回の検索に収める
            cboMaker.ItemsSource = await TmkSaveldr.dclEnv.makeCboDataSource("MeiShoCode", (int)MekanRec.BUKKEN_NO, (int)MekanRec.WORK_NO, "M_MAKER.MAKER_KANA", Convert.ToInt32(MekanRec.SHOKAI_MAKER_CD));
            return true;
        }


        /// <summary>
        /// When the flag is set and the third group combo still shows the stored index, nothing is
        /// reloaded. Otherwise the cost rows are fetched twice, once from each parameter list. The
        /// second fetch replaces every collection the first one built, so only the rows from
        /// apdtkohiZairyoUpdList2 are left on screen.
        /// </summary>
        private async Task<Boolean> refreshShosaiDisp()
        {
            //同じ場所が選択された場合は、処理を行わない
            if (ToMeisaiSelectFlg == true && ToMeisaiGroupNumSelect == meisaiGroup3.SelectedIndex)
            {
                // Returns before any field changes, so a repeated selection of the same group
                // keeps the current edits and flags.
                return true;
            }

            // updateChkFlg is cleared before updateDetail runs and cleared again near the end, so
            // the reload itself never counts as a user edit.
            updateChkFlg = false;
            updateDetail();

            //工事項目をデータベースから取得
            var ret = await GetKohiDetailInitialAsync(apdtkohiZairyoUpdList);

            // These wrappers around the raw rows carry null and zero extras. They are used only
            // further down, where the ones reporting IsSelected are appended.
            List<VmKohiDetail> sourceKohiList = ret.Select(i => new VmKohiDetail(i, null, null, null, 0, 0, 0, 0)).ToList();

            // kohiDetailList keeps the rows as returned. kohiDetailListEdit holds clones, so edits
            // made through the grid never touch the returned objects.
            kohiDetailList = new ObservableCollection<UdtIOKohiDetail>(ret);

            kohiDetailListEdit = new ObservableCollection<UdtIOKohiDetail>(ret.Select(i => i.Clone()));

            // The view list is built from the edit clones. Each row's figures passed to
            // VmKohiDetail start at zero.
            VmkohiList = new ObservableCollection<VmKohiDetail>(kohiDetailListEdit.Select(i => new VmKohiDetail(i, null, null, null, 0.0m, 0.0m, 0.0m, 0.0m)));

            // Appends the selected raw-row wrappers after the clone wrappers. Example: if three
            // rows come back and one wrapper reports IsSelected, VmkohiList ends with four
            // entries, because that row appears once as a clone and once as itself.
            VmkohiList = new ObservableCollection<VmKohiDetail>(VmkohiList.Concat(sourceKohiList.Where(product => product.IsSelected == true)));

            // kohiDetailCopyMoto is rebuilt as a clone of every entry's KohiDetail, in VmkohiList
            // order. This gives a snapshot that later edits to the view rows do not reach.
            kohiDetailCopyMoto = new ObservableCollection<UdtIOKohiDetail>();
            foreach (VmKohiDetail item in VmkohiList)
            {
                kohiDetailCopyMoto.Add(item.KohiDetail.Clone());
            }

            //工事項目をデータベースから取得
            ret = await GetKohiDetailInitialAsync(apdtkohiZairyoUpdList2);

            //台数再計算
            sourceKohiList = ret.Select(i => new VmKohiDetail(i, null, null, null, 0, 0, 0, 0)).ToList();

            // The second pass uses apdtkohiZairyoUpdList2 and overwrites kohiDetailList,
            // kohiDetailListEdit, VmkohiList and kohiDetailCopyMoto in the same order as the first
            // pass.
            kohiDetailList = new ObservableCollection<UdtIOKohiDetail>(ret);

            kohiDetailListEdit = new ObservableCollection<UdtIOKohiDetail>(ret.Select(i => i.Clone()));

            VmkohiList = new ObservableCollection<VmKohiDetail>(kohiDetailListEdit.Select(i => new VmKohiDetail(i, null, null, null, 0.0m, 0.0m, 0.0m, 0.0m)));

            VmkohiList = new ObservableCollection<VmKohiDetail>(VmkohiList.Concat(sourceKohiList.Where(product => product.IsSelected == true)));

            kohiDetailCopyMoto = new ObservableCollection<UdtIOKohiDetail>();
            foreach (VmKohiDetail item in VmkohiList)
            {
                kohiDetailCopyMoto.Add(item.KohiDetail.Clone());
            }

            // The display is redrawn only after all four collections hold their final contents.
            dispMeisaiDetail();

            setKesanClass();

            settingPropertyChange(true);

            // MeisaiChanging and updateChkFlg are reset last, after settingPropertyChange(true),
            // so the steps above leave both cleared.
            MeisaiChanging = false;

            updateChkFlg = false;

            return true;
        }

        /// <summary>
        /// 絞込まれた明細のみをリストへセットする
        /// </summary>
        /// <returns></returns>
        private async Task<Boolean> narrowMeisaiDetailKoji()
        {
            // Any exception from the lookups, the query or the checks below is shown in a message
            // box, and the method then returns false.
            try
            {
                // The parent row is the first edit row with MOTO_TEI_KBN 0 whose MEISAI_NO equals
                // MekanRec.OYA_MEISAI_NO. Its two name codes drive both lookups below.
                UdtIOMeisaiDetail sagyoRec = meisaiDetailListEdit.Where(x => x.MOTO_TEI_KBN == 0 &&
                                                                             x.MEISAI_NO == MekanRec.OYA_MEISAI_NO)
                                                                 .FirstOrDefault();

                // Both lookups are started before either is awaited. Codes are left-padded with
                // zeros to three characters, so "7" becomes "007". The flag is true only when
                // DenshikeisanshoKbn is 2.
                Task<PrmSelMeisaiDetailahUnset> sagyoTask = SelMeishoCodePrm(EventSetType.WorkGroupType, sagyoRec.MEISHO_CD.PadLeft(3, '0'), sagyoRec.DenshikeisanshoKbn == 2 ? true : false);
                Task<PrmSelMeisaiDetailahUnset> permitTask = SelMeishoCodePrm(EventSetType.PermitGroupType, sagyoRec.MEISHO_CD_BUZAI.PadLeft(3, '0'), sagyoRec.DenshikeisanshoKbn == 2 ? true : false);

                // Blocks until both lookups finish, so the Result reads below return at once.
                Task.WaitAll(sagyoTask, permitTask);

                // The work-group result is applied before the permit-group result.
                setDetailListNarrowing(sagyoTask.Result);    //工事種別
                setDetailListNarrowing(permitTask.Result);   //工事種別

                //設計無しの同種検索に一般工事が対象の場合は工事を絞り込んで表示するために
                //元工事様式の一番最初の工事行の工事IDを取得して、取得するようにする。
                DObjMekanRec mekanRec = MekanRec.Clone();

                // Every source row matching MOTO_TEI_KBN 0 and the parent number overwrites
                // KOJISHU_ID on the clone, so the last match in list order decides the value.
                foreach (UdtIOMeisaiDetail detail in meisaiDetailListSource)
                {
                    if (detail.MOTO_TEI_KBN == 0 &&
                        detail.MEISAI_NO == MekanRec.OYA_MEISAI_NO)
                    {
                        mekanRec.KOJISHU_ID = detail.KOJISHU_ID;
                    }
                }


                //鋼板自由入力工事はここから
                var fullyprm = new PrmCtlMeisaiDetailFullySet()
                {
                    BUKKEN_NO = mekanRec.BUKKEN_NO.ToString(),
                    PARENT_SYAIN_NO = mekanRec.SYAIN_NO.ToString(),
                    DENSHI_KEISANSHO_KBN = mekanRec.DENSHI_KEISANSHO_KBN,

                    SEKO_YOTEI_BI_SEIREKI = (mekanRec.SEIREKI_FLG ? mekanRec.SEKO_FROM_DT : Convert.ToInt64(DateUtility.ToStringAD(mekanRec.SEKO_FROM_DT))),
                    SYORI_KBN = (mekanRec.SYORI_KBN ?? 0).ToString(),

                    RYUTSU_NO = (mekanRec.RYUTSU_NO ?? 0).ToString(),
                    SEKININSHA_CD = mekanRec.TANTO_SYAIN_NO.ToString(),
                    HEIZONKI_FLG = Convert.ToInt32(mekanRec.HEIZONKI_FLG).ToString(),

                    TODOKEDE_SEND_OISO_CD = (mekanRec.SEND_OISO_CD ?? 0).ToString(),
                    TENPO_SEKKEI = (mekanRec.TENPO_SEKKEI == null) ? "0000000000" : mekanRec.TENPO_SEKKEI?.PadLeft(10, '0'),
                    SHISEKI_MEI = mekanRec.BUKKEN_MEI,
                    TEKI_MEISHO_KBN = sagyoRec.MEISHO_CD.PadLeft(3, '0'),

                    MaxRows = 10000,

                };

                // The condition list narrows the query to rows with MOTO_TEI_KBN 0 and the parent
                // MEISAI_NO.
                var utility1 = new UtilDalKensakuOption();

                //変更フラグをWHERE句から利用する場合は、検索条件１個目にフラグを指定し、「=1」または「=2」のような抽出条件をつける
                utility1.Add(new UdtKensakuW
                {
                    Field = "MOTO_TEI_KBN",
                    Value = "0",
                    Joken = " = ",
                });

                // The number is wrapped in single quotes as text, so 12 becomes '12' in the
                // condition.
                utility1.Add(new UdtKensakuW
                {
                    Field = "MEISAI_NO",
                    Value = "'" + mekanRec.OYA_MEISAI_NO.ToString() + "'",
                    Joken = " = ",
                });
                //鋼板自由入力工事まで


                //工事リストをデータベースから取得
                var list = await TmkSaveldr.dclEnv.SelectTableAsync<UdtIOMeisaiDetail>(fullyprm, TmkSaveldr.dclEnv.Condition(utility1));

                // The query result is kept in meisaiDetailListEdit01, apart from the main edit
                // list.
                meisaiDetailListEdit01 = new ObservableCollection<UdtIOMeisaiDetail>(list);

                // Select is deferred, so each pass of the inner loop below makes fresh clones. The
                // rows added there are separate objects from those in meisaiDetailListEdit01.
                var meisaiListClone = meisaiDetailListEdit01.Select(i => i.Clone());

                //工事と設計で「同種」絞り込まれたリストを表示用リストにセットする
                foreach (var detail in meisaiDetailListSource)
                {
                    // For a source row that is not the parent, every fetched row whose MEISHO_CD
                    // or MEISHO_CD_BUZAI equals the source row's MEISHO_CD is added as a clone. A
                    // source row can add several rows or none.
                    if (detail.MEISAI_NO != MekanRec.OYA_MEISAI_NO)
                    {
                        foreach (var meisaiDetail in meisaiListClone)
                        {
                            if (detail.MEISHO_CD == meisaiDetail.MEISHO_CD ||
                                detail.MEISHO_CD == meisaiDetail.MEISHO_CD_BUZAI)
                            {
                                meisaiDetailListEdit.Add(meisaiDetail);
                            }
                        }
                        // The non-parent source row itself is never added, only its matching
                        // fetched clones.
                        continue;
                    }
                    // Rows with the parent number are added unchanged. meisaiDetailListEdit is
                    // appended to and never cleared here, so its earlier rows stay.
                    meisaiDetailListEdit.Add(detail);
                }
                //==========Limit
                //工事工種名称マスタから工事工種名称取得
                var sagyoList = await SelMeishoAsync("0");
                //工事工種名称マスタから工事工種名称取得
                var buzaiList = await SelMeishoAsync("1");

                //工事部材工種変換処理
                convertSagyoBuzaiMeishoCode(sagyoList, buzaiList);
                //==========

                MeisaiShosai = !await judgeKohiDetail() ? MeisaiShosai : MeisaiShosai;

                // Cost rows are prepared before design rows. Each check sets MeisaiShosai to true
                // when it has to build its lists from scratch.
                MeisaiShosai = !await judgeIshikiDetail() ? MeisaiShosai : MeisaiShosai;

                // Runs last, so the reload reads the parameter lists that judgeKohiDetail may have
                // just replaced with empty lists.
                await refreshShosaiDisp();

                return true;
            }
            catch (Exception ex)
            {
                // The exception is reported against this window.
                SystemUtility.ShowFlexMessageBox(this, MessageBoxButton.OK, MessageBoxImage.Exclamation, ex);
                return false;
            }
        }

        /// <summary>
        /// When both cost lists are empty, builds lookup parameters from the edit rows with
        /// MOTO_TEI_KBN 0, fetches the rows and rebuilds all cost collections. Otherwise it only
        /// rebuilds the view list and snapshot when the view list is empty. It returns true in
        /// every case.
        /// </summary>
        private async Task<Boolean> judgeKohiDetail()
        {
            if (kohiDetailList.Count() == 0 && VmkohiList.Count == 0)
            {
                // Collects one parameter entry for each code that passes the checks below.
                var kohiInitialPrM = new List<UdtKohiDetailInitialPrm>();

                //apdtkohiZairyoUpdListの構造と成る工事項目名リスト宣言
                apdtkohiZairyoUpdList = new List<UdtKohiDetailInitialPrm>();
                // Both stored parameter lists are replaced with new empty lists, which the later
                // refreshShosaiDisp reads.
                apdtkohiZairyoUpdList2 = new List<UdtKohiDetailInitialPrm>();

                MeisaiShosai = true;

                // Keeps the edit-list order, so j - 1 and j + 1 refer to the neighbouring rows
                // with MOTO_TEI_KBN 0.
                List<UdtIOMeisaiDetail> mList = meisaiDetailListEdit.Where(i => i.MOTO_TEI_KBN == 0).ToList();
                for (int j = 0; j < mList.Count; j++)
                {
                    // The first material code is looked at only for rows whose MeishoCodeSplitKbn
                    // is 2.
                    if (mList[j].MeishoCodeSplitKbn == 2)
                    {
                        // When H_OTHER_MEISAI_NO has a value, the previous row is passed as the
                        // partner row. Otherwise no partner is passed.
                        if (mList[j].H_OTHER_MEISAI_NO != null)
                        {
                            // A code is used only when it is not "0" and is exactly nine
                            // characters long.
                            if (mList[j].BUZAI1_Symbol_STR1 != "0" && mList[j].BUZAI1_Symbol_STR1.Length == 9)
                            {
                                KohiInitialPrM(kohiInitialPrM, mList[j], mList[j - 1]);
                            }
                        }
                        else
                        {
                            if (mList[j].BUZAI1_Symbol_STR1 != "0" && mList[j].BUZAI1_Symbol_STR1.Length == 9)
                            {
                                KohiInitialPrM(kohiInitialPrM, mList[j], null);
                            }
                        }
                    }

                    // The second material code is checked for every row, whatever its split kind.
                    if (mList[j].H_OTHER_MEISAI_NO != null)
                    {
                        if (mList[j].BUZAI2_Symbol_STR1 != "0" && mList[j].BUZAI2_Symbol_STR1.Length == 9)
                        {
                            // With H_OTHER_MEISAI_NO set, the second code also needs a nonzero
                            // G_SYURUI_KETA2. It is passed as the Second code number.
                            if (mList[j].G_SYURUI_KETA2 != 0)
                            {
                                KohiInitialPrM(kohiInitialPrM, mList[j], mList[j - 1], UdtIOMeisaiDetailClasses.MeishoCodeNumber.Second);
                            }
                        }
                    }
                    else
                    {
                        if (mList[j].BUZAI2_Symbol_STR1 != "0" && mList[j].BUZAI2_Symbol_STR1.Length == 9)
                        {
                            KohiInitialPrM(kohiInitialPrM, mList[j], null, UdtIOMeisaiDetailClasses.MeishoCodeNumber.Second);
                        }
                        else
                        {
                            // When the second code fails, the next row's first code is tried
                            // instead, but only if a next row exists. With three rows, j = 2 skips
                            // this.
                            if (j < mList.Count - 1
                                && mList[j + 1].BUZAI1_Symbol_STR1 != "0" && mList[j + 1].BUZAI1_Symbol_STR1.Length == 9)
                            {
                                KohiInitialPrM(kohiInitialPrM, mList[j], mList[j + 1]);
                            }
                        }
                    }
                }

                // MM鋼板対応者のみのSelectを実行しない
                if (kohiInitialPrM.Count != 0)
                {
                    // The query runs only when at least one parameter was collected. With none,
                    // the cost collections keep their current contents.
                    var result = await GetKohiDetailInitialAsync(kohiInitialPrM);

                    // The same three-step build as in refreshShosaiDisp: raw rows, edit clones,
                    // then view wrappers from the clones.
                    kohiDetailList = new ObservableCollection<UdtIOKohiDetail>(result);

                    kohiDetailListEdit = new ObservableCollection<UdtIOKohiDetail>(result.Select(i => i.Clone()));

                    VmkohiList = new ObservableCollection<VmKohiDetail>(kohiDetailListEdit.Select(i => new VmKohiDetail(i, null, null, null, 0.0m, 0.0m, 0.0m, 0.0m)));

                    //kohiDetailCopyMoto用：インスタンスの代入処理を行う
                    kohiDetailCopyMoto = new ObservableCollection<UdtIOKohiDetail>();
                    foreach (VmKohiDetail item in VmkohiList)
                    {
                        kohiDetailCopyMoto.Add(item.KohiDetail.Clone());
                    }
                }
            }
            else
            {
                // On this path the rows already exist. The view list and snapshot are rebuilt only
                // when VmkohiList is empty; otherwise nothing changes.
                if (VmkohiList.Count == 0)
                {
                    VmkohiList = new ObservableCollection<VmKohiDetail>(kohiDetailListEdit.Select(i => new VmKohiDetail(i, null, null, null, 0.0m, 0.0m, 0.0m, 0.0m)));

                    //kohiDetailCopyMoto用：インスタンスの代入処理を行う
                    kohiDetailCopyMoto = new ObservableCollection<UdtIOKohiDetail>();
                    foreach (VmKohiDetail item in VmkohiList)
                    {
                        kohiDetailCopyMoto.Add(item.KohiDetail.Clone());
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Works like judgeKohiDetail for design rows. It fetches and rebuilds everything when both
        /// ishikiDetailList and meisaiShosai are empty, and otherwise rebuilds only meisaiShosai
        /// and ishikiCopy when meisaiShosai is empty.
        /// </summary>
        private async Task<Boolean> judgeIshikiDetail()
        {
            if (ishikiDetailList.Count() == 0 && meisaiShosai.Count() == 0)
            {
                MeisaiShosai = true;
                List<UdtIOMeisaiDetail> mList = meisaiDetailListEdit.Where(i => i.MOTO_TEI_KBN == 0).ToList();
                // getIshikiPrM receives the edit rows with MOTO_TEI_KBN 0 in list order.
                IEnumerable<UdtIOIshikiDetail> ishikiResult = await getIshikiPrM(mList);

                // ishikiDetailList keeps the fetched rows, and ishikiDetailListEdit holds their
                // clones.
                ishikiDetailList = new ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOIshikiDetail>(ishikiResult);
                ishikiDetailListEdit = new ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOIshikiDetail>(ishikiResult.Select(i => i.Clone()));
                // itemIshiki_PropertyChanged is attached to each edit clone before it is wrapped,
                // so changes to the edit rows raise the handler and the originals do not.
                meisaiShosai = new ObservableCollection<VmMeisaiShosai>(ishikiDetailListEdit.Select(item => { item.PropertyChanged += itemIshiki_PropertyChanged; return new VmMeisaiShosai { IshikiList = item }; }));

                // The array has one slot per wrapper. Each slot gets a one-element list holding a
                // clone. Example: four rows give four lists of one clone each.
                ishikiCopy = new IList<UdtIOIshikiDetail>[meisaiShosai.Count];

                int i = 0;
                foreach (VmMeisaiShosai item in meisaiShosai)
                {
                    ishikiCopy[i] = new List<UdtIOIshikiDetail>();
                    ishikiCopy[i].Add(item.IshikiList.Clone());
                    i++;
                }
            }
            else
            {
                if (meisaiShosai.Count == 0)
                {
                    // The counter is shared with the loop below, so slot i matches the i-th
                    // wrapper.
                    int i = 0;
                    meisaiShosai = new ObservableCollection<VmMeisaiShosai>(ishikiDetailListEdit.Select(item => { item.PropertyChanged += itemIshiki_PropertyChanged; return new VmMeisaiShosai { IshikiList = item }; }));

                    ishikiCopy = new IList<UdtIOIshikiDetail>[meisaiShosai.Count];

                    foreach (VmMeisaiShosai item in meisaiShosai)
                    {
                        ishikiCopy[i] = new List<UdtIOIshikiDetail>();
                        ishikiCopy[i].Add(item.IshikiList.Clone());
                        i++;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 工費明細選択画面の工費情報の再積算のデータ作成
        /// </summary>
        /// <param name="meisaiInf"></param>
        /// <returns></returns>
        private async Task<bool> resetKohiShosai(UdtIOMeisaiInf meisaiInf)
        {
            // result is never set to true, so this method returns false.
            var result = false;

            // The calculator works over MitPanel.MeisaiShosai, and its unit-price callback is set
            // before KesanAll3 runs.
            KMCalc calc = new KMCalc(MitPanel.MeisaiShosai, true, this);
            calc.SetCallbackTanka(E100_MitsumoriPanel.CalcTanka);
            // The busy cursor covers only building the calculation data. The recalculation below
            // runs after the using block ends.
            using (new KCursor())
            {
                ////明細
                meisaiCalcData = new VmMeisaiCalc();
                // The caller's row is copied into a new object, so changes made during the
                // calculation stay off meisaiInf.
                var meisaiList = new UdtIOMeisaiInf();
                CommonUtil.ClassCopyProperties(meisaiInf, meisaiList);
                // Rows are matched to meisaiInf by BUKEN_NO, MEISAI_NO, KARI_MEISAI_NO and
                // MOTO_TEI_KBN. The parent-media rows go to the journal list, and all other
                // matching rows go to the applied-item list as model clones. Cost rows are taken
                // only when IKATSU_DISP_NO is neither null nor -1.
                meisaiCalcData.MeisaiList.Add(meisaiList);

                //明細積細
                meisaiCalcData.MeisaiTekiyoList.AddRange(
                 MitPanel.MeisaiShosai.Where(x => x.BUKEN_NO == meisaiInf.BUKEN_NO &&
                                                 x.MEISAI_NO == meisaiInf.MEISAI_NO &&
                                                 x.KARI_MEISAI_NO == meisaiInf.KARI_MEISAI_NO &&
                                                 x.MOTO_TEI_KBN == meisaiInf.MOTO_TEI_KBN &&
                                                 x.TEKIYO_BAITAI != CommonConst.TEKIYO_BAITAI_OYA_MEISAI)
                .Select(x => x.CkmModel.CloneModel())
                .ToList());

                //仕訳
                meisaiCalcData.OyaUchiwakeKamokuKagaiList.AddRange(
                    MitPanel.MeisaiShosai.Where(x => x.BUKEN_NO == meisaiInf.BUKEN_NO &&
                                                    x.MEISAI_NO == meisaiInf.MEISAI_NO &&
                                                    x.KARI_MEISAI_NO == meisaiInf.KARI_MEISAI_NO &&
                                                    x.MOTO_TEI_KBN == meisaiInf.MOTO_TEI_KBN &&
                                                    x.TEKIYO_BAITAI == CommonConst.TEKIYO_BAITAI_OYA_MEISAI)
                    .Select(x => x.CkmOyaUchiwakeKamokuKagai.CloneModel())
                    .ToList());

                //一時保存工費明細のBug対応
                //雛形で読込時に無い工費明細を削除する、
                meisaiCalcData.KohiDetailList.AddRange(
                        kohiDetailListEdit
                        .Where(detail => detail.BUKEN_NO == meisaiInf.BUKEN_NO &&
                                        detail.MEISAI_NO == meisaiInf.MEISAI_NO &&
                                        detail.KARI_MEISAI_NO == meisaiInf.KARI_MEISAI_NO &&
                                        detail.MOTO_TEI_KBN == meisaiInf.MOTO_TEI_KBN &&
                                        detail.IKATSU_DISP_NO != -1 &&
                                        detail.IKATSU_DISP_NO != null
                                        ));

                //Round私活分処理
                NumberUtility.RoundShiAnbun(meisaiInf.HINMEI_NO, meisaiInf.HINMEI_KOSU_KG, meisaiCalcData, MitPanel.BukenInitData);
            }

            // The recalculation covers every group and is limited to the same key fields as
            // meisaiInf.
            await calc.KesanAll3("メッセージ", "再積算中･･･", BukenConst.SAISHUZAN_GROUP_ALL, true, meisaiInf.BUKEN_NO, meisaiInf.MEISAI_NO, meisaiInf.KARI_MEISAI_NO);

            //単価戻し処理(適正価格書管理で使用している場合は、処理しない。　正味･諸経費・歩掛データは、変更されないはず）
            if (!Utility.FormLoader.GetWindow(FormConst.FORM_APP_REC014_040_TEKISEIKAKAKUSHO_KANRI))
            {
                // Unit prices are put back only while the window named by
                // FORM_APP_REC014_040_TEKISEIKAKAKUSHO_KANRI is not open.
                calc.TankaModoshiAll(meisaiCalcData.MeisaiTekiyoList);
            }

            //==== 格差・補正の再積算 ====
            E120_DisplayReset dispReset = new E120_DisplayReset(MitPanel);
            // Takes the first entry of MeisaiList, which holds the copy added above.
            UdtIOMeisaiInf kesanInf = meisaiCalcData.MeisaiList.First();

            //工費明細情報を更新するために、格差対象のみ取得する
            var kagaiMeisai = MitPanel.MeisaiShosai.Where(X => X.BUKEN_NO == kesanInf.BUKEN_NO &&
                                                              X.MEISAI_NO == kesanInf.MEISAI_NO &&
                                                              X.KARI_MEISAI_NO == kesanInf.KARI_MEISAI_NO &&
                                                              X.MOTO_TEI_KBN == kesanInf.MOTO_TEI_KBN &&
                                                              (X.TEKIYO_BAITAI == CommonConst.TEKIYO_BAITAI_KAGAI ||
                                                              X.TEKIYO_BAITAI == CommonConst.TEKIYO_BAITAI_HOSEI_KIHON ||
                                                              X.TEKIYO_BAITAI == CommonConst.TEKIYO_BAITAI_HOSEI_TOKUSHU ||
                                                              X.TEKIYO_BAITAI == CommonConst.TEKIYO_BAITAI_FUKUGO_TAISHOGAI)).ToList();

            // The value goes through Convert.ToInt32 on each call below.
            var kohiTekiyoKbn = kesanInf.KOHI_TEKIYO_KBN;
            // c receives each call's out value, and d starts at 0.
            int? c, d = 0;
            // Rows marked with the delete update code are skipped. Only the difference,
            // standard-correction, special-correction and compound-excluded media rows reach
            // UpdateKohiDetail.
            foreach (var kagaiMeisaiTeiBun in kagaiMeisai.Where(D => D.UPDATE_CD != CommonConst.UPDATE_CD_DEL))
            {
                //工費明細情報を更新する。
                dispReset.UpdateKohiDetail(meisaiCalcData.MeisaiTekiyoList, meisaiCalcData.KohiDetailList, kagaiMeisaiTeiBun, Convert.ToInt32(kohiTekiyoKbn), out c);
                // Once any call reports 1, d stays 1 for the rest of the loop.
                if (c == 1)
                {
                    d = 1;
                }
            }

            // The choice between KagaiKanji and KagaiKanjiKihon depends on
            // CONTAINS_GENNYO_TANKA_FLG. Only KagaiKanji also receives MitPanel.StTanka.
            if (!meisaiInf.CONTAINS_GENNYO_TANKA_FLG)
            {
                // With d equal to 1 the filter is true for every cost row. With d equal to 0 it
                // drops rows whose IKATSU_DISP_NO equals DELETE_IKATSU_DISP_NO.
                mitsumoriCalc.KagaiKanji(meisaiCalcData.MeisaiTekiyoList,
                                          meisaiCalcData.MeisaiList.First(),
                                          meisaiCalcData.KohiDetailList.Where(D => d == 1 ? d == 1 : D.IKATSU_DISP_NO != CommonConst.DELETE_IKATSU_DISP_NO).ToList(),
                                          MitPanel.GetBukenUtiwakeList(),
                                          MitPanel.GetBukenKamoku(),
                                          MitPanel.StTanka);
            }
            else
            {
                mitsumoriCalc.KagaiKanjiKihon(meisaiCalcData.MeisaiTekiyoList,
                          meisaiCalcData.MeisaiList.First(),
                          meisaiCalcData.KohiDetailList.Where(D => d == 1 ? d == 1 : D.IKATSU_DISP_NO != CommonConst.DELETE_IKATSU_DISP_NO).ToList(),
                          MitPanel.GetBukenUtiwakeList(),
                          MitPanel.GetBukenKamoku());
            }

            return result;
        }

        /// <summary>
        /// 見積情報の再取得
        /// </summary>
        public async Task<bool> changeDetailDataKMCalc(VmMeisaiCalc meisai, UdtIOMeisaiInf meisaiInfo)
        {
            // StartNew with an async lambda yields a task that wraps the lambda's own task. Result
            // waits only until the lambda returns that inner task, and the inner task is what gets
            // awaited.
            return await Task.Factory.StartNew(async () =>
            {

                using (new KCursor())
                {

                    // Without a calculation object, a new one is made whose first row is
                    // targetMeisaiListData itself, not a copy.
                    if (meisai == null)
                    {
                        meisai = new VmMeisaiCalc();

                        meisai.MeisaiList.Add(targetMeisaiListData);
                    }

                    // A copy of meisaiInfo is added after any existing rows, so it is never the
                    // first entry.
                    UdtIOMeisaiInf m1 = new UdtIOMeisaiInf();
                    CommonUtil.ClassCopyProperties(meisaiInfo, m1);
                    meisai.MeisaiList.Add(m1);
                    // This changes the first entry in place. When meisai was null, that entry is
                    // targetMeisaiListData.
                    meisai.MeisaiList.FirstOrDefault().MOTO_TEI_KBN = KCommon.INT_OFF;
                    KMCalc calc = new KMCalc(MitPanel.MeisaiShosai, true, this);
                    calc.SetCallbackTanka(E100_MitsumoriPanel.CalcTanka);

                    // Unlike resetKohiShosai, this call passes no key fields, so no row limit is
                    // given to KesanAll3.
                    await calc.KesanAll3("メッセージ", "再積算中･･･", BukenConst.SAISHUZAN_GROUP_ALL);
                    //単価戻し処理
                    if (!Utility.FormLoader.GetWindow(FormConst.FORM_APP_REC014_040_TEKISEIKAKAKUSHO_KANRI))
                    {
                        calc.TankaModoshiAll(meisai.MeisaiTekiyoList);
                    }

                    // DataContext is set first, because the Calc(true) call below reaches the
                    // calculation object through DataContext.
                    this.DataContext = meisai;

                    setYotoSekoKbnCombo();
                    ((VmMeisaiCalc)this.DataContext).Calc(true);
                    // targetMeisaiListData then points at the first entry of the new calculation.
                    this.targetMeisaiListData = meisai.MeisaiList.FirstOrDefault();



                }

                // The inner task always completes with true unless an exception is thrown.
                return true;

            }).Result;

        }

        /// <summary>
        /// 見積用 Show メソッドイベント（他のフレームワークでの本体）
        /// </summary>
        public async void showWithMeisaiDetail(VmMeisaiCalc meisaiCalc, UdtIOMeisaiInf meisaiInfo)
        {
            ///見積画面パーツデータ取得
            var MitPanel = this.Tag as E010_MitsumoriDataControl;
            ///子ウィンドウ内変更フラグ
            bool child_flg = false;
            // The child window's change flag is saved now so it can be restored after the
            // initialisation, which may change it.
            if (MitPanel != null && MitPanel.ParentWin != null)
            {
                child_flg = MitPanel.ParentWin.ChildChangedFlg;
            }
            ///非同期で見積入力を交換します
            await System.Threading.Tasks.Task.Delay(1);
            // When the master record is null, an empty comment is passed.
            var HoyuMstList = K_ESCOMPASS_CLIENT_LIB.Control.DataControl.GetEscHoyuMst();
            var vmDataControl = vmMeisaiDetail.Instance;
            // updateChkFlg is true during initialisation, then replaced by the spread's edited
            // state.
            updateChkFlg = true;
            // The third argument is false only when ET_KBN is 2. When AlartMessage returns null
            // the last argument is null; otherwise .Result waits for the message. The window opens
            // only when InitVmMeisaiDetail returns true.
            if (vmDataControl.InitVmMeisaiDetail(HoyuMstList == null ? string.Empty : HoyuMstList.ZKN_COMMENT, meisaiCalc, meisaiInfo, MitPanel.ET_KBN == 2 ? false : true, E012_ExcelService.AlartMessage()?.Result))
            {
                ///見積詳細変更 初期処理
                detailControlInit(meisaiInfo);

                ///変更フラグの設定
                updateChkFlg = MitPanel.DataControl.GetSpreadEdited();
                // Puts back the flag saved at the start, so opening this window leaves the
                // parent's change state as it was.
                if (MitPanel != null && MitPanel.ParentWin != null)
                {
                    //子ウィンドウ編集フラグ更新
                    MitPanel.ParentWin.ChildChangedFlg = child_flg;
                }
                ///画面を表示
                System.Windows.Window win = this;
                ///見積画面パーツデータ設定
                win.Tag = MitPanel;
                ///親ウィンドウから明細変更を呼び出した場合 親ウィンドウを設定する。
                /// ※excelExportから明細変更が呼び出された場合、MitPanel.ParentWinがnullになるために
                if (MitPanel.ParentWin == null)
                    MitPanel.ParentWin = Application.Current.MainWindow as E000_MitWindow;

                // The height is fixed at 650 before the window is shown without blocking.
                win.Height = 650;
                win.Show();

            }
            return;
        }

        #region 外部情報選択明細データ取得処理
        /// <summary>
        /// 外部情報選択明細データ取得処理
        /// </summary>
        /// <returns></returns>
        async private Task<IEnumerable<UdtReadGaibuMeisaiDetailListRet>> getGaibuMeisaiDetail()
        {
            // Keeps rows whose SHOCHI_TYOKUSETSU_KBN is 0 or 1. A row with no value there makes
            // .Value throw.
            var selectMeisaiInfo = meisaiCalcDataSentaku.MeisaiList.Where(meisai => meisai.SHOCHI_TYOKUSETSU_KBN.Value == 0 || meisai.SHOCHI_TYOKUSETSU_KBN.Value == 1).ToList();

            // The worker thread returns the projection without running it. The new objects are
            // made each time the caller enumerates the result.
            return await Task.Run(() => selectMeisaiInfo.Select(meisai =>
                new UdtReadGaibuMeisaiDetailListRet
                {
                    SHOCHI_TYOKUSETSU_KBN = (short?)meisai.SHOCHI_TYOKUSETSU_KBN,
                    MEISAI_NM = meisai.MEISAI_NM
                }));
        }
        #endregion

        /// <summary>
        /// 内訳明細コンボ作成処理
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        private async Task<bool> setComboAsync(int? bukenNo)
        {
            // 空白行を追加するように変更
            List<UdtChouteibiComboBox> chouteibiKomokuList = await Task.Run(() =>
                    ServiceManager.MibevioCommonPortClient().GetChotebiKomokuSousa(
                        ShisakuCommon.ShisakuGlobal.EventShisakuNo,
                        bukenNo));

            // 空白行を追加
            chouteibiKomokuList.Add(new UdtChouteibiComboBox { KOMOKU_NM = "", CHOUTEIBI_KOMOKU_CD = "" });

            // リスト順番変更
            chouteibiKomokuList = chouteibiKomokuList.OrderBy(n => n.CHOUTEIBI_KOMOKU_CD).ToList();

            // After the blank row is added, sorting by code puts the empty code first, so the
            // blank item heads the combo list.
            hukugotanitsuTaniCode.ItemsSource = chouteibiKomokuList;

            // Returns true whenever the service call and list steps finish without an exception.
            return true;
        }

        /// <summary>
        /// 汎用名称マスタ取得
        /// </summary>
        /// <param name="kbnMeiList">区分名称一覧</param>
        /// <returns></returns>        
        async private Task<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm> kbnMeiList)
        {
            // The names are sent as one array in a single call made on a pool thread.
            return await Task.Run(() =>
                ServiceManager.MibevioCommonPortClient().GetHanyoName(kbnMeiList.ToArray()));
        }

        /// <summary>
        /// 費目情報データ取得処理
        /// </summary>
        /// <returns></returns>
        async private Task<ObservableCollection<UdtIOKohiDetail>> getKohiList()
        {
            //費目情報スプレッドデータ取得
            this.kohiSpread.CommitCellEdit();

            // The pending cell edit is committed first. The list sent to the service is
            // meisaiCalcData.KohiList, and the result is whatever the service returns.
            ObservableCollection<UdtIOKohiDetail> kohiList = null;

            kohiList = await ServiceManager.MibevioServiceClient().getKohiDetail(this.meisaiCalcData.KohiList);

            return kohiList;
        }

        /// <summary>
        /// 意匠情報データ取得処理
        /// </summary>
        /// <returns></returns>
        async private Task<ObservableCollection<UdtIOIshikiDetail>> getIshikiList()
        {
            //費目情報スプレッドデータ取得
            this.kohiSpread.CommitCellEdit();

            ObservableCollection<UdtIOIshikiDetail> ishikiList = null;

            // The grid commit above uses the cost spread, and the service receives
            // meisaiCalcData.IshikiList.
            ishikiList = await ServiceManager.MibevioServiceClient().getIshikiDetail(this.meisaiCalcData.IshikiList);

            return ishikiList;
        }

        /// <summary>
        /// MM鋼板工事の工事項目取得
        /// </summary>
        /// <param name="prmList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtIOKohiDetail>> getKohiInitialList(IEnumerable<UdtKohiDetailInitialPrm> prmList)
        {
            IEnumerable<UdtIOKohiDetail> ret = null;

            // makingKohiDetailPrm turns the parameter entries into one query parameter object.
            PrmSelKohiDetailInitial prm = makingKohiDetailPrm(prmList);

            // The third group combo's selected value is passed as text. A null SelectedValue makes
            // ToString throw.
            ret = await TmkSaveldr.dclEnv.SelKohiDetailInitialAsync(prm, cmbMeisaiGroup3.SelectedValue.ToString());

            return ret;
        }
    }
}
