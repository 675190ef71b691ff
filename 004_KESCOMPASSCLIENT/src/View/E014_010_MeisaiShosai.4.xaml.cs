using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT.Model;

using BRATEFEN.Utility;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_010_MeisaiShosai.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {
        /// <summary>
        /// 2次対策で追加
        /// 2018.11.15
        /// コンボボックスセットメソッド
        /// </summary>
        private async Task<Boolean> setMakerListComboAsync()
        {
            // 性能UP2次 start 追加情報を1回の検索に収める
            cboMaker.ItemsSource = await TmkSaveldr.dclEnv.makeCboDataSource("MeiShoCode", (int)MekanRec.BUKKEN_NO, (int)MekanRec.WORK_NO, "M_MAKER.MAKER_KANA", Convert.ToInt32(MekanRec.SHOKAI_MAKER_CD));
            // 性能UP2次 end 追加情報を1回の検索に収める
            return true;
        }


        private async Task<Boolean> refreshShosaiDisp()
        {
            //同じ場所が選択された場合は、処理を行わない
            if (ToMeisaiSelectFlg == true && ToMeisaiGroupNumSelect == meisaiGroup3.SelectedIndex)
            {
                return true;
            }

            // Pending edits are collected into meisaiRec first, because the lists below are
            // replaced by fresh database results.
            updateChkFlg = false;
            updateDetail();

            //工事項目をデータベースから取得
            var ret = await GetKohiDetailInitialAsync(apdtkohiZairyoUpdList);

            List<VmKohiDetail> sourceKohiList = ret.Select(i => new VmKohiDetail(i, null, null, null, 0, 0, 0, 0)).ToList();

            kohiDetailList = new ObservableCollection<UdtIOKohiDetail>(ret);

            // The edit list holds clones, so kohiDetailList keeps the values as loaded and edits
            // do not reach it.
            kohiDetailListEdit = new ObservableCollection<UdtIOKohiDetail>(ret.Select(i => i.Clone()));

            VmkohiList = new ObservableCollection<VmKohiDetail>(kohiDetailListEdit.Select(i => new VmKohiDetail(i, null, null, null, 0.0m, 0.0m, 0.0m, 0.0m)));

            // Source rows already flagged as selected are appended after the edit rows.
            VmkohiList = new ObservableCollection<VmKohiDetail>(VmkohiList.Concat(sourceKohiList.Where(product => product.IsSelected == true)));

            // kohiDetailCopyMoto is an independent clone of every displayed row. updateDetail
            // writes changes into it, and it becomes the saved kohi data.
            kohiDetailCopyMoto = new ObservableCollection<UdtIOKohiDetail>();
            foreach (VmKohiDetail item in VmkohiList)
            {
                kohiDetailCopyMoto.Add(item.KohiDetail.Clone());
            }

            //工事項目をデータベースから取得
            ret = await GetKohiDetailInitialAsync(apdtkohiZairyoUpdList2);

            //台数再計算
            sourceKohiList = ret.Select(i => new VmKohiDetail(i, null, null, null, 0, 0, 0, 0)).ToList();

            kohiDetailList = new ObservableCollection<UdtIOKohiDetail>(ret);

            kohiDetailListEdit = new ObservableCollection<UdtIOKohiDetail>(ret.Select(i => i.Clone()));

            VmkohiList = new ObservableCollection<VmKohiDetail>(kohiDetailListEdit.Select(i => new VmKohiDetail(i, null, null, null, 0.0m, 0.0m, 0.0m, 0.0m)));

            VmkohiList = new ObservableCollection<VmKohiDetail>(VmkohiList.Concat(sourceKohiList.Where(product => product.IsSelected == true)));

            kohiDetailCopyMoto = new ObservableCollection<UdtIOKohiDetail>();
            foreach (VmKohiDetail item in VmkohiList)
            {
                kohiDetailCopyMoto.Add(item.KohiDetail.Clone());
            }

            dispMeisaiDetail();

            setKesanClass();

            // Change handlers are attached only after all lists are rebuilt, so loading does not
            // mark any row as changed.
            settingPropertyChange(true);

            MeisaiChanging = false;

            updateChkFlg = false;

            return true;
        }

        /// <summary>
        /// 絞込まれた明細のみをリストへセットする
        /// </summary>
        /// <returns></returns>
        private async Task<Boolean> narrowMeisaiDetail()
        {
            try
            {
                // sagyoRec is the parent row: MOTO_TEI_KBN 0 with MEISAI_NO equal to
                // OYA_MEISAI_NO. The codes are padded to three digits, so "7" becomes "007".
                // DenshikeisanshoKbn 2 is passed on as true.
                UdtIOMeisaiDetail sagyoRec = meisaiDetailListEdit.Where(x => x.MOTO_TEI_KBN == 0 &&
                                                                             x.MEISAI_NO == MekanRec.OYA_MEISAI_NO)
                                                                 .FirstOrDefault();

                Task<PrmSelMeisaiDetailahUnset> sagyoTask = SelMeishoCodePrm(EventSetType.WorkGroupType, sagyoRec.MEISHO_CD.PadLeft(3, '0'), sagyoRec.DenshikeisanshoKbn == 2 ? true : false);
                Task<PrmSelMeisaiDetailahUnset> permitTask = SelMeishoCodePrm(EventSetType.PermitGroupType, sagyoRec.MEISHO_CD_BUZAI.PadLeft(3, '0'), sagyoRec.DenshikeisanshoKbn == 2 ? true : false);

                Task.WaitAll(sagyoTask, permitTask);

                setDetailListNarrowing(sagyoTask.Result);    //工事種別
                setDetailListNarrowing(permitTask.Result);   //工事種別

                //設計無しの同種検索に一般工事が対象の場合は工事を絞り込んで表示するために
                //元工事様式の一番最初の工事行の工事IDを取得して、取得するようにする。
                DObjMekanRec mekanRec = MekanRec.Clone();

                // If several rows match, the last one sets KOJISHU_ID.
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

                var utility1 = new UtilDalKensakuOption();

                //変更フラグをWHERE句から利用する場合は、検索条件１個目にフラグを指定し、「=1」または「=2」のような抽出条件をつける
                utility1.Add(new UdtKensakuW
                {
                    Field = "MOTO_TEI_KBN",
                    Value = "0",
                    Joken = " = ",
                });

                // MEISAI_NO is compared as a quoted literal inside the condition text.
                utility1.Add(new UdtKensakuW
                {
                    Field = "MEISAI_NO",
                    Value = "'" + mekanRec.OYA_MEISAI_NO.ToString() + "'",
                    Joken = " = ",
                });
                //鋼板自由入力工事まで


                //工事リストをデータベースから取得
                var list = await TmkSaveldr.dclEnv.SelectTableAsync<UdtIOMeisaiDetail>(fullyprm, TmkSaveldr.dclEnv.Condition(utility1));

                meisaiDetailListEdit01 = new ObservableCollection<UdtIOMeisaiDetail>(list);

                // Select is deferred, so every pass of the inner loop below clones the rows again.
                // Each row added to meisaiDetailListEdit is therefore a separate copy, even when
                // one query row matches several source rows.
                var meisaiListClone = meisaiDetailListEdit01.Select(i => i.Clone());

                //工事と設計で「同種」絞り込まれたリストを表示用リストにセットする
                foreach (var detail in meisaiDetailListSource)
                {
                    // Every row except the parent row is replaced by the query rows whose
                    // MEISHO_CD or MEISHO_CD_BUZAI equals its MEISHO_CD. A source row with no
                    // match adds nothing. The parent row is added unchanged.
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
                        continue;
                    }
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

                MeisaiShosai = !await judgeIshikiDetail() ? MeisaiShosai : MeisaiShosai;

                await refreshShosaiDisp();

                return true;
            }
            catch (Exception ex)
            {
                // Any failure while narrowing is shown to the user, and the method returns false
                // instead of rethrowing.
                SystemUtility.ShowFlexMessageBox(this, MessageBoxButton.OK, MessageBoxImage.Exclamation, ex);
                return false;
            }
        }

        private void setKesanClass()
        {
            // kesanClass receives the edit collections themselves rather than copies, so its
            // calculations see the user's edits.
            this.kesanClass.MeisaiList = new ObservableCollection<UdtIOMeisaiInf>() { this.meisaiListEdit };
            this.kesanClass.MeisaiDetailList = this.meisaiDetailListEdit;
            this.kesanClass.MeisaiTekiyoList = this.meisaiTekiyoListEdit;
            this.kesanClass.KohiDetailList = this.kohiDetailListEdit;
            this.kesanClass.IshikiDetailList = this.ishikiDetailListEdit;
            this.mitsumoriCalc.MeisaiCalc = this.kesanClass;
        }

        private async Task<Boolean> judgeKohiDetail()
        {
            // Parameters are built only when nothing has been loaded yet. Otherwise the existing
            // lists are reused, and only the view models are rebuilt if they are empty.
            if (kohiDetailList.Count() == 0 && VmkohiList.Count == 0)
            {
                var kohiInitialPrM = new List<UdtKohiDetailInitialPrm>();

                //apdtkohiZairyoUpdListの構造と成る工事項目名リスト宣言
                apdtkohiZairyoUpdList = new List<UdtKohiDetailInitialPrm>();
                apdtkohiZairyoUpdList2 = new List<UdtKohiDetailInitialPrm>();

                MeisaiShosai = true;

                List<UdtIOMeisaiDetail> mList = meisaiDetailListEdit.Where(i => i.MOTO_TEI_KBN == 0).ToList();
                for (int j = 0; j < mList.Count; j++)
                {
                    if (mList[j].MeishoCodeSplitKbn == 2)
                    {
                        if (mList[j].H_OTHER_MEISAI_NO != null)
                        {
                            // A BUZAI symbol counts only when it is not "0" and is exactly nine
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

                    // A row with H_OTHER_MEISAI_NO is paired with the row before it. A row without
                    // one uses its own BUZAI2 symbol or, failing that, the next row's BUZAI1
                    // symbol.
                    if (mList[j].H_OTHER_MEISAI_NO != null)
                    {
                        if (mList[j].BUZAI2_Symbol_STR1 != "0" && mList[j].BUZAI2_Symbol_STR1.Length == 9)
                        {
                            // The second code is used only when G_SYURUI_KETA2 is non-zero.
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
                            // This bound check keeps the next row from being read past the end of
                            // the list.
                            if (j < mList.Count - 1
                                && mList[j + 1].BUZAI1_Symbol_STR1 != "0" && mList[j + 1].BUZAI1_Symbol_STR1.Length == 9)
                            {
                                KohiInitialPrM(kohiInitialPrM, mList[j], mList[j + 1]);
                            }
                        }
                    }
                }

                // 性能UP2次 start MM鋼板対応者のみのSelectを実行しない
                if (kohiInitialPrM.Count != 0)
                {
                    var result = await GetKohiDetailInitialAsync(kohiInitialPrM);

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
                // 性能UP2次 end MM鋼板対応者のみのSelectを実行しない
            }
            else
            {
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

        private async Task<Boolean> judgeIshikiDetail()
        {
            if (ishikiDetailList.Count() == 0 && meisaiShosai.Count() == 0)
            {
                MeisaiShosai = true;
                List<UdtIOMeisaiDetail> mList = meisaiDetailListEdit.Where(i => i.MOTO_TEI_KBN == 0).ToList();
                IEnumerable<UdtIOIshikiDetail> ishikiResult = await getIshikiPrM(mList);

                ishikiDetailList = new ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOIshikiDetail>(ishikiResult);
                ishikiDetailListEdit = new ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOIshikiDetail>(ishikiResult.Select(i => i.Clone()));
                meisaiShosai = new ObservableCollection<VmMeisaiShosai>(ishikiDetailListEdit.Select(item => { item.PropertyChanged += itemIshiki_PropertyChanged; return new VmMeisaiShosai { IshikiList = item }; }));

                // ishikiCopy holds one single-item list per wrapper, in the same order as
                // meisaiShosai, so index i refers to the same row in both.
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
        /// 様式の値を表示へセットする
        /// </summary>
        private void dispMeisaiDetail()
        {
            // Handlers are detached while the controls are filled, so setting values from code
            // does not fire the edit logic. They are reattached at the end of this method.
            this.meisaiGroup1.SelectionChanged -= meisaiGroup1_SelectionChanged;
            this.meisaiGroup2.SelectionChanged -= meisaiGroup2_SelectionChanged;
            this.meisaiGroup3.SelectionChanged -= meisaiGroup3_SelectionChanged;

            this.writeTekiyo1.TextChanged -= writeTekiyo1_TextChanged;
            // writeTekiyo2 shares the writeTekiyo1_TextChanged handler, so it must be detached and
            // reattached the same way.
            this.writeTekiyo2.TextChanged -= writeTekiyo1_TextChanged;

            var sagyoMeisaiDetail = meisaiDetailListEdit.Where(meisaiDetail => meisaiDetail.MOTO_TEI_KBN == 0).FirstOrDefault();
            this.meisaiNameHeaderTxt1.DataContext = sagyoMeisaiDetail;
            this.motoGroup.DataContext = sagyoMeisaiDetail;
            this.writeMeishoCode2.DataContext = sagyoMeisaiDetail;
            this.hukugotanitsuTankaTxt.DataContext = sagyoMeisaiDetail;

            var permitMeisaiDetail = meisaiDetailListEdit.Where(meisaiDetail => meisaiDetail.MOTO_TEI_KBN == 1).FirstOrDefault();
            this.teiGroup.DataContext = permitMeisaiDetail;

            // Rows marked "D" are left out of the tekiyo text. One row list produces both the name
            // header text and the input text.
            var sagyoMeisaiTekiyo = meisaiTekiyoListEdit.Where(meisaiTekiyo => meisaiTekiyo.MOTO_TEI_KBN == 0 && meisaiTekiyo.UPDATE_CD != "D").ToList();
            this.meisaiNameHeaderTxt2.Text = makingTekiyoText(sagyoMeisaiTekiyo, false);//適用名称
            this.writeTekiyo1.Text = makingTekiyoText(sagyoMeisaiTekiyo, true);//適用文字入力

            var permitMeisaiTekiyo = meisaiTekiyoListEdit.Where(meisaiTekiyo => meisaiTekiyo.MOTO_TEI_KBN == 1 && meisaiTekiyo.UPDATE_CD != "D").ToList();
            this.writeTekiyo2.Text = makingTekiyoText(permitMeisaiTekiyo, true);//適用文字入力

            // Only rows of the currently selected MOTO_TEI_KBN that are not deleted are shown.
            // Quantities are calculated per row before the sum is taken.
            var kohiList = VmkohiList.Where(kohi => kohi.MOTO_TEI_KBN == (int)this.meisaiGroup3.SelectedValue && kohi.UPDATE_CD != "D").ToList<VmKohiDetail>();
            foreach (VmKohiDetail item in kohiList)
            {
                calcKosu(item);
            }
            calcKohiKinSum();

            this.kohiSpread.ItemsSource = kohiList;

            if (ishikiDetailListEdit.Count() > 0)
            {
                // Every rebuilt wrapper subscribes itemIshiki_PropertyChanged on its item.
                meisaiShosai = new ObservableCollection<VmMeisaiShosai>(ishikiDetailListEdit.Select(item => { item.PropertyChanged += itemIshiki_PropertyChanged; return new VmMeisaiShosai { IshikiList = item }; }));
            }

            foreach (VmMeisaiShosai detail in meisaiShosai)
            {
                detail.SetsubiIkatsuList = setsubiIkatsuList;
            }
            makingDispIshiki((Int32)this.meisaiGroup3.SelectedValue);

            this.meisaiShosaiGrid.DataContext = meisaiListEdit;
            this.shumokuCode.DataContext = this.kesanClass.OyaUchiwakeList;
            this.shumokuMeisho.DataContext = this.kesanClass.OyaUchiwakeList;
            this.codeUchiwakeNameTxt1.DataContext = this.kesanClass.OyaUchiwakeList;
            this.codeUchiwakeNameTxt2.DataContext = this.kesanClass.OyaUchiwakeList;

            // These indexes are set while the handlers are detached, so the selection change does
            // not trigger a reload.
            this.meisaiGroup1.SelectedIndex = 0;
            this.meisaiGroup2.SelectedIndex = 1;

            this.meisaiGroup1.SelectionChanged += meisaiGroup1_SelectionChanged;
            this.meisaiGroup2.SelectionChanged += meisaiGroup2_SelectionChanged;
            this.meisaiGroup3.SelectionChanged += meisaiGroup3_SelectionChanged;

            this.writeTekiyo1.TextChanged += writeTekiyo1_TextChanged;
            this.writeTekiyo2.TextChanged += writeTekiyo1_TextChanged;
            return;
        }

        /// <summary>
        /// 様式を更新する
        /// </summary>
        private void updateDetail()
        {
            // 新ロジック
            meisaiRec = new DObjMeisaiRec();

            meisaiRec.MeisaiInf = meisaiListEdit;
            meisaiRec.MeisaiDetail = meisaiDetailListEdit.ToList();

            makingTekiyoRecord((int)this.meisaiGroup1.SelectedValue, this.writeTekiyo1.Text);
            makingTekiyoRecord((int)this.meisaiGroup2.SelectedValue, this.writeTekiyo2.Text);

            meisaiRec.MeisaiTekiyo = meisaiTekiyoListEdit.ToList();

            // Only rows marked "U" or "D" are written back, plus "I" rows that have an
            // IKATSU_SHORI_NO. Other "I" rows and unmarked rows are skipped.
            var list = VmkohiList.Where(kohi => (kohi.UPDATE_CD == "U" || kohi.UPDATE_CD == "D" || (kohi.UPDATE_CD == "I" && kohi.IKATSU_SHORI_NO != null))).ToList<VmKohiDetail>();
            foreach (var item in list)
            {
                // The snapshot row is matched on four keys: MEISAI_NO, KARI_MEISAI_NO,
                // MOTO_TEI_KBN and BUKEN_NO. An edited row with no matching snapshot row is
                // dropped here.
                var target = kohiDetailCopyMoto.FirstOrDefault(x => x.MEISAI_NO == item.MEISAI_NO
                                          && x.KARI_MEISAI_NO == item.KARI_MEISAI_NO
                                          && x.MOTO_TEI_KBN == item.MOTO_TEI_KBN
                                          && x.BUKEN_NO == item.BUKEN_NO);

                if (target != null)
                {
                    target.UPDATE_CD = item.UPDATE_CD;
                    target.BUKEN_NO = item.BUKEN_NO;
                    target.MEISAI_NO = item.MEISAI_NO;
                    target.KARI_MEISAI_NO = item.KARI_MEISAI_NO;
                    // A null BUGAKARI, KOHI_KG or ROMU_TN is stored as 0.
                    if (!item.BUGAKARI.HasValue) { target.BUGAKARI = 0; } else { target.BUGAKARI = item.BUGAKARI; }
                    target.HASEI_SAKI_MEISAI_NO = item.HASEI_SAKI_MEISAI_NO;
                    target.IKATSU_DISP_NO = item.IKATSU_DISP_NO;
                    if (!item.KOHI_KG.HasValue) { target.KOHI_KG = 0; } else { target.KOHI_KG = item.KOHI_KG; }
                    target.ROMU_TN = !item.ROMU_TN.HasValue ? 0 : item.ROMU_TN;
                    target.IKATSU_SHORI_NM = item.IKATSU_SHORI_NM;
                    target.IKATSU_SHORI_NO = item.IKATSU_SHORI_NO;

                    target.KOSU_SHUBETSU_CD = item.KOSU_SHUBETSU_CD;
                    target.KOSU_SHUBETSU_NM = item.KOSU_SHUBETSU_NM;
                    target.TEKIYO_CD = item.TEKIYO_CD;
                    target.MEISHO_CD = item.MEISHO_CD;
                    target.MOTO_TEI_KBN = item.MOTO_TEI_KBN;
                    target.KOHI_NM = item.KOHI_NM;

                    //2019.02.13　「補強金物大等用途外部品」対応
                    target.FUKUGO_TAISHOGAI_FLG = item.FUKUGO_TAISHOGAI_FLG;
                }
            }

            // The whole snapshot is saved, not just the changed rows. Rows left untouched keep the
            // UPDATE_CD they had when the snapshot was cloned.
            meisaiRec.KohiDetail = kohiDetailCopyMoto;

            //メイン
            var ishikiList = meisaiShosai.Where(ishiki => (ishiki.IshikiList.UPDATE_CD == "U" || ishiki.IshikiList.UPDATE_CD == "D" || (ishiki.IshikiList.UPDATE_CD == "I" && ishiki.IshikiList.IKATSU_SHORI_NO != null))).Select(ishiki => ishiki.IshikiList).ToList<UdtIOIshikiDetail>();

            meisaiRec.IshikiDetail = ishikiList;
        }

        /// <summary>
        /// プロパティ変更イベントの状態を変更する
        /// </summary>
        /// <param name="setFlg"></param>
        private void settingPropertyChange(Boolean setFlg)
        {
            if (setFlg)
            {
                this.meisaiListEdit.PropertyChanged += meisaiListEdit_PropertyChanged;
                foreach (var item in meisaiDetailListEdit)
                {
                    item.PropertyChanged += itemDetail_PropertyChanged;
                }
                foreach (var item in VmkohiList)
                {
                    item.PropertyChanged += Vmkohi_PropertyChanged;
                }
                foreach (var item in meisaiShosai)
                {
                    item.PropertyChanged += itemIshiki_PropertyChanged;
                }
            }
            else
            {
                this.meisaiListEdit.PropertyChanged -= meisaiListEdit_PropertyChanged;
                foreach (var item in meisaiDetailListEdit)
                {
                    item.PropertyChanged -= itemDetail_PropertyChanged;
                }
                foreach (var item in VmkohiList)
                {
                    item.PropertyChanged -= Vmkohi_PropertyChanged;
                }
                foreach (var item in meisaiShosai)
                {
                    item.PropertyChanged -= itemIshiki_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// 工費明細のプロパティ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void itemKohi_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (MitWinFirstFlg)
            {
                UdtIOKohiDetail meisaiKohi = (UdtIOKohiDetail)sender;
                // A change to UPDATE_CD itself is ignored, so setting the flag below does not
                // count as a user edit.
                if (e.PropertyName != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => meisaiKohi.UPDATE_CD))
                {
                    // The flag is set only when it is still empty. A row already marked "I", "U"
                    // or "D" keeps its mark, so a deleted row is not turned back into an update.
                    if (String.IsNullOrEmpty(meisaiKohi.UPDATE_CD))
                    {
                        // The handler is detached while UPDATE_CD is set and reattached
                        // afterwards, so this assignment does not re-enter the handler.
                        meisaiKohi.PropertyChanged -= itemKohi_PropertyChanged;
                        // A row that already has a MEISAI_NO came from the database and becomes
                        // "U". A row without one is new and becomes "I".
                        if (meisaiKohi.MEISAI_NO.HasValue)
                        {
                            meisaiKohi.UPDATE_CD = "U";
                        }
                        else
                        {
                            meisaiKohi.UPDATE_CD = "I";
                        }
                        meisaiKohi.PropertyChanged += itemKohi_PropertyChanged;
                    }
                    // Any other property change makes the screen dirty and enables both save
                    // buttons.
                    updateChkFlg = true;
                    this.update.IsEnabled = true;
                    this.ok.IsEnabled = true;
                }
            }
        }
    }
}
