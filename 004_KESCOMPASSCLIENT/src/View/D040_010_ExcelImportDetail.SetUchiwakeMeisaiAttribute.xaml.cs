/*
 * Assigns detail-structure attributes and a parent link, OyaUniqueNo, to each imported row in
 * workForImport. It also strips composite-detail prefix markers from names and remarks.
 * setUchiwakeMeisaiAttribute walks the rows in list order and carries state from row to row: a
 * header-or-detail mode and several candidate parent UniqueNos that later rows attach to. A row's
 * result therefore depends on the rows before it. getStringForCompare normalizes Kigo and Meisho
 * so that a repeated header can be matched to an earlier row. Several steps behave differently
 * when the application's OptionCode is UR102_DRATEZO, and rows must already carry UniqueNo values
 * before this runs.
 */
#region Namespace

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Microsoft.VisualBasic;
using System;
using System.Linq;
using System.Windows;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// 内訳明細属性設定
        /// </summary>
        private void setUchiwakeMeisaiAttribute()
        {
            // Mode carried to later rows. It is 0 while under a new header row and 1 once a detail
            // row or a repeated header has been seen. It decides the codes given to DataKbn rows
            // and remark-only rows.
            int meisaiShubetsuKbn = 0;
            // Set by the B/F marker lookup near the end of the loop. Once set, it overrides
            // GyoZokuseiUjhOyaNo for detail rows until a qualifying "D" row clears it.
            int? UjhOyaUniqueNo = null;   // 内訳明細が付いた単価の親のユニークNO
            // Default parent for most rows. It is the earlier twin of the latest repeated header,
            // or, under UR102_DRATEZO, a header that has no quantity, unit, price or amount.
            int? GyoZokuseiUjhOyaNo = null;
            // Parent registered by a "G" attribute row whose Meisho does not start with
            // GOSEI_UCHIWAKE_KOMEISAI. Later rows whose Meisho starts with that marker attach to
            // it.
            int? HOyaUniqueNo = null;
            // Parent registered by a "G" attribute row whose Meisho starts with
            // GOSEI_UCHIWAKE_KOMEISAI. Later rows prefixed with GOSEI_UCHIWAKE_KOMEISAI_INDENT
            // plus that marker attach to it.
            int? UchiwakeMeisaiBessoOyaNo = null;
            // Only read under UR102_DRATEZO. It turns true at the end of the first iteration, so
            // the remark-row skip further down can only fire for the very first row.
            bool isFirstRow = false;
            // True while inside a detail block. A remark-only row is accepted only when this
            // agrees with the mode: mode 0 with false, or mode 1 with true.
            bool isGyoflg = false;

            // Rows must be visited in list order, because each state variable above is read for
            // the current row before it is updated for the next.
            foreach (var item in this.workForImport)
            {
                // Set by a row that registers itself as HOyaUniqueNo or UchiwakeMeisaiBessoOyaNo.
                // It stops the same row's reset branches below from clearing the parent it has
                // just set.
                bool SetKoumokuBetu = false;

                if (!String.IsNullOrEmpty(item.Kigo))
                {

                    // Under UR102_DRATEZO, a row with a unit and "別" in its Kigo is handled as a
                    // detail line, not a header. It gets the same codes and parent rules as the
                    // detail branch for rows without Kigo.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.UR102_DRATEZO
                        && !String.IsNullOrEmpty(item.Tani)
                        && item.Kigo.Contains("別"))
                    {
                        isGyoflg = true;
                        item.Uchiwake_Meisai = 1;
                        item.Zokusei_Kbn = 0;
                        item.Shubetsu_Kbn = 0;
                        meisaiShubetsuKbn = 1;
                        item.OyaUniqueNo = GyoZokuseiUjhOyaNo;
                        item.Kin_Uchi_Kbn = 0;

                        // The outer condition already requires "別" in Kigo, so Kin_Uchi_Kbn always
                        // ends as 3 on this path.
                        if (!String.IsNullOrEmpty(item.Kigo))
                        {
                            if (item.Kigo.Contains("別"))
                            {
                                item.Kin_Uchi_Kbn = 3;
                            }
                        }

                        // Parent precedence for this row: GyoZokuseiUjhOyaNo first, then
                        // UjhOyaUniqueNo, HOyaUniqueNo and UchiwakeMeisaiBessoOyaNo. Each later
                        // match overwrites the earlier one.
                        if (UjhOyaUniqueNo != null)
                        {
                            item.OyaUniqueNo = UjhOyaUniqueNo;
                        }
                        // 明細別途の場合は合成用
                        if (HOyaUniqueNo != null
                            && !String.IsNullOrEmpty(item.Meisho) && item.Meisho.StartsWith(GOSEI_UCHIWAKE_KOMEISAI))
                        {
                            // The child keeps only its own text: the marker is removed from Meisho
                            // and the single indent from each remark column.
                            item.OyaUniqueNo = HOyaUniqueNo;
                            item.Meisho = item.Meisho.Replace(GOSEI_UCHIWAKE_KOMEISAI, String.Empty);
                            if (!String.IsNullOrEmpty(item.Tekiyo1))
                            {
                                item.Tekiyo1 = item.Tekiyo1.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }

                            if (!String.IsNullOrEmpty(item.Tekiyo2))
                            {
                                item.Tekiyo2 = item.Tekiyo2.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }

                            if (!String.IsNullOrEmpty(item.Tekiyo3))
                            {
                                item.Tekiyo3 = item.Tekiyo3.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                        }
                        else if (!SetKoumokuBetu && (String.IsNullOrEmpty(item.Meisho) || !item.Meisho.StartsWith(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI)))
                        {
                            // A row outside the composite ends the HOyaUniqueNo group. A row
                            // starting with GOSEI_UCHIWAKE_KOMEISAI_INDENT plus the marker belongs
                            // to a nested composite, so the outer group stays open.
                            HOyaUniqueNo = null;
                        }
                        // 明細別途の場合は合成用
                        if (UchiwakeMeisaiBessoOyaNo != null
                            && !String.IsNullOrEmpty(item.Meisho)
                            && item.Meisho.StartsWith(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI))
                        {
                            // Nested children lose the indent-plus-marker prefix from Meisho and a
                            // double indent from each remark column.
                            item.OyaUniqueNo = UchiwakeMeisaiBessoOyaNo;
                            item.Meisho = item.Meisho.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI, String.Empty);
                            if (!String.IsNullOrEmpty(item.Tekiyo1))
                            {
                                item.Tekiyo1 = item.Tekiyo1.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }

                            if (!String.IsNullOrEmpty(item.Tekiyo2))
                            {
                                item.Tekiyo2 = item.Tekiyo2.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                            if (!String.IsNullOrEmpty(item.Tekiyo3))
                            {
                                item.Tekiyo3 = item.Tekiyo3.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                        }
                        else if (!SetKoumokuBetu)
                        {
                            // The first row without the nested prefix closes the
                            // UchiwakeMeisaiBessoOyaNo group.
                            UchiwakeMeisaiBessoOyaNo = null;
                        }
                    }
                    else
                    {
                        isGyoflg = false;
                        // Looks for the last row in list order that has the same normalized Kigo
                        // and Meisho and a smaller UniqueNo. "Earlier" is judged by UniqueNo, not
                        // by position in the list.
                        var r = workForImport.LastOrDefault(record =>
                                getStringForCompare(record.Kigo) == getStringForCompare(item.Kigo)
                                && getStringForCompare(record.Meisho) == getStringForCompare(item.Meisho)
                                && record.UniqueNo < item.UniqueNo
                        );
                        if (r != null)
                        {
                            // A repeated header gets no Uchiwake_Meisai value. Its earlier twin
                            // becomes the default parent for the rows that follow, and the mode
                            // switches to 1.
                            item.Uchiwake_Meisai = null;
                            GyoZokuseiUjhOyaNo = r.UniqueNo;
                            meisaiShubetsuKbn = 1;
                        }
                        else
                        {
                            // A header with no earlier twin gets Uchiwake_Meisai 0 and sets the
                            // mode back to 0.
                            item.Uchiwake_Meisai = 0;
                            item.Zokusei_Kbn = 0;
                            item.Shubetsu_Kbn = 3;
                            item.Kin_Uchi_Kbn = 3;
                            meisaiShubetsuKbn = 0;
                            // 工期
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.UR102_DRATEZO
                                && item.Suryo == null && String.IsNullOrWhiteSpace(item.Tani) && item.Tanka == null && item.Kingaku == null)
                            {
                                // Under UR102_DRATEZO, a header with no quantity, unit, price or
                                // amount becomes the new default parent. It is filled in with
                                // quantity 1 and unit "式".
                                GyoZokuseiUjhOyaNo = item.UniqueNo;
                                item.Suryo = 1;
                                item.Tani = "式";
                            }
                            else
                            {
                                // Any other new header attaches to the current default parent,
                                // which is still null if none has been set yet.
                                item.OyaUniqueNo = GyoZokuseiUjhOyaNo;
                            }
                        }
                    }
                }
                else if(String.IsNullOrEmpty(item.Kigo))
                {
                    // Rows without Kigo fall into three groups: rows with a DataKbn, remark-only
                    // rows, and everything else, which is treated as a detail line.
                    if (item.DataKbn != null)
                    {
                        if (item.DataKbn == DATA_KB_DEL)
                        {
                            // A DATA_KB_DEL row only has its Uchiwake_Meisai cleared; its other
                            // attributes are left as they were.
                            item.Uchiwake_Meisai = null;
                        }
                        else if (Int32.TryParse(item.DataKbn, out int intKeiCode))
                        {
                            // A numeric DataKbn is stored as Kei_Kbn and marks the row with
                            // Zokusei_Kbn 3; the other codes follow the current mode. A DataKbn
                            // that is neither DATA_KB_DEL nor numeric leaves the row unchanged
                            // here.
                            item.Uchiwake_Meisai = meisaiShubetsuKbn;
                            switch (meisaiShubetsuKbn)
                            {
                                case 0:
                                    item.Zokusei_Kbn = 3;
                                    item.Shubetsu_Kbn = 3;
                                    item.Kin_Uchi_Kbn = 3;
                                    break;
                                case 1:
                                    item.Zokusei_Kbn = 3;
                                    item.Shubetsu_Kbn = 0;
                                    item.Kin_Uchi_Kbn = 0;
                                    break;
                            }

                            item.Kei_Kbn = intKeiCode;
                            item.OyaUniqueNo = GyoZokuseiUjhOyaNo;
                        }
                    }
                    else if ((!String.IsNullOrEmpty(item.Tekiyo1) || !String.IsNullOrEmpty(item.Tekiyo2) || !String.IsNullOrEmpty(item.Tekiyo3))
                        && String.IsNullOrEmpty(item.Meisho) && item.Suryo == null && String.IsNullOrEmpty(item.Tani) && item.Tanka == null
                        && (item.Kingaku == null || item.Kingaku == 0)
                        && item.MakerTeika == null && item.Teika == null
                        && ((meisaiShubetsuKbn == 0 && !isGyoflg) || (meisaiShubetsuKbn == 1 && isGyoflg)))
                    {
                        // Under UR102_DRATEZO, a remark-only row in first position is skipped by
                        // continue. Its Meisho cleanup, GyoZokusei lookup and "D" check below
                        // therefore never run.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.UR102_DRATEZO
                            && !isFirstRow)
                        {
                            UchiwakeMeisaiBessoOyaNo = null;
                            isFirstRow = true;
                            continue;
                        }
                        // A remark row takes Zokusei_Kbn 0 plus the current mode's codes, and is
                        // flagged with Tekiyo_Gyo_Flg.
                        item.Uchiwake_Meisai = meisaiShubetsuKbn;
                        switch (meisaiShubetsuKbn)
                        {
                            case 0:
                                item.Zokusei_Kbn = 0;
                                item.Shubetsu_Kbn = 3;
                                item.Kin_Uchi_Kbn = 3;
                                break;
                            case 1:
                                item.Zokusei_Kbn = 0;
                                item.Shubetsu_Kbn = 0;
                                item.Kin_Uchi_Kbn = 0;
                                break;
                        }
                        item.Tekiyo_Gyo_Flg = true;
                        item.OyaUniqueNo = GyoZokuseiUjhOyaNo;
                        // 明細別途の場合
                        if (UchiwakeMeisaiBessoOyaNo != null)
                        {
                            // Inside a nested composite, the remark row moves to that parent and
                            // loses a double indent.
                            item.OyaUniqueNo = UchiwakeMeisaiBessoOyaNo;
                            if (!String.IsNullOrEmpty(item.Tekiyo1))
                            {
                                item.Tekiyo1 = item.Tekiyo1.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }

                            if (!String.IsNullOrEmpty(item.Tekiyo2))
                            {
                                item.Tekiyo2 = item.Tekiyo2.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                            if (!String.IsNullOrEmpty(item.Tekiyo3))
                            {
                                item.Tekiyo3 = item.Tekiyo3.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                        }
                        // HOyaUniqueNo is checked last, so when both groups are open it wins the
                        // parent. In that case the remarks lose both the double and the single
                        // indent.
                        if (HOyaUniqueNo != null)
                        {
                            item.OyaUniqueNo = HOyaUniqueNo;
                            if (!String.IsNullOrEmpty(item.Tekiyo1))
                            {
                                item.Tekiyo1 = item.Tekiyo1.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }

                            if (!String.IsNullOrEmpty(item.Tekiyo2))
                            {
                                item.Tekiyo2 = item.Tekiyo2.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                            if (!String.IsNullOrEmpty(item.Tekiyo3))
                            {
                                item.Tekiyo3 = item.Tekiyo3.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                        }
                    }
                    else
                    {
                        // Any other row without Kigo is a detail line and switches the mode to 1.
                        isGyoflg = true;
                        item.Uchiwake_Meisai = 1;
                        if (item.Suryo == null && String.IsNullOrEmpty(item.Tani) && item.Tanka == null && item.Kingaku == null
                            && String.IsNullOrEmpty(item.Tekiyo1) && String.IsNullOrEmpty(item.Tekiyo2) && String.IsNullOrEmpty(item.Tekiyo3))
                        {
                            // A detail row with no quantity, unit, price, amount or remark is
                            // marked Zokusei_Kbn 1 rather than 0.
                            item.Zokusei_Kbn = 1; 
                            item.Shubetsu_Kbn = 0;
                            item.Kin_Uchi_Kbn = 0;

                            meisaiShubetsuKbn = 1;
                            item.OyaUniqueNo = GyoZokuseiUjhOyaNo;
                        }
                        else
                        {
                            item.Zokusei_Kbn = 0;
                            item.Shubetsu_Kbn = 0;

                            meisaiShubetsuKbn = 1;
                            item.OyaUniqueNo = GyoZokuseiUjhOyaNo;
                            // GyoZokusei letters choose Kin_Uchi_Kbn in this order: "B" (unless it
                            // holds GYO_ZOKUSEI_BESHI_MEISAI) gives 3, "F" (unless it holds
                            // GYO_ZOKUSEI_FUZOKU_GOUSEI_MEISAI) gives 12, "G" gives
                            // KAISO_LEVEL_10, and anything else 0. A value holding both "B" and
                            // "G" takes the "B" result.
                            if (!String.IsNullOrEmpty(item.GyoZokusei))
                            {
                                if (item.GyoZokusei.Contains("B")
                                    && !item.GyoZokusei.Contains(GYO_ZOKUSEI_BESHI_MEISAI))
                                {
                                    item.Kin_Uchi_Kbn = 3;
                                }
                                else if (item.GyoZokusei.Contains("F")
                                    && !item.GyoZokusei.Contains(GYO_ZOKUSEI_FUZOKU_GOUSEI_MEISAI))
                                {
                                    item.Kin_Uchi_Kbn = 12;
                                }
                                else if (item.GyoZokusei.Contains("G"))
                                {
                                    item.Kin_Uchi_Kbn = KAISO_LEVEL_10;
                                    // A "G" row registers itself as the parent for the composite
                                    // rows that follow. It becomes UchiwakeMeisaiBessoOyaNo when
                                    // its Meisho carries the GOSEI_UCHIWAKE_KOMEISAI prefix,
                                    // otherwise HOyaUniqueNo.
                                    if (!String.IsNullOrEmpty(item.Meisho) && item.Meisho.StartsWith(GOSEI_UCHIWAKE_KOMEISAI))
                                    {
                                        UchiwakeMeisaiBessoOyaNo = item.UniqueNo;
                                    }
                                    else
                                    {
                                        HOyaUniqueNo = item.UniqueNo;
                                    }
                                    SetKoumokuBetu = true;

                                }
                                else
                                {
                                    item.Kin_Uchi_Kbn = 0;
                                }
                            }
                            else
                            {
                                item.Kin_Uchi_Kbn = 0;
                                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.UR102_DRATEZO
                                    && !String.IsNullOrEmpty(item.Kigo)
                                    && item.Kigo.Contains("別"))
                                {
                                    item.Kin_Uchi_Kbn = 3;
                                }
                            }
                        }
                            
                        if (UjhOyaUniqueNo != null)
                        {
                            item.OyaUniqueNo = UjhOyaUniqueNo;
                        }

                        // 明細別途の場合は合成用
                        if (HOyaUniqueNo != null
                            && !String.IsNullOrEmpty(item.Meisho) && item.Meisho.StartsWith(GOSEI_UCHIWAKE_KOMEISAI))
                        {
                            item.OyaUniqueNo = HOyaUniqueNo;
                            item.Meisho = item.Meisho.Replace(GOSEI_UCHIWAKE_KOMEISAI, String.Empty);
                            if (!String.IsNullOrEmpty(item.Tekiyo1))
                            {
                                item.Tekiyo1 = item.Tekiyo1.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }

                            if (!String.IsNullOrEmpty(item.Tekiyo2))
                            {
                                item.Tekiyo2 = item.Tekiyo2.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }

                            if (!String.IsNullOrEmpty(item.Tekiyo3))
                            {
                                item.Tekiyo3 = item.Tekiyo3.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                        }
                        else if (!SetKoumokuBetu && (String.IsNullOrEmpty(item.Meisho) || !item.Meisho.StartsWith(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI)))
                        {
                            // For a "G" row SetKoumokuBetu is true, so the parent it has just
                            // registered survives these resets. It stays open until a later row
                            // outside the group clears it.
                            HOyaUniqueNo = null;
                        }
                        // 明細別途の場合は合成用
                        if (UchiwakeMeisaiBessoOyaNo != null 
                            && !String.IsNullOrEmpty(item.Meisho) 
                            && item.Meisho.StartsWith(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI))
                        {
                            item.OyaUniqueNo = UchiwakeMeisaiBessoOyaNo;
                            item.Meisho = item.Meisho.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI, String.Empty);
                            if (!String.IsNullOrEmpty(item.Tekiyo1))
                            {
                                item.Tekiyo1 = item.Tekiyo1.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }

                            if (!String.IsNullOrEmpty(item.Tekiyo2))
                            {
                                item.Tekiyo2 = item.Tekiyo2.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                            if (!String.IsNullOrEmpty(item.Tekiyo3))
                            {
                                item.Tekiyo3 = item.Tekiyo3.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI_INDENT, String.Empty);
                            }
                        }
                        else if (!SetKoumokuBetu)
                        {
                            UchiwakeMeisaiBessoOyaNo = null;
                        }
                    }
                }

                // Marker rows point at another row. The text after the marker is matched against
                // rows whose GyoZokusei is "B" or "F" plus that text, and the first match becomes
                // UjhOyaUniqueNo from the next row on.
                if(!String.IsNullOrEmpty(item.GyoZokusei))
                {
                    if (item.GyoZokusei.Contains(GYO_ZOKUSEI_BESHI_MEISAI))
                    {
                        item.Uchiwake_Meisai = null;

                        int indexOfOyaNo = GYO_ZOKUSEI_BESHI_MEISAI.Length;
                        // Contains guarantees the value is at least as long as the marker, so
                        // Substring stays in range. For example, a marker followed by "12" gives
                        // OyaNo "12", which matches a row whose GyoZokusei is exactly "B12".
                        String OyaNo = item.GyoZokusei.Substring(indexOfOyaNo, item.GyoZokusei.Length - indexOfOyaNo);

                        var v = workForImport.Where(record => record.GyoZokusei == "B" + OyaNo).FirstOrDefault();
                        // When no row matches, UjhOyaUniqueNo keeps its previous value.
                        if (v != null)
                        {
                            UjhOyaUniqueNo = v.UniqueNo;
                        }
                    }
                    else if (item.GyoZokusei.Contains(GYO_ZOKUSEI_FUZOKU_GOUSEI_MEISAI))
                    {
                        item.Uchiwake_Meisai = null;

                        // Here too the suffix is taken after the first
                        // GYO_ZOKUSEI_BESHI_MEISAI.Length characters, and the lookup target is "F"
                        // plus that suffix.
                        int indexOfOyaNo = GYO_ZOKUSEI_BESHI_MEISAI.Length;
                        String OyaNo = item.GyoZokusei.Substring(indexOfOyaNo, item.GyoZokusei.Length - indexOfOyaNo);

                        var v = workForImport.Where(record => record.GyoZokusei == "F" + OyaNo).FirstOrDefault();
                        if (v != null)
                        {
                            UjhOyaUniqueNo = v.UniqueNo;
                        }
                    }
                }

                if (!String.IsNullOrEmpty(item.Meisho))
                {
                    // Any remaining nested prefix is removed from the Meisho of every row that
                    // reaches this point, whether or not it joined a group.
                    item.Meisho = item.Meisho.Replace(GOSEI_UCHIWAKE_KOMEISAI_INDENT + GOSEI_UCHIWAKE_KOMEISAI, String.Empty);
                }
                // A "D" row gets no Uchiwake_Meisai. If it also carries Kei_Kbn above 0 and
                // Zokusei_Kbn 3, as the numeric DataKbn branch sets them, it closes the
                // UjhOyaUniqueNo, HOyaUniqueNo and UchiwakeMeisaiBessoOyaNo groups.
                // GyoZokuseiUjhOyaNo and the mode carry on unchanged.
                if (item.GyoZokusei == "D")
                {
                    item.Uchiwake_Meisai = null;
                    if (item.Kei_Kbn > 0
                    && item.Zokusei_Kbn == 3)
                    {
                        UchiwakeMeisaiBessoOyaNo = null;
                        UjhOyaUniqueNo = null;
                        HOyaUniqueNo = null;
                    }
                }

                // After the first row under UR102_DRATEZO, the first-row remark skip no longer
                // applies.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.UR102_DRATEZO
                    && !isFirstRow)
                {
                    isFirstRow = true;
                }
            }

        }

        /// <summary>
        /// Builds a comparison key only; the stored cell value is not changed. Widening first means
        /// half-width and full-width spellings of the same text give the same key. Line breaks are
        /// dropped so a multi-line cell matches the same text on one line.
        /// </summary>
        private string getStringForCompare(string original)
        {
            if (!String.IsNullOrEmpty(original))
            {
                // 全角化
                return Strings.StrConv(original, VbStrConv.Wide, 0)
                    // Microsoft Excel の Text 抽出が使ってる改行文字
                    .Replace("\r\n", "\n")
                    // 複数行セルを文字列として抽出した時の改行文字
                    .Replace("\n", String.Empty)
                    // 全半角スペースを無くす
                    .Replace(Display.TXT_SPACE_MULTI, String.Empty);
            }
            else
            {
                // Null or empty input gives null. Two empty cells therefore compare equal with ==,
                // and an empty cell never matches a non-empty one.
                return null;
            }
        }
    }
}
