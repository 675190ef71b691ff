/*
 * Writes the parallel-column detail block of the summary sheet: for each column setting in
 * sokatsuHyo.SokatsuHeiretsuList it walks the breakdown rows with the same MOTO_TEI_KBN and fills
 * one sheet row per item, starting at detailRowRangeList[0]. All columns share these rows, so
 * names, labels, remarks and heading styles are written only while firstFlg is still set. Under
 * the PRO option code, amounts go to one of three fixed columns chosen by MOTO_TEI_KBN, and price
 * rows become range-sum formulas. Under any other option code, each column gets a title and an
 * area header, amounts at outputKgCol, and cost, gross-profit and price totals below the detail
 * range. initKei is called at the start of each column before any setKei call for that column, and
 * each column that is written advances outputMototeiTouNmCnt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using Microsoft.VisualBasic;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// N010_収支票出力クラス
    /// </summary>
    public partial class N010_OutputSokatsu
    {
        /// <summary>
        /// 明細出力（並列）
        /// </summary>
        private bool outputDetailHeiretsu()
        {
            // アプリケーションステータス：正常
            bool status = true;
            // 最初の列
            bool firstFlg = true;

            // Counter for level-1 heading labels. It starts at 1, is turned into an alphabet label
            // by Int2Alphabet, and rises by one for each level-1 row.
            int outputTitleCount = 1;
            // Label for level-2 rows. It starts at -1, falls by one per level-2 row and is reset
            // to -1 at each level-1 row, so the labels run -1, -2, and so on under each level-1
            // heading.
            int outputUchiCount = -1;

            // 変更後の工種名称一覧を作成
            HashSet<string> hanyoNmSet = new HashSet<string>(this.hanyoName?.Select(m => m.HANYO_NM ?? string.Empty) ?? Enumerable.Empty<string>(), StringComparer.Ordinal);

            // One pass per parallel column. A difference column skipped by continue leaves
            // firstFlg set, so the next column written still produces the shared row labels.
            foreach (UdtSokatsuHeiretsu heiretsuSetei in this.sokatsuHyo.SokatsuHeiretsuList)
            {
                int startRow;
                // Under PRO every setting is written, including the difference column, and no
                // header or total rows are produced.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PRO) // 施工プロOPの場合
                {
                    //--------------------------------
                    // 内訳の値として明細を出力
                    //--------------------------------
                    startRow = this.detailRowRangeList[0];

                    // 集計行を設定する
                    this.initKei();

                    // Items are taken in list order, not sorted by DISP_NO. The endRow
                    // calculations below only cover the right rows if each item's descendants
                    // follow it directly in the list.
                    foreach (UdtSokatsuHeiUchiKg sokatsuHeiUchiKg in this.sokatsuHyo.SokatsuHeiUchiKgList.Where(x => x.MOTO_TEI_KBN == heiretsuSetei.MOTO_TEI_KBN))
                    {
                        // 見出し
                        if (firstFlg)
                        {
                            if (sokatsuHeiUchiKg.TREE_LEVEL == 1)
                            {
                                // Level-1 rows get the alphabet label for outputTitleCount,
                                // converted to full-width characters, in the column left of the
                                // name.
                                xlsxCreator.Pos(outputNmCol - 1, startRow).Value = Strings.StrConv(ExcelUtility.Int2Alphabet(outputTitleCount), VbStrConv.Wide, 0);
                                outputTitleCount += 1;
                                outputUchiCount = -1;
                            }
                            else if (sokatsuHeiUchiKg.TREE_LEVEL == 2)
                            {
                                xlsxCreator.Pos(outputNmCol - 1, startRow).Value = outputUchiCount.ToString();
                                outputUchiCount -= 1;
                            }

                            // Indents the name by one full-width space (U+3000) per level below 1,
                            // so TREE_LEVEL 3 gets two spaces. A TREE_LEVEL below 1 gives a
                            // negative count, and the String constructor then throws.
                            xlsxCreator.Pos(outputNmCol, startRow).Value = new String('\u3000', (int)(sokatsuHeiUchiKg.TREE_LEVEL - 1)) + sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_NM;

                            // 備考：小見出しのみ補足情報を除く（暫定対応）
                            if (sokatsuHeiUchiKg.UCHIWAKE_ZOKUSEI_KBN != 2 && sokatsuHeiUchiKg.UCHIWAKE_BIKO != null)
                            {
                                // Remarks are split on Environment.NewLine. A one-line remark is
                                // written whole; otherwise only the second line goes to column 9,
                                // so a three-line remark writes its middle line.
                                string[] uchiwakeBikoArr = sokatsuHeiUchiKg.UCHIWAKE_BIKO.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

                                if (uchiwakeBikoArr.Length == 1)
                                {
                                    xlsxCreator.Pos(9, startRow).Value = sokatsuHeiUchiKg.UCHIWAKE_BIKO;
                                }
                                else
                                {
                                    xlsxCreator.Pos(9, startRow).Value = uchiwakeBikoArr[1];
                                }
                            }
                        }

                        // 設備工事の場合
                        if (this.sokatsuHyo.SetsubikojiFlgWelsavik)
                        {
                            // 工事価格
                            if (sokatsuHeiUchiKg.UCHIWAKE_KIN_UCHI_KBN == 3 && !hanyoNmSet.Contains(sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_NM))
                            {
                                // Price rows whose name is not in hanyoNmSet get a sum formula;
                                // names found in the set fall through to the plain-amount branch.
                                int startTounkaRow = startRow + 1;
                                int startIndex = startRow;
                                // The count includes the item itself, because its path starts with
                                // itself. An item with three descendants gives a count of 4 and
                                // endRow = startRow + 3, so the formula sums startRow+1 to
                                // startRow+3.
                                int endRow = startIndex + this.sokatsuHyo.SokatsuHeiUchiKgList.Count(x => x.MOTO_TEI_KBN == heiretsuSetei.MOTO_TEI_KBN && x.UCHIWAKE_NO_PATH.StartsWith(sokatsuHeiUchiKg.UCHIWAKE_NO_PATH)) - 1;

                                // MOTO_TEI_KBN 0, 1 and 2 select SONEC_NM_COL_0, _1 and _2. Any
                                // other value writes no amount, yet startRow still advances.
                                switch (heiretsuSetei.MOTO_TEI_KBN)
                                {
                                    case 0:
                                        xlsxCreator.Pos(SONEC_NM_COL_0, startRow).Value = string.Format(SHIKI_KEI, ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_0, startTounkaRow)), ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_0, endRow)));
                                        break;
                                    case 1:
                                        xlsxCreator.Pos(SONEC_NM_COL_1, startRow).Value = string.Format(SHIKI_KEI, ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_1, startTounkaRow)), ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_1, endRow)));
                                        break;
                                    case 2:
                                        xlsxCreator.Pos(SONEC_NM_COL_2, startRow).Value = string.Format(SHIKI_KEI, ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_2, startTounkaRow)), ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_2, endRow)));
                                        break;
                                }
                            }
                            else
                            {
                                // Non-price rows, and price rows named in hanyoNmSet, get the
                                // stored amount as a plain value in the same column mapping.
                                switch (heiretsuSetei.MOTO_TEI_KBN)
                                {
                                    case 0:
                                        xlsxCreator.Pos(SONEC_NM_COL_0, startRow).Value = sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_KG;
                                        break;
                                    case 1:
                                        xlsxCreator.Pos(SONEC_NM_COL_1, startRow).Value = sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_KG;
                                        break;
                                    case 2:
                                        xlsxCreator.Pos(SONEC_NM_COL_2, startRow).Value = sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_KG;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // 内訳区分が3(工事価格)場合
                            if (sokatsuHeiUchiKg.UCHIWAKE_KIN_UCHI_KBN == 3)
                            {
                                // Same formula as the equipment branch, but here every price row
                                // gets it, with no hanyoNmSet exclusion.
                                int startTounkaRow = startRow + 1;
                                int startIndex = startRow;
                                int endRow = startIndex + this.sokatsuHyo.SokatsuHeiUchiKgList.Count(x => x.MOTO_TEI_KBN == heiretsuSetei.MOTO_TEI_KBN && x.UCHIWAKE_NO_PATH.StartsWith(sokatsuHeiUchiKg.UCHIWAKE_NO_PATH)) - 1;

                                switch (heiretsuSetei.MOTO_TEI_KBN)
                                {
                                    case 0:
                                        xlsxCreator.Pos(SONEC_NM_COL_0, startRow).Value = string.Format(SHIKI_KEI, ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_0, startTounkaRow)), ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_0, endRow)));
                                        break;

                                    case 1:
                                        xlsxCreator.Pos(SONEC_NM_COL_1, startRow).Value = string.Format(SHIKI_KEI, ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_1, startTounkaRow)), ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_1, endRow)));
                                        break;

                                    case 2:
                                        xlsxCreator.Pos(SONEC_NM_COL_2, startRow).Value = string.Format(SHIKI_KEI, ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_2, startTounkaRow)), ExcelUtility.Point2Alphabet(new Point(SONEC_NM_COL_2, endRow)));
                                        break;
                                }
                            }
                            else
                            {
                                switch (heiretsuSetei.MOTO_TEI_KBN)
                                {
                                    case 0:
                                        xlsxCreator.Pos(SONEC_NM_COL_0, startRow).Value = sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_KG;
                                        break;

                                    case 1:
                                        xlsxCreator.Pos(SONEC_NM_COL_1, startRow).Value = sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_KG;
                                        break;

                                    case 2:
                                        xlsxCreator.Pos(SONEC_NM_COL_2, startRow).Value = sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_KG;
                                        break;
                                }
                            }
                        }
                        // Moves down one sheet row per item, whether or not a cell was written.
                        startRow += 1;
                    }
                }
                else
                {
                    // 原単位_差額&原単位計算で差額の表示を非表示に指定されていた時
                    if (((heiretsuSetei.MOTO_TEI_KBN == MOTO_TEI_KBN_SAGAKU) && (this.sokatsuHyo.BukenInf.SOKATSU_SAGAKU_INJI_KBN == 0)))
                    {
                        // ブレイク
                        continue;
                    }
                    // 始まり行
                    startRow = this.detailRowRangeList[0];

                    //--------------------------------
                    // 工事種別ヘッダ
                    //--------------------------------
                    // 集計行を設定する
                    this.initKei();

                    // Column title and floor area go to the header rows at the current column
                    // position.
                    xlsxCreator.Pos(outputMototeiTouNmCol, outputMototeiTouNmRow).Value = heiretsuSetei.SOKATSU_RETSU_TITLE_NM;
                    xlsxCreator.Pos(outputMototeiTouNmCol, outputNobeyukaMensekiRow).Value = heiretsuSetei.SOKATSU_MENSEKI;

                    //--------------------------------
                    // 内訳の値として明細を出力
                    //--------------------------------
                    foreach (UdtSokatsuHeiUchiKg sokatsuHeiUchiKg in this.sokatsuHyo.SokatsuHeiUchiKgList.Where(x => x.MOTO_TEI_KBN == heiretsuSetei.MOTO_TEI_KBN).OrderBy(x => x.DISP_NO))
                    {
                        // 見出し
                        if (firstFlg)
                        {
                            // Names in this layout are written without indentation or labels,
                            // unlike the PRO layout.
                            xlsxCreator.Pos(outputNmCol, startRow).Value = sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_NM;
                            // 内訳属性区分が見出しの場合
                            if (sokatsuHeiUchiKg.UCHIWAKE_ZOKUSEI_KBN == 3)
                            {
                                // 見出し行のスタイルを設定する
                                this.setKeiRowStyle(startRow);
                            }
                        }

                        // 内訳属性区分が見出しの場合
                        if (sokatsuHeiUchiKg.UCHIWAKE_ZOKUSEI_KBN == 3)
                        {
                            // Heading rows (UCHIWAKE_ZOKUSEI_KBN 3) get a formula from getKei for
                            // their KEI_KBN, passed together with the stored amount. KEI_KBN must
                            // have a value, or .Value throws InvalidOperationException.
                            xlsxCreator.Pos(outputKgCol, startRow).Func(this.getKei(sokatsuHeiUchiKg.KEI_KBN.Value), sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_KG);
                        }
                        else
                        {
                            // Each non-heading amount cell is registered through setKei before its
                            // amount is written.
                            this.setKei(new Point(this.outputKgCol, startRow));

                            // 原単位_差額の場合
                            if (heiretsuSetei.MOTO_TEI_KBN == MOTO_TEI_KBN_SAGAKU)
                            {
                                // outputKgColに差額を設定
                                xlsxCreator.Pos(outputKgCol, startRow).Func(this.getSagaku(startRow), sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_KG);
                            }
                            else
                            {
                                // outputKgColに内訳金額を設定
                                xlsxCreator.Pos(outputKgCol, startRow).Value = sokatsuHeiUchiKg.SOKATSU_UCHIWAKE_KG;
                            }
                        }
                        // One sheet row per item, in DISP_NO order.
                        startRow += 1;
                    }
                }

                // 集計行を設定する
                if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.PRO) // 施工プロOPではない場合
                {
                    // 工事原価
                    Point point = new Point(this.outputKgCol, (this.detailRowRangeList[1] + 2));
                    // 粗利
                    Point point2 = new Point(this.outputKgCol, (this.detailRowRangeList[1] + 3));
                    // 工事価格
                    Point point3 = new Point(this.outputKgCol, (this.detailRowRangeList[1] + 5));

                    // 原単位_差額の場合
                    if (heiretsuSetei.MOTO_TEI_KBN == MOTO_TEI_KBN_SAGAKU)
                    {
                        // In the difference column, all three totals are getSagaku formulas for
                        // their own row, each passed the setting's stored amount.
                        xlsxCreator.Pos(point.X, point.Y).Func(this.getSagaku(point.Y), heiretsuSetei.SOKATSU_KOJIGENKA_KG);
                        xlsxCreator.Pos(point2.X, point2.Y).Func(this.getSagaku(point2.Y), heiretsuSetei.SOKATSU_ARARI_KG);
                        xlsxCreator.Pos(point3.X, point3.Y).Func(this.getSagaku(point3.Y), heiretsuSetei.SOKATSU_KOJIKAKAKU_KG);
                    }
                    else
                    {
                        // Cost comes from getKojiGenka for the amount column. It sits two rows
                        // below the last detail row; profit is three rows below and price five
                        // rows below.
                        xlsxCreator.Pos(point.X, point.Y).Func(this.getKojiGenka(point.X), heiretsuSetei.SOKATSU_KOJIGENKA_KG);
                        if (this.sokatsuHyo.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN == 1)
                        {
                            xlsxCreator.Pos(point2.X, point2.Y).Value = heiretsuSetei.SOKATSU_ARARI_KG;
                            // When SOKATSU_KOJIKAKAKU_NYURYOKU_KBN is 1, gross profit is the
                            // entered value and price is the SHIKI_KOJIKAKAKU formula over the
                            // cost and profit cells.
                            xlsxCreator.Pos(point3.X, point3.Y).Func(string.Format(SHIKI_KOJIKAKAKU, ExcelUtility.Point2Alphabet(point), ExcelUtility.Point2Alphabet(point2)), heiretsuSetei.SOKATSU_KOJIKAKAKU_KG);
                        }
                        else
                        {
                            // Otherwise price is the entered value and profit is price minus cost,
                            // so a price of 1000 and a cost of 800 give 200.
                            xlsxCreator.Pos(point2.X, point2.Y).Func(string.Format("={0}-{1}", ExcelUtility.Point2Alphabet(point3), ExcelUtility.Point2Alphabet(point)), heiretsuSetei.SOKATSU_ARARI_KG);
                            xlsxCreator.Pos(point3.X, point3.Y).Value = heiretsuSetei.SOKATSU_KOJIKAKAKU_KG;
                        }
                    }
                }
                // Clearing the flag after the first written column stops later columns from
                // rewriting names, labels, remarks and heading styles on the shared rows.
                firstFlg = false;
                // Advanced once per written column; columns skipped by continue do not advance it.
                this.outputMototeiTouNmCnt += 1;
            }

            // status is never set to false, so the method always returns true.
            return status;
        }
    }
}
