/*
 * Writes the detail records of the per-item contractor comparison sheet into the open Excel
 * output. First it writes contractor names into the header, one column block per MOTO_TEI_KBN
 * group. Then, for each record, it copies template rows and writes the name, quantity, unit, unit
 * price and amount formula. It then writes each contractor's quoted and assessed prices into that
 * contractor's column block, and hands the remark lines to write_OneMeisai_ManyLine, which returns
 * the row where the next record starts. The column layout differs when the application's
 * OptionCode is KAISEKI. It ends by building the SUM formula for the amount column in totalSiki.
 */
#region using
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_KBL_LIB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Security.Cryptography;
using BRATEFEN.Utility;
using BRATEFEN;
using System.Drawing;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB;
using Point = System.Drawing.Point;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : KXamRibbonWindow
    {
        /// <summary>
        /// 見積書/内訳書　明細 Excel 出力処理（行追加）
        /// </summary>
        /// <param name="ioShitamitsumoriList_param">出力する明細</param>
        private int? write_MeisaiRecord(IEnumerable<UdtIOKamokubetsuShitaMitsumori> ioShitamitsumoriList_param)
        {
            // temp counts only the header names actually written, so a skipped group does not
            // leave an empty column block.
            var temp = 0;

            //業者名の出力
            var dic = shitamitsumoriGyoshaInf.GroupBy(x => x.MOTO_TEI_KBN);
            // One header block is written per distinct MOTO_TEI_KBN in shitamitsumoriGyoshaInf, in
            // the order the groups first appear.
            foreach (var item in dic)
            {
                // A group whose first entry has no MITSUMORIGYOSHA_NM is skipped and does not
                // consume a block.
                if (item?.FirstOrDefault() == null || item?.FirstOrDefault()?.MITSUMORIGYOSHA_NM == null)
                    continue;

                // In KAISEKI mode each block is six columns wide, starting at column 9. For
                // example, the third written name (temp = 2) goes to column 21.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KAISEKI)
                {
                    objExcelOutput.Pos(9 + 6 * temp, (int)MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_GYOSHA_NAME).Str = item?.FirstOrDefault()?.MITSUMORIGYOSHA_NM;
                }
                else
                {
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_GYOSHA1_NAME + (MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_GYOSHA_COL_ADD * temp), (int)MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_GYOSHA_NAME).Str = item?.FirstOrDefault()?.MITSUMORIGYOSHA_NM;
                }

                // The loop's block numbering (temp) is separate from setCol, which assigns slots
                // per record further down.
                temp++;
            }




            //摘要出力用リスト
            List<string> append = new List<string>();

            // Holds the row returned by the last write_OneMeisai_ManyLine call. It stays null when
            // the input is empty, and that null is then returned.
            int? gyoshaHyoujiKaishiRow = null;

            // tantui_row is the bottom row of the current record block. Multi-line names fill
            // upward from it, and the adopted contractor and assessment rate go one row above it.
            int tantui_row = MitsumoriCommon.MEISAI_KAKUNO_S_ROW_NUM;
            // Running record number passed to write_OneMeisai_ManyLine. It advances by one per
            // record plus one per pair of remark lines.
            int? subtotal_num = 1;

            // Fixed first row of the SUM range built at the end. Unlike tantui_row, it never
            // moves.
            int total_siki_tmp = MitsumoriCommon.MEISAI_KAKUNO_S_ROW_NUM;

            // Per-call reset of the total and range arrays. Indices 0–9 are contractor slots from
            // setCol, and index 10 is reserved for the main amount column. setCol, area1_gyosha,
            // area1_keihi, area2_gyosha and area2_keihi are not reset here, so they keep what they
            // already hold.
            cellName_total = new string[11];
            cellName_total_gyosha = new string[11];
            cellName_total_keihi = new string[11];
            kingaku_total = new decimal?[11];
            kingaku_total_all = new decimal?[11];
            area1 = new string[11];
            area2 = new string[11];

            // Each record needs at least one copied template block before anything is written. Any
            // write error aborts the whole output with null.
            foreach (var item in ioShitamitsumoriList_param)
            {
                //テンプレートコピー
                if (!excel_row_copy(tantui_row + 1, tantui_row + 3, 1)) return default(int?);


                // The name is split on Environment.NewLine so each line gets its own cell. An
                // empty or null name still yields one empty line, so the loop below writes at
                // least one cell.
                List<string> spl;
                if (item.MEISAI_NM != null && item.MEISAI_NM.Length > 0)
                {
                    spl = item.MEISAI_NM.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).ToList();
                }
                else
                {
                    spl = new List<string>() { string.Empty };
                }

                // A remark made only of blank lines is set to null on the record itself, so
                // create_TekiyouMeisyo treats it as having no remark. This changes the caller's
                // object.
                if(!string.IsNullOrEmpty(item.TEKIYO_NM))
                {
                    var yobi = item.TEKIYO_NM.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();

                    if (yobi.All(x => x == string.Empty))
                    {
                        item.TEKIYO_NM = null;
                    }
                }

                // append is rebuilt per record. Its count decides whether extra template rows are
                // copied and how far subtotal_num advances.
                append = create_TekiyouMeisyo(item.TEKIYO_NM, item.TEKIYO_KAISHI_KBN);

                var meisaiSu = item.MEISAI_SU;
                string tani = item.TANI_NM;
                // Lines are bottom-aligned to tantui_row. With three lines and tantui_row = 20,
                // they go to rows 18, 19 and 20.
                for (int i = 0; i < spl.Count; i++)
                {
                    int tmp = spl.Count - 1;
                    objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_MEISHO, tantui_row - tmp + i).Str = spl[i];
                    if (objExcelOutput.ErrorNo != ErrorNo.Success)
                    {
                        return default(int?);
                    }
                }

                //数量をシートに保存
                if (item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.TANSHI
                    || item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.RISEKI
                    || item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.SENMON
                    || item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.ROUMUHI
                    || item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.KEIHI)
                {
                    // Quantity is written only for the five listed detail kinds, and only when
                    // present. A null quantity leaves the cell as the template had it.
                    if (meisaiSu != null)
                    {
                        objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_SURYO, tantui_row).Value = meisaiSu;

                        if (objExcelOutput.ErrorNo != ErrorNo.Success)
                        {
                            return default(int?);
                        }
                    }
                }
                else
                {
                    // For every other detail kind, the quantity cell is locked instead of filled.
                    objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_SURYO, tantui_row).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.Success)
                    {
                        return default(int?);
                    }
                }

                //単位をシートに保存
                if (item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.TANSHI
                    || item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.RISEKI
                    || item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.SENMON
                    || item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.ROUMUHI
                    || item.MEISAI_SHUBETSU_KBN == (int)K_ESCOMPASS_COMMON_LIB.Constant.CommonConstants.MEISAI_SHUBETSU_KBN.KEIHI)
                {
                    // Same rule as quantity: the unit is written for the five kinds when present,
                    // and the cell is locked otherwise.
                    if (tani != null)
                    {
                        objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_TANI, tantui_row).Value = tani;
                        if (objExcelOutput.ErrorNo != ErrorNo.Success)
                        {
                            return default(int?);
                        }
                    }
                }
                else
                {
                    objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_TANI, tantui_row).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.Success)
                    {
                        return default(int?);
                    }
                }

                string saiyogyosha = string.Empty;

                // The matching kamokubetsuMeisaiInf row is looked up by BUKEN_NO, with SEQ_NO
                // matched to the record's MEISAI_NO and MOTO_TEI_KBN. A match must exist, because
                // bui is used directly below for the price, adopted pattern and rounding code.
                var bui = kamokubetsuMeisaiInf.Where(x => x.BUKEN_NO == item.BUKEN_NO && x.SEQ_NO == item.MEISAI_NO && x.MOTO_TEI_KBN == item.MOTO_TEI_KBN).FirstOrDefault();


                // This unit price feeds the amount formula written next, =TRUNC(quantity*unit
                // price). For example, 2.5 × 1001 gives 2502.5, which is shown as 2502.
                objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_TANKA, tantui_row).Value = bui.BEFORE_MEISAI_TN;

                // SAIYOGYOSHA_KBN holds the MOTO_TEI_KBN of the adopted contractor. It is compared
                // against both the header list and each detail row.
                var shiyouPattern = bui.SAIYOGYOSHA_KBN;

                //金額
                objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, tantui_row).Value = "=" + "TRUNC(" + ExcelUtility.Point2Alphabet(new Point((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_SURYO, tantui_row)) + "*" + ExcelUtility.Point2Alphabet(new Point((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_TANKA, tantui_row)) + ")";

                //採用業者
                foreach (var saiyo in shitamitsumoriGyoshaInf)
                {
                    // Takes the first contractor whose MOTO_TEI_KBN matches. If none matches,
                    // saiyogyosha stays empty.
                    if (saiyo.MOTO_TEI_KBN == shiyouPattern)
                    {
                        saiyogyosha = saiyo.MITSUMORIGYOSHA_NM;
                        break;
                    }
                }

                // Only detail rows with MOTO_TEI_KBN above 99 are contractor quotes. Ordering by
                // MOTO_TEI_KBN fixes the order in which new contractors receive setCol slots.
                var kamokuDetailInfList = kamokubetsuMeisaiDetail
                    .Where(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO && x.MOTO_TEI_KBN > 99)
                    .OrderBy(x => x.MOTO_TEI_KBN).ThenBy(x => x);

                // area1[10] keeps the first amount cell ever written in this call, while area2[10]
                // below is overwritten each record. Together they span the amount column from
                // first to last record.
                if (string.IsNullOrEmpty(area1[10]))
                {
                    area1[10] = ExcelUtility.Point2Alphabet(new Point((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, tantui_row));
                }
                // The totals at index 10 are only set to zero here and are not added to in this
                // method.
                if (!kingaku_total[10].HasValue)
                {
                    kingaku_total[10] = 0;
                }
                if (!kingaku_total_all[10].HasValue)
                {
                    kingaku_total_all[10] = 0;
                }
                area2[10] = ExcelUtility.Point2Alphabet(new Point((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, tantui_row));

                // setCol gives each contractor the next free slot when it is first seen. After that,
                // a contractor keeps the same column block on every later record.
                int setCounter = 0;
                //協力業者単位見積り出力
                foreach (var ch in kamokuDetailInfList)
                {
                    // The check is on the record's MOTO_TEI_KBN, not the detail row's. Detail rows
                    // are cast to int as they are.
                    if (item.MOTO_TEI_KBN != null)
                    {
                        if (!setCol.ContainsKey((int)ch.MOTO_TEI_KBN))
                            setCol.Add((int)ch.MOTO_TEI_KBN, setCol.Count);

                        int contDef;

                        // contDef is the column offset of the contractor's block. In KAISEKI mode
                        // it is six per slot, so slot 2 gives 12 and the block covers columns 21
                        // to 26.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KAISEKI)
                        {
                            int devLength = 6;
                            contDef = devLength * setCol[(int)ch.MOTO_TEI_KBN];
                        }
                        else
                        {
                            int kaiFix = MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA_COL_ADD;
                            contDef = kaiFix * setCol[(int)ch.MOTO_TEI_KBN];
                        }


                        // Only the adopted contractor's block is emphasised, and only it fills the
                        // adopted-contractor column.
                        if (ch.MOTO_TEI_KBN == shiyouPattern)
                        {
                            // The adopted contractor's name goes one row above the record row, and
                            // its assessment rate goes on the record row.
                            objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_SAIYO, tantui_row - 1).Value = saiyogyosha;
                            objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_SAIYO, tantui_row).Value = ch.SATEI_KAKE_RT;

                            if (objExcelOutput.ErrorNo != ErrorNo.Success)
                            {
                                return default(int?);
                            }

                            //採用業者を太字にする
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KAISEKI)
                            {
                                // Bolds all six KAISEKI columns on the record row, plus the rate
                                // cell one row above in column 13 + contDef.
                                objExcelOutput.Pos(9 + contDef, tantui_row).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(10 + contDef, tantui_row).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(11 + contDef, tantui_row).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(12 + contDef, tantui_row).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(13 + contDef, tantui_row - 1).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(13 + contDef, tantui_row).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(14 + contDef, tantui_row).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                            }
                            else
                            {
                                // The non-KAISEKI layout bolds the inclusive price, the assessed
                                // price with its rate above, and the assessed amount.
                                objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_KOMI_TANKA + contDef, tantui_row).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + contDef, tantui_row - 1).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + contDef, tantui_row).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + contDef, tantui_row).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                            }
                            if (objExcelOutput.ErrorNo != ErrorNo.Success)
                            {
                                return default(int?);
                            }
                        }

                        //見積書作成の業者部分の出力
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KAISEKI)
                        {
                            // The KAISEKI block holds three price and amount pairs: contractor
                            // price (9/10), expense-inclusive price (11/12) and assessed price
                            // (13/14), each amount being TRUNC(quantity*price).
                            objExcelOutput.Pos(9 + contDef, tantui_row).Value = ch.GYOSHA_TN;
                            // The amount is also computed in code: quantity times price, rounded
                            // with bui.KIN_HASU_CHOSEI_CD through HasuKeisan.AdjustNumeric. It is
                            // passed with the formula as the second argument of Func.
                            var kingaku = HasuKeisan.AdjustNumeric(CnvDec(item.MEISAI_SU) * CnvDec(ch.GYOSHA_TN), bui.KIN_HASU_CHOSEI_CD);
                            objExcelOutput.Pos(10 + contDef, tantui_row).Func("TRUNC(" + ExcelUtility.Point2Alphabet(new Point(4, tantui_row)) + "*" + ExcelUtility.Point2Alphabet(new Point(9 + contDef, tantui_row)) + ")", kingaku);

                            objExcelOutput.Pos(11 + contDef, tantui_row).Value = ch.KEIHIKOMI_TN;
                            var keihiKingaku = HasuKeisan.AdjustNumeric(CnvDec(item.MEISAI_SU) * CnvDec(ch.KEIHIKOMI_TN), bui.KIN_HASU_CHOSEI_CD);
                            objExcelOutput.Pos(12 + contDef, tantui_row).Func("TRUNC(" + ExcelUtility.Point2Alphabet(new Point(4, tantui_row)) + "*" + ExcelUtility.Point2Alphabet(new Point(11 + contDef, tantui_row)) + ")", keihiKingaku);

                            // As in the other layout, the assessment rate sits one row above its
                            // assessed price.
                            objExcelOutput.Pos(13 + contDef, tantui_row - 1).Value = ch.SATEI_KAKE_RT;
                            objExcelOutput.Pos(13 + contDef, tantui_row).Value = ch.SATEI_TN;
                            var satei = HasuKeisan.AdjustNumeric(CnvDec(item.MEISAI_SU) * CnvDec(ch.SATEI_TN), bui.KIN_HASU_CHOSEI_CD);
                            objExcelOutput.Pos(14 + contDef, tantui_row).Func("TRUNC(" + ExcelUtility.Point2Alphabet(new Point(4, tantui_row)) + "*" + ExcelUtility.Point2Alphabet(new Point(13 + contDef, tantui_row)) + ")", satei);

                            if (objExcelOutput.ErrorNo != ErrorNo.Success)
                            {
                                return default(int?);
                            }

                            // For each slot, the area1 arrays keep the first cell address of the
                            // assessed, contractor and expense amount columns. They are set only
                            // when still empty, so later records do not move the start.
                            if (string.IsNullOrEmpty(area1[(int)setCol[(int)ch.MOTO_TEI_KBN]]))
                            {
                                area1[setCol[(int)ch.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new Point(14 + contDef, tantui_row));
                            }
                            if (string.IsNullOrEmpty(area1_gyosha[(int)setCol[(int)ch.MOTO_TEI_KBN]]))
                            {
                                area1_gyosha[setCol[(int)ch.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new Point(10 + contDef, tantui_row));
                            }
                            if (string.IsNullOrEmpty(area1_keihi[(int)setCol[(int)ch.MOTO_TEI_KBN]]))
                            {
                                area1_keihi[setCol[(int)ch.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new Point(12 + contDef, tantui_row));
                            }
                            // The area2 arrays are overwritten on every record, so after the loop
                            // they hold the last address of each slot's amount columns.
                            area2[setCol[(int)ch.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new Point(14 + contDef, tantui_row));
                            area2_gyosha[setCol[(int)ch.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new Point(10 + contDef, tantui_row));
                            area2_keihi[setCol[(int)ch.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new Point(12 + contDef, tantui_row));
                        }
                        else
                        {
                            // The non-KAISEKI block holds the expense-inclusive price, the
                            // assessment rate above the assessed price, the assessed amount
                            // formula and the contractor's comment.
                            objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_KOMI_TANKA + contDef, tantui_row).Value = ch.KEIHIKOMI_TN;
                            objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + contDef, tantui_row - 1).Value = ch.SATEI_KAKE_RT;
                            objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + contDef, tantui_row).Value = ch.SATEI_TN;
                            // Unlike the KAISEKI branch, no precomputed value is passed with this
                            // formula.
                            objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + contDef, tantui_row).Func("TRUNC(" + ExcelUtility.Point2Alphabet(new Point((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_SURYO, tantui_row)) + "*" + ExcelUtility.Point2Alphabet(new Point((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + contDef, tantui_row)) + ")", null);
                            if (objExcelOutput.ErrorNo != ErrorNo.Success)
                            {
                                return default(int?);
                            }
                            //業者のコメント
                            objExcelOutput.Pos((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SHITAMITSUMORI_COMMENT + contDef, tantui_row).Value = ch.MITSUMORI_COMMENT;

                            // Same first-address rule as in KAISEKI mode, tracked only for the
                            // assessed amount column.
                            if (string.IsNullOrEmpty(area1[setCol[(int)ch.MOTO_TEI_KBN]]))
                            {
                                area1[setCol[(int)ch.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new Point((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + contDef, tantui_row));
                            }
                            if (kingaku_total[setCol[(int)ch.MOTO_TEI_KBN]] == null)
                            {
                                kingaku_total[setCol[(int)ch.MOTO_TEI_KBN]] = 0;
                            }
                            if (kingaku_total_all[setCol[(int)ch.MOTO_TEI_KBN]] == null)
                            {
                                kingaku_total_all[setCol[(int)ch.MOTO_TEI_KBN]] = 0;
                            }
                            area2[setCol[(int)ch.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new Point((int)MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + contDef, tantui_row));
                            // In this layout only, the assessed price times quantity is added to
                            // the slot's running totals. Both arrays receive the same amount.
                            kingaku_total[setCol[(int)ch.MOTO_TEI_KBN]] = kingaku_total[setCol[(int)ch.MOTO_TEI_KBN]] + ch.SATEI_TN * meisaiSu;

                            kingaku_total_all[setCol[(int)ch.MOTO_TEI_KBN]] = kingaku_total_all[setCol[(int)ch.MOTO_TEI_KBN]] + ch.SATEI_TN * meisaiSu;
                        }
                    }

                    setCounter++;
                }

                //摘要があるなら摘要を出力
                if (append.Count != 1)
                {
                    //エクセルテンプレートコピー処理
                    if (!excel_row_copy(tantui_row + 1, tantui_row + 5, append.Count - 2)) return default(int?);
                }

                // The record is written from one row above tantui_row. The returned row becomes
                // the bottom row of the next record.
                gyoshaHyoujiKaishiRow = write_OneMeisai_ManyLine((int)subtotal_num, tantui_row - 1, append);
                if (gyoshaHyoujiKaishiRow == null) return default(int?);

                // A null return has already aborted, so the cast is safe here.
                tantui_row = (int)gyoshaHyoujiKaishiRow;
                // Remark lines count in pairs. With five entries in append, maches is 2 and
                // subtotal_num advances by 3. With one entry it advances by 1.
                int maches = (append.Count() - 1) / 2;
                subtotal_num += maches + 1;
            }

            //テンプレートコピー
            if (!excel_row_copy(tantui_row + 1, tantui_row + 3, 1)) return default(int?);



            // The amount column letter H is fixed. If total_siki_tmp were 12 and the last call
            // returned 40, totalSiki would be =SUM(H12:H39).
            object[] res = { "=SUM(H", total_siki_tmp, ":H", gyoshaHyoujiKaishiRow - 1, ")" };

            totalSiki = string.Concat(res);

            // Returns the next free row after the last record, or null on any write or copy
            // failure and when there are no records.
            return gyoshaHyoujiKaishiRow;
        }
    }
}
