/*
 * Inserts detail rows and inserts or deletes tekiyo lines in the panel's spread grid, routing each
 * request by ViewModel.ViewType (single or multi) and DataKbn (uchiwake or meisai) to the matching
 * DataControl method. Tekiyo insert and delete follow the same sequence: switch off IsBikoRendo in
 * multi views, change the data through DataControl, and propagate it with RendoAllTekiyo or a
 * MitsumoriCalc fallback. They then adjust line breaks in multi views and call RefreshViewData,
 * PushUndo(true) and SetSpreadDesign in that order. The grid selection is captured before each
 * change and reapplied afterwards.
 */
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// 明細行を追加する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="cnt"></param>
        /// <param name="zokusei">追加データの行属性</param>
        /// <param name="shubetsu">追加データの種別</param>
        /// <param name="keiKbn">追加データの経区分</param>
        /// <param name="notRequestRefreshBorder"></param>
        /// <param name="notRequestRowInView"></param>
        public void AddMeisaiNewRow(int rowIdx, int cnt, int? zokusei, int? shubetsu, int? keiKbn = null, bool notRequestRefreshBorder = false, bool notRequestRowInView = false, bool karaGyouFlg = false)
        {
            // The panel and the tree stay disabled for the whole insert. The finally block
            // re-enables them unless notUsing is set, even when the method returns early for
            // GYOUSHABETSU mode or an unhandled view type.
            IsEnabled = false;
            uchiwakeTree.IsEnabled = false;

            try
            {

                // 行粗集計の場合は、行追加不可
                if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                    return;

                // Single views pass karaGyouFlg through to DataControl, but the multi call is not
                // given it. Any other view type returns before SetSpreadDesign, so the grid is not
                // redrawn.
                switch (ViewModel.ViewType)
                {
                    case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_SINGLE:
                    case VmMitsumoriInput.VIEW_TYPE.SEKISAN_SINGLE:
                        // 一所見積、諸経費 経費関連見積
                        DataControl.AddMeisaiNewRowBySingle(rowIdx, cnt, zokusei, shubetsu, keiKbn, karaGyouFlg);
                        break;

                    case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:
                    case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:
                        //一所以外の見積(紐づく下位見積
                        //経費関連見積
                        DataControl.AddMeisaiNewRowByMulti(rowIdx, cnt, zokusei, shubetsu, keiKbn);
                        break;
                    default:
                        return;
                }


                // Unless the caller opts out, the next layout pass is asked to bring the row into
                // view. SetSpreadDesign then redraws the grid with the added rows.
                if (!notRequestRowInView)
                {
                    LayaoutUpdateAction = E010_MitsumoriPanel.LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;
                }

                SetSpreadDesign();
            }
            finally
            {
                if (!notUsing)
                {
                    IsEnabled = true;
                    uchiwakeTree.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// 指定の値の範囲が何行か算出する
        /// </summary>
        /// <param name="minIdx"></param>
        /// <param name="maxIdx"></param>
        /// <returns></returns>
        public int GetRangeRowCount(int minIdx, int maxIdx)
        {
            // Both bounds are inclusive row indices into ViewList.
            switch (ViewModel.ViewType)
            {
                // Single views count each row in range whose KanriRowType is "M" or null and whose
                // KanriRowEdaban is 0. For example, rows 2..5 with edaban 0,1,0,0 give 3.
                case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_SINGLE:
                case VmMitsumoriInput.VIEW_TYPE.SEKISAN_SINGLE:

                    //一所見積、諸経費 経費関連見積

                    return ViewList.Select((n, index) => new { index = index, n = n })
                        .ToDictionary(n => n.index, n => n.n)
                        .Where(A => (A.Value.KanriRowType == "M" || A.Value.KanriRowType == null) && A.Value.KanriRowEdaban == 0
                            && ((ViewModel.ViewType == VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_SINGLE
                            || ViewModel.ViewType == VmMitsumoriInput.VIEW_TYPE.SEKISAN_SINGLE) && A.Key >= minIdx
                            && A.Key <= maxIdx))
                        .Count();

                // Multi views accept edaban 0 or 1 and count distinct KanriNo values, so the rows
                // of one record count once. Rows 3..6 with KanriNo 10,10,11,11 give 2.
                case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:
                case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:

                    //一所以外の見積(紐づく下位見積
                    //経費関連見積

                    return ViewList.Select((n, index) => new { index = index, n = n })
                        .Where(x => x.index >= minIdx && x.index <= maxIdx && (x.n.KanriRowType == "M" || x.n.KanriRowType == null)
                            && (x.n.KanriRowEdaban == 0 || x.n.KanriRowEdaban == 1))
                        .ToLookup(x => x.n.KanriNo)
                        .Count();
            }

            // Reached only for view types outside the four handled above.
            return 0;
        }

        /// <summary>
        /// 摘要挿入
        /// </summary>
        public void InsertTekiyo()
        {

            var spr = spread;

            // The insert position is the active cell's row. The number of lines is the row count
            // of the first selected range.
            int rowIdx = spr.ActiveCellPosition.Row;
            int rowCount = spr.SelectedRanges[0].RowCount;

            // The active column's header decides which mototei division receives the tekiyo.
            // SEKISAN_MULTI overrides this with UnderMototeiKbn.
            int? mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(spr.ActiveCellPosition.ColumnName).MototeiKbn;

            if( ViewModel.ViewType == VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI)
            {
                mototeiKbn = UnderMototeiKbn;
            }

            // The selection is captured before inserting and reapplied as a cell selection
            // afterwards, so the same block stays selected once the grid is rebuilt.
            var cRange = spr.SelectedRanges[0];
            InsertTekiyo(rowIdx, rowCount, mototeiKbn);
            spr.Select(cRange, SelectionType.Cells);
        }

        /// <summary>摘要行の挿入を実行する</summary>
        public void InsertTekiyo( int rowIdx, int count, int? mototeiKbn )
        {
            var spr = spread;

            // count is used as the number of tekiyo lines to insert and is handed on to every
            // DataControl, linkage and refresh call below.
            int targetKbn = count;

            // The original value is kept so the finally block can turn IsBikoRendo back on after
            // multi views switch it off for the insert.
            bool IsBikoRendo = Win.MitViewModel.IsBikoRendo;

            var colName = spr.ActiveCellPosition.ColumnName;

            try
            {

                switch (ViewModel.ViewType)
                {
                    case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:
                    case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:
                        if (Win.MitViewModel.IsBikoRendo)
                            Win.MitViewModel.IsBikoRendo = false;
                        break;

                    default:
                        break;
                }


                // Stays true for the whole insert and is cleared in finally, even when an
                // exception escapes.
                DataControl.TekiyoPropertyChangeCancel = true;

                // The row tag's KanriNo identifies whose tekiyo list is searched and extended.
                var vmBase = spr.Rows[rowIdx].Tag as VmSpreadViewBase;

                var noSearch = vmBase.KanriNo;

                bool karaCrlfFlg = false;
                int karaCount = 0;

                switch (DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                        switch (ViewModel.ViewType)
                        {
                            // Only SEKISAN_SINGLE and the two multi types insert here.
                            // SOUTAIHI_SINGLE inserts nothing but still runs the linkage step
                            // below.
                            case VmMitsumoriInput.VIEW_TYPE.SEKISAN_SINGLE:
                                DataControl.InsertUchiTekiyoByTekiyo(rowIdx, targetKbn, noSearch, mototeiKbn);
                                break;
                            case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:
                            case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:
                                // Counts the tekiyo entries already stored for this record,
                                // matched on either number plus the mototei division, before the
                                // insert adds more. If there were any and getMaxLineInString
                                // reports more than 2 lines, line breaks are inserted afterwards.
                                karaCount = UchiwakeData.UchiwakeTekiyoList
                                    .Where(A => (A.UCHIWAKE_NO == noSearch || A.KARI_UCHIWAKE_NO == noSearch) && A.MOTO_TEI_KBN == mototeiKbn)
                                    .Count();
                                DataControl.InsertUchiTekiyoByMulti(rowIdx, targetKbn, noSearch, mototeiKbn);
                                if (karaCount > 0 && getMaxLineInString(rowIdx, mototeiKbn) > 2)
                                    karaCrlfFlg = true;
                                break;
                        }

                        // mototeiKbn must have a value here, or .Value throws. When RendoAllTekiyo
                        // returns false, the change is propagated only to the row's own uchiwake
                        // detail for that division.
                        if (!RendoAllTekiyo(rowIdx, targetKbn, mototeiKbn.Value))
                        {
                            VmUchiwakeView view = DataControl.GetUMainViewByRowIdx(spr, rowIdx, false);
                            MitsumoriCalc.RendoUchiwakeTekiyoTo(view.UchiwakeDetail[mototeiKbn.Value]);
                        }

                        break;

                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:


                        switch (ViewModel.ViewType)
                        {
                            case VmMitsumoriInput.VIEW_TYPE.SEKISAN_SINGLE:
                                DataControl.InsertMeiTekiyoByTekiyo(rowIdx, targetKbn, noSearch, mototeiKbn);
                                break;
                            case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:
                            case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:
                                // Same pre-insert count as the uchiwake branch, taken over the
                                // meisai tekiyo list.
                                karaCount = MeisaiData.MeisaiTekiyoList
                                    .Where(A => (A.MEISAI_NO == noSearch || A.KARI_MEISAI_NO == noSearch) && A.MOTO_TEI_KBN == mototeiKbn)
                                    .Count();
                                DataControl.InsertMeiTekiyoByMulti(rowIdx, targetKbn, noSearch, mototeiKbn);
                                if (karaCount > 0 && getMaxLineInString(rowIdx, mototeiKbn) > 2)
                                    karaCrlfFlg = true;
                                break;
                        }

                        // Same fallback as the uchiwake branch, using the meisai detail for the
                        // division.
                        if (!RendoAllTekiyo(rowIdx, targetKbn, mototeiKbn.Value))
                        {
                            VmMeisaiView view = DataControl.GetMMainViewByRowIdx(spr, rowIdx, false);
                            MitsumoriCalc.RendoMeisaiTekiyoTo(view.MeisaiDetail[mototeiKbn.Value]);
                        }

                        break;
                }

                // Runs only after both the data change and the linkage step are done, over the
                // inserted rows.
                if (karaCrlfFlg)
                {
                    insertCrlfToString(rowIdx, targetKbn);
                }

                // Refresh, the undo snapshot and the redesign run only when no exception escaped,
                // so the undo entry records the finished insert.
                RefreshViewData(rowIdx, targetKbn);

                PushUndo(true);
                SetSpreadDesign();
            }
            finally
            {
                DataControl.TekiyoPropertyChangeCancel = false;

                // Restores IsBikoRendo only in multi views and only if it was true before,
                // matching the views in which it was switched off.
                switch (ViewModel.ViewType)
                {
                    case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:
                    case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:

                        if( IsBikoRendo )
                        {
                            Win.MitViewModel.IsBikoRendo = true;
                        }
                        
                        break;
                }
            }
        }


        /// <summary>
        /// 摘要削除
        /// </summary>
        public void DeleteTekiyo()
        {

            var spr = spread;

            // Unlike InsertTekiyo, the deleted block starts at the top row of the first selected
            // range rather than at the active cell.
            var range = spr.SelectedRanges[0];
            int rowIdx = range.Row;
            int count = range.RowCount;

            var colName = spr.ActiveCellPosition.ColumnName;

            // Saved before multi views switch IsBikoRendo off, and reapplied at the end of the
            // method.
            var saveIsBikoRendo = Win.MitViewModel.IsBikoRendo;

            switch (ViewModel.ViewType)
            {
                case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:
                case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:
                    if (Win.MitViewModel.IsBikoRendo)
                        Win.MitViewModel.IsBikoRendo = false;
                    break;
                default:
                    break;
            }


            // The division choice mirrors InsertTekiyo: UnderMototeiKbn for SEKISAN_MULTI, and the
            // active column's header otherwise.
            int? mototeiKbn = null;

            if ( ViewModel.ViewType == VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI )
            {
                mototeiKbn = UnderMototeiKbn;
            }
            else
            {
                mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(colName).MototeiKbn;
            }

            

            // Saved before rows change and reapplied by setSelectRange after the redraw.
            saveSelectRange();

            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                    // The first row's view and the views of the whole range are read before the
                    // delete, while the rows still hold their data. They feed the linkage step
                    // that follows.
                    VmUchiwakeView uchiView = DataControl.GetUMainViewByRowIdx(spr, rowIdx, false);

                    var rangeData = DataControl.GetUMainViewByRange(spr, spr.SelectedRanges[0], false);

                    switch (ViewModel.ViewType)
                    {
                        case VmMitsumoriInput.VIEW_TYPE.SEKISAN_SINGLE:
                            DataControl.DeleteUchiTekiyoByTekiyo(rowIdx, count, mototeiKbn);
                            break;
                        case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:
                        case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:
                            DataControl.DeleteUchiTekiyoByMulti(rowIdx, count, mototeiKbn);
                            break;
                        default:
                            break;
                    }

                    // RendoAllTekiyo receives the whole pre-delete range. If it returns false,
                    // only the first row's detail is propagated, and that step is skipped when the
                    // view is null.
                    if (!RendoAllTekiyo(rangeData, mototeiKbn.Value))
                    {
                        if (uchiView != null)
                        {
                            MitsumoriCalc.RendoUchiwakeTekiyoTo(uchiView.UchiwakeDetail[mototeiKbn.Value]);
                        }
                    }

                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    VmMeisaiView meisaiView = DataControl.GetMMainViewByRowIdx(spr, rowIdx, false);

                    var meisaiRangeData = DataControl.GetMMainViewByRange(spr, spr.SelectedRanges[0], false);

                    switch (ViewModel.ViewType)
                    {
                        case VmMitsumoriInput.VIEW_TYPE.SEKISAN_SINGLE:
                            DataControl.DeleteMeiTekiyoByTekiyo(rowIdx, count, mototeiKbn);
                            break;
                        case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:
                        case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:
                            DataControl.DeleteMeiTekiyoByMulti(rowIdx, count, mototeiKbn);
                            break;
                        default:
                            break;
                    }
                    // Same linkage fallback as the uchiwake branch, using the meisai detail.
                    if (!RendoAllTekiyo(meisaiRangeData, mototeiKbn.Value))
                    {
                        if (meisaiView != null)
                        {
                            MitsumoriCalc.RendoMeisaiTekiyoTo(meisaiView.MeisaiDetail[mototeiKbn.Value]);
                        }
                    }

                    break;
            }

            // In multi views the deleted block is split into runs of consecutive rows sharing one
            // KanriNo, and deleteCrlfToString is called once per run. Rows 5..7 with KanriNo
            // 100,100,200 give deleteCrlfToString(5,2) and then deleteCrlfToString(7,1).
            if (ViewModel.ViewType == VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI ||
                ViewModel.ViewType == VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI)
            {
                var tmpView = spr.Rows[rowIdx].Tag as VmSpreadViewBase;
                long? noSearch = tmpView.KanriNo;

                int startIdx = rowIdx;
                int karaCount = 0;
                for (int i = 0; i < count; i++)
                {
                    tmpView = spr.Rows[rowIdx + i].Tag as VmSpreadViewBase;

                    if (noSearch != tmpView.KanriNo)
                    {
                        //delete
                        deleteCrlfToString(startIdx, karaCount);
                        noSearch = tmpView.KanriNo;
                        startIdx = rowIdx + i;
                        karaCount = 0;
                    }
                    karaCount++;
                }

                // Flushes the final run, which the loop does not close itself.
                if (karaCount > 0)
                {
                    //delete
                    deleteCrlfToString(startIdx, karaCount);
                }

            }

            // Refresh, undo, redesign and selection restore follow the same order as in
            // InsertTekiyo.
            RefreshViewData(rowIdx, count);

            PushUndo(true);
            SetSpreadDesign();

            setSelectRange();

            // IsBikoRendo is turned back on only in multi views and only if it was on at the
            // start.
            switch (ViewModel.ViewType)
            {
                case VmMitsumoriInput.VIEW_TYPE.SEKISAN_MULTI:
                case VmMitsumoriInput.VIEW_TYPE.SOUTAIHI_MULTI:

                    if( saveIsBikoRendo )
                    {
                        Win.MitViewModel.IsBikoRendo = true;
                    }

                    break;
            }

        }

        /// <summary>
        /// 指定行が入力明細何行目か
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        private int rowIndexToInsIdx(int rowIdx)
        {
            KSpreadGrid spr = Spread;
            VmSpreadViewBase vmBase = spr.Rows[rowIdx].Tag as VmSpreadViewBase;
            // Rows without a VmSpreadViewBase tag yield -1.
            if (vmBase == null)
                return -1;

            // Finds the first grid row of the same KanriNo. Min always has an element because the
            // row at rowIdx matches itself. If that record starts at row 12, row 14 gives 2.
            int selectedRowIndex = spr.Rows.Where(A => A.Tag is VmSpreadViewBase).Where(A => (A.Tag as VmSpreadViewBase).KanriNo == vmBase.KanriNo).Select(A => A.Index).Min();

            return rowIdx - selectedRowIndex;
        }
    }
}
