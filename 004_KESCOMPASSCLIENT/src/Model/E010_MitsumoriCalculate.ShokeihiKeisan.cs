/*
 * Recomputes the amounts of expense breakdown headers in UchiwakeCalc, where KEISAN_KEIHI_KBN is
 * GENBA or TESURYO. Each amount comes from the HANBAI_KAKAKU of HANBAI_SEIZO headers with the same
 * SEKO_OP_CD and UCHIWAKE_NO, multiplied by each detail row's KEISAN_KEIHI_RT. GenbaKanriKeisanAll
 * and ShokeihiKeisanAll select the non-deleted headers of their kind in DISP_NO order and pass
 * each one to genbaKanriKeisan or shokeihiKeisan. Both per-header methods do nothing unless
 * TateKeisanFlg is set. For each qualifying detail row they pass the amount to reverseTanka, store
 * it in UCHIWAKE_KG through SetDecimalValue, and leave the row in MEISAIKEISANRENDOU mode with no
 * formula. reverseTanka divides an amount by MEISAI_SU, adjusts the result by HASU_CHOSEI_CD and
 * stores it as MEISAI_TN, but only for WARIMASHI and HORYU rows.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 募ę˛–ĺ†…č¨łćÓéąśä¸ä¸ţ˝î╚éŔŤćŹŁ´ăüÄńłŹ@
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        public void reverseTanka(UdtIOMeisaiInf udtInf
                                     , UdtIOMeisaiDetail udtDetail
                                     , decimal kingaku)
        {
            // 募ę˛–ćśČęÄăüŔś@
            decimal? mitsSu = CnvDec(udtDetail.MEISAI_SU);

            // Only WARIMASHI and HORYU rows get a derived unit price; for any other
            // MEISAI_ZOKUSEI_KBN nothing is changed. A null MEISAI_SU fails the zero test below,
            // and the division then yields null.
            if ((udtInf.MEISAI_ZOKUSEI_KBN == CodeConst.MEISAI_ZOKUSEI_KBN.WARIMASHI)
             || (udtInf.MEISAI_ZOKUSEI_KBN == CodeConst.MEISAI_ZOKUSEI_KBN.HORYU))
            {
                // ýŹńłé@
                decimal? mitsTnWk;

                // 0ęĺ@
                if (mitsSu == 0)
                {
                    // Dividing by a zero quantity would throw DivideByZeroException, so quantity
                    // and unit price are both cleared and the method returns before dividing.
                    udtDetail.MEISAI_SU = null;
                    udtDetail.MEISAI_TN = null;
                    return;
                }
                
                // ŻČ˘ýĺ@
                mitsTnWk = CnvDec(kingaku / mitsSu);

                // ćéŃÚŔýÁ
                mitsTnWk = (decimal)HasuKeisan.AdjustNumeric(mitsTnWk
                                                  , udtInf.HASU_CHOSEI_CD);
                             
                // ŻČ˘ę¤ŻťóÁ
                if (udtDetail.MEISAI_TN != mitsTnWk )
                {
                    // ŻČ˘όŠýpučámŹ╔ĆĆ▒ĆČöÁ¸
                    AddIgnoreList("MEISAI_TN", udtDetail);
                    // Example: kingaku 1000 with MEISAI_SU 3 gives 333.33… before AdjustNumeric
                    // applies HASU_CHOSEI_CD. MEISAI_TN is registered with AddIgnoreList and
                    // written only when the adjusted price differs from the stored one.
                    SetDecimalValue(udtDetail, "MEISAI_TN", mitsTnWk);
                }
            }
            return;
        }

        #region żŰüŘÉśëzÄOÉć
        /// <summary>
        /// ŻéŚŕŻěúŽZę@
        /// </summary>
        public void GenbaKanriKeisanAll()
        {
            // KeihiCalculateý¬ÄŞŻ╚éşĆĆ¬Ń┘ÄŞHéŞ¬╚éY
            if (UchiwakeCalc == null)　return;
            // Öí▄Sŕ’Ż¬ął¬Ń┘ÄŞHéŞ¬╚éY
            if (TateKeisanFlg == false)　return;
            // A null attribute or keihi code is mapped to -1, so it never matches. ToList fixes
            // the selection before the loop, so field changes made while recomputing do not change
            // which headers are visited.
            IEnumerable<UdtIOUchiwakeInf> uchiList = UchiwakeCalc.UchiwakeList.Where(A => (A.UCHIWAKE_ZOKUSEI_KBN ?? -1) == CodeConst.UCHIWAKE_ZOKUSEI_KBN_MOTO
                                                                                  && (A.KEISAN_KEIHI_KBN ?? -1) == CodeConst.KEISAN_KEIHI_KBN_GENBA
                                                                                  && A.UPDATE_CD != ClientCommon.DB_SAKUJO_CODE)
                                                                                  .OrderBy(A => A.DISP_NO)
                                                                                  .ToList();
            // ŻéŚŕ“ÖŤŇŕwŰŤ@
            foreach (UdtIOUchiwakeInf udt in uchiList)
            {
                // Passing false stops genbaKanriKeisan from also recomputing the group's first
                // header, because this loop already visits each qualifying header itself.
                genbaKanriKeisan(udt, false);
            }
        }

        /// <summary>
        /// ŻéŚŕŻěúŽZ
        /// </summary>
        /// <param name="udt">ÄóēŪ¤ŰüŘż░╝░</param>
        private void genbaKanriKeisan(UdtIOUchiwakeInf udtInf, bool isNextFlg)
        {
            // Öí▄Sŕ’Ż¬ął¬Ń┘ÄŞHéŞ¬╚é@
            if (TateKeisanFlg == false)　return;

            // ŕŻýeüŘLçé¬}˝
            var udtNext = UchiwakeCalc.UchiwakeList.Where(A => (A.UCHIWAKE_ZOKUSEI_KBN ?? -1) == CodeConst.UCHIWAKE_ZOKUSEI_KBN_MOTO
                                                                   && A.SEKO_OP_CD == udtInf.SEKO_OP_CD
                                                                   && A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO
                                                                   && A.KEISAN_KEIHI_KBN == CodeConst.KEISAN_KEIHI_KBN_GENBA)
                                                                 .OrderBy(A => A.DISP_NO).FirstOrDefault();
            // The header to recompute is udtInf itself unless it carries DB_SAKUJO_CODE. In that
            // case udtNext takes its place: the first GENBA header of the same SEKO_OP_CD and
            // UCHIWAKE_NO by DISP_NO, which can be udtInf again.
            UdtIOUchiwakeInf udtGenbaKanri = null;
            if (udtInf.UPDATE_CD != ClientCommon.DB_SAKUJO_CODE)
            {
                udtGenbaKanri = udtInf;
            }
            else
            {
                udtGenbaKanri = udtNext;
                // With no such header there are no detail rows to recompute.
                if (udtGenbaKanri == null) return;
            }

            // ęŻČ˘Ź└░é@
            int? minDispNo = 0;
            UdtIOUchiwakeInf udtMin = null;
            // Because the sort is descending, udtMin is the group's header with the largest
            // DISP_NO, and its DISP_NO becomes the upper bound for source headers. When no header
            // matches, the bound stays 0.
            udtMin = UchiwakeCalc.UchiwakeList
                .Where(A => (A.UCHIWAKE_ZOKUSEI_KBN ?? -1) == CodeConst.UCHIWAKE_ZOKUSEI_KBN_MOTO
                        && A.SEKO_OP_CD == udtInf.SEKO_OP_CD
                        && A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO
                        && A.KEISAN_KEIHI_KBN == CodeConst.KEISAN_KEIHI_KBN_GENBA)
                        .OrderByDescending(A => A.DISP_NO)
                        .FirstOrDefault();
            if (udtMin != null)
            {
                minDispNo = udtMin.DISP_NO;
            }

            // ÜŞŽÉłŁABłŁŕwŰü䣝hŚżéŇłŁ@
            // ŕDÉ┌üŘÖĘĆÉł┬řŠ¬Ź╔łŁ│ĆAÉ┌fŚpż░╝░
            IEnumerable<UdtIOUchiwakeDetail> detailList = getUchiwakeDetailList(udtGenbaKanri.UCHIWAKE_NO, udtGenbaKanri.KARI_UCHIWAKE_NO);

            // Only detail rows with MOTO_TEI_KBN from 0 through 9 are recomputed; a null
            // MOTO_TEI_KBN becomes -1 and is skipped.
            foreach (var udtDetail in detailList)
            {
                // Ě°│ĆŰHAND?UNIONØ°®ŽeAND ŰHAND?UNION?*
                if ((0 <= (udtDetail.MOTO_TEI_KBN ?? -1)) && ((udtDetail.MOTO_TEI_KBN ?? -1) <= 9))
                {
                    // KEISAN_KEIHI_KBN 102 ?Ü┼IN^miØ╗
                    // UCHIWAKE_KBN 99 (ŻéŚŕŻěúŽZAŕ’ŽborŻéŚŕŻěúŽZżŰüŘż▒ăđăŘüň)ŰMOTO_TEI_KBN ŰÉ┌fŚpÖ│ĆÜÖĘĆ%
                    // FROM πźĆĆAOŻğłţĆAULŤLł®½│ĆUINÉça* ?bBKARI_UCHIWAKE_NO ?wE039_UcHandaDetail3°┘Ż╝░ŕźÜč╬WHERE KEISAN_KEIHI_KBN 103, UCHIWAKE_KBN 99
                    decimal? tanka = UchiwakeCalc.UchiwakeDetailList.Join(UchiwakeCalc.UchiwakeList
                                                    , uchiDetail => uchiDetail.UCHIWAKE_NO
                                                    , uchi => uchi.UCHIWAKE_NO
                                                    ,(uchiDetail,uchi) => new {detail = uchiDetail, inf = uchi})
                                                .Where(ff =>((ff.inf.UCHIWAKE_ZOKUSEI_KBN ?? -1) == CodeConst.UCHIWAKE_ZOKUSEI_KBN_MOTO)
                                                    && ((ff.inf.SEKO_OP_CD) == udtInf.SEKO_OP_CD) 
                                                    && ((ff.inf.UCHIWAKE_NO == udtInf.UCHIWAKE_NO))
                                                    && ((ff.inf.KEISAN_KEIHI_KBN ?? -1) == CodeConst.KEISAN_KEIHI_KBN_HANBAI_SEIZO)
                                                    && ((ff.detail.MOTO_TEI_KBN >= CodeConst.MOTO_TEI_KBN_HAN_T ? ff.detail.UINA_CD == udtDetail.KARI_UCHIWAKE_NO : ff.detail.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO) 
                                                    && ff.inf.DISP_NO <= minDispNo))
                                                .Sum(ff => ff.inf.HANBAI_KAKAKU);
                    // tanka is the sum of HANBAI_KAKAKU over joined detail and header pairs whose
                    // header has DISP_NO up to minDispNo. A source detail with MOTO_TEI_KBN of at
                    // least HAN_T is matched by UINA_CD against this row's KARI_UCHIWAKE_NO; any
                    // other is matched by UCHIWAKE_NO. Sum skips null prices and gives 0 when
                    // nothing matches. A null rate makes the amount 0.
                    if(udtDetail.KEISAN_KEIHI_RT == null) {　tanka = 0;　}
                    else
                    {
                        // Example: source prices 20000 and 30000 sum to 50000, and a rate value of
                        // 0.05 gives 2500. decMultiplication also receives the header's
                        // UCHIWAKE_TN_HASU_CHOSEI_CD.
                        tanka = decMultiplication(tanka, udtDetail.KEISAN_KEIHI_RT, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                    }

					// This return leaves the whole method. A GAIBU row whose unit price is 0
					// therefore stops all remaining detail rows and the isNextFlg step, not just
					// this row.
					if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == CodeConst.UCHIWAKE_KIN_UCHI_KBN.GAIBU
						&& udtDetail.UCHIWAKE_TN == 0)
					{
						return;
					}

					// A row in any mode other than MEISAIKEISANRENDOU or the value 6 is registered
					// with AddIgnoreList before its mode changes. It is then switched to
					// MEISAIKEISANRENDOU and its formula is cleared.
					if (udtDetail.UCHIWAKE_KIN_UCHI_KBN != CodeConst.UCHIWAKE_KIN_UCHI_KBN.MEISAIKEISANRENDOU
						&& udtDetail.UCHIWAKE_KIN_UCHI_KBN != 6)
					{
						AddIgnoreList(nameof(udtDetail.UCHIWAKE_KIN_UCHI_KBN), udtDetail);
						udtDetail.UCHIWAKE_KIN_UCHI_KBN = CodeConst.UCHIWAKE_KIN_UCHI_KBN.MEISAIKEISANRENDOU;
                        udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                    }
					// The amount is turned into a unit price before UCHIWAKE_KG is stored. Casting
					// a null tanka to decimal would throw InvalidOperationException.
					reverseTanka(udtInf, udtDetail, (decimal)tanka);
                    SetDecimalValue(udtDetail, "UCHIWAKE_KG", tanka);

                    // These assignments run for every recomputed row. A row in mode 6 also ends up
                    // as MEISAIKEISANRENDOU with no formula, but without the AddIgnoreList
                    // registration made above.
                    udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                    udtDetail.UCHIWAKE_KIN_UCHI_KBN = CodeConst.UCHIWAKE_KIN_UCHI_KBN.MEISAIKEISANRENDOU;
                }
            }

            // Runs only when isNextFlg is true, and recomputes the group's first GENBA header once
            // more with false, so recursion goes at most one level. GenbaKanriKeisanAll passes
            // false.
            if (isNextFlg && udtNext != null)
            {
                // ŰÉšÖÁÄž┼éý¬ÄŞ
                genbaKanriKeisan(udtNext, false);
            }
        }
        #endregion

        #region ŰÉşŰ░hęëzÄOÉć
        /// <summary>
        /// ŰÉşŰ░hęëzÄOÉớ [[ÉÇĆ¬Ń┘ÄŞHéŞ¬╚éY
        /// </summary>
        public void ShokeihiKeisanAll()
        {
            // KeihiCalculateý¬ÄŞŻ╚éşĆĆ¬Ń┘ÄŞHéŞ¬╚éY
            if (UchiwakeCalc == null) return;
            // Öí▄Sŕ’Ż¬ął¬Ń┘ÄŞHéŞ¬╚éY
            if (TateKeisanFlg == false)　return;
            
            // ŻéŚŕ“ÖŤŇŕwŰŤ@
            IEnumerable<UdtIOUchiwakeInf> uchiList = UchiwakeCalc.UchiwakeList.Where(A => (A.UCHIWAKE_ZOKUSEI_KBN ?? -1) == CodeConst.UCHIWAKE_ZOKUSEI_KBN_MOTO
                                                                                  && (A.KEISAN_KEIHI_KBN ?? -1) == CodeConst.KEISAN_KEIHI_KBN_TESURYO
                                                                                  && A.UPDATE_CD != ClientCommon.DB_SAKUJO_CODE)
                                                                                  .OrderBy(A => A.DISP_NO)
                                                                                  .ToList();

            // ŰÉşŰ░hęëzÄOźęü¬ŕwŰŤ°▄Ť└Í▄▄#MŚŕ▀│łŁň
            foreach (UdtIOUchiwakeInf udt in uchiList)
            {
                // The loop visits non-deleted MOTO headers with KEISAN_KEIHI_KBN TESURYO in
                // DISP_NO order. Passing false skips shokeihiKeisan's follow-up pass over rows
                // keyed by KIHON_UCHIWAKE_NO.
                shokeihiKeisan(udt, false);
            }
        }

        /// <summary>
        /// ŰÉşŰ░hęëzÄOÉć
        /// </summary>
        /// <param name="udt">ŕwŰŤż°▄Ť└Í►ń¬ń</param>
        private void shokeihiKeisan(UdtIOUchiwakeInf udtInf, bool isNextFlg)
        {
            // KeihiCalculateý¬ÄŞŻ╚éşĆĆ¬Ń┘ÄŞHéŞ¬╚é@
            if (UchiwakeCalc == null)　return;
            // Öí▄Sŕ’Ż¬ął¬Ń┘ÄŞHéŞ¬╚é@
            if (TateKeisanFlg == false)　return;

            // ŰÉşŰ░Lçé¬}˝
            var udtShokeihi = UchiwakeCalc.UchiwakeList.Where(A => (A.UCHIWAKE_ZOKUSEI_KBN ?? -1) == CodeConst.UCHIWAKE_ZOKUSEI_KBN_MOTO
                                                                 && A.SEKO_OP_CD == udtInf.SEKO_OP_CD
                                                                 && A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO
                                                                 && A.KEISAN_KEIHI_KBN == CodeConst.KEISAN_KEIHI_KBN_TESURYO)
                                                               .OrderBy(A => A.DISP_NO).FirstOrDefault();
            // A non-deleted udtInf is used directly. A deleted one falls back to the first TESURYO
            // header of its group found above, and with none the method returns.
            if (udtInf.UPDATE_CD != ClientCommon.DB_SAKUJO_CODE)
            {
                udtShokeihi = udtInf;
            }
            else
            {
                if (udtShokeihi == null) return;
            }

            // ęŻČ˘Ź└░é@
            int? minDispNo = 0;
            UdtIOUchiwakeInf udtMin = null;
            // minDispNo becomes the highest DISP_NO among the group's TESURYO headers, or 0 when
            // there are none.
            udtMin = UchiwakeCalc.UchiwakeList
                .Where(A => (A.UCHIWAKE_ZOKUSEI_KBN ?? -1) == CodeConst.UCHIWAKE_ZOKUSEI_KBN_MOTO
                        && A.SEKO_OP_CD == udtInf.SEKO_OP_CD
                        && A.UCHIWAKE_NO == udtInf.UCHIWAKE_NO
                        && A.KEISAN_KEIHI_KBN == CodeConst.KEISAN_KEIHI_KBN_TESURYO)
                        .OrderByDescending(A => A.DISP_NO)
                        .FirstOrDefault();
            if (udtMin != null)
            {
                minDispNo = udtMin.DISP_NO;
            }

            // ÜŞŽÉłŁABłŁŕwŰü䣝hŚżéŇłŁ@
            // ŕDÉ┌üŘÖĘĆÉł┬řŠ¬Ź╔łŁ│ĆAÉ┌fŚpż░╝░
            IEnumerable<UdtIOUchiwakeDetail> detailList = getUchiwakeDetailList(udtShokeihi.UCHIWAKE_NO, udtShokeihi.KARI_UCHIWAKE_NO);

            // The source sum matches genbaKanriKeisan. The differences are the option-specific
            // factors and the narrower mode switch below.
            foreach (var udtDetail in detailList)
            {
                // Ě°│ĆŰHAND?UNIONØ°®ŽeAND ŰHAND?UNION?*
                if ((0 <= (udtDetail.MOTO_TEI_KBN ?? -1)) && ((udtDetail.MOTO_TEI_KBN ?? -1) <= 9))
                {
                    // KEISAN_KEIHI_KBN 101 ?Ü┼IN^miØ╗
                    // UCHIWAKE_KBN 99 (ŻéŚŕŻěúŽZAŕ’ŽborŻéŚŕŻěúŽZżŰüŘż▒ăđăŘüň)ŰMOTO_TEI_KBN ŰÉ┌fŚpÖ│ĆÜÖĘĆ%
                    // FROM πźĆĆAOŻğłţĆAULŤLł®½│ĆUINÉça* ?bBKARI_UCHIWAKE_NO ?wE039_UcHandaDetail3°┘Ż╝░ŕźÜč╬WHERE KEISAN_KEIHI_KBN 103, UCHIWAKE_KBN 99
                    decimal? tanka = UchiwakeCalc.UchiwakeDetailList.Join(UchiwakeCalc.UchiwakeList
                                                    , uchiDetail => uchiDetail.UCHIWAKE_NO
                                                    , uchi => uchi.UCHIWAKE_NO
                                                    , (uchiDetail, uchi) => new { detail = uchiDetail, inf = uchi })
                                                .Where(ff => ((ff.inf.UCHIWAKE_ZOKUSEI_KBN ?? -1) == CodeConst.UCHIWAKE_ZOKUSEI_KBN_MOTO)
                                                    && ((ff.inf.SEKO_OP_CD) == udtInf.SEKO_OP_CD)
                                                    && ((ff.inf.UCHIWAKE_NO == udtInf.UCHIWAKE_NO))
                                                    && ((ff.inf.KEISAN_KEIHI_KBN ?? -1) == CodeConst.KEISAN_KEIHI_KBN_HANBAI_SEIZO)
                                                    && ((ff.detail.MOTO_TEI_KBN >= CodeConst.MOTO_TEI_KBN_HAN_T ? ff.detail.UINA_CD == udtDetail.KARI_UCHIWAKE_NO : ff.detail.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO)
                                                    && ff.inf.DISP_NO <= minDispNo))
                                                .Sum(ff => ff.inf.HANBAI_KAKAKU);
                    // A null rate makes the amount 0 and skips the option factors as well.
                    if (udtDetail.KEISAN_KEIHI_RT == null)
                    {
                        tanka = 0;
                    }
                    else
                    {
                        // Řw│┤│ˇ│ĆRt1.1┘Ť@W5│╚▀ÜW6│┘ŞéėÄŞł®ŰÉ┌f│┴üŘÉça
                        if (((App)System.Windows.Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.L32_RENNERIA)
                        {
                            // ŻŽŻŞóĂŰÉşŰ░hęëļ«ăÉĆĹáš¤âé│ĆAŤúö¬ÖÔŃ▒▀˘ĂŰš│ŻŽŻŞ8%▀W^éėÄŞł®¬ÜłÄŕ█ĘŤú¬Ú│Ś▀Ď└
                            if ((udtDetail.MOTO_TEI_KBN ?? -1) == CodeConst.MOTO_TEI_KBN_SHOKUJI
                                && ClientCommon.CheckBlockHCCode(udtInf.SEKO_OP_CD.ToString(), "479"))
                            {
                                // For the L32_RENNERIA option, SHOKUJI rows whose SEKO_OP_CD
                                // passes CheckBlockHCCode with "479" get a 1.08 factor before the
                                // rate. Example: 10000 becomes 10800, and a rate value of 0.1 then
                                // gives 1080.
                                tanka = decMultiplication(tanka, 1.08M, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                            }
                        }
                        else if (((App)System.Windows.Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.L46_LANRANOR ||
                            ((App)System.Windows.Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.L46_LANRANOR_MIDO)
                        {
                            // ťÂÉ˙éŻÄÉéé▒éžöÁ¤ÁÉ┴üŘÉçaišę╗Ö││Ť╚¤Ř╦│╚Ű░hęë▀╚║řBüŘ│ţ▀
                            if ((udtDetail.MOTO_TEI_KBN ?? -1) == CodeConst.MOTO_TEI_KBN_GENBA
                                && udtInf.SEKO_OP_CD == Z006_LanranorCustomCommon.LANRANOR_GENBA_OPCD_6)
                            {
                                // For either L46_LANRANOR option, GENBA rows of the
                                // LANRANOR_GENBA_OPCD_6 operation get a 1.05 factor instead.
                                // Because of the else if, at most one option branch applies.
                                tanka = decMultiplication(tanka, 1.05M, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                            }
                        }
						// The rate is applied to every row with a non-null rate, after any option
						// factor. Each step goes through decMultiplication with the same
						// UCHIWAKE_TN_HASU_CHOSEI_CD.
						tanka = decMultiplication(tanka, udtDetail.KEISAN_KEIHI_RT, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                    }
					// As in genbaKanriKeisan, this return ends the method for all remaining rows
					// and skips the isNextFlg pass.
					if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == CodeConst.UCHIWAKE_KIN_UCHI_KBN.GAIBU
						&& udtDetail.UCHIWAKE_TN == 0)
					{
						return;
					} 
					// Only UCHI and WARIMASHI rows are registered and switched here, a narrower
					// set than in genbaKanriKeisan.
					if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == CodeConst.UCHIWAKE_KIN_UCHI_KBN.UCHI
						|| udtDetail.UCHIWAKE_KIN_UCHI_KBN == CodeConst.UCHIWAKE_KIN_UCHI_KBN.WARIMASHI)
					{
						AddIgnoreList(nameof(udtDetail.UCHIWAKE_KIN_UCHI_KBN), udtDetail);
						udtDetail.UCHIWAKE_KIN_UCHI_KBN = CodeConst.UCHIWAKE_KIN_UCHI_KBN.MEISAIKEISANRENDOU;
                        udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                    }
					// The amount becomes a unit price first; UCHIWAKE_KG is then written with the
					// same amount.
					reverseTanka(udtInf, udtDetail, (decimal)tanka);
                    SetDecimalValue(udtDetail, "UCHIWAKE_KG", tanka);

                    // Set for every recomputed row, whether or not the switch above ran.
                    udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                    udtDetail.UCHIWAKE_KIN_UCHI_KBN = CodeConst.UCHIWAKE_KIN_UCHI_KBN.MEISAIKEISANRENDOU;
                }
            }

            // The follow-up pass reads detail rows by udtShokeihi's UCHIWAKE_NO combined with
            // udtInf's KARI_UCHIWAKE_NO. For each row it recomputes the amount from other detail
            // rows rather than from header prices.
            if (isNextFlg && udtShokeihi != null)
            {
                // ŕDŕwŰŤż░╝░
                IEnumerable<UdtIOUchiwakeDetail> detailList2 = getUchiwakeDetailList(udtShokeihi.UCHIWAKE_NO, udtInf.KARI_UCHIWAKE_NO);
                foreach (var udtDetail in detailList2)
                {
                    // Ě°│ĆŰHAND?UNIONØ°®ŽeAND ŰHAND?UNION?*
                    if ((0 <= (udtDetail.MOTO_TEI_KBN ?? -1)) && ((udtDetail.MOTO_TEI_KBN ?? -1) <= 9))
                    {

                        // Sums UCHIWAKE_KG over every detail row whose KIHON_UCHIWAKE_NO equals
                        // this row's KARI_UCHIWAKE_NO. Example: 400 and 600 give 1000, null values
                        // are skipped, and no match gives 0.
                        decimal? jigyoNum = UchiwakeCalc.UchiwakeDetailList.Where(A => A.KIHON_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO).Sum(A => A.UCHIWAKE_KG);
                        if (udtDetail.KEISAN_KEIHI_RT == null) { jigyoNum = 0; }
                        else
                        {
                            jigyoNum = decMultiplication(jigyoNum, udtDetail.KEISAN_KEIHI_RT, udtInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
                        }
						
						// Unlike the main loop, a GAIBU row with unit price 0 does not end the
						// method. It only skips the mode switch, and its amount, formula and mode
						// are still overwritten below.
						if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == CodeConst.UCHIWAKE_KIN_UCHI_KBN.GAIBU
							&& udtDetail.UCHIWAKE_TN == 0)
						{

						}
						else {
							// The same UCHI or WARIMASHI rule as the main loop, with AddIgnoreList
							// called before the mode changes.
							if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == CodeConst.UCHIWAKE_KIN_UCHI_KBN.UCHI
								|| udtDetail.UCHIWAKE_KIN_UCHI_KBN == CodeConst.UCHIWAKE_KIN_UCHI_KBN.WARIMASHI)
							{
								AddIgnoreList(nameof(udtDetail.UCHIWAKE_KIN_UCHI_KBN), udtDetail);
								udtDetail.UCHIWAKE_KIN_UCHI_KBN = CodeConst.UCHIWAKE_KIN_UCHI_KBN.MEISAIKEISANRENDOU;
                                udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                            }
						}
							
						// The unit price is derived before UCHIWAKE_KG is written. jigyoNum must
						// be non-null for the cast.
						reverseTanka(udtInf, udtDetail, (decimal)jigyoNum);
                        SetDecimalValue(udtDetail, "UCHIWAKE_KG", jigyoNum);

                        // As in the main loop, every recomputed row leaves this pass in
                        // MEISAIKEISANRENDOU mode with no formula.
                        udtDetail.UCHIWAKE_TN_KEISANSHIKI = null;
                        udtDetail.UCHIWAKE_KIN_UCHI_KBN = CodeConst.UCHIWAKE_KIN_UCHI_KBN.MEISAIKEISANRENDOU;

                        // YÁŠQÁÁ│├░║ť
                    }
                }
            }
}
        #endregion
    }

}
