/*
 * Moves one detail record between its edit copies, the window's controls and the save record. The
 * edit collections are handed to the calculation object and bound to controls, with each list
 * split by MOTO_TEI_KBN 0 and 1. Rows marked with UPDATE_CD "D" are dropped from display. On save,
 * changed fee and ishiki rows are gathered into a new DObjMeisaiRec. Change handlers are detached
 * while values are loaded or stamped, then attached again so that only user edits mark rows as
 * changed.
 */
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
        /// Wraps the single meisaiListEdit in a new one-item collection and hands the edit lists to
        /// kesanClass. kesanClass is then attached to mitsumoriCalc, so calculations run on these
        /// edit lists.
        /// </summary>
        private void setKesanClass()
        {
            this.kesanClass.MeisaiList = new ObservableCollection<UdtIOMeisaiInf>() { this.meisaiListEdit };
            this.kesanClass.MeisaiDetailList = this.meisaiDetailListEdit;
            this.kesanClass.MeisaiTekiyoList = this.meisaiTekiyoListEdit;
            this.kesanClass.KohiDetailList = this.kohiDetailListEdit;
            this.kesanClass.IshikiDetailList = this.ishikiDetailListEdit;
            this.mitsumoriCalc.MeisaiCalc = this.kesanClass;
        }

        /// <summary>
        /// 様式の値を表示へセットする
        /// </summary>
        private void dispMeisaiDetail()
        {
            // Handlers are removed first so that the bindings, texts and selections set below do
            // not fire them. They are attached again at the end of the method.
            this.meisaiGroup1.SelectionChanged -= meisaiGroup1_SelectionChanged;
            this.meisaiGroup2.SelectionChanged -= meisaiGroup2_SelectionChanged;
            this.meisaiGroup3.SelectionChanged -= meisaiGroup3_SelectionChanged;

            this.writeTekiyo1.TextChanged -= writeTekiyo1_TextChanged;
            // Both text boxes share writeTekiyo1_TextChanged, so that handler is detached from and
            // attached to both.
            this.writeTekiyo2.TextChanged -= writeTekiyo1_TextChanged;

            // FirstOrDefault gives null when no row has MOTO_TEI_KBN 0, and the bound controls
            // then get a null DataContext.
            var sagyoMeisaiDetail = meisaiDetailListEdit.Where(meisaiDetail => meisaiDetail.MOTO_TEI_KBN == 0).FirstOrDefault();
            this.meisaiNameHeaderTxt1.DataContext = sagyoMeisaiDetail;
            this.motoGroup.DataContext = sagyoMeisaiDetail;
            this.writeMeishoCode2.DataContext = sagyoMeisaiDetail;
            this.hukugotanitsuTankaTxt.DataContext = sagyoMeisaiDetail;

            var permitMeisaiDetail = meisaiDetailListEdit.Where(meisaiDetail => meisaiDetail.MOTO_TEI_KBN == 1).FirstOrDefault();
            this.teiGroup.DataContext = permitMeisaiDetail;

            // The same filtered list gives two texts: false builds the name header, and true
            // builds the editable input text.
            var sagyoMeisaiTekiyo = meisaiTekiyoListEdit.Where(meisaiTekiyo => meisaiTekiyo.MOTO_TEI_KBN == 0 && meisaiTekiyo.UPDATE_CD != "D").ToList();
            this.meisaiNameHeaderTxt2.Text = makingTekiyoText(sagyoMeisaiTekiyo, false);//適用名称
            this.writeTekiyo1.Text = makingTekiyoText(sagyoMeisaiTekiyo, true);//適用文字入力

            var permitMeisaiTekiyo = meisaiTekiyoListEdit.Where(meisaiTekiyo => meisaiTekiyo.MOTO_TEI_KBN == 1 && meisaiTekiyo.UPDATE_CD != "D").ToList();
            this.writeTekiyo2.Text = makingTekiyoText(permitMeisaiTekiyo, true);//適用文字入力

            // The unboxing cast throws if meisaiGroup3 has no selected value. Only fee rows for
            // the selected group that are not marked "D" are shown.
            var kohiList = VmkohiList.Where(kohi => kohi.MOTO_TEI_KBN == (int)this.meisaiGroup3.SelectedValue && kohi.UPDATE_CD != "D").ToList<VmKohiDetail>();
            foreach (VmKohiDetail item in kohiList)
            {
                // calcKosu runs on each shown row before calcKohiKinSum totals them.
                calcKosu(item);
            }
            calcKohiKinSum();

            this.kohiSpread.ItemsSource = kohiList;

            // meisaiShosai is rebuilt only when ishiki rows exist; otherwise the earlier
            // collection is kept. The Select lambda adds itemIshiki_PropertyChanged to each row
            // when the collection constructor enumerates it.
            if (ishikiDetailListEdit.Count() > 0)
            {
                meisaiShosai = new ObservableCollection<VmMeisaiShosai>(ishikiDetailListEdit.Select(item => { item.PropertyChanged += itemIshiki_PropertyChanged; return new VmMeisaiShosai { IshikiList = item }; }));
            }

            foreach (VmMeisaiShosai detail in meisaiShosai)
            {
                // Every wrapper gets the same setsubiIkatsuList instance.
                detail.SetsubiIkatsuList = setsubiIkatsuList;
            }
            makingDispIshiki((Int32)this.meisaiGroup3.SelectedValue);

            this.meisaiShosaiGrid.DataContext = meisaiListEdit;
            this.shumokuCode.DataContext = this.kesanClass.OyaUchiwakeList;
            this.shumokuMeisho.DataContext = this.kesanClass.OyaUchiwakeList;
            this.codeUchiwakeNameTxt1.DataContext = this.kesanClass.OyaUchiwakeList;
            this.codeUchiwakeNameTxt2.DataContext = this.kesanClass.OyaUchiwakeList;

            // These indices are set while the selection handlers are detached, so setting them
            // starts no handler logic.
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

            // MeisaiInf takes the edit object itself, while ToList gives the detail rows as a new
            // list.
            meisaiRec.MeisaiInf = meisaiListEdit;
            meisaiRec.MeisaiDetail = meisaiDetailListEdit.ToList();

            // makingTekiyoRecord must run before the ToList on the next step, or the text typed in
            // the boxes would be missing from the tekiyo snapshot.
            makingTekiyoRecord((int)this.meisaiGroup1.SelectedValue, this.writeTekiyo1.Text);
            makingTekiyoRecord((int)this.meisaiGroup2.SelectedValue, this.writeTekiyo2.Text);

            meisaiRec.MeisaiTekiyo = meisaiTekiyoListEdit.ToList();

            // Only rows marked "U" or "D", or rows marked "I" that have an IKATSU_SHORI_NO, are
            // written back.
            var list = VmkohiList.Where(kohi => (kohi.UPDATE_CD == "U" || kohi.UPDATE_CD == "D" || (kohi.UPDATE_CD == "I" && kohi.IKATSU_SHORI_NO != null))).ToList<VmKohiDetail>();
            foreach (var item in list)
            {
                // Rows are matched in kohiDetailCopyMoto on four keys. A row with no match is
                // skipped, so it is neither added nor changed.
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
                    // A null BUGAKARI, KOHI_KG or ROMU_TN is stored as 0; for example, a blank
                    // BUGAKARI becomes 0 in the target.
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

                    //「補強金物大等用途外部品」対応
                    target.FUKUGO_TAISHOGAI_FLG = item.FUKUGO_TAISHOGAI_FLG;
                }
            }

            // The whole kohiDetailCopyMoto is saved, including rows that were not changed.
            meisaiRec.KohiDetail = kohiDetailCopyMoto;

            //メイン
            var ishikiList = meisaiShosai.Where(ishiki => (ishiki.IshikiList.UPDATE_CD == "U" || ishiki.IshikiList.UPDATE_CD == "D" || (ishiki.IshikiList.UPDATE_CD == "I" && ishiki.IshikiList.IKATSU_SHORI_NO != null))).Select(ishiki => ishiki.IshikiList).ToList<UdtIOIshikiDetail>();

            // Unlike KohiDetail, only changed ishiki rows are saved, picked by the same UPDATE_CD
            // rule.
            meisaiRec.IshikiDetail = ishikiList;
        }

        /// <summary>
        /// プロパティ変更イベントの状態を変更する
        /// </summary>
        /// <param name="setFlg"></param>
        private void settingPropertyChange(Boolean setFlg)
        {
            // True attaches and false detaches the handlers, so calls should be paired. Attaching
            // twice makes each handler run twice per change.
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
                    // Here the handler goes on the VmMeisaiShosai wrappers, while dispMeisaiDetail
                    // attaches it to the inner IshikiList rows.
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
            // Nothing is marked while MitWinFirstFlg is false.
            if (MitWinFirstFlg)
            {
                UdtIOKohiDetail meisaiKohi = (UdtIOKohiDetail)sender;
                // A change to UPDATE_CD itself is ignored, so stamping the code below does not
                // loop back into this logic.
                if (e.PropertyName != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => meisaiKohi.UPDATE_CD))
                {
                    // A code that is already set, such as "I", "U" or "D", is kept as it is.
                    if (String.IsNullOrEmpty(meisaiKohi.UPDATE_CD))
                    {
                        // The handler is detached while the code is written, and attached again
                        // afterwards.
                        meisaiKohi.PropertyChanged -= itemKohi_PropertyChanged;
                        // A row that has a MEISAI_NO already exists and is marked "U"; a row
                        // without one is new and is marked "I".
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
                    // Any edit raises the pending-change flag and enables the update and ok
                    // buttons.
                    updateChkFlg = true;
                    this.update.IsEnabled = true;
                    this.ok.IsEnabled = true;
                }
            }
        }
    }
}
