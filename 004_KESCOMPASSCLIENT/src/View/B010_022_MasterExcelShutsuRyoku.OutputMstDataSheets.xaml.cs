/*
 * Writes each master list held by the window into its own sheet of the workbook that excelCreator
 * builds. Every writer follows the same sequence. It selects the sheet by its constant through
 * SheetNo2 and returns false when the list is null. It then sorts the records (all but
 * outYotoSeko_MstData), copies one template row and pastes it into rows 1 through the record count
 * so each data row takes that row's layout. Finally it fills cells left to right with Pos(column,
 * row), starting at column 0 and row 1. Pos takes zero-based indexes, while the Cell addresses
 * built for number formats add one to both parts, and percentFormat serves only
 * outYotoSeko_MstData.
 */
using IG_CLIENT_CUSTOM;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using static IG_CLIENT_CUSTOM.KXamRibbonWindow;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {        
        /// <summary>
        /// 物件概要分析マスタの出力メソッド
        /// </summary>
        private bool outputBukenGaiyouBunseki_MstData()
        {
            // RowIndex is the zero-based row passed to Pos; starting at 1 leaves row 0 of the
            // sheet untouched, so data begins on the second sheet row.
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            // SheetNo2 turns the sheet constant into the value assigned to SheetNo; every later
            // Pos, RowCopy and RowPaste call acts on this sheet, so this assignment must come
            // first.
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_BUKEN_GAIYO_BUNSEKI);

            // A null list returns false with nothing written, though the sheet is already
            // selected; an empty list passes this check, runs both loops zero times and returns
            // true.
            if (bukenGaiyoBunseki_Mst == null) return false;

            // OrderBy is stable, so records with equal KOMOKU_NO keep their order from the list;
            // the sorted sequence is deferred and is evaluated again by Count() and by the
            // foreach.
            var sortedMst = bukenGaiyoBunseki_Mst.OrderBy(x => x.KOMOKU_NO);

            // Copies row 1, the first data row, as the template for every data row.
            excelCreator.RowCopy(RowIndex);

            // i runs from 1 to the record count inclusive, the same rows the foreach fills: with 3
            // records rows 1, 2 and 3 receive the template, row 1 getting its own copy back.
            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                // Twelve columns, 0 through 11, in this fixed order; the trailing ColIndex++ after
                // KG_KBN has no effect because ColIndex is reset for the next record.
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KOMOKU_NO;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KOMOKU_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KG_SU_TANI_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SAIYO_TANI_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SANSHUTSU_TANI_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.JIDO_SHUDO_KBN;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUKEI1_FROM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUKEI1_TO;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KAMOKU_KBN;
                ColIndex++;
                // HEADER_FLG is passed through convObjToBool, so the cell holds that helper's
                // result rather than the raw flag value.
                excelCreator.Pos(ColIndex, RowIndex).Value = convObjToBool(Meisai.HEADER_FLG.Value);
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KOMOKU_GROUP_NO;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KG_KBN;
                ColIndex++;

                // One record per row: the n-th record in sort order lands on row n.
                RowIndex = RowIndex + 1;

            }

            // true means the sheet was filled, including the case of zero records.
            return true;
        }

        /// <summary>
        /// 原単位マスタの出力メソッド
        /// </summary>
        private bool outputGentani_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            // Same steps and the same twelve columns as outputBukenGaiyouBunseki_MstData, reading
            // gentani_Mst and writing SHEET_GENTANI; a column change made in one method is not
            // carried into the other.
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_GENTANI);

            if (gentani_Mst == null) return false;

            var sortedMst = gentani_Mst.OrderBy(x => x.KOMOKU_NO);

            excelCreator.RowCopy(RowIndex);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KOMOKU_NO;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KOMOKU_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KG_SU_TANI_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SAIYO_TANI_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SANSHUTSU_TANI_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.JIDO_SHUDO_KBN;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUKEI1_FROM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUKEI1_TO;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KAMOKU_KBN;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = convObjToBool(Meisai.HEADER_FLG.Value);
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KOMOKU_GROUP_NO;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KG_KBN;
                ColIndex++;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 用途マスタの出力メソッド
        /// </summary>
        private bool outputYoto_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_YOTO);

            if (yoto_Mst == null) return false;

            // Sorted by DISP_NO with YOTO_CD breaking ties: records (DISP_NO 2, YOTO_CD "B"), (1,
            // "C"), (2, "A") come out in the order C, A, B.
            var sortedMst = yoto_Mst.OrderBy(x => x.DISP_NO).ThenBy(y => y.YOTO_CD);

            // The template here is row 2 (RowIndex + 1) rather than row 1 as on most other sheets,
            // and it is still pasted starting from row 1.
            excelCreator.RowCopy(RowIndex + 1);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                // Four columns, 0 to 3; there is no increment after DISP_NO because nothing
                // follows it.
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.YOTO_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.YOTO_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.PRINT_YOTO_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.DISP_NO;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 施工区分マスタの出力メソッド
        /// </summary>
        private bool outputSeko_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_SEKO);

            if (seko_Mst == null) return false;

            // Same pattern as outputYoto_MstData, including the row-2 template: sorted by DISP_NO,
            // then SEKO_CD for equal display numbers.
            var sortedMst = seko_Mst.OrderBy(x => x.DISP_NO).ThenBy(y => y.SEKO_CD);

            excelCreator.RowCopy(RowIndex + 1);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SEKO_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SEKO_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.PRINT_SEKO_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.DISP_NO;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 用途施工区分別部掛りの出力メソッド
        /// </summary>
        private bool outYotoSeko_MstData()
        {
            // Here the null check comes before the sheet is selected, so a null list leaves
            // excelCreator on whatever sheet was current; the list is written in its given order
            // without sorting.
            if (yotoSekoBetsu_Mst == null) return false;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_YOTO_SEKO_BUGAKARI);
            int RowIndex = 1;
            int ColIndex = 0;
            excelCreator.RowCopy(RowIndex);

            // Count() here and the later foreach both run over yotoSekoBetsu_Mst, so the pasted
            // rows line up with the written rows as long as the list does not change in between.
            for (var i = 1; i < yotoSekoBetsu_Mst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }
            string strColumnNumber = string.Empty;
            string temp = string.Empty;
            foreach (var Meisai in yotoSekoBetsu_Mst)
            {
                //値セット
                ColIndex = 0;
                // Columns 0 to 4 take BUZAI_A to BUZAI_E as they are, column 5 takes BUZAI_F with
                // a four-decimal format, and columns 6 to 16 take BUZAI_G to BUZAI_Q as
                // percentages.
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.BUZAI_A;
                 ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.BUZAI_B;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.BUZAI_C;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.BUZAI_D;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.BUZAI_E;
                ColIndex++;

                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.BUZAI_F;
                //4桁設定
                strColumnNumber = BRATEFEN.Utility.ExcelUtility.Int2Alphabet(ColIndex + 1);        //値を入れた列、行番号を作成
                // The Cell address is one-based in both parts: for the first record ColIndex 5 and
                // RowIndex 1 give column number 6 and row 2, the same cell Pos(5, 1) just wrote.
                // The format "#,##0.0000" adds thousands separators and four decimals, so 1234.5
                // displays as 1,234.5000.
                excelCreator.Cell(strColumnNumber + ( RowIndex + 1 ) ).Attr.Format = "#,##0.0000";        //値を入れたセルを取得し、桁数指定を行う
                ColIndex++;
                //パーセント
                if (!string.IsNullOrEmpty(Meisai.BUZAI_G.ToString()))
                {
                    // The value is passed as a string because percentFormat parses it back into a
                    // decimal before writing.
                    temp = Meisai.BUZAI_G.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                // Each of BUZAI_H to BUZAI_Q repeats the same check, so any empty value skips only
                // its own column.
                if (!string.IsNullOrEmpty(Meisai.BUZAI_H.ToString()))
                {
                    temp = Meisai.BUZAI_H.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                if (!string.IsNullOrEmpty(Meisai.BUZAI_I.ToString()))
                {
                    temp = Meisai.BUZAI_I.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                if (!string.IsNullOrEmpty(Meisai.BUZAI_J.ToString()))
                {
                    temp = Meisai.BUZAI_J.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                if (!string.IsNullOrEmpty(Meisai.BUZAI_K.ToString()))
                {
                    temp = Meisai.BUZAI_K.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                if (!string.IsNullOrEmpty(Meisai.BUZAI_L.ToString()))
                {
                    temp = Meisai.BUZAI_L.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                if (!string.IsNullOrEmpty(Meisai.BUZAI_M.ToString()))
                {
                    temp = Meisai.BUZAI_M.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                if (!string.IsNullOrEmpty(Meisai.BUZAI_N.ToString()))
                {
                    temp = Meisai.BUZAI_N.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                if (!string.IsNullOrEmpty(Meisai.BUZAI_O.ToString()))
                {
                    temp = Meisai.BUZAI_O.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                if (!string.IsNullOrEmpty(Meisai.BUZAI_P.ToString()))
                {
                    temp = Meisai.BUZAI_P.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                if (!string.IsNullOrEmpty(Meisai.BUZAI_Q.ToString()))
                {
                    temp = Meisai.BUZAI_Q.ToString();
                    this.percentFormat(temp, ColIndex, RowIndex);
                }
                ColIndex++;
                // Moves to the next row; ColIndex is reset at the top of the loop, so the final
                // ColIndex++ above does not carry over.
                RowIndex = RowIndex + 1;
            }
            return true;
        }
        /// <summary>
        /// パーセントフォーマット設定メソッド
        /// </summary>
        private void percentFormat(string tempstring, int colIndex, int rowIndex)
        {
            //PercentToDecimal
            decimal? tempToParseValue = null;
            // Convert.ToDecimal parses the text with the current culture and throws when it is not
            // a number, which propagates out of outYotoSeko_MstData and stops the sheet part way
            // through.
            tempToParseValue = Convert.ToDecimal(tempstring);                                                       //値が入った文字列からdecimalへ変換
            // The cell receives a decimal rather than text, so the format set below applies to a
            // numeric value.
            excelCreator.Pos(colIndex, rowIndex).Value = tempToParseValue;                                          //パーセントの値を入力
            string strColumnNumber = BRATEFEN.Utility.ExcelUtility.Int2Alphabet(colIndex + 1);              //値を入れた列、行番号を作成
            // "#,##0%" multiplies the stored value by 100 for display and shows no decimals: a
            // stored 0.125 displays as 13% and 1.5 as 150%.
            excelCreator.Cell(strColumnNumber + ( rowIndex + 1 )).Attr.Format = "#,##0%";                           //値を入れたセルを取得し、パーセント指定
        }

        /// <summary>
        /// 割増し係数約款区分出力メソッド
        /// </summary>
        private bool outputYakan_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_YAKAN_KBN);

            if (yakanKbn_Mst == null) return false;

            // Sorted by YAKAN_CD alone, so records sharing a code keep their list order; three
            // columns are written, 0 to 2.
            var sortedMst = yakanKbn_Mst.OrderBy(x => x.YAKAN_CD);

            excelCreator.RowCopy(RowIndex);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.YAKAN_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.YAKAN_NM;
                ColIndex++;
                // Last column for this sheet, so ColIndex is not advanced after it.
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.YAKAN_WARIMASHI_RT;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 金額対象外部材出力メソッド
        /// </summary>
        private bool outputKingakuTaishogai_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_KINGAKU_TAISHOGAI);

            if (kgTaishogai_Mst == null) return false;

            // Sorted by KINGAKU_TAISHOGAI_CD only; the code, name and coefficient fill columns 0
            // to 2.
            var sortedMst = kgTaishogai_Mst.OrderBy(x => x.KINGAKU_TAISHOGAI_CD);

            excelCreator.RowCopy(RowIndex);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KINGAKU_TAISHOGAI_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KINGAKU_TAISHOGAI_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 一式集約マスタの出力メソッド
        /// </summary>
        private bool outputIshikiShuyaku_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_ISSHIKI_SHUYAKU);

            if (ishikiShuyaku_Mst == null) return false;

            // Sorted by the SHUYAKU_ pair, which is written in columns 2 and 3, while columns 0
            // and 1 hold MEISHO_CD and TEKIYO_CD; the rows therefore follow the SHUYAKU_ codes,
            // not the first two columns.
            var sortedMst = ishikiShuyaku_Mst.OrderBy(x => x.SHUYAKU_MEISHO_CD).ThenBy(y => y.SHUYAKU_TEKIYO_CD);

            excelCreator.RowCopy(RowIndex);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.MEISHO_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.TEKIYO_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUYAKU_MEISHO_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUYAKU_TEKIYO_CD;
                ColIndex++;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 階層端数処理情報出力メソッド
        /// </summary>
        private bool outputKaisoHasu_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_KAISO_HASU);

            if (kaisoHasu_Mst == null) return false;

            // Sorted by MEISHO_CD then TEKIYO_CD, the first two columns; YUSENJUN_NO is written
            // but plays no part in the order, so records sharing both codes keep their list order.
            var sortedMst = kaisoHasu_Mst.OrderBy(x => x.MEISHO_CD).ThenBy(y => y.TEKIYO_CD);

            excelCreator.RowCopy(RowIndex);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                // Four columns, 0 to 3: the two codes, then YUSENJUN_NO and HASU_CHOSEI_CD.
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.MEISHO_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.TEKIYO_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.YUSENJUN_NO;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.HASU_CHOSEI_CD;
                ColIndex++;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 工数種別出力メソッド
        /// </summary>
        private bool outputKosuShubetsu_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_KOSU_SHUBETSU_MASTER);

            if (kosuShubetsu_Mst == null) return false;

            // Sorted by KOSU_SHUBETSU_CD first, so DISP_NO only orders records that share a code
            // and the sheet order is not the display order.
            var sortedMst = kosuShubetsu_Mst.OrderBy(x => x.KOSU_SHUBETSU_CD).ThenBy(y => y.DISP_NO);

            excelCreator.RowCopy(RowIndex);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KOSU_SHUBETSU_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KOSU_SHUBETSU_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.DISP_NO;
                ColIndex++;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 種目出力メソッド
        /// </summary>
        private bool outputShumoku_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_SHUMOKU_MASTER);

            if (shumoku_Mst == null) return false;

            // DISP_NO only breaks ties between equal SHUMOKU_CD values and is not itself written;
            // just two columns, code and name, fill the sheet.
            var sortedMst = shumoku_Mst.OrderBy(x => x.SHUMOKU_CD).ThenBy(y => y.DISP_NO);

            excelCreator.RowCopy(RowIndex);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUMOKU_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUMOKU_NM;
                ColIndex++;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 科目出力メソッド
        /// </summary>
        private bool outputKamoku_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_KAMOKU_MASTER);

            if (kamoku_Mst == null) return false;

            // Sorted by KAMOKU_CD then DISP_NO while column 0 holds SHUMOKU_CD, so rows are not
            // grouped by SHUMOKU_CD unless the KAMOKU_CD order already groups them.
            var sortedMst = kamoku_Mst.OrderBy(x => x.KAMOKU_CD).ThenBy(y => y.DISP_NO);

            excelCreator.RowCopy(RowIndex);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUMOKU_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KAMOKU_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KAMOKU_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.DISP_NO;
                ColIndex++;

                RowIndex = RowIndex + 1;

            }

            return true;
        }

        /// <summary>
        /// 細目出力メソッド
        /// </summary>
        private bool outputSaimoku_MstData()
        {
            int RowIndex = new int();
            int ColIndex = new int();
            RowIndex = 1;
            excelCreator.SheetNo = excelCreator.SheetNo2(SHEET_SAIMOKU_MASTER);

            if (saimoku_Mst == null) return false;

            // Sorted by SAIMOKU_CD then DISP_NO; SHUMOKU_CD and KAMOKU_CD in columns 0 and 1 do
            // not affect the row order.
            var sortedMst = saimoku_Mst.OrderBy(x => x.SAIMOKU_CD).ThenBy(y => y.DISP_NO);

            excelCreator.RowCopy(RowIndex);

            for (var i = 1; i < sortedMst.Count() + 1; i++)
            {
                excelCreator.RowPaste(i);

            }

            foreach (var Meisai in sortedMst)
            {
                ColIndex = 0;

                // Five columns, 0 to 4: the three codes, then the name and DISP_NO.
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SHUMOKU_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.KAMOKU_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SAIMOKU_CD;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.SAIMOKU_NM;
                ColIndex++;
                excelCreator.Pos(ColIndex, RowIndex).Value = Meisai.DISP_NO;
                ColIndex++;

                RowIndex = RowIndex + 1;

            }

            return true;
        }
    }
}
