/*
 * Computes consumption-tax amounts for breakdown lines and writes them into the detail rows of tax
 * lines. A tax line taxes the live cost-type lines between it and the nearest live tax line above
 * it in display order. Their detail amounts are summed per MOTO_TEI_KBN, skipping rows flagged by
 * HAIJO_FLG, then multiplied by the property's tax rate and rounded by its rounding code.
 * shohizeiKeisan refreshes every detail of one tax line, and shohizeiKeisanByDetail refreshes the
 * single tax detail that one changed cost row affects; both hand the tax to reverseTanka to derive
 * a unit price before storing the amount. CalcShohizei applies only the rate and rounding to a
 * given amount.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 消費税計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="isNextFlg">連鎖的に呼びだすか否か</param>
        private void shohizeiKeisan(UdtIOUchiwakeInf udtInf, bool isNextFlg)
        {
            // Recomputes every detail row of one tax line. The target is udtInf when it is a live
            // tax line; otherwise it is the first live cost-type tax line by DISP_NO, and with
            // neither the method returns unchanged. When isNextFlg is set, the method chains one
            // more pass over that first tax line, and the chained pass runs with false, so it
            // stops there.
            if (!TateKeisanFlg) return;

            UdtIOUchiwakeInf udtShohizei = null;
            var list = from A in UchiwakeCalc.UchiwakeList
                       where A.UCHIWAKE_ZOKUSEI_KBN == 0 && A.SHOHIZEI_FLG == true && A.UPDATE_CD != "D"
                       select A;
            // DefaultIfEmpty(null).First() yields null rather than throwing when no live tax line
            // exists. defUdtInf is also the line used by the chained call at the end.
            var defUdtInf = list.OrderBy(A => A.DISP_NO).DefaultIfEmpty(null).First();

            if (udtInf.SHOHIZEI_FLG == true && udtInf.UPDATE_CD != "D")
            {
                udtShohizei = udtInf; //自行が消費税区分なら自行を消費税区分とする
            }
            else
            {
                udtShohizei = defUdtInf; //消費税区分が存在しない場合は,defUdtInf=null　
                if (udtShohizei == null) return;
            }

            //最小の消費税区分のdispno
            int? minDispNo = 0;
            var list2 = from A in UchiwakeCalc.UchiwakeList
                        where A.UCHIWAKE_ZOKUSEI_KBN == 0 && A.SHOHIZEI_FLG == true
                        where A.DISP_NO < udtShohizei.DISP_NO && A.UPDATE_CD != "D"
                        select A;
            // Ordered descending among live tax lines above udtShohizei, so this picks the
            // nearest one as the lower bound of the sum.
            var defUdtInf2 = list2.OrderByDescending(A => A.DISP_NO).DefaultIfEmpty(null).First();
            // minDispNo stays 0 when no tax line precedes the target, so the sum starts from the
            // top of the list. Example: live tax lines at 5 and 12, with the target at 12, give
            // rows with DISP_NO 6 to 11.
            if (defUdtInf2 != null) minDispNo = defUdtInf2.DISP_NO;

            // A missing rate makes every tax 0, and a missing rounding code falls back to 9.
            decimal shohizeiRt = BukenSetei.SHOHIZEI_RT ?? 0;
            var shohizeiMarumeKbn = BukenSetei.SHOHIZEI_MARUME_KBN ?? 9;

            // 消費税区分以外の概算原価.内訳数*単価を集計し消費税額を求める
            foreach (var udtDetail in getUchiwakeDetailList(udtShohizei.UCHIWAKE_NO, udtShohizei.KARI_UCHIWAKE_NO))
            {
                // Pairs each detail row with its breakdown line by UCHIWAKE_NO and
                // KARI_UCHIWAKE_NO, then keeps only rows whose line is live, cost-type and inside
                // the DISP_NO range, whose MOTO_TEI_KBN matches this tax detail and whose
                // HAIJO_FLG is not set. A null UCHIWAKE_KG counts as 0.
                var kingaku = UchiwakeCalc.UchiwakeDetailList
                    .SelectMany(A => UchiwakeCalc.UchiwakeList.Where(C => C.UCHIWAKE_NO == A.UCHIWAKE_NO && C.KARI_UCHIWAKE_NO == A.KARI_UCHIWAKE_NO), (A, B) => new { A, B })
                    .Where(x => x.B.UPDATE_CD != "D"//無効
                        //消費税直前に存在する内訳
                        && x.B.DISP_NO > minDispNo
                        && x.B.DISP_NO < udtShohizei.DISP_NO
                        //種別＝【原価】
                        && x.B.UCHIWAKE_ZOKUSEI_KBN == 0
                        //元帳区Ｂ＝内訳値集計区Ｂ
                        && x.A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                        && !x.A.HAIJO_FLG.GetValueOrDefault()
                    ).Select(x => x.A.UCHIWAKE_KG ?? 0).Sum();
                // Example: a sum of 12345 at a rate of 0.08 gives 987.6 before rounding. Codes 0,
                // 1 and 2 round it down, up or half-way with digit argument 0, code 9 rounds with
                // digit argument 4, and any other code leaves it unrounded.
                kingaku = kingaku * shohizeiRt;
                switch (shohizeiMarumeKbn)
                {
                    case 0://切捨て
                        kingaku = CommonUtility.EffectiveDigit(kingaku, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING_DOWN).Value;
                        break;
                    case 1://切上げ
                        kingaku = CommonUtility.EffectiveDigit(kingaku, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING_UP).Value;
                        break;
                    case 2://四捨五入
                        kingaku = CommonUtility.EffectiveDigit(kingaku, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING).Value;
                        break;
                    case 9://そのまま
                        kingaku = CommonUtility.EffectiveDigit(kingaku, 4, CommonUtility.EFFECTIVE_TYPE.ROUNDING).Value;
                        break;
                }
                //-(1)数量・単価が対応する行
                if (udtDetail.UCHIWAKE_KIN_UCHI_KBN != 0 && udtDetail.UCHIWAKE_KIN_UCHI_KBN != 6)
                {
                    // A tax detail whose UCHIWAKE_KIN_UCHI_KBN is neither 0 nor 6 is recorded with
                    // AddIgnoreList, switched to 0 and stripped of its unit-price formula before
                    // the unit price and amount are written below.
                    AddIgnoreList("UCHIWAKE_KIN_UCHI_KBN", udtDetail);
                    udtDetail.UCHIWAKE_KIN_UCHI_KBN = 0;
                    udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                }
                //-(2)単価と消費税額
                reverseTanka(udtShohizei, udtDetail, kingaku);
                //-(3)内訳金額
                SetDecimalValue(udtDetail, "UCHIWAKE_KG", kingaku);//内訳金額
            }

            //【再帰呼出】- 「単価*数量=金額」の整合確認で行う
            //-指示１ : 行を追加した場合は同じ計算を行うので不要
            //-指示２ : UIROOTで呼びだされた場合はcallbhでの再帰にまかせる
            if (isNextFlg && defUdtInf != null) shohizeiKeisan(defUdtInf, false);
        }

        /// <summary>
        /// Recomputes only the tax detail affected by one changed detail row. The row's line must
        /// be a cost-type, non-tax line; the tax line used is the first live tax line below it by
        /// DISP_NO, and its detail with the same MOTO_TEI_KBN is updated. Unlike shohizeiKeisan, it
        /// leaves UCHIWAKE_KIN_UCHI_KBN unchanged and chains no further call.
        /// </summary>
        private void shohizeiKeisanByDetail(UdtIOUchiwakeDetail udtDetail)
        {
            if (!TateKeisanFlg) return;

            var udtInf = getUchiwakeInf(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);
            if (udtInf.UCHIWAKE_ZOKUSEI_KBN != 0) return;
            if (udtInf.SHOHIZEI_FLG == true) return;

            var shohizeiInf = (from A in UchiwakeCalc.UchiwakeList
                               where A.UCHIWAKE_ZOKUSEI_KBN == 0 && A.SHOHIZEI_FLG == true
                               where A.DISP_NO > udtInf.DISP_NO && A.UPDATE_CD != "D"
                               select A).OrderBy(A => A.DISP_NO).DefaultIfEmpty(null).First();
            // A cost line with no live tax line after it is not taxed, so nothing is updated.
            if (shohizeiInf == null) return;

            var udtShohizei = getUchiwakeDetail(shohizeiInf.UCHIWAKE_NO, shohizeiInf.KARI_UCHIWAKE_NO, udtDetail.MOTO_TEI_KBN);
            // Example: with live tax lines at 4 and 9, a changed row at 6 updates the tax line at
            // 9 from rows 5 to 8.
            int? minDispNo = 0;//最小の消費税区分のdispno
            var list = from A in UchiwakeCalc.UchiwakeList
                       where A.UCHIWAKE_ZOKUSEI_KBN == 0 && A.SHOHIZEI_FLG == true
                       where A.DISP_NO < shohizeiInf.DISP_NO && A.UPDATE_CD != "D"
                       select A;
            // As in shohizeiKeisan, this uses the nearest live tax line above the target as the
            // lower bound. Cost rows between two tax lines are therefore taxed only by the later
            // one.
            var defUdtInf = list.OrderByDescending(A => A.DISP_NO).DefaultIfEmpty(null).First();
            if (defUdtInf != null) minDispNo = defUdtInf.DISP_NO;

            decimal shohizeiRt = BukenSetei.SHOHIZEI_RT ?? 0;
            var shohizeiMarumeKbn = BukenSetei.SHOHIZEI_MARUME_KBN ?? 9;
            // Uses the same sum, rate and rounding as shohizeiKeisan, limited to the MOTO_TEI_KBN
            // of the changed row.
            var kingaku = UchiwakeCalc.UchiwakeDetailList
                    .SelectMany(A => UchiwakeCalc.UchiwakeList.Where(C => C.UCHIWAKE_NO == A.UCHIWAKE_NO && C.KARI_UCHIWAKE_NO == A.KARI_UCHIWAKE_NO), (A, B) => new { A, B })
                    .Where(x => x.B.UPDATE_CD != "D"//無効
                        //消費税直前に存在する内訳
                        && x.B.DISP_NO > minDispNo
                        && x.B.DISP_NO < shohizeiInf.DISP_NO
                        //種別＝【原価】
                        && x.B.UCHIWAKE_ZOKUSEI_KBN == 0
                        //元帳区Ｂ＝内訳値集計区Ｂ
                        && x.A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                        && !x.A.HAIJO_FLG.GetValueOrDefault()
                    ).Select(x => x.A.UCHIWAKE_KG ?? 0).Sum();
            kingaku = kingaku * shohizeiRt;
            switch (shohizeiMarumeKbn)
            {
                case 0://切捨て
                    kingaku = CommonUtility.EffectiveDigit(kingaku, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING_DOWN).Value;
                    break;
                case 1://切上げ
                    kingaku = CommonUtility.EffectiveDigit(kingaku, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING_UP).Value;
                    break;
                case 2://四捨五入
                    kingaku = CommonUtility.EffectiveDigit(kingaku, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING).Value;
                    break;
                case 9://そのまま
                    kingaku = CommonUtility.EffectiveDigit(kingaku, 4, CommonUtility.EFFECTIVE_TYPE.ROUNDING).Value;
                    break;
            }
            //-単価と消費税額
            reverseTanka(shohizeiInf, udtShohizei, kingaku);
            //-内訳金額
            SetDecimalValue(udtShohizei, "UCHIWAKE_KG", kingaku);//内訳金額
        }

        /// <summary>
        /// 消費税額だけ計算する
        /// </summary>
        /// <param name="kingaku"></param>
        /// <returns></returns>
        public decimal CalcShohizei(decimal kingaku)
        {
            // Applies the property's rate and rounding code to the given amount with no breakdown
            // lookup and no writes. It also runs while TateKeisanFlg is false.
            decimal shohizeiRt = CnvDec(BukenSetei.SHOHIZEI_RT);
            var shohizeiMarumeKbn = BukenSetei.SHOHIZEI_MARUME_KBN ?? 9;
            kingaku = kingaku * shohizeiRt;
            // Rounding matches the two refresh methods: codes 0 to 2 use digit argument 0, code 9
            // uses 4, and any other code returns the unrounded product.
            switch (shohizeiMarumeKbn)
            {
                case 0://切捨て
                    kingaku = CommonUtility.EffectiveDigit(kingaku, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING_DOWN).Value;
                    break;
                case 1://切上げ
                    kingaku = CommonUtility.EffectiveDigit(kingaku, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING_UP).Value;
                    break;
                case 2://四捨五入
                    kingaku = CommonUtility.EffectiveDigit(kingaku, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING).Value;
                    break;
                case 9://そのまま
                    kingaku = CommonUtility.EffectiveDigit(kingaku, 4, CommonUtility.EFFECTIVE_TYPE.ROUNDING).Value;
                    break;
            }
            return kingaku;
        }

        /// <summary>
        /// 単価計算・または消費税額算出
        /// <para>kingakuは内訳金額、消費税区分以外</para>
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        /// <param name="kingaku">内訳金額</param>
        public void reverseTanka(UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail, decimal kingaku)
        {
            // Acts only on lines of ZOKUSEI_KBN 3 or 4, tax lines, and lines with KEISAN_KEIHI_KBN
            // 101 or 102; for any other line the detail is left unchanged. kingaku itself is not
            // stored here, so callers write it afterwards.
            decimal? suryo = CnvDec(udtDetail.UCHIWAKE_SU);
            decimal? tanka;
            //消費税が内訳区分か実行領域
            if (udtInf.UCHIWAKE_ZOKUSEI_KBN == 3 || udtInf.UCHIWAKE_ZOKUSEI_KBN == 4
                || udtInf.SHOHIZEI_FLG == true
                || udtInf.KEISAN_KEIHI_KBN == 101
                || udtInf.KEISAN_KEIHI_KBN == 102)
            {
                // Dividing by a zero quantity would throw, so both quantity and unit price are
                // cleared instead.
                if (suryo == 0)
                {
                    //-- 【内訳数】クリア
                    udtDetail.UCHIWAKE_SU = null;
                    //-- 【内訳単価】クリア
                    udtDetail.UCHIWAKE_TN = null;
                }
                else
                {
                    // Example: an amount of 988 over a quantity of 3 gives 329.333…, which is then
                    // passed through CnvDec and adjusted by the line's UCHIWAKE_TN_HASU_CHOSEI_CD.
                    tanka = kingaku / suryo;
                    tanka = CnvDec(tanka);//Ｆ５
                    tanka = HasuKeisan.AdjustNumeric(tanka, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD).Value;
                    // The unit price is recorded with AddIgnoreList and written only when it
                    // differs from the stored one, so an unchanged price causes no write.
                    if (udtDetail.UCHIWAKE_TN != tanka)
                    {
                        AddIgnoreList("UCHIWAKE_TN", udtDetail);
                        SetDecimalValue(udtDetail, "UCHIWAKE_TN", tanka);//内訳単価
                    }
                }
            }
        }
    }
}
