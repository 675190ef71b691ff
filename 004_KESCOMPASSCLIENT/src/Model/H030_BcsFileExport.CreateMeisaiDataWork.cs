/*
 * Turns estimate detail rows into BCS export work records, returning one list of main records and
 * one of continuation records. For each detail that is not excluded, the loop builds a main
 * DObjBcsFileWork that holds the hierarchy and sequence numbers, the quantities and prices, and a
 * row-type code in GYOSHU_CD. It then lays out the name, spec, summary, remark and comment text in
 * upper and lower slots. Each line index of that text goes through
 * H000_FileExportCommon.EditFileTeikyoMeisyoRemark in order. When the text needs more than two
 * lines, extra continuation records hold the rest. Instance state is shared with the rest of the
 * class: the toshiNo counters, the mode flags, the version and meisaiDetailRet2 are read here, and
 * flg3jiMeisai is set here.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        /// <summary>
        /// 見積明細を発行用出力ワークリストに変換
        /// </summary>
        /// <param name="oyaUchiwakeInfRet">親内訳情報リスト</param>
        /// <param name="uchiwakeInfRet">内訳情報リスト</param>
        /// <param name="meisaiInfRet">見積明細情報リスト</param>
        /// <param name="meisaiDetailRet">見積明細変換後情報リスト</param>
        /// <param name="meisaikeTekiyoRet">見積明細備考・摘要情報リスト</param>
        /// <param name="exportInfo">パラメータ情報</param>
        /// <returns>出力ワークリスト</returns>
        private Tuple<IEnumerable<DObjBcsFileWork>, IEnumerable<DObjBcsFileWork>> CreateMeisaiDataWork(UdtDatateikyoUchiwakeInfRet oyaUchiwakeInfRet, UdtDatateikyoUchiwakeInfRet uchiwakeInfRet,
            UdtDatateikyoMeisaiInfRet meisaiInfRet, IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailRet, IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyoRet,
            VmExportInfo exportInfo)
        {
            // 発行用出力ワークリスト
            List<DObjBcsFileWork> workList = new List<DObjBcsFileWork>();
            // Collects the extra rows for text beyond the first two lines. They go back as the
            // tuple's second item, kept apart from the main rows in workList.
            List<DObjBcsFileWork> tuikaWorkList = new List<DObjBcsFileWork>();

            // Every detail row that survives the exclusion and depth checks gives exactly one main
            // record in workList and zero or more continuation records.
            foreach (var item in meisaiDetailRet)
            {
                // Outside RNCP mode this stays a freshly constructed object. The second quantity
                // and price, KOSHO_NM_2 and the spec lines then take that object's initial values.
                UdtDatateikyoMeisaiDetailRet meisaiDetail2 = new UdtDatateikyoMeisaiDetailRet();

                // In RNCP mode the partner row is matched on both MEISAI_NO and BUKEN_NO. If no
                // row matches, the empty object is used so the later member reads still work.
                if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                {
                    // RNCP（見積:BCS型（見積））の場合、同じキーに紐づく見積明細情報が２件存在するため、金内訳情報が異なる内訳単価情報の取得をおこなう。
                    meisaiDetail2 = meisaiDetailRet2.Where(x => x.MEISAI_NO == item.MEISAI_NO && x.BUKEN_NO == item.BUKEN_NO).FirstOrDefault() ?? new UdtDatateikyoMeisaiDetailRet();
                }

                // 削除対象は発行対象外
                if (item.HAIJO_FLG == true)
                {
                    // An excluded row consumes no sequence number, because toshiNo is only touched
                    // further down.
                    continue;
                }

                // 明細の親を検索
                UdtDatateikyoMeisaiInfRet oyaMeisai = datateikyoMeisaiInfRet.Where(meisai => meisai.MEISAI_NO == meisaiInfRet.OYA_MEISAI_NO).FirstOrDefault();
                // The lookup uses meisaiInfRet rather than item, so the result is the same for
                // every detail in this loop. If the parent of meisaiInfRet itself has a parent,
                // the entry is a third-level detail. It is not exported here and only raises
                // flg3jiMeisai.
                if (oyaMeisai != null && oyaMeisai.OYA_MEISAI_NO != null)
                {
                    // Left set for the caller to read after the call; this method never clears it.
                    flg3jiMeisai = true;
                    continue;
                }

                // Filled step by step below. The name, spec, summary, comment and remark slots are
                // assigned only after the snapshot that becomes the template for continuation
                // rows.
                DObjBcsFileWork work = new DObjBcsFileWork();

                // 管理回数NO・総数情報をセット
                getKanriKaisoNo(ref work);

                // SO_NO is built from the parent breakdown level, the breakdown level and the
                // detail level. It keys the per-level sequence counter in toshiNo.
                work.SO_NO = H000_FileExportCommon.GetMeisaiKaisoNo(oyaUchiwakeInfRet.UCHIWAKE_KAISO_NO, uchiwakeInfRet.UCHIWAKE_KAISO_NO, meisaiInfRet.MEISAI_KAISO);

                // toshiNo is an instance dictionary that this method never resets, so numbering
                // under one SO_NO keeps counting across calls. A null SO_NO is counted under key 0
                // because GetValueOrDefault is used.
                if (toshiNo.ContainsKey(work.SO_NO.GetValueOrDefault()))
                {
                    toshiNo[work.SO_NO.GetValueOrDefault()] = toshiNo[work.SO_NO.GetValueOrDefault()] + 1;
                }
                else
                {
                    toshiNo.Add(work.SO_NO.GetValueOrDefault(), 1);
                }

                // The first detail under a given SO_NO gets TOSHI_NO 1, the next gets 2, and so
                // on. Continuation rows further down also advance this same counter.
                work.TOSHI_NO = toshiNo[work.SO_NO.GetValueOrDefault()];

                // 割付単位実数
                work.SURYO_SU = item.MEISAI_SU;

                // 割付単位単価
                work.TANKA_TN = item.MEISAI_TN;

                // These second quantity and price values come from the RNCP partner row. Outside
                // RNCP mode they come from the empty placeholder object.
                work.SURYO_SU_2 = meisaiDetail2.MEISAI_SU;
                work.TANKA_TN_2 = meisaiDetail2.MEISAI_TN;

                // The attribute division wins over everything else. Values 1 or 2 give "A" and 3
                // gives "S". Only when neither applies is a derived row, one with OYA_MEISAI_NO
                // set, given "D".
                if (meisaiInfRet.MEISAI_ZOKUSEI_KBN == 1 || meisaiInfRet.MEISAI_ZOKUSEI_KBN == 2)
                {   // 仮設
                    work.GYOSHU_CD = "A";
                }
                else if (meisaiInfRet.MEISAI_ZOKUSEI_KBN == 3)
                {
                    // 産廃
                    work.GYOSHU_CD = "S";
                }
                // 親から派生
                else if (meisaiInfRet.OYA_MEISAI_NO != null)
                {
                    work.GYOSHU_CD = "D";
                }
                else
                {
                    // The amount breakdown division picks the code. For example, a division of 12
                    // in RNCP mode with VE_MODE off gives "G", while the same row outside RNCP
                    // gives "B".
                    switch (item.MEISAI_KIN_UCHI_KBN)
                    {
                        // 種目済み
                        case 10:
                            work.GYOSHU_CD = "E";
                            break;
                        // 単一型枠
                        case 11:
                            work.GYOSHU_CD = "B";
                            break;
                        // 附帯代・附帯代（合成）
                        case 12:
                            // Division 12 fills its quantity and price through
                            // setFuzokuGoiseiSuryoTanka before the code is chosen. That work may
                            // override SURYO_SU and TANKA_TN set above.
                            setFuzokuGoiseiSuryoTanka(item, work);

                            // RNCP（見積:BCS型（見積））の場合、単価表示順が「数量×単価」の場合は「内訳（和式型枠）」以外の場合は通常単価項目設定
                            if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP && !VE_MODE)
                            {
                                // "G" is used only when RNCP mode is on and VE_MODE is off. Every
                                // other combination falls back to "B".
                                work.GYOSHU_CD = "G";
                            }
                            else
                            {
                                work.GYOSHU_CD = "B";
                            }
                            break;
                        // 雑材附帯代・雑材附帯代（合成）
                        case 13:
                            // Division 13 only sets "Q", with no extra quantity or price handling,
                            // unlike 12 and 14.
                            work.GYOSHU_CD = "Q";
                            break;
                        // 雑材附帯代・雑材附帯代（合成）
                        case 14:
                            // Division 14 mirrors division 12: the same quantity and price helper
                            // runs, and "G" is used under RNCP without VE. Otherwise the fallback
                            // is "Q" instead of "B".
                            setFuzokuGoiseiSuryoTanka(item, work);

                            // RNCP（見積:BCS型（見積））の場合、単価表示順が「数量×単価」の場合は「内訳（和式型枠（仕様書））」以外の場合は雑材単価項目設定
                            if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP && !VE_MODE)
                            {
                                work.GYOSHU_CD = "G";
                            }
                            else
                            {
                                work.GYOSHU_CD = "Q";
                            }
                            break;
                        // それ以外
                        default:
                            // 明細の子を検索
                            IEnumerable<UdtDatateikyoMeisaiInfRet> childMeisaiList = H000_FileExportCommon.GetOyaMeisaiNoInf(this.datateikyoMeisaiInfRet, meisaiInfRet, false);
                            // The helper is called with false, and its result is treated as the
                            // child details of meisaiInfRet in the shared detail list. A detail
                            // that has at least one child is coded "B", and a leaf is coded "D".
                            if (childMeisaiList.Count() > 0)
                            {
                                work.GYOSHU_CD = "B";
                            }
                            else
                            {
                                work.GYOSHU_CD = "D";

                                // RNCP（見積:BCS型（見積））の場合、単価数量が"空白"の場合区分を"A"設定
                                if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP && !VE_MODE)
                                {
                                    // A null quantity or price counts as zero here. So a leaf row
                                    // with both values null or zero becomes "A" in RNCP mode
                                    // without VE.
                                    if ((item.MEISAI_SU ?? 0) == 0 && (item.MEISAI_TN ?? 0) == 0)
                                    {
                                        work.GYOSHU_CD = "A";
                                    }
                                }
                            }
                            break;
                    }
                }

                // 出力する物性
                var tuika = new Tuple<List<string>, List<tuikaType>>(new List<string>(), new List<tuikaType>());
                // 出力する摘要
                var teki = new List<string>();
                // 出力する仕様
                var shiyo = new List<string>();
                // 出力するコメント1
                var comment1 = new List<string>();
                // 出力するコメント2
                var comment2 = new List<string>();
                // 出力する備考2
                var bikou = new List<string>();
                // 摘要からセパレート
                string[] meiArray;
                // A null name yields no lines at all. A non-null name always yields at least two
                // lines, because a single line is padded below.
                if (item.MEISAI_NM != null)
                {
                    meiArray = item.MEISAI_NM.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    // A single-line name gets an empty entry in front. At r = 0 that blank fills
                    // the upper slot and the real text lands at r = 1, in the lower slot. For
                    // example, "X" becomes ["", "X"].
                    if (meiArray.Length == 1)
                    {
                        var tmpMei = new List<string> { string.Empty };
                        tmpMei.AddRange(meiArray);
                        meiArray = tmpMei.ToArray();
                    }
                }
                else
                {
                    meiArray = new string[0];
                }
                // 備考からセパレート
                string[] bikouArray;
                // Remarks are split on line breaks and then cut into chunks of BYTE_COUNT_BIKO. An
                // empty line is kept as one blank entry so the vertical spacing survives.
                if (item.MEISAI_BIKO != null)
                {
                    bikouArray = item.MEISAI_BIKO.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    // As with the name, a single remark line gets a blank entry in front. Its
                    // byte-length chunks then follow, so a long one-line remark can still produce
                    // three or more entries.
                    if (bikouArray.Length == 1)
                    {
                        var tmpBikou = new List<string> { string.Empty };
                        var tmpBikouSplit = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(bikouArray[0], BYTE_COUNT_BIKO);
                        tmpBikou.AddRange(tmpBikouSplit);
                        bikouArray = tmpBikou.ToArray();
                    }
                    else
                    {
                        // For multi-line remarks there is no leading blank. Each non-empty line
                        // expands into its byte-length chunks, and each empty line stays as one
                        // blank.
                        var tmpBikou = new List<string>();
                        foreach (string tmpBikouString in bikouArray)
                        {
                            if (!string.IsNullOrEmpty(tmpBikouString))
                            {
                                var tmpBikouSplit = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(tmpBikouString, BYTE_COUNT_BIKO);
                                tmpBikou.AddRange(tmpBikouSplit);
                            }
                            else
                            {
                                tmpBikou.Add(string.Empty);
                            }
                        }
                        bikouArray = tmpBikou.ToArray();
                    }
                }
                else
                {
                    bikouArray = new string[0];
                }
                // コメント1からセパレート
                string[] comment1Array;
                if (meisaiInfRet.MEISAI_COMMENT != null)
                {
                    // Comment lines are split only on line breaks. Unlike remarks and specs, they
                    // are not cut by byte length.
                    comment1Array = meisaiInfRet.MEISAI_COMMENT.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    // A single comment line is pushed into the lower slot by a leading blank, the
                    // same way as the name.
                    if (comment1Array.Length == 1)
                    {
                        var tmpComment1 = new List<string> { string.Empty };
                        tmpComment1.AddRange(comment1Array);
                        comment1Array = tmpComment1.ToArray();
                    }
                    else
                    {
                        // Multi-line comments keep every line in order, including empty ones, so
                        // the entry count equals the number of lines.
                        var tmpComment1 = new List<string>();
                        foreach (string tmpComment1String in comment1Array)
                        {
                            if (!string.IsNullOrEmpty(tmpComment1String))
                            {
                                tmpComment1.Add(tmpComment1String);
                            }
                            else
                            {
                                tmpComment1.Add(string.Empty);
                            }
                        }
                        comment1Array = tmpComment1.ToArray();
                    }
                }
                else
                {
                    comment1Array = new string[0];
                }
                // コメント2からセパレート
                string[] comment2Array;
                if (meisaiInfRet.MEISAI_COMMENT_2 != null)
                {
                    // Comment 2 follows exactly the same rules as comment 1: a leading blank for a
                    // single line, and lines kept unchanged otherwise.
                    comment2Array = meisaiInfRet.MEISAI_COMMENT_2.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    if (comment2Array.Length == 1)
                    {
                        var tmpComment2 = new List<string> { string.Empty };
                        tmpComment2.AddRange(comment2Array);
                        comment2Array = tmpComment2.ToArray();
                    }
                    else
                    {
                        var tmpComment2 = new List<string>();
                        foreach (string tmpComment2String in comment2Array)
                        {
                            if (!string.IsNullOrEmpty(tmpComment2String))
                            {
                                tmpComment2.Add(tmpComment2String);
                            }
                            else
                            {
                                tmpComment2.Add(string.Empty);
                            }
                        }
                        comment2Array = tmpComment2.ToArray();
                    }
                }
                else
                {
                    comment2Array = new string[0];
                }
                // 仕様（図面）からセパレート
                string[] shiyoArray = null;
                // The spec text is read from the RNCP partner row's remark field, not from item.
                // It is split and byte-chunked with BYTE_COUNT_BIKO, the same way as item's
                // remarks.
                if (meisaiDetail2.MEISAI_BIKO != null)
                {
                    shiyoArray = meisaiDetail2.MEISAI_BIKO.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                    if (shiyoArray.Length == 1)
                    {
                        var tmpShiyo = new List<string> { string.Empty };
                        tmpShiyo.AddRange(shiyoArray);
                        shiyoArray = tmpShiyo.ToArray();
                    }
                    else
                    {
                        var tmpShiyo = new List<string>();
                        foreach (string tmpShiyoString in shiyoArray)
                        {
                            if (!string.IsNullOrEmpty(tmpShiyoString))
                            {
                                var tmpShiyoSplit = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(tmpShiyoString, BYTE_COUNT_BIKO);
                                tmpShiyo.AddRange(tmpShiyoSplit);
                            }
                            else
                            {
                                tmpShiyo.Add(string.Empty);
                            }
                        }
                        shiyoArray = tmpShiyo.ToArray();
                    }
                }
                else
                {
                    shiyoArray = new string[0];
                }

                var meiResult = meiArray.ToList();
                var shiyoResult = shiyoArray.ToList();
                var tekiResult = new List<string>();
                var comment1Result = comment1Array.ToList();
                var comment2Result = comment2Array.ToList();
                var bikouResult = bikouArray.ToList();
                // The summary start division sets how many blank entries come before the summary
                // lines, which shifts where they begin. Division 1 starts at the upper slot.
                // Division 0 and any unknown value shift the start down by one line, and division
                // 2 shifts it down by two.
                switch (item.TEKIYO_KAISHI_KBN)
                {
                    case 0:
                    default:
                        tekiResult.Add(string.Empty);
                        break;
                    case 1:
                        break;
                    case 2:
                        tekiResult.Add(string.Empty);
                        tekiResult.Add(string.Empty);
                        break;
                }
                // The same summary collection is added to every detail in the loop. Each summary
                // name is cut into chunks of BYTE_COUNT_SHIYO.
                foreach (UdtDatateikyoMeisaiTekiyoRet reT in meisaikeTekiyoRet)
                {
                    // 摘要を加工し、その加工結果に空行を加える
                    var tekiSplit = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(reT.TEKIYO_NM, BYTE_COUNT_SHIYO);

                    // An empty or null summary name still adds one blank entry, so it occupies a
                    // line in the layout.
                    if (string.IsNullOrEmpty(reT.TEKIYO_NM))
                    {
                        tekiSplit.Add(string.Empty);
                    }

                    tekiResult.AddRange(tekiSplit);
                }

                // maxSetNum is the number of text lines to lay out. It is 1 only when every list
                // has at most one entry. Otherwise it is at least 2 and grows to the longest of
                // the name, spec, summary, remark and comment lists.
                int maxSetNum = 1;
                // ExportInfoの帳票別フラグから２行使用するかを判断し、値を設定
                if (meiResult.Count > 1 || tekiResult.Count > 1 || shiyoResult.Count > 1 || bikouResult.Count > 1 || comment1Result.Count > 1 || comment2Result.Count > 1)
                {
                    maxSetNum = 2;

                    if (meiResult.Count > maxSetNum)
                    {
                        maxSetNum = meiResult.Count;
                    }

                    if (shiyoResult.Count > maxSetNum)
                    {
                        maxSetNum = shiyoResult.Count;
                    }

                    if (tekiResult.Count > maxSetNum)
                    {
                        maxSetNum = tekiResult.Count;
                    }

                    if (bikouResult.Count > maxSetNum)
                    {
                        maxSetNum = bikouResult.Count;
                    }

                    if (comment1Result.Count > maxSetNum)
                    {
                        maxSetNum = comment1Result.Count;
                    }

                    if (comment2Result.Count > maxSetNum)
                    {
                        maxSetNum = comment2Result.Count;
                    }
                }

                // Each list is padded with blanks up to index r before it is read. That keeps
                // every index from 0 to maxSetNum - 1 valid, whichever list is longest.
                for (var r = 0; r < maxSetNum; r++)
                {
                    if (meiResult.Count <= r)
                    {
                        meiResult.Add(string.Empty);
                    }
                    if (tekiResult.Count <= r)
                    {
                        tekiResult.Add(string.Empty);
                    }
                    if (shiyoResult.Count <= r)
                    {
                        shiyoResult.Add(string.Empty);
                    }
                    if (bikouResult.Count <= r)
                    {
                        bikouResult.Add(string.Empty);
                    }
                    if (comment1Result.Count <= r)
                    {
                        comment1Result.Add(string.Empty);
                    }
                    if (comment2Result.Count <= r)
                    {
                        comment2Result.Add(string.Empty);
                    }

                    // Each line index is passed through the shared edit helper together with
                    // exportInfo and the per-column volume limits. Each of the six result lists
                    // then gives element 0, and in some branches element 1, to the collected
                    // lines.
                    var result = H000_FileExportCommon.EditFileTeikyoMeisyoRemark(meiResult[r], tekiResult[r], bikouResult[r], comment1Result[r], comment2Result[r], shiyoResult[r], exportInfo,
                                                                                  nameVolumeMax, summaryVolumeMax, remarkVolumeMax, comment1VolumeMax, comment2VolumeMax, remarkVolumeMax);
                    if (r == 0)
                    {
                        // 件名
                        tuika.Item1.Add(result.Item1[0]);
                        tuika.Item2.Add(tuikaType.nomal);
                        // 摘要
                        shiyo.Add(result.Item2[0]);
                        // 仕様（図面）
                        teki.Add(result.Item3[0]);
                        // コメント1
                        comment1.Add(result.Item4[0]);
                        // コメント2
                        comment2.Add(result.Item5[0]);
                        // 備考2
                        bikou.Add(result.Item6[0]);
                    }
                    if (r == 1)
                    {
                        // 件名
                        tuika.Item1.Add(result.Item1[0]);
                        tuika.Item2.Add(tuikaType.nomal);
                        // 摘要
                        shiyo.Add(result.Item2[0]);
                        // 仕様（図面）
                        teki.Add(result.Item3[0]);
                        // コメント1
                        comment1.Add(result.Item4[0]);
                        // コメント2
                        comment2.Add(result.Item5[0]);
                        // 備考2
                        bikou.Add(result.Item6[0]);

                        if (result.Item1.Count() > 1) { tuika.Item1.Add(result.Item1[1]); }
                        if (result.Item2.Count() > 1) { shiyo.Add(result.Item2[1]); }
                        if (result.Item3.Count() > 1) { teki.Add(result.Item3[1]); }
                        if (result.Item4.Count() > 1) { comment1.Add(result.Item4[1]); }
                        if (result.Item5.Count() > 1) { comment2.Add(result.Item5[1]); }
                        if (result.Item6.Count() > 1) { bikou.Add(result.Item6[1]); }
                    }

                    if (r > 1)
                    {
                        // 通常明細を1件出力
                        if (r % 2 == 0)
                        {
                            // 件名
                            tuika.Item1.Add(result.Item1[0]);

                            // 企画書明細で物性が指定されていない場合は以下文字を設定
                            if (string.IsNullOrEmpty((result.Item3)[0]) && string.IsNullOrEmpty((result.Item6)[0]))
                            {
                                // An even line with an empty third and sixth helper result is
                                // tagged kikaku instead of nomalOver.
                                tuika.Item2.Add(tuikaType.kikaku);
                            }
                            else
                            {
                                tuika.Item2.Add(tuikaType.nomalOver);
                            }

                            // 摘要
                            shiyo.Add(result.Item2[0]);
                            // 仕様（図面）
                            teki.Add(result.Item3[0]);
                            // コメント1
                            comment1.Add(result.Item4[0]);
                            // コメント2
                            comment2.Add(result.Item5[0]);
                            // 備考2
                            bikou.Add(result.Item6[0]);
                        }
                        // 企画書明細を1件出力
                        else
                        {
                            // 件名
                            tuika.Item1.Add(result.Item1[0]);
                            // Odd lines are always tagged kikaku. When the helper returns a second
                            // name element, that element is added with kikakuOver.
                            tuika.Item2.Add(tuikaType.kikaku);
                            // 摘要
                            shiyo.Add(result.Item2[0]);
                            // 仕様（図面）
                            teki.Add(result.Item3[0]);
                            // コメント1
                            comment1.Add(result.Item4[0]);
                            // コメント2
                            comment2.Add(result.Item5[0]);
                            // 備考2
                            bikou.Add(result.Item6[0]);

                            // Only the name texts get a matching type entry here. The other lists
                            // take their second element without a type.
                            if (result.Item1.Count() > 1)
                            {
                                // 件名
                                tuika.Item1.Add(result.Item1[1]);
                                tuika.Item2.Add(tuikaType.kikakuOver);
                            }
                            if (result.Item2.Count() > 1) { shiyo.Add(result.Item2[1]); }
                            if (result.Item3.Count() > 1) { teki.Add(result.Item3[1]); }
                            if (result.Item4.Count() > 1) { comment1.Add(result.Item4[1]); }
                            if (result.Item5.Count() > 1) { comment2.Add(result.Item5[1]); }
                            if (result.Item6.Count() > 1) { bikou.Add(result.Item6[1]); }
                        }
                    }
                }

                // バージョンが「仕様書」の場合
                if (version == 2)
                {
                    // 見積用フォーマット「建設機械用図面記号コード」
                    work.KENSETSU_SHIKIZAI_CD = (meisaiInfRet).TORIKOMI_GAIBU_BUZAI_CD;
                    // 見積用フォーマット「積算記号」
                    work.SEKEI_KIGO = item.KIGO_NM;
                    // 見積用フォーマット「定価」
                    work.TEIKA = (meisaiInfRet).TEIKA_KG;
                    // The version 2 format also carries the unit price rate, the outside material
                    // code, the symbol name and the list price taken from the detail.
                    work.TANKA_KAKERITSU = item.TNKA_KAKE_RT;

                    // These four fields are cleared for version 2. BUI_KUBN_CD is assigned again
                    // further down for the main row, so the null mostly affects the snapshot taken
                    // next.
                    work.KOSHU_KAMOKU_CD = null;
                    work.BUI_KUBN_CD = null;
                    work.SHIWAKE_KBN = null;
                    work.SUBSET_VERSION = null;
                }

                // 企画書コピー用のバックアップを作成
                var tuikaWork2 = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(work);

                // The unit name is set after the snapshot is taken. It is then cleared to null on
                // every continuation row.
                work.KOSHO_NM = item.TANI_NM;

                // The second unit name comes from the RNCP partner row and is set on the main row
                // only.
                work.KOSHO_NM_2 = meisaiDetail2.TANI_NM;

                if (tuika.Item1.Count() == 1)
                {
                    // When buiMeishogedanAdd is set, the part name is joined in front of the lower
                    // name with two spaces. For example, part "W1" and name "X" give "W1  X".
                    if (buiMeishogedanAdd == true)
                    {
                        if (string.IsNullOrWhiteSpace(meisaiInfRet.BUI_NM))
                        {
                            work.MEISHO_SHITA_NM = tuika.Item1[0];
                        }
                        else
                        {
                            work.MEISHO_SHITA_NM = meisaiInfRet.BUI_NM + "  " + tuika.Item1[0];
                        }
                    }
                    else
                    {
                        // Without the flag, a one-line record puts the part name on its own in the
                        // upper slot and the name in the lower slot.
                        work.MEISHO_SHITA_NM = tuika.Item1[0];
                        work.MEISHO_UE_NM = meisaiInfRet.BUI_NM;
                    }
                }
                else
                {
                    if (buiMeishogedanAdd == true)
                    {
                        work.MEISHO_UE_NM = tuika.Item1[0];
                        if (string.IsNullOrWhiteSpace(meisaiInfRet.BUI_NM))
                        {
                            work.MEISHO_SHITA_NM = tuika.Item1[1];
                        }
                        else
                        {
                            work.MEISHO_SHITA_NM = meisaiInfRet.BUI_NM + "  " + tuika.Item1[1];
                        }
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(meisaiInfRet.BUI_NM))
                        {
                            work.MEISHO_UE_NM = tuika.Item1[0];
                        }
                        else
                        {
                            work.MEISHO_UE_NM = meisaiInfRet.BUI_NM + "  " + tuika.Item1[0];
                        }
                        work.MEISHO_SHITA_NM = tuika.Item1[1];
                    }
                }

                // One spec entry goes to the lower slot. Two or more entries fill upper from index
                // 0 and lower from index 1, and any beyond that are left to continuation rows.
                if (shiyo.Count() == 1)
                {
                    work.SHIYO_SHITA_NM = shiyo[0];
                }
                else
                {
                    work.SHIYO_UE_NM = shiyo[0];
                    if (shiyo.Count() > 1)
                    {
                        work.SHIYO_SHITA_NM = shiyo[1];
                    }
                }

                // The summary slots follow the same one-or-two rule. With more than one entry,
                // index 1 always exists here because each line index adds at least one entry.
                if (teki.Count() == 1)
                {
                    work.BIKO_SHITA_NM = teki[0];
                }
                else
                {
                    work.BIKO_UE_NM = teki[0];
                    work.BIKO_SHITA_NM = teki[1];
                }

                // The item, category and sub-item codes come from the breakdown record.
                // Continuation rows copy the same codes again.
                work.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                work.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                work.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;
                work.BUI_KUBN_CD = meisaiInfRet.BUI_CD;

                // Divisions 12 and 14 use the detail quantity as the separate-sheet denominator,
                // and every other division uses its own denominator field. A null value becomes 1
                // in both cases.
                switch (item.MEISAI_KIN_UCHI_KBN)
                {
                    case 12:
                    case  14:
                        work.BESHI_BUNBO = item.MEISAI_SU ?? 1;
                        break;
                    default:
                        work.BESHI_BUNBO = item.BESHI_BUNBO_TANI_SU ?? 1;
                        break;
                }

                // Comment 1, comment 2 and the second remark follow the same layout: a single
                // entry goes to the lower slot, and otherwise entries 0 and 1 fill upper and
                // lower.
                if (comment1.Count() == 1)
                {
                    work.COMMENT1_SHITA = comment1[0];
                }
                else
                {
                    work.COMMENT1_UE = comment1[0];
                    work.COMMENT1_SHITA = comment1[1];
                }

                if (comment2.Count() == 1)
                {
                    work.COMMENT2_SHITA = comment2[0];
                }
                else
                {
                    work.COMMENT2_UE = comment2[0];
                    work.COMMENT2_SHITA = comment2[1];
                }

                if (bikou.Count() == 1)
                {
                    work.BIKO_SHITA_NM_2 = bikou[0];
                }
                else
                {
                    work.BIKO_UE_NM_2 = bikou[0];
                    work.BIKO_SHITA_NM_2 = bikou[1];
                }

                // ワークを登録
                workList.Add(work);

                // 企画書・合計表一行明細のみ元データを解析した行数が３行以上の場合
                if (tuika.Item1.Count() > 2 || shiyo.Count() > 2)
                {
                    // 追加２行目から
                    var i = 2;
                    while (!(maxSetNum <= i))
                    {
                        // 追加行はそのまま登録する
                        tuikaWork2.MEISHO_UE_NM = string.Empty;
                        // Every text, code and amount field is cleared first, so a row that fills
                        // only its upper slot does not keep lower-slot text from the previous row.
                        tuikaWork2.MEISHO_SHITA_NM = string.Empty;
                        tuikaWork2.SHIYO_UE_NM = string.Empty;
                        tuikaWork2.SHIYO_SHITA_NM = string.Empty;
                        tuikaWork2.BIKO_UE_NM = string.Empty;
                        tuikaWork2.BIKO_SHITA_NM = string.Empty;
                        tuikaWork2.COMMENT1_UE = string.Empty;
                        tuikaWork2.COMMENT1_SHITA = string.Empty;
                        tuikaWork2.COMMENT2_UE = string.Empty;
                        tuikaWork2.COMMENT2_SHITA = string.Empty;
                        tuikaWork2.BIKO_UE_NM_2 = string.Empty;
                        tuikaWork2.BIKO_SHITA_NM_2 = string.Empty;
                        tuikaWork2.SHUMOKU_CODE = string.Empty;
                        tuikaWork2.KAMOKU_CODE = string.Empty;
                        tuikaWork2.SAIMOKU_CODE = string.Empty;
                        tuikaWork2.BUI_KUBN_CD = string.Empty;
                        tuikaWork2.BESHI_BUNBO = null;
                        tuikaWork2.SURYO_SU = null;
                        tuikaWork2.KOSHO_NM = null;
                        tuikaWork2.TANKA_TN = null;
                        tuikaWork2.SURYO_SU_2 = null;
                        tuikaWork2.TANKA_TN_2 = null;
                        // Continuation rows are always coded "A" and carry no quantity, price or
                        // unit. They keep the hierarchy numbers and version fields from the
                        // snapshot.
                        tuikaWork2.GYOSHU_CD = "A";

                        // Index i is always in range because every output list got at least one
                        // entry per line index, giving each list at least maxSetNum entries.
                        tuikaWork2.MEISHO_UE_NM = tuika.Item1[i];
                        tuikaWork2.SHIYO_UE_NM = shiyo[i];
                        tuikaWork2.BIKO_UE_NM = teki[i];
                        tuikaWork2.COMMENT1_UE = comment1[i];
                        tuikaWork2.COMMENT2_UE = comment2[i];
                        tuikaWork2.BIKO_UE_NM_2 = bikou[i];

                        tuikaWork2.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                        tuikaWork2.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                        tuikaWork2.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;
                        // The denominator rule is the same as for the main row, with 1 as the
                        // default when the value is null.
                        switch (item.MEISAI_KIN_UCHI_KBN)
                        {
                            case 12:
                            case 14:
                                tuikaWork2.BESHI_BUNBO = item.MEISAI_SU ?? 1;
                                break;
                            default:
                                tuikaWork2.BESHI_BUNBO = item.BESHI_BUNBO_TANI_SU ?? 1;
                                break;
                        }
                        
                        // i now points at the candidate for the lower slot. It is filled only if
                        // that index is still below maxSetNum.
                        i += 1;
                        // When only one line is left, the lower slots stay as the empty strings
                        // set above.
                        if ((maxSetNum - i) >= 1)
                        {
                            tuikaWork2.MEISHO_SHITA_NM = tuika.Item1[i];
                            tuikaWork2.SHIYO_SHITA_NM = shiyo[i];
                            tuikaWork2.BIKO_SHITA_NM = teki[i];
                            tuikaWork2.COMMENT1_SHITA = comment1[i];
                            tuikaWork2.COMMENT2_SHITA = comment2[i];
                            tuikaWork2.BIKO_SHITA_NM_2 = bikou[i];

                            tuikaWork2.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                            tuikaWork2.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                            tuikaWork2.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;

                            switch (item.MEISAI_KIN_UCHI_KBN)
                            {
                                case 12:
                                case 14:
                                    tuikaWork2.BESHI_BUNBO = item.MEISAI_SU ?? 1;
                                    break;
                                default:
                                    tuikaWork2.BESHI_BUNBO = item.BESHI_BUNBO_TANI_SU ?? 1;
                                    break;
                            }

                            i += 1;
                        }

                        // Each continuation row takes the next number under the main row's SO_NO
                        // and advances the shared counter. For example, a main row numbered 3 is
                        // followed by continuation rows 4 and 5.
                        tuikaWork2.TOSHI_NO = toshiNo[work.SO_NO.GetValueOrDefault()] = toshiNo[work.SO_NO.GetValueOrDefault()] + 1;

                        // ワークを登録
                        tuikaWorkList.Add(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(tuikaWork2));

                    }
                }
            }
            // Main rows and continuation rows are returned separately. Each continuation row is a
            // deep copy, because tuikaWork2 is reused and changed on every pass of the loop.
            return new Tuple<IEnumerable<DObjBcsFileWork>, IEnumerable<DObjBcsFileWork>>(workList, tuikaWorkList);
        }

    }
}
