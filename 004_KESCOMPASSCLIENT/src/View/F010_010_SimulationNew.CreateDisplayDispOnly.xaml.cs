/*
 * Turns the display-only detail records for NEW mode into per-row calculation entries and spread
 * rows. createDisplayDispOnly first wraps each record of meisaiDetailDispOnly in its own
 * WsSimulationCalcData. In the same pass it gathers maker rate rows into maker_nm_list, keeps the
 * GENKA_SHUKEI_NO of the first type-1 row, and records the first subtotal position in shokeiIndex.
 * It then starts getSimulationDataBg, calls createDispDataTable, and fills spreadTable with one
 * row per entry, collecting unpanhiTeikakeCdList codes, subtotal group numbers and the
 * hasShokeiData flag on the way. Finally it commits the table, runs setGenkashukeiRowSum(0) and
 * hands over to setspreaddata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using System.Windows.Threading;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View 
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow {



        /// <summary>
        /// Mode -> NEW時のリスト明細単価Displayデータ取得処理
        /// </summary>
        private void createDisplayDispOnly()
        {
            // row_no numbers the entries from 0 in input order and is incremented as each ROW_NO
            // is assigned, so after an entry it already holds the index of the next one; the
            // shokeiIndex step below relies on that.
            int row_no = 0;
            // calcData is replaced rather than cleared, and it ends with exactly one entry per
            // record of meisaiDetailDispOnly, in the same order.
            calcData = new List<WsSimulationCalcData>();
            // tmpDatas gets one row for each standard rate or named maker slot of every record not
            // coded "*"; it becomes maker_nm_list after the loop.
            List<UdtIOSimulationDispOnly> tmpDatas = new List<UdtIOSimulationDispOnly>();

            // gsNoFirst stays null until a record with MEISAI_SHUBETSU_KBN 1 supplies a
            // GENKA_SHUKEI_NO; it is used to pick codes in the second loop.
            int? gsNoFirst = null;

            foreach (UdtIOSimulationDispOnly record in meisaiDetailDispOnly)
            {
                WsSimulationCalcData calcRecord = new WsSimulationCalcData();

                calcRecord = new WsSimulationCalcData();
                // Each entry wraps exactly one record, so First() and FirstOrDefault() on
                // meisaiDispOnlyList below both return that same record. The cast on the next line
                // works because the list was just created as a List here.
                calcRecord.meisaiDispOnlyList = new List<UdtIOSimulationDispOnly>();
                ((List<UdtIOSimulationDispOnly>)calcRecord.meisaiDispOnlyList).Add(record);
                calcRecord.ROW_NO = row_no++;
                // MEISAI_LINE_CNT is the int cast of nullToZero applied to MEISAI_SU.
                calcRecord.MEISAI_LINE_CNT = (int)nullToZero(record.MEISAI_SU);

                // A TEI_KAKERITSU_CD of "*" sets genkashukeigyoFlag and also keeps the record out
                // of the maker rate rows and out of unpanhiTeikakeCdList further down.
                if(calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD == "*")
                {
                    calcRecord.genkashukeigyoFlag = true;
                }
                else
                {
                    calcRecord.genkashukeigyoFlag = false;
                }

                // Later type-1 records do not overwrite a value already taken, but if the first
                // one's GENKA_SHUKEI_NO is null, gsNoFirst stays null and the next type-1 record
                // is checked again.
                if (calcRecord.meisaiDispOnlyList.FirstOrDefault().MEISAI_SHUBETSU_KBN == 1
                    && gsNoFirst == null)
                {
                    gsNoFirst = calcRecord.meisaiDispOnlyList.FirstOrDefault().GENKA_SHUKEI_NO;
                }

                // The entry is added before its maker rows are built, so calcData order follows
                // input order regardless of how many maker rows a record produces.
                calcData.Add(calcRecord);

                // メーカー単価のみ表示する
                if (calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD != "*")
                {
                    // A non-null HJ_RT yields a row with an empty MAKER_NM carrying the record's
                    // own HJ_RT, S_RT, M_RT and L_RT; it comes before the named maker rows.
                    if (calcRecord.meisaiDispOnlyList.First().HJ_RT != null)
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = "";
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().HJ_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().S_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().M_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().L_RT;
                        // The % specifier multiplies by 100, so dividing first makes the stored
                        // rate print as itself: with a decimal HJ_RT of 80, 80 / 100 = 0.8 formats
                        // as "80.0%". The ### digits are optional, so a rate of 0.5 prints as
                        // ".5%".
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().HJ_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }

                    // Maker slots 1 to 10 are checked in order, and each slot with a non-empty
                    // name adds one row using that slot's HYOJUN, SBUKKEN, MBUKKEN and LBUKKEN
                    // rates. Empty slots are skipped without ending the scan, so gaps between
                    // filled slots are allowed.
                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_1_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_1_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_1_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_1_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_1_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_1_LBUKKEN_RT;
                        // When this rate is a nullable value holding null, the lifted division
                        // gives null and string.Format writes it as an empty COMMENT.
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_1_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }

                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_2_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_2_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_2_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_2_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_2_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_2_LBUKKEN_RT;
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_2_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }

                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_3_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_3_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_3_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_3_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_3_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_3_LBUKKEN_RT;
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_3_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }
                    
                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_4_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_4_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_4_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_4_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_4_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_4_LBUKKEN_RT;
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_4_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }
                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_5_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_5_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_5_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_5_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_5_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_5_LBUKKEN_RT;
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_5_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }
                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_6_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_6_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_6_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_6_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_6_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_6_LBUKKEN_RT;
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_6_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }
                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_7_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_7_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_7_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_7_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_7_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_7_LBUKKEN_RT;
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_7_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }
                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_8_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_8_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_8_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_8_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_8_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_8_LBUKKEN_RT;
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_8_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }
                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_9_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_9_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_9_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_9_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_9_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_9_LBUKKEN_RT;
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_9_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }
                    if (!string.IsNullOrEmpty(calcRecord.meisaiDispOnlyList.First().MAKER_10_NM))
                    {
                        UdtIOSimulationDispOnly meisaiDispOnly = new UdtIOSimulationDispOnly();
                        meisaiDispOnly.TEI_KAKERITSU_CD = calcRecord.meisaiDispOnlyList.First().TEI_KAKERITSU_CD;
                        meisaiDispOnly.MAKER_NM = calcRecord.meisaiDispOnlyList.First().MAKER_10_NM;
                        meisaiDispOnly.HJ_RT = calcRecord.meisaiDispOnlyList.First().MAKER_10_HYOJUN_RT;
                        meisaiDispOnly.S_RT = calcRecord.meisaiDispOnlyList.First().MAKER_10_SBUKKEN_RT;
                        meisaiDispOnly.M_RT = calcRecord.meisaiDispOnlyList.First().MAKER_10_MBUKKEN_RT;
                        meisaiDispOnly.L_RT = calcRecord.meisaiDispOnlyList.First().MAKER_10_LBUKKEN_RT;
                        meisaiDispOnly.COMMENT = string.Format("{0:###.0%}", calcRecord.meisaiDispOnlyList.First().MAKER_10_HYOJUN_RT / 100);
                        tmpDatas.Add(meisaiDispOnly);
                    }
                }

                // shokeiIndex is set only while it is still null, and this method never resets it,
                // so it keeps the first qualifying position. A null SHOKEIHI_SHUBETSU_KBN counts
                // as 0. Because row_no was already incremented, the stored value is ROW_NO + 1: if
                // the record with ROW_NO 2 is the first to qualify, shokeiIndex becomes 3.
                if(calcRecord.meisaiDispOnlyList.First().MEISAI_SHUBETSU_KBN != null
                    && (calcRecord.meisaiDispOnlyList.First().SHOKEIHI_SHUBETSU_KBN ?? 0) != 0)
                {
                    if (shokeiIndex == null)
                    {
                        shokeiIndex = row_no;
                    }
                }


                

            }

            // The background worker starts only after calcData is complete, and the rest of this
            // method keeps running on the calling thread at the same time. RunWorkerAsync throws
            // InvalidOperationException if the worker is still busy from an earlier start.
            getSimulationDataBg.RunWorkerAsync();

            // 明細メーカー情報を設定する。
            maker_nm_list = tmpDatas;


            //Displayデータ作成処理
            createDispDataTable();


            // スプレッドに取得したデータをセットする
            int tableRows = 0;
            // unpanhiTeikakeCdList and hasShokeiData are reset on each call, unlike groupNo, which
            // this method only adds to.
            unpanhiTeikakeCdList = new List<string>();
            hasShokeiData = false;
            foreach (WsSimulationCalcData record in calcData)
            {
                // A code is collected when the record has the same GENKA_SHUKEI_NO as gsNoFirst,
                // is not type 1, is not "*", and has MEISAI_SU above 0; a null MEISAI_SU fails
                // that last test. If no type-1 number was found, gsNoFirst is null and only
                // records with a null GENKA_SHUKEI_NO match. Codes already in the list are added
                // again.
                if (record.meisaiDispOnlyList.FirstOrDefault().GENKA_SHUKEI_NO == gsNoFirst
                    && record.meisaiDispOnlyList.FirstOrDefault().MEISAI_SHUBETSU_KBN != 1
                    && record.meisaiDispOnlyList.FirstOrDefault().TEI_KAKERITSU_CD != "*"
                    && record.meisaiDispOnlyList.FirstOrDefault().MEISAI_SU > 0)
                {
                    unpanhiTeikakeCdList.Add(record.meisaiDispOnlyList.FirstOrDefault().TEI_KAKERITSU_CD);
                }

                System.Data.DataRow row = spreadTable.NewRow();
                tableRows++;
                // The row is filled from the entry first; the lookup below may then overwrite just
                // the DT_REF column.
                setDataRowDispOnly(row, record, true);

                // DT_REF is taken from retRtListBukken only when bukenNoFromMitsumori is set,
                // matching on a non-null TEI_KAKERITSU_CD. The first match's HJ_RT is used, or
                // DBNull when that is null. With no match, the column keeps whatever
                // setDataRowDispOnly put there.
                if (bukenNoFromMitsumori != null)
                {
                    // 掛率Codeから標準掛率を抽出
                    var rt = retRtListBukken.Where(i => i.TEI_KAKERITSU_CD == record.meisaiDispOnlyList.First().TEI_KAKERITSU_CD && i.TEI_KAKERITSU_CD != null).FirstOrDefault();

                    // Nullの場合もある。空欄想定
                    if (rt != null)
                    {
                        if (rt.HJ_RT != null)
                        { row[DT_REF] = rt.HJ_RT; }
                        else
                        { row[DT_REF] = DBNull.Value; }
                    }
                    
                }

                // Rows are appended in calcData order, one per entry.
                spreadTable.Rows.Add(row);

                int? shokeiKbn = record.meisaiDispOnlyList.FirstOrDefault().SHOKEIHI_SHUBETSU_KBN;
                int? seisaSu = record.meisaiDispOnlyList.FirstOrDefault().MEISAI_SU;
                int? groupno= record.meisaiDispOnlyList.FirstOrDefault().GROUP_NO;

                // 小計範囲設定 小計指定・明細数が0以外・システム予備項目:Group番号を使用
                if ((shokeiKbn ?? 0) != 0 && (seisaSu != 0 || seisaSu == null))
                {
                    // A row counts toward subtotals when SHOKEIHI_SHUBETSU_KBN is non-zero and
                    // MEISAI_SU is not 0; a null MEISAI_SU passes here, unlike the > 0 test above.
                    // Its GROUP_NO, null included, goes into groupNo only once, so rows that share
                    // a group add no duplicates.
                    hasShokeiData = true;
                    if (!groupNo.Contains(groupno))
                    {
                        groupNo.Add(groupno);
                    }
                }

                // getShokeihi_ShubetsuKbn is called for every row, including rows whose
                // SHOKEIHI_SHUBETSU_KBN is null or 0.
                getShokeihi_ShubetsuKbn(shokeiKbn);
                    
            }

            // AcceptChanges marks every added row as Unchanged, so RowState and GetChanges report
            // only the edits made to spreadTable afterwards.
            spreadTable.AcceptChanges();

            // The row sums and setspreaddata run only after every row is in spreadTable and
            // committed.
            setGenkashukeiRowSum(0);

            // データ設定
            setspreaddata();

        }

    }

}
