/*
 * Decides where the selection in the spread goes when the user advances down a column, and adds
 * blank rows when needed. moveCellTateNext picks the target row from three inputs: the active
 * column's item name, the current view type and the option code. It then jumps to the next base
 * row, to the next row whose KanriRowEdaban is 1, or one plain MoveDown. moveCellByUnderArrow only
 * moves down or, on the last row of an editable grid, adds a row. The two addAutoKaragyo_Slide_OP5
 * overloads count rows downward from the highest DISP_NO of a group and pass that count to
 * addRowByMoveCell. The Uchiwake overload keeps IsUchiwakeAutoKaragyoAdding true while that call
 * runs.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// 自動空行追加中かどうか
        /// </summary>
        public bool IsUchiwakeAutoKaragyoAdding = false;

        /// <summary>
        /// Unlike moveCellByUnderArrow, this method does not check CanEdit before adding a row when
        /// the active row is the last one.
        /// </summary>
        private void moveCellTateNext()
        {
            // The active row and column are read once here, before any MoveDown below changes the
            // active cell, so rowIdx and colIdx always refer to the starting cell.
            var gdSp = this.spread;
            var rowIdx = gdSp.ActiveCell.Position.Row;
            var colIdx = gdSp.ActiveCell.Position.Column;

            // A target row is searched only when the active row is not the final grid row; on the
            // final row the else branch adds a row instead of moving.
            if (rowIdx != gdSp.Rows.Count - 1)
            {
                // The list is requested with withOrderSort: true. Every lookup below takes the
                // first pair after rowIdx in this list's order, so it relies on that ordering of
                // the row-index keys.
                var baseRowPanelList = DataControl.GetBaseMainViewAll(gdSp, withOrderSort: true);
                // Every branch of the switch below overwrites this default, so the last pair is
                // never used as the target.
                var baseRowPanel = baseRowPanelList.Last();

                // The column's ItemName, not its position, selects the movement rule below.
                var columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(gdSp.ActiveCell.Position.ColumnName);
                // 内訳モード
                switch (ViewModel.ViewType)
                {
                    case UchiwakeViewType.Uchiwake:
                    case UchiwakeViewType.Meisai:
                        // In the K50 Meisai view, the rate and class columns skip to the next row
                        // with KanriRowEdaban 1. Free-text columns move one cell down, and all
                        // other columns go to the next base row.
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.K50 && ViewModel.ViewType == UchiwakeViewType.Meisai)
                        {
                            // K50の方の明細モード
                            switch (columnHeader.ItemName)
                            {
                                case "UCHIWAKE_ZOKUSEI_KBN_NM":
                                case "UCHIWAKE_SHUBETSU_KBN_NM":
                                case "UCHIWAKE_SU_RT":
                                case "UCHIWAKE_TN_RT":
                                case "MEISAI_ZOKUSEI_KBN_NM":
                                case "MEISAI_SU_RT":
                                case "TNKA_KAKE_RT":
                                    // Example: with rowIdx 4 and base rows at 5 (KanriRowEdaban 2)
                                    // and 7 (KanriRowEdaban 1), the result is the pair for row 7.
                                    var nearUnitCost = baseRowPanelList
                                        .Where(a => a.Key > rowIdx && a.Value.KanriRowEdaban == 1)
                                        .FirstOrDefault();
                                    baseRowPanel = nearUnitCost;
                                    break;
                                case "TEKIYO_NM":
                                case "UCHIWAKE_COMMENT":
                                case "UCHIWAKE_COMMENT_2":
                                case "UCHIWAKE_BIKO":
                                case "MEISAI_COMMENT":
                                case "MEISAI_COMMENT_2":
                                case "MEISAI_BIKO":
                                    // Text columns use the grid's own MoveDown, so the target is
                                    // whatever row the grid lands on, read back from
                                    // ActiveRowIndex and that row's Tag.
                                    gdSp.NavigationCommands.MoveDown.Execute(null);
                                    // If MoveDown leaves the active row unchanged, Key equals
                                    // rowIdx and the selection below stays on the current row.
                                    baseRowPanel = new KeyValuePair<int, VmSpreadViewBase>(gdSp.ActiveRowIndex, gdSp.Rows[gdSp.ActiveRowIndex].Tag as VmSpreadViewBase);
                                    break;
                                default:
                                    baseRowPanel = baseRowPanelList.Where(a => a.Key > rowIdx).FirstOrDefault();
                                    break;
                            }
                        }
                        else
                        {
                            // K50/K20の内訳モード共通
                            switch (columnHeader.ItemName)
                            {
                                // Name columns go to the next base row after rowIdx, whatever its
                                // KanriRowEdaban.
                                case "UCHIWAKE_NM":
                                case "MEISAI_NM":
                                    baseRowPanel = baseRowPanelList.Where(a => a.Key > rowIdx).FirstOrDefault();
                                    break;
                                case "TEKIYO_NM":
                                case "UCHIWAKE_COMMENT":
                                case "UCHIWAKE_COMMENT_2":
                                case "UCHIWAKE_BIKO":
                                case "MEISAI_COMMENT":
                                case "MEISAI_COMMENT_2":
                                case "MEISAI_BIKO":
                                case "SEKISAN_BIKO":
                                    gdSp.NavigationCommands.MoveDown.Execute(null);
                                    baseRowPanel = new KeyValuePair<int, VmSpreadViewBase>(gdSp.ActiveRowIndex, gdSp.Rows[gdSp.ActiveRowIndex].Tag as VmSpreadViewBase);
                                    break;
                                default:
                                    // In the Meisai view with UpperMototeiKbn set, the default
                                    // case goes to the very next base row; otherwise it goes to
                                    // the next row whose KanriRowEdaban is 1.
                                    if (ViewModel.ViewType == UchiwakeViewType.Meisai && UpperMototeiKbn != null)
                                    {
                                        // 次の行に合わせる
                                        baseRowPanel = baseRowPanelList.Where(a => a.Key > rowIdx).FirstOrDefault();
                                    }
                                    else
                                    {
                                        // 内訳可能な行に合わせる
                                        var nearUnitCost = baseRowPanelList
                                            .Where(a => a.Key > rowIdx && a.Value.KanriRowEdaban == 1)
                                            .FirstOrDefault();
                                        baseRowPanel = nearUnitCost;
                                    }
                                    break;
                            }
                        }
                        break;
                    default:
                        // For all other view types, only TEKIYO_NM moves by MoveDown; every other
                        // column goes to the next base row.
                        if (columnHeader.ItemName == "TEKIYO_NM")
                        {
                            gdSp.NavigationCommands.MoveDown.Execute(null);
                            baseRowPanel = new KeyValuePair<int, VmSpreadViewBase>(gdSp.ActiveRowIndex, gdSp.Rows[gdSp.ActiveRowIndex].Tag as VmSpreadViewBase);
                        }
                        else
                        {
                            baseRowPanel = baseRowPanelList.Where(a => a.Key > rowIdx).FirstOrDefault();
                        }
                        break;
                }

                // FirstOrDefault on KeyValuePair yields Key 0 when nothing matches. In that case
                // the selection stays on the current row.
                var targetRow = baseRowPanel.Key > rowIdx ? baseRowPanel.Key : rowIdx;
                // A one-by-one range at the chosen row keeps the original column, so the cursor
                // moves vertically only.
                var moveCell = new CellRange(targetRow, colIdx, 1, 1);
                gdSp.Select(moveCell, SelectionType.Cell);
                // The layout is refreshed after selecting, so ShowCell scrolls against the updated
                // grid and brings the target cell into view.
                this.spread.UpdateLayout();
                gdSp.ShowCell(targetRow, colIdx, VerticalPosition.Nearest, HorizontalPosition.Nearest);
            }
            else
            {
                // On the final row, one row is added through addRowByMoveCell with both flags
                // false, instead of moving the selection.
                addRowByMoveCell(false, false, 1);
            }
        }

        /// <summary>
        /// Plain down-arrow movement with no column rules: either a MoveDown, or one added row when
        /// the grid is editable and the active row is the last one.
        /// </summary>
        private void moveCellByUnderArrow()
        {
            var gdSp = this.spread;
            var rowIdx = gdSp.ActiveCell.Position.Row;
            var colIdx = gdSp.ActiveCell.Position.Column;

            // 最終行でかつ、編集可の場合は、行を追加する
            if (this.CanEdit && rowIdx == gdSp.Rows.Count - 1)
            {
                addRowByMoveCell(false, false, 1);
            }
            else
            {
                gdSp.NavigationCommands.MoveDown.Execute(null);
            }
        }

        #region 自動空行追加関数

        /// <param name="allowMaxRow">最終行かどうか、関係なく行追加する？</param>
        /// <param name="pastedRowCnt">貼付た行の数</param>
        public void addAutoKaragyo_Slide_OP5(UdtIOMeisaiInf udtKihon, bool allowMaxRow = false, int pastedRowCnt = 1)
        {
            // Returns without action when the row or the loaded detail list is missing.
            if (udtKihon == null) return;
            if (this.MeisaiData == null || this.MeisaiData.MeisaiList == null) return;

            var dispno = udtKihon.DISP_NO;
            // This is the highest DISP_NO among rows sharing the row's SIGYOU_CD, GENBA_CD,
            // NOUSYO_KBN and NOUSYO_PG_KBN with MEISAI_PATTERN_KBN KBN_G. It is null when no such
            // row has a DISP_NO.
            var maxDispno = MeisaiData.MeisaiList.Where(a => a.SIGYOU_CD == udtKihon.SIGYOU_CD)
                .Where(a => a.GENBA_CD == udtKihon.GENBA_CD)
                .Where(a => a.NOUSYO_KBN == udtKihon.NOUSYO_KBN)
                .Where(a => a.NOUSYO_PG_KBN == udtKihon.NOUSYO_PG_KBN)
                .Where(a => a.NOUSYO_PG_KBN == udtKihon.NOUSYO_PG_KBN)
                .Where(a => a.MEISAI_PATTERN_KBN == Constant.MeisaiPatternKbn.KBN_G)
                .Max(a => a.DISP_NO);

            // allowMaxRow lets a row whose DISP_NO lies beyond that maximum pass, but the next
            // check still returns when either value is null.
            if ((dispno.HasValue && maxDispno.HasValue && dispno <= maxDispno)
                || allowMaxRow)
            {
                // どうせ現状の仕様では存在する場合は追加しない
                if (!dispno.HasValue || !maxDispno.HasValue) return;

                // This uses the same group without the pattern filter, narrowed to rows sitting
                // exactly at maxDispno. If any such row exists, nothing is added.
                var childRows = MeisaiData.MeisaiList.Where(a =>
                a.SIGYOU_CD == udtKihon.SIGYOU_CD
                && a.GENBA_CD == udtKihon.GENBA_CD
                && a.NOUSYO_KBN == udtKihon.NOUSYO_KBN
                && a.NOUSYO_PG_KBN == udtKihon.NOUSYO_PG_KBN
                && a.DISP_NO.HasValue
                && a.DISP_NO.Value == maxDispno.Value);

                if (childRows != null && childRows.Count() != 0) return;

                // dispnoにそったソート順、先頭が7件も連続で続くとは思えないので、
                var noMemoList = MeisaiData.MeisaiList.Where(a => a.SIGYOU_CD == udtKihon.SIGYOU_CD)
                .Where(a => a.GENBA_CD == udtKihon.GENBA_CD)
                .Where(a => a.NOUSYO_KBN == udtKihon.NOUSYO_KBN)
                .Where(a => a.NOUSYO_PG_KBN == udtKihon.NOUSYO_PG_KBN)
                .Where(a => a.DISP_NO.HasValue)
                .OrderByDescending(a => a.DISP_NO);

                // 最大dispnoの見積単価行で一つ前が空行でないかチェック
                int i = 0;
                // Walks the group from the highest DISP_NO downward, counting rows whose
                // KARAGYO_FLG is true or null, and stops at the first row whose flag is false.
                foreach (var row in noMemoList.Select(a => a))
                {
                    if (!row.KARAGYO_FLG.GetValueOrDefault() && row.KARAGYO_FLG != null)
                    {
                        break;
                    }
                    i++;
                }
                // ダメ押しで空行の次から（空行自体はもうMeisaiにある前提）
                i++;

                // Example: flags true, null, false from the top give i = 2 at the break and 3
                // after the extra increment, so addRowByMoveCell receives 3. A false top row gives
                // 1, and a group with no false flag gives its row count plus one.
                this.Cursor = Cursors.Wait;
                addRowByMoveCell(true, true, i);
                this.Cursor = null;
            }
        }

        /// <summary>
        /// Same procedure for Uchiwake rows, grouped only by KAHEN_KEY_URIAGE_ID, with no pattern
        /// filter and no allowMaxRow override.
        /// </summary>
        public void addAutoKaragyo_Slide_OP5(UdtIOUchiwakeInf udtKihon)
        {
            if (udtKihon == null)
            {
                return;
            }
            if (this.UchiwakeData == null || this.UchiwakeData.UchiwakeList == null)
            {
                return;
            }

            var dispno = udtKihon.DISP_NO;
            // Null when the group is empty or none of its rows has a DISP_NO.
            var maxDispno = UchiwakeData.UchiwakeList.Where(a => a.KAHEN_KEY_URIAGE_ID == udtKihon.KAHEN_KEY_URIAGE_ID).Max(a => a.DISP_NO);

            // Proceeds only when both values exist and the row's DISP_NO does not exceed the group
            // maximum.
            if (dispno.HasValue && maxDispno.HasValue && dispno <= maxDispno)
            {
                var childRows = UchiwakeData.UchiwakeList.Where(a =>
                a.KAHEN_KEY_URIAGE_ID == udtKihon.KAHEN_KEY_URIAGE_ID
                && a.DISP_NO.HasValue
                && a.DISP_NO.Value == maxDispno.Value);


                // Any row of the group at maxDispno ends the method without adding rows.
                if (childRows != null && childRows.Count() != 0) return;

                // dispnoにそったソート順、先頭が7件も連続で続くとは思えないので、
                var noMemoList = UchiwakeData.UchiwakeList.Where(a =>
                    a.KAHEN_KEY_URIAGE_ID == udtKihon.KAHEN_KEY_URIAGE_ID &&
                    a.DISP_NO.HasValue)
                .OrderByDescending(a => a.DISP_NO);

                // 最大dispnoの見積単価行で一つ前が空行でないかチェック
                int i = 0;
                // Same count as the Meisai overload: rows flagged true or null are counted from
                // the top until the first false one, then one more is added.
                foreach (var row in noMemoList.Select(a => a))
                {
                    if (!row.KARAGYO_FLG.GetValueOrDefault() && row.KARAGYO_FLG != null)
                    {
                        break;
                    }
                    i++;
                }
                // ダメ押しで空行の次から（空行自体はもうUchiwakeにある前提）
                i++;

                this.Cursor = Cursors.Wait;
                // The public flag is true only while addRowByMoveCell runs here. The finally block
                // clears it and restores the cursor even if that call throws.
                this.IsUchiwakeAutoKaragyoAdding = true;
                try
                {
                    addRowByMoveCell(true, true, i);
                }
                finally
                {
                    this.IsUchiwakeAutoKaragyoAdding = false;
                    this.Cursor = null;
                }
            }
        }
        #endregion
    }
}
