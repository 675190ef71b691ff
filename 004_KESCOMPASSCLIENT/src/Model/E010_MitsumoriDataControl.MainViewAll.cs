/*
 * Collects data rows from detail lists and from the spreadsheet grid, and converts between the
 * grid's selection ranges and plain index records. Detail records are filtered by display number
 * and parent link, then ordered by display number. Grid rows are read through the view models kept
 * in each row's Tag, keyed by row index. Those rows are then narrowed by row state, row type and
 * branch number, and optionally by management number. The selection helpers turn ranges into index
 * records and back, and find the range that holds the active cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region 抽出項目

        /// <summary>
        /// 表示番号が親から子でループ可能なリストをセットする
        /// </summary>
        /// <param name="oyaMeisai"></param>
        /// <param name="minDispNo"></param>
        /// <param name="maxDispNo"></param>
        /// <param name="udtInfList"></param>
        /// <returns></returns>
        private IEnumerable<UdtIOMeisaiInf> getMeisaiInfListByDispNo(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, IEnumerable<UdtIOMeisaiInf> udtInfList)
        {
            //親子情報無と行区分共通はDISP_NOでソートして返却
            if(Panel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                // The range is half open: with minDispNo 10 and maxDispNo 20, rows with DISP_NO 10
                // through 19 are kept. Rows whose UPDATE_CD is "D" are always dropped. In this
                // mode the parent link is not checked at all.
                return udtInfList.Where(
                    A => A.UPDATE_CD != "D" && A.DISP_NO >= minDispNo && A.DISP_NO < maxDispNo
                ).OrderBy(
                    A => A.DISP_NO
                ).ToArray();
            }
            // With no parent given, only top-level rows are taken, meaning rows whose two parent
            // keys are both null.
            if(oyaMeisai == null)
            {
                // Both parent keys must be null together; a row with just one of them set is
                // excluded.
                return udtInfList.Where(
                    A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == null
                        && A.OYA_KARI_MEISAI_NO == null
                        && A.DISP_NO >= minDispNo && A.DISP_NO < maxDispNo).OrderBy(
                    A => A.DISP_NO
                ).ToArray();
            }

            //親子情報を使用して合致するものに絞った後にDISP_NOでソート
            return udtInfList.Where(
                    A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == oyaMeisai.MEISAI_NO
                        && A.OYA_KARI_MEISAI_NO == oyaMeisai.KARI_MEISAI_NO
                        && A.DISP_NO >= minDispNo && A.DISP_NO < maxDispNo
            ).OrderBy(
                A => A.DISP_NO
            ).ToArray();
        }
        #endregion

        #region SpreadViewModel γ取得

        #region 選択範囲のindex取り出し



        /// <summary>
        /// スプレッド上選択されているセルまたは行、列の範囲を取得
        /// </summary>
        /// <returns></returns>
        public SpreadIndex GetSpreadIndex(KSpreadGrid kSpread, CellRange range)
        {
            // For a null range the record is returned with its default values.
            SpreadIndex spIndex = new SpreadIndex();
            if (range == null) return spIndex;
            spIndex.RowIndex = range.Row;
            spIndex.RowCount = range.RowCount;
            spIndex.ColumnIndex = range.Column;
            spIndex.ColumnCount = range.ColumnCount;

            // Row, column and whole-sheet selections are widened to the grid's full extent. For
            // example, a row selection at row 3 with 2 rows becomes rows 3 to 4, column 0, and a
            // width equal to the grid's column count.
            switch (range.RangeType)
            {
                //行単位の場合
                case CellRangeType.Row:
                    spIndex.ColumnIndex = 0;
                    spIndex.ColumnCount = kSpread.Columns.Count;
                    break;
                //列単位の場合
                case CellRangeType.Column:
                    spIndex.RowIndex = 0;
                    spIndex.RowCount = kSpread.Rows.Count;
                    break;
                //全体を選択した場合
                case CellRangeType.All:
                    spIndex.RowIndex = 0;
                    spIndex.RowCount = kSpread.Rows.Count;
                    spIndex.ColumnIndex = 0;
                    spIndex.ColumnCount = kSpread.Columns.Count;
                    break;
                default:
                    //処理なし
                    break;
            }

            return spIndex;
        }
        /// <summary>
        /// Converts every selected range in selection order through RangeToSpreadIndex. Unlike
        /// GetSpreadIndex, it does not widen ranges by their RangeType.
        /// </summary>
        public IEnumerable<SpreadIndex> RangeToSpreadIndexList(KSpreadGrid kSpread)
        {
            //選択している範囲を取得
            var idxList = new List<SpreadIndex>();
            foreach (var item in kSpread.SelectedRanges)
            {
                var idx = RangeToSpreadIndex(kSpread, item);
                idxList.Add(idx);
            }
            //戻り値
            return idxList;
        }
        /// <summary>
        /// Copies the range's row, column and counts exactly as the range reports them.
        /// </summary>
        public SpreadIndex RangeToSpreadIndex(KSpreadGrid kSpread, CellRange range)
        {
            var idx = new SpreadIndex
            {
                RowIndex = range.Row,
                RowCount = range.RowCount,
                ColumnIndex = range.Column,
                ColumnCount = range.ColumnCount,
            };
            return idx;
        }



        /// <summary>
        ///リストを基に、スプレットの表示を更新する
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="spIdxList"></param>
        public void SetSpreadIndex(KSpreadGrid kSpread,IEnumerable<SpreadIndex> spIdxList)
        {
            // Count and ElementAt are evaluated against the sequence on each pass, so it is read
            // again per element.
            for (var i=0; i < spIdxList.Count(); i++)
            {
                var spIdx = spIdxList.ElementAt(i);
                //セルと、その行・列の選択を実施
                CellRange rng = new CellRange(spIdx.RowIndex, spIdx.ColumnIndex, spIdx.RowCount, spIdx.ColumnCount);
                // The first record replaces the current selection and the later ones are appended.
                // With an empty list, Select is never called and the existing selection stays.
                if (i == 0)
                {
                    kSpread.Select(rng, SelectionType.New);
                }
                else
                {
                    kSpread.Select(rng, SelectionType.Append);
                }
            }
        }

        /// <summary>
        /// アクティブセルの含まれる選択範囲を返却する
        /// </summary>
        /// <param name="kSpread"></param>
        /// <returns></returns>
        public CellRange GetActiveCellRange(KSpreadGrid kSpread)
        { 
            //アクティブセルが設定されていない場合Null
            if (kSpread.ActiveCell == null) return null;

            // The active position is compared with each range after GetSpreadIndex widens it, so
            // whole-row, whole-column and whole-sheet selections can also contain it.
            var activeRowIndex = kSpread.ActiveRowIndex;
            var activeColumnIndex = kSpread.ActiveColumnIndex;

            foreach (var range in kSpread.SelectedRanges)
            {
                var spreadRange = GetSpreadIndex(kSpread, range);
                // Bounds are half open. A range at row 5 with a count of 2 covers rows 5 and 6,
                // but not row 7.
                if (activeRowIndex >= spreadRange.RowIndex //アクティブセルが選択範囲の行秒より大きい
                    && activeRowIndex < (spreadRange.RowIndex + spreadRange.RowCount) //アクティブセルが選択範囲の行秒より小さい
                    && activeColumnIndex >= spreadRange.ColumnIndex //アクティブセルが選択範囲の列秒より大きい
                    && activeColumnIndex < (spreadRange.ColumnIndex + spreadRange.ColumnCount))//アクティブセルが選択範囲の列秒より小さい
                {
                    // Returns the first range in selection order that contains the cell. The
                    // original CellRange is returned, not the widened index.
                    return range;
                }
            }
            return null;
        }

        #endregion
        #region GetBaseMainView 内訳・明細に共通するビューモデル取得
        /// <summary>
        /// 最新のメインビューを取得
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="withNewRow"></param>
        /// <param name="isUpper"></param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<int, VmSpreadViewBase>> GetBaseMainViewAll(KSpreadGrid kSpread, bool withNewRow, bool isUpper)
        {
            // This branch number is compared with each row's KanriRowEdaban when isUpper is false.
            int? edaban = GetMainRowEdaban();
            // Only rows whose Tag is a VmSpreadViewBase are included. Each one is keyed by its row
            // index.
            var swpDic = kSpread.Rows.Where(A => A.Tag is VmSpreadViewBase).ToDictionary(n => n.Index, n => n.Tag as VmSpreadViewBase);
            var mainViewList = swpDic.Where(A =>
            {
                // If withNewRow is true, every row passes this check. If it is false, only rows
                // whose KanriRowState is "D" pass.
                if (withNewRow || !withNewRow && A.Value.KanriRowState == "D")
                {
                    // Rows whose KanriRowType is "T" are always excluded.
                    if (A.Value.KanriRowType != "T")
                    {
                        // If isUpper is false, a row must also have the same branch number as
                        // GetMainRowEdaban; if it is true, no branch check applies.
                        if (!isUpper)
                        {
                            return !isUpper
                                && A.Value.KanriRowEdaban == edaban;
                        }
                        else
                        {
                            return isUpper;
                        }
                    }
                }
                return false;
            }).ToArray();
            // The result is in the grid's row enumeration order and is not explicitly sorted.
            return mainViewList;
        }

        /// <summary>
        /// 最新のメインビューを取得（新規行を含み、行番号の順に並べる）
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="withOrderSort">行番号の順に並べるか</param>
        /// <returns></returns>
        public IList<KeyValuePair<int, VmSpreadViewBase>> GetBaseMainViewAll(KSpreadGrid kSpread, bool withOrderSort = false)
        {
            // Includes rows in every state and applies the branch-number filter, because isUpper
            // is false.
            var mainViewList = GetBaseMainViewAll(kSpread, true, false);
            // Sorting by Key orders the result by grid row index.
            return withOrderSort ? mainViewList.OrderBy(A => A.Key).ToList() : mainViewList.ToList();
        }
        #endregion
        #region GetUMainView 最新内訳ビュー
        /// <summary>
        /// 最新内訳ビュー一覧を取得する
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="withNewRow"></param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<int, VmUchiwakeView>> GetUMainViewAll(KSpreadGrid kSpread, bool withNewRow, bool isUpper)
        {
            var mainViewList = GetBaseMainViewAll(kSpread, withNewRow, isUpper);
            // Values are cast with as, so any row whose Tag is a different view model type gets a
            // null Value.
            var mainViewDic = mainViewList.Select(A => new KeyValuePair<int, VmUchiwakeView>(A.Key, A.Value as VmUchiwakeView)).ToArray();
            return mainViewDic;
        }
        #endregion
        #region GetMMainView 最新明細ビュー
        /// <summary>
        /// 最新明細ビュー一覧を取得する
        /// </summary>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<int, VmMeisaiView>> GetMMainViewAll(KSpreadGrid kSpread, bool withNewRow, bool isUpper)
        {
            var mainViewList = GetBaseMainViewAll(kSpread, withNewRow, isUpper);
            // Same cast as the breakdown version; a row whose Tag is not a VmMeisaiView gets a
            // null Value.
            var mainViewDic = mainViewList.Select(A => new KeyValuePair<int, VmMeisaiView>(A.Key, A.Value as VmMeisaiView)).ToArray();
            return mainViewDic;
        }
        #endregion

        #region GetUMainViewListByKanriNo 内訳ビューを管理Noで抽出
        /// <summary>
        /// 内訳ビューを管理Noで抽出する
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="kanriNo"></param>
        /// <param name="withNewRow"></param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<int, VmUchiwakeView>> GetUMainViewListByKanriNo(KSpreadGrid kSpread, long? kanriNo, bool withNewRow, bool isUpper)
        {
            var mainViewDic = GetUMainViewAll(kSpread, withNewRow, isUpper);
            // Uses nullable equality, so a null kanriNo matches only rows whose KanriNo is also
            // null. The results are sorted by row index.
            var mainViewDicByKanriNo = mainViewDic.Where(A => A.Value.KanriNo == kanriNo).OrderBy(A => A.Key).ToArray();
            return mainViewDicByKanriNo;
        }
        #endregion
        #region GetMMainViewListByKanriNo 明細ビューを管理Noで抽出
        /// <summary>
        /// 明細ビューを管理Noで抽出する
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="kanriNo"></param>
        /// <param name="withNewRow"></param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<int, VmMeisaiView>> GetMMainViewListByKanriNo(KSpreadGrid kSpread, long? kanriNo, bool withNewRow, bool isUpper)
        {
            var mainViewDic = GetMMainViewAll(kSpread, withNewRow, isUpper);
            // Keeps the detail rows that have the requested management number and sorts them by
            // grid row index, just as the breakdown version does.
            var mainViewDicByKanriNo = mainViewDic.Where(A => A.Value.KanriNo == kanriNo).OrderBy(A => A.Key).ToArray();
            return mainViewDicByKanriNo;
        }
        #endregion
        #endregion
    }
}
