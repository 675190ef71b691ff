/*
 * Builds the work object for the common labour cost column of the estimate spreadsheet. For each
 * breakdown detail line, it looks up the matching labour rows and expense rows in the shared
 * datateikyoRet data on KOUTEI_TANI_NO, WAKU_NO and TANI_NO. For each row type it finds, it
 * appends a quantity, a unit price and an amount to six dictionaries keyed by MOTO_TEI_KBN. After
 * the loop it fills the description lists tekiyouD and tekiyouE from the labour and expense rows
 * that the loop variables still hold, which belong to the last breakdown line.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model {
    public partial class H040_ExcelFileExport {

        /// <summary>
        /// 見積書Excel出力ワークを取得※ファイル出力の引数にする
        /// </summary>
        /// <param name="uchiwakeDetail">内訳詳細</param>
        /// <param name="uchiwakeDetailKbnMin">他行生産の行</param>
        private DObjMitsumorishoExcelWkRetsu getHimokuKyoutuKoihi(IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetail,
            UdtDatateikyoUchiwakeDetailRet uchiwakeDetailKbnMin) {
            //共通工費列を追加
            var uchiwakeDetailRomuInfs = new List<UdtDatateikyoUchiwakeRomuInfRet>();
            // This and the labour list above start empty, so when uchiwakeDetail has no items, the
            // description section after the loop adds nothing.
            IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> uchiwakeKeihiInf = new List<UdtDatateikyoUchiwakeKeihiInfRet>();
            var excelWk =
                new DObjMitsumorishoExcelWkRetsu();
            excelWkRetsuSet(excelWk); // 他行生産用の行を追加
            // Each breakdown line adds at most one labour row and one expense row to the amount
            // dictionaries, because only the first match of each is written.
            foreach (var item in uchiwakeDetail) {
                // 労務費情報取得
                uchiwakeDetailRomuInfs = datateikyoRet.UchiwakeRomuInfRetList
                    .Where(romu => romu.KOUTEI_TANI_NO == item.KOUTEI_TANI_NO
                                   && romu.WAKU_NO == item.WAKU_NO
                                   && romu.TANI_NO == item.TANI_NO).OrderBy(romu => romu.DISP_NO).ToList();
                //「労務費」行の左側の「直他区分」「見積書表示金額」列に記載する
                //「労務費」行の左側の「直他区分」「見積書表示金額」列
                if (uchiwakeDetailRomuInfs.Count > 0 && !excelWk.suD.ContainsKey(uchiwakeDetailRomuInfs.First().MOTO_TEI_KBN.Value)) {
                    // 数量
                    excelWk.suD.Add(uchiwakeDetailRomuInfs.First().MOTO_TEI_KBN.Value,
                        new List<decimal?>() { 1 });
                    // 標示金額
                    excelWk.suS.Add(uchiwakeDetailRomuInfs.First().MOTO_TEI_KBN.Value,
                        new List<string>() { string.Empty });
                    //直他区分、見積書表示金額
                    excelWk.tankaD.Add(uchiwakeDetailRomuInfs.First().MOTO_TEI_KBN.Value,
                        new List<decimal?>() { uchiwakeDetailRomuInfs.First().ROMU_TN });
                    //文字
                    excelWk.tankaS.Add(uchiwakeDetailRomuInfs.First().MOTO_TEI_KBN.Value,
                        new List<string>() { string.Empty });
                    // 金額
                    excelWk.kinD.Add(uchiwakeDetailRomuInfs.First().MOTO_TEI_KBN.Value,
                        new List<decimal?>() { uchiwakeDetailRomuInfs.First().ROMU_TN });
                    //文字
                    excelWk.kinS.Add(uchiwakeDetailRomuInfs.First().MOTO_TEI_KBN.Value,
                        new List<string>() { uchiwakeDetailRomuInfs.First().ROMU_TN.ToString() });
                }
                else if (uchiwakeDetailRomuInfs.Count > 0) {
                    // A key that an earlier breakdown line added gets this line's labour row at
                    // the end of its lists, as the expense rows below do.
                    var romu = uchiwakeDetailRomuInfs.First();
                    // This writes the same six values as the new-key branch: quantity 1, empty
                    // text for quantity and unit price, and ROMU_TN as both unit price and amount,
                    // whose text is empty when ROMU_TN is null.
                    excelWk.suD[romu.MOTO_TEI_KBN.Value].Add(1);
                    excelWk.suS[romu.MOTO_TEI_KBN.Value].Add(string.Empty);
                    excelWk.tankaD[romu.MOTO_TEI_KBN.Value].Add(romu.ROMU_TN);
                    excelWk.tankaS[romu.MOTO_TEI_KBN.Value].Add(string.Empty);
                    excelWk.kinD[romu.MOTO_TEI_KBN.Value].Add(romu.ROMU_TN);
                    excelWk.kinS[romu.MOTO_TEI_KBN.Value].Add(romu.ROMU_TN.ToString());
                }

                // 経費情報取得
                uchiwakeKeihiInf = datateikyoRet.KeihiInfRetList.Where(keihi =>
                    keihi.KOUTEI_TANI_NO == item.KOUTEI_TANI_NO && keihi.WAKU_NO == item.WAKU_NO &&
                    keihi.TANI_NO == item.TANI_NO);
                // uchiwakeKeihiInf is a deferred query over the current item, so Count() here and
                // the description section later each rerun the filter; after the loop it still
                // filters by the last item's keys.
                if (uchiwakeKeihiInf.Count() > 0) {
                    // Each detail row is paired with the detail info rows that share its
                    // UCHIWAKE_NO and MEISAI_NO, and only pairs whose info row matches one of this
                    // line's expense rows on UCHIWAKE_NO, MEISHO_CD and TEKIYO_CD are kept.
                    var meisaiDetailRets = datateikyoRet.MeisaiDetailRetList.SelectMany(meisaiShosai => {
                        return datateikyoRet.MeisaiInfRetList.Where(meisaiInf =>
                            meisaiInf.UCHIWAKE_NO == meisaiShosai.UCHIWAKE_NO &&
                            meisaiInf.MEISAI_NO == meisaiShosai.MEISAI_NO
                        );
                    }, (meisaiShosai, inf) => new {
                        meisaiShosai = meisaiShosai,
                        inf = inf
                    }).Where(a => uchiwakeKeihiInf.Any(x =>
                        a.inf.UCHIWAKE_NO == x.UCHIWAKE_NO && a.inf.MEISHO_CD == x.MEISHO_CD && a.inf.TEKIYO_CD == x.TEKIYO_CD));
                    // The info row's DISP_NO decides which pair First() picks below. MOTO_TEI_KBN
                    // comes from the detail row, so the expense key can differ from the labour key
                    // of the same breakdown line.
                    var orderbyLists = meisaiDetailRets.OrderBy(a => a.inf.DISP_NO)
                        .Select(a => new {
                            a.meisaiShosai.MOTO_TEI_KBN,
                            a.inf.MEISHO_CD,
                            a.inf.TEKIYO_CD,
                            a.meisaiShosai.TEIKA_RT,
                            a.meisaiShosai.MEISAI_KG
                        });
                    // When no pair survives the filter, this breakdown line adds no expense row at
                    // all, even though expense rows were found.
                    if (orderbyLists.Count() != 0) {
                        // The expense row reuses the labour row's keys when the same MOTO_TEI_KBN
                        // already exists. In that case it appends to the end of each list, so
                        // within each key the rows follow the breakdown lines in order, each line's
                        // labour row before its expense row. The six dictionaries must stay in step
                        // so that one index gives one spreadsheet row.
                        var orderbyList = orderbyLists.First();
                        // Example: two lines both with MOTO_TEI_KBN 1, the first with ROMU_TN 5000
                        // and MEISAI_KG 2000, the second with ROMU_TN 3000 and no expense, leave
                        // kinD[1] as [5000, 2000, 3000] and suD[1] as [1, 1, 1].
                        if (!excelWk.suD.ContainsKey(orderbyList.MOTO_TEI_KBN.Value)) {
                            excelWk.suD.Add(orderbyList.MOTO_TEI_KBN.Value, new List<decimal?>() { 1 });
                        }
                        else {
                            excelWk.suD[orderbyList.MOTO_TEI_KBN.Value].Add(1);
                        }

                        if (!excelWk.suS.ContainsKey(orderbyList.MOTO_TEI_KBN.Value)) {
                            excelWk.suS.Add(orderbyList.MOTO_TEI_KBN.Value, new List<string>() { string.Empty });
                        }
                        else {
                            excelWk.suS[orderbyList.MOTO_TEI_KBN.Value].Add(string.Empty);
                        }

                        // MEISAI_KG serves as both unit price and amount, in line with the
                        // quantity of 1 set above.
                        if (!excelWk.tankaD.ContainsKey(orderbyList.MOTO_TEI_KBN.Value)) {
                            excelWk.tankaD.Add(orderbyList.MOTO_TEI_KBN.Value,
                                new List<decimal?>() { orderbyList.MEISAI_KG });
                        }
                        else {
                            excelWk.tankaD[orderbyList.MOTO_TEI_KBN.Value].Add(orderbyList.MEISAI_KG);
                        }

                        if (!excelWk.tankaS.ContainsKey(orderbyList.MOTO_TEI_KBN.Value)) {
                            excelWk.tankaS.Add(orderbyList.MOTO_TEI_KBN.Value, new List<string>() { string.Empty });
                        }
                        else {
                            excelWk.tankaS[orderbyList.MOTO_TEI_KBN.Value].Add(string.Empty);
                        }

                        if (!excelWk.kinD.ContainsKey(orderbyList.MOTO_TEI_KBN.Value)) {
                            excelWk.kinD.Add(orderbyList.MOTO_TEI_KBN.Value,
                                new List<decimal?>() { orderbyList.MEISAI_KG });
                        }
                        else {
                            excelWk.kinD[orderbyList.MOTO_TEI_KBN.Value].Add(orderbyList.MEISAI_KG);
                        }

                        // Only the amount gets a text form; a null MEISAI_KG gives an empty string
                        // through the nullable ToString.
                        if (!excelWk.kinS.ContainsKey(orderbyList.MOTO_TEI_KBN.Value)) {
                            excelWk.kinS.Add(orderbyList.MOTO_TEI_KBN.Value,
                                new List<string>() { orderbyList.MEISAI_KG.ToString() });
                        }
                        else {
                            excelWk.kinS[orderbyList.MOTO_TEI_KBN.Value]
                                .Add(orderbyList.MEISAI_KG.ToString());
                        }
                    }
                }
            }

            //摘要の労務費部分
            var queryRomu = uchiwakeDetailRomuInfs.Where(x => x.KOSU_SHUBETSU_NM != null).OrderBy(x => x.DISP_NO);
            // uchiwakeDetailRomuInfs still holds the list from the last loop pass, so the labour
            // descriptions come from the last breakdown line only, in DISP_NO order, and rows
            // without a KOSU_SHUBETSU_NM are skipped.
            foreach (var item in queryRomu) {
                // tekiyouD and tekiyouE always receive the same text, so the two lists keep the
                // same length and order.
                excelWk.tekiyouD.Add(item.KOSU_SHUBETSU_NM);
                excelWk.tekiyouE.Add(item.KOSU_SHUBETSU_NM);
            }

            //摘要の経費部分
            var queryKeihi = (from keihiInf in uchiwakeKeihiInf
                              from meisaiInf in datateikyoRet.MeisaiInfRetList.Where(meisaiInf =>
                                  meisaiInf.UCHIWAKE_NO == keihiInf.UCHIWAKE_NO &&
                                  meisaiInf.MEISHO_CD == keihiInf.MEISHO_CD &&
                                  meisaiInf.TEKIYO_CD == keihiInf.TEKIYO_CD)
                              select new { keihiInf, inf = meisaiInf })
                              .Where(datum => datum.inf.DISP_NO != null)
                              .OrderBy(datum => datum.inf.DISP_NO)
                              .Select(datum => new {
                                  datum.inf.MEISAI_NO,
                                  datum.keihiInf.MOTO_TEI_KBN,
                                  datum.keihiInf.MEISHO_CD
                              });
            // queryKeihi pairs each expense row with the detail info rows sharing its UCHIWAKE_NO,
            // MEISHO_CD and TEKIYO_CD, drops those with a null DISP_NO and orders by DISP_NO.
            // Unlike the amount section, it uses every match, not only the first.
            foreach (var db in queryKeihi) {
                // Detail rows match on MEISAI_NO and on the expense row's MOTO_TEI_KBN, so several
                // matching detail rows give several description lines for one expense row.
                var queryKeihiMeisai = from the in datateikyoRet.MeisaiDetailRetList
                                       where the.MEISAI_NO == db.MEISAI_NO &&
                                             the.MOTO_TEI_KBN == db.MOTO_TEI_KBN
                                       select new {
                                           the.TNKA_KAKE_RT
                                       };
                //経費の摘要追加
                foreach (var dbKeihiMeisai in queryKeihiMeisai) {
                    // Example: MEISHO_CD A01 and TNKA_KAKE_RT 12.5 give "A01      12.5%" with six
                    // spaces between; a null rate leaves "A01      %".
                    excelWk.tekiyouD.Add($"{db.MEISHO_CD}      {dbKeihiMeisai.TNKA_KAKE_RT}%");
                    excelWk.tekiyouE.Add($"{db.MEISHO_CD}      {dbKeihiMeisai.TNKA_KAKE_RT}%");
                }
            }

            // The description lists are filled apart from the six amount dictionaries and can hold
            // a different number of entries from them.
            return excelWk;
        }
    }
}
