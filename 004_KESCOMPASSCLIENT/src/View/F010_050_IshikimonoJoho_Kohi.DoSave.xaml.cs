/*
 * Saves edits from the labor-cost (工費) spread grid back into the simulation data. Each modified
 * cell's row is resolved to detail numbers (MEISAI_NO), and the edited value is written to the
 * matching detail records. Which value is written depends on the cell's column: column 8 holds the
 * night-work premium rate, column 18 the list-price rate and column 20 the labor unit price. The
 * cost total is then recomputed, and the changed header records are handed to calcRenew.
 */
#region Reference

using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

#endregion Reference

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 工事明細情報（工費）
    /// </summary>
    public partial class F010_050_IshikimonoJoho_Kohi : KXamRibbonWindow
    {
        /// <summary>
        /// 行より対象行明細NOを取得
        /// </summary>
        /// <returns></returns>
        private List<long?> getMeisaiNo(List<int> rowList)
        {
            // Returns the MEISAI_NO of every detail that matches any of the given grid rows,
            // without duplicates. The grid columns used are 2 (auto-created flag), 3 (kind code),
            // 5 (night code), 8 (night rate), 10 and 11 (excluded-amount code and name) and 13
            // (coefficient).
            var sheet = spd_ishikiMonoJoho_Kohi;
            var inf = simulationCalcData.meisaiInfYukoList;
            var detail = simulationCalcData.meisaiDetailYukoListSaki;
            var list = kohi_Detail;
            var retval = new List<long?>();
            var baseDt = simulationCalcData.meisaiDetailYukoListSaki;
            foreach (var n in rowList)
            {
                bool? kihon = (bool?)sheet.Cells[n, 2].Value;
                string kostKbn = (string)sheet.Cells[n, 3].Value;
                string yakanCd = (string)sheet.Cells[n, 5].Value;
                decimal? yakanRt = (decimal?)sheet.Cells[n, 8].Value;
                string taishougaiCd = (string)sheet.Cells[n, 10].Value;
                string taishougaiNm = (string)sheet.Cells[n, 11].Value;
                decimal? bugakariRt = (decimal?)sheet.Cells[n, 13].Value;
                foreach (var i in inf)
                {
                    // Header match on auto-created flag, night code and night rate; two null
                    // values compare equal here.
                    if (kihon == i.JIDO_SAKUSEI_FLG && yakanCd == i.YAKAN_CD && yakanRt == i.YAKAN_WARIMASHI_RT)
                    {
                        foreach (var d in detail)
                        {
                            // Null and whitespace-only codes and names are treated as empty, so a
                            // blank cell matches a null field.
                            if ((taishougaiCd ?? string.Empty).Trim() == (d.KINGAKU_TAISHOGAI_CD ?? string.Empty).Trim())
                            {
                                if ((taishougaiNm ?? string.Empty).Trim() == (d.KINGAKU_TAISHOGAI_NM ?? string.Empty).Trim())
                                {
                                    if (d.MEISAI_NO == i.MEISAI_NO && bugakariRt == d.KINGAKU_TAISHOGAI_BUGAKARI_KEISU)
                                    {
                                        foreach (var k in list)
                                        {
                                            // The row's kind code only has to appear somewhere in
                                            // kohi_Detail; Contains stops the same MEISAI_NO being
                                            // added twice when several rows or entries match.
                                            if (kostKbn == k.KOSU_SHUBETSU_CD && !retval.Contains(i.MEISAI_NO))
                                            {
                                                retval.Add(i.MEISAI_NO);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Applies every cell listed in modifiedCell and returns true if anything changed,
        /// including rows that matched no detail.
        /// </summary>
        private bool doSave()
        {
            var sheet = spd_ishikiMonoJoho_Kohi;
            changed_SimulationCalcData = simulationCalcData;
            changed_SimulationData = simulationData;
            changed_SimDataKohi = new WsSimulationData();

            List<UdtIOMeisaiDetailYuko> detaiLlist = new List<UdtIOMeisaiDetailYuko>();
            List<UdtIOMeisaiInfYuko> infList = new List<UdtIOMeisaiInfYuko>();
            bool changedFlg = false;

            bool? k = null;
            int? ret = 0;
            decimal? yakanWariRt = 0;
            decimal? yakanWariRtOld = 0;
            decimal? taishoRt = 0;
            decimal? taishoRtOld = 0;
            decimal? taishoKin = 0;
            decimal? warimashiRt = 0;
            decimal? romuTn = 0;
            string yakanCd = string.Empty;
            string kostKbn = string.Empty;
            string taishogaiCd = string.Empty;
            string taishogaiNm = string.Empty;
            decimal? bugakariRt = 0;
            List<long?> meisaiNo = new List<long?>();

            // Each modified cell is handled on its own, so a row with several edited cells is
            // resolved once per cell.
            var pos = new List<CellPosition>();
            pos = modifiedCell;
            foreach (var cellPos in pos)
            {
                // The old values are looked up by row; a row with no stored entry gives the
                // default value instead of throwing.
                var oldRtListKake = oldToKakeRt.Where(a => a.Key == cellPos.Row).Select(a => a.Value).FirstOrDefault();
                var oldRtListRoumu = oldToRomuTn.Where(a => a.Key == cellPos.Row).Select(a => a.Value).FirstOrDefault();
                var oldKListKin = oldKingakuB.Where(a => a.Key == cellPos.Row).Select(a => a.Value).FirstOrDefault();
                var oldRtListWari = oldWarimashiRt.Where(a => a.Key == cellPos.Row).Select(a => a.Value).FirstOrDefault();

                k = (bool?)sheet.Cells[cellPos.Row, 2].Value;
                kostKbn = (string)sheet.Cells[cellPos.Row, 3].Value;
                yakanCd = (string)sheet.Cells[cellPos.Row, 5].Value;

                taishogaiCd = (string)sheet.Cells[cellPos.Row, 10].Value;
                taishogaiNm = (string)sheet.Cells[cellPos.Row, 11].Value;

                yakanWariRt = (decimal?)sheet.Cells[cellPos.Row, 8].Value;
                yakanWariRtOld = (decimal?)sheet.Cells[cellPos.Row, 18].Value;
                taishoRt = (decimal?)sheet.Cells[cellPos.Row, 13].Value;
                romuTn = (decimal?)sheet.Cells[cellPos.Row, 20].Value;

                // The row's key columns, together with the old rates and prices, decide which
                // MEISAI_NO values this edit applies to; an empty result means nothing is written
                // for this cell.
                meisaiNo = getMeisaiNo(k, kostKbn, yakanCd, oldRtListWari, taishogaiCd, taishogaiNm, taishoRt, oldRtListKake, oldRtListRoumu);
                foreach (var num in meisaiNo)
                {
                    if( cellPos.Column == 8)
                    {
                        foreach (var i in simulationData.meisaiInfYukoList)
                        {
                            if (i.MEISAI_NO == num)
                            {
                                // The shown rate is divided by get100IfPercentDisp before it is
                                // stored, so with a divisor of 100 a shown 25 becomes 0.25.
                                i.YAKAN_WARIMASHI_RT = yakanWariRt / get100IfPercentDisp;
                                infList.Add(i);
                                changedFlg = true;
                            }
                        }
                        // The save flag is raised even when no header had this MEISAI_NO.
                        saveFlag_meisaiInf = true;
                    }
                    if (cellPos.Column == 18)
                    {
                        foreach (var i in simulationData.meisaiDetailYukoList)
                        {
                            // Only details with MOTO_TEI_KBN 0 receive the list-price rate; the
                            // other kinds keep their TEIKA_RT.
                            if (i.MEISAI_NO == num && i.MOTO_TEI_KBN == 0)
                            {
                                i.TEIKA_RT = yakanWariRtOld / get100IfPercentDisp;
                                changedFlg = true;
                            }
                        }
                        saveFlag_meisaiDetail = true;
                    }
                    if (cellPos.Column == 20)
                    {
                        foreach (var i in simulationCalcData.kohiDetailListMoto)
                        {
                            if (i.MEISAI_NO == num)
                            {
                                i.ROMU_TN = romuTn;

                                // The header and the target detail (MOTO_TEI_KBN equal to destKbn)
                                // are found in changed_SimulationData, but the breakdown comes
                                // from simulationData. If any of the three is missing, ROMU_TN is
                                // still updated but KOHI_KG keeps its old value.
                                var inf = changed_SimulationData.meisaiInfYukoList.FirstOrDefault(x=>x.MEISAI_NO == num);

                                if(inf != null)
                                {
                                    var dt = simulationData.UchiwakeInfList.FirstOrDefault(x => x.UCHIWAKE_NO == inf.UCHIWAKE_NO);

                                    if (dt != null)
                                    {
                                        var detail = changed_SimulationData.meisaiDetailYukoList.FirstOrDefault(x => x.MEISAI_NO == num && x.MOTO_TEI_KBN == destKbn);

                                        if (detail != null)
                                        {
                                            // Details of kind 9 also apply the excluded-amount
                                            // coefficient. Example: ROMU_TN 10000, ROMU_TANKA_RT
                                            // 1, night rate 1.25 and BUGAKARI 0.3 give 12500 × 0.3
                                            // = 3750; with a coefficient of 0.5 the result is
                                            // 1875.
                                            if (detail.MEISAI_KIN_UCHI_KBN == 9)
                                            {
                                                // The inner product is cut to zero digits before it
                                                // is multiplied by BUGAKARI, and the result is cut
                                                // again.
                                                i.KOHI_KG = CommonUtility.EffectiveDigit((i.BUGAKARI * detail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU) * CommonUtility.EffectiveDigit(i.ROMU_TN * dt.ROMU_TANKA_RT * inf.YAKAN_WARIMASHI_RT, 0, CommonUtility.EFFECTIVE_TYPE.CUT_OFF), 0, CommonUtility.EFFECTIVE_TYPE.CUT_OFF);
                                            }
                                            else
                                            {
                                                i.KOHI_KG = CommonUtility.EffectiveDigit((i.BUGAKARI) * CommonUtility.EffectiveDigit(i.ROMU_TN * dt.ROMU_TANKA_RT * inf.YAKAN_WARIMASHI_RT, 0, CommonUtility.EFFECTIVE_TYPE.CUT_OFF), 0, CommonUtility.EFFECTIVE_TYPE.CUT_OFF);
                                            }
                                        }
                                    }
                                }

                                changedFlg = true;
                            }
                        }
                        saveFlag_kohiDetail = true;
                    }
                }
                // A row that resolves to no detail still counts as a change, so the caller treats
                // the save as needed.
                if (!meisaiNo.Any())
                {
                    changedFlg = true;
                }
            }

            // The total is recomputed after every edit has been applied, and then scaled by the
            // average rate converted with the same percent divisor.
            var kingak = getTotalKg();
            kohiSumValue = kingak * (kohiKakeRtAve / get100IfPercentDisp);

            // The header list collects each header touched by a column-8 edit; the same header can
            // appear more than once if several cells resolve to it.
            changed_SimDataKohi.meisaiDetailYukoList = detaiLlist;
            changed_SimDataKohi.meisaiInfYukoList = infList;
            // calcRenew receives these same lists after they have been attached to
            // changed_SimDataKohi.
            calcRenew(infList, detaiLlist);

            return changedFlg;
        }

    }
}
