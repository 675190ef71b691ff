// Breakdown and detail reads for display (uchiwakeSelect, meisaiSelect).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using DRAWING = System.Drawing;
using USER_CONST = K_ESCOMPASS_CLIENT_LIB.Constant;
using USER_UTIL = K_ESCOMPASS_CLIENT_LIB.Utility;
using USER_DO = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using SHORI_MODE = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE;
using MEISAI_DETAIL_YOUSHIKI = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MEISAI_DETAIL_YOUSHIKI;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// Loads the breakdown level, keeps its original lists, attaches change handlers to the
        /// parent data and builds a fresh breakdown calculator. It then records the pre-edit total
        /// per cost kind and runs the distribution and rate steps. False means the fetch failed or
        /// the parent breakdown list came back empty.
        /// </summary>
        private async Task<bool> uchiwakeSelect(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsUchiwakeSelect info)
        {
            var wsData = await this.getUchiwakeDataAsync(info);

            if (wsData == null)
            {
                // 内訳情報の取得に失敗しました。
                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 読んだ内訳の元データ（階層金額の計算前の値、meisaiSelect の明細の元データと同じく）
            this.originalUchiwakeKihon = CommonUtility.DeepCopy(wsData.UchiwakeList);
            this.originalUchiwakeDetail = CommonUtility.DeepCopy(wsData.UchiwakeDetailList);

            // 「見積内訳訂正保留備考」データを「内訳情報」に格納する
            this.setUchiwakeDALRIVOBiko(wsData);

            // 補てん内訳データを更新対象から外す
            this.removeSpareUchiwakeData(wsData);

            // A null parent list skips the handler wiring, while an empty one stops the load with
            // a warning. Only the first parent breakdown gets uchiwakeInf_PropertyChanged, but
            // every parent detail gets uchiwakeDetail_PropertyChanged.
            if (wsData.OyaUchiwakeList != null)
            {

                if (wsData.OyaUchiwakeList.Count() == 0)
                {
                    // データが存在しない
                    MessageBox.Show(this.Win, Message.IE010_061, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                var uchiwakeInf = wsData.OyaUchiwakeList.First();
                uchiwakeInf.PropertyChanged += this.uchiwakeInf_PropertyChanged;
                foreach (var uchiwakeDetail in wsData.OyaUchiwakeDetailList)
                {
                    uchiwakeDetail.PropertyChanged += this.uchiwakeDetail_PropertyChanged;
                }
            }

            // The property handler is attached only under the E010_MITUMORI_BUKEN option.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.E010_MITUMORI_BUKEN)
            {
                this.BukenInfo.PropertyChanged += this.bukenInf_PropertyChanged;
            }

            // delEventVmCalc runs on both current calculators before new ones are assigned; the
            // detail calculator is then set to null because this is the breakdown level.
            this.delEventVmCalc(this.MitsumoriCalc.UchiwakeCalc);
            this.delEventVmCalc(this.MitsumoriCalc.MeisaiCalc);

            // DISP_NO is numbered from 1 in list order (before the calculator's edit handlers are attached, so loading marks no row), matching the position shown to the user.
            for (int i = 0; i < wsData.UchiwakeList.Count(); i++)
            {
                wsData.UchiwakeList.ElementAt(i).DISP_NO = i + 1;
            }

            // 詳細ペインで表示している全科目分の値を「見積試算クラス」に設定する
            this.MitsumoriCalc.UchiwakeCalc = new VmUchiwakeCalc(wsData);

            // A missing level list becomes an empty list rather than null.
            if (wsData.UchiwakeKaiList != null)
            {
                this.MitsumoriCalc.KaiList = wsData.UchiwakeKaiList.ToList();
            }
            else
            {
                this.MitsumoriCalc.KaiList = new List<UdtUchiwakemeisaiKaiJugde>();
            }
            this.MitsumoriCalc.RomuList = wsData.UchiwakeRomuFlgList;
            this.MitsumoriCalc.MeisaiCalc = null;

            // The update flags are reset, so loading itself counts as no change.
            this.MitsumoriCalc.DataUpdateFlg = false;
            this.MitsumoriCalc.TekiyoUpdateFlg = false;

            this.MitsumoriCalc.KaiDeleteFlg = false;

            // 試算ペインに情報を設定する。
            Parallel.Invoke(
                new Action(() => this.MitsumoriCalc.CalcOriginalUchiwakeList()),
                new Action(() => this.MitsumoriCalc.CalcOriginalUchiwakeKaiList()),
                new Action(() => this.MitsumoriCalc.CalcOriginalUchiwakeRomuList()));

            // Parallel.Invoke returns only after all three original calculations finish. The
            // detail originals are null because no detail is loaded at this level.
            this.MitsumoriCalc.OriginalUchiwakeKihon = originalUchiwakeKihon;
            this.MitsumoriCalc.OriginalUchiwakeDetail = originalUchiwakeDetail;
            this.MitsumoriCalc.OriginalMeisaiKihon = null;
            this.MitsumoriCalc.OriginalMeisaiDetail = null;

            // With no multiplier rows, each entry of MototeiList gets multiplier 1; for example,
            // two cost kinds give two entries of 1. Otherwise null multipliers are filled through
            // CnvDec and the rows are keyed by MOTO_TEI_KBN. ToDictionary and Add both throw on a
            // duplicate key.
            if (wsData.OyaBaisuList.Count() == 0)
            {
                this.oyaUchiwakeBaisu = new Dictionary<int?, UdtUchiwakeMeisaiBaisu>();
                foreach (var mototeiKin in this.ViewModel.MototeiList)
                {
                    this.oyaUchiwakeBaisu.Add(mototeiKin.HANYO_MEISHO_KBN, new UdtUchiwakeMeisaiBaisu() { UCHIWAKE_BAISU = 1 });
                }
            }
            else
            {
                foreach (UdtUchiwakeMeisaiBaisu baisu in wsData.OyaBaisuList.Where(A => !A.UCHIWAKE_BAISU.HasValue).ToArray())
                {
                    baisu.UCHIWAKE_BAISU = this.MitsumoriCalc.CnvDec(baisu.UCHIWAKE_BAISU);
                }

                this.oyaUchiwakeBaisu = wsData.OyaBaisuList.ToDictionary(a => a.MOTO_TEI_KBN, a => a);
            }

            // The detail multipliers are emptied because no detail level is loaded.
            this.oyaMeisaiBaisu.Clear();

            // Each old total is the hierarchy amount computed from the original lists plus that
            // kind's discount. For example, a hierarchy amount of 1000 and NEBIKI_KG of 50 give
            // 1050.
            this.OldKingaku = new Dictionary<int?, USER_DO.TotalKingaku>();

            {
                foreach (var mototeiKin in this.ViewModel.MototeiList)
                {
                    USER_DO.TotalKingaku oldKin = new USER_DO.TotalKingaku();
                    oldKin.MototeiKbn = mototeiKin.HANYO_MEISHO_KBN;
                    oldKin.Kingaku = this.MitsumoriCalc.GetUchiwakeKaisoKingaku(this.originalUchiwakeKihon, this.originalUchiwakeDetail, oldKin.MototeiKbn);

                    // 値引金額
                    // 内訳情報の親科目及び補助科目に該当する値引き額を取得する

                    decimal? sum;

                    if (wsData.OyaUchiwakeDetailList != null)
                    {
                        // DefaultIfEmpty yields null when no detail matches this kind, so the
                        // discount adds nothing via CnvDec. Only the first matching row's discount
                        // is taken, as the header shows that row's discount.
                        sum = wsData.OyaUchiwakeDetailList.Where(A => A.MOTO_TEI_KBN == oldKin.MototeiKbn).Select(A => A.NEBIKI_KG).DefaultIfEmpty().First();
                    }
                    else
                    {
                        // Without parent details, the discount is read from BukenSeteiDetailDic by
                        // cost kind instead.
                        sum = this.BukenSeteiDetailDic[oldKin.MototeiKbn].NEBIKI_KG;
                    }

                    oldKin.Kingaku += this.MitsumoriCalc.CnvDec(sum);


                    // Add throws if MototeiList repeats a cost kind.
                    this.OldKingaku.Add(oldKin.MototeiKbn, oldKin);
                }

                // The multipliers and old totals must be in MitsumoriCalc before
                // TateKeisanAllUchiwake runs. DataUpdateFlg is cleared again after that call, so
                // the load ends with it false.
                this.MitsumoriCalc.OyaUchiwakeBaisu = this.oyaUchiwakeBaisu;
                // 値引額をプロパティに渡し、DBに計算前の値を格納する（見積保存処理で利用）
                this.MitsumoriCalc.OldKingaku = this.OldKingaku;
                // 行間接分配処理(親)
                this.MitsumoriCalc.TateKeisanAllUchiwake();

                this.MitsumoriCalc.DataUpdateFlg = false;

                // 掛率算出
                if (this.ShoriMode == SHORI_MODE.GYOUSHABETSU)
                {
                    // GYOUSHABETSU mode sets the GYO_1 and GYO_2 patterns; every other mode sets
                    // GRP_1 and GRP_2.
                    this.setKaisoKei(PATTERN.GYO_1);
                    this.setKaisoKei(PATTERN.GYO_2);
                }
                else
                {
                    this.setKaisoKei(PATTERN.GRP_1);
                    this.setKaisoKei(PATTERN.GRP_2);
                }
                // 【原価・値引】が有効か
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.E010_GENKA_NEBIKI)
                {
                    // The pre-discount cost and discount subtotal are set only under the
                    // E010_GENKA_NEBIKI option.
                    this.setGenkaNebikimae();
                    this.setNebikiShokei();
                }
            }
            return true;
        }

        /// <summary>
        /// Loads one breakdown's details, keeps the original detail lists, and builds the breakdown
        /// calculator from the row whose OYAKAMOKU_SARYO matches uchiwakeInf. It then picks the
        /// detail format from which amount lists have rows and sets up the survey-sheet controls.
        /// False only on a failed fetch.
        /// </summary>
        private async Task<bool> meisaiSelect(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiSelect info
            , K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOUchiwakeInf uchiwakeInf
            , IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf> originalMeisaiKihon)
        {

            var wsData = await this.getMeisaiDataAsync(info);

            if (wsData == null)
            {
                // 内訳情報の取得に失敗しました。
                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 元データを別々に非同期でディープコピーする
            Parallel.Invoke(
                 () =>
                 {
                     // Each copy goes to its own field, and Parallel.Invoke returns only when all
                     // three are done.
                     this.originalMeisaiKihon = CommonUtility.DeepCopy(wsData.MeisaiList);
                 },
                 () =>
                 {
                     this.originalMeisaiDetail = USER_DO.CopyMeisaiDetailByTask(wsData.MeisaiDetailList);
                 },
                  () =>
                  {
                      this.originalMeisaiTekiyo = USER_DO.CopyMeisaiTekiyoByTask(wsData.MeisaiTekiyoList);
                  });

            // The handlers are released from both current calculators before they are replaced.
            this.delEventVmCalc(this.MitsumoriCalc.UchiwakeCalc);
            this.delEventVmCalc(this.MitsumoriCalc.MeisaiCalc);

            // 明細に紐付いた内訳情報を、見積試算に渡す。
            // ※行間接、科目間接、純間接額が紐付いている。
            this.MitsumoriCalc.UchiwakeCalc = new VmUchiwakeCalc(wsData.UchiwakeList.First(A => A.OYAKAMOKU_SARYO == uchiwakeInf.OYAKAMOKU_SARYO));


            // First throws if no breakdown row matches OYAKAMOKU_SARYO. For format 2 the first
            // non-empty list wins, in the order detail, then fukakin, then kin; if all three are
            // empty, yousikimeisai keeps its previous value.
            if (wsData.UchiwakeList.First(A => A.OYAKAMOKU_SARYO == uchiwakeInf.OYAKAMOKU_SARYO).YOUSHIKI_KBN == 2)
            {
                if (wsData.MeisaiDetailList.Count() > 0)
                {
                    this.yousikimeisai = MEISAI_DETAIL_YOUSHIKI.KAIHEI;
                }
                else if (wsData.MeisaiFukakinList.Count() > 0)
                {
                    this.yousikimeisai = MEISAI_DETAIL_YOUSHIKI.K14_KAIHEI;
                }
                else if (wsData.MeisaikinList.Count() > 0)
                {
                    this.yousikimeisai = MEISAI_DETAIL_YOUSHIKI.K14;
                }
            }
            else
            {
                if (wsData.MeisaiDetailList.Count() > 0)
                {
                    this.yousikimeisai = MEISAI_DETAIL_YOUSHIKI.KAIHEI;

                    // Union with { null } leaves a single element only when every KAIHEN_KB is
                    // null. For example, [null, null] gives [null], length 1, so K14 is chosen;
                    // [5, null] gives [5, null], length 2, so KAIHEI stays.
                    if (wsData.MeisaiDetailList.Select(A => A.KAIHEN_KB).Union(new decimal?[] { null }).ToArray().Length == 1)
                    {
                        this.yousikimeisai = MEISAI_DETAIL_YOUSHIKI.K14;
                    }
                }
                else if (wsData.MeisaiFukakinList.Count() > 0)
                {
                    this.yousikimeisai = MEISAI_DETAIL_YOUSHIKI.K14_KAIHEI;

                    // The same all-null test, applied to the fukakin rows.
                    if (wsData.MeisaiFukakinList.Select(A => A.KAIHEN_KB).Union(new decimal?[] { null }).ToArray().Length == 1)
                    {
                        this.yousikimeisai = MEISAI_DETAIL_YOUSHIKI.K14;
                    }
                }
                else
                {
                    // If the kin list is empty too, yousikimeisai keeps its previous value.
                    if (wsData.MeisaikinList.Count() > 0)
                    {
                        this.yousikimeisai = MEISAI_DETAIL_YOUSHIKI.K14;
                    }
                }
            }

            // Only the first kin, tax and bulk rows are used, and First throws if the tax or bulk
            // list is empty. With no kin rows, MeisaiCalc is not reassigned here.
            if (wsData.MeisaikinList.Count() > 0)
            {
                this.MitsumoriCalc.MeisaiCalc = new VmMeisaiCalc(wsData.MeisaikinList.First());

                // 課税・非課税一覧を取得して見積試算に設定する。
                this.MitsumoriCalc.MeisaiCalc.MeisaiKazei = wsData.MeisaiKazeiList.First();

                this.MitsumoriCalc.MeisaiCalc.Hokatsu = wsData.HokatuList.First();
            }

            // The view model lists are copied into MitsumoriCalc, and the flags are reset so the
            // load is not counted as an edit.
            this.MitsumoriCalc.ShainSelTaishou = this.ViewModel.ShainSelTaishou;
            this.MitsumoriCalc.ShokanKikanList = this.ViewModel.ShokanKikanList;
            this.MitsumoriCalc.DataUpdateFlg = false;
            this.MitsumoriCalc.TekiyoUpdateFlg = false;

            // 調査票作成機能
            if (this.TyousahyouMode)
            {
                // 選択状態変更ラベル値設定
                this.lblSelectStatus.Text = Display.UDO_LABEL_CHOICEN_N;
                // 選択機能ボタン変更値設定
                this.btn004.Text = Display.LBL_SELECT_CANCEL;
                // In survey mode the select-cancel button and status label are shown. Otherwise
                // only the label is hidden, and btn004 is left as it was.
                this.btn004.Visibility = Visibility.Visible;
                // 選択状態ラベル更新
                this.lblSelectStatus.Visibility = Visibility.Visible;
            }
            else
            {
                // 選択状態ラベル更新
                this.lblSelectStatus.Visibility = Visibility.Hidden;
            }

            // 指定した「明細」に紐づく「明細摘要」を取得し調査票（２）を作成する
            this.GetHanteiTekiyoList();

            // True once the survey tekiyo list has been built; after a successful fetch no path
            // returns false.
            return true;
        }
    }
}
