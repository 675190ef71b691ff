/*
 * Recomputes the linked unit prices and rates of a preliminary-estimate comparison row. It does
 * this once for UdtIOMeisaiDetail rows and again, with the same formulas, for category-level
 * UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet rows. Forward methods take the expense-inclusive
 * price as vendor price times expense rate, then derive the desired and assessed prices from it,
 * so the expense-inclusive step must run first, as updateKeihiKiboSatei orders it; reverse methods
 * divide a price back into its rate. A null or zero rate is filled from the record
 * GetShitamitsumoriGyosha returns for the row's MOTO_TEI_KBN, else set to 1, and written back to
 * the row. When a reverse step or the assessed-price step really changes a value, the row is added
 * to the collection named after the opposite calculation, and amount methods multiply a
 * comparison-base quantity by a unit price into a view slot picked by MOTO_TEI_KBN.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 業者比較等 下見積 連動設定コントロール
    /// </summary>
    public partial class E010_ShitaMitsumoriControl
    {
        /// <summary>
        /// 経費込み,希望,査定金額更新
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void updateKeihiKiboSatei(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            //経費込み単価を更新
            setKeihikomiTanka(udtInf, udtDetail);

            //希望単価を更新
            setKiboTanka(udtInf, udtDetail);

            //査定単価を更新
            setSateiTanka(udtInf, udtDetail);
        }

        /// <summary>
        /// 希望金額更新
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void updateKibo(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            //希望単価を更新
            setKiboTanka(udtInf, udtDetail);
        }

        /// <summary>
        /// 査定金額更新
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void updateSatei(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            //査定単価を更新
            setSateiTanka(udtInf, udtDetail);
        }

        #region 経費込み単価

        /// <summary>
        /// 経費込み単価計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKeihikomiTanka(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // Vendor price times resolved expense rate, e.g. GYOSHA_TN 1000 with KEIHI_RT 1.1
            // gives 1100 before rounding; a null GYOSHA_TN counts as 0 and gives 0.
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            // getKeihiRt may store a fallback rate in KEIHI_RT, so this call can change the row
            // even before KEIHIKOMI_TN is set.
            decimal keihiRt = getKeihiRt(udtDetail);
            decimal calc = gyoshaTn * keihiRt;

            // Stored on every call with no change check; outside KPCA the desired and assessed
            // prices read this stored value, so it must be current before setKiboTanka and
            // setSateiTanka run.
            udtDetail.KEIHIKOMI_TN = HasuKeisan.AdjustNumeric(calc,KenchikuSimulationHasuChoseiCode);
        }

        /// <summary>
        /// 経費率取得を行う
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        private decimal getKeihiRt(UdtIOMeisaiDetail udtDetail)
        {
            // Returns the row's expense rate, filling KEIHI_RT when it is null or 0. The returned
            // value is never 0: a nonzero stored rate is returned as is, otherwise a nonzero
            // lookup value or 1 is used, and the row keeps it so later calls skip the lookup.
            decimal keihiRt = CnvDec(udtDetail.KEIHI_RT);

            if (keihiRt == 0)
            {
                //リンクテーブルから取得
                UdtShitamitsumoriGyoshaInf shitamitsuGyosha = GetShitamitsumoriGyosha(udtDetail.MOTO_TEI_KBN);
                if (shitamitsuGyosha != null)
                {
                    // The null test matters because a null decimal? compares unequal to 0 and
                    // would otherwise be copied in as the rate.
                    if (shitamitsuGyosha.KEIHI_RT != null && shitamitsuGyosha.KEIHI_RT != 0)
                    {
                        udtDetail.KEIHI_RT = shitamitsuGyosha.KEIHI_RT;
                    }
                    else
                    {
                        //業者テーブル側の値が見つからないか0だったら、経費率1とする
                        udtDetail.KEIHI_RT = 1;
                    }
                }
                else
                {
                    //見つからなかったら、経費率1とする
                    udtDetail.KEIHI_RT = 1;
                }
                // Re-read from the row so the returned value is exactly what was just stored.
                keihiRt = CnvDec(udtDetail.KEIHI_RT);
            }
            return keihiRt;
        }

        /// <summary>
        /// 経費率計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void setKeihiRt(UdtIOMeisaiDetail udtDetail)
        {
            // Reverse of setKeihikomiTanka: KEIHI_RT becomes KEIHIKOMI_TN / GYOSHA_TN, e.g. 1100 /
            // 1000 = 1.1, passed through CommonUtility.EffectiveDigit with a digit count of 4.
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            // A null or zero vendor price would divide by zero, so the stored rate is left
            // untouched.
            if (gyoshaTn == 0) return;
            decimal? keihiRt = CommonUtility.EffectiveDigit((keihikominTn / gyoshaTn), 4, CommonUtility.EFFECTIVE_TYPE.NONE);

            // Turns a null result into 0 so the comparison below always has a value.
            keihiRt = CnvDec(keihiRt);
            // Compared as decimal?, so a null stored rate always counts as a change; an equal rate
            // leaves both the row and the collection untouched.
            if(udtDetail.KEIHI_RT != keihiRt)
            {
                // The row is recorded before its rate is overwritten, and only when the rate
                // really differs.
                setKeihikomiTankaCancel.Add(udtDetail);
                udtDetail.KEIHI_RT = keihiRt;
            }
        }
        #endregion

        #region 希望単価・掛率

        /// <summary>
        /// 希望単価計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKiboTanka(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // Desired price is the expense-inclusive price times the desired rate, e.g.
            // KEIHIKOMI_TN 1100 with KIBO_KAKE_RT 0.9 gives 990 before rounding; KEIHIKOMI_TN is
            // used as stored, not recomputed.
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            decimal kiboKakeRt = CnvDec(udtDetail.KIBO_KAKE_RT);
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            // Called in both modes, so a missing KEIHI_RT is filled on the row even when the
            // non-KPCA formula ignores keihiRt.
            decimal keihiRt = getKeihiRt(udtDetail);

            // Same fallback as getKeihiRt, applied to KIBO_KAKE_RT: the nonzero lookup value,
            // otherwise 1, stored on the row.
            if (kiboKakeRt == 0)
            {
                UdtShitamitsumoriGyoshaInf shitamitsuGyosha = GetShitamitsumoriGyosha(udtDetail.MOTO_TEI_KBN);
                if (shitamitsuGyosha != null)
                {
                    if (shitamitsuGyosha.KIBO_KAKE_RT != null && shitamitsuGyosha.KIBO_KAKE_RT != 0)
                    {
                        udtDetail.KIBO_KAKE_RT = shitamitsuGyosha.KIBO_KAKE_RT;
                    }
                    else
                    {
                        //業者テーブル側の値が見つからないか0だったら、希望掛率1とする
                        udtDetail.KIBO_KAKE_RT = 1;
                    }
                }
                else
                {
                    //見つからなかったら、希望掛率1とする
                    udtDetail.KIBO_KAKE_RT = 1;
                }
                kiboKakeRt = CnvDec(udtDetail.KIBO_KAKE_RT);
            }

            decimal calc;
            // OptionCode is read from the running App on each call. KPCA multiplies from the
            // vendor price and rounds once, e.g. 1000 × 1.1 × 0.9 = 990; otherwise the already
            // rounded KEIHIKOMI_TN is multiplied, so the two can differ when that rounding moved
            // the value.
            if ( ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPCA)
            {
                calc = gyoshaTn * keihiRt * kiboKakeRt;
            }
            else
            {
                calc = keihikominTn * kiboKakeRt;
            }

            // Stored on every call; unlike SATEI_TN there is no change check and no collection
            // entry.
            udtDetail.KIBO_TN = HasuKeisan.AdjustNumeric(calc, KenchikuSimulationHasuChoseiCode);
        }

        /// <summary>
        /// 希望掛率計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void setKiboKakeRt(UdtIOMeisaiDetail udtDetail)
        {
            // Reverse of setKiboTanka: KIBO_KAKE_RT is KIBO_TN divided by the same base
            // setKiboTanka multiplies, e.g. 990 / 1100 = 0.9 outside KPCA.
            decimal kiboTn = CnvDec(udtDetail.KIBO_TN);
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            // Runs before the branch, so KEIHI_RT may be filled on the row even when the non-KPCA
            // branch does not use it.
            decimal keihiRt = getKeihiRt(udtDetail);
            decimal? kiboKakeRt;

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPCA)
            {
                // A zero divisor returns with KIBO_KAKE_RT unchanged rather than failing.
                if (gyoshaTn == 0 || keihiRt == 0) return;
                kiboKakeRt = CommonUtility.EffectiveDigit(kiboTn / (gyoshaTn * keihiRt), 4, CommonUtility.EFFECTIVE_TYPE.NONE);
            }
            else
            {
                // A null or zero KEIHIKOMI_TN also leaves the rate as it was.
                if (keihikominTn == 0) return;
                kiboKakeRt = CommonUtility.EffectiveDigit((kiboTn / keihikominTn), 4, CommonUtility.EFFECTIVE_TYPE.NONE);
            }
            kiboKakeRt = CnvDec(kiboKakeRt);
            // Only a real change records the row in setKiboTankaCancel and overwrites the rate; a
            // null stored rate counts as changed.
            if (udtDetail.KIBO_KAKE_RT != kiboKakeRt)
            {
                setKiboTankaCancel.Add(udtDetail);
                udtDetail.KIBO_KAKE_RT = kiboKakeRt;
            }
        }
        #endregion

        #region 査定単価　査定掛率

        /// <summary>
        /// 査定単価計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setSateiTanka(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // Assessed price, built like the desired price but with SATEI_KAKE_RT, e.g.
            // KEIHIKOMI_TN 1100 × 0.95 = 1045 before rounding.
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            decimal sateiKakeRt = CnvDec(udtDetail.SATEI_KAKE_RT);
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            decimal keihiRt = getKeihiRt(udtDetail);

            // Null or zero SATEI_KAKE_RT gets the nonzero lookup value or 1, stored on the row
            // before use.
            if (sateiKakeRt == 0)
            {
                var shitamitsuGyosha = GetShitamitsumoriGyosha(udtDetail.MOTO_TEI_KBN);
                if (shitamitsuGyosha != null)
                {
                    if (shitamitsuGyosha.SATEI_KAKE_RT != null && shitamitsuGyosha.SATEI_KAKE_RT != 0)
                    {
                        udtDetail.SATEI_KAKE_RT = shitamitsuGyosha.SATEI_KAKE_RT;
                    }
                    else
                    {
                        //業者テーブル側の値が見つからないか0だったら、査定掛率1とする
                        udtDetail.SATEI_KAKE_RT = 1;
                    }
                }
                else
                {
                    //見つからなかったら、査定掛率1とする
                    udtDetail.SATEI_KAKE_RT = 1;
                }
                sateiKakeRt = CnvDec(udtDetail.SATEI_KAKE_RT);
            }

            decimal? calcTanka;
            // KPCA rounds with the row's own SATEI_TN_HASU_CHOSEI_CD, the other branch with
            // KenchikuSimulationHasuChoseiCode, so equal products can round differently per mode.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPCA)
            {
                calcTanka = HasuKeisan.AdjustNumeric(gyoshaTn * keihiRt * sateiKakeRt, udtDetail.SATEI_TN_HASU_CHOSEI_CD);
            }
            else
            {
                calcTanka = HasuKeisan.AdjustNumeric(keihikominTn * sateiKakeRt, KenchikuSimulationHasuChoseiCode);
            }

            // SATEI_TN is rewritten only when the rounded value differs, and the row is added to
            // setSateiKakeRtCancel before the overwrite.
            if (udtDetail.SATEI_TN != calcTanka)
            {
                setSateiKakeRtCancel.Add(udtDetail);
                udtDetail.SATEI_TN = calcTanka;
            }
        }

        /// <summary>
        /// 査定掛率計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void setSateiKakeRt(UdtIOMeisaiDetail udtDetail)
        {
            // Reverse of setSateiTanka: SATEI_TN divided by its base, e.g. 1045 / 1100 = 0.95
            // outside KPCA.
            decimal sateiTn = CnvDec(udtDetail.SATEI_TN);
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            // Runs before the early returns below, so KEIHI_RT may be filled even when the rate is
            // not recalculated.
            decimal keihiRt = getKeihiRt(udtDetail);

            // A null or zero assessed price keeps the existing SATEI_KAKE_RT instead of setting it
            // to 0.
            if (sateiTn == 0) return;

            decimal? sateiKakeRt;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPCA)
            {
                // Zero divisor in KPCA mode: return with the rate unchanged.
                if (gyoshaTn == 0 || keihiRt == 0) return;
                sateiKakeRt = CommonUtility.EffectiveDigit(sateiTn / (gyoshaTn * keihiRt), 4, CommonUtility.EFFECTIVE_TYPE.NONE);
            }
            else
            {
                // Zero or null KEIHIKOMI_TN outside KPCA: same early return.
                if (keihikominTn == 0) return;
                sateiKakeRt = CommonUtility.EffectiveDigit((sateiTn / keihikominTn), 4, CommonUtility.EFFECTIVE_TYPE.NONE);
            }

            sateiKakeRt = CnvDec(sateiKakeRt);
            // Only a real change records the row in setSateiTankaCancel and overwrites the rate.
            if (udtDetail.SATEI_KAKE_RT != sateiKakeRt)
            {
                setSateiTankaCancel.Add(udtDetail);
                udtDetail.SATEI_KAKE_RT = sateiKakeRt;
            }

        }

        #endregion

        #region 総合計（PERLS側で合致率・差額設定を行うテーブルの算出）
        /// <summary>
        /// 査定金額計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setSateiKingaku(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // 行選択された行の VmShitaMitsumoriMeisaiView から比較元明細を引いて対象行明細を探す
            VmShitaMitsumoriMeisaiView reuseView = GetShitaMitsumoriMeisaiView(udtDetail);
            // The quantity comes from HikakuMotoDetail of the view found for udtDetail, not from
            // udtDetail itself; a view must be found, because a null reuseView throws here.
            decimal sMeisaiMaisuu = CnvDec(reuseView.HikakuMotoDetail.MEISAI_SU);
            decimal sateiTn = CnvDec(udtDetail.SATEI_TN);
            // MOTO_TEI_KBN, cast to int, picks the slot of SateiKingaku that receives the amount,
            // so a call writes only that row's slot.
            VmSplitValue vSplitValue = reuseView.SateiKingaku[(int)udtDetail.MOTO_TEI_KBN];
            // Quantity times SATEI_TN, e.g. 3 × 1045 = 3135, rounded with the header's
            // KIN_HASU_CHOSEI_CD rather than a unit-price code.
            vSplitValue.DecimalValue = HasuKeisan.AdjustNumeric(sMeisaiMaisuu * sateiTn, udtInf.KIN_HASU_CHOSEI_CD);
        }

        /// <summary>
        /// 業者金額計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setGyoshaKingaku(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // 行選択された行の VmShitaMitsumoriMeisaiView から比較元明細を引いて対象行明細を探す
            VmShitaMitsumoriMeisaiView reuseView = GetShitaMitsumoriMeisaiView(udtDetail);
            // Same pattern with GYOSHA_TN into GyoshaKg, e.g. 3 × 1000 = 3000 before rounding.
            decimal sMeisaiMaisuu = CnvDec(reuseView.HikakuMotoDetail.MEISAI_SU);
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            VmSplitValue vSplitValue = reuseView.GyoshaKg[(int)udtDetail.MOTO_TEI_KBN];
            vSplitValue.DecimalValue = HasuKeisan.AdjustNumeric(sMeisaiMaisuu * gyoshaTn, udtInf.KIN_HASU_CHOSEI_CD);
        }

        /// <summary>
        /// 経費込み金額計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKeihikomiKingaku(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // 行選択された行の VmShitaMitsumoriMeisaiView から比較元明細を引いて対象行明細を探す
            VmShitaMitsumoriMeisaiView reuseView = GetShitaMitsumoriMeisaiView(udtDetail);
            decimal sMeisaiMaisuu = CnvDec(reuseView.HikakuMotoDetail.MEISAI_SU);
            // KEIHIKOMI_TN is used as stored, so setKeihikomiTanka must run first for the amount
            // to match the current rate.
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            VmSplitValue vSplitValue = reuseView.KeihikomiKg[(int)udtDetail.MOTO_TEI_KBN];
            vSplitValue.DecimalValue = HasuKeisan.AdjustNumeric(sMeisaiMaisuu * keihikominTn, udtInf.KIN_HASU_CHOSEI_CD);
        }

        /// <summary>
        /// 希望金額計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKiboKingaku(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // 行選択された行の VmShitaMitsumoriMeisaiView から比較元明細を引いて対象行明細を探す
            VmShitaMitsumoriMeisaiView reuseView = GetShitaMitsumoriMeisaiView(udtDetail);
            decimal sMeisaiMaisuu = CnvDec(reuseView.HikakuMotoDetail.MEISAI_SU);
            // KIBO_TN is used as stored, so setKiboTanka must run first, e.g. 3 × 990 = 2970
            // before rounding.
            decimal kiboTn = CnvDec(udtDetail.KIBO_TN);
            VmSplitValue vSplitValue = reuseView.KiboKg[(int)udtDetail.MOTO_TEI_KBN];
            vSplitValue.DecimalValue = HasuKeisan.AdjustNumeric(sMeisaiMaisuu * kiboTn, udtInf.KIN_HASU_CHOSEI_CD);
        }

        /// <summary>
        /// 科目別 査定金額計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKamokubetsuSateiKingaku(UdtKamokubetsuShitaMitsumoriMeisai udtInf, UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // 行選択された行の VmShitaMitsumoriKamokuMeisaiView から比較元明細を引いて対象行明細を探す
            VmShitaMitsumoriKamokuMeisaiView reuseView = GetShitaMitsumoriKamokuMeisaiView(udtInf);
            // The view is found from the header udtInf rather than the detail row, and the
            // quantity comes from its UdtIOMeisaiInf entry at index HikakuMototeiKbn.
            decimal sMeisaiMaisuu = CnvDec(reuseView.UdtIOMeisaiInf[(int)HikakuMototeiKbn].MEISAI_SU);
            decimal sateiTn = CnvDec(udtDetail.SATEI_TN);
            // The row's MOTO_TEI_KBN, cast to int, selects the slot written.
            VmSplitValue vSplitValue = reuseView.SateiKingaku[(int)udtDetail.MOTO_TEI_KBN];
            // Like the other category amounts, this amount is rounded with
            // KIN_HASU_CHOSEI_CD.
            vSplitValue.DecimalValue = HasuKeisan.AdjustNumeric(sMeisaiMaisuu * sateiTn, udtInf.KIN_HASU_CHOSEI_CD);
        }

        /// <summary>
        /// 科目別 業者金額計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKamokubetsuGyoshaKingaku(UdtKamokubetsuShitaMitsumoriMeisai udtInf, UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // 行選択された行の VmShitaMitsumoriKamokuMeisaiView から比較元明細を引いて対象行明細を探す
            VmShitaMitsumoriKamokuMeisaiView reuseView = GetShitaMitsumoriKamokuMeisaiView(udtInf);
            decimal sMeisaiMaisuu = CnvDec(reuseView.UdtIOMeisaiInf[(int)HikakuMototeiKbn].MEISAI_SU);
            // Quantity times vendor price into the GyoshaKg slot of this row's MOTO_TEI_KBN.
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            VmSplitValue vSplitValue = reuseView.GyoshaKg[(int)udtDetail.MOTO_TEI_KBN];
            vSplitValue.DecimalValue = HasuKeisan.AdjustNumeric(sMeisaiMaisuu * gyoshaTn, udtInf.KIN_HASU_CHOSEI_CD);
        }

        /// <summary>
        /// 科目別 経費込み金額計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKamokubetsuKeihikomiKingaku(UdtKamokubetsuShitaMitsumoriMeisai udtInf, UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // 行選択された行の VmShitaMitsumoriKamokuMeisaiView から比較元明細を引いて対象行明細を探す
            VmShitaMitsumoriKamokuMeisaiView reuseView = GetShitaMitsumoriKamokuMeisaiView(udtInf);
            decimal sMeisaiMaisuu = CnvDec(reuseView.UdtIOMeisaiInf[(int)HikakuMototeiKbn].MEISAI_SU);
            // Uses KEIHIKOMI_TN as stored, so setKamokuKeihikomiTanka must run first.
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            VmSplitValue vSplitValue = reuseView.KeihikomiKg[(int)udtDetail.MOTO_TEI_KBN];
            vSplitValue.DecimalValue = HasuKeisan.AdjustNumeric(sMeisaiMaisuu * keihikominTn, udtInf.KIN_HASU_CHOSEI_CD);
        }

        /// <summary>
        /// 科目別 希望金額計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKamokuKiboKingaku(UdtKamokubetsuShitaMitsumoriMeisai udtInf, UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // 行選択された行の VmShitaMitsumoriKamokuMeisaiView から比較元明細を引いて対象行明細を探す
            VmShitaMitsumoriKamokuMeisaiView reuseView = GetShitaMitsumoriKamokuMeisaiView(udtInf);
            decimal sMeisaiMaisuu = CnvDec(reuseView.UdtIOMeisaiInf[(int)HikakuMototeiKbn].MEISAI_SU);
            // Uses KIBO_TN as stored, so setKamokubetsuKiboTanka must run first.
            decimal kiboTn = CnvDec(udtDetail.KIBO_TN);
            VmSplitValue vSplitValue = reuseView.KiboKg[(int)udtDetail.MOTO_TEI_KBN];
            vSplitValue.DecimalValue = HasuKeisan.AdjustNumeric(sMeisaiMaisuu * kiboTn, udtInf.KIN_HASU_CHOSEI_CD);
        }
        #endregion

        #region 科目別　下見積明細
        /// <summary>
        /// 経費込み単価計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKamokuKeihikomiTanka(UdtKamokubetsuShitaMitsumoriMeisai udtInf, UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // Same formula and rounding as setKeihikomiTanka, applied to a category row, e.g. 1000
            // × 1.1 = 1100 before rounding.
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            // May store a fallback KEIHI_RT on the category row.
            decimal keihiRt = getKamokubetsuKeihiRt(udtDetail);
            decimal calc = gyoshaTn * keihiRt;

            udtDetail.KEIHIKOMI_TN = HasuKeisan.AdjustNumeric(calc, KenchikuSimulationHasuChoseiCode);
        }

        /// <summary>
        /// 経費率取得を行う
        /// </summary>
        /// <param name="udtDetail"></param>
        /// <returns></returns>
        private decimal getKamokubetsuKeihiRt(UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // Same resolution as getKeihiRt for a category row: a null or zero KEIHI_RT becomes
            // the nonzero lookup value or 1, is stored, and the result is never 0.
            decimal keihiRt = CnvDec(udtDetail.KEIHI_RT);

            if (keihiRt == 0)
            {
                //リンクテーブルから取得
                UdtShitamitsumoriGyoshaInf shitamitsuGyosha = GetShitamitsumoriGyosha(udtDetail.MOTO_TEI_KBN);
                if (shitamitsuGyosha != null)
                {
                    // Without the null test, a null lookup rate would pass the != 0 test and be
                    // copied in.
                    if (shitamitsuGyosha.KEIHI_RT != null && shitamitsuGyosha.KEIHI_RT != 0)
                    {
                        udtDetail.KEIHI_RT = shitamitsuGyosha.KEIHI_RT;
                    }
                    else
                    {
                        //業者テーブル側の値が見つからないか0だったら、経費率1とする
                        udtDetail.KEIHI_RT = 1;
                    }
                }
                else
                {
                    //見つからなかったら、経費率1とする
                    udtDetail.KEIHI_RT = 1;
                }
                keihiRt = CnvDec(udtDetail.KEIHI_RT);
            }
            return keihiRt;
        }

        /// <summary>
        /// 経費率計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void setKamokubetsuKeihiRt(UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // Reverse calculation for a category row, e.g. 1100 / 1000 = 1.1 before
            // EffectiveDigit.
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            // A zero or null vendor price leaves KEIHI_RT unchanged.
            if (gyoshaTn == 0) return;
            decimal? keihiRt = CommonUtility.EffectiveDigit((keihikominTn / gyoshaTn), 4, CommonUtility.EFFECTIVE_TYPE.NONE);

            keihiRt = CnvDec(keihiRt);
            // Only a real change, including a null stored rate, records the row in
            // setKamokuKeihikomiTankaCancel and updates it.
            if (udtDetail.KEIHI_RT != keihiRt)
            {
                setKamokuKeihikomiTankaCancel.Add(udtDetail);
                udtDetail.KEIHI_RT = keihiRt;
            }
        }
        #endregion

        #region 科目別　希望単価・掛率

        /// <summary>
        /// 希望単価計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKamokubetsuKiboTanka(UdtKamokubetsuShitaMitsumoriMeisai udtInf, UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // Desired price for a category row, with the same formulas as setKiboTanka.
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            decimal kiboKakeRt = CnvDec(udtDetail.KIBO_KAKE_RT);
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            decimal keihiRt = getKamokubetsuKeihiRt(udtDetail);

            // Null or zero KIBO_KAKE_RT gets the nonzero lookup value or 1, stored on the row.
            if (kiboKakeRt == 0)
            {
                UdtShitamitsumoriGyoshaInf shitamitsuGyosha = GetShitamitsumoriGyosha(udtDetail.MOTO_TEI_KBN);
                if (shitamitsuGyosha != null)
                {
                    if (shitamitsuGyosha.KIBO_KAKE_RT != null && shitamitsuGyosha.KIBO_KAKE_RT != 0)
                    {
                        udtDetail.KIBO_KAKE_RT = shitamitsuGyosha.KIBO_KAKE_RT;
                    }
                    else
                    {
                        //業者テーブル側の値が見つからないか0だったら、希望掛率1とする
                        udtDetail.KIBO_KAKE_RT = 1;
                    }
                }
                else
                {
                    //見つからなかったら、希望掛率1とする
                    udtDetail.KIBO_KAKE_RT = 1;
                }
                kiboKakeRt = CnvDec(udtDetail.KIBO_KAKE_RT);
            }

            decimal calc;
            // Mode is read per call: KPCA multiplies from GYOSHA_TN and rounds once; otherwise the
            // stored, already rounded KEIHIKOMI_TN is used.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPCA)
            {
                calc = gyoshaTn * keihiRt * kiboKakeRt;
            }
            else
            {
                calc = keihikominTn * kiboKakeRt;
            }

            // Stored on every call with no change check.
            udtDetail.KIBO_TN = HasuKeisan.AdjustNumeric(calc, KenchikuSimulationHasuChoseiCode);
        }

        /// <summary>
        /// 希望掛率計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void setKamokubetsuKiboKakeRt(UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // Reverse of setKamokubetsuKiboTanka, e.g. 990 / 1100 = 0.9 outside KPCA.
            decimal kiboTn = CnvDec(udtDetail.KIBO_TN);
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            decimal keihiRt = getKamokubetsuKeihiRt(udtDetail);
            decimal? kiboKakeRt;

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPCA)
            {
                // Zero divisor returns with KIBO_KAKE_RT unchanged.
                if (gyoshaTn == 0 || keihiRt == 0) return;
                kiboKakeRt = CommonUtility.EffectiveDigit(kiboTn / (gyoshaTn * keihiRt), 4, CommonUtility.EFFECTIVE_TYPE.NONE);
            }
            else
            {
                if (keihikominTn == 0) return;
                kiboKakeRt = CommonUtility.EffectiveDigit((kiboTn / keihikominTn), 4, CommonUtility.EFFECTIVE_TYPE.NONE);
            }
            kiboKakeRt = CnvDec(kiboKakeRt);
            // A real change records the row in setKamokuKiboTankaCancel before the rate is
            // overwritten.
            if (udtDetail.KIBO_KAKE_RT != kiboKakeRt)
            {
                setKamokuKiboTankaCancel.Add(udtDetail);
                udtDetail.KIBO_KAKE_RT = kiboKakeRt;
            }
        }
        #endregion

        #region 科目別　査定単価　査定掛率

        /// <summary>
        /// 査定単価計算
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void setKamokubetsuSateiTanka(UdtKamokubetsuShitaMitsumoriMeisai udtInf, UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // Assessed price for a category row, built as in setSateiTanka.
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            decimal sateiKakeRt = CnvDec(udtDetail.SATEI_KAKE_RT);
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            decimal keihiRt = getKamokubetsuKeihiRt(udtDetail);

            // Null or zero SATEI_KAKE_RT gets the nonzero lookup value or 1, stored on the row.
            if (sateiKakeRt == 0)
            {
                var shitamitsuGyosha = GetShitamitsumoriGyosha(udtDetail.MOTO_TEI_KBN);
                if (shitamitsuGyosha != null)
                {
                    if (shitamitsuGyosha.SATEI_KAKE_RT != null && shitamitsuGyosha.SATEI_KAKE_RT != 0)
                    {
                        udtDetail.SATEI_KAKE_RT = shitamitsuGyosha.SATEI_KAKE_RT;
                    }
                    else
                    {
                        //業者テーブル側の値が見つからないか0だったら、査定掛率1とする
                        udtDetail.SATEI_KAKE_RT = 1;
                    }
                }
                else
                {
                    //見つからなかったら、査定掛率1とする
                    udtDetail.SATEI_KAKE_RT = 1;
                }
                sateiKakeRt = CnvDec(udtDetail.SATEI_KAKE_RT);
            }

            decimal? calcTanka;
            // KPCA rounds with the row's SATEI_TN_HASU_CHOSEI_CD; otherwise
            // KenchikuSimulationHasuChoseiCode is used.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPCA)
            {
                calcTanka = HasuKeisan.AdjustNumeric(gyoshaTn * keihiRt * sateiKakeRt, udtDetail.SATEI_TN_HASU_CHOSEI_CD);
            }
            else
            {
                calcTanka = HasuKeisan.AdjustNumeric(keihikominTn * sateiKakeRt, KenchikuSimulationHasuChoseiCode);
            }

            // SATEI_TN changes only when the rounded value differs, and the row goes into
            // setKamokuSateiKakeRtCancel first.
            if (udtDetail.SATEI_TN != calcTanka)
            {
                setKamokuSateiKakeRtCancel.Add(udtDetail);
                udtDetail.SATEI_TN = calcTanka;
            }
        }

        /// <summary>
        /// 査定掛率計算
        /// </summary>
        /// <param name="udtDetail"></param>
        private void setKamokubetsuSateiKakeRt(UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail)
        {
            // Reverse of setKamokubetsuSateiTanka, e.g. 1045 / 1100 = 0.95 outside KPCA.
            decimal sateiTn = CnvDec(udtDetail.SATEI_TN);
            decimal keihikominTn = CnvDec(udtDetail.KEIHIKOMI_TN);
            decimal gyoshaTn = CnvDec(udtDetail.GYOSHA_TN);
            decimal keihiRt = getKamokubetsuKeihiRt(udtDetail);

            // A null or zero assessed price keeps the existing rate; KEIHI_RT may already have
            // been filled above.
            if (sateiTn == 0) return;

            decimal? sateiKakeRt;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KPCA)
            {
                // Zero divisor in KPCA mode returns with the rate unchanged.
                if (gyoshaTn == 0 || keihiRt == 0) return;
                sateiKakeRt = CommonUtility.EffectiveDigit(sateiTn / (gyoshaTn * keihiRt), 4, CommonUtility.EFFECTIVE_TYPE.NONE);
            }
            else
            {
                if (keihikominTn == 0) return;
                sateiKakeRt = CommonUtility.EffectiveDigit((sateiTn / keihikominTn), 4, CommonUtility.EFFECTIVE_TYPE.NONE);
            }

            sateiKakeRt = CnvDec(sateiKakeRt);
            // A real change records the row in setKamokuSateiTankaCancel and overwrites
            // SATEI_KAKE_RT.
            if (udtDetail.SATEI_KAKE_RT != sateiKakeRt)
            {
                setKamokuSateiTankaCancel.Add(udtDetail);
                udtDetail.SATEI_KAKE_RT = sateiKakeRt;
            }

        }
        #endregion

        /// <summary>
        /// decimal型へ変換 null の場合は、0を返す
        /// </summary>
        /// <param name="decValue"></param>
        /// <returns></returns>
        public decimal CnvDec(decimal? decValue)
        {
            // Null becomes 0, so missing prices and rates reach the zero checks and fallbacks in
            // the methods above instead of throwing; any non-null value, negative included, passes
            // through unchanged.
            if (decValue == null) return 0;
            return decValue ?? 0;
        }

    }
}
