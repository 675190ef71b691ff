/*
 * Fills the shumoku, kamoku and saimoku filter combos, the use and construction type combos, and
 * builds the labour cost view list for the detail screen. The labour cost view rows come from
 * temporarily saved cost rows merged with matching detail rows. Changing a cost type code on one
 * view row pushes the code into the matching edit rows and pulls their names and unit price back
 * into the view row. Other helpers rebuild the calculator objects before recalculation and turn
 * external detail rows into provisional detail rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.Collections.ObjectModel;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 仕訳画面
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {

        #region "大項目抽込コンボボックス連携処理"

        /// <summary>
        /// 中項目抽込選択変更イベント
        /// </summary>
        private void shiborikomiKamokuSaimoku()
        {
            //科目一覧
            if (shumokuList.SelectedItem == null)
            {
                // With no shumoku selected, both dependent combos are disabled and their item
                // sources are left as they were.
                kamokuList.IsEnabled = false;
                saimokuList.IsEnabled = false;
                return;
            }
            if (!string.IsNullOrEmpty((string)shumokuList.SelectedValue))
            {
                // Keeps only kamoku whose SHUMOKU_CD equals the selected shumoku, sorted by
                // DISP_NO; when the selected value is empty, the kamoku source is left unchanged.
                kamokuList.ItemsSource = MitPanel.BukenInitData.KamokuList.Where(kamoku => (string)shumokuList.SelectedValue == kamoku.SHUMOKU_CD).OrderBy(kamoku => kamoku.DISP_NO);
            }
            //細目一覧
            if (!string.IsNullOrEmpty(meisaiListEdit.KAMOKU_CD))
            {
                // Saimoku are filtered by the selected shumoku and the kamoku held in
                // meisaiListEdit, not by the kamoku combo's selection; an empty KAMOKU_CD leaves
                // the saimoku source unchanged.
                saimokuList.ItemsSource = MitPanel.BukenInitData.SaimokuList.Where(saimoku => (string)shumokuList.SelectedValue == saimoku.SHUMOKU_CD && meisaiListEdit.KAMOKU_CD == saimoku.KAMOKU_CD).OrderBy(saimoku => saimoku.DISP_NO);
            }
        }
        #endregion

        #region "各抽込コンボボックスの表示内容"

        /// <summary>
        /// 用途区分・施工区分コンボボックスの表示内容
        /// </summary>
        private void setYotoSekoKbnCombo()
        {
            String shumokuCD = string.Empty;
            String kamokuCD = string.Empty;

            //積算画面のallInfoから科目コードを取得
            var oyaUchiwake = MitPanel.MeisaiData.OyaUchiwakeList.First();
            shumokuCD = oyaUchiwake.SHUMOKU_CD;
            // The target detail row's kamoku takes precedence; the parent breakdown's kamoku is
            // used only when it is null, empty or whitespace.
            kamokuCD = targetMeisaiListData.KAMOKU_CD;

            //科目コードが空の時のみ、内訳情報から再度取得
            if (string.IsNullOrWhiteSpace(kamokuCD))
            {
                kamokuCD = oyaUchiwake.KAMOKU_CD;
            }
            // Both combos are looked up with the same shumoku and kamoku pair.
            yotoKubunList1.ItemsSource = MitPanel.SelectYotoRec(shumokuCD, kamokuCD);

            sekoKubunList1.ItemsSource = MitPanel.SelectSekoRec(shumokuCD, kamokuCD);
        }

        /// <summary>
        /// 工費明細の表示用リストを作成する
        /// </summary>
        /// <param name="kohiDetail">一時保存用工費明細リスト</param>
        /// <param name="meisaiDetail">一時保存用明細明細リスト</param>
        /// <param name="isReset">明細が仮明細の場合はtrue</param>
        private void setVmkohiList(
            IEnumerable<UdtIOKohiDetail> kohiDetail
            , IEnumerable<UdtIOMeisaiDetail> meisaiDetail
            , bool isReset)
        {
            // Each call rebuilds the view list from scratch, so earlier view rows are discarded.
            VmkohiList = new ObservableCollection<VmKohiDetail>();
            VmKohiDetail kohi;

            UdtIOMeisaiDetail mdetail;
            foreach (var item in kohiDetail)
            {
                kohi = new VmKohiDetail();
                kohi.BUKEN_NO = (int?)item.BUKEN_NO;
                kohi.MEISAI_NO = item.MEISAI_NO;
                kohi.KARI_MEISAI_NO = item.KARI_MEISAI_NO;
                // Rows match on the four-part key BUKEN_NO, MEISAI_NO, KARI_MEISAI_NO and
                // MOTO_TEI_KBN; if several match, the first one is used.
                mdetail = meisaiDetail
                            .Where(x => x.BUKEN_NO == item.BUKEN_NO &&
                                        x.MEISAI_NO == item.MEISAI_NO &&
                                        x.KARI_MEISAI_NO == item.KARI_MEISAI_NO &&
                                         x.MOTO_TEI_KBN == item.MOTO_TEI_KBN
                                        )
                            .FirstOrDefault();
                if (mdetail != null)
                {
                    // A differing BUGAKARI marks the screen as changed and enables the update and
                    // ok buttons; this method only sets these flags and never clears them.
                    if (item.BUGAKARI != mdetail.BUGAKARI)
                    {
                        updateChkFlg = true;
                        update.IsEnabled = true;
                        ok.IsEnabled = true;
                    }
                    // For example, with item BUGAKARI 2 and detail BUGAKARI 3, the flags are set
                    // either way; the reset case shows 2 and carries UPDATE_CD over, while the
                    // other case shows 3 and leaves UPDATE_CD unset.
                    if (isReset)
                    {
                        //数出基数が更新されるから仮明細は更新しない
                        kohi.BUGAKARI = item.BUGAKARI;

                        kohi.UPDATE_CD = item.UPDATE_CD;
                    }
                    else
                    {
                        kohi.BUGAKARI = mdetail.BUGAKARI;
                    }
                }
                else
                {
                    // With no matching detail row, the saved cost row's value is shown and the
                    // change flags stay untouched.
                    kohi.BUGAKARI = item.BUGAKARI;
                }
                // The remaining fields always come from the saved cost row, whichever branch chose
                // BUGAKARI.
                kohi.HASEI_SAKI_MEISAI_NO = (int?)item.HASEI_SAKI_MEISAI_NO;
                kohi.IKATSU_DISP_NO = item.IKATSU_DISP_NO;

                kohi.KOHI_KG = item.KOHI_KG;
                kohi.ROMU_TN = item.ROMU_TN;
                kohi.IKATSU_SHORI_NM = item.IKATSU_SHORI_NM;
                kohi.IKATSU_SHORI_NO = item.IKATSU_SHORI_NO;
                kohi.KOSU_SHUBETSU_CD = item.KOSU_SHUBETSU_CD;
                kohi.KOSU_SHUBETSU_NM = item.KOSU_SHUBETSU_NM;
                kohi.TEKIYO_CD = item.TEKIYO_CD;
                kohi.MEISHO_CD = item.MEISHO_CD;
                kohi.MOTO_TEI_KBN = item.MOTO_TEI_KBN;
                kohi.KOHI_NM = item.KOHI_NM;
                kohi.FUKUGO_TAISHOGAI_FLG = item.FUKUGO_TAISHOGAI_FLG;

                VmkohiList.Add(kohi);
            }
        }

        /// <summary>
        /// 工費明細の「工費種別」の連動を処理する
        /// </summary>
        /// <param name="vmKohi"></param>
        private void changeKosuShubetsuCodeAction(VmKohiDetail vmKohi)
        {

            VmKohiDetail kohi = null;
            // Takes the first view row whose KOSU_SHUBETSU_CD differs from vmKohi's code and gives
            // it that code, so at most one row changes; DefaultIfEmpty plus FirstOrDefault yields
            // null when every row already matches.
            kohi = VmkohiList
                .Where(kohiDetail => kohiDetail.KOSU_SHUBETSU_CD != vmKohi.KOSU_SHUBETSU_CD)
                .DefaultIfEmpty()
                .FirstOrDefault();

            if (kohi != null)
            {
                kohi.KOSU_SHUBETSU_CD = vmKohi.KOSU_SHUBETSU_CD;
            }

            // Collects edit rows with vmKohi's four-part key, skipping rows whose UPDATE_CD is
            // "D"; when none match, DefaultIfEmpty yields a single null element, which the inner
            // null check skips.
            var deleteKohiDetail = kohiDetailListEdit
                                   .Where(A => A.BUKEN_NO == vmKohi.BUKEN_NO &&
                                               A.MEISAI_NO == vmKohi.MEISAI_NO &&
                                               A.KARI_MEISAI_NO == vmKohi.KARI_MEISAI_NO &&
                                               A.MOTO_TEI_KBN == vmKohi.MOTO_TEI_KBN &&
                                               A.UPDATE_CD != "D")
                                   .DefaultIfEmpty();
            if (deleteKohiDetail != null)
            {
                foreach (var D in deleteKohiDetail)
                {
                    if (D != null)
                    {
                        // The code flows into each edit row, while the name, unit price, meisho,
                        // tekiyo and cost name flow back into vmKohi; when several rows match, the
                        // last row's values remain.
                        D.KOSU_SHUBETSU_CD = vmKohi.KOSU_SHUBETSU_CD;
                        vmKohi.KOSU_SHUBETSU_NM = D.KOSU_SHUBETSU_NM;
                        vmKohi.ROMU_TN = D.ROMU_TN;
                        vmKohi.MEISHO_CD = D.MEISHO_CD;
                        vmKohi.TEKIYO_CD = D.TEKIYO_CD;
                        vmKohi.KOHI_NM = D.KOHI_NM;
                    }
                }
            }
        }

        #endregion

        #region "抽込み対象行追加用メソッド"

        /// <summary>
        /// 見積情報の再取得
        /// </summary>
        public async Task<bool> ChangeDetailData(VmMeisaiCalc meisai, UdtIOMeisaiInf meisaiInfo)
        {
            // The screen shows the line and redraws itself (refreshScreen, .MeisaiListEditPropertyChanged).
            return await this.refreshScreen(meisai, meisaiInfo);
        }


        //端数処理切替対応
        /// <summary>
        /// 仕訳単価情報の再積算の為の金額情報の初期化
        /// </summary>
        private void resetKeisanClass()
        {
            // A new calculator and a new VmMeisaiCalc replace the old ones, so earlier amounts are
            // dropped; the calculator is then wired to the panel's init data, a new HasuKeisan,
            // the panel and this window.
            mitsumoriCalc = new E010_MitsumoriCalculate(false);
            kesanClass = new VmMeisaiCalc();
            mitsumoriCalc.MitsumoriInitData = MitPanel.MitsumoriInitData;
            mitsumoriCalc.BukenInitData = MitPanel.BukenInitData;
            mitsumoriCalc.HasuKeisan = new HasuKeisan();
            mitsumoriCalc.Panel = MitPanel;
            mitsumoriCalc.callWindow = this;
        }
        #endregion

        /// <summary>
        /// 外部明細から、仮明細一覧の情報を構築する
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtReadGaibuMeisaiDetailListRet> getGaibuMeisaiDetailKariMeisai()
        {
            // Select is deferred, so each result is built only when the sequence is enumerated,
            // reading meisaiCalcData as it is at that moment; one result is produced per external
            // detail row.
            return meisaiCalcData.GaibuMeisaiDetailList.Select(detail =>
            {
                var result = new UdtReadGaibuMeisaiDetailListRet();

                result.MEISAI_NO = (int?)detail.MEISAI_NO;
                result.MOTO_TEI_KBN = detail.MOTO_TEI_KBN;
                result.BUKEN_NO = detail.BUKEN_NO;

                // The provisional row is matched on BUKEN_NO, MEISAI_NO and KARI_MEISAI_NO only,
                // without MOTO_TEI_KBN.
                var kari = meisaiCalcData.MeisaiList.Where(x => x.BUKEN_NO == detail.BUKEN_NO &&
                                                                x.MEISAI_NO == detail.MEISAI_NO &&
                                                                x.KARI_MEISAI_NO == detail.KARI_MEISAI_NO)
                                                      .FirstOrDefault();

                //外部システム、外部部材を取っておく
                if (kari != null)
                {
                    result.TORIKOMI_GAIBU_SYSTEM_KBN = kari.TORIKOMI_GAIBU_SYSTEM_KBN;
                    // The system name is looked up in the generic name list of group 7000 by
                    // HANYO_MEISHO_KBN; when nothing matches, or no provisional row exists, the
                    // name stays unset.
                    var hanyoName = HanyoNameUtility.GetHanyoNameList(MitPanel.MitsumoriInitData.HanyoNameList, 7000, true).Where(x => result.TORIKOMI_GAIBU_SYSTEM_KBN == x.HANYO_MEISHO_KBN).FirstOrDefault();
                    if (hanyoName != null)
                    {
                        result.TORIKOMI_GAIBU_SYSTEM_NM = hanyoName.HANYO_NM;
                    }
                    result.TORIKOMI_GAIBU_BUZAI_CD = kari.TORIKOMI_GAIBU_BUZAI_CD;
                }

                result.KIGO_NM = detail.KIGO_NM;
                result.MEISAI_NM = detail.MEISAI_NM;
                // Tekiyo texts are joined in DISP_NO order with no separator, so "A" at 1 and "B"
                // at 2 give "AB", and no matching rows give an empty string.
                result.TEKIYO_NM = string.Join(
                                            "",
                                            meisaiCalcData.GaibuMeisaiTekiyoList
                                                          .Where(x => x.BUKEN_NO == detail.BUKEN_NO &&
                                                                      x.MEISAI_NO == detail.MEISAI_NO &&
                                                                      x.KARI_MEISAI_NO == detail.KARI_MEISAI_NO)
                                                          .OrderBy(x => x.DISP_NO)
                                                          .Select(x => x.TEKIYO_NM));

                // The remaining fields are copied straight from the external detail row.
                result.MEISAI_BIKO = detail.MEISAI_BIKO;
                result.TANI_CD = detail.TANI_CD;
                result.TANI_NM = detail.TANI_NM;
                result.MEISAI_SU = detail.MEISAI_SU;
                result.MEISAI_TN = detail.MEISAI_TN;
                result.MEISAI_KG = detail.MEISAI_KG;

                return result;
            });
        }
    }
}
