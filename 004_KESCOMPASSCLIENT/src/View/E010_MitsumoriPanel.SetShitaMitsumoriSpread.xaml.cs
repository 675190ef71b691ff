/*
 * Drives the lower estimate grid (shitaSpread) of the estimate panel. The public async entry
 * points pass file import, file provision and comparison output on to other methods of the panel.
 * Selection changes can close and reopen the rounding window, but only under one option code. The
 * begin-edit and edit-ended handlers share the field oldCellValue so that an undo step is pushed
 * only when a value changed. setShitaMitsumoriSpread picks a column layout and a view from
 * SHORI_CODE, DataKbn or the current tree node, binds it as ItemsSource and recomputes totals for
 * the detail layouts, while SetShitaMitsumoriColumnForUchiwake rebuilds the grid's columns from
 * definition and pattern lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using GC_CLIENT_CUSTOM;
using Keyboard = System.Windows.Input.Keyboard;
using Key = System.Windows.Input.Key;
using ModifierKeys = System.Windows.Input.ModifierKeys;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using System.Data;
using DataTable = System.Data.DataTable;
using Microsoft.Win32;
using System.Diagnostics;
using K_ESCOMPASS_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 見積書作成 イベント

        /// <summary>
        /// 見積書ファイル取込イベント
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ShitaMitsumoriFileTorikomiAsync(int? hikakuMototeiKbn)
        {
            // 下見積ファイル取込画面（D080）で取り込む
            return await ReadShitaMitShoruiXmlAsync();
        }

        /// <summary>
        /// 見積書ファイル提供イベント
        /// </summary>
        /// <returns></returns>
        public async Task<bool?> ShitaMitsumoriFileTeikyoAsync()
        {
            // Focus is cleared first so that a control still being edited loses focus before the
            // overwrite save runs.
            Keyboard.ClearFocus();
            // 上書き保存のうえ、下見積ファイル提供画面（H070）で出力する
            return await ExecOverwriteSave();
        }

        /// <summary>
        /// 見積書比較エクスポートイベント
        /// </summary>
        /// <returns></returns>
        public async Task<bool?> ShitaMitsumoriHikakuOutputAsync()
        {
            // 上書き保存のうえ、業者比較表（H080）を出力する
            return await ExecGyoshaHikakuhyo();
        }

        /// <summary>
        /// 行社選　row直し
        /// </summary>
        /// <returns></returns>
        public async Task<bool?> GyoshaTahishoAsync()
        {
            return true;
        }

        /// <summary>
        /// 行社検索　修正前row戻し
        /// </summary>
        /// <returns></returns>
        public async Task<bool?> GyoshaSearchAsync()
        {
            return true;
        }


        #endregion

        #region 見積書(下段) 操作

        /// <summary>
        /// 見積もり下段SpreadGrite SelectionChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void shitaSpread_SelectionChanged(object sender, EventArgs e)
        {
            var sg            = sender as KSpreadGrid;
            var optecode      = ((App) Application.Current).OptionCode;
            // Returns early unless the application's option code equals OPT_FUTOKIRI, so the
            // rounding window logic runs only for that option.
            if (ClientConstant.OPT_CODE.OPT_FUTOKIRI != optecode) { return; }

            // The close is queued on the dispatcher, and any show is queued later inside the check
            // below, so a newly queued show runs after this close.
            Dispatcher.BeginInvoke((Action) (() => { CloseHasuWindow(HasuWindow_Cell); }));
            CheckToShowHasuChoseiWindowShita(sg);
            // While the tree is changing, an edit that this selection change may have started is
            // cancelled.
            if (IsTreeChanging) { sg.EditCommands.CancelCellEdit.Execute(null); }
        }

        //端数丸めウィンドウの表示の判定
        public void CheckToShowHasuChoseiWindowShita(KSpreadGrid kSpread)
        {
            // Accepts three selection shapes: one range, two ranges whose start columns differ by
            // exactly 1, or several ranges that all start at the same column. For example, ranges
            // at columns 4 and 5 pass, but 4 and 6 do not.
            if (kSpread.SelectedRanges.Count == 1
                || (kSpread.SelectedRanges.Count == 2
                    && Math.Abs(kSpread.SelectedRanges[0].Column - kSpread.SelectedRanges[1].Column) == 1)
                || (kSpread.SelectedRanges.Count > 1 && kSpread.SelectedRanges.All(x => x.Column == kSpread.SelectedRanges.First().Column))
            )
            {
                // Each range must also be one column wide, at least one selected column's name
                // must contain KEY_SATEI_KAKE_RT, the screen must be editable, and the active cell
                // must not be locked, counting locking inherited from its row or column.
                if (kSpread.SelectedRanges.All(x => x.ColumnCount == 1)
                    && kSpread.Columns.Any(x => kSpread.SelectedRanges.Select(y => y.Column).Contains(x.Index) && x.Name.Contains(E010_MitsumoriCommon.KEY_SATEI_KAKE_RT))
                    && CanEdit
                    && !kSpread.ActiveCell.InheritedLocked)
                {
                    Dispatcher.BeginInvoke((Action) (() => { HasuWindow_Cell_Show(kSpread); }));
                }
            }
        }

        private void shitaSpread_CellBeginEdit(object sender, SpreadCellBeginEditEventArgs e)
        {
            var kSpread  = (KSpreadGrid)sender;
            int rowIndex = e.CellPosition.Row;
            int colIndex = e.CellPosition.Column;
            var cell     = kSpread.Rows[rowIndex].Cells[colIndex];

            // Keeps the pre-edit value in the shared field oldCellValue, which
            // shitaSpread_CellEditEnded compares with the value after editing.
            oldCellValue = cell.Value;
            return;
        }

        private void shitaSpread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // A cancelled edit pushes no undo step.
            if (e.EditAction == SpreadEditAction.Cancel) { return; }

            var kSpread = (KSpreadGrid)sender;
            int rowIndex = e.CellPosition.Row;
            int colIndex = e.CellPosition.Column;
            var cell = kSpread.Rows[rowIndex].Cells[colIndex];

            var newCellValue = cell.Value;

            // An undo step is recorded only when the value read now differs from the one saved at
            // begin-edit.
            if (oldCellValue != newCellValue)
            {
                PushUndo(true);
            }
        }

        #endregion

        #region 下段見積書 スプレッドの設定

        /// <summary>
        /// 下段見積書スプレッドの設定
        /// </summary>
        private void setShitaMitsumoriSpread()
        {
            // In standard format mode, DataKbn chooses between the breakdown (UCHIWAKE) and detail
            // (MEISAI) layouts; any other value leaves the grid unchanged.
            if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.STANDARD_FORMAT)
            {
                switch (DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        // For UCHIWAKE only the columns and view are set, and no totals are
                        // recomputed, unlike the MEISAI branch.
                        SetShitaMitsumoriColumnForUchiwake();

                        // Makeメソッド内で経費込フラグに従って元データの表示をリプレースする
                        ShitaMitControl.UchiwakeView = ShitaMitControl.MakeUchiwakeView();
                        shitaSpread.ItemsSource = ShitaMitControl.UchiwakeView;
                        break;

                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                        SetShitaMitsumoriColumnForMeisai();

                        // Makeメソッド内で経費込フラグに従って元データの表示をリプレースする
                        ShitaMitControl.MeisaiView = ShitaMitControl.MakeMeisaiView();
                        shitaSpread.ItemsSource = ShitaMitControl.MeisaiView;
                        // Borders between contractors are set after ItemsSource is assigned, so
                        // they apply to the newly bound view.
                        setBorderBetweenGyosha();

                        // 各行の合計値を再計算する
                        ShitaMitControl.SetSateiKingakuTotalAll();
                        // All four total kinds (assessed, contractor, expense-included, requested)
                        // are recomputed on the freshly built detail view.
                        ShitaMitControl.SetGyoshaKingakuTotalAll();
                        ShitaMitControl.SetKeihikomiKingakuTotalAll();
                        ShitaMitControl.SetKiboKingakuTotalAll();

                        // 編集可能なセルにカーソルをセット
                        shitaSpreadInitCarsolPotison();
                        break;

                    default:
                        break;
                }
            }

            // 科目別画面
            if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                // In KAMOKUBETSU mode, a node whose Children is not null gets the summary layout,
                // even when that collection is empty. Only a node with null Children gets the
                // per-account detail layout and its recomputed totals.
                if (KamokuControl.CurrentNode.Children != null)
                {
                    SetShitaMitsumoriColumnForShukei();
                    ShitaMitControl.ShukeiView = ShitaMitControl.MakeShukeiView();
                    shitaSpread.ItemsSource = ShitaMitControl.ShukeiView;
                }
                else
                {
                    SetShitaMitsumoriColumnForKamokubetsuMeisai();
                    ShitaMitControl.KamokuMeisaiView = ShitaMitControl.MakeKamokuMeisaiView();
                    shitaSpread.ItemsSource = ShitaMitControl.KamokuMeisaiView;
                    setBorderBetweenGyosha();

                    // 各行の合計値を再計算する
                    ShitaMitControl.SetKamokubetsuSateiKingakuTotalAll();
                    ShitaMitControl.SetKamokubetsuGyoshaKingakuTotalAll();
                    ShitaMitControl.SetKamokubetsuKeihikomiKingakuTotalAll();
                    ShitaMitControl.SetKamokubetsuKiboKingakuTotalAll();
                    shitaSpreadInitCarsolPotison();
                }
            }
        }

        /// <summary>
        /// 下段見積書：標準書式(内訳一式)のスプレッドの設定を行う
        /// </summary>
        public void SetShitaMitsumoriColumnForUchiwake()
        {
            // Resetting happens in this order: the source is detached before rows and columns are
            // cleared, and frozen columns are set to zero so no freeze from an earlier layout
            // remains.
            var spread = shitaSpread;
            //初期化を行う
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.LayoutMode = LayoutMode.Cell;
            spread.Columns.Clear();
            spread.FrozenColumnCount = 0;
            spread.DefaultHeaderRowHeight = 30;

            var shitaMitsuDefineInfs = ShitaMitControl.GetUchiwakeColumnList();
            // 幅リストを作る
            if (ShitaSpreadWidthUchiwake == null) { makeShitaSpreadWidthsUchiwake(shitaMitsuDefineInfs); }

            // Joins each column definition x with pattern details y, where y's COL_1_ID is
            // UdtIOUchiwakeDetail or UdtIOUchiwakeTekiyo, its COL_2_ID equals x.Name, its COL_3_ID
            // equals HikakuMototeiKbn, and its GAMEN_MODE_KBN is null or 0. It also joins
            // ColumnInf entries z whose Name equals COL_2_ID. Because && binds tighter than ||,
            // each side of the || carries its own full condition. A column is emitted for every
            // matching combination, in definition order and then pattern order.
            var columns = (from x in shitaMitsuDefineInfs
                           from y in ColPatternDetailList
                           from z in ColumnInf.Where(kv => y.COL_2_ID == kv.Value.Name)
                           where (y.GAMEN_MODE_KBN == null || y.GAMEN_MODE_KBN == 0)
                               && (y.COL_1_ID == "UdtIOUchiwakeDetail"
                                   && y.COL_2_ID == x.Name
                                   && y.COL_3_ID == ShitaMitControl.HikakuMototeiKbn
                                   || y.COL_1_ID == "UdtIOUchiwakeTekiyo"
                                   && y.COL_2_ID == x.Name
                                   && y.COL_3_ID == ShitaMitControl.HikakuMototeiKbn)
                           select new
                           {
                               Detail = y,
                               Define = z.Value,
                               PathString = x.Path
                           }).ToList();

            // Adds all the columns at once, so columns[i] and spread.Columns[i] line up by index
            // in the loop below.
            spread.Columns.Add(columns.Count());

            for (int i = 0; i < columns.Count(); i++)
            {
                var column = columns.ElementAt(i);
                spread.Columns[i].Header                   = makeHeaderValue(column.Detail);
                spread.Columns[i].Name                     = E010_MitsumoriCommon.MakeColumnName(column.Detail.COL_1_ID
                                                                                           , column.Detail.COL_2_ID
                                                                                           , column.Detail.COL_3_ID);
                // Each column binds to the property path given by its definition, which is
                // evaluated against the items of the bound view.
                spread.Columns[i].DataField                = new BindingDataField { Binding = new Binding { Path = new PropertyPath(column.PathString) } };
                // The width is looked up by COL_2_ID, the same key that
                // makeShitaSpreadWidthsUchiwake used to build the table.
                spread.Columns[i].Width                    = ShitaSpreadWidthUchiwake[column.Detail.COL_2_ID];
                spread.Columns[i].CellType                 = createShitaMitsumoriCellType(column.Define);
                // Text cells in this layout are limited to a single line.
                if (spread.Columns[i].CellType is TextCellType) { (spread.Columns[i].CellType as TextCellType).Multiline = false; }
                // Every column of the breakdown layout is locked, so no cell in this grid can be
                // edited.
                spread.Columns[i].Locked                   = true;
                spread.Columns[i].HorizontalAlignment      = getCellHorizon(column.Define);
            }
            return;
        }
        #endregion
    }
}
