/*
 * Computes one decimal cost total for the window, working from the rows in
 * simulationCalcData.kohiDetailListMoto. It first picks matching estimate and detail rows out of
 * simulationData by MEISAI_NO. Each call replaces the fields meisaiSuList, meisaiSekeiSuList,
 * meisaiSuList90 and meisaiNo_List, and sets meisaiNo_List before calling getKg and hasFromData.
 * It then walks each distinct MEISAI_NO and adds up a rounded labour amount times the quantity for
 * every matching row of simulationData.kohiDetailList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Automation.Text;


using BRATEFEN.Common;


using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Linq;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///  F010_050_IshikimonoJoho_Kohi.xaml の相互作用ロジック
    /// </summary>
    //************************************************************************************

    public partial class F010_050_IshikimonoJoho_Kohi : KXamRibbonWindow
    {
        //************************************************************************************
        #region メソッド

        /// <summary>
        /// 与件No振分単位の工事原価合計(adKg)を取得する
        /// </summary>
        /// <returns>全設備で発生した工事原価合計</returns>
        private decimal? getTotalKg()
        {
            List<UdtSetsubiSimIshikiKohi> kohiInfo = new List<UdtSetsubiSimIshikiKohi>();
            // Index into kohiInfo that stays in step with the position in meisaiNo_List, because
            // one entry is added per MEISAI_NO and count is raised once per outer pass.
            int count = 0;

            //簡易表
            var wsRevEntities = simulationData.meisaiInfYukoList.Where(a => a.TEI_KAKERITSU_CD == this.keyData);

            //明細表
            var wsRevDetails = simulationData.meisaiInfYukoList.Where(a => a.TEI_KAKERITSU_CD == this.keyData);
            var wsKohiItem = simulationData.kohiDetailList;

            foreach (var ishikiItem in wsRevDetails)
            {
                wsKohiItem.Where(a => a.HASEI_SAKI_MEISAI_NO == ishikiItem.MEISAI_NO && a.BUKEN_NO == ishikiItem.BUKEN_NO).Distinct();
            }

            //見積情報から見積詳細情報保持
            List<UdtIOMeisaiInfYuko> meisaiYukoList = new List<UdtIOMeisaiInfYuko>();
            // Keeps estimate rows whose MEISAI_NO appears anywhere in kohiDetailListMoto. This is
            // a nested scan costing rows times kohi rows.
            foreach (var item in simulationData.meisaiInfYukoList)
            {
                foreach (var item2 in simulationCalcData.kohiDetailListMoto)
                {
                    //見積情報リスト計算用
                    if (item.MEISAI_NO == item2.MEISAI_NO)
                    {
                        // Several kohi rows can share a MEISAI_NO, so Contains stops the same
                        // estimate row from being added again.
                        if (!meisaiYukoList.Contains(item))
                        {
                            meisaiYukoList.Add(item);
                        }
                    }
                }
            }

            List<UdtIOMeisaiDetailYuko> meisaiDetailYukoList = new List<UdtIOMeisaiDetailYuko>();
            List<UdtIOMeisaiDetailYuko> meisaiDetailYuko90List = new List<UdtIOMeisaiDetailYuko>();
            List<UdtIOMeisaiDetailYuko> meisaiDetailYukoGaibuList = new List<UdtIOMeisaiDetailYuko>();
            // Sorts detail rows into three lists by MOTO_TEI_KBN: 0, destKbn and GAIBU_KBN. Unlike
            // the list above, nothing is deduplicated here, so a detail row is added once per kohi
            // row with the same MEISAI_NO. If destKbn equals 0 or GAIBU_KBN, a row also lands in
            // more than one list.
            foreach (var item in simulationData.meisaiDetailYukoList)
            {
                foreach (var item2 in simulationCalcData.kohiDetailListMoto)
                {
                    //見積詳細リスト計算用
                    //食材区分を反映しないリスト用
                    if (item.MEISAI_NO == item2.MEISAI_NO && item.MOTO_TEI_KBN == 0)
                    {
                        meisaiDetailYukoList.Add(item);
                    }

                    //見積詳細リスト計算用
                    if (item.MEISAI_NO == item2.MEISAI_NO && item.MOTO_TEI_KBN == destKbn)
                    {
                        meisaiDetailYuko90List.Add(item);
                    }

                    //見積詳細リスト計算用
                    //食材(90)区分を反映したリスト用
                    if (item.MEISAI_NO == item2.MEISAI_NO && item.MOTO_TEI_KBN == GAIBU_KBN)
                    {
                        meisaiDetailYukoGaibuList.Add(item);
                    }
                }

            }

            //見積数を保持
            meisaiSuList = new List<KeyValuePair<long?, decimal?>>();
            // Quantity lookup keyed by MEISAI_NO, built from the MOTO_TEI_KBN 0 rows. This is the
            // list the cost loop below reads through meisaiSu.
            foreach (var item in meisaiDetailYukoList)
            {
                meisaiSuList.Add(new KeyValuePair<long?, decimal?>(item.MEISAI_NO, item.MEISAI_SU));
            }

            //明細情報総計キー保持
            meisaiSekeiSuList = new List<KeyValuePair<long?, decimal?>>();
            // Holds SEKEI_SU for each deduplicated estimate row, keyed by MEISAI_NO.
            foreach (var item in meisaiYukoList)
            {
                meisaiSekeiSuList.Add(new KeyValuePair<long?, decimal?>(item.MEISAI_NO, item.SEKEI_SU));
            }

            //見積数(食材(90))を保持
            meisaiSuList90 = new List<KeyValuePair<long?, decimal?>>();
            // Holds MEISAI_SU from the GAIBU_KBN rows, keyed by MEISAI_NO.
            foreach (var item in meisaiDetailYukoGaibuList)
            {
                meisaiSuList90.Add(new KeyValuePair<long?, decimal?>(item.MEISAI_NO, item.MEISAI_SU));
            }

            //MEISAI_NOを保持(与件No振分単位)
            var meisaiNo_List = new List<long?>();
            // Collects distinct MEISAI_NO values in first-seen order. This list drives the outer
            // loop of the total, so each number is summed once even when several kohi rows carry
            // it.
            foreach (var kohiDetailItem in simulationCalcData.kohiDetailListMoto)
            {
                if (!meisaiNo_List.Contains(kohiDetailItem.MEISAI_NO))
                {
                    meisaiNo_List.Add(kohiDetailItem.MEISAI_NO);
                }
            }


            //MEISAI_NOを保持(設備振分単位)
            var tashuSetsubi = new List<Tuple<long?, UdtIOMeisaiDetailYuko>>();
            foreach (var kohiDetailItem in simulationCalcData.kohiDetailListMoto)
            {
                foreach (var itemSaki in simulationCalcData.meisaiDetailYukoListSaki)
                {
                    if (itemSaki != null &&
                    itemSaki.MEISAI_NO == kohiDetailItem.HASEI_SAKI_MEISAI_NO)
                    {
                        tashuSetsubi.Add(new Tuple<long?, UdtIOMeisaiDetailYuko>(
                                kohiDetailItem.MEISAI_NO,
                                itemSaki));
                    }
                }
            }

            // The field is set before getKg and hasFromData run, so those calls see the list for
            // this call rather than an older one.
            this.meisaiNo_List = meisaiNo_List;
            getKg(meisaiDetailYukoGaibuList);
            hasFromData(simulationCalcData.meisaiDetailYukoListMoto);
            //設備ごとの工事原価を取得(abnKg)
            {
                //積算差額合計の初期化
                decimal? adKg = new decimal?(0);
                // adKg starts at 0 and is never null afterwards, because each addition falls back
                // to 0 through the null-coalescing operator.
                foreach (var meisaiNoItem in meisaiNo_List)
                {
                    kohiInfo.Add(new UdtSetsubiSimIshikiKohi());

                    decimal? abn_setsubiKg = new decimal?(0);
                    // Rows here come from simulationData.kohiDetailList, not the Moto list used to
                    // build meisaiNo_List. Only rows whose MEISAI_NO equals the current number
                    // contribute.
                    foreach (var kohiDetailItem in wsKohiItem)
                    {
                        //登録した与件の設備のみ適用
                        if (meisaiNoItem == kohiDetailItem.MEISAI_NO)
                        {
                            // When several rows match, each one overwrites these fields, so the
                            // last matching row's values remain.
                            kohiInfo[count].KOSU_SHUBETSU_CD = kohiDetailItem.KOSU_SHUBETSU_CD;
                            kohiInfo[count].KOSU_SHUBETSU_NM = getKosuShubetsuName(kohiDetailItem.KOSU_SHUBETSU_CD);
                            kohiInfo[count].TO_ROMU_TANKA = kohiDetailItem.ROMU_TN;
                            kohiInfo[count].INITIAL_TO_ROMU_TANKA = kohiDetailItem.ROMU_TN;

                            //見積数
                            decimal? meisaiSu = meisaiSuList.Where(a => a.Key == kohiDetailItem.MEISAI_NO).Select(a => a.Value).FirstOrDefault();

                            // Only the first estimate row and the first detail row with this
                            // MEISAI_NO are used, and the same ones are reused for every matching
                            // kohi row.
                            var meisaiInf = simulationData.meisaiInfYukoList.Where(a => a.MEISAI_NO == meisaiNoItem).FirstOrDefault();
                            var meisaiDetail = simulationData.meisaiDetailYukoList.Where(a => a.MEISAI_NO == meisaiNoItem).FirstOrDefault();
                            if (meisaiInf != null)
                            {
                                var setsubiRt = simulationData.UchiwakeInfList.FirstOrDefault(x => x.UCHIWAKE_NO == meisaiInf.UCHIWAKE_NO);
                                // If either the estimate row or its UchiwakeInfList entry is
                                // missing, nothing is added for this kohi row.
                                if (setsubiRt != null)
                                {
                                    // A MEISAI_KIN_UCHI_KBN of 9 scales BUGAKARI by
                                    // KINGAKU_TAISHOGAI_BUGAKARI_KEISU before multiplying. Any
                                    // other value uses BUGAKARI as it is.
                                    if (meisaiDetail != null && meisaiDetail.MEISAI_KIN_UCHI_KBN == 9)
                                    {
                                        var tNum = kohiDetailItem.BUGAKARI * meisaiDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
                                        // The rate ROMU_TN × ROMU_TANKA_RT × YAKAN_WARIMASHI_RT
                                        // goes through EffectiveDigit with 0 and ROUNDUP first.
                                        // Its product with the work amount then goes through
                                        // EffectiveDigit again, so each step is applied
                                        // separately.
                                        var rnKohi = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(kohiDetailItem.ROMU_TN * setsubiRt.ROMU_TANKA_RT * meisaiInf.YAKAN_WARIMASHI_RT, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                                        var rTNum = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(tNum * rnKohi, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                                        // A null quantity or null factor makes the product null,
                                        // so 0 is added. Decimal overflow in these products throws
                                        // OverflowException.
                                        adKg = adKg + ((meisaiSu * rTNum) ?? 0);
                                    }
                                    else
                                    {
                                        // Example: ROMU_TN 20000, ROMU_TANKA_RT 1.1 and
                                        // YAKAN_WARIMASHI_RT 1.25 give 27500 going into
                                        // EffectiveDigit.
                                        var rnKohi = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(kohiDetailItem.ROMU_TN * setsubiRt.ROMU_TANKA_RT * meisaiInf.YAKAN_WARIMASHI_RT, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                                        // Continuing the example: BUGAKARI 0.5 times 27500 is
                                        // 13750, and with a meisaiSu of 4, 55000 is added to adKg.
                                        var rNum = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(kohiDetailItem.BUGAKARI * rnKohi, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                                        adKg = adKg + ((meisaiSu * rNum) ?? 0);
                                    }
                                }
                            }
                            abn_setsubiKg = abn_setsubiKg + kohiDetailItem.BUGAKARI * meisaiSu;

                        }
                    }
                    count++;
                }
                // The result is the sum over all distinct MEISAI_NO values. It is 0 when
                // kohiDetailListMoto is empty or no row contributes.
                return adKg;
            }

        }


        #endregion


    }
}
