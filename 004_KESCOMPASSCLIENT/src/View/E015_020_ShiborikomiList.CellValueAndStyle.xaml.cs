/*
 * Supplies cell helpers and styling for a spread grid that shows either breakdown (uchiwake) or
 * detail (meisai) rows, chosen by the shared uchiMeiKbn field. setFontWeight and setBackground
 * read the row collections vmUchiSearchRet or vmMeiSearchRet by the same index as the grid row, so
 * the grid and the collection must line up before either is called. setFontWeight bolds quantity
 * or unit-price cells whose breakdown-input flag is set, and setBackground colours the two comment
 * columns from stored integer colours. The two renew methods rebuild a row's tekiyo records from
 * the calc object, folding every kind-0 line for that number into the single DISP_NO 1 record.
 * Smaller helpers pick the numbered Suryo/Tanka field by index, split names, read clip text and
 * count newlines.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_020_ShiborikomiList : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Splits on the whole target string and drops empty pieces, so "A__1" split on "__" gives
        /// ["A", "1"], and leading, trailing or doubled separators add no empty entries.
        /// </summary>
        private string[] GetPropertyName(string propertyName, string target)
        {
            string[] propView = propertyName.Split(new string[] { target }, StringSplitOptions.RemoveEmptyEntries);
                          return propView;
        }
        /// <summary>
        /// Returns the grid's clip text for the block that starts at the range's top-left cell and
        /// spans its row and column counts.
        /// </summary>
        private string rangeToString(CellRange range)
        {
            return spread.GetClipValue(range.Row, range.Column, range.RowCount, range.ColumnCount);
        }

        /// <summary>
        /// Counts Environment.NewLine occurrences by measuring how much shorter the text gets once
        /// they are removed; null or empty text gives 0.
        /// </summary>
        private int getMaxRowCount(string target)
        {
            if (string.IsNullOrEmpty(target))
            {
                return 0;
            }
            // The division by 2 matches the two-character Windows newline; for "a\r\nb\r\nc" the
            // length drops from 7 to 3, so 4 / 2 = 2, a count of separators rather than of lines.
            return (target.Length - target.Replace(Environment.NewLine, string.Empty).Length) / 2;
        }

        /// <summary>
        /// Locks the column only when mitPanel.SystemType is 1; for any other value the column's
        /// Locked state is left as it was, not cleared.
        /// </summary>
        private void lockedColumns(int colIdx)
        {
            switch (mitPanel.SystemType)
            {
                case 1:
                    spread.Columns[colIdx].Locked = true;
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Maps netTeiKbn 0 to 9 onto the matching Suryo__N property of a breakdown row; any other
        /// value, including negatives, gives an empty string instead of throwing.
        /// </summary>
        private string getSuryo(VmUchiwakeSearchRet vmSearchRet, int netTeiKbn)
        {
            switch (netTeiKbn)
            {
                case 0:
                    return vmSearchRet.Suryo__0;

                case 1:
                    return vmSearchRet.Suryo__1;

                case 2:
                    return vmSearchRet.Suryo__2;

                case 3:
                    return vmSearchRet.Suryo__3;

                case 4:
                    return vmSearchRet.Suryo__4;

                case 5:
                    return vmSearchRet.Suryo__5;

                case 6:
                    return vmSearchRet.Suryo__6;

                case 7:
                    return vmSearchRet.Suryo__7;

                case 8:
                    return vmSearchRet.Suryo__8;

                case 9:
                    return vmSearchRet.Suryo__9;

                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Same index-to-field mapping as getSuryo, but for the Tanka__N unit-price properties of a
        /// breakdown row; out-of-range indexes give an empty string.
        /// </summary>
        private string getTanka(VmUchiwakeSearchRet vmSearchRet, int netTeiKbn)
        {
            switch (netTeiKbn)
            {
                case 0:
                    return vmSearchRet.Tanka__0;

                case 1:
                    return vmSearchRet.Tanka__1;

                case 2:
                    return vmSearchRet.Tanka__2;

                case 3:
                    return vmSearchRet.Tanka__3;

                case 4:
                    return vmSearchRet.Tanka__4;

                case 5:
                    return vmSearchRet.Tanka__5;

                case 6:
                    return vmSearchRet.Tanka__6;

                case 7:
                    return vmSearchRet.Tanka__7;

                case 8:
                    return vmSearchRet.Tanka__8;

                case 9:
                    return vmSearchRet.Tanka__9;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Detail-row overload of getSuryo with the same 0 to 9 mapping and the same empty-string
        /// result outside it.
        /// </summary>
        private string getSuryo(VmMeisaiSearchRet vmSearchRet, int netTeiKbn)
        {
            switch (netTeiKbn)
            {
                case 0:
                    return vmSearchRet.Suryo__0;

                case 1:
                    return vmSearchRet.Suryo__1;

                case 2:
                    return vmSearchRet.Suryo__2;

                case 3:
                    return vmSearchRet.Suryo__3;

                case 4:
                    return vmSearchRet.Suryo__4;

                case 5:
                    return vmSearchRet.Suryo__5;

                case 6:
                    return vmSearchRet.Suryo__6;

                case 7:
                    return vmSearchRet.Suryo__7;

                case 8:
                    return vmSearchRet.Suryo__8;

                case 9:
                    return vmSearchRet.Suryo__9;

                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Detail-row overload of getTanka; indexes outside 0 to 9 give an empty string.
        /// </summary>
        private string getTanka(VmMeisaiSearchRet vmSearchRet, int netTeiKbn)
        {
            switch (netTeiKbn)
            {
                case 0:
                    return vmSearchRet.Tanka__0;

                case 1:
                    return vmSearchRet.Tanka__1;

                case 2:
                    return vmSearchRet.Tanka__2;

                case 3:
                    return vmSearchRet.Tanka__3;

                case 4:
                    return vmSearchRet.Tanka__4;

                case 5:
                    return vmSearchRet.Tanka__5;

                case 6:
                    return vmSearchRet.Tanka__6;

                case 7:
                    return vmSearchRet.Tanka__7;

                case 8:
                    return vmSearchRet.Tanka__8;

                case 9:
                    return vmSearchRet.Tanka__9;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 内訳摘要欄の数量欄、単金欄の文字に対する太字設定。
        /// 内訳データから算出式を組み直して文字に対する設定を行う
        /// </summary>
        private void setFontWeight()
        {
            // The active cell is saved here because the loop below moves it to every cell in turn;
            // it is put back at the end.
            var activeCellPos = spread.ActiveCellPosition;
            FontWeight fontWeight = FontWeights.Normal;
            Cell cell = null;
            for (int row = 0; row < spread.RowCount; row++)
            {
                for (int col = 0; col < spread.ColumnCount; col++)
                {
                    // The cell is made active only so that its column name can be read from
                    // ActiveCellPosition, which feeds the header lookup.
                    spread.ActiveCellPosition = new CellPosition(row, col);
                    // ヘッダー情報
                    var colHeaInfor = GetColumnHeaderInfo(spread.ActiveCellPosition.ColumnName);
                    string targetColCaption;
                    int dataNetKbn;
                    // 内訳列数、明細列数に該当するとき
                    if (colHeaInfor != null && colHeaInfor.Count() >= 2)
                    {
                        // Element 0 of the header info is the column caption compared with the
                        // SU/TN captions below.
                        targetColCaption = colHeaInfor[0];
                        // Element 1 is the index into the row's detail collection; int.Parse
                        // throws if it is not numeric, which aborts the whole pass with the active
                        // cell left moved.
                        dataNetKbn = int.Parse(colHeaInfor[1]);
                        // デフォルトは標準
                        fontWeight = FontWeights.Normal;
                        // fontWeight is reset for each matching cell so a bold from the previous
                        // cell cannot carry over.
                        cell = null;
                        // 内訳、明細の切り替え判定
                        switch (uchiMeiKbn)
                        {
                            // 内訳
                            case UCHIMEI_KBN.UCHIWAKE:
                                // ElementAt(row) assumes the result collection has at least
                                // spread.RowCount items, and ElementAt(dataNetKbn) assumes enough
                                // detail entries; either shortfall throws
                                // ArgumentOutOfRangeException.
                                UdtIOUchiwakeDetail uchiwakeDetail = vmUchiSearchRet.ElementAt(row).UchiwakeDetail.ElementAt(dataNetKbn);
                                string UCHIWAKE_SU_KEISANSHIKI = CommonUtility.GetPropertyName(() => uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI);
                                string UCHIWAKE_TN_KEISANSHIKI = CommonUtility.GetPropertyName(() => uchiwakeDetail.UCHIWAKE_TN_KEISANSHIKI);
                                // 数量判定
                                if (targetColCaption == UCHIWAKE_SU)
                                {
                                    // 数量の算出区分が内訳入力の場合は太字で設定する
                                    if (uchiwakeDetail.UCHIWAKE_SU_UCHI_KBN == 2 && uchiwakeDetail.UCHIWAKE_SU_UCHI_KBN.HasValue)
                                    {
                                        // A quantity input flag of 2 makes the cell bold; any
                                        // other value or null leaves Normal.
                                        fontWeight = FontWeights.Bold;
                                    }
                                }
                                // 単金判定
                                if (targetColCaption == UCHIWAKE_TN)
                                {
                                    // 単金が内訳入力の場合は太字で設定する
                                    if (uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN == 5 && uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN.HasValue)
                                    {
                                        // For unit price the flag value that means breakdown input
                                        // is 5, not 2 as for quantity.
                                        fontWeight = FontWeights.Bold;
                                    }
                                }
                                break;
                            // 明細
                            case UCHIMEI_KBN.MEISAI:
                                // Same lookup as the breakdown case, against vmMeiSearchRet and
                                // its MeisaiDetail collection, with the same size assumptions.
                                UdtIOMeisaiDetail meisaiDetail = vmMeiSearchRet.ElementAt(row).MeisaiDetail.ElementAt(dataNetKbn);
                                string MEISAI_SU_KEISANSHIKI = CommonUtility.GetPropertyName(() => meisaiDetail.MEISAI_SU_KEISANSHIKI);
                                string MEISAI_TN_KEISANSHIKI = CommonUtility.GetPropertyName(() => meisaiDetail.MEISAI_TN_KEISANSHIKI);
                                if (targetColCaption == MEISAI_SU)
                                {
                                    // 数量の算出区分が内訳入力の場合は太字で設定する
                                    if (meisaiDetail.MEISAI_SU_UCHI_KBN == 2 && meisaiDetail.MEISAI_SU_UCHI_KBN.HasValue)
                                    {
                                        // Detail quantity cells follow the same rule: flag 2 gives
                                        // bold.
                                        fontWeight = FontWeights.Bold;
                                    }
                                }
                                if (targetColCaption == MEISAI_TN)
                                {
                                    // 単金が内訳入力の場合は太字で設定する
                                    if (meisaiDetail.MEISAI_KIN_UCHI_KBN == 5 && meisaiDetail.MEISAI_KIN_UCHI_KBN.HasValue)
                                    {
                                        // Detail unit-price cells are bold only when the flag is
                                        // 5.
                                        fontWeight = FontWeights.Bold;
                                    }
                                }
                                break;
                        }
                        // The weight is written to every cell of a matching column, including
                        // Normal, so a cell bolded earlier is reset when its flag no longer
                        // matches; if uchiMeiKbn matches neither case the cell becomes Normal.
                        cell = spread.Rows[row].Cells[col];
                        cell.FontWeight = fontWeight;
                    }
                }
            }
            // Restores the active cell saved before the loop, so the user's selection is not left
            // on the last cell.
            spread.ActiveCellPosition = new CellPosition(activeCellPos.Row, activeCellPos.Column);
        }

        private void renewUchiwakeTekiyo(VmUchiwakeSearchRet vmUchiwake, UdtIOUchiwakeDetail uchiwakeDetail)
        {
            //*********************************************************
            // 内訳摘要を空文字にする
            // 摘要は元定区分：内訳摘要、表示順：1のレコードに入れているので
            // 渡ってきた摘要を含むもの以外を空文字
            //*********************************************************
            var copyTekiyo = CommonUtility.DeepCopy(mitsumoriCalc.UchiwakeCalc.UchiwakeTekiyoList);
            // Takes only kind-0 (MOTO_TEI_KBN 0) records for this UCHIWAKE_NO; within that set the
            // MOTO_TEI_KBN sort is constant, so DISP_NO alone decides the join order.
            var targetUchiTekiyoData = copyTekiyo
                                        .Where(tekiyoData => tekiyoData.MOTO_TEI_KBN == 0 && tekiyoData.UCHIWAKE_NO == uchiwakeDetail.UCHIWAKE_NO)
                                        .OrderBy(tekiyoData => tekiyoData.MOTO_TEI_KBN).ThenBy(tekiyoData => tekiyoData.DISP_NO)
                                        .ToArray();
            var tekiyoJoinStr = string.Empty;                                        // 結合した摘要文字列格納
            // Joins the names with newlines between them; records "A", "B", "C" in DISP_NO order
            // give "A" + NewLine + "B" + NewLine + "C".
            foreach (var d in targetUchiTekiyoData)
            {
                tekiyoJoinStr += d.TEKIYO_NM;
                // Comparing with the last element keeps a newline from trailing the final name.
                if (d != targetUchiTekiyoData.Last())
                {
                    tekiyoJoinStr += System.Environment.NewLine;
                }

            }

            // 全体で摘要文字列が空文字のときは抜ける(内訳摘要が一つも登録されていない時用)
            if (string.IsNullOrEmpty(tekiyoJoinStr))
            {
                // Returning here leaves vmUchiwake.UchiwakeTekiyo untouched when no kind-0 text
                // exists for this number.
                return;
            }

            // 対象行以外の内訳摘要を削除
            vmUchiwake.UchiwakeTekiyo = copyTekiyo
                        .Where(tekiyoData => tekiyoData.UCHIWAKE_NO == uchiwakeDetail.UCHIWAKE_NO && ((tekiyoData.MOTO_TEI_KBN == 0 && tekiyoData.DISP_NO == 1) || (tekiyoData.MOTO_TEI_KBN != 0 || tekiyoData.MOTO_TEI_KBN == null)))
                        .OrderBy(tekiyoData => tekiyoData.MOTO_TEI_KBN).ThenBy(tekiyoData => tekiyoData.DISP_NO)
                        .ToArray();

            // 内訳摘要の設定
            var firstUchiTekiyo = vmUchiwake.UchiwakeTekiyo.FirstOrDefault(tekiyoData => tekiyoData.MOTO_TEI_KBN == 0 && tekiyoData.DISP_NO == 1);
            // After the reassignment the view model holds, for this UCHIWAKE_NO, only the kind-0
            // record with DISP_NO 1 plus every record whose kind is not 0 or is null; kind-0
            // records with other DISP_NO values are dropped.
            if (firstUchiTekiyo != null)
            {
                firstUchiTekiyo.TEKIYO_NM = tekiyoJoinStr.ToString();
            }
        }

        /// <summary>
        /// 明細摘要を空文字にする
        /// 摘要は定区分：明細摘要、表示順：1のレコードに入れているので
        /// 渡ってきた摘要を含むもの以外を空文字
        /// </summary>
        /// <param name="vmMeisai"></param>
        /// <param name="meisaiDetail"></param>
        private void renewMeisaiTekiyo(VmMeisaiSearchRet vmMeisai, UdtIOMeisaiDetail meisaiDetail)
        {
            // Works from CommonUtility.DeepCopy of the calc's detail tekiyo list rather than the
            // list itself, and follows the same steps as renewUchiwakeTekiyo keyed by MEISAI_NO.
            var copyTekiyo = CommonUtility.DeepCopy(mitsumoriCalc.MeisaiCalc.MeisaiTekiyoList);
            // 渡ってきた数量摘要、単金摘要を含む摘要データとその他摘要データを分ける
            var targetMeiTekiyoData = copyTekiyo
                                        .Where(tekiyoData => tekiyoData.MOTO_TEI_KBN == 0 && tekiyoData.MEISAI_NO == meisaiDetail.MEISAI_NO)
                                        .OrderBy(tekiyoData => tekiyoData.MOTO_TEI_KBN).ThenBy(tekiyoData => tekiyoData.DISP_NO)
                                        .ToArray();
            var tekiyoJoinStr = string.Empty;                                   // 結合した摘要文字列格納

            // Builds the newline-joined text from the kind-0 records in DISP_NO order, with no
            // newline after the last one.
            foreach (var d in targetMeiTekiyoData)
            {
                tekiyoJoinStr += d.TEKIYO_NM;
                if (d != targetMeiTekiyoData.Last())
                {
                    tekiyoJoinStr += System.Environment.NewLine;
                }

            }

            // 全体で摘要文字列が空文字のときは抜ける(明細摘要が一つも登録されていない時用)
            if (string.IsNullOrEmpty(tekiyoJoinStr))
            {
                // With no kind-0 text for this MEISAI_NO, vmMeisai.MeisaiTekiyo is left as it was.
                return;
            }

            // 対象行以外の明細摘要を削除
            vmMeisai.MeisaiTekiyo = copyTekiyo
                        .Where(tekiyoData =>
                                tekiyoData.MEISAI_NO == meisaiDetail.MEISAI_NO
                                && ((tekiyoData.MOTO_TEI_KBN == 0 && tekiyoData.DISP_NO == 1)
                                || (tekiyoData.MOTO_TEI_KBN != 0 || tekiyoData.MOTO_TEI_KBN == null))
                            )
                        .OrderBy(tekiyoData => tekiyoData.MOTO_TEI_KBN).ThenBy(tekiyoData => tekiyoData.DISP_NO)
                        .ToArray();

            // 明細摘要の設定
            var firstMeiTekiyo = vmMeisai.MeisaiTekiyo.FirstOrDefault(tekiyoData => tekiyoData.MOTO_TEI_KBN == 0 && tekiyoData.DISP_NO == 1);
            // The filter above keeps only the kind-0 DISP_NO 1 record and all records of other or
            // null kinds for this MEISAI_NO; if that DISP_NO 1 record is missing, nothing receives
            // the joined text.
            if (firstMeiTekiyo != null)
            {
                // The DISP_NO 1 record now carries every kind-0 line, joined by newlines.
                firstMeiTekiyo.TEKIYO_NM = tekiyoJoinStr.ToString();
            }


        }

        /// <summary>
        /// 背景色設定
        /// </summary>
        private void setBackground()
        {
            // Both codes are reset per row and only receive a value when the stored colour parses
            // as an int.
            int colorCodeA;                                             // 色コード A
            int colorCodeB;                                             // 色コード B
            switch (uchiMeiKbn)
            {
                // 内訳の場合
                case UCHIMEI_KBN.UCHIWAKE:
                    // Loops over the result collection rather than spread.RowCount, so the grid
                    // must have at least as many rows as vmUchiSearchRet has items.
                    for (int i = 0; i < vmUchiSearchRet.Count(); i++)
                    {
                        colorCodeA = 0;
                        colorCodeB = 0;
                        var vmData = vmUchiSearchRet.ElementAt(i);
                        // The property names are used as column keys in the spread indexer, so the
                        // grid columns must be named after these properties.
                        string UCHIWAKE_COMMENT = CommonUtility.GetPropertyName(() => vmData.UchiwakeInf.UCHIWAKE_COMMENT);
                        string UCHIWAKE_COMMENT_2 = CommonUtility.GetPropertyName(() => vmData.UchiwakeInf.UCHIWAKE_COMMENT_2);
                        // A null colour turns into an empty string through ToString, so TryParse
                        // fails and the cell falls back to white; a stored 255 goes through
                        // Int2Color(255).
                        int? intColor = vmData.UchiwakeInf.UCHIWAKE_COMMENT_COLOR;
                        // コメント色
                        // xamlで設定できなかったため動的で設定
                        if (int.TryParse(intColor.ToString(), out colorCodeA))
                        {
                            // A new brush is built per row from the parsed integer through
                            // CommonUtility.Int2Color.
                            spread[i, UCHIWAKE_COMMENT].Background = new SolidColorBrush(CommonUtility.Int2Color(colorCodeA));
                        }
                        else
                        {
                            // int.TryParseに失敗した場合
                            spread[i, UCHIWAKE_COMMENT].Background = Brushes.White;
                        }

                        // The second comment column reuses intColor with the second colour and the
                        // same white fallback.
                        intColor = vmData.UchiwakeInf.UCHIWAKE_COMMENT_COLOR_2;
                        if (int.TryParse(intColor.ToString(), out colorCodeB))
                        {
                            spread[i, UCHIWAKE_COMMENT_2].Background = new SolidColorBrush(CommonUtility.Int2Color(colorCodeB));
                        }
                        else
                        {
                            spread[i, UCHIWAKE_COMMENT_2].Background = Brushes.White;
                        }
                    }
                    break;

                // 明細の場合
                case UCHIMEI_KBN.MEISAI:
                    // Detail rows follow the same per-row colouring, and the grid again needs at
                    // least vmMeiSearchRet.Count() rows.
                    for (int i = 0; i < vmMeiSearchRet.Count(); i++)
                    {
                        colorCodeA = 0;
                        colorCodeB = 0;
                        var vmData = vmMeiSearchRet.ElementAt(i);
                        string MEISAI_COMMENT = CommonUtility.GetPropertyName(() => vmData.MeisaiInf.MEISAI_COMMENT);
                        string MEISAI_COMMENT_2 = CommonUtility.GetPropertyName(() => vmData.MeisaiInf.MEISAI_COMMENT_2);
                        int? intColor = vmData.MeisaiInf.MEISAI_COMMENT_COLOR;
                        // xamlで設定できなかったため動的で設定
                        if (int.TryParse(intColor.ToString(), out colorCodeA))
                        {
                            // The first detail comment column gets the parsed colour, or white
                            // when the stored value is null.
                            spread[i, MEISAI_COMMENT].Background = new SolidColorBrush(CommonUtility.Int2Color(colorCodeA));
                        }
                        else
                        {
                            // int.TryParseに失敗した場合
                            spread[i, MEISAI_COMMENT].Background = Brushes.White;
                        }

                        // xamlで設定できなかったため動的で設定
                        if (int.TryParse(vmData.MeisaiInf.MEISAI_COMMENT_COLOR_2.ToString(), out colorCodeB))
                        {
                            // The second detail colour is parsed directly from the property, with
                            // the same null-to-white behaviour as the first.
                            spread[i, MEISAI_COMMENT_2].Background = new SolidColorBrush(CommonUtility.Int2Color(colorCodeB));
                        }
                        else
                        {
                            // int.TryParseに失敗した場合
                            spread[i, MEISAI_COMMENT_2].Background = Brushes.White;
                        }
                    }
                    break;
            }
        }
    }

}
