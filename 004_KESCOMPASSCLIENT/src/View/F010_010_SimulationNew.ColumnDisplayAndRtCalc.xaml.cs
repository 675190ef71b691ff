/*
 * Partial logic of the simulation ribbon window that controls which detail columns of
 * simulationSpread are shown, handles the real-time calculation toggle and recalculation button,
 * and keeps some user choices in Settings.Default. Each display checkbox handler maps to a mode
 * number in columnVisibleChange and then redraws lines with drowline. Both the toggle handlers and
 * the recalculation button go through rtcalc_exe. On a confirmed recalculation it rebuilds the
 * screen with refAllValue and copies spreadTable into spreadTableBeforeData. The
 * isSimulationDataBgWork flag blocks toggling while background work runs. Ctrl+C, Ctrl+Z and
 * Ctrl+Y in the detail grid are routed to copy, undo and redo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Data;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Calculations.Engine;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using Newtonsoft.Json;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;

using Constant = K_ESCOMPASS_COMMON_LIB.Constant;
using ControlsUtility = K_ESCOMPASS_CLIENT_LIB.Utility.ControlsUtility;

using Display = K_ESCOMPASS_CLIENT.Resource.Display;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;

using Settings = K_ESCOMPASS_CLIENT.Properties.Settings;

using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// シミュレーション用明細データを更新する
        /// </summary>
        /// <remarks>
        /// 01.メインシートの表示区分（行表示列固定、行列表示列固定）より、列幅を更新する
        /// 02.サブシートの表示区分（行表示列固定、行列表示列固定）より、列幅を更新する
        /// </remarks>
        private async Task<bool> updateSimulationDataAsync()
        {
            // The branch is chosen from the main sheet's StickyTable setting, read on the UI
            // thread before the background task starts.
            bool stickyEnabled = this.simulationSpread.StickyTable.Enabled == true;
            await Task.Run(async () =>
            {
                //--- 01.メインシートの表示区分より、列幅を更新する。
                //--- 行表示列固定の場合
                if (stickyEnabled) 
                {

                }
                //--- 行列表示列固定の場合
                else
                {

                }
            });

            // The branches above are empty: the detail data is written by saveTableSimulationDataAsync
            // (F010_Simulation.svc/UpdateSimulationNew), whose answer is handed on.
            return await saveTableSimulationDataAsync();
        }


        /// <summary>
        /// Shows or hides the five main grids and the target label together, so they always share
        /// the same Visibility value.
        /// </summary>
        private void setVisibility(Visibility value)
        {
            bukenSpread.Visibility = value;
            kaisouSpread.Visibility = value;
            targetLabel.Visibility = value;
            targetSpread.Visibility = value;
            simulationSpread.Visibility = value;
        }

        /// <summary>
        /// 文字列を整数型へ変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int stringToIntType(string value)
        {
            // The result defaults to 0, so a null, non-numeric or out-of-range text yields 0, for
            // example "abc" or "1.5" gives 0 while "-7" gives -7.
            int resultValue = 0;
            int tryValue = resultValue;

            // TryParse uses the current culture and integer style, so surrounding spaces and a
            // leading sign are accepted.
            if (int.TryParse(value, out tryValue))
            {
                resultValue = tryValue;
            }

            return resultValue;
        }

        /// <summary>
        /// NULLを0に変換
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private decimal? nullToZero(decimal? target)
        {
            // The return type stays nullable, but this method never returns null: null becomes 0
            // and any other value, such as 3.5, is returned unchanged.
            if (target == null)
            {
                return 0;
            }

            return target;
        }

        /// <summary>
        /// karaFlg picks the result for a null target: true gives an empty string and false gives
        /// null; non-null values go through ToString.
        /// </summary>
        private string objToStr(object target, bool karaFlg)
        {
            if (target == null && karaFlg) return String.Empty;
            if (target == null) return null;
            return target.ToString();
        }

        /// <summary>
        /// ユーザー設定値を保存する
        /// </summary>
        private void saveUserSettings()
        {
            // Passing false means an unselected combo box stores null rather than an empty string
            // in the setting.
            Settings.Default.SMN_KAISO_KEY_1 = this.objToStr(kaisouKey1.SelectedValue, false);
            Settings.Default.SMN_KAISO_KEY_2 = this.objToStr(kaisouKey2.SelectedValue, false);
            Settings.Default.SMN_SHUKEI_KEY_1 = this.objToStr(summaryKey1.SelectedValue, false);
            Settings.Default.SMN_SHUKEI_KEY_2 = this.objToStr(summaryKey2.SelectedValue, false);
        }

        /// <summary>
        /// ユーザー設定値を画面に反映する
        /// </summary>
        private void setUserSettings()
        {
            // Restores the four combo selections and the two button colours from Settings.Default;
            // the template lookups below need the colour buttons' templates to be applied already.
            this.kaisouKey1.SelectedValue = Settings.Default.SMN_KAISO_KEY_1;
            string kaisoKey2value = Settings.Default.SMN_KAISO_KEY_2;
            // An empty stored value clears the second key's selection instead of selecting an item
            // whose value is empty.
            if (kaisoKey2value == "")
            {
                this.kaisouKey2.SelectedValue = null;
            }
            else
            {
                this.kaisouKey2.SelectedValue = kaisoKey2value;
            }
            this.summaryKey1.SelectedValue = Settings.Default.SMN_SHUKEI_KEY_1;
            string summaryKey2value = Settings.Default.SMN_SHUKEI_KEY_2;
            if (summaryKey2value == "")
            {
                this.summaryKey2.SelectedValue = null;
            }
            else
            {
                this.summaryKey2.SelectedValue = summaryKey2value;
            }

            // These run after the restore above, so summaryKey1 always ends on value 12 and
            // summaryKey2 always ends unselected, whatever was stored.
            this.summaryKey1.SelectedValue = 12;
            this.summaryKey2.SelectedValue = null;

            // The colour swatch is a Label inside the button template, found by name and painted
            // from the stored integer colour through intToBrush.
            Label comFusenColor1 = this.comFusenColor1.Template.FindName("ButtonColor1", this.comFusenColor1) as Label;
            comFusenColor1.Background = this.intToBrush(Settings.Default.LAST_SIM_TEISHUTU_NM_COLOR);
            // The integer is also kept in meishoColor so the current colour can be read back
            // without converting the brush.
            this.meishoColor = Settings.Default.LAST_SIM_TEISHUTU_NM_COLOR;

            Label comFusenColor2 = this.comFusenColor2.Template.FindName("ButtonColor2", this.comFusenColor2) as Label;
            comFusenColor2.Background = this.intToBrush(Settings.Default.LAST_SIM_KAKE_RT_COLOR);
            this.kakeritsuColor = Settings.Default.LAST_SIM_KAKE_RT_COLOR;

        }

        #region GcSpreadGrid拡張処理

        /// <summary>
        /// コマンド実行時のショートカット実装
        /// </summary>
        /// <param name="con"></param>
        /// <param name="cmd"></param>
        /// <param name="parameter"></param>
        /// <param name="key"></param>
        /// <param name="modKey"></param>
        private void addFunction(Control con, ICommand cmd, object parameter, Key key, ModifierKeys? modKey)
        {
            // Builds the key gesture with the modifier only when one is given, so passing null
            // binds the bare key.
            KeyGesture keyGesture = null;
            if (modKey == null)
            {
                keyGesture = new KeyGesture(key);
            }
            else
            {
                keyGesture = new KeyGesture(key, (ModifierKeys)modKey);
            }

            //--- ＫＣイベントの登録
            InputBinding inputBinding = new InputBinding(cmd, keyGesture);
            // CommandParameter is left at its default when no parameter is given.
            if (parameter != null)
            {
                inputBinding.CommandParameter = parameter;
            }
            // The two type checks are independent; the binding is attached only to spread grids or
            // KTreeView, and any other control gets no shortcut.
            if(con is GcSpreadGrid)
            {
                //--- GcSpreadGridで使用している場合
                KSpreadGrid tmpcontrol = (KSpreadGrid)con;
                tmpcontrol.InputBindings.Add(inputBinding);
            }
            if(con is KTreeView)
            {
                //--- KTreeViewで使用している場合
                KTreeView tmpcontrol = (KTreeView)con;
                tmpcontrol.InputBindings.Add(inputBinding);
            }
        }

        #endregion

        #region 取り消し、やり直し

        private void cmdClear()
        {
        }

        #endregion

        #region 明細スプレッドのキイ押下イベント
        private void simulationSpread_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (this.simulationSpread.SelectedRanges.Count > 0)
            {
                CellRange celRange = this.simulationSpread.SelectedRanges[0];
            }
            //--- Ctrl + Cを押下した場合
            if (e.Key == Key.C)
            {
                // Ctrl+C is recognised only when either Ctrl key is down while C is pressed.
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    if (this.simulationSpread.SelectedRanges.Count > 0)
                    {
                        // Remembers the first selected range before copying so later code can tell
                        // what was copied; with no selection the remembered range is cleared and
                        // nothing is copied.
                        this.simulationSpreadSelPrev = this.simulationSpread.SelectedRanges[0];
                        // e.Handled is not set here, so the key still reaches the grid after this
                        // copy.
                        this.simulationSpread.EditCommands.Copy.Execute(null);
                    }
                    else
                    {
                        this.simulationSpreadSelPrev = null;
                    }
                }
            }

            //--- Ctrl + Zを押下した場合
            if (e.Key == Key.Z)
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    // Undo goes through the window's own UndoExecute, and marking the preview
                    // event handled keeps the bubbling KeyDown handlers, including the grid's own,
                    // from acting on it.
                    this.UndoExecute(null, null);
                    e.Handled = true;
                }
            }

            //--- Ctrl + Yを押下した場合
            if (e.Key == Key.Y)
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    // Redo is handled the same way as undo, through RedoExecute with the event
                    // marked handled.
                    this.RedoExecute(null, null);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 画面のPointから座標を取得する
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private Point getCellScreenPosition(Cell cell)
        {
            // PointToScreen returns physical pixels, so the grid origin is divided by the DPI
            // scale factor before adding the cell bounds, which are in device-independent units
            // relative to the grid.
            var point = this.simulationSpread.PointToScreen(new Point(0, 0));
            var bounds = this.simulationSpread.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column, SpreadArea.Cells);
            Point dpiScaleFactor = ControlsUtility.GetDpiScaleFactor(this);
            // For example, with the grid origin at screen (300, 150), a factor of 1.5 and cell
            // bounds left 40, top 20, the result is (240, 120).
            return new Point((point.X / dpiScaleFactor.X) + bounds.Left, (point.Y / dpiScaleFactor.Y) + bounds.Top);
        }

        #endregion




        #region 査定表示行表示項目リストボックス

        /// <summary>
        /// Mode 0 hides all eleven optional columns, then every display checkbox is cleared so the
        /// check marks agree with the grid.
        /// </summary>
        private void defaultdisp_Click(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(0, false);
            this.allColDisp.IsChecked = false;
            this.rirontiIshikimonokonkyoDisp.IsChecked = false;
            this.kakeritsuDisp.IsChecked = false;
            this.groupkeidisp.IsChecked = false;
            this.suryoTeikaikkatuDisp.IsChecked = false;

            drowline();
        }

        /// <summary>
        /// Shows all eleven optional columns and ticks the four group boxes whose columns together
        /// make up that same set.
        /// </summary>
        private void allColDisp_Checked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(1, true);
            this.rirontiIshikimonokonkyoDisp.IsChecked = true;
            this.kakeritsuDisp.IsChecked = true;
            this.groupkeidisp.IsChecked = true;
            this.suryoTeikaikkatuDisp.IsChecked = true;

            drowline();

        }

        /// <summary>
        /// Hides all eleven optional columns and clears the four group boxes.
        /// </summary>
        private void allColDisp_Unchecked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(1, false);
            this.rirontiIshikimonokonkyoDisp.IsChecked = false;
            this.kakeritsuDisp.IsChecked = false;
            this.groupkeidisp.IsChecked = false;
            this.suryoTeikaikkatuDisp.IsChecked = false;
            drowline();
        }

        private void rirontiIshikimonokonkyoDisp_Checked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(2, true);
            drowline();
        }

        private void rirontiIshikimonokonkyoDisp_Unchecked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(2, false);
            drowline();
        }

        private void kakeritsuDisp_Checked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(3, true);
            drowline();
        }

        private void kakeritsuDisp_Unchecked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(3, false);
            drowline();
        }

        private void suryoTeikaikkatuDisp_Checked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(5, true);
            drowline();
        }

        private void suryoTeikaikkatuDisp_Unchecked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(5, false);
            drowline();
        }

        private void groupkeidisp_Checked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(4, true);
            drowline();
        }

        private void groupkeidisp_Unchecked(object sender, RoutedEventArgs e)
        {
            this.columnVisibleChange(4, false);
            drowline();
        }

        /// <summary>
        /// Modes map to column sets: 0 hides columns 17 to 24, 26, 27 and 30; 1 sets all of those
        /// to kbn; 2 covers 22 to 24; 3 covers 17 to 21; 4 covers 26 and 27; 5 covers 30; any other
        /// mode changes nothing.
        /// </summary>
        private void columnVisibleChange(int mode, bool? kbn)
        {
            // A null kbn, as an unset three-state checkbox gives, is treated as hide.
            if (kbn == null)
            {
                kbn = false;
            }
            bool kbnValue = (bool)kbn;

            //--- メインシートの非表示
            switch (mode)
            {
                // Columns 25, 28 and 29 are never touched by any mode, and the grid must have at
                // least 31 columns for these indexes.
                case 0:
                    //--- リセット
                    this.simulationSpread.Columns[17].IsVisible = false;//--- 連帯施工量日当たり数量
                    this.simulationSpread.Columns[18].IsVisible = false;//--- 連帯施工量調整日当たり数量
                    this.simulationSpread.Columns[19].IsVisible = false;//--- 連帯施工量率補正後日当たり施工量
                    this.simulationSpread.Columns[20].IsVisible = false;//--- 理論上作業日数
                    this.simulationSpread.Columns[21].IsVisible = false;//--- 1日あたり機械日数
                    this.simulationSpread.Columns[22].IsVisible = false;//--- 理論上_直接日数
                    this.simulationSpread.Columns[23].IsVisible = false;//--- 理論上_間接日数
                    this.simulationSpread.Columns[24].IsVisible = false;//--- 理論上_機械日数
                    this.simulationSpread.Columns[26].IsVisible = false;//--- 施工費集計項目1
                    this.simulationSpread.Columns[27].IsVisible = false;//--- 施工費集計項目2
                    this.simulationSpread.Columns[30].IsVisible = false;//--- 数量＿丁＿快通行止め位置
                    this.isShowAllColumns = false;
                    break;
                //*設定したセット押下時または、ユーザー設定ロード時も通過するので、ロード時のみの処理はAsync上で行う
                case 1:
                    this.simulationSpread.Columns[17].IsVisible = kbnValue;//--- 連帯施工量日当たり数量
                    this.simulationSpread.Columns[18].IsVisible = kbnValue;//--- 連帯施工量調整日当たり数量
                    this.simulationSpread.Columns[19].IsVisible = kbnValue;//--- 連帯施工量率補正後日当たり施工量
                    this.simulationSpread.Columns[20].IsVisible = kbnValue;//--- 理論上作業日数
                    this.simulationSpread.Columns[21].IsVisible = kbnValue;//--- 1日あたり機械日数
                    this.simulationSpread.Columns[22].IsVisible = kbnValue;//--- 理論上_直接日数
                    this.simulationSpread.Columns[23].IsVisible = kbnValue;//--- 理論上_間接日数
                    this.simulationSpread.Columns[24].IsVisible = kbnValue;//--- 理論上_機械日数
                    this.simulationSpread.Columns[26].IsVisible = kbnValue;//--- 施工費集計項目1
                    this.simulationSpread.Columns[27].IsVisible = kbnValue;//--- 施工費集計項目2
                    this.simulationSpread.Columns[30].IsVisible = kbnValue;//--- 数量＿丁＿快通行止め位置
                    // isShowAllColumns takes the value of the last toggle for every mode, so
                    // checking only mode 5 also sets it to true.
                    this.isShowAllColumns = kbnValue;
                    break;
                case 2:
                    this.simulationSpread.Columns[22].IsVisible = kbnValue;//--- 理論上_直接日数
                    this.simulationSpread.Columns[23].IsVisible = kbnValue;//--- 理論上_間接日数
                    this.simulationSpread.Columns[24].IsVisible = kbnValue;//--- 理論上_機械日数
                    this.isShowAllColumns = kbnValue;
                    break;
                case 3:
                    this.simulationSpread.Columns[17].IsVisible = kbnValue;//--- 連帯施工量日当たり数量
                    this.simulationSpread.Columns[18].IsVisible = kbnValue;//--- 連帯施工量調整日当たり数量
                    this.simulationSpread.Columns[19].IsVisible = kbnValue;//--- 連帯施工量率補正後日当たり施工量
                    this.simulationSpread.Columns[20].IsVisible = kbnValue;//--- 理論上作業日数
                    this.simulationSpread.Columns[21].IsVisible = kbnValue;//--- 1日あたり機械日数
                    this.isShowAllColumns = kbnValue;
                    break;
                case 4:
                    this.simulationSpread.Columns[26].IsVisible = kbnValue;//--- 施工費集計項目1
                    this.simulationSpread.Columns[27].IsVisible = kbnValue;//--- 施工費集計項目2
                    this.isShowAllColumns = kbnValue;
                    break;
                case 5:
                    this.simulationSpread.Columns[30].IsVisible = kbnValue;//--- 数量＿丁＿快通行止め位置
                    this.isShowAllColumns = kbnValue;
                    break;
            }
        }
        #endregion

        private void rtcalc_on_Clicked(object sender, RoutedEventArgs e)
        {
            // While background simulation work runs, the toggle is refused with a warning and put
            // back to unchecked.
            if (this.isSimulationDataBgWork)
            {
                MessageBox.Show(Message.WF010_001, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Warning);
                e.Handled = true;
                //Undefindに変わってしまうのでUnchekeedイベントを使用しないようにする
                this.rtcalc_onoff.Unchecked -= rtcalc_off_Clicked;
                this.rtcalc_onoff.IsChecked = false;
                this.rtcalc_onoff.Unchecked += rtcalc_off_Clicked;
                return;
            }

            // rtcalc_exe returns 0 only when the user answers No; then the toggle is reverted the
            // same way and real-time calculation stays off.
            int result = this.rtcalc_exe();
            if (result == 1)
            {
                this.realtimeCalcFlg = true;
                this.rtcalc_onoff.Caption = Display.TXT_RTCALCON;
            }
            else
            {
                e.Handled = true;
                //Undefindに変わってしまうのでUnchekeedイベントを使用しないようにする
                this.rtcalc_onoff.Unchecked -= rtcalc_off_Clicked;
                this.rtcalc_onoff.IsChecked = false;
                this.rtcalc_onoff.Unchecked += rtcalc_off_Clicked;
            }
        }

        private void rtcalc_off_Clicked(object sender, RoutedEventArgs e)
        {
            // While background work runs this only warns and returns, leaving realtimeCalcFlg and
            // the caption unchanged.
            if (this.isSimulationDataBgWork)
            {
                MessageBox.Show(Message.WF010_001, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            this.rtcalc_onoff.Caption = Display.TXT_RTCALCOFF;
            this.realtimeCalcFlg = false;
            // Turning real-time calculation off copies the current table into
            // spreadTableBeforeData as the new baseline.
            this.spreadTableBeforeData = this.spreadTable.Copy();
        }


        /// <summary>
        /// The window cursor and progress bar are shown for the whole call and reset after the
        /// optional save, including when the user answers No.
        /// </summary>
        private async void rtcalc_Click(object sender, RoutedEventArgs e)
        {
            //ロード処理だけだと一拍動作が重く固まったように見えるの対処
            this.Cursor = Cursors.Wait;
            this.statusProgress.Visibility = Visibility.Visible;

            // The detail data is written (updateSimulationDataAsync saves) only after the user
            // has answered the prompt and the rows are recalculated; No writes nothing.
            if (rtcalc_exe() == 1)
            {
                await updateSimulationDataAsync(); //--- 明細データ更新完了を待つ
            }

            this.Cursor = null;
            this.statusProgress.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 【再計算】ボタンの処理
        /// </summary>
        private int rtcalc_exe()
        {
            //--- 確認メッセージ表示
            MessageBoxResult result = MessageBox.Show(Message.IF010_002,
                Display.DLG_INFORMATION, MessageBoxButton.YesNo, MessageBoxImage.Question);

            // Returns 1 when the recalculation ran and 0 for No; any other result also returns 1
            // but without recalculating.
            switch (result)
            {
                // For Yes, realtimeCalcFlg is forced on while refAllValue rebuilds the screen and
                // then restored, so the toggle state is the same after the call as before.
                case MessageBoxResult.Yes:
                    //--- If文外の変数宣言だと、warning。。
                    bool tmpRealtimeCalcFlg = this.realtimeCalcFlg;

                    //--- 呼出し元判定：明細取得（キャンセル用）
                    this.realtimeCalcFlg = true;

                    // OverrideCursor shows the wait cursor over the whole application while
                    // refAllValue runs on the UI thread.
                    System.Windows.Input.Mouse.OverrideCursor = Cursors.Wait;

                    this.statusProgress.Visibility = Visibility.Visible;

                    //--- 画面再初期化
                    this.refAllValue();

                    //--- 呼出し元判定：明細取得（キャンセル用）
                    this.realtimeCalcFlg = tmpRealtimeCalcFlg;
                    // After the rebuild, spreadTable is copied into spreadTableBeforeData, so the
                    // recalculated values become the baseline.
                    this.spreadTableBeforeData = this.spreadTable.Copy();

                    //--- ここでWaitカーソルを解除しないとシミュレーション画面側で重くなる
                    System.Windows.Input.Mouse.OverrideCursor = null;

                    this.statusProgress.Visibility = Visibility.Hidden;

                    return 1;
                // No returns without touching the screen, the flag or the baseline.
                case MessageBoxResult.No:
                    return 0;
                default:
                    return 1;
            }

        }
    }
}
