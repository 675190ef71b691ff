/*
 * Builds BCS file work records from the detail rows of one breakdown. For each row whose HAIJO_FLG
 * is not true it adds one "T" record, followed by an "A" record when some text field runs past its
 * lower row. The row's name and remark, the breakdown's two comments, the summary lines in
 * uchiwakeTekiyoRet and, in RNCP mode, the remark of the matching row in the uchiwakeDetailRet2
 * field are each turned into an upper/lower pair. Each pair goes row by row through
 * H000_FileExportCommon.EditFileTeikyoMeisyoRemark with the class's length limits. The pieces it
 * returns fill the upper, lower and extra slots. Class fields such as rncpBcsMode, version,
 * uchiwakeDetailRet2 and the VolumeMax limits must be set before this method runs.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        /// <summary>
        /// 摘要開始区分 (TEKIYO_KAISHI_KBN、H060_CompassFileExport と同じ値):
        /// 0 は 1 行目の摘要を下段から、1 は上段から、2 は摘要を出さない
        /// </summary>
        private enum BCS_TEKIYO_KAISHI_KBN
        {
            /// <summary>
            /// With value 0, and with any unknown value through the default case below, one blank
            /// goes ahead of the summary lines, so the first summary line lands in the lower row.
            /// </summary>
            CHANGE_BEHAVIOR_NO = 0,
            /// <summary>
            /// Value 1 adds no blank, so the first summary line becomes the upper row and the
            /// second becomes the lower row.
            /// </summary>
            CHANGE_BEHAVIOR_YES = 1,
            /// <summary>
            /// Value 2 puts two blanks ahead of the summaries. Only list indexes 0 and 1 are ever
            /// passed on, so no summary text reaches the file.
            /// </summary>
            CHANGE_BEHAVIOR_TWO = 2,
        }

        /// <summary>
        /// 訂正請求内訳情報からファイル転送用Listデータを作成
        /// </summary>
        /// <returns></returns>
        private List<DObjBcsFileWork> CreateUchiwakeEnd(UdtDatateikyoUchiwakeInfRet oyaUchiwakeInfRet, UdtDatateikyoUchiwakeInfRet uchiwakeInfRet, IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetailRet, IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyoRet, VmExportInfo exportInfo)
        {
            // Records are collected in detail-row order, and an "A" record always directly follows
            // its "T" record. The list comes back empty when uchiwakeDetailRet is empty or every
            // row is excluded.
            List<DObjBcsFileWork> dobjWorkList = new List<DObjBcsFileWork>();

            foreach (var item in uchiwakeDetailRet)
            {
                UdtDatateikyoUchiwakeDetailRet uchiwakeDetailRet3 = new UdtDatateikyoUchiwakeDetailRet();
                if (rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                {
                    // In RNCP mode the first row in uchiwakeDetailRet2 with the same UCHIWAKE_NO
                    // and BUKEN_NO supplies the remark' text. When no row matches, a new object is
                    // used so the remark' read below does not dereference null.
                    uchiwakeDetailRet3 = uchiwakeDetailRet2.Where(x => x.UCHIWAKE_NO == item.UCHIWAKE_NO && x.BUKEN_NO == item.BUKEN_NO).FirstOrDefault() ?? new UdtDatateikyoUchiwakeDetailRet();
                }
                
                // A null HAIJO_FLG counts as false, so only rows flagged true are skipped, and
                // they produce no record.
                if (!(item.HAIJO_FLG ?? false))
                {
                    DObjBcsFileWork dobjWork = new DObjBcsFileWork();
                    DObjBcsFileWork dobjWork2 = new DObjBcsFileWork();

                    // 管理階層番号の取得
                    getKanriKaisoNo(ref dobjWork);
                    // getKanriKaisoNo receives dobjWork by ref before this. SO_NO is then one more
                    // than the value GetUchiwakeKaisoNo derives from the parent's and this
                    // breakdown's UCHIWAKE_KAISO_NO.
                    dobjWork.SO_NO = H000_FileExportCommon.GetUchiwakeKaisoNo(oyaUchiwakeInfRet.UCHIWAKE_KAISO_NO,
                                                                              uchiwakeInfRet.UCHIWAKE_KAISO_NO) + 1;

                    // レコード番号 固定	"T"
                    dobjWork.TOSHI_NO = null;
                    // The first record of each row keeps "T". The optional second record starts as
                    // a copy of this one and is retagged "A" further down.
                    dobjWork.GYOSHU_CD = "T";

                    //明称を改行で分けたものを入れるList
                    List<string> listMeisho = new List<string>();
                    //摘要を改行で分けたものを入れるList
                    List<string> listTekiyo = new List<string>();
                    //備考１を改行で分けたものを入れるList
                    List<string> listBiko = new List<string>();
                    //コメント１を改行で分けたものを入れるList
                    List<string> listComment = new List<string>();
                    //コメント２を改行で分けたものを入れるList
                    List<string> listComment2 = new List<string>();
                    //備考１’を改行で分けたものを入れるList
                    List<string> listBiko2 = new List<string>();
                    //明称を入れる配列
                    string[] meisyoAry = null;
                    //明称を文字数で分けたものを入れるリスト
                    List<string> meisyoListEdit = new List<string>();

                    //摘要を文字数で分けたものを入れるリスト
                    List<string> tekiyoListEdit = new List<string>();

                    //備考を入れる配列
                    string[] bikoAry = null;
                    List<string> bikoListEdit = new List<string>();

                    //コメント１を入れる配列
                    string[] comment1Ary = null;
                    //コメント１を文字数で分けたものを入れるリスト
                    List<string> comment1ListEdit = new List<string>();

                    //コメント２を入れる配列
                    string[] comment2Ary = null;
                    //コメント２を文字数で分けたものを入れるリスト
                    List<string> comment2ListEdit = new List<string>();

                    //備考’を入れる配列
                    string[] bikoAry2 = null;
                    List<string> bikoListEdit2 = new List<string>();


                    //明称を改行で分けて、配列に格納
                    if (item.UCHIWAKE_NM != null)
                    {
                        //明称を格納
                        meisyoAry = item.UCHIWAKE_NM.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        // A text without a line break splits into one element. A blank is placed
                        // in front so that the single line is treated as the lower row, giving
                        // ["", text]. An empty string therefore becomes ["", ""], and any non-null
                        // text ends up with at least two entries.
                        if (meisyoAry.Length == 1)
                        {
                            var meisyoListEdit2 = new List<string> { string.Empty };
                            meisyoListEdit2.AddRange(meisyoAry);
                            meisyoAry = meisyoListEdit2.ToArray();
                        }
                    }
                    else
                    {
                        // A null name gives no lines at all. The padding loop further down fills
                        // the rows it needs with blanks.
                        meisyoAry = new string[0];
                    }

                    //備考を改行で分けて、配列に格納
                    if (item.UCHIWAKE_BIKO != null)
                    {
                        //備考を格納
                        bikoAry = item.UCHIWAKE_BIKO.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        // The remark follows the same rule as the name: a single line becomes the
                        // lower row.
                        if (bikoAry.Length == 1)
                        {
                            var bikoListEditWork = new List<string> { string.Empty };
                            bikoListEditWork.AddRange(bikoAry);
                            bikoAry = bikoListEditWork.ToArray();
                        }
                    }
                    else
                    {
                        bikoAry = new string[0];
                    }

                    //コメント１を改行で分けて、配列に格納
                    if (uchiwakeInfRet.UCHIWAKE_COMMENT != null)
                    {
                        //コメント１を格納
                        comment1Ary = uchiwakeInfRet.UCHIWAKE_COMMENT.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        // Both comments come from uchiwakeInfRet rather than from the row, so
                        // every record built by this call carries the same comment text.
                        if (comment1Ary.Length == 1)
                        {
                            var comment1ListEdit2 = new List<string> { string.Empty };
                            comment1ListEdit2.AddRange(comment1Ary);
                            comment1Ary = comment1ListEdit2.ToArray();
                        }
                    }
                    else
                    {
                        comment1Ary = new string[0];
                    }

                    //コメント２を改行で分けて、配列に格納
                    if (uchiwakeInfRet.UCHIWAKE_COMMENT_2 != null)
                    {
                        //コメント２を格納
                        comment2Ary = uchiwakeInfRet.UCHIWAKE_COMMENT_2.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        if (comment2Ary.Length == 1)
                        {
                            var comment2ListEdit2 = new List<string> { string.Empty };
                            comment2ListEdit2.AddRange(comment2Ary);
                            comment2Ary = comment2ListEdit2.ToArray();
                        }
                    }
                    else
                    {
                        comment2Ary = new string[0];
                    }

                    //備考’を改行で分けて、配列に格納
                    if (uchiwakeDetailRet3.UCHIWAKE_BIKO != null)
                    {
                        //備考’を格納
                        bikoAry2 = uchiwakeDetailRet3.UCHIWAKE_BIKO.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        // remark' comes from the matched uchiwakeDetailRet2 row in RNCP mode.
                        // Outside RNCP mode it is whatever the newly constructed object holds.
                        if (bikoAry2.Length == 1)
                        {
                            var bikoListEdit3 = new List<string> { string.Empty };
                            bikoListEdit3.AddRange(bikoAry2);
                            bikoAry2 = bikoListEdit3.ToArray();
                        }
                    }
                    else
                    {
                        bikoAry2 = new string[0];
                    }


                    //各リストに明称と摘要の配列の中身を格納
                    listMeisho = meisyoAry.ToList();
                    listBiko = bikoAry.ToList();
                    // The summary list is not split from a string. It is built from the start
                    // setting and uchiwakeTekiyoRet, so it gets no single-line padding.
                    listTekiyo = new List<string>();
                    listComment = comment1Ary.ToList();
                    listComment2 = comment2Ary.ToList();
                    listBiko2 = bikoAry2.ToList();

                    //3行目の明称と備考１(空)を設定するためEnumを使用
                    switch (item.TEKIYO_KAISHI_KBN)
                    {
                        // Example with summaries t1 and t2: value 0 gives ["", t1, t2], so t1 is
                        // the lower row and t2 is not passed on. Value 1 gives [t1, t2]. Value 2
                        // gives ["", "", t1, t2], so neither summary is used.
                        case (int)BCS_TEKIYO_KAISHI_KBN.CHANGE_BEHAVIOR_NO:   //3行目の提供名称がない場合・・・明称,備考1（空）でFileを作成
                            listTekiyo.Add(string.Empty);
                            break;

                        case (int)BCS_TEKIYO_KAISHI_KBN.CHANGE_BEHAVIOR_YES:
                            break;
                        case (int)BCS_TEKIYO_KAISHI_KBN.CHANGE_BEHAVIOR_TWO:
                            listTekiyo.Add(string.Empty);
                            listTekiyo.Add(string.Empty);
                            break;
                        default:   //3行目の提供名称がない場合・・・明称,備考1（空）でFileを作成
                            listTekiyo.Add(string.Empty);
                            break;
                    }

                    // uchiwakeTekiyoRet is not filtered by row, so every record from this call
                    // receives the same summary lines.
                    foreach (var itemTekiyo in uchiwakeTekiyoRet)
                    {
                        listTekiyo.Add(itemTekiyo.TEKIYO_NM);
                    }

                    // One pass fills only a lower row; two passes fill an upper and a lower row.
                    // Any non-null text has at least two entries, so showCount stays 1 only when
                    // name, remark, both comments and remark' are all null and the summary list
                    // holds at most one entry.
                    int showCount = 1;

                    if (listMeisho.Count > 1 || listTekiyo.Count > 1 || listBiko.Count > 1 || listComment.Count > 1 || listComment2.Count > 1 || listBiko2.Count > 1)
                    {
                        showCount = 2;
                    }

                    // Only indexes 0 and 1 of each list are read. A third or later line of any
                    // text is not passed on.
                    for (int i = 0; i < showCount; i++)
                    {
                        // Pads each list so that index i exists. For example, a null remark with
                        // showCount 2 becomes ["", ""] over the two passes.
                        if (listMeisho.Count <= i)
                        {
                            listMeisho.Add(string.Empty);
                        }

                        if (listTekiyo.Count <= i)
                        {
                            listTekiyo.Add(string.Empty);
                        }

                        if (listBiko.Count <= i)
                        {
                            listBiko.Add(string.Empty);
                        }

                        if (listComment.Count <= i)
                        {
                            listComment.Add(string.Empty);
                        }

                        if (listComment2.Count <= i)
                        {
                            listComment2.Add(string.Empty);
                        }

                        if (listBiko2.Count <= i)
                        {
                            listBiko2.Add(string.Empty);
                        }

                        //各文字数で分けたリストを作成
                        var returnItem = H000_FileExportCommon.EditFileTeikyoMeisyoRemark(listMeisho[i], listTekiyo[i], listBiko[i], listComment[i], listComment2[i], listBiko2[i], exportInfo, nameVolumeMax, summaryVolumeMax, remarkVolumeMax, comment1VolumeMax, comment2VolumeMax, remarkVolumeMax);

                        // For row 0, only the first element of each of the six results is kept, in
                        // the order the fields were passed: name, summary, remark, comment 1,
                        // comment 2, remark'. remark' is checked against remarkVolumeMax, the same
                        // limit as the remark.
                        if (i == 0)
                        {
                            // 明称
                            meisyoListEdit.Add(returnItem.Item1[0]);
                            // 摘要
                            tekiyoListEdit.Add(returnItem.Item2[0]);
                            // 備考
                            bikoListEdit.Add(returnItem.Item3[0]);
                            //コメント１
                            comment1ListEdit.Add(returnItem.Item4[0]);
                            comment2ListEdit.Add(returnItem.Item5[0]);
                            bikoListEdit2.Add(returnItem.Item6[0]);

                        }

                        // 2行ずつ表示させる
                        if (i == 1)
                        {
                            // Row 1 adds its first element as the lower line. A second element,
                            // when returned, becomes entry 2, which goes to the extra record.
                            // Example: name ["", long] where long comes back as pieces p1 and p2
                            // gives [r0, p1, p2], so p1 is the lower name and p2 is the extra
                            // record's upper name.
                            meisyoListEdit.Add(returnItem.Item1[0]);
                            tekiyoListEdit.Add(returnItem.Item2[0]);
                            bikoListEdit.Add(returnItem.Item3[0]);
                            comment1ListEdit.Add(returnItem.Item4[0]);
                            comment2ListEdit.Add(returnItem.Item5[0]);
                            bikoListEdit2.Add(returnItem.Item6[0]);

                            //2個目があれば追加
                            if (returnItem.Item1.Count() > 1)
                            {
                                meisyoListEdit.Add(returnItem.Item1[1]);
                            }
                            if (returnItem.Item2.Count() > 1)
                            {
                                tekiyoListEdit.Add(returnItem.Item2[1]);
                            }
                            if (returnItem.Item3.Count() > 1)
                            {
                                bikoListEdit.Add(returnItem.Item3[1]);
                            }
                            if (returnItem.Item4.Count() > 1)
                            {
                                comment1ListEdit.Add(returnItem.Item4[1]);
                            }
                            if (returnItem.Item5.Count() > 1)
                            {
                                comment2ListEdit.Add(returnItem.Item5[1]);
                            }
                            if (returnItem.Item6.Count() > 1)
                            {
                                bikoListEdit2.Add(returnItem.Item6[1]);
                            }
                        }
                    }

                    #region 数量、金額
                    // Quantity, name and price fields are cleared, so these text records carry no
                    // amounts.
                    dobjWork.SURYO_SU = null;
                    dobjWork.KOSHO_NM = null;

                    dobjWork.TANKA_TN = null;
                    #endregion

                    #region  Version2の場合の作成
                    // Only version 2 output takes KIGO_NM and UCHIWAKE_TN_RT from the row and
                    // clears the additional version 2 fields.
                    if (version == 2)
                    {
                        dobjWork.SEKEI_KIGO = item.KIGO_NM;
                        dobjWork.TANKA_KAKERITSU = item.UCHIWAKE_TN_RT;

                        dobjWork.KENSETSU_SHIKIZAI_CD = null;
                        dobjWork.KOSHU_KAMOKU_CD = null;
                        dobjWork.BUI_KUBN_CD = null;
                        dobjWork.TEIKA = null;
                        dobjWork.SHIWAKE_KBN = null;

                        //穿入情報項目バージョン
                        dobjWork.SUBSET_VERSION = null;
                    }
                    #endregion
                    // The copy is taken after the shared fields are set and before the text fields
                    // are set. dobjWork2 therefore starts with the same SO_NO, tag and version 2
                    // values as dobjWork, but with none of its name, summary, remark or comment
                    // text.
                    dobjWork2 = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(dobjWork);

                    //明称
                    if (meisyoListEdit.Count == 1)
                    {
                        // A single entry means showCount was 1, so only the lower field is set and
                        // the upper one is left untouched. Two or more entries fill upper from
                        // entry 0 and lower from entry 1, and the summary, remarks and comments
                        // below use the same rule.
                        dobjWork.MEISHO_SHITA_NM = meisyoListEdit[0];
                    }
                    else
                    {
                        dobjWork.MEISHO_UE_NM = meisyoListEdit[0];
                        dobjWork.MEISHO_SHITA_NM = meisyoListEdit[1];
                    }

                    //摘要
                    if (tekiyoListEdit.Count == 1)
                    {
                        dobjWork.SHIYO_SHITA_NM = tekiyoListEdit[0];
                    }
                    else
                    {
                        dobjWork.SHIYO_UE_NM = tekiyoListEdit[0];
                        dobjWork.SHIYO_SHITA_NM = tekiyoListEdit[1];
                    }

                    //備考
                    if (bikoListEdit.Count == 1)
                    {
                        dobjWork.BIKO_SHITA_NM = bikoListEdit[0];
                    }
                    else
                    {
                        dobjWork.BIKO_UE_NM = bikoListEdit[0];
                        dobjWork.BIKO_SHITA_NM = bikoListEdit[1];
                    }

                    //備考2
                    if (bikoListEdit2.Count == 1)
                    {
                        dobjWork.BIKO_SHITA_NM_2 = bikoListEdit2[0];
                    }
                    else
                    {
                        dobjWork.BIKO_UE_NM_2 = bikoListEdit2[0];
                        dobjWork.BIKO_SHITA_NM_2 = bikoListEdit2[1];
                    }


                    //種目分類
                    dobjWork.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                    //科目分類
                    dobjWork.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                    //細目分類
                    dobjWork.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;

                    //コメント１
                    if (comment1ListEdit.Count == 1)
                    {
                        dobjWork.COMMENT1_SHITA = comment1ListEdit[0];
                    }
                    else
                    {
                        dobjWork.COMMENT1_UE = comment1ListEdit[0];
                        dobjWork.COMMENT1_SHITA = comment1ListEdit[1];
                    }
                    //コメント２
                    if (comment2ListEdit.Count == 1)
                    {
                        dobjWork.COMMENT2_SHITA = comment2ListEdit[0];
                    }
                    else
                    {
                        dobjWork.COMMENT2_UE = comment2ListEdit[0];
                        dobjWork.COMMENT2_SHITA = comment2ListEdit[1];
                    }

                    // The first record is added before its extra record, so the pair stays
                    // adjacent in the output.
                    dobjWorkList.Add(dobjWork);

                    // A third entry exists only when row 1 of some field returned a second piece,
                    // so the extra record is written only in that case.
                    if (meisyoListEdit.Count() > 2 || tekiyoListEdit.Count() > 2 || bikoListEdit.Count() > 2 || comment1ListEdit.Count() > 2 || comment2ListEdit.Count() > 2 || bikoListEdit2.Count() > 2)
                    {
                        // The extra record fills only upper fields, each from entry 2 of its list.
                        // Fields without a third entry keep the copied values, which hold no text.
                        dobjWork2.GYOSHU_CD = "A";
                        if (meisyoListEdit.Count() > 2)
                        {
                            dobjWork2.MEISHO_UE_NM = meisyoListEdit[2];
                        }

                        if (tekiyoListEdit.Count() > 2)
                        {
                            dobjWork2.SHIYO_UE_NM = tekiyoListEdit[2];
                        }

                        if (bikoListEdit.Count() > 2)
                        {
                            dobjWork2.BIKO_UE_NM = bikoListEdit[2];
                        }

                        if (comment1ListEdit.Count() > 2)
                        {
                            dobjWork2.COMMENT1_UE = comment1ListEdit[2];
                        }
                        if (comment2ListEdit.Count() > 2)
                        {
                            dobjWork2.COMMENT2_UE = comment2ListEdit[2];
                        }
                        if (bikoListEdit2.Count() > 2)
                        {
                            dobjWork2.BIKO_UE_NM_2 = bikoListEdit2[2];
                        }

                        //種目分類
                        dobjWork2.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                        //科目分類
                        dobjWork2.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                        //細目分類
                        dobjWork2.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;

                        // The classification codes were assigned to dobjWork after the copy was
                        // taken, so they are set on dobjWork2 separately before it is added.
                        dobjWorkList.Add(dobjWork2);
                    }
                }
            }

            return dobjWorkList;
        }
    }
}
