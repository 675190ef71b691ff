/*
 * Sets up the estimate grid's behaviour: the enable states and labels of the right-click menu,
 * file drops onto the grid, the width of the print unit-price grid, and the fonts, colours and
 * alignment of its cells. refreshContextMenuAbility reads the current selection and the row
 * commands and writes flags into ViewModel for the menu bindings. spread_Drop accepts a drop only
 * while editing is allowed. For breakdown data it processes the dropped files off the UI thread,
 * then regroups the rows not marked for deletion. setSpreadStyle branches on DataKbn; the
 * breakdown path first walks every grid row, then each main row, styling cells found through
 * column-name keys like those the helper methods at the end filter on.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using CM = SYMETEC_COMMON_LIB.Utility.CommonUtility;
using DO = K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using MC = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using System.Threading.Tasks;
using System.ComponentModel;
using K_ESCOMPASS_CLIENT.Resource;
using System.Runtime.CompilerServices;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Checked by spread_Drop, where a true value makes the grid refuse drops and only reset
        /// its filters.
        /// </summary>
        public bool IsGaibuEdit;

        private bool isUpdatingHyojiTanka { get; set; }

        #region　コンテキストメニュー

        /// <summary>
        /// 右クリックメニュー
        /// </summary>
        private void refreshContextMenuAbility()
        {
            // Rebuilt on every refresh so the enabled flags reflect the current data rather than
            // the state when the menu was last shown.
            ViewModel.EliminateList = makeEliminateList();

            // The selective-eliminate entry is enabled only when at least one item is enabled; an
            // empty list disables it.
            if (ViewModel.EliminateList.Where(A => A.IsEnabled == true).Count() == 0)
            {
                ViewModel.IsSelectEliminateEnabled = false;
            }
            else
            {
                ViewModel.IsSelectEliminateEnabled = true;
            }

            //選択範囲がない場合はRange==null
            var selectRange = spread.SelectedRanges.FirstOrDefault();
            // A whole-row or whole-column selection shows the submenu instead of the button. A
            // cell range, or no selection at all, shows the button.
            if (selectRange != null)
            {
                if (selectRange.RangeType == CellRangeType.Row || selectRange.RangeType == CellRangeType.Col)
                {
                    ViewModel.ContextMenuButtonAbility = false;
                    ViewModel.ContextMenuSubMenuAbility = true;
                }
                else
                {
                    ViewModel.ContextMenuButtonAbility = true;
                    ViewModel.ContextMenuSubMenuAbility = false;
                }
            }
            else
            {
                ViewModel.ContextMenuButtonAbility = true;
                ViewModel.ContextMenuSubMenuAbility = false;
            }

            // The paste entry's label becomes the paste-and-insert-row text only when the window
            // reports that a row can be pasted.
            if (Win.CanPasteRow())
            {
                ViewModel.BtnPasteOrInsRow = Display.BTN_PASTE_INS_ROW;
            }
            else
            {
                ViewModel.BtnPasteOrInsRow = Display.BTN_PASTE;
            }

            if (!CanEliminate())
            {
                ViewModel.ContextMenuEliminateAbility = false;
            }
            else
            {
                ViewModel.ContextMenuEliminateAbility = true;
            }

            // The pattern match yields false when the command is not an E010_010_RowControl, so an
            // unexpected command type disables the entry instead of throwing.
            ViewModel.ContextMenuMeisaiRowAddAbility = ViewModel.CmdAddRow is E010_010_RowControl addRow && addRow.CanExecuteOnCommon();
            // Deletion ability is tested in AUTO mode, the same check the context-menu delete
            // relies on.
            ViewModel.ContextMenuRowDelAbility = ViewModel.CmdDelRow is E010_010_RowControl delRow && delRow.CanExecute(MC.ROW_DELETE_MODE.AUTO);
        }

        /// <summary>
        /// 消去項目一覧で選択できる項目は排他的にチェックボックス制御する
        /// 排他：金額（内訳）、歩掛（総日数・単価）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Eliminate_CheckedChanged(object sender, RoutedEventArgs e)
        {
            MenuItem cb = sender as MenuItem;

            // Only items bound to a VmCheckObject take part in the exclusive check handling; other
            // menu items are ignored.
            if(cb.DataContext is VmCheckObject)
            {
                VmCheckObject eliminateItem = cb.DataContext as VmCheckObject;

                SetEliminateSeparate(eliminateItem);
            }
        }
        #endregion

        #region D&D

        /// <summary>
        /// ドロップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void spread_Drop(object sender, DragEventArgs e)
        {
            // A drop is processed only while editing, not closing, not in external edit and not
            // re-setting. In every other case the grid filters are reset and nothing is imported.
            // Editing is flagged before the work starts.
            if (ViewModel.IsEdit && !ViewModel.IsClosing && !IsGaibuEdit && ViewModel.ReSetting == false)
            {
                ViewModel.Editing = true;
            }
            else
            {
                spread.ResetAllFilters();
                return;
            }

            try
            {
                // The loading indicator starts inside try so the finally block ends it even when
                // processing throws.
                KLoading.GetInstance().LoadingStart();

                if (DataKbn == MC.DATA_KBN.UCHIWAKE)
                {
                    // Only breakdown data accepts files: the dropped paths go to ProcessDrop on a
                    // thread pool thread, and a non-null result is opened through the application.
                    var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    var clp = await Task.Run(() => DataControl.ProcessDrop(files));
                    if (clp != null)
                    {
                        ((App)System.Windows.Application.Current).OpenCollection(clp);
                    }
                }
                // Runs for both data kinds. It clears old messages before the group numbers are
                // recomputed below.
                Win.KMessageDisplayPanel.Clear();

                // Group numbers are assigned only to rows not marked for deletion, then reset.
                // After that CSV export and the paste command are refreshed to match the new rows.
                DataControl.SetItemsGroupNo(ViewModel.SelectMitsumoriData.Where(A => !A.IsDelTarget()).ToArray());
                DataControl.ResetGroupNo();

                ViewModel.CanExportCsv = true;
                Win.RefreshPasteOrIsnRowCommand();
            }
            catch (Exception ex)
            {
                // Because the handler is async void, errors are shown in the message panel instead
                // of propagating.
                Win.KMessageDisplayPanel.SetError(ex.Message);
            }
            finally
            {
                KLoading.GetInstance().LoadingEnd();
            }
        }
        #endregion

        #region 単価SP表示

        /// <summary>
        /// 印刷用単価スプレッドサイズ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyojiTanka_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.WidthChanged)
            {
                Size s = e.NewSize;

                // 85 units are left for the other columns and column 1 takes the rest, e.g. a new
                // width of 300 gives column 1 a width of 215; widths of 85 or less leave it
                // unchanged.
                if (s.Width > 85)
                {
                    tankaSpread.Columns[1].Width = e.NewSize.Width - 85;
                }
            }
        }

        #endregion

        #region スプレッドスタイル
        /// <summary>
        /// SPREADスタイル設定
        /// </summary>
        private void setSpreadStyle()
        {
            var sp = spread;

            // DataKbn values other than these two leave the grid unstyled.
            switch (DataKbn)
            {
                case MC.DATA_KBN.UCHIWAKE:
                    setSpreadStyleUchiwake();
                    // After the breakdown styling, the grid is locked against external editing
                    // only when external edit mode is off.
                    if (this.Win.MitViewModel.IsGaibuEdit == true)
                    {
                        this.spreadGaibuEditLock(false);
                    }
                    else
                    {
                        this.spreadGaibuEditLock(true);
                    }
                    break;

                case MC.DATA_KBN.MEISAI:
                    // The detail grid is styled over all its rows, with null for the second
                    // argument.
                    setSpreadStyleMeisai(sp.Rows, null);
                    break;
            }
        }

        /// <summary>
        /// 内訳のSPREADスタイル設定
        /// </summary>
        private void setSpreadStyleUchiwake()
        {
            var sp = spread;

            //全体行数のセル処理する前にロック
            //1行ずつロックするとロック実行毎に行ヘッダが再配置してしまい、表示が乱れて重くなる。

            // ロック列と共計列は別で対応
            var lockCol = getLockColForKei(sp);
            // A single pass over every row adjusts height when AutoAdjust is on. It applies row
            // settings only when the grid is unlocked, not read-only and IsHaitaOn is true,
            // reusing the lock columns computed once above.
            foreach (var x in sp.Rows)
            {
                if (ViewModel.AutoAdjust == true)
                {
                    RowHeightAdjust(x.Index);
                }

                if (!sp.Locked && !IsReadOnly && IsHaitaOn)
                {
                    settingRow(x.Index, lockCol);
                }
            }

            IEnumerable<Column> targetKingakuCol, targetKeisanCol;
            string keyKingaku = "UdtIOUchiwakeDetail__UCHIWAKE_KG__";
            //スプレッドの金額列を処理

            if (Properties.Settings.Default.ALIGN_KINGAKU)//金額
            {
                // Amount columns are realigned only when the ALIGN_KINGAKU setting is on;
                // otherwise the empty list makes the alignment loop below do nothing.
                targetKingakuCol = sp.Columns.Where(A => A.Name.StartsWith(keyKingaku)).ToList();
            }
            else
            {
                targetKingakuCol = new List<Column>();
            }

            //数量、単価
            string keyKeisan1 = "UdtIOUchiwakeDetail__UCHIWAKE_SU__"; //数量のみ
            // Quantity and unit-price columns are gathered together so one loop can set their
            // weight and colour.
            string keyKeisan2 = "UdtIOUchiwakeDetail__UCHIWAKE_TN__"; //単価のみ

            //or条件
            targetKeisanCol = sp.Columns.Where(A => A.Name.StartsWith(keyKeisan1) || A.Name.StartsWith(keyKeisan2)).ToList();

            UdtIOUchiwakeDetail uchwkDetail = null;
            //判定の為のCell
            Cell c = null;
            DObjMitsumoriColumnHeader colheadInfo = null;

            FontWeight weiht = FontWeights.Normal;
            Brush brush = null;

            // Each entry pairs a grid row index (Key) with that main row's data (Value).
            foreach (var mainRow in DataControl.GetUchiwakeMainRowWithNo(true))
            {
                foreach (var x in targetKingakuCol)
                {
                    colheadInfo = MC.GetColumnHeaderInfo(x.Name);

                    // The column header's MototeiKbn picks which breakdown detail of the main row
                    // feeds this column.
                    uchwkDetail = mainRow.Value.UchiwakeDetail[colheadInfo.MototeiKbn.Value];

                    c = sp.Rows[mainRow.Key].Cells[x.Index];

                    //金額に応じてセルの配置を設定する
                    setKingakuCellAlignMain(c, uchwkDetail.UCHIWAKE_KG);

                    //上には1段目のセルの他に大工事の2段目ビューのセルも更新
                    if (this.ViewModel.ViewType == 3 && this.UpperMototeiKbn != null)
                    {
                        // In view type 3 with an upper level set, the row just above the main row
                        // (Key - 1) shows the upper level's detail and is aligned the same way.
                        uchwkDetail = mainRow.Value.UchiwakeDetail[this.UpperMototeiKbn.Value];

                        c = sp.Rows[mainRow.Key - 1].Cells[x.Index];

                        setKingakuCellAlignMain(c, uchwkDetail.UCHIWAKE_KG);
                    }
                }

                #region 数量の文字色

                foreach (var x in targetKeisanCol)
                {
                    colheadInfo = MC.GetColumnHeaderInfo(x.Name);

                    // A missing detail dictionary or key stops the column loop for this main row,
                    // so the remaining quantity and unit-price columns keep their current style.
                    if (mainRow.Value.UchiwakeDetail == null ||
                        !mainRow.Value.UchiwakeDetail.ContainsKey(colheadInfo.MototeiKbn.Value))
                    {
                        //内訳詳細がない場合は処理しない
                        break;
                    }

                    uchwkDetail = mainRow.Value.UchiwakeDetail[colheadInfo.MototeiKbn.Value];

                    // Reset for each column so a previous column's bold font or colour does not
                    // carry over; any other item name ends with normal weight and a null
                    // foreground.
                    weiht = FontWeights.Normal;
                    brush = null;

                    switch (colheadInfo.ItemName)
                    {
                        case "UCHIWAKE_SU":
                            // Quantity is bold when UCHIWAKE_SU_UCHI_KBN is 2, unit price when
                            // UCHIWAKE_KIN_UCHI_KBN is 5; both colours come from the numeric
                            // value.
                            if (uchwkDetail.UCHIWAKE_SU_UCHI_KBN == 2)
                            {
                                //数が内歩の場合は太字
                                weiht = FontWeights.Bold;
                            }
                            //数値に応じた文字色を設定
                            brush = getNumberForeColor(uchwkDetail.UCHIWAKE_SU);
                            break;

                        case "UCHIWAKE_TN":
                            if (uchwkDetail.UCHIWAKE_KIN_UCHI_KBN == 5)
                            {
                                //金額が内歩の場合は太字
                                weiht = FontWeights.Bold;
                            }
                            //数値に応じた文字色を設定
                            brush = getNumberForeColor(uchwkDetail.UCHIWAKE_TN);
                            break;

                        default:
                            break;
                    }

                    c = sp.Rows[mainRow.Key].Cells[x.Index];
                    c.FontWeight = weiht;
                    c.Foreground = brush;


                    //ビューが大工事ならば
                    if (this.ViewModel.ViewType == 3 && this.UpperMototeiKbn != null)
                    {
                        // The row above receives the same weight and colour rules, fed from the
                        // upper level's detail.
                        uchwkDetail = mainRow.Value.UchiwakeDetail[this.UpperMototeiKbn.Value];

                        weiht = FontWeights.Normal;
                        brush = null;

                        switch (colheadInfo.ItemName)
                        {
                            case "UCHIWAKE_SU":
                                if (uchwkDetail.UCHIWAKE_SU_UCHI_KBN == 2)
                                {
                                    //数が内歩の場合は太字
                                    weiht = FontWeights.Bold;
                                }
                                brush = getNumberForeColor(uchwkDetail.UCHIWAKE_SU);
                                break;

                            case "UCHIWAKE_TN":
                                if (uchwkDetail.UCHIWAKE_KIN_UCHI_KBN == 5)
                                {
                                    //金額が内歩の場合は太字
                                    weiht = FontWeights.Bold;
                                }
                                brush = getNumberForeColor(uchwkDetail.UCHIWAKE_TN);
                                break;
                            default:
                                break;
                        }

                        c = sp.Rows[mainRow.Key - 1].Cells[x.Index];
                        c.FontWeight = weiht;
                        c.Foreground = brush;
                    }
                }
                #endregion

                //足場のみ行の小工事行の背景色設定
                if (ViewModel.AutoAdjust == true)
                {
                    // The background colour comes from the main row's data, and a per-MototeiKbn
                    // brush map is built from it.
                    int color = getUchiwakeMainRowColor(mainRow.Value);

                    Brush backBrush = new SolidColorBrush(CM.Int2Color(color));
                    Dictionary<int?, Brush> dicMototeiBrush = makeDicMototeiBrush(mainRow.Value, backBrush);

                    // Rows of UchiwakeView are keyed by position. Those sharing this main row's
                    // KanriNo are styled together, in order of that position.
                    var groupMainRows = UchiwakeView.Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n);

                    var sameGroup = groupMainRows.Where(A => A.Value.KanriNo == mainRow.Value.KanriNo).OrderBy(A => A.Key).ToList();

                    setSpreadStyleByRowList(sameGroup, (SolidColorBrush)backBrush, dicMototeiBrush);

                }

                // With the SAGAKU option code, formulas are set for each main row, but only in
                // view type 3.
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.SAGAKU)
                {
                    //実行する
                    if (ViewModel.ViewType == 3)
                    {
                        setSagakuFormura(sp, mainRow.Key);
                    }

                }
            }
        }

        #endregion

        #region KSpreadGridを作成する
        /// <summary>
        /// 品名・備考列のColumnオブジェクト配列を取得する
        /// </summary>
        /// <returns></returns>
        private IEnumerable<Column> getColListNameAndBiko()
        {
            var sp = spread;
            IEnumerable<Column> colsInfo = null;

            //名称、備考、備考②③列
            switch (this.DataKbn)
            {
                case MC.DATA_KBN.UCHIWAKE:
                    // Name and remark keys match anywhere in the column name, comment keys only at
                    // its end; a DataKbn outside these two returns null.
                    colsInfo = sp.Columns.Where(A => 
                        A.Name.Contains(MC.KEY_UCHIWAKE_NAME) || 
                        A.Name.Contains(MC.KEY_UCHIWAKE_BIKO) ||
                        A.Name.EndsWith(MC.KEY_UCHIWAKE_COMMENT) ||
                        A.Name.EndsWith(MC.KEY_UCHIWAKE_COMMENT_2) ||
                        A.Name.Contains(MC.KEY_UCHIWAKE_DALRIVO_BIKO)//科目用の備考列
                        ).ToArray();
                    break;

                case MC.DATA_KBN.MEISAI:
                    colsInfo = sp.Columns.Where(A =>
                        A.Name.Contains(MC.KEY_MEISAI_NAME) ||
                        A.Name.Contains(MC.KEY_MEISAI_BIKO) ||
                        A.Name.EndsWith(MC.KEY_MEISAI_COMMENT) ||
                        A.Name.EndsWith(MC.KEY_MEISAI_COMMENT_2) ||
                        A.Name.Contains(MC.KEY_MEISAI_DALRIVO_BIKO)//科目用の備考列
                        ).ToArray();
                    break;
            }

            return colsInfo;
        }

        /// <summary>
        /// 適用列のColumnオブジェクト配列を取得する
        /// </summary>
        /// <returns></returns>
        private IEnumerable<Column> getColListKikaku()
        {
            var sp = spread;

            // Every column whose name contains the tekiyo key is returned, materialised as an
            // array.
            var colsInfo = sp.Columns.Where(A =>
                A.Name.Contains(MC.KEY_TEKIYO_NAME)
                ).ToArray();

            return colsInfo;
        }
        #endregion
    }
}
