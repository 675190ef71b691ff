/*
 * Recalculates unit prices in an estimate from the amounts of child rows, and changes the amount
 * classes of parent rows once they have children. RenewOyaTanka and RenewOyaKinKbn start from
 * OyaUchiwakeKihon: UCHIWAKE_SHUBETSU_KBN 0 works on the meisai rows in MeisaiCalc.MeisaiList and
 * 3 works on the uchiwake rows in UchiwakeCalc.UchiwakeList. Child rows are counted by parent
 * number, leaving out rows whose UPDATE_CD is "D". The price methods take the child sum
 * SHITA_SUM_KG, add NEBIKI_KG, round it and write it through SetDecimalValue. The ReCalcTanka
 * overloads do nothing while SuspendTankaSet is set, and otherwise let only some amount classes
 * through to the calculation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積り金額計算
    /// </summary>
    public partial class E010_MitsumoriCalculate : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// 親内訳に対して、明細の元定区分で抽出した特定以外の見積額合計を返す（内訳のみ）OPC12
        /// </summary>
        /// <param name="infList">明細内訳情報リスト</param>
        /// <param name="detailList">明細内訳詳細情報リスト</param>
        /// <param name="oyaNo">親内訳番号</param>
        /// <param name="oyaKariNo">親仮内訳番号</param>
        /// <param name="mototeiKBn">元定区分</param>
        /// <returns>特定以外の見積額</returns>
        public decimal GetZeigakuGokei_OPC12(IEnumerable<UdtIOMeisaiInf> infList, IEnumerable<UdtIOMeisaiDetail> detailList, long? oyaNo, long? oyaKariNo, int? mototeiKBn)
        {
            // Pairs each detail with its info row by the (MEISAI_NO, KARI_MEISAI_NO) pair, so a
            // detail with no info row drops out. Anonymous-type keys compare field by field, so
            // two null KARI_MEISAI_NO values match. Only rows of the given MOTO_TEI_KBN count,
            // with neither side deleted, HAIJO_FLG not set (null counts as not set),
            // MEISAI_ZOKUSEI_KBN 0 and both parent numbers equal. If no row is left, Sum returns
            // 0.
            var returnZeigaku_OPC12 = detailList.Join(infList, A=> new{A.MEISAI_NO, A.KARI_MEISAI_NO},B => new{B.MEISAI_NO,B.KARI_MEISAI_NO},(A,B) => new { A, B})
                                                .Where(a => a.A.MOTO_TEI_KBN == mototeiKBn 
                                                && a.A.UPDATE_CD != "D" 
                                                && (!(a.A.HAIJO_FLG ?? false))
                                                && a.B.MEISAI_ZOKUSEI_KBN == 0
                                                && a.B.OYA_MEISAI_NO == oyaNo && a.B.OYA_KARI_MEISAI_NO == oyaKariNo
                                                && a.B.UPDATE_CD != "D"
                                                ).Select(a => CnvDec(a.A.ZEIGAKU_KG))
                                                .Sum();
            return returnZeigaku_OPC12;
        }

        /// <summary>
        /// Rebuilds one meisai detail's SHITA_SUM_KG from its child rows, then derives its price
        /// from that sum. It is called from RenewOyaMeisaiTanka once per detail.
        /// </summary>
        private void renewTankaFromKai(UdtIOMeisaiDetail udtDetail)
        {
            UdtIOMeisaiInf udtInf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            if (isCalcMeisaiTanka(udtInf) == false)
            {
                return;
            }

            // Classes 0, 1, 2 and 5 take no sum from children, so SHITA_SUM_KG is zeroed and no
            // price is computed.
            switch (udtDetail.MEISAI_KIN_UCHI_KBN)
            {
                case 0:
                case 1:
                case 2:
                case 5:
                    udtDetail.SHITA_SUM_KG = 0;
                    return;
                default:
                    break;
            }

            // This count checks only UPDATE_CD. Unlike CountChildMeisai, it also includes inserted
            // rows that have KARAGYO_FLG set. With no children, the existing sum and price stay as
            // they are.
            int kaiCnt = MeisaiCalc.MeisaiList.Where(A => A.OYA_MEISAI_NO == udtDetail.MEISAI_NO && A.OYA_KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO && A.UPDATE_CD != "D").Count();
            if (kaiCnt == 0)
            {
                return;
            }

            // SHITA_SUM_KG must be set before the switch below, because CalcTankaByNebiki and the
            // accessory calculation read it.
            udtDetail.SHITA_SUM_KG = GetMeisaiKaisoKingaku(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO, udtDetail.MOTO_TEI_KBN);

            // Class 6 keeps the new sum but not a new price. Classes 12 and 14 use the accessory
            // calculation, and every other class uses the discount calculation.
            switch (udtDetail.MEISAI_KIN_UCHI_KBN)
            { 
                case 6:
                    return;
                case 12:
                case 14:
                    // 付属品内訳
                    calcTankaByFuzokuGosei(udtInf, udtDetail);
                    break;
                default:
                    CalcTankaByNebiki(udtDetail);
                    break;
            }
        }

        /// <summary>
        /// 親内訳・親明細の単価を再計算する
        /// </summary>
        /// <param name="meisaiNo">明細番号</param>
        /// <param name="kariMeisaiNo">仮明細番号</param>
        public void RenewOyaTanka(long? meisaiNo, long? kariMeisaiNo)
        {
            // Without a parent uchiwake there is no type to branch on, so nothing is done.
            if (OyaUchiwakeKihon == null)
            {
                return;
            }

            int kaiCount = 0;
            // Type 0 with a meisai number hands the work to RenewOyaMeisaiTanka. Type 0 without
            // one counts the top-level meisai rows, whose parent numbers are both null. Type 3
            // counts the uchiwake children of the parent, and any other type stops here.
            switch (OyaUchiwakeKihon.UCHIWAKE_SHUBETSU_KBN)
	        {
                case 0: 
                    if(meisaiNo != null || kariMeisaiNo != null)
                    {
                        // 明細子カウントあり
                        this.RenewOyaMeisaiTanka(meisaiNo, kariMeisaiNo);
                        return;
                    }
                    else
                    {
                        // 明細子カウントなし
                        kaiCount = CountChildMeisai(null, null);
                    }
                    break;
                case 3: 
                    // 内訳子カウントあり
                    kaiCount = CountChildUchiwake(OyaUchiwakeKihon.UCHIWAKE_NO); 
                    break;
	            default:
                    return;
            }

            // With no child rows, the parent's classes and prices are left unchanged.
            if (kaiCount == 0)
            {
                return;
            }

            // For each parent detail, classes 0, 2 and 5 are turned into a child-derived class: 7
            // for type 0 and 3 for type 3. The total for that detail's MOTO_TEI_KBN is then
            // written back to the parent.
            foreach (UdtIOUchiwakeDetail detail in OyaUchiwakeDetail)
            {
                switch (detail.UCHIWAKE_KIN_UCHI_KBN)
                {
                    case 0:
                    case 2:
                    case 5:
                        if (OyaUchiwakeKihon.UCHIWAKE_SHUBETSU_KBN == 0)
                        {
                            // 内訳型の場合は内訳情報へ反映させて登録時に内訳を作成する
                            detail.UCHIWAKE_KIN_UCHI_KBN = 7;
                        }
                        else if (OyaUchiwakeKihon.UCHIWAKE_SHUBETSU_KBN == 3)
                        {
                            // テクノ型の場合はテクノ明細情報へ反映させて登録時にテクノ明細を作成する
                            detail.UCHIWAKE_KIN_UCHI_KBN = 3;
                        }
                        // The class no longer holds a value typed in or given by a formula, so the
                        // stored formula is dropped.
                        detail.UCHIWAKE_TN_KEISANSHIKI = null;
                        break;
                    default:
                        break;
                }

                decimal udtTotal;
                // DATA_KBN tells setOyaTankaUchiwake whether the total came from meisai details
                // (type 0) or uchiwake details (type 3).
                switch (OyaUchiwakeKihon.UCHIWAKE_SHUBETSU_KBN)
	            {
                    case 0:
                        // 親内訳
                        udtTotal = GetMeisaiDetailTotal(detail.MOTO_TEI_KBN);
                        // 親明細の見積単価（内訳）更新
                        setOyaTankaUchiwake(detail.MOTO_TEI_KBN, udtTotal, E010_MitsumoriCommon.DATA_KBN.MEISAI);
		                break;
                    case 3:
                        // 親テクノ明細
                        udtTotal = GetUchiwakeDetailTotal(detail.MOTO_TEI_KBN);
                        // 親明細の見積単価（内訳）更新
                        setOyaTankaUchiwake(detail.MOTO_TEI_KBN, udtTotal, E010_MitsumoriCommon.DATA_KBN.UCHIWAKE);
                        break;
                    default:
                        break;                        
	            }
            }
        }

        /// <summary>
        /// Only a meisai that has counted children gets its details reclassified and repriced.
        /// </summary>
        private void RenewOyaMeisaiTanka(long? meisaiNo, long? kariMeisaiNo)
        {
            int kaiCount = CountChildMeisai(meisaiNo, kariMeisaiNo);
            if (kaiCount == 0)
            {
                return;
            }

            IEnumerable<UdtIOMeisaiDetail> list = getMeisaiDetailList(meisaiNo, kariMeisaiNo);
            foreach (UdtIOMeisaiDetail detail in list)
            {
                // Classes 0, 1, 2 and 5 become 3 with the formula cleared. Because of this,
                // renewTankaFromKai no longer zeroes their sum and does recompute them. Class 6
                // details are skipped entirely.
                switch (detail.MEISAI_KIN_UCHI_KBN)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 5:
                        detail.MEISAI_KIN_UCHI_KBN = 3;
                        detail.MEISAI_TN_KEISANSHIKI = null;
                        break;
                    case 6:
                        continue;
                    default:
                        break;
                }

                renewTankaFromKai(detail);
            }
        }

        /// <summary>
        /// 親金額区分を再計算する
        /// </summary>
        /// <param name="meisaiNo">明細番号</param>
        /// <param name="kariMeisaiNo">仮明細番号</param>
        public void RenewOyaKinKbn(long? meisaiNo, long? kariMeisaiNo)
        {
            // Does the same reclassification as the price-renewal methods, but without counting
            // children or recomputing any amount. If a meisai number is given, the details of that
            // meisai are changed. Otherwise the details of the parent uchiwake are changed.
            if (meisaiNo != null || kariMeisaiNo != null)
            {
                IEnumerable<UdtIOMeisaiDetail> list = getMeisaiDetailList(meisaiNo, kariMeisaiNo);
                foreach (UdtIOMeisaiDetail detail in list)
                {
                    switch (detail.MEISAI_KIN_UCHI_KBN)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 5:
                            detail.MEISAI_KIN_UCHI_KBN = 3;
                            detail.MEISAI_TN_KEISANSHIKI = null;
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (OyaUchiwakeKihon != null)
            { 
                // The new class depends on the parent type: 7 for 0 and 3 for 3. For any other
                // type the class stays as it is, but the formula is still cleared.
                foreach (UdtIOUchiwakeDetail detail in OyaUchiwakeDetail)
                {
                    switch (detail.UCHIWAKE_KIN_UCHI_KBN)
                    {
                        case 0:
                        case 2:
                        case 5:
                            switch (OyaUchiwakeKihon.UCHIWAKE_SHUBETSU_KBN)
                            {
                                case 0:
                                    // 内訳型
                                    detail.UCHIWAKE_KIN_UCHI_KBN = 7;
                                    break;
                                case 3:
                                    // テクノ型
                                    detail.UCHIWAKE_KIN_UCHI_KBN = 3;
                                    break;
                                default:
                                    break;
                            }
                            detail.UCHIWAKE_TN_KEISANSHIKI = null;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 子を持つ親内訳の場合の内訳子の数を取得する
        /// </summary>
        /// <param name="uchiwakeNo">内訳番号</param>
        /// <returns>子の数</returns>
        public int CountChildUchiwake(long? uchiwakeNo)
        {
            // A row is counted when it is not deleted, points at this parent, and is not both
            // newly inserted ("I") and marked with KARAGYO_FLG. A null flag counts as false.
            // Passing null counts the rows whose parent number is null.
            var count = UchiwakeCalc.UchiwakeList.Where(A => A.UPDATE_CD != "D" && A.OYA_UCHIWAKE_NO == uchiwakeNo &&
                                            (A.UPDATE_CD != "I" || !(A.KARAGYO_FLG ?? false))).Count();
            return count;
        }

        /// <summary>
        /// 子を持つ親明細の場合の明細子の数を取得する
        /// </summary>
        /// <param name="meisaiNo">明細番号</param>
        /// <param name="kariMeisaiNo">仮明細番号</param>
        /// <returns>子の数</returns>
        public int CountChildMeisai(long? meisaiNo, long? kariMeisaiNo)
        {
            // Both parent fields must equal the arguments. So (null, null) counts the top-level
            // meisai rows, as RenewOyaTanka uses it.
            var count = MeisaiCalc.MeisaiList.Where(A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == meisaiNo && A.OYA_KARI_MEISAI_NO == kariMeisaiNo &&
                                                    (A.UPDATE_CD != "I" || !(A.KARAGYO_FLG ?? false))).Count();
            return count;
        }
                
        /// <summary>
        /// Computes a parent uchiwake price from the total of all child rows with the detail's
        /// MOTO_TEI_KBN. The attribute and class checks apply only when the parent has a real or
        /// temporary number.
        /// </summary>
        private void calcOyaTankaByNebiki(UdtIOUchiwakeDetail udtDetail)
        {
            UdtIOUchiwakeInf udtOyaInf = OyaUchiwakeKihon;

            if (udtOyaInf.UCHIWAKE_NO != null || udtOyaInf.KARI_UCHIWAKE_NO != null)
            {
                switch (udtOyaInf.UCHIWAKE_ZOKUSEI_KBN)
                {
                    case 0:
                    case 1:
                    case 2:
                        break;
                    default:
                        return;
                }
                switch (udtDetail.UCHIWAKE_KIN_UCHI_KBN)
                {
                    case 0:
                    case 2:
                    case 5:
                    case 9:
                    case 12:
                    case 14:
                        return;
                    default:
                        break;
                }
            }

            decimal? sumAmount = 0;
            switch (udtOyaInf.UCHIWAKE_SHUBETSU_KBN)
            {
                case 0:
                    // 親内訳
                    sumAmount = GetMeisaiDetailTotal(udtDetail.MOTO_TEI_KBN);
                    break;
                case 3:
                    // 親テクノ明細
                    sumAmount = GetUchiwakeDetailTotal(udtDetail.MOTO_TEI_KBN);
                    break;
                default:
                    break;
            }
            sumAmount = CnvDec(sumAmount);
            // A zero total gets no NEBIKI_KG added, so the price stays 0. A total of 1000 with
            // NEBIKI_KG 200 gives 1200 before rounding.
            if ((sumAmount != 0) || sumAmount == null)
            {
                // 合計がゼロ以外の場合は値引額を加算
                sumAmount = sumAmount + CnvDec(udtDetail.NEBIKI_KG);
            }

            // 端数調整
            sumAmount = HasuKeisan.AdjustNumeric(sumAmount, udtOyaInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
            // 小数位
            sumAmount = CommonUtility.EffectiveDigit(sumAmount, 4, CommonUtility.EFFECTIVE_TYPE.BANKERS_CEIL);

            // 内訳・テクノ明細単価
            SetDecimalValue(udtDetail, "UCHIWAKE_TN", sumAmount);
        }

        /// <summary>
        /// 減額がされた場合、単価を計算する（仕切合計を更新）
        /// </summary>
        /// <param name="udtDetail">内訳詳細情報</param>
        public void ReCalcTanka(UdtIOUchiwakeDetail udtDetail)
        {
            // While SuspendTankaSet is true, price updates are held back entirely.
            if (SuspendTankaSet)
            {
                return;
            }

            // These classes keep their uchiwake price as it is; only the remaining classes are
            // recomputed from the child sum and discount.
            switch (udtDetail.UCHIWAKE_KIN_UCHI_KBN)
            {
                case 0:
                case 2:
                case 5:
                case 9:
                case 12:
                case 14:
                    return;
                default:
                    break;
            }

            CalcTankaByNebiki(udtDetail);
        }

        /// <summary>
        /// 減額がされた場合、単価を計算する（仕切合計を更新）
        /// </summary>
        /// <param name="udtDetail">明細詳細情報</param>
        public void ReCalcTanka(UdtIOMeisaiDetail udtDetail)
        {
            if (SuspendTankaSet)
            {
                return;
            }

            // Meisai classes 12 and 14 are priced by the accessory calculation instead of the
            // discount formula. Classes 0, 1, 2, 5, 6 and 9 are left alone.
            switch (udtDetail.MEISAI_KIN_UCHI_KBN)
	        {
                case 0:
                case 1:
                case 2:
                case 5:
                case 6:
                case 9:
                    return;
                case 12:
                case 14:
                    calcTankaByFuzokuGosei(udtDetail);
                    return;
		        default:
                    break;
	        }

            CalcTankaByNebiki(udtDetail);
        }

        /// <summary>
        /// 減額がされた場合、内訳単価を計算する（仕切合計を更新）
        /// </summary>
        /// <param name="udtDetail">内訳詳細情報</param>
        public void CalcTankaByNebiki(UdtIOUchiwakeDetail udtDetail)
        {
            // Only uchiwake whose attribute is 0, 1 or 2 get a computed price.
            UdtIOUchiwakeInf udtInf = getUchiwakeInf(udtDetail.UCHIWAKE_NO, udtDetail.KARI_UCHIWAKE_NO);

            switch (udtInf.UCHIWAKE_ZOKUSEI_KBN)
            {
                case 0:
                case 1:
                case 2:
                    break;
                default:
                    return;
            }

            switch (udtDetail.UCHIWAKE_KIN_UCHI_KBN)
            {
                case 0:
                case 2:
                case 5:
                case 6:
                case 9:
                case 12:
                case 14:
                    return;
                default:
                    break;
            }

            // The price is SHITA_SUM_KG plus NEBIKI_KG. It is rounded with the info row's
            // UCHIWAKE_TN_HASU_CHOSEI_CD, then cut to 4 decimal places with BANKERS_CEIL. A zero
            // sum stays zero and gets no discount.
            decimal? wkTnGokei = CnvDec(udtDetail.SHITA_SUM_KG);
            if ((wkTnGokei != 0) || wkTnGokei == null)
            {
                // 合計がゼロ以外の場合は値引額を加算
                wkTnGokei = wkTnGokei + CnvDec(udtDetail.NEBIKI_KG);
            }

            // 端数調整
            wkTnGokei = HasuKeisan.AdjustNumeric(wkTnGokei, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);

            // 小数位
            wkTnGokei = CommonUtility.EffectiveDigit(wkTnGokei, 4, CommonUtility.EFFECTIVE_TYPE.BANKERS_CEIL).Value;

            // If the estimate setting for this MOTO_TEI_KBN has DEFAULT_TN_MOTO_TEI_KBN set and
            // the detail's price is still null, the price stays null instead of taking the
            // computed value.
            UdtIOBukenSeteiDetail bukenSetei = BukenInitData.BukenSeteiDetail
                .Where(x => x.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).FirstOrDefault();
            if (bukenSetei != null && !udtDetail.UCHIWAKE_TN.HasValue && bukenSetei.DEFAULT_TN_MOTO_TEI_KBN != null)
            {
                return;
            }
            else
            {
                // 内訳単価
                SetDecimalValue(udtDetail, "UCHIWAKE_TN", wkTnGokei);
            }
        }

        /// <summary>
        /// 減額がされた場合、単価を計算する（仕切合計を更新）
        /// </summary>
        /// <param name="udtDetail">明細詳細情報</param>
        public void CalcTankaByNebiki(UdtIOMeisaiDetail udtDetail)
        {
            // Checks the meisai attribute through isCalcMeisaiTanka, then skips classes whose
            // price does not come from the child sum.
            UdtIOMeisaiInf udtInf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);

            if (isCalcMeisaiTanka(udtInf) == false)
            {
                return;
            }

            switch (udtDetail.MEISAI_KIN_UCHI_KBN)
	        {
                case 0:
                case 1:
                case 2:
                case 5:
                case 6:
                case 12:
                case 14:
                    return;
                default:
                    break;
	        }

            decimal? wkTnGokei = CnvDec(udtDetail.SHITA_SUM_KG);
            // The sum is divided by BESHI_BUNBO_TANI_SU only when that count is nonzero, so a zero
            // count keeps the whole sum. Rounding comes before the discount is added. With sum
            // 1000, count 4 and NEBIKI_KG 50, the result is 250, rounded per HASU_CHOSEI_CD, then
            // 300.
            decimal? suCalc = CnvDec(udtDetail.BESHI_BUNBO_TANI_SU);

            if ((suCalc != 0) || suCalc == null)
            {
                wkTnGokei = wkTnGokei / suCalc;
            }
            wkTnGokei = HasuKeisan.AdjustNumeric(wkTnGokei, udtInf.HASU_CHOSEI_CD);

            if ((wkTnGokei != 0) || wkTnGokei == null)
            {
                // 合計がゼロ以外の場合は値引額を加算
                wkTnGokei = wkTnGokei + CnvDec(udtDetail.NEBIKI_KG);
            }

            // 明細単価
            SetDecimalValue(udtDetail, "MEISAI_TN", wkTnGokei);
        }

        /// <summary>
        /// 明細・内訳の数量、単位変更時の単価計算
        /// </summary>
        /// <param name="udtDetail">明細詳細情報</param>
        private void caclTankaByTaniSuryo(UdtIOMeisaiDetail udtDetail)
        {
            // Reprices a meisai detail after its quantity or unit changes. Classes 12 and 14 are
            // sent to the accessory calculation, and the remaining eligible classes go to
            // CalcTankaByNebiki.
            var udtInf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);

            if (isCalcMeisaiTanka(udtInf) == false)
            {
                return;
            }

            switch (udtDetail.MEISAI_KIN_UCHI_KBN)
            {
                case 0:
                case 1:
                case 2:
                case 5:
                case 6:
                    return;
                case 12:
                case 14:
                    // 付属品内訳
                    calcTankaByFuzokuGosei(udtInf, udtDetail);
                    return;
                default:
                    break;
            }

            this.CalcTankaByNebiki(udtDetail);
        }

        /// <summary>
        /// 明細単価を計算する明細属性か判定する
        /// </summary>
        /// <param name="udtInf">明細情報</param>
        /// <returns>計算対象の場合はtrue</returns>
        private bool isCalcMeisaiTanka(UdtIOMeisaiInf udtInf)
        {
            // Meisai attributes 0, 1 and 2 are priced. Every other attribute makes the callers
            // return without changing anything.
            switch (udtInf.MEISAI_ZOKUSEI_KBN)
            {
                case 0:
                case 1:
                case 2:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 付属品内訳単価を計算する
        /// </summary>
        /// <param name="udtDetail">明細詳細情報</param>
        private void calcTankaByFuzokuGosei(UdtIOMeisaiDetail udtDetail)
        {
            // Looks up the detail's info row by its number pair so that callers holding only the
            // detail can use the two-argument overload.
            UdtIOMeisaiInf udtInf = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
            calcTankaByFuzokuGosei(udtInf, udtDetail);
        }
    }
}
