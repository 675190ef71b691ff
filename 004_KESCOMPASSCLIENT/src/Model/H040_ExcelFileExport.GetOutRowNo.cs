/*
 * Works out where each detail entry of the Excel estimate export goes on the sheet, and builds two
 * cell-level values: a difference formula and a font point size. getOutRowNo is the main path: it
 * uses updatePageInf or judgeOutPage to learn whether the current page is printed, keeps space for
 * multi-line blocks sized from getMeisaiRowCnt, and walks the entry's lines. For each line it
 * returns a sheet row or -1, and it breaks pages through createPage and updatePageInf when the
 * page fills. The methods share state through mitsumoriPageInf (CurrentRow counts lines within the
 * page's detail area, CurrentSheetRow is the absolute sheet row, PageRowInf records rows per page)
 * and through instance flags such as kaiPageReqFlg and firstRowFlg. updatePageInf has to run
 * whenever a page starts, because it resets CurrentRow to 0 and recomputes CurrentSheetRow;
 * judgePageTop checks a row against that same arithmetic.
 */
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// EXCELファイル作成の詳細処理クラス
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        #region PrivateMethod

        /// <summary>
        /// 差額の計算式を返します。
        /// </summary>
        /// <returns></returns>
        private string getSagakuFormulaString(int outY)
        {
            // The two cells that the difference formula compares; which pair is used depends on
            // the template.
            string cellPosition0;
            string cellPosition1;

            // Templates 9, 11 and 12 compare two cells on the same row: the amount column
            // RETSU_GAKU and the column five to its right. Every other template compares the
            // amount column on the previous row (outY - 1) with the one on outY. RETSU_GAKU goes
            // through int.Parse, so a non-numeric value throws FormatException.
            if (dobjExcelCreate.TEMPLATE_KBN == 9 ||
                dobjExcelCreate.TEMPLATE_KBN == 11 ||
                dobjExcelCreate.TEMPLATE_KBN == 12
                )
            {
                Point cell = new Point(int.Parse(dobjExcelCreate.RETSU_GAKU), outY);
                cellPosition0 = ExcelUtility.Point2Alphabet(cell);
                Point cell2 = new Point((int.Parse(dobjExcelCreate.RETSU_GAKU) + 5), outY);
                cellPosition1 = ExcelUtility.Point2Alphabet(cell2);
            }
            else
            {
                Point cell = new Point(int.Parse(dobjExcelCreate.RETSU_GAKU), outY - 1);
                cellPosition0 = ExcelUtility.Point2Alphabet(cell);
                Point cell2 = new Point(int.Parse(dobjExcelCreate.RETSU_GAKU), outY);
                cellPosition1 = ExcelUtility.Point2Alphabet(cell2);

            }

            string sagakuFormula;
            // The setting only fixes the subtraction order: when true the result is cellPosition0
            // minus cellPosition1, otherwise the reverse. Each cell is wrapped in Excel's N
            // function, which turns text or blank cells into 0 so the subtraction still yields a
            // number.
            if (Properties.Settings.Default.MODE2_PRINT_SAGAKU_GENZAN_ASC)
            {
                sagakuFormula = "n(" + cellPosition0 + ")-n(" + cellPosition1 + ")";
            }
            else
            {
                sagakuFormula = "n(" + cellPosition1 + ")-n(" + cellPosition0 + ")";
            }
            return sagakuFormula;
        }



        /// <summary>
        /// フォントのポイント数を変更する
        /// </summary>
        private double? setFontPoint(string str)
        {
            // Returns a point size chosen from the widest line of str, or null when the caller
            // should leave the font as it is.
            string[] lines;

            // For the zenvinia option, a missing template or templates 3, 4, 5 and 10 return null
            // before the text is even looked at.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.zenvinia)
            {
                if (!dobjExcelCreate.TEMPLATE_KBN.HasValue
                || dobjExcelCreate.TEMPLATE_KBN == 3
                || dobjExcelCreate.TEMPLATE_KBN == 4
                || dobjExcelCreate.TEMPLATE_KBN == 5
                || dobjExcelCreate.TEMPLATE_KBN == 10)
                {
                    return null;
                }
            }
            if (string.IsNullOrEmpty(str))
            {
                return null;
            }
            // Breaks are checked in the order CRLF, CR, LF, so CRLF text is split on the pair and
            // leaves no stray CR or LF characters. Text without any break becomes a one-element
            // array.
            if (str.Contains("\r\n"))
            {
                lines = Regex.Split(str, "\r\n");
            }
            else if (str.Contains("\r"))
            {
                lines = Regex.Split(str, "\r");

            }
            else
            {
                lines = Regex.Split(str, "\n");
            }

            // Each line is measured with CommonUtility.CheckStrLenB, passing 100 as its second
            // argument, and only the largest value, cnt, decides the size.
            IList<int> tmpList = new List<int>();

            if (lines.Count() < 1)
            {
                return null;
            }
            //バイト数をListの中に入れる
            foreach (string item in lines)
            {
                //バイト数をカウント
                tmpList.Add(CommonUtility.CheckStrLenB(item, 100));
            }
            //リストの中の最大値を求める。
            var cnt = tmpList.Max();

            if (App.Current.OptionCode == ClientConstant.OPT_CODE.zenvinia)
            {
                // Zenvinia templates 6, 7 and 8 have their own steps. Once cnt exceeds
                // ROW_INDEX_GOKEI_TMP7_OPCD_10, the result is 7 below
                // ROW_INDEX_FOOTER_TEMP6_OPCD_10, 6 below 48, and 4 from 48 up. At or under the
                // first bound the font is left alone.
                if (dobjExcelCreate.TEMPLATE_KBN == 6 ||
                    dobjExcelCreate.TEMPLATE_KBN == 7 ||
                    dobjExcelCreate.TEMPLATE_KBN == 8)
                {
                    if (cnt > ROW_INDEX_GOKEI_TMP7_OPCD_10)
                    {
                        if (cnt < ROW_INDEX_FOOTER_TEMP6_OPCD_10)
                        {
                            return 7;
                        }
                        else if (cnt < 48)
                        {
                            return 6;
                        }
                        else
                        {
                            return 4;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    // The remaining zenvinia templates step through 10, 8 and 5, with cut-offs at
                    // 36 and ROW_COUNT_SHANAI_JOGE, again only after cnt exceeds
                    // ROW_INDEX_GOKEI_TMP7_OPCD_10.
                    if (cnt > ROW_INDEX_GOKEI_TMP7_OPCD_10)
                    {
                        if (cnt < 36)
                        {
                            return 10;
                        }
                        else if (cnt < ROW_COUNT_SHANAI_JOGE)
                        {
                            return 8;
                        }
                        else
                        {
                            return 5;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            // Outside zenvinia the same lower bound applies, so text no longer than
            // ROW_INDEX_GOKEI_TMP7_OPCD_10 keeps its font.
            if (cnt <= ROW_INDEX_GOKEI_TMP7_OPCD_10)
            {
                return null;
            }

            // Below 37 the size is 10, and from 37 up it is 9. In both branches, single-line text
            // equal to daiichiKaisouBukkenMeisyo_LengthCheck returns int.MaxValue instead, which
            // differs from every size above. Because of the Count check, the foreach only ever
            // sees that one line.
            if (cnt < 37)
            {
                if (lines.Count() == 1)
                {
                    if (daiichiKaisouBukkenMeisyo_LengthCheck != null)
                    {
                        foreach (var item in lines)
                        {
                            if (item == daiichiKaisouBukkenMeisyo_LengthCheck)
                            {
                                return int.MaxValue;
                            }
                        }
                    }
                }
                return 10;
            }
            else
            {
                if (lines.Count() == 1)
                {
                    if (daiichiKaisouBukkenMeisyo_LengthCheck != null)
                    {
                        foreach (var item in lines)
                        {
                            if (item == daiichiKaisouBukkenMeisyo_LengthCheck)
                            {
                                return int.MaxValue;
                            }
                        }
                    }
                }
                return 9;
            }
        }

        /// <summary>
        /// Excelに出力する際の行番号を全て取得
        /// </summary>
        /// <param name="excelWkRetsu"></param>
        /// <returns></returns>
        private List<int> getOutRowNo(DObjMitsumorishoExcelWkRetsu excelWkRetsu)
        {
            // outRow gets one entry per line of the entry (gyoSu lines): the sheet row to write
            // that line to, or -1 when it falls on a page that is not output. It stays empty when
            // henshuDataKbn is not 0.
            List<int> outRow = new List<int>();
            bool output;

            //行内容出力判定
            if (excelWkRetsu.kaiPageHanteiFlg == true)
            {
                // A set kaiPageHanteiFlg forces a fresh page before the entry: updatePageInf
                // resets CurrentRow to 0 and reports whether the new page is output. Otherwise
                // judgeOutPage only checks the current BookPage.
                output = updatePageInf(mitsumoriPageInf.CurrentRow, (int?)excelWkRetsu.uchiwakeNo, (int?)excelWkRetsu.oyauchiwakeNo);
            }
            else
            {
                output = judgeOutPage(mitsumoriPageInf.BookPage, (int?)excelWkRetsu.uchiwakeNo, (int?)excelWkRetsu.oyauchiwakeNo);
            }

            //残り行数
            int restRow = (int)dobjExcelCreate.MEISAI_SOGYO_SU - mitsumoriPageInf.CurrentRow;
            // restRow, computed just above, is the number of detail lines left on this page; for
            // example, MEISAI_SOGYO_SU 40 with CurrentRow 35 leaves 5. curRowInput is the absolute
            // sheet row for the next line.
            int curRowInput = mitsumoriPageInf.CurrentSheetRow;

            // 必要行数
            int gyoMax = getMeisaiRowCnt();
            // gyoMax is the block of rows to keep together. getMeisaiRowCnt is multiplied by 2 for
            // kind 2 and by 3 for kind 3, with one more multiple when oyaMeisaiKinUchiKbn is 12 or
            // 14. Kind 9 keeps the plain count, and every other kind gets 0. For example, a base
            // of 3 with kind 3 and parent kind 14 gives 12.
            switch (excelWkRetsu.meisaiDataKbn)
            {
                case 2:
                    if (excelWkRetsu.oyaMeisaiKinUchiKbn != 12
                        && excelWkRetsu.oyaMeisaiKinUchiKbn != 14)
                    {
                        gyoMax *= 2;
                    }
                    else
                    {
                        gyoMax *= 3;
                    }
                    break;
                case 3:
                    if (excelWkRetsu.oyaMeisaiKinUchiKbn != 12
                        && excelWkRetsu.oyaMeisaiKinUchiKbn != 14)
                    {
                        gyoMax *= 3;
                    }
                    else
                    {
                        gyoMax *= 4;
                    }

                    break;
                default:
                    if (excelWkRetsu.meisaiDataKbn != 9)
                    {
                        gyoMax = 0;
                    }

                    break;
            }

            // 残り行数に収まらない場合は改ページする
            if (gyoMax > restRow
                || (dobjExcelCreate.TEKIYO_DOITSUPAGE_INJI_FLG && gyoMax == 0 && dobjExcelCreate.MEISAI_SOGYO_SU > restRow && excelWkRetsu.gyoSu > restRow)
                || (excelWkRetsu.nmE.Count() > 1 && gyoMax == 0 && dobjExcelCreate.MEISAI_SOGYO_SU > restRow && excelWkRetsu.nmE.Count() > restRow))
            {
                // A break happens when the block does not fit. For an entry with no block (gyoMax
                // 0), it also happens when the page is already partly used (MEISAI_SOGYO_SU >
                // restRow) and either TEKIYO_DOITSUPAGE_INJI_FLG is set with more gyoSu lines than
                // restRow, or nmE has more than one part and more parts than restRow. Afterwards
                // restRow and curRowInput are read again for the new page.
                output = updatePageInf(mitsumoriPageInf.CurrentRow, (int?)excelWkRetsu.uchiwakeNo, (int?)excelWkRetsu.oyauchiwakeNo);
                restRow = (int)dobjExcelCreate.MEISAI_SOGYO_SU - mitsumoriPageInf.CurrentRow;
                curRowInput = mitsumoriPageInf.CurrentSheetRow;
            }


            // A block is pushed to the bottom of the page: CurrentRow and CurrentSheetRow skip the
            // rows it does not need. With restRow 10 and gyoMax 4, both advance by 6, leaving
            // exactly 4 lines before the page ends.
            if (gyoMax > 0)
            {
                mitsumoriPageInf.CurrentRow += restRow - gyoMax;
                mitsumoriPageInf.CurrentSheetRow += restRow - gyoMax;
                // For teldalix, a kind-2 entry while kagamiUchiwakeExec is set is written at the
                // fixed row ROW_INDEX_SHOKEI_OPCD_6 instead of the computed one.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)
                {
                    //鏡
                    if (kagamiUchiwakeExec && excelWkRetsu.meisaiDataKbn == 2)
                    {
                        curRowInput = ROW_INDEX_SHOKEI_OPCD_6;
                    }
                    else
                    {
                        curRowInput = mitsumoriPageInf.CurrentSheetRow;
                    }
                }
                else
                {
                    // 出力行番号
                    curRowInput = mitsumoriPageInf.CurrentSheetRow;
                    // For norrovik, templates 3, 4, 5 and 6, and template 1 when dentetsuFlg is
                    // set, start a kind-2 block two rows below the computed row.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
                    {
                        if (dobjExcelCreate.TEMPLATE_KBN == 3 ||
                            dobjExcelCreate.TEMPLATE_KBN == 6 ||
                            dobjExcelCreate.TEMPLATE_KBN == 4 ||
                            dobjExcelCreate.TEMPLATE_KBN == 5 ||
                            (dobjExcelCreate.TEMPLATE_KBN == 1 && this.dentetsuFlg))
                        {
                            if (excelWkRetsu.meisaiDataKbn == 2)
                            {
                                curRowInput += 2;
                            }
                        }
                    }
                }
            }

            List<int> pageInfRowIndex;

            // PageRowInf holds one list per page, each starting as [head row or -1, -1]. Later
            // rows are inserted at index 1, so after the head they run newest first and the
            // initial -1 ends up last.
            if (mitsumoriPageInf.PageRowInf == null)
            {
                mitsumoriPageInf.PageRowInf = new List<List<int>>();
            }

            // When no page is registered yet, the first entry is created here; otherwise rows go
            // into the latest page's list.
            if (mitsumoriPageInf.PageRowInf.Count() == 0)
            {
                pageInfRowIndex = new List<int>();
                if (output)
                {

                    pageInfRowIndex.Insert(0, curRowInput);
                }
                else
                {
                    pageInfRowIndex.Insert(0, -1);
                }

                pageInfRowIndex.Insert(1, -1);
                mitsumoriPageInf.PageRowInf.Add(pageInfRowIndex);
            }
            else
            {
                pageInfRowIndex = mitsumoriPageInf.PageRowInf.Last();
            }

            // Only entries with henshuDataKbn 0 are laid out line by line; for any other value the
            // loop is skipped and outRow comes back empty.
            if (excelWkRetsu.henshuDataKbn == 0)
            {
                for (int rw = 0; rw < excelWkRetsu.gyoSu; rw++)
                {
                    // restRow drops before the page-full check below, so it reaches 0 exactly on
                    // the last line that fits.
                    restRow--;

                    if (output)
                    {

                        // Lines on an output page take consecutive sheet rows.
                        outRow.Insert(rw, curRowInput);

                        curRowInput++;

                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)
                        {
                            // For teldalix with nebikiRowFlg set, the increment is undone so every
                            // line of the entry shares one sheet row, and kigoResetCount drops by
                            // one once per entry (on rw 0).
                            if (this.nebikiRowFlg)
                            {
                                curRowInput--;
                                if (rw == 0)
                                {
                                    mitsumoriPageInf.kigoResetCount -= 1;
                                }
                            }
                        }
                        // Kind-2 lines go into outRow but are not recorded in PageRowInf; lines on
                        // a page that is not output are recorded there as -1.
                        if (excelWkRetsu.meisaiDataKbn != 2)
                        {
                            pageInfRowIndex.Insert(1, outRow[rw]);
                        }
                    }
                    else
                    {
                        outRow.Insert(rw, -1);
                        pageInfRowIndex.Insert(1, -1);
                    }

                    mitsumoriPageInf.CurrentRow += 1;


                    // On the first line of a page with kaiPageInfGetFlg set, a deep copy of the
                    // entry is added to KaiPageInfList, carrying the line index rw and the
                    // TEIKYO_KEISHIKI_FLG value. Kind 4 is skipped. The first page start only
                    // clears firstRowFlg. TEIKYO_KEISHIKI_FLG.Value throws if the flag is null.
                    if (this.kaiPageInfGetFlg
                        && mitsumoriPageInf.CurrentRow == 1)
                    {
                        if (this.firstRowFlg)
                        {
                            this.firstRowFlg = false;
                        }
                        else if (excelWkRetsu.meisaiDataKbn != 4)
                        {
                            var Item = CommonUtility.DeepCopy(excelWkRetsu);
                            Item.excelKaiPageRowIdx = rw;
                            Item.teikyoKeishiFlg = dobjExcelCreate.TEIKYO_KEISHIKI_FLG.Value;
                            KaiPageInfList.Add(Item);
                        }
                    }

                    // If the page fills on the entry's last line, the break is deferred by setting
                    // kaiPageReqFlg. If it fills mid-entry, createPage and updatePageInf start a
                    // new page at once, and restRow goes back to the full MEISAI_SOGYO_SU so the
                    // remaining lines continue there.
                    if (restRow == 0)
                    {
                        if (((excelWkRetsu.gyoSu) - 1) == rw)
                        {
                            this.kaiPageReqFlg = true;
                        }
                        else
                        {
                            // The second createPage argument is 2 for templates 10, 13 and 14, and
                            // otherwise the number of kinD values in the entry.
                            var sheetUcwkIdx = 0;
                            if (dobjExcelCreate.TEMPLATE_KBN == 10
                                || dobjExcelCreate.TEMPLATE_KBN == 13
                                || dobjExcelCreate.TEMPLATE_KBN == 14)
                            {
                                sheetUcwkIdx = 2;
                            }
                            else
                            {
                                sheetUcwkIdx = excelWkRetsu.kinD.Count();
                            }

                            createPage(1, sheetUcwkIdx, (int?)excelWkRetsu.uchiwakeNo, (int?)excelWkRetsu.oyauchiwakeNo);
                            output = updatePageInf(mitsumoriPageInf.CurrentRow, (int?)excelWkRetsu.uchiwakeNo, (int?)excelWkRetsu.oyauchiwakeNo);
                            restRow = (int)dobjExcelCreate.MEISAI_SOGYO_SU;
                            curRowInput = mitsumoriPageInf.CurrentSheetRow;
                        }
                    }
                }
            }

            // CurrentSheetRow moves to curRowInput only when the last line was actually output; an
            // entry on a skipped page leaves it unchanged.
            if (outRow.Count() > 0 && outRow.Last() != -1)
            {
                mitsumoriPageInf.CurrentSheetRow = curRowInput;
            }

            // For norrovik on the same templates as above, PrintArea is called with the entry's
            // last row, or two rows below it when Fuzokugousei is set. The other arguments depend
            // on the template: RETSU_MITSUMORI_TN for 3 and 5, RETSU_BIKO + 1 for 4 and 6, and
            // COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6 for template 1 with dentetsuFlg.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik && outRow.Count > 0)
            {
                if (dobjExcelCreate.TEMPLATE_KBN == 3 ||
                    dobjExcelCreate.TEMPLATE_KBN == 5 ||
                    dobjExcelCreate.TEMPLATE_KBN == 4 ||
                    dobjExcelCreate.TEMPLATE_KBN == 6 ||
                    (dobjExcelCreate.TEMPLATE_KBN == 1 && this.dentetsuFlg))
                {
                    if (Fuzokugousei)
                    {
                        curRowInput = outRow.Last() + 2;
                    }
                    else
                    {
                        curRowInput = outRow.Last();
                    }
                    if (dobjExcelCreate.TEMPLATE_KBN == 3 ||
                            dobjExcelCreate.TEMPLATE_KBN == 5)
                    {
                        excelCreator.PrintArea(int.Parse(dobjExcelCreate.RETSU_KIGO), 0, int.Parse(RETSU_MITSUMORI_TN), curRowInput);
                    }
                    else if (dobjExcelCreate.TEMPLATE_KBN == 4 ||
                            dobjExcelCreate.TEMPLATE_KBN == 6)
                    {
                        excelCreator.PrintArea(int.Parse(dobjExcelCreate.RETSU_KIGO), 0, int.Parse(dobjExcelCreate.RETSU_BIKO) + 1, curRowInput);
                    }
                    else if (dobjExcelCreate.TEMPLATE_KBN == 1 && this.dentetsuFlg)
                    {

                        excelCreator.PrintArea(0, 0, COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6, curRowInput);
                    }
                }
            }

            return outRow;
        }

        /// <summary>
        /// ページ情報設定
        /// </summary>
        private bool updatePageInf(int currentRow, int? uchiwakeNo, int? oyauchiwakeNo)
        {
            // Starts a page in the counters: recomputes CurrentSheetRow from SheetPage, resets
            // CurrentRow, and registers a PageRowInf entry unless printEnd is set. It reads
            // SheetPage and BookPage but never advances them.
            bool output;

            // CurrentSheetRow becomes PAGE_SOGYO_SU rows for each earlier page plus
            // MEISAI_KAISHI_GYO - 1; with PAGE_SOGYO_SU 50, SheetPage 3 and MEISAI_KAISHI_GYO 8,
            // that is 50 × 2 + 7 = 107. When DISP_FLG is false, MEISAI_SOGYO_SU is used as the
            // page height instead.
            mitsumoriPageInf.CurrentSheetRow = (int)dobjExcelCreate.PAGE_SOGYO_SU * (mitsumoriPageInf.SheetPage - 1) + (int)dobjExcelCreate.MEISAI_KAISHI_GYO - 1;
            if (dobjExcelCreate.DISP_FLG == false)
            {
                mitsumoriPageInf.CurrentSheetRow = (int)dobjExcelCreate.MEISAI_SOGYO_SU * (mitsumoriPageInf.SheetPage - 1) + (int)dobjExcelCreate.MEISAI_KAISHI_GYO - 1;
            }

            // 鏡の場合、もう一度その項目の始まりの行を再度設定する
            if (excelCreator.SheetName == kagamiSheetName)
            {
                // On the kagami sheet the first page has its own height, KAGAMI1_SOUGYOUSU for the
                // template, and later pages add PAGE_SOGYO_SU each. For example, a first height of
                // 30, PAGE_SOGYO_SU 50, SheetPage 3 and MEISAI_KAISHI_GYO 8 give 30 + 50 + 7 = 87.
                if (mitsumoriPageInf.SheetPage == 1)
                {
                    // 最初のページの場合のみ
                    mitsumoriPageInf.CurrentSheetRow = (int)dobjExcelCreate.MEISAI_KAISHI_GYO - 1;
                }
                else
                {
                    mitsumoriPageInf.CurrentSheetRow = (int)KAGAMI1_SOUGYOUSU[(int)dobjExcelCreate.TEMPLATE_KBN] + ((int)dobjExcelCreate.PAGE_SOGYO_SU) * (mitsumoriPageInf.SheetPage - 2) + (int)dobjExcelCreate.MEISAI_KAISHI_GYO - 1;
                }
            }

            //現在のページ行は0より始まる
            mitsumoriPageInf.CurrentRow = 0;

            // Whether the page is output is decided after the counters are reset, using the
            // current BookPage.
            output = judgeOutPage(mitsumoriPageInf.BookPage, uchiwakeNo, oyauchiwakeNo);

            // Once printEnd is set, no PageRowInf entry is added, although the counters above have
            // already been reset.
            if (printEnd)
            {
                return output;
            }
            if (mitsumoriPageInf.PageRowInf == null)
            {
                mitsumoriPageInf.PageRowInf = new List<List<int>>();
            }
            // The new page entry takes the caller's currentRow, meaning the line count from before
            // the reset, as its head, or -1 when the page is not output, followed by the -1
            // terminator.
            List<int> pageInfRowIndex = new List<int>();
            if (output)
            {
                pageInfRowIndex.Insert(0, currentRow);

            }
            else
            {
                pageInfRowIndex.Insert(0, -1);
            }
            pageInfRowIndex.Insert(1, -1);
            mitsumoriPageInf.PageRowInf.Add(pageInfRowIndex);
            return output;
        }

        /// <summary>
        /// 初ページの判定
        /// </summary>
        /// <param name="targetRow">目的の行</param>
        /// <returns>初めのページか否か</returns>
        private bool judgePageTop(int targetRow)
        {
            // after is targetRow's offset within its page, using the same heights as
            // updatePageInf: the kagami sheet's first page has KAGAMI1_SOUGYOUSU rows and later
            // pages have PAGE_SOGYO_SU. On the kagami sheet, a targetRow equal to the first-page
            // height gives 0.
            int after;
            if (excelCreator.SheetName == kagamiSheetName)
            {
                if (targetRow <= KAGAMI1_SOUGYOUSU[(int)dobjExcelCreate.TEMPLATE_KBN].Value)
                {
                    after = targetRow % KAGAMI1_SOUGYOUSU[(int)dobjExcelCreate.TEMPLATE_KBN].Value;
                }
                else
                {
                    after = (targetRow - KAGAMI1_SOUGYOUSU[(int)dobjExcelCreate.TEMPLATE_KBN].Value) % dobjExcelCreate.PAGE_SOGYO_SU.Value;
                }
            }
            else
            {
                after = targetRow % dobjExcelCreate.PAGE_SOGYO_SU.Value;
            }
            // A row is a page top when its offset equals MEISAI_KAISHI_GYO - 1, matching the
            // CurrentSheetRow that updatePageInf sets. With PAGE_SOGYO_SU 50 and MEISAI_KAISHI_GYO
            // 8, row 107 gives 107 % 50 = 7, so it is a top. When TEIKYO_KEISHIKI_FLG is true,
            // offset MEISAI_KAISHI_GYO also counts.
            if (after == (dobjExcelCreate.MEISAI_KAISHI_GYO - 1))
            {
                return true;
            }
            else if (dobjExcelCreate.TEIKYO_KEISHIKI_FLG == true)
            {
                if (after == dobjExcelCreate.MEISAI_KAISHI_GYO)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion


    }
}
