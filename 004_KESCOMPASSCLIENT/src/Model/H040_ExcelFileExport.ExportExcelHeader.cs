/*
 * Writes the per-page header block of an estimate sheet into the workbook held by excelCreator.
 * exportExcelHeader reads layout settings from dobjExcelCreate, page counters from
 * mitsumoriPageInf and texts prepared in a DObjMitsumorishoExcelWkRetsu. It works out the sheet
 * row where the current page starts. From that row it places the breakdown title, the left, centre
 * and right headers, up to two internal-management lines and a right-hand logo. When PdfFlag is
 * set it also passes detail-row ranges to setDecimalPointLine and setCommaPointLine for the
 * quantity, unit price and amount columns. It reads and sets the instance field firstFlg and may
 * overwrite header row offsets in dobjExcelCreate, so the result depends on the order of calls
 * across pages.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Common;
using JalvoRia.ExcelCreator.Xlsx;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Excelファイル作成エクスポート用クラス
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// Excel印刷処理
        /// </summary>
        /// <param name="excelWkRetsu"></param>
        private void exportExcelHeader(DObjMitsumorishoExcelWkRetsu excelWkRetsu)
        {
            // gyo is the sheet row where the current page starts; retu and insGyo are reused as
            // the column and row of each cell written below.
            int gyo = 0;
            int retu = 0;
            int insGyo = 0;

            // Without a breakdown title column nothing is written at all, not even the printed
            // page header handled in the next block.
            if(dobjExcelCreate.UCHIWAKE_TITLE_RETSU == null)
            {
                return;
            }

            // When DISP_FLG is false the in-sheet header is skipped; at most the printed page
            // header is set, and the method ends there.
            if (dobjExcelCreate.DISP_FLG == false)
            {
                // Only for the MITSUMORISYO_HEADER option with template kinds 3, 4, 5 or 6 does
                // the printed page header get the estimate code and the two property name parts
                // joined.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.MITSUMORISYO_HEADER && (dobjExcelCreate.TEMPLATE_KBN == 3 || dobjExcelCreate.TEMPLATE_KBN == 6 || dobjExcelCreate.TEMPLATE_KBN == 4 || dobjExcelCreate.TEMPLATE_KBN == 5))
                {
                    // HEADER_PRT_KBN 0 passes "&D", the Excel header code for the date, as the
                    // third argument; any other value passes null for it.
                    if (dobjExcelCreate.HEADER_PRT_KBN == 0)
                    {
                        excelCreator.Header(projectBukenInf.MITSUMORICODE_TXT, projectBukenInf.BUKEN_NM_1 + projectBukenInf.BUKEN_NM_2, "&D");
                    }
                    else
                    {
                        excelCreator.Header(projectBukenInf.MITSUMORICODE_TXT, projectBukenInf.BUKEN_NM_1 + projectBukenInf.BUKEN_NM_2, null);
                    }
                }
                return;
            }

            // Outside the mirror-plus-breakdown run the counter CreatedPage is turned into a page
            // number by adding one, so CreatedPage 0 gives page 1. createdPage is used only for
            // the logo row and the PDF marks, not for gyo.
            int createdPage = 0;
            if(this.kagamiUchiwakeExec)
            {
                createdPage = this.mitsumoriPageInf.BookPage;
            }
            else
            {
                createdPage = this.mitsumoriPageInf.CreatedPage + 1;
            }


            // In the mirror-plus-breakdown run the first page has its own length,
            // KAGAMI1_SOUGYOUSU for the template kind, and later pages PAGE_SOGYO_SU rows each.
            // Example: length 50, PAGE_SOGYO_SU 40, PAGE_KAISHI_GYO 1 and CreatedPage 2 give 50 +
            // 1 × 40 + 1 = 91. CreatedPage 0 gives just PAGE_KAISHI_GYO.
            if (this.kagamiUchiwakeExec)
            {
                if(this.mitsumoriPageInf.CreatedPage == 0)
                {
                    gyo = this.dobjExcelCreate.PAGE_KAISHI_GYO ?? 0;
                }
                else
                {
                    //1枚目はリストアップ済みの定数を使用、2枚目以降は先頭と、2枚目以降の頁数変数×印刷設定の値(1ページ当たりの総行数)を加算して差込み
                    gyo = ((KAGAMI1_SOUGYOUSU[this.dobjExcelCreate.TEMPLATE_KBN ?? 0] ?? 0) + (this.mitsumoriPageInf.CreatedPage - 1) * (this.dobjExcelCreate.PAGE_SOGYO_SU ?? 0)) + (this.dobjExcelCreate.PAGE_KAISHI_GYO ?? 0);
                    // Applies only for the MITSUMORISYO_KEITAI option when
                    // is18RowDaiichiKaisoOutPut reports the 18-row first-level pattern.
                    if (((App.Current as App).OptionCode == ClientConstant.OPT_CODE.MITSUMORISYO_KEITAI) && this.is18RowDaiichiKaisoOutPut())
                    {
                        //出力のGYO計算時に誤差が発生しているため、当該パターンに該当かつ、「鏡」出力の場合は1行引いて補正
                        gyo = gyo - 1;
                        //2枚目以降でヘッダー印刷設定がなしならヘッダーをクリアする
                        if (this.firstFlg)
                        {
                            // Blanking the texts in excelWkRetsu is enough to suppress them,
                            // because each header cell below is written only when its text is
                            // non-empty.
                            if (dobjExcelCreate.HEADER_PRT_KBN == 0)
                            {
                                excelWkRetsu.headerL = String.Empty;
                                excelWkRetsu.headerR = String.Empty;
                                excelWkRetsu.headerC = String.Empty;
                            }
                        }
                    }

                }

            }
            else
            {
                // Without the mirror page every page has PAGE_SOGYO_SU rows. Example: CreatedPage
                // 2, 40 rows and start row 1 give 2 × 40 + 1 = 81.
                gyo = ((this.mitsumoriPageInf.CreatedPage * (this.dobjExcelCreate.PAGE_SOGYO_SU ?? 0)) + (this.dobjExcelCreate.PAGE_KAISHI_GYO ?? 0));
                if (((App.Current as App).OptionCode == ClientConstant.OPT_CODE.MITSUMORISYO_KEITAI) && (this.is18RowDaiichiKaisoOutPut()))
                {
                    // From the second page on, the header offsets are set to 0 and the title
                    // offset to 1 directly on dobjExcelCreate. These values stay changed for the
                    // writes below and for any later call that reads them.
                    if (this.mitsumoriPageInf.CreatedPage != 0)
                    {
                        dobjExcelCreate.HEADER_L_GYO = 0;
                        dobjExcelCreate.HEADER_R_GYO = 0;
                        dobjExcelCreate.HEADER_M_GYO = 0;
                        //内訳は1枚目以外も印刷開始行は一緒
                        dobjExcelCreate.UCHIWAKE_TITLE_GYO = 1;
                    }
                    // This is the same blanking as in the mirror branch, but without a page check.
                    // It takes effect only when firstFlg is already true at this point.
                    if (this.firstFlg)
                    {
                        if (dobjExcelCreate.HEADER_PRT_KBN == 0)
                        {
                            excelWkRetsu.headerL = String.Empty;
                            excelWkRetsu.headerR = String.Empty;
                            excelWkRetsu.headerC = String.Empty;
                        }
                    }
                }

            }

            //明細1行目行数変数 + 現在の頁数 × 印刷設定行数を加算して差し込む行にする。
            retu = this.dobjExcelCreate.UCHIWAKE_TITLE_RETSU ?? 0;
            // Each cell's row is the page start gyo plus its own offset from dobjExcelCreate, with
            // a missing offset taken as 0.
            insGyo = (gyo + ((this.dobjExcelCreate.UCHIWAKE_TITLE_GYO ?? 0)));
            // For the EIGYO_MITSURO option, template kinds 9 and 10 never get the breakdown title.
            // In every other case the title is written only while firstFlg is still false.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.EIGYO_MITSURO)
            {
                //テンプレート区分取得
                int templateKbn = this.dobjExcelCreate.TEMPLATE_KBN ?? 0;
                if (!(templateKbn == 9 || templateKbn == 10))
                {
                    if (!this.firstFlg)
                    {
                        excelCreator.Pos(retu, insGyo).Value = excelWkRetsu.uchiwakeTitle;
                    }
                }
            }
            else
            {
                if (!this.firstFlg)
                {
                    excelCreator.Pos(retu, insGyo).Value = excelWkRetsu.uchiwakeTitle;
                }
            }
            //1枚目印刷フラグ
            if (dobjExcelCreate.HEADER_TITLE_INJIPAGE_KBN == 1)
            {
                // With HEADER_TITLE_INJIPAGE_KBN 1, firstFlg is set once the first title has been
                // written, so later pages skip the title and, in the 18-row pattern, blank their
                // headers. Any other value leaves firstFlg unchanged here.
                if (!this.firstFlg)
                {
                    this.firstFlg = true;
                }
            }

            //左ヘッダ
            retu = this.dobjExcelCreate.HEADER_L_RETSU.Value;
            // HEADER_L_RETSU and HEADER_R_RETSU are read with .Value and must have values; the
            // centre column instead falls back to 0.
            insGyo = gyo + (this.dobjExcelCreate.HEADER_L_GYO ?? 0);
            if (!String.IsNullOrEmpty(excelWkRetsu.headerL))
            {
                excelCreator.Pos(retu, insGyo).Value = excelWkRetsu.headerL;
            }

            //中央ヘッダ
            retu = this.dobjExcelCreate.HEADER_M_RETSU ?? 0;
            insGyo = gyo + (this.dobjExcelCreate.HEADER_M_GYO ?? 0);
            if (!String.IsNullOrEmpty(excelWkRetsu.headerC))
            {
                excelCreator.Pos(retu, insGyo).Value = excelWkRetsu.headerC;
            }

            //右ヘッダ
            retu = this.dobjExcelCreate.HEADER_R_RETSU.Value;
            insGyo = gyo + (this.dobjExcelCreate.HEADER_R_GYO ?? 0);
            if (!String.IsNullOrEmpty(excelWkRetsu.headerR))
            {
                excelCreator.Pos(retu, insGyo).Value = excelWkRetsu.headerR;

            }

            //社内管理用帳票の印刷
            if (dobjExcelCreate.SHANAI_KANRI_TATE_CHOHYO_RETSU != null)
            {
                // Entries of syanaiVTitle go into one column on consecutive rows, starting at the
                // configured offset. The break at i 1 limits this to the first two entries,
                // however many there are.
                for (int i = 0; i < excelWkRetsu.syanaiVTitle.Count(); i++)
                {
                    string syanaiTatehyo = excelWkRetsu.syanaiVTitle[i];

                    retu = dobjExcelCreate.SHANAI_KANRI_TATE_CHOHYO_RETSU.Value;
                    insGyo = gyo + (dobjExcelCreate.SHANAI_KANRI_TATE_CHOHYO_GYO ?? 0) + i;
                    excelCreator.Pos(retu, insGyo).Value = syanaiTatehyo;
                    //「工事×××」出力に必要な行番号を付与
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.TELDEFEN && Properties.Settings.Default.MODE2_PRINT_FLG_SAGAKU)
                    {
                        // For the TELDEFEN option with MODE2_PRINT_FLG_SAGAKU on, the text just
                        // written is read back through Str and prefixed with mototeiNo[i + 1]. As
                        // a result only entries 1 and 2 of mototeiNo are used.
                        excelCreator.Pos(retu, insGyo).Value = mototeiNo[i + 1] + excelCreator.Pos(retu, insGyo).Str;
                    }
                    //2行目まで出力したら終了する
                    if (i >= 1)
                    {
                        break;
                    }
                }
            }
            //右ロゴ画像描画
            //画像が存在するかチェック
            if (this.dobjExcelCreate.HEADER_IMAGE_BIN != null)
            {
                // The logo needs both the image bytes and a right-hand position. pageId, passed to
                // setImageObject, is the page's starting row, computed from createdPage rather
                // than CreatedPage.
                if(this.dobjExcelCreate.HEADER_IMAGE_POS_RT != null)
                {
                    int pageId = 0;
                    if(this.kagamiUchiwakeExec)
                    {
                        if(createdPage <= 1)
                        {
                            // createdPage 1 or less is treated as the mirror page, so the start
                            // row is PAGE_KAISHI_GYO itself; the cast requires that value to be
                            // set here.
                            pageId = (int)this.dobjExcelCreate.PAGE_KAISHI_GYO;
                        }
                        else
                        {
                            // Later pages skip the mirror page length plus createdPage - 2
                            // ordinary pages. Example: length 50, 40 rows, start 1 and createdPage
                            // 3 give 50 + 40 + 1 = 91.
                            pageId = (KAGAMI1_SOUGYOUSU[dobjExcelCreate.TEMPLATE_KBN ?? 0] ?? 0) + (createdPage - 2) * (dobjExcelCreate.PAGE_SOGYO_SU ?? 0) + (dobjExcelCreate.PAGE_KAISHI_GYO ?? 0);
                        }
                    }
                    else
                    {
                        // Because createdPage is CreatedPage + 1 here, this equals gyo before any
                        // one-row correction. Example: createdPage 3, 40 rows and start 1 give 81.
                        pageId = ((createdPage - 1) * (this.dobjExcelCreate.PAGE_SOGYO_SU ?? 0)) + (this.dobjExcelCreate.PAGE_KAISHI_GYO ?? 0);
                    }
                    this.setImageObject(pageId, this.dobjExcelCreate.HEADER_IMAGE_POS_RT.Value, this.dobjExcelCreate.HEADER_IMAGE_BIN, 0);
                }

            }
            ////表示少数印刷
            if (this.dobjExcelCreate.PdfFlag)
            {
                // Quantity decimal marks are passed only when SU_SHOSU_INJI_FLG is set. The unit
                // price and amount marks further down depend only on TANKA_KG_KUGIRI_INJI_FLG.
                if (dobjExcelCreate.SU_SHOSU_INJI_FLG)
                {
                    int meisaiNo = 0;
                    int printSeteiCnt = 0;
                    //数量
                    if (this.kagamiUchiwakeExec && createdPage == 1)
                    {
                        // meisaiNo is the count handed on as vCount: the page length minus the
                        // detail start row minus one, for example 40 - 5 - 1 = 34. The first
                        // mirror page uses its own length instead. The casts require these values
                        // to be set.
                        meisaiNo = (int)KAGAMI1_SOUGYOUSU[dobjExcelCreate.TEMPLATE_KBN ?? 0] - (int)dobjExcelCreate.MEISAI_KAISHI_GYO - 1;
                    }
                    else
                    {
                        meisaiNo = (int)dobjExcelCreate.PAGE_SOGYO_SU - (int)dobjExcelCreate.MEISAI_KAISHI_GYO - 1;
                    }

                    // One pass is made by default; template kinds 9, 11 and 12 make one pass per
                    // printSeteiDetail entry.
                    printSeteiCnt = 1;
                    //特定のテンプレート区分時は印刷設定数に応じた出力処理が必要
                    if (dobjExcelCreate.TEMPLATE_KBN == 9 || dobjExcelCreate.TEMPLATE_KBN == 11 || dobjExcelCreate.TEMPLATE_KBN == 12)
                    {
                        printSeteiCnt = this.dobjExcelCreate.printSeteiDetail.Count();
                    }
                    bool isTaniSuInjiIchiFlg = false;
                    //単位数印刷一桁フラグの判定
                    if (dobjExcelCreate.TANI_SU_INJIICHI_FLG == true)
                    {
                        isTaniSuInjiIchiFlg = true;
                    }
                    for (int j = 0; j < printSeteiCnt; j++)
                    {
                        // RETSU_SU holds a column number as text; int.Parse throws if that text is
                        // not numeric.
                        int retsu = int.Parse(this.dobjExcelCreate.RETSU_SU);
                        //印刷設定詳細の件数分ずらして出力
                        int jHensu = j * 5;
                        // Each pass shifts its output by jHensu, five per pass, so pass 2 passes
                        // hensu 10. kaishiGyo, the first detail row of the page, follows the same
                        // arithmetic as the logo row but uses MEISAI_KAISHI_GYO.
                        int kaishiGyo = 0;
                        //行数を取得
                        if (this.kagamiUchiwakeExec)
                        {
                            if (createdPage == 1)
                            {
                                kaishiGyo = this.dobjExcelCreate.MEISAI_KAISHI_GYO.Value;
                            }
                            else
                            {
                                kaishiGyo = ((KAGAMI1_SOUGYOUSU[dobjExcelCreate.TEMPLATE_KBN ?? 0] ?? 0) + (createdPage - 2) * (this.dobjExcelCreate.PAGE_SOGYO_SU ?? 0)) + (this.dobjExcelCreate.MEISAI_KAISHI_GYO ?? 0);
                            }
                        }
                        else
                        {
                            kaishiGyo = (createdPage - 1) * (this.dobjExcelCreate.PAGE_SOGYO_SU ?? 0) + (this.dobjExcelCreate.MEISAI_KAISHI_GYO ?? 0);
                        }
                        setDecimalPointLine(retsu, kaishiGyo, vCount: meisaiNo, SU_ISHO: isTaniSuInjiIchiFlg, hensu: jHensu);

                        //単価区切印刷フラグ判定
                        if (dobjExcelCreate.TANKA_KG_KUGIRI_INJI_FLG == true)
                        {
                            // With the unit-price separator flag on, the quantity column also gets
                            // the SURYO_COMMA_ICHI_100 and SURYO_ICHI_100000 marks, using the same
                            // rows and shift.
                            setCommaPointLine(retsu, kaishiGyo, SURYO_COMMA_ICHI_100, meisaiNo, SU_ISHO: isTaniSuInjiIchiFlg, hensu: jHensu);
                            setCommaPointLine(retsu, kaishiGyo, SURYO_ICHI_100000, meisaiNo, SU_ISHO: isTaniSuInjiIchiFlg, hensu: jHensu);
                        }
                    }
                }
                // This block recomputes meisaiNo and kaishiGyo on its own, so it also runs when
                // quantity decimals are off.
                if (dobjExcelCreate.PdfFlag)
                {
                    //単価区切印刷フラグ判定
                    if (dobjExcelCreate.TANKA_KG_KUGIRI_INJI_FLG == true)
                    {
                        // 見積書に単価、金額が印刷される情報を引き渡す
                        int meisaiNo = 0;
                        int kaishiGyo = 0;
                        int printSeteiCnt = 0;
                        int retsu = 0;
                        int retsu2 = 0;
                        int jHensu = 0;
                        //行数を取得
                        if (this.kagamiUchiwakeExec && createdPage == 1)
                        {
                            meisaiNo = (int)KAGAMI1_SOUGYOUSU[dobjExcelCreate.TEMPLATE_KBN ?? 0] - (int)dobjExcelCreate.MEISAI_KAISHI_GYO - 1;
                        }
                        else
                        {
                            meisaiNo = (int)dobjExcelCreate.PAGE_SOGYO_SU - (int)dobjExcelCreate.MEISAI_KAISHI_GYO - 1;
                        }

                        if (this.kagamiUchiwakeExec)
                        {
                            if (createdPage == 1)
                            {
                                kaishiGyo = this.dobjExcelCreate.MEISAI_KAISHI_GYO.Value;
                            }
                            else
                            {
                                kaishiGyo = (KAGAMI1_SOUGYOUSU[dobjExcelCreate.TEMPLATE_KBN ?? 0] ?? 0) + (createdPage - 2) * (this.dobjExcelCreate.PAGE_SOGYO_SU ?? 0) + (this.dobjExcelCreate.MEISAI_KAISHI_GYO ?? 0);
                            }
                        }
                        else
                        {
                            kaishiGyo = (createdPage - 1) * (this.dobjExcelCreate.PAGE_SOGYO_SU ?? 0) + (this.dobjExcelCreate.MEISAI_KAISHI_GYO ?? 0);
                        }

                        printSeteiCnt = 1;
                        //特定のテンプレート区分時は印刷設定数に応じた出力処理が必要
                        if (dobjExcelCreate.TEMPLATE_KBN == 9 || dobjExcelCreate.TEMPLATE_KBN == 11 || dobjExcelCreate.TEMPLATE_KBN == 12)
                        {
                            printSeteiCnt = this.dobjExcelCreate.printSeteiDetail.Count();
                        }

                        for (int j = 0; j < printSeteiCnt; j++)
                        {
                            // RETSU_TANKA and RETSU_GAKU are parsed on every pass; both must hold
                            // numeric text.
                            retsu = int.Parse(this.dobjExcelCreate.RETSU_TANKA);
                            retsu2 = int.Parse(this.dobjExcelCreate.RETSU_GAKU);

                            //印刷設定詳細の件数分ずらして出力
                            jHensu = j * 5;

                            // The unit price column and the amount column get the same three comma
                            // positions. All of these calls pass SU_ISHO false, whatever
                            // TANI_SU_INJIICHI_FLG is.
                            setCommaPointLine(retsu, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100, meisaiNo, SU_ISHO: false, hensu: jHensu);
                            setCommaPointLine(retsu, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000, meisaiNo, SU_ISHO: false, hensu: jHensu);
                            setCommaPointLine(retsu, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000000, meisaiNo, SU_ISHO: false, hensu: jHensu);

                            setCommaPointLine(retsu2, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100, meisaiNo, SU_ISHO: false, hensu: jHensu);
                            setCommaPointLine(retsu2, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000, meisaiNo, SU_ISHO: false, hensu: jHensu);
                            setCommaPointLine(retsu2, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000000, meisaiNo, SU_ISHO: false, hensu: jHensu);
                            //テンプレート区分が6、7、8以外の時、小数以下11桁表示指定の追加出力
                            if (dobjExcelCreate.TEMPLATE_KBN != 6 && dobjExcelCreate.TEMPLATE_KBN != 7 && dobjExcelCreate.TEMPLATE_KBN != 8)
                            {
                                setCommaPointLine(retsu2, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000000000, meisaiNo, SU_ISHO: false, hensu: jHensu);
                            }

                        }
                        // For the TELDEFEN option with template kinds 9 or 10, fixed extra columns
                        // get all four comma positions once, after the loop. These calls use the
                        // last kaishiGyo and meisaiNo and pass no hensu.
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.TELDEFEN && (dobjExcelCreate.TEMPLATE_KBN == 9 || dobjExcelCreate.TEMPLATE_KBN == 10))
                        {
                            int optRetsu = 0;
                            if (dobjExcelCreate.TEMPLATE_KBN == 9)
                            {
                                optRetsu = 23;   // 「W」
                            }
                            else
                            {
                                optRetsu = 7;   // 「G」
                            }
                            setCommaPointLine(optRetsu, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100, meisaiNo, false);
                            setCommaPointLine(optRetsu, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000, meisaiNo, false);
                            setCommaPointLine(optRetsu, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000000, meisaiNo, false);
                            setCommaPointLine(optRetsu, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000000000, meisaiNo, false);
                            // Template kind 10 also marks column 8, but only with the three
                            // smaller comma positions.
                            if (dobjExcelCreate.TEMPLATE_KBN == 10)
                            {
                                setCommaPointLine(8, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100, meisaiNo, false);
                                setCommaPointLine(8, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000, meisaiNo, false);
                                setCommaPointLine(8, kaishiGyo, TANKAKINGAKU_COMMA_ICHI_100000000, meisaiNo, false);
                            }
                        }
                    }
                }
            }
        }
    }
}
