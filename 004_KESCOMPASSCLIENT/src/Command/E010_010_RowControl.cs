/*
 * Implements a WPF command that inserts or deletes rows in the spread grid of the window's active
 * estimate panel. The kind, insert or delete, is fixed when the command is built. The command
 * parameter is a ROW_INSERT_KBN for insert or a ROW_DELETE_MODE for delete. CanExecute first
 * applies panel-wide conditions, then checks specific to that kind. Execute starts undo tracking
 * and then runs the insert or delete. Each of those pushes undo state only on the path that
 * completes; dialog cancels and guard returns leave before PushUndo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 明細一覧の追加、挿入、削除イベント
    /// </summary>
    public class E010_010_RowControl : ICommand
    {
        /// <summary>
        /// Window whose ActivePanel every check and action reads; the panel can change between
        /// calls, so nothing from it is cached.
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }
        /// <summary>
        /// Chosen at construction; only INSERT and DELETE lead to any action or to CanExecute
        /// returning true.
        /// </summary>
        public E010_MitsumoriCommon.ROW_CONTROL_KBN ControlKbn { get; set; }

        public E010_010_RowControl(E010_010_InputMitsumori win, E010_MitsumoriCommon.ROW_CONTROL_KBN kbn)
        {
            Win = win;
            ControlKbn = kbn;
        }

        /// <summary>
        /// Hooking RequerySuggested makes WPF re-run CanExecute on its own whenever it re-queries
        /// commands, for example after input or focus changes, so no code raises this event.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// The null check must come first because CanExecuteOnCommon and the per-kind checks
        /// dereference ActivePanel without testing it.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null)
            {
                return false;
            }

            if (!CanExecuteOnCommon())
            {
                return false;
            }

            switch (ControlKbn)
            {
                case E010_MitsumoriCommon.ROW_CONTROL_KBN.INSERT:
                    return canExecOnInsert(parameter);
                case E010_MitsumoriCommon.ROW_CONTROL_KBN.DELETE:
                    return canExecOnDelete(parameter);
                default: return true;
            }
        }

        /// <summary>
        /// 共通実行条件
        /// </summary>
        public bool CanExecuteOnCommon()
        {
            E010_MitsumoriPanel panel = Win.ActivePanel;

            if (!panel.IsEnabled
                || !panel.CanEdit
                || panel.IsTreeChanging)
            {
                return false;
            }

            // 編集不可な行には編集できない
            if (panel.CanNotNewRow)
            {
                return false;
            }

            // 明細表示の場合は、読み込み中は行編集は不可とする
            if (panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && panel.IsAsyncReadProcessing())
            {
                return false;
            }

            // フィルタ・並び替え中は不可
            if (Win.MitViewModel.IsFilter == true || Win.MitViewModel.IsSort == true)
            {
                return false;
            }

            switch (ControlKbn)
            {
                case E010_MitsumoriCommon.ROW_CONTROL_KBN.INSERT:
                    // Only the first selected range is looked at; insert stays disabled when
                    // nothing is selected or the range is neither a whole row nor a cell range.
                    var activeRange = Win.ActivePanel.Spread.SelectedRanges.FirstOrDefault();
                    if (activeRange == null || (activeRange.RangeType != CellRangeType.Row && activeRange.RangeType != CellRangeType.Cell))
                        return false;

                    // 業者別の場合挿入・削除は不可
                    if (Win.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                    {
                        return false;
                    }

                    break;

                case E010_MitsumoriCommon.ROW_CONTROL_KBN.DELETE:
                    // 業者別の場合挿入・削除は不可
                    if (Win.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                    {
                        return false;
                    }

                    break;

                default: return false;
            }

            return true;
        }

        /// <summary>
        /// 挿入可否
        /// </summary>
        /// <param name="parameter"></param>
        private bool canExecOnInsert(object parameter)
        {
            // パラメータが指定されてない場合
            if (parameter == null)
            {
                return false;
            }

            // 付属明細では挿入できない
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                return false;
            }

            // 業者別の場合挿入・削除は不可
            if (Win.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 削除可否
        /// </summary>
        /// <param name="parameter"></param>
        private bool canExecOnDelete(object parameter)
        {
            // パラメータが指定されてない場合
            if (parameter == null)
            {
                return false;
            }

            // Unboxing a parameter that is not a ROW_DELETE_MODE throws InvalidCastException
            // rather than returning false.
            E010_MitsumoriCommon.ROW_DELETE_MODE mode = (E010_MitsumoriCommon.ROW_DELETE_MODE)parameter;

            // 付属明細ではフラグ削除のみ
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                return mode == E010_MitsumoriCommon.ROW_DELETE_MODE.FLAG;
            }
            // 内訳表示の場合は子行か、カーソル行が -Y（黒行）
            else if (Win.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                switch (mode)
                {
                    case E010_MitsumoriCommon.ROW_DELETE_MODE.CHILD:
                    case E010_MitsumoriCommon.ROW_DELETE_MODE.CURRENT:
                    case E010_MitsumoriCommon.ROW_DELETE_MODE.AUTO:
                        break;
                    default:
                        return false;
                }
            }
            // 明細の場合は随意・フラグのみ
            else
            {
                switch (mode)
                {
                    case E010_MitsumoriCommon.ROW_DELETE_MODE.FLAG:
                    case E010_MitsumoriCommon.ROW_DELETE_MODE.AUTO:
                        break;
                    default:
                        return false;
                }
            }
            if (Win.ActivePanel.Spread.ActiveRow == null) return false;

            // The grid row's Tag must be a VmSpreadViewBase; rows without one, and rows whose
            // KanriRowState is "N", cannot be deleted.
            VmSpreadViewBase view = Win.ActivePanel.Spread.ActiveRow.Tag as VmSpreadViewBase;
            if (view == null) return false;

            switch (view.KanriRowState)
            {
                case "N":
                    return false;
            }
            // 業者別の場合挿入・削除は不可
            if (Win.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 行制御実行
        /// </summary>
        public void Execute(object parameter)
        {
            // Undo tracking starts before the parameter is used, even on paths that later return
            // without changing anything.
            Win.ActivePanel.InitUndo();

            switch (ControlKbn)
            {
                case E010_MitsumoriCommon.ROW_CONTROL_KBN.INSERT:
                    // Both casts assume the parameter matches ControlKbn, the same assumption
                    // CanExecute makes; other kinds fall through and do nothing.
                    insertRow((E010_MitsumoriCommon.ROW_INSERT_KBN)parameter);
                    break;
                case E010_MitsumoriCommon.ROW_CONTROL_KBN.DELETE:
                    deleteRow((E010_MitsumoriCommon.ROW_DELETE_MODE)parameter);
                    break;
            }
        }

        /// <summary>
        /// 行挿入
        /// </summary>
        /// <param name="insKbn">挿入区分：通常行・項行・計行</param>
        private void insertRow(E010_MitsumoriCommon.ROW_INSERT_KBN insKbn)
        {
            // Computed before the dialog so it depends only on the insert kind; hanyoMeishoKbn
            // stays null unless a KEI row is being inserted.
            int? zokuseiKbn = getZokuseiKbn(insKbn);
            int? hanyoMeishoKbn = null;

            if (insKbn == E010_MitsumoriCommon.ROW_INSERT_KBN.KEI)
            {
                UdtHanyoNameRet udtHanyo = new UdtHanyoNameRet();
                var hanyoList = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(Win.MitsumoriInitData.HanyoNameList, 1070);

                // The two property names are taken from lambda expressions rather than string
                // literals, so they follow any rename of the UdtHanyoNameRet members.
                string hanyoNm = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM);
                string hanyoMeishoKbnNm = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN);

                E010_020_SelectHanyo selectHanyoWin = new E010_020_SelectHanyo(hanyoList, hanyoNm, hanyoMeishoKbnNm);
                var selectValue = selectHanyoWin.ShowDialog();
                // ShowDialog returns bool?; both false and null count as a cancel, and the method
                // returns before any row is inserted.
                if (selectValue == true)
                {
                    var ret = (UdtHanyoNameRet)selectHanyoWin.SelectedValue;
                    hanyoMeishoKbn = ret.HANYO_MEISHO_KBN;
                }
                else
                {
                    return;
                }
            }

            // スプレッド上で選択している範囲の行・その行数分挿入する
            int startRowInx = Win.ActivePanel.Spread.SelectedRanges[0].Row;
            // Only the first selected range is used. For example, a range starting at row 10 with
            // RowCount 3 asks GetRangeRowCount about rows 10 through 12.
            int srcRowCnt = Win.ActivePanel.Spread.SelectedRanges[0].RowCount;
            // The count passed on is whatever GetRangeRowCount returns for that span, not the raw
            // spread row count.
            int insRowCount = Win.ActivePanel.GetRangeRowCount(startRowInx, startRowInx + srcRowCnt - 1);
            int? rowDivKbn = null;
            if (Win.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                // Inside the UCHIWAKE branch new rows always get DIV_BLACK as their row division
                // value.
                rowDivKbn = (int)E010_MitsumoriCommon.ROW_DIV_KBN.DIV_BLACK;
                // 明細行挿入
                Win.ActivePanel.AddUchiwakeNewRow(startRowInx, insRowCount, zokuseiKbn, rowDivKbn, hanyoMeishoKbn, false);

                // 選択範囲をセット（挿入したレコードが選択されるように）
                this.selectRowRange(startRowInx, insRowCount);

                // カラム自動入力は、MODE5 の場合のみ
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                {
                    // The auto-fill step reads the record at startRowInx again after insertion, so
                    // it works on the first newly inserted row.
                    var uchiwake = Win.ActivePanel.DataControl.GetUchiwakeViewKihon(startRowInx);
                    Win.ActivePanel.addAutoKaragyo_Slide_OP5(uchiwake);
                }
            }
            else
            {
                // Detail rows are inserted with a row division value of 0.
                rowDivKbn = 0;
                // 明細行挿入
                if (hanyoMeishoKbn.HasValue)
                {
                    Win.ActivePanel.AddMeisaiNewRow(startRowInx, insRowCount, zokuseiKbn, rowDivKbn, hanyoMeishoKbn, false, false, false);

                    // 選択範囲をセット（挿入したレコードが選択されるように）
                    this.selectRowRange(startRowInx, insRowCount);
                }
                else
                {
                    Win.ActivePanel.AddMeisaiNewRow(startRowInx, insRowCount, zokuseiKbn, rowDivKbn, hanyoMeishoKbn, false, false, true);

                    // 選択範囲をセット（挿入したレコードが選択されるように）
                    this.selectRowRange(startRowInx, insRowCount);
                }
                // カラム自動入力は、MODE5 の場合のみ
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                {
                    // Same auto-fill as the UCHIWAKE branch, gated by the same option code, with
                    // the extra argument set to false.
                    var meisai = Win.ActivePanel.DataControl.GetMeisaiViewKihon(startRowInx);
                    Win.ActivePanel.addAutoKaragyo_Slide_OP5(meisai, false /* 大行別作業詳細 */);
                }
            }

            // 再表示（再表示しないと行の設定に依ってセルのスタイル変更が反映されない）
            Win.ActivePanel.Spread.RefreshCellValue();

            // Undo state is pushed once, after every row is inserted and the grid has been
            // refreshed.
            Win.ActivePanel.PushUndo(true);
        }

        /// <summary>
        /// 挿入後の選択範囲を設定
        /// </summary>
        /// <param name="rowIdex">挿入開始行</param>
        /// <param name="selectedRowCount">挿入行数</param>
        private void selectRowRange(int rowIdex, int selectedRowCount) {
            // 選択するレコードが０ならば選択しない
            if (selectedRowCount == 0)
            {
                // Zero inserted rows leave the current selection as it is.
                return;
            }

            // 選択範囲取得
            CellRange newRange;
            int selectedSrc;
            // How the inserted rows are located depends on the panel's view type; view types other
            // than M1, M2, S1 and S2 leave the selection unchanged.
            var viewType = Win.ActivePanel.ViewModel.ViewType;
            switch (viewType)
            {
                // 大行（デフォルト）,大行（ワイド）
                case (int)PanelViewModel.VIEW_TYE.M1:
                // One spread row per record here, so the selection keeps its columns and covers
                // rowIdex onward. For example, rowIdex 10 with count 3 selects rows 10 to 12.
                case (int)PanelViewModel.VIEW_TYE.M2:
                    // 選択している行、列の先頭位置
                    newRange = Win.ActivePanel.Spread.SelectedRanges[0];

                    // 行だけ変更して範囲を作成
                    newRange =
                        new CellRange(rowIdex,
                                      newRange.Column,
                                      selectedRowCount,
                                      newRange.ColumnCount);

                    // 選択する
                    Win.ActivePanel.spread.Select(newRange, SelectionType.OnlySelectedCell);

                    break;

                // 小計階層1,2
                case (int)PanelViewModel.VIEW_TYE.S1:
                // In these views the rowIdex argument is replaced, because the selection is
                // rebuilt around the parent row found from the current selection.
                case (int)PanelViewModel.VIEW_TYE.S2:

                    // 選択している行、列の先頭位置
                    newRange = Win.ActivePanel.Spread.SelectedRanges[0];

                    // 内訳集計（大行集計）どちらかによって処理を分ける
                    if (Win.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) {
                        // 内訳から親を取得して、行インデックス取得
                        VmUchiwakeView uchiwakeView = Win.ActivePanel.DataControl.GetUchiwakeViewUpperByIdx(newRange.Row);
                        // The index comes from the panel's UchiwakeView collection and is then
                        // used as a spread row index.
                        rowIdex = Win.ActivePanel.UchiwakeView.IndexOf(uchiwakeView);

                    } else {

                        // 明細から親を所得して、行インデックス取得
                        VmMeisaiView meisaiView = Win.ActivePanel.DataControl.GetMeisaiViewUpperByIdx(newRange.Row); 
                        // Same lookup as the UCHIWAKE branch, using MeisaiView instead.
                        rowIdex = Win.ActivePanel.MeisaiView.IndexOf(meisaiView); 
                    }

                    // 親行から新規挿入した行分遡ったところから選択する
                    // 親行一つに対して、小計、項目分で行数が２倍になっている
                    newRange = 
                        new CellRange((rowIdex - (2 * selectedRowCount - 1)),
                                      newRange.Column,
                                      selectedRowCount * 2,
                                      newRange.ColumnCount);

                    // 選ぶ
                    Win.ActivePanel.spread.Select(newRange, SelectionType.OnlySelectedCell);

                    break;

                default: 
                    break;

            }
        }

        /// <summary>
        /// 行削除
        /// </summary>
        private void deleteRow(E010_MitsumoriCommon.ROW_DELETE_MODE mode)
        {
            // 業者別の場合挿入・削除は不可
            if (Win.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                // Checked again here, so the method does nothing in this mode even when reached
                // without CanExecute.
                return;
            }

            // On the name grid its selected rows are deleted (deleteTibanRow, with the name grid's
            // own undo entry) and the mode is ignored.
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                // Returning here skips the range normalization, the confirmation dialogs and the
                // PushUndo call at the end of this method.
                Win.ActivePanel.DeleteRowMeisaiAll();
                return;
            }

            // Before any confirmation, the grid selection is widened to whole rows; with nothing
            // selected the delete stops here.
            if (!rowSelectFromRange())
            {
                return;
            }

            // AUTO is resolved according to the data kind, so the switch below and DeleteRowAsync
            // only ever see CHILD, CURRENT or FLAG.
            if (mode == E010_MitsumoriCommon.ROW_DELETE_MODE.AUTO)
            {
                if (Win.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                {
                    mode = E010_MitsumoriCommon.ROW_DELETE_MODE.CHILD;
                }
                else
                {
                    mode = E010_MitsumoriCommon.ROW_DELETE_MODE.FLAG;
                }
            }

            switch (mode)
            {
                case E010_MitsumoriCommon.ROW_DELETE_MODE.CHILD:
                    if (confirmDel(Resource.Message.QE010_004) != MessageBoxResult.OK)
                    {
                        return;
                    }
                    break;

                case E010_MitsumoriCommon.ROW_DELETE_MODE.CURRENT:
                    // The panel must accept a current-row delete before the user is asked; if it
                    // refuses, the method returns silently.
                    if (!Win.ActivePanel.CanDelRowCurrent())
                    {
                        return;
                    }

                    // Same OK/Cancel layout as confirmDel with Cancel as default, but with an
                    // Asterisk icon and its own message.
                    if (MessageBox.Show(Win, Resource.Message.QE010_005,
                            Resource.Display.DLG_DELETE_CHECK, MessageBoxButton.OKCancel,
                            MessageBoxImage.Asterisk, MessageBoxResult.Cancel) != MessageBoxResult.OK)
                    {
                        return;
                    }

                    break;

                case E010_MitsumoriCommon.ROW_DELETE_MODE.FLAG:
                    // 行ヘッダが含まれるかどうか
                    var hasRowHeader = Win.ActivePanel.Spread.SelectedRanges.Where(a => a.RangeType == CellRangeType.Row).Any();
                    // The last range in the selection, not the first, decides whether the rows are
                    // resolved from the active cell range.
                    var currRange = Win.ActivePanel.Spread.SelectedRanges[Win.ActivePanel.Spread.SelectedRanges.Count - 1];
                    IEnumerable<VmMeisaiView> selectedRows;
                    if (hasRowHeader)
                    {
                        selectedRows = Win.ActivePanel.GetSelectedMeisaiView();
                    }
                    else if (currRange.RangeType == CellRangeType.Cell)
                    {
                        selectedRows = Win.ActivePanel.DataControl.GetMMainViewByActiveCellRange(Win.ActivePanel.spread, false);
                    }
                    else
                    {
                        selectedRows = Win.ActivePanel.GetSelectedMeisaiView();
                    }

                    var hasKaiMeisai = false;
                    // The scan stops at the first selected row for which HasKaiMeisai is true, and
                    // that choice picks the stronger warning QE010_023 over QE010_022.
                    foreach (var selectedRow in selectedRows)
                    {
                        if (Win.ActivePanel.MitsumoriCalc.HasKaiMeisai(selectedRow.MeisaiKihon))
                        {
                            hasKaiMeisai = true;
                            break;
                        }
                    }

                    if (hasKaiMeisai)
                    {
                        if (confirmDel(Resource.Message.QE010_023) != MessageBoxResult.OK)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (confirmDel(Resource.Message.QE010_022) != MessageBoxResult.OK)
                        {
                            return;
                        }
                    }

                    break;
            }

            // Called with the resolved mode, and PushUndo runs as soon as the call returns.
            Win.ActivePanel.DeleteRowAsync(mode);
            Win.ActivePanel.PushUndo(true);
        }

        /// <summary>
        /// 挿入区分：通常行・項行・計行から、属性区分を取得
        /// </summary>
        private int? getZokuseiKbn(E010_MitsumoriCommon.ROW_INSERT_KBN zokusei)
        {
            // Both data kinds use the same mapping: COMMENT to KOU, KEI to KEI, and anything else
            // to NORMAL, so the result does not depend on DataKbn.
            if (Win.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                switch (zokusei)
                {
                    case E010_MitsumoriCommon.ROW_INSERT_KBN.COMMENT:
                        return (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KOU;

                    case E010_MitsumoriCommon.ROW_INSERT_KBN.KEI:
                        return (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KEI;

                    default:
                        return (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.NORMAL;
                }
            }
            else
            {
                switch (zokusei)
                {
                    case E010_MitsumoriCommon.ROW_INSERT_KBN.COMMENT:
                        return (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KOU;

                    case E010_MitsumoriCommon.ROW_INSERT_KBN.KEI:
                        return (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KEI;

                    default:
                        return (int)E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.NORMAL;
                }
            }
        }

        /// <summary>
        /// 削除確認ダイアログを表示
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private MessageBoxResult confirmDel(string msg)
        {
            // Cancel is the default button, and closing the box also returns Cancel, so callers go
            // ahead only on an explicit OK.
            return MessageBox.Show(Win, msg,
                            Resource.Display.DLG_DELETE_CHECK, MessageBoxButton.OKCancel,
                            MessageBoxImage.Question, MessageBoxResult.Cancel);
        }

        /// <summary>
        /// SpreadのRangeから対象の行を選択する
        /// </summary>
        /// <returns></returns>
        private bool rowSelectFromRange()
        {
            E010_MitsumoriPanel panel = Win.ActivePanel;
            KSpreadGrid spread = panel.Spread;
            // This is the only false result; a non-empty selection always returns true after it is
            // reselected.
            if (spread.SelectedRanges == null || spread.SelectedRanges.Count == 0)
            {
                return false;
            }

            List<CellRange> ranges = new List<CellRange>();

            foreach (CellRange range in spread.SelectedRanges)
            {
                // Each range is converted by GetSpreadIndex into a row index and row count; the
                // new range keeps only those and sets its column and column count to -1.
                var spreadIndex = panel.DataControl.GetSpreadIndex(spread, range);
                var noData = new CellRange(spreadIndex.RowIndex, -1, spreadIndex.RowCount, -1);

                ranges.Add(noData);
            }


            // The first range replaces the current selection and later ranges are added to it, so
            // a multi-range selection keeps all of its parts.
            for (int i = 0; i < ranges.Count; ++i)
            {
                if (i == 0)
                {
                    spread.Select(ranges[i], SelectionType.OnlySelectedCell);
                }
                else
                {
                    spread.Select(ranges[i], SelectionType.Add);
                }
            }
            return true;
        }
    }
}
