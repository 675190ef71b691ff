/*
 * Builds the parts of the estimate Excel export handled by this partial class: per-page SUBTOTAL
 * formulas for out-of-range page totals, unit-price reference formulas, the cover sheet and
 * breakdown sheets, plus small number and text formatting helpers. Page totals and their source
 * rows come from two dictionaries keyed by page number, mitsumoriPageInf.CurrentPageKinTotal and
 * CurrentPageKinY; each page's entries are removed once that page has been handled. Unit-price
 * references are a two-step flow: setTankaSansyoList records where a total was written, and
 * exportTankaSansyo later writes a formula that points at it, skipping entries whose total
 * position was never recorded. All output goes through the shared excelCreator, at cell positions
 * derived from the layout settings in dobjExcelCreate.
 */
using System;
using System.Collections.Generic;
using System.Data;
// Client
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
// Common
using static BRATEFEN.Utility.ExcelUtility;
using System.Linq;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using System.Data.Common;
using K_ESCOMPASS_COMMON_LIB.Constant;

using Infragistics.Windows.Controls;



namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// 範囲外頁計を印字
        /// </summary>
        private void exportRnngaiPagekei()
        {
            int startRetsuNum = 0;
            int startGyoNum = 0;
            string fmlStr = String.Empty;
            string fmlPrtPos1 = String.Empty;
            // fmlPrtPos2 and fmlPrtPos3 hold the start and end of a contiguous cell range while
            // the row list is scanned; they are declared outside the loops, so a start left unused
            // at the end of one amount's scan is still set for the next.
            string fmlPrtPos2 = String.Empty; string fmlPrtPos3 = String.Empty;


            // Without any collected page totals there is nothing to print or discard, so the
            // method returns before the cleanup at the end.
            if (this.mitsumoriPageInf.CurrentPageKinTotal == null)
            {
                return;
            }
            // rangaiPage selects which page's totals are printed; the same key is used at the end
            // to discard that page's entries.
            int curPage = rangaiPage;
            // When the print flag is off, nothing is written, but the current page's entries are
            // still removed below.
            if (dobjExcelCreate.RANGAI_PAGEKEI_INJI_FLG)
            {
                foreach (KeyValuePair<int, List<decimal>> totals in this.mitsumoriPageInf.CurrentPageKinTotal)
                {
                    // Only the dictionary entry for the current page is processed; entries for
                    // other pages stay for later calls.
                    if (curPage == totals.Key)
                    {
                        //総合、部品リスト、舗装数量、配管見積（保温・被覆工事）の場合
                        //印字位置を変える

                        //頁数分処理
                        List<decimal> fixedKinList = this.mitsumoriPageInf.CurrentPageKinTotal[totals.Key];
                        // yList holds the sheet rows that feed this page's totals; an entry of -1
                        // marks a break between row groups and is never written as a cell address.
                        List<int> yList = CurrentPageKinY[totals.Key];

                        // Each amount in the list becomes one total cell; with two amounts, two
                        // cells are written.
                        for (int Morecount = 0; Morecount < fixedKinList.Count(); Morecount++)
                        {
                            fmlStr = "=SUBTOTAL(9";

                            // For these template kinds the totals are stacked down one column, one
                            // row per amount, starting at PAGE_RANGAI_KEI_GYO of the current page.
                            if (dobjExcelCreate.TEMPLATE_KBN == 10
                                || dobjExcelCreate.TEMPLATE_KBN == 13
                                || dobjExcelCreate.TEMPLATE_KBN == COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6)
                            {
                                startRetsuNum = (int)dobjExcelCreate.PAGE_RANGAI_KEI_RETSU;
                                startGyoNum = (int)dobjExcelCreate.PAGE_RANGAI_KEI_GYO + (int)dobjExcelCreate.PAGE_SOGYO_SU * curPage + Morecount;
                            }
                            else
                            {
                                // For the other template kinds the totals are placed side by side,
                                // five columns apart, e.g. PAGE_RANGAI_KEI_RETSU 10 gives columns
                                // 10 and 15 for two amounts.
                                startRetsuNum = (int)dobjExcelCreate.PAGE_RANGAI_KEI_RETSU + 5 * Morecount;

                                if (dobjExcelCreate.TEMPLATE_KBN != 9
                                    && dobjExcelCreate.TEMPLATE_KBN != 11
                                    && dobjExcelCreate.TEMPLATE_KBN != 12)
                                {

                                    // On the kagami sheet the total row comes from the
                                    // per-template KAGAMI1_SOUGYOUSU table, two rows above that
                                    // value, rather than from PAGE_RANGAI_KEI_GYO.
                                    if (excelCreator.SheetName == kagamiSheetName)
                                    {
                                        if (curPage == 0)
                                        {
                                            startGyoNum = (int)KAGAMI1_SOUGYOUSU[(int)dobjExcelCreate.TEMPLATE_KBN] - 2;
                                        }
                                        else
                                        {
                                            // For page 0 this gives the same row as the branch
                                            // above, because the page offset PAGE_SOGYO_SU *
                                            // curPage is zero.
                                            startGyoNum = (int)KAGAMI1_SOUGYOUSU[(int)dobjExcelCreate.TEMPLATE_KBN] - 2 + (int)dobjExcelCreate.PAGE_SOGYO_SU * curPage;
                                        }
                                    }
                                    else
                                    {
                                        startGyoNum = (int)dobjExcelCreate.PAGE_RANGAI_KEI_GYO + (int)dobjExcelCreate.PAGE_SOGYO_SU * curPage;
                                    }
                                }
                                else
                                {
                                    startGyoNum = (int)dobjExcelCreate.PAGE_RANGAI_KEI_GYO + (int)dobjExcelCreate.PAGE_SOGYO_SU * curPage;
                                }
                            }

                            //はみ出てたら、はみ出てないところだけ計計する
                            var checkxList = new List<int>();
                            // Collects the recorded rows up to the first one at or below the total
                            // row. The scan stops there, so a later entry with a smaller row
                            // number is not included; in practice only rows above the total are
                            // summed.
                            for (int i = 0; i < yList.Count; i++)
                            {
                                if (startGyoNum <= yList[i])
                                {
                                    break;
                                }

                                checkxList.Add(yList[i]);
                            }

                            for (int checkyListCount = 0; checkyListCount < checkxList.Count; checkyListCount++)
                            {
                                // The stacked layouts list each contributing cell separately
                                // instead of as ranges, because their source rows are not
                                // contiguous.
                                if (dobjExcelCreate.TEMPLATE_KBN == 10
                                    || dobjExcelCreate.TEMPLATE_KBN == 13
                                    || dobjExcelCreate.TEMPLATE_KBN == COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6)
                                {
                                    //ヘッダ行非表示対応
                                    //範囲外頁計が０行をまたいでいない
                                    if (checkxList[checkyListCount] == -1)
                                    {
                                        //0行目はまたがなくなったので、スルー
                                        continue;
                                    }
                                    else
                                    {
                                        fmlPrtPos1 = BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new System.Drawing.Point(startRetsuNum, checkxList[checkyListCount]));
                                    }

                                    //6100 Ⅳ見積 保温・被覆工事用
                                    //ヘッダ行非表示対応をしているので、行がまたいでいいうようになった
                                    //さらに、とびとびの行になっているので、書き方を変更
                                    if (checkyListCount % 2 == Morecount || fixedKinList.Count() == 1)
                                    {
                                        // With two amounts, entries at even indexes go to the
                                        // first total and entries at odd indexes go to the second.
                                        // The index counts -1 entries too, so a skipped -1 shifts
                                        // the parity of the entries after it. With a single
                                        // amount, every entry is included.
                                        fmlStr = fmlStr + "," + fmlPrtPos1;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    // When the entry is -1, fmlPrtPos1 keeps the previous row's
                                    // address, so the -1 closes the current range at the last real
                                    // row.
                                    if (checkxList[checkyListCount] != -1)
                                    {
                                        fmlPrtPos1 = BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new System.Drawing.Point(startRetsuNum, checkxList[checkyListCount]));
                                    }

                                    // The first real row after a flush starts a new range. A -1 or
                                    // the last entry sets the range end, unless that row is itself
                                    // starting a new range.
                                    if (fmlPrtPos2.Count() == 0 && checkxList[checkyListCount] != -1)
                                    {
                                        fmlPrtPos2 = fmlPrtPos1;
                                    }
                                    else if (checkxList.Count() - 1 <= checkyListCount || checkxList[checkyListCount] == -1)
                                    {
                                        fmlPrtPos3 = fmlPrtPos1;
                                    }
                                    // Example with rows [10, 11, 12, -1, 20, 21]: row 10 opens a
                                    // range, the -1 closes it at row 12 and appends
                                    // addr(10):addr(12), row 20 opens a new range, and the last
                                    // entry closes it at row 21. The result is
                                    // =SUBTOTAL(9,addr(10):addr(12),addr(20):addr(21)).
                                    if (fmlPrtPos2.Count() > 0 && fmlPrtPos3.Count() > 0)
                                    {
                                        fmlStr = fmlStr + "," + fmlPrtPos2 + ":" + fmlPrtPos3;
                                        fmlPrtPos2 = String.Empty;
                                        fmlPrtPos3 = String.Empty;
                                    }
                                    else if (checkxList.Count() - 1 <= checkyListCount && fmlPrtPos2.Count() > 0)
                                    {
                                        // A range opened on the last entry has no end, so that
                                        // single cell is appended alone.
                                        fmlStr = fmlStr + "," + fmlPrtPos2;
                                    }
                                    // The end is cleared every iteration, so it only pairs with a
                                    // start in the step where it was set.
                                    fmlPrtPos3 = String.Empty;

                                }
                            }
                            fmlStr = fmlStr + ")";
                            // A formula with no arguments means no source rows were found above
                            // the total, so no formula is written for this amount.
                            if (fmlStr != "=SUBTOTAL(9)")
                            {
                                if (dobjExcelCreate.KG_PRT_FLG == false)
                                {
                                    // When amounts are not to be printed, the cached value stored
                                    // with the formula is zero instead of the real total. This
                                    // also changes the list entry that setMinusFormat and the
                                    // difference calculation below read.
                                    fixedKinList[Morecount] = 0;
                                }

                                // Func writes the formula together with a cached result, so the
                                // cell shows a value before Excel recalculates.
                                excelCreator.Pos(startRetsuNum, startGyoNum).Func(fmlStr, fixedKinList[Morecount]);
                            }

                            if (dobjExcelCreate.KG_PRT_FLG == false && dobjExcelCreate.PdfFlag == true)
                            {
                                if (dobjExcelCreate.SHOSHIKI_SETEI_KBN == 1)
                                {
                                    // center_across_selection is applied to a one-cell range,
                                    // given as the same start and end position.
                                    excelCreator.Pos(startRetsuNum, startGyoNum, startRetsuNum, startGyoNum).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.center_across_selection;
                                }
                                // With amounts hidden in PDF output, the cell is overwritten with
                                // the text 0; the leading apostrophe makes Excel store it as text.
                                // This replaces the formula written above.
                                excelCreator.Pos(startRetsuNum, startGyoNum).Value = "'0";
                            }
                            else
                            {
                                //Excelのマイナス表示形式設定(見積書専用)
                                this.setMinusFormat(startRetsuNum, startGyoNum
                                                , startRetsuNum, startGyoNum
                                                , (int)this.dobjExcelCreate.MAINASU_HYOJI_KBN
                                                , 0, true, fixedKinList[Morecount]);
                            }
                        }



                        // Under the BRIVALIX option, a two-column estimate of template kind 9 or
                        // 10 also gets a difference cell on the last total row.
                        if (App.Current.OptionCode == OPT_CODE.BRIVALIX)
                        {
                            if ((dobjExcelCreate.TEMPLATE_KBN == 9
                                || dobjExcelCreate.TEMPLATE_KBN == 10)
                                && dobjExcelCreate.printSeteiDetail.Count() == 2)
                            {
                                // First and Last are the two totals when the list holds two
                                // amounts. With one amount, both reads return the same entry.
                                // First throws if the list is empty.
                                decimal? firstData = fixedKinList.First();
                                decimal? secondData = fixedKinList.Last();
                                decimal? sagaku = getSagaku(firstData, secondData);

                                if (dobjExcelCreate.TEMPLATE_KBN == 9)
                                {//6600 設計見積 自動倉庫用の場合
                                    // Column 23 is the right-hand column for template kind 9 and
                                    // column 7 is used for kind 10; the row stays at startGyoNum
                                    // from the last loop pass.
                                    startRetsuNum = 23;//下代右側の列を印字位置に
                                }
                                else
                                {
                                    startRetsuNum = 7;
                                }


                                // For PDF output with separator printing on, the difference is
                                // written as a pre-formatted string instead of a formula.
                                if (dobjExcelCreate.PdfFlag && dobjExcelCreate.TANKA_KG_KUGIRI_INJI_FLG == true)
                                {
                                    //区切りありの印字文字列を作成して印字
                                    String sagakuPrint = getPrintString(sagaku);
                                    excelCreator.Pos(startRetsuNum, startGyoNum).Str = sagakuPrint;
                                }
                                else
                                {
                                    //区切り無しの差額計計式作成して印字
                                    //差額のどちらかがない場合は計計なし
                                    String formula = getSagakuFormulaString(startGyoNum);
                                    // When either total is missing the difference is null, so the
                                    // formula is written with an empty cached value.
                                    if (sagaku == null)
                                    {
                                        //nullで印字したいけどできないので、式だけ
                                        excelCreator.Pos(startRetsuNum, startGyoNum).Func(formula, string.Empty);
                                    }
                                    else
                                    {
                                        // With amounts hidden, the cached result is also left
                                        // empty, so the real difference is not shown until Excel
                                        // recalculates.
                                        if (dobjExcelCreate.KG_PRT_FLG == false)
                                        {
                                            //nullで印字したいけどできないので、式だけ
                                            excelCreator.Pos(startRetsuNum, startGyoNum).Func(formula, string.Empty);
                                        }
                                        else
                                        {
                                            excelCreator.Pos(startRetsuNum, startGyoNum).Func(formula, sagaku);
                                        }
                                    }

                                }

                                //Excelのマイナス表示形式設定(見積書専用)
                                this.setMinusFormat(startRetsuNum, startGyoNum
                                                , startRetsuNum, startGyoNum
                                                , (int)this.dobjExcelCreate.MAINASU_HYOJI_KBN
                                                , 0, true, sagaku);
                            }
                        }

                    }
                }
            }

            //印字した分だけ破棄する
            if (this.mitsumoriPageInf.CurrentPageKinTotal.ContainsKey(curPage))
            {
                // Removing the page's entries here, even when nothing was printed, keeps a later
                // call for the same page from printing them again.
                this.mitsumoriPageInf.CurrentPageKinTotal.Remove(curPage);
            }
            if (CurrentPageKinY.ContainsKey(curPage))
            {
                CurrentPageKinY.Remove(curPage);
            }
        }


        /// <summary>
        /// 【フォーマット】桁数調整
        /// </summary>
        /// <param name="syosuKeta">小数点以下桁数</param>
        /// <param name="data">置換処理等の対象とする文字列</param>
        /// <returns>フォーマット後のデータ</returns>
        /// <remarks>
        /// ・指定話数点以下の桁数で表示(四捨五入)するようにする
        /// ・最大小数点以下４桁まで表示
        /// </remarks>
        private decimal? cnvSyosuKeta(decimal? data, int? syosuKeta)
        {
            if (data == null)
            {
                // 印字データがnull（ブランク）の場合は処理しない
                return null;
            }

            if (syosuKeta == null)
            {
                //小数点以下桁数取得できない場合は0で設定
                syosuKeta = 0;
            }

            decimal? cnvData; //変換値

            //指定話数点以下の桁数で四捨五入して文字列化
            //最大小数点以下４桁まで表示
            string newFormat = "#." + string.Empty.PadRight((int)syosuKeta, '0').PadRight(4, '#');
            // The format keeps at least syosuKeta decimals and at most four. For example,
            // syosuKeta 2 gives "#.00##": 1.23456 becomes "1.2346" and 1.5 becomes "1.50". A value
            // above 4 only adds more required zeros, since PadRight(4) then changes nothing.
            string newData = ((decimal)data).ToString(newFormat);
            // An example is 0 with syosuKeta 0: the format "#.####" prints nothing for zero, so
            // the result would be empty.
            if (newData == string.Empty)
            {
                //変換後の値が""になってしまった場合は、framework仕様により印字されないので
                //"0"に変換（フォーマットでは制御できないので）
                newData = "0";
            }

            //変換後の小数化
            decimal newNum = 0;
            // Parsing the formatted text back to decimal keeps the rounded value and its shown
            // scale; "1.50" parses to 1.50. Both steps use the current culture, so the separators
            // match.
            if (decimal.TryParse(newData, out newNum))
            {
                cnvData = newNum;
            }
            else
            {
                // If the formatted text cannot be parsed, the unrounded input is returned
                // unchanged.
                cnvData = data;
            }

            return cnvData;
        }

        /// <summary>
        /// 鏡表示中のデータ設定
        /// </summary>
        /// <param name="page">頁</param>
        private void setKagamiPageData(int page)
        {
            // TEMPLATE_KBN indexes the KAGAMI1_/KAGAMI2_ layout tables. Page 0 takes the
            // first-page layout and every other page takes the continuation layout; the chosen
            // rows overwrite the shared settings in dobjExcelCreate.
            int idxKey = (int)this.dobjExcelCreate.TEMPLATE_KBN;
            if (page == 0)
            {
                //1枚目　＝　見積有変更順区分に合わせた実際の1枚目
                dobjExcelCreate.MEISAI_KAISHI_GYO = KAGAMI1_MEISAI_KAISHI_GYO[idxKey];
                dobjExcelCreate.MEISAI_SOGYO_SU = KAGAMI1_MEISAI_SOGYO_SU[idxKey];
                dobjExcelCreate.FOOTER_L_GYO = KAGAMI1_FOOTER_L_GYO[idxKey];
                dobjExcelCreate.FOOTER_M_GYO = KAGAMI1_FOOTER_M_GYO[idxKey];
                dobjExcelCreate.FOOTER_R_GYO = KAGAMI1_FOOTER_R_GYO[idxKey];
                dobjExcelCreate.UCHIWAKE_COMMENT_GYO = KAGAMI1_FOOTER_COMMENT_GYO[idxKey];
            }
            else
            {
                dobjExcelCreate.MEISAI_KAISHI_GYO = KAGAMI2_MEISAI_KAISHI_GYO[idxKey];
                dobjExcelCreate.MEISAI_SOGYO_SU = KAGAMI2_MEISAI_SOGYO_SU[idxKey];
                dobjExcelCreate.FOOTER_L_GYO = KAGAMI2_FOOTER_L_GYO[idxKey];
                dobjExcelCreate.FOOTER_M_GYO = KAGAMI2_FOOTER_M_GYO[idxKey];
                dobjExcelCreate.FOOTER_R_GYO = KAGAMI2_FOOTER_R_GYO[idxKey];
                dobjExcelCreate.UCHIWAKE_COMMENT_GYO = KAGAMI2_FOOTER_COMMENT_GYO[idxKey];
            }
        }

        /// <summary>
        /// 単価参照に使用する列および該当行を保持しておくリストを設定
        /// </summary>
        /// <param name="excelWkRetsu">見積書用帳票出力WKデータ</param>
        /// <param name="motoTeiKbn">積上/2次品フラグ</param>
        /// <param name="outX">出力するX座標</param>
        /// <param name="outY">出力するY座標</param>
        /// <param name="seetName">シート名</param>
        private void setTankaSansyoList
            (DObjMitsumorishoExcelWkRetsu excelWkRetsu, int motoTeiKbn, int outX, int outY,string seetName)
        {
            // Stores the output position of a total in the first matching unit-price reference
            // entry, for exportTankaSansyo to use later. An entry matches on a non-null uchiwakeNo
            // or meisaiNo equal to the work row's number, plus the same motoTeiKbn, and it must
            // not have kankeigiriFlg set.
            foreach (tankaSansyo tankaSansyo in this.tankaSansyoList)
            {
                if (((tankaSansyo.uchiwakeNo != null
                        && tankaSansyo.uchiwakeNo == excelWkRetsu.uchiwakeNo)
                    || (tankaSansyo.meisaiNo != null
                        && tankaSansyo.meisaiNo == excelWkRetsu.meisaiNo))
                    && tankaSansyo.motoTeiKbn == motoTeiKbn && !tankaSansyo.kankeigiriFlg)
                {
                    tankaSansyo.keiX = outX;
                    tankaSansyo.keiY = outY;
                    tankaSansyo.keiSeetName = seetName;
                    // Only the first match is updated; other entries with the same numbers keep
                    // their previous position.
                    break;
                }
            }
        }

        /// <summary>
        /// 【項目】単価参照式作成
        /// 単価参照リストの内容に従って単価を参照する式を発行する
        /// </summary>
        private void exportTankaSansyo()
        {
            // Entries with no recorded total sheet are skipped, as are entries where either sheet
            // is the cover sheet. tankaSeetName is read with Equals, so it must not be null once
            // keiSeetName is set.
            foreach (tankaSansyo tankaSansyo in this.tankaSansyoList)
            {
                //表紙は対象外
                if (tankaSansyo.keiSeetName == null
                    || tankaSansyo.keiSeetName.Equals(Display.TXT_HYOSHI)
                    || tankaSansyo.tankaSeetName.Equals(Display.TXT_HYOSHI))
                {
                    continue;
                }

                int i;
                // Finds the sheet index by name; if no sheet matches, i ends at SheetCount and the
                // entry is skipped.
                for (i = 0; i < this.excelCreator.SheetCount; i++)
                {
                    if (excelCreator.SheetName2(i) == tankaSansyo.tankaSeetName)
                    {
                        break;
                    }
                }
                if (excelCreator.SheetCount > i)
                {

                    // The entry's sheet becomes the current sheet and stays selected after the
                    // method returns.
                    this.excelCreator.SheetNo = i;
                    int tankaY = tankaSansyo.tankaY;

                    // Rows on sheets other than kagami are moved up by one block: MEISAI_SOGYO_SU
                    // when DISP_FLG is off, PAGE_SOGYO_SU when it is on. Rows on the kagami sheet
                    // are used as recorded.
                    if (tankaSansyo.tankaSeetName != kagamiSheetName)
                    {
                        if (dobjExcelCreate.DISP_FLG == false)
                            tankaY -= (int)dobjExcelCreate.MEISAI_SOGYO_SU;
                        else
                            tankaY -= (int)dobjExcelCreate.PAGE_SOGYO_SU;
                    }

                    int keiY = tankaSansyo.keiY;
                    if (tankaSansyo.keiSeetName != kagamiSheetName)
                    {
                        if (dobjExcelCreate.DISP_FLG == false)
                            keiY -= (int)dobjExcelCreate.MEISAI_SOGYO_SU;
                        else
                            keiY -= (int)dobjExcelCreate.PAGE_SOGYO_SU;
                    }

                    string sansyoPos1 = default(String);
                    string sansyoPos2 = default(String);
                    if (this.dobjExcelCreate.DISP_FLG == false)
                    {
                        sansyoPos1 = BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new System.Drawing.Point(tankaSansyo.keiX, keiY));
                    }
                    else
                    {
                        sansyoPos1 = BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new System.Drawing.Point(tankaSansyo.keiX, keiY));
                    }
                    // A reference to another sheet gets a quoted 'sheet'! prefix. Any CRLF is
                    // removed from the sheet name first, so the reference stays on one line.
                    if (tankaSansyo.tankaSeetName != tankaSansyo.keiSeetName)
                    {
                        sansyoPos1 = "'" + tankaSansyo.keiSeetName.Replace("\r\n", "") + "'!" + sansyoPos1;
                    }
                    if (tankaSansyo.fuzokuGoseiFlg)
                    {
                        // RETSU_SU must parse as an integer or int.Parse throws.
                        // TANI_SU_INJIICHI_FLG moves the divisor column one to the right.
                        int rtsu = int.Parse(this.dobjExcelCreate.RETSU_SU);
                        if (this.dobjExcelCreate.TANI_SU_INJIICHI_FLG == true)
                        {
                            rtsu++;
                        }
                        if (this.dobjExcelCreate.DISP_FLG == false)
                        {
                            sansyoPos2 = BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new System.Drawing.Point(rtsu, tankaY));
                        }
                        else
                        {
                            sansyoPos2 = BRATEFEN.Utility.ExcelUtility.Point2Alphabet(new System.Drawing.Point(rtsu, tankaY));
                        }

                        // The unit price is the total divided by the cell in that column of the
                        // unit-price row, cut to a whole number with TRUNC. For example, a total
                        // of 1000 and a divisor of 3 gives 333.
                        string keisanName = "TRUNC(" + sansyoPos1 + "/" + sansyoPos2 + ",0)";
                        // For hidden unit prices with display switching on, the cached result is
                        // the stored keisanKekka. Otherwise the cell's current value is kept as
                        // the cached result, so the formula replaces the content without changing
                        // what is shown.
                        if (dobjExcelCreate.TNKG_HYOJIKIRIKAE_FLG == true && tankaSansyo.tankaHiddenFlg == true)
                        {
                            excelCreator.Pos(tankaSansyo.tankaX, tankaY).Func
                                        (keisanName, (object)tankaSansyo.keisanKekka ?? string.Empty);
                        }
                        else
                        {
                            excelCreator.Pos(tankaSansyo.tankaX, tankaY).Func
                                        (keisanName, excelCreator.Pos(tankaSansyo.tankaX, tankaY).Value ?? string.Empty);
                        }
                    }
                    else
                    {
                        if (dobjExcelCreate.TNKG_HYOJIKIRIKAE_FLG == true && tankaSansyo.tankaHiddenFlg == true)
                        {
                            excelCreator.Pos(tankaSansyo.tankaX, tankaY).Func
                                        (sansyoPos1, (object)tankaSansyo.keisanKekka ?? string.Empty);
                        }
                        else
                        {
                            excelCreator.Pos(tankaSansyo.tankaX, tankaY).Func
                                        (sansyoPos1, excelCreator.Pos(tankaSansyo.tankaX, tankaY).Value ?? string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 行頭にchara文字を付け、改行ごとに行頭にchara文字を付ける
        /// </summary>
        /// <param name="chara">行頭文字(1桁のみ)</param>
        /// <param name="crlfStr">行を整形する文字列</param>
        /// <returns>行を整形した文字列</returns>
        private string addCharaCrlfStr(string chara, string crlfStr)
        {
            string retStr = string.Empty;
            if (crlfStr != null)
            {
                // Environment.NewLine is split into its single characters. Where NewLine is \r\n,
                // each line break yields an extra empty piece, and those empty pieces are dropped
                // below.
                string[] retArry = crlfStr.Split(Environment.NewLine.ToArray());
                int cnt = 0;
                foreach (string str in retArry)
                {
                    // Empty pieces add no prefix and no break. For example, with chara "・",
                    // "ab\r\ncd" becomes "・ab\r\n・cd"; a trailing break leaves the result ending
                    // in a line break.
                    if (str.Length != 0)
                    {
                        retStr += chara + str;
                        // 最後の行には改行コードは追加しない
                        if (cnt < retArry.Length - 1)
                        {
                            retStr += Environment.NewLine;
                        }
                    }
                    cnt++;
                }
            }
            return retStr;
        }


        /// <summary>
        /// 行頭にcharas文字を付け、改行ごとにデータが同じデータに行頭にcharas文字を付ける
        /// </summary>
        /// <param name="charas">行頭文字(1桁のみ)</param>
        /// <param name="crlfStr">行を整形する文字列</param>
        /// <returns>行を整形した文字列</returns>
        private string addCharaCrlfStr(List<string> charas, string crlfStr)
        {
            string retStr = string.Empty;
            if (crlfStr != null)
            {
                // \r\nで分割してしまうので全角スペースが\r\nの後につく改行が表示されなくなってしまう
                // winformの\r\nで分割する
                string[] retArry;
                string[] splitcode = { "\r\n" };
                // Splitting on the whole \r\n sequence with StringSplitOptions.None keeps blank
                // lines as empty pieces, so the line count is preserved.
                retArry = crlfStr.Split(splitcode, StringSplitOptions.None);

                int cnt = 0;
                int line = 0;
                foreach (string str in retArry)
                {
                    // A break is written before every piece after the first, including empty ones,
                    // so blank lines survive without a prefix.
                    if (line++ > 0)
                    {
                        retStr += "\r\n";
                    }
                    if (str.Length != 0)
                    {
                        // Each non-empty line takes the next prefix until the last one, which is
                        // then reused for the remaining lines. For example, charas ["1","2"] and
                        // "a\r\n\r\nb\r\nc" give "1a\r\n\r\n2b\r\n2c". The list must hold at least
                        // one prefix whenever a line is non-empty.
                        if (cnt < charas.Count - 1)
                        {
                            retStr += charas[cnt++] + str;
                        }
                        else
                        {
                            retStr += charas[cnt] + str;
                        }
                    }
                }
            }
            return retStr;
        }

        /// <summary>
        /// マイナス記号が連ならない為のスペースを挿入
        /// </summary>
        /// <param name="strTarget">対象文字列</param>
        /// <returns>処理結果の文字列</returns>
        private string InsertMinusSpace(string strTarget)
        {
            string result;
            // The branch depends on the string length modulo 4, and strTarget must not be null.
            int mod = strTarget.Length % 4;

            //4文字の区切り単位でマイナス記号が先頭にきていた場合
            if (strTarget.Any(x => x == '-') && mod == 0)
            {
                // When the length is a multiple of 4, every hyphen gets one trailing space; for
                // example, "-123" becomes "- 123".
                result = strTarget.Replace("-", "- ");
            }
            //4文字の区切り単位でマイナス記号が最後尾にきていた場合            
            else if (strTarget.Any(x => x == '-') && mod == 3)
            {
                // When the length leaves remainder 3, every hyphen gets two trailing spaces; for
                // example, "-12" becomes "-  12". Strings with other lengths, or without a hyphen,
                // are returned unchanged.
                result = strTarget.Replace("-", "-  ");
            }
            else
            {
                result = strTarget;
            }
            return result;
        }

        /// <summary>
        /// 単価印刷のデフォルト値をリターン
        /// </summary>
        /// <returns>True:FALSE</returns>
        private bool retDefaultTANKA_INJI_FLG()
        {
            bool chk = false;
            // The default is true only for the BRIVALIX option.
            if (App.Current.OptionCode == OPT_CODE.BRIVALIX)
            {
                chk = true;
            }
            return chk;
        }

        /// <summary>
        /// 表紙または表紙内訳 出力
        /// </summary>
        /// <param name="hyoshiOnlyFlg">表紙とその他表紙内訳書のみ出力</param>
        private void exportHyoshi(Boolean hyoshiOnlyFlg)
        {
            var ouchiwakeInfRet = hyoshiUchiwakeInf;
            var uchiwakeInf = new UdtDatateikyoUchiwakeInfRet();
            var detailList = new List<UdtDatateikyoUchiwakeDetailRet>() as IEnumerable<UdtDatateikyoUchiwakeDetailRet>;
            var detailRow = new UdtDatateikyoUchiwakeDetailRet();
            // Without cover data nothing is exported and no flags are changed.
            if (dataTekiyoHyoshi == null)
            {
                return;
            }
            var detail = new List<UdtDatateikyoUchiwakeDetailRet>() as IEnumerable<UdtDatateikyoUchiwakeDetailRet>;

            //originalNoがなく出力しているか
            long? oyaUchiwakeNo = ouchiwakeInfRet.Select(x => x.OYA_UCHIWAKE_NO).First();
            int printedOriginalNo;
            // Only the first cover breakdown entry is checked. With no parent breakdown number,
            // printedOriginalNo is 0; otherwise it is 1. First throws if hyoshiUchiwakeInf is
            // empty.
            if (oyaUchiwakeNo == null)
            {
                printedOriginalNo = 0;
                // When only the cover is exported, the matching output flag is set for the
                // duration of the export and cleared again at the end.
                if (hyoshiOnlyFlg)
                {
                    dobjExcelCreate.OUCHIWAKE_OUTPUT_FLG = true;
                }
            }
            else
            {
                printedOriginalNo = 1;
                if (hyoshiOnlyFlg)
                {
                    dobjExcelCreate.UCHIWAKE_OUTPUT_FLG = true;
                }
            }


            // 内訳情報を設定
            var uchiwakeInfNew = new UdtDatateikyoUchiwakeInfRet();
            var detailListNew = new List<UdtDatateikyoUchiwakeDetailRet>() as IEnumerable<UdtDatateikyoUchiwakeDetailRet>;
            var detailRowNew = new UdtDatateikyoUchiwakeDetailRet();
            var excelWkRetsu = new DObjMitsumorishoExcelWkRetsu();
            // The work row is initialised before the loop. It is only replaced inside the loop, so
            // with no entries the final export below uses this initial row.
            this.excelWkRetsuSet(excelWkRetsu);

            this.kaiSheetReqFlg = true;

            this.hyoshiExecFlg = true;

            //OYA_UCHIWAKE_NOの数だけシートを増やして出力する
            var uchiwakeInfList = this.hyoshiUchiwakeInf;
            //OYA_UCHIWAKE_NO出力
            this.editUchiwakeKaisobetsu(uchiwakeInf, detailRow, Display.TXT_HYOSHI, printedOriginalNo);//あとで消すのでフォーマット準拠

            //UCHIWAKE_INFデータを取得し各シートに出力する
            foreach (var item in uchiwakeInfList)
            {
                // For each breakdown entry, its detail rows are selected and put in display order
                // before the work row is built.
                detail = H000_FileExportCommon.GetUchiwakeNoDetail(this.dataTekiyoHyoshi.UchiwakeDetailRetList, item);
                detail = getUchiwakeDetailOrderdByDispNo(detail);

                // OrderBy is stable, so among rows with the lowest MOTO_TEI_KBN, the first in
                // display order is chosen.
                var uchiwakeDetail = detail.OrderBy(x => x.MOTO_TEI_KBN).FirstOrDefault();
                var tekiyoInfo = H000_FileExportCommon.GetUchiwakeNoTekiyo(this.dataTekiyoHyoshi.UchiwakeTekiyoRetList, uchiwakeDetail);
                excelWkRetsu = this.createMitsumorishoExcelUchiwake(item, detail, tekiyoInfo
                                                                                , uchiwakeDetail, uchiwakeInfNew, detailListNew
                                                                                , detailRowNew, uchiwakeInf, detailList, detailRow,
                                                                                printedOriginalNo);
                //表紙、内訳を出力
                this.exportFile(excelWkRetsu, printedOriginalNo);
                //内訳記号を更新
                this.updateUchiwakeKigo(item);
            }

            // meisaiDataKbn 2 with gyoSu 0 makes a final call to the single-argument exportFile
            // overload, which prints what has been collected.
            excelWkRetsu.meisaiDataKbn = 2;
            //印刷
            excelWkRetsu.gyoSu = 0;
            this.exportFile(excelWkRetsu);
            //フラグを元に戻す
            if (oyaUchiwakeNo == null)
            {
                if (hyoshiOnlyFlg)
                {
                    dobjExcelCreate.OUCHIWAKE_OUTPUT_FLG = false;
                }
            }
            else
            {
                if (hyoshiOnlyFlg)
                {
                    dobjExcelCreate.UCHIWAKE_OUTPUT_FLG = false;
                }
            }
            this.hyoshiExecFlg = false;
            // The cover breakdown list is cleared after use, so the next call sees no pending
            // cover entries.
            this.hyoshiUchiwakeInf = null;

            return;
        }

    }
}
