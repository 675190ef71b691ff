/*
 * Shows the permitted-user list in a spread grid so the user can change each user's ALLOW_USER
 * flag, search cell text, and turn column sorting and filtering on or off. The constructor records
 * which login IDs were allowed at the start, binds the grid to the same item objects the caller
 * passed, sets up column sizing and binds Ctrl+F to the search box. Search, sort, filter and
 * closing all commit any pending cell edit first. Closing through OK keeps the edited flags; any
 * other close restores every flag from the recorded IDs, because the grid changes the caller's
 * items directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_012_TashitenPermition.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_012_TashitenPermition : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// The same sequence and item objects passed to the constructor and bound as the grid's
        /// ItemsSource, so flag edits in the grid land on the caller's items.
        /// </summary>
        private IEnumerable<UdtPermitedUserList> _users;
        /// <summary>
        /// Login IDs whose ALLOW_USER was true when the dialog opened; ResetId rebuilds the flags
        /// from this.
        /// </summary>
        private string[] _orgIdList;
        /// <summary>
        /// Set only by ok_Click and read in the Closing handler to decide whether edits are kept or
        /// undone.
        /// </summary>
        private bool HasEdited;
        /// <summary>
        /// [view-static]
        /// ユーザが編集したリスト
        /// </summary>
        public IEnumerable<UdtPermitedUserList> EditedList
        {
            get
            {
                // When no item is allowed, a new empty array is returned instead of the list with
                // every flag false.
                if (IsEmptyList)
                    return new UdtPermitedUserList[] { };
                return _users;
            }
        }
        /// <summary>
        /// ユーザが編集したリストが空かどうか
        /// </summary>
        public bool IsEmptyList
        {
            get
            {
                // True when no item has ALLOW_USER set, which includes an empty list.
                return !_users.Any(item => item.ALLOW_USER);
            }
        }
        /// <summary>
        /// [property] 列の最小幅
        /// </summary>
        private double MIN_WIDTH
        {
            // The first column never auto-fits or resizes, so its width serves as the lower bound
            // for the other columns.
            get { return TashitenPermitedUser.Columns[0].Width; }
        }
        #region[Localization]
        public override void setWindowText()
        {
            this.Title = Resource.MstDisplay.WIN_C030_012;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
            this.home.Caption = Resource.Display.MENU_HOME;
            this.menu.Header = Resource.Display.TXT_MENU;
            this.windowClose.Content = Resource.Display.BTN_CLOSE;

            // The close button reuses cancel_Click, so it also returns DialogResult false and
            // leads to the flags being reset on close.
            this.windowClose.Click += this.cancel_Click;
            this.search.Click += this.search_Click;
        }
        /// <summary>
        /// Bound in the constructor to move focus to the search box.
        /// </summary>
        public static RoutedUICommand searchText
            = new RoutedUICommand(
                "search", "search", typeof(C030_012_TashitenPermition),
                new InputGestureCollection(
                    new InputGesture[] { new KeyGesture(Key.F, ModifierKeys.Control) }
                )
            );
        #endregion
        private C030_012_TashitenPermition() { }
        /// <summary>
        /// [initialize] with the permitted user list.
        /// </summary>
        public C030_012_TashitenPermition(IEnumerable<UdtPermitedUserList> userList)
        {
            InitializeComponent();
            // ToArray takes the snapshot now; a deferred query would read the already edited flags
            // when ResetId runs.
            _orgIdList = userList
                .Where(usr => usr.ALLOW_USER)
                .Select(usr => usr.LOGIN_ID)
                .ToArray();
            _users = userList;
            TashitenPermitedUser.ItemsSource = _users;
            this.spreadSettings();
            this.CommandBindings.Add(new CommandBinding(searchText,
                (param, e) =>
                {
                    searchArea.Focus();
                }));
        }
        /// <summary>
        /// [method] the settings for spread
        /// </summary>
        private void spreadSettings()
        {
            TashitenPermitedUser.ResizeEnded += TashitenPermitedUser_ResizeEnded;
            // Indices of every column after the first; only these are auto-fitted and made
            // resizable.
            var columns = TashitenPermitedUser.Columns.Skip(1).Select(col => col.Index).ToArray();
            TashitenPermitedUser.AutoFitColumns(columns);
            TashitenPermitedUser.Columns[0].CanUserResize = false;
            foreach (var i in columns)
            {
                var col = TashitenPermitedUser.Columns[i];
                col.CanUserResize = true;
            }
            // Search looks for matches after this position, so the first search starts after row
            // 0, column 1.
            TashitenPermitedUser.ActiveCellPosition = new CellPosition(0, 1);
        }
        private void TashitenPermitedUser_ResizeEnded(object sender, ResizeEventArgs e)
        {
            var spread = (KSpreadGrid)sender;
            // Only column-width changes are handled.
            if (e.ResizeDirection != GrapeCity.Windows.SpreadGrid.ResizeDirection.Horizontal)
                return;
            var spreadWidth = sumColumnWidth(spread.Columns);
            // Space available to the columns is the window width minus the row header columns.
            var maxWidth = this.Width - sumColumnWidth(spread.RowHeader.Columns);
            foreach (var idx in e.Items)
            {
                var col = spread.Columns[idx];
                // Example: with MIN_WIDTH 30, a column dragged to 20 goes back to 30; at 40 with
                // columns totalling 520 and 500 available, it is cut by 20 to 20. The total is
                // taken once before the loop, so each resized column is cut by the whole excess.
                if (col.Width < MIN_WIDTH)
                {
                    col.Width = MIN_WIDTH;
                }
                else
                {
                    if (spreadWidth > maxWidth)
                        col.Width -= spreadWidth - maxWidth;
                }
            }
        }
        private double sumColumnWidth(ColumnCollection cols)
        {
            return cols
                .Select(col => col.Index)
                .Sum(idx => cols[idx].Width);
        }
        #region[Event Handlers]

        private void C030_012_TashitenPermition_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// [method] search the text of cells and highlight it to indicate
        /// </summary>
        private void search_Click(object sender, RoutedEventArgs e)
        {
            // Commits a pending edit so the cell values searched below are current.
            this.WaitCellCommit();
            var kwd = searchArea.Text;
            var activeCell = TashitenPermitedUser.ActiveCell;
            var rIdx = activeCell.Position.Row;
            var cIdx = activeCell.Position.Column;
            // Clears the pink from an earlier search that found nothing.
            searchArea.Background = Brushes.White;
            if (string.IsNullOrEmpty(kwd))
                return;
            // Only cells holding strings, ordered row by row and then by column.
            var spreadCells = TashitenPermitedUser.Rows
                .SelectMany(rw => rw.Cells).Where(cell => cell.Value is string)
                .OrderBy(cell => cell.Position.Row)
                .ThenBy(cell => cell.Position.Column);
            var candidate = spreadCells.Where(cell => (cell.Value as string ?? "").Contains(kwd));
            if (candidate.Any())
            {
                var cell = candidate.First();
                // Chooses the first match after the active cell in reading order, or wraps to the
                // first match overall. Example: active cell (2,1) and matches at (0,3) and (2,4)
                // gives (2,4); with only (0,3) it wraps to (0,3). The active cell itself never
                // matches, so repeated searches step forward.
                Func<Cell, bool> pred = nextCell =>
                    nextCell.Position.Row == rIdx && nextCell.Position.Column > cIdx
                    || nextCell.Position.Row > rIdx;
                if (candidate.Any(pred))
                    cell = candidate.First(pred);
                TashitenPermitedUser.ActiveCellPosition = cell.Position;
            }
            else
                searchArea.Background = Brushes.LightPink;
        }
        private void sort_Checked(object sender, RoutedEventArgs e)
        {
            this.setSortDirection(true);
        }
        private void sort_Unchecked(object sender, RoutedEventArgs e)
        {
            this.setSortDirection(false);
        }

        private void setSortDirection(bool isEnabled)
        {
            this.WaitCellCommit();
            TashitenPermitedUser.CanUserSortColumns = isEnabled;
            TashitenPermitedUser.Columns[1].ShowSortIndicator = isEnabled;
            // Turning sorting off drops any user sort and puts the rows back in ascending order of
            // column 1.
            if (!isEnabled)
            {
                TashitenPermitedUser.SortDescriptions.Clear();
                var spreadSortOrder = new SpreadSortDescription
                {
                    ColumnIndex = 1,
                    Direction = ListSortDirection.Ascending
                };
                TashitenPermitedUser.SortDescriptions.Add(spreadSortOrder);
            }
        }

        private void filter_Checked(object sender, RoutedEventArgs e)
        {
            this.WaitCellCommit();
            TashitenPermitedUser.CanUserFilterColumns = true;
        }

        private void filter_Unchecked(object sender, RoutedEventArgs e)
        {
            this.WaitCellCommit();
            TashitenPermitedUser.CanUserFilterColumns = false;
            // Turning filtering off also removes filters already applied.
            TashitenPermitedUser.FilterDescriptions.Clear();
        }
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Set before Close, because Close raises the Closing handler that reads this flag.
            this.HasEdited = true;
            this.DialogResult = true;
            this.Close();
        }
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        private void C030_012_TashitenPermition_Closing(
            object sender, CancelEventArgs e)
        {
            this.WaitCellCommit();
            // Cancel, the close button or the window's own close leave HasEdited false and undo
            // the edits.
            if (!this.HasEdited)
                ResetId();
        }
        private void ResetId()
        {
            foreach (var usr in this._users)
                usr.ALLOW_USER = _orgIdList.Any(nm => usr.LOGIN_ID.Equals(nm));
        }
        #endregion

        //---
        //ユーザの編集および値のコミットに対して待機する
        //---
        private void WaitCellCommit()
        {
            // Called before reading or changing the grid so that an edit still in progress is
            // committed to the bound item.
            TashitenPermitedUser.CommitCellEdit(true);
            TashitenPermitedUser.CommitRowEdit(true);
        }

        private void searchArea_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Enter runs the same search as the search button; the null event arguments are
                // not used by search_Click.
                case Key.Enter: this.search_Click(this.search, null); break;
                default: break;
            }
        }
    }
}
