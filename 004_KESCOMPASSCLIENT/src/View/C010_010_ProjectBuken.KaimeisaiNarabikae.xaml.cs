/*
 * Rebuilds an ordered list of estimate rows for display. Each input record is deep-copied, and
 * some group headers and detail rows are split into a header copy plus newly created child group
 * and detail rows. New group numbers are taken above the largest UCHIWAKE_NO in the input, and new
 * detail rows are numbered one above the largest MEISAI_NO. Records are handled in input order and
 * sectioned by UCHIWAKE_TREE_DISP_NO_PATH. Unchanged and header rows go straight to the result,
 * while generated child rows wait in two holding lists that are appended, lstKariKeikan first,
 * whenever the path changes and once more at the end.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Returns the input sequence itself when either maximum is null; otherwise it returns a
        /// new list. The loop enumerates data again for every record (Where and Count), so the
        /// sequence must be re-enumerable, and the work grows with the square of the row count.
        /// </summary>
        private IEnumerable<UdtReadMeisaiBrinetro> kaimeisaiNarabikae(IEnumerable<UdtReadMeisaiBrinetro> data)
        {
            List<UdtReadMeisaiBrinetro> returnLst = new List<UdtReadMeisaiBrinetro>();
            // Path of the section currently being collected; a change of this path is what
            // triggers flushing the holding lists.
            string unit_path = string.Empty;
            // New group numbers are made by incrementing this past the largest existing
            // UCHIWAKE_NO, e.g. a maximum of 20 gives 21 for the first generated group.
            int? max_group = (int?)data.Max(x => x.UCHIWAKE_NO);
            // This value is never incremented, so every generated detail row gets MEISAI_NO equal
            // to it plus one, e.g. 35 when the maximum is 34.
            int? count_group = (int?)data.Max(x => x.MEISAI_NO);

            // Group number that the later rows of a section are moved into once the section's
            // first qualifying row has been split in the count == 0 branch.
            int? Kariuchiwake_no = 0;
            // Holds the group and detail rows built from KBN 3 or 10–14 detail rows, and rows with
            // OYA_MEISAI_NO; it is emitted after lstKariKeikan.
            List<UdtReadMeisaiBrinetro> lstKari = new List<UdtReadMeisaiBrinetro>();
            // Holds the group created when a section's first row is split, together with the rows
            // that follow it in that section.
            List<UdtReadMeisaiBrinetro> lstKariKeikan = new List<UdtReadMeisaiBrinetro>();
            if (count_group == null || max_group == null)
            {
                return data;
            }
            // Stays 0 until the current section's first row has been split and is 1 afterwards,
            // which routes the section's remaining rows into lstKariKeikan; it is reset on each
            // path change.
            int count = 0;
            foreach (UdtReadMeisaiBrinetro rec in data)
            {
                UdtReadMeisaiBrinetro recAdd = new UdtReadMeisaiBrinetro();
                recAdd = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(rec);

                // When unit_path is empty, as for the first record, the record's path is simply
                // adopted without any flushing.
                if (unit_path == string.Empty)
                {
                    unit_path = rec.UCHIWAKE_TREE_DISP_NO_PATH;
                }
                else if (unit_path != rec.UCHIWAKE_TREE_DISP_NO_PATH)
                {
                    // On a path change the finished section's held rows are appended before the
                    // current record is handled, lstKariKeikan before lstKari, so they follow that
                    // section's directly added rows.
                    unit_path = rec.UCHIWAKE_TREE_DISP_NO_PATH;
                    Kariuchiwake_no = max_group + 1;
                    count = 0;
                    if (lstKariKeikan.Count() > 0)
                    {
                        returnLst.AddRange(lstKariKeikan);
                        lstKariKeikan = new List<UdtReadMeisaiBrinetro>();
                    }

                    if (lstKari.Count() > 0)
                    {
                        returnLst.AddRange(lstKari);
                        lstKari = new List<UdtReadMeisaiBrinetro>();
                    }
                }

                // Rows of the same UCHIWAKE_NO that hang under a parent detail row; this count
                // only decides the KBN 7 case below.
                int countMaxKagamiCount = data.Where(x => x.UCHIWAKE_NO == rec.UCHIWAKE_NO && x.OYA_MEISAI_NO != null).Count();
                // Counts detail rows of the same UCHIWAKE_NO whose MEISAI_KIN_UCHI_KBN_0 is 3 or
                // 10 to 14. The condition tests rec.OYA_MEISAI_NO rather than x, so the count is 0
                // whenever the current record has a parent detail row.
                int countKagamiCount = data.Where(x => x.UCHIWAKE_NO == rec.UCHIWAKE_NO && x.IS_MEISAI_FLG == true && rec.OYA_MEISAI_NO == null &&
                    (x.MEISAI_KIN_UCHI_KBN_0 == 3 || (x.MEISAI_KIN_UCHI_KBN_0 >= 10 && x.MEISAI_KIN_UCHI_KBN_0 <= 14))).Count();

                // A group header row (UCHIWAKE_NO set, MEISAI_NO null) is split here when it has
                // text in TEKIYO_NM, MEISAI_BIKO_0 or SEKISAN_BIKO, a non-zero KBN, and no
                // qualifying detail rows in its group; both resulting rows go directly to the
                // result.
                if (rec.UCHIWAKE_NO != null && rec.MEISAI_NO == null &&
                    (!String.IsNullOrEmpty(rec.TEKIYO_NM) || !String.IsNullOrEmpty(rec.MEISAI_BIKO_0) || !String.IsNullOrEmpty(rec.SEKISAN_BIKO)) &&
                    rec.MEISAI_KIN_UCHI_KBN_0 != 0 &&
                    countKagamiCount == 0)
                {
                    // KBN 7 with no parent-linked rows in the group: the header keeps its number
                    // and a detail row is added into that same group.
                    if (rec.MEISAI_KIN_UCHI_KBN_0 == 7 && countMaxKagamiCount == 0)
                    {
                        // MEISAI_NM must be non-null because Split is called on it; any line-break
                        // style separates the parts, so "A\r\nB" gives ["A","B"] and "A" gives
                        // ["A"].
                        var aa = recAdd.MEISAI_NM.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
                        if (aa.Count() == 2)
                        {
                            // With exactly two lines the header shows only the second one after a
                            // leading break, so "A\r\nB" becomes "\r\nB"; one line, or three or
                            // more, leave the name unchanged.
                            recAdd.MEISAI_NM = "\r\n" + aa[1];
                        }
                        else
                        {
                            recAdd.MEISAI_NM = recAdd.MEISAI_NM;
                        }
                        // The texts move to the detail row built next, so the header copy drops
                        // them and gets MEISAI_ZOKUSEI_KBN 0.
                        recAdd.TEKIYO_NM = string.Empty;
                        recAdd.MEISAI_BIKO_0 = string.Empty;
                        recAdd.SEKISAN_BIKO = string.Empty;
                        recAdd.MEISAI_ZOKUSEI_KBN = 0;
                        returnLst.Add(recAdd);

                        recAdd = new UdtReadMeisaiBrinetro();
                        recAdd = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(rec);

                        recAdd.UCHIWAKE_NO = rec.UCHIWAKE_NO;
                        recAdd.OYA_UCHIWAKE_NO = null;
                        // New detail row in the header's own group. Its name is the first line
                        // plus a break ("A\r\nB" gives "A\r\n", "A" gives "\r\n"), and it carries
                        // TEKIYO_NM with KBN 0 and MEISAI_ZOKUSEI_KBN 1.
                        recAdd.MEISAI_NO = count_group + 1;
                        recAdd.TREE_LEVEL = rec.TREE_LEVEL;
                        if (aa.Count() >= 2)
                        {
                            recAdd.MEISAI_NM = aa[0] + "\r\n";
                        }
                        else
                        {
                            recAdd.MEISAI_NM = "\r\n";
                        }
                        recAdd.TEKIYO_NM = rec.TEKIYO_NM;
                        recAdd.MEISAI_KIN_UCHI_KBN_0 = 0;
                        recAdd.MEISAI_ZOKUSEI_KBN = 1;
                        recAdd.IS_MEISAI_FLG = true;
                    }
                    else
                    {
                        // For other KBN values the header keeps its number but loses its texts,
                        // and a new child group one level deeper takes TEKIYO_NM with an empty
                        // name.
                        recAdd.TEKIYO_NM = string.Empty;
                        recAdd.MEISAI_BIKO_0 = string.Empty;
                        recAdd.SEKISAN_BIKO = string.Empty;
                        returnLst.Add(recAdd);

                        recAdd = new UdtReadMeisaiBrinetro();
                        recAdd = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(rec);

                        // Claims the next free group number (20 becomes 21) and links it to the
                        // header through OYA_UCHIWAKE_NO.
                        max_group = max_group + 1;
                        recAdd.UCHIWAKE_NO = max_group;
                        recAdd.OYA_UCHIWAKE_NO = rec.UCHIWAKE_NO;
                        recAdd.MEISAI_NO = null;
                        recAdd.TREE_LEVEL = rec.TREE_LEVEL + 1;
                        recAdd.MEISAI_NM = string.Empty;
                        recAdd.TEKIYO_NM = rec.TEKIYO_NM;
                        recAdd.MEISAI_KIN_UCHI_KBN_0 = 0;
                        recAdd.MEISAI_ZOKUSEI_KBN = 1;
                        recAdd.IS_MEISAI_FLG = false;
                    }
                    // Adds whichever second row was built; neither row goes through the holding
                    // lists.
                    returnLst.Add(recAdd);
                    continue;
                }

                //鏡備先 鏡の中を特定
                if ((rec.MEISAI_KIN_UCHI_KBN_0 == 3 || (rec.MEISAI_KIN_UCHI_KBN_0 >= 10 && rec.MEISAI_KIN_UCHI_KBN_0 <= 14)) &&
                    rec.IS_MEISAI_FLG == true)
                {
                    // The number is incremented before use. The group row and the detail row below
                    // both take it, and later rows with OYA_MEISAI_NO also land in it.
                    max_group = max_group + 1;
                    // Same two-line split as for headers: "A\r\nB" gives the group name "\r\nB"
                    // and the detail name "A\r\n".
                    var a = recAdd.MEISAI_NM.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
                    if (a.Count() == 2)
                    {
                        recAdd.MEISAI_NM = "\r\n" + a[1];
                    }
                    else
                    {
                        recAdd.MEISAI_NM = recAdd.MEISAI_NM;
                    }
                    recAdd.TEKIYO_NM = string.Empty;
                    recAdd.MEISAI_BIKO_0 = string.Empty;
                    recAdd.SEKISAN_BIKO = string.Empty;
                    recAdd.UCHIWAKE_NO = max_group;
                    recAdd.OYA_UCHIWAKE_NO = rec.UCHIWAKE_NO;
                    recAdd.TREE_LEVEL = rec.TREE_LEVEL + 1;
                    recAdd.MEISAI_NO = null;
                    // Quantity, unit price, unit and amount are cleared, so the group row carries
                    // no figures of its own.
                    recAdd.MEISAI_SU_0 = null;
                    recAdd.MEISAI_TN_0 = null;
                    recAdd.TANI_NM_0 = null;
                    recAdd.MEISAI_KG_0 = null;
                    recAdd.MEISAI_SHUBETSU_KBN = null;
                    recAdd.IS_MEISAI_FLG = false;
                    lstKari.Add(recAdd);

                    recAdd = new UdtReadMeisaiBrinetro();
                    recAdd = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(rec);

                    // Detail row inside the newly created group; it keeps the original TEKIYO_NM
                    // and gets KBN 0.
                    recAdd.UCHIWAKE_NO = max_group;
                    recAdd.OYA_UCHIWAKE_NO = null;
                    recAdd.MEISAI_NO = count_group + 1;

                    recAdd.TREE_LEVEL = rec.TREE_LEVEL + 1;
                    if (a.Count() >= 2)
                    {
                        recAdd.MEISAI_NM = a[0] + "\r\n";
                    }
                    else
                    {
                        recAdd.MEISAI_NM = "\r\n";
                    }
                    recAdd.TEKIYO_NM = rec.TEKIYO_NM;
                    recAdd.MEISAI_KIN_UCHI_KBN_0 = 0;
                    recAdd.MEISAI_ZOKUSEI_KBN = 1;
                    recAdd.IS_MEISAI_FLG = true;
                    lstKari.Add(recAdd);
                    unit_path = rec.UCHIWAKE_TREE_DISP_NO_PATH;
                    continue;
                }

                // Handles the first row of a section whose group holds KBN 3 or 10–14 detail rows.
                // That row stays in the result, and a new child group collects it along with the
                // rest of the section.
                if (countKagamiCount > 0 && unit_path == rec.UCHIWAKE_TREE_DISP_NO_PATH && count == 0)
                {
                    if (!String.IsNullOrEmpty(rec.TEKIYO_NM) || !String.IsNullOrEmpty(rec.MEISAI_BIKO_0) || !String.IsNullOrEmpty(rec.SEKISAN_BIKO))
                    {
                        // With text and a non-zero KBN the row becomes three rows: the kept copy,
                        // a new group, and a detail row in that group.
                        if (rec.MEISAI_KIN_UCHI_KBN_0 != 0)
                        {
                            var a = recAdd.MEISAI_NM.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
                            if (a.Count() == 2)
                            {
                                // Unlike the other branches, the kept copy shows the second line
                                // without a leading break, so "A\r\nB" becomes "B".
                                recAdd.MEISAI_NM = a[1];
                            }
                            else
                            {
                                recAdd.MEISAI_NM = recAdd.MEISAI_NM;
                            }
                            recAdd.TEKIYO_NM = string.Empty;
                            recAdd.MEISAI_BIKO_0 = string.Empty;
                            recAdd.SEKISAN_BIKO = string.Empty;

                            recAdd.MEISAI_SU_0 = null;
                            recAdd.MEISAI_TN_0 = null;
                            recAdd.TANI_NM_0 = null;
                            recAdd.MEISAI_KG_0 = null;
                            returnLst.Add(recAdd);

                            // Two numbers are reserved here: with max_group at 20 the new group is
                            // 21, and max_group becomes 22, so the next group made by the KBN
                            // branch gets 23.
                            Kariuchiwake_no = max_group + 1;
                            max_group = Kariuchiwake_no + 1;
                            recAdd = new UdtReadMeisaiBrinetro();
                            recAdd = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(rec);

                            recAdd.UCHIWAKE_NO = Kariuchiwake_no;
                            recAdd.OYA_UCHIWAKE_NO = rec.UCHIWAKE_NO;

                            recAdd.TREE_LEVEL = rec.TREE_LEVEL + 1;
                            // The group row gets the second line after a leading break, "\r\nB"
                            // for "A\r\nB".
                            if (a.Count() == 2)
                            {
                                recAdd.MEISAI_NM = "\r\n" + a[1];
                            }
                            else
                            {
                                recAdd.MEISAI_NM = recAdd.MEISAI_NM;
                            }
                            recAdd.TEKIYO_NM = string.Empty;
                            recAdd.MEISAI_BIKO_0 = string.Empty;
                            recAdd.SEKISAN_BIKO = string.Empty;
                            recAdd.MEISAI_NO = null;
                            recAdd.MEISAI_SU_0 = null;
                            recAdd.MEISAI_TN_0 = null;
                            recAdd.TANI_NM_0 = null;
                            recAdd.MEISAI_KG_0 = null;
                            recAdd.MEISAI_SHUBETSU_KBN = null;
                            recAdd.IS_MEISAI_FLG = false;
                            // The group row is held in lstKariKeikan, so it is emitted after the
                            // section's directly added rows.
                            lstKariKeikan.Add(recAdd);

                            recAdd = new UdtReadMeisaiBrinetro();
                            recAdd = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(rec);

                            recAdd.UCHIWAKE_NO = Kariuchiwake_no;
                            recAdd.OYA_UCHIWAKE_NO = null;
                            recAdd.MEISAI_NO = count_group + 1;

                            recAdd.TREE_LEVEL = rec.TREE_LEVEL + 1;
                            if (a.Count() >= 2)
                            {
                                recAdd.MEISAI_NM = a[0] + "\r\n";
                            }
                            else
                            {
                                recAdd.MEISAI_NM = "\r\n";
                            }
                            recAdd.TEKIYO_NM = rec.TEKIYO_NM;
                            recAdd.MEISAI_KIN_UCHI_KBN_0 = 0;
                            recAdd.MEISAI_ZOKUSEI_KBN = 1;
                            recAdd.IS_MEISAI_FLG = true;
                            lstKariKeikan.Add(recAdd);
                            // Marks the section as split, so its remaining rows go to the count ==
                            // 1 branch.
                            count = 1;
                            continue;
                        }
                    }
                    // Without text, or with KBN 0, only the kept copy and a new group named like
                    // the original are made, with no detail row.
                    recAdd = new UdtReadMeisaiBrinetro();
                    recAdd = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(rec);
                    recAdd.TEKIYO_NM = string.Empty;
                    recAdd.MEISAI_BIKO_0 = string.Empty;
                    recAdd.SEKISAN_BIKO = string.Empty;
                    recAdd.MEISAI_SU_0 = null;
                    recAdd.MEISAI_TN_0 = null;
                    recAdd.TANI_NM_0 = null;
                    recAdd.MEISAI_KG_0 = null;
                    returnLst.Add(recAdd);

                    // Same two-number reservation as in the branch above.
                    Kariuchiwake_no = max_group + 1;
                    max_group = Kariuchiwake_no + 1;
                    recAdd = new UdtReadMeisaiBrinetro();
                    recAdd = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(rec);

                    recAdd.UCHIWAKE_NO = Kariuchiwake_no;
                    recAdd.OYA_UCHIWAKE_NO = rec.UCHIWAKE_NO;
                    recAdd.MEISAI_NO = null;
                    recAdd.MEISAI_SU_0 = null;
                    recAdd.MEISAI_TN_0 = null;
                    recAdd.TANI_NM_0 = null;
                    recAdd.MEISAI_KG_0 = null;
                    recAdd.MEISAI_SHUBETSU_KBN = null;
                    recAdd.TREE_LEVEL = rec.TREE_LEVEL + 1;
                    recAdd.MEISAI_NM = rec.MEISAI_NM;
                    recAdd.IS_MEISAI_FLG = false;
                    lstKariKeikan.Add(recAdd);
                    count = 1;
                    continue;
                }
                else if (rec.OYA_MEISAI_NO != null)
                {
                    recAdd.UCHIWAKE_NO = max_group;
                    recAdd.OYA_UCHIWAKE_NO = null;
                    recAdd.OYA_MEISAI_NO = null;
                    recAdd.TREE_LEVEL = rec.TREE_LEVEL + 1;
                    lstKari.Add(recAdd);
                    continue;

                }
                else if (count == 1)
                {
                    recAdd.UCHIWAKE_NO = Kariuchiwake_no;
                    recAdd.OYA_UCHIWAKE_NO = null;
                    recAdd.OYA_MEISAI_NO = null;
                    recAdd.TREE_LEVEL = rec.TREE_LEVEL + 1;
                    lstKariKeikan.Add(recAdd);
                    continue;

                }


                else
                {
                    // Any other row is kept unchanged in its input position.
                    returnLst.Add(recAdd);
                }
            }

            // Flushes the last section's held rows in the same order as on a path change.
            if (lstKariKeikan.Count() > 0)
            {
                returnLst.AddRange(lstKariKeikan);
            }

            if (lstKari.Count() > 0)
            {
                returnLst.AddRange(lstKari);
            }
            return returnLst;
        }
    }
}
