/*
 * Applies or clears a user-chosen highlight color on estimate grid cells and keeps the bound data
 * in step with the screen. SetCommentColor hands the whole job to SetCommentColorMeisho while
 * spreadMeisho is visible. Otherwise it reads the breakdown or line-item record for the row from
 * DataControl, writes decColor into the color field chosen by kbn and by the selection, and
 * collects the columns to paint. It then repaints according to ViewModel.ViewType, either every
 * spread row that shares the record number or a single item of spreadMeisho. Painted line-item
 * positions are added to the shared userColorChangedPos list, and the return value tells whether
 * the replaced color differed from decColor.
 */
#region 名前空間
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Data;
using System.Collections;
using System.ComponentModel;
using SymetecSystem.Framework.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB;
using System.Windows.Interactivity;
using Microsoft.Win32;
using System.IO;
using System.Data.SqlTypes;
using BRATEFEN.Common;
using System.Reflection.Emit;
using Infragistics.Windows.DockManager;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
#endregion

using System.Windows.Shell;
using K_ESCOMPASS_CLIENT.Common;
using Microsoft.VisualBasic.FileIO;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Applies a highlight color to comment or detail cells of the row at rowIdx. It writes the
        /// color onto the underlying record first and then repaints every grid row that shares that
        /// record's number. Returns whether the stored color differed from decColor. A null
        /// decColor means "no color". In that case difference shading and excluded-row gray are
        /// reapplied after the cell is cleared.
        /// </summary>
        public bool SetCommentColor(int rowIdx, Model.E010_MitsumoriCommon.COMMENT_KBN kbn, int? decColor)
        {
            // flg only relays the result of SetCommentColorMeisho. The rest of the method builds
            // its result from beforeTAG instead.
            bool flg;
            // While the single-line grid is shown, the whole job goes to SetCommentColorMeisho and
            // nothing below runs.
            if (spreadMeisho.IsVisible)
            {
                flg = false;
                // SetCommentColorMeisho gets the same three arguments unchanged, so here rowIdx is
                // read as a row of spreadMeisho, not of spread. Its true or false result is passed
                // straight back, and no record or cell is touched by this method in that case.
                flg = SetCommentColorMeisho(rowIdx, kbn, decColor);
                if (!flg)
                {
                    return false;
                }
                return true;
            }
            // Both brushes are computed once per call and reused for every cell painted in spread.
            // The single-line branch further down ignores beforeColor and builds a new brush for
            // each column from the stored value.
            Brush beforeColor = null;
            Brush newColor = null;
            // spread.Rows is indexed by rowIdx before any branch is chosen, so at this point
            // rowIdx must be a valid row of spread, including when the single-line grid is the one
            // being painted later.
            newColor = spread.Rows[rowIdx].Background;
            // beforeColor is the brush actually painted onto the cells below. getCommentBrush gets
            // the row's current background as its second argument, so the row's own background can
            // serve when decColor gives no color.
            beforeColor = getCommentBrush(decColor, newColor);

            // beforeTAG stays null unless one of the color branches below assigns it. With
            // decColor also null, a call that touched no color field therefore returns false.
            int? beforeTAG = null;
            // columns starts empty. If no branch below fills it, the row loops still run and the
            // exclusion test still runs, but no cell background changes.
            List<Column> columns = new List<Column>();
            // kariUchiwakeNo holds whichever record number is chosen below, breakdown or line
            // item, and is the key passed to GetRowListByKanriNo to find the rows to repaint. If
            // no branch sets it, that lookup gets null.
            long? kariUchiwakeNo = null;
            // DataKbn decides which record type is read and written. A value other than UCHIWAKE
            // or MEISAI changes no data, leaves columns empty and leaves beforeTAG null.
            switch (DataKbn)
            {
                // For breakdowns, rowIdx is passed to GetUchiwakeViewKihon as is, with no one-row
                // shift like the line-item branch applies when spread is hidden.
                case Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    //仮内訳No取得
                    UdtIOUchiwakeInf uchiwakeData = DataControl.GetUchiwakeViewKihon(rowIdx);
                    // The formal number wins over the provisional one when both exist. The value
                    // is used only to find every grid row bound to the same record, so all of them
                    // get repainted together.
                    kariUchiwakeNo = uchiwakeData.UCHIWAKE_NO.HasValue ? uchiwakeData.UCHIWAKE_NO : uchiwakeData.KARI_UCHIWAKE_NO;
                    //内訳コメント色
                    switch (kbn)
                    {
                        // COMMENT_1 and COMMENT_2 each paint two columns: the comment text column
                        // and its color column. A name that does not exist in spread simply yields
                        // fewer columns, and no position is added to userColorChangedPos for
                        // breakdowns.
                        case Model.E010_MitsumoriCommon.COMMENT_KBN.COMMENT_1:
                            //履歴保存用
                            beforeTAG = uchiwakeData.UCHIWAKE_COMMENT_COLOR;
                            //変更後
                            uchiwakeData.UCHIWAKE_COMMENT_COLOR = decColor;
                            //1行明細以外カラム名取得
                            columns = spread.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__UCHIWAKE_COMMENT" || A.Name == "UdtIOUchiwakeInf__UCHIWAKE_COMMENT_COLOR").ToList();
                            break;
                        // Same steps as COMMENT_1, on the second comment's color field and its
                        // pair of columns.
                        case Model.E010_MitsumoriCommon.COMMENT_KBN.COMMENT_2:
                            //履歴保存用
                            beforeTAG = uchiwakeData.UCHIWAKE_COMMENT_COLOR_2;
                            //変更後
                            uchiwakeData.UCHIWAKE_COMMENT_COLOR_2 = decColor;
                            //1行明細以外カラム名取得
                            columns = spread.Columns.Where(A => A.Name == "UdtIOUchiwakeInf__UCHIWAKE_COMMENT_2" || A.Name == "UdtIOUchiwakeInf__UCHIWAKE_COMMENT_COLOR_2").ToList();
                            break;
                        case Model.E010_MitsumoriCommon.COMMENT_KBN.COMMENT_3:
                            IEnumerable<CellRange> selectRange = spread.SelectedRanges;
                            //1行明細以外カラム名取得
                            columns = new List<Column>();
                            if (spread.IsVisible)
                            {
                                foreach (CellRange range in selectRange)
                                {
                                    //横一行カラム取得

                                    string colmunName = string.Empty;
                                    List<string> colmunNameList = new List<string>();
                                    //範囲セルだと判定する。  
                                    if (range.RangeType.ToString() == "Cells")
                                    {
                                        foreach (var col in spread.Columns)
                                        {
                                            //表示状態カラム情報名取得
                                            if (col.IsVisible && range.Column == col.Index)
                                            {
                                                colmunName = col.Name;
                                                colmunNameList.Add(colmunName);
                                                break;
                                            }
                                        }
                                    }
                                    else if (range.RangeType.ToString() == "Rows")
                                    {
                                        // For whole-row selections a fixed set of columns is used
                                        // instead of the selection. The names are later matched
                                        // only against columns that exist in the grid.
                                        colmunNameList.Add("UdtIOUchiwakeDetail__UCHIWAKE_NM__0"); //名称
                                        colmunNameList.Add("UdtIOUchiwakeTekiyo__TEKIYO_NM__0"); //摘要
                                        colmunNameList.Add("UdtIOUchiwakeDetail__UCHIWAKE_SU__0"); //数量
                                        colmunNameList.Add("UdtIOUchiwakeDetail__UCHIWAKE_SU__1"); //数量
                                        colmunNameList.Add("UdtIOUchiwakeDetail__UCHIWAKE_SU__90"); //数量
                                    }
                                    else
                                    {
                                        for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                                        {
                                            foreach (var col in spread.Columns)
                                            {
                                                //表示状態カラム情報名取得
                                                if (col.IsVisible && i == col.Index)
                                                {
                                                    colmunName = col.Name;
                                                    colmunNameList.Add(colmunName);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                    }
                    break;
                // The line-item branch records every painted line-item cell in
                // userColorChangedPos, unlike the breakdown branch above, which records none.
                case Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    //明細コメント色
                    int rowIndex = 0;
                    // When the line-item grid is hidden, the record index is one less than rowIdx,
                    // except at 0. For example, rowIdx 5 reads record 4, and rowIdx 0 reads record
                    // 0. Later lookups in this method still use rowIdx unchanged.
                    if (spread.IsVisible)
                    {
                        rowIndex = rowIdx;
                    }
                    else
                    {
                        if (rowIdx > 0)
                        {
                            rowIndex = rowIdx - 1;
                        }
                        else
                        {
                            rowIndex = rowIdx;
                        }
                    }
                    // meisaiDetailData is a dictionary keyed by detail position. The COMMENT_3
                    // cases below read keys 0 and 1 from it, and the record and the details both
                    // come from the shifted rowIndex.
                    UdtIOMeisaiInf meisaiData = DataControl.GetMeisaiViewKihon(rowIndex);
                    var meisaiDetailData = DataControl.GetMeisaiViewKihon_detail(rowIndex);

                    // This is set for every comment kind, so COMMENT_3 also repaints all rows with
                    // this line-item number.
                    kariUchiwakeNo = meisaiData.MEISAI_NO.HasValue ? meisaiData.MEISAI_NO : meisaiData.KARI_MEISAI_NO;

                    // Entries are added to userColorChangedPos on every call, with no check for a
                    // position already present. Repeated coloring of the same cell therefore adds
                    // repeated pairs of row index and column index.
                    switch (kbn)
                    {
                        // The number is recomputed with the same expression used just above, so
                        // its value does not change here.
                        case Model.E010_MitsumoriCommon.COMMENT_KBN.COMMENT_1:
                            //仮内訳No取得
                            kariUchiwakeNo = meisaiData.MEISAI_NO.HasValue ? meisaiData.MEISAI_NO : meisaiData.KARI_MEISAI_NO;
                            //履歴保存用
                            beforeTAG = meisaiData.MEISAI_COMMENT_COLOR;
                            //変更後
                            meisaiData.MEISAI_COMMENT_COLOR = decColor;
                            // The two grids name their columns differently. spread uses
                            // type-prefixed names such as UdtIOMeisaiInf__MEISAI_COMMENT, while
                            // spreadMeisho uses plain field names, so each grid needs its own
                            // lookup.
                            if (spread.IsVisible)
                            {
                                //1行明細以外カラム名取得
                                columns = spread.Columns.Where(A => A.Name == "UdtIOMeisaiInf__MEISAI_COMMENT" || A.Name == "UdtIOMeisaiInf__MEISAI_COMMENT_COLOR").ToList();
                                foreach (var col in columns)
                                {
                                    // When spread is visible, the recorded column index is a
                                    // spread column index. Both the comment column and its color
                                    // column are recorded when both exist.
                                    userColorChangedPos.Add(Tuple.Create(rowIdx, col.Index));
                                }
                            }
                            else
                            {
                                //1行明細以外カラム名取得
                                columns = spreadMeisho.Columns.Where(A => A.Name == "MEISAI_COMMENT_COLOR").ToList();
                                // Only the comment column's position is recorded here, even though
                                // the color column is the one placed in columns.
                                userColorChangedPos.Add(Tuple.Create(rowIdx, retsuMeisaiComment.Index));
                            }
                            break;
                        // Same steps as COMMENT_1, on MEISAI_COMMENT_COLOR_2. In the single-line
                        // grid both the comment and the color column names are matched here, and
                        // the single-line painting further down acts only on the color column
                        // name.
                        case Model.E010_MitsumoriCommon.COMMENT_KBN.COMMENT_2:
                            //仮内訳No取得
                            kariUchiwakeNo = meisaiData.MEISAI_NO.HasValue ? meisaiData.MEISAI_NO : meisaiData.KARI_MEISAI_NO;
                            //履歴保存用
                            beforeTAG = meisaiData.MEISAI_COMMENT_COLOR_2;
                            //変更後
                            meisaiData.MEISAI_COMMENT_COLOR_2 = decColor;
                            if (spread.IsVisible)
                            {
                                //1行明細以外カラム名取得
                                columns = spread.Columns.Where(A => A.Name == "UdtIOMeisaiInf__MEISAI_COMMENT_2" || A.Name == "UdtIOMeisaiInf__MEISAI_COMMENT_COLOR_2").ToList();
                                foreach (var col in columns)
                                {
                                    userColorChangedPos.Add(Tuple.Create(rowIdx, col.Index));
                                }
                            }
                            else
                            {
                                //1行明細以外カラム名取得
                                columns = spreadMeisho.Columns.Where(A => A.Name == "MEISAI_COMMENT_2" || A.Name == "MEISAI_COMMENT_COLOR_2").ToList();
                                foreach (var col in columns)
                                {
                                    // The same position is added once for each matched column, so
                                    // it can be recorded twice.
                                    userColorChangedPos.Add(Tuple.Create(rowIdx, retsuMeisaiComment2.Index));
                                }
                            }
                            break;
                        case Model.E010_MitsumoriCommon.COMMENT_KBN.COMMENT_3:
                            // selectRange is assigned in both branches before the loop below, so
                            // it always holds a selection when it is enumerated.
                            IEnumerable<CellRange> selectRange;
                            // Which selection is read depends on the active panel's grid, not this
                            // panel's. The column lookups below still use this panel's grids.
                            if (Win.ActivePanel.spread.IsVisible)
                            {
                                selectRange = spread.SelectedRanges;
                            }
                            else
                            {
                                selectRange = spreadMeisho.SelectedRanges;
                            }
                            //1行明細以外カラム名取得
                            columns = new List<Column>();
                            // Each selected range builds its own name list. That list is turned
                            // into color writes and columns before the next range is read, so with
                            // several ranges the writes happen range by range.
                            foreach (CellRange range in selectRange)
                            {
                                //横一行カラム取得
                                string colmunName = string.Empty;
                                List<string> colmunNameList = new List<string>();
                                //範囲セルだと判定する。  
                                if (range.RangeType.ToString() == "Cells")
                                {
                                    // The Cells case depends on the grid. spread takes every
                                    // visible column in the span, and spreadMeisho takes only the
                                    // column at range.Column. For example, a range starting at
                                    // column 4 with ColumnCount 3 gives columns 4, 5 and 6 in
                                    // spread where visible, but only column 4 in spreadMeisho.
                                    if (spread.IsVisible)
                                    {
                                        // In the line-item grid a cell range covers its full
                                        // column span. Every visible column in the span is
                                        // recorded as user-colored.
                                        for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                                        {
                                            // spread.Columns is indexed directly by i here, so the
                                            // range must lie within the column collection. The
                                            // other branches search the columns for a matching
                                            // Index instead.
                                            if (spread.Columns[i].IsVisible)
                                            {
                                                colmunName = spread.Columns[i].Name;
                                                colmunNameList.Add(colmunName);
                                                // The recorded position uses rowIdx, not the shifted
                                                // rowIndex, and the column's Index within spread.
                                                userColorChangedPos.Add(Tuple.Create(rowIdx, spread.Columns[i].Index));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // In the single-line grid only the first column of a cell
                                        // range is taken.
                                        foreach (var col in spreadMeisho.Columns)
                                        {
                                            //表示状態カラム情報名取得
                                            if (col.IsVisible && range.Column == col.Index)
                                            {
                                                colmunName = col.Name;
                                                colmunNameList.Add(colmunName);
                                                userColorChangedPos.Add(Tuple.Create(rowIdx, col.Index));
                                                break;
                                            }
                                        }
                                    }
                                }
                                else if (range.RangeType.ToString() == "Rows")
                                {
                                    // Whole-row selection uses a fixed list of colorable columns.
                                    // The names differ between the two grids, and each grid has
                                    // its own cases below.
                                    if (spread.IsVisible)
                                    {
                                        // No positions are added to userColorChangedPos for
                                        // whole-row selections, unlike the Cells case above. The
                                        // list holds only the columns that carry a color field.
                                        colmunNameList.Add("UdtIOMeisaiDetail__MEISAI_NM__0"); //名称
                                        colmunNameList.Add("UdtIOMeisaiTekiyo__TEKIYO_NM__0"); //摘要
                                        colmunNameList.Add("UdtIOMeisaiDetail__MEISAI_SU__0"); //数量
                                        colmunNameList.Add("UdtIOMeisaiInf__TEIKA_KG"); //定価
                                        colmunNameList.Add("UdtIOMeisaiDetail__MEISAI_NM__1"); //名称
                                        colmunNameList.Add("UdtIOMeisaiTekiyo__TEKIYO_NM__1"); //摘要
                                        colmunNameList.Add("UdtIOMeisaiDetail__MEISAI_SU__1"); //数量
                                    }
                                    else
                                    {
                                        // The single-line list holds the same seven fields as the
                                        // spread list, but in a different order. Because beforeTAG
                                        // keeps the last write, the list price field decides the
                                        // result here, while the second-line quantity decides it
                                        // for spread.
                                        colmunNameList.Add("MEISAI_NM_0"); //名称
                                        colmunNameList.Add("TEKIYO_NM_0"); //摘要
                                        colmunNameList.Add("MEISAI_SU_0_STR"); //数量
                                        colmunNameList.Add("MEISAI_NM_1"); //名称
                                        colmunNameList.Add("TEKIYO_NM_1"); //摘要
                                        colmunNameList.Add("MEISAI_SU_1_STR"); //数量
                                        colmunNameList.Add("TEIKA_KG_STR"); //定価
                                    }
                                }
                                else
                                {
                                    // For any other range type, every visible column in the span
                                    // is taken from the visible grid by matching Index. No
                                    // positions are recorded for these ranges either.
                                    for (int i = range.Column; i < range.Column + range.ColumnCount; i++)
                                    {
                                        if (spread.IsVisible)
                                        {
                                            foreach (var col in spread.Columns)
                                            {
                                                //表示状態カラム情報名取得
                                                if (col.IsVisible && i == col.Index)
                                                {
                                                    colmunName = col.Name;
                                                    colmunNameList.Add(colmunName);
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            foreach (var col in spreadMeisho.Columns)
                                            {
                                                //表示状態カラム情報名取得
                                                if (col.IsVisible && i == col.Index)
                                                {
                                                    colmunName = col.Name;
                                                    colmunNameList.Add(colmunName);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // Any collected name that is not listed in the switch falls to the
                                // default case and is dropped. For example, a selected comment
                                // column is neither colored nor painted by this path.
                                foreach (var colName in colmunNameList)
                                {
                                    List<Column> tempColumns = new List<Column>();
                                    // Each selected name maps to one color field. Index 0 and
                                    // index 1 of the detail dictionary are the first and second
                                    // detail lines, and both must exist for those names.
                                    switch (colName)
                                    {
                                        // For the name, description and quantity cases,
                                        // meisaiDetailData must contain key 0 for the first detail
                                        // line and key 1 for the second. Each case first keeps the
                                        // old value in beforeTAG and then stores decColor.
                                        case "UdtIOMeisaiDetail__MEISAI_NM__0"://名称
                                            beforeTAG = meisaiDetailData[0].MEI_MEISHO_COLOR;
                                            meisaiDetailData[0].MEI_MEISHO_COLOR = decColor;
                                            //新しいカラム名取得、範囲外のセルに設定しても判定を行わない
                                            tempColumns = spread.Columns.Where(A => A.Name == "UdtIOMeisaiDetail__MEISAI_NM__0").ToList();
                                            break;
                                        case "UdtIOMeisaiTekiyo__TEKIYO_NM__0"://摘要
                                            beforeTAG = meisaiDetailData[0].MEI_TEKIYO_COLOR;
                                            meisaiDetailData[0].MEI_TEKIYO_COLOR = decColor;
                                            tempColumns = spread.Columns.Where(A => A.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__0").ToList();
                                            break;
                                        case "UdtIOMeisaiDetail__MEISAI_SU__0"://数量
                                            beforeTAG = meisaiDetailData[0].MEI_SURYO_COLOR;
                                            meisaiDetailData[0].MEI_SURYO_COLOR = decColor;
                                            tempColumns = spread.Columns.Where(A => A.Name == "UdtIOMeisaiDetail__MEISAI_SU__0").ToList();
                                            break;
                                        case "UdtIOMeisaiDetail__MEISAI_NM__1"://名称
                                            beforeTAG = meisaiDetailData[1].MEI_MEISHO_COLOR;
                                            meisaiDetailData[1].MEI_MEISHO_COLOR = decColor;
                                            tempColumns = spread.Columns.Where(A => A.Name == "UdtIOMeisaiDetail__MEISAI_NM__1").ToList();
                                            break;
                                        case "UdtIOMeisaiTekiyo__TEKIYO_NM__1"://摘要
                                            beforeTAG = meisaiDetailData[1].MEI_TEKIYO_COLOR;
                                            meisaiDetailData[1].MEI_TEKIYO_COLOR = decColor;
                                            tempColumns = spread.Columns.Where(A => A.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__1").ToList();
                                            break;
                                        case "UdtIOMeisaiDetail__MEISAI_SU__1"://数量
                                            beforeTAG = meisaiDetailData[1].MEI_SURYO_COLOR;
                                            meisaiDetailData[1].MEI_SURYO_COLOR = decColor;
                                            tempColumns = spread.Columns.Where(A => A.Name == "UdtIOMeisaiDetail__MEISAI_SU__1").ToList();
                                            break;
                                        // The list price color is stored on the line-item record
                                        // itself, not on a detail line, so this case writes
                                        // meisaiData rather than meisaiDetailData.
                                        case "UdtIOMeisaiInf__TEIKA_KG"://定価
                                            //明細以外カラム
                                            kariUchiwakeNo = meisaiData.MEISAI_NO.HasValue ? meisaiData.MEISAI_NO : meisaiData.KARI_MEISAI_NO;
                                            //履歴保存用
                                            beforeTAG = meisaiData.MEI_TEIKA_COLOR;
                                            // Setting the number again repeats the same expression
                                            // as before the switch, so the rows found for
                                            // repainting stay the same.
                                            meisaiData.MEI_TEIKA_COLOR = decColor;
                                            tempColumns = spread.Columns.Where(A => A.Name == "UdtIOMeisaiInf__TEIKA_KG").ToList();
                                            break;
                                        // The single-line names write the same detail fields as
                                        // the matching spread names. For example, MEISAI_NM_0 and
                                        // UdtIOMeisaiDetail__MEISAI_NM__0 both set
                                        // MEI_MEISHO_COLOR on detail 0.
                                        case "MEISAI_NM_0"://名称
                                            beforeTAG = meisaiDetailData[0].MEI_MEISHO_COLOR;
                                            meisaiDetailData[0].MEI_MEISHO_COLOR = decColor;
                                            tempColumns = spreadMeisho.Columns.Where(A => A.Name == "MEISAI_NM_0").ToList();
                                            break;
                                        case "TEKIYO_NM_0"://摘要
                                            beforeTAG = meisaiDetailData[0].MEI_TEKIYO_COLOR;
                                            meisaiDetailData[0].MEI_TEKIYO_COLOR = decColor;
                                            tempColumns = spreadMeisho.Columns.Where(A => A.Name == "TEKIYO_NM_0").ToList();
                                            break;
                                        case "MEISAI_SU_0_STR"://数量
                                            beforeTAG = meisaiDetailData[0].MEI_SURYO_COLOR;
                                            meisaiDetailData[0].MEI_SURYO_COLOR = decColor;
                                            tempColumns = spreadMeisho.Columns.Where(A => A.Name == "MEISAI_SU_0_STR").ToList();
                                            break;
                                        case "MEISAI_NM_1"://名称
                                            beforeTAG = meisaiDetailData[1].MEI_MEISHO_COLOR;
                                            meisaiDetailData[1].MEI_MEISHO_COLOR = decColor;
                                            tempColumns = spreadMeisho.Columns.Where(A => A.Name == "MEISAI_NM_1").ToList();
                                            break;
                                        case "TEKIYO_NM_1"://摘要
                                            beforeTAG = meisaiDetailData[1].MEI_TEKIYO_COLOR;
                                            meisaiDetailData[1].MEI_TEKIYO_COLOR = decColor;
                                            tempColumns = spreadMeisho.Columns.Where(A => A.Name == "TEKIYO_NM_1").ToList();
                                            break;
                                        case "MEISAI_SU_1_STR"://数量
                                            beforeTAG = meisaiDetailData[1].MEI_SURYO_COLOR;
                                            meisaiDetailData[1].MEI_SURYO_COLOR = decColor;
                                            tempColumns = spreadMeisho.Columns.Where(A => A.Name == "MEISAI_SU_1_STR").ToList();
                                            break;
                                        // The single-line list price is also stored on meisaiData,
                                        // the same field that the spread list price case writes.
                                        case "TEIKA_KG_STR"://定価
                                            //明細以外カラム
                                            kariUchiwakeNo = meisaiData.MEISAI_NO.HasValue ? meisaiData.MEISAI_NO : meisaiData.KARI_MEISAI_NO;
                                            //履歴保存用
                                            beforeTAG = meisaiData.MEI_TEIKA_COLOR;
                                            meisaiData.MEI_TEIKA_COLOR = decColor;
                                            tempColumns = spreadMeisho.Columns.Where(A => A.Name == "TEIKA_KG_STR").ToList();
                                            break;
                                        // A column without a color field is skipped. It is neither
                                        // colored nor added to columns.
                                        default:
                                            continue;
                                    }
                                    // Columns build up across all selected ranges. A column chosen
                                    // in two ranges appears twice and is painted twice.
                                    columns = columns.Concat(tempColumns).ToList();
                                }
                            }
                            break;
                    }
                    break;
            }
            // cell is reused for every painted cell. rows is filled by GetRowListByKanriNo in the
            // branches that paint spread.
            Cell cell = null;
            IEnumerable<Row> rows;
            // 0 and 1 are line-item views and 2 and 3 are breakdown views. Any other value changes
            // only the stored record and paints nothing.
            switch (ViewModel.ViewType)
            {
                //明細
                case 0:
                case 1:
                    // This branch paints spread when it is visible. The else branch is reached
                    // only when spread and spreadMeisho both report not visible, because a visible
                    // spreadMeisho already returned at the top.
                    if (spread.IsVisible)
                    {
                        // Every grid row bound to the same line-item or breakdown number is
                        // repainted, not only rowIdx.
                        rows = DataControl.GetRowListByKanriNo(spread, kariUchiwakeNo);
                        // GetRowListByKanriNo gets spread and the number chosen above. Its rows
                        // are painted one by one, and each pass repeats the exclusion test.
                        foreach (Row row in rows)
                        {
                            // This stays true when every detail outside keys 90 to 99 has
                            // HAIJO_FLG set to true. A missing or empty detail set also leaves it
                            // true. A detail with HAIJO_FLG false or null makes it false. A true
                            // value later means the cell gets the excluded gray.
                            bool isHaijoFlg = true;
                            // Both detail sets are looked up by rowIdx on every pass, so every row
                            // in rows gets the same exclusion result. Both lookups run whatever
                            // DataKbn is, and only the matching one is used.
                            var detailModel = DataControl.GetMeisaiViewKihon_detail(rowIdx);
                            var uchiwakeDetailModel = DataControl.GetUchiwakeViewKihon_detail(rowIdx);
                            if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.MEISAI)
                            {
                                if (detailModel != null)
                                {
                                    // The else-if test below holds only when HAIJO_FLG is true, so
                                    // every detail outside keys 90 to 99 must be flagged true to
                                    // keep isHaijoFlg. For example, details 0 true, 1 true and 90
                                    // false keep it true, because key 90 is skipped. Details 0
                                    // true and 1 null set it to false.
                                    foreach (var dvc in detailModel)
                                    {
                                        // Keys 90 through 99 are left out of the exclusion test.
                                        if (dvc.Key >= 90 && dvc.Key <= 99)
                                        {
                                            continue;
                                        }
                                        else if (!(dvc.Value.HAIJO_FLG == false) && dvc.Value.HAIJO_FLG != null)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            //他の明細が削除対象ではない場合は処理終了
                                            isHaijoFlg = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                            {
                                if (uchiwakeDetailModel != null)
                                {
                                    // The same exclusion test runs on the breakdown details. The
                                    // first detail outside 90 to 99 whose flag is not true ends
                                    // the loop.
                                    foreach (var dvc in uchiwakeDetailModel)
                                    {
                                        if (dvc.Key >= 90 && dvc.Key <= 99)
                                        {
                                            continue;
                                        }
                                        else if (!(dvc.Value.HAIJO_FLG == false) && dvc.Value.HAIJO_FLG != null)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            //他の内訳が削除対象ではない場合は処理終了
                                            isHaijoFlg = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Each column from the branches above is painted on this row. A column
                            // that appears twice in columns is painted twice, and it gets the same
                            // result both times.
                            foreach (var column in columns)
                            {
                                // The cell is taken through row.Index, so the painted row can
                                // differ from rowIdx. The data lookups below still read the record
                                // at rowIdx.
                                cell = spread.Rows[row.Index].Cells[column.Index];
                                // The clicked row is always painted. Other rows sharing the number
                                // are painted only where the cell is not locked.
                                if (rowIdx == row.Index || !cell.InheritedLocked)
                                {
                                    // The chosen brush goes on first. When decColor is null, the
                                    // steps below may then overwrite it with difference shading or
                                    // with gray.
                                    cell.Background = beforeColor;

                                    //色原価から戻す場合の処理を追加
                                    if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.MEISAI && !decColor.HasValue)
                                    {
                                        // The record is read again by rowIdx. Because spread is
                                        // visible in this branch, the one-row shift never applied,
                                        // so this is the same record written above.
                                        var meisaiviewData = DataControl.GetMeisaiViewKihon(rowIdx);
                                        long? MP_MEISAI_NO = meisaiviewData.MEISAI_NO.HasValue ? meisaiviewData.MEISAI_NO : meisaiviewData.KARI_MEISAI_NO;
                                        var detailView = DataControl.GetMeisaiViewByNo(MP_MEISAI_NO, true);

                                        // These four stay null for every column other than the
                                        // first description column, and are passed as null to
                                        // setMasterDiffColor in that case. detailModel must hold
                                        // keys 0 and 90 here, because both are passed to
                                        // setMasterDiffColor.
                                        Column UCHIWAKE_COLUMN = null;
                                        Column UCHIWAKE_COLUMN_HAIJO = null;
                                        string BASE_MEISAI_TEKIYO_NM = null;
                                        string BASE_MEISAI_TEKIYO_NM_HAIJO = null;
                                        // The description base text is read only for the first
                                        // description column. Both the normal and the excluded
                                        // description cells of rowIdx are passed along, and an
                                        // absent column gives an empty string.
                                        if (column.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__0")
                                        {
                                            UCHIWAKE_COLUMN = (Column)spread.Columns.FirstOrDefault(x => x.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__0");
                                            UCHIWAKE_COLUMN_HAIJO = (Column)spread.Columns.FirstOrDefault(x => x.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__90");
                                            // The cell value is read with as string, so a
                                            // non-string value gives null, while a missing column
                                            // gives an empty string.
                                            BASE_MEISAI_TEKIYO_NM = UCHIWAKE_COLUMN == null ? string.Empty : spread.Rows[rowIdx].Cells[UCHIWAKE_COLUMN.Index].Value as string;
                                            BASE_MEISAI_TEKIYO_NM_HAIJO = UCHIWAKE_COLUMN_HAIJO == null ? string.Empty : spread.Rows[rowIdx].Cells[UCHIWAKE_COLUMN_HAIJO.Index].Value as string;
                                        }
                                        //差異セルに色付け
                                        setMasterDiffColor(rowIdx, column, meisaiviewData, detailModel[0], detailModel[90], BASE_MEISAI_TEKIYO_NM, BASE_MEISAI_TEKIYO_NM_HAIJO);
                                        // Gray is set after setMasterDiffColor returns, so on an
                                        // excluded row this cell always ends up gray, whatever
                                        // shading came before.
                                        if (isHaijoFlg)
                                        {
                                            cell.Background = grayColor;
                                        }
                                    }
                                    else if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE && !decColor.HasValue)
                                    {
                                        // Breakdown rows get no difference shading when their
                                        // color is cleared. They get only gray, and only when all
                                        // their details outside 90 to 99 are excluded.
                                        if (isHaijoFlg)
                                        {
                                            cell.Background = grayColor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //１行明細

                        int i = 0;
                        // ItemsSource is walked with a counter because only the record at position
                        // rowIdx is wanted. Every item is cast to UdtReadMeisaiAll, so the source
                        // must hold only that type.
                        foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadMeisaiAll meisai in spreadMeisho.ItemsSource)
                        {
                            // Every item is counted, so rowIdx must match the item's position in
                            // ItemsSource. If rowIdx is past the last item, the loop ends without
                            // changing anything.
                            if (i == rowIdx)
                            {
                                // Only line-item entries take a color. Other rows at this position
                                // are left unchanged and are not marked as updated.
                                if (meisai.IS_MEISAI_FLG == true)
                                {
                                    // columns came from spreadMeisho lookups in the MEISAI branch.
                                    // A name not listed below is skipped. For example, from
                                    // COMMENT_2 only MEISAI_COMMENT_COLOR_2 matches a case, and
                                    // MEISAI_COMMENT_2 does nothing.
                                    foreach (Column column in columns)
                                    {
                                        // Each case stores the color on the record and then
                                        // repaints the matching display column with a brush built
                                        // from the stored value. No fallback brush is used here,
                                        // so a null value gives whatever getCommentBrush returns
                                        // for null.
                                        switch (column.Name)
                                        {
                                            // The comment color column name stands for the comment
                                            // cell. MEISAI_COMMENT_COLOR paints the
                                            // retsuMeisaiComment column, not a color column.
                                            case "MEISAI_COMMENT_COLOR":
                                                meisai.MEISAI_COMMENT_COLOR = decColor;
                                                newColor = getCommentBrush(meisai.MEISAI_COMMENT_COLOR, null);
                                                ((SpreadGridArea)spreadMeisho.Cells)[rowIdx, retsuMeisaiComment.Index].Background = newColor;
                                                break;
                                            case "MEISAI_COMMENT_COLOR_2":
                                                meisai.MEISAI_COMMENT_COLOR_2 = decColor;
                                                newColor = getCommentBrush(meisai.MEISAI_COMMENT_COLOR_2, null);
                                                ((SpreadGridArea)spreadMeisho.Cells)[rowIdx, retsuMeisaiComment2.Index].Background = newColor;
                                                break;
                                            // The detail colors are written to the numbered fields
                                            // of the single-line record, for example
                                            // MEI_MEISHO_COLOR_0 for the first line's name.
                                            case "MEISAI_NM_0":
                                                meisai.MEI_MEISHO_COLOR_0 = decColor;
                                                newColor = getCommentBrush(meisai.MEI_MEISHO_COLOR_0, null);
                                                ((SpreadGridArea)spreadMeisho.Cells)[rowIdx, retsuMeisaiNm0.Index].Background = newColor;
                                                break;
                                            case "TEKIYO_NM_0":
                                                meisai.MEI_TEKIYO_COLOR_0 = decColor;
                                                newColor = getCommentBrush(meisai.MEI_TEKIYO_COLOR_0, null);
                                                ((SpreadGridArea)spreadMeisho.Cells)[rowIdx, retsuTekiyoNm0.Index].Background = newColor;
                                                break;
                                            case "MEISAI_SU_0_STR":
                                                meisai.MEI_SURYO_COLOR_0 = decColor;
                                                newColor = getCommentBrush(meisai.MEI_SURYO_COLOR_0, null);
                                                ((SpreadGridArea)spreadMeisho.Cells)[rowIdx, retsuMeisaiSu0Disp.Index].Background = newColor;
                                                break;
                                            case "MEISAI_NM_1":
                                                meisai.MEI_MEISHO_COLOR_1 = decColor;
                                                newColor = getCommentBrush(meisai.MEI_MEISHO_COLOR_1, null);
                                                ((SpreadGridArea)spreadMeisho.Cells)[rowIdx, retsuMeisaiNm1.Index].Background = newColor;
                                                break;
                                            case "TEKIYO_NM_1":
                                                meisai.MEI_TEKIYO_COLOR_1 = decColor;
                                                newColor = getCommentBrush(meisai.MEI_TEKIYO_COLOR_1, null);
                                                ((SpreadGridArea)spreadMeisho.Cells)[rowIdx, retsuTeikyoNm1.Index].Background = newColor;
                                                break;
                                            case "MEISAI_SU_1_STR":
                                                meisai.MEI_SURYO_COLOR_1 = decColor;
                                                newColor = getCommentBrush(meisai.MEI_SURYO_COLOR_1, null);
                                                ((SpreadGridArea)spreadMeisho.Cells)[rowIdx, retsuMeisaiSu1Disp.Index].Background = newColor;
                                                break;
                                            case "TEIKA_KG_STR":
                                                meisai.MEI_TEIKA_COLOR = decColor;
                                                newColor = getCommentBrush(meisai.MEI_TEIKA_COLOR, null);
                                                ((SpreadGridArea)spreadMeisho.Cells)[rowIdx, retsuTeikaKgDisp.Index].Background = newColor;
                                                break;
                                        }
                                    }
                                    //更新が発生したよフラグ
                                    meisai.UPDATE_CD = "U";
                                }
                            }
                            i = i + 1;
                        }
                    }
                    break;
                //内訳
                case 2:
                // Breakdown views always go through spread and GetRowListByKanriNo.
                // userColorChangedPos entries made above still refer to the grid that was visible
                // when they were recorded.
                case 3:
                    // In breakdown views the line-item grid is used regardless of visibility.
                    rows = DataControl.GetRowListByKanriNo(spread, kariUchiwakeNo);
                    foreach (Row row in rows)
                    {
                        // The exclusion result starts true on each pass and is worked out again in
                        // the same way as in the line-item views.
                        bool isHaijoFlg = true;
                        // Both lookups use rowIdx. Every grid row sharing the number gets the same
                        // exclusion result.
                        var detailModel = DataControl.GetMeisaiViewKihon_detail(rowIdx);
                        if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.MEISAI)
                        {
                            if (detailModel != null)
                            {
                                foreach (var dvc in detailModel)
                                {
                                    if (dvc.Key >= 90 && dvc.Key <= 99)
                                    {
                                        continue;
                                    }
                                    else if (!(dvc.Value.HAIJO_FLG == false) && dvc.Value.HAIJO_FLG != null)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        //他の明細が削除対象ではない場合は処理終了
                                        isHaijoFlg = false;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                        {
                            // Breakdown details are fetched only inside this branch, while
                            // line-item details are fetched above on every pass.
                            var uchiwakeDetailModel = DataControl.GetUchiwakeViewKihon_detail(rowIdx);
                            if (uchiwakeDetailModel != null)
                            {
                                foreach (var dvc in uchiwakeDetailModel)
                                {
                                    if (dvc.Key >= 90 && dvc.Key <= 99)
                                    {
                                        continue;
                                    }
                                    else if (!(dvc.Value.HAIJO_FLG == false) && dvc.Value.HAIJO_FLG != null)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        //他の内訳が削除対象ではない場合は処理終了
                                        isHaijoFlg = false;
                                        break;
                                    }
                                }
                            }
                        }

                        // The condition joins three parts with or: the clicked row, a column whose
                        // name matches none of the listed keys, or an unlocked cell. So the only
                        // cell skipped is a locked, listed column on a row other than rowIdx.
                        foreach (Column column in columns)
                        {
                            // On the clicked row every column is painted. On other rows the
                            // comment, color, quantity, name, description and list price columns
                            // are painted only when unlocked, while any other column is always
                            // painted.
                            if (rowIdx == row.Index ||
                                (!column.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_COLOR) &&
                                !column.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_COLOR_2) &&
                                !column.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR) &&
                                !column.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR_2)&&
                                !column.Name.Contains(Model.E010_MitsumoriCommon.KEY_MEISAI_SU) &&
                                !column.Name.Contains(Model.E010_MitsumoriCommon.KEY_MEISAI_NAME) &&
                                !column.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME) &&
                                !column.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_TEIKA_KG)) ||
                                !((SpreadGridArea)spread.Cells)[row.Index, column.Index].InheritedLocked)
                            {
                                // The lock test reads the cell through spread.Cells by row and
                                // column index. The cell is fetched only after that test passes.
                                cell = spread.Rows[row.Index].Cells[column.Index];
                                cell.Background = beforeColor;
                                //色を標準に戻す場合にもグレー色をつけ直す
                                if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.MEISAI && !decColor.HasValue)
                                {
                                    // spread may be hidden in this branch, yet the record is still
                                    // read by rowIdx without the shift applied in the MEISAI
                                    // branch. detailModel must also hold keys 0 and 90 for the
                                    // setMasterDiffColor call below.
                                    var meisaiviewData = DataControl.GetMeisaiViewKihon(rowIdx);
                                    long? MP_MEISAI_NO = meisaiviewData.MEISAI_NO.HasValue ? meisaiviewData.MEISAI_NO : meisaiviewData.KARI_MEISAI_NO;
                                    var detailView = DataControl.GetMeisaiViewByNo(MP_MEISAI_NO, true);

                                    Column UCHIWAKE_COLUMN = null;
                                    Column UCHIWAKE_COLUMN_HAIJO = null;
                                    string BASE_MEISAI_TEKIYO_NM = null;
                                    string BASE_MEISAI_TEKIYO_NM_HAIJO = null;
                                    if (column.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__0")
                                    {
                                        UCHIWAKE_COLUMN = (Column)spread.Columns.FirstOrDefault(x => x.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__0");
                                        UCHIWAKE_COLUMN_HAIJO = (Column)spread.Columns.FirstOrDefault(x => x.Name == "UdtIOMeisaiTekiyo__TEKIYO_NM__90");
                                        BASE_MEISAI_TEKIYO_NM = UCHIWAKE_COLUMN == null ? string.Empty : spread.Rows[rowIdx].Cells[UCHIWAKE_COLUMN.Index].Value as string;
                                        BASE_MEISAI_TEKIYO_NM_HAIJO = UCHIWAKE_COLUMN_HAIJO == null ? string.Empty : spread.Rows[rowIdx].Cells[UCHIWAKE_COLUMN_HAIJO.Index].Value as string;
                                    }
                                    //差異セルに色付け
                                    setMasterDiffColor(rowIdx, column, meisaiviewData, detailModel[0], detailModel[90], BASE_MEISAI_TEKIYO_NM, BASE_MEISAI_TEKIYO_NM_HAIJO);
                                    // Gray is applied after the difference shading, so an excluded
                                    // row ends with gray on this cell.
                                    if (isHaijoFlg)
                                    {
                                        cell.Background = grayColor;
                                    }
                                }
                                else if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE && !decColor.HasValue)
                                {
                                    // As in the line-item views, a cleared breakdown color only
                                    // restores gray for excluded rows and adds no difference
                                    // shading.
                                    if (isHaijoFlg)
                                    {
                                        cell.Background = grayColor;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // For any other ViewType no cell changes, but the color values written to the
                // records above stay in place and the final comparison still runs.
                default:
                    break;
            }
            // beforeTAG holds the value overwritten by the last assignment made. When several
            // columns are colored in one call, only the last one decides the result. If no case
            // assigned it, beforeTAG stays null, so the result is simply whether decColor has a
            // value.
            return beforeTAG != decColor;
        }
    }
}
