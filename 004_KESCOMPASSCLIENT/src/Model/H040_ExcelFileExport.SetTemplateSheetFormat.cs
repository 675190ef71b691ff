/*
 * Lays out the heading and frame of one named template sheet in the Excel export. It selects the
 * sheet by name, writes column captions at the heading row, and hides, copies or resizes columns
 * depending on the option. It then sets fonts for the caption, title, footer and detail bands and
 * draws inner and outer borders. The steps branch on the application's OptionCode, on
 * dobjExcelCreate.TEMPLATE_KBN and on the kagami flag, and some branches return right after their
 * captions. Values written earlier in a call, such as HEADER_R_RETSU and FOOTER_R_RETSU, the
 * iGrpCellOnOff field and the unit-width fields, feed the later font and border steps.
 */
using System;
using System.Linq;
using System.Windows;
using JalvoRia.ExcelCreator;
using BRATEFEN.Utility;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// Formats one sheet. midashiRow plus offsetY gives the row that receives captions, and
        /// offsetY also shifts every other row computed below. kagami selects per-template row
        /// tables and the kagami font and footer rows. meiFmting is read only on the teldalix path,
        /// where it ends the method right after the footer is set.
        /// </summary>
        private void setTemplateSheetFormat(string targetSheetName, int midashiRow, bool kagami, int offsetY, bool meiFmting)
        {
            // Extra columns added to the frame's right edge. It stays 0 on kagami sheets;
            // otherwise it takes setGroupCodeSheet's result, possibly plus one, and is added into
            // headerR, to_p and rightRetsu.
            var KagamiFlg = 0;
            // User settings that supply the MODE2_PRINT_* flags; these decide which tellador
            // difference, tsubo tanka and comment columns are shown.
            var settings = K_ESCOMPASS_CLIENT.Properties.Settings.Default;
            // Option code of the running App; many of the layout choices below branch on it.
            var optionCode = ((App)Application.Current).OptionCode;

            //枠数を決める。
            int HeadNo;
            // HeadNo is the detail start row and MEISAI_SU the number of detail rows. Both feed
            // the font and border row ranges further down, each shifted by offsetY.
            int MEISAI_SU;
            if (!kagami)
            {
                // The explicit int casts throw InvalidOperationException if either nullable has no
                // value.
                HeadNo = (int)dobjExcelCreate.MEISAI_KAISHI_GYO;
                MEISAI_SU = (int)dobjExcelCreate.MEISAI_SOGYO_SU;
            }
            else
            {
                // Kagami sheets look both values up in tables indexed by TEMPLATE_KBN.
                // TEMPLATE_KBN must be a valid index into KAGAMI1_MEISAI_KAISHI_GYO and
                // KAGAMI1_MEISAI_SOGYO_SU, and the entries found there must have values.
                var templateKbn = (int)dobjExcelCreate.TEMPLATE_KBN;
                HeadNo = KAGAMI1_MEISAI_KAISHI_GYO[templateKbn].Value;
                MEISAI_SU = KAGAMI1_MEISAI_SOGYO_SU[templateKbn].Value;
            }

            //該当のシートIDに一旦飛ぶ
            for (int Loop = 0; Loop < excelCreator.SheetCount; Loop++)
            {
                // Activates the first sheet whose name matches. If none matches, SheetNo keeps its
                // previous value and all following writes go to whichever sheet is already active.
                if (excelCreator.SheetName2(Loop) == targetSheetName)
                {
                    excelCreator.SheetNo = Loop;
                    break;
                }
            }

            // 見出し行
            var midashiGyo = midashiRow + offsetY;

            //列セット
            if (optionCode == OPT_CODE.teldalix)
            {
                // Signed page offset shown in the footer. It starts at 0, which produces the plain
                // footer.
                int? tatePrintTargetCount = 0;
                string footer2Str = string.Format(Z006_LanranorCustomCommon.LANRANOR_PAGEFOOTER_STR, string.Empty);

                // With YOKOSHO_OUTPUT_FLG set, the offset becomes minus the number of
                // yokoshoChkInf entries, or -1 when the list is null or empty. For example, three
                // entries give -3.
                if (dobjExcelCreate.YOKOSHO_OUTPUT_FLG)
                {
                    if (dobjExcelCreate.yokoshoChkInf == null)
                    {
                        tatePrintTargetCount = -1;
                    }
                    else if (dobjExcelCreate.yokoshoChkInf.Count() > 0)
                    {
                        tatePrintTargetCount = -1 * dobjExcelCreate.yokoshoChkInf.Count();
                    }
                    else
                    {
                        tatePrintTargetCount = -1;
                    }
                }

                //印刷ページ指定
                if (dobjExcelCreate.PAGESHITEI_SENTO_INJI_FLG)
                {
                    // Adds PAGESHITEI_HENKO_PAGE minus one. Continuing the example, -3 with a page
                    // of 5 gives 1, which prints as "+1". A null PAGESHITEI_HENKO_PAGE makes the
                    // sum null; both comparisons below are then false and the plain footer is
                    // used.
                    tatePrintTargetCount = (tatePrintTargetCount + dobjExcelCreate.PAGESHITEI_HENKO_PAGE) - 1;
                }

                // A negative value carries its own minus sign through string.Format, so only
                // positive values get an explicit "+" prefix.
                if (tatePrintTargetCount < 0)
                {
                    footer2Str = string.Format(Z006_LanranorCustomCommon.LANRANOR_PAGEFOOTER_STR, tatePrintTargetCount);
                }
                else if (tatePrintTargetCount > 0)
                {
                    footer2Str = string.Format(Z006_LanranorCustomCommon.LANRANOR_PAGEFOOTER_STR, "+" + tatePrintTargetCount);
                }
                else
                {
                    //通常時
                    footer2Str = string.Format(Z006_LanranorCustomCommon.LANRANOR_PAGEFOOTER_STR, string.Empty);
                }
                // Passes null for the first two footer arguments and sets only the third.
                excelCreator.Footer(null, null, footer2Str);

                // For teldalix, kagami sheets and calls with meiFmting set stop here. They get no
                // captions, group merging, fonts or borders from this method.
                if (kagami)
                {
                    return;
                }

                if (meiFmting)
                {
                    return;
                }

                // Each RETSU_* value is a column index stored as text; int.Parse throws on null or
                // non-numeric values. Captions go to the heading row.
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_KIGO), midashiGyo).Str = dobjExcelCreate.MEISHO_RETSU_NM;
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_TEKIYO), midashiGyo).Str = dobjExcelCreate.TEKIYO_RETSU_NM;
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_SU), midashiGyo).Str = dobjExcelCreate.SU_RETSU_NM;
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_TANI), midashiGyo).Str = dobjExcelCreate.TANI_RETSU_NM;
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_TANKA), midashiGyo).Str = dobjExcelCreate.TN_RETSU_NM;
                {
                    // The amount caption is written only when KG_RETSU_NM is set. A suffix is
                    // chosen from RETSU_TUKATANI_INJI_KBN: null counts as 0, 1 selects YEN_TANI, 2
                    // selects DOLLAR_TANI, and any other value adds nothing.
                    if (dobjExcelCreate.KG_RETSU_NM != null)
                    {
                        string strTukatani;      //単位区分によって変わる
                        var tukatani = dobjExcelCreate.RETSU_TUKATANI_INJI_KBN ?? 0;
                        if (tukatani == 1)
                        {
                            strTukatani = YEN_TANI;
                        }
                        else if (tukatani == 2)
                        {
                            strTukatani = DOLLAR_TANI;
                        }
                        else
                        {
                            strTukatani = string.Empty;
                        }

                        excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_GAKU), midashiGyo).Str = dobjExcelCreate.KG_RETSU_NM + strTukatani;
                    }
                }

                // 備考列
                if (!dobjExcelCreate.SHANAI_KANRI_CHOHYO_FLG &&
                    (targetSheetName == K_ESCOMPASS_CLIENT.Resource.Files.SHEET_TEI_MIT_A4_TATE_24 ||
                     targetSheetName == K_ESCOMPASS_CLIENT.Resource.Files.SHEET_TEI_MIT_A4_TATE_25 ||
                     targetSheetName == K_ESCOMPASS_CLIENT.Resource.Files.SHEET_TEI_MIT_A4_TATE_26))
                {
                    // On the A4_TATE_24, 25 and 26 sheets with SHANAI_KANRI_CHOHYO_FLG off, column
                    // 7 is hidden by setting its width to 0. No BIKO caption is written in that
                    // case.
                    excelCreator.Pos(7, 0).ColWidth = 0;
                }
                else
                {
                    excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_BIKO), midashiGyo).Str = dobjExcelCreate.BIKO_RETSU_NM;
                }
            }
            else if (optionCode == OPT_CODE.alvelor && kagami &&
                (dobjExcelCreate.TEMPLATE_KBN == 6 || dobjExcelCreate.TEMPLATE_KBN == 7 || dobjExcelCreate.TEMPLATE_KBN == 8))
            {
                // alvelor kagami templates 6, 7 and 8 put captions on fixed row 18 at fixed
                // columns, some of them taken from the OPCD_10 constants. midashiRow and offsetY
                // are ignored here.
                excelCreator.Pos(int.Parse("1"), 18).Str = dobjExcelCreate.MEISHO_RETSU_NM;
                excelCreator.Pos(int.Parse("7"), 18).Str = COL_HEADINFO_KIKAKU_OPCD_10; //規格列
                excelCreator.Pos(int.Parse("11"), 18).Str = dobjExcelCreate.SU_RETSU_NM;
                excelCreator.Pos(int.Parse(COLUMN_INDEX_TANI_OPCD_10), 18).Str = dobjExcelCreate.TANI_RETSU_NM;
                excelCreator.Pos(int.Parse("15"), 18).Str = dobjExcelCreate.TN_RETSU_NM;
                {
                    // Uses the same suffix rule as above, but the amount caption goes to the
                    // COLUMN_INDEX_KINGAKU_OPCD_10 column on row 18.
                    if (dobjExcelCreate.KG_RETSU_NM != null)
                    {
                        string strTukatani; //単位区分によって変わる
                        var tukatani = dobjExcelCreate.RETSU_TUKATANI_INJI_KBN ?? 0;
                        if (tukatani == 1)
                        {
                            strTukatani = YEN_TANI;
                        }
                        else if (tukatani == 2)
                        {
                            strTukatani = DOLLAR_TANI;
                        }
                        else
                        {
                            strTukatani = string.Empty;
                        }

                        excelCreator.Pos(int.Parse(COLUMN_INDEX_KINGAKU_OPCD_10), 18).Str =
                            dobjExcelCreate.KG_RETSU_NM + strTukatani;
                    }

                    excelCreator.Pos(int.Parse(COLUMN_INDEX_BIKO_OPCD_10), 18).Str = dobjExcelCreate.BIKO_RETSU_NM;
                }
                // Returns right after the captions, so these sheets get no group merging, fonts or
                // borders from this method.
                return;
            }
            else if (optionCode == OPT_CODE.norrovik &&
                (dobjExcelCreate.TEMPLATE_KBN == 3
                || dobjExcelCreate.TEMPLATE_KBN == 6
                || dobjExcelCreate.TEMPLATE_KBN == 4
                || dobjExcelCreate.TEMPLATE_KBN == 5
                || (dobjExcelCreate.TEMPLATE_KBN == 1 && dentetsuFlg)))
            {
                //何もしない
            }
            else
            {
                // 名称列
                if (optionCode == OPT_CODE.林建設実行予算)
                {
                    // This is the default caption path. It is reached when none of the teldalix,
                    // alvelor-kagami or norrovik template conditions matched; for those norrovik
                    // templates the branch above writes no captions. One option code puts the name
                    // caption at RETSU_NM, and all others put it at RETSU_KIGO.
                    excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_NM), midashiGyo).Str = dobjExcelCreate.MEISHO_RETSU_NM;
                }
                else
                {
                    excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_KIGO), midashiGyo).Str = dobjExcelCreate.MEISHO_RETSU_NM;
                }

                // 摘要列
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_TEKIYO), midashiGyo).Str = dobjExcelCreate.TEKIYO_RETSU_NM;

                // 数量列
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_SU), midashiGyo).Str = dobjExcelCreate.SU_RETSU_NM;

                // 単位列
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_TANI), midashiGyo).Str = dobjExcelCreate.TANI_RETSU_NM;

                // 単価列
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_TANKA), midashiGyo).Str = dobjExcelCreate.TN_RETSU_NM;

                // 金額列
                {
                    // Uses the same amount-caption and suffix rule as the teldalix branch, written
                    // at the RETSU_GAKU column.
                    if (dobjExcelCreate.KG_RETSU_NM != null)
                    {
                        string strTukatani;      //単位区分によって変わる
                        var tukatani = dobjExcelCreate.RETSU_TUKATANI_INJI_KBN ?? 0;
                        if (tukatani == 1)
                        {
                            strTukatani = YEN_TANI;
                        }
                        else if (tukatani == 2)
                        {
                            strTukatani = DOLLAR_TANI;
                        }
                        else
                        {
                            strTukatani = string.Empty;
                        }

                        excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_GAKU), midashiGyo).Str = dobjExcelCreate.KG_RETSU_NM + strTukatani;
                    }
                }

                // 備考列
                excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_BIKO), midashiGyo).Str = dobjExcelCreate.BIKO_RETSU_NM;
            }

            // Group-code columns are handled only for non-kagami sheets. Kagami sheets reset the
            // shared iGrpCellOnOff field to 0, which the later yoko separator code reads.
            if (!kagami)
            {
                //グループ名結合
                iGrpCellOnOff = setGroupCodeSheet(midashiGyo);
                // setGroupCodeSheet's result updates the iGrpCellOnOff field and seeds KagamiFlg.
                // When the result is positive, one more column is added in two cases: yoko
                // templates 9, 11 or 12 with at least four details, and templates 10, 13 or
                // COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6. For example, a result of 1 on template 10
                // gives KagamiFlg 2.
                KagamiFlg = iGrpCellOnOff;
                if (iGrpCellOnOff > 0)
                {
                    if (dobjExcelCreate.TEMPLATE_KBN == 9 || dobjExcelCreate.TEMPLATE_KBN == 11 || dobjExcelCreate.TEMPLATE_KBN == 12)
                    {
                        if (dobjExcelCreate.printSeteiDetail.Count() >= 4)
                        {
                            KagamiFlg = (iGrpCellOnOff + 1);
                        }
                    }
                    else
                    {
                        if (dobjExcelCreate.TEMPLATE_KBN == 10 || dobjExcelCreate.TEMPLATE_KBN == 13 ||
                            dobjExcelCreate.TEMPLATE_KBN == COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6)
                        {
                            KagamiFlg = (iGrpCellOnOff + 1);
                        }
                    }
                }
            }
            else
            {
                iGrpCellOnOff = 0;
            }

            // Templates 9, 11 and 12 give each printSeteiDetail entry its own five-column block to
            // the right of the first. yokoTemplate switches that layout on for the rest of the
            // method.
            var yokoTemplate = dobjExcelCreate.TEMPLATE_KBN == 9 || dobjExcelCreate.TEMPLATE_KBN == 11 || dobjExcelCreate.TEMPLATE_KBN == 12;

            int iGETCol = 0;  //明細枠結合時のオフセット
            if (yokoTemplate)
            {
                // Number of extra five-column blocks. With three details it is 2, which widens the
                // right edge by 10 columns in headerR and to_p.
                iGETCol = dobjExcelCreate.printSeteiDetail.Count() - 1;
            }

            #region 社内管理

            if (yokoTemplate)
            {
                var detailIndex = 0;
                foreach (var detail in dobjExcelCreate.printSeteiDetail)
                {
                    // For teldalix on the SHEET_KAGAMI_UCHI_YOKO_SHANAI_KANRI sheet the loop exits
                    // at once, so no columns are copied and no titles are written.
                    if (optionCode == OPT_CODE.teldalix && targetSheetName == K_ESCOMPASS_CLIENT.Resource.Files.SHEET_KAGAMI_UCHI_YOKO_SHANAI_KANRI)
                    {
                        break;
                    }

                    // Each block starts 5 columns further right: detail 0 uses the template
                    // columns, and detail 2 is offset by 10.
                    var offset = 5 * detailIndex;
                    if (detailIndex > 0)
                    {
                        // For later blocks, ColumnCopy is called with each of the SU, TANI, TANKA,
                        // GAKU and BIKO columns and its position shifted by the block offset.
                        excelCreator.ColumnCopy(int.Parse(dobjExcelCreate.RETSU_SU), int.Parse(dobjExcelCreate.RETSU_SU) + offset);
                        excelCreator.ColumnCopy(int.Parse(dobjExcelCreate.RETSU_TANI), int.Parse(dobjExcelCreate.RETSU_TANI) + offset);
                        excelCreator.ColumnCopy(int.Parse(dobjExcelCreate.RETSU_TANKA), int.Parse(dobjExcelCreate.RETSU_TANKA) + offset);
                        excelCreator.ColumnCopy(int.Parse(dobjExcelCreate.RETSU_GAKU), int.Parse(dobjExcelCreate.RETSU_GAKU) + offset);
                        excelCreator.ColumnCopy(int.Parse(dobjExcelCreate.RETSU_BIKO), int.Parse(dobjExcelCreate.RETSU_BIKO) + offset);
                    }

                    // Writes the detail's SHANAIKANRI_CHOHYO_TITLE at the SHANAI_KANRI_YOKO_CHOHYO
                    // column plus offset. The option switch below may overwrite that same cell.
                    excelCreator.Pos(dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_RETSU.Value + offset,
                        dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_GYO.Value).Str = detail.SHANAIKANRI_CHOHYO_TITLE;

                    switch (optionCode)
                    {
                        case OPT_CODE.tellador:
                            // tellador with exactly two details and MODE2_PRINT_FLG_SAGAKU
                            // prefixes the title with mototeiNo[detailIndex + 1]. This reads
                            // indexes 1 and 2 of mototeiNo.
                            if (dobjExcelCreate.printSeteiDetail.Count() == 2 && settings.MODE2_PRINT_FLG_SAGAKU)
                            {
                                excelCreator.Pos(dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_RETSU.Value + offset,
                                    dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_GYO.Value).Str = mototeiNo[detailIndex + 1] + detail.SHANAIKANRI_CHOHYO_TITLE;
                            }
                            break;
                        case OPT_CODE.ralvimex:
                            // ralvimex with more than two details blanks the base title cell and
                            // writes the title two columns to the right. On
                            // SHEET_ZOUGEN_ASG_MEISAI with exactly two details, the title gets
                            // midashiAsg[detailIndex + 1] appended instead.
                            if (dobjExcelCreate.printSeteiDetail.Count() > 2)
                            {
                                excelCreator.Pos(dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_RETSU.Value + offset,
                                    dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_GYO.Value).Str = "";
                                excelCreator.Pos(dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_RETSU.Value + 2 + offset,
                                    dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_GYO.Value).Str = detail.SHANAIKANRI_CHOHYO_TITLE;
                            }
                            if (dobjExcelCreate.TemplateSheet == SHEET_ZOUGEN_ASG_MEISAI && dobjExcelCreate.printSeteiDetail.Count() == 2)
                            {
                                excelCreator.Pos(dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_RETSU.Value + offset,
                                    dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_GYO.Value).Str = detail.SHANAIKANRI_CHOHYO_TITLE + midashiAsg[detailIndex + 1];
                            }
                            break;
                    }

                    // With more than two details, each block's BIKO column is hidden, and blocks
                    // after the first also hide SU and TANI. Widths are set through a cell on the
                    // MEISAI_KAISHI_GYO row converted to A1 notation.
                    if (dobjExcelCreate.printSeteiDetail.Count() > 2)
                    {
                        excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(int.Parse(dobjExcelCreate.RETSU_BIKO) + offset,
                            dobjExcelCreate.MEISAI_KAISHI_GYO.Value))).ColWidth = 0;
                        if (detailIndex > 0)
                        {
                            excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(int.Parse(dobjExcelCreate.RETSU_SU) + offset,
                                dobjExcelCreate.MEISAI_KAISHI_GYO.Value))).ColWidth = 0;
                            excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(int.Parse(dobjExcelCreate.RETSU_TANI) + offset,
                                dobjExcelCreate.MEISAI_KAISHI_GYO.Value))).ColWidth = 0;
                        }

                        switch (optionCode)
                        {
                            case OPT_CODE.ralvimex:
                                // Draws a left line at the block's TANKA column from the title row
                                // down to row 20. ralvimex passes 6 as the fifth argument where
                                // the default passes 0, and tellador draws nothing here.
                                setBorderLine(new int?(int.Parse(dobjExcelCreate.RETSU_TANKA) + offset), new int?(dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_GYO.Value),
                                    new int?(int.Parse(dobjExcelCreate.RETSU_TANKA) + offset), new int?(20), new int?(6), BoxType.Left);
                                break;
                            case OPT_CODE.tellador:
                                break;
                            default:
                                setBorderLine(new int?(int.Parse(dobjExcelCreate.RETSU_TANKA) + offset), new int?(dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_GYO.Value),
                                    new int?(int.Parse(dobjExcelCreate.RETSU_TANKA) + offset), new int?(20), new int?(0), BoxType.Left);
                                // The right line at the GAKU column is skipped only when
                                // iGrpCellOnOff is 1 and this is the third or later block.
                                if (iGrpCellOnOff != 1 || detailIndex < 2)
                                {
                                    var gakuRetsu = int.Parse(dobjExcelCreate.RETSU_GAKU) + offset;
                                    setBorderLine(new int?(gakuRetsu), new int?(dobjExcelCreate.SHANAI_KANRI_YOKO_CHOHYO_GYO.Value),
                                        new int?(gakuRetsu), new int?(20), new int?(0), BoxType.Right);
                                }
                                break;
                        }

                        // Resolves "X1" to a point. When its column is non-negative, it becomes
                        // the header, footer and comment right column; otherwise all three become
                        // null. This runs for every block once there are more than two details.
                        var headerRPoint = ExcelUtility.Alphabet2Point("X1");
                        dobjExcelCreate.HEADER_R_RETSU = headerRPoint.X >= 0 ? headerRPoint.X : (int?)null;
                        dobjExcelCreate.FOOTER_R_RETSU = headerRPoint.X >= 0 ? headerRPoint.X : (int?)null;
                        dobjExcelCreate.UCHIWAKE_COMMENT_RETSU = headerRPoint.X >= 0 ? headerRPoint.X : (int?)null;
                    }

                    // ralvimex also hides every block's BIKO column when there are two or more
                    // details, which covers the two-detail case not reached by the more-than-two
                    // check above.
                    if (optionCode == OPT_CODE.ralvimex && dobjExcelCreate.printSeteiDetail.Count() > 1)
                    {
                        excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(int.Parse(dobjExcelCreate.RETSU_BIKO) + offset,
                            dobjExcelCreate.MEISAI_KAISHI_GYO.Value))).ColWidth = 0;
                    }

                    detailIndex++;
                }

                switch (optionCode)
                {
                    case OPT_CODE.tellador:
                    {
                        // tellador yoko sheets put the difference, comment 1 and comment 2
                        // captions at fixed columns 23, 24 and 25 of the heading row.
                        excelCreator.Pos(23, midashiGyo).Str = dobjExcelCreate.SAGAKU_RETSU_NM;

                        string strGensanSiki = string.Empty;

                        // 差額列ソート表示
                        if (settings.MODE2_PRINT_SAGAKU_GENZAN_ASC)
                        {
                            strGensanSiki = "① - ②";
                        }
                        else
                        {
                            strGensanSiki = "② - ①";
                        }

                        // Appends a second caption line showing the subtraction order: "① - ②"
                        // when MODE2_PRINT_SAGAKU_GENZAN_ASC is set, "② - ①" otherwise.
                        excelCreator.Pos(23, midashiGyo).Str = excelCreator.Pos(23, midashiGyo).Str + "\n" + strGensanSiki;

                        excelCreator.Pos(24, midashiGyo).Str = dobjExcelCreate.COMMENT_1_RETSU_NM;
                        excelCreator.Pos(25, midashiGyo).Str = dobjExcelCreate.COMMENT_2_RETSU_NM;

                        // pasteStart becomes the header, footer and comment right column;
                        // defaultPaste is its fallback. The detail-count switch hides unused
                        // columns: one detail hides 8–23, two hide 13–22 (plus 23 without
                        // MODE2_PRINT_FLG_SAGAKU), three hide 18–23, and four hide only 23.
                        var pasteStart = 0;
                        var defaultPaste = 0;
                        switch (dobjExcelCreate.printSeteiDetail.Count())
                        {
                            case 1:
                                excelCreator.Pos(23, 0).ColWidth = 0;
                                pasteStart = 7;
                                excelCreator.Pos(8, 0, 22, 0).ColWidth = 0;
                                defaultPaste = 26;
                                break;
                            case 2:
                                if (!settings.MODE2_PRINT_FLG_SAGAKU)
                                {
                                    excelCreator.Pos(23, 0).ColWidth = 0;
                                }
                                else if (judgeCollisionOfPageRangaiKeiAndUchiwakeshoComment() == true)
                                {
                                    pasteStart = 26;
                                }
                                else
                                {
                                    pasteStart = 23;
                                }
                                excelCreator.Pos(13, 0, 22, 0).ColWidth = 0;
                                defaultPaste = 12;
                                break;
                            case 3:
                                excelCreator.Pos(23, 0).ColWidth = 0;
                                excelCreator.Pos(18, 0, 22, 0).ColWidth = 0;
                                if (judgeCollisionOfPageRangaiKeiAndUchiwakeshoComment() == true)
                                {
                                    defaultPaste = 26;
                                }
                                else
                                {
                                    defaultPaste = 16;
                                }
                                break;
                            case 4:
                                excelCreator.Pos(23, 0).ColWidth = 0;
                                if (judgeCollisionOfPageRangaiKeiAndUchiwakeshoComment() == true)
                                {
                                    defaultPaste = 26;
                                }
                                else
                                {
                                    defaultPaste = 21;
                                }
                                break;
                        }

                        // Enabled comment columns override pasteStart in order: comment 2 (25)
                        // wins over comment 1 (24), and both win over anything set by the count
                        // switch. Disabled comment columns are hidden.
                        if (!settings.MODE2_PRINT_FLG_COMMENT1)
                        {
                            excelCreator.Pos(24, 0).ColWidth = 0;
                        }
                        else
                        {
                            pasteStart = 24;
                        }

                        if (!settings.MODE2_PRINT_FLG_COMMENT2)
                        {
                            excelCreator.Pos(25, 0).ColWidth = 0;
                        }
                        else
                        {
                            pasteStart = 25;
                        }

                        // defaultPaste applies only when nothing else set pasteStart. For example,
                        // three details with no comments and no collision give 16. A count outside
                        // 1–4 with no comments leaves the value at 0.
                        if (pasteStart == 0)
                        {
                            pasteStart = defaultPaste;
                        }

                        dobjExcelCreate.HEADER_R_RETSU = pasteStart;
                        dobjExcelCreate.FOOTER_R_RETSU = pasteStart;
                        dobjExcelCreate.UCHIWAKE_COMMENT_RETSU = pasteStart;

                        // A right border from row 2 to row 22 is drawn only when the right column
                        // is 23 or 24.
                        if (pasteStart == 23 || pasteStart == 24)
                        {
                            setBorderLine(new int?(pasteStart), new int?(2), new int?(pasteStart), new int?(22), new int?(0), BoxType.Right);
                        }

                        //印刷範囲を超えた時の行の高さ調整
                        var printableWidth = 143.5;
                        // Sums the widths of columns 0–25 and scales rows 0–23 by 1.02 × sum ÷
                        // 143.5, with a floor of 1.0. A total of 150 gives 153 ÷ 143.5 ≈ 1.066, so
                        // those rows grow by about 6.6%. Totals up to about 140.7 leave the
                        // heights unchanged.
                        var columnWidth = Enumerable.Range(0, 26).Select(item => excelCreator.Pos(item, 0).ColWidth).Sum();
                        var margin = 1.02;
                        var rate = margin * (columnWidth / printableWidth);
                        var minRate = 1.0;
                        var shrinkRate = rate > minRate ? rate : minRate;
                        foreach (var rowIndex in Enumerable.Range(0, 24))
                        {
                            excelCreator.Pos(0, rowIndex).RowHeight *= shrinkRate;
                        }
                        break;
                    }
                    case OPT_CODE.ralvimex:
                    {
                        // ralvimex picks the right column from the detail count: 7 for one, 11 or
                        // 13 for two (depending on SHEET_ASG_GENKATAIHI), 16 for three and 21 for
                        // four. One detail also hides columns 8–13. Other counts keep
                        // HEADER_R_RETSU, whose .Value throws if it is null.
                        var pasteStart = 0;
                        switch (dobjExcelCreate.printSeteiDetail.Count())
                        {
                            case 1:
                                pasteStart = 7;
                                excelCreator.Pos(8, 0, 13, 0).ColWidth = 0;
                                break;
                            case 2:
                                if (dobjExcelCreate.TemplateSheet == SHEET_ASG_GENKATAIHI)
                                {
                                    pasteStart = 11;
                                }
                                else
                                {
                                    pasteStart = 13;
                                }
                                break;
                            case 3:
                                pasteStart = 16;
                                break;
                            case 4:
                                pasteStart = 21;
                                break;
                            default:
                                pasteStart = dobjExcelCreate.HEADER_R_RETSU.Value;
                                break;
                        }

                        dobjExcelCreate.HEADER_R_RETSU = pasteStart;
                        dobjExcelCreate.FOOTER_R_RETSU = pasteStart;

                        // When A1 holds a value, row 0 is merged from column 0 to the chosen right
                        // column, for example to column 16 with three details.
                        if (excelCreator.Cell("A1").Value != null)
                        {
                            var id = dobjExcelCreate.HEADER_R_RETSU.Value;
                            var s = ExcelUtility.Point2Alphabet(new System.Drawing.Point(0, 0));
                            var f = ExcelUtility.Point2Alphabet(new System.Drawing.Point(id, 0));
                            var range = s + ":" + f;
                            excelCreator.Cell(range).Attr.MergeCells = true;
                        }
                        break;
                    }
                }
            }
            #endregion 社内管理
            else if (dobjExcelCreate.TEMPLATE_KBN == 10 && optionCode == OPT_CODE.tellador)
            {
                #region 横

                // Template 10 under tellador uses fixed columns: 7 for the difference caption with
                // the same subtraction-order line, 8 for TSUBO_TANKA, and 11 and 12 for the two
                // comments.
                excelCreator.Pos(7, midashiGyo).Str = dobjExcelCreate.SAGAKU_RETSU_NM;

                string strGensanSiki = string.Empty;

                // 差額列ソート表示
                if (settings.MODE2_PRINT_SAGAKU_GENZAN_ASC)
                {
                    strGensanSiki = "① - ②";
                }
                else
                {
                    strGensanSiki = "② - ①";
                }

                excelCreator.Pos(7, midashiGyo).Str = excelCreator.Pos(7, midashiGyo).Str + "\n" + strGensanSiki;

                excelCreator.Pos(8, midashiGyo).Str = dobjExcelCreate.TSUBO_TANKA_RETSU_NM;
                excelCreator.Pos(11, midashiGyo).Str = dobjExcelCreate.COMMENT_1_RETSU_NM;
                excelCreator.Pos(12, midashiGyo).Str = dobjExcelCreate.COMMENT_2_RETSU_NM;

                // The difference column is hidden for one detail, and for two details when
                // MODE2_PRINT_FLG_SAGAKU is off. Other counts keep it.
                switch (dobjExcelCreate.printSeteiDetail.Count())
                {
                    case 1:
                        excelCreator.Pos(7, 0).ColWidth = 0;
                        break;
                    case 2:
                        if (!settings.MODE2_PRINT_FLG_SAGAKU)
                        {
                            excelCreator.Pos(7, 0).ColWidth = 0;
                        }
                        break;
                }

                if (!settings.MODE2_PRINT_FLG_TSUBO_TANKA)
                {
                    excelCreator.Pos(8, 0).ColWidth = 0;
                }

                // tempDefult ends as the rightmost enabled comment column (12 wins over 11), or 0
                // when neither is enabled.
                int tempDefult = 0;
                if (!settings.MODE2_PRINT_FLG_COMMENT1)
                {
                    excelCreator.Pos(11, 0).ColWidth = 0;
                }
                else
                {
                    tempDefult = 11;
                }

                if (!settings.MODE2_PRINT_FLG_COMMENT2)
                {
                    excelCreator.Pos(12, 0).ColWidth = 0;
                }
                else
                {
                    tempDefult = 12;
                }

                if (tempDefult != 0)
                {
                    // An enabled comment column becomes the header, footer and comment right
                    // column. It also gets a right border from row 3 to
                    // INDEX_BORDER_END_SHANAI_KANRI_TATE.
                    dobjExcelCreate.HEADER_R_RETSU = tempDefult;
                    dobjExcelCreate.FOOTER_R_RETSU = tempDefult;
                    dobjExcelCreate.UCHIWAKE_COMMENT_RETSU = tempDefult;

                    setBorderLine(new int?(tempDefult), new int?(3),
                        new int?(tempDefult), new int?(INDEX_BORDER_END_SHANAI_KANRI_TATE), new int?(0),
                        BoxType.Right);
                }
                else
                {
                    // With no comment column, column 9 gets width 28.13 only when difference (for
                    // two details), tsubo tanka and both comments are all off. The right border
                    // then goes on the BIKO column.
                    if ((!settings.MODE2_PRINT_FLG_SAGAKU || dobjExcelCreate.printSeteiDetail.Count() != 2)
                        && !settings.MODE2_PRINT_FLG_TSUBO_TANKA
                        && !settings.MODE2_PRINT_FLG_COMMENT1 && !settings.MODE2_PRINT_FLG_COMMENT2)
                    {
                        var height = 28.13;
                        excelCreator.Pos(9, 0).ColWidth = height;
                    }

                    setBorderLine(new int?(int.Parse(dobjExcelCreate.RETSU_BIKO)), new int?(3),
                        new int?(int.Parse(dobjExcelCreate.RETSU_BIKO)), new int?(INDEX_BORDER_END_SHANAI_KANRI_TATE), new int?(0),
                        BoxType.Right);
                }

                //印刷範囲を超えた時の行の高さ調整
                var printableHeight = 141.5;
                // Sums the widths of columns 0–12 and scales rows 0 to ROW_COUNT_SHANAI_JOGE − 1
                // by 0.83 × sum ÷ 141.5, with a floor of 0.9. A total of 170 gives about 0.997; a
                // total of 140 gives about 0.82, which is raised to 0.9, so rows shrink by at most
                // 10%.
                var columnWidth = Enumerable.Range(0, 13).Select(item => excelCreator.Pos(item, 0).ColWidth).Sum();
                var margin      = 0.83;
                var rate        = margin * (columnWidth / printableHeight);
                var minRate     = 0.9;
                var shrinkRate  = rate > minRate ? rate : minRate;
                foreach (var rowIndex in Enumerable.Range(0, ROW_COUNT_SHANAI_JOGE))
                {
                    excelCreator.Pos(0, rowIndex).RowHeight *= shrinkRate;
                }

                #endregion 横
            }

            #region オプション別ヘッダーフッターの値

            // headerR is the right column of the caption font band. tellador fixes it at 25 for
            // template 9 and 12 for template 10, and uses BIKO otherwise. Other options use BIKO +
            // KagamiFlg + 5 × iGETCol; for example, BIKO 8, KagamiFlg 1 and three details give 8 +
            // 1 + 10 = 19.
            int headerR;
            if (optionCode == OPT_CODE.tellador)
            {
                switch (dobjExcelCreate.TEMPLATE_KBN)
                {
                    case 9:
                        headerR = 25;
                        break;
                    case 10:
                        headerR = 12;
                        break;
                    default:
                        headerR = int.Parse(dobjExcelCreate.RETSU_BIKO);
                        break;
                }
            }
            else
            {
                headerR = int.Parse(dobjExcelCreate.RETSU_BIKO) + KagamiFlg + iGETCol * 5;
            }

            #endregion オプション別ヘッダーフッターの値

            #region ヘッダー行

            // ヘッダー行
            int? headerRow = offsetY + dobjExcelCreate.HEADER_R_GYO + 1;
            // タイトル行
            int? titleRow = offsetY + dobjExcelCreate.UCHIWAKE_TITLE_GYO;
            // These rows are offsetY plus HEADER_R_GYO or UCHIWAKE_TITLE_GYO; a null operand gives
            // a null row, which is passed to setFont as is. For yoko templates the caption band
            // ends two rows below HEADER_R_GYO, making it two rows tall; otherwise it is one row.
            int? titleEndRow = offsetY + dobjExcelCreate.HEADER_R_GYO;
            int? selectedGyo;
            switch (dobjExcelCreate.TEMPLATE_KBN)
            {
                case 9:
                case 11:
                case 12:
                    selectedGyo = offsetY + dobjExcelCreate.HEADER_R_GYO + 2;
                    break;
                default:
                    selectedGyo = offsetY + dobjExcelCreate.HEADER_R_GYO + 1;
                    break;
            }

            // Applies when eldelia is the option and is18RowDaiichiKaisoOutPut returns true. On
            // the two YOKO_18_KAGAMI_TYPE_2 sheets, or any sheet name containing
            // KAGAMI_TYPE_KBN_2_TEMPLATE, the caption band moves down one row and the title band
            // becomes rows offsetY to offsetY + 2.
            if (optionCode == OPT_CODE.eldelia && is18RowDaiichiKaisoOutPut())
            {
                if (targetSheetName == K_ESCOMPASS_CLIENT.Resource.Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_18_KAGAMI_TYPE_2 ||
                    targetSheetName == K_ESCOMPASS_CLIENT.Resource.Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_18_KAGAMI_TYPE_2 ||
                    targetSheetName.Contains(KAGAMI_TYPE_KBN_2_TEMPLATE))
                {
                    headerRow = headerRow + 1;
                    selectedGyo = selectedGyo + 1;
                    titleRow = offsetY;
                    titleEndRow = offsetY + 2;
                }
            }

            #endregion ヘッダー行

            // Sets the caption font from the KIGO column to headerR, then the title font up to
            // HEADER_R_RETSU. HEADER_R_RETSU may have been reassigned by the yoko branches above.
            setFont(new int?(int.Parse(dobjExcelCreate.RETSU_KIGO)), headerRow,
                new int?(headerR), selectedGyo,
                dobjExcelCreate.RETSUMEI_FONT_KBN);
            setFont(dobjExcelCreate.UCHIWAKE_TITLE_RETSU, titleRow,
                dobjExcelCreate.HEADER_R_RETSU, titleEndRow,
                dobjExcelCreate.HEADER_FONT_KBN);

            if (kagami)
            {
                // The eldelia TYPE_2 kagami sheets get the header font from offsetY to one row
                // below the title row, and the caption font on the next row. Other kagami sheets
                // get KAGAMI_FONT_KBN down to HeadNo − 3 and MEI_FONT_KBN on HeadNo − 2 and HeadNo
                // − 1. For example, HeadNo 10 with offsetY 0 ends the first band at row 7 and puts
                // the second on rows 8–9.
                if (optionCode == OPT_CODE.eldelia && is18RowDaiichiKaisoOutPut() &&
                    (targetSheetName == K_ESCOMPASS_CLIENT.Resource.Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_18_KAGAMI_TYPE_2 ||
                     targetSheetName == K_ESCOMPASS_CLIENT.Resource.Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_18_KAGAMI_TYPE_2))
                {
                    // ヘッダー行タイトル行
                    setFont(dobjExcelCreate.UCHIWAKE_TITLE_RETSU, new int?(offsetY), dobjExcelCreate.HEADER_R_RETSU,
                        offsetY + dobjExcelCreate.UCHIWAKE_TITLE_GYO + 1, dobjExcelCreate.HEADER_FONT_KBN);
                    setFont(dobjExcelCreate.UCHIWAKE_TITLE_RETSU,
                        offsetY + dobjExcelCreate.UCHIWAKE_TITLE_GYO + 2,
                        dobjExcelCreate.HEADER_R_RETSU,
                        offsetY + dobjExcelCreate.UCHIWAKE_TITLE_GYO + 2, dobjExcelCreate.RETSUMEI_FONT_KBN);
                }
                else
                {
                    setFont(dobjExcelCreate.UCHIWAKE_TITLE_RETSU,
                        offsetY + dobjExcelCreate.UCHIWAKE_TITLE_GYO + 2, dobjExcelCreate.HEADER_R_RETSU,
                        new int?(offsetY + HeadNo - 3), dobjExcelCreate.KAGAMI_FONT_KBN);
                    setFont(dobjExcelCreate.UCHIWAKE_TITLE_RETSU,
                        new int?(offsetY + HeadNo - 2),
                        dobjExcelCreate.HEADER_R_RETSU,
                        new int?(offsetY + HeadNo - 1), dobjExcelCreate.MEI_FONT_KBN);
                }
            }

            // フッター行
            if (kagami)
            {
                // The kagami footer font covers two rows starting at the template's
                // KAGAMI1_FOOTER_COMMENT_GYO entry. Other sheets span UCHIWAKE_COMMENT_GYO to
                // FOOTER_R_GYO.
                setFont(dobjExcelCreate.FOOTER_L_RETSU,
                    new int?(offsetY + KAGAMI1_FOOTER_COMMENT_GYO[dobjExcelCreate.TEMPLATE_KBN.Value].Value),
                    dobjExcelCreate.FOOTER_R_RETSU, new int?(offsetY + KAGAMI1_FOOTER_COMMENT_GYO[dobjExcelCreate.TEMPLATE_KBN.Value].Value + 1),
                    dobjExcelCreate.FOOTER_FONT_KBN);
            }
            else
            {
                setFont(dobjExcelCreate.FOOTER_L_RETSU, offsetY + dobjExcelCreate.UCHIWAKE_COMMENT_GYO,
                    dobjExcelCreate.FOOTER_R_RETSU, offsetY + dobjExcelCreate.FOOTER_R_GYO,
                    dobjExcelCreate.FOOTER_FONT_KBN);
            }

            // The detail font covers rows HeadNo − 1 to HeadNo + MEISAI_SU − 2, which is exactly
            // MEISAI_SU rows. HeadNo 10, MEISAI_SU 20 and offsetY 0 give rows 9–28.
            setFont(new int?(int.Parse(dobjExcelCreate.RETSU_KIGO)), new int?(offsetY + HeadNo - 1),
                new int?(headerR), new int?(offsetY + HeadNo + MEISAI_SU - 2),
                dobjExcelCreate.MEI_FONT_KBN);

            // 枠線
            var from_p = int.Parse(dobjExcelCreate.RETSU_KIGO);
            // from_row is the row above the first detail row and to_row is the last detail row.
            // to_p uses the same sum as the non-tellador headerR, so the frame widens with group
            // columns and extra blocks.
            var from_row = offsetY + HeadNo - 2;
            var to_p = int.Parse(dobjExcelCreate.RETSU_BIKO) + KagamiFlg + (iGETCol * 5);
            var to_row = offsetY + HeadNo + MEISAI_SU - 2;
            var style = dobjExcelCreate.UCHI_LINE_STYLE_KBN;
            var boxType = BoxType.Ltc;
            // Inner lines use UCHI_LINE_STYLE_KBN. TEIKYO_KEISHIKI_FLG.Value throws if that flag
            // is null. The outer boxes below are applied after this call.
            setInnerBorderLine(from_p, from_row, to_p, to_row, style, boxType, dobjExcelCreate.TEIKYO_KEISHIKI_FLG.Value);

            // topRow is one row above from_row. Non-yoko sheets box that single row as the heading
            // frame, while yoko sheets box from_row instead.
            var topRow = offsetY + HeadNo - 3;

            // 見出し枠
            if (!yokoTemplate)
            {
                setBorderLine(
                    new int?(from_p),
                    new int?(topRow),
                    new int?(to_p),
                    new int?(topRow),
                    dobjExcelCreate.SOTO_LINE_STYLE_KBN, BoxType.Box);
            }
            else
            {
                setBorderLine(
                    new int?(from_p),
                    new int?(from_row),
                    new int?(to_p),
                    new int?(from_row),
                    dobjExcelCreate.SOTO_LINE_STYLE_KBN, BoxType.Box);
            }

            // 明細枠
            if (optionCode == OPT_CODE.norrovik &&
                (dobjExcelCreate.TEMPLATE_KBN == 3 || dobjExcelCreate.TEMPLATE_KBN == 5 ||
                 dobjExcelCreate.TEMPLATE_KBN == 4 || dobjExcelCreate.TEMPLATE_KBN == 6))
            {
            }
            else if (optionCode == OPT_CODE.norrovik && dobjExcelCreate.TEMPLATE_KBN == 1 && dentetsuFlg)
            {
                // norrovik templates 3–6 get no detail box. Template 1 with dentetsuFlg ends its
                // box at column 16 instead of to_p. All other cases box from HeadNo − 1 to to_row,
                // across from_p to to_p.
                setBorderLine(
                    new int?(from_p),
                    new int?(offsetY + HeadNo - 1),
                    new int?(16),
                    new int?(to_row),
                    dobjExcelCreate.SOTO_LINE_STYLE_KBN, BoxType.Box);
            }
            else
            {
                setBorderLine(
                    new int?(from_p),
                    new int?(offsetY + HeadNo - 1),
                    new int?(to_p),
                    new int?(to_row),
                    dobjExcelCreate.SOTO_LINE_STYLE_KBN, BoxType.Box);
            }

            if (yokoTemplate)
            {
                // Maps the outer style code to a BorderStyle: -1 and 0–12 map directly. Any other
                // code sets TONDAREWARI, which skips the generic separators and outer box and
                // leaves only the tellador branch below.
                var TONDAREWARI = false;
                // maxColumns is the number of extra blocks. Only the values 0–3 get vertical
                // separators.
                var maxColumns  = dobjExcelCreate.printSeteiDetail.Count() - 1;
                var SU_FROM     = int.Parse(dobjExcelCreate.RETSU_SU);
                var TANI_FROM   = int.Parse(dobjExcelCreate.RETSU_TANI);
                var TANKA_FROM  = int.Parse(dobjExcelCreate.RETSU_TANKA);

                BorderStyle sotoStyle;
                switch (dobjExcelCreate.SOTO_LINE_STYLE_KBN)
                {
                    case -1:
                        sotoStyle = BorderStyle.None;
                        break;
                    case 0:
                        sotoStyle = BorderStyle.Thin;
                        break;
                    case 1:
                        sotoStyle = BorderStyle.Medium;
                        break;
                    case 2:
                        sotoStyle = BorderStyle.Dashed;
                        break;
                    case 3:
                        sotoStyle = BorderStyle.Dotted;
                        break;
                    case 4:
                        sotoStyle = BorderStyle.Thick;
                        break;
                    case 5:
                        sotoStyle = BorderStyle.Double;
                        break;
                    case 6:
                        sotoStyle = BorderStyle.Hair;
                        break;
                    case 7:
                        sotoStyle = BorderStyle.MediumDashed;
                        break;
                    case 8:
                        sotoStyle = BorderStyle.DashDot;
                        break;
                    case 9:
                        sotoStyle = BorderStyle.MediumDashDot;
                        break;
                    case 10:
                        sotoStyle = BorderStyle.DashDotDot;
                        break;
                    case 11:
                        sotoStyle = BorderStyle.MediumDashDotDot;
                        break;
                    case 12:
                        sotoStyle = BorderStyle.SlantDashDot;
                        break;
                    default:
                        sotoStyle = BorderStyle.None;
                        TONDAREWARI = true;
                        break;
                }

                // someBorder is the inner style from getBorderStyle, replaced by Hair when the
                // second tuple item is true. tellador draws its separators with it instead of the
                // outer style.
                var result     = getBorderStyle(getBorderPrm.innerBorder);
                var someBorder = result.Item2 ? BorderStyle.Hair : result.Item1;

                if (!TONDAREWARI)
                {
                    // Clears the heading row's bottom line from column 0 to the TEKIYO column
                    // before the separators are drawn.
                    excelCreator.Pos(0, topRow, int.Parse(dobjExcelCreate.RETSU_TEKIYO), topRow)
                        .Attr.LineBottom(BorderStyle.None, xlColor.Black);

                    var lineStyle = sotoStyle;
                    if (optionCode == OPT_CODE.tellador)
                    {
                        lineStyle = someBorder;
                    }

                    // Separators go at the left of SU_FROM and at offsets 2, 7, 12 and 17 in wider
                    // layouts; three details, for example, put lines at SU_FROM, +2, +7 and +12.
                    // The closing right line at +13 or +18 is drawn only when iGrpCellOnOff is 0.
                    switch (maxColumns)
                    {
                        case 0:
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            break;
                        case 1:
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 5, topRow, SU_FROM + 5, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            break;
                        case 2:
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 2, topRow, SU_FROM + 2, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 7, topRow, SU_FROM + 7, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 12, topRow, SU_FROM + 12, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            if (iGrpCellOnOff == 0)
                            {
                                excelCreator.Pos(SU_FROM + 13, topRow, SU_FROM + 13, to_row).Attr.LineRight(lineStyle, xlColor.Black);
                            }
                            break;
                        case 3:
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 2, topRow, SU_FROM + 2, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 7, topRow, SU_FROM + 7, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 12, topRow, SU_FROM + 12, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 17, topRow, SU_FROM + 17, to_row).Attr.LineLeft(lineStyle, xlColor.Black);
                            if (iGrpCellOnOff == 0)
                            {
                                excelCreator.Pos(SU_FROM + 18, topRow, SU_FROM + 18, to_row).Attr.LineRight(lineStyle, xlColor.Black);
                            }
                            break;
                    }

                    // rightRetsu closes the outer box at BIKO + 5 × maxColumns + KagamiFlg.
                    // tellador overrides it to SU_FROM + 13 with three details or SU_FROM + 18
                    // with four.
                    var rightRetsu = int.Parse(dobjExcelCreate.RETSU_BIKO) + 5 * maxColumns + KagamiFlg;
                    if (optionCode == OPT_CODE.tellador)
                    {
                        if (maxColumns == 2)
                        {
                            rightRetsu = SU_FROM + 13;
                        }
                        else if (maxColumns == 3)
                        {
                            rightRetsu = SU_FROM + 18;
                        }
                    }

                    excelCreator.Pos(0, topRow, rightRetsu, to_row).Attr.Box(BoxType.Box, sotoStyle, xlColor.Black);

                    if (optionCode == OPT_CODE.tellador)
                    {
                        // tellador adds a right line at rightRetsu when the difference or either
                        // comment column is enabled. With one or two details it then underlines
                        // SU_FROM to SU_FROM + 18. With three or four it frames the SU_FROM − 1 to
                        // SU_FROM + 1 cells, underlines TANKA_FROM to +16, and clears the lines
                        // between the heading and first detail rows across SU to TANI.
                        if (settings.MODE2_PRINT_FLG_SAGAKU || settings.MODE2_PRINT_FLG_COMMENT1 || settings.MODE2_PRINT_FLG_COMMENT2)
                        {
                            excelCreator.Pos(rightRetsu, topRow, rightRetsu, to_row).Attr.LineRight(someBorder, xlColor.Black);
                        }

                        switch (maxColumns)
                        {
                            case 0:
                            case 1:
                                excelCreator.Pos(SU_FROM, topRow, SU_FROM + 18, topRow).Attr.LineBottom(someBorder, xlColor.Black);
                                break;
                            case 2:
                            case 3:
                                excelCreator.Pos(SU_FROM - 1, topRow, SU_FROM - 1, topRow).Attr.LineLeft(someBorder, xlColor.Black);
                                excelCreator.Pos(SU_FROM - 1, topRow, SU_FROM - 1, topRow).Attr.LineRight(someBorder, xlColor.Black);
                                excelCreator.Pos(SU_FROM, topRow, SU_FROM, topRow).Attr.LineLeft(someBorder, xlColor.Black);
                                excelCreator.Pos(SU_FROM + 1, topRow, SU_FROM + 1, topRow).Attr.LineRight(someBorder, xlColor.Black);
                                excelCreator.Pos(TANKA_FROM, topRow, TANKA_FROM + 16, topRow).Attr.LineBottom(someBorder, xlColor.Black);
                                excelCreator.Pos(SU_FROM, topRow, TANI_FROM, topRow).Attr.LineBottom(BorderStyle.None, xlColor.Black);
                                excelCreator.Pos(SU_FROM, from_row, TANI_FROM, from_row).Attr.LineTop(BorderStyle.None, xlColor.Black);
                                break;
                        }
                    }
                }
                else if (optionCode == OPT_CODE.tellador)
                {
                    // With an unrecognised outer style code, tellador still draws the separators
                    // with someBorder, including the closing right line regardless of
                    // iGrpCellOnOff. Other options draw nothing on this path.
                    switch (maxColumns)
                    {
                        case 0:
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            break;
                        case 1:
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 5, topRow, SU_FROM + 5, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            break;
                        case 2:
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 2, topRow, SU_FROM + 2, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 7, topRow, SU_FROM + 7, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 12, topRow, SU_FROM + 12, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 13, topRow, SU_FROM + 13, to_row).Attr.LineRight(someBorder, xlColor.Black);
                            break;
                        case 3:
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 2, topRow, SU_FROM + 2, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 7, topRow, SU_FROM + 7, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 12, topRow, SU_FROM + 12, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 17, topRow, SU_FROM + 17, to_row).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 18, topRow, SU_FROM + 18, to_row).Attr.LineRight(someBorder, xlColor.Black);
                            break;
                    }

                    var rightRetsu = int.Parse(dobjExcelCreate.RETSU_BIKO) + 5 * maxColumns;
                    switch (maxColumns)
                    {
                        case 2:
                            rightRetsu = SU_FROM + 13;
                            break;
                        case 3:
                            rightRetsu = SU_FROM + 18;
                            break;
                    }

                    // A thin right line is added only when the difference and both comment columns
                    // are all off, which is the opposite of the condition in the branch above.
                    if (!settings.MODE2_PRINT_FLG_SAGAKU && !settings.MODE2_PRINT_FLG_COMMENT1 && !settings.MODE2_PRINT_FLG_COMMENT2)
                    {
                        excelCreator.Pos(rightRetsu, topRow, rightRetsu, to_row).Attr.LineRight(BorderStyle.Thin, xlColor.Black);
                    }

                    switch (maxColumns)
                    {
                        case 0:
                        case 1:
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM + 18, topRow).Attr.LineBottom(someBorder, xlColor.Black);
                            break;
                        case 2:
                        case 3:
                            excelCreator.Pos(SU_FROM - 1, topRow, SU_FROM - 1, topRow).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM - 1, topRow, SU_FROM - 1, topRow).Attr.LineRight(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM, topRow, SU_FROM, topRow).Attr.LineLeft(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM + 1, topRow, SU_FROM + 1, topRow).Attr.LineRight(someBorder, xlColor.Black);
                            excelCreator.Pos(TANKA_FROM, topRow, TANKA_FROM + 16, topRow).Attr.LineBottom(someBorder, xlColor.Black);
                            excelCreator.Pos(SU_FROM, topRow, TANI_FROM, topRow).Attr.LineBottom(BorderStyle.None, xlColor.Black);
                            excelCreator.Pos(SU_FROM, from_row, TANI_FROM, from_row).Attr.LineTop(BorderStyle.None, xlColor.Black);
                            break;
                    }
                }
            }
            else if (dobjExcelCreate.TEMPLATE_KBN == 10 && optionCode == OPT_CODE.tellador)
            {
                // For template 10 under tellador, when either comment column is enabled, the BIKO
                // column gets a right line over from_row to to_row in the inner style.
                if (settings.MODE2_PRINT_FLG_COMMENT1 || settings.MODE2_PRINT_FLG_COMMENT2)
                {
                    var result = getBorderStyle(getBorderPrm.innerBorder);
                    var someBorder = result.Item2 ? BorderStyle.Hair : result.Item1;
                    excelCreator.Pos(int.Parse(dobjExcelCreate.RETSU_BIKO), from_row,
                        int.Parse(dobjExcelCreate.RETSU_BIKO), to_row).Attr.LineRight(someBorder, xlColor.Black);
                }
            }

            // 単位列幅を数量列幅に揃える
            if (dobjExcelCreate.TANI_SU_INJIICHI_FLG == true)
            {
                // When TANI_SU_INJIICHI_FLG is true, each block's TANI column width is saved to
                // RETSU_TANI_WIDTH and then set to the SU column's width; non-yoko sheets have one
                // block. RETSU_TANI_WIDTH_FIRST is replaced only while it is still 0, so it keeps
                // the first nonzero width across calls.
                for (int idx = 0; idx < iGETCol + 1; idx++)
                {
                    var offset = idx * 5;
                    RETSU_TANI_WIDTH = excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(
                        int.Parse(dobjExcelCreate.RETSU_TANI) + offset, offsetY + dobjExcelCreate.MEISAI_KAISHI_GYO.Value))).ColWidth;
                    RETSU_SU_WIDTH = excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(
                        int.Parse(dobjExcelCreate.RETSU_SU) + offset, offsetY + dobjExcelCreate.MEISAI_KAISHI_GYO.Value))).ColWidth;
                    excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(
                        int.Parse(dobjExcelCreate.RETSU_TANI) + offset, offsetY + dobjExcelCreate.MEISAI_KAISHI_GYO.Value))).ColWidth = RETSU_SU_WIDTH;
                    if (RETSU_TANI_WIDTH_FIRST == 0)
                    {
                        RETSU_TANI_WIDTH_FIRST = RETSU_TANI_WIDTH;
                    }
                }
            }

            // teldalix maps the outer style code the same way, but unknown codes give None. For
            // templates 6–8 it then applies LineRight over columns from_p to to_p − 1 across
            // from_row to to_row.
            if (optionCode == OPT_CODE.teldalix)
            {
                BorderStyle sotoStyle;
                switch (dobjExcelCreate.SOTO_LINE_STYLE_KBN)
                {
                    case -1:
                        sotoStyle = BorderStyle.None;
                        break;
                    case 0:
                        sotoStyle = BorderStyle.Thin;
                        break;
                    case 1:
                        sotoStyle = BorderStyle.Medium;
                        break;
                    case 2:
                        sotoStyle = BorderStyle.Dashed;
                        break;
                    case 3:
                        sotoStyle = BorderStyle.Dotted;
                        break;
                    case 4:
                        sotoStyle = BorderStyle.Thick;
                        break;
                    case 5:
                        sotoStyle = BorderStyle.Double;
                        break;
                    case 6:
                        sotoStyle = BorderStyle.Hair;
                        break;
                    case 7:
                        sotoStyle = BorderStyle.MediumDashed;
                        break;
                    case 8:
                        sotoStyle = BorderStyle.DashDot;
                        break;
                    case 9:
                        sotoStyle = BorderStyle.MediumDashDot;
                        break;
                    case 10:
                        sotoStyle = BorderStyle.DashDotDot;
                        break;
                    case 11:
                        sotoStyle = BorderStyle.MediumDashDotDot;
                        break;
                    case 12:
                        sotoStyle = BorderStyle.SlantDashDot;
                        break;
                    default:
                        sotoStyle = BorderStyle.None;
                        break;
                }

                if (dobjExcelCreate.TEMPLATE_KBN == 6 || dobjExcelCreate.TEMPLATE_KBN == 7 || dobjExcelCreate.TEMPLATE_KBN == 8)
                {
                    excelCreator.Pos(from_p, from_row, to_p - 1, to_row).Attr.LineRight(sotoStyle, xlColor.Black);
                }
            }
        }
    }
}
