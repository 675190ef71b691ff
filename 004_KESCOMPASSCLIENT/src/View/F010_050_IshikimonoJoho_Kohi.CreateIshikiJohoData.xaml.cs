/*
 * Builds the rows of the 高低 table for the edit screen. Each distinct MEISAI_NO in
 * simulationCalcData.kohiDetailListMoto first becomes one row, and rows that share the same
 * classification are then merged. The method collects the matching header rows and the detail
 * rows, split by MOTO_TEI_KBN into 0, destKbn and GAIBU_KBN sets. It fills one
 * UdtSetsubiSimIshikiKohi per number from the cost details, headers, destination details and FROM
 * amounts, then groups and sorts the result. Along the way it stores several results in class
 * fields and reads keyData, destKbn, sakiRomuRt, Total_fromKG_0 and Total_fromKG_90, while the
 * compiler warning for missing XML comments stays off for the file.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_050_IshikimonoJoho_Kohi
    {
        /// <summary>
        /// 式名情報データ作成(高低表用のデータ作成(編集画面からのみ))
        /// </summary>
        /// <returns>取得したデータリスト</returns>
        private IEnumerable<UdtSetsubiSimIshikiKohi> createIshikiJoho_Data()
        {
            // 戻りデータリスト
            List<UdtSetsubiSimIshikiKohi> resultRow = new List<UdtSetsubiSimIshikiKohi>();

            // Index of the row being filled in resultRow; it rises by one per entry of meisaiNo,
            // so it always points at the row added last.
            int countSetsubi = 0;

            // 対象データ抽出処理
            var taishoData = simulationData.meisaiInfYukoList
                                             .Where(item => item.TEI_KAKERITSU_CD == keyData);

            // 対象となる費目情報
            var kohiDetailData = simulationData.kohiDetailList;

            // 式名情報抽出処理
            List<UdtIOMeisaiInfYuko> Ishikimeisai = new List<UdtIOMeisaiInfYuko>();
            // Keeps the header rows whose MEISAI_NO appears at least once in kohiDetailListMoto,
            // in the order of meisaiInfYukoList; the Contains check stops duplicates when several
            // source rows share a number.
            foreach (var ishiki in simulationData.meisaiInfYukoList)
            {
                foreach (var row in simulationCalcData.kohiDetailListMoto)
                {
                    if (ishiki.MEISAI_NO == row.MEISAI_NO)
                    {
                        if (!Ishikimeisai.Contains(ishiki))
                        {
                            Ishikimeisai.Add(ishiki);
                        }
                    }
                }
            }

            // 式名明細情報抽出処理
            List<UdtIOMeisaiDetailYuko> suList = new List<UdtIOMeisaiDetailYuko>();
            // Detail rows with MOTO_TEI_KBN equal to destKbn; unlike the other two lists it has no
            // Contains check, so a row is added once for each kohiDetailListMoto row with the same
            // MEISAI_NO.
            List<UdtIOMeisaiDetailYuko> Ishikimeisaidetail = new List<UdtIOMeisaiDetailYuko>();
            // Detail rows with MOTO_TEI_KBN equal to GAIBU_KBN, each kept once; they feed getKg,
            // meisaiSuList90 and the FROM amounts.
            List<UdtIOMeisaiDetailYuko> changekihon = new List<UdtIOMeisaiDetailYuko>();
            // One pass over every detail row against every source row sorts each match into the 0,
            // destKbn or GAIBU_KBN list by MOTO_TEI_KBN.
            foreach (var ishikisai in simulationData.meisaiDetailYukoList)
            {
                foreach (var row in simulationCalcData.kohiDetailListMoto)
                {
                    // A detail row is added only once, even when several kohiDetailListMoto rows
                    // share its MEISAI_NO.
                    if (ishikisai.MEISAI_NO == row.MEISAI_NO && ishikisai.MOTO_TEI_KBN == 0)
                    {
                        if (!suList.Contains(ishikisai))
                        {
                            suList.Add(ishikisai);
                        }
                    }

                    if (ishikisai.MEISAI_NO == row.MEISAI_NO && ishikisai.MOTO_TEI_KBN == destKbn)
                    {
                        // Repeats here only repeat the same field values, because the later loop
                        // copies them onto the same row again.
                        Ishikimeisaidetail.Add(ishikisai);
                    }

                    if (ishikisai.MEISAI_NO == row.MEISAI_NO && ishikisai.MOTO_TEI_KBN == GAIBU_KBN)
                    {
                        if (!changekihon.Contains(ishikisai))
                        {
                            changekihon.Add(ishikisai);
                        }
                    }
                }
            }

            // Quantity lookup by MEISAI_NO for the MOTO_TEI_KBN 0 rows; the per-number loop below
            // multiplies cost and work figures by it.
            meisaiSuList = suList.Select(item => new KeyValuePair<long?, decimal?>(item.MEISAI_NO, item.MEISAI_SU)).ToList();

            // Stores SEKEI_SU per header number in a field; this method itself does not read it
            // again.
            meisaiSekeiSuList = Ishikimeisai.Select(item => new KeyValuePair<long?, decimal?>(item.MEISAI_NO, item.SEKEI_SU)).ToList();

            // Stores MEISAI_SU per number for the GAIBU_KBN rows in a field, built from the same
            // list that is passed to getKg.
            meisaiSuList90 = changekihon.Select(item => new KeyValuePair<long?, decimal?>(item.MEISAI_NO, item.MEISAI_SU)).ToList();

            // Pairs each source MEISAI_NO with the destination detail row named by its
            // HASEI_SAKI_MEISAI_NO; a source number can get several pairs if it occurs in several
            // source rows.
            var saki = new List<Tuple<long?, UdtIOMeisaiDetailYuko>>();

            // Distinct source numbers in order of first appearance; each one yields exactly one
            // row in resultRow.
            var meisaiNo = new List<long?>();

            // 補正計算用の明細リスト内の明細件数分ループ
            foreach (var taishoItem in simulationCalcData.kohiDetailListMoto)
            {
                if (!meisaiNo.Contains(taishoItem.MEISAI_NO))
                {
                    meisaiNo.Add(taishoItem.MEISAI_NO);
                }

                // 補正先の明細リスト内の明細件数分ループ
                foreach (var item in simulationCalcData.meisaiDetailYukoListSaki)
                {
                    // Null entries in meisaiDetailYukoListSaki are skipped, so they never produce
                    // a pair.
                    if (item != null)
                    {
                        // 対象明細データが存在する場合
                        if (item.MEISAI_NO == taishoItem.HASEI_SAKI_MEISAI_NO)
                        {
                            saki.Add(new Tuple<long?, UdtIOMeisaiDetailYuko>(taishoItem.MEISAI_NO, item));
                        }
                    }
                }
            }

            // Shares the distinct number list with the rest of the class through a field.
            meisaiNo_List = meisaiNo;

            // getKg gets the GAIBU_KBN rows before the per-number loop, which later reads
            // Total_fromKG_0 and Total_fromKG_90.
            getKg(changekihon);

            // When this is false, from_kg stays 0 for every number, so FROM amounts come only from
            // the proration step below.
            var has90 = hasFromData(simulationCalcData.meisaiDetailYukoListMoto);

            // Each iteration adds one empty row and fills it from six sources in turn; a later
            // loop overwrites any field an earlier one set.
            foreach (var meisai in meisaiNo)
            {
                resultRow.Add(new UdtSetsubiSimIshikiKohi());
                // Nullable accumulators start at 0, but lifted arithmetic turns a sum into null as
                // soon as one term is null, and it then stays null for that number.
                decimal? teika_kg = 0;
                decimal? kousu = 0;
                decimal? total = 0;
                decimal? from_kg = 0;

                // Sums cost and work over every cost detail row with this number; with KOHI_KG
                // 1000 and a quantity of 3 the total grows by 3000.
                foreach (var kohiDetailItem in kohiDetailData)
                {
                    // 施工IDに紐づく明細Noと式名情報 (DetialNo) が一致する場合
                    if (meisai == kohiDetailItem.MEISAI_NO)
                    {
                        // 諸経費情報 - 工種区分コード
                        resultRow[countSetsubi].KOSU_SHUBETSU_CD = kohiDetailItem.KOSU_SHUBETSU_CD;
                        // 諸経費情報 - 工種区分名称取得
                        resultRow[countSetsubi].KOSU_SHUBETSU_NM = getKosuShubetsuName(kohiDetailItem.KOSU_SHUBETSU_CD);
                        // The same labour unit price goes into the working value and the INITIAL_
                        // value, so the row starts with the two equal.
                        resultRow[countSetsubi].TO_ROMU_TANKA = kohiDetailItem.ROMU_TN;
                        resultRow[countSetsubi].INITIAL_TO_ROMU_TANKA = kohiDetailItem.ROMU_TN;

                        // When no MOTO_TEI_KBN 0 row has this number, FirstOrDefault yields a
                        // default pair whose Value is null, and total and kousu become null.
                        var meisaiSuListItem = meisaiSuList.Where(a => a.Key == kohiDetailItem.MEISAI_NO);
                        // 数量
                        var sou = meisaiSuListItem.Select(a => a.Value).FirstOrDefault();

                        // 合計単価
                        total += kohiDetailItem.KOHI_KG * sou;
                        // 工数
                        kousu += kohiDetailItem.BUGAKARI * sou;
                    }
                }
                // Copies header data; if several header rows share the number, the last one wins.
                foreach (var taishoItem in Ishikimeisai)
                {
                    // 施工IDに紐づく明細Noと式名情報 (DetialNo) が一致する場合
                    if (meisai == taishoItem.MEISAI_NO)
                    {
                        // 施工情報 - 定掛率コードをセット
                        resultRow[countSetsubi].TEI_KAKERITSU_CD = taishoItem.TEI_KAKERITSU_CD;
                        resultRow[countSetsubi].TOTAL_FLG = false;
                        resultRow[countSetsubi].JIDO_SAKUSEI_FLG = taishoItem.JIDO_SAKUSEI_FLG;
                        resultRow[countSetsubi].YAKAN_CD = taishoItem.YAKAN_CD;
                        resultRow[countSetsubi].YAKAN_WARIMASHI_RT = taishoItem.YAKAN_WARIMASHI_RT;
                        // The name and the display name both come from getYakanName, so they are
                        // equal when the row is built.
                        resultRow[countSetsubi].YAKAN_NM = getYakanName(taishoItem.YAKAN_CD);
                        resultRow[countSetsubi].DISP_YAKAN_NM = getYakanName(taishoItem.YAKAN_CD);
                        // The initial rate is looked up from the night code through getYakanWRT,
                        // not copied from the header's YAKAN_WARIMASHI_RT.
                        resultRow[countSetsubi].INITIAL_YAKAN_WARIMASHI_RT = getYakanWRT(taishoItem.YAKAN_CD);
                    }
                }
                // The rate test compares TEIKA_RT with the displayed sakiRomuRt before any
                // conversion, and only a differing value is divided. With get100IfPercentDisp at
                // 100, a sakiRomuRt of 30 becomes 0.3.
                foreach (var item in saki)
                {
                    // 明細リスト.明細Noと明細.明細Noが一致する場合
                    if (item.Item1 == meisai)
                    {
                        // 補正後の労務費率がnullではない場合
                        if (sakiRomuRt != null)
                        {
                            // 補正対象明細の定価労務費率が補正後の労務費率と等しくない場合
                            if (item.Item2.TEIKA_RT != sakiRomuRt)
                            {
                                // 表示上の労務費率から計算上の労務費率に変換する。
                                resultRow[countSetsubi].TO_KAKE_RT = sakiRomuRt / get100IfPercentDisp;
                            }
                            else
                            {
                                // 補正後の労務費率に補正対象明細の定価労務費率をセット
                                resultRow[countSetsubi].TO_KAKE_RT = item.Item2.TEIKA_RT;
                            }
                        }
                        else
                        {
                            // 補正後の労務費率に補正対象明細の定価労務費率をセット
                            resultRow[countSetsubi].TO_KAKE_RT = item.Item2.TEIKA_RT;
                        }

                        // The initial rate always keeps the destination row's TEIKA_RT, whatever
                        // was chosen for TO_KAKE_RT.
                        resultRow[countSetsubi].INITIAL_TO_KAKE_RT = item.Item2.TEIKA_RT;
                    }
                }
                // Fills the not-covered data from the MOTO_TEI_KBN 0 rows and builds the
                // list-price amount for this number.
                foreach (var taishoItem in suList)
                {
                    // 施工IDに紐づく明細Noと式名情報 (DetialNo) が一致する場合
                    if (meisai == taishoItem.MEISAI_NO)
                    {
                        //対象外情報 対象外コードをセット
                        resultRow[countSetsubi].KINGAKU_TAISHOGAI_CD = taishoItem.KINGAKU_TAISHOGAI_CD;
                        //対象外情報 対象外名称をセット
                        resultRow[countSetsubi].KINGAKU_TAISHOGAI_NM = taishoItem.KINGAKU_TAISHOGAI_NM;
                        resultRow[countSetsubi].DISP_KINGAKU_TAISHOGAI_NM = taishoItem.KINGAKU_TAISHOGAI_NM;
                        //対象外情報 対象外補正係数をセット
                        resultRow[countSetsubi].KINGAKU_TAISHOGAI_BUGAKARI_KEISU = taishoItem.KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
                        //金額内訳区分をセット
                        resultRow[countSetsubi].MEISAI_KIN_UCHI_KBN = taishoItem.MEISAI_KIN_UCHI_KBN;

                        // taishoData is a deferred query, so the filter on TEI_KAKERITSU_CD and
                        // keyData runs again each time this loop starts.
                        foreach (var sDetailItem in taishoData)
                        {
                            // 式名明細のMEISAI_NO
                            if (meisai == sDetailItem.MEISAI_NO)
                            {
                                // Each header row that passes the filter adds its TEIKA_KG times
                                // the detail quantity; for example 500 × 2 adds 1000.
                                teika_kg += sDetailItem.TEIKA_KG * taishoItem.MEISAI_SU;
                            }
                        }
                    }
                }

                // Runs after the suList loop, so for a number that has both kinds of rows, the
                // destKbn detail values replace the ones just set.
                foreach (var taishoItem in Ishikimeisaidetail)
                {
                    // 施工IDに紐づく明細Noと式名情報 (DetialNo) が一致する場合
                    if (meisai == taishoItem.MEISAI_NO)
                    {
                        //対象外情報 対象外コードをセット
                        resultRow[countSetsubi].KINGAKU_TAISHOGAI_CD = taishoItem.KINGAKU_TAISHOGAI_CD;
                        //対象外情報 対象外名称をセット
                        resultRow[countSetsubi].KINGAKU_TAISHOGAI_NM = taishoItem.KINGAKU_TAISHOGAI_NM;
                        resultRow[countSetsubi].DISP_KINGAKU_TAISHOGAI_NM = taishoItem.KINGAKU_TAISHOGAI_NM;
                        //対象外情報 対象外補正係数をセット
                        resultRow[countSetsubi].KINGAKU_TAISHOGAI_BUGAKARI_KEISU = taishoItem.KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
                        //金額内訳区分をセット
                        resultRow[countSetsubi].MEISAI_KIN_UCHI_KBN = taishoItem.MEISAI_KIN_UCHI_KBN;
                    }
                }

                // Adds up the GAIBU_KBN amounts for this number, but only when has90 is true.
                foreach (var taishoItem in changekihon)
                {
                    // 施工IDに紐づく明細Noと式名情報 (DetialNo) が一致する場合
                    if (taishoItem.MEISAI_NO == meisai)
                    {
                        if (has90)
                        {
                            from_kg += taishoItem.MEISAI_KG;
                        }
                    }
                }

                resultRow[countSetsubi].FROM_KG = from_kg;
                // These three sums stay as computed; FROM_KG is assigned again in both branches
                // below.
                resultRow[countSetsubi].TEIKA_KG_KG = teika_kg;
                resultRow[countSetsubi].KOUSU = kousu;
                resultRow[countSetsubi].TO_KG = total;

                // 按分元のFROM金額合計が０円の場合
                if (Total_fromKG_90 == 0 && Total_fromKG_90 != null)
                {
                    // A total of exactly 0 gives 0 and avoids dividing by zero; a null total goes
                    // to the other branch, where lifted division makes FROM_KG null.
                    resultRow[countSetsubi].FROM_KG = 0;
                }
                else
                {
                    // FROM金額を按分元の合計に対する割合で按分する。
                    resultRow[countSetsubi].FROM_KG = Total_fromKG_0 * (from_kg / Total_fromKG_90);
                }

                // Moves the index to the row the next number will add.
                countSetsubi++;
            }

            // 諸経費設備情報のリストから
            // 自動作成フラグ,工種区分コード,夜間コード,金額対象外情報などでグループ化したリストを作成
            var all =
                resultRow.Where(item => item != null)
                         .Select(item => new
                         {
                             item,
                             key = new
                             {
                                 //自動作成フラグ
                                 jidosakuseiFlg = item.JIDO_SAKUSEI_FLG,
                                 // 工種区分コード
                                 kosuShubetsuCd = item.KOSU_SHUBETSU_CD,
                                 // 夜間コード
                                 yakanCd = item.YAKAN_CD,
                                 // 夜間割増率
                                 yakanWarimashi = item.YAKAN_WARIMASHI_RT,
                                 // 対象外コードがnullの場合、空文字をセット
                                 kgTaishogaiCd = string.IsNullOrWhiteSpace(item.KINGAKU_TAISHOGAI_CD) ? string.Empty : item.KINGAKU_TAISHOGAI_CD,
                                 // 対象外名称
                                 kgTaishogaiNm = item.KINGAKU_TAISHOGAI_NM,
                                 // 対象外補正係数
                                 kgBugakariKeisu = !item.KINGAKU_TAISHOGAI_BUGAKARI_KEISU.HasValue ? 0m : item.KINGAKU_TAISHOGAI_BUGAKARI_KEISU,
                                 //金額内訳、除外判定用フラグ
                                 meisaiKinUchiflg = (item.MEISAI_KIN_UCHI_KBN == 9) ? 0 : 1,
                                 //夜間影響を受ける前の割増率
                                 initialYakanWarimashiRt = item.INITIAL_YAKAN_WARIMASHI_RT,
                                 //夜間影響を受ける前の見積単価
                                 initialToRomuTanka = item.INITIAL_TO_ROMU_TANKA
                             }
                         })
                            .GroupBy(a => a.key, a => a.item)
                            .Select(y => new
                            {
                                //施工情報 定掛率コードをセット
                                teikakeritsuCD = y.Select(z => z.TEI_KAKERITSU_CD),
                                //自動作成フラグ
                                jidouSakuseiFLG = y.Key.jidosakuseiFlg,
                                //工種区分コード
                                kosuShubetsuCD = y.Key.kosuShubetsuCd,
                                //夜間コード
                                yakanCD = y.Key.yakanCd,
                                //夜間割増率
                                yakanWarimashiRitsu = y.Key.yakanWarimashi,
                                //設備端数情報 設備対象外コードをセット
                                kingakuTaishogaiCD = y.Key.kgTaishogaiCd,
                                //設備端数情報 設備対象外名称をセット
                                kingakuTaishogaiNM = y.Key.kgTaishogaiNm,
                                //設備端数情報 設備対象外補正係数をセット
                                kingakuBugakariKeisu = y.Key.kgBugakariKeisu,
                                //設備端数情報 対象外内訳区分をセット
                                meisaiKinUchiKbn = y.Select(z => z.MEISAI_KIN_UCHI_KBN),
                                //合計行
                                totalFLG = y.Select(z => z.TOTAL_FLG),
                                //表示用 工種区分名称
                                kosuShubetsuNM = y.Select(z => z.KOSU_SHUBETSU_NM),
                                //夜間名称を取得
                                yakanNM = y.Select(z => z.YAKAN_NM),
                                //表示用夜間名称を取得
                                displayyakanNM = y.Select(z => z.DISP_YAKAN_NM),
                                //設計対象外情報 表示用設計対象外名称を取得
                                displayKingakuTaishogaiNM = y.Select(z => z.DISP_KINGAKU_TAISHOGAI_NM),
                                // FROM金額の合計値をセット
                                fromKG = y.Sum(z => z.FROM_KG),
                                // FROM掛率
                                fromKakeRT = y.Select(z => z.FROM_KAKE_RT),
                                //定価金額のSUMをセット
                                teikaKG = y.Sum(z => z.TEIKA_KG_KG),
                                //工数の総和をセット
                                kousu = y.Sum(z => z.KOUSU),
                                // TO掛率
                                toKakeRT = y.Select(z => z.TO_KAKE_RT),
                                // TO金額の合計値をセット
                                toKG = y.Sum(z => z.TO_KG),
                                //見積単価
                                toRomuTanka = y.Select(z => z.TO_ROMU_TANKA),
                                //夜間影響を受ける前の割増率をセット
                                initialYakanWarimashiRT = y.Select(z => z.INITIAL_YAKAN_WARIMASHI_RT),
                                //初期の労務費率を取得
                                initialToKakeRT = y.Select(z => z.INITIAL_TO_KAKE_RT),
                                //夜間影響を受ける前の見積単価をセット
                                initialToRomuTanka = y.Select(z => z.INITIAL_TO_ROMU_TANKA),
                                //箇所数
                                meisaiCnt = y.Count(),
                                //金額内訳、除外判定用フラグ
                                meisaiKinUchiflg = y.Key.meisaiKinUchiflg
                            });

            // 件名情報のリストを取得
            List<UdtSetsubiSimIshikiKohi> itemList = new List<UdtSetsubiSimIshikiKohi>();

            // Index of the output row being filled. The foreach below first runs the deferred
            // GroupBy, and groups come out in the order their first row appears in resultRow.
            int gasCount = 0;
            // Each group becomes one row. Keyed values come straight from the key, sums come from
            // Sum, which skips null values, and the other fields come from the group's first row.
            // For example, three numbers with the same key give one row with MEISAI_COUNT_SU 3 and
            // their amounts added together.
            foreach (var g in all)
            {
                itemList.Add(new UdtSetsubiSimIshikiKohi());
                //定掛率コード
                itemList[gasCount].TEI_KAKERITSU_CD = g.teikakeritsuCD.FirstOrDefault();
                //合計行
                itemList[gasCount].TOTAL_FLG = g.totalFLG.FirstOrDefault();
                //自動作成フラグ
                itemList[gasCount].JIDO_SAKUSEI_FLG = g.jidouSakuseiFLG;
                //工種区分
                itemList[gasCount].KOSU_SHUBETSU_CD = g.kosuShubetsuCD;
                // The name comes from the first row; every row in the group shares
                // KOSU_SHUBETSU_CD, so the names normally agree.
                itemList[gasCount].KOSU_SHUBETSU_NM = g.kosuShubetsuNM.FirstOrDefault();
                //夜間
                itemList[gasCount].YAKAN_CD = g.yakanCD;
                // Both YAKAN_NM and DISP_YAKAN_NM take the first row's YAKAN_NM, which the
                // per-number loop set to the same value as the display name.
                itemList[gasCount].YAKAN_NM = g.yakanNM.FirstOrDefault();
                //表示用 夜間
                itemList[gasCount].DISP_YAKAN_NM = g.yakanNM.FirstOrDefault();
                // The rate is part of the grouping key, so every row in the group holds the same
                // value.
                itemList[gasCount].YAKAN_WARIMASHI_RT = g.yakanWarimashiRitsu;
                //設備端数情報 設備対象外コードをセット
                itemList[gasCount].KINGAKU_TAISHOGAI_CD = g.kingakuTaishogaiCD;
                // The grouping key keeps this name as it is, with null allowed, while the code
                // above was turned from null or blank into an empty string.
                itemList[gasCount].KINGAKU_TAISHOGAI_NM = g.kingakuTaishogaiNM;
                //表示用 設備対象外名称をセット
                itemList[gasCount].DISP_KINGAKU_TAISHOGAI_NM = g.displayKingakuTaishogaiNM.FirstOrDefault();
                // 設備対象外補正係数をセット
                itemList[gasCount].KINGAKU_TAISHOGAI_BUGAKARI_KEISU = g.kingakuBugakariKeisu;
                //金額内訳区分をセット
                itemList[gasCount].MEISAI_KIN_UCHI_KBN = g.meisaiKinUchiKbn.FirstOrDefault();
                //FROM金額
                itemList[gasCount].FROM_KG = g.fromKG;
                // FROM_KAKE_RT is never assigned in the per-number loop, so this carries whatever
                // value a newly built row holds.
                itemList[gasCount].FROM_KAKE_RT = g.fromKakeRT.FirstOrDefault();
                //定価金額
                itemList[gasCount].TEIKA_KG_KG = g.teikaKG;
                //工数
                itemList[gasCount].KOUSU = g.kousu;
                // The first row's TO_KAKE_RT is used even when rows in the group carry different
                // rates.
                itemList[gasCount].TO_KAKE_RT = g.toKakeRT.FirstOrDefault();
                //見積金額
                itemList[gasCount].TO_KG = g.toKG;
                //見積単価
                itemList[gasCount].TO_ROMU_TANKA = g.toRomuTanka.FirstOrDefault();
                //箇所数
                itemList[gasCount].MEISAI_COUNT_SU = g.meisaiCnt;
                //初期の労務費率
                itemList[gasCount].INITIAL_TO_KAKE_RT = g.initialToKakeRT.FirstOrDefault();
                //夜間影響を受ける前の割増率をセット
                itemList[gasCount].INITIAL_YAKAN_WARIMASHI_RT = g.initialYakanWarimashiRT.FirstOrDefault();
                //夜間影響を受ける前の見積単価をセット
                itemList[gasCount].INITIAL_TO_ROMU_TANKA = g.initialToRomuTanka.FirstOrDefault();
                //金額内訳、除外判定用フラグ
                itemList[gasCount].KIN_UCHI_FLG = g.meisaiKinUchiflg;

                // Keeps the index equal to the row just added, as countSetsubi does above.
                gasCount++;
            }

            // The count of grouped rows, taken before sorting; sorting does not change it.
            int ax = itemList.Count;
            totalLines = ax;

            // OrderBy is stable, so rows that tie on all three keys keep their grouping order. The
            // query is deferred and runs again over itemList each time it is enumerated.
            var setsubiItemList = itemList
                                            .OrderBy(a => a.KOSU_SHUBETSU_CD)
                                            .ThenBy(a => a.YAKAN_CD)
                                            .ThenBy(a => a.KINGAKU_TAISHOGAI_CD);

            // The field and the return value are the same ordered query object.
            setsubiKohiData = setsubiItemList;

            return setsubiItemList;
        }
    }
}

#pragma warning restore 1591
