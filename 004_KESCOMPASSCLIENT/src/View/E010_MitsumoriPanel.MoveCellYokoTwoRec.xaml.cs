/*
 * Handles left/right cursor movement on a GrapeCity SpreadGrid in which each record spans two grid
 * rows, so the cursor always lands on the record's main row instead of stepping between its two
 * rows. moveCellYokoTwoRec first maps the active row to a main-row index through DataControl. It
 * then picks the nearest allowed column before or after the active column, choosing by column-name
 * fragments that depend on DataKbn and on the ViewModel flags. When no column is left in that
 * direction, it wraps to the neighbouring main row found by getUpperMainRowIdx or
 * getUnderMainRowIdx. moveCellTate hands vertical movement to moveCellTatePrev/moveCellTateNext,
 * and both entry points scroll the active cell into view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.Collections.ObjectModel;
using BRATEFEN;
using System.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl , INotifyPropertyChanged
    {
        #region 列数定数
        #endregion

        #region プロパティ

        #endregion


        /// <summary>
        /// 指定位置より上にある大工程行の行位置を取得します
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns>戻り値：見つかった大工程行の行位置（見つからない場合はnull）</returns>
        private int? getUpperMainRowIdx(int rowIdx)
        {

            // A row counts as a main row when its KanriRowType is not "T" and its KanriRowEdaban
            // equals this branch number from DataControl.
            var edaban = DataControl.GetMainRowEdaban();

            // MEISAI data is scanned in MeisaiView; every other DataKbn value is searched in
            // ViewList instead.
            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                // The scan starts one row above rowIdx, so rowIdx itself is never returned; for
                // rowIdx 0 the loop body never runs and null is returned.
                for (var i = rowIdx - 1; i > -1; i--)
                {
                    var view = MeisaiView[i];

                    if (view.KanriRowType != "T" &&
                        view.KanriRowEdaban == edaban)
                    {
                        // The first match walking upward is the nearest main row above; for
                        // example, with main rows at 1, 3 and 5 and rowIdx 4, this returns 3.
                        return i;
                    }
                }

                return null;
            }

            //内訳の場合
            var lst = ViewList.Select(
                (n, index) => new { index, Value = n }).Where(A =>
                    A.Value.KanriRowType != "T" &&
                    A.Value.KanriRowEdaban == edaban && A.index < rowIdx)
                    .OrderByDescending(A => A.index).DefaultIfEmpty().First();

            // DefaultIfEmpty().First() yields null for the anonymous type when no row matches,
            // which is why null is checked before reading index.
            if (lst == null)
            {
                return null;
            }

            return lst.index;
        }

        /// <summary>
        /// 指定位置より下にある大工程行の行位置を取得します
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns>戻り値：見つかった大工程行の行位置（見つからない場合はnull）</returns>
        private int? getUnderMainRowIdx(int rowIdx)
        {
            var edaban = DataControl.GetMainRowEdaban();

            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                // The count is read once, so the loop covers rows rowIdx+1 through the last row of
                // MeisaiView.
                var cnt = MeisaiView.Count;

                for (var i = rowIdx + 1; i < cnt; i++)
                {
                    var view = MeisaiView[i];

                    if (view.KanriRowType != "T" &&
                        view.KanriRowEdaban == edaban)
                    {
                        // The first match walking downward is the nearest main row below rowIdx.
                        return i;
                    }
                }

                return null;
            }

            //内訳の場合
            var lst = ViewList.Select(
                (n, index) => new { index, Value = n }).Where(A =>
                    A.Value.KanriRowType != "T" &&
                    A.Value.KanriRowEdaban == edaban && A.index > rowIdx)
                    .OrderBy(A => A.index).DefaultIfEmpty().First();

            // Ordering by ascending index makes First() the nearest match below rowIdx; with no
            // match it is null.
            if (lst == null)
            {
                return null;
            }

            return lst.index;
        }

        /// <summary>
        /// 指定した方向のセルへカーソルを移動する処理
        /// </summary>
        /// <param name="moveKbn">PREV:前のセルへカーソル移動 NEXT:次のセルへカーソル移動</param>
        private void moveCellYokoTwoRec(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {
            // SpreadGridのカーソル移動は2レコードを考慮していないため、カーソルの行位置は2レコードの間だけ移動してしまいます。
            // （数量名称部品大項目を変更した時、2レコード目の移動後の処理求量/見積単位をクリアする機能が修正が必要になってしまうため）
            // カーソルが2レコードの間だけ移動しないよう、１レコード目くれに移動してやります。
            var spread = this.spread;
            // colIdx bounds the column search below, and rowIdx is the raw active grid row, which
            // may be either row of a two-row record.
            var colIdx = spread.ActiveCell.Position.Column;
            var rowIdx = spread.ActiveCell.Position.Row;
            // mainIdx keeps the active row unless DataKbn is UCHIWAKE or MEISAI, in which case
            // DataControl maps it to the record's main row number.
            var mainIdx = spread.ActiveCell.Position.Row;
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    mainIdx = DataControl.GetUchiwakeMainRowNo(rowIdx);
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    mainIdx = DataControl.GetMeisaiMainRowNo(rowIdx );
                    break;
            }

            // The row's bound item is read so that the NEXT branch can check its KanriRowEdaban.
            var view = spread.Rows[rowIdx].Tag as VmSpreadViewBase;

            // These hold column-name fragments that identify the cells the cursor may stop on;
            // they are filled per data kind below.
            string keyZokusei = null;
            string keyComment1 = null;
            string keyKinKbn = null;
            string keyName = null;
            string keySuryo = null;
            string keySuryoRt = null;
            string keyTanka = null;
            string keyTankaRt = null;
            string keyBiko = null;
            string keyW2Biko = null;
            string keyComment2 = null;
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    keyZokusei = E010_MitsumoriCommon.KEY_UCHIWAKE_ZOKUSEI_KBN_NM;
                    keyComment1 = E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT;
                    keyKinKbn = E010_MitsumoriCommon.KEY_UCHIWAKE_SHUBETSU_KBN_NM;
                    keyName = E010_MitsumoriCommon.KEY_UCHIWAKE_NAME;
                    keySuryo = E010_MitsumoriCommon.KEY_UCHIWAKE_SU;
                    keySuryoRt = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_RT;
                    keyTanka = E010_MitsumoriCommon.KEY_UCHIWAKE_TANKA;
                    keyTankaRt = E010_MitsumoriCommon.KEY_UCHIWAKE_TN_RT;
                    keyBiko = E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO;
                    // UpperMototeiKbn is appended so that the EndsWith test below matches only the
                    // biko column whose name ends with that value.
                    keyW2Biko = E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO + this.UpperMototeiKbn.ToString();
                    keyComment2 = E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_2;
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    keyZokusei = E010_MitsumoriCommon.KEY_MEISAI_ZOKUSEI_KBN_NM;
                    keyComment1 = E010_MitsumoriCommon.KEY_MEISAI_COMMENT;
                    keyKinKbn = E010_MitsumoriCommon.KEY_MEISAI_KIN_UCHI_KBN_NM;
                    keyName = E010_MitsumoriCommon.KEY_MEISAI_NAME;
                    keySuryo = E010_MitsumoriCommon.KEY_MEISAI_SU;
                    keySuryoRt = E010_MitsumoriCommon.KEY_MEISAI_SU_RT;
                    keyTanka = E010_MitsumoriCommon.KEY_MEISAI_TANKA;
                    keyTankaRt = E010_MitsumoriCommon.KEY_MEISAI_TN_RT;
                    keyBiko = E010_MitsumoriCommon.KEY_MEISAI_BIKO;
                    keyW2Biko = E010_MitsumoriCommon.KEY_MEISAI_BIKO + this.UpperMototeiKbn.ToString();
                    keyComment2 = E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2;
                    break;
            }

            Column moveColumn = null;

            // Within the chosen column set, PREV takes the highest index below colIdx and NEXT
            // takes the lowest index above it; either yields null when no column qualifies.
            switch (moveKbn)
            {
                case E010_MitsumoriCommon.MOVE_KBN.PREV:
                    // Horizontal mode stops on the wider set, which includes attribute, kind,
                    // comment and biko columns, plus the SU_RT/TN_RT columns only when
                    // IsCheckTwoRecordWork is true.
                    if (ViewModel.IsMoveHorizontal == true)
                    {
                        moveColumn = spread.Columns.Where(A =>
                                A.Index < colIdx && (A.Name.Contains(keyZokusei) ||
                                A.Name.Contains(keyComment1) || A.Name.Contains(keyKinKbn) ||
                                A.Name.Contains(keyName) ||
                                A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) ||
                                A.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME) ||
                                A.Name.Contains(keySuryo) ||
                                (ViewModel.IsCheckTwoRecordWork == true && A.Name.Contains(keySuryoRt)) ||
                                A.Name.Contains(keyTanka) ||
                                (ViewModel.IsCheckTwoRecordWork == true && A.Name.Contains(keyTankaRt)) ||
                                A.Name.Contains(keyBiko) ||
                                A.Name.Contains(keyComment2)))
                            .OrderByDescending(A => A.Index).DefaultIfEmpty().First();
                    }
                    else
                    {
                        // The narrower set skips the attribute and kind columns and matches only
                        // the one biko column selected by keyW2Biko.
                        moveColumn = spread.Columns.Where(A => A.Index < colIdx && 
                                (A.Name.Contains(keyName) ||
                                A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) ||
                                A.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME) ||
                                A.Name.Contains(keySuryo) ||
                                A.Name.Contains(keyTanka) ||
                                A.Name.EndsWith(keyW2Biko) ||
                                A.Name.Contains(keyComment1) ||
                                A.Name.Contains(keyComment2)))
                            .OrderByDescending(A => A.Index).DefaultIfEmpty().First();
                    }
                    break;
                case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                    // The wide set is used for NEXT only when the active row's KanriRowEdaban is
                    // 1; any other row falls back to the narrow set even in horizontal mode.
                    if (ViewModel.IsMoveHorizontal == true && view.KanriRowEdaban ==1)
                    {
                        moveColumn = spread.Columns.Where(A =>
                                A.Index > colIdx && (A.Name.Contains(keyZokusei) ||
                                A.Name.Contains(keyComment1) || A.Name.Contains(keyKinKbn) ||
                                A.Name.Contains(keyName) ||
                                A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) ||
                                A.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME) ||
                                A.Name.Contains(keySuryo) ||
                                (ViewModel.IsCheckTwoRecordWork == true && A.Name.Contains(keySuryoRt)) ||
                                A.Name.Contains(keyTanka) ||
                                (ViewModel.IsCheckTwoRecordWork == true && A.Name.Contains(keyTankaRt)) ||
                                A.Name.Contains(keyBiko) ||
                                A.Name.Contains(keyComment2)))
                            .OrderBy(A => A.Index).DefaultIfEmpty().First();
                    }
                    else
                    {
                        moveColumn = spread.Columns.Where(A => A.Index > colIdx && 
                                (A.Name.Contains(keyName) ||
                                A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) ||
                                A.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME) ||
                                A.Name.Contains(keySuryo) ||
                                A.Name.Contains(keyTanka) ||
                                A.Name.EndsWith(keyW2Biko) ||
                                A.Name.Contains(keyComment1) ||
                                A.Name.Contains(keyComment2)))
                            .OrderBy(A => A.Index).DefaultIfEmpty().First();
                    }
                    break;
            }


            CellRange cellRange = null;
            // A column was found on this record, so the cursor stays on the record and only the
            // column changes.
            if (moveColumn != null)
            {
                // With IsMoveUpperAll, the unit, quantity and price columns are selected one row
                // above mainIdx; for example, mainIdx 10 selects row 9.
                if (ViewModel.IsMoveUpperAll == true)
                {
                    if (moveColumn.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME) || moveColumn.Name.Contains(keySuryo) || moveColumn.Name.Contains(keyTanka))
                    {
                        mainIdx -= 1;
                    }
                }
                // The range is a single cell at (mainIdx, column), selected as a block.
                cellRange = new CellRange(mainIdx, moveColumn.Index, 1, 1);
                spread.Select(cellRange, SelectionType.Block);
            }
            else
            {
                // No column remains in this direction, so the cursor wraps to the adjacent main
                // row; if none exists, the method returns without moving.
                int? nextMainRowIdx = null;
                //移動先がない場合は移動しない
                switch (moveKbn)
                {
                    case E010_MitsumoriCommon.MOVE_KBN.PREV:
                        //一つ上の大工程行を探しに行く
                        nextMainRowIdx = getUpperMainRowIdx(mainIdx);
                        if (nextMainRowIdx == null) return;
                        //求量縦線の左隣のセルを選択する
                        moveColumn = spread.Columns[ELLEZA_COL_COLOR_2_NUMBER];
                        break;
                    case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                        //一つ下の大工程行を探しに行く
                        //+1はここの直後の次の行を探しに行く為
                        nextMainRowIdx = getUnderMainRowIdx(mainIdx+1);
                        if (nextMainRowIdx == null) return;
                        // A forward wrap starts at column 0 in horizontal mode and at column 2
                        // otherwise.
                        if (ViewModel.IsMoveHorizontal == true)
                        {
                            //縦線の位置まで
                            moveColumn = spread.Columns[0];
                        }
                        else {
                            //求量縦線の右隣のセルを選択する
                            moveColumn = spread.Columns[2];
                        }
                        break;
                }
                //nullを判断すれば良い筈だが念のため
                if (nextMainRowIdx != null && moveColumn != null)
                {
                    cellRange = new CellRange(nextMainRowIdx.Value, moveColumn.Index, 1, 1);
                    spread.Select(cellRange, SelectionType.Block);
                }
            }

            // The visibility check runs after either branch, including the wrap, and scrolls by
            // the smallest amount both vertically and horizontally.
            if (!spread.IsCellInView(spread.ActiveRowIndex, spread.ActiveColumnIndex))
            {
                spread.ShowCell(spread.ActiveRowIndex, spread.ActiveColumnIndex, VerticalPosition.Nearest,
                    HorizontalPosition.Nearest);
            }
        }

        /// <summary>
        /// 指定した方向のセルへカーソルを移動する処理
        /// </summary>
        /// <param name="moveKbn">PREV:前のセルへカーソル移動 NEXT:次のセルへカーソル移動</param>
        private void moveCellTate(E010_MitsumoriCommon.MOVE_KBN moveKbn)
        {

            // Vertical movement is fully delegated; this method only adds the scrolling step
            // afterward.
            switch (moveKbn)
            {
                case E010_MitsumoriCommon.MOVE_KBN.PREV:
                    moveCellTatePrev();
                    break;
                case E010_MitsumoriCommon.MOVE_KBN.NEXT:
                    moveCellTateNext();
                    break;
            }

            // Unlike the horizontal case, only the row is brought into view, so the horizontal
            // scroll position is left unchanged.
            if (!spread.IsCellInView(spread.ActiveRowIndex, spread.ActiveColumnIndex))
            {
                spread.ShowRow(spread.ActiveRowIndex, VerticalPosition.Nearest);
            }

        }
    }
}
