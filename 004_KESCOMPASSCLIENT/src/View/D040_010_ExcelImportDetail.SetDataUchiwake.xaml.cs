/*
 * Converts the imported spreadsheet rows into three in-memory lists: breakdown detail rows, their
 * description (tekiyo) lines and, under one specific client option code, one estimate-note
 * (SEKISAN_BIKO) entry per breakdown. setDataUchiwake replaces these lists on every call, then
 * walks each non-meisai record once for every destination in torikomisakiList. A detail row
 * records its own Kari_Uchiwake_No in tekiyoUchiwakeNo. Later description rows attach their notes
 * and tekiyo lines to that number, so records must arrive in sheet order. tekiyoDispNoSaisyo holds
 * the running tekiyo display number across records and is advanced only after the last
 * destination.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// Rebuilds torikomiUchiwakeDetail and torikomiUchiwakeTekiyo from workForImport; the
        /// previous contents are discarded each time. It relies on workForImport, torikomisakiList
        /// and torikomiSetei being filled beforehand. Every output row is repeated once per
        /// destination, told apart by MOTO_TEI_KBN.
        /// </summary>
        private void setDataUchiwake()
        {
            // Base display number for the tekiyo lines of the current breakdown. It is reset to 1
            // at each detail row and grows by the number of tekiyo lines each record produced.
            int tekiyoDispNoSaisyo = 1;
            // Breakdown number that later description rows attach to. It stays null until the
            // first detail row, so description rows before any detail row produce tekiyo entries
            // with a null UCHIWAKE_NO and find no detail to append to.
            long? tekiyoUchiwakeNo = null;
            torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();
            // The estimate-note list is recreated only under this option code. Every later use of
            // it sits behind the same option check.
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.k25_BrinetroAdvance)
            {
                torikomiUchiwakeDalrivoBiko = new List<UdtDataTorikomiUchiwakeDalrivoBiko>();
            }
            // Only records with Uchiwake_Meisai equal to 0 are converted here.
            var workForImportRecords = workForImport.Where(item => item.Uchiwake_Meisai == 0).ToArray();
            foreach (var record in workForImportRecords)
            {
                if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.k25_BrinetroAdvance)
                {
                    // チェック時、数量が 0 か null で条件に合う行は取り込まない
                    if (this.repeatsukip.IsChecked == true && (record.Suryo == 0 || !record.Suryo.HasValue))
                    {
                        // A row is skipped only if all of these hold: the checkbox is ticked, the
                        // quantity is 0 or null, a unit is present, Tekiyo1 is null and
                        // Zokusei_Kbn is not 3. Skipped rows produce no detail, note or tekiyo
                        // entries for any destination.
                        if (record.Tani != null && record.Tekiyo1 == null && record.Zokusei_Kbn != 3)
                        {
                            continue;
                        }
                    }
                }
                // Resets per record so a description row appends its estimate note once, not once
                // per destination. The note list holds one entry per breakdown, not one per
                // destination.
                bool isSetSekisanBiko = false;
                // Each destination gets its own copy of every detail and tekiyo row. First() and
                // Last() of this list control when the breakdown number is captured and when the
                // display base advances, so the list must not be empty.
                foreach (var torikomiSaki in torikomisakiList)
                {
                    int mototeiKbn = (int)torikomiSaki.HanyoMeishoKbn;
                    // A record is either a detail row, which creates a new breakdown, or a
                    // description row (Tekiyo_Gyo_Flg), which adds text to the most recent
                    // breakdown.
                    if (!record.Tekiyo_Gyo_Flg)
                    {
                        UdtDataTorikomiUchiwakeDetail detail = new UdtDataTorikomiUchiwakeDetail();
                        detail.UCHIWAKE_NO = record.Kari_Uchiwake_No;
                        detail.OYA_UCHIWAKE_NO = record.Kari_Oya_Uchiwake_No;
                        if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.k25_BrinetroAdvance)
                        {
                            // In KENCHIKU_SEKISAN mode under the option, a top-level row with no
                            // parent is numbered one past topNodeMaxDispNo. Every other case keeps
                            // the sheet's DispNo.
                            if (this.mode == MODE.KENCHIKU_SEKISAN)
                            {
                                if (record.Kari_Oya_Uchiwake_No == null)
                                {
                                    detail.DISP_NO = this.topNodeMaxDispNo + 1;
                                }
                                else
                                {
                                    detail.DISP_NO = record.DispNo;
                                }
                            }
                            else
                            {
                                detail.DISP_NO = record.DispNo;
                            }
                        }
                        else
                        {
                            detail.DISP_NO = record.DispNo;
                        }
                        detail.UCHIWAKE_ZOKUSEI_KBN = record.Zokusei_Kbn;
                        detail.UCHIWAKE_SHUBETSU_KBN = record.Shubetsu_Kbn;
                        detail.KEI_KBN = record.Kei_Kbn;
                        // Text fields are copied only when non-empty and nullable numbers only
                        // when they have a value, so the detail keeps its defaults otherwise.
                        if (!string.IsNullOrEmpty(record.Kigo))
                        {
                            detail.KIGO_NM = record.Kigo;
                        }
                        if (!string.IsNullOrEmpty(record.Meisho))
                        {
                            detail.UCHIWAKE_NM = record.Meisho;
                        }
                        if (!string.IsNullOrEmpty(record.Tani))
                        {
                            detail.TANI_NM = record.Tani;
                        }
                        if (record.Suryo != null)
                        {
                            detail.UCHIWAKE_SU = record.Suryo;
                        }
                        if (record.Tanka != null)
                        {
                            detail.UCHIWAKE_TN = record.Tanka;
                        }
                        if (record.Kingaku != null)
                        {
                            detail.UCHIWAKE_KG = record.Kingaku;
                        }
                        if (!string.IsNullOrEmpty(record.Biko))
                        {
                            detail.UCHIWAKE_BIKO = record.Biko;
                        }
                        detail.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        detail.MOTO_TEI_KBN = mototeiKbn;
                        // Quantity and unit-price ratios start at 1. The decimal-place counts are
                        // derived from the copied values, and the second argument differs between
                        // quantity (false) and unit price (true).
                        detail.UCHIWAKE_SU_RT = 1m;
                        detail.UCHIWAKE_TN_RT = 1m;
                        detail.KANKEIGIRI_FLG = false;
                        detail.UCHIWAKE_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(detail.UCHIWAKE_SU, false);
                        detail.UCHIWAKE_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(detail.UCHIWAKE_TN, true);
                        detail.UCHIWAKE_SU_UCHI_KBN = 0;
                        detail.UCHIWAKE_KIN_UCHI_KBN = record.Kin_Uchi_Kbn;
                        // Counts how many of the three description columns hold text.
                        var count = (from x in (new string[] { record.Tekiyo1, record.Tekiyo2, record.Tekiyo3 }) where !string.IsNullOrEmpty(x) select x).Count();
                        // TEKIYO_KAISHI_KBN becomes 1 when the row carries more than one
                        // description column, or any column spans several lines. For example, only
                        // Tekiyo2 holding "a\r\nb" gives 1, and only Tekiyo1 holding "a" gives 0.
                        if (count > 1 || (!string.IsNullOrEmpty(record.Tekiyo1) && record.Tekiyo1.Contains("\r\n") ||
                           (!string.IsNullOrEmpty(record.Tekiyo2) && record.Tekiyo2.Contains("\r\n") ||
                           (!string.IsNullOrEmpty(record.Tekiyo3) && record.Tekiyo3.Contains("\r\n")))))
                        {
                            detail.TEKIYO_KAISHI_KBN = 1;
                        }
                        else
                        {
                            detail.TEKIYO_KAISHI_KBN = 0;
                        }
                        detail.SHOHIZEI_FLG = false;
                        if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.k25_BrinetroAdvance)
                        {
                            if (this.mode == MODE.KENCHIKU_SEKISAN)
                            {
                                // This replaces the null parent copied above with the node
                                // selected in the tree, so a top-level imported row hangs under
                                // that node.
                                if (record.Kari_Oya_Uchiwake_No == null)
                                {
                                    detail.OYA_UCHIWAKE_NO = this.treeSelectUchiwakeNo;
                                }
                            }
                            UdtDataTorikomiUchiwakeDalrivoBiko torikomiUchiwakeDalrivoAdd = new UdtDataTorikomiUchiwakeDalrivoBiko();
                            torikomiUchiwakeDalrivoAdd.BUKEN_NO = torikomiSetei.BUKEN_NO;
                            torikomiUchiwakeDalrivoAdd.UCHIWAKE_NO = record.Kari_Uchiwake_No;
                            torikomiUchiwakeDalrivoAdd.SEKISAN_BIKO = record.SekisanBiko;
                            // The estimate note is added only when no entry with the same BUKEN_NO
                            // and UCHIWAKE_NO exists. With several destinations, only the first
                            // pass for a record adds one.
                            IList<UdtDataTorikomiUchiwakeDalrivoBiko> foundDalrivoAdd = torikomiUchiwakeDalrivoBiko;
                            Func<UdtDataTorikomiUchiwakeDalrivoBiko, bool> dalrivoAddLastWhere =
                            (x) =>
                            x.BUKEN_NO == torikomiSetei.BUKEN_NO &&x.UCHIWAKE_NO == record.Kari_Uchiwake_No;
                            if (foundDalrivoAdd.Where(dalrivoAddLastWhere).Count() == 0)
                            {
                                torikomiUchiwakeDalrivoBiko.Add(torikomiUchiwakeDalrivoAdd);
                            }
                        }
                        // The detail is added before the breakdown number is captured. Description
                        // rows that come later can then find it by UCHIWAKE_NO and MOTO_TEI_KBN.
                        torikomiUchiwakeDetail.Add(detail);
                        // The capture happens on the first destination's pass. Later destinations
                        // of the same record, and any following description rows, then share this
                        // breakdown number.
                        if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn)
                        {
                            tekiyoDispNoSaisyo = 1;
                            // 適要情報のUCHIWAKE_NOとして保持
                            tekiyoUchiwakeNo = record.Kari_Uchiwake_No;
                        }
                    }
                    else
                    {
                        // ２行目以降は前行の内訳備考に追記する
                        var foundTorikomiUchiwakeDetail = torikomiUchiwakeDetail.Where(A => A.UCHIWAKE_NO == tekiyoUchiwakeNo && A.MOTO_TEI_KBN == mototeiKbn).DefaultIfEmpty().First();
                        // Nothing is appended when no detail matches, for example when no detail
                        // row came earlier.
                        if (foundTorikomiUchiwakeDetail != null)
                        {
                            if (string.IsNullOrEmpty(foundTorikomiUchiwakeDetail.UCHIWAKE_BIKO))
                            {
                                foundTorikomiUchiwakeDetail.UCHIWAKE_BIKO = "\r\n";
                            }
                            // A note that was empty is first set to "\r\n", so appending "A" to it
                            // gives "\r\n\r\nA". A null Biko still adds a trailing "\r\n".
                            foundTorikomiUchiwakeDetail.UCHIWAKE_BIKO = foundTorikomiUchiwakeDetail.UCHIWAKE_BIKO + "\r\n" + record.Biko;
                        }
                        if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.k25_BrinetroAdvance)
                        {
                            // 前行の積算備考を加工
                            IList<UdtDataTorikomiUchiwakeDalrivoBiko> foundTorikomiUchiwakeDalrivo = torikomiUchiwakeDalrivoBiko;
                            // Matches on UCHIWAKE_NO alone, because the note list holds one entry
                            // per breakdown whatever the destination.
                            Func<UdtDataTorikomiUchiwakeDalrivoBiko, bool> dalrivoLastWhere = (A) => A.UCHIWAKE_NO == tekiyoUchiwakeNo;
                            var foundTorikomiUchiwakeDalrivoBiko = foundTorikomiUchiwakeDalrivo.Where(dalrivoLastWhere).DefaultIfEmpty().First();
                            // isSetSekisanBiko stops the remaining destinations of this record
                            // from appending the same estimate note again.
                            if (foundTorikomiUchiwakeDalrivoBiko != null && !isSetSekisanBiko)
                            {
                                if (string.IsNullOrEmpty(foundTorikomiUchiwakeDalrivoBiko.SEKISAN_BIKO))
                                {
                                    foundTorikomiUchiwakeDalrivoBiko.SEKISAN_BIKO = "\r\n";
                                }
                                foundTorikomiUchiwakeDalrivoBiko.SEKISAN_BIKO = foundTorikomiUchiwakeDalrivoBiko.SEKISAN_BIKO + "\r\n" + record.SekisanBiko;
                                isSetSekisanBiko = true;
                            }
                        }
                    }
                    // Counts the tekiyo lines this record produced for the current destination. It
                    // offsets each DISP_NO and feeds the base once the last destination is done.
                    int tekiyoTable = 0;
                    var tekiyoRecords = new string[] { record.Tekiyo1, record.Tekiyo2, record.Tekiyo3 };

                    // For a description row with exactly one non-empty column, an empty tekiyo
                    // entry is inserted first. This is skipped only when that column is Tekiyo1
                    // and it contains "\r\n". For example, only Tekiyo2 = "c" gives a blank line
                    // followed by "c".
                    if (record.Tekiyo_Gyo_Flg && tekiyoRecords.Where(x => !string.IsNullOrEmpty(x)).Count() == 1 && (string.IsNullOrEmpty(tekiyoRecords.First()) || !tekiyoRecords.First().Contains("\r\n")))
                    {
                        // The SetJigyoJodan calls run only on the first destination while the base
                        // is still 1. That means no tekiyo line has yet been counted into the base
                        // for the current breakdown. The call can repeat for the same record, once
                        // per block.
                        if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn && tekiyoDispNoSaisyo == 1)
                        {
                            D000_FileImportCommon.SetJigyoJodan(torikomiUchiwakeDetail, tekiyoUchiwakeNo);
                        }
                        // TEKIYO_NM is left unset here, so this entry is a blank line in the
                        // tekiyo sequence.
                        UdtDataTorikomiUchiwakeTekiyo tekiyo = new UdtDataTorikomiUchiwakeTekiyo();
                        tekiyo.UCHIWAKE_NO = tekiyoUchiwakeNo;
                        tekiyo.MOTO_TEI_KBN = mototeiKbn;
                        tekiyo.DISP_NO = tekiyoDispNoSaisyo + tekiyoTable;
                        tekiyo.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        torikomiUchiwakeTekiyo.Add(tekiyo);
                        tekiyoTable = tekiyoTable + 1;
                    }

                    // Tekiyo text from detail rows and from description rows alike becomes tekiyo
                    // entries of the current breakdown.
                    if (!string.IsNullOrEmpty(record.Tekiyo1))
                    {
                        if (record.Tekiyo_Gyo_Flg)
                        {
                            if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn && tekiyoDispNoSaisyo == 1)
                            {
                                D000_FileImportCommon.SetJigyoJodan(torikomiUchiwakeDetail, tekiyoUchiwakeNo);
                            }
                        }
                        // Normalising "\r\n" before splitting on "\n" gives one entry per line. A
                        // trailing line break still yields an empty last entry: "a\r\n" becomes
                        // "a" and "".
                        var kikakus1 = record.Tekiyo1.Replace("\r\n", "\n").Split("\n".ToCharArray());
                        foreach (var it in kikakus1.Select((kikaku, index) => new { kikaku = kikaku, index = index }))
                        {
                            UdtDataTorikomiUchiwakeTekiyo tekiyo = new UdtDataTorikomiUchiwakeTekiyo();
                            tekiyo.UCHIWAKE_NO = tekiyoUchiwakeNo;
                            tekiyo.MOTO_TEI_KBN = mototeiKbn;
                            // Lines are numbered after the base and any entries this record
                            // already added. For example, with a base of 3 and one blank entry
                            // before it, "c" gets DISP_NO 3 + 1 + 0 = 4.
                            tekiyo.DISP_NO = tekiyoDispNoSaisyo + tekiyoTable + it.index;
                            tekiyo.BUKEN_NO = torikomiSetei.BUKEN_NO;
                            tekiyo.TEKIYO_NM = it.kikaku;
                            torikomiUchiwakeTekiyo.Add(tekiyo);
                        }
                        // Advances the offset by the number of lines, so Tekiyo2 and Tekiyo3
                        // continue the numbering after Tekiyo1.
                        tekiyoTable = tekiyoTable + kikakus1.Length;
                    }

                    // Same handling as Tekiyo1, starting where Tekiyo1's lines ended.
                    if (!string.IsNullOrEmpty(record.Tekiyo2))
                    {
                        if (record.Tekiyo_Gyo_Flg)
                        {
                            if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn && tekiyoDispNoSaisyo == 1)
                            {
                                D000_FileImportCommon.SetJigyoJodan(torikomiUchiwakeDetail, tekiyoUchiwakeNo);
                            }
                        }
                        var kikakus2 = record.Tekiyo2.Replace("\r\n", "\n").Split("\n".ToCharArray());
                        foreach (var it in kikakus2.Select((kikaku, index) => new { kikaku = kikaku, index = index }))
                        {
                            UdtDataTorikomiUchiwakeTekiyo tekiyo = new UdtDataTorikomiUchiwakeTekiyo();
                            tekiyo.UCHIWAKE_NO = tekiyoUchiwakeNo;
                            tekiyo.MOTO_TEI_KBN = mototeiKbn;
                            tekiyo.DISP_NO = tekiyoDispNoSaisyo + tekiyoTable + it.index;
                            tekiyo.BUKEN_NO = torikomiSetei.BUKEN_NO;
                            tekiyo.TEKIYO_NM = it.kikaku;
                            torikomiUchiwakeTekiyo.Add(tekiyo);
                        }
                        tekiyoTable = tekiyoTable + kikakus2.Length;
                    }

                    // Same handling again for the third column, continuing the same numbering.
                    if (!string.IsNullOrEmpty(record.Tekiyo3))
                    {
                        if (record.Tekiyo_Gyo_Flg)
                        {
                            if (mototeiKbn == torikomisakiList.First().HanyoMeishoKbn && tekiyoDispNoSaisyo == 1)
                            {
                                D000_FileImportCommon.SetJigyoJodan(torikomiUchiwakeDetail, tekiyoUchiwakeNo);
                            }
                        }
                        var kikakus3 = record.Tekiyo3.Replace("\r\n", "\n").Split("\n".ToCharArray());
                        foreach (var it in kikakus3.Select((kikaku, index) => new { kikaku = kikaku, index = index }))
                        {
                            UdtDataTorikomiUchiwakeTekiyo tekiyo = new UdtDataTorikomiUchiwakeTekiyo();
                            tekiyo.UCHIWAKE_NO = tekiyoUchiwakeNo;
                            tekiyo.MOTO_TEI_KBN = mototeiKbn;
                            tekiyo.DISP_NO = tekiyoDispNoSaisyo + tekiyoTable + it.index;
                            tekiyo.BUKEN_NO = torikomiSetei.BUKEN_NO;
                            tekiyo.TEKIYO_NM = it.kikaku;
                            torikomiUchiwakeTekiyo.Add(tekiyo);
                        }
                        tekiyoTable = tekiyoTable + kikakus3.Length;
                    }
                    // 最後の取込先の場合、DISP_NO に適要件数を加算
                    if (mototeiKbn == torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        // The base advances once per record because each destination produces the
                        // same count. For example, a detail row with Tekiyo1 "a\r\nb" gets DISP_NO
                        // 1 and 2, and the base becomes 3 for the next record.
                        tekiyoDispNoSaisyo = tekiyoDispNoSaisyo + tekiyoTable;
                    }
                }
            }
        }
    }
}
