/*
 * Builds the text and numeric values for each cell of a detail row in the estimate export:
 * building name, item name, remarks, quantity, unit, unit price and amount, plus a setter that
 * fills a work-row record. Each getter takes the current row and, for names, remarks and units, a
 * comparison record B. It returns an object whose mojiData keeps the derived value, whose mojiEdit
 * holds the text to print, and whose su holds the number where one applies. The settings in
 * dobjExcelCreate and bukenSetei, along with App.Current.OptionCode, control several things:
 * indenting for composed output, ditto marks when a value equals the comparison value, truncation
 * to a configured width, and PDF-specific formatting. getMeisaiTanka and getMeisaiKg share rows of
 * MEISAI_KIN_UCHI_KBN 9, and MEI_KGTAISHOGAI_NM_INJI_KBN picks which of their two columns shows
 * KINGAKU_TAISHOGAI_NM.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// H040見積書作成のExcelファイル出力処理の定義を行います。
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// 建物名取得
        /// </summary>
        /// <param name="meisaiInf">UdtDatateikyoMeisaiInfRet</param>
        /// <param name="meisaiInfB">UdtDatateikyoMeisaiInfRet</param>
        /// <param name="composeFlag">合成フラグ</param>
        /// <param name="indentCount">インデント回数</param>
        /// <returns>DObjMitsumorishoTanitsuData</returns>
        private DObjMitsumorishoTanitsuData getBuiNm(UdtDatateikyoMeisaiInfRet meisaiInf,
                                                     UdtDatateikyoMeisaiInfRet meisaiInfB,
                                                     bool composeFlag,
                                                     int indentCount)
        {
            string meisho;  // 建物名称
            string mishoB;  // 建物名称版
            string indent = string.Empty;

            // Each indent level adds two full-width spaces, so indentCount 2 gives four. With
            // composeFlag the name below gets two more, six in all; without composeFlag the indent
            // is not used.
            for (int i = 0; i < indentCount; i++)
            {
                indent += "　　";
            }

            DObjMitsumorishoTanitsuData retDobjBui = new DObjMitsumorishoTanitsuData();
            mishoB = meisaiInfB.BUI_NM;
            // The comparison name gets the same prefix as the current one, so equal names still
            // compare equal in the ditto checks below. A null name stays null.
            if (composeFlag && mishoB != null)
            {
                mishoB = indent + "　　" + mishoB;
            }
            meisho = meisaiInf.BUI_NM;
            if (composeFlag && meisho != null)
            {
                meisho = indent + "　　" + meisho;
            }
            // mojiData always keeps the name with any prefix, while mojiEdit holds what is printed
            // after the ditto setting is applied.
            retDobjBui.mojiData = meisho;
            // Setting 0 prints the name as is. Any value other than 0, 1 or 2 leaves mojiEdit
            // unassigned on the returned object.
            if (dobjExcelCreate.MEI_BUI_DOJYOHYOGEN_KBN == 0)
            {
                retDobjBui.mojiEdit = meisho;
            }
            else if (dobjExcelCreate.MEI_BUI_DOJYOHYOGEN_KBN == 1)
            {
                // Only a non-empty name equal to the comparison name counts as a repeat, so a null
                // or empty name never becomes a ditto mark.
                if (meisho != null && meisho != string.Empty && meisho == mishoB)
                {
                    retDobjBui.mojiEdit = Values.DITTO_SUPE1;
                }
                else
                {
                    retDobjBui.mojiEdit = meisho;
                }
            }
            else if (dobjExcelCreate.MEI_BUI_DOJYOHYOGEN_KBN == 2)
            {
                if (meisho != null && meisho != string.Empty && meisho == mishoB)
                {
                    // Under setting 2 a repeated name yields null instead of an object, so callers
                    // receive null rather than a value to print.
                    retDobjBui = null;
                }
                else
                {
                    retDobjBui.mojiEdit = meisho;
                }
            }
            
            return retDobjBui;
        }

        /// <summary>
        /// 名称の取得を行います。
        /// </summary>
        /// <param name="meisaiInf"></param>
        /// <param name="meisaiInfB"></param>
        /// <param name="meisaiDetailKbn"></param>
        /// <param name="meisaiDetailKbnB"></param>
        /// <param name="composeFlag"></param>
        /// <param name="injiIshikiKbn"></param>
        /// <param name="indentCount"></param>
        /// <returns></returns>
        private DObjMitsumorishoTanitsuData getMeisaiNm(UdtDatateikyoMeisaiInfRet meisaiInf,
                                                        UdtDatateikyoMeisaiInfRet meisaiInfB,
                                                        UdtDatateikyoMeisaiDetailRet meisaiDetailKbn,
                                                        UdtDatateikyoMeisaiDetailRet meisaiDetailKbnB,
                                                        bool composeFlag,
                                                        int? injiIshikiKbn,
                                                        int indentCount)
        {
            string meisho;  // 明細名称
            string mishoB;  // 明細名称版
            string indent = string.Empty;

            for (int i = 0; i < indentCount; i++)
            {
                indent += "　　";
            }

            DObjMitsumorishoTanitsuData retDobjMei = new DObjMitsumorishoTanitsuData();

            // 区分によって値を編集する
            switch (meisaiInfB.MEISAI_ZOKUSEI_KBN)
            {
                // Both names are derived by the same rules: kind 2 gives an empty name, kind 4
                // takes KEI_NM from the info record, and any other kind takes MEISAI_NM from the
                // detail record. Keep the two switches in step, because the ditto check compares
                // their results directly.
                case 2:     // 工種
                    mishoB = string.Empty;
                    break;

                case 4:     // 計
                    mishoB = meisaiInfB.KEI_NM;
                    break;

                default:    // 上記以外
                    mishoB = meisaiDetailKbnB.MEISAI_NM;

                    if (composeFlag)
                    {
                        // With composeFlag the name goes to addCharaCrlfStr with two prefixes
                        // built from the indent. At indentCount 1 these are three full-width
                        // spaces plus '・', and four full-width spaces.
                        mishoB = addCharaCrlfStr(new List<string> { indent + "　・", indent + "　　" },
                                                 meisaiDetailKbnB.MEISAI_NM);
                    }
                    else if (injiIshikiKbn == 2)
                    {
                        mishoB = addCharaCrlfStr("　", mishoB);
                    }
                    else if (!string.IsNullOrEmpty(mishoB))
                    {
                        // Otherwise CRLF line breaks become LF, which the ditto check and the
                        // non-composed truncation below look for.
                        mishoB = mishoB.Replace("\r\n", "\n");
                    }
                    break;
            }
            // 区分によって値を編集する
            switch (meisaiInf.MEISAI_ZOKUSEI_KBN)
            {
                case 2:     // 工種
                    meisho = string.Empty;
                    break;

                case 4:     // 計
                    meisho = meisaiInf.KEI_NM;
                    break;

                default:    // 上記以外
                    meisho = meisaiDetailKbn.MEISAI_NM;

                    if (composeFlag)
                    {
                        meisho = addCharaCrlfStr(new List<string> { indent + "　・", indent + "　　" },
                                                 meisaiDetailKbn.MEISAI_NM);
                    }
                    // 式出力区分の値が2「見積書形式で出力」の場合
                    else if (injiIshikiKbn == 2)
                    {
                        meisho = addCharaCrlfStr("　", meisho);
                    }
                    else if (!string.IsNullOrEmpty(meisho))
                    {
                        meisho = meisho.Replace("\r\n", "\n");
                    }
                    break;
            }

            // mojiData keeps the derived name before any ditto mark replaces the printed text.
            retDobjMei.mojiData = meisho;

            // 明細名称の同上表現区分
            if (dobjExcelCreate.MEI_NM_DOJYOHYOGEN_KBN == 1)
            {
                // A repeat needs a non-empty name equal to the comparison name. When the name
                // spans several lines, a line break is placed before the ditto mark.
                if (meisho != string.Empty && meisho != null && meisho == mishoB)
                {
                    // 名称に改行があるか調べる
                    if (meisho.IndexOf("\n") == -1)
                    {
                        retDobjMei.mojiEdit = Values.DITTO_SUPE;
                    }
                    else
                    {
                        retDobjMei.mojiEdit = "\n"
                                            + Values.DITTO_SUPE;
                    }

                }
                else
                {
                    retDobjMei.mojiEdit = meisho;
                }
            }
            else
            {
                // Any ditto setting other than 1 prints the name unchanged.
                retDobjMei.mojiEdit = meisho;

            }

            //明細データ変更前が空ではなく、変更後が空ではない
            //かつオプションがFKKBC22以外は以下の処理を行う。
            if (!string.IsNullOrEmpty(retDobjMei.mojiData)
                && !string.IsNullOrEmpty(retDobjMei.mojiEdit)
                && App.Current.OptionCode != ClientConstant.OPT_CODE.FKKBC22)
            {

                // 名称全角
                if (bukenSetei.MEISHO_MOJISU_KBN == 20)
                {
                    // Truncation runs only when both texts are non-empty and the option code is
                    // not FKKBC22. Under width setting 20, each line is cut to the first piece
                    // CommonUtility.SplitString returns and gets two full-width spaces in front.
                    int splitByte = indentCount * 2 + 20;
                    string indent2 = "　　";
                    string strSpace;

                    // The width actually used is set here. With composeFlag and indentCount 1 it
                    // is 20 + 2 + 4 = 26, and lines are split on CRLF. Without composeFlag the
                    // width is 20 and lines are split on LF.
                    if (composeFlag)
                    {
                        splitByte = 20 + indentCount * 2 + 4;
                        strSpace = "\r\n";
                    }
                    else
                    {
                        splitByte = 20;
                        strSpace = "\n";
                    }
                    // Regex.Split with a plain CRLF or LF pattern splits on that text literally. A
                    // line for which SplitString yields nothing becomes just the two-space prefix,
                    // and the lines are rejoined with the same separator.
                    retDobjMei.mojiEdit = string.Join(strSpace,
                                                        Regex.Split(retDobjMei.mojiEdit, strSpace)
                                                            .Select(x => indent2
                                                                       + ((CommonUtility.SplitString(x, splitByte)
                                                                              .FirstOrDefault()) ?? string.Empty)));
                    // mojiData is cut the same way, so the stored text matches the printed text
                    // whenever no ditto mark was used.
                    retDobjMei.mojiData = string.Join(strSpace,
                                                        Regex.Split(retDobjMei.mojiData, strSpace)
                                                            .Select(x => indent2
                                                                       + ((CommonUtility.SplitString(x, splitByte)
                                                                               .FirstOrDefault()) ?? string.Empty)));
                }
                // 名称全角
                else if (bukenSetei.MEISHO_MOJISU_KBN != null
                         && bukenSetei.MEISHO_MOJISU_KBN != 64)
                {
                    // Any other non-null width except 64 truncates without the two-space prefix. A
                    // null width or 64 skips truncation entirely.
                    int splitByte = indentCount * 2 + (int)this.bukenSetei.MEISHO_MOJISU_KBN;
                    string strSpace;

                    // With composeFlag the width grows by four per indent level plus four, so
                    // width 32 at indentCount 2 gives 32 + 8 + 4 = 44. Without composeFlag the
                    // width is the setting itself.
                    if (composeFlag)
                    {
                        splitByte = (int)bukenSetei.MEISHO_MOJISU_KBN + indentCount * 4 + 4;
                        strSpace = "\r\n";
                    }
                    else
                    {
                        splitByte = (int)bukenSetei.MEISHO_MOJISU_KBN;
                        strSpace = "\n";
                    }
                    retDobjMei.mojiEdit = string.Join(strSpace,
                                                      Regex.Split(retDobjMei.mojiEdit, strSpace)
                                                            .Select(x => CommonUtility.SplitString(x, splitByte)
                                                                                       .FirstOrDefault() ?? string.Empty));
                    retDobjMei.mojiData = string.Join(strSpace,
                                                      Regex.Split(retDobjMei.mojiData, strSpace)
                                                            .Select(x => CommonUtility.SplitString(x, splitByte)
                                                                                       .FirstOrDefault() ?? string.Empty));
                }
            }
            return retDobjMei;
        }

        /// <summary>
        /// 明細摘要の取得を行います。
        /// </summary>
        /// <param name="meisaikeTekiyo"></param>
        /// <param name="meisaikeTekiyoKbnB"></param>
        /// <param name="composeFlag"></param>
        /// <param name="indentCount"></param>
        /// <param name="excelWkRetsu"></param>
        /// <returns></returns>
        private DObjMitsumorishoHoseiData getMeisaikeTekiyo(IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyo,
                                                            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyoKbnB,
                                                            bool composeFlag,
                                                            int indentCount,
                                                            DObjMitsumorishoExcelWkRetsu excelWkRetsu)
        {
            // mojiEditFlg serves two purposes: it marks a ditto entry during the ditto pass and a
            // cut entry during truncation. At the end it decides whether mojiData is overwritten.
            bool mojiEditFlg = false;
            string edit;
            List<string> tekiyoB = new List<string>();
            string indent = string.Empty;

            // The indent is built only when composeFlag is set, since the indent is only used
            // then.
            if (composeFlag)
            {
                for (int i = 0; i < indentCount; i++)
                {
                    indent += "　　";
                }
            }

            // 戻り値
            DObjMitsumorishoHoseiData retDobjMei = new DObjMitsumorishoHoseiData();

            // The comparison remarks are copied to a list so they can be read by index and from
            // the end.
            foreach (UdtDatateikyoMeisaiTekiyoRet meisaiTekiyo in meisaikeTekiyoKbnB)
            {
                tekiyoB.Add(meisaiTekiyo.TEKIYO_NM);
            }

            // mojiData and mojiEdit must already be lists on a new DObjMitsumorishoHoseiData,
            // because entries are added to them without creating them here.
            foreach (UdtDatateikyoMeisaiTekiyoRet meisaiTekiyo in meisaikeTekiyo)
            {
                retDobjMei.mojiData.Add(meisaiTekiyo.TEKIYO_NM);
            }

            // 明細摘要の同上表現区分
            if (dobjExcelCreate.MEI_TEKIYO_DOJYOHYOGEN_KBN == 1)
            {
                // Under ditto setting 1 each entry is checked in turn. When
                // excelWkRetsu.buiNmSetFlg is false, the first entry is compared with the last
                // comparison remark and each later entry with the entry before it. For example,
                // current ['X','X','Y'] after a comparison list ending in 'X' prints [ditto,
                // ditto, 'Y'].
                for (int i = 0; i < retDobjMei.mojiData.Count(); i++)
                {
                    mojiEditFlg = false;

                    //１行目
                    if (i == 0)
                    {
                        // When buiNmSetFlg is true and both lists have the same length, the whole
                        // lists are compared position by position. A match at position 0 appends a
                        // line break, and a match at a later position appends a ditto mark and
                        // sets the flag. Lists of different length add nothing here.
                        if (excelWkRetsu.buiNmSetFlg == true)
                        {
                            if (retDobjMei.mojiData.Count == tekiyoB.Count)
                            {
                                for (int j = 0; j < tekiyoB.Count; j++)
                                {
                                    //前回値と今回値が同じであれば、同上かを判断する
                                    if (tekiyoB.Count() > 0 && retDobjMei.mojiData[j] == tekiyoB[j] && retDobjMei.mojiData[j] != string.Empty && retDobjMei.mojiData[j] != null && j == 0)
                                    {
                                        retDobjMei.mojiEdit.Add("\n");
                                    }
                                    else if (tekiyoB.Count() > 0 && retDobjMei.mojiData[j] == tekiyoB[j] && retDobjMei.mojiData[j] != string.Empty && retDobjMei.mojiData[j] != null)
                                    {
                                        retDobjMei.mojiEdit.Add(Values.DITTO_SUPE);
                                        mojiEditFlg = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (tekiyoB.Count() > 0 && retDobjMei.mojiData[i] == tekiyoB.Last() && retDobjMei.mojiData[i] != string.Empty && retDobjMei.mojiData[i] != null)
                            {
                                retDobjMei.mojiEdit.Add(Values.DITTO_SUPE);
                                mojiEditFlg = true;
                            }
                        }
                    }
                    else
                    {
                        if (excelWkRetsu.buiNmSetFlg == true)
                        {
                            // The same whole-list comparison is repeated for every later entry
                            // while buiNmSetFlg is true.
                            if (tekiyoB.Count() > 0)
                            {
                                if (retDobjMei.mojiData.Count == tekiyoB.Count)
                                {
                                    for (int j = 0; j < tekiyoB.Count; j++)
                                    {
                                        //前回値と今回値が同じであれば、同上かを判断する
                                        if (tekiyoB.Count() > 0 && retDobjMei.mojiData[j] == tekiyoB[j] && retDobjMei.mojiData[j] != string.Empty && retDobjMei.mojiData[j] != null && j == 0)
                                        {
                                            retDobjMei.mojiEdit.Add("\n");
                                        }
                                        else if (tekiyoB.Count() > 0 && retDobjMei.mojiData[j] == tekiyoB[j] && retDobjMei.mojiData[j] != string.Empty && retDobjMei.mojiData[j] != null)
                                        {
                                            retDobjMei.mojiEdit.Add(Values.DITTO_SUPE);
                                            mojiEditFlg = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Within the current list, equal neighbours print a ditto mark from
                            // the second one on. Null or empty entries are never marked.
                            if (retDobjMei.mojiData[i - 1] == retDobjMei.mojiData[i] && retDobjMei.mojiData[i] != string.Empty && retDobjMei.mojiData[i] != null)
                            {
                                retDobjMei.mojiEdit.Add(Values.DITTO_SUPE);
                                mojiEditFlg = true;
                            }
                        }
                    }


                    //同上以外の場合、値を格納する
                    if (!mojiEditFlg)
                    {
                        // Entries not marked as ditto print their own text, with the indent plus
                        // two full-width spaces when composeFlag is set.
                        edit = retDobjMei.mojiData[i];
                        if (composeFlag)
                        {
                            edit = indent + "　　" + edit;
                        }
                        retDobjMei.mojiEdit.Add(edit);
                    }
                }
            }
            else
            {
                // Without ditto setting 1, every entry is printed as is, prefixed only when
                // composeFlag is set.
                for (int i = 0; i < retDobjMei.mojiData.Count(); i++)
                {
                    edit = retDobjMei.mojiData[i];
                    if (composeFlag)
                    {
                        edit = indent + "　　" + edit;
                    }
                    retDobjMei.mojiEdit.Add(edit);
                }
            }

            // 明細摘要名称全角のサイズで出力
            if (retDobjMei.mojiEdit != null
                && retDobjMei.mojiEdit.Count > 0
                && bukenSetei.TEKIYO_MOJISU_KBN != null
                && bukenSetei.TEKIYO_MOJISU_KBN != 64)
            {
                // Width example: setting 30 with composeFlag at indentCount 1 gives 30 + 4 + 4 =
                // 38. A null setting or 64 skips this step.
                int splitByte = this.bukenSetei.TEKIYO_MOJISU_KBN.Value;
                if (composeFlag)
                {
                    splitByte = bukenSetei.TEKIYO_MOJISU_KBN.Value + indentCount * 4 + 4;
                }

                for (int i = 0; i < retDobjMei.mojiEdit.Count(); i++)
                {
                    if (!string.IsNullOrEmpty(retDobjMei.mojiEdit[i]))
                    {
                        // Only the first piece is kept, and more than one piece means the text was
                        // cut, which sets mojiEditFlg. The flag is not cleared before this loop,
                        // so a ditto mark set on the last entry above also leads to the
                        // replacement below.
                        List<string> mojiEditSpritStr = CommonUtility.SplitString(retDobjMei.mojiEdit[i], splitByte);
                        if (mojiEditSpritStr.Count > 1)
                        {
                            mojiEditFlg = true;
                        }
                        retDobjMei.mojiEdit[i] = mojiEditSpritStr.FirstOrDefault();
                    }
                }
            }

            // 合成時または名称を切り詰めた場合、格納した値を編集後の値で置き換える
            if (composeFlag || mojiEditFlg)
            {
                // mojiData then becomes a copy of the printed values, so from here on it holds the
                // indented or cut text.
                retDobjMei.mojiData.Clear();
                retDobjMei.mojiData.AddRange(retDobjMei.mojiEdit);
            }

            return retDobjMei;
        }

        /// <summary>
        /// 数量の取得を行います。
        /// </summary>
        /// <param name="meisaiDetailKbn"></param>
        /// <returns></returns>
        private DObjMitsumorishoTanitsuData getMeisaiSu(UdtDatateikyoMeisaiDetailRet meisaiDetailKbn)
        {
            // su and mojiEdit start cleared, so a row that matches no rule below prints nothing
            // for the quantity text.
            DObjMitsumorishoTanitsuData retDobjCltanistsu = new DObjMitsumorishoTanitsuData();
            //初期化
            retDobjCltanistsu.su = null;
            retDobjCltanistsu.mojiEdit = string.Empty;

            // 単位が"式"かつ数量が1の場合、一式と印字する
            if (dobjExcelCreate.MEI_TANIISSHIKI_INJI_FLG)
            {
                // TANI_NM is compared untrimmed here, so a unit such as ' 式' with a leading space
                // does not count as a one-lot row.
                if (meisaiDetailKbn.MEISAI_SU == 1
                    && meisaiDetailKbn.TANI_NM == "式")
                {
                    retDobjCltanistsu.mojiEdit = SU_ISSHIKI;
                }
            }

            // PDF出力区分がONの場合
            if (dobjExcelCreate.PdfFlag
                && App.Current.OptionCode != ClientConstant.OPT_CODE.FKKBC22)
            {
                // A quantity already shown as SU_ISSHIKI is not reformatted, so this check must
                // stay after the one above.
                if (meisaiDetailKbn.MEISAI_SU != null
                    && retDobjCltanistsu.mojiEdit != SU_ISSHIKI)
                {
                    // SHOSUIKA_ZERO_INJI_KBN gives the decimal places when it is set and non-zero.
                    // A null or 0 setting falls back to the row's own MEISAI_SU_SHOSU_KETA; for
                    // example, setting 0 with a row value of 2 passes 2.
                    int? shosuKeta = dobjExcelCreate.SHOSUIKA_ZERO_INJI_KBN;
                    if (shosuKeta == null || shosuKeta == 0)
                    {
                        shosuKeta = meisaiDetailKbn.MEISAI_SU_SHOSU_KETA;
                    }
                    retDobjCltanistsu.mojiEdit = cnvSuryoPdfFomat(meisaiDetailKbn.MEISAI_SU.Value,
                                                                  shosuKeta,
                                                                  dobjExcelCreate.SU_SHOSU_INJI_FLG);
                }
            }

            // su is always set from the row's own decimal places, independent of the PDF text
            // above.
            retDobjCltanistsu.su = cnvSyosuKeta(meisaiDetailKbn.MEISAI_SU, meisaiDetailKbn.MEISAI_SU_SHOSU_KETA);

            return retDobjCltanistsu;
        }

        /// <summary>
        /// 単位の取得を行います。
        /// </summary>
        /// <param name="meisaiDetail"></param>
        /// <param name="meisaiDetailB"></param>
        /// <returns></returns>
        private DObjMitsumorishoTanitsuData getMeisaiTani(UdtDatateikyoMeisaiDetailRet meisaiDetail, 
                                                          IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailB)
        {
            DObjMitsumorishoTanitsuData retDobjCltanistsu = new DObjMitsumorishoTanitsuData();

            //表示用単位を取得する
            //表示用単位は前後の半角空白を除去した値で判定を行う
            string tani = meisaiDetail.TANI_NM != null ? meisaiDetail.TANI_NM.Trim() : meisaiDetail.TANI_NM;
            string taniB = meisaiDetail.TANI_NM != null ? meisaiDetail.TANI_NM.Trim() : meisaiDetail.TANI_NM;

            //単位印刷フラグがOFFの場合、単位をブランクとします。
            if (!dobjExcelCreate.TANI_PRT_FLG)
            {
                taniB = string.Empty;
            }
            //単位一式印字フラグがON　かつ
            //単位が"式"　かつ　数量が1　の場合、単位をブランクとします。
            else if (dobjExcelCreate.MEI_TANIISSHIKI_INJI_FLG)
            {
                // When unit printing is on and the one-lot setting is on, a quantity of 1 with an
                // untrimmed unit of '式' blanks the printed unit. This matches getMeisaiSu, which
                // prints SU_ISSHIKI under the same condition.
                if (meisaiDetail.MEISAI_SU == 1
                    && meisaiDetail.TANI_NM == "式")
                {
                    taniB = string.Empty;
                }
            }

            // 明細単位の同上表現区分
            if (dobjExcelCreate.MEI_TANI_DOJYOHYOGEN_KBN == 1)
            {
                // The comparison is the first detail in meisaiDetailB with the same MOTO_TEI_KBN.
                // If none exists, no ditto mark is used.
                UdtDatateikyoMeisaiDetailRet tmpTani = meisaiDetailB.Where(X => X.MOTO_TEI_KBN == meisaiDetail.MOTO_TEI_KBN).FirstOrDefault();

                // The comparison unit is not trimmed while tani is, so ' m ' there does not match
                // 'm' here. A match with a non-blank unit sets the ditto mark even when unit
                // printing was turned off above.
                if (tmpTani != null && tmpTani.TANI_NM == tani)
                {
                    if ((tani ?? string.Empty).Trim() != string.Empty)
                    {
                        taniB = Values.DITTO;
                    }
                }
            }

            //明細単位に表示用単位を格納する
            retDobjCltanistsu.mojiData = tani;

            retDobjCltanistsu.mojiEdit = taniB;

            return retDobjCltanistsu;
        }

        /// <summary>
        /// 単価の取得を行います。
        /// </summary>
        /// <param name="meisaiDetailKbn"></param>
        /// <param name="meisaiInf"></param>
        /// <returns></returns>
        private DObjMitsumorishoTanitsuData getMeisaiTanka(UdtDatateikyoMeisaiDetailRet meisaiDetailKbn, UdtDatateikyoMeisaiInfRet meisaiInf)
        {
            DObjMitsumorishoTanitsuData retDobjCltanistsu = new DObjMitsumorishoTanitsuData();
            //初期化
            retDobjCltanistsu.su = null;
            retDobjCltanistsu.mojiEdit = string.Empty;

            //単価名称を設定したかどうか
            bool flg_tankaISSiki = false;

            // Rows of kind 9 show KINGAKU_TAISHOGAI_NM in this unit price column only when
            // MEI_KGTAISHOGAI_NM_INJI_KBN is 0; otherwise this column gets a single space.
            if (meisaiDetailKbn.MEISAI_KIN_UCHI_KBN == 9)
            {
                if (dobjExcelCreate.MEI_KGTAISHOGAI_NM_INJI_KBN == 0
                    && meisaiDetailKbn.KINGAKU_TAISHOGAI_NM != null)
                {
                    retDobjCltanistsu.mojiEdit = meisaiDetailKbn.KINGAKU_TAISHOGAI_NM;
                }
                else
                {
                    retDobjCltanistsu.mojiEdit = " ";
                }
            }
            else
            {
                // mojiEdit is still empty at this point, so this branch depends only on TANKA_NM
                // being set and the unit price being 0 or null. flg_tankaISSiki records that the
                // name was used, so the quantity-one rule below keeps it.
                if (retDobjCltanistsu.mojiEdit == string.Empty
                    && meisaiDetailKbn.TANKA_NM != null
                    && (meisaiDetailKbn.MEISAI_TN == 0
                       || meisaiDetailKbn.MEISAI_TN == null))
                {
                    retDobjCltanistsu.mojiEdit = meisaiDetailKbn.TANKA_NM;
                    flg_tankaISSiki = true;
                }

                // PDF出力区分がONの場合
                else if (dobjExcelCreate.PdfFlag == true &&
                    dobjExcelCreate.TANKA_KG_KUGIRI_INJI_FLG == true &&
                    meisaiDetailKbn.MEISAI_TN != null)
                {
                    // Otherwise a unit price is formatted only for PDF output with separator
                    // printing on. In every other case mojiEdit stays empty.
                    retDobjCltanistsu.mojiEdit = cnvGakuPdfFomat(meisaiDetailKbn.MEISAI_TN.Value);
                }
            }

            // su carries the raw unit price, which may be null, or 0 for rows of kind 9.
            if (meisaiDetailKbn.MEISAI_KIN_UCHI_KBN !=  9)
            {
                retDobjCltanistsu.su = meisaiDetailKbn.MEISAI_TN;
            }
            else
            {
                retDobjCltanistsu.su = 0 ;
            }

            // 明細数量が1のとき、単価をフラグによって印字するかの判定
            if (meisaiDetailKbn.MEISAI_SU == 1)
            {
                // For a quantity of 1 in PDF output, the unit price text becomes a single space
                // when the flag is true. The flag is the row's TANKA_INJI_FLG, or
                // retDefaultTANKA_INJI_FLG when that is null.
                if ((bool)(meisaiDetailKbn.TANKA_INJI_FLG ?? retDefaultTANKA_INJI_FLG()) &&
                    dobjExcelCreate.PdfFlag == true &&
                    !flg_tankaISSiki  )//すでに単価名称を設定していれば、空白にしない
                {
                    retDobjCltanistsu.mojiEdit = " ";
                }
            }
            // A text of exactly '0' from any branch above is printed as a single space.
            if (retDobjCltanistsu.mojiEdit == "0")
            {
                retDobjCltanistsu.mojiEdit = " ";
            }
            return retDobjCltanistsu;
        }


        /// <summary>
        /// 金額の取得を行います。
        /// </summary>
        /// <param name="meisaiDetailKbn"></param>
        /// <param name="meisaiInf"></param>
        /// <param name="injiIshikiKbn"></param>
        /// <param name="meiZeroInjiFlg"></param>
        /// <returns></returns>
        private DObjMitsumorishoTanitsuData getMeisaiKg(UdtDatateikyoMeisaiDetailRet meisaiDetailKbn,
                                                        UdtDatateikyoMeisaiInfRet meisaiInf,
                                                        int? injiIshikiKbn,
                                                        bool meiZeroInjiFlg)
        {
            DObjMitsumorishoTanitsuData retDobjCltanistsu = new DObjMitsumorishoTanitsuData();
            //初期化
            retDobjCltanistsu.su = null;
            retDobjCltanistsu.mojiEdit = string.Empty;

            string strKg;

            if (meisaiDetailKbn.MEISAI_KIN_UCHI_KBN == 9)
            {
                // Kind-9 rows show KINGAKU_TAISHOGAI_NM in the amount column only when
                // MEI_KGTAISHOGAI_NM_INJI_KBN is 1, which is the opposite of getMeisaiTanka.
                // Otherwise the column gets a single space.
                if (dobjExcelCreate.MEI_KGTAISHOGAI_NM_INJI_KBN == 1
                    && meisaiDetailKbn.KINGAKU_TAISHOGAI_NM != null)
                {
                    retDobjCltanistsu.mojiEdit = meisaiDetailKbn.KINGAKU_TAISHOGAI_NM;
                }
                else
                {
                    retDobjCltanistsu.mojiEdit = " ";
                }
            }
            else
            {
                // As in getMeisaiTanka, KG_NM replaces the amount when the amount is 0 or null.
                if (retDobjCltanistsu.mojiEdit == string.Empty
                    && meisaiDetailKbn.KG_NM != null
                    && (meisaiDetailKbn.MEISAI_KG == 0
                       || meisaiDetailKbn.MEISAI_KG == null))
                {
                    retDobjCltanistsu.mojiEdit = meisaiDetailKbn.KG_NM;
                }
                // 式出力区分が2の場合、金額を編集して出力する
                else if (injiIshikiKbn == 2
                         && meisaiDetailKbn.MEISAI_KG != null)
                {
                    // With output setting 2 the amount goes through convertDecimalItemMoji with
                    // MAINASU_HYOJI_KBN, 0 and meiZeroInjiFlg, then through PDF formatting when
                    // separator printing is on. MAINASU_HYOJI_KBN must have a value here, since
                    // .Value is read.
                    decimal ippanKg = meisaiDetailKbn.MEISAI_KG.Value;

                    strKg = convertDecimalItemMoji(ippanKg,
                                                   dobjExcelCreate.MAINASU_HYOJI_KBN.Value,
                                                   0,
                                                   meiZeroInjiFlg);

                    // PDF出力区分がONの場合
                    if (dobjExcelCreate.PdfFlag == true &&
                        dobjExcelCreate.TANKA_KG_KUGIRI_INJI_FLG == true)
                    {
                        retDobjCltanistsu.mojiEdit = cnvStrGakuPdfFomat(strKg);
                    }
                    else
                    {
                        retDobjCltanistsu.mojiEdit = strKg;
                    }
                }
                else if (dobjExcelCreate.PdfFlag == true &&
                    dobjExcelCreate.TANKA_KG_KUGIRI_INJI_FLG == true &&
                    meisaiDetailKbn.MEISAI_KG != null)
                {
                    retDobjCltanistsu.mojiEdit = cnvGakuPdfFomat(meisaiDetailKbn.MEISAI_KG.Value);
                    // Without meiZeroInjiFlg, a formatted amount of exactly '0' prints as a single
                    // space.
                    if ("0" == retDobjCltanistsu.mojiEdit && !meiZeroInjiFlg)
                    {
                        retDobjCltanistsu.mojiEdit = " ";
                    }
                }
            }

            // su holds the amount, or 0 when the amount is null. Kind-9 rows and output setting 2
            // get su 0; for example, MEISAI_KG 1500 with setting 2 gives su 0 while the text
            // carries the amount.
            if (meisaiDetailKbn.MEISAI_KIN_UCHI_KBN != 9
                && injiIshikiKbn != 2)
            {
                retDobjCltanistsu.su = meisaiDetailKbn.MEISAI_KG ?? 0;
            }
            else
            {
                retDobjCltanistsu.su = 0 ;
            }

            // 工種の場合、内訳ゼロ印字フラグによって置き換え
            if (meisaiInf.MEISAI_ZOKUSEI_KBN == 1
                && meiZeroInjiFlg)
            {
                // For info records of kind 1 with meiZeroInjiFlg set, a null amount prints as a
                // single space, and su becomes null instead of the 0 set above.
                if (meisaiDetailKbn.MEISAI_KG == null)
                {
                    retDobjCltanistsu.mojiEdit = " ";
                    retDobjCltanistsu.su = null;
                }
            }

            return retDobjCltanistsu;

        }

        /// <summary>
        /// 明細書ワークの情報をセットする。
        /// </summary>
        /// <param name="excelWkRetsu"></param>
        /// <param name="henshuDataKbn"></param>
        /// <param name="gyoSu"></param>
        /// <param name="meisaiDataKbn"></param>
        /// <param name="kaiPageFlg"></param>
        /// <param name="kaiSeetFlg"></param>
        /// <param name="pageClearFlg"></param>
        /// <param name="prtKintouwariKbn"></param>
        /// <returns></returns>
        private DObjMitsumorishoExcelWkRetsu setExcelWkRetsu(DObjMitsumorishoExcelWkRetsu excelWkRetsu,
                                                            int henshuDataKbn,
                                                            int gyoSu,
                                                            int meisaiDataKbn,
                                                            bool? kaiPageFlg,
                                                            bool? kaiSeetFlg,
                                                            bool? pageClearFlg,
                                                            int? prtKintouwariKbn)
        {
            // Overwrites the fields of the passed object in place and returns that same instance.
            // kaiPageFlg is stored in kaiPageHanteiFlg, and prtKintouwariKbn in
            // uchiwakeKintouwariKbn.
            excelWkRetsu.henshuDataKbn = henshuDataKbn;
            excelWkRetsu.gyoSu =  gyoSu;
            excelWkRetsu.meisaiDataKbn = meisaiDataKbn;
            excelWkRetsu.kaiPageHanteiFlg = kaiPageFlg;
            excelWkRetsu.kaiSeetFlg = kaiSeetFlg;
            excelWkRetsu.pageClearFlg = pageClearFlg;
            excelWkRetsu.uchiwakeKintouwariKbn = prtKintouwariKbn;
            return excelWkRetsu;
        }
    }
}
