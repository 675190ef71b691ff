/*
 * Writes estimate line items into an Excel output sheet through objExcelOutput, and builds the
 * price formulas and note texts used with them. Both row writers take their items in order. For
 * each item they copy a template row, fill fixed columns and set an amount formula chosen by
 * makeKingakuFormulaFormat. They then pass the description and remark blocks from
 * create_TekiyouMeisyo and create_Biko to write_OneMeisai_ManyLine, whose returned row becomes the
 * next item's start. Every cell write is followed by an ErrorNo check, and any failure ends the
 * writer with null. getTanka and commentDisp group hanyoKbn into the same cases, so a note
 * describes the same division its formula performs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Data;
using System.Linq.Expressions;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Client_Lib;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT_LIB;
using System.IO.Packaging;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///      画面ID       ： H070_010_ShitaMitsumoriFileTeikyo
    ///      画面名       ： 下見積依頼先選択
    ///      T4帳票ID     ： なし
    ///      EXAMPLE帳票ID： なし
    /// </summary>
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
        #region[列挙型]

        #endregion

        #region[独自Class]

        #endregion

        #region[初期化]

        #region[明細行書き込み(親)]
        /// <summary>
        /// Writes the items starting at sheet row index 4 and returns the row index given by
        /// write_OneMeisai_ManyLine for the last item. Null means a row copy, a cell write or the
        /// multi-line write failed. With no items the loop never runs and null is returned as well.
        /// </summary>
        private int? write_MeisaiRecord(IEnumerable<UdtIOKamokubetsuShitaMitsumori> ioShitamitsumoriList_param)
        {
            string BuiNm = null;
            string MeisaiNm = null;
            List<string> strTekiyouNm = new List<string>();
            decimal? MeiSu = null;
            string TaniNm = null;
            string MeisaiBiko = null;
            List<string> strMeisaiBiko = new List<string>();
            long? MeiNo = null;
            int? nowRowIdx = null;
            int? startRowIdx = 4;  //拝見積書出力シートの開始行番号
            int? start_GridRowIdx = 1;  //グリッドの開始行番号
            string kingakuFormulaBase;
            //Excel計算式ベース

            //行コピー処理
            foreach (UdtIOKamokubetsuShitaMitsumori ioShitamitsumoriList in ioShitamitsumoriList_param)
            {
                // Called with the current row, the row below and a count of 1 before any cell of
                // this item is written; a false result ends the whole write with null.
                if (!excel_row_copy((int)startRowIdx, (int)startRowIdx + 1, 1))
                {
                    return null;
                }

                //書き込み処理
                //部位名
                BuiNm = ioShitamitsumoriList.BUI_NM;
                //明細名
                MeisaiNm = null;
                //マルチラインテキストボックスなのでそのまま文字を代入すると
                //改業コードが￥r￥nで来ても￥n扱いになり改業されなくなる。
                if (!string.IsNullOrEmpty(ioShitamitsumoriList.MEISAI_NM))
                {
                    // A null or empty name skips the conversion and leaves MeisaiNm null, so the
                    // name cell is written with null.
                    MeisaiNm = ioShitamitsumoriList.MEISAI_NM.Replace("\r\n", "\n");
                }

                //摘要名 + 摘要名枝番
                strTekiyouNm = create_TekiyouMeisyo(ioShitamitsumoriList.TEKIYO_NM, ioShitamitsumoriList.TEKIYO_KAISHI_KBN);

                //工事数量
                MeiSu = ioShitamitsumoriList.MEISAI_SU;
                //単位
                TaniNm = ioShitamitsumoriList.TANI_NM;
                //明細備考
                MeisaiBiko = null;
                // Reset for every item so that the previous item's remark lines are not passed on
                // to write_OneMeisai_ManyLine when this item has no remark.
                strMeisaiBiko = new List<string>();  //初期化
                if (!string.IsNullOrEmpty(ioShitamitsumoriList.MEISAI_BIKO))
                {
                    strMeisaiBiko = create_Biko(ioShitamitsumoriList.MEISAI_BIKO);
                    // create_Biko returns at least one block for any non-empty text, so index 0
                    // exists. Only this first block goes into column 8 of the item's own row; the
                    // full list goes to write_OneMeisai_ManyLine.
                    MeisaiBiko = strMeisaiBiko[0];
                }
                //明細番号
                MeiNo = ioShitamitsumoriList.MEISAI_NO;

                // *** 書き込み処理 ***
                //部位名
                objExcelOutput.Pos(1, ((int)startRowIdx)).Value = BuiNm;
                // Each Excel call is checked at once, and the first error that is not None returns
                // null. Nothing already written to the sheet is undone here.
                if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                //編集不可とする
                objExcelOutput.Pos(1, ((int)startRowIdx)).Attr.Locked = true;
                if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                //明細名
                objExcelOutput.Pos(2, ((int)startRowIdx)).Str = MeisaiNm;
                if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                //編集不可とする
                objExcelOutput.Pos(2, ((int)startRowIdx)).Attr.Locked = true;
                if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                //工事数量
                //明細種別区分が0～4:技術管理者用、資材屋用、NET用、共通、鉄工の場合
                if (ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 0 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 1 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 2 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 3 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 4)
                {
                    //値がnullじゃない場合
                    if (MeiSu != null)
                    {
                        // For kinds 0 to 4 the quantity cell is left unlocked and gets a value
                        // only when the item has a quantity.
                        objExcelOutput.Pos(4, ((int)startRowIdx)).Value = MeiSu;
                        if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                    }
                }
                else
                {
                    // Any other kind value gets an empty quantity cell that is locked.
                    objExcelOutput.Pos(4, ((int)startRowIdx)).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                }

                //単位
                //明細種別区分が0～4:技術管理者用、資材屋用、NET用、共通、鉄工の場合
                if (ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 0 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 1 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 2 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 3 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 4)  //値がnullじゃない場合
                {
                    if (TaniNm != null)
                    {
                        // The unit follows the same kind rule as the quantity: it is written and
                        // left unlocked for kinds 0 to 4, and locked and left empty otherwise.
                        objExcelOutput.Pos(5, ((int)startRowIdx)).Value = TaniNm;
                        if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                    }
                }
                else
                {
                    objExcelOutput.Pos(5, ((int)startRowIdx)).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                }

                //明細備考
                objExcelOutput.Pos(8, ((int)startRowIdx)).Str = MeisaiBiko;
                if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                //編集不可とする
                objExcelOutput.Pos(8, ((int)startRowIdx)).Attr.Locked = true;
                if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                //明細15-1（旧番）
                objExcelOutput.Pos(10, ((int)startRowIdx)).Value = MeiNo;
                if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                //金額
                kingakuFormulaBase = makeKingakuFormulaFormat(ioShitamitsumoriList.KIN_HASU_CHOSEI_CD);
                // The format's {0} is filled with startRowIdx + 1. For the first item (startRowIdx
                // 4) the default format becomes "=ROUND(E5*G5,0)", one more than the index given
                // to Pos.
                kingakuFormulaBase = string.Format(kingakuFormulaBase, startRowIdx + 1);
                objExcelOutput.Pos(7, ((int)startRowIdx)).Func(kingakuFormulaBase, null);
                if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                // When the description splits into more than one two-line block, the row below is
                // copied with a count equal to the number of blocks. A single block needs no extra
                // copy.
                if (strTekiyouNm.Count != 1)
                {
                    if (!excel_row_copy((int)(startRowIdx + 1), (int)(startRowIdx + 2), strTekiyouNm.Count))
                    {
                        return null;
                    }
                }
				
				// Receives the grid row, the sheet row and both block lists, and returns the sheet
				// row where the next item begins; a null from it ends the write.
				nowRowIdx = write_OneMeisai_ManyLine((int)start_GridRowIdx, (int)startRowIdx, strTekiyouNm, strMeisaiBiko);
                if (nowRowIdx == null)
                {
                    return null;
                }

                // The grid index moves by one per description block, e.g. from 1 to 3 after an
                // item with two blocks. The sheet row is taken from the returned value instead.
                start_GridRowIdx = start_GridRowIdx + strTekiyouNm.Count();
                startRowIdx = nowRowIdx;
            }

            return nowRowIdx;

        }
		#endregion

        /// <summary>
        /// 見積単価記載用
        /// 可能なら明細の数量 x 単価=金額となるように単価を調整する
        /// </summary>
        /// <param name="sheetname">別紙シート名</param>
        /// <param name="hanyoKbn">テキストボックスコメントに求められている明細種別区分</param>
        /// <param name="besshiBunbo">明細専用の再掲時分母 / 明細の利益管理用分母</param>
        /// <param name="suryo">明細数量 Nothing when 鉄工明細</param>
        /// <returns></returns>
        private string getTanka(string sheetname, int? hanyoKbn, decimal? besshiBunbo, decimal? suryo)
        {
            // A null denominator or quantity becomes 0, and a 0 is treated as absent rather than
            // used as a divisor.
            decimal bunbo = besshiBunbo == null ? 0 : (decimal)besshiBunbo;
            decimal suryo_decimal = suryo == null ? 0 : (decimal)suryo;
            string result = string.Empty;

            // Any hanyoKbn other than 3, 10, 11, 12, 13 or 14, including null, leaves the result
            // empty.
            switch (hanyoKbn)
            {
                case 3:
                case 10:
                case 11:
                case 13:   //見積単価が入る:技術管理者用見積単価,資材屋用見積単価,NET用見積単価,鉄工見積単価
                    // Reads cell H2 of the named sheet and divides it by the denominator, e.g.
                    // sheet S with denominator 2 gives "=ROUND('S'!H2/2,0)".
                    if (bunbo != 0)
                    {
                        //Excel変数はROUND()がかかっても元の値を持っている
                        //（数値の丸め処理）値の持ち方は２進法であり、
                        //2進法では確実に表現できないと思われる値が10進数に戻すと
                        //変わる場合があるため、丸めを行う、画面はその肩代わりをしている
                        //従ってこのコードも金額の丸め等はしていないはず
                        result = "=ROUND('" + sheetname + "'!H2/" + bunbo + ",0)";

                    }
                    else
                    {
                        // Without a denominator the price is a plain reference to H2, with no
                        // ROUND.
                        result = "=('" + sheetname + "'!H2)";
                    }
                    break;
                case 12:  //見積数量単価が入る:技術管理者用見積数量単価,NET用見積数量単価 
                case 14:   //見積数量単価が入る:中量鉄骨別紙NET用見積数量単価,鉄筋コンクリート工事用別紙NET用見積数量単価
                    // Quantity-based prices divide H2 by the quantity and then by the denominator,
                    // e.g. quantity 10 and denominator 2 give "=ROUND('S'!H2/10/2,0)". A zero or
                    // missing quantity leaves the result empty in both branches.
                    if (bunbo != 0)
                    {
                        if (suryo_decimal != 0 && bunbo != 0)
                        {
                            result = "=ROUND('" + sheetname + "'!H2/" + suryo_decimal + "/" + bunbo + ",0)";
                        }
                    }
                    else
                    {
                        if (suryo_decimal != 0)
                        {
                            result = "=ROUND('" + sheetname + "'!H2/" + suryo_decimal + ",0)";
                        }
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// 依頼シートに表示されているテキストボックスのコメントを表示する
        /// 分母が0の場合
        /// 技術管理者用見積を値を入れるのに、別紙、分母がでてこないため
        /// 分母の数値以外の修正
        /// </summary>
        /// <param name="hanyoKbn"></param>
        /// <param name="besshiBunbo"></param>
        /// <param name="suryo"></param>
        /// <param name="tani_nm"></param>
        /// <param name="ctr"></param>
        /// <returns></returns>
        private string commentDisp(int? hanyoKbn, decimal? besshiBunbo, decimal? suryo, string tani_nm, int ctr)
        {
            // Builds the note for sub-sheet number ctr, describing in words the division that
            // getTanka puts into the formula for the same hanyoKbn, denominator and quantity.
            // Unmatched kinds return an empty string.
            string commentNm = string.Empty;
            decimal suryo_decimal = suryo == null ? 0 : (decimal)suryo;
            decimal bunbo = besshiBunbo == null ? 0 : (decimal)besshiBunbo;
            // The first commentHyogenKbn entry with a matching HANYO_MEISHO_KBN supplies the
            // display name. The cases that build text read q_1.HANYO_NM, so they depend on such an
            // entry existing.
            var q_1 = commentHyogenKbn
                    .Where(i => i.HANYO_MEISHO_KBN == hanyoKbn)
                    .FirstOrDefault();

            if (bunbo != 0)
            {
                // "G29" prints the decimal without trailing zeros, e.g. 2.50 becomes "2.5".
                string bunbo_str = bunbo.ToString("G29");
                switch (hanyoKbn)
                {
                    case 3:
                    case 10:
                    case 11:
                    case 13:
                        // For example, ctr 1, name N, denominator 2 and unit m give "【別紙1（N）】", a
                        // newline, then "親の単価＝子の金額合計÷2m".
                        commentNm = "【別紙" + ctr + "（" + q_1.HANYO_NM + "）】\n";
                        commentNm = commentNm + "親の単価＝子の金額合計÷" + bunbo_str + tani_nm;
                        break;
                    case 12:
                    case 14:
                        // Without a quantity no note is made, matching the empty formula getTanka
                        // returns for the same inputs.
                        if (suryo_decimal != 0)
                        {
                            commentNm = "【別紙" + ctr + "（" + q_1.HANYO_NM + "）】\n";
                            commentNm = commentNm + "親の単価＝子の金額合計÷親の数量÷" + bunbo_str + tani_nm;
                        }
                        else
                        {   //枝番以外で見積単価数量は存在しない
                            commentNm = string.Empty;
                        }
                        break;
                }
            }
            else
            {
                switch (hanyoKbn)
                {
                    case 3:
                    case 10:
                    case 11:
                    case 13:
                        commentNm = "【別紙" + ctr + "（" + q_1.HANYO_NM + "）】\n";
                        // With no denominator the note leaves out the divisor and the unit, just
                        // as getTanka's formula then references H2 without dividing.
                        commentNm = commentNm + "親の単価＝子の金額合計";
                        break;
                    case 12:
                    case 14:
                        if (suryo_decimal != 0)
                        {
                            commentNm = "【別紙" + ctr + "（" + q_1.HANYO_NM + "）】\n";
                            commentNm = commentNm + "親の単価＝子の金額合計÷親の数量";
                        }
                        else
                        {   //枝番以外で見積単価数量は存在しない
                            commentNm = string.Empty;
                        }
                        break;
                }
            }

            return commentNm;
        }

        /// <summary>
        /// 明細行書き込み（子）
        /// </summary>
        /// <param name="ioShitamitsumoriList_param"></param>
        /// <returns></returns>
        private int? write_MeisaiRecord_Kodomo(IEnumerable<UdtIOShitaMitsumori> ioShitamitsumoriList_param)
        {
            // Runs the same row-writing steps as write_MeisaiRecord, but for UdtIOShitaMitsumori
            // items. Items whose attribute kind is 3 or 4 are skipped without using any sheet or
            // grid rows. If no items are given, or every item is skipped, null is returned.
            string BuiNm = null;
            string MeisaiNm = null;
            List<string> strTekiyouNm = new List<string>();
            decimal? MeiSu = null;
            string TaniNm = null;
            string MeisaiBiko = null;
            List<string> strMeisaiBiko = new List<string>();
            long? MeiNo = null;
            int? nowRowIdx = null;
            int? startRowIdx = 4;  //拝見積書出力シートの開始行番号
            int? start_GridRowIdx = 1;  //グリッドの開始行番号
            // Looked up per item from ioMeisaiInf by BUKEN_NO and MEISAI_NO. With no matching row,
            // FirstOrDefault yields null, which is neither 3 nor 4, so the item is written.
            int? meisaiZokuseiKbn;
            string kingakuFormulaBase;
            //Excel計算式ベース

            foreach (UdtIOShitaMitsumori ioShitamitsumoriList in ioShitamitsumoriList_param)
            {
                //テーブルから引っ張る
                meisaiZokuseiKbn = ioMeisaiInf
                                .Where(x => x.BUKEN_NO == ioShitamitsumoriList.BUKEN_NO && x.MEISAI_NO == ioShitamitsumoriList.MEISAI_NO)
                                .Select(x => x.MEISAI_ZOKUSEI_KBN).FirstOrDefault();

                //銅管明細ではない
                if ((meisaiZokuseiKbn != 3) && (meisaiZokuseiKbn != 4))
                {
                    //行コピー処理
                    if (!excel_row_copy((int)startRowIdx, (int)startRowIdx + 1, 1))
                    {
                        return null;
                    }
                    //書き込み処理
                    //部位名
                    BuiNm = ioShitamitsumoriList.BUI_NM;
                    //明細名
                    MeisaiNm = null;
                    //マルチラインテキストボックスなのでそのまま文字を代入すると改業コードが￥r￥nで来ても￥n扱いになり改行されなくなる
                    if (!string.IsNullOrEmpty(ioShitamitsumoriList.MEISAI_NM))
                    {
                        MeisaiNm = ioShitamitsumoriList.MEISAI_NM.Replace("\r\n", "\n");
                    }
                    //摘要名 + 摘要名枝番
                    strTekiyouNm = create_TekiyouMeisyo(ioShitamitsumoriList.TEKIYO_NM, ioShitamitsumoriList.TEKIYO_KAISHI_KBN);

                    //工事数量
                    MeiSu = ioShitamitsumoriList.MEISAI_SU;
                    //単位
                    TaniNm = ioShitamitsumoriList.TANI_NM;
                    //明細備考
                    MeisaiBiko = null;
                    strMeisaiBiko = new List<string>();  //初期化
                    if (!string.IsNullOrEmpty(ioShitamitsumoriList.MEISAI_BIKO))
                    {
                        strMeisaiBiko = create_Biko(ioShitamitsumoriList.MEISAI_BIKO);
                        MeisaiBiko = strMeisaiBiko[0];
                    }
                    //明細番号
                    MeiNo = ioShitamitsumoriList.MEISAI_NO;

                    //書き込み処理()
                    //部位名
                    objExcelOutput.Pos(1, ((int)startRowIdx)).Value = BuiNm;
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                    //編集不可とする
                    objExcelOutput.Pos(1, ((int)startRowIdx)).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                    //明細名
                    objExcelOutput.Pos(2, ((int)startRowIdx)).Str = MeisaiNm;
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                    //編集不可とする
                    objExcelOutput.Pos(2, ((int)startRowIdx)).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                    //工事数量
                    //明細種別区分が0～4:技術管理者用、資材屋用、NET用、共通、鉄工の場合
                    if (ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 0 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 1 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 2 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 3 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 4)
                    {
                        //値がnullじゃない場合
                        if (MeiSu != null)
                        {
                            objExcelOutput.Pos(4, ((int)startRowIdx)).Value = MeiSu;
                            if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                        }
                    }
                    else
                    {
                        objExcelOutput.Pos(4, ((int)startRowIdx)).Attr.Locked = true;
                        if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                    }

                    //単位
                    //明細種別区分が0～4:技術管理者用、資材屋用、NET用、共通、鉄工の場合
                    if (ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 0 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 1 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 2 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 3 || ioShitamitsumoriList.MEISAI_SHUBETSU_KBN == 4)
                    {
                        //値がnullじゃない場合
                        if (TaniNm != null)
                        {
                            objExcelOutput.Pos(5, ((int)startRowIdx)).Value = TaniNm;
                            if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                        }
                    }
                    else
                    {
                        objExcelOutput.Pos(5, ((int)startRowIdx)).Attr.Locked = true;
                        if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                    }

                    //明細備考
                    objExcelOutput.Pos(8, ((int)startRowIdx)).Str = MeisaiBiko;
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }
                    //編集不可とする
                    objExcelOutput.Pos(8, ((int)startRowIdx)).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                    //明細15-1（旧番）
                    objExcelOutput.Pos(10, ((int)startRowIdx)).Value = MeiNo;
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                    //金額
                    kingakuFormulaBase = makeKingakuFormulaFormat(ioShitamitsumoriList.KIN_HASU_CHOSEI_CD);
                    kingakuFormulaBase = string.Format(kingakuFormulaBase, startRowIdx + 1);
                    objExcelOutput.Pos(7, ((int)startRowIdx)).Func(kingakuFormulaBase, null);
                    if (objExcelOutput.ErrorNo != ErrorNo.None) { return null; }

                    if (strTekiyouNm.Count != 1)
                    {
                        if (!excel_row_copy((int)(startRowIdx + 1), (int)(startRowIdx + 2), strTekiyouNm.Count))
                        {
                            return null;
                        }
                    }

                    nowRowIdx = write_OneMeisai_ManyLine((int)start_GridRowIdx, (int)startRowIdx, strTekiyouNm, strMeisaiBiko);
                    if (nowRowIdx == null)
                    {
                        return null;
                    }

                    // Only written items move the grid and sheet counters; a skipped item leaves
                    // both unchanged.
                    start_GridRowIdx = start_GridRowIdx + strTekiyouNm.Count();
                    startRowIdx = nowRowIdx;
                }   //ここまで銅管明細ではない

            }

            return nowRowIdx;

        }

        /// <summary>
        /// KZ0012_見積書_別紙_見積種別用.xls ～ 、 見積明細_見積種別用.xls ～専用数量テンプレート
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string makeKingakuFormulaFormat(string code)
        {
            //見積単価、数量の存在していないケースは存在しない

            //H070書き込み用hasu_kbnがなければkaisha_infから入手できない限りreturnすればよい
            if (HasuKbnData == null)
            {
                // Returns a format with a {0} row placeholder, which both writers fill through
                // string.Format with a single argument, so a returned format may use only index
                // {0}. Without rounding data the default ROUND product is used.
                return "=ROUND(E{0}*G{0},0)";
            }

            string hasuCode = code;
            //端数処理区分コードは工場、建物から設定されていない場合はhasu_kbnからそいつのkaisha部分を引っぱってくる。
            if (string.IsNullOrEmpty(hasuCode))
            {
                // An empty code falls back to the default code of BukenSetei when that is loaded;
                // otherwise the lookup below uses the empty or null code as it is.
                if (BukenSetei != null)
                {
                    hasuCode = BukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD;
                }
            }

            // Picks the row for this code whose range contains 1 (HANI_MIN <= 1 < HANI_MAX),
            // lowest DISP_NO first. DefaultIfEmpty(null) makes First return null instead of
            // throwing when nothing matches.
            UdtMstHasuKbnDetail rtn_dr = HasuKbnData
                                        .Where(A => A.HASU_CHOSEI_CD == hasuCode && (A.HANI_MAX > 1 && A.HANI_MIN <= 1))
                                        .OrderBy(A => A.DISP_NO)
                                        .DefaultIfEmpty(null)
                                        .First();

            if(rtn_dr != null)
            {

                int? marume_kbn = rtn_dr.MARUME_KBN;

                // Only these three rounding kinds are mapped. Any other MARUME_KBN, a null one, or
                // no matching row falls through to the ROUND format at the end.
                switch (marume_kbn)
                {
                    case (int)K_ESCOMPASS_COMMON_LIB.Definition.CommonDefinitions.HasuChoseiMarumeKbn.CLASS_AGE:
                        return DEF_FORMULA_FORMAT_0;
                    case (int)K_ESCOMPASS_COMMON_LIB.Definition.CommonDefinitions.HasuChoseiMarumeKbn.CLASS_CUT:
                        return DEF_FORMULA_FORMAT_1;
                    case (int)K_ESCOMPASS_COMMON_LIB.Definition.CommonDefinitions.HasuChoseiMarumeKbn.CLASS_ROUND:
                        return "=ROUND(E{0}*G{0},0)";
                }
            }

            //見積書の作成だけであれば
            //見積単価 x数量 より計算上どうしてもかけ算になるので運用上面倒になる
            return "=ROUND(E{0}*G{0},0)";
        }

		/// <summary>
        /// 摘要名取得、枝番が存在していれば摘要名の後に摘要名枝番連結する
        /// </summary>
        /// <param name="TekiyoMeisyo"></param>
        /// <param name="TekiyoKaisigyoKbn"></param>
        /// <returns></returns>
        private List<string> create_TekiyouMeisyo(string TekiyoMeisyo, int? TekiyoKaisigyoKbn)
        {
            // Returns the description as blocks of two lines joined by "\n", after adding blank
            // lines at the top according to the start-position kind. A null description yields one
            // empty block, so the result is never empty.
            List<string> strTekiyouMeisyo = new List<string>();
            List<string> strTekiyouMeisyo_edaban = new List<string>();

            if (TekiyoMeisyo == null)
            {
                strTekiyouMeisyo.Add(string.Empty);
                return strTekiyouMeisyo;
            }

            // The split uses Environment.NewLine, while create_Biko first turns "\r\n" into "\n",
            // so the two methods do not break lines the same way.
            strTekiyouMeisyo_edaban = TekiyoMeisyo.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).ToList();

            //開始位置で処理を替える
            switch (TekiyoKaisigyoKbn)
            {
                // Kind 1 adds no blank line and kind 2 adds two. Kinds 0, 3, 4, null and any other
                // value add one.
                case 1:
                    //開始位置:1、挿入の必要なし
                    break;
                case 0:
                case 3:
                case 4:     //未確定、開始いちなしが存在しないかもしれないが、開始位置できてないのでここに入る、入ったら落とすwをいれるべき
                    strTekiyouMeisyo_edaban.Insert(0, string.Empty);
                    break;
                case 2:
                    strTekiyouMeisyo_edaban.Insert(0, string.Empty);
                    strTekiyouMeisyo_edaban.Insert(1, string.Empty);
                    break;
                default:
                    strTekiyouMeisyo_edaban.Insert(0, string.Empty);
                    break;
            }

            //モジュラス計算で数あわなければ
            if (strTekiyouMeisyo_edaban.Count() % 2 != 0)
            {
                // An odd line count gets a trailing blank line so that every pair below has both
                // lines.
                strTekiyouMeisyo_edaban.Add(string.Empty);
            }

            //２行ずつ構成をべつに作る
            for (int i = 0; i < strTekiyouMeisyo_edaban.Count(); i = i + 2)
            {
                // For example, "X\r\nY" with kind 0 becomes "", X, Y, "" and yields the blocks
                // "\nX" and "Y\n"; with kind 1 it yields the single block "X\nY".
                strTekiyouMeisyo.Add(strTekiyouMeisyo_edaban[i] + "\n" + strTekiyouMeisyo_edaban[i + 1]);
            }

            return strTekiyouMeisyo;

        }

        /// <summary>
        /// ２行ごとに表示
        /// </summary>
        /// <param name="biko"></param>
        /// <returns></returns>
        private List<string> create_Biko(string biko)
        {
            List<string> arry_str = new List<string>();
            string str = null;

            // Turns "\r\n" into "\n" and splits on "\n", so both Windows and bare line breaks
            // separate lines. Callers pass only non-empty text.
            var arry = biko.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.None).ToList();

            for (int lp_cnt = 0; lp_cnt < (arry.Count()); lp_cnt++)
            {
                // Even indexes hold the first line of a pair, and odd indexes complete and add it.
                // str is reset to null after each pair, and split parts are never null, so a
                // non-null str after the loop means one unpaired line is left.
                if (lp_cnt % 2 == 0)
                {
                    str = arry[lp_cnt];
                }
                else
                {
                    arry_str.Add(str + "\n" + arry[lp_cnt]);
                    str = null;
                }
            }

            if (str != null)
            {
                // A one-line remark is added as it is, but a trailing unpaired line of a longer
                // remark gets "\n" appended, e.g. "a\nb\nc" gives "a\nb" and "c\n", while "a"
                // gives just "a".
                if (arry.Count() == 1)
                {
                    arry_str.Add(str);
                }
                else
                {
                    arry_str.Add(str + "\n");
                }

            }

            return arry_str;
        }

        #endregion
    }
}
