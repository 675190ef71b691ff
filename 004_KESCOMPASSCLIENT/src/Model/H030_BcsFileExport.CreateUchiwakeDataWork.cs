/*
 * Builds the export work rows for the detail items of one record in a BCS text export, as one part
 * of H030_BcsFileExport. For each detail item that is not excluded, it splits the name, remark and
 * comment texts on newlines and cuts each line to the column limits through
 * H000_FileExportCommon.EditFileTeikyoMeisyoRemark. The first two lines go into the upper and
 * lower columns of a main row, and later lines become continuation rows copied from a snapshot of
 * that main row. In RNCP mode it also fills the type, subject and detail codes from parent
 * records, writing them back into the passed uchiwakeInfRet and adding names to the class's error
 * lists when a code is blank. It returns the main rows together with a second list of continuation
 * rows, which is reordered at the end so that a new T row follows each P row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic.FileIO;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// テキスト
    /// </summary>
    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        /// <summary>
        /// 明細・摘要・備考データ
        /// </summary>
        /// <param name="oyaUchiwakeInfRet"></param>
        /// <param name="uchiwakeInfRet"></param>
        /// <param name="uchiwakeDetailRet"></param>
        /// <param name="uchiwakeTekiyoRet"></param>
        /// <param name="exportInfo"></param>
        /// <param name="uchiwakeInfTree"></param>
        /// <returns></returns>
        private Tuple<IEnumerable<DObjBcsFileWork>, List<DObjBcsFileWork>> CreateUchiwakeDataWork(UdtDatateikyoUchiwakeInfRet oyaUchiwakeInfRet, UdtDatateikyoUchiwakeInfRet uchiwakeInfRet, IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetailRet, IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyoRet, VmExportInfo exportInfo, IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInfTree)
        {
            // Holds the main rows of every processed item, plus their nomalOver continuation rows.
            // It is returned as Item1.
            var uchiwakeDataWork = new List<DObjBcsFileWork>();
            // Serves as the template for continuation rows. It is replaced by a fresh snapshot for
            // each item, and each row taken from it is deep-copied, so later edits to the template
            // never reach rows already stored.
            var dDataWork = new DObjBcsFileWork();
            // Collects all other continuation rows across every item. It is reordered after the
            // loop and returned as Item2.
            var exchangeDataWork = new List<DObjBcsFileWork>();
            // 明細数分繰り返し
            foreach (var item in uchiwakeDetailRet)
            {
                var udtUchiwakeDetailRet = new UdtDatateikyoUchiwakeDetailRet();
                // In RNCP mode the matching record in uchiwakeDetailRet2 is found by UCHIWAKE_NO
                // and BUKEN_NO. Otherwise, or when nothing matches, an empty record stands in, so
                // the later reads of its quantity, unit, price and remark never hit a null
                // reference.
                if(rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                {
                    udtUchiwakeDetailRet = uchiwakeDetailRet2.Where(x => x.UCHIWAKE_NO == item.UCHIWAKE_NO && x.BUKEN_NO == item.BUKEN_NO).FirstOrDefault() ?? new UdtDatateikyoUchiwakeDetailRet();
                }
                // True only when HAIJO_FLG holds true. Such an item adds no main row, no
                // continuation rows and no code checks, although the lookup above has already run
                // for it.
                if (item.HAIJO_FLG.GetValueOrDefault() && item.HAIJO_FLG.HasValue)
                {
                    continue;
                }
                var exportDataWork = new DObjBcsFileWork();
                // ①2 識別コードの編集
                getKanriKaisoNo(ref exportDataWork);
                // SO_NO is derived from the parent's and the current record's hierarchy numbers.
                // In RNCP mode it also picks the code-filling branch further down.
                exportDataWork.SO_NO = H000_FileExportCommon.GetUchiwakeKaisoNo(oyaUchiwakeInfRet.UCHIWAKE_KAISO_NO, uchiwakeInfRet.UCHIWAKE_KAISO_NO);
                // The main row gets no TOSHI_NO. Continuation rows copy this null, and only
                // overflow rows number it.
                exportDataWork.TOSHI_NO = default(int?);

                // 開始行の編集処理
                if (uchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN == 1 || uchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN == 2)
                {
                    exportDataWork.GYOSHU_CD = "A";
                }
                else
                {
                    if (uchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN == 3)
                    {
                        exportDataWork.GYOSHU_CD = "S";
                    }
                    else
                    {
                        exportDataWork.GYOSHU_CD = "P";
                    }
                }

                // Each name piece is paired with a tuikaType tag. The tags line up with the name
                // entries only, and they decide how each continuation row is built and which
                // output list receives it.
                var kFOyUchiwakesyoMeisyoMeisyo = Tuple.Create(new List<string>(), new List<tuikaType>());
                // These are parallel lists for the other columns. MeisyoShitaZokusei gets the
                // detail-remark pieces (tmp.Item6), ShiyouKei the summary (Item2), Bikou the
                // remark (Item3), and the two comment lists Item4 and Item5.
                var kFOyUchiwakesyoMeisyoMeisyoShitaZokusei = new List<string>();
                var kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei = new List<string>();
                var kFOyUchiwakesyoMeisyoBikouShitaZokusei = new List<string>();
                var kFOyUchiwakesyoMeisyoCommentShitaZokusei = new List<string>();
                var kFOyUchiwakesyoMeisyoCommentShita2Zokusei = new List<string>();
                //取引明細すべてが出力される_統一
                string[] TorihikiMeisai;
                if (item.UCHIWAKE_NM != null)
                {
                    // The text splits only on the exact Environment.NewLine sequence. A
                    // one-element result gets a blank line prepended, so single-line text lands at
                    // index 1, which is the lower column of the main row. For example, "ABC"
                    // becomes ["", "ABC"], "" becomes ["", ""], and "A" + NewLine + "B" becomes
                    // ["A", "B"]. Null yields an empty array.
                    TorihikiMeisai = item.UCHIWAKE_NM.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);
                    if (TorihikiMeisai.Length == 1)
                    {
                        TorihikiMeisai = new List<string> { string.Empty }.Concat(TorihikiMeisai).ToArray();
                    }
                }
                else
                {
                    TorihikiMeisai = new string[0];
                }

                //備考のすべてが出力される_接頭_統一
                string[] TorihikiBiko;
                if (item.UCHIWAKE_BIKO != null)
                {
                    // The item remark follows the same split and blank-prefix rule.
                    TorihikiBiko = item.UCHIWAKE_BIKO.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);
                    if (TorihikiBiko.Length == 1)
                    {
                        TorihikiBiko = new List<string> { string.Empty }.Concat(TorihikiBiko).ToArray();
                    }
                }
                else
                {
                    TorihikiBiko = new string[0];
                }

                string[] TekiyoComment;
                if (uchiwakeInfRet.UCHIWAKE_COMMENT != null)
                {
                    // The comment is read from uchiwakeInfRet rather than from the item, so every
                    // detail item gets the same comment lines.
                    TekiyoComment = uchiwakeInfRet.UCHIWAKE_COMMENT.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);
                    if (TekiyoComment.Length == 1)
                    {
                        TekiyoComment = new List<string> { string.Empty }.Concat(TekiyoComment).ToArray();
                    }
                }
                else
                {
                    TekiyoComment = new string[0];
                }

                //コメントのすべてが出力される_接尾_統一
                string[] UchiwakeComment;
                if (uchiwakeInfRet.UCHIWAKE_COMMENT_2 != null)
                {
                    // The second comment also comes from uchiwakeInfRet and repeats for every
                    // detail item.
                    UchiwakeComment = uchiwakeInfRet.UCHIWAKE_COMMENT_2.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);
                    if (UchiwakeComment.Length == 1)
                    {
                        UchiwakeComment = new List<string> { string.Empty }.Concat(UchiwakeComment).ToArray();
                    }
                }
                else
                {
                    UchiwakeComment = new string[0];
                }

                //明細内訳備考
                string[] MeisaiBiko;
                if (udtUchiwakeDetailRet.UCHIWAKE_BIKO != null)
                {
                    // The detail remark comes from the matched record. Outside RNCP mode it comes
                    // from the empty record created above.
                    MeisaiBiko = udtUchiwakeDetailRet.UCHIWAKE_BIKO.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);
                    if (MeisaiBiko.Length == 1)
                    {
                        MeisaiBiko = new List<string> { string.Empty }.Concat(MeisaiBiko).ToArray();
                    }
                }
                else
                {                    
                    MeisaiBiko = new string[0];
                }

                var TorihikiMeisaiList = TorihikiMeisai.ToList();
                var TorihikiBikoList = TorihikiBiko.ToList();
                var TekiyoNmList = new List<string>();
                var TekiyoCommentList = TekiyoComment.ToList();
                var UchiwakeCommentList = UchiwakeComment.ToList();
                var MeisaiBikoList = MeisaiBiko.ToList();

                //内訳摘要名称の編集
                switch (item.TEKIYO_KAISHI_KBN)
                {
                    // TEKIYO_KAISHI_KBN sets how many blank lines come before the summary names.
                    // With 0 or any unlisted value, one blank puts the first name in the lower
                    // column. With 1 the first name takes the upper column. With 2, two blanks
                    // push the names onto the continuation rows.
                    case 0:
                        TekiyoNmList.Add(string.Empty);
                        break;
                    case 1:
                        break;
                    case 2:
                        TekiyoNmList.Add(string.Empty);
                        TekiyoNmList.Add(string.Empty);
                        break;
                    default:
                        TekiyoNmList.Add(string.Empty);
                        break;
                }

                //テキスト形式出力摘要保持
                foreach (UdtDatateikyoUchiwakeTekiyoRet x in uchiwakeTekiyoRet)
                {
                    // The whole uchiwakeTekiyoRet sequence is appended in order for each detail
                    // item.
                    TekiyoNmList.Add(x.TEKIYO_NM);
                }
                // Counts the row positions to process. Any non-null text gives at least two
                // entries, so the count stays 1 only when every text is null and TekiyoNmList
                // holds at most one entry.
                var tekiyoCnt = 1;

                // If any field has more than one line, at least the two halves of the first row
                // are used. The count also grows to the largest line count of all fields.
                if (TorihikiMeisaiList.Count > 1 || TekiyoNmList.Count > 1 || TorihikiBikoList.Count > 1 || TekiyoCommentList.Count > 1 || UchiwakeCommentList.Count > 1 || MeisaiBikoList.Count > 1)
                {
                    tekiyoCnt = 2;    
                    if (tekiyoCnt < TekiyoNmList.Count)
                    {
                        tekiyoCnt = TekiyoNmList.Count;
                    }
                    // The result is the largest count, and never below 2. For example, counts 2,
                    // 4, 2, 0, 0 and 2 give 4.
                    tekiyoCnt = new[] { tekiyoCnt, TorihikiMeisaiList.Count, TorihikiBikoList.Count, TekiyoCommentList.Count, UchiwakeCommentList.Count, MeisaiBikoList.Count }.Max();
                }


                for (int i = 0; i < tekiyoCnt; i++)
                {
                    // Each pass pads any list that is too short with an empty string, so index i
                    // exists in all six lists before they are passed to the splitter.
                    if (TorihikiMeisaiList.Count <= i)
                    {
                        TorihikiMeisaiList.Add(string.Empty);
                    }
                    if (TekiyoNmList.Count <= i)
                    {
                        TekiyoNmList.Add(string.Empty);
                    }
                    if (TorihikiBikoList.Count <= i)
                    {
                        TorihikiBikoList.Add(string.Empty);
                    }
                    if (TekiyoCommentList.Count <= i)
                    {
                        TekiyoCommentList.Add(string.Empty);
                    }
                    if (UchiwakeCommentList.Count <= i)
                    {
                        UchiwakeCommentList.Add(string.Empty);
                    }
                    if (MeisaiBikoList.Count <= i)
                    {
                        MeisaiBikoList.Add(string.Empty);
                    }

                    // 摘要名称、コメント、備考の行数分割処理
                    var tmp = H000_FileExportCommon.EditFileTeikyoMeisyoRemark(
                        TorihikiMeisaiList[i],
                        TekiyoNmList[i],
                        TorihikiBikoList[i],
                        TekiyoCommentList[i],
                        UchiwakeCommentList[i],
                        MeisaiBikoList[i],
                        exportInfo,
                        nameVolumeMax,
                        summaryVolumeMax,
                        remarkVolumeMax,
                        comment1VolumeMax,
                        comment2VolumeMax,
                        remarkVolumeMax);

                    // Index 0 of each of tmp's six lists is always read, and index 1 only when
                    // that list has more than one entry. For position 0 only the first piece is
                    // kept, so any second piece is dropped.
                    if (i == 0)
                    {
                        kFOyUchiwakesyoMeisyoMeisyo.Item1.Add(tmp.Item1[0]);
                        kFOyUchiwakesyoMeisyoMeisyo.Item2.Add(tuikaType.nomal);
                        kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei.Add(tmp.Item2[0]);
                        kFOyUchiwakesyoMeisyoBikouShitaZokusei.Add(tmp.Item3[0]);
                        kFOyUchiwakesyoMeisyoCommentShitaZokusei.Add(tmp.Item4[0]);
                        kFOyUchiwakesyoMeisyoCommentShita2Zokusei.Add(tmp.Item5[0]);
                        kFOyUchiwakesyoMeisyoMeisyoShitaZokusei.Add(tmp.Item6[0]);
                    }
                    // Position 1 fills the lower column of the main row. Any second piece is
                    // appended right after it, and for names it is tagged nomalOver, which later
                    // makes it a numbered continuation row kept in the main output list.
                    if (i == 1)
                    {
                        kFOyUchiwakesyoMeisyoMeisyo.Item1.Add(tmp.Item1[0]);
                        kFOyUchiwakesyoMeisyoMeisyo.Item2.Add(tuikaType.nomal);
                        kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei.Add(tmp.Item2[0]);
                        kFOyUchiwakesyoMeisyoBikouShitaZokusei.Add(tmp.Item3[0]);
                        kFOyUchiwakesyoMeisyoCommentShitaZokusei.Add(tmp.Item4[0]);
                        kFOyUchiwakesyoMeisyoCommentShita2Zokusei.Add(tmp.Item5[0]);
                        kFOyUchiwakesyoMeisyoMeisyoShitaZokusei.Add(tmp.Item6[0]);
                        if (tmp.Item1.Count() > 1)
                        {
                            kFOyUchiwakesyoMeisyoMeisyo.Item1.Add(tmp.Item1[1]);
                            kFOyUchiwakesyoMeisyoMeisyo.Item2.Add(tuikaType.nomalOver);
                        }
                        if (tmp.Item2.Count() > 1)
                        {
                            kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei.Add(tmp.Item2[1]);
                        }
                        if (tmp.Item3.Count() > 1)
                        {
                            kFOyUchiwakesyoMeisyoBikouShitaZokusei.Add(tmp.Item3[1]);
                        }
                        if (tmp.Item4.Count() > 1)
                        {
                            kFOyUchiwakesyoMeisyoCommentShitaZokusei.Add(tmp.Item4[1]);
                        }
                        if (tmp.Item5.Count() > 1)
                        {
                            kFOyUchiwakesyoMeisyoCommentShita2Zokusei.Add(tmp.Item5[1]);
                        }
                        if (tmp.Item6.Count() > 1)
                        {
                            kFOyUchiwakesyoMeisyoMeisyoShitaZokusei.Add(tmp.Item6[1]);
                        }
                    }
                    // Positions from 2 on are tagged kikaku. Even positions keep only their first
                    // piece. Odd positions also append any second piece after the first in each
                    // list, and name overflow there is tagged kikakuOver. For example, four
                    // positions with no overflow are tagged nomal, nomal, kikaku, kikaku.
                    if (i > 1)
                    {
                        if (i % 2 == 0)
                        {
                            kFOyUchiwakesyoMeisyoMeisyo.Item1.Add(tmp.Item1[0]);
                            kFOyUchiwakesyoMeisyoMeisyo.Item2.Add(tuikaType.kikaku);
                            kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei.Add(tmp.Item2[0]);
                            kFOyUchiwakesyoMeisyoBikouShitaZokusei.Add(tmp.Item3[0]);
                            kFOyUchiwakesyoMeisyoCommentShitaZokusei.Add(tmp.Item4[0]);
                            kFOyUchiwakesyoMeisyoCommentShita2Zokusei.Add(tmp.Item5[0]);
                            kFOyUchiwakesyoMeisyoMeisyoShitaZokusei.Add(tmp.Item6[0]);
                        }
                        else
                        {
                            kFOyUchiwakesyoMeisyoMeisyo.Item1.Add(tmp.Item1[0]);
                            kFOyUchiwakesyoMeisyoMeisyo.Item2.Add(tuikaType.kikaku);
                            kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei.Add(tmp.Item2[0]);
                            kFOyUchiwakesyoMeisyoBikouShitaZokusei.Add(tmp.Item3[0]);
                            if (tmp.Item1.Count() > 1)
                            {
                                kFOyUchiwakesyoMeisyoMeisyo.Item1.Add(tmp.Item1[1]);
                                kFOyUchiwakesyoMeisyoMeisyo.Item2.Add(tuikaType.kikakuOver);
                            }
                            if (tmp.Item2.Count() > 1)
                            {
                                kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei.Add(tmp.Item2[1]);
                            }
                            if (tmp.Item3.Count() > 1)
                            {
                                kFOyUchiwakesyoMeisyoBikouShitaZokusei.Add(tmp.Item3[1]);
                            }
                            kFOyUchiwakesyoMeisyoCommentShitaZokusei.Add(tmp.Item4[0]);
                            kFOyUchiwakesyoMeisyoCommentShita2Zokusei.Add(tmp.Item5[0]);
                            kFOyUchiwakesyoMeisyoMeisyoShitaZokusei.Add(tmp.Item6[0]);
                            if (tmp.Item4.Count() > 1)
                            {
                                kFOyUchiwakesyoMeisyoCommentShitaZokusei.Add(tmp.Item4[1]);
                            }
                            if (tmp.Item5.Count() > 1)
                            {
                                kFOyUchiwakesyoMeisyoCommentShita2Zokusei.Add(tmp.Item5[1]);
                            }
                            if (tmp.Item6.Count() > 1)
                            {
                                kFOyUchiwakesyoMeisyoMeisyoShitaZokusei.Add(tmp.Item6[1]);
                            }
                        }
                    }
                }

                // Format version 2 also writes the design symbol and unit-price rate, and clears
                // the code columns this version leaves blank. SEKEI_KIGO is the current item's.
                if (version == 2)
                {
                    exportDataWork.SEKEI_KIGO = item.KIGO_NM;
                    exportDataWork.TANKA_KAKERITSU = item.UCHIWAKE_TN_RT;
                    exportDataWork.KENSETSU_SHIKIZAI_CD = null;
                    exportDataWork.KOSHU_KAMOKU_CD = null;
                    exportDataWork.BUI_KUBN_CD = null;
                    exportDataWork.TEIKA = null;
                    exportDataWork.SHIWAKE_KBN = null;
                    exportDataWork.SUBSET_VERSION = null;
                }

                //2行目以降クラス
                dDataWork = CommonUtility.DeepCopy(exportDataWork);

                exportDataWork.SURYO_SU = item.UCHIWAKE_SU;
                exportDataWork.KOSHO_NM = item.TANI_NM;
                // The second quantity, unit and price come from the matched record. Outside RNCP
                // mode they come from the empty record, so they hold its defaults.
                exportDataWork.SURYO_SU_2 = udtUchiwakeDetailRet.UCHIWAKE_SU;
                exportDataWork.KOSHO_NM_2 = udtUchiwakeDetailRet.TANI_NM;
                // True only when SHOHIZEI_FLG holds true. In that case both price columns take
                // UCHIWAKE_KG instead of UCHIWAKE_TN.
                if (uchiwakeInfRet.SHOHIZEI_FLG.GetValueOrDefault() && uchiwakeInfRet.SHOHIZEI_FLG.HasValue)
                {
                    exportDataWork.TANKA_TN = item.UCHIWAKE_KG;
                    exportDataWork.TANKA_TN_2 = udtUchiwakeDetailRet.UCHIWAKE_KG;
                }
                else
                {
                    exportDataWork.TANKA_TN = item.UCHIWAKE_TN;
                    exportDataWork.TANKA_TN_2 = udtUchiwakeDetailRet.UCHIWAKE_TN;
                }


                //取引明細
                if (kFOyUchiwakesyoMeisyoMeisyo.Item1.Count == 1)
                {
                    // A list has a single entry only when the row count is 1, and that entry goes
                    // to the lower column. Otherwise entries 0 and 1 fill the upper and lower
                    // columns, and entries from 2 on are left for continuation rows. The same rule
                    // applies to each column block below.
                    exportDataWork.MEISHO_SHITA_NM = kFOyUchiwakesyoMeisyoMeisyo.Item1[0];
                }
                else
                {
                    exportDataWork.MEISHO_UE_NM = kFOyUchiwakesyoMeisyoMeisyo.Item1[0];
                    exportDataWork.MEISHO_SHITA_NM = kFOyUchiwakesyoMeisyoMeisyo.Item1[1];
                }
                //摘要
                if (kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei.Count == 1)
                {
                    exportDataWork.SHIYO_SHITA_NM = kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei[0];
                }
                else
                {
                    exportDataWork.SHIYO_UE_NM = kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei[0];
                    exportDataWork.SHIYO_SHITA_NM = kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei[1];
                }
                //備考
                if (kFOyUchiwakesyoMeisyoBikouShitaZokusei.Count == 1)
                {
                    exportDataWork.BIKO_SHITA_NM = kFOyUchiwakesyoMeisyoBikouShitaZokusei[0];
                }
                else
                {
                    exportDataWork.BIKO_UE_NM = kFOyUchiwakesyoMeisyoBikouShitaZokusei[0];
                    exportDataWork.BIKO_SHITA_NM = kFOyUchiwakesyoMeisyoBikouShitaZokusei[1];
                }
                //明細内訳備考
                if (kFOyUchiwakesyoMeisyoMeisyoShitaZokusei.Count == 1)
                {
                    exportDataWork.BIKO_SHITA_NM_2 = kFOyUchiwakesyoMeisyoMeisyoShitaZokusei[0];
                }
                else
                {
                    exportDataWork.BIKO_UE_NM_2 = kFOyUchiwakesyoMeisyoMeisyoShitaZokusei[0];
                    exportDataWork.BIKO_SHITA_NM_2 = kFOyUchiwakesyoMeisyoMeisyoShitaZokusei[1];
                }

                // 統一版の場合は、所属工種の科目コードをセット
                if(rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
                {
                    // Selects the record in uchiwakeInfTree with the same BUKEN_NO whose
                    // UCHIWAKE_NO equals the current OYA_UCHIWAKE_NO. The query stays null when no
                    // tree is passed, and then the ?.Count() > 0 tests below are false.
                    IEnumerable<UdtDatateikyoUchiwakeInfRet> oyaSagyo = null;
                    if(uchiwakeInfTree != null)
                    {
                        oyaSagyo = uchiwakeInfTree.Where(x => x.BUKEN_NO == uchiwakeInfRet.BUKEN_NO && x.UCHIWAKE_NO == uchiwakeInfRet.OYA_UCHIWAKE_NO);
                    }
                    switch (exportDataWork.SO_NO)
                    {
                        case 1: // 工事工種で親工種がない場合
                            // The name is added once for each processed detail item, so the same
                            // name can appear in ErrShumokuUchiList several times.
                            if (string.IsNullOrWhiteSpace(uchiwakeInfRet.SHUMOKU_CD))
                            {
                                ErrShumokuUchiList.Add(uchiwakeInfRet.UCHIWAKE_NM ?? string.Empty);
                            }
                            break;
                        case 2: // 工種種目で親工種が工事工種の場合（代表工種CDをセット）
                            // The parent's SHUMOKU_CD is copied only when oyaUchiwakeInfRet is the
                            // direct parent. The write goes into uchiwakeInfRet itself, so later
                            // items, the T rows after the loop and the caller all see it.
                            if (oyaUchiwakeInfRet.UCHIWAKE_NO == uchiwakeInfRet.OYA_UCHIWAKE_NO)
                            {
                                uchiwakeInfRet.SHUMOKU_CD = oyaUchiwakeInfRet.SHUMOKU_CD;
                            }
                            if (string.IsNullOrWhiteSpace(uchiwakeInfRet.KAMOKU_CD))
                            {
                                // The error entry is the parent name and the current name joined
                                // by "/", with a null name written as empty.
                                ErrKamokuUchiList.Add((oyaUchiwakeInfRet.UCHIWAKE_NM ?? string.Empty) + "/" + (uchiwakeInfRet.UCHIWAKE_NM ?? string.Empty));
                            }
                            break;
                        case 3: // 工種で親工種が工事工種でない場合（代表工種CDをセット）
                            if (oyaSagyo?.Count() > 0)
                            {
                                // Subject and subject-detail codes are copied from the parent
                                // found in the tree, and a blank SAIMOKU_CD is then reported with
                                // three names: the top record, the tree parent and the current
                                // record.
                                uchiwakeInfRet.SHUMOKU_CD = oyaSagyo.First().SHUMOKU_CD;
                                uchiwakeInfRet.KAMOKU_CD = oyaSagyo.First().KAMOKU_CD;
                                if (string.IsNullOrWhiteSpace(uchiwakeInfRet.SAIMOKU_CD))
                                {
                                    ErrSaimokuUchiList.Add((oyaUchiwakeInfRet.UCHIWAKE_NM ?? string.Empty) + "/" + (oyaSagyo.First().UCHIWAKE_NM ?? string.Empty) + "/" + (uchiwakeInfRet.UCHIWAKE_NM ?? string.Empty));
                                }
                            }
                            break;
                        default:
                            if (oyaSagyo?.Count() > 0)
                            {
                                // For deeper levels all three codes are copied from the tree
                                // parent, with no error check.
                                uchiwakeInfRet.SHUMOKU_CD = oyaSagyo.First().SHUMOKU_CD;
                                uchiwakeInfRet.KAMOKU_CD = oyaSagyo.First().KAMOKU_CD;
                                uchiwakeInfRet.SAIMOKU_CD = oyaSagyo.First().SAIMOKU_CD;
                            }
                            break;
                    }
                }

                // 出力項目設定（統一）
                exportDataWork.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                // These code columns are read after the RNCP step, so they hold any values it
                // wrote back. Outside RNCP mode they are taken as stored.
                exportDataWork.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                exportDataWork.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;

                //コメント_上_下
                if (kFOyUchiwakesyoMeisyoCommentShitaZokusei.Count == 1)
                {
                    exportDataWork.COMMENT1_SHITA = kFOyUchiwakesyoMeisyoCommentShitaZokusei[0];
                }
                else
                {
                    exportDataWork.COMMENT1_UE = kFOyUchiwakesyoMeisyoCommentShitaZokusei[0];
                    exportDataWork.COMMENT1_SHITA = kFOyUchiwakesyoMeisyoCommentShitaZokusei[1];
                }
                //コメント接尾_上_下
                if (kFOyUchiwakesyoMeisyoCommentShita2Zokusei.Count == 1)
                {
                    exportDataWork.COMMENT2_SHITA = kFOyUchiwakesyoMeisyoCommentShita2Zokusei[0];
                }
                else
                {
                    exportDataWork.COMMENT2_UE = kFOyUchiwakesyoMeisyoCommentShita2Zokusei[0];
                    exportDataWork.COMMENT2_SHITA = kFOyUchiwakesyoMeisyoCommentShita2Zokusei[1];
                }
                // The main row is added before its continuation rows, so each item's nomalOver
                // rows follow it in uchiwakeDataWork.
                uchiwakeDataWork.Add(exportDataWork);

                // 改行時内訳書ファイル処理
                if (kFOyUchiwakesyoMeisyoMeisyo.Item1.Count() > 2 || kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei.Count() > 2 || kFOyUchiwakesyoMeisyoBikouShitaZokusei.Count() > 2 || kFOyUchiwakesyoMeisyoCommentShitaZokusei.Count() > 2 || kFOyUchiwakesyoMeisyoCommentShita2Zokusei.Count() > 2 || kFOyUchiwakesyoMeisyoMeisyoShitaZokusei.Count() > 2)
                {
                    // Starts at 2 because entries 0 and 1 are on the main row. The loop is bounded
                    // by tekiyoCnt rather than by the list lengths, so entries at or past
                    // tekiyoCnt are never read.
                    int j = 2;

                    // The nomalOver and kikakuOver rows each have their own counter. Both restart
                    // for every item, so each item's first overflow row of either kind gets 1.
                    int tosyoNo = 0;

                    int tosyoNo2 = 0;

                    // Does not run when tekiyoCnt is 2 or less. For example, a position-1 overflow
                    // with tekiyoCnt 2 leaves a third name entry, but no row is made for it.
                    while (tekiyoCnt > j)
                    {
                        // The tag is read before j advances, and it later picks the list that
                        // receives this row.
                        var kzFOyUchiwakesyoMeisyoMeisyoCRow = kFOyUchiwakesyoMeisyoMeisyo.Item2[j];
                        // Clears every text and code column because dDataWork is reused. Without
                        // this, the lower values from the previous row would stay on a row that
                        // fills only its upper columns.
                        dDataWork.MEISHO_UE_NM = string.Empty;
                        dDataWork.MEISHO_SHITA_NM = string.Empty;
                        dDataWork.SHIYO_UE_NM = string.Empty;
                        dDataWork.SHIYO_SHITA_NM = string.Empty;
                        dDataWork.BIKO_UE_NM = string.Empty;
                        dDataWork.BIKO_SHITA_NM = string.Empty;
                        dDataWork.COMMENT1_UE = string.Empty;
                        dDataWork.COMMENT1_SHITA = string.Empty;
                        dDataWork.COMMENT2_UE = string.Empty;
                        dDataWork.COMMENT2_SHITA = string.Empty;
                        dDataWork.BIKO_UE_NM_2 = string.Empty;
                        dDataWork.BIKO_SHITA_NM_2 = string.Empty;
                        dDataWork.SHUMOKU_CODE = string.Empty;
                        dDataWork.KAMOKU_CODE = string.Empty;
                        dDataWork.SAIMOKU_CODE = string.Empty;
                        if (kFOyUchiwakesyoMeisyoMeisyo.Item2[j] == tuikaType.nomalOver || kFOyUchiwakesyoMeisyoMeisyo.Item2[j] == tuikaType.kikakuOver)
                        {
                            // An overflow piece gets its own row, using the upper columns only,
                            // with GYOSHU_CD A and the next TOSHI_NO of its kind.
                            dDataWork.GYOSHU_CD = "A";
                            dDataWork.MEISHO_UE_NM = kFOyUchiwakesyoMeisyoMeisyo.Item1[j];
                            dDataWork.SHIYO_UE_NM = kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei[j];
                            dDataWork.BIKO_UE_NM = kFOyUchiwakesyoMeisyoBikouShitaZokusei[j];
                            dDataWork.COMMENT1_UE = kFOyUchiwakesyoMeisyoCommentShitaZokusei[j];
                            dDataWork.COMMENT2_UE = kFOyUchiwakesyoMeisyoCommentShita2Zokusei[j];
                            dDataWork.BIKO_UE_NM_2 = kFOyUchiwakesyoMeisyoMeisyoShitaZokusei[j];
                            dDataWork.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                            dDataWork.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                            dDataWork.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;

                            if (kFOyUchiwakesyoMeisyoMeisyo.Item2[j] == tuikaType.nomalOver)
                            {
                                dDataWork.TOSHI_NO = ++tosyoNo;
                            }
                            else
                            {
                                dDataWork.TOSHI_NO = ++tosyoNo2;
                            }

                            j += 1;
                        }
                        else
                        {
                            // A continuation row keeps P only when the main row is P. Main rows of
                            // A or S give A.
                            if (exportDataWork.GYOSHU_CD == "P")
                            {
                                dDataWork.GYOSHU_CD = "P";
                            }
                            else
                            {
                                dDataWork.GYOSHU_CD = "A";
                            }

                            //2行目以降クラスのセット
                            dDataWork.MEISHO_UE_NM = kFOyUchiwakesyoMeisyoMeisyo.Item1[j];
                            dDataWork.SHIYO_UE_NM = kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei[j];
                            dDataWork.BIKO_UE_NM = kFOyUchiwakesyoMeisyoBikouShitaZokusei[j];
                            dDataWork.COMMENT1_UE = kFOyUchiwakesyoMeisyoCommentShitaZokusei[j];
                            dDataWork.COMMENT2_UE = kFOyUchiwakesyoMeisyoCommentShita2Zokusei[j];
                            dDataWork.BIKO_UE_NM_2 = kFOyUchiwakesyoMeisyoMeisyoShitaZokusei[j];
                            dDataWork.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                            dDataWork.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                            dDataWork.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;

                            // Two consecutive entries are merged into the upper and lower columns
                            // of one row. For example, tekiyoCnt 5 with no overflow gives rows [2
                            // upper, 3 lower] and [4 upper], and then j is 5. TOSHI_NO is not
                            // reset on this path, so the row keeps whatever value dDataWork last
                            // held.
                            j += 1;
                            // 2行を1行にまとめ
                            if (tekiyoCnt - j >= 1)
                            {
                                dDataWork.MEISHO_SHITA_NM = kFOyUchiwakesyoMeisyoMeisyo.Item1[j];
                                dDataWork.SHIYO_SHITA_NM = kFOyUchiwakesyoMeisyoShiyouKeiShitaZokusei[j];
                                dDataWork.BIKO_SHITA_NM = kFOyUchiwakesyoMeisyoBikouShitaZokusei[j];
                                dDataWork.COMMENT1_SHITA = kFOyUchiwakesyoMeisyoCommentShitaZokusei[j];
                                dDataWork.COMMENT2_SHITA = kFOyUchiwakesyoMeisyoCommentShita2Zokusei[j];
                                dDataWork.BIKO_SHITA_NM_2 = kFOyUchiwakesyoMeisyoMeisyoShitaZokusei[j];
                                dDataWork.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                                dDataWork.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                                dDataWork.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;
                                j += 1;
                            }
                        }
                        // Tags at j of 2 or more are nomalOver, kikaku or kikakuOver. Only
                        // nomalOver rows go to the main list, and the rest go to exchangeDataWork.
                        if (kzFOyUchiwakesyoMeisyoMeisyoCRow == tuikaType.nomalOver)
                        {
                            uchiwakeDataWork.Add(CommonUtility.DeepCopy(dDataWork));
                        }
                        else
                        {
                            //改行処理
                            exchangeDataWork.Add(CommonUtility.DeepCopy(dDataWork));
                        }

                    }


                }


            }

            //大科目の工事を追加する処理
            var listDcit = new List<DObjBcsFileWork>();
            {
                // exchangeDataWork is never null here, so the block always runs over the
                // continuation rows of every item. The counter i stays equal to listDcit.Count.
                if (exchangeDataWork != null)
                {
                    int i = 0;
                    foreach (var data in exchangeDataWork)
                    {
                        //工事のとき
                        if (data.GYOSHU_CD == "P")
                        {
                            // A P row is kept and followed by a new T row. The T row copies the
                            // seven hierarchy numbers and the lower name, and uses SO_NO + 1. Its
                            // codes come from uchiwakeInfRet as it stands after the last item, and
                            // every other field keeps the defaults of a new DObjBcsFileWork.
                            listDcit.Add(data);
                            i++;
                            var listDcitP = new DObjBcsFileWork();
                            listDcitP.KAISO_NO1 = data.KAISO_NO1;
                            listDcitP.KAISO_NO2 = data.KAISO_NO2;
                            listDcitP.KAISO_NO3 = data.KAISO_NO3;
                            listDcitP.KAISO_NO4 = data.KAISO_NO4;
                            listDcitP.KAISO_NO5 = data.KAISO_NO5;
                            listDcitP.KAISO_NO6 = data.KAISO_NO6;
                            listDcitP.KAISO_NO7 = data.KAISO_NO7;
                            listDcitP.MEISHO_SHITA_NM = data.MEISHO_SHITA_NM;
                            listDcitP.SHUMOKU_CODE = uchiwakeInfRet.SHUMOKU_CD;
                            listDcitP.KAMOKU_CODE = uchiwakeInfRet.KAMOKU_CD;
                            listDcitP.SAIMOKU_CODE = uchiwakeInfRet.SAIMOKU_CD;
                            listDcitP.SO_NO = data.SO_NO + 1;
                            listDcitP.GYOSHU_CD = "T";
                            listDcit.Add(listDcitP);
                            i++;
                        }
                        else if (data.GYOSHU_CD == "A")
                        {
                            // An A row is inserted just before the last entry, which keeps each T
                            // row at the end. For example, P, A1, A2 becomes P, A1, A2, T. With 0
                            // or 1 entries the row is simply appended. Rows here only carry P or
                            // A, so the loop skips none.
                            if (listDcit.Count() > 1)
                            {
                                listDcit.Insert(i - 1, data);
                            }
                            else
                            {
                                listDcit.Add(data);
                            }
                            i++;
                        }
                    }
                    // Only this reordered list is returned as Item2. The unordered rows are
                    // dropped.
                    exchangeDataWork = listDcit;
                }
                // Item1 holds the main rows with their nomalOver rows. Item2 holds the reordered
                // continuation rows, which include the added T rows.
                return Tuple.Create<IEnumerable<DObjBcsFileWork>, List<DObjBcsFileWork>>(uchiwakeDataWork, exchangeDataWork);
            }

        }

    }
}
