/*
 * Writes the footer of one estimate page into the Excel sheet and decides which pages are output
 * at all. When DISP_FLG is false, exportExcelFooter fills the sheet's printed page footer and,
 * under option norrovik, places a page break. Otherwise it works out a page number and the top row
 * of the current page, writes a comment cell, the left, center and right footer cells with
 * optional underlines and a footer image, and places a page break next to the page. judgeOutPage
 * filters pages either by the uchiwake list or by a page range, and keeps shared state between
 * calls: hoseiPageSu, hoseiOutputFlg, printEnd, and hoseiPageCnt, which exportExcelFooter adds to
 * the printed page number. tsubanPageCnt and koshuCnt are also counters that keep rising across
 * calls.
 */
using System;
using System.Linq;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Excelファイル出力クラスです。
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        #region local method
        /// <summary>
        /// フッターの出力を行う
        /// </summary>
        private void exportExcelFooter(DObjMitsumorishoExcelWkRetsu excelWkRetsu)
        {
            // With option teldalix and kagamiUchiwakeExec set, nothing is written for this page,
            // not even a page break.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix && kagamiUchiwakeExec)
            {
                return;
            }

            // フッターヘッダーが存在しない帳票はスルー
            if(dobjExcelCreate.FOOTER_L_RETSU == null)
            {
                return;
            }

            // With DISP_FLG false the footer goes into the sheet's print footer (left, center,
            // right parts) instead of cells. "&P" is Excel's page-number code and "&U" toggles
            // underline. Every path in this branch returns before the cell-based code below.
            if (dobjExcelCreate.DISP_FLG == false)
            {
                // 印刷可能フラグがOFF
                // 会社名ありの場合
                if (!String.IsNullOrEmpty(dobjExcelCreate.OUT_KAISHA_NM))
                {
                    // タイトル号付の場合
                    if (dobjExcelCreate.PAGE_NO_FLG == true)
                    {
                        // ページ数を付け足さない
                        excelCreator.Footer(dobjExcelCreate.OUT_KAISHA_NM, null, null);
                    }
                    else
                    {
                        // ページを付け足す
                        excelCreator.Footer(dobjExcelCreate.OUT_KAISHA_NM, null, "&UNo.&P");
                    }
                }
                else
                {
                    // 会社名が無い場合は号付場合にページ数も付けない
                    if (dobjExcelCreate.PAGE_NO_FLG == true)
                    {
                        // No company name and PAGE_NO_FLG set: all three footer parts are cleared.
                        excelCreator.Footer(null, null, null);
                    }
                    else
                    {
                        // ３見積(PRO)の場合、ページ数をテンプレ設定した値で初期化してしまうのでこちらで初期化
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
                        {
                            // 栓頭フラグが立っていた場合
                            if (dobjExcelCreate.PAGESHITEI_SENTO_INJI_FLG == true)
                            {

                                // Keisan is PAGESHITEI_HENKO_PAGE - 1 and is appended as "&P+n",
                                // so Excel prints the sheet page plus that offset. For example,
                                // HENKO_PAGE 5 gives "&P+4", so the first sheet page prints as 5.
                                int? Keisan = dobjExcelCreate.PAGESHITEI_HENKO_PAGE != null ? dobjExcelCreate.PAGESHITEI_HENKO_PAGE - 1 : default(int?);

                                // __会社名
                                excelCreator.Footer(dobjExcelCreate.OUT_KAISHA_NM, null, "&10&\"" + Resource.Display.FNT_MINCHO + "\"No.&U      &P+" + Keisan + "      &U&1.");
                            }
                            else
                            {
                                // __会社名
                                excelCreator.Footer(dobjExcelCreate.OUT_KAISHA_NM, null, "&10&\"" + Resource.Display.FNT_MINCHO + "\"No.&U      &P      &U&1.");
                            }
                        }
                        else
                        {
                            // ページを付け足す
                            excelCreator.Footer(null, null, "&UNo.&P");
                        }
                    }
                }

                // 1005307 start
                // ---------------------オプション26の場合---------------------
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
                {
                    // Without a TEMPLATE_KBN, no page break is placed and the method returns.
                    if (dobjExcelCreate.TEMPLATE_KBN != null)
                    {
                        // ３見積は強制改ページをした時、プリントエリアが二階建て状態になってしまう
                        // なので強制改ページではなく通常の改ページ処理（印刷領域無し）を使用する
                        int pageMigisitaRetsu = (int)PAGE_MIGISITA_MEISAI_RETU[(int)dobjExcelCreate.TEMPLATE_KBN];
                        // outRow is the row that gets the break; the formula depends on whether
                        // CreatedPage is 1.
                        int outRow;
                        // With CreatedPage 1, PAGE_SOGYO_SU 50 and PAGE_KAISHI_GYO 3, outRow =
                        // 1*50+3 = 53. Otherwise, for example CreatedPage 2, MEISAI_SOGYO_SU 40
                        // and PAGE_SOGYO_SU 50, outRow = 2*40 + (50-40) = 90.
                        if (1 == mitsumoriPageInf.CreatedPage)
                        {
                            // ３見積で２ページ目以降の場合はページ開始行のみ足す
                            outRow = mitsumoriPageInf.CreatedPage * (int)dobjExcelCreate.PAGE_SOGYO_SU + (int)dobjExcelCreate.PAGE_KAISHI_GYO;
                        }
                        else
                        {
                            // ３見積での1ページ目の場合は繰越分を足した計算で行う
                            outRow = mitsumoriPageInf.CreatedPage * (int)dobjExcelCreate.MEISAI_SOGYO_SU + ((int)dobjExcelCreate.PAGE_SOGYO_SU - (int)dobjExcelCreate.MEISAI_SOGYO_SU);
                        }

                        // Template 1 with dentetsuFlg breaks at fixed column 16.
                        if (dobjExcelCreate.TEMPLATE_KBN == 1 && dentetsuFlg)
                        {
                            // 電鉄計表示の場合は電鉄計の列で改ページを行う
                            excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(16, outRow))).Break = true;
                        }

                        // ３見積単品の場合は項目毎と同じ扱いにする
                        if (dobjExcelCreate.TEMPLATE_KBN == 3 ||
                            dobjExcelCreate.TEMPLATE_KBN == 5)
                        {
                            // Templates 3 and 5 break one column right of the column parsed from
                            // the RETSU_MITSUMORI_TN string. Returning here skips the checks
                            // below.
                            excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(int.Parse(RETSU_MITSUMORI_TN) + 1, outRow))).Break = true;
                            return;
                        }

                        // Templates 4 and 6 break two columns right of this template's
                        // PAGE_MIGISITA_MEISAI_RETU entry.
                        if (dobjExcelCreate.TEMPLATE_KBN == 6 ||
                            dobjExcelCreate.TEMPLATE_KBN == 4)
                        {
                            // ３見積では２印刷枠となってしまうため、単票扱いの改ページをする
                            excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(pageMigisitaRetsu + 2, outRow))).Break = true;
                            return;
                        }

                        if (dobjExcelCreate.TEMPLATE_KBN == 1 && dentetsuFlg)
                        {
                            // 電鉄計表示の場合は電鉄計の列で改ページを行う
                            excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(16, outRow))).Break = true;
                        }
                    }

                    // Option norrovik returns here whether or not a break was placed; other
                    // options return just after this block.
                    return;
                }
                // ---------------------オプション26の場合---------------------
                // 1005307 end

                return;
            }

            // pageNo starts as the work item's pageNo when PrintPage is 0 (1 + (n-1) = n). After
            // that, hoseiPageCnt is cleared when PrintPage is 1, and the page-reset offsets below
            // are added.
            int pageNo;

            // 【５】内訳訂正オプションの場合
            // 【１】内訳書出力を使用する場合
            // 【２０】お客様対応オプション(テンプレート１、２のみ扱い)
            if (mitsumoriPageInf.PrintPage == 0)
            {
                // ページ設定後改ページでのページリセット対応
                pageNo = 1 + ((int)mitsumorishoExcelWkRetsu.pageNo - 1);
            }
            else
            {
                // For example, PrintPage 3 and work pageNo 2 give 3 + 1 = 4. This reads the
                // mitsumorishoExcelWkRetsu field, not the excelWkRetsu parameter.
                pageNo = mitsumoriPageInf.PrintPage + ((int)mitsumorishoExcelWkRetsu.pageNo - 1);
            }

            // １ページのみ（ページリセット・ページスキップ対応のみページアウトする場合考えない）
            hoseiPageCnt = (mitsumoriPageInf.PrintPage == 1) ? 0 : hoseiPageCnt;

            // 内訳書出力ページリセットページ設定
            if (dobjExcelCreate.PAGESHITEI_SENTO_INJI_FLG == true)
            {
                // 内訳書ページ設定がリセットの場合
                if (dobjExcelCreate.UCHI_FOOTER_PAGETYPE_KBN != null && dobjExcelCreate.UCHI_FOOTER_PAGETYPE_KBN == 0)
                {
                    // ページを変更する
                    pageNo += ((int)dobjExcelCreate.PAGESHITEI_HENKO_PAGE - 1);
                }
            }
            else
            {
                // 内訳書ページ設定がリセットの場合
                if (dobjExcelCreate.UCHI_FOOTER_PAGETYPE_KBN != null && dobjExcelCreate.UCHI_FOOTER_PAGETYPE_KBN == 0)
                {
                    // ページリセット開始番号がNULLの場合は通常見積書と同じ扱い
                    if (dobjExcelCreate.PAGESHITEI_KAISHI != null)
                    {
                        // ページを変更する
                        pageNo += ((int)dobjExcelCreate.PAGESHITEI_KAISHI - 1);
                    }
                }
            }

            // 通番印刷の場合
            if (dobjExcelCreate.uchiwakeShiteiNoList != null)
            {
                // With an uchiwake list and SENTO_INJI_TSUBAN_FLG set, pageNo is replaced by the
                // running counter tsubanPageCnt, plus the HENKO_PAGE offset when the reset
                // applies. Without that flag, hoseiPageCnt (pages judgeOutPage skipped) is added
                // instead.
                if (dobjExcelCreate.SENTO_INJI_TSUBAN_FLG == true)
                {
                    // Pre-increment: every footer call in this mode advances the shared counter by
                    // one before using it.
                    pageNo = ++tsubanPageCnt;

                    // 栓頭フラグが立っていた場合
                    if (dobjExcelCreate.PAGESHITEI_SENTO_INJI_FLG == true)
                    {
                        // ページリセット
                        if (dobjExcelCreate.UCHI_FOOTER_PAGETYPE_KBN != null && dobjExcelCreate.UCHI_FOOTER_PAGETYPE_KBN == 0)
                        {
                            // ページを変更する
                            pageNo += ((int)dobjExcelCreate.PAGESHITEI_HENKO_PAGE - 1);
                        }
                    }
                }
                else
                {
                    // 補正ページ
                    pageNo += hoseiPageCnt;
                }
            }

            // 【７】鏡単独ページ番号の出力を行う場合は特殊（鏡３↓内訳最初見積もにより行がずれる）
            int keyCellRetsu;
            // Every footer cell row below is keyCellTopGyo (top row of the current page) plus a
            // per-item row offset.
            int keyCellGyo;
            // ページの基準行
            int keyCellTopGyo;
            // 書式化したフッター文字列
            string ckgstFooter = null;
            // 【７】鏡単独の場合
            if (kagamiUchiwakeExec)
            {
                // 最初の見積くぎり付近の処理が異なる
                if (mitsumoriPageInf.CreatedPage == 0)
                {
                    // On the first page with kagamiUchiwakeExec, the page starts right at
                    // PAGE_KAISHI_GYO.
                    keyCellTopGyo = (int)dobjExcelCreate.PAGE_KAISHI_GYO;
                }
                // ２ページ以降の計算方法
                else
                {
                    // Later pages sit after the first block's KAGAMI1_SOUGYOUSU rows for this
                    // template plus (CreatedPage-1) full pages. For example, 60 + 1*50 + 3 = 113
                    // for CreatedPage 2, PAGE_SOGYO_SU 50 and PAGE_KAISHI_GYO 3.
                    keyCellTopGyo = (int)KAGAMI1_SOUGYOUSU[(int)dobjExcelCreate.TEMPLATE_KBN] + ((mitsumoriPageInf.CreatedPage - 1) * (int)dobjExcelCreate.PAGE_SOGYO_SU) + (int)dobjExcelCreate.PAGE_KAISHI_GYO;
                }
            }
            else
            {
                // 通常
                keyCellTopGyo = mitsumoriPageInf.CreatedPage * (int)dobjExcelCreate.PAGE_SOGYO_SU + (int)dobjExcelCreate.PAGE_KAISHI_GYO;
            }

            // コメント
            keyCellRetsu = (int)dobjExcelCreate.UCHIWAKE_COMMENT_RETSU;
            // Without kagamiUchiwakeExec the top row is CreatedPage*PAGE_SOGYO_SU +
            // PAGE_KAISHI_GYO, for example 2*50+3 = 103.
            keyCellGyo = keyCellTopGyo + (int)dobjExcelCreate.UCHIWAKE_COMMENT_GYO;
            if (excelWkRetsu.footerUchiwakeCmt != null)
            {
                // The comment cell is written only when footerUchiwakeCmt is not null.
                excelCreator.Pos(keyCellRetsu, keyCellGyo).Value = excelWkRetsu.footerUchiwakeCmt;
            }

            // セルを左詰めで出力する
            keyCellRetsu = (int)dobjExcelCreate.FOOTER_L_RETSU;
            //１０－３．「積算見積基本」以外は開始行算出の計算を変更する
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                // Option tellador takes the row offset from HEADER_L_GYO when it is set, and falls
                // back to FOOTER_L_GYO.
                keyCellGyo = keyCellTopGyo + (dobjExcelCreate.HEADER_L_GYO == null ? (int)dobjExcelCreate.FOOTER_L_GYO : (int)dobjExcelCreate.HEADER_L_GYO);
            }
            else
            {
                keyCellGyo = keyCellTopGyo + (int)dobjExcelCreate.FOOTER_L_GYO;
            }
            // 【１０】オプションの鏡単独（テンプレート６～８）では左フッターを出力しない
            bool skipFooterL = App.Current.OptionCode == ClientConstant.OPT_CODE.alvelor && kagamiUchiwakeExec &&
                (dobjExcelCreate.TEMPLATE_KBN == 6 ||
                 dobjExcelCreate.TEMPLATE_KBN == 7 ||
                 dobjExcelCreate.TEMPLATE_KBN == 8);

            // skipFooterL only suppresses the text; the underline below still uses the left cell
            // position.
            if (!skipFooterL)
            {
                // セルを左詰めで出力する
                if (dobjExcelCreate.UCHI_FOOTER_LEFT_INJI_KBN == 2)
                {
                    // Value 2 treats footerL as a format string with {0} replaced by pageNo, e.g.
                    // "No.{0}" with pageNo 4 gives "No.4". ckgstFooter is kept for
                    // addAtogakiPageInf further down.
                    ckgstFooter = string.Format(excelWkRetsu.footerL, pageNo);
                    if (!string.IsNullOrEmpty(ckgstFooter))
                    {
                        // Empty formatted text leaves the cell untouched.
                        excelCreator.Pos(keyCellRetsu, keyCellGyo).Value = ckgstFooter;
                    }
                }
                else
                {
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.tellador)
                    {
                        string ckgdFooterL = excelWkRetsu.footerL;
                        if (dobjExcelCreate.UCHI_FOOTER_LEFT_INJI_KBN == 1 && !string.IsNullOrEmpty(ckgdFooterL))
                        {
                            // koshuCnt rises once per call with a non-empty footerL under value 1.
                            // It is never reset in this code, so numbering continues across pages.
                            koshuCnt++;
                            // KOSHU_FORMAT_STR receives the footer text as {0} and the count as
                            // {1}.
                            ckgdFooterL = string.Format(KOSHU_FORMAT_STR, ckgdFooterL, koshuCnt);
                        }

                        // 内訳モードに対応
                        if (!string.IsNullOrEmpty(ckgdFooterL))
                        {
                            excelCreator.Pos(keyCellRetsu, keyCellGyo).Value = ckgdFooterL;
                        }
                    }
                    // 指定印刷の対応
                    else
                    {
                        // 内訳モードに対応
                        if (!string.IsNullOrEmpty(excelWkRetsu.footerL))
                        {
                            // Options other than tellador write footerL unchanged when it is
                            // non-empty.
                            excelCreator.Pos(keyCellRetsu, keyCellGyo).Value = excelWkRetsu.footerL;
                        }
                    }
                }
            }

            // 下線を引く
            if (excelWkRetsu.lkasenFlg)
            {
                // The underline covers one cell: whichever left position was computed, even if no
                // text was written there.
                setFontULine(keyCellRetsu, keyCellGyo, keyCellRetsu, keyCellGyo);
            }

            // The center footer position; the switch below may change its alignment or, for option
            // alvelor, the cell itself.
            keyCellRetsu = (int)dobjExcelCreate.FOOTER_M_RETSU;
            keyCellGyo = keyCellTopGyo + (int)dobjExcelCreate.FOOTER_M_GYO;

            // オプション番号により出力位置が異なる
            switch (App.Current.OptionCode)
            {
                // 積算見積基本【※将来非対応】
                case ClientConstant.OPT_CODE.tellador:
                    // tellador with no template leaves the center cell's alignment as it is.
                    if (dobjExcelCreate.TEMPLATE_KBN == null) { break; }
                    if (dobjExcelCreate.TEMPLATE_KBN != 9 &&
                        dobjExcelCreate.TEMPLATE_KBN != 10)
                    {
                        // 改訂後フォーマットではない場合右ぞろえして出力する
                        if (dobjExcelCreate.SHOSHIKI_SETEI_KBN != 1)
                        {
                            // Right alignment applies only for templates other than 9 and 10, and
                            // only when SHOSHIKI_SETEI_KBN is not 1.
                            excelCreator.Pos(keyCellRetsu, keyCellGyo, keyCellRetsu, keyCellGyo).Attr.HorizontalAlignment = HorizontalAlignment.Right;
                        }
                    }
                    break;
                // 【１０】オプションの補正処理　中央ページNo対応
                case ClientConstant.OPT_CODE.alvelor:
                    // alvelor changes the center position only when kagamiUchiwakeExec is set.
                    if (!kagamiUchiwakeExec) break;

                    // Templates 6–8 write to fixed column 10 and a fixed per-template row
                    // constant, ignoring keyCellTopGyo.
                    if (dobjExcelCreate.TEMPLATE_KBN == 6 ||
                       dobjExcelCreate.TEMPLATE_KBN == 7 ||
                       dobjExcelCreate.TEMPLATE_KBN == 8)
                    {
                        // オプション10の場合は直接セルを指定して出力
                        keyCellRetsu = 10;
                        if (dobjExcelCreate.TEMPLATE_KBN == 6)
                        {
                            keyCellGyo = ROW_INDEX_FOOTER_TEMP6_OPCD_10;
                        }
                        else if (dobjExcelCreate.TEMPLATE_KBN == 7)
                        {
                            keyCellGyo = ROW_INDEX_FOOTER_TEMP7_OPCD_10;
                        }
                        else if (dobjExcelCreate.TEMPLATE_KBN == 8)
                        {
                            keyCellGyo = ROW_INDEX_FOOTER_TEMP8_OPCD_10;
                        }
                    }
                    break;
                // 【３】オプションの補正処理
                case ClientConstant.OPT_CODE.ralvimex:
                    // ralvimex keeps the template's position and alignment.
                    break;
                // それ以外は汎用的にフッター中央ページ番号については補正
                default:
                    // Other options: with a template and SHOSHIKI_SETEI_KBN not 1, cylerex aligns
                    // the center cell left and every other option aligns it right.
                    if (dobjExcelCreate.TEMPLATE_KBN != null)
                    {
                        if (dobjExcelCreate.SHOSHIKI_SETEI_KBN != 1)
                        {
                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)
                            {
                                excelCreator.Pos(keyCellRetsu, keyCellGyo, keyCellRetsu, keyCellGyo).Attr.HorizontalAlignment = HorizontalAlignment.Left;
                            }
                            else
                            {
                                excelCreator.Pos(keyCellRetsu, keyCellGyo, keyCellRetsu, keyCellGyo).Attr.HorizontalAlignment = HorizontalAlignment.Right;
                            }
                        }
                    }
                    break;

            }

            // セルを中央寄せで出力する
            if (dobjExcelCreate.UCHI_FOOTER_CENTER_INJI_KBN == 2)
            {
                // Same formatting rule as the left footer; this overwrites ckgstFooter when value
                // 2 is set here.
                ckgstFooter = string.Format(excelWkRetsu.footerC, pageNo);
                if (!string.IsNullOrEmpty(ckgstFooter))
                {
                    excelCreator.Pos(keyCellRetsu, keyCellGyo).Value = ckgstFooter;
                }
            }
            else
            {
                // 内訳モードに対応
                if (!string.IsNullOrEmpty(excelWkRetsu.footerC) &&
                    !string.IsNullOrEmpty(excelWkRetsu.footerC))
                {
                    // Without value 2, footerC is written as is when non-empty.
                    excelCreator.Pos(keyCellRetsu, keyCellGyo).Value = excelWkRetsu.footerC;
                }
            }

            // 下線を引く
            if (excelWkRetsu.ckasenFlg)
            {
                setFontULine(keyCellRetsu, keyCellGyo, keyCellRetsu, keyCellGyo);
            }

            // セルを右寄せで出力する
            keyCellRetsu = (int)dobjExcelCreate.FOOTER_R_RETSU;
            // The right footer position; for alvelor with kagamiUchiwakeExec and templates 6–8 it
            // moves to fixed column 24 and the same fixed rows as the center.
            keyCellGyo = keyCellTopGyo + (int)dobjExcelCreate.FOOTER_R_GYO;
            // 【１０】オプションの補正処理　右ページNo対応
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.alvelor && kagamiUchiwakeExec)
            {
                if (dobjExcelCreate.TEMPLATE_KBN == 6 ||
                   dobjExcelCreate.TEMPLATE_KBN == 7 ||
                   dobjExcelCreate.TEMPLATE_KBN == 8)
                {
                    // オプション10の場合は直接セルを指定して出力
                    keyCellRetsu = 24;
                    if (dobjExcelCreate.TEMPLATE_KBN == 6)
                    {
                        keyCellGyo = ROW_INDEX_FOOTER_TEMP6_OPCD_10;
                    }
                    else if (dobjExcelCreate.TEMPLATE_KBN == 7)
                    {
                        keyCellGyo = ROW_INDEX_FOOTER_TEMP7_OPCD_10;
                    }
                    else if (dobjExcelCreate.TEMPLATE_KBN == 8)
                    {
                        keyCellGyo = ROW_INDEX_FOOTER_TEMP8_OPCD_10;
                    }
                }
            }

            // Value 2 formats footerR with pageNo and, when set, leaves ckgstFooter holding the
            // right text.
            if (dobjExcelCreate.UCHI_FOOTER_RIGHT_INJI_KBN == 2)
            {
                ckgstFooter = string.Format(excelWkRetsu.footerR, pageNo);
                if (!string.IsNullOrEmpty(ckgstFooter))
                {
                    excelCreator.Pos(keyCellRetsu, keyCellGyo).Value = ckgstFooter;
                }
            }
            else
            {
                // 内訳モードに対応
                if (!string.IsNullOrEmpty(excelWkRetsu.footerR))
                {
                    excelCreator.Pos(keyCellRetsu, keyCellGyo).Value = excelWkRetsu.footerR;
                }
            }

            // 下線を引く
            if (excelWkRetsu.rkasenFlg)
            {
                // The underline applies to the right cell actually used, including the fixed
                // alvelor position.
                setFontULine(keyCellRetsu, keyCellGyo, keyCellRetsu, keyCellGyo);
            }

            // A footer image is placed only when UCHI_FOOTER_GAZO_BINARY is set; its row starts
            // from the same page-top formula as keyCellTopGyo.
            if (dobjExcelCreate.UCHI_FOOTER_GAZO_BINARY != null)
            {
                int keyCellGyoNo;

                if (kagamiUchiwakeExec)
                {
                    // 最初の見積くぎり付近の処理が異なる
                    if (mitsumoriPageInf.CreatedPage == 0)
                    {
                        keyCellGyoNo = (int)dobjExcelCreate.PAGE_KAISHI_GYO;
                    }
                    // ２ページ以降の計算方法
                    else
                    {
                        keyCellGyoNo = (int)KAGAMI1_SOUGYOUSU[(int)dobjExcelCreate.TEMPLATE_KBN] + ((mitsumoriPageInf.CreatedPage - 1) * (int)dobjExcelCreate.PAGE_SOGYO_SU) + (int)dobjExcelCreate.PAGE_KAISHI_GYO;
                    }
                }
                else
                {
                    // 通常
                    keyCellGyoNo = (mitsumoriPageInf.CreatedPage * (int)dobjExcelCreate.PAGE_SOGYO_SU) + (int)dobjExcelCreate.PAGE_KAISHI_GYO;
                }

                // 画像はページの頭からのため、明細開始行とページ開始行の差を足してキーセル行位置を指定
                keyCellGyoNo = keyCellGyoNo + ((int)dobjExcelCreate.MEISAI_KAISHI_GYO - (int)dobjExcelCreate.PAGE_KAISHI_GYO);
                // The image row is shifted to the detail start and then past all detail rows. For
                // example, top 103, MEISAI_KAISHI_GYO 8, PAGE_KAISHI_GYO 3 and MEISAI_SOGYO_SU 40
                // give 103+5+40 = 148.
                setImageObject(keyCellGyoNo + (int)dobjExcelCreate.MEISAI_SOGYO_SU,
						(int)dobjExcelCreate.UCHI_FOOTER_GAZO_ICHI,
						dobjExcelCreate.UCHI_FOOTER_GAZO_BINARY,
						1);
            }

            // 内訳データの場合は書式化したフッター文字列を後書きページ情報に追加する
            if (excelWkRetsu.meisaiDataKbn == 4 && ckgstFooter != null)
            {
                // Runs only for meisaiDataKbn 4 when some part was formatted. ckgstFooter then
                // holds the last formatted text, right over center over left.
                addAtogakiPageInf(excelWkRetsu, ckgstFooter);
            }

            // 内訳もページの場合の出力ページ数により右寄せの計算を変える
            if (dobjExcelCreate.TEMPLATE_KBN != null)
            {
                // The count check keeps TEMPLATE_KBN inside PAGE_MIGISITA_MEISAI_RETU; otherwise
                // no break is placed.
                if (PAGE_MIGISITA_MEISAI_RETU.Count() > (int)dobjExcelCreate.TEMPLATE_KBN)
                {
                    // 処理順指定の場合は別の項目件数に合わせて実施するため項目件数による出力位置設定
                    keyCellRetsu = (int)PAGE_MIGISITA_MEISAI_RETU[(int)dobjExcelCreate.TEMPLATE_KBN];
                    if (dobjExcelCreate.TEMPLATE_KBN == 9 || dobjExcelCreate.TEMPLATE_KBN == 11 || dobjExcelCreate.TEMPLATE_KBN == 12)
                    {
                        // Templates 9, 11 and 12 move the break column to 23 when printSeteiDetail
                        // has 3 or 4 entries; any other count keeps the array value.
                        switch (dobjExcelCreate.printSeteiDetail.Count())
                        {
                            case 3:
                            case 4:
                                keyCellRetsu = 23;
                                break;
                            case 1:
                            case 2:
                                break;
                        }
                    }

                    // Option eldelia, an 18-row first-level output, the second created page and
                    // kagamiUchiwakeExec together clear the break on the row below the page top.
                    if ((System.Windows.Application.Current as App).OptionCode == ClientConstant.OPT_CODE.eldelia &&
                        is18RowDaiichiKaisoOutPut() && mitsumoriPageInf.CreatedPage == 2 && kagamiUchiwakeExec)
                    {
                        // 18行で2ページ目の場合は次の行の改ページを解除する
                        excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(keyCellRetsu + 1 + iGrpCellOnOff, keyCellTopGyo + 1))).Break = false;
                    }
                    // ３見積専用の印刷出力設定
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
                    {
                        if (dobjExcelCreate.TEMPLATE_KBN == 3 ||
                            dobjExcelCreate.TEMPLATE_KBN == 5)
                        {
                            // 三見積 = 12、３見積と同じ位置に強制改ページを行う
                            excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(int.Parse(RETSU_MITSUMORI_TN) + 1, keyCellTopGyo))).Break = true;
                            // norrovik templates 3 and 5 break at the RETSU_MITSUMORI_TN column
                            // instead; returning skips the general break.
                            return;
                        }
                    }

                    // ３見積専用の印刷出力設定
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
                    {
                        if (dobjExcelCreate.TEMPLATE_KBN == 6 ||
                            dobjExcelCreate.TEMPLATE_KBN == 4)
                        {
                            // 出力列の２列右で改ページを行う
                            excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point((int)keyCellRetsu + 2, keyCellTopGyo))).Break = true;
                            // norrovik templates 4 and 6 break two columns right of keyCellRetsu
                            // and skip the general break.
                            return;
                        }
                    }

                    // ３見積専用の印刷出力設定
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
                    {
                        // 電鉄計表示の場合
                        if (dobjExcelCreate.TEMPLATE_KBN == 1 && dentetsuFlg)
                        {
                            // 電鉄計の列で改ページを行う
                            excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(16, keyCellTopGyo))).Break = true;
                            // norrovik template 1 with dentetsuFlg breaks at column 16 and skips
                            // the general break.
                            return;
                        }
                    }

                    // General case: a break one column past keyCellRetsu, shifted by
                    // iGrpCellOnOff, on the page's top row.
                    excelCreator.Cell(ExcelUtility.Point2Alphabet(new System.Drawing.Point(keyCellRetsu + 1 + iGrpCellOnOff, keyCellTopGyo))).Break = true;
                }
            }
        }

        /// <summary>
        /// Returns whether currentPage is output. With an uchiwake list it decides once per page
        /// number and remembers the result in hoseiOutputFlg. With a page range it checks the
        /// bounds; with neither, every page is output.
        /// </summary>
        private bool judgeOutPage(int currentPage, int? uchiwakeNo, int? oyauchiwakeNo)
        {
            if (dobjExcelCreate.uchiwakeShiteiNoList != null)
            {
                // １ページ（内訳見積書ごとの最初のページ）の時のみ処理を行わせる
                if (dobjExcelCreate.OUCHIWAKE_OUTPUT_FLG &&
                    currentPage == 1)
                {
                    // With OUCHIWAKE_OUTPUT_FLG, page 1 is always output and hoseiPageSu restarts
                    // at 1.
                    hoseiPageSu = 1;
                    return true;
                }

                // ページ数が違う場合、見積書番号判定
                if (hoseiPageSu != currentPage)
                {
                    // Recording the page number makes later calls for the same page reuse
                    // hoseiOutputFlg in the else branch.
                    hoseiPageSu = currentPage;

                    // 見積書単位で内訳にかかわらず出力する対象のもの
                    if (dobjExcelCreate.OUCHIWAKE_OUTPUT_FLG && 
                        OuchiOutputFlg == true)
                    {
                        // OuchiOutputFlg forces output of every new page when OUCHIWAKE_OUTPUT_FLG
                        // is set.
                        hoseiOutputFlg = true;
                        return true;
                    }

                    // Without an uchiwake number, the new page follows the previous decision; a
                    // skipped page is counted in hoseiPageCnt.
                    if (uchiwakeNo == null)
                    {
                        if (hoseiOutputFlg == true)
                        {
                            return true;
                        }
                        else
                        {
                            hoseiPageCnt++;
                            return false;
                        }
                    }

                    // 内訳書指定が存在する
                    foreach (var item in dobjExcelCreate.uchiwakeShiteiNoList)
                    {
                        // 内訳番号または親内訳番号が一致する指定を対象とする
                        if (item.UCHIWAKE_NO == uchiwakeNo || item.UCHIWAKE_NO == oyauchiwakeNo)
                        {
                            // The first entry whose UCHIWAKE_NO equals either number and has
                            // SHITEI_PRINT_KBN 1 outputs the page; matches with another KBN are
                            // passed over.
                            if (item.SHITEI_PRINT_KBN == 1)
                            {
                                hoseiOutputFlg = true;
                                return true;
                            }
                        }
                    }

                    // No matching entry: the page is skipped and counted, so exportExcelFooter
                    // adds it to the printed page number.
                    hoseiOutputFlg = false;
                    hoseiPageCnt++;
                    return false;
                }
                else
                {
                    // 印刷改ページを行っているかチェック
                    if (hoseiOutputFlg == true)
                    {
                        // 改ページしてみていた場合は継続を判断する
                        return true;
                    }
                    else
                    {
                        // 改ページを行わない場合は行処理を行わない
                        return false;
                    }
                }
            }
            else if (dobjExcelCreate.PAGESHITEI_KAISHI != null || dobjExcelCreate.PAGESHITEI_SHURYO != null)
            {
                // 印刷指定の場合、指定よりも少ない場合は
                if (dobjExcelCreate.PAGESHITEI_KAISHI != null && currentPage < dobjExcelCreate.PAGESHITEI_KAISHI)
                {
                    // Pages before PAGESHITEI_KAISHI are skipped without ending the output; with
                    // KAISHI 3 and SHURYO 5, pages 1–2 return false.
                    return false;
                }
                // 印刷指定よりページが多い場合はリスト出力に抜ける
                if (dobjExcelCreate.PAGESHITEI_SHURYO != null && currentPage > dobjExcelCreate.PAGESHITEI_SHURYO)
                {
                    // The first page past PAGESHITEI_SHURYO (page 6 in that example) sets printEnd
                    // and returns false.
                    printEnd = true;
                    return false;
                }
                return true;
            }
            else
            {
                // No uchiwake list and no page range: every page is output.
                return true;
            }
        }
        #endregion
    }
}
