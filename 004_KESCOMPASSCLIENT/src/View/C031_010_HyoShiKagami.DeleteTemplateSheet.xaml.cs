/*
 * Builds the printable workbook for the cover (鑑) and breakdown (内訳書) reports by choosing the
 * output types and then pruning sheets from the workbook held in excelCreator. setPrintSeteiSilent
 * sets kagamiChohyoType and yokoChohyoType from the selected tab. deleteTemplateSheet walks every
 * sheet and deletes each template that the chosen types, the app's OptionCode, flgMitsumoriPrint
 * and the template settings in mstPrintSetei do not call for. deleteDataSheet then removes the
 * data sheets for the outputs that are produced. Both deletion methods read the two type fields,
 * so those fields must hold their final values before either one runs.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_01_HyoShiKagami.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Picks one output per tab: the cover tab prints only the landscape cover, and the
        /// breakdown tab prints only the landscape breakdown. If neither tab is selected, both type
        /// fields keep their earlier values. fontType and startPage are reset on every path. The
        /// method returns true on every path, so a caller that checks the result always goes on.
        /// </summary>
        private bool setPrintSeteiSilent()
        {
            //タブが鑑タブの場合
            if (this.kagamiTab.IsSelected)
            {
                this.kagamiChohyoType = KAGAMI_CHOHYO_TYPE.YOKO;
                this.yokoChohyoType = YOKO_CHOHYO_TYPE.NOT_OUTPUT;
            }
            //タブが内訳書タブの場合
            else if (this.yokoshoTab.IsSelected)
            {
                this.kagamiChohyoType = KAGAMI_CHOHYO_TYPE.NOT_OUTPUT;
                this.yokoChohyoType = YOKO_CHOHYO_TYPE.YOKO;
            }

            this.fontType = null;
            this.startPage = 1;
            return true;
        }

        /// <summary>
        /// テンプレートシートを削除します。
        /// </summary>
        private void deleteTemplateSheet()
        {
            // SheetCount is read again on each pass, so the bound follows the workbook as it
            // shrinks. The loop stops at the first error the creator reports and leaves the
            // remaining sheets in place. Every check below that reaches continue keeps the current
            // sheet; a sheet that passes all of them falls through to the delete at the bottom.
            for (int i = 0; i < this.excelCreator.SheetCount && this.excelCreator.ErrorNo == ErrorNo.NoError; i = i + 1)
            {
                string sheetName = excelCreator.SheetName2(i);

                // The data sheets are kept whenever their type differs from the enum's default
                // value. deleteDataSheet removes them separately.
                if (sheetName == Files.SHEET_KAGAMI_DATA && this.kagamiChohyoType != default(KAGAMI_CHOHYO_TYPE)) continue;

                if (sheetName == Files.SHEET_YOKOSHO_DATA && this.yokoChohyoType != default(YOKO_CHOHYO_TYPE)) continue;

                // The landscape and portrait cover templates are each kept in only one of the two
                // variants. kagamiSentakuFLG_priroza picks the _見積 sheet when true and the _内訳
                // sheet when false.
                if (sheetName == "鑑A4横_見積" && this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.YOKO && this.KagamiSetei_Priroza.kagamiSentakuFLG_priroza) continue;

                if (sheetName == "鑑A4横_内訳" && this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.YOKO && !this.KagamiSetei_Priroza.kagamiSentakuFLG_priroza) continue;

                if (sheetName == "鑑A4縦_見積" && this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.TATE && this.KagamiSetei_Priroza.kagamiSentakuFLG_priroza) continue;

                if (sheetName == "鑑A4縦_内訳" && this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.TATE && !this.KagamiSetei_Priroza.kagamiSentakuFLG_priroza) continue;

                // With option B and a quotation print, the landscape cover is kept for template
                // A4_YOKO_18_1 or A4_YOKO_18_2 whatever the cover type. With any other template,
                // it is kept only when the type is YOKO. For example, option B, printing, template
                // 18_1 and type NOT_OUTPUT keeps the sheet; another template with type TATE
                // deletes it.
                if (sheetName == Files.SHEET_KAGAMI_YOKO)
                {
                    if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.B
                        && this.flgMitsumoriPrint)
                    {
                        TEMPLATE_KBN? templateKbn = (TEMPLATE_KBN?)this.mstPrintSetei.TEMPLATE_KBN;
                        switch (templateKbn)
                        {
                            case TEMPLATE_KBN.A4_YOKO_18_1:
                            case TEMPLATE_KBN.A4_YOKO_18_2:
                                continue;
                            default:
                                if (this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.YOKO) continue;
                                break;
                        }
                    }
                    else if (this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.YOKO)
                    {
                        continue;
                    }
                }

                // Each of the four orientation templates here is kept only when the matching cover
                // or breakdown type is chosen.
                if (sheetName == Files.SHEET_KAGAMI_TATE)
                {
                    if (this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.TATE) continue;
                }

                if (sheetName == Files.SHEET_YOKOSHO_1_YOKO)
                {
                    if (this.yokoChohyoType == YOKO_CHOHYO_TYPE.YOKO) continue;
                }

                if (sheetName == Files.SHEET_YOKOSHO_1_TATE)
                {
                    if (this.yokoChohyoType == YOKO_CHOHYO_TYPE.TATE) continue;
                }

                // With option B and a quotation print, the landscape cover-breakdown sheet can
                // only survive under template 18_1 or 18_2. Under any other template it falls
                // through and is deleted, even when the type is UCHIWAKE_YOKO.
                if (sheetName == Files.SHEET_KAGAMI_UCHIWAKE_YOKO)
                {
                    if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.B
                        && this.flgMitsumoriPrint)
                    {
                        TEMPLATE_KBN? templateKbn = (TEMPLATE_KBN?)this.mstPrintSetei.TEMPLATE_KBN;
                        if (templateKbn == TEMPLATE_KBN.A4_YOKO_18_1 || templateKbn == TEMPLATE_KBN.A4_YOKO_18_2)
                        {
                            int? kagamiTypeKbn = this.mstPrintSetei.KAGAMI_TYPE_KBN;
                            // A null KAGAMI_TYPE_KBN compares unequal to 2, so a missing value
                            // also lets the sheet be kept when the type matches.
                            if (kagamiTypeKbn != 2 || !this.flgMitsumoriPrint)
                            {
                                if (this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.UCHIWAKE_YOKO) continue;
                            }
                        }
                    }
                    else if (this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.UCHIWAKE_YOKO)
                    {
                        continue;
                    }
                }

                if (sheetName == Files.SHEET_KAGAMI_UCHIWAKE_TATE)
                {
                    if (this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.UCHIWAKE_TATE) continue;
                }

                // ネット取込・定額取込
                if ((sheetName == Files.SHEET_TEI_MIT_A4_YOKO_1_17
                    || sheetName == Files.SHEET_TEI_MIT_A4_YOKO_1_18
                    || sheetName == Files.SHEET_TEI_MIT_A4_YOKO_1_19
                    || sheetName == Files.SHEET_TEI_MIT_A4_YOKO_2_17
                    || sheetName == Files.SHEET_TEI_MIT_A4_YOKO_2_18
                    || sheetName == Files.SHEET_TEI_MIT_A4_YOKO_2_19
                    || sheetName == Files.SHEET_TEI_MIT_A4_TATE_24
                    || sheetName == Files.SHEET_TEI_MIT_A4_TATE_25
                    || sheetName == Files.SHEET_TEI_MIT_A4_TATE_26
                    || sheetName == Files.SHEET_SHANAI_KANRI_YOKO
                    || sheetName == Files.SHEET_SHANAI_KANRI_TATE
                    || sheetName == Files.SHEET_TEI_MIT_NET_DALRIVO
                    || sheetName == Files.SHEET_TEI_MIT_TEI_DALRIVO
                    || sheetName == Files.SHEET_TEI_MIT_NET_FOOTER_DALRIVO
                    || sheetName == Files.SHEET_TEI_MIT_TEI_FOOTER_DALRIVO
                    || sheetName == Files.SHEET_TEI_MIT_DENTETSU_DALRIVO))
                {
                    // These net and fixed-amount import templates are kept on any quotation print,
                    // whatever the option code or template setting.
                    if (flgMitsumoriPrint) continue;
                }
                else if ((sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_17
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_18
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_19
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_17
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_18
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_19
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_24
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_25
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TATE_26
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_NET_DALRIVO
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TEI_DALRIVO
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_NET_FOOTER_DALRIVO
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_TEI_FOOTER_DALRIVO
                    || sheetName == Files.SHEET_KAGAMI_UCHI_A4_DENTETSU))
                {
                    // 印刷テンプレートの指定が18-1/18-2の時は内訳書テンプレートを残さない
                    bool flgTemplate18 = false;
                    // flgTemplate18 can only become true under option B, for the two 18-row
                    // breakdown sheets, on a quotation print whose template is 18_1 or 18_2.
                    if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.B)
                    {
                        if (sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_18 || sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_18)
                        {
                            if (this.flgMitsumoriPrint)
                            {
                                if ((TEMPLATE_KBN?)this.mstPrintSetei.TEMPLATE_KBN == TEMPLATE_KBN.A4_YOKO_18_1) flgTemplate18 = true;
                                if ((TEMPLATE_KBN?)this.mstPrintSetei.TEMPLATE_KBN == TEMPLATE_KBN.A4_YOKO_18_2) flgTemplate18 = true;
                            }
                        }
                    }

                    // For example, option B, printing, template 18_2 and sheet
                    // SHEET_KAGAMI_UCHI_A4_YOKO_1_18 sets the flag. The sheet is then not kept
                    // here, and since its name lacks the suffix checked further down, it ends up
                    // deleted.
                    if (!flgTemplate18 && flgMitsumoriPrint) continue;
                }

                // The option B branch below is an else-if on this test, so it runs only when the
                // option code is not E.
                if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.E)
                {
                    if (sheetName == Files.SHEET_KAGAMI_UCHI_YOKO_SHANAI_KANRI)
                    {
                        if (flgMitsumoriPrint) continue;
                    }
                    else if (sheetName == Files.SHEET_YOKOSHO_1_YOKO)
                    {
                        if (this.yokoChohyoType == YOKO_CHOHYO_TYPE.YOKO)
                        {
                            if (flgMitsumoriPrint) continue;
                        }
                    }
                    else if (sheetName == Files.SHEET_YOKOSHO_DATA)
                    {
                        // Under option E the breakdown data sheet is also kept on a quotation
                        // print, even when yokoChohyoType is the default value that would drop it
                        // above.
                        if (flgMitsumoriPrint) continue;
                    }
                }

                //見積印刷時、第一階層を掲載するにチェックされた場合
                else if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.B
                        && flgMitsumoriPrint)
                {
                    // These names are the base 1_18 constants with a suffix added, so they match
                    // none of the earlier lists and are decided only here. They are kept for
                    // template 18_1 with KAGAMI_TYPE_KBN 2. A value of 1, null or anything else
                    // falls through to deletion.
                    if ((sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_18 + "_第一階層を載せる") || (sheetName == Files.SHEET_TEI_MIT_A4_YOKO_1_18 + "_第一階層を載せる"))
                    {
                        TEMPLATE_KBN? templateKbn = (TEMPLATE_KBN?)this.mstPrintSetei.TEMPLATE_KBN;
                        if (templateKbn == TEMPLATE_KBN.A4_YOKO_18_1)
                        {
                            int? kagamiTypeKbn = this.mstPrintSetei.KAGAMI_TYPE_KBN;
                            switch (kagamiTypeKbn)
                            {
                                case 1:
                                    break;
                                case 2:
                                    if (flgMitsumoriPrint) continue;
                                    break;
                            }
                        }


                    }
                    // This is the same rule for the 2_18 sheets with the suffix, keyed on template
                    // 18_2 instead of 18_1.
                    if ((sheetName == Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_18 + "_第一階層を載せる") || (sheetName == Files.SHEET_TEI_MIT_A4_YOKO_2_18 + "_第一階層を載せる"))
                    {
                        TEMPLATE_KBN? templateKbn = (TEMPLATE_KBN?)this.mstPrintSetei.TEMPLATE_KBN;
                        if (templateKbn == TEMPLATE_KBN.A4_YOKO_18_2)
                        {
                            int? kagamiTypeKbn = this.mstPrintSetei.KAGAMI_TYPE_KBN;
                            switch (kagamiTypeKbn)
                            {
                                case 1:
                                    break;
                                case 2:
                                    if (flgMitsumoriPrint) continue;
                                    break;
                            }
                        }


                    }
                }

                // Only sheets that no check above kept reach this point.
                excelCreator.DeleteSheet(i, 1);
                // After the delete, the following sheets move down one index. Stepping i back
                // makes the next pass look at the sheet that now sits where the deleted one was,
                // so no sheet is skipped.
                i = i - 1;
            }
        }

        /// <summary>
        /// データシートを削除します。
        /// </summary>
        private void deleteDataSheet()
        {
            //鑑を出力する場合
            if (kagamiChohyoType != KAGAMI_CHOHYO_TYPE.NOT_OUTPUT)
            {
                //鑑データシートを削除
                int sheetNo = excelCreator.SheetNo2(Files.SHEET_KAGAMI_DATA);
                // A result of -1 is taken to mean the sheet is not in the workbook, and nothing is
                // deleted. This check also covers a sheet that deleteTemplateSheet already
                // removed.
                if (sheetNo != -1)
                {
                    excelCreator.DeleteSheet(sheetNo, 1);
                }
            }

            //内訳書を出力する場合
            if (yokoChohyoType != YOKO_CHOHYO_TYPE.NOT_OUTPUT)
            {
                //内訳データシートを削除
                int sheetNo = excelCreator.SheetNo2(Files.SHEET_YOKOSHO_DATA);
                // The breakdown data sheet goes whenever the breakdown is output in either
                // orientation. When yokoChohyoType is NOT_OUTPUT, the sheet stays where
                // deleteTemplateSheet left it.
                if (sheetNo != -1)
                {
                    excelCreator.DeleteSheet(sheetNo, 1);
                }
            }
        }
    }
}
