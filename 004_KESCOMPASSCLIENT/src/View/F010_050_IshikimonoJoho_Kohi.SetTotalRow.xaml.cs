/*
 * Part of the F010_050_IshikimonoJoho_Kohi window that works over the spd_ishikiMonoJoho_Kohi grid
 * and the simulation data held by the window. When row 0's column 1 checkbox is set, setTotalRow
 * sums every unchecked row into row 0 and sets kohiRomuTnAve. It also calls getKakeritsuValue,
 * which makes its own pass over rows 1 onward to fill row 0 column 18 and kohiKakeRtAve.
 * getMeisaiNo collects detail numbers that match a set of key values across three lists in turn,
 * and hasFromData tests a sequence for any non-null entry. calcRenew merges updated records with
 * the current calculation lists, returns the result and also stores it in updateCalcData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.ComponentModel;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_050_IshikimonoJoho_Kohi : KXamRibbonWindow
    {

        /// <summary>
        /// 明細番号を取得
        /// </summary>
        /// <returns></returns>
        private List<long?> getMeisaiNo(bool? jidoSakuseiFlg, string kosuShubetsuCd, string yakanCd
                                        , decimal? yakanWarimashiRt, string kgTaishogaiCd, string kgTaishogaiNm
                                        , decimal? kgBugakariKeisu, decimal? net_Kakeritsu, decimal? romuTn)
        {
            long? no = null;
            var list = new List<long?>();
            // A detail number is collected only when it matches at three levels. First, an info
            // row must match on JIDO_SAKUSEI_FLG, YAKAN_CD (null taken as empty) and
            // YAKAN_WARIMASHI_RT (null taken as 1). Next, a meisaiDetailYukoList row with
            // MOTO_TEI_KBN equal to destKbn must match on MEISAI_NO, the trimmed
            // KINGAKU_TAISHOGAI_CD and _NM, and the coefficient (null taken as 0). Last, a
            // kohiDetailListMoto row with the same destKbn must match on MEISAI_NO,
            // KOSU_SHUBETSU_CD and ROMU_TN.
            foreach (var x in this.simulationData.meisaiInfYukoList)
            {
                if (x.JIDO_SAKUSEI_FLG == jidoSakuseiFlg)
                {
                    if ((x.YAKAN_CD ?? string.Empty) == (yakanCd ?? string.Empty))
                    {
                        if ((x.YAKAN_WARIMASHI_RT ?? 1) == (yakanWarimashiRt ?? 1))
                        {
                            no = x.MEISAI_NO;
                            var comparedKeys = this.simulationData.meisaiDetailYukoList;         //工費
                            foreach (var z in comparedKeys.Where(k => k.MOTO_TEI_KBN == this.destKbn))
                            {
                                if (no == z.MEISAI_NO)
                                {
                                    if ((z.KINGAKU_TAISHOGAI_CD ?? string.Empty).Trim() == (kgTaishogaiCd ?? string.Empty).Trim())
                                    {
                                        if ((z.KINGAKU_TAISHOGAI_NM ?? string.Empty).Trim() == (kgTaishogaiNm ?? string.Empty).Trim())
                                        {
                                            if ((z.KINGAKU_TAISHOGAI_BUGAKARI_KEISU ?? 0) == (kgBugakariKeisu ?? 0))
                                            {
                                                no = z.MEISAI_NO;
                                                var comparedKeys2 = this.simulationCalcData.kohiDetailListMoto;    //工費計算用
                                                foreach (var y in comparedKeys2.Where(k => k.MOTO_TEI_KBN == this.destKbn))
                                                {
                                                    if (no == y.MEISAI_NO && y.KOSU_SHUBETSU_CD == kosuShubetsuCd)
                                                    {
                                                        // ROMU_TN uses lifted nullable equality, so two
                                                        // nulls match but a null never matches a value,
                                                        // unlike the earlier keys that map null to a
                                                        // default.
                                                        if (y.ROMU_TN == romuTn)
                                                        {
                                                            no = y.MEISAI_NO;
                                                            // Contains keeps each number once even when several
                                                            // calculation rows match; when nothing matches, the
                                                            // returned list is empty.
                                                            if (!list.Contains(no)) { list.Add(no); }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }

        #region 画面初期化処理

        #endregion

        #region 壷鉄筋工費明細へSetする合計欄
        private void setTotalRow()
        {
            //全レコードループ
            var ch = (bool)spd_ishikiMonoJoho_Kohi.Cells[0, 1].Value;
            // Totals are rebuilt only when row 0's checkbox is set. Row 0 is the total row, and
            // because it is checked, the loop below skips it along with every other checked row.
            if (ch)
            {
                var rowCount = this.spd_ishikiMonoJoho_Kohi.RowCount;
                decimal? fromKG_0_K = 0;
                decimal? total_KG_0 = 0;
                decimal? totalSagaku_K = 0;
                decimal? totalKingaku_K = 0;
                decimal? totalTn_K = 0;
                decimal? totalTnw_K = 0;
                decimal? totalKingakuB = 0;
                int kakeritsuRecCount = 0;
                for (int i = 0; i < rowCount; i++)
                {
                    // A null checkbox counts as unchecked, so such rows are included in the
                    // totals.
                    if (this.spd_ishikiMonoJoho_Kohi.Cells[i, 1].Value == null || !(bool)spd_ishikiMonoJoho_Kohi.Cells[i, 1].Value)
                    {
                        //労務費K
                        var totalRomuhi_K = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 16].Value);

                        // Adding to a null decimal? gives null, and the guard keeps an accumulator
                        // null once it has become null.
                        fromKG_0_K = fromKG_0_K == null ? null : totalRomuhi_K + fromKG_0_K;

                        //材料費K
                        var totalZairyouhi_K = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 17].Value);

                        total_KG_0 = total_KG_0 == null ? null : totalZairyouhi_K + total_KG_0;

                        //工費計
                        var totalKouhi_K = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 14].Value);

                        totalSagaku_K = totalSagaku_K == null ? null : totalKouhi_K + totalSagaku_K;

                        var totalKouhi_B = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 19].Value);

                        totalKingaku_K = totalKingaku_K == null ? null : totalKouhi_B + totalKingaku_K;

                        //掛率
                        var kakeritsuRt = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 18].Value);

                        totalTn_K = totalTn_K == null ? null : kakeritsuRt + totalTn_K;

                        // Column 20 times column 21 gives a weighted term; for example, rows of
                        // 1000 × 2 and 1500 × 1 give 3500 for totalTnw_K and 3 for
                        // kakeritsuRecCount.
                        var totalRomuTn_KG = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 20].Value) * nullIntToZero((int?)this.spd_ishikiMonoJoho_Kohi.Cells[i, 21].Value);

                        totalTnw_K = totalTnw_K == null ? null : totalRomuTn_KG + totalTnw_K;

                        kakeritsuRecCount = nullIntToZero((int?)this.spd_ishikiMonoJoho_Kohi.Cells[i, 21].Value) + kakeritsuRecCount;
                    }
                }
                //全行分の計算結果を出力
                this.spd_ishikiMonoJoho_Kohi.Cells[0, 16].Value = fromKG_0_K;
                this.spd_ishikiMonoJoho_Kohi.Cells[0, 17].Value = total_KG_0;

                this.spd_ishikiMonoJoho_Kohi.Cells[0, 14].Value = Total_fromKG_0;

                this.spd_ishikiMonoJoho_Kohi.Cells[0, 19].Value = totalKingaku_K;
                // Called after column 19 is written; the column 19 total passed here becomes the
                // numerator of the rate average that getKakeritsuValue writes to row 0 column 18.
                getKakeritsuValue(totalKingaku_K);

                // The count written here is also the divisor of the unit-price average that
                // follows. Continuing the example, 3500 / 3 ≈ 1166.67 goes to kohiRomuTnAve, while
                // a zero or null weighted total returns early and leaves kohiRomuTnAve unchanged.
                this.spd_ishikiMonoJoho_Kohi.Cells[0, 21].Value = kakeritsuRecCount;

                //「労務単価」の加重平均計算
                if (totalTnw_K == 0 || totalTnw_K == null)
                    return;
                else
                    kohiRomuTnAve = totalTnw_K == null ? null : totalTnw_K / kakeritsuRecCount;
            }
        }
        #endregion

        #region 掛率合計行のSet処理
        /// <summary>
        /// 掛率合計行のSet処理
        /// </summary>
        /// <param name="totalKingakuB">金額の合計</param>
        private void getKakeritsuValue(decimal? totalKingakuB)
        {
            //全レコードループ
            var rowCount = this.spd_ishikiMonoJoho_Kohi.RowCount;
            //定価合計
            decimal? teikaTotal = 0;
            //金額合計 
            decimal? kingakuTotal = 0;

            // Starts at row 1 so the total row 0 is left out; checked rows are skipped, while a
            // null checkbox counts as unchecked.
            for (int i = 1; i < rowCount; i++)
            {
                var ch = (bool?)spd_ishikiMonoJoho_Kohi.Cells[i, 1].Value;
                if (ch == true)
                { continue; }

                //定価基準額
                teikaTotal = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 8].Value);

                //歩掛単価
                var fukaTanka_Kou = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 13].Value);
                var FskTanka_Kou = fukaTanka_Kou;

                // A zero column 13 rate is replaced by 1, so the row still contributes its column
                // 17, 20 and 8 product instead of dropping to zero.
                if (FskTanka_Kou == 0) { FskTanka_Kou = 1; }

                //積上金額 = 工費積上金額
                var sekijoKingaku_Kou = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 17].Value);

                //数量 = 工費数量
                var suryo_Kou = nullDecToZero(this.spd_ishikiMonoJoho_Kohi.Cells[i, 20].Value);

                // Each row adds column 17 × column 20 × (column 8 / get100IfPercentDisp) × rate;
                // for example, 200 × 3 × (80 / 100) × 1 = 480 when get100IfPercentDisp is 100.
                // teikaTotal holds only the current row's column 8, not a running sum.
                var hutemp = sekijoKingaku_Kou * suryo_Kou;
                var bunbo = teikaTotal / get100IfPercentDisp;
                var buntemp = hutemp * bunbo;
                var tmp = buntemp * FskTanka_Kou;

                var wk = kingakuTotal + tmp;

                kingakuTotal = wk;

            }

            // When the weighted sum is zero or null, nothing is written, so row 0 column 18 and
            // kohiKakeRtAve keep their earlier values, and the division below never has a zero
            // divisor.
            if (kingakuTotal != 0 && kingakuTotal != null)
            {
                //編集後セルの値で掛率平均を上書きする
                //掛率平均 = 上記で算出した金額の合計、工費積上金額の合計から掛率平均を算出する
                if (this.editKakeritsuFlg)
                {
                    //編集有 編集値採用
                    kohiKakeRtAve = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(totalKingakuB / kingakuTotal * get100IfPercentDisp, 1, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND);

                    // With editKakeritsuFlg set, the average is totalKingakuB / kingakuTotal ×
                    // get100IfPercentDisp passed through EffectiveDigit; continuing the example, a
                    // totalKingakuB of 240 gives 240 / 480 × 100 = 50 before that call.
                    this.spd_ishikiMonoJoho_Kohi.Cells[0, 18].Value = kohiKakeRtAve;

                }
                else
                {
                    //編集無 算出値採用
                    this.spd_ishikiMonoJoho_Kohi.Cells[0, 18].Value = sakiRomuRt;
                    // Without editKakeritsuFlg, the computed weighted sum serves only as the
                    // nonzero check above, and sakiRomuRt is taken as the average for both the
                    // cell and the field.
                    kohiKakeRtAve = sakiRomuRt;
                }
            }
        }

        #endregion

        /// <summary>
        /// 工費明細の「元積区分」にデータが有るか判定する
        /// </summary>
        /// <param name="calcData"></param>
        /// <returns> True:あり、False:無し</returns>
        private bool hasFromData(IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetailYuko> calcData)
        {
            bool ret = false;
            int max = 0;
            int num = 0;
            // The sequence is enumerated twice, once by Count and once by the loop below.
            max = calcData.Count();
            // num counts only the leading nulls and stops at the first non-null item, so a result
            // of true means at least one non-null entry exists.
            foreach (var x in calcData)
            {
                if (x != null)
                { break; }
                else
                { num++; }
            }
            // An empty sequence gives max and num both 0 and so returns false, the same as a
            // sequence holding only nulls.
            if (num == max)
            { ret = false; }
            else
            { ret = true; }

            return ret;
        }

        private WsSimulationCalcData calcRenew(List<UdtIOMeisaiInfYuko> updMeiInf, List<UdtIOMeisaiDetailYuko> updMeiDetail)
        {

            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsSimulationCalcData wsSimulationCalcData = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsSimulationCalcData();

            // Each call replaces updateCalcData with a new object, and only the two lists assigned
            // at the end are set on it here.
            updateCalcData = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsSimulationCalcData();
            List<UdtIOMeisaiInfYuko> tmpInf = new List<UdtIOMeisaiInfYuko>();
            List<UdtIOMeisaiDetailYuko> tmpDetail = new List<UdtIOMeisaiDetailYuko>();

            // Every update is appended right after the first source item, so the result runs
            // source[0], then the updates, then the remaining source items; for example, source
            // [A, B] with update [C] gives [A, C, B]. Source items are added without a duplicate
            // check, and updates only when List.Contains, which uses the item type's Equals, finds
            // no match.
            foreach (var srcInfData in simulationCalcData.meisaiInfYukoList)
            {
                tmpInf.Add(srcInfData);
                // Updated entries are added while the source list is being walked. If the
                // source list is empty, they are added after the walk instead.
                if (updMeiInf.Count > 0)
                {
                    foreach (var upd in updMeiInf)
                    {
                        if (!tmpInf.Contains(upd))
                        {
                            tmpInf.Add(upd);
                        }
                    }
                }
            }
            foreach (var upd in updMeiInf)
            {
                if (!tmpInf.Contains(upd)) { tmpInf.Add(upd); }
            }

            // Details are merged the same way from meisaiDetailYukoListSaki and updMeiDetail, with
            // the same ordering.
            foreach (var srcDetailData in simulationCalcData.meisaiDetailYukoListSaki)
            {
                tmpDetail.Add(srcDetailData);
                if (updMeiDetail.Count > 0)
                {
                    foreach (var upd in updMeiDetail)
                    {
                        if (!tmpDetail.Contains(upd))
                        {
                            tmpDetail.Add(upd);
                        }
                    }
                }
            }
            foreach (var upd in updMeiDetail)
            {
                if (!tmpDetail.Contains(upd)) { tmpDetail.Add(upd); }
            }


            wsSimulationCalcData.meisaiInfYukoList = tmpInf;
            wsSimulationCalcData.meisaiDetailYukoListSaki = tmpDetail;

            // updateCalcData is given the same two merged lists that the returned object holds.
            updateCalcData.meisaiInfYukoList = wsSimulationCalcData.meisaiInfYukoList;
            updateCalcData.meisaiDetailYukoListSaki = wsSimulationCalcData.meisaiDetailYukoListSaki;

            return wsSimulationCalcData;
        }

    }
}
