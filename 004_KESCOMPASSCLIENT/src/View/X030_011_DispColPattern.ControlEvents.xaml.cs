/*
 * Handles the UI events of a window that edits column patterns for two sides, UCHIWAKE and MEISAI,
 * and passes the work to helper methods of the same partial class. UchiMeiKbn is the shared state
 * that decides which side's grids, detail lists and pattern combo a handler acts on.
 * selectedColPtn holds the pattern being edited, and SetUpdateFlg records whether unsaved changes
 * exist. Most async handlers wrap their work in IndicatorLock(true)/IndicatorLock(false) with
 * short awaited delays. Export deep-copies the pattern data, writes it as XML into a temp folder,
 * zips that folder, copies the zip to the chosen path and then deletes the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using K_ESCOMPASS_CLIENT_LIB;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 表示項目パターン設定画面
    /// </summary>
    public partial class X030_011_DispColPattern : KXamRibbonWindow
    {
        #region 列

        /// <summary>
        /// コレクション変更時、ActiveRowのセル位置が移動しないように対応した
        /// 10行目がアクティブの状態で行追加機能を使うと、Indexが11になる→0になる際はアクティブ位置は10行目のままでよいから再設定再表示する
        /// </summary>
        private void KSpreadGrid_Spread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // The cast requires the handler to be attached only to KSpreadGrid instances; any
            // other sender throws InvalidCastException.
            KSpreadGrid _Grid = (KSpreadGrid)sender;
            // Only a Reset action is handled; Add, Remove, Move and the other actions leave the
            // active cell where the grid put it.
            switch (e.Action)
            {
                case CollectionChangedAction.Reset:
                    // With no active cell there is no position to restore, so the selection type
                    // is not examined.
                    if (_Grid.ActiveCell != null)
                    {
                        switch (_Grid.SelectedRanges[0].RangeType)
                        {
                            // Cells and EntireColumn selections both reset the position; other
                            // range types such as entire-row selections are left unchanged.
                            case CellRangeType.Cells:
                            case CellRangeType.EntireColumn:
                                {
                                    //列削除の場合は先頭の列へ、列追加の場合は0列目へ移動
                                    Row _Row = _Grid.Rows.Where(A => A.IsVisible).OrderBy(A => A.Index).DefaultIfEmpty().First();
                                    // The target is the lowest-index visible row, and
                                    // DefaultIfEmpty yields null when every row is hidden, so the
                                    // null check skips the move. Example: rows 0 and 1 hidden and
                                    // row 2 visible gives active cell (2, 0).
                                    if (_Row != null) _Grid.ActiveCellPosition = new CellPosition(_Row.Index, 0);
                                    // Scrolls the active cell into view even when the position was
                                    // not reassigned, so the grid never ends up showing a region
                                    // away from the active cell.
                                    _Grid.ShowCell(_Grid.ActiveRowIndex, _Grid.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                                }
                                break;
                        }
                    }
                    break;
            }
        }
        #endregion
        #region パターン

        /// <summary>
        /// Reloads the pattern chosen in the combo, retrying on ExclusiveException up to three
        /// times with a 3-second pause between attempts. It returns true after the first attempt
        /// that raises no ExclusiveException, and false once all three attempts fail.
        /// </summary>
        private async Task<bool> ptnSelectionChanged()
        {
            // Each ExclusiveException decrements this counter, and the loop ends when it reaches
            // 0. Three failures therefore wait 3 × 3000 ms = 9 s in total before the error message
            // appears.
            var _Retryint = 3;
            var _Result = false;
            do
            {
                try
                {
                    var _Pattern = (UchiMeiKbn == UCHI_MEI_KBN.UCHIWAKE) ? uchiwakePattern : meisaiPattern;
                    // When the selected item is not a UdtIOColumnPattern, nothing is loaded, yet
                    // the method still reports success.
                    if (pattern.SelectedItem is UdtIOColumnPattern _Ptn)
                    {
                        // The awaited 100 ms delays return control to the dispatcher, which lets
                        // the locked indicator render before the load and settle after it.
                        IndicatorLock(true);
                        await Task.Delay(100);
                        // If getColPattern throws ExclusiveException, control jumps to the catch
                        // with the indicator still locked. It is unlocked only after the last
                        // retry fails.
                        await getColPattern();
                        //　アクティブ位置をリセットする
                        ResetActiveColumn();
                        //　表示項目編集用設定列にキーワード検索のテキストが設定されている場合、画面仕様通りに背景色と選択状態を設定
                        Word_GotFocus(uchiwakeDispSetting, null);
                        // Both sides are refreshed whatever UchiMeiKbn is, and a null event
                        // argument is passed.
                        Word_GotFocus(meisaiDispSetting, null);
                        // A freshly loaded pattern counts as unchanged, so the update flag is
                        // cleared only after the load completes.
                        SetUpdateFlg(false);
                        await Task.Delay(100);
                        IndicatorLock(false);
                    }
                    // The break leaves the retry loop at once, so a successful pass never reaches
                    // the counter check.
                    _Result = true;
                    break;
                }
                catch (ExclusiveException)
                {
                    _Retryint--;
                    await Task.Delay(3000);
                    // Only the final failure unlocks the indicator and shows the exclusive-access
                    // error; earlier failures retry silently.
                    if (_Retryint <= 0)
                    {
                        IndicatorLock(false);
                        MsgCommon.ExclusiveError();
                    }
                }
            } while (_Retryint > 0);
            return _Result;
        }

        /// <summary>
        /// 「登録」ボタンイベント
        /// </summary>
        private async void regist_Click(object sender, RoutedEventArgs e)
        {
            // When checkAdded reports true, only message IC030_006 is shown and no registration
            // dialog opens.
            if (checkAdded())
            {
                MessageBox.Show(Message.IC030_006, Display.DLG_MODIFY, MessageBoxButton.OK, MessageBoxImage.Question);
            }
            else
            {
                //　登録ダイアログを表示
                X030_020_RegistColPattern dialog = new X030_020_RegistColPattern
                {
                    Owner = this
                };
                // Only a true dialog result proceeds; a cancelled dialog leaves the pattern list
                // untouched.
                if ((bool)dialog.ShowDialog())
                {
                    try
                    {
                        //　選択された列パターンを画面の項目に設定
                        IndicatorLock(true);
                        // The awaited delay lets the locked indicator render before the insert
                        // starts.
                        await Task.Delay(100);
                        // The name the dialog returns is registered as a new pattern (a copy of the
                        // shown one) and selected, as RegistProc does.
                        bool inserted = await insertColPatternAsync(dialog.PtrName);
                        // パターン名称を設定
                        if (UchiMeiKbn == UCHI_MEI_KBN.UCHIWAKE)
                        {
                            // The name is read from selectedColPtn after the insert, so the box
                            // shows whichever pattern the insert left selected. Only the active
                            // side's name box is written.
                            uchiwakePatternName.Text = selectedColPtn.COLUMN_PATTERN_NM;
                        }
                        else
                        {
                            meisaiPatternName.Text = selectedColPtn.COLUMN_PATTERN_NM;
                        }
                        //　アクティブ位置をリセットする
                        ResetActiveColumn();
                        //　表示項目編集用設定列にキーワード検索のテキストが設定されている場合、画面仕様通りに背景色と選択状態を設定
                        Word_GotFocus(uchiwakeDispSetting, null);
                        // Both sides are refreshed with a null event argument, as in
                        // ptnSelectionChanged.
                        Word_GotFocus(meisaiDispSetting, null);
                        // A failed register keeps the flag its save set again.
                        if (inserted)
                        {
                            // The update flag is cleared only when the insert reports success.
                            SetUpdateFlg(false);
                        }
                        await Task.Delay(100);
                        IndicatorLock(false);
                    }
                    catch (ExclusiveException)
                    {
                        // No retry is made here: an ExclusiveException unlocks the indicator and
                        // shows the error at once.
                        IndicatorLock(false);
                        MsgCommon.ExclusiveError();
                    }
                }
            }
        }

        /// <summary>
        /// 「名称変更」ボタンイベント
        /// </summary>
        private void nameUpdate_Click(object sender, RoutedEventArgs e)
        {
            //　選択された列パターンを単票画面に渡し、遷移する
            X030_020_RegistColPattern dialog = new X030_020_RegistColPattern
            {
                Owner = this,
                PtrName = selectedColPtn.COLUMN_PATTERN_NM
            };
            // The dialog opens pre-filled with the current pattern name.
            bool? _DialogResult = dialog.ShowDialog();
            if (_DialogResult == true)
            {
                // The new name is only assigned to selectedColPtn; this handler itself calls no
                // save.
                selectedColPtn.COLUMN_PATTERN_NM = dialog.PtrName;
            }
        }

        /// <summary>
        /// 「削除」ボタンイベント
        /// </summary>
        private async void delete_Click(object sender, RoutedEventArgs e)
        {
            //　選択パターンを削除＆一件目のパターンを選択状態にする
            DelProc();
        }
        #endregion
        #region 改変

        /// <summary>
        /// Opens the reorder dialog on the combo's patterns and, when it returns true, swaps in the
        /// reordered list while keeping the same pattern selected.
        /// </summary>
        private void changeOrder_Click(object sender, RoutedEventArgs e)
        {
            // The items are wrapped in a new collection, so the dialog reorders its own list and
            // not the combo's ItemsSource.
            ObservableCollection<UdtIOColumnPattern> _ColumnPatterns =
                new ObservableCollection<UdtIOColumnPattern>(pattern.ItemsSource as IEnumerable<UdtIOColumnPattern>);
            var _OrderPattern = pattern.SelectedItem as UdtIOColumnPattern;
            X030_012_DispColPattern dialog = new X030_012_DispColPattern(_ColumnPatterns, _OrderPattern)
            {
                Owner = this
            };

            bool? _Result = dialog.ShowDialog();
            if (_Result == true)
            {
                // Detaching the handler means that replacing ItemsSource and reselecting do not
                // run pattern_SelectionChanged, so no pattern reload is triggered.
                pattern.SelectionChanged -= pattern_SelectionChanged;
                // The selection is captured before ItemsSource is replaced and is matched again by
                // COLUMN_PATTERN_NO, not by object identity.
                var _SelectItem = pattern.SelectedItem as UdtIOColumnPattern;
                pattern.ItemsSource = dialog.ColumnPatternList;
                var _Pattern = pattern.ItemsSource as IEnumerable<UdtIOColumnPattern>;
                var _NewItem = _Pattern.Where(item => item.COLUMN_PATTERN_NO == _SelectItem.COLUMN_PATTERN_NO)
                                        .FirstOrDefault();
                // When no pattern in the new list has that number, the combo keeps whatever
                // selection it has after the replacement.
                if (_NewItem != null)
                {
                    pattern.SelectedItem = _NewItem;
                }
                // The handler is reattached, so later user selections reload patterns again.
                pattern.SelectionChanged += pattern_SelectionChanged;
            }
        }
        #endregion
        #region リセット

        /// <summary>
        /// 「リセット」ボタンイベント
        /// </summary>
        private async void reset_Click(object sender, RoutedEventArgs e)
        {
            // Restores both sides from the selected pattern through DispMasterReset, then treats
            // the result as unchanged.
            IndicatorLock(true);
            await Task.Delay(100);
            //　選択されたアイテムのパターンを内訳、明細に設定する
            await DispMasterReset();
            //　アクティブ位置をリセットする
            ResetActiveColumn();
            // 更新フラグをOFFにする
            SetUpdateFlg(false);
            await Task.Delay(100);
            // The indicator is unlocked only after the reset, the active-column reset and the flag
            // update have all completed.
            IndicatorLock(false);
        }
        #endregion
        #region 検索

        /// <summary>
        /// キーワード検索テキストボックスのキーイベント(Enterの場合)
        /// </summary>
        private void word_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only the Enter key triggers a search; every other key returns at once.
            if (e.Key != System.Windows.Input.Key.Return)
            {
                return;
            }
            // 表示列名検索テキストボックス
            if ((sender as TextBox).Name == uchiwakeDispColumn_Word?.Name)
            {
                // The sender is matched by Name against six text boxes, and each box searches its
                // own grid with its own text. The ?. operator makes a missing control compare as
                // null, so it never matches. The first match wins.
                searchWord(uchiwakeDispColumn_Spread, uchiwakeDispColumn_Word.Text);
            }
            // 計算列名検索テキストボックス
            else if ((sender as TextBox).Name == uchiwakeCulcColumn_Word?.Name)
            {
                searchWord(uchiwakeCulcColumn_Spread, uchiwakeCulcColumn_Word.Text);
            }
            // 表示名検索テキストボックス
            else if ((sender as TextBox).Name == uchiwakeDispName_Word?.Name)
            {
                searchWord(uchiwakeDispName_Spread, uchiwakeDispName_Word.Text);
            }
            // 明細表示列名検索テキストボックス
            else if ((sender as TextBox).Name == meisaiDispColumn_Word?.Name)
            {
                searchWord(meisaiDispColumn_Spread, meisaiDispColumn_Word.Text);
            }
            // 明細計算列名検索テキストボックス
            else if ((sender as TextBox).Name == meisaiCulcColumn_Word?.Name)
            {
                searchWord(meisaiCulcColumn_Spread, meisaiCulcColumn_Word.Text);
            }
            // 明細表示名検索テキストボックス
            else if ((sender as TextBox).Name == meisaiDispName_Word?.Name)
            {
                searchWord(meisaiDispName_Spread, meisaiDispName_Word.Text);
            }
            (sender as TextBox).Focus();
        }

        /// <summary>
        /// 「検索(Enter以外の場合)」ボタンイベント
        /// </summary>
        private void search_Click(object sender, RoutedEventArgs e)
        {
            // 内訳表示列検索ボタン
            if ((sender as Button).Name == uchiwakeDispColumn_Serch?.Name)
            {
                // Each of the six search buttons maps to the same grid and text box pair that the
                // Enter key uses, and returns after the first name match.
                searchWord(uchiwakeDispColumn_Spread, uchiwakeDispColumn_Word.Text);
                return;
            }
            // 内訳計算列検索ボタン
            if ((sender as Button).Name == uchiwakeCulcColumn_Serch?.Name)
            {
                searchWord(uchiwakeCulcColumn_Spread, uchiwakeCulcColumn_Word.Text);
                return;
            }
            // 内訳表示名検索ボタン
            if ((sender as Button).Name == uchiwakeDispName_Serch?.Name)
            {
                searchWord(uchiwakeDispName_Spread, uchiwakeDispName_Word.Text);
                return;
            }
            // 明細表示列検索ボタン
            if ((sender as Button).Name == meisaiDispColumn_Serch?.Name)
            {
                searchWord(meisaiDispColumn_Spread, meisaiDispColumn_Word.Text);
                return;
            }
            // 明細計算列検索ボタン
            if ((sender as Button).Name == meisaiCulcColumn_Serch?.Name)
            {
                searchWord(meisaiCulcColumn_Spread, meisaiCulcColumn_Word.Text);
                return;
            }
            // 明細表示名検索ボタン
            if ((sender as Button).Name == meisaiDispName_Serch?.Name)
            {
                searchWord(meisaiDispName_Spread, meisaiDispName_Word.Text);
                return;
            }
        }

        #endregion
        #region 保存

        /// <summary>
        /// 「保存」ボタンイベント
        /// </summary>
        private async void save_Click(object sender, RoutedEventArgs e)
        {
            //　項目パターン情報の更新
            updateKyuusaiPattern();
            //　メイン画面の更新登録ロジックを起動
            // A failed save keeps the flag that DispMasterSave set again.
            if (await DispMasterSave() == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.OK)
            {
                //　更新フラグをOFFにする
                SetUpdateFlg(false);
            }
            // This runs whatever the save returned. While editing UCHIWAKE, the MEISAI combo is
            // set to its first item with its handler detached, so no pattern is loaded for that
            // side.
            if (UchiMeiKbn == UCHI_MEI_KBN.UCHIWAKE)
            {
                //　明細項目パターンプルダウンを最初に選択する
                meisaiPattern.SelectionChanged -= pattern_SelectionChanged;
                meisaiPattern.SelectedIndex = 0;
                meisaiPattern.SelectionChanged += pattern_SelectionChanged;
            }
            // This is the mirror case: editing MEISAI resets the UCHIWAKE combo to index 0 without
            // triggering a load.
            if (UchiMeiKbn == UCHI_MEI_KBN.MEISAI)
            {
                //　内訳項目パターンプルダウンを最初に選択する
                uchiwakePattern.SelectionChanged -= pattern_SelectionChanged;
                uchiwakePattern.SelectedIndex = 0;
                uchiwakePattern.SelectionChanged += pattern_SelectionChanged;
            }
        }

        /// <summary>
        /// 「OK」ボタンイベント
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // The result stays false unless checkUpdate reports changes and DispMasterSave returns
            // OK.
            bool _Result = false;
            //　設定画面チェック処理
            if (!checkColumnCount())
            {
                // When the column check fails, a warning is shown and the window stays open;
                // nothing is saved.
                MessageBox.Show(Message.WX030_003, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            //　項目パターン情報の更新
            updateKyuusaiPattern();
            // checkUpdate decides whether a save is attempted at all. Without changes, the window
            // closes without calling DispMasterSave.
            if (checkUpdate())
            {
                //　メイン画面の更新登録ロジックを起動
                _Result = await DispMasterSave() == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.OK;
            }
            if (_Result)
            {
                // The registration message appears only after a successful save.
                MessageBox.Show(Message.IC030_005, Display.DLG_REGIST, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            } 
            // The window closes on every path that passed the column check, including a failed
            // save.
            this.Close();
        }

        /// <summary>
        /// 「キャンセル」ボタンイベント
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            //　設定画面チェック処理
            if (!checkColumnCount())
            {
                // Cancel applies the same column check as OK and blocks closing until it passes.
                // It closes without saving.
                MessageBox.Show(Message.WX030_003, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            this.Close();
        }
        #endregion

        #region 左の矢印

        private void TurnLeft_Click(object sender, RoutedEventArgs e)
        {
            // Both name checks run independently. Each button matches at most one name, so at most
            // one grid is shifted.
            if ((sender as Button).Name == uchiwakeLeft?.Name)
            {
                TurnLeft(uchiwakeSettingSpread);
            }
            if ((sender as Button).Name == meisaiLeft?.Name)
            {
                TurnLeft(meisaiSettingSpread);
            }
        }
        #endregion
        #region 右の矢印

        /// <summary>
        /// This is the mirror of TurnLeft_Click: the button's name selects which setting grid
        /// TurnRight shifts.
        /// </summary>
        private void TurnRight_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as Button).Name == uchiwakeRight?.Name)
            {
                TurnRight(uchiwakeSettingSpread);
            }
            if ((sender as Button).Name == meisaiRight?.Name)
            {
                TurnRight(meisaiSettingSpread);
            }
        }
        #endregion
        #region 列移動

        private void settingSpread_ColumnCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // Only a single-column move is mirrored into the data through moveColumnSpread and
            // marks the pattern changed. Multi-column moves and other actions are ignored here.
            if (e.Action == CollectionChangedAction.Move && e.Count == 1)
            {
                moveColumnSpread(e.OldStartingIndex, e.NewStartingIndex);
                SetUpdateFlg(true);
            }
        }
        #endregion

        #region プロパティ変更イベント
        
        /// <summary>
        /// Any property change is routed to setUpdateFlg without inspecting which property changed.
        /// </summary>
        private void propertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            setUpdateFlg();
        }
        #endregion
        #region import

        #endregion
        #region export

        /// <summary>
        /// 「export」ボタンイベント
        /// </summary>
        private void export_Click(object sender, RoutedEventArgs e)
        {
            //　エクスポートするファイル名、保存先を指定する
            var _SaveDialog = new Microsoft.Win32.SaveFileDialog
            {
                FileName = selectedColPtn.COLUMN_PATTERN_NM,
                Title = Display.DLG_SAVE_EXPORT_FILE,
                Filter = FILTER_STRING,
            };
            // A null or false result means the user cancelled, so nothing is written.
            var _Result = _SaveDialog.ShowDialog();
            if (_Result == null || _Result == false) return;
            #region エクスポート先のザスクリプト作成

            // エクスポートデータ作成
            var _SelectedColPattern = CommonUtility.DeepCopy(selectedColPtn);
            // Deep copies are made so that rewriting UPDATE_CD and LOGIN_ID for the export leaves
            // the on-screen pattern data untouched.
            var _SelectedColHeader = CommonUtility.DeepCopy<IEnumerable<UdtIOColumnPatternHeader>>(selectedColHeader);
            var _SelectedDetail = CommonUtility.DeepCopy(selectedDetail);
            var _SelectedcalcPtnList = CommonUtility.DeepCopy(calcPtnList);

            // 更新コードを変更
            var _UpdateCode = "I";
            // The pattern and its details receive "I", the headers "U" and the calculation
            // patterns "I". Calculation patterns get no LOGIN_ID.
            _SelectedColPattern.UPDATE_CD = _UpdateCode;
            // The current user's ID is stamped on the pattern, its headers and its details.
            _SelectedColPattern.LOGIN_ID = App.Current.loginInfo.userId;
            foreach (UdtIOColumnPatternHeader _UdtHedder in _SelectedColHeader)
            {
                _UdtHedder.UPDATE_CD = "U";
                _UdtHedder.LOGIN_ID = App.Current.loginInfo.userId;
            }
            foreach (UdtIOColumnPatternDetail _UdtDetail in _SelectedDetail)
            {
                _UdtDetail.UPDATE_CD = _UpdateCode;
                _UdtDetail.LOGIN_ID = App.Current.loginInfo.userId;
            }
            foreach (UdtMstKeisanPattern _UdtKeisan in _SelectedcalcPtnList)
            {
                _UdtKeisan.UPDATE_CD = "I";
            }
            #endregion

            //　クライアント配下にFilePackUtility、MachineNameのディレクトリを作成する
            DirectoryInfo _TempDirecory = null;
            try
            {
                // A null temp directory means nothing can be staged; the error is shown and the
                // finally block has nothing to delete.
                _TempDirecory = FileUtility.CreateTempDirectory();
                if (_TempDirecory == null)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC061_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                //** Start デスクトップ直下でエクスポートを行うと下記エラー発生対応(直下に列パターン名ファイルができて該当ファイルができない) **
                var _ColPtnPath = System.IO.Path.Combine(_TempDirecory.FullName, selectedColPtn.COLUMN_PATTERN_NM);
                //** End デスクトップ直下でエクスポートを行うと下記エラー発生対応(直下に列パターン名ファイルができて該当ファイルができない) **
                DirectoryInfo _ColPtnDirecory = new DirectoryInfo(_ColPtnPath);
                try
                {
                    // A subfolder named after the pattern holds the XML files, so the zip contents
                    // stay separate from the package file that is built beside it in the temp
                    // directory.
                    _ColPtnDirecory.Create();
                }
                catch
                {
                    // This early return still passes through the finally block, which removes the
                    // temp directory.
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC061_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                #region *** エクスポート読み込み用のスクリプト作成 ***

                //　該当項目パターンをXML変換して明細用のデータを所定の位置にセットする
                DataObjectUtility.SaveXmlFile<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOColumnPattern>(_ColPtnDirecory.FullName, EXP_COL_PTN_NAME, new[] { _SelectedColPattern });
                //　集計項目パターンプレヘッダーをXML変換して明細用のデータを所定の位置にセットする
                DataObjectUtility.SaveXmlFile<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOColumnPatternHeader>(_ColPtnDirecory.FullName, EXP_COL_HEADER_NAME, _SelectedColHeader);
                //　該当明細項目パターン情報をXML変換して明細用のデータを所定の位置にセットする
                DataObjectUtility.SaveXmlFile<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOColumnPatternDetail>(_ColPtnDirecory.FullName, EXP_COL_PTN_DETAIL_NAME, _SelectedDetail);
                //　項目パターンに紐づく全計算パターンをXML変換して所定の場所にセットする
                DataObjectUtility.SaveXmlFile<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKeisanPattern>(_ColPtnDirecory.FullName, EXP_KEISAN_PTN_NAME, _SelectedcalcPtnList);
                //　保存ファイル名作成
                var _FileName = "U";
                FileInfo infoname = new FileInfo(System.IO.Path.Combine(_ColPtnDirecory.FullName, _FileName));
                // File.Create returns an open stream; closing it at once leaves an empty file
                // named "U" and releases the handle before zipping.
                infoname.Create().Close();
                // SafeFileName is the chosen name without its folder. A choice ending in p1.zip is
                // zipped to temp\p1.zip and then copied to the full chosen path.
                FileInfo _PackageFile = new FileInfo(System.IO.Path.Combine(_TempDirecory.FullName, _SaveDialog.SafeFileName));
                #endregion
                // When ZipDirectory returns false, execution falls through to the error message
                // after this block.
                if (FileUtility.ZipDirectory(_ColPtnDirecory, _PackageFile))
                {
                    try
                    {
                        // The copy overwrites an existing file at the chosen path; any failure
                        // shows the export error.
                        _PackageFile.CopyTo(_SaveDialog.FileName, true);
                    }
                    catch
                    {
                        MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC061_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // The success message is shown only after the copy completes.
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IC061_001, Display.DLG_EXPORT, MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // This point is reached only when zipping reported failure.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC061_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // The finally block runs on every path, including the early returns. It deletes
                // the temp directory recursively, and a failed delete is ignored.
                if (_TempDirecory != null)
                {
                    try
                    {
                        //　ユーザ自作ファイルの削除
                        _TempDirecory.Delete(true);
                    }
                    catch { }
                }
            }
        }
        #endregion
        #region 列ダブルクリック

        private void uchiwakeDispSetting_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // UchiMeiKbn is set before ChangeUchiMeiSwitch and setActiveColumn run, so both act on
            // the UCHIWAKE side.
            UchiMeiKbn = UCHI_MEI_KBN.UCHIWAKE;
            ChangeUchiMeiSwitch(UchiMeiKbn);
            setActiveColumn(uchiwakeSettingSpread, e);
        }
        private void meisaiDispSetting_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // This is the same sequence for the MEISAI side, using its own setting grid.
            UchiMeiKbn = UCHI_MEI_KBN.MEISAI;
            ChangeUchiMeiSwitch(UchiMeiKbn);
            setActiveColumn(meisaiSettingSpread, e);
        }
        #endregion
        #region タブ選択

        /// <summary>
        ///　内訳・明細タブ選択時イベント
        /// </summary>
        private void ListTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The tab index is cast straight to the enum, so tab i selects enum value i. The tab
            // order must follow the enum order.
            UchiMeiKbn = (UCHI_MEI_KBN)ListTab.SelectedIndex;
            ChangeUchiMeiSwitch(UchiMeiKbn);
        }
        #endregion
        #region チェックボックスチェック

        /// <summary>
        /// チェックボックスセル_チェック編集イベント
        /// </summary>
        private void kSpread_CheckBoxCellChecked(object sender, RoutedEventArgs e)
        {
            // Ignores events whose sender is not a checkbox editor attached to a cell.
            CheckBoxEditElement checbox = sender as CheckBoxEditElement;
            if (checbox != null
                && checbox.Owner != null
                && checbox.Owner.Cell != null)
            {
                var _Position = checbox.Owner.Cell.Position;
                var _Position_ = checbox.Owner.Cell.Position;
                // An empty position has no column index, so the detail list is left unchanged.
                if (!_Position_.IsEmpty)
                {
                    // 表示・可否カーソル順番
                    switch (UchiMeiKbn)
                    {
                        case UCHI_MEI_KBN.UCHIWAKE:
                            // The cell's column index is used as the position in the detail list,
                            // so grid columns and detail entries must stay in the same order.
                            // Checking sets CURSOR_JUN_NO to 0.
                            uchiwakeSelectedDetail.ElementAt(checbox.Owner.Cell.Position.Column).CURSOR_JUN_NO = 0;
                            break;
                        case UCHI_MEI_KBN.MEISAI:
                            meisaiSelectedDetail.ElementAt(checbox.Owner.Cell.Position.Column).CURSOR_JUN_NO = 0;
                            break;
                    }

                    // The pattern is marked changed only after the detail entry has been updated.
                    SetUpdateFlg(true);
                }
            }
        }

        /// <summary>
        /// チェックボックスセル_チェック解除編集イベント
        /// </summary>
        private void kSpread_CheckBoxCellUnchecked(object sender, RoutedEventArgs e)
        {
            // This handler mirrors the check handler, but unchecking clears CURSOR_JUN_NO to null
            // instead of 0.
            CheckBoxEditElement checbox = sender as CheckBoxEditElement;
            if (checbox != null
                && checbox.Owner != null
                && checbox.Owner.Cell != null)
            {
                var _Position = checbox.Owner.Cell.Position;
                var _Position_ = checbox.Owner.Cell.Position;
                if (!_Position_.IsEmpty)
                {
                    // 表示・可否カーソル順番
                    switch (UchiMeiKbn)
                    {
                        case UCHI_MEI_KBN.UCHIWAKE:
                            // Null, unlike the 0 written on check, marks this column as having no
                            // cursor order.
                            uchiwakeSelectedDetail.ElementAt(checbox.Owner.Cell.Position.Column).CURSOR_JUN_NO = null;
                            break;
                        case UCHI_MEI_KBN.MEISAI:
                            meisaiSelectedDetail.ElementAt(checbox.Owner.Cell.Position.Column).CURSOR_JUN_NO = null;
                            break;
                    }

                    // The pattern is marked changed only after the detail entry has been updated.
                    SetUpdateFlg(true);
                }
            }
        }
        #endregion
        #region ボタンイベント
        /// <summary>
        /// Adds a display column on the active side by passing that side's setting grid, source
        /// column details and selected details to addDispColumn.
        /// </summary>
        private void dispColumnAdd_Click(object sender, RoutedEventArgs e)
        {
            switch (UchiMeiKbn)
            {
                case UCHI_MEI_KBN.UCHIWAKE:
                    addDispColumn(uchiwakeSettingSpread,uchiwakeDispColumnDetail,uchiwakeSelectedDetail);
                    break;
                case UCHI_MEI_KBN.MEISAI:
                    addDispColumn(meisaiSettingSpread, meisaiDispColumnDetail , meisaiSelectedDetail);
                    break;
                // A UchiMeiKbn value other than the two sides adds nothing.
                default:
                    return;
            }

        }

        /// <summary>
        /// Both delete buttons call the same deleteColumn routine.
        /// </summary>
        private void dispColumnDel_Click(object sender, RoutedEventArgs e)
        {
            deleteColumn();

        }

        private void columnDelete_Click(object sender, RoutedEventArgs e)
        {
            deleteColumn();
        }
        #endregion
    }
}
