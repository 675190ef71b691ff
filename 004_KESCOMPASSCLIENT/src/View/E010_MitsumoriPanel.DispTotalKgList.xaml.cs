/*
 * Computes kilogram totals for the estimate rows and shows them, with labels and colours, in the
 * summary row, and builds the check list for the exclusion combo box from the current grid
 * selection. createTotalKg sums weights into a TotalKg object, and dispTotalKgList turns that
 * object into the bound text and brush properties. The selection helpers widen each selected range
 * into a full row span and ask DataControl for the view objects in those rows. makeEliminateList
 * sets each category's checked and enabled state from those objects. Redo, InitUndo and the pane
 * handlers work with the mitUndoRedo stack and the IsFloatingFlg field.
 */
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager.Events;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl , INotifyPropertyChanged
    {
        /// <summary>
        /// Custom format with a thousands separator and no decimals, so 1234.56 displays as
        /// "1,235"; a null total passed to string.Format becomes an empty string.
        /// </summary>
        const string totalFormat = "{0:#,0}";


        #region 最終合計欄

        /// <summary>
        /// 商品のgKgを集計
        /// </summary>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        private DObjMeisaiUndoRedo.TotalKg createTotalKg(IList<UdtReadMeisaiAll> enumerable)
        {
            // 正味計、外部計、提出計、基準計、定価計
            decimal? netTotal = 0;
            // Accumulates the column-1 weights, which are returned as TeishutsuTotalKg.
            decimal? textTotal = 0;
            // Accumulates the column-90 weights, which are returned as GaibuTotalKg.
            decimal? presentTotal = 0;
            decimal? kijunTotal = 0;
            decimal? priceTotal = 0;
            // KG非表示時の背景色
            var haijoColor = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR));
            haijoColor.ToString();

            // && binds tighter than ||, so a row counts if it is visible and is either a detail
            // row with MEISAI_ZOKUSEI_KBN 0, or a non-detail row holding a column-0 or column-1
            // weight. A non-detail row with only MEISAI_KG_90 set is skipped, so its column-90
            // weight is not added.
            foreach (var @value in enumerable.Where(x => x.FILTER_HIDDEN_FLG == true && ((x.IS_MEISAI_FLG == true && x.MEISAI_ZOKUSEI_KBN == 0 ||
                (x.IS_MEISAI_FLG == false && (x.MEISAI_KG_0 != null || x.MEISAI_KG_1 != null)))
                )))
            {
                // A column is skipped when its inherited exclusion flag is 1 or its own exclusion
                // flag is true; a null own flag means not excluded.
                if (@value.INHERIT_HAIJO_FLG_0 != 1 && !(@value.HAIJO_FLG_0 ?? false))
                {
                    // Example: MEISAI_KG_0 = 2.5 and BAISU_0 = 3 add 7.5; with BAISU_0 null the
                    // same row adds 2.5.
                    netTotal += ((@value.MEISAI_KG_0 ?? 0) * ((decimal?)@value.BAISU_0 ?? 1));
                }
                if (@value.INHERIT_HAIJO_FLG_1 != 1 && !(@value.HAIJO_FLG_1 ?? false))
                {
                    textTotal += ((@value.MEISAI_KG_1 ?? 0) * ((decimal?)@value.BAISU_1 ?? 1));
                }
                if (@value.INHERIT_HAIJO_FLG_90 != 1 && !(@value.HAIJO_FLG_90 ?? false))
                {
                    presentTotal += ((@value.MEISAI_KG_90 ?? 0) * ((decimal?)@value.BAISU_90 ?? 1));
                }
                // List-price and base totals are not gated by any exclusion flag, and both use the
                // column-0 multiplier.
                priceTotal += ((@value.TEIKA_KG_KG ?? 0) * ((decimal?)@value.BAISU_0 ?? 1));
                kijunTotal += ((@value.KIJUN_KG ?? 0) * ((decimal?)@value.BAISU_0 ?? 1));
            }

            // The column-1 sum goes to TeishutsuTotalKg and the column-90 sum goes to
            // GaibuTotalKg.
            return new DObjMeisaiUndoRedo.TotalKg() { NetTotalKg = netTotal, TeishutsuTotalKg = textTotal, GaibuTotalKg = presentTotal, TeikaTotalKg = priceTotal, KijunTotalKg = kijunTotal };
        }

        /// <summary>
        /// 最終行の合計欄へ、合計値とラベルをセットします。
        /// </summary>
        /// <param name="totalObj"></param>
        private void dispTotalKgList(DObjMeisaiUndoRedo.TotalKg totalObj)
        {
            // The external-total label is the first caption entry with HANYO_MEISHO_KBN 90; with
            // no such entry it is null, and GaibuTotal is set to null.
            string retsuHanyoNm = CaptionChangeUtility.captionChangeList
                        .Where(i => i.HANYO_MEISHO_KBN == 90)
                        .Select(i => i.HANYO_NM).FirstOrDefault();
            
            // Default net label, replaced below by the display name of the first BukenSeteiDetail
            // entry whose MOTO_TEI_KBN is 0, when one exists.
            string netTotalLabel = Resource.Display.TXT_COSTESTIMATE;

            if (BukenSeteiDetail.Any())
            {
                var _netDetail = BukenSeteiDetail.FirstOrDefault(x => x.MOTO_TEI_KBN == 0);
                if (_netDetail != null)
                {
                    netTotalLabel = _netDetail.HYOJIYO_RETSU_MEISHO;
                }
            }

            // 正味計
            NetTotal = netTotalLabel;
            // Each total is formatted with totalFormat, and its colour is chosen from the same
            // value right after.
            NetTotalKg = string.Format(totalFormat, totalObj.NetTotalKg);

            // A null total is treated as 0 and shown in black; only a negative total uses
            // minusColor.
            NetTotalColor = (totalObj.NetTotalKg ?? 0) >= 0
                ? new SolidColorBrush(Colors.Black)
                : minusColor;

            // 提出計
            TeishutsuTotal = Resource.Display.TXT_PRESENTATION;
            TeishutsuTotalKg = string.Format(totalFormat, totalObj.TeishutsuTotalKg);

            TeishutsuTotalColor = (totalObj.TeishutsuTotalKg ?? 0) >= 0
                ? new SolidColorBrush(Colors.Black)
                : minusColor;

            // 外部計
            GaibuTotal = retsuHanyoNm;
            GaibuTotalKg = string.Format(totalFormat, totalObj.GaibuTotalKg);

            GaibuTotalColor = (totalObj.GaibuTotalKg ?? 0) >= 0
                ? new SolidColorBrush(Colors.Black)
                : minusColor;

            // 基準計
            KijunTotal = Resource.Display.TXT_KIJUN_KG;
            KijunTotalKg = string.Format(totalFormat, totalObj.KijunTotalKg);

            KijunTotalColor = (totalObj.KijunTotalKg ?? 0) >= 0
                ? new SolidColorBrush(Colors.Black)
                : minusColor;

            // 定価計
            TeikaTotal = Resource.Display.TXT_TEIKA_KG_KG;
            TeikaTotalKg = string.Format(totalFormat, totalObj.TeikaTotalKg);

            TeikaTotalColor = (totalObj.TeikaTotalKg ?? 0) >= 0
                ? new SolidColorBrush(Colors.Black)
                : minusColor;
            

            return;
        }

        #endregion


        #region 明細番号採番

        /// <summary>
        /// 対象の行の明細番号または部材ＳＥＴ番号をlong型で返却する。
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        long getSpreadMeisaiNo(int rowIdx)
        {
            // Returns 0 for a negative row index or when both cells are empty. The detail-number
            // column wins over the set-number column, and Int64.Parse throws if the cell text is
            // not an integer.
            var result = 0L;
            if (rowIdx >= 0)
            {
                if (spreadMeisho.Cells[rowIdx, retsuMeisaiNo.Index].Value != null)
                    result = Int64.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiNo.Index].Value.ToString());
                else if (spreadMeisho.Cells[rowIdx, retsuBukenNo.Index].Value != null)
                    result = Int64.Parse(spreadMeisho.Cells[rowIdx, retsuBukenNo.Index].Value.ToString());
            }

            return result;
        }

        #endregion


        public void Redo()
        {
            // セルが編集状態ならを「解除」します
            spread.EditCommands.CancelCellEdit.CanExecute(null);
            spread.EditCommands.CancelRowEdit.CanExecute(null);

            // Takes the next redo state from mitUndoRedo and restores it before focus is set, so
            // the row count checked below is the restored one.
            var currentUndoRedo = mitUndoRedo.RedoPop<DObjMitsumoriUndoRedo>();

            restoreData(currentUndoRedo);

            // フォーカス設定
            var toKijunIdx = 0;
            // Focus goes to the saved row in the first visible column; if no column is visible,
            // column 0 is used.
            var focusRowIdx = currentUndoRedo.lastRowIdx;
            foreach (var column in spread.Columns)
            {
                if (column.IsVisible) { toKijunIdx = column.Index; break; }
            }

            // Clamps the saved row to the last existing row. For example, lastRowIdx 10 with 8
            // rows gives 7. With 0 rows it ends at -1 and no cell is focused.
            while (focusRowIdx >= spread.RowCount) { focusRowIdx--; }
            if (focusRowIdx >= 0)
            {
                spread.ActiveCellPosition = new CellPosition(focusRowIdx, toKijunIdx);
                spread.ShowCell(focusRowIdx, toKijunIdx, VerticalPosition.Nearest, HorizontalPosition.Left);
            }

            // 見積書部位単位のみなし保証注記開のフォントのBoldを更新
            Win.setTaniBikoHeaderFontWeight();
        }

        /// <summary>
        /// Pushes the starting state only when the undo list is empty, so repeated calls add no
        /// second baseline.
        /// </summary>
        public void InitUndo()
        {
            if (mitUndoRedo.UndoList.Count == 0)
            {
                PushUndo(true);
            }
        }

        #region PaneToolWindow_Loadedイベント
        /// <summary>
        /// 明細タブのフォーカスイベント－
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaneToolWindow_Loaded(object sender, PaneToolWindowEventArgs e)
        {
            // Runs when a pane is undocked into a floating tool window. It marks the panel as
            // floating and subscribes to the window's own Loaded and Unloaded events, so
            // IsFloatingFlg follows the window afterwards.
            e.Window.UseOSNonClientArea = false;
            PaneToolWindow = e.Window;
            IsFloatingFlg = true;
            PaneToolWindow.Loaded += PaneToolWindow_Loaded;
            PaneToolWindow.Unloaded += PaneToolWindow_Unloaded;
        }
        /// <summary>
        /// 明細タブのフォーカスイベント－
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaneToolWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Overload for the window's routed Loaded event, not the pane event above.
            IsFloatingFlg = true;
        }

        /// <summary>
        /// 明細タブのフォーカスイベント－
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaneToolWindow_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The floating window has left the visual tree, so the panel is no longer floating.
            IsFloatingFlg = false;
        }

        #endregion

        #region Excel取込み

        /// <summary>
        /// セルの選択範囲（ rows, columns）を取得し、SpreadIndex 型を返却する。
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        public E010_MitsumoriDataControl.SpreadIndex GetSpreadIndex(KSpreadGrid kSpread, CellRange range)
        {
            // Starts from the range as given; a plain cell range keeps these values, because the
            // switch has no case for it.
            E010_MitsumoriDataControl.SpreadIndex result = new E010_MitsumoriDataControl.SpreadIndex();
            result.RowIndex = range.Row;
            result.RowCount = range.RowCount;
            result.ColumnIndex = range.Column;
            result.ColumnCount = range.ColumnCount;

            switch (range.RangeType)
            {
                // A whole-row selection spans every column. For example, rows 3 to 5 give RowIndex
                // 3, RowCount 3, ColumnIndex 0 and ColumnCount equal to the column count.
                case CellRangeType.Row:
                    result.ColumnIndex = 0;
                    result.ColumnCount = kSpread.Columns.Count;
                    break;
                case CellRangeType.Column:
                    result.RowIndex = 0;
                    result.RowCount = kSpread.Rows.Count;
                    break;
                // A whole-sheet selection covers every row and column.
                case CellRangeType.Sheet:
                    result.RowIndex = 0;
                    result.RowCount = kSpread.Rows.Count;
                    result.ColumnIndex = 0;
                    result.ColumnCount = kSpread.Columns.Count;
                    break;
            }

            return result;
        }

        /// <summary>
        /// spreadの選択範囲に対する内訳を一覧で返す
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="withNewRow"></param>
        /// <returns></returns>
        private IEnumerable<VmUchiwakeView> getUchiwakeViewInRange(KSpreadGrid kSpread, bool withNewRow)
        {
            // Only the row span of each selected range is passed to DataControl, so the selected
            // columns do not affect the result. Objects come back in first-seen order across
            // ranges, and duplicates from overlapping ranges are dropped using the type's Equals.
            List<VmUchiwakeView> uchiwakeViewList = new List<VmUchiwakeView>();

            // 選択されていない場合
            if (kSpread.SelectedRanges.Count == 0) return uchiwakeViewList;

            foreach (CellRange item in kSpread.SelectedRanges)
            {
                // 選択範囲の行列のインデックスを特定
                E010_MitsumoriDataControl.SpreadIndex spreadIndex = GetSpreadIndex(kSpread, item);

                // サービスで内訳のリストを商品表示順でとってくる
                IEnumerable<VmUchiwakeView> kenmeiList = DataControl.GetUchiwakeViewByRange(spreadIndex.RowIndex, spreadIndex.RowCount, withNewRow);

                foreach (VmUchiwakeView uchiwakeView in kenmeiList)
                {
                    if (!uchiwakeViewList.Contains(uchiwakeView))
                    {
                        uchiwakeViewList.Add(uchiwakeView);
                    }
                }
            }

            return uchiwakeViewList;
        }

        /// <summary>
        /// spreadの選択範囲に対する明細を一覧で返す
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="withNewRow"></param>
        /// <returns></returns>
        private IEnumerable<VmMeisaiView> getMeisaiViewInRange(KSpreadGrid kSpread, bool withNewRow)
        {
            // Same process as the breakdown version above, but DataControl.GetMeisaiViewByRange
            // returns detail view objects.
            List<VmMeisaiView> meisaiViewList = new List<VmMeisaiView>();

            // 選択されていない場合
            if (kSpread.SelectedRanges.Count == 0) return meisaiViewList;

            foreach (CellRange item in kSpread.SelectedRanges)
            {
                // 選択範囲の行列のインデックスを特定
                E010_MitsumoriDataControl.SpreadIndex spreadIndex = GetSpreadIndex(kSpread, item);

                // サービスで明細のリストを商品表示順でとってくる
                IEnumerable<VmMeisaiView> meisaiList = DataControl.GetMeisaiViewByRange(spreadIndex.RowIndex, spreadIndex.RowCount, withNewRow);

                foreach (VmMeisaiView meisaiView in meisaiList)
                {
                    if (!meisaiViewList.Contains(meisaiView))
                    {
                        meisaiViewList.Add(meisaiView);
                    }
                }
            }

            return meisaiViewList;
        }
        #endregion

        #region 消去のコンボボックスの選択リスト作成

        /// <summary>
        /// Any DataKbn other than UCHIWAKE or MEISAI returns an empty list. The selection helpers
        /// are called with withNewRow true.
        /// </summary>
        private IEnumerable<VmCheckObject> makeEliminateList()
        {
            var checkList = new List<VmCheckObject>();
            VmCheckObject checkObj = null;
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    IEnumerable<VmUchiwakeView> uchiwakeViewList = getUchiwakeViewInRange(spread, true);

                    foreach (var item in BukenInitData.HanyoNameList)
                    {
                        checkObj = new VmCheckObject();
                        checkObj.Name = item.HANYO_NM;
                        checkObj.Kbn = item.HANYO_MEISHO_KBN;
                        // Each item starts enabled only when editing is allowed; a mixed selection
                        // below turns it off regardless.
                        checkObj.IsEnabled = CanEdit;

                        // 表示件数を返す
                        int trueCount = uchiwakeViewList.Where(A => A.UchiwakeDetail[item.HANYO_MEISHO_KBN.Value].HAIJO_FLG == true).Count();
                        int falseCount = uchiwakeViewList.Where(A => A.UchiwakeDetail[item.HANYO_MEISHO_KBN.Value].HAIJO_FLG == false).Count();

                        // All excluded gives checked, none excluded gives unchecked, and a mix
                        // gives unchecked and disabled. For example, flags true, false, true give
                        // counts 2 and 1, so the item is disabled. With no rows selected both
                        // counts are 0, which matches the count of 0, so the item is checked.
                        if (trueCount == uchiwakeViewList.Count())
                        {
                            checkObj.IsChecked = true;
                        }
                        else if (falseCount == uchiwakeViewList.Count())
                        {
                            checkObj.IsChecked = false;
                        }
                        else
                        {
                            checkObj.IsChecked = false;
                            checkObj.IsEnabled = false;
                        }


                        checkList.Add(checkObj);
                    }

                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    IEnumerable<VmMeisaiView> meisaiViewList = getMeisaiViewInRange(spread, true);

                    foreach (var item in BukenInitData.HanyoNameList)
                    {
                        checkObj = new VmCheckObject();
                        checkObj.Name = item.HANYO_NM;
                        checkObj.Kbn = item.HANYO_MEISHO_KBN;
                        checkObj.IsEnabled = CanEdit;

                        // 表示件数を返す
                        int trueCount = meisaiViewList.Where(A => A.MeisaiDetail[item.HANYO_MEISHO_KBN.Value].HAIJO_FLG == true).Count();
                        int falseCount = meisaiViewList.Where(A => A.MeisaiDetail[item.HANYO_MEISHO_KBN.Value].HAIJO_FLG == false).Count();

                        // Same three-way rule as the breakdown branch, here applied to the detail
                        // rows' MeisaiDetail flags.
                        if (trueCount == meisaiViewList.Count())
                        {
                            checkObj.IsChecked = true;
                        }
                        else if (falseCount == meisaiViewList.Count())
                        {
                            checkObj.IsChecked = false;
                        }
                        else
                        {
                            checkObj.IsChecked = false;
                            checkObj.IsEnabled = false;
                        }

                        checkList.Add(checkObj);
                    }

                    break;
            }

            return checkList;
        }
        #endregion

    }
}
