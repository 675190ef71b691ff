/*
 * Paints cell backgrounds and lock states on the estimate grid `spread`, with one painting scheme
 * per display mode. Each painter walks (grid row index, view-model) pairs and branches on the
 * row's KanriRowType ("M" or "T"). For "M" rows it also branches on KanriRowEdaban (1 or 0), then
 * colours cells by looking up each column's MototeiKbn in the supplied brush dictionary and
 * copying header colours down through setColorColumnHeaderToColumn. The uchiwake painters keep the
 * last edaban-1 row index and its comment brushes through the loop and pass them to the
 * comment-background helpers once every row is painted. The running App's option code adds extra
 * rules, and setSpreadStyleByRowList picks one of four detail-row painters from
 * ViewModel.ViewType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 定数

        #endregion

        #region 各モードのセル背景色設定

        /// <summary>
        /// PPTモードのセル背景色設定
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="mainBrush"></param>
        /// <param name="dicMototeiBrush"></param>
        private void setRowColorUchiwakeByMulti(IEnumerable<KeyValuePair<int, VmUchiwakeView>> rowList, SolidColorBrush mainBrush, Dictionary<int?, Brush> dicMototeiBrush)
        {
            // 摘要名・内訳名・内訳備考の列
            var mainTargetCols = this.spread.Columns.Where(A => A.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME) ||
            A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_NAME) ||
            A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO) ||
            A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_DALRIVO_BIKO)).ToArray();
            // 摘要名・内訳備考の列
            var tekiyoPartCols = this.spread.Columns.Where(A => A.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME) ||
            A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO) ||
            A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_DALRIVO_BIKO)).ToArray();

            // These holders are reused across iterations: targetRow and targetUchiwake are
            // reassigned at the top of each pass, and targetHeaderInfo is fetched again for every
            // column.
            Row targetRow = null;
            VmUchiwakeView targetUchiwake = null;
            DObjMitsumoriColumnHeader targetHeaderInfo = null;

            //クリア色
            var unEnableColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

            // Holds the grid index of the last "M"/edaban-1 row seen. If rowList has no such row
            // it stays 0, and the comment brushes stay null when they are handed to the helpers
            // after the loop.
            int mainRowIndex = 0;
            Brush commentBrush = null; 
            Brush commentBrush2 = null;    // ２行摘要用(摘要行下の色)
            // Each key is used directly as an index into spread.Rows, so it must be a valid grid
            // row index. Grid rows absent from rowList are not touched at all.
            foreach (var cpl in rowList)
            {   
                targetRow = this.spread.Rows[cpl.Key];
                targetUchiwake = cpl.Value;
                // A row whose type is neither "M" nor "T" gets no type-specific colouring, and an
                // "M" row whose edaban is neither 1 nor 0 gets none either. Both still reach the
                // memo-column check at the end of the loop body.
                switch (targetUchiwake.KanriRowType)
                {
                    case "M":
                        switch (targetUchiwake.KanriRowEdaban)
                        {
                            // 通常の項目
                            // 紐づく摘要の色付けもする
                            case 1:
                                // Recorded for the comment-background calls after the loop. When
                                // several main rows are in rowList, only the last one's index
                                // survives.
                                mainRowIndex = cpl.Key;
                                // 行名セルの設定
                                targetRow.Background = mainBrush;
                                // その後色付けロジック
                                foreach (var c in this.spread.Columns)
                                {
                                    // MototeiKbn from the header info is the key into
                                    // dicMototeiBrush. A column whose key is absent keeps its
                                    // current background.
                                    targetHeaderInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(c.Name);

                                    // Under BC_Ken, a row whose KEISAN_KEIHI_KBN is 102 takes a
                                    // separate path in which only columns whose name contains
                                    // KEISAN_KEIHI_RT are coloured. All other option codes use the
                                    // plain MototeiKbn lookup.
                                    ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
                                    if (optCode == ClientConstant.OPT_CODE.BC_Ken)
                                    {
                                        int? keisanKeihiKbn = targetUchiwake.UchiwakeKihon.KEISAN_KEIHI_KBN;
                                        // For a 102 row, columns other than KEISAN_KEIHI_RT get no
                                        // MototeiKbn colour here. They keep the row background and
                                        // whatever the header-copy loop below writes.
                                        if (keisanKeihiKbn == 102 && keisanKeihiKbn != null)
                                        {
                                            if (targetHeaderInfo.ColumnName.Contains("KEISAN_KEIHI_RT"))
                                            {
                                                // 計算経費率列の色設定
                                                SolidColorBrush kubensyokenBrush = new SolidColorBrush(CommonUtility.Int2Color(SHOKEIHI_COLOR_OPCD_8));
                                                // A new brush is built from the
                                                // SHOKEIHI_COLOR_OPCD_8 value for each matching
                                                // cell. The cell is locked only when the column's
                                                // MototeiKbn is exactly 0; a null or nonzero value
                                                // leaves it editable.
                                                targetRow.Cells[c.Index].Background = kubensyokenBrush;

                                                // 元帝区分が0の場合は入力不可
                                                if (targetHeaderInfo.MototeiKbn == 0
                                                    && targetHeaderInfo.MototeiKbn != null)
                                                    targetRow.Cells[c.Index].Locked = true;
                                            }
                                        }
                                        else
                                        {
                                            // 色が設定されていれば色付け
                                            if (dicMototeiBrush.ContainsKey(targetHeaderInfo.MototeiKbn))
                                            {
                                                targetRow.Cells[c.Index].Background = dicMototeiBrush[targetHeaderInfo.MototeiKbn];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // 色が設定されていれば色付け
                                        if (dicMototeiBrush.ContainsKey(targetHeaderInfo.MototeiKbn))
                                        {
                                            targetRow.Cells[c.Index].Background = dicMototeiBrush[targetHeaderInfo.MototeiKbn];
                                        }
                                    }

                                }

                                // 摘要部分の色付け部分
                                commentBrush = this.getCommentBrush(targetUchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR, mainBrush);
                                // Both comment brushes come from the row's stored comment colours,
                                // with mainBrush passed to getCommentBrush as the fallback. They
                                // are not applied here; they are carried to setCommentBackground
                                // after the loop, and a later main row overwrites them.
                                commentBrush2 = this.getCommentBrush(targetUchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2, mainBrush);
                                // This runs after the MototeiKbn colouring, so whatever
                                // setColorColumnHeaderToColumn writes from header row 0 can
                                // replace it. Header column position i is also used as the data
                                // cell index, so header and data columns are treated as matching
                                // one to one.
                                for (int i = 0; i < this.spread.ColumnHeader.Columns.Count; i++)
                                {
                                    this.setColorColumnHeaderToColumn(mainBrush, this.spread.ColumnHeader[0, i], targetRow.Cells[i]);
                                }
                                break;

                            // 摘要行。メインカラム以外の色付け
                            case 0:
                                // 行名セルの設定
                                targetRow.Background = unEnableColor;

                                // An edaban-0 row gets a grey row header, and MototeiKbn colour
                                // only on the tekiyo, uchiwake name, uchiwake biko and DalriVo
                                // biko columns. Its other columns keep their prior background
                                // until the header copy below.
                                foreach (var c in mainTargetCols)
                                {
                                    targetHeaderInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(c.Name);
                                    // 色が設定されていれば色付け
                                    if (dicMototeiBrush.ContainsKey(targetHeaderInfo.MototeiKbn))
                                    {
                                        targetRow.Cells[c.Index].Background = dicMototeiBrush[targetHeaderInfo.MototeiKbn];
                                    }
                                }

                                // Same header-to-cell copy as for the main row, but with
                                // unEnableColor as the base brush instead of mainBrush.
                                for (int i = 0; i < this.spread.ColumnHeader.Columns.Count; i++)
                                {
                                    this.setColorColumnHeaderToColumn(unEnableColor, this.spread.ColumnHeader[0, i], targetRow.Cells[i]);
                                }
                                break;
                        }
                        break;

                    // 摘要行。摘要部分以外の色付け
                    case "T":
                        // 行名セルの設定
                        targetRow.Background = unEnableColor;

                        // A "T" row colours only the tekiyo and biko columns; unlike
                        // mainTargetCols, the uchiwake name column is left out. It does no header
                        // copy and does not change mainRowIndex or the comment brushes.
                        foreach (var c in tekiyoPartCols)
                        {
                            targetHeaderInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(c.Name);
                            // 色が設定されていれば色付け
                            if (dicMototeiBrush.ContainsKey(targetHeaderInfo.MototeiKbn))
                            {
                                targetRow.Cells[c.Index].Background = dicMototeiBrush[targetHeaderInfo.MototeiKbn];
                            }
                        }
                        break;
                    // Unrecognised row types fall through with no colouring change.
                    default:
                        break;
                }

                //協力会社用のメモ列の背景色を変更する
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.GALDELIA)
                {
                    // The memo column is looked up by exact name on every row. If the grid has no
                    // such column, the whole rule is skipped.
                    Column memoCol = this.spread.Columns.Where(A => A.Name == Model.E010_MitsumoriCommon.KEY_UCHI_USER_CODE2_TXT).FirstOrDefault();
                    // YOBI_2 must be exactly "1". A null UchiwakeKihon, an empty value or any
                    // other text leaves the memo cell alone. The rule does not depend on row type,
                    // so "M", "T" and other rows are treated alike.
                    if (memoCol != null
                     && !string.IsNullOrEmpty(targetUchiwake.UchiwakeKihon?.YOBI_2)
                     && targetUchiwake.UchiwakeKihon.YOBI_2 == "1")
                    {
                        // Grey colour and lock are applied together, so a checked memo cell
                        // becomes read-only. Nothing in this method unlocks memo cells on rows
                        // where YOBI_2 is not "1".
                        targetRow.Cells[memoCol.Index].Background = unEnableColor;
                        //記載チェックのあるメモ行は入力不可
                        targetRow.Cells[memoCol.Index].Locked = true;
                    }
                }
            }
            //２行摘要用
            this.setCommentBackground(this.spread, rowList, mainRowIndex, commentBrush, commentBrush2);
            // Both trailing helpers run once, after all rows are painted, using the last main row
            // index and that row's comment brushes; the DalriVo biko helper receives mainBrush.
            // With no edaban-1 row in rowList they get index 0 and null comment brushes.
            this.setUchiwakeDalriVoBikoBackground(this.spread, rowList, mainRowIndex, mainBrush);
        }

        /// <summary>
        /// 払出直用のセル背景色設定
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="mainBrush"></param>
        /// <param name="dicMototeiBrush"></param>
        private void setRowColorUchiwakeByTwoRec(IEnumerable<KeyValuePair<int, VmUchiwakeView>> rowList, SolidColorBrush mainBrush, Dictionary<int?, Brush> dicMototeiBrush)
        {
            // 摘要名・内訳名・内訳備考の列
            var mainTargetCols = this.spread.Columns.Where(A => A.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME) ||
                A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_NAME) ||
                A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO) ||
                A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_DALRIVO_BIKO)).ToArray();
            // 摘要名・内訳備考の列
            var tekiyoPartCols = this.spread.Columns.Where(A => A.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME) ||
                A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO) ||
                A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_DALRIVO_BIKO)).ToArray();

            // Same row, view-model and header-info holders as in the multi-mode painter.
            Row targetRow = null;
            VmUchiwakeView targetUchiwake = null;
            DObjMitsumoriColumnHeader targetHeaderInfo = null;

            //クリア色
            var unEnableColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

            // As in setRowColorUchiwakeByMulti, these keep the last edaban-1 row's index and
            // comment brushes. Here they are filled only under BC_Kiki, and only then does
            // setCommentBackground run after the loop. This painter never calls
            // setUchiwakeDalriVoBikoBackground.
            int mainRowIndex = 0;
            Brush commentBrush = null;  // 1行目
            Brush commentBrush2 = null;    // ２行目
            //上下段の色を決める
            Brush underRowBrush = mainBrush;
            // The under-row brush needs UnderMototeiKbn to have a value, to be a key of
            // dicMototeiBrush and to map to a non-null brush; any failed test falls back to
            // mainBrush. Example: UnderMototeiKbn 2 with no key 2 in the dictionary gives
            // mainBrush.
            if (this.UnderMototeiKbn.HasValue && dicMototeiBrush.ContainsKey(this.UnderMototeiKbn) && dicMototeiBrush[this.UnderMototeiKbn] != null)
            {
                underRowBrush = dicMototeiBrush[this.UnderMototeiKbn];
            }
            // UpperMototeiKbn follows the same fallback rule. Both brushes are fixed before the
            // loop and shared by every row in rowList.
            Brush upperRowBrush = mainBrush;
            if (this.UpperMototeiKbn.HasValue && dicMototeiBrush.ContainsKey(this.UpperMototeiKbn) && dicMototeiBrush[this.UpperMototeiKbn] != null)
            {
                upperRowBrush = dicMototeiBrush[this.UpperMototeiKbn];
            }
            // The loop follows the multi-mode structure, but the "M" branches differ by option
            // code and by whether UpperMototeiKbn has a value.
            foreach (var cpl in rowList)
            {
                targetRow = this.spread.Rows[cpl.Key];
                targetUchiwake = cpl.Value;
                switch (targetUchiwake.KanriRowType)
                {
                    case "M":
                        switch (targetUchiwake.KanriRowEdaban)
                        {
                            // 上段
                            // 紐づく摘要の色付けもする
                            case 1:
                                // Under BC_Kiki, all cell colouring of this edaban-1 row goes to
                                // setUnderRowColorForTwoRecWork. That helper receives both
                                // precomputed brushes and this row's freshly built comment
                                // brushes.
                                mainRowIndex = cpl.Key;
                                // 行名セルの設定
                                targetRow.Background = mainBrush;
                                // その後色付けロジック
                                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BC_Kiki)
                                {
                                    // 摘要部分の色付け部分
                                    commentBrush = this.getCommentBrush(targetUchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR, mainBrush);
                                    commentBrush2 = this.getCommentBrush(targetUchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2, mainBrush);
                                    // 上下段の背景色をセット
                                    this.setUnderRowColorForTwoRecWork(this.spread, targetRow, underRowBrush, upperRowBrush, commentBrush, commentBrush2);
                                }
                                else
                                {
                                    // 色が設定されていれば色付け
                                    foreach (var c in this.spread.Columns)
                                    {
                                        // For other option codes, the per-column MototeiKbn
                                        // colouring and the mainBrush header copy match the
                                        // multi-mode main row. There is no BC_Ken KEISAN_KEIHI_RT
                                        // rule and no comment-brush computation.
                                        targetHeaderInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(c.Name);
                                        if (dicMototeiBrush.ContainsKey(targetHeaderInfo.MototeiKbn))
                                        {
                                            targetRow.Cells[c.Index].Background = dicMototeiBrush[targetHeaderInfo.MototeiKbn];
                                        }
                                    }

                                    // 摘要部分の色付け部分
                                    for (int i = 0; i < this.spread.ColumnHeader.Columns.Count; i++)
                                    {
                                        // Header copy with mainBrush as the base, run after the
                                        // MototeiKbn colouring so its writes take precedence.
                                        this.setColorColumnHeaderToColumn(mainBrush, this.spread.ColumnHeader[0, i], targetRow.Cells[i]);
                                    }
                                }
                                break;
                            // 下階
                            case 0:
                                // The handling of an edaban-0 row turns on UpperMototeiKbn. With
                                // no value, the row is greyed and coloured exactly like the
                                // multi-mode edaban-0 row.
                                if (!this.UpperMototeiKbn.HasValue)
                                {
                                    // 上階摘要が存在しない場合はロック(！OnLockのカラーでOK)
                                    // 行名セルの設定
                                    targetRow.Background = unEnableColor;

                                    // Only the tekiyo, uchiwake name and biko columns get
                                    // MototeiKbn colour on this greyed row.
                                    foreach (var c in mainTargetCols)
                                    {
                                        targetHeaderInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(c.Name);
                                        // 色が設定されていれば色付け
                                        if (dicMototeiBrush.ContainsKey(targetHeaderInfo.MototeiKbn))
                                        {
                                            targetRow.Cells[c.Index].Background = dicMototeiBrush[targetHeaderInfo.MototeiKbn];
                                        }
                                    }

                                    for (int i = 0; i < this.spread.ColumnHeader.Columns.Count; i++)
                                    {
                                        this.setColorColumnHeaderToColumn(unEnableColor, this.spread.ColumnHeader[0, i], targetRow.Cells[i]);
                                    }
                                }
                                else
                                {
                                    // With UpperMototeiKbn set, BC_Kiki hands the row to
                                    // setUpperRowColorForTwoRecWork with null comment brushes.
                                    // Other option codes paint the row header with upperRowBrush
                                    // and colour it below.
                                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BC_Kiki)
                                    {
                                        // 上下段の背景色をセット
                                        this.setUpperRowColorForTwoRecWork(this.spread, targetRow, underRowBrush, upperRowBrush, null, null);
                                    }
                                    else
                                    {
                                        // 行名セルの設定
                                        targetRow.Background = upperRowBrush;

                                        // 色が設定されていれば色付け
                                        foreach (var c in mainTargetCols)
                                        {
                                            targetHeaderInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(c.Name);
                                            // 色が設定されていれば色付け
                                            if (dicMototeiBrush.ContainsKey(targetHeaderInfo.MototeiKbn))
                                            {
                                                targetRow.Cells[c.Index].Background = dicMototeiBrush[targetHeaderInfo.MototeiKbn];
                                            }
                                        }

                                        // 摘要部分
                                        for (int i = 0; i < this.spread.ColumnHeader.Columns.Count; i++)
                                        {
                                            // The base brush is read back from the row background
                                            // set just above, so it equals upperRowBrush. Example:
                                            // UpperMototeiKbn 3 with no key 3 in dicMototeiBrush
                                            // makes this mainBrush.
                                            this.setColorColumnHeaderToColumn((SolidColorBrush)targetRow.Background, this.spread.ColumnHeader[0, i], targetRow.Cells[i]);
                                        }
                                    }
                                }
                                break;
                        }
                        break;

                    // 摘要行以外の背景色を設定
                    case "T":
                        // 行名セルの設定
                        targetRow.Background = unEnableColor;

                        // A "T" row is treated exactly as in the multi-mode painter: grey row
                        // header, with MototeiKbn colour only on tekiyo and biko columns.
                        foreach (var c in tekiyoPartCols)
                        {
                            targetHeaderInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(c.Name);
                            // 色が設定されていれば色付け
                            if (dicMototeiBrush.ContainsKey(targetHeaderInfo.MototeiKbn))
                            {
                                targetRow.Cells[c.Index].Background = dicMototeiBrush[targetHeaderInfo.MototeiKbn];
                            }
                        }
                        break;
                    // Unrecognised row types fall through uncoloured, but they still reach the
                    // memo check.
                    default:
                        break;
                }

                //協力会社用のメモ列の背景色を変更する
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.GALDELIA)
                {
                    // Same GALDELIA memo-column rule as in the multi-mode painter: an exact-name
                    // lookup, then grey and lock when YOBI_2 is "1".
                    Column memoCol = this.spread.Columns.Where(A => A.Name == Model.E010_MitsumoriCommon.KEY_UCHI_USER_CODE2_TXT).FirstOrDefault();
                    if (memoCol != null
                     && !string.IsNullOrEmpty(targetUchiwake.UchiwakeKihon?.YOBI_2)
                     && targetUchiwake.UchiwakeKihon.YOBI_2 == "1")
                    {
                        targetRow.Cells[memoCol.Index].Background = unEnableColor;
                        //記載チェックのあるメモ行は入力不可
                        targetRow.Cells[memoCol.Index].Locked = true;
                    }
                }
            }

            //払出直用設定
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BC_Kiki)
            {
                //２行摘要用
                this.setCommentBackground(this.spread, rowList, mainRowIndex, commentBrush, commentBrush2);
            }
        }

        /// <summary>
        /// 明細用のセル背景色設定
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="mainBrush"></param>
        /// <param name="dicMototeiBrush"></param>
        private void setSpreadStyleByRowList(IEnumerable<KeyValuePair<int, VmMeisaiView>> rowList, SolidColorBrush mainBrush, Dictionary<int?, Brush> dicMototeiBrush)
        {
            // ViewType picks the detail-row painter: 0 plain, 1 with tekiyo, 2 PPT multi, 3
            // two-record. Each painter receives the same row list and brushes unchanged.
            switch (this.ViewModel.ViewType)
            {
                // 通常の色付け
                case 0:
                    setRowColorMeisaiBySingle(rowList, mainBrush, dicMototeiBrush);
                    break;
                // 摘要のある色付け
                case 1:
                    setRowColorMeisaiByTekiyo(rowList, mainBrush, dicMototeiBrush);
                    break;
                // PPTモードの場合
                case 2:
                    setRowColorMeisaiByMulti(rowList, mainBrush, dicMototeiBrush);
                    break;
                // 払出直用の色付け
                case 3:
                    setRowColorMeisaiByTwoRec(rowList, mainBrush, dicMototeiBrush);
                    break;
                // A ViewType outside 0–3 leaves the detail rows without any colouring from this
                // method.
                default:
                    break;
            }
        }
        #endregion
    }
}
