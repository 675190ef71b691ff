/*
 * Recomputes estimate figures in two areas: a detail's unit price and amount from its attached
 * subtotal, and the vertical totals that follow a changed row. Rows come in two parallel shapes,
 * Uchiwake rows in UchiwakeCalc.UchiwakeList and Meisai rows in MeisaiCalc.MeisaiList, and each
 * total method has one overload per shape. A change to a kind-0 row goes through tateKeisanAll,
 * which runs tateKeisan for kind 3 and then kind 4. tateKeisan finds the nearest total row of that
 * kind below by DISP_NO and passes it to tateKeisanByDetail. When a row's kind changes,
 * tateKeisanByChgZokusei, gated by TateKeisanFlg, refreshes the row and then the totals below it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        #region 計算
        // 附属の値が変更された時、明細単価 <- 明細数量 / 下掛け < - 数量 + 値引き、明細金額
        private void calcTankaByFuzokuGosei(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // Rows for which isCalcMeisaiTanka is false keep their price and amount untouched.
            if (!isCalcMeisaiTanka(udtInf))
            {
                return;
            }
            decimal? kiliA = CnvDec(udtDetail.SHITA_SUM_KG);
            decimal? tani_su = null;

            // A null or zero BESHI_BUNBO_TANI_SU leaves the subtotal undivided, which also avoids
            // a DivideByZeroException.
            if (udtDetail.BESHI_BUNBO_TANI_SU.HasValue &&
                udtDetail.BESHI_BUNBO_TANI_SU != 0)
            {
                kiliA /= udtDetail.BESHI_BUNBO_TANI_SU.Value;
            }

            // 明細金額計算
            decimal maisu = CnvDec(udtDetail.MEISAI_SU);
            // With a zero count there is nothing to divide by, so the price is the adjusted
            // subtotal and the amount is copied from MEISAI_SU instead of being multiplied.
            if (maisu == 0)
            {
                // NEBIKI_KG is added only to a nonzero price, so a zero price stays zero rather
                // than taking on the discount alone.
                if (kiliA != 0)
                {
                    kiliA += CnvDec(udtDetail.NEBIKI_KG);
                }
                // 小数点以下調整
                kiliA = HasuKeisan.AdjustNumeric(kiliA, udtInf.HASU_CHOSEI_CD);
                tani_su = udtDetail.MEISAI_SU;
            }
            else
            {
                // Example, leaving rounding aside: SHITA_SUM_KG 1200 with BESHI_BUNBO_TANI_SU 2
                // gives 600, divided by MEISAI_SU 3 gives 200, and NEBIKI_KG -10 makes the price
                // 190.
                kiliA /= maisu;
                if (kiliA != 0)
                {
                    kiliA += CnvDec(udtDetail.NEBIKI_KG);
                }
                // 小数点以下調整
                kiliA = HasuKeisan.AdjustNumeric(kiliA, udtInf.HASU_CHOSEI_CD);

                // Continuing the example, the amount is 3 × 190 = 570. It is computed from the
                // already rounded price.
                tani_su = maisu * kiliA;
                // The amount uses KIN_HASU_CHOSEI_CD, separate from the HASU_CHOSEI_CD used for
                // the price.
                tani_su = HasuKeisan.AdjustNumeric(tani_su, udtInf.KIN_HASU_CHOSEI_CD);
            }

            if (udtDetail.MEISAI_TN != kiliA)
            {
                // 明細単価の変更で下掛が再計算計算完了を後で受けた際に、明細金額がロールバックしてしまう為、
                // 一旦sendListに毎入れて且つuchiwakeList記録用の値が空にしておき
                // 次の計算後の値がsendListに受け取ったら、正しいのロールバック値はそこから取得するように工夫しました
                AddIgnoreList("MEISAI_TN", udtDetail);
                SetDecimalValue(udtDetail, "MEISAI_TN", kiliA);
            }
            // The amount is written on every call that passes the guard, whether it changed or
            // not, and without the ignore-list step used for the price.
            SetDecimalValue(udtDetail, "MEISAI_KG", tani_su);
        }

        #endregion

        #region 縦計算
        /// <summary>
        /// Returns the category 1070 entries ordered by HANYO_MEISHO_KBN. tateKeisan matches each
        /// HANYO_MEISHO_KBN against a row's KEI_KBN, so this order is the order in which kind-3
        /// totals are recalculated.
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> getKeiList()
        {
            IEnumerable<UdtHanyoNameRet> ret = MitsumoriInitData.HanyoNameList
                .Where(A => A.CATEGORY_NO == 1070)
                .OrderBy(A => A.HANYO_MEISHO_KBN)
                .ToList();
            return ret;
        }

        /// <summary>
        /// 一行対象の単位の縦計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void tateKeisanAll(UdtIOUchiwakeDetail udtDetail)
        {
            UdtIOUchiwakeInf udtInf = getUchiwakeInf(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);
            // 見積書の場合
            int? kbn = udtInf.UCHIWAKE_ZOKUSEI_KBN;
            // Only kind-0 rows propagate. A null kind also returns here, because a lifted
            // comparison of null with 0 is not equal.
            if (kbn != 0)// (見積書)
            {
                return;
            }

            // Kind-3 totals are refreshed before the kind-4 total.
            tateKeisan(udtInf, udtDetail, 3);
            tateKeisan(udtInf, udtDetail, 4);
        }

        /// <summary>
        /// 一行対象の単位の縦計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void tateKeisanAll(UdtIOMeisaiDetail udtDetail)
        {
            UdtIOMeisaiInf udtInf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            // 見積書の場合
            int? kbn = udtInf.MEISAI_ZOKUSEI_KBN;
            if (kbn != 0)// (見積書)
            {
                return;
            }

            tateKeisan(udtInf, udtDetail, 3);
            tateKeisan(udtInf, udtDetail, 4);
        }


        /// <summary>
        /// 縦計算
        /// </summary>
        /// <param name="udt"></param>
        private void tateKeisan(UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail, int? keiZokusei)
        {
            // The changed detail's MOTO_TEI_KBN selects which detail of the target total row is
            // recalculated.
            int? motoTeiKbn = udtDetail.MOTO_TEI_KBN;
            UdtIOUchiwakeInf udt = null;
            UdtIOUchiwakeDetail udtDetailNext = null;
            switch (keiZokusei)
            {
                case 3: // 通常計・経済計
                    IEnumerable<UdtHanyoNameRet> keiList = getKeiList();

                    // Each KEI_KBN gets at most one target, the first matching total below the
                    // changed row. A KEI_KBN with no such row is skipped.
                    foreach (var kei in keiList)
                    {
                        // The search spans the whole UchiwakeList, unlike the Meisai overload,
                        // which stays within one parent. DefaultIfEmpty(null).First() yields null
                        // instead of throwing when nothing matches.
                        udt = UchiwakeCalc.UchiwakeList
                                .Where(A => A.UCHIWAKE_ZOKUSEI_KBN == keiZokusei &&
                                            A.KEI_KBN == kei.HANYO_MEISHO_KBN &&
                                            A.DISP_NO > udtInf.DISP_NO)
                                .OrderBy(A => A.DISP_NO)
                                .DefaultIfEmpty(null).First();
                        if (udt != null)
                        {
                            udtDetailNext = getUchiwakeDetail(udt.UCHIWAKE_NO, udt.KARI_UCHIWAKE_NO, motoTeiKbn);
                            tateKeisanByDetail(udt, udtDetailNext, keiZokusei);
                        }
                    }
                    break;
                case 4: // さ6計
                    // Only the single nearest kind-4 row below is updated. With none, the method
                    // returns.
                    udt = UchiwakeCalc.UchiwakeList
                            .Where(A => A.UCHIWAKE_ZOKUSEI_KBN == keiZokusei &&
                                        A.DISP_NO > udtInf.DISP_NO)
                            .OrderBy(A => A.DISP_NO)
                            .DefaultIfEmpty(null).First();
                    if (udt == null)
                    {
                        return;
                    }
                    udtDetailNext = getUchiwakeDetail(udt.UCHIWAKE_NO, udt.KARI_UCHIWAKE_NO, motoTeiKbn);
                    tateKeisanByDetail(udt, udtDetailNext, keiZokusei);
                    break;
            }
        }

        /// <summary>
        /// 縦計算
        /// </summary>
        /// <param name="udt"></param>
        private void tateKeisan(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail, int? keiZokusei)
        {
            int? motoTeiKbn = udtDetail.MOTO_TEI_KBN;
            UdtIOMeisaiInf udt = null;
            UdtIOMeisaiDetail udtDetailNext = null;
            switch (keiZokusei)
            {
                case 3: // 通常計・経済計
                    IEnumerable<UdtHanyoNameRet> keiList = getKeiList();

                    foreach (var kei in keiList)
                    {
                        // Matching also requires the same OYA_MEISAI_NO and OYA_KARI_MEISAI_NO
                        // pair, so totals under other parents are never touched.
                        udt = MeisaiCalc.MeisaiList
                                .Where(A => A.MEISAI_ZOKUSEI_KBN == keiZokusei &&
                                            A.KEI_KBN == kei.HANYO_MEISHO_KBN &&
                                            A.OYA_MEISAI_NO == udtInf.OYA_MEISAI_NO &&
                                            A.OYA_KARI_MEISAI_NO == udtInf.OYA_KARI_MEISAI_NO &&
                                            A.DISP_NO > udtInf.DISP_NO)
                                .OrderBy(A => A.DISP_NO)
                                .DefaultIfEmpty(null).First();
                        if (udt != null)
                        {
                            udtDetailNext = getMeisaiDetail(udt.MEISAI_NO, udt.KARI_MEISAI_NO, motoTeiKbn);
                            tateKeisanByDetail(udt, udtDetailNext, keiZokusei);
                        }
                    }
                    break;
                case 4: // さ6計
                    udt = MeisaiCalc.MeisaiList
                            .Where(A => A.MEISAI_ZOKUSEI_KBN == keiZokusei &&
                                        A.OYA_MEISAI_NO == udtInf.OYA_MEISAI_NO &&
                                        A.OYA_KARI_MEISAI_NO == udtInf.OYA_KARI_MEISAI_NO &&
                                        A.DISP_NO > udtInf.DISP_NO)
                            .OrderBy(A => A.DISP_NO)
                            .DefaultIfEmpty(null).First();
                    if (udt == null)
                    {
                        return;
                    }
                    udtDetailNext = getMeisaiDetail(udt.MEISAI_NO, udt.KARI_MEISAI_NO, motoTeiKbn);
                    tateKeisanByDetail(udt, udtDetailNext, keiZokusei);
                    break;
            }
        }

        #endregion

        #region 縦計算後処理
        /// <summary>
        /// Runs after an Uchiwake row's kind changes. Unlike the Meisai overload, it first runs
        /// ShohizeiKeisanAll, GenbaKanriKeisanAll and ShokeihiKeisanAll once, and only then walks
        /// the row's details.
        /// </summary>
        private void tateKeisanByChgZokusei(UdtIOUchiwakeInf udtInf)
        {
            if (!TateKeisanFlg)
            {
                return;
            }

            ShohizeiKeisanAll();
            GenbaKanriKeisanAll();
            ShokeihiKeisanAll();

            IEnumerable<UdtIOUchiwakeDetail> udtDetailList = getUchiwakeDetailList(udtInf.UCHIWAKE_NO, udtInf.KARI_UCHIWAKE_NO);
            foreach (var udtDetail in udtDetailList)
            {
                // A row that is now kind 3 or 4 is itself recalculated as a total for each detail
                // before the totals below it are refreshed. Other kinds skip straight to
                // propagation.
                switch (udtInf.UCHIWAKE_ZOKUSEI_KBN)
                {
                    case 3: // 通常計・経済計
                    case 4: // さ6計
                        tateKeisanByDetail(udtInf, udtDetail, udtInf.UCHIWAKE_ZOKUSEI_KBN);
                        break;
                }
                // Propagation runs for every detail whatever the row's new kind, so totals below
                // are refreshed even when the row has just stopped being a total.
                tateKeisan(udtInf, udtDetail, 3);
                tateKeisan(udtInf, udtDetail, 4);
            }
        }

        /// <summary>
        /// Same per-detail sequence as the Uchiwake overload: recalculate the row itself if it is
        /// kind 3 or 4, then refresh the kind-3 and kind-4 totals below within the same parent.
        /// </summary>
        private void tateKeisanByChgZokusei(UdtIOMeisaiInf udtInf)
        {
            if (!TateKeisanFlg)
            {
                return;
            }

            IEnumerable<UdtIOMeisaiDetail> udtDetailList = getMeisaiDetailList(udtInf.MEISAI_NO, udtInf.KARI_MEISAI_NO);
            foreach (var udtDetail in udtDetailList)
            {
                switch (udtInf.MEISAI_ZOKUSEI_KBN)
                {
                    case 3: // 通常計・経済計
                    case 4: // さ6計
                        tateKeisanByDetail(udtInf, udtDetail, udtInf.MEISAI_ZOKUSEI_KBN);
                        break;
                }
                tateKeisan(udtInf, udtDetail, 3);
                tateKeisan(udtInf, udtDetail, 4);
            }
        }
        #endregion
    }
}
