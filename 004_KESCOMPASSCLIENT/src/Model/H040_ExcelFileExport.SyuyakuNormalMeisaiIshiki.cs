/*
 * Groups detail rows for an Excel estimate export so that rows with the same wording count as one
 * line of the summary-table detail part. The method checks the print settings and output kind on
 * dobjExcelCreate. It joins shukeiMeisaiInf with shukeiMeisaiDetail into a sorted work list and
 * then walks that list once. Each run of consecutive rows that match the run's first row on
 * property, breakdown, parent, kind, location name and item name becomes one entry in
 * mitsumoriIshikiShuyakuRow. Each entry is keyed by a group counter starting at zero and holds the
 * MEISAI_NO values of its rows in list order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// EXCEL出力のクラス
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// 見積積算書EXCEL出力 総括表_明細書
        /// </summary>
        private void syuyakuNormalMeisaiIshiki()
        {
            //印字式別設定が取得できていない場合、スルー
            if (dobjExcelCreate.printIshikiSetei.Count() == 0)
            {
                return;
            }

            // Only the first branch below uses this filter; the other output kinds build the list
            // whether or not any NormalMeisai setting exists.
            var querySetei = dobjExcelCreate.printIshikiSetei.Where(x => x.INJI_ISHIKI_SHIKIBETSU_KBN == (int)CommonKesaiKbn.NormalMeisai);

            var shuyakuMeisaiIshiki = new List<syuyakuWork>();

            #region 詳細出力 見積式のみの見積積算書で詳細出力の場合
            // When no NormalMeisai setting exists, this branch is skipped even for JouShousai, and
            // control goes on to the remaining output-kind checks.
            if (querySetei.Any()
                && dobjExcelCreate.ISSHIKI_KONKYO_PRT_KBN == (int)Iikae.JouShousai)
            {
                // Inner join on MEISAI_NO, limited to rows of the same BUKEN_NO and to
                // detail-display rows on both sides. In this branch it is further limited to items
                // whose source print format is Mitsumori or Ishiki_Mitsumori. The sort order
                // matters because the grouping loop only merges neighbours, so rows meant to share
                // a group must be adjacent after ordering by UCHIWAKE_NO, OYA_MEISAI_NO,
                // MOTO_TEI_KBN and DISP_NO.
                shuyakuMeisaiIshiki = (from meiinf in shukeiMeisaiInf
                                       join meidetail in shukeiMeisaiDetail on
                                           meiinf.MEISAI_NO equals meidetail.MEISAI_NO
                                       where meiinf.BUKEN_NO == meidetail.BUKEN_NO
                                           && meiinf.MEISAI_SHUBETSU_KBN == (int)syuaryouHyouji.ShousaiHyouji
                                           && meidetail.MOTO_TEI_KBN == (int)syuaryouHyouji.ShousaiHyouji
                                           && (meiinf.MOTO_INJI_KEISHIKI_KBN == (int)Keishiki.Mitsumori
                                               || meiinf.MOTO_INJI_KEISHIKI_KBN == (int)Keishiki.Ishiki_Mitsumori)
                                       orderby meiinf.UCHIWAKE_NO, meiinf.OYA_MEISAI_NO, meidetail.MOTO_TEI_KBN, meiinf.DISP_NO
                                       select new syuyakuWork
                                       {
                                           MEISAI_NO = meiinf.MEISAI_NO,
                                           BUKEN_NO = meiinf.BUKEN_NO,
                                           UCHIWAKE_NO = meiinf.UCHIWAKE_NO,
                                           OYA_MEISAI_NO = meiinf.OYA_MEISAI_NO,
                                           BUI_NM = meiinf.BUI_NM,
                                           MOTO_TEI_KBN = meidetail.MOTO_TEI_KBN,
                                           MEISAI_NM = meidetail.MEISAI_NM
                                       }).ToList();
            }
            #endregion
            #region 詳細出力 式別出力結果様/見積式＋内訳式の見積積算書で詳細出力の場合
            else if ((dobjExcelCreate.ISSHIKI_KONKYO_PRT_KBN == (int)Iikae.ShikibetuShoutai)
                || dobjExcelCreate.ISSHIKI_KONKYO_PRT_KBN == (int)Iikae.MitsumoriUtiwake)
            {
                // Same join, filter and order as the first branch but without the print-format
                // restriction, so every detail-display item of the joined data is taken.
                shuyakuMeisaiIshiki = (from meiinf in shukeiMeisaiInf
                                       join meidetail in shukeiMeisaiDetail on
                                           meiinf.MEISAI_NO equals meidetail.MEISAI_NO
                                       where meiinf.BUKEN_NO == meidetail.BUKEN_NO
                                           && meiinf.MEISAI_SHUBETSU_KBN == (int)syuaryouHyouji.ShousaiHyouji
                                           && meidetail.MOTO_TEI_KBN == (int)syuaryouHyouji.ShousaiHyouji
                                       orderby meiinf.UCHIWAKE_NO, meiinf.OYA_MEISAI_NO, meidetail.MOTO_TEI_KBN, meiinf.DISP_NO
                                       select new syuyakuWork
                                       {
                                           MEISAI_NO = meiinf.MEISAI_NO,
                                           BUKEN_NO = meiinf.BUKEN_NO,
                                           UCHIWAKE_NO = meiinf.UCHIWAKE_NO,
                                           OYA_MEISAI_NO = meiinf.OYA_MEISAI_NO,
                                           BUI_NM = meiinf.BUI_NM,
                                           MOTO_TEI_KBN = meidetail.MOTO_TEI_KBN,
                                           MEISAI_NM = meidetail.MEISAI_NM
                                       }).ToList();
            }
            #endregion
            #region 総括表出力 見積式のみの見積積算書の場合
            else if (dobjExcelCreate.ISSHIKI_KONKYO_PRT_KBN == (int)Iikae.SyuyakuPrt)
            {
                // Same query as the preceding branch; only the output-kind value that selects it
                // differs.
                shuyakuMeisaiIshiki = (from meiinf in shukeiMeisaiInf
                                       join meidetail in shukeiMeisaiDetail on
                                           meiinf.MEISAI_NO equals meidetail.MEISAI_NO
                                       where meiinf.BUKEN_NO == meidetail.BUKEN_NO
                                           && meiinf.MEISAI_SHUBETSU_KBN == (int)syuaryouHyouji.ShousaiHyouji
                                           && meidetail.MOTO_TEI_KBN == (int)syuaryouHyouji.ShousaiHyouji
                                       orderby meiinf.UCHIWAKE_NO, meiinf.OYA_MEISAI_NO, meidetail.MOTO_TEI_KBN, meiinf.DISP_NO
                                       select new syuyakuWork
                                       {
                                           MEISAI_NO = meiinf.MEISAI_NO,
                                           BUKEN_NO = meiinf.BUKEN_NO,
                                           UCHIWAKE_NO = meiinf.UCHIWAKE_NO,
                                           OYA_MEISAI_NO = meiinf.OYA_MEISAI_NO,
                                           BUI_NM = meiinf.BUI_NM,
                                           MOTO_TEI_KBN = meidetail.MOTO_TEI_KBN,
                                           MEISAI_NM = meidetail.MEISAI_NM
                                       }).ToList();
            }
            #endregion
            #region 総括表出力 見積式＋内訳式のみの見積積算書の場合
            else if (dobjExcelCreate.ISSHIKI_KONKYO_PRT_KBN == (int)Iikae.SyuyakuPrt2)
            {
                // Same query again, selected by the SyuyakuPrt2 output kind.
                shuyakuMeisaiIshiki = (from meiinf in shukeiMeisaiInf
                                       join meidetail in shukeiMeisaiDetail on
                                           meiinf.MEISAI_NO equals meidetail.MEISAI_NO
                                       where meiinf.BUKEN_NO == meidetail.BUKEN_NO
                                           && meiinf.MEISAI_SHUBETSU_KBN == (int)syuaryouHyouji.ShousaiHyouji
                                           && meidetail.MOTO_TEI_KBN == (int)syuaryouHyouji.ShousaiHyouji
                                       orderby meiinf.UCHIWAKE_NO, meiinf.OYA_MEISAI_NO, meidetail.MOTO_TEI_KBN, meiinf.DISP_NO
                                       select new syuyakuWork
                                       {
                                           MEISAI_NO = meiinf.MEISAI_NO,
                                           BUKEN_NO = meiinf.BUKEN_NO,
                                           UCHIWAKE_NO = meiinf.UCHIWAKE_NO,
                                           OYA_MEISAI_NO = meiinf.OYA_MEISAI_NO,
                                           BUI_NM = meiinf.BUI_NM,
                                           MOTO_TEI_KBN = meidetail.MOTO_TEI_KBN,
                                           MEISAI_NM = meidetail.MEISAI_NM
                                       }).ToList();
            }
            #endregion
           else
            {
                // Any other output kind leaves mitsumoriIshikiShuyakuRow untouched.
                return;
            }

            // i is the index of the current group's first row and j is the row being compared with
            // it. l is the group number used as the dictionary key, and g counts rows merged into
            // the current group beyond its first.
            int i = 0, j = 1, l = 0, g = 0;
            // flg is true while the current group's first row has yet to be recorded.
            bool flg = true;

            // The loop needs at least two rows; an empty or single-row list adds nothing. Trace
            // with rows A, B, C where B matches A and C does not: group 0 gets A, then B, and j
            // becomes 2. C differs, so i becomes 2 and l becomes 1, and the loop then ends because
            // i is no longer below Count - 1, leaving C without an entry.
            while (i < shuyakuMeisaiIshiki.Count() - 1 && j < shuyakuMeisaiIshiki.Count())
            {
                //段の最初の行の見積詳細Noを保持する。
                if (flg == true)
                {
                    // If key l already exists, for example from entries placed in the dictionary
                    // before this method ran, the number is appended to that list rather than
                    // replacing it.
                    if (!mitsumoriIshikiShuyakuRow.ContainsKey(l))
                    {
                        List<long> ListMEISAI_NO = new List<long>();
                        // MEISAI_NO is nullable; .Value throws InvalidOperationException if a
                        // joined row has no number.
                        ListMEISAI_NO.Add(shuyakuMeisaiIshiki[i].MEISAI_NO.Value);
                        mitsumoriIshikiShuyakuRow.Add(l, ListMEISAI_NO);
                    }
                    else
                    {
                        var LENGTH_L = mitsumoriIshikiShuyakuRow[l];
                        LENGTH_L.Add(shuyakuMeisaiIshiki[i].MEISAI_NO.Value);
                    }
                    flg = false;
                }

                //各見積の総括表ない明細部部分の条件比較
                if ((shuyakuMeisaiIshiki[i].BUKEN_NO == shuyakuMeisaiIshiki[j].BUKEN_NO)
                    && (shuyakuMeisaiIshiki[i].UCHIWAKE_NO == shuyakuMeisaiIshiki[j].UCHIWAKE_NO))
                {
                    // The comparison is always against row i, the group's first row, not against
                    // the immediately preceding row; any difference in these four values starts a
                    // new group.
                    if ((shuyakuMeisaiIshiki[i].OYA_MEISAI_NO == shuyakuMeisaiIshiki[j].OYA_MEISAI_NO)
                        && (shuyakuMeisaiIshiki[i].MOTO_TEI_KBN == shuyakuMeisaiIshiki[j].MOTO_TEI_KBN)
                        && (shuyakuMeisaiIshiki[i].BUI_NM == shuyakuMeisaiIshiki[j].BUI_NM)
                        && (shuyakuMeisaiIshiki[i].MEISAI_NM == shuyakuMeisaiIshiki[j].MEISAI_NM))
                    {
                        g = g + 1;

                        // Key l was already created when the group's first row was recorded, so
                        // this normally appends to the existing list.
                        if (!mitsumoriIshikiShuyakuRow.ContainsKey(l))
                        {
                            List<long> ListMEISAI_NO = new List<long>();
                            ListMEISAI_NO.Add(shuyakuMeisaiIshiki[j].MEISAI_NO.Value);
                            mitsumoriIshikiShuyakuRow.Add(l, ListMEISAI_NO);
                        }
                        else
                        {
                            var LENGTH_L = mitsumoriIshikiShuyakuRow[l];
                            LENGTH_L.Add(shuyakuMeisaiIshiki[j].MEISAI_NO.Value);
                        }

                        // Advancing only j keeps i on the group's first row, so the next row is
                        // also compared with it.
                        j = j + 1;
                        continue;
                    }
                }

                // A mismatch makes row j the first row of a new group: l moves to the next key, g
                // restarts, and flg makes the next pass record row j before comparing it with the
                // row after.
                i = j;
                j = j + 1;
                l = l + 1;
                g = 0;
                flg = true;
            }
        }
    }
}
