/*
 * Writes the detail lines of an estimate comparison sheet through objExcelOutput and returns the
 * first row after them. First it puts each named vendor in a header column and, in the norreria
 * layout, hides the vendor columns it does not use. Then it sorts the items by display number and
 * writes, for each item, its name, quantity, unit, price and amount. After that come the vendor
 * quotes, in a column block per vendor whose slot is set in the setCol field. Along the way it
 * builds SUM range strings and running totals in class fields (area1/area2, cellName_total,
 * kingaku_total, totalKingaku), so that state outlasts the call. Layout depends on
 * App.Current.OptionCode (drabevan, norreria or the default), and the method returns null as soon
 * as a checked write or row copy fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Newtonsoft.Json;
using Infragistics.Windows.DockManager;
using System.Windows.Resources;
using BRATEFEN.Common;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Remoting.Contexts;
using static System.Net.Mime.MediaTypeNames;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Drawing;

//****************************************************
//　Class Name : H080_010_MitsumoriGyoshaHikakuhyo
//****************************************************

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : KXamRibbonWindow
    {
        /// <summary>
        /// 明細レコードを書き込む
        /// </summary>
        /// <param name="ioShitamitsumoriList_param"></param>
        /// <returns></returns>
        private int? write_MeisaiRecord(IEnumerable<UdtIOShitaMitsumori> ioShitamitsumoriList_param, bool isBesshi)
        {
            // Counts only vendors with a non-null name. It is both the column offset for each name
            // and, after the loop, the number of vendor blocks in use.
            int recordNo = 0;
            // Stays null when no item is written, for example an empty list or every item skipped.
            // The method returns that null.
            int? rowIndex = null;

            // shitamitsumoriGyoshaInf is a class field. A vendor with a null name takes no slot,
            // so the named vendors fill consecutive blocks with no gaps.
            foreach (UdtShitamitsumoriGyoshaInf inf in shitamitsumoriGyoshaInf)
            {
                if (inf.MITSUMORIGYOSHA_NM != null)
                {

                    if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.drabevan)
                    {
                        // The drabevan layout gives each vendor six columns, starting at column 9.
                        // For example, the third named vendor (recordNo 2) goes in column 9 + 12 =
                        // 21.
                        objExcelOutput.Pos(9 + (6 * recordNo), MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_GYOSHA_NAME).Str = inf.MITSUMORIGYOSHA_NM;
                    }
                    else
                    {
                        // The default layout puts the name in column UM_COL_GYOSHA1_NAME plus
                        // UM_COL_GYOSHA_COL_ADD times the slot number, so slot 0 sits at
                        // UM_COL_GYOSHA1_NAME itself.
                        objExcelOutput.Pos(MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_GYOSHA1_NAME + (MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_GYOSHA_COL_ADD * recordNo), MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_GYOSHA_NAME).Str = inf.MITSUMORIGYOSHA_NM;
                    }

                    // Increments only inside the name check, so an unnamed vendor between two
                    // named ones does not leave an empty block.
                    recordNo++;
                }
            }


            //漸進対応
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria &&
                recordNo < 6)
            {
                // With fewer than six vendors in the norreria layout, the whole block AA:AO is
                // hidden by setting its width to 0, whatever the vendor count.
                string col1 = "AA";
                // AO is the fixed right edge of the hidden vendor area in both norreria branches.
                string col2 = "AO";
                objExcelOutput.Cell(col1 + ":" + col2).ColWidth = 0;

            }
            else if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria &&
                        recordNo < 10)
            {
                // With six to nine vendors, hiding starts one column past where the next, unused
                // vendor's name would go and runs to AO. For example, with recordNo 7 it starts at
                // UM_COL_GYOSHA1_NAME + 1 + 7 × UM_COL_GYOSHA_COL_ADD. Ten or more vendors hides
                // nothing.
                string col1 = ExcelUtility.Int2Alphabet(MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_GYOSHA1_NAME + 1 + (MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_GYOSHA_COL_ADD * recordNo));
                string col2 = "AO";
                objExcelOutput.Cell(col1 + ":" + col2).ColWidth = 0;
            }

            string strMei = null;
            string strKikaku = null;
            // Declared outside the loop because the non-norreria branch fills it per item and
            // reads it after the vendor loop. Norreria never changes it.
            List<string> listTekiyo = new List<string>();
            decimal? decSu = null;
            string strTani = null;
            // Despite its name, this holds a row number: the row of the item being written. It
            // starts at the first detail row and moves to rowIndex after each item.
            int colPoint = MitsumoriCommon.MEISAI_KAKUNO_S_ROW_NUM;
            // Running line number. Norreria writes it into the NO column; the other layouts pass
            // it to write_OneMeisai_ManyLine and may advance it by more than one per item.
            int recNo = 1;

            // Keeps the first detail row so the closing SUM range can start there after colPoint
            // has moved on.
            int recTmp = MitsumoriCommon.MEISAI_KAKUNO_S_ROW_NUM;

            //漸進対応
            //決められた列数 - 1がインデックス
            decimal[] subTotalAry = new decimal[10];
            // These total and range arrays are class fields, rebuilt empty on every call. Slots 0
            // to 9 belong to vendor slots from setCol, and slot 10 tracks the item's own amount
            // column UM_COL_KG.
            cellName_total = new string[11];
            cellName_total_gyosha = new string[11];
            cellName_total_keihi = new string[11];
            kingaku_total = new decimal?[11];
            kingaku_total_all = new decimal?[11];
            area1 = new string[11];
            area2 = new string[11];


            // OrderBy is deferred, so the sort runs again each time the sequence is enumerated:
            // once for the norreria count below and once for the main loop.
            ioShitamitsumoriList_param = ioShitamitsumoriList_param.OrderBy(x => x.MEISAI_DISP_NO);

            //漸進対応
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria)
            {
                // Norreria inserts all detail rows at once, one per item, before any writing
                // starts. The count includes items that the loop later skips.
                int cnt = ioShitamitsumoriList_param.ToList().Count;

                //行追加
                objExcelOutput.RowInsert(colPoint + 1, cnt);

                //最終行の行コピー
                for (var cnt_add = 0; cnt_add < cnt; cnt_add++)
                {
                    // Every new row copies the template row colPoint. The template stays in place,
                    // so the n-th inserted row, colPoint + 1 + n, takes its format.
                    objExcelOutput.RowCopy(colPoint, colPoint + 1 + cnt_add);
                }

            }

            foreach (UdtIOShitaMitsumori item in ioShitamitsumoriList_param)
            {
                //明細なしは明細プールしない
                if (!isBesshi && ioMeisaiInf.FirstOrDefault(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO).OYA_MEISAI_NO != null)
                {
                    // A child line (one whose master record has an OYA_MEISAI_NO) is skipped
                    // outside besshi output. It takes no row and does not advance recNo.
                    continue;
                }

                // Layouts other than norreria make room one item at a time with
                // excel_row_copy(colPoint + 1, colPoint + 3, 1). A false result ends the whole
                // write with null, and earlier rows stay written.
                if (App.Current.OptionCode != K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria && !excel_row_copy(colPoint + 1, colPoint + 3, 1))
                {
                    return null;
                }

                //初期化
                strMei = null;                      //漸進対応 上で明細、下で摘要を一時格納
                strKikaku = null;
                // A fresh list per item, so name lines from the previous item can't leak into this
                // one.
                List<string> listMeisai = new List<string>();
                decSu = null;
                strTani = null;

                // In norreria the part name becomes the first line of the combined cell. Other
                // layouts overwrite nothing with it, because they write listMeisai instead.
                strMei = item.BUI_NM;               //部位

                if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria)
                {
                    // Norreria puts the part name and the detail name in one cell, split by a line
                    // break. The remark goes to its own column further down.
                    strMei = strMei + "\r\n" + item.MEISAI_NM;      //明細
                    strKikaku = item.TEKIYO_NM;                     //摘要
                }
                else
                {
                    //明細
                    if (item.MEISAI_NM != null && item.MEISAI_NM.Length > 0)
                    {
                        // Splitting on Environment.NewLine keeps empty pieces, so "A" + NewLine +
                        // "B" gives two name lines and a trailing line break gives an empty last
                        // line.
                        listMeisai = item.MEISAI_NM.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).ToList();
                    }
                    else
                    {
                        // A missing or empty name still yields one empty line, so the write loop
                        // below runs at least once and the name cell is set.
                        listMeisai.Add(string.Empty);
                    }

                    //漸進対応
                    if (!string.IsNullOrEmpty(item.TEKIYO_NM))
                    {
                        // The remark is checked for being made only of line breaks, for example
                        // "\r\n\r\n", which splits into three empty pieces.
                        List<string> tmpList = item.TEKIYO_NM.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();

                        if (tmpList.All(x => x == string.Empty))
                        {
                            // Such a remark is cleared to null on the item itself before it is
                            // passed to create_TekiyouMeisyo, so the caller's object changes too.
                            item.TEKIYO_NM = null;
                        }
                    }

                    // The size of this list later decides how many extra rows are copied and how
                    // far recNo advances.
                    listTekiyo = create_TekiyouMeisyo(item.TEKIYO_NM, item.TEKIYO_KAISHI_KBN);              //摘要名称
                }

                decSu = item.MEISAI_SU;             //数量
                strTani = item.TANI_NM;             //単位

                //漸進対応
                //明細(摘要一部含む) =部位+明細
                if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria)
                {
                    // The combined part-and-detail text goes into one cell on the item's row, with
                    // the line break inside the cell.
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_MEISHO, colPoint).Str = strMei;
                    if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return null;
                    }

                }
                else
                {
                    // Multi-line names are written upward so the last line lands on the item's
                    // row: row = colPoint − (count − 1) + index. For example, three lines at
                    // colPoint 20 go to rows 18, 19 and 20.
                    for (var mei_cnt = 0; mei_cnt < listMeisai.Count; mei_cnt++)
                    {
                        var cnt2 = listMeisai.Count - 1;

                        //明細
                        objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_MEISHO, colPoint - cnt2 + mei_cnt).Str = listMeisai[mei_cnt];
                        // ErrorNo is read after each name line, so one failed line stops the
                        // method with null before the rest of the item is written.
                        if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return null;
                        }

                    }
                }

                //漸進対応
                if (item.MEISAI_SHUBETSU_KBN == 0 || item.MEISAI_SHUBETSU_KBN == 1 ||
                    item.MEISAI_SHUBETSU_KBN == 2 || item.MEISAI_SHUBETSU_KBN == 3 ||
                    item.MEISAI_SHUBETSU_KBN == 4
                )
                {
                    // Only kinds 0 to 4 show a quantity, and only when it is not null. A null
                    // quantity leaves the cell as the copied row had it.
                    if (decSu != null)
                    {
                        objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_SURYO, colPoint).Value = decSu;         //数量
                        if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    // For every other kind the quantity is left empty and the cell is locked
                    // instead.
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_SURYO, colPoint).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return null;
                    }
                }

                if (item.MEISAI_SHUBETSU_KBN == 0 || item.MEISAI_SHUBETSU_KBN == 1 ||
                    item.MEISAI_SHUBETSU_KBN == 2 || item.MEISAI_SHUBETSU_KBN == 3 ||
                    item.MEISAI_SHUBETSU_KBN == 4
                )
                {
                    if (strTani != null)
                    {
                        // The unit goes in with the same kind rule as the quantity above.
                        objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_TANI, colPoint).Value = strTani;         //単位
                        if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    // Other kinds lock the unit cell rather than write a unit.
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_TANI, colPoint).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return null;
                    }
                }

                //見積単価 発注先分
                objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_TANKA, colPoint).Value = ioMeisaiDetail.FirstOrDefault(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO && x.MOTO_TEI_KBN == item.MOTO_TEI_KBN).MEISAI_TN;

                //明細が優先の場合
                string motoSaiyoushaKbn = string.Empty;
                // The item's master record, matched on BUKEN_NO and MEISAI_NO. Its
                // MEISAI_ZOKUSEI_KBN picks the amount form, the total handling and the range
                // tracking below.
                UdtIOMeisaiInf ioMeisaiInf_lnq = ioMeisaiInf.Where(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO).FirstOrDefault();

                // Kinds 3 and 4 get the stored amount as a plain value, with a null amount written
                // as 0. Every other kind gets a formula.
                if (ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 3 || ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 4)
                {
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, colPoint).Value = ioMeisaiDetail.FirstOrDefault(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO && x.MOTO_TEI_KBN == item.MOTO_TEI_KBN).MEISAI_KG ?? 0;

                }
                else
                {
                    // The stored amount, or 0 when null, is passed with the formula as its second
                    // argument.
                    object func = ioMeisaiDetail.FirstOrDefault(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO && x.MOTO_TEI_KBN == item.MOTO_TEI_KBN).MEISAI_KG ?? 0;
                    // The formula is TRUNC(quantity cell × price cell) on the same row, with both
                    // cell names built from column numbers by Point2Alphabet.
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, colPoint).Func("TRUNC(" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(MitsumoriCommon.UM_COL_RECORD.UM_COL_SURYO, colPoint)) + "*" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(MitsumoriCommon.UM_COL_RECORD.UM_COL_TANKA, colPoint)) + ")", func);
                }

                //漸進対応
                if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria)
                {
                    // Only norreria writes the detail remark; the other layouts leave UM_COL_BIKO
                    // as copied.
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_BIKO, colPoint).Value = ioMeisaiDetail.FirstOrDefault(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO && x.MOTO_TEI_KBN == item.MOTO_TEI_KBN).MEISAI_BIKO;
                }


                // Adds to the class field totalKingaku only for kind-0 lines whose OYA_MEISAI_NO
                // matches no MEISAI_NO in ioMeisaiInf. This method never resets it, so the sum
                // grows across calls.
                if (ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 0 &&
                    !ioMeisaiInf.Any(x => x.MEISAI_NO == ioMeisaiInf_lnq.OYA_MEISAI_NO)
                )
                {
                    // A null stored amount counts as 0 here, so one missing amount does not make
                    // the total null.
                    totalKingaku += ioMeisaiDetail.FirstOrDefault(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO && x.MOTO_TEI_KBN == item.MOTO_TEI_KBN).MEISAI_KG ?? new decimal(0);
                }

                //漸進対応
                foreach (UdtShitamitsumoriGyoshaInf inf in shitamitsumoriGyoshaInf)
                {
                    // Finds the adopted vendor by matching its MOTO_TEI_KBN to SAIYOGYOSHA_KBN.
                    // With no match, motoSaiyoushaKbn stays an empty string.
                    if (inf.MOTO_TEI_KBN == ioMeisaiInf_lnq.SAIYOGYOSHA_KBN)
                    {
                        motoSaiyoushaKbn = inf.MITSUMORIGYOSHA_NM;
                        break;
                    }
                }

                // Only detail rows with MOTO_TEI_KBN above 99 are treated as vendor quotes.
                // Sorting by that code means a new vendor gets its slot in code order the first
                // time it is met.
                IEnumerable<UdtIOMeisaiDetail> item_Detail_lnq = ioMeisaiDetail.Where(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO && x.MOTO_TEI_KBN > 99)
                .OrderBy(x => x.MOTO_TEI_KBN)
                .ThenBy(x => x);


                // Kind 0 opens or extends the running range in the item amount column: area1 is
                // set once at the first kind-0 line, and area2 moves to each later one.
                if (ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 0)
                {
                    if (string.IsNullOrEmpty(area1[10]))
                    {
                        area1[10] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, colPoint));
                    }

                    // Both slot-10 totals start at 0 so later additions elsewhere don't begin from
                    // null.
                    if (kingaku_total[10] == null)
                        kingaku_total[10] = new decimal(0);

                    if (kingaku_total_all[10] == null)
                        kingaku_total_all[10] = new decimal(0);

                    area2[10] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, colPoint));
                }
                else if (ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 3 || ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 1 ||
                            ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 4
                )
                {

                    // Kinds 1, 3 and 4 close the open range. The first range starts "SUM(", and
                    // later ones are appended after a comma. For example, X20:X25 then X30:X32
                    // give "SUM(X20:X25,X30:X32", with no closing parenthesis added here.
                    if (!string.IsNullOrEmpty(area1[10]) && !string.IsNullOrEmpty(area2[10]))
                    {
                        string cell = area1[10] + ":" + area2[10];
                        if (string.IsNullOrEmpty(cellName_total[10]))
                        {
                            cellName_total[10] = "SUM(" + cell;
                        }
                        else
                        {
                            cellName_total[10] = cellName_total[10] + "," + cell;
                        }
                    }


                    // Clearing both ends makes the next kind-0 line start a new range instead of
                    // stretching over this group-ending line.
                    area1[10] = null;
                    area2[10] = null;
                    kingaku_total[10] = new decimal(0);
                }

                int shaCnt = 0;

                foreach (UdtIOMeisaiDetail detail_item in item_Detail_lnq)
                {
                    // Tests the item's MOTO_TEI_KBN, not the detail's. When it is null, every
                    // vendor quote for the item is skipped.
                    if (item.MOTO_TEI_KBN == null)
                    {
                        continue;
                    }

                    // setCol is a class field that is not cleared here. A new vendor code gets the
                    // next free slot (0, 1, 2 and so on), and a known code keeps its block for all
                    // later items. For example, codes 101 and 103 seen first get slots 0 and 1.
                    if (!setCol.ContainsKey((int)detail_item.MOTO_TEI_KBN))
                    {
                        setCol.Add((int)detail_item.MOTO_TEI_KBN, setCol.Count);
                    }

                    //漸進対応
                    int excelAdd;

                    if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.drabevan)
                    {
                        // In the drabevan layout, each vendor block is six columns wide. Offsets 9
                        // to 14 hold vendor price, vendor amount, price with expenses, that
                        // amount, assessed price (with the rate on the row above), and assessed
                        // amount.
                        excelAdd = 6 * setCol[(int)detail_item.MOTO_TEI_KBN];
                    }
                    else
                    {
                        // The default layout spaces vendor blocks UM_COL_GYOSHA_COL_ADD columns
                        // apart.
                        excelAdd = MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA_COL_ADD * setCol[(int)detail_item.MOTO_TEI_KBN];
                    }

                    // For the chosen vendor, its name goes on the row above the line and its
                    // assessed rate goes on the line row, in the adoption column. Norreria leaves
                    // both out.
                    if (App.Current.OptionCode != K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria && detail_item.MOTO_TEI_KBN == ioMeisaiInf_lnq.SAIYOGYOSHA_KBN)
                    {
                        //漸進対応
                        objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_SAIYO, colPoint - 1).Value = motoSaiyoushaKbn;

                        // The adopted vendor's name sits in the adoption column on the row above
                        // the item, and its assessed rate sits on the item row.
                        objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_SAIYO, colPoint).Value = detail_item.SATEI_KAKE_RT;
                        if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return null;
                        }

                        //採用業者の列を太字にする
                        switch (App.Current.OptionCode)
                        {
                            case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.drabevan:
                                // Drabevan bolds the whole six-column block of the adopted vendor
                                // on the item row, plus the rate cell at offset 13 on the row
                                // above.
                                objExcelOutput.Pos(9 + excelAdd, colPoint).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(10 + excelAdd, colPoint).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(11 + excelAdd, colPoint).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(12 + excelAdd, colPoint).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(13 + excelAdd, colPoint - 1).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(13 + excelAdd, colPoint).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(14 + excelAdd, colPoint).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                break;

                            case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria:
                                break;

                            default:
                                // The default layout bolds the price with expenses, the assessed
                                // price on both rows and the assessed amount.
                                objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_KOMI_TANKA + excelAdd, colPoint).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + excelAdd, colPoint - 1).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + excelAdd, colPoint).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + excelAdd, colPoint).Attr.FontStyle = JalvoRia.ExcelCreator.FontStyle.Bold;
                                break;
                        }

                        // ErrorNo is read once after all the style writes.
                        if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                        {
                            return null;
                        }
                    }

                    switch (App.Current.OptionCode)
                    {
                        case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.drabevan:

                            //一行目の計算結果
                            objExcelOutput.Pos(9 + excelAdd, colPoint).Value = ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN != 1 ? detail_item.GYOSHA_TN : new decimal(0);
                            // CnvDec converts both values before multiplying.
                            // HasuKeisan.AdjustNumeric then rounds the product by the item's
                            // KIN_HASU_CHOSEI_CD, and the result goes in with the formula below.
                            decimal? d1 = (CnvDec(item.MEISAI_SU) * CnvDec(detail_item.GYOSHA_TN));
                            d1 = HasuKeisan.AdjustNumeric(d1, ioMeisaiInf_lnq.KIN_HASU_CHOSEI_CD);
                            // The amount formula multiplies column 4 of the item row by the vendor
                            // price at offset 9, truncated with TRUNC.
                            objExcelOutput.Pos(10 + excelAdd, colPoint).Func("TRUNC(" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(4, colPoint)) + "*" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(9 + excelAdd, colPoint)) + ")", d1);

                            //二行目の計算結果
                            objExcelOutput.Pos(11 + excelAdd, colPoint).Value = ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN != 1 ? detail_item.KEIHIKOMI_TN : new decimal(0);
                            // Same steps for the price with expenses: quantity times KEIHIKOMI_TN,
                            // adjusted by the same rounding code.
                            decimal? d2 = (CnvDec(item.MEISAI_SU) * CnvDec(detail_item.KEIHIKOMI_TN));
                            d2 = HasuKeisan.AdjustNumeric(d2, ioMeisaiInf_lnq.KIN_HASU_CHOSEI_CD);
                            // Formula over column 4 and offset 11, placed at offset 12.
                            objExcelOutput.Pos(12 + excelAdd, colPoint).Func("TRUNC(" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(4, colPoint)) + "*" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(11 + excelAdd, colPoint)) + ")", d2);

                            //三行目の計算結果
                            objExcelOutput.Pos(13 + excelAdd, colPoint - 1).Value = detail_item.SATEI_KAKE_RT;
                            // A kind-1 line shows 0 as the assessed price instead of the stored
                            // one, the same as the other two price columns.
                            objExcelOutput.Pos(13 + excelAdd, colPoint).Value = ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN != 1 ? detail_item.SATEI_TN : new decimal(0);
                            // Quantity times assessed price, adjusted the same way, goes with the
                            // formula at offset 14.
                            decimal? d3 = (CnvDec(item.MEISAI_SU) * CnvDec(detail_item.SATEI_TN));
                            d3 = HasuKeisan.AdjustNumeric(d3, ioMeisaiInf_lnq.KIN_HASU_CHOSEI_CD);
                            objExcelOutput.Pos(14 + excelAdd, colPoint).Func("TRUNC(" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(4, colPoint)) + "*" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(13 + excelAdd, colPoint)) + ")", d3);
                            // ErrorNo is read once after all six drabevan writes for this vendor.
                            if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                            {
                                return null;
                            }

                            // Drabevan keeps three range trackers per vendor slot: assessed amount
                            // (offset 14), vendor amount (offset 10) and amount with expenses
                            // (offset 12). Each opens at the first kind-0 line and extends to each
                            // later one.
                            if (ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 0)
                            {
                                if (string.IsNullOrEmpty(area1[setCol[(int)detail_item.MOTO_TEI_KBN]]))
                                {
                                    area1[setCol[(int)detail_item.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(14 + excelAdd, colPoint));
                                }

                                if (string.IsNullOrEmpty(area1_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]]))
                                {
                                    area1_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(10 + excelAdd, colPoint));
                                }

                                if (string.IsNullOrEmpty(area1_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]]))
                                {
                                    area1_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(12 + excelAdd, colPoint));
                                }

                                area2[setCol[(int)detail_item.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(14 + excelAdd, colPoint));
                                area2_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(10 + excelAdd, colPoint));
                                area2_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(12 + excelAdd, colPoint));
                            }
                            else if (ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 3 || ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 1)
                            {

                                // Only kinds 3 and 1 close the drabevan ranges, while slot 10
                                // above also closes on kind 4. Each open range is appended to its
                                // own SUM string.
                                if (!string.IsNullOrEmpty(area1[setCol[(int)detail_item.MOTO_TEI_KBN]]) &&
                                    !string.IsNullOrEmpty(area2[setCol[(int)detail_item.MOTO_TEI_KBN]])
                                )
                                {
                                    string cell = area1[setCol[(int)detail_item.MOTO_TEI_KBN]] + ":" +
                                                        area2[setCol[(int)detail_item.MOTO_TEI_KBN]];

                                    if (string.IsNullOrEmpty(cellName_total[setCol[(int)detail_item.MOTO_TEI_KBN]]))
                                    {
                                        cellName_total[setCol[(int)detail_item.MOTO_TEI_KBN]] = "SUM(" + cell;
                                    }
                                    else
                                    {
                                        cellName_total[setCol[(int)detail_item.MOTO_TEI_KBN]] = cellName_total[setCol[(int)detail_item.MOTO_TEI_KBN]] + "," + cell;
                                    }
                                }

                                // The vendor-amount SUM string is built the same way in
                                // cellName_total_gyosha.
                                if (!string.IsNullOrEmpty(area1_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]]) &&
                                    !string.IsNullOrEmpty(area2_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]])
                                )
                                {
                                    string cell = area1_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]] + ":" +
                                                        area2_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]];

                                    if (string.IsNullOrEmpty(cellName_total_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]]))
                                    {
                                        cellName_total_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]] = "SUM(" + cell;
                                    }
                                    else
                                    {
                                        cellName_total_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]] = cellName_total_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]] + "," + cell;
                                    }
                                }

                                // The amount-with-expenses SUM string is built the same way in
                                // cellName_total_keihi.
                                if (!string.IsNullOrEmpty(area1_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]]) &&
                                    !string.IsNullOrEmpty(area2_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]])
                                )
                                {
                                    string cell = area1_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]] + ":" +
                                                        area2_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]];

                                    if (string.IsNullOrEmpty(cellName_total_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]]))
                                    {
                                        cellName_total_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]] = "SUM(" + cell;
                                    }
                                    else
                                    {
                                        cellName_total_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]] = cellName_total_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]] + "," + cell;
                                    }
                                }

                                //次の工種へ
                                area1[setCol[(int)detail_item.MOTO_TEI_KBN]] = null;
                                // All six range ends for this slot are cleared so the next group
                                // starts fresh.
                                area2[setCol[(int)detail_item.MOTO_TEI_KBN]] = null;
                                area1_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]] = null;
                                area2_gyosha[setCol[(int)detail_item.MOTO_TEI_KBN]] = null;
                                area1_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]] = null;
                                area2_keihi[setCol[(int)detail_item.MOTO_TEI_KBN]] = null;
                            }

                            break;

                        case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria:

                            // Norreria writes only the price with expenses on each line.
                            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_KOMI_TANKA + excelAdd, colPoint).Value = ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN != 1 ? detail_item.KEIHIKOMI_TN : new decimal(0);

                            // The header row shows the highest assessed rate met so far for this
                            // vendor. The tracker starts at 0, so a rate of 0 or null is never
                            // written. The tracker is indexed by the vendor's slot from setCol, so
                            // it holds at most ten vendors.
                            if (subTotalAry[setCol[(int)detail_item.MOTO_TEI_KBN]] < detail_item.SATEI_KAKE_RT)
                            {
                                objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + excelAdd, MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_GYOSHA_NAME).Value = detail_item.SATEI_KAKE_RT;
                                subTotalAry[setCol[(int)detail_item.MOTO_TEI_KBN]] = detail_item.SATEI_KAKE_RT ?? 1;
                            }
                            break;

                        default:
                            #region 以降がまるぴー以外の処理

                            //一行目の計算結果
                            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_KOMI_TANKA + excelAdd, colPoint).Value = ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN != 1 ? detail_item.KEIHIKOMI_TN : new decimal(0);

                            //二行目の計算結果
                            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + excelAdd, colPoint - 1).Value = detail_item.SATEI_KAKE_RT;
                            //三行目の計算結果
                            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + excelAdd, colPoint).Value = ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN != 1 ? detail_item.SATEI_TN : new decimal(0);
                            //四行目の計算結果
                            string func_String1 = null;
                            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + excelAdd, colPoint).Func("TRUNC(" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(MitsumoriCommon.UM_COL_RECORD.UM_COL_SURYO, colPoint)) + "*" + ExcelUtility.Point2Alphabet(new System.Drawing.Point(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_TANKA + excelAdd, colPoint)) + ")", func_String1);
                            if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                            {
                                return null;
                            }

                            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SHITAMITSUMORI_COMMENT + excelAdd, colPoint).Value = detail_item.MITSUMORI_COMMENT;



                            // The default layout tracks one range per vendor, over its assessed
                            // amount column, in the same way as slot 10.
                            if (ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 0)
                            {
                                if (string.IsNullOrEmpty(area1[setCol[(int)detail_item.MOTO_TEI_KBN]]))
                                {
                                    area1[setCol[(int)detail_item.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + excelAdd, colPoint));
                                }

                                // Both totals start at 0 the first time this slot meets a kind-0
                                // line.
                                if (kingaku_total[setCol[(int)detail_item.MOTO_TEI_KBN]] == null)
                                {
                                    kingaku_total[setCol[(int)detail_item.MOTO_TEI_KBN]] = new decimal(0);
                                }

                                if (kingaku_total_all[setCol[(int)detail_item.MOTO_TEI_KBN]] == null)
                                {
                                    kingaku_total_all[setCol[(int)detail_item.MOTO_TEI_KBN]] = new decimal(0);
                                }

                                area2[setCol[(int)detail_item.MOTO_TEI_KBN]] = ExcelUtility.Point2Alphabet(new System.Drawing.Point(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + excelAdd, colPoint));
                                // Adds the assessed price times the quantity, for example 1200 × 3
                                // adds 3600. Nullable arithmetic makes the total null if either
                                // value is null, and it stays null until reset.
                                kingaku_total[setCol[(int)detail_item.MOTO_TEI_KBN]] += (detail_item.SATEI_TN * item.MEISAI_SU);
                                // The same amount goes into kingaku_total_all, which is not reset
                                // when a group ends.
                                kingaku_total_all[setCol[(int)detail_item.MOTO_TEI_KBN]] += (detail_item.SATEI_TN * item.MEISAI_SU);
                            }
                            else if (ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 3 || ioMeisaiInf_lnq.MEISAI_ZOKUSEI_KBN == 1)
                            {

                                if (!string.IsNullOrEmpty(area1[setCol[(int)detail_item.MOTO_TEI_KBN]]) &&
                                    !string.IsNullOrEmpty(area2[setCol[(int)detail_item.MOTO_TEI_KBN]])
                                )
                                {
                                    string cell = area1[setCol[(int)detail_item.MOTO_TEI_KBN]] + ":" +
                                                        area2[setCol[(int)detail_item.MOTO_TEI_KBN]];

                                    if (string.IsNullOrEmpty(cellName_total[setCol[(int)detail_item.MOTO_TEI_KBN]]))
                                    {
                                        cellName_total[setCol[(int)detail_item.MOTO_TEI_KBN]] = "SUM(" + cell;
                                    }
                                    else
                                    {
                                        cellName_total[setCol[(int)detail_item.MOTO_TEI_KBN]] = cellName_total[setCol[(int)detail_item.MOTO_TEI_KBN]] + "," + cell;
                                    }
                                }

                                //次の工種へ
                                area1[setCol[(int)detail_item.MOTO_TEI_KBN]] = null;
                                area2[setCol[(int)detail_item.MOTO_TEI_KBN]] = null;
                                // The per-group total for this slot goes back to 0 at a group end;
                                // kingaku_total_all keeps running.
                                kingaku_total[setCol[(int)detail_item.MOTO_TEI_KBN]] = new decimal(0);

                                // When this vendor is the adopted one, the slot-10 group total is
                                // reset as well.
                                if (detail_item.MOTO_TEI_KBN == ioMeisaiInf_lnq.SAIYOGYOSHA_KBN)
                                {
                                    kingaku_total[10] = new decimal(0);
                                }
                            }
                            #endregion

                            break;
                    }
                    shaCnt++;
                }

                if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria)
                {
                    //漸進対応
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_KIKAKU, colPoint).Str = strKikaku;
                    if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return null;
                    }
                    // Norreria numbers every written item in order: 1, 2, 3 and so on.
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_NO, colPoint).Value = recNo;
                    if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.OK)
                    {
                        return null;
                    }

                    recNo = recNo + 1;
                    // In the norreria layout each item takes exactly one row, so the next item
                    // starts on the next row.
                    rowIndex = colPoint + 1;
                }
                else
                {
                    //埋め込み行数が判別できた場合はExcel複写を行う
                    if (listTekiyo.Count != 1)
                    {
                        // When the remark gives other than one line, more rows are copied with a
                        // count of listTekiyo.Count − 2. For example, five remark lines copy with
                        // count 3.
                        if (!excel_row_copy(colPoint + 1, colPoint + 5, listTekiyo.Count - 2))
                        {
                            return null;
                        }
                    }

                    // Receives the line number, the row above the item and the remark lines. It
                    // returns the next free row, or null, which ends this method with null.
                    rowIndex = write_OneMeisai_ManyLine(recNo, colPoint - 1, listTekiyo);

                    if (rowIndex == null)
                    {
                        return null;
                    }

                    //漸進対応
                    int add = (listTekiyo.Count() - 1) / 2;
                    // Integer division spaces line numbers by remark size: one remark line
                    // advances recNo by 1 in total, three or four lines by 2, and five lines by 3.
                    recNo = recNo + add;

                    recNo = recNo + 1;
                }

                // Both branches have set rowIndex by this point, so the cast moves the cursor to
                // the row after this item.
                colPoint = (int)rowIndex;
            }

            //最終行の空欄行クリアフォーマット処理
            if (App.Current.OptionCode != K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norreria)
            {
                // Outside norreria, one more excel_row_copy call runs after the last item at the
                // row after it, and a failure still returns null.
                if (!excel_row_copy(colPoint + 1, colPoint + 3, 1))
                {
                    return null;
                }
            }

            //最終行のSUM挿入
            totalSiki = "=SUM(H" + recTmp + ":H" + (rowIndex - 1) + ")";

            // totalSiki, set just above, sums column H from recTmp to the row before rowIndex. The
            // returned row is the first one after the last written item.
            return rowIndex;
        }
    }
}
