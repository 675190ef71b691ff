/*
 * Shows a list of column patterns in a spread grid so the user can reorder them, then closes with
 * a true or false dialog result. The caller supplies the list and the pattern to preselect. The
 * list is bound on load. Reordering works two ways: dragging a row in the grid moves the same item
 * in the list, while the ▲/▼ buttons rebuild the list and rebind the grid. Both paths renumber
 * DISP_NO from 0 in list order, so after OK the caller reads the new order from ColumnPatternList.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Interop;

using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 列パターン選択画面
    /// </summary>
    public partial class X030_012_DispColPattern : IG_CLIENT_CUSTOM.KXamRibbonWindow
	{

        #region プロパティ
        /// <summary>列パタンリスト</summary>
        public ObservableCollection<UdtIOColumnPattern> ColumnPatternList { get; set; }
        
        /// <summary>選択された列パタン</summary>
        private UdtIOColumnPattern selectColumnPattern { get; set; }

        #endregion プロパティ

        #region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
        public X030_012_DispColPattern(ObservableCollection<UdtIOColumnPattern> columnPattern, UdtIOColumnPattern selectColumnPattern)
		{
			InitializeComponent();
            ColumnPatternList = columnPattern;
            // Kept only until Loaded, where it becomes the grid's initial selection.
            this.selectColumnPattern = selectColumnPattern;
			
		}
        #endregion コンストラクタ

        #region テキストセット
        /// <summary>
        /// テキストセット
        /// </summary>
        public override void setWindowText()
        {
            // ウィンドウタイトル
            this.Title = Display.WIN_X030_012;
            // The ▲/▼ button captions come from the Display resource, like the title.
            this.upper.Content = Display.TXT_UPSIGN;
            this.lower.Content = Display.TXT_DOWNSIGN;
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;
            DispColumnPtnName.Header = Display.WIN_X030_020;
        }
        #endregion テキストセット

        #region 画面初期表示
        private void X030_012_DispColPattern_Loaded(object sender, RoutedEventArgs e)
        {
            //データ設定
            columnPatternSpread.ItemsSource = ColumnPatternList;
            // Set after ItemsSource so the item being selected is already in the bound list.
            columnPatternSpread.SelectedItem = selectColumnPattern;
        }
        #endregion 画面初期表示

        #region 選択イベント

        /// <summary>
        /// 行表移動終了時
        /// </summary>
        private void columnPatternSpread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // Only a single-row move is mirrored, so the list keeps the same order as the rows the
            // user dragged. Other actions, or multi-row moves, leave the list and DISP_NO
            // untouched.
            if (e.Action == CollectionChangedAction.Move && e.Count == 1)
            {
                ColumnPatternList.Move(e.OldStartingIndex, e.NewStartingIndex);
                //表示No付与
                int i = 0;
                foreach (UdtIOColumnPattern ptn in ColumnPatternList)
                {
                    // DISP_NO follows list position from 0. For example, dragging the row at index
                    // 2 to index 0 in a three-item list gives the moved item 0 and the other two 1
                    // and 2.
                    ptn.DISP_NO = i;
                    i++;
                }
            }
        }

        #endregion 選択イベント



        #region ボタンイベント

        /// <summary>
        /// ▲ボタンクリック
        /// </summary>
        private void upper_Click(object sender, RoutedEventArgs e)
        {
            //選択されていない
            int oldRowIdx = columnPatternSpread.ActiveCellPosition.Row;
            // Row 0 cannot move up, and a negative row means no active cell, so both cases do
            // nothing.
            if (oldRowIdx <= 0)
            {
                return;
            }

            //行移動
            int newRowIdx = oldRowIdx - 1;

            // The move is done on the list returned by DeepCopy, and resetSpread then binds that
            // list in place of the current one.
            ObservableCollection<UdtIOColumnPattern> copy = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(ColumnPatternList);
            copy.Move(oldRowIdx, newRowIdx);

            resetSpread(copy, newRowIdx);
        }

        /// <summary>
        /// ▼ボタンクリック
        /// </summary>
        private void lower_Click(object sender, RoutedEventArgs e)
        {
            //選択されていない
            int oldRowIdx = columnPatternSpread.ActiveCellPosition.Row;
            // The last row cannot move down. With 5 rows, active row 4 fails 4 >= 4 and returns,
            // while row 3 moves to 4.
            if (oldRowIdx < 0 || oldRowIdx >= columnPatternSpread.RowCount - 1)
            {
                return;
            }

            //行移動
            int newRowIdx = oldRowIdx + 1;
            ObservableCollection<UdtIOColumnPattern> copy = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(ColumnPatternList);
            copy.Move(oldRowIdx, newRowIdx);

            resetSpread(copy, newRowIdx);
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        

        #endregion ボタンイベント

        /// <summary>
        /// スプレッド再取得
        /// </summary>
        /// <param name="copy"></param>
        /// <param name="newRowIdx"></param>
        private void resetSpread(ObservableCollection<UdtIOColumnPattern> copy, int newRowIdx)
        {
            //表示No付与
            int i = 0;
            foreach (UdtIOColumnPattern ptn in copy)
            {
                ptn.DISP_NO = i;
                i++;
            }

            //スプレッドリロード
            CellRange activeCell = null;
            if (columnPatternSpread.SelectedRanges != null)
            {
                // The first selected range is read before ItemsSource is replaced, so its column
                // can be reused for the new selection.
                activeCell = columnPatternSpread.SelectedRanges.FirstOrDefault();
            }

            // ColumnPatternList is reassigned here, so after a button move it may no longer be the
            // collection passed to the constructor. Callers should read the property.
            ColumnPatternList = copy;
            columnPatternSpread.ItemsSource = ColumnPatternList;

            if (activeCell != null)
            {
                // A single cell is selected at the moved row's new index, in the column that was
                // selected before, so the selection follows the moved item.
                var r = new CellRange(newRowIdx, activeCell.Column, 1, 1);
                columnPatternSpread.Select(r, SelectionType.Single);
            }
            // Scrolls so the moved row is shown at the top of the grid.
            columnPatternSpread.ShowRow(newRowIdx, VerticalPosition.Top);

        }
    }
}
