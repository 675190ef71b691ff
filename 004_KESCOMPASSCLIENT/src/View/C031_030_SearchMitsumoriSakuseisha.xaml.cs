/*
 * Shows the shared employee list from Z006_LanranorCustomCommon.JugyoinList in a SpreadGrid dialog
 * and returns the one record the user confirms. C031_030_Loaded binds the list, or warns and
 * closes when it is empty. search_Click finds the next row whose cells contain the typed text,
 * wrapping from the last row back to row 0, and selects it. A double-click or the decide button
 * both go through setSelectInfo and a Yes/No/Cancel prompt. The outcome is carried in
 * SakuseishaDObj, which after loading stays null unless a row was confirmed with Yes.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_030_SearchMitsumoriSakuseisha.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_030_SearchMitsumoriSakuseisha : KXamRibbonWindow
    {
        /// <summary>
        /// YES/NOボタン選択結果
        /// </summary>
        public MessageBoxResult SelectResult { get; set; }

        /// <summary>
        /// The returned choice. It starts as an empty instance, but C031_030_Loaded sets it to
        /// null, so only setSelectInfo followed by a Yes answer leaves a record here.
        /// </summary>
        public DObjBizJugyoinData SakuseishaDObj = new DObjBizJugyoinData();

        public C031_030_SearchMitsumoriSakuseisha()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ウィンドウ文言設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_C031_030;

            // Label, button and column-header text comes from the Display and
            // Z006_LanranorCustomCommon string fields, so wording changes belong there rather than
            // in this method.
            kensakuMojiretsuLbl.Content = Z006_LanranorCustomCommon.C031_030_KENSAKUMOJIRETSU_OPCD6;
            mojiretsuSearchBtn.Content = Display.BTN_SEARCH;
            mojiretsuClearBtn.Content = Display.BTN_CLEAR;
            ketteiBtn.Content = Z006_LanranorCustomCommon.C031_030_KETTEI_OPCD6;
            closeBtn.Content = Display.BTN_CLOSE;

            J_shainNo.Header = Z006_LanranorCustomCommon.C031_030_SHAIN_NO_OPCD6;
            J_shimei.Header = Z006_LanranorCustomCommon.C031_030_NAME_OPCD6;
            J_WF_ID.Header = Z006_LanranorCustomCommon.C031_030_WFID_OPCD6;
            J_shozokuCd.Header = Z006_LanranorCustomCommon.C031_030_SHOZOKU_CD_OPCD6;
            J_shozokuNm.Header = Z006_LanranorCustomCommon.C031_030_SHOZOKU_NM_OPCD6;
        }

        /// <summary>
        /// 読込み時処理
        /// </summary>
        private void C031_030_Loaded(object sender, RoutedEventArgs e)
        {
            // 編集モードから選択モードに切り替え
            this.J_spread.OperationMode = OperationMode.None;

            // 従業員情報のセット
            if (Z006_LanranorCustomCommon.JugyoinList != null && Z006_LanranorCustomCommon.JugyoinList.Count > 0)
            {
                // The grid binds directly to the shared list, so a grid row index equals the list
                // index; search_Click relies on this when it selects JugyoinList[searchActiveNo].
                this.J_spread.ItemsSource = Z006_LanranorCustomCommon.JugyoinList;
            }
            else
            {
                MessageBox.Show(string.Format(Z006_LanranorCustomCommon.LANRANOR_LIST_MISS_MSG, Z006_LanranorCustomCommon.AFS_LIST_FILE_NAME_J), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Null tells the caller that no employee was chosen; the return below skips the
                // grid refresh on a window that is already closing.
                this.SakuseishaDObj = null;
                this.Close();
                return;
            }

            this.J_spread.RefreshCellValue();
            // Clears the field initializer's empty instance so it is never mistaken for a
            // selection.
            this.SakuseishaDObj = null;
            // 選択モードから編集モードに切り替え
            this.J_spread.OperationMode = OperationMode.Normal;
        }

        /// <summary>
        /// 検索種別をダブルクリックして、
        /// [閉じる]ボタンをクリックし終了
        /// </summary>
        private void J_spread_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // 選択不正の場合
            if (!setSelectInfo())
            {
                // setSelectInfo has already shown its warning, so nothing more is reported here.
                return;
            }

            // 選択されていない場合
            if (this.SakuseishaDObj == null)
            {
                // 提示されているリストの中から選択してください。"
                MessageBox.Show(Message.WC031_000, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Reached when the grid has no SelectedItem, so the cast in setSelectInfo produced
                // null.
                return;
            }

            // The prompt inserts the employee's J_SHIMEI into the format string; the answer is
            // also kept in SelectResult.
            SelectResult = MessageBox.Show(string.Format(Z006_LanranorCustomCommon.AFS_SAKUSEISHA_KAKUNIN_MSG_OPCD6, this.SakuseishaDObj.J_SHIMEI),
                             Display.DLG_QUESTION, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            if (SelectResult == MessageBoxResult.Yes)
            {
                // On a window opened with ShowDialog, setting DialogResult closes it and keeps
                // SakuseishaDObj as the chosen record.
                this.DialogResult = true;
            }
            else if (SelectResult == MessageBoxResult.No)
            {
                // 再度リストを表示するため、nullを返す
                SakuseishaDObj = null;
                // Answering No clears the choice and leaves the dialog open so another row can be
                // picked.
                return;
            }
            else
            {
                SakuseishaDObj = null;
                // Cancel clears the choice and reports false before closing.
                this.DialogResult = false;
                // Cancel押下は呼出し元画面に表示せず直で閉じる
            }

            this.Close();
        }

        /// <summary>
        /// 選択した検索種別の値を呼び出し元画面に返し画面クローズ
        /// </summary>
        private void kettei_Click(object sender, RoutedEventArgs e)
        {
            // 選択不正の場合
            if (!setSelectInfo())
            {
                return;
            }

            // 選択されていない場合
            if (this.SakuseishaDObj == null)
            {
                // 提示されているリストの中から選択してください。"
                MessageBox.Show(Message.WC031_003, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Same confirmation flow as the double-click handler; only the no-selection warning
            // differs, using WC031_003 instead of WC031_000.
            SelectResult = MessageBox.Show(string.Format(Z006_LanranorCustomCommon.AFS_SAKUSEISHA_KAKUNIN_MSG_OPCD6, this.SakuseishaDObj.J_SHIMEI),
                                 Display.DLG_QUESTION, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            if (SelectResult == MessageBoxResult.Yes)
            {
                this.DialogResult = true;
            }
            else if (SelectResult == MessageBoxResult.No)
            {
                // 再度リストを表示するため、nullを返す
                SakuseishaDObj = null;
                return;
            }
            else
            {
                SakuseishaDObj = null;
                this.DialogResult = false;
                // Cancel押下は呼出し元画面に表示せず直で閉じる
            }

            this.Close();
        }

        /// <summary>
        /// 表示中の行から、
        /// 選択されている行のデータを返却する
        /// </summary>
        /// <returns>true:選択 false:未選択</returns>
        private bool setSelectInfo()
        {
            // 1行表示で複数行選択している場合はメッセージを表示
            if (this.J_spread.SelectedRanges == null ||
                this.J_spread.SelectedRanges.Count > 1)
            {
                // 提示されているリストの中から選択してください。
                MessageBox.Show(Message.WC031_003, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Rejects a missing range list or more than one selected range. SakuseishaDObj is
                // left unchanged, and false tells both callers to stop without a second message.
                return false;
            }

           // SelectedItem is null when no row is selected; the cast keeps that null, and the
           // callers test for it.
           this.SakuseishaDObj = (DObjBizJugyoinData)this.J_spread.SelectedItem;

            return true;
        }

        /// <summary>
        /// [クリア]ボタンクリック時
        /// </summary>
        private void clear_Click(object sender, RoutedEventArgs e)
        {
            // Only the search text is emptied; the grid's selection and contents are left as they
            // are.
            kensakuMojiretsuTxt.Text = string.Empty;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private void search_Click(object sender, RoutedEventArgs e)
        {
            // 検索欄の入力チェック
            if (!string.IsNullOrEmpty(kensakuMojiretsuTxt.Text)) 
            { 
                kensakuMojiretsuTxt.Text.Trim();
            }
            else
            {
                //検索欄に入力がありません
                MessageBox.Show(Message.IE012_002, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // アクティブセル（行）が「0」の場合は１に変更
            int searchActiveNo = this.J_spread.ActiveRowIndex;
            int activeNoNext = this.J_spread.ActiveRowIndex;

            // With no active cell the index is negative, so scanning starts at row 1. For example,
            // ActiveRowIndex -1 gives searchActiveNo = activeNoNext = 1.
            if (this.J_spread.ActiveRowIndex < 0)
            {
                searchActiveNo = 1;
                activeNoNext = 1;
            }

            // ヘッダー行は検索対象外とするため、ループ中止、ヘッダー行を除いた部分を検索
            for (int i = 0; i < this.J_spread.ColumnCount; i++)
            {
                // Each column index below ColumnCount is compared against the search text, so
                // every column is searched. A null cell becomes an empty string here, so
                // it only matches empty text, which the check above already rejects.
                if (Convert.ToString(this.J_spread.Cells[activeNoNext, i].Value).Contains(kensakuMojiretsuTxt.Text))
                {
                    // If the active row itself matches, both counters move one row down, so
                    // repeated searches step to the next match. For example, a match in active row
                    // 3 starts the scan at row 4.
                    searchActiveNo++;
                    activeNoNext++;
                    break;
                }
                else
                {
                    // 現在スコープ行がヘッダー行にある場合、スコープ行を1にして、次の列に移る。
                    if (this.J_spread.ActiveRowIndex == 0)
                    {
                        // When the active row is 0, a miss in a column sets both counters to row
                        // 1, so the remaining columns are tested against row 1.
                        searchActiveNo = 1;
                        activeNoNext = 1;
                    }
                }
            }
            // 存在チェックは下記、ヘッダー行を除いた部分をループ
            while (searchActiveNo < this.J_spread.Rows.Count)
            {
                for (int i = 0; i < this.J_spread.ColumnCount; i++)
                {
                    // Each column of the current row is tested with a substring match; the first
                    // matching column decides where the view scrolls.
                    if (Convert.ToString(this.J_spread.Cells[searchActiveNo, i].Value).Contains(kensakuMojiretsuTxt.Text))
                    {
                        J_spread.Focus();
                        // Selects the match through the list index, which lines up with the grid
                        // row because the grid is bound to this same list.
                        J_spread.SelectedItem = Z006_LanranorCustomCommon.JugyoinList[searchActiveNo];

                        // スクロール可否確認
                        if (!this.J_spread.IsCellInView(searchActiveNo, i))
                        {
                            // 画面にスクロール
                            this.J_spread.ShowCell(searchActiveNo, i, VerticalPosition.Center, HorizontalPosition.Left);
                        }
                        // Only the first match after the starting row is selected; the next click
                        // continues from there.
                        return;
                    }
                }
                searchActiveNo++;

                // ヘッダー行を除いた部分を検索し、ヘッダー行以外に見つからなかった場合は、最下行に移動してヘッダー行で存在チェックを実行（数回しか行かない想定）
                if (this.J_spread.Rows.Count - 1 < searchActiveNo)
                {
                    // Past the last row the scan wraps to row 0. With 10 rows, searchActiveNo 10
                    // fails 9 < 10, so scanning resumes at row 0.
                    searchActiveNo = 0;
                }
                else if (searchActiveNo == activeNoNext)
                {
                    //検索文字列が見つかりませんでした
                    MessageBox.Show(Message.WC031_002, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    // The scan ends when it comes back to its starting row. For example, starting
                    // at row 4 of 10, it checks rows 4–9, then 0–3, then reaches 4 and shows this
                    // message.
                    return;
                }
            }
        }

        /// <summary>
        /// 画面クローズ時
        /// </summary>
        private void C031_030_SearchMitsumoriSakuseisha_Closed(object sender, CancelEventArgs e)
        {
            // Sets DialogResult to true whenever the window closes, so SakuseishaDObj, not
            // DialogResult, shows whether a row was chosen.
            this.DialogResult = true;
        }

        /// <summary>
        /// 画面クローズ処理
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Ends a dialog opened with ShowDialog without touching SakuseishaDObj, which is null
            // at this point unless Yes was answered earlier.
            this.DialogResult = true;
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter runs the same search as the button; KeyEventArgs derives from
                // RoutedEventArgs, so it can be passed directly.
                search_Click(sender, e);
            }

            // 初期化
            kensakuMojiretsuTxt.Focus();
        }
    }
}
