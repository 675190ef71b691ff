/*
 * Fetches the view-model objects held in the grid rows' Tag for the grid given to each method,
 * then filters, orders and casts them to VmUchiwakeView or VmMeisaiView. Active-cell lookups pass
 * one range to GetMainViewByRanges, and selected-row lookups use GetMainViewByRowSelected. The
 * typed variants of both sort the returned dictionary by key before casting. Row-index lookups
 * read the KanriNo of the row at that index, then search every row for the main row with that
 * number and the current GetMainRowEdaban value. The Kihon getters follow the same row-index path
 * and return the record held by that main row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region グリッド情報取得

        public IEnumerable<VmUchiwakeView> GetUMainViewByActiveCellRange(KSpreadGrid kSpread, bool withNewRow)
        {
            CellRange actCell = GetActiveCellRange(kSpread);
            // With no active cell range, an empty collection is returned instead of null, so
            // callers can enumerate the result directly.
            if (actCell == null)
            {
                return new List<VmUchiwakeView>();
            }

            List<CellRange> cellRanges = new List<CellRange>();
            cellRanges.Add(actCell);

            Dictionary<int, VmSpreadViewBase> rows = GetMainViewByRanges(kSpread, cellRanges, withNewRow);

            // Rows come out in ascending key order; the as cast gives a null element, not an
            // exception, for any value that is not a VmUchiwakeView.
            var ret = rows.OrderBy(A => A.Key).Select(A => A.Value as VmUchiwakeView).ToArray();
            return ret;
        }

        public IEnumerable<VmMeisaiView> GetMMainViewByActiveCellRange(KSpreadGrid kSpread, bool withNewRow)
        {
            CellRange actCell = GetActiveCellRange(kSpread);
            if (actCell == null)
            {
                return new List<VmMeisaiView>();
            }

            List<CellRange> cellRanges = new List<CellRange>();
            cellRanges.Add(actCell);

            Dictionary<int, VmSpreadViewBase> rows = GetMainViewByRanges(kSpread, cellRanges, withNewRow);

            // Same ordering as the Uchiwake variant; values that are not VmMeisaiView become null
            // elements.
            var ret = rows.OrderBy(A => A.Key).Select(A => A.Value as VmMeisaiView).ToArray();
            return ret;
        }

        public Dictionary<int, VmSpreadViewBase> GetMainDictionaryByActiveCellRange(KSpreadGrid kSpread, bool withNewRow)
        {
            CellRange actCell = GetActiveCellRange(kSpread);
            if (actCell == null)
            {
                return new Dictionary<int, VmSpreadViewBase>();
            }

            List<CellRange> cellRanges = new List<CellRange>();
            cellRanges.Add(actCell);

            // The dictionary is returned as built, with no sorting or casting.
            Dictionary<int, VmSpreadViewBase> rows = GetMainViewByRanges(kSpread, cellRanges, withNewRow);

            return rows;
        }

        public IEnumerable<VmUchiwakeView> GetUMainViewByRowSelected(KSpreadGrid kSpread, bool withNewRow)
        {
            Dictionary<int, VmSpreadViewBase> rows = GetMainViewByRowSelected(kSpread, withNewRow);

            // Sorting and casting match the active-cell variant, so non-Uchiwake values also
            // become null here.
            var ret = rows.OrderBy(A => A.Key).Select(A => A.Value as VmUchiwakeView).ToArray();
            return ret;
        }

        public IEnumerable<VmMeisaiView> GetMMainViewByRowSelected(KSpreadGrid kSpread, bool withNewRow)
        {
            Dictionary<int, VmSpreadViewBase> rows = GetMainViewByRowSelected(kSpread, withNewRow);

            var ret = rows.OrderBy(A => A.Key).Select(A => A.Value as VmMeisaiView).ToArray();
            return ret;
        }

        public VmSpreadViewBase GetMainViewByKanriNo(KSpreadGrid kSpread, long? kanriNo, bool withNewRow)
        {
            // Rows whose Tag is not a VmSpreadViewBase are ignored.
            var mainRows = kSpread.Rows.Where(A => A.Tag is VmSpreadViewBase).Select(A => A.Tag as VmSpreadViewBase).ToArray();
            // The edaban is read once and compared as int?, so a null value matches only rows
            // whose KanriRowEdaban is also null.
            int? edaban = this.GetMainRowEdaban();

            // When withNewRow is false, only rows with KanriRowState "D" qualify; when it is true,
            // the state is ignored. Type "T" rows never qualify. The first match in row order is
            // returned, or null if none match. For example, with two KanriNo 5 rows, one of type
            // "T", the other row is returned.
            VmSpreadViewBase row = mainRows.Where(A =>
                A.KanriNo == kanriNo &&
                (withNewRow || (!withNewRow && A.KanriRowState == "D")) &&
                A.KanriRowType != "T" &&
                A.KanriRowEdaban == edaban
            ).DefaultIfEmpty(null).First();

            return row;
        }

        public VmSpreadViewBase GetMainViewByRowIdx(KSpreadGrid kSpread, int rowIdx, bool withNewRow)
        {
            if (kSpread.Rows.Count == 0)
                return null;

            // An index outside the row range returns null rather than throwing.
            if (rowIdx < 0 || rowIdx > kSpread.Rows.Count - 1)
                return null;

            VmSpreadViewBase row = kSpread.Rows[rowIdx].Tag as VmSpreadViewBase;

            if (row == null)
                return null;

            // The row at rowIdx may not be the main row itself. The main row for its KanriNo is
            // returned, or null if the filter rejects every row with that number.
            return GetMainViewByKanriNo(kSpread, row.KanriNo, withNewRow);
        }

        public VmUchiwakeView GetUMainViewByRowIdx(KSpreadGrid kSpread, int rowIdx, bool withNewRow)
        {
            // This is also null when the main row found is of the other view type.
            VmUchiwakeView row = GetMainViewByRowIdx(kSpread, rowIdx, withNewRow) as VmUchiwakeView;
            return row;
        }

        public VmMeisaiView GetMMainViewByRowIdx(KSpreadGrid kSpread, int rowIdx, bool withNewRow)
        {
            VmMeisaiView row = GetMainViewByRowIdx(kSpread, rowIdx, withNewRow) as VmMeisaiView;
            return row;
        }

        public IEnumerable<Row> GetRowListByKanriNo(KSpreadGrid kSpread, long? kanriNo)
        {
            // Unlike the main-row lookup, this keeps every row with the KanriNo, including type
            // "T" rows, whatever their state or edaban, in grid index order.
            var ret = kSpread.Rows
                .Where(A => A.Tag is VmSpreadViewBase && (A.Tag as VmSpreadViewBase).KanriNo == kanriNo)
                .OrderBy(A => A.Index)
                .ToArray();

            return ret;
        }

        public IEnumerable<VmUchiwakeView> GetUViewListByKanriNo(KSpreadGrid kSpread, long? kanriNo)
        {
            var ret = kSpread.Rows
                .Where(A => A.Tag is VmUchiwakeView && (A.Tag as VmUchiwakeView).KanriNo == kanriNo)
                .OrderBy(A => A.Index)
                .Select(A => A.Tag as VmUchiwakeView)
                .ToArray();

            return ret;
        }

        public IEnumerable<VmMeisaiView> GetMViewListByKanriNo(KSpreadGrid kSpread, long? kanriNo)
        {
            var ret = kSpread.Rows
                .Where(A => A.Tag is VmMeisaiView && (A.Tag as VmMeisaiView).KanriNo == kanriNo)
                .OrderBy(A => A.Index)
                .Select(A => A.Tag as VmMeisaiView)
                .ToArray();

            return ret;
        }

        public UdtIOUchiwakeInf GetUMainKihon(KSpreadGrid kSpread, int rowIdx, bool withNewRow)
        {
            // Any null from the lookup, including a failed cast, is passed on as null.
            VmUchiwakeView row = GetMainViewByRowIdx(kSpread, rowIdx, withNewRow) as VmUchiwakeView;
            if (row == null)
                return null;

            return row.UchiwakeKihon;
        }

        public UdtIOMeisaiInf GetMMainKihon(KSpreadGrid kSpread, int rowIdx, bool withNewRow)
        {
            VmMeisaiView row = GetMainViewByRowIdx(kSpread, rowIdx, withNewRow) as VmMeisaiView;
            if (row == null)
                return null;

            return row.MeisaiKihon;
        }

        public UdtIOUchiwakeInf GetUKihonUpperByDispNo(UdtIOUchiwakeInf udtInf)
        {
            // This searches UchiwakeData.UchiwakeList rather than the grid. It skips "D" entries
            // and picks the largest DISP_NO strictly below the input's. With DISP_NO values 1, 3
            // and 4, an input of 4 returns the entry with 3, and an input of 1 returns null.
            var ret = UchiwakeData.UchiwakeList
                .Where(A => A.UPDATE_CD != "D" && A.DISP_NO < udtInf.DISP_NO)
                .OrderByDescending(A => A.DISP_NO)
                .DefaultIfEmpty(null)
                .First();

            return ret;
        }

        #endregion グリッド情報取得
    }
}
