/*
 * Fills one DataRow from a WsSimulationCalcData, taking the detail fields from the first entry of
 * its meisaiDispOnlyList plus a few values held on data itself. It first works out a theoretical
 * amount (kijunTanka) from the auto-created flag, the detail kind code, the display rate code, the
 * list price, the trial unit price and the rates. It then writes list, cost, output and group
 * amounts, rates, codes and texts into the row's DT_ columns, using kijunTanka for the theoretical
 * amount and its difference. Most null source values become DBNull.Value, but some are forced to
 * 0, 1 or false. Window state read along the way includes unpanhiTeikakeCdList, maker_nm_list and
 * TeikaRtDispType, and the list must not be empty, because First() throws on an empty sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using DataRow = System.Data.DataRow;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_Simulation.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// 明細行保存処理：データテーブルに明細行を保存する
        /// </summary>
        /// <param name="row">データテーブル</param>
        /// <param name="data">詳細行データ</param>
        /// <param name="isDispFirst">true=画面初期表示・検索時、false=入力編集時</param>
        private void setDataRowDispOnly(
            DataRow row,
            WsSimulationCalcData data,
            bool isDispFirst
        )
        {
            // A null auto-created flag is treated as false from here on, so the branches below and
            // the stored DT_JIDO_SAKUSEI_FLG value never see null.
            bool? workHatchu_flg = data.meisaiDispOnlyList.First().JIDO_SAKUSEI_FLG;
            if (workHatchu_flg == null)
            {
                workHatchu_flg = false;
            }
            // The kind code stays nullable; a null kind matches neither the 1 nor the 2/3 test, so
            // it falls through to the last two amount branches.
            int? workMeisai_shubetsu_kbn = data.meisaiDispOnlyList.First().MEISAI_SHUBETSU_KBN;
            // These work values are the numeric inputs for the amount formulas and several columns
            // below; each goes through nullToZero once, and later code reads these copies rather
            // than the raw fields.
            decimal? work_moto_kg = nullToZero(data.meisaiDispOnlyList.First().MOTO_KG);
            decimal? work_saki_kg = nullToZero(data.meisaiDispOnlyList.First().SAKI_KG);
            decimal? work_teika_kg = nullToZero(data.meisaiDispOnlyList.First().TEIKA_KG);
            decimal? work_saki_teika_rt = nullToZero(data.meisaiDispOnlyList.First().SAKI_TEIKA_RT);
            decimal? work_saki_ishiki_konkyo = nullToZero(data.meisaiDispOnlyList.First().SAKI_ISHIKI_KONKYO);
            decimal? work_satei_tn = nullToZero(data.meisaiDispOnlyList.First().SATEI_TN);
            // Every branch of the chain below assigns kijunTanka, so this starting 0 is always
            // replaced before the amount is written.
            decimal? kijunTanka = 0;
            //金額
            if (workHatchu_flg == true && workMeisai_shubetsu_kbn == 1)
            {
                //基準単価が手入力された時には、按配率に関わらず、入力による単価×数量を金額とする
                //試算単価に入力があった場合
                if (work_satei_tn != 0)
                {
                    // Auto-created, kind 1, with a trial unit price: trial price × konkyo × rate,
                    // and here the rate is not divided by 100, e.g. 100 × 2 × 0.5 = 100.
                    kijunTanka = nullToZero(work_satei_tn) * work_saki_ishiki_konkyo;

                    kijunTanka = kijunTanka * work_saki_teika_rt;
                }
                else
                {
                    // Without a trial unit price the amount is the list price times the rate, with
                    // no konkyo factor.
                    kijunTanka = nullToZero(work_teika_kg) * work_saki_teika_rt;
                }
            }
            else if (workHatchu_flg == true && (workMeisai_shubetsu_kbn == 2 || workMeisai_shubetsu_kbn == 3))
            {
                //素材の場合、手配の場合
                if (unpanhiTeikakeCdList.Contains(data.meisaiDispOnlyList.FirstOrDefault().TEI_KAKERITSU_CD))
                {
                    //表示用掛率コード＝非按配の場合
                    //試算単価に入力がある場合
                    if (data.meisaiDispOnlyList.First().SATEI_TN != null)
                    {
                        // This test is on the raw SATEI_TN being non-null, not on the zero test
                        // used for kind 1, so a stored 0 still takes this formula and gives 0.
                        kijunTanka = nullToZero(work_satei_tn) * work_saki_ishiki_konkyo;
                        // In the kind 2/3 formulas the rate is divided by 100, e.g. 50 × 3 × (80 /
                        // 100) = 120.
                        kijunTanka = kijunTanka * (work_saki_teika_rt / 100);
                    }
                    else
                    {
                        //定価金額
                        kijunTanka = nullToZero(work_teika_kg) * work_saki_teika_rt;
                    }
                }
                else if (data.meisaiDispOnlyList.First().TEIKA_KG == 0)
                {
                    //試算単価
                    kijunTanka = nullToZero(work_satei_tn) * work_saki_ishiki_konkyo;
                    //按配率
                    kijunTanka = kijunTanka * (work_saki_teika_rt / 100);
                }
                else
                {
                    //定価金額
                    kijunTanka = nullToZero(work_teika_kg) * work_saki_ishiki_konkyo;
                    // List price × konkyo × rate / 100, e.g. 1000 × 1.2 × (80 / 100) = 960.
                    kijunTanka = kijunTanka * (work_saki_teika_rt / 100);
                }
            }
            else if (data.meisaiDispOnlyList.First().TEIKA_KG == 0)
            {
                //試算単価
                kijunTanka = nullToZero(work_satei_tn) * work_saki_teika_rt;
            }
            else
            {
                //定価金額
                kijunTanka = nullToZero(work_teika_kg) * work_saki_teika_rt;
            }

            //表示用掛率コード（画面表示）⇒データ設定
            row[DT_TEI_KAKERITSU_CD] = data.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
            // The code and name are copied as they are, null included, with no DBNull conversion.
            row[DT_TEI_KAKERITSU_NM] = data.meisaiDispOnlyList.First().TEI_KAKERITSU_NM;
            //定価金額
            if (data.meisaiDispOnlyList.First().TEIKA_KG == null)
            {
                // A null list price shows as 0, not blank, and the summed column gets the same
                // value.
                row[DT_TEIKA_KG] = 0;
                row[DT_TEIKA_KG_SUM] = 0;
            }
            else
            {
                row[DT_TEIKA_KG] = work_teika_kg;
                row[DT_TEIKA_KG_SUM] = work_teika_kg;
            }
            //基準単価
            if (unpanhiTeikakeCdList.Contains(data.meisaiDispOnlyList.FirstOrDefault().TEI_KAKERITSU_CD))
            {
                // Rate codes in unpanhiTeikakeCdList always leave the base unit price blank,
                // whatever the flag and kind.
                row[DT_KIJUN_TANKA] = DBNull.Value;
            }
            else if (workHatchu_flg != true && workMeisai_shubetsu_kbn == 1)
            {
                // Kind 1 rows that were not auto-created also leave it blank; all other rows show
                // the work trial unit price.
                row[DT_KIJUN_TANKA] = DBNull.Value;
            }
            else
            {
                row[DT_KIJUN_TANKA] = work_satei_tn;
            }



            //入力金額
            if (data.meisaiDispOnlyList.First().TEIKA_INPUT_KG == null)
            {
                row[DT_INPUT_KG] = DBNull.Value;
            }
            else
            {
                row[DT_INPUT_KG] = data.meisaiDispOnlyList.First().TEIKA_INPUT_KG;
            }

            //原価金額
            row[DT_IN_KG] = work_moto_kg;

            if (data.meisaiDispOnlyList.First().MOTO_KEISU == null)
            {
                row[DT_IN_KEISU] = DBNull.Value;
            }
            else
            {
                // The cost coefficient is multiplied by 100 before EffectiveDigit with 1 as its
                // digit argument, e.g. 0.125 becomes 12.5 before that call.
                row[DT_IN_KEISU] = CommonUtility.EffectiveDigit(
                    data.meisaiDispOnlyList.First().MOTO_KEISU * 100, 1);
            }

            //原価原価原単位
            if (data.genkashukeigyoFlag)
            {
                // When data.genkashukeigyoFlag is set, the cost rate is left blank before any
                // price is checked.
                row[DT_IN_RT] = DBNull.Value;
            }
            else if (work_teika_kg == 0
                && work_satei_tn == 0)
            {
                // With both list price and trial unit price at 0 there is no base for the cost
                // rate, so the cell is blank.
                row[DT_IN_RT] = DBNull.Value;
            }
            //掛率の場合
            else if (work_teika_kg == 0)
            {
                //%もしくは10進数で表示
                row[DT_IN_RT] = getDecimalDisplayOrPercentDisplayValue(work_moto_kg, work_satei_tn);
            }
            else
            {
                //%もしくは10進数で表示
                row[DT_IN_RT] = getDecimalDisplayOrPercentDisplayValue(work_moto_kg, work_teika_kg);
            }

            //按配掛率
            if (workHatchu_flg == true)
            {
                // For auto-created rows the allocation rate is always shown, even at 0; for the
                // others a 0 rate is blank.
                row[DT_OUT_TANKA_KAKE_RT] = getDecimalDisplayOrPercentDisplayValue(work_saki_teika_rt);
            }
            else if (work_saki_teika_rt == 0)
            {
                row[DT_OUT_TANKA_KAKE_RT] = DBNull.Value;
            }
            else
            {
                //%もしくは10進数で表示
                row[DT_OUT_TANKA_KAKE_RT] = getDecimalDisplayOrPercentDisplayValue(work_saki_teika_rt);
            }

            //出力金額
            row[DT_OUT_KG] = work_saki_kg;

            //入力金額
            if (data.meisaiDispOnlyList.First().SAKI_INPUT_KG == null)
            {
                row[DT_OUT_INPUT_KG] = DBNull.Value;
            }
            else
            {
                row[DT_OUT_INPUT_KG] = data.meisaiDispOnlyList.First().SAKI_INPUT_KG;
            }

            //出力グループ
            if (data.meisaiDispOnlyList.First().GROUP_NO == null)
            {
                row[DT_OUT_GROUP_CD] = DBNull.Value;
            }
            else
            {
                row[DT_OUT_GROUP_CD] = data.meisaiDispOnlyList.First().GROUP_NO;
            }

            if (data.meisaiDispOnlyList.First().GROUP_NM == null)
            {
                row[DT_OUT_GROUP_NM] = DBNull.Value;
            }
            else
            {
                row[DT_OUT_GROUP_NM] = data.meisaiDispOnlyList.First().GROUP_NM;
            }

            // The group amount column holds the same output amount as DT_OUT_KG.
            row[DT_OUT_GROUP_KG] = work_saki_kg;

            //増減
            row[DT_ZOUGEN] = work_saki_kg - work_moto_kg;

            //明細行数
            row[DT_MEISAI_LINE_CNT] = data.MEISAI_LINE_CNT;

            //理論値金額
            row[DT_RIRONVAL] = CommonUtility.EffectiveDigit(kijunTanka, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN);

            //理論値差額
            row[DT_RIRONVAL_SAGAKU] =
                CommonUtility.EffectiveDigit(kijunTanka, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN)
                - CommonUtility.EffectiveDigit(work_saki_kg, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN);

            //割掛率
            if (work_moto_kg == 0)
            {
                // A zero cost amount leaves the ratio blank; dividing a decimal by zero would
                // throw DivideByZeroException.
                row[DT_WARIKAKE] = DBNull.Value;
            }
            else
            {
                // Output over cost through EffectiveDigit with 10 as its digit argument, e.g. 1200
                // / 1000 = 1.2.
                row[DT_WARIKAKE] = CommonUtility.EffectiveDigit(work_saki_kg / work_moto_kg, 10);
            }

            //原価集計No
            row[DT_GENKASHUKEI_NO] = data.meisaiDispOnlyList.First().GENKA_SHUKEI_NO;

            //自動作成フラグ
            row[DT_JIDO_SAKUSEI_FLG] = workHatchu_flg;

            //明細種別区分
            row[DT_MEISAI_SHUBETSU_KBN] = workMeisai_shubetsu_kbn;

            //定価率
            if (data.meisaiDispOnlyList.First().SAKI_ISHIKI_KONKYO == null)
            {
                // A null konkyo leaves the list-price rate blank, whatever the kind or display
                // type.
                row[DT_OUT_TEIKA_RT] = DBNull.Value;
            }
            else
            {
                if (data.meisaiDispOnlyList.Any()
                    && data.meisaiDispOnlyList.First().MEISAI_SHUBETSU_KBN == 1)
                {
                    // Kind 1 rows store konkyo unchanged, with no scaling.
                    row[DT_OUT_TEIKA_RT] = data.meisaiDispOnlyList.First().SAKI_ISHIKI_KONKYO;
                }
                else
                {
                    if (data.meisaiDispOnlyList.Any())
                    {
                        if (TeikaRtDispType == TEIKA_RT_DISP_TYPE.DECIMAL)
                        {
                            // In decimal display mode, entries for which isShijizaiYenDisp is true
                            // keep the raw value, and all other cases are divided by
                            // get100IfDecimalElse1().
                            if (isShijizaiYenDisp(data.meisaiDispOnlyList.First()))
                            {
                                row[DT_OUT_TEIKA_RT] = data.meisaiDispOnlyList.First().SAKI_ISHIKI_KONKYO;
                            }
                            else
                            {
                                row[DT_OUT_TEIKA_RT] = data.meisaiDispOnlyList.First().SAKI_ISHIKI_KONKYO
                                    / get100IfDecimalElse1();
                            }
                        }
                        else
                        {
                            row[DT_OUT_TEIKA_RT] = data.meisaiDispOnlyList.First().SAKI_ISHIKI_KONKYO
                                / get100IfDecimalElse1();
                        }
                    }
                }
            }

            //意識情報
            row[DT_ISHIKI_JOUHOU] = removeLastComma(data.meisaiDispOnlyList.First().ISHIKIMONO_JOHO);
            //コメント.
            row[DT_COMMENT] = data.meisaiDispOnlyList.First().COMMENT;

            //明細番号.
            row[DT_ROW_NO] = data.ROW_NO;

            //組み合わせ.
            if (data.meisaiDispOnlyList.First().GROUP_NO == null)
            {
                // A null group number defaults to 1 here, although DT_OUT_GROUP_CD above was set
                // to DBNull for the same case.
                row[DT_GROUP_NO] = 1;
            }
            else
            {
                row[DT_GROUP_NO] = data.meisaiDispOnlyList.First().GROUP_NO;
            }
            // When a maker name is present, the four rate columns come from the first
            // maker_nm_list entry with the same rate code and maker name, and otherwise from the
            // detail itself.
            if (data.meisaiDispOnlyList.First().MAKER_NM != null)
            {
                // tmpList is a deferred LINQ query, so Count() and each FirstOrDefault() below run
                // the Where filter over maker_nm_list again.
                IEnumerable<UdtIOSimulationDispOnly> tmpList = maker_nm_list.Where(
                x => x.TEI_KAKERITSU_CD == data.meisaiDispOnlyList.First().TEI_KAKERITSU_CD
                && x.MAKER_NM == data.meisaiDispOnlyList.First().MAKER_NM);
                // No matching maker entry: the detail's own HJ, L, M and S rates are used, each
                // blank when null and otherwise divided by get100IfDecimalElse1().
                if (tmpList.Count() < 1)
                {
                    if (data.meisaiDispOnlyList.First().HJ_RT == null)
                    {
                        row[DT_HJ_RT] = DBNull.Value;
                    }
                    else
                    {
                        row[DT_HJ_RT] = data.meisaiDispOnlyList.First().HJ_RT
                            / get100IfDecimalElse1();
                    }

                    if (data.meisaiDispOnlyList.First().L_RT == null)
                    {
                        row[DT_L_RT] = DBNull.Value;
                    }
                    else
                    {
                        row[DT_L_RT] = data.meisaiDispOnlyList.First().L_RT
                            / get100IfDecimalElse1();
                    }

                    if (data.meisaiDispOnlyList.First().M_RT == null)
                    {
                        row[DT_M_RT] = DBNull.Value;
                    }
                    else
                    {
                        row[DT_M_RT] = data.meisaiDispOnlyList.First().M_RT
                            / get100IfDecimalElse1();
                    }

                    if (data.meisaiDispOnlyList.First().S_RT == null)
                    {
                        row[DT_S_RT] = DBNull.Value;
                    }
                    else
                    {
                        row[DT_S_RT] = data.meisaiDispOnlyList.First().S_RT
                            / get100IfDecimalElse1();
                    }
                }
                else
                {
                    // A match exists, so FirstOrDefault() returns the first matching entry, and
                    // its rates are converted the same way as the detail's rates.
                    if (tmpList.FirstOrDefault().HJ_RT == null)
                    {
                        row[DT_HJ_RT] = DBNull.Value;
                    }
                    else
                    {
                        row[DT_HJ_RT] = tmpList.FirstOrDefault().HJ_RT
                            / get100IfDecimalElse1();
                    }

                    if (tmpList.FirstOrDefault().L_RT == null)
                    {
                        row[DT_L_RT] = DBNull.Value;
                    }
                    else
                    {
                        row[DT_L_RT] = tmpList.FirstOrDefault().L_RT
                            / get100IfDecimalElse1();
                    }

                    if (tmpList.FirstOrDefault().M_RT == null)
                    {
                        row[DT_M_RT] = DBNull.Value;
                    }
                    else
                    {
                        row[DT_M_RT] = tmpList.FirstOrDefault().M_RT
                            / get100IfDecimalElse1();
                    }

                    if (tmpList.FirstOrDefault().S_RT == null)
                    {
                        row[DT_S_RT] = DBNull.Value;
                    }
                    else
                    {
                        row[DT_S_RT] = tmpList.FirstOrDefault().S_RT
                            / get100IfDecimalElse1();
                    }
                }
            }
            else
            {
                // Without a maker name no lookup is made; the detail's rates are used with the
                // same null and divisor handling.
                if (data.meisaiDispOnlyList.First().HJ_RT == null)
                {
                    row[DT_HJ_RT] = DBNull.Value;
                }
                else
                {
                    row[DT_HJ_RT] = data.meisaiDispOnlyList.First().HJ_RT
                        / get100IfDecimalElse1();
                }

                if (data.meisaiDispOnlyList.First().L_RT == null)
                {
                    row[DT_L_RT] = DBNull.Value;
                }
                else
                {
                    row[DT_L_RT] = data.meisaiDispOnlyList.First().L_RT
                        / get100IfDecimalElse1();
                }

                if (data.meisaiDispOnlyList.First().M_RT == null)
                {
                    row[DT_M_RT] = DBNull.Value;
                }
                else
                {
                    row[DT_M_RT] = data.meisaiDispOnlyList.First().M_RT
                        / get100IfDecimalElse1();
                }

                if (data.meisaiDispOnlyList.First().S_RT == null)
                {
                    row[DT_S_RT] = DBNull.Value;
                }
                else
                {
                    row[DT_S_RT] = data.meisaiDispOnlyList.First().S_RT
                        / get100IfDecimalElse1();
                }
            }
            //メーカー名
            row[DT_MAKER_NM] = data.meisaiDispOnlyList.First().MAKER_NM;
            //出力数量比

            if (data.meisaiDispOnlyList.First().MEISAI_SU_RT == null)
            {
                row[DT_OUT_SU_RT] = DBNull.Value;
            }
            else
            {
                // The quantity ratio is shown multiplied by 100, e.g. 0.25 becomes 25.
                row[DT_OUT_SU_RT] = data.meisaiDispOnlyList.First().MEISAI_SU_RT * 100;
            }
            //予想定価率差分.
            if (data.meisaiDispOnlyList.First().DIFF_RT_ISHIKI_KONKYO_INI == null)
            {
                row[DT_DIFF_RT_ISHIKI_KONKYO_INI] = DBNull.Value;
            }
            else
            {
                // The stored difference is copied without scaling, unlike the rate columns above.
                row[DT_DIFF_RT_ISHIKI_KONKYO_INI] = data.meisaiDispOnlyList.First().DIFF_RT_ISHIKI_KONKYO_INI;
            }

            //消費税種別区分.
            if (data.meisaiDispOnlyList.First().SHOKEIHI_SHUBETSU_KBN == null)
            {
                row[DT_SHOKEIHI_SHUBETSU_KBN] = DBNull.Value;
            }
            else
            {
                row[DT_SHOKEIHI_SHUBETSU_KBN] = data.meisaiDispOnlyList.First().SHOKEIHI_SHUBETSU_KBN;
            }


            //指示材一括処理区分.
            if (data.meisaiDispOnlyList.First().SHIJIZAI_IKATSU_SHORI_KBN == null
                || data.meisaiDispOnlyList.First().SHIJIZAI_IKATSU_SHORI_KBN == 0)
            {
                row[DT_SHIJIZAI_IKATSU_SHORI_KBN] = DBNull.Value;
            }
            else
            {
                // Any other value becomes 1, so the column holds only blank or 1.
                row[DT_SHIJIZAI_IKATSU_SHORI_KBN] = 1;
            }

            //意識編集可能フラグ.
            if (data.meisaiDispOnlyList.First().ISHIKI_EDIT_KBN > 1)
            {
                row[DT_ISHIKI_EDIT_KBN] = 1;
            }
            else
            {
                row[DT_ISHIKI_EDIT_KBN] = 0;
            }
        }
    }
}
