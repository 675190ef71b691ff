/*
 * Drives the simulation grid of the estimate panel: it rebuilds the grid's columns from lists that
 * SimulationControl supplies, binds either ViewList or GroupSimulationView, sizes rows by how many
 * lines their text holds, colours comment cells from the code stored in the next column, and
 * attaches key commands. The column builders clear ItemsSource and the rows, so they must run
 * before a view is bound; setSimulationSpread keeps that order. Grid events then keep things in
 * step: a row reset re-sizes rows, edit end updates whether the ComSimExecuste button is enabled,
 * selection change shows the selected sum in the status bar, and a header click asks
 * SimulationControl to sort the group view.
 */
#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Linq;
    using DataType = Model.E010_MitsumoriCommon;


    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        #region シミュレーションスプレッド

        #region スプレッドイベント

        private void simulationSpread_RowCollectionChanged(object sender, GrapeCity.Windows.SpreadGrid.SpreadCollectionChangedEventArgs e)
        {
            // Both sort and filter must be switched off for this handler to act; a reset raised
            // while either is enabled leaves row heights as they are.
            if (this.simulationSpread.CanUserSortColumns || this.simulationSpread.CanUserFilterColumns)
            {
                // ソートとフィルタリング中は無視
                return;
            }

            // Rows.Reset()時以外は無視
            if (e.Action != GrapeCity.Windows.SpreadGrid.CollectionChangedAction.Reset)
            {
                // Only a full Reset rebuilds every row, so only then must all heights be
                // recomputed; single adds, removes and moves are ignored.
                return;
            }
            // A reset that leaves the grid empty has no rows to size.
            if (this.simulationSpread.Rows.Count == 0)
            {
                return;
            }

            // シミュレーションの集計の場合は行追加が行われないので
            // イベント中の処理は行わない
            if (this.SimulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.GROUP)
            {
                // In GROUP mode no rows are added here and setSimulationSpread does not adjust
                // heights for that mode either.
                return;
            }

            // 行追加が起きるので高さを再調整
            for (int viewIndex = 0; viewIndex < this.SimulationControl.ViewList.Count(); viewIndex++)
            {
                // The loop bound is ViewList's count, so the grid is expected to hold at least
                // that many rows; each index goes straight to ss.Rows.
                this.rowHeightAdjustForSimulation(viewIndex);
            }
        }

        /// <summary>
        /// シミュレーションスプレッド・チェック編集（グループ集計）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simulationSpread_CheckBoxCellChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Commits as soon as the box is ticked rather than when focus leaves the cell, so the
            // bound value changes at once.
            this.simulationSpread.CommitCellEdit(true);
        }
        /// <summary>
        /// シミュレーションスプレッド・チェック編集（グループ集計）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simulationSpread_CheckBoxCellUnchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same immediate commit for unticking, so ticking and unticking behave alike.
            this.simulationSpread.CommitCellEdit(true);
        }
        /// <summary>
        /// Runs after every cell edit and writes the result of isComSimExecuteEnabled back to the
        /// button; that method reads the button's current state, so the new state can depend on the
        /// old one.
        /// </summary>
        private void simulationSpread_CellEditEnded(object sender, GrapeCity.Windows.SpreadGrid.SpreadCellEditEndedEventArgs e)
        {
            // セル編集の終了をトリガにして、一括見積作成ボタンに反映させる。
            this.Win.ComSimExecuste.IsEnabled = isComSimExecuteEnabled();
        }

        #endregion

        /// <summary>
        /// A selection with no summable value gives null, and the status text is cleared instead of
        /// showing a number.
        /// </summary>
        private void simulationSpread_SelectionChanged(object sender, EventArgs e)
        {
            // ステータスバーへセル合計を表示
            var sumVal = this.GetSumSelectedRangeValue((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender);
            if (!sumVal.HasValue)
            {
                this.Win.SetStatusSumValue(string.Empty);
            }
            else
            {
                // The format adds thousands separators and keeps up to four decimals without
                // padding: 1234567.5 shows as "1,234,567.5". Because every digit place is "#", a
                // sum of exactly zero shows as an empty string.
                this.Win.SetStatusSumValue(sumVal.Value.ToString("#,###.####"));
            }
        }

        /// <summary>
        /// Only a left-button release over a column header does anything; clicks on cells or other
        /// areas fall through.
        /// </summary>
        private void simulationSpread_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // クリックした箇所を取得
            var grid = (GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender;
            // HitTest can return info for areas other than cells; the "as" cast yields null for
            // those, which the next check filters out.
            var cellPoint = grid.HitTest(e.GetPosition(grid)) as GrapeCity.Windows.SpreadGrid.CellHitTestInfo;

            if (cellPoint != null && cellPoint.Area == GrapeCity.Windows.SpreadGrid.SpreadArea.ColumnHeader)
            {
                // The header's column name is the sort key handed to SimulationControl for the
                // group simulation view.
                this.SimulationControl.SortGroupSimulation(cellPoint.ColumnName);
            }
        }
        /// <summary>
        /// Shows or hides the display-column panel and both sets of title and value labels
        /// together, so the two sets never differ in visibility.
        /// </summary>
        private void headerControlVisibility(System.Windows.Visibility value)
        {
            this.hyojiRetsuPanel.Visibility = value;

            this.titleNebiki_1.Visibility = value;
            this.titleKaiKei_1.Visibility = value;
            this.titleMokuhyo_1.Visibility = value;
            this.titleSagaku_1.Visibility = value;
            this.valNebiki_1.Visibility = value;
            this.valKaiKei_1.Visibility = value;
            this.valMokuhyo_1.Visibility = value;
            this.valSagaku_1.Visibility = value;

            this.titleNebiki_2.Visibility = value;
            this.titleKaiKei_2.Visibility = value;
            this.titleMokuhyo_2.Visibility = value;
            this.titleSagaku_2.Visibility = value;
            this.valNebiki_2.Visibility = value;
            this.valKaiKei_2.Visibility = value;
            this.valMokuhyo_2.Visibility = value;
            this.valSagaku_2.Visibility = value;
        }

        /// <summary>
        /// シミュレーションのスプレッドを切替える
        /// ボタン等のコントロールの活性状態（出来るだけ）を維持する
        /// </summary>
        public async void setSimulationSpread()
        {
            // Rebuilding the columns also empties ItemsSource and RowCount, which is why the view
            // is bound only after this call.
            this.setSimuluationColumn(this.SimulationControl.IsUchiwakeSimulation);

            // Clearing ItemsSource first drops the previous binding before ViewList is attached
            // again.
            this.simulationSpread.ItemsSource = null;
            this.simulationSpread.ItemsSource = this.SimulationControl.ViewList;

            // 集計時は色を見ないので
            if (this.SimulationFunc != K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.GROUP)
            {
                // 高さを再調整
                for (var viewIndex = 0; viewIndex < this.SimulationControl.ViewList.Count(); viewIndex++)
                {
                    // Heights come from the text now bound, so this must follow the binding above;
                    // it is skipped for GROUP mode, as in the row-reset handler.
                    this.rowHeightAdjustForSimulation(viewIndex);
                }
            }

            // 列の色をつける
            if (getSimulationKbn == SIMULATION_KBN.SOGAKU)
            {
                // Colouring needs the bound rows, so it runs after binding; only SOGAKU mode
                // paints comment cells, first for detail comments, then for breakdown comments.
                this.setSimulationColorMeisai();
                this.setSimulationColorUchiwake();
            }

            // グループ集計を掛ける（作成済みのグループ集計ビューがあれば、それを表示する）
            if ((getSimulationKbn == SIMULATION_KBN.SOGAKU)
                && this.SimulationControl.GroupSimulationView != null
                && this.SimulationControl.GroupSimulationView.Count > 0
                && this.simulationSpread.Rows.Count > 0)
            {
                // When a group view already holds entries and rows are bound, the grid switches to
                // GroupSimulationView, replacing the ViewList binding made above.
                this.simulationSpread.ItemsSource = null;
                this.simulationSpread.ItemsSource = this.SimulationControl.GroupSimulationView;
                // SimulationControl finishes setting up the group layout on the grid now bound to
                // the group view.
                this.SimulationControl.SetGroupSimulationSpread();

                // 高さを再調整
                for (int viewIndex = 0; viewIndex < this.SimulationControl.GroupSimulationView.Count; viewIndex++)
                {
                    // Here the loop runs over the group view's count, because the grid now shows
                    // those rows and not ViewList.
                    this.rowHeightAdjustForSimulation(viewIndex);
                }
            }
            // Key bindings are attached last, after whichever view ended up bound.
            this.setSimulationSpreadCommands();
        }

        /// <summary>
        /// 気に入らないのでoverloadを削除
        /// </summary>
        /// <param name="isUchiwake"></param>
        private void setSimuluationColumn(bool isUchiwake)
        {
            // Resets the grid to an empty, unfrozen, data-bound state before the new column set is
            // applied.
            var ss = this.simulationSpread;
            ss.ItemsSource = null;
            // RowCount is set to zero as well because nulling ItemsSource alone does not remove
            // rows.
            ss.RowCount = 0;    // ItemsSourceをNULLにしても、クリアされない（スプレッドの目的上、仕方ない）

            // レイアウトモードを初期化する
            ss.LayoutMode = GrapeCity.Windows.SpreadGrid.LayoutMode.DataBound;

            // [すべてのセルをカスタム整列解除]
            ss.Columns.Clear();
            // Frozen counts go back to zero so settings from an earlier layout cannot carry over
            // to a column set of a different width.
            ss.FrozenColumnCount = 0;
            ss.FrozenRowCount = 0;

            // Which columns appear depends on SimulationFunc, the two category selections and
            // isUchiwake; a selection that is not a UdtHanyoNameRet is passed as null.
            var list = this.SimulationControl.GetSpreadColumnList(this.SimulationFunc, this.selectKbn_1.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet, this.selectKbn_2.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet, isUchiwake);
            // Columns are added in one block and then filled by index, so each list entry maps to
            // the grid column at the same position.
            ss.Columns.Add(list.Count());
            for (int i = 0; i < list.Count(); i++)
            {
                // HACK:本来ならメソッドからColumnを返すのではなく、Grid側でデータバインディングを解決する処理を
                //      記述すべきだが、文字列や数値や真偽値のヘッダーやバインディングの解決のために、可変でColumn
                //      を組む必要があるため、Columnの生成を分離させること無く一緒にしてある。
                //      Columnのヘッダーやバインディング関係の設定を別途記述する形でも対応できるとは思うが、
                //      columnが列挙型ならやり方があるのは分かるが、string型で判別する方法も面倒なので
                //      とりあえずこの方法で対応する。
                var ssc = ss.Columns[i];
                // Seven properties are copied from each description; anything else on the grid
                // column stays at the value the grid gives new columns.
                var c = list[i];
                ssc.Header = c.Header;
                ssc.Name = c.Name;
                ssc.Width = c.Width;
                ssc.CellType = c.CellType;
                ssc.Locked = c.Locked;
                ssc.HorizontalAlignment = c.HorizontalAlignment;
                ssc.DataField = c.DataField;
            }
        }

        /// <summary>
        /// Same reset as the other column builders, but no columns are added here;
        /// MakeGroupSimulationColumn builds them from the two category selections.
        /// </summary>
        private void setGroupSimulationColumn()
        {
            var ss = this.simulationSpread;

            ss.ItemsSource = null;
            ss.RowCount = 0;    // ItemsSourceをNULLにしても、クリアされない（スプレッドの目的上、仕方ない）

            // レイアウトモードを初期化する
            ss.LayoutMode = GrapeCity.Windows.SpreadGrid.LayoutMode.DataBound;

            ss.Columns.Clear();
            ss.FrozenColumnCount = 0;
            ss.FrozenRowCount = 0;

            // A category selection of another type reaches MakeGroupSimulationColumn as null.
            this.SimulationControl.MakeGroupSimulationColumn(this.selectKbn_1.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet, this.selectKbn_2.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet);
        }

        /// <summary>
        /// Builds the per-subject (kamokubetsu) layout with the same reset and copy steps as
        /// setSimuluationColumn; isShukei is passed to getKamokubetsuColumnList to choose the
        /// column set.
        /// </summary>
        public void setKamokubetsuSimulationColumn(bool isShukei)
        {
            var ss = this.simulationSpread;
            ss.ItemsSource = null;
            ss.RowCount = 0;    // ItemsSourceをNULLにしても、クリアされない（スプレッドの目的上、仕方ない）

            ss.LayoutMode = GrapeCity.Windows.SpreadGrid.LayoutMode.DataBound;
            ss.Columns.Clear();
            ss.FrozenColumnCount = 0;
            ss.FrozenRowCount = 0;

            // Column choice here uses getKamokubetsuColumnList, with isShukei in place of
            // isUchiwake.
            var list = this.SimulationControl.getKamokubetsuColumnList(this.SimulationFunc, this.selectKbn_1.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet, this.selectKbn_2.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet, isShukei);
            ss.Columns.Add(list.Count());
            for (int i = 0; i < list.Count(); i++)
            {
                // HACK:本来ならメソッドからColumnを返すのではなく、Grid側でデータバインディングを解決する処理を
                //      記述すべきだが、文字列や数値や真偽値のヘッダーやバインディングの解決のために、可変でColumn
                //      を組む必要があるため、Columnの生成を分離させること無く一緒にしてある。
                //      Columnのヘッダーやバインディング関係の設定を別途記述する形でも対応できるとは思うが、
                //      columnが列挙型ならやり方があるのは分かるが、string型で判別する方法も面倒なので
                //      とりあえずこの方法で対応する。
                var ssc = ss.Columns[i];
                // Entries map to grid columns by position, as in setSimuluationColumn.
                var c = list[i];
                ssc.Header = c.Header;
                ssc.Name = c.Name;
                ssc.Width = c.Width;
                ssc.CellType = c.CellType;
                ssc.Locked = c.Locked;
                ssc.HorizontalAlignment = c.HorizontalAlignment;
                ssc.DataField = c.DataField;
            }
        }

        /// <summary>
        /// Each detail comment column is paired with the column just to its right, which holds an
        /// integer colour code; that code paints the comment cell.
        /// </summary>
        private void setSimulationColorMeisai()
        {
            var ss = this.simulationSpread;

            // ▼見積明細コメントの列から以下列を取得
            var temp1 = this.selMeisaiCommentColList(ss);
            // Two lists are taken, one for each detail comment column family; both follow the same
            // pairing rule.
            var temp2 = this.selMeisaiComment2ColList(ss);
            if (temp1 != null)
            {
                var tempCol1 = temp1.First();
                // The code column right of the first comment column is made non-resizable.
                ss.Columns[tempCol1.Index + 1].CanUserResize = false;
            }
            if (temp2 != null)
            {
                var tempCol2 = temp2.First();
                ss.Columns[tempCol2.Index + 1].CanUserResize = false;
            }
            // ▲見積明細コメントの列から以下列を取得

            foreach (var cr in ss.Rows) //矢印カーソルが当てられている行のKSpreadの値の一覧
            {
                // 行が消されて空行が生成される場合があるため、
                // 空行を変える位置に関しては、不確定要素になる。(行数と最終行が、連動しない等)
                foreach (var col in temp1)
                {
                    // The code is read from Index + 1, the column right of the comment column; the
                    // comment cell itself is what gets painted.
                    var cellString = cr.Cells[col.Index + 1].Value;
                    if (cellString != null)
                    {
                        int temp;
                        // Values that are not integer text are skipped, so a blank or non-numeric
                        // code leaves the background as it was.
                        if (int.TryParse(cellString.ToString(), out temp))
                        {
                            // A code of -1 is skipped; any other parsed integer is turned into a
                            // brush by Int2Color. A code of -1 leaves the background unchanged.
                            if (temp != -1)
                            {
                                cr.Cells[col.Index].Background = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(temp));
                            }
                        }
                    }
                }
                // Second comment family, handled exactly like the first.
                foreach (var col in temp2)
                {
                    var ccc = cr.Cells[col.Index + 1].Value;
                    if (ccc != null)
                    {
                        int temp;
                        if (int.TryParse(ccc.ToString(), out temp))
                        {
                            if (temp != -1)
                            {
                                cr.Cells[col.Index].Background = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(temp));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pairing and painting as setSimulationColorMeisai, applied to the breakdown
        /// (uchiwake) comment columns.
        /// </summary>
        private void setSimulationColorUchiwake()
        {
            var ss = this.simulationSpread;

            var temp1 = this.selUchiwakeCommentColList(ss);
            var temp2 = this.selUchiwakeComment2ColList(ss);
            // Count() > 0 guards First(), which would throw on an empty sequence.
            if (temp1.Count() > 0)
            {
                var tempCol1 = temp1.First();
                ss.Columns[tempCol1.Index + 1].CanUserResize = false;
            }
            if (temp2.Count() > 0)
            {
                var tempCol2 = temp2.First();
                ss.Columns[tempCol2.Index + 1].CanUserResize = false;
            }

            // Rows are walked by the cells they hold, so trailing blank rows are simply parsed and
            // skipped like any row with no code.
            foreach (var cr in ss.Rows) //矢印カーソルが当てられている行のKSpreadの値の一覧
            {
                // 行が消されて空行が生成される場合があるため、
                // 空行を変える位置に関しては、不確定要素になる。(行数と最終行が、連動しない等)
                foreach (var col in temp1)
                {
                    // As in the detail version, the code sits one column to the right of the
                    // comment column.
                    var ccc = cr.Cells[col.Index + 1].Value;
                    if (ccc != null)
                    {
                        int temp;
                        if (int.TryParse(ccc.ToString(), out temp))
                        {
                            if (temp != -1)
                            {
                                // Only integer codes other than -1 change the background.
                                cr.Cells[col.Index].Background = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(temp));
                            }
                        }
                    }
                }
                foreach (var col in temp2)
                {
                    // Same rule for the second breakdown comment family.
                    var ccc = cr.Cells[col.Index + 1].Value;
                    if (ccc != null)
                    {
                        int temp;
                        if (int.TryParse(ccc.ToString(), out temp))
                        {
                            if (temp != -1)
                            {
                                cr.Cells[col.Index].Background = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(temp));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete, Ctrl+X and Ctrl+V are tied to the grid edit command built with Win and a
        /// COMMAND_TYPE of CLEAR, CUT or PASTE.
        /// </summary>
        private void setSimulationSpreadCommands()
        {
            var ss = this.simulationSpread;

            ss.InputBindings.Add(new System.Windows.Input.InputBinding(new K_ESCOMPASS_CLIENT.Command.E070_000_SimulationSpreadEdit(this.Win, K_ESCOMPASS_CLIENT.Command.E070_000_SimulationSpreadEdit.COMMAND_TYPE.CLEAR), new System.Windows.Input.KeyGesture(System.Windows.Input.Key.Delete)));
            ss.InputBindings.Add(new System.Windows.Input.InputBinding(new K_ESCOMPASS_CLIENT.Command.E070_000_SimulationSpreadEdit(this.Win, K_ESCOMPASS_CLIENT.Command.E070_000_SimulationSpreadEdit.COMMAND_TYPE.CUT), new System.Windows.Input.KeyGesture(System.Windows.Input.Key.X, System.Windows.Input.ModifierKeys.Control)));
            ss.InputBindings.Add(new System.Windows.Input.InputBinding(new K_ESCOMPASS_CLIENT.Command.E070_000_SimulationSpreadEdit(this.Win, K_ESCOMPASS_CLIENT.Command.E070_000_SimulationSpreadEdit.COMMAND_TYPE.PASTE), new System.Windows.Input.KeyGesture(System.Windows.Input.Key.V, System.Windows.Input.ModifierKeys.Control)));

            // Shift+Insert and Shift+Delete are sent to Z000_None instead of the edit command used
            // for Ctrl+V and Ctrl+X.
            ss.InputBindings.Add(new System.Windows.Input.InputBinding(new K_ESCOMPASS_CLIENT.Command.Z000_None(), new System.Windows.Input.KeyGesture(System.Windows.Input.Key.Insert, System.Windows.Input.ModifierKeys.Shift)));
            ss.InputBindings.Add(new System.Windows.Input.InputBinding(new K_ESCOMPASS_CLIENT.Command.Z000_None(), new System.Windows.Input.KeyGesture(System.Windows.Input.Key.Delete, System.Windows.Input.ModifierKeys.Shift)));

            // One MoveTree instance serves three keys; the MOVE_TREE value in CommandParameter
            // picks the direction: F9 upper node, F11 up, F12 down.
            var move = new K_ESCOMPASS_CLIENT.Command.E010_010_MoveTree(this.Win);
            ss.InputBindings.Add(new System.Windows.Input.InputBinding(move, new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F9)) { CommandParameter = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_TREE.UPPER_NODE });
            ss.InputBindings.Add(new System.Windows.Input.InputBinding(move, new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F11)) { CommandParameter = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_TREE.UP });
            ss.InputBindings.Add(new System.Windows.Input.InputBinding(move, new System.Windows.Input.KeyGesture(System.Windows.Input.Key.F12)) { CommandParameter = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_TREE.DOWN });
        }

        /// <summary>
        /// Sets one row's height from the largest line count found in its name and remark columns;
        /// rowIdx must be a valid index into ss.Rows.
        /// </summary>
        private void rowHeightAdjustForSimulation(int rowIdx)
        {
            var ss = this.simulationSpread;
            // Only columns accepted by isRowHeightTargetForSimulation are measured; other columns
            // never affect height.
            var colList = ss.Columns.Where(A => this.isRowHeightTargetForSimulation(A.Name)).Select(A => A.Index);
            var targetRow = ss.Rows[rowIdx];
            // Starts at 1, so a row with all target cells empty or single-line gets the one-line
            // height.
            int recordNum = 1;
            int ret = 0;
            foreach (var col in colList)
            {
                if (targetRow.Cells[col].Value != null)
                {
                    // Lines are counted by splitting on Environment.NewLine only, so another line
                    // separator alone does not add a line.
                    ret = targetRow.Cells[col].Value.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Length;
                    if (ret > recordNum)
                    {
                        recordNum = ret;
                    }
                }
            }

            // One line gives 22. Otherwise the base is 18 plus 12 per extra line: 2 lines give 30,
            // 3 lines give 18 + 24 = 42.
            double rowHeight = (recordNum == 1) ? 22 : 18; // 行高さ
            targetRow.Height = rowHeight + (12 * (recordNum - 1));

            // 行高さが22(ワンライン)なら縦方向中央寄せ、それ以外なら上詰め
            if (targetRow.Height != 22)
            {
                // Every multi-line height differs from 22, so multi-line rows align to the top and
                // one-line rows are centred vertically.
                targetRow.VerticalAlignment = GrapeCity.Windows.SpreadGrid.CellVerticalAlignment.Top;
            }
            else
            {
                targetRow.VerticalAlignment = GrapeCity.Windows.SpreadGrid.CellVerticalAlignment.Center;
            }
        }
        /// <summary>行の高さを調整するビューの対象になる判別を行う</summary>
        /// <param name="colName"></param>
        private bool isRowHeightTargetForSimulation(string colName)
        {
            // Names must match exactly, case included; these six name and remark columns are the
            // only ones measured.
            switch (colName)
            {
                case "UCHIWAKE_NM":     // 名称
                case "UCHIWAKE_BIKO":   // 備考
                case "MEISAI_NM":         // 名称
                case "MEISAI_BIKO":       // 備考
                case "TEKIYO_NM":         // 手配名称
                case "SEKISAN_BIKO":     // 備考
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Decides whether ComSimExecuste should be enabled for the current simulation kind; any
        /// kind not listed gives false.
        /// </summary>
        private bool isComSimExecuteEnabled()
        {
            bool retVal = false;
            switch (getSimulationKbn)
            {
                case SIMULATION_KBN.TANKA_OR_SURYO:
                    // 現在のシミュレーション対象のなかに、選択と変更掛率がセットされているものがあれば
                    // 一括シミュレーション
                    retVal = isCellForIsSelectAndKakerituChecked();
                    // In price-or-quantity mode the answer comes entirely from the selection and
                    // rate check.
                    break;
                case SIMULATION_KBN.SOGAKU:
                    // 現在のシミュレーション対象のなかに、設定金額と見積金額が異なる行の箇所があれば
                    // 一括シミュレーション
                    retVal = isCellForSeteiKingakuToKingakuNotEquals();
                    //一括集計の際に定価工事フラグセル&設定金額以外の列を選択 or 開く際にボタンを押せない
                    if (this.simulationSpread.ActiveCell != null)
                    {
                        // In SOGAKU mode the active cell's column can override the row comparison.
                        var position = this.simulationSpread.ActiveCell.Position;
                        if (position.ColumnName.Contains("TN_KOTEI_FLG"))
                        {
                            // With a TN_KOTEI_FLG column active, a false row comparison is turned
                            // into true, and a true one stays true, so the result is always true.
                            if (this.Win.ComSimExecuste.IsEnabled == false || retVal == false)
                            {
                                retVal = true;
                            }
                        }
                        else if (this.simulationSpread.ActiveCell.Position.ColumnName.Contains("SeteiKingaku"))
                        {
                            // With a SeteiKingaku column active, an already enabled button stays
                            // enabled; otherwise the row comparison decides.
                            if (this.Win.ComSimExecuste.IsEnabled == true)
                            {
                                retVal = true;
                            }
                        }
                    }
                    break;
                case SIMULATION_KBN.GROUP:
                    // Group mode always enables the button.
                    retVal = true;
                    break;
            }
            return retVal;
        }

        private bool isCellForIsSelectAndKakerituChecked()
        {
            bool retVal = false;

            // The three column names are picked from the processing mode; when neither branch sets
            // them they stay null and the method returns false.
            string columnNameSentaku = null;
            string columnNameKakeritsu = null;
            string columnNameTankakoteiFlg = null;
            // Both sides are cast to int for the BUZAI comparison; in that mode only UCHIWAKE and
            // MEISAI data kinds set names.
            if ((int)this.SHORI_CODE == (int)DataType.SHORI_MODE.BUZAI)
            {
                switch (this.DataKbn)
                {
                    case DataType.DATA_KBN.UCHIWAKE:
                        columnNameSentaku = "HENKO_SENTAKU_FLG";
                        columnNameKakeritsu = "HENKO_RT";
                        columnNameTankakoteiFlg = "UCHI_TN_KOTEI_FLG_2";
                        break;
                    case DataType.DATA_KBN.MEISAI:
                        columnNameSentaku = "HENKO_SENTAKU_FLG";
                        columnNameKakeritsu = "HENKO_RT";
                        columnNameTankakoteiFlg = "MEI_TN_KOTEI_FLG_2";
                        break;
                }
            }
            else if (this.SHORI_CODE == DataType.SHORI_MODE.KAMOKUBETSU)
            {
                //最下層科目が存在する為内訳チェック
                if (this.KamokuControl.CurrentNode.Children != null)
                {
                    columnNameSentaku = "HENKO_SENTAKU_FLG";
                    columnNameKakeritsu = "HENKO_RT";
                    columnNameTankakoteiFlg = "UCHI_TN_KOTEI_FLG_2";
                }
                //最下層科目であるため明細チェック
                else
                {
                    columnNameSentaku = "HENKO_SENTAKU_FLG";
                    columnNameKakeritsu = "HENKO_RT";
                    columnNameTankakoteiFlg = "MEI_TN_KOTEI_FLG_2";
                }
            }

            if ((columnNameSentaku == null) && (columnNameKakeritsu == null))
            {
                return retVal;
            }

            // True when any row has HENKO_SENTAKU_FLG ticked; a null or non-bool cell counts as
            // unticked.
            retVal = this.simulationSpread.Rows.Any(row =>
            {
                bool val1 = false;
                System.Nullable<bool> nullableVal1 = (this.simulationSpread[row.Index, columnNameSentaku].Value as System.Nullable<bool>);
                val1 = nullableVal1.HasValue ? nullableVal1.Value : false;
                var val2 = this.simulationSpread[row.Index, columnNameKakeritsu].Value;
                return val1;
            });

            // 価格
            if (!retVal && this.SimulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.TANKA
                || !retVal && this.SimulationFunc == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA)
            {
                // 単価固定フラグが立っている行があるか判別
                retVal = this.simulationSpread.Rows.Any(row =>
                {
                    bool val1 = false;
                    System.Nullable<bool> nullableVal1 = (this.simulationSpread[row.Index, columnNameTankakoteiFlg].Value as System.Nullable<bool>);
                    val1 = nullableVal1.HasValue ? nullableVal1.Value : false;
                    return val1;
                });

                // If no row has the flag but the button is already enabled, it stays enabled.
                if (this.Win.ComSimExecuste.IsEnabled != false && !retVal)
                {
                    retVal = true;
                }
            }

            return retVal;
        }
        #endregion


        /// <summary>
        /// Forwards the double-click with this panel to SimulationControl and waits for it; the
        /// returned value is not used here.
        /// </summary>
        private async void simulationSpread_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var temp = await this.SimulationControl.notifySimulationTextBoxDoubleClickAsync(sender, e, this);
        }

    }
}
#pragma warning restore
