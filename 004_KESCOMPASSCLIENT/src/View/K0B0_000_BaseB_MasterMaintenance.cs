/*
 * Builds a master-maintenance screen with two grids side by side: a list grid on the left and a
 * detail grid on the right, whose contents follow the selected list row. Focus events record which
 * grid is active, and the shared context menu, the keyboard shortcuts and the delete command all
 * act on that grid only. Edits made in the detail grid set a flag. Moving to another list row
 * while the flag is set asks the user to save, discard or stay, and a save reloads the data.
 * Subclasses supply the column setup, new-row defaults, the filtering of detail rows and the data
 * reset through the abstract members.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.CompilerServices;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;


namespace K_ESCOMPASS_CLIENT.View
{
    public abstract class K0B0_000_BaseB_MasterMaintenance : K000_BaseMasterMaintenance
    {

        public const string UPDATECODE_KARI = "K";
        /// <summary>
        /// Index of the list row whose details are on show, defaulting to 0 until the first
        /// selection change. SelectionChanging compares it with the target row to decide whether to
        /// prompt for unsaved detail edits, and SelectionChanged compares it with the new row to
        /// decide whether to refilter the details.
        /// </summary>
        int editingRow;

        #region Spread嚙糊嚙踝蕭`嚙皚嚙踝蕭嚙箕嚙踝蕭`嚙碼取捕蕭嚙箕嚙踝蕭
        public KSpreadGrid masterSpread
        {
            get;
            set;
        }

        public KSpreadGrid masterSpreadDetail
        {
            get;
            set;
        }

        #region 嚙磕傾嚙緘 嚙賣蟯嚙豎 嚙踝蕭嚙踝蕭嚙箕嚙豎嚙踝蕭嚙賄嚙踝蕭嚙踝蕭レ嚙踝蕭嚙踝蕭嚙衛 嚙踝蕭嚙賞嚙稜嚙踝蕭嚙踝蕭崎嚙軸 嚙踝蕭勦嚙論嚙踝蕭嚙緘嚙踝蕭嚙踵嚙緝菟放蕭
        /// <summary>
        /// Selection last captured by the copy and cut handlers. The single-range Ctrl+X path in
        /// the keyboard handler reads it again to pick the rows being cut.
        /// </summary>
        protected System.Collections.ObjectModel.ReadOnlyCollection<GrapeCity.Windows.SpreadGrid.CellRange> range { get; set; }
        #endregion

        #region 嚙磕傾嚙緘 嚙磕厩嚙磕 嚙踝蕭嚙豎 嚙緩嚙諸嚙調嚙緬嚙磕厩嚙磕 嚙踝蕭嚙踝蕭嚙賞嚙稜嚙踝蕭嚙踝蕭崎嚙軸 嚙踝蕭勦嚙論嚙踝蕭嚙緘嚙踝蕭嚙踵嚙緝菟放蕭
        /// <summary>
        /// True once the detail grid has been changed through Delete, cut or paste. While it is
        /// true, moving to another list row shows the save/discard/cancel prompt. Each outcome of
        /// that prompt except Cancel or a failed save clears it.
        /// </summary>
        protected bool mstDetailUpdateFlg { get; set; }


        #endregion

        #region 嚙磕傾嚙緘 嚙磕 嚙質嚙踝蕭嚙塁嚙箕緘嚙踝蕭嚙踝蕭嚙踝蕭嚙羯嚙複嚙調嚙件嚙踝蕭嚙碼嚙塁嚙磕傾嚙緯嚙英嚙踝蕭嚙踝蕭嚙盤嚙羯嚙線嚙誼嚙踝蕭嚙踐嚙緘嚙緻菟放蕭 

        /// <summary>
        /// Set by the two GotFocus handlers. Copy, cut, paste, delete and the key shortcuts use it
        /// to choose which grid to act on, because both grids share one context menu. It is ICHIRAN
        /// (the list grid) until the detail grid first gets focus.
        /// </summary>
        protected ActiveSpread activeSpread { get; set; }

        protected enum ActiveSpread
        {
            ICHIRAN,
            DETAIL
        }

        /// <summary>
        /// Set only by a single-range row cut on the K0B0_001 subclass. While it is true, Ctrl+V is
        /// sent to that subclass's CutPaste instead of the grid's own paste. Pressing C, V or
        /// Delete clears it.
        /// </summary>
        protected bool isCuttingMaster { get; set; }

        /// <summary>
        /// Rows captured by that cut, in grid order, for use by CutPaste.
        /// </summary>
        protected List<UdtMstHasuKbn> cuttingDataObj { get; set; }
        #endregion
        #endregion

        #region 嚙論嚙諸崑嚙論 嚙踝蕭嚙瑾嚙賜嚙質嚙踝蕭嚙緬嚙質嚙踝蕭嚙賦嚙踝蕭

        #region 嚙羯嚙複嚙賜嚙複嚙調嚙瑾嚙踝蕭嚙箇崑嚙論崛崙嚙踝蕭
        /// <summary>
        /// The grids are created and laid out here, and every event is hooked up before
        /// settingSpreadField is called. That way the subclass can define columns on grids that
        /// already exist.
        /// </summary>
        public K0B0_000_BaseB_MasterMaintenance(WindowMode _mode)
            : base(_mode)
        {

            InitializeComponent();
            mstDetailUpdateFlg = false;
            masterSpread = new KSpreadGrid();
            masterSpreadDetail = new KSpreadGrid();

            KGrid lay_grid = new KGrid();
            ColumnDefinition lay_con = new ColumnDefinition();
            ColumnDefinition lay_con2 = new ColumnDefinition();
            // Star widths split the available width 2:5, so in a 700-pixel area the list grid gets
            // 200 pixels and the detail grid gets 500.
            lay_con.Width = new GridLength(2, GridUnitType.Star);
            lay_con2.Width = new GridLength(5, GridUnitType.Star);
            lay_grid.ColumnDefinitions.Add(lay_con);
            lay_grid.ColumnDefinitions.Add(lay_con2);
            Grid.SetColumn(masterSpread, 0);
            Grid.SetColumn(masterSpreadDetail, 1);

            // The splitter shares column 0 with the list grid and is 2 pixels wide, so dragging it
            // resizes the boundary between the two columns.
            KGridSplitter spr = new KGridSplitter();
            spr.VerticalAlignment = VerticalAlignment.Stretch;
            spr.Width = 2;
            Grid.SetColumn(spr, 0);

            lay_grid.Children.Add(masterSpread);
            lay_grid.Children.Add(spr);
            lay_grid.Children.Add(masterSpreadDetail);
            this.contentArea.Content = lay_grid;

            masterSpread.CanUserChangeScale = true;
            masterSpread.AutoFitType = AutoFitType.BlockRow;
            masterSpread.AutoGenerateColumns = false;

            masterSpread.CanUserAddRows = true;

            masterSpreadDetail.CanUserChangeScale = true;
            masterSpreadDetail.AutoFitType = AutoFitType.BlockRow;
            masterSpreadDetail.AutoGenerateColumns = false;

            masterSpreadDetail.CanUserAddRows = true;
            // The generation area from the base window is hidden for this kind of screen.
            sedaiArea.Visibility = Visibility.Collapsed;

            #region 紊コ井幣エ

            // One menu instance is used by both grids. Each handler decides which grid to work on
            // from activeSpread, not from the sender.
            var ctx = new System.Windows.Controls.ContextMenu();

            var mnuCopy = new System.Windows.Controls.MenuItem()
            {
                Name = "menuCopy",
                Header = Resource.Display.BTN_COPY
            };
            mnuCopy.Click += new RoutedEventHandler(this.copy_Click);
            ctx.Items.Add(mnuCopy);

            var mnuCut = new System.Windows.Controls.MenuItem()
            {
                Name = "menuCut",
                Header = Resource.Display.BTN_CUT
            };
            mnuCut.Click += new RoutedEventHandler(this.cut_Click);
            ctx.Items.Add(mnuCut);

            var mnuPasteInsert = new System.Windows.Controls.MenuItem()
            {
                Name = "pasteInsert",
                Header = Resource.Display.BTN_PASTE_INSERT
            };
            mnuPasteInsert.Click += new RoutedEventHandler(this.pasteInsert_Click);
            ctx.Items.Add(mnuPasteInsert);

            var mnuPaste = new System.Windows.Controls.MenuItem()
            {
                Name = "pasteUpdate",
                Header = Resource.Display.BTN_PASTE_OVERWRITE
            };
            mnuPaste.Click += new RoutedEventHandler(this.pasteUpdate_Click);
            ctx.Items.Add(mnuPaste);

            var mnuInsert = new System.Windows.Controls.MenuItem()
            {
                Name = "menuInsert",
                Header = Resource.Display.BTN_ADD_ROW,
            };
            mnuInsert.Click += new RoutedEventHandler(this.insert_Click);
            ctx.Items.Add(mnuInsert);

            var mnuDelete = new System.Windows.Controls.MenuItem()
            {
                Name = "menuDelete",
                Header = Resource.Display.BTN_DEL_ROW,
            };
            mnuDelete.Click += new RoutedEventHandler(this.delete_Click);
            ctx.Items.Add(mnuDelete);

            var mnuSeparator = new System.Windows.Controls.Separator();
            ctx.Items.Add(mnuSeparator);

            var mnuinport = new System.Windows.Controls.MenuItem()
            {
                Name = "menuInport",
                Header = Resource.Display.BTN_IMPORT_EXCEL
            };
            mnuinport.Click += new RoutedEventHandler(this.import_Click);
            ctx.Items.Add(mnuinport);

            var mnuExport = new System.Windows.Controls.MenuItem()
            {
                Name = "menuExport",
                Header = Resource.Display.BTN_EXPORT_EXCEL
            };
            mnuExport.Click += new RoutedEventHandler(this.export_Click);
            ctx.Items.Add(mnuExport);

            this.masterSpread.ContextMenu = ctx;
            this.masterSpreadDetail.ContextMenu = ctx;
            #endregion
            // Both grids use the same key handler, which branches on activeSpread.
            // Selection-change handling, in contrast, is wired to the list grid only, because only
            // the list grid drives what the detail grid shows.
            this.masterSpread.PreviewKeyDown +=
                new KeyEventHandler(this.masterSpread_PreviewKeyDown);
            this.masterSpreadDetail.PreviewKeyDown +=
                new KeyEventHandler(this.masterSpread_PreviewKeyDown);
            this.masterSpread.GotFocus +=
                new RoutedEventHandler(this.masterSpread_GotFocus);
            this.masterSpreadDetail.GotFocus +=
                new RoutedEventHandler(this.masterSpreadDetail_GotFocus);

            this.masterSpread.CellEditEnding +=
                new EventHandler<SpreadCellEditEndingEventArgs>(this.masterSpread_CellEditEnding);
            this.masterSpreadDetail.CellEditEnding +=
                new EventHandler<SpreadCellEditEndingEventArgs>(this.masterSpreadDetail_CellEditEnding);

            this.masterSpread.InitializingNewItem +=
                new EventHandler<GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs>(this.masterSpread_InitializingNewItem);
            this.masterSpreadDetail.InitializingNewItem +=
                new EventHandler<GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs>(this.masterSpreadDetail_InitializingNewItem);

            masterSpread.SelectionChanging +=
                new EventHandler<SelectionChangingEventArgs>(this.masterSpread_SelectionChanging);
            masterSpread.SelectionChanged +=
                new EventHandler(this.masterSpread_SelectionChanged);

            // This is an abstract call made during base construction. It runs before the subclass
            // constructor body, so an implementation must not depend on fields the subclass sets
            // there.
            settingSpreadField();
        }
        #endregion
        #region 嚙衝嚙踝蕭域: 嚙論嚙諸

        /// <summary>
        /// KeyDown handler shared by masterSpread and masterSpreadDetail
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only Ctrl+V, Ctrl+X and Ctrl+C are handled inside this block. The Delete, Return, Up
            // and Down handling below runs with or without modifiers.
            if ((Keyboard.Modifiers & ModifierKeys.Control) > 0)
            {
                if (e.Key == Key.V)
                {
                    // isCuttingMaster is only ever set when this instance is the K0B0_001
                    // subclass, so the cast matches whenever this branch runs. Marking the event
                    // handled stops the grid's own paste. The undo snapshot is still taken after
                    // CutPaste.
                    if (isCuttingMaster)
                    {
                        K0B0_001_HasuChoseiKbnMasterMaintenance tempMaster = this as K0B0_001_HasuChoseiKbnMasterMaintenance;
                        tempMaster.CutPaste();
                        e.Handled = true;
                    }
                    MakingUndoList();
                }
                if (e.Key == Key.X)
                {
                    // The undo snapshot is taken before anything is cleared or removed, so it
                    // holds the data as it was before the cut.
                    MakingUndoList();
                    switch (activeSpread)
                    {
                        case ActiveSpread.ICHIRAN:
                            range = masterSpread.SelectedRanges;
                            // With more than one selected range, the content is placed on the
                            // clipboard by MakingClipBord. Cell ranges are then blanked straight
                            // away, and row ranges are removed later on KeyUp.
                            if (range.Count > 1)
                            {
                                MakingClipBord(masterSpread);
                                foreach (CellRange r in range)
                                {
                                    if (r.RangeType == CellRangeType.Row)
                                    {
                                        // On the K0B0_001 subclass, the loop stops at the first
                                        // row range. Its rows are not scheduled for removal, and
                                        // any ranges after it in the list are not cleared.
                                        if (this is K0B0_001_HasuChoseiKbnMasterMaintenance)
                                        { break; }
                                        // Rows are removed on KeyUp rather than here, which lets
                                        // the grid finish its own Ctrl+X handling first. The
                                        // handler unsubscribes itself after it runs once, and is
                                        // added once however many row ranges are selected.
                                        masterSpread.KeyUp -= new KeyEventHandler(masterSpread_KeyUp);
                                        masterSpread.KeyUp += new KeyEventHandler(masterSpread_KeyUp);
                                    }
                                    else if (r.RangeType == CellRangeType.Cell)
                                    {
                                        // ClearRange takes a start row, start column, row count
                                        // and column count. A range at row 2, column 1 with 3 rows
                                        // and 2 columns blanks rows 2–4, columns 1–2.
                                        masterSpread.ClearRange(r.Row, r.Column, r.RowCount, r.ColumnCount, ClipboardCopyOptions.All);
                                    }
                                }
                            }
                            else
                            {
                                // With a single range, nothing is copied here, and only whole-row
                                // selections get any action. For cell selections, the grid's own
                                // Ctrl+X handling is left in place.
                                foreach (CellRange r in range)
                                {
                                    if (r.RangeType == CellRangeType.Row)
                                    {
                                        if (this is K0B0_001_HasuChoseiKbnMasterMaintenance)
                                        {
                                            isCuttingMaster = true;
                                            // Each item is paired with its position in the grid
                                            // source and kept when that position falls inside a
                                            // selected range. For a range at row 3 with 2 rows,
                                            // items 3 and 4 are kept, in that order.
                                            var selectedMstObj = masterSpread.ItemsSource.OfType<UdtMstHasuKbn>().Select((x, i) => new { Index = i, Value = x })
                                                     .Where(x => range.Any(y => y.Row <= x.Index && x.Index < y.Row + y.RowCount))
                                                     .OrderBy(x => x.Index)
                                                     .Select(x => x.Value);
                                            cuttingDataObj = (from x in selectedMstObj
                                                              select x).ToList();
                                            // Marking the key handled stops the grid's own cut, so
                                            // the rows stay in the grid until CutPaste moves them.
                                            e.Handled = true;
                                            break;
                                        }
                                        masterSpread.KeyUp -= new KeyEventHandler(masterSpread_KeyUp);
                                        masterSpread.KeyUp += new KeyEventHandler(masterSpread_KeyUp);
                                    }
                                }
                            }
                            break;
                        case ActiveSpread.DETAIL:
                            range = masterSpreadDetail.SelectedRanges;
                            // The detail grid follows the same rules as the list grid, but with no
                            // subclass-specific cut.
                            if (range.Count > 1)
                            {
                                MakingClipBord(masterSpreadDetail);
                                foreach (CellRange r in range)
                                {
                                    if (r.RangeType == CellRangeType.Row)
                                    {
                                        masterSpreadDetail.KeyUp -= new KeyEventHandler(masterSpreadDetail_KeyUp);
                                        masterSpreadDetail.KeyUp += new KeyEventHandler(masterSpreadDetail_KeyUp);
                                    }
                                    else if (r.RangeType == CellRangeType.Cell)
                                    {
                                        masterSpreadDetail.ClearRange(r.Row, r.Column, r.RowCount, r.ColumnCount, ClipboardCopyOptions.All);
                                    }
                                }
                            }
                            else
                            {
                                foreach (CellRange r in range)
                                {
                                    if (r.RangeType == CellRangeType.Row)
                                    {
                                        masterSpreadDetail.KeyUp -= new KeyEventHandler(masterSpreadDetail_KeyUp);
                                        masterSpreadDetail.KeyUp += new KeyEventHandler(masterSpreadDetail_KeyUp);
                                    }
                                }
                            }

                            break;
                    }
                }

                if (e.Key == Key.C)
                {
                    switch (activeSpread)
                    {
                        case ActiveSpread.ICHIRAN:
                            range = masterSpread.SelectedRanges;
                            // Only a multi-range copy goes through MakingClipBord. A single range
                            // is left to the grid's own Ctrl+C, since the event is not marked
                            // handled.
                            if (range.Count > 1)
                            {
                                MakingClipBord(masterSpread);
                            }
                            break;
                        case ActiveSpread.DETAIL:
                            range = masterSpreadDetail.SelectedRanges;
                            if (range.Count > 1)
                            {
                                MakingClipBord(masterSpreadDetail);
                            }
                            break;
                    }
                }
            }

            // The grid clears the cells itself. This handler only takes an undo snapshot and sets
            // the change flags. A Delete in the detail grid also sets mstDetailUpdateFlg, so a
            // later row switch will ask about saving.
            if (e.Key == Key.Delete)
            {
                MakingUndoList();
                switch (activeSpread)
                {
                    case ActiveSpread.ICHIRAN:
                        this.updateMasterFlg = true;
                        break;
                    case ActiveSpread.DETAIL:
                        this.updateMasterFlg = true;
                        this.mstDetailUpdateFlg = true;
                        break;
                }
            }

            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    // Return, Up and Down are only handled for the list grid. Each one calls
                    // SelectionChanging by hand with the row the cursor is about to reach, so the
                    // unsaved-detail prompt runs for keyboard movement.
                    if (e.Key == Key.Return)
                    {
                        // The cell edit is committed before the target row is worked out, so the
                        // value being typed is stored in the current row first.
                        this.masterSpread.CommitCellEdit(true);
                        // The target is the next row in the active column, so from row 4 it is row
                        // 5. The previous range is the top-left cell of the first selected range.
                        CellRange[] next = new CellRange[] {
                            new CellRange(masterSpread.ActiveCellPosition.Row+1, masterSpread.ActiveColumnIndex,1,1)
                        };
                        CellRange[] prev = new CellRange[] {
                            new CellRange(masterSpread.SelectedRanges[0].Row, masterSpread.SelectedRanges[0].Column,1,1)
                        };

                        masterSpread_SelectionChanging(masterSpread, new GrapeCity.Windows.SpreadGrid.SelectionChangingEventArgs(next, prev));
                    }
                    if (e.Key == Key.Up)
                    {
                        // Up targets the row above the active row, so from row 4 it is row 3.
                        CellRange[] next = new CellRange[] {
                            new CellRange(masterSpread.ActiveRowIndex-1, masterSpread.ActiveColumnIndex,1,1)
                        };
                        CellRange[] prev = new CellRange[] {
                            new CellRange(masterSpread.SelectedRanges[0].Row, masterSpread.SelectedRanges[0].Column,1,1)
                        };

                        masterSpread_SelectionChanging(masterSpread, new GrapeCity.Windows.SpreadGrid.SelectionChangingEventArgs(next, prev));
                    }
                    if (e.Key == Key.Down)
                    {
                        CellRange[] next = new CellRange[] {
                            new CellRange(masterSpread.ActiveRowIndex+1, masterSpread.ActiveColumnIndex,1,1)
                        };
                        CellRange[] prev = new CellRange[] {
                            new CellRange(masterSpread.SelectedRanges[0].Row, masterSpread.SelectedRanges[0].Column,1,1)
                        };

                        masterSpread_SelectionChanging(masterSpread, new GrapeCity.Windows.SpreadGrid.SelectionChangingEventArgs(next, prev));
                    }
                    break;
            }

            // These key checks do not require Ctrl, so a plain C, V or Delete also ends a pending
            // row cut.
            if (e.Key == Key.C || e.Key == Key.V || e.Key == Key.Delete)
            {
                isCuttingMaster = false;
            }
        }
        /// <summary>
        /// masterSpread GotFocusEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_GotFocus(object sender, RoutedEventArgs e)
        {
            // Records that the list grid is active, so the menu and key commands act on it.
            this.activeSpread = ActiveSpread.ICHIRAN;
        }

        /// <summary>
        /// masterSpreadDetail GotFocusEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpreadDetail_GotFocus(object sender, RoutedEventArgs e)
        {
            // Records that the detail grid is active, so the menu and key commands act on it.
            this.activeSpread = ActiveSpread.DETAIL;
        }


        /// <summary>
        /// masterSpread SelectionChangingEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void masterSpread_SelectionChanging(object sender, GrapeCity.Windows.SpreadGrid.SelectionChangingEventArgs e)
        {
            // The first cell of the new selection gives the target row.
            CellRange ac = e.ActiveSelection[0];
            if (editingRow != ac.Row)
            {
                if (this.mstDetailUpdateFlg)
                {
                    MessageBoxResult result = MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Cancel)
                    {
                        // Cancel keeps the current row selected and leaves the edits and flags as
                        // they are.
                        e.Cancel = true;
                        return;
                    }
                    else if (result == MessageBoxResult.No)
                    {
                        // No discards the detail edits. The flags are reset and ResetMstData is
                        // called, so the pending changes no longer count as unsaved.
                        refreshMasterFlg();
                        this.mstDetailUpdateFlg = false;
                        ResetMstData();

                    }
                    else if (result == MessageBoxResult.Yes)
                    {
                        // Yes saves through UpdateMasterData. A failed save shows an error and
                        // cancels the move, while a successful save shows a result message,
                        // reloads the data and clears both flags.
                        bool chosei = await UpdateMasterData();
                        if (!chosei)
                        {
                            MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                            GetMasterData();
                            this.refreshMasterFlg();
                            this.mstDetailUpdateFlg = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// masterSpread SelectionChangedEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void masterSpread_SelectionChanged(object sender, EventArgs e)
        {
            // The detail grid is refiltered only when the active row actually changes, which
            // avoids a reload when the selection moves within the same row.
            if (((KSpreadGrid)sender).ActiveRowIndex != editingRow)
            {
                shiborikomiDetailData();
            }

            // The row is recorded after the comparison above, so the next change is measured
            // against this row.
            editingRow = masterSpread.ActiveRowIndex;
            // When the active row is the grid's blank new-item row, there is no master record for
            // it yet, so the detail grid is disabled until a real row is selected.
            if (((KSpreadGrid)sender).ActiveRowIndex == ((KSpreadGrid)sender).NewRowIndex)
            {
                this.masterSpreadDetail.IsEnabled = false;
            }
            else
            {
                this.masterSpreadDetail.IsEnabled = true;
            }
        }
        /// <summary>
        /// Takes an undo snapshot each time a list-grid cell edit ends. Subclasses may override
        /// this.
        /// </summary>
        protected virtual void masterSpread_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            this.MakingUndoList();
        }


        /// <summary>
        /// Takes an undo snapshot each time a detail-grid cell edit ends. Subclasses may override
        /// this.
        /// </summary>
        protected virtual void masterSpreadDetail_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            this.MakingUndoList();
        }

        #region 嚙竣虜紊コ井幣エ
        /// <summary>
        /// Records the selection of the active grid and then copies with the grid's own copy. The
        /// change flags are not set, because copying does not alter the data.
        /// </summary>
        protected override void copy_Click(object sender, RoutedEventArgs e)
        {

            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    this.range = masterSpread.SelectedRanges;
                    this.masterSpread.PerformCopy();
                    break;
                case ActiveSpread.DETAIL:
                    this.range = masterSpreadDetail.SelectedRanges;
                    this.masterSpreadDetail.PerformCopy();
                    break;
            }
        }


        /// <summary>
        /// Uses the grid's own cut with no undo snapshot and no custom clipboard, unlike the Ctrl+X
        /// path. Only a cut in the detail grid sets mstDetailUpdateFlg.
        /// </summary>
        protected override void cut_Click(object sender, RoutedEventArgs e)
        {
            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    this.masterSpread.PerformCut();
                    this.updateMasterFlg = true;

                    break;
                case ActiveSpread.DETAIL:
                    this.masterSpreadDetail.PerformCut();
                    this.updateMasterFlg = true;
                    this.mstDetailUpdateFlg = true;

                    break;
            }
        }


        /// <summary>
        /// Overwrite paste into the active grid. A paste into the detail grid also marks the
        /// details as unsaved for the row-switch prompt.
        /// </summary>
        protected override void pasteUpdate_Click(object sender, RoutedEventArgs e)
        {
            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    this.masterSpread.PerformPaste();
                    this.updateMasterFlg = true;
                    break;
                case ActiveSpread.DETAIL:
                    this.masterSpreadDetail.PerformPaste();
                    this.updateMasterFlg = true;
                    this.mstDetailUpdateFlg = true;
                    break;
            }
        }
        #endregion

        #region 嚙瘵嚙線嚙誼嚙論嚙諸
        #region 嚙瘤嚙踝蕭域(e): 嚙瘤嚙踝蕭嚙踝蕭嚙紫低嚙樗嚙論嚙稜嚙踝蕭
        /// <summary>
        /// Commits pending edits before closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void K000_BaseMasterMaintenance_Closing(object sender, CancelEventArgs e)
        {

            // Cell edits are committed before row edits on both grids, so a value still being
            // typed is written into its row before the base closing logic runs.
            if (masterSpread != null)
            {
                this.masterSpread.CommitCellEdit(true);
                this.masterSpread.CommitRowEdit(true);
            }

            if (masterSpreadDetail != null)
            {
                this.masterSpreadDetail.CommitCellEdit(true);
                this.masterSpreadDetail.CommitRowEdit(true);
            }

            base.K000_BaseMasterMaintenance_Closing(sender, e);
        }
        #endregion

        #region 嚙盤嚙賜嚙探嚙編嚙誰嚙踝蕭嚙瘡嚙複嚙稽嚙質嚙踝蕭嚙賄嚙踝蕭嚙樞嚙賜嚙質嚙踝蕭嚙賦嚙踝蕭
        /// <summary>
        /// Both grids are locked, so neither can be edited in read-only mode.
        /// </summary>
        public override void PrivateReadOnly()
        {
            this.masterSpread.Locked = true;
            this.masterSpreadDetail.Locked = true;
        }
        #endregion

        /// <summary>
        /// Reference mode locks both grids in the same way as read-only mode.
        /// </summary>
        public override void PrivateReference()
        {
            this.masterSpread.Locked = true;
            this.masterSpreadDetail.Locked = true;
        }
        #endregion

        #region 嚙緝嚙諸紊嚙線嚙誼嚙誕嚙編
        public override void SortMasterData()
        {
            // The condition is true only when IsChecked is true. Both false and null take the else
            // branch, which turns sorting off and resets any existing sort on both grids.
            if (sort.IsChecked.GetValueOrDefault() && sort.IsChecked.HasValue)
            {
                this.masterSpread.CanUserSortColumns = true;
                this.masterSpreadDetail.CanUserSortColumns = true;
                sort.Caption = Display.BTN_SORT_ON;
            }
            else
            {
                this.masterSpread.CanUserSortColumns = false;
                this.masterSpreadDetail.CanUserSortColumns = false;
                this.masterSpread.SortDescriptions.Reset();
                this.masterSpreadDetail.SortDescriptions.Reset();
                sort.Caption = Display.BTN_SORT_OFF;
            }
        }
        #endregion

        #region 嚙踝蕭嚙賜覆箔嚙緝嚙踝蕭嚙賜訣螟拿嚙踝蕭
        public override void FilterMasterData()
        {
            // Row edits are committed first, so a row being edited is written back before
            // filtering is switched on or off.
            this.masterSpread.CommitRowEdit(true);
            this.masterSpreadDetail.CommitRowEdit(true);

            // The check works in the same way as in SortMasterData. Turning filtering off also
            // clears existing filters, so every row shows again.
            if (filter.IsChecked.GetValueOrDefault() && filter.IsChecked.HasValue)
            {
                this.masterSpread.CanUserFilterColumns = true;
                this.masterSpreadDetail.CanUserFilterColumns = true;
                filter.Caption = Display.BTN_FILTER_ON;
            }
            else
            {
                this.masterSpread.CanUserFilterColumns = false;
                this.masterSpreadDetail.CanUserFilterColumns = false;
                this.masterSpread.FilterDescriptions.Clear();
                this.masterSpreadDetail.FilterDescriptions.Clear();
                filter.Caption = Display.BTN_FILTER_OFF;
            }
        }
        #endregion

        #region 嚙竣虜嚙緣嚙編嚙誰嚙踝蕭嚙賜わ持嚙室拷嚙談箔嚙緝
        /// <summary>
        /// Collects every row index touched by the active grid's selection and removes those rows
        /// from the highest index down, so earlier removals do not shift indices still waiting to
        /// be removed. For example, ranges at row 2 with 3 rows and at row 3 with 2 rows give
        /// 2,3,4,3,4. After de-duplication and a descending sort this becomes 4,3,2.
        /// </summary>
        public override void DeleteRowMasterSpread()
        {
            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    List<int> numList = new List<int>();
                    foreach (CellRange r in masterSpread.SelectedRanges)
                    {
                        int start;
                        int end;
                        switch (r.RangeType)
                        {
                            // A column or whole-grid selection covers every row, from 0 to
                            // RowCount−1.
                            case CellRangeType.Column:
                            case CellRangeType.All:
                                start = 0;
                                end = masterSpread.RowCount;
                                break;
                            default:
                                start = r.Row;
                                // Here "end" holds the number of rows in the range, not a last
                                // index. The loop below adds Row through Row+RowCount−1.
                                end = r.RowCount;
                                break;
                        }
                        for (int i = 0; i < end; i++)
                        {
                            numList.Add(start + i);
                        }
                    }

                    foreach (int i in numList.Distinct().OrderByDescending(x => x))
                    {
                        // The grid's new-item placeholder row is skipped, so it is never removed.
                        if (i != this.masterSpread.NewRowIndex)
                        {
                            masterSpread.Rows.Remove(i, 1);
                        }
                    }
                    this.updateMasterFlg = true;
                    break;
                case ActiveSpread.DETAIL:
                    List<int> numList2 = new List<int>();
                    foreach (CellRange r in masterSpreadDetail.SelectedRanges)
                    {
                        int start;
                        int end;
                        switch (r.RangeType)
                        {
                            case CellRangeType.Column:
                            case CellRangeType.All:
                                start = 0;
                                end = masterSpreadDetail.RowCount;
                                break;
                            default:
                                start = r.Row;
                                end = r.RowCount;
                                break;
                        }
                        for (int i = 0; i < end; i++)
                        {
                            numList2.Add(start + i);
                        }
                    }

                    // The detail grid follows the same rules: indices are de-duplicated, removed
                    // from the highest down, and the new-item row is skipped.
                    foreach (int i in numList2.Distinct().OrderByDescending(x => x))
                    {
                        if (i != this.masterSpreadDetail.NewRowIndex)
                        {
                            masterSpreadDetail.Rows.Remove(i, 1);
                        }
                    }
                    this.updateMasterFlg = true;
                    break;
            }

        }
        #endregion

        /// <summary>
        /// The undo snapshot is taken before PasteInsertMasterData and the paste, so the state
        /// before the insert can be restored. The active grid then pastes and the change flags are
        /// set.
        /// </summary>
        protected override void pasteInsert_Click(object sender, RoutedEventArgs e)
        {
            MakingUndoList();
            PasteInsertMasterData();
            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    this.masterSpread.PerformPaste();
                    this.updateMasterFlg = true;
                    break;
                case ActiveSpread.DETAIL:
                    this.masterSpreadDetail.PerformPaste();
                    this.updateMasterFlg = true;
                    this.mstDetailUpdateFlg = true;
                    break;
            }
        }
        /// <summary>
        /// Cell edits are committed before row edits on both grids, so a cell value is in its row
        /// when the row is committed.
        /// </summary>
        protected override void CommitMstData()
        {
            this.masterSpread.CommitCellEdit(true);
            this.masterSpreadDetail.CommitCellEdit(true);
            this.masterSpread.CommitRowEdit(true);
            this.masterSpreadDetail.CommitRowEdit(true);
        }


        #endregion

        #region 嚙盤嚙賜嚙諒嚙踝蕭頂昮q嚙踝蕭嚙踝蕭嚙誼嚙踝蕭嚙賜RangeSelect嚙複
        /// <summary>
        /// Subscribed by the Ctrl+X handler. It removes the selected rows when a key is released,
        /// and then unsubscribes itself, so it runs once for each cut. DeleteRowMasterSpread acts
        /// on whichever grid activeSpread names at that moment.
        /// </summary>
        private void masterSpread_KeyUp(object sender, KeyEventArgs e)
        {
            DeleteRowMasterSpread();
            masterSpread.KeyUp -= new KeyEventHandler(masterSpread_KeyUp);
        }

        /// <summary>
        /// This is the detail-grid counterpart. It runs once after Ctrl+X and then removes itself.
        /// </summary>
        private void masterSpreadDetail_KeyUp(object sender, KeyEventArgs e)
        {
            DeleteRowMasterSpread();
            masterSpreadDetail.KeyUp -= new KeyEventHandler(masterSpreadDetail_KeyUp);
        }
        #endregion
        #endregion

        #region 嚙竣緣嚙線嚙誼
        /// <summary>
        /// Called at the end of the constructor to define the columns and bindings of both grids.
        /// </summary>
        public abstract void settingSpreadField();

        /// <summary>
        /// Wired to the list grid's InitializingNewItem event to fill default values into a newly
        /// added row.
        /// </summary>
        public abstract void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e);

        /// <summary>
        /// Wired to the detail grid's InitializingNewItem event to fill default values into a newly
        /// added detail row.
        /// </summary>
        public abstract void masterSpreadDetail_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e);

        /// <summary>
        /// Called from SelectionChanged whenever the active list row changes, to narrow the detail
        /// grid to that row.
        /// </summary>
        public abstract void shiborikomiDetailData();

        /// <summary>
        /// Called when the user chooses not to save detail edits before changing rows, so that the
        /// unsaved changes are undone.
        /// </summary>
        public abstract void ResetMstData();
        #endregion
    }
}
