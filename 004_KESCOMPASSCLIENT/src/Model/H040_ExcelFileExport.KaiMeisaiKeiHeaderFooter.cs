/*
 * Builds the cell text for one subtotal row, and the page header and footer strings, of a
 * spreadsheet export, all driven by the settings held in dobjExcelCreate. editKaiMeisaiKei returns
 * a new row object. It fills the name, symbol, remark and amount columns by calling reviseRow
 * repeatedly on one reused buffer, then sizes the result through setExcelWkRetsu. editHeader,
 * editHeader1 and editFooter return nothing and write into the shared mitsumorishoExcelWkRetsu
 * object; editHeader marks henshuDataKbn as 1 and editFooter marks it as 2. Footer text for a
 * position normally comes from editFooterPrt, which passes process-name requests to getKosyuNm.
 * That method keeps pastList, pastKoshuNm and koshuCnt across calls, so its side effects depend on
 * the order of calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {
        //明細行の編集
        private DObjMitsumorishoExcelWkRetsu editKaiMeisaiKei(UdtDatateikyoMeisaiInfRet oyaMeisaiInf, IEnumerable<UdtDatateikyoMeisaiDetailRet> oyaMeisaiDetail, UdtDatateikyoMeisaiDetailRet oyaMeisaiDetailKbnMin)
        {
            // Builds the row data for a subtotal line. Name text goes to nmD/nmE, the symbol to
            // kigoD/kigoE, remark and breakdown lines to tekiyouD/tekiyouE, and one amount and
            // remark per MOTO_TEI_KBN key to kinD/kinS and bikoS/bikoE. The D lists take mojiData
            // and the E lists take mojiEdit from each reviseRow result.
            DObjMitsumorishoExcelWkRetsu retVal;
            // One buffer serves every column, so each stage must overwrite or clear mojiData and
            // mojiEdit before calling reviseRow; otherwise text carries over from the stage
            // before. Starting both as empty keeps the Length checks and += concatenations below
            // off null.
            DObjMitsumorishoTanitsuData tanitsuDataMin = new DObjMitsumorishoTanitsuData();
            tanitsuDataMin.mojiData = string.Empty;
            tanitsuDataMin.mojiEdit = string.Empty;
            retVal = new DObjMitsumorishoExcelWkRetsu();
            excelWkRetsuSet(retVal);
            var meisaiNm = oyaMeisaiInf.KEI_MAE_NM;
            var kiGoNm = oyaMeisaiDetailKbnMin.MEISAI_NM;
            // Kind 5 returns right after initialisation with meisaiDataKbn 2. It fills no column
            // text or amounts and skips the setExcelWkRetsu sizing.
            if ((int?)dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 5)
            {
                retVal.meisaiDataKbn = 2;
                return retVal;
            }
            string keiHyo = string.Empty;
            // KEI_MAE_NM, when present, is used as is and skips every kind-based naming rule
            // below; keiHyo then stays empty for the remark step too.
            if (meisaiNm != null && meisaiNm.Length > 0)
            {
                tanitsuDataMin.mojiData = meisaiNm;
                tanitsuDataMin.mojiEdit = meisaiNm;
            }
            else
            {
                // Only kinds 1 to 4 get the KETUGOU_KEI label. Any other kind leaves keiHyo empty,
                // so the remark and the kind-3 text get no label.
                if (dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 1
                    || dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 2
                    || dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 3
                    || dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 4)
                {
                    keiHyo = KETUGOU_KEI;
                }
                if (dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 1)
                {
                    tanitsuDataMin.mojiData = dobjExcelCreate.BESHI_KEIHYOGEN_MEISYO;
                    tanitsuDataMin.mojiEdit = dobjExcelCreate.BESHI_KEIHYOGEN_MEISYO;
                }
                else if (dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 3)
                {
                    if (oyaMeisaiDetailKbnMin.KIGO_NM != null)
                    {
                        // The symbol, a space and the label are right-aligned to 14 characters.
                        // For example, a 2-character KIGO_NM and a 1-character label make 4
                        // characters, padded with 10 leading spaces. Longer text is not cut, and a
                        // null KIGO_NM leaves the name empty.
                        tanitsuDataMin.mojiData = string.Format("{0,14}", oyaMeisaiDetailKbnMin.KIGO_NM + " " + keiHyo);
                        tanitsuDataMin.mojiEdit = string.Format("{0,14}", oyaMeisaiDetailKbnMin.KIGO_NM + " " + keiHyo);
                    }
                }

                // Kinds 2 and 4 append the MEISAI_NM of oyaMeisaiDetailKbnMin, with a separating
                // space only when text already precedes it; a null name appends nothing.
                if (dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 2 || dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 4)
                {
                    if (tanitsuDataMin.mojiData.Length > 0)
                    {
                        tanitsuDataMin.mojiData += " ";
                        tanitsuDataMin.mojiEdit += " ";
                    }
                    tanitsuDataMin.mojiData += kiGoNm;
                    tanitsuDataMin.mojiEdit += kiGoNm;
                }
            }
            // Only CR LF pairs are removed, so a lone "\n" in the source names reaches reviseRow.
            tanitsuDataMin.mojiData = tanitsuDataMin.mojiData.Replace("\r\n", string.Empty);
            tanitsuDataMin.mojiEdit = tanitsuDataMin.mojiEdit.Replace("\r\n", string.Empty);
            DObjMitsumorishoHoseiData mitsumorishoHoseiData = reviseRow(tanitsuDataMin, 0);
            retVal.nmD.AddRange(mitsumorishoHoseiData.mojiData);
            retVal.nmE.AddRange(mitsumorishoHoseiData.mojiEdit);
            // Kind 4 also fills the symbol column from KIGO_NM, which is passed on without the CR
            // LF stripping the name received.
            if (dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 4)
            {
                tanitsuDataMin.mojiData = oyaMeisaiDetailKbnMin.KIGO_NM;
                tanitsuDataMin.mojiEdit = oyaMeisaiDetailKbnMin.KIGO_NM;
                mitsumorishoHoseiData = reviseRow(tanitsuDataMin, 0);
                retVal.kigoD.AddRange(mitsumorishoHoseiData.mojiData);
                retVal.kigoE.AddRange(mitsumorishoHoseiData.mojiEdit);
            }

            // Cleared so the remark column does not inherit the name text.
            tanitsuDataMin.mojiData = String.Empty;
            tanitsuDataMin.mojiEdit = String.Empty;
            // KEI_ATO_NM takes precedence over the kind rules, and its "\n" prefix survives
            // because the CR LF stripping has already run. When it is blank, kinds other than 1, 2
            // and 4 leave the remark empty.
            if (oyaMeisaiInf.KEI_ATO_NM != null && oyaMeisaiInf.KEI_ATO_NM.Length > 0)
            {
                tanitsuDataMin.mojiData = "\n" + oyaMeisaiInf.KEI_ATO_NM;
                tanitsuDataMin.mojiEdit = "\n" + oyaMeisaiInf.KEI_ATO_NM;
            }
            else
            {
                if (dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 1)
                {
                    tanitsuDataMin.mojiData = dobjExcelCreate.BESHI_KEIHYOGEN_KIKAKU;
                    tanitsuDataMin.mojiEdit = dobjExcelCreate.BESHI_KEIHYOGEN_KIKAKU;
                }
                else if (dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 2 || dobjExcelCreate.BESHI_KEIGYO_HYOGEN_KBN == 4)
                {
                    tanitsuDataMin.mojiData = keiHyo;
                    tanitsuDataMin.mojiEdit = keiHyo;
                }
            }
            mitsumorishoHoseiData = reviseRow(tanitsuDataMin, 0);
            retVal.tekiyouD.AddRange(mitsumorishoHoseiData.mojiData);
            retVal.tekiyouE.AddRange(mitsumorishoHoseiData.mojiEdit);
            // 摘要の内訳明細
            if (oyaMeisaiDetailKbnMin.MEISAI_KIN_UCHI_KBN == 12
                || oyaMeisaiDetailKbnMin.MEISAI_KIN_UCHI_KBN == 14)
            {
                // Fuzokugousei is only ever set to true here. When the option code differs, it
                // keeps whatever an earlier row left in it.
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.Fuzokugousei)
                {
                    Fuzokugousei = true;
                }
                tanitsuDataMin.mojiData = String.Empty;
                tanitsuDataMin.mojiEdit = String.Empty;

                // Pads the remark column up to getMeisaiRowCnt() entries so the breakdown starts
                // on a fresh block. For example, with 2 rows per block and 1 remark line, one
                // empty entry is added. If the remarks already exceed that count, i is negative
                // and the loop adds nothing.
                for (int i = getMeisaiRowCnt() - retVal.tekiyouD.Count(), j = 0; j < i; j++)
                {
                    retVal.tekiyouD.Add(String.Empty);
                    retVal.tekiyouE.Add(String.Empty);
                }

                // The name column grows by a full getMeisaiRowCnt() of empty entries, whatever its
                // current length.
                for (int i = getMeisaiRowCnt(), j = 0; j < i; j++)
                {
                    retVal.nmD.Add(String.Empty);
                    retVal.nmE.Add(String.Empty);
                }

                int rowCnt = 0;
                foreach (var tekiyou in oyaMeisaiDetail)
                {
                    // Each detail becomes one line of the form amount÷quantity＝unit price, with
                    // the amount looked up in meisaiKeiKg by the detail's MOTO_TEI_KBN. For
                    // example, 1234567, 12.5 and 98765 give "1,234,567÷12.5＝98,765". The quantity
                    // keeps up to four decimals and drops trailing zeros.
                    string str = string.Concat(new[]{
                                        string.Format("{0:#,##0}", meisaiKeiKg[(int)tekiyou.MOTO_TEI_KBN]),
                                        "÷",
                                        string.Format("{0:#,##0.####}", tekiyou.MEISAI_SU),
                                        "＝", string.Format("{0:#,##0}", tekiyou.MEISAI_TN)
                                        });
                    rowCnt = rowCnt + 1;
                    // Lines go to reviseRow in pairs joined by "\n". With several details, the
                    // first line of each pair starts the buffer. With a single detail there is no
                    // pairing, and the only line becomes "\n" followed by the text.
                    if (rowCnt == 1 && oyaMeisaiDetail.Count() > 1)
                    {
                        tanitsuDataMin.mojiData = str;
                        tanitsuDataMin.mojiEdit = str;
                    }
                    else
                    {
                        tanitsuDataMin.mojiData = tanitsuDataMin.mojiData + "\n" + str;
                        tanitsuDataMin.mojiEdit = tanitsuDataMin.mojiEdit + "\n" + str;
                    }
                    // The leftover check below tests mojiData alone, so clearing mojiData marks
                    // the pair as written; mojiEdit is overwritten when the next pair starts.
                    if (rowCnt == 2)
                    {
                        mitsumorishoHoseiData = reviseRow(tanitsuDataMin, 0);
                        retVal.tekiyouD.AddRange(mitsumorishoHoseiData.mojiData);
                        retVal.tekiyouE.AddRange(mitsumorishoHoseiData.mojiEdit);
                        rowCnt = 0;
                        tanitsuDataMin.mojiData = String.Empty;
                    }
                }
                // A non-empty buffer holds an unflushed line: the last line of an odd count, or
                // the single line. For example, 3 details give "s1\ns2" and then "s3\n", where the
                // trailing "\n" gives the odd line two lines like a pair. One detail gives "\ns1"
                // with no trailing newline.
                if (!tanitsuDataMin.mojiData.Equals(String.Empty))
                {
                    if (oyaMeisaiDetail.Count() > 1)
                    {
                        tanitsuDataMin.mojiData = tanitsuDataMin.mojiData + "\n";
                        tanitsuDataMin.mojiEdit = tanitsuDataMin.mojiEdit + "\n";
                    }
                    mitsumorishoHoseiData = reviseRow(tanitsuDataMin, 0);
                    retVal.tekiyouD.AddRange(mitsumorishoHoseiData.mojiData);
                    retVal.tekiyouE.AddRange(mitsumorishoHoseiData.mojiEdit);
                }

            }
            else
            {
                Fuzokugousei = false;
            }

            //明細金額に内訳明細編集を行うか
            bool isDitail = false;
            if (dobjExcelCreate.TEMPLATE_KBN == (int)ClientConstant.TemplateKbn.TehaiType
                || dobjExcelCreate.TEMPLATE_KBN == (int)ClientConstant.TemplateKbn.MitsSaikeisu
                || dobjExcelCreate.TEMPLATE_KBN == (int)ClientConstant.TemplateKbn.MitsSaikeisuTehai)
            {
                isDitail = true;
            }

            foreach (var meisaiDetail in oyaMeisaiDetail)
            {
                tanitsuDataMin.mojiEdit = string.Empty;
                tanitsuDataMin.su = meisaiDetail.MEISAI_KG ?? 0;
                // 汎用単位数
                tanitsuDataMin.su = meisaiDetail.BESHI_BUNBO_TANI_SU != null ? meisaiDetail.BESHI_BUNBO_TANI_SU != 0 ? meisaiDetail.BESHI_BUNBO_TANI_SU : 1 : 1;

                // Formatted text is produced only for PDF output with TANKA_KG_KUGIRI_INJI_FLG
                // true. Otherwise mojiEdit stays empty from the reset at the top of the loop.
                if (dobjExcelCreate.PdfFlag)
                {
                    if (dobjExcelCreate.TANKA_KG_KUGIRI_INJI_FLG == true)
                    {
                        if (tanitsuDataMin.su != null)
                        {
                            tanitsuDataMin.mojiEdit = cnvGakuPdfFomat((decimal)tanitsuDataMin.su);
                        }
                    }
                }
                // Only the first detail for each MOTO_TEI_KBN fills kinD, kinS, bikoS and bikoE.
                // Later details with the same key are skipped, so the Add calls never meet a
                // repeated key.
                if (retVal.kinD.ContainsKey((int)meisaiDetail.MOTO_TEI_KBN) == false)
                {
                    DObjMitsumorishoTanitsuData[] tanitsuDataMax = new DObjMitsumorishoTanitsuData[1] { tanitsuDataMin };

                    // Wrapping the buffer in a one-element array selects the reviseRow overload
                    // that takes isDitail; its su and mojiEdit become the amount entries for the
                    // key.
                    mitsumorishoHoseiData = reviseRow(tanitsuDataMax, 0, isDitail);
                    retVal.kinD.Add((int)meisaiDetail.MOTO_TEI_KBN, mitsumorishoHoseiData.su);
                    retVal.kinS.Add((int)meisaiDetail.MOTO_TEI_KBN, mitsumorishoHoseiData.mojiEdit);
                    // The same KEI_BIKO remark is stored under every key.
                    tanitsuDataMin.mojiData = oyaMeisaiInf.KEI_BIKO;
                    tanitsuDataMin.mojiEdit = oyaMeisaiInf.KEI_BIKO;
                    mitsumorishoHoseiData = reviseRow(tanitsuDataMin, 0);
                    retVal.bikoS.Add((int)meisaiDetail.MOTO_TEI_KBN, mitsumorishoHoseiData.mojiData);
                    retVal.bikoE.Add((int)meisaiDetail.MOTO_TEI_KBN, mitsumorishoHoseiData.mojiEdit);
                }
            }

            // The row spans the longer of the name and remark columns. For example, 3 name lines
            // and 5 remark lines give 5; equal counts take the name count.
            int setCnt = 0;
            if (retVal.nmD.Count() < retVal.tekiyouD.Count())
            {
                setCnt = retVal.tekiyouD.Count();
            }
            else
            {
                setCnt = retVal.nmD.Count();
            }

            // The object returned by setExcelWkRetsu replaces retVal, so the number fields below
            // are set on that result. Only MEISAI_NO is kept, and both uchiwake numbers are
            // cleared.
            retVal = setExcelWkRetsu(retVal, 0, setCnt, 2, false, true, false, oyaMeisaiInf.PRT_KINTOWARI_KBN);
            retVal.meisaiNo = oyaMeisaiInf.MEISAI_NO;
            retVal.uchiwakeNo = null;
            retVal.oyauchiwakeNo = null;
            return retVal;
        }

        //ヘッダ部分
        private void editHeader(int syoriKbn)
        {
            // Fills at most one of the three header slots on mitsumorishoExcelWkRetsu, chosen by
            // HEADER_PRT_KBN, plus the company name and the page number. For any HEADER_PRT_KBN
            // outside the three cases, output and position stay null and all slots stay empty.
            string output = null;
            int? position = null;
            // All three slots are cleared first so that a slot filled by an earlier call does not
            // survive when the position changes.
            mitsumorishoExcelWkRetsu.headerL = string.Empty;
            mitsumorishoExcelWkRetsu.headerC = string.Empty;
            mitsumorishoExcelWkRetsu.headerR = string.Empty;
            switch (dobjExcelCreate.HEADER_PRT_KBN)
            {
                case (int)ClientConstant.HeaderPrtKbn.Hiduke:
                    // A non-blank HEADER_HIZUKE_NM is printed verbatim instead of the current
                    // date.
                    if (String.IsNullOrWhiteSpace(dobjExcelCreate.HEADER_HIZUKE_NM))
                    {
                        switch (dobjExcelCreate.HEADER_HIZUKESHOSHIKI_KBN)
                        {
                            case (int)ClientConstant.HeaderHizukeShoshikiKbn.Wareki:
                                // Setting JapaneseCalendar on the ja-JP culture makes "gg" print
                                // the era name and "yy" the year within that era; the culture's
                                // default calendar is Gregorian.
                                var culture = new CultureInfo("ja-JP", true);
                                culture.DateTimeFormat.Calendar = new JapaneseCalendar();
                                output = DateTime.Now.ToString("ggyy年MM月dd日", culture);
                                break;
                            case (int)ClientConstant.HeaderHizukeShoshikiKbn.Seirek:
                                output = DateTime.Now.ToString("yyyy年MM月dd日");
                                break;
                            case (int)ClientConstant.HeaderHizukeShoshikiKbn.Sla:
                                output = DateTime.Now.ToString("yyyy/MM/dd");
                                break;
                            default:
                                output = String.Empty;
                                break;
                        }
                    }
                    else
                    {
                        output = dobjExcelCreate.HEADER_HIZUKE_NM;
                    }

                    position = dobjExcelCreate.HEADER_PRT_POS_KBN;

                    break;
                case (int)ClientConstant.HeaderPrtKbn.KaishaNm:
                    output = dobjExcelCreate.HEADER_KAISHA_NM;
                    position = dobjExcelCreate.HEADER_PRT_POS_KBN;

                    break;
                case (int)ClientConstant.HeaderPrtKbn.Free:

                    // Free text takes its title and position from the OUCHI or UCHI settings,
                    // chosen by syoriKbn. Any other syoriKbn writes an empty string at the UCHI
                    // position, which matches the cleared state.
                    switch (syoriKbn)
                    {
                        case (int)ClientConstant.SyoriKbn.Ouchi:
                            output = dobjExcelCreate.OUCHI_TITLE;
                            position = dobjExcelCreate.OUCHI_TITLE_POS_KBN;
                            break;
                        case (int)ClientConstant.SyoriKbn.Uchi:
                            output = dobjExcelCreate.UCHI_TITLE;
                            position = dobjExcelCreate.UCHI_TITLE_POS_KBN;
                            break;
                        default:
                            output = string.Empty;
                            position = dobjExcelCreate.UCHI_TITLE_POS_KBN;
                            break;
                    }
                    break;
            }

            // A null or unmatched position writes nothing, so the header stays blank.
            switch (position)
            {
                case (int)ClientConstant.HeaderPositionKbn.Left:
                    mitsumorishoExcelWkRetsu.headerL = output;
                    break;
                case (int)ClientConstant.HeaderPositionKbn.Center:
                    mitsumorishoExcelWkRetsu.headerC = output;
                    break;
                case (int)ClientConstant.HeaderPositionKbn.Right:
                    mitsumorishoExcelWkRetsu.headerR = output;
                    break;
            }

            // syamei is assigned only when its column, its row and the name are all set; otherwise
            // it keeps its previous value.
            if ((dobjExcelCreate.KAISYA_NM_RETSU != null)
                && (dobjExcelCreate.KAISYA_NM_GYO != null)
                && dobjExcelCreate.OUT_KAISHA_NM != null)
            {
                mitsumorishoExcelWkRetsu.syamei = dobjExcelCreate.OUT_KAISHA_NM;
            }

            // pageNo starts from DAIICHI_KAISOU_PAGESU only when the page-number cell position is
            // configured, and falls back to 1 otherwise.
            if ((dobjExcelCreate.PAGENO_RETSU != null)
                && (dobjExcelCreate.PAGENO_GYO != null))
            {
                mitsumorishoExcelWkRetsu.pageNo = dobjExcelCreate.DAIICHI_KAISOU_PAGESU;
            }
            else
            {
                mitsumorishoExcelWkRetsu.pageNo = 1;
            }
            //データ編集区分
            mitsumorishoExcelWkRetsu.henshuDataKbn = 1;
        }
        /// <summary>
        /// Sets the title fields by TEMPLATE_KBN. The TehaiType and MitsSaikeisu templates rebuild
        /// syanaiVTitle with one SHANAIKANRI_CHOHYO_TITLE per printSeteiDetail entry, in order, and
        /// blank uchiwakeTitle. The exhibition and budget templates only blank it, and every other
        /// template picks uchiwakeTitle by HEADER_TITLE_KBN.
        /// </summary>
        private void editHeader1()
        {
            switch (dobjExcelCreate.TEMPLATE_KBN)
            {
                case (int)ClientConstant.TemplateKbn.TehaiType:
                case (int)ClientConstant.TemplateKbn.MitsSaikeisu:
                case (int)ClientConstant.TemplateKbn.MitsSaikeisuTehai:
                    // Cleared before refilling so that repeated calls do not duplicate titles.
                    mitsumorishoExcelWkRetsu.syanaiVTitle.Clear();
                    foreach (var detail in dobjExcelCreate.printSeteiDetail)
                    {
                        mitsumorishoExcelWkRetsu.syanaiVTitle.Add(detail.SHANAIKANRI_CHOHYO_TITLE);
                    }
                    mitsumorishoExcelWkRetsu.uchiwakeTitle = string.Empty;
                    break;
                case (int)ClientConstant.TemplateKbn.ExhibitionLabor0:
                case (int)ClientConstant.TemplateKbn.ExhibitionLabor1:
                case (int)ClientConstant.TemplateKbn.OtherBudget:
                    mitsumorishoExcelWkRetsu.uchiwakeTitle = string.Empty;
                    break;
                default:
                    // An unmatched HEADER_TITLE_KBN leaves uchiwakeTitle unchanged. Name parts are
                    // joined with no separator, and a null part adds nothing to the concatenation.
                    switch (dobjExcelCreate.HEADER_TITLE_KBN)
                    {
                        case (int)ClientConstant.HeaderTitleKbn.Free:
                            mitsumorishoExcelWkRetsu.uchiwakeTitle = dobjExcelCreate.HEADER_TITLE;
                            break;
                        case (int)ClientConstant.HeaderTitleKbn.ProName:
                            mitsumorishoExcelWkRetsu.uchiwakeTitle = projectBukenInf.PROJECT_NM;
                            break;
                        case (int)ClientConstant.HeaderTitleKbn.BukenNem:
                            mitsumorishoExcelWkRetsu.uchiwakeTitle = projectBukenInf.BUKEN_NM_1 + projectBukenInf.BUKEN_NM_2;
                            break;
                        case (int)ClientConstant.HeaderTitleKbn.ProBukenNm:
                            mitsumorishoExcelWkRetsu.uchiwakeTitle = projectBukenInf.PROJECT_NM + projectBukenInf.BUKEN_NM_1 + projectBukenInf.BUKEN_NM_2;
                            break;
                        case (int)ClientConstant.HeaderTitleKbn.MitumorisyoNm:
                        case (int)ClientConstant.HeaderTitleKbn.UchiwakeNm:
                            // Both kinds look the title up through getHanyoName, using the kind
                            // value itself as the second key.
                            mitsumorishoExcelWkRetsu.uchiwakeTitle = getHanyoName(2550, (int)dobjExcelCreate.HEADER_TITLE_KBN);
                            break;
                    }
                    break;
            }
        }

        //フッター部分
        private void editFooter(UdtDatateikyoUchiwakeInfRet uchiwakeInf, UdtDatateikyoUchiwakeDetailRet uchiwakeDetailKbnMin, UdtDatateikyoMeisaiInfRet meisaiInf, UdtDatateikyoMeisaiDetailRet meisaiDetail, int syoriKbn)
        {
            // KasenFlg goes by ref into each editFooterPrt call, which resets it to false first,
            // so lkasenFlg and rkasenFlg reflect only their own position.
            bool KasenFlg = false;
            // A null comment leaves footerUchiwakeCmt as it was.
            if (dobjExcelCreate.UCHI_FOOTER_COMENT != null)
            {
                mitsumorishoExcelWkRetsu.footerUchiwakeCmt = dobjExcelCreate.UCHI_FOOTER_COMENT;
            }

            //左
            mitsumorishoExcelWkRetsu.footerL = editFooterPrt(dobjExcelCreate.UCHI_FOOTER_LEFT_INJI_KBN, dobjExcelCreate.UCHI_FOOTER_LEFT_DETAIL_KBN,
                                                            dobjExcelCreate.UCHI_FOOTER_LEFT_MONGON, uchiwakeInf, uchiwakeDetailKbnMin, meisaiInf, meisaiDetail, ref KasenFlg, syoriKbn);
            mitsumorishoExcelWkRetsu.lkasenFlg = KasenFlg;


            //中
            //社内管理帳票フォーマット選択の場合、中央に文言を印刷する
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.SYanaiKanriChohyo && dobjExcelCreate.UCHI_FOOTER_CENTER_INJI_KBN == (int)ClientConstant.FooterInjiKbn.Mongon && dobjExcelCreate.SHANAI_KANRI_CHOHYO_FLG)
            {
                // "&14" and "&\"font\"" are Excel header/footer codes that set a 14-point size and
                // a font name for the text that follows. UCHI_FOOTER_CENTER_MONGON must be
                // non-null here, since Trim is called on it.
                var word = "&14";
                if (dobjExcelCreate.FOOTER_FONT_KBN == (int)ClientConstant.FooterFontKbn.Gothic)
                {
                    word = word + "&\"" + Resource.Display.FNT_GOTHIC + "\"";
                }
                else
                {
                    word = word + "&\"" + Resource.Display.FNT_MINCHO + "\"";
                }
                word = word + dobjExcelCreate.UCHI_FOOTER_CENTER_MONGON.Trim();
                // The centre text goes straight to excelCreator's footer with null left and right
                // arguments, and footerC is set to null instead of carrying the text.
                excelCreator.Footer(null, word, null);
                mitsumorishoExcelWkRetsu.footerC = null;
            }
            else
            {
                mitsumorishoExcelWkRetsu.footerC = editFooterPrt(dobjExcelCreate.UCHI_FOOTER_CENTER_INJI_KBN, dobjExcelCreate.UCHI_FOOTER_CENTER_DETAIL_KBN,
                                                            dobjExcelCreate.UCHI_FOOTER_CENTER_MONGON, uchiwakeInf, uchiwakeDetailKbnMin, meisaiInf, meisaiDetail, ref KasenFlg, syoriKbn);
            }
            mitsumorishoExcelWkRetsu.ckasenFlg = KasenFlg;


            //右
            mitsumorishoExcelWkRetsu.footerR = editFooterPrt(dobjExcelCreate.UCHI_FOOTER_RIGHT_INJI_KBN, dobjExcelCreate.UCHI_FOOTER_RIGHT_DETAIL_KBN,
                                                            dobjExcelCreate.UCHI_FOOTER_RIGHT_MONGON, uchiwakeInf, uchiwakeDetailKbnMin, meisaiInf, meisaiDetail, ref KasenFlg, syoriKbn);
            mitsumorishoExcelWkRetsu.rkasenFlg = KasenFlg;


            //データ編集区分
            mitsumorishoExcelWkRetsu.henshuDataKbn = 2;
        }

        //指定位置にフッターを出力
        private string editFooterPrt(int? prtItemKbn
                                    , int? detailKbn
                                    , string detailWord
                                    , UdtDatateikyoUchiwakeInfRet uchiwakeInf
                                    , UdtDatateikyoUchiwakeDetailRet uchiwakeDetail
                                    , UdtDatateikyoMeisaiInfRet meisaiInf
                                    , UdtDatateikyoMeisaiDetailRet meisaiDetail
                                    , ref bool KasenFlg, int syoriKbn)
        {
            // Returns the footer text for one position. A null kind, InJiKbn.Non, or a KosyuNm
            // request without detailKbn gives empty text. KosyuNm and PageNo are delegated, and
            // any other kind prints detailWord, or empty text when that is null. KasenFlg can only
            // become true through getPageKigo.
            string output = string.Empty;
            KasenFlg = false;
            if (prtItemKbn == null)
            {
                return output;
            }
            if ((detailKbn == null) && (prtItemKbn == (int)ClientConstant.InJiKbn.KosyuNm))
            {
                return output;
            }

            if (prtItemKbn == (int)ClientConstant.InJiKbn.Non)
            {
                return string.Empty;
            }

            if (prtItemKbn == (int)ClientConstant.InJiKbn.KosyuNm)
            {
                // getKosyuNm returns null when UCHIWAKE_NO_PATH is null, so this position's text
                // can be null rather than empty.
                output = getKosyuNm(detailKbn, detailWord, uchiwakeInf, uchiwakeDetail, meisaiInf, meisaiDetail, syoriKbn);
                return output;
            }

            if (prtItemKbn == (int)ClientConstant.InJiKbn.PageNo)
            {
                string koshuNm = null;
                output = getPageKigo(detailKbn, detailWord, uchiwakeInf, uchiwakeDetail, meisaiDetail, syoriKbn,
                                    ref KasenFlg, ref koshuNm);
                return output;
            }
            else
            {
                if (detailWord != null)
                {
                    output = detailWord;
                }
            }
            return output;
        }

        /// <summary>
        /// 工種名の取得
        /// </summary>
        private string getKosyuNm(int? detailKbn
                                , string detailWord
                                , UdtDatateikyoUchiwakeInfRet uchiwakeInf
                                , UdtDatateikyoUchiwakeDetailRet uchiwakeDetail
                                , UdtDatateikyoMeisaiInfRet meisaiInf
                                , UdtDatateikyoMeisaiDetailRet MeisaiDetail
                                , int syoriKbn)
        {

            // Builds a process name from up to three levels of the combined number path, joined by
            // full-width spaces. detailKbn picks the levels: 1 first, 2 first and second, 3 first
            // and last, 4 second, 5 second and last, 6 last, 7 all three.
            string KosyuNm = null;
            string oya_kaiso = string.Empty;
            string kaiso = string.Empty;
            string mei_ko_no = string.Empty;
            // Returns null, not empty, when there is no breakdown path, and leaves the tracking
            // state below untouched.
            if (uchiwakeInf.UCHIWAKE_NO_PATH == null)
            {
                return KosyuNm;
            }

            // Both paths are split on '/', dropping empty pieces, and joined in order; for
            // example, "/10/20/" and "/30" give 10, 20, 30.
            var uchiwakeNoPath = uchiwakeInf.UCHIWAKE_NO_PATH.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (meisaiInf.MEISAI_NO_PATH != null)
            {
                var kosyuPath = new List<string>(uchiwakeNoPath);
                kosyuPath.AddRange(meisaiInf.MEISAI_NO_PATH.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
                uchiwakeNoPath = kosyuPath.ToArray();
            }

            switch (detailKbn)
            {
                case 1:
                case 2:
                case 3:
                case 7:
                    // An empty path returns an empty string before the tracking block runs. A
                    // segment that does not parse as a number leaves its level empty.
                    if (uchiwakeNoPath.Count() < 1)
                    {
                        return string.Empty;
                    }
                    long oya_kaisoNo;
                    if (Int64.TryParse(uchiwakeNoPath[0], out oya_kaisoNo))
                    {
                        // The third argument passed to get1st2ndKaisoKosyuNm is 0 for the first
                        // segment, 1 for the second, and syoriKbn for the last.
                        oya_kaiso = get1st2ndKaisoKosyuNm(meisaiInf, oya_kaisoNo, 0);
                    }
                    break;
            }

            switch (detailKbn)
            {
                case 2:
                case 4:
                case 5:
                case 7:
                    if (uchiwakeNoPath.Count() >= 2)
                    {
                        Int64 kaisoNo;
                        if (Int64.TryParse(uchiwakeNoPath[1], out kaisoNo))
                        {
                            kaiso = get1st2ndKaisoKosyuNm(meisaiInf, kaisoNo, 1);
                        }
                    }
                    break;
            }

            switch (detailKbn)
            {
                case 3:
                case 5:
                case 6:
                case 7:
                    // Kinds 5 and 7 need at least two segments, so their last segment is never the
                    // first one. Kinds 3 and 6 accept a single segment.
                    if ((((detailKbn == 5) || (detailKbn == 7)) && (uchiwakeNoPath.Count() > 1))
                        || (((detailKbn == 3) || (detailKbn == 6)) && (uchiwakeNoPath.Count() > 0)))
                    {
                        Int64 Kaiso_no;
                        if (Int64.TryParse(uchiwakeNoPath[uchiwakeNoPath.Count() - 1], out Kaiso_no))
                        {
                            mei_ko_no = get1st2ndKaisoKosyuNm(meisaiInf, Kaiso_no, syoriKbn);
                        }
                    }
                    break;
            }

            if ((oya_kaiso == mei_ko_no) || (kaiso == mei_ko_no))
            {
                mei_ko_no = string.Empty;
            }
            KosyuNm = (oya_kaiso + "　" + kaiso + "　" + mei_ko_no).Trim();

            // Under this option code, the path is compared with the one from the previous call,
            // cut to its first segment for kind 1 or its first two for kinds 2 and 4 (other kinds
            // compare it whole). koshuCnt goes back to 0 when that path or the name changes, or
            // when there is no previous call. For example, path 10, 20, 30 with kind 2 is compared
            // as 10, 20.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.SYanaiKanriChohyo)
            {
                var geak2 = new List<string>(uchiwakeNoPath);
                switch (detailKbn)
                {
                    case 1:
                        if (geak2.Count >= 2)
                        {
                            geak2.RemoveRange(1, geak2.Count - 1);
                        }
                        break;
                    case 2:
                    case 4:
                        if (geak2.Count >= 3)
                        {
                            geak2.RemoveRange(2, geak2.Count - 2);
                        }
                        break;
                }

                if (pastList == null || pastKoshuNm == null || !geak2.SequenceEqual(pastList) || KosyuNm != pastKoshuNm)
                {
                    koshuCnt = 0;
                }
                // pastList and pastKoshuNm persist as fields, so the next call compares against
                // this one.
                pastList = geak2;
                pastKoshuNm = KosyuNm;

            }
            return KosyuNm;
        }
    }
}
