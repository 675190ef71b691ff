/*
 * Reads estimate rows from the sheet currently selected on excelCreator into the shared
 * shitaMitumoriFileInputInf result. The overload taking a long number fills ioShitaMitsumori per
 * 内訳, and the one taking a string code fills ioKamokubetsuShitaMitsumori per 科目. Both scan from
 * row 4 up to a bound parsed from the SUM formula in cell (7,1), sort each row into blank, detail
 * or continuation, fold continuation text into the preceding detail, and derive unit prices with
 * 経費, 企画 and 査定 applied from the passed rates. getOyaMeisaiNoFromSheet fills the reflist field
 * with 別紙-referencing formulas and their owning detail numbers, which the readers use to give rows
 * without a 明細NO a parent number. All three methods share excelCreator's selected sheet and error
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Microsoft.Win32;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 画面ID：D080_010
    /// 画面名：下実見積ファイル取込
    /// 下実見積ファイルを取り込む
    /// </summary>
    public partial class D080_010_ShitaMitsumoriFileTorikomi : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region privateメソッド
        #region getEntries
        /// <summary>
        /// 内訳シートのデータ取得（別紙対応のため名称変更）
        /// </summary>

        private bool readUchiwakeMeisai(int setBukenNo, long setUchiwakeNo, decimal keihi_rt, decimal kibou_rt, decimal satei_rt, int besshino)
        {
            // Exclusive upper row bound for the loop. It stays 0 when the formula cannot be
            // parsed, and then no row is read and the method returns true without adding anything.
            int axisA7Col;
            // Detail record still open for continuation rows. It is written to the result only
            // when the next detail row arrives or the loop ends, because later continuation rows
            // may still extend its text.
            UdtIOShitaMitsumori setData = null;
            int i = 4;
            RECORD_SHUBETSU line_type = RECORD_SHUBETSU.REC_KUGYO;
            // 最終行番号を求める  
            var formula = (excelCreator.Pos(7, 1).FormulaString ?? string.Empty).ToString();
            // Strips the SUM wrapper, then keeps the text after the last occurrence of the column
            // letter from Int2Alphabet(8). If that text is 57, rows 4 through 56 are read. If the
            // letter is absent, LastIndexOf gives -1, Substring(0) keeps the whole text, TryParse
            // fails and the bound is 0.
            formula = formula.Replace("SUM(", "").Replace(")", "");
            string col = BRATEFEN.Utility.ExcelUtility.Int2Alphabet(8);
            int colIndex = (formula.LastIndexOf(col));
            int.TryParse(formula.Substring(colIndex + 1), out axisA7Col);

            string strval = string.Empty;
            decimal dval;
            int ival;

            //その他　行番号
            int sonotaRowIndex = 1;

            //行見出しのデータ
            for (i = 4; i < axisA7Col; i++)
            {
                var entry = new UdtIOShitaMitsumori();
                // 部位名
                entry.BUI_NM = (excelCreator.Pos(1, i).Value ?? string.Empty).ToString();
                // Every cell read checks excelCreator.ErrorNo, so a read failure ends the sheet
                // with false. Records already merged from earlier rows stay in the result.
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 名称
                entry.MEISAI_NM = (excelCreator.Pos(2, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 摘要
                entry.TEKIYO_NM = (excelCreator.Pos(3, i).Value ?? string.Empty).ToString().Trim();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 数量
                strval = (excelCreator.Pos(4, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;
                // A blank quantity becomes null, which also counts toward the blank and
                // continuation tests below. Non-blank text that decimal.TryParse rejects under the
                // current culture fails the whole sheet.
                if (strval.Trim() == string.Empty)
                {
                    entry.MEISAI_SU = null;
                }
                else if (!(decimal.TryParse(strval, out dval)))
                {
                    return false;
                }
                else
                {
                    entry.MEISAI_SU = dval;
                }

                // 単位
                entry.TANI_NM = (excelCreator.Pos(5, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 単価
                strval = (excelCreator.Pos(6, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;
                // A blank price becomes null and propagates: KEIHIKOMI_TN and KIBO_TN become null,
                // and SATEI_TN is not assigned.
                if (strval.Trim() == string.Empty)
                {
                    entry.MEISAI_TN = null;
                }
                else if (!(decimal.TryParse(strval, out dval)))
                {
                    return false;
                }
                else
                {
                    entry.MEISAI_TN = dval;
                }

                // 経費率
                entry.KEIHI_RT = keihi_rt;

                // 経費込単価
                if (entry.MEISAI_TN != null)
                {
                    // Price with expenses is price × 経費率, passed through HasuKeisan.AdjustNumeric
                    // with the project's SHITAMI_HASU_CHOSEI_CD, then rounded to 4 places with
                    // banker's rounding. For example, 1000 × 1.1 gives 1100.0 before adjustment.
                    // In the rounding step 1.23445 becomes 1.2344 and 1.23455 becomes 1.2346.
                    entry.KEIHIKOMI_TN = HasuKeisan.AdjustNumeric((entry.MEISAI_TN * keihi_rt), this.bukenSetei.SHITAMI_HASU_CHOSEI_CD);
                    // The ?? 0 turns a null result from AdjustNumeric into 0 before rounding.
                    entry.KEIHIKOMI_TN = Math.Round(entry.KEIHIKOMI_TN ?? 0, 4, MidpointRounding.ToEven);
                }
                else
                {
                    entry.KEIHIKOMI_TN = null;
                }

                // 企画掛率
                entry.KIBO_KAKE_RT = kibou_rt;

                // 企画金額
                if (entry.KEIHIKOMI_TN != null)
                {
                    // The 企画 price is built from the already rounded KEIHIKOMI_TN, not the raw
                    // price, so the first rounding feeds into it. The same adjust-then-round-to-4
                    // steps apply.
                    entry.KIBO_TN = Math.Round(HasuKeisan.AdjustNumeric((entry.KEIHIKOMI_TN * kibou_rt), this.bukenSetei.SHITAMI_HASU_CHOSEI_CD) ?? 0, 4, MidpointRounding.ToEven);
                }
                else
                {
                    entry.KIBO_TN = null;
                }

                // 査定掛率
                entry.SATEI_KAKE_RT = satei_rt;

                // 査定金額
                if (entry.KEIHIKOMI_TN != null)
                {
                    // Same derivation with 査定掛率. There is no else branch, so with a blank price
                    // SATEI_TN keeps whatever the new record held after construction.
                    entry.SATEI_TN = Math.Round(HasuKeisan.AdjustNumeric((entry.KEIHIKOMI_TN * satei_rt), this.bukenSetei.SHITAMI_HASU_CHOSEI_CD) ?? 0, 4, MidpointRounding.ToEven);
                }

                // 明細備考
                entry.MEISAI_BIKO = (excelCreator.Pos(8, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 見積コメント
                entry.MITSUMORI_COMMENT = (excelCreator.Pos(9, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 明細NO
                strval = (excelCreator.Pos(10, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;
                // 非表示行は明細NOが空文字になっているインスタンスがあるためTryParseを使用する
                if (int.TryParse(strval, out ival))
                {
                    // Text that is not an integer leaves MEISAI_NO unset. The classification below
                    // treats this as no number, and such detail rows later go through the 別紙
                    // parent lookup.
                    entry.MEISAI_NO = ival;
                }

                // レコードの種類を記録
                if ((entry.BUI_NM ?? string.Empty).Trim() == string.Empty
                    && (entry.MEISAI_NM ?? string.Empty).Trim() == string.Empty
                    && (entry.TEKIYO_NM ?? string.Empty).Trim() == string.Empty
                    && entry.MEISAI_SU == null
                    && (entry.TANI_NM ?? string.Empty).Trim() == string.Empty
                    && entry.MEISAI_TN == null
                    && (entry.MEISAI_BIKO ?? string.Empty).Trim() == string.Empty
                    && (entry.MITSUMORI_COMMENT ?? string.Empty).Trim() == string.Empty
                    && entry.MEISAI_NO == null
                    )
                {
                    // Fully blank row. Neither branch below acts on it, so it is skipped without
                    // closing the open detail, and a continuation row after it still attaches to
                    // that detail.
                    line_type = RECORD_SHUBETSU.REC_KUGYO;
                }
                else if (String.IsNullOrWhiteSpace(entry.BUI_NM)
                    && String.IsNullOrWhiteSpace(entry.MEISAI_NM)
                    && entry.MEISAI_SU == null
                    && String.IsNullOrWhiteSpace(entry.TANI_NM)
                    && entry.MEISAI_TN == null
                    && entry.MEISAI_NO == null)
                {
                    // Continuation row, where only 摘要, 見積コメント or 明細備考 carry text. MEISAI_BIKO is
                    // not tested here, so a row holding only a remark lands here, and the remark
                    // is not carried over because only TEKIYO_NM and MITSUMORI_COMMENT are
                    // appended.
                    line_type = RECORD_SHUBETSU.REC_MEISAIIGAI;
                }
                else
                {
                    // Anything else starts a new detail record, for example a row with only a
                    // quantity or only a 明細NO.
                    line_type = RECORD_SHUBETSU.REC_MEISAI;
                }

                if (line_type == RECORD_SHUBETSU.REC_MEISAI)
                {
                    // 明細行→一つ戻って登録
                    if (setData != null)
                    {
                        var ael = new List<UdtIOShitaMitsumori>();
                        // A record without its own 明細NO takes OYA_MEISAI_NO from the first reflist
                        // entry whose formula text contains besshiSheetName + besshino + "!". With
                        // besshino 2, the key is besshiSheetName followed by "2!". With no match,
                        // OYA_MEISAI_NO is left as it was, and the lookup only sees what
                        // getOyaMeisaiNoFromSheet last collected.
                        if (setData.MEISAI_NO == null)
                        {   // 親明細が別紙の場合は、そこを見に行く
                            foreach (sheetReferences sr in reflist)
                            {
                                strval = besshiSheetName + besshino.ToString() + "!";
                                if (sr.refname.Contains(strval))  //  別紙にマッチしたらこれでよし
                                {
                                    setData.OYA_MEISAI_NO = sr.meisaino;
                                    break;
                                }
                            }

                        }
                        ael.Add(setData);
                        // Union returns a deferred sequence chained onto the previous one. It
                        // skips elements equal to ones already present under the default equality
                        // comparer and is evaluated only when enumerated.
                        shitaMitumoriFileInputInf.ioShitaMitsumori = shitaMitumoriFileInputInf.ioShitaMitsumori.Union(ael);
                    }

                    setData = entry;
                    // Converts cell line breaks to CRLF. These strings are non-null because each
                    // was read with the ?? string.Empty fallback.
                    setData.MEISAI_NM = setData.MEISAI_NM.Replace("\n", "\r\n");
                    setData.TEKIYO_NM = setData.TEKIYO_NM.Replace("\n", "\r\n");
                    setData.MEISAI_BIKO = setData.MEISAI_BIKO.Replace("\n", "\r\n");
                    setData.MITSUMORI_COMMENT = setData.MITSUMORI_COMMENT.Replace("\n", "\r\n");

                    setData.BUKEN_NO = setBukenNo;
                    setData.UCHIWAKE_NO = setUchiwakeNo;
                    // Every record from this call gets the same BUKEN_NO and UCHIWAKE_NO, plus the
                    // gyoshaSelect value of mitsumoriKaitoBuken.
                    setData.MOTO_TEI_KBN = mitsumoriKaitoBuken.gyoshaSelect;
                    //行見出しと連番（表示順）
                    setData.MEISAI_DISP_NO = sonotaRowIndex;
                    // MEISAI_DISP_NO counts only detail rows (1, 2, 3…). Blank and continuation
                    // rows do not advance it.
                    sonotaRowIndex++;
                }

                if (line_type == RECORD_SHUBETSU.REC_MEISAIIGAI)
                {
                    // 次に該当する行
                    if (setData == null)
                    {   // 明細レコードなしにいきなりその他明細は不正エラー
                        // No detail has been opened yet, so nothing from this sheet has reached
                        // the result when false is returned.
                        return false;
                    }
                    entry.TEKIYO_NM = entry.TEKIYO_NM.Replace("\n", "\r\n");
                    entry.MITSUMORI_COMMENT = entry.MITSUMORI_COMMENT.Replace("\n", "\r\n");


                    // Each continuation row appends a CRLF plus its text even when that text is
                    // empty. For example, 摘要 A followed by a continuation with 摘要 B gives A\r\nB,
                    // and a continuation carrying only a comment still adds an empty 摘要 line.
                    setData.TEKIYO_NM = setData.TEKIYO_NM + "\r\n" + entry.TEKIYO_NM;
                    setData.MITSUMORI_COMMENT = setData.MITSUMORI_COMMENT + "\r\n" + entry.MITSUMORI_COMMENT;
                }

            }

            // 最後の1つを登録
            if (setData != null)
            {
                // Flushes the last open detail with the same parent lookup and Union as the
                // in-loop flush. Without this step the final detail on the sheet would be lost.
                var ael = new List<UdtIOShitaMitsumori>();
                if (setData.MEISAI_NO == null)
                {   // 親明細が別紙の場合は、そこを見に行く
                    foreach (sheetReferences sr in reflist)
                    {
                        strval = besshiSheetName + besshino.ToString() + "!";
                        if (sr.refname.Contains(strval))  //  別紙にマッチしたらこれでよし
                        {
                            setData.OYA_MEISAI_NO = sr.meisaino;
                            break;
                        }
                    }

                }
                ael.Add(setData);
                shitaMitumoriFileInputInf.ioShitaMitsumori = shitaMitumoriFileInputInf.ioShitaMitsumori.Union(ael);
            }
            // A sheet with no detail rows also returns true.
            return true;

        }
        #endregion

        #region getKamokuEntries
        /// <summary>
        /// 科別見積シートから科別見積を取得する（統合のため内訳版から科別見積読み込み専用に移植。）
        /// </summary>
        /// <returns>取得結果（成功:true/失敗:false）</returns>
        private bool readUchiwakeMeisai(int setBukenNo, string setKamokuCd, decimal keihi_rt, decimal kibou_rt, decimal satei_rt, int besshino)
        {
            // Same row bound as the 内訳 overload: rows 4 up to, but not including, the number
            // parsed from the SUM formula in cell (7,1). The bound is 0 when the formula cannot be
            // parsed.
            int axisA7Col;
            // Open 科目 detail record. It is flushed into ioKamokubetsuShitaMitsumori when the next
            // detail row arrives or the sheet ends.
            UdtIOKamokubetsuShitaMitsumori setData = null;
            int i = 4;
            RECORD_SHUBETSU line_type = RECORD_SHUBETSU.REC_KUGYO;
            // 最終行番号を求める  
            var formula = (excelCreator.Pos(7, 1).FormulaString ?? string.Empty).ToString();
            formula = formula.Replace("SUM(", "").Replace(")", "");
            string col = BRATEFEN.Utility.ExcelUtility.Int2Alphabet(8);
            int colIndex = (formula.LastIndexOf(col));
            int.TryParse(formula.Substring(colIndex + 1), out axisA7Col);

            string strval = string.Empty;
            decimal dval;
            int ival;

            //その他　行番号
            int sonotaRowIndex = 1;

            //行見出しのデータ
            for (i = 4; i < axisA7Col; i++)
            {
                var entry = new UdtIOKamokubetsuShitaMitsumori();
                // 部位名
                entry.BUI_NM = (excelCreator.Pos(1, i).Value ?? string.Empty).ToString();
                // Any cell read error ends this overload with false as well.
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 名称
                entry.MEISAI_NM = (excelCreator.Pos(2, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 摘要
                entry.TEKIYO_NM = (excelCreator.Pos(3, i).Value ?? string.Empty).ToString().Trim();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 数量
                strval = (excelCreator.Pos(4, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;
                if (strval.Trim() == string.Empty)
                {
                    entry.MEISAI_SU = null;
                }
                else if (!(decimal.TryParse(strval, out dval)))
                {
                    return false;
                }
                else
                {
                    entry.MEISAI_SU = dval;
                }

                // 単位
                entry.TANI_NM = (excelCreator.Pos(5, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 単価
                strval = (excelCreator.Pos(6, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;
                if (strval.Trim() == string.Empty)
                {
                    entry.MEISAI_TN = null;
                }
                else if (!(decimal.TryParse(strval, out dval)))
                {
                    return false;
                }
                else
                {
                    entry.MEISAI_TN = dval;
                }

                // 経費率
                entry.KEIHI_RT = keihi_rt;

                // 経費込単価
                if (entry.MEISAI_TN != null)
                {
                    // Same price derivation as the 内訳 overload: adjust with
                    // SHITAMI_HASU_CHOSEI_CD, then round to 4 places to even. KIBO_TN and SATEI_TN
                    // are built from this rounded value.
                    entry.KEIHIKOMI_TN = HasuKeisan.AdjustNumeric((entry.MEISAI_TN * keihi_rt), this.bukenSetei.SHITAMI_HASU_CHOSEI_CD);
                    entry.KEIHIKOMI_TN = Math.Round(entry.KEIHIKOMI_TN ?? 0, 4, MidpointRounding.ToEven);
                }
                else
                {
                    entry.KEIHIKOMI_TN = null;
                }

                // 企画掛率
                entry.KIBO_KAKE_RT = kibou_rt;

                // 企画金額
                if (entry.KEIHIKOMI_TN != null)
                {
                    entry.KIBO_TN = Math.Round(HasuKeisan.AdjustNumeric((entry.KEIHIKOMI_TN * kibou_rt), this.bukenSetei.SHITAMI_HASU_CHOSEI_CD) ?? 0, 4, MidpointRounding.ToEven);
                }
                else
                {
                    entry.KIBO_TN = null;
                }

                // 査定掛率
                entry.SATEI_KAKE_RT = satei_rt;

                // 査定金額
                if (entry.KEIHIKOMI_TN != null)
                {
                    entry.SATEI_TN = Math.Round(HasuKeisan.AdjustNumeric((entry.KEIHIKOMI_TN * satei_rt), this.bukenSetei.SHITAMI_HASU_CHOSEI_CD) ?? 0, 4, MidpointRounding.ToEven);
                }

                // 明細備考
                entry.MEISAI_BIKO = (excelCreator.Pos(8, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 見積コメント
                entry.MITSUMORI_COMMENT = (excelCreator.Pos(9, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;

                // 明細NO
                strval = (excelCreator.Pos(10, i).Value ?? string.Empty).ToString();
                if (excelCreator.ErrorNo != ErrorNo.NoError) return false;
                // 非表示行は明細NOが空文字になっているインスタンスがあるためTryParseを使用する
                if (int.TryParse(strval, out ival))
                {
                    entry.MEISAI_NO = ival;
                }

                // レコードの種類を記録
                if ((entry.BUI_NM ?? string.Empty).Trim() == string.Empty
                    && (entry.MEISAI_NM ?? string.Empty).Trim() == string.Empty
                    && (entry.TEKIYO_NM ?? string.Empty).Trim() == string.Empty
                    && entry.MEISAI_SU == null
                    && (entry.TANI_NM ?? string.Empty).Trim() == string.Empty
                    && entry.MEISAI_TN == null
                    && (entry.MEISAI_BIKO ?? string.Empty).Trim() == string.Empty
                    && (entry.MITSUMORI_COMMENT ?? string.Empty).Trim() == string.Empty
                    && entry.MEISAI_NO == null
                    )
                {
                    line_type = RECORD_SHUBETSU.REC_KUGYO;
                }
                else if ((entry.BUI_NM ?? string.Empty).Trim() == string.Empty
                    && (entry.MEISAI_NM ?? string.Empty).Trim() == string.Empty
                    && entry.MEISAI_SU == null
                    && (entry.TANI_NM ?? string.Empty).Trim() == string.Empty
                    && entry.MEISAI_TN == null
                    && (entry.MEISAI_BIKO ?? string.Empty).Trim() == string.Empty
                    && entry.MEISAI_NO == null)
                {
                    // Unlike the 内訳 overload, this test also requires an empty MEISAI_BIKO. A row
                    // holding only a remark is therefore read here as a new detail record rather
                    // than a continuation.
                    line_type = RECORD_SHUBETSU.REC_MEISAIIGAI;
                }
                else
                {
                    line_type = RECORD_SHUBETSU.REC_MEISAI;
                }

                if (line_type == RECORD_SHUBETSU.REC_MEISAI)
                {
                    // 明細行→一つ戻って登録
                    if (setData != null)
                    {
                        var ael = new List<UdtIOKamokubetsuShitaMitsumori>();
                        // The parent lookup uses the same reflist key, besshiSheetName + besshino
                        // + "!", and keeps the first match.
                        if (setData.MEISAI_NO == null)
                        {   // 親明細が別紙の場合は、そこを見に行く
                            foreach (sheetReferences sr in reflist)
                            {
                                strval = besshiSheetName + besshino.ToString() + "!";
                                if (sr.refname.Contains(strval))  //  別紙にマッチしたらこれでよし
                                {
                                    setData.OYA_MEISAI_NO = sr.meisaino;
                                    break;
                                }
                            }

                        }
                        ael.Add(setData);
                        shitaMitumoriFileInputInf.ioKamokubetsuShitaMitsumori = shitaMitumoriFileInputInf.ioKamokubetsuShitaMitsumori.Union(ael);
                    }

                    setData = entry;
                    setData.MEISAI_NM = setData.MEISAI_NM.Replace("\n", "\r\n");
                    setData.TEKIYO_NM = setData.TEKIYO_NM.Replace("\n", "\r\n");
                    setData.MEISAI_BIKO = setData.MEISAI_BIKO.Replace("\n", "\r\n");
                    setData.MITSUMORI_COMMENT = setData.MITSUMORI_COMMENT.Replace("\n", "\r\n");

                    setData.BUKEN_NO = setBukenNo;
                    // 科目 records are keyed by KAMOKU_CD where the 内訳 overload sets UCHIWAKE_NO.
                    setData.KAMOKU_CD = setKamokuCd;
                    setData.MOTO_TEI_KBN = mitsumoriKaitoBuken.gyoshaSelect;
                    //行見出しと連番（表示順）
                    setData.MEISAI_DISP_NO = sonotaRowIndex;
                    sonotaRowIndex++;
                }

                if (line_type == RECORD_SHUBETSU.REC_MEISAIIGAI)
                {
                    // 次に該当する行
                    if (setData == null)
                    {   // 明細レコードなしにいきなりその他明細は不正エラー
                        // A continuation row before any detail row fails the sheet, and nothing
                        // from it has been added yet.
                        return false;
                    }
                    entry.TEKIYO_NM = entry.TEKIYO_NM.Replace("\n", "\r\n");
                    entry.MITSUMORI_COMMENT = entry.MITSUMORI_COMMENT.Replace("\n", "\r\n");

                    setData.TEKIYO_NM = setData.TEKIYO_NM + "\r\n" + entry.TEKIYO_NM;
                    setData.MITSUMORI_COMMENT = setData.MITSUMORI_COMMENT + "\r\n" + entry.MITSUMORI_COMMENT;
                }

            }

            // 最後の1つを登録
            if (setData != null)
            {
                // Final flush. Without it the last 科目 detail on the sheet would be dropped.
                var ael = new List<UdtIOKamokubetsuShitaMitsumori>();
                if (setData.MEISAI_NO == null)
                {   // 親明細が別紙の場合は、そこを見に行く
                    foreach (sheetReferences sr in reflist)
                    {
                        strval = besshiSheetName + besshino.ToString() + "!";
                        if (sr.refname.Contains(strval))  //  別紙にマッチしたらこれでよし
                        {
                            setData.OYA_MEISAI_NO = sr.meisaino;
                            break;
                        }
                    }

                }
                ael.Add(setData);
                shitaMitumoriFileInputInf.ioKamokubetsuShitaMitsumori = shitaMitumoriFileInputInf.ioKamokubetsuShitaMitsumori.Union(ael);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 親明細Noを別紙からも探す
        /// </summary>
        /// <param name="orig_sheet_no"></param>
        /// <param name="uchiwakenm"></param>
        /// <param name="besshinm"></param>
        private void getOyaMeisaiNoFromSheet(int orig_sheet_no, string uchiwakenm, string besshinm)
        {
            string strval;
            int sheetindex = 1;  // さいしょは「1」とする。（２枚目から数値がつく）
            // Holds the result of SheetNo2. The loop runs only while it is above 1, so a lookup
            // giving 1 or less ends the scan.
            int sheetno = 0;
            // Carries the last 明細NO seen, and is not reset between sheets. A referencing row
            // without its own number is credited to the nearest numbered row above it. For
            // example, row 4 numbered 5 and a referencing formula in row 6 give an entry with
            // meisaino 5.
            long refmeisaino = 0;
            long meisaino = 0;
            int max = 0;
            int i;
            // reflist is replaced on every call, so it holds only references found for this
            // uchiwakenm. It stays empty when orig_sheet_no is 1 or less.
            reflist = new List<sheetReferences>();
            // 最終行番号を求める
            var formula = (excelCreator.Pos(7, 1).FormulaString ?? string.Empty).ToString();
            formula = formula.Replace("SUM(", "").Replace(")", "");
            string col = BRATEFEN.Utility.ExcelUtility.Int2Alphabet(8);
            int colIndex = (formula.LastIndexOf(col));
            // max comes from the sheet selected at call time and is reused as the row bound for
            // every sheet scanned below.
            int.TryParse(formula.Substring(colIndex + 1), out max);
            if (orig_sheet_no > 1)
            {
                // Selects the base 内訳明細 sheet for this 内訳 before reading.
                sheetno = excelCreator.SheetNo2("内訳明細_" + uchiwakenm);
                excelCreator.SheetNo = sheetno;

                while (sheetno > 1) // 一番最初のシートでない
                {
                    for (i = 4; i < max; i++)
                    {
                        strval = (excelCreator.Pos(10, i).Value ?? string.Empty).ToString();
                        if (excelCreator.ErrorNo != ErrorNo.NoError) return;
                        if (long.TryParse(strval, out meisaino))
                        {
                            refmeisaino = meisaino;
                        }

                        // Column 6 is read as formula text, not as a value. A formula containing
                        // uchiwakenm is recorded with the current refmeisaino, and these entries
                        // are what the readers search for a 別紙 sheet name.
                        strval = (excelCreator.Pos(6, i).FormulaString ?? string.Empty).ToString();
                        if (strval.Contains(uchiwakenm))  // 参照が内訳名にマッチする
                        {
                            sheetReferences sr = new sheetReferences();
                            sr.refname = strval;
                            sr.meisaino = refmeisaino;
                            reflist.Add(sr);
                        }
                    }

                    // The next sheet is the base name + besshiSheetName + 1, then 2, and so on.
                    // The scan stops when selecting it sets an error or the lookup gives 1 or
                    // less.
                    sheetno = excelCreator.SheetNo2("内訳明細_" + uchiwakenm + besshiSheetName + sheetindex.ToString());
                    excelCreator.SheetNo = sheetno;
                    if (excelCreator.ErrorNo != ErrorNo.NoError) break;
                    sheetindex++;
                }
                // Reselects orig_sheet_no so that later reads through excelCreator use the sheet
                // that was selected on entry.
                excelCreator.SheetNo = orig_sheet_no;
            }
        }

        #endregion
    }
}
