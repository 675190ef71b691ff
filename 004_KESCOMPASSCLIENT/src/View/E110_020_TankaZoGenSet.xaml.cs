/*
 * Provides the window for editing two sets of comparison values on rows of an owner's breakdown or
 * detail search, through an editable spread grid. The constructor stores the panel, the comparison
 * rows, the kind of search (UCHIWAKE or MEISAI) and the calculator, and wires the grid's key,
 * double-click and paste events. On Loaded the rows are deep-copied into a separate edit
 * collection, which becomes the grid source, and PropertyChanged is hooked on each copy. Each edit
 * recalculates the row, marks it "U" and sets propertyChangeFlg. The overwrite button, update
 * button and closing prompt then call updateUchiMeiEditData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Utility;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// 単価増減設定画面。KXamRibbonWindowを継承
    /// </summary>
    public partial class E110_020_TankaZoGenSet : KXamRibbonWindow {
        //単価増減設定用 内訳明細
        private IEnumerable<UdtUchiwakeSearchRet> uchiSearchRet { get; set; }
        /// <summary>
        /// Like uchiSearchRet above, this, shiborikomiData, wsUchiData, wsMeiData and
        /// kinHasuChoseiCd are declared here, but no code in this part of the class reads or writes
        /// them.
        /// </summary>
        private IEnumerable<UdtMeisaiSearchRet> meiSearchRet { get; set; }
        //比較テーブルデータ
        private ObservableCollection<VmHikakuSearch> hikakuSearchList { get; set; }
        //編集用比較テーブルデータ
        private ObservableCollection<VmHikakuSearch> hikakuSearchListEdit { get; set; }
        //見積パネル
        private E010_MitsumoriPanel mitPanel { get; set; }
        //内訳明細検索結果
        private WsUchiMeiShiborikomiData shiborikomiData { get; set; }
        /// <summary>
        /// Each kind of search has its own typed holder here, as it does for the update data below.
        /// </summary>
        private WsUchiwakeData wsUchiData { get; set; }
        private WsMeisaiData wsMeiData { get; set; }
        //プロパティ変更フラグ
        private Boolean propertyChangeFlg { get; set; }
        //内訳検索画面からか明細検索画面からか
        private UCHIMEI_KBN uchiMeiKbn { get; set; }
        //画面の小数桁設定１(更新時)
        private int? hikakuTaisho1 { get; set; }
        //画面の小数桁設定２(更新時)
        private int? hikakuTaisho2 { get; set; }
        //見積計算クラスのインスタンス
        private K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCalculate mitsumoriCalc { get; set; }
        //金額計算用の端数調整コード
        private string kinHasuChoseiCd { get; set; }
        //更新データ
        private IEnumerable<VmUchiwakeSearchRet> uchiwakeUpdateData { get; set; }
        /// <summary>
        /// Only one of uchiwakeUpdateData and meisaiUpdateData is filled, according to uchiMeiKbn;
        /// the other stays null.
        /// </summary>
        private IEnumerable<VmMeisaiSearchRet> meisaiUpdateData { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="panel">見積パネル</param>
        /// <param name="hikakuInfo">比較テーブルデータ</param>
        /// <param name="uchiMeiKbn">内訳（１）か明細（２）の判定</param>
        /// <param name="UpdateData">更新データ</param>
        /// <param name="mitsumoriCalc">見積計算クラスのインスタンス</param>
        public E110_020_TankaZoGenSet(E010_MitsumoriPanel panel, ObservableCollection<VmHikakuSearch> hikakuInfo, 
                                      int uchiMeiKbn, object UpdateData, K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCalculate mitsumoriCalc) {
            // The XAML has to be loaded first, because tankaZoGenSpread and the other named
            // controls used below only exist after InitializeComponent.
            InitializeComponent();

            this.mitPanel = panel;
            this.hikakuSearchList = hikakuInfo;
            // The caller passes the kind as an int, which is cast straight to UCHIMEI_KBN; a value
            // that is neither UCHIWAKE nor MEISAI leaves both update-data fields null.
            this.uchiMeiKbn = (UCHIMEI_KBN)uchiMeiKbn;

            if (this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE) {
                // The cast uses as, so an UpdateData object of another type gives null here
                // instead of an exception.
                this.uchiwakeUpdateData = UpdateData as IEnumerable<VmUchiwakeSearchRet>;
            } else if (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI) {
                this.meisaiUpdateData = UpdateData as IEnumerable<VmMeisaiSearchRet>;
            }

            // The window starts with no pending edits, so closing it right away shows no save
            // prompt.
            propertyChangeFlg = false;
            this.mitsumoriCalc = mitsumoriCalc;

            // Only Back and Delete are checked in the preview phase; every other key is checked in
            // KeyDown, and double-click and paste are guarded as well, so each path that can
            // change a cell checks ChkCanInputTanka first.
            this.tankaZoGenSpread.KeyDown += new KeyEventHandler(tanakaZoGenSpread_KeyDown);
            this.tankaZoGenSpread.PreviewKeyDown += new KeyEventHandler(tankaZoGenSpread_PreviewKeyDown);
            this.tankaZoGenSpread.PreviewMouseDoubleClick += new MouseButtonEventHandler(tanakaZoGenSpread_PreviewMouseDoubleClick);
            this.tankaZoGenSpread.ClipboardPasting += new EventHandler<GrapeCity.Windows.SpreadGrid.ClipboardPastingEventArgs>(tanakaZoGenSpread_ClipboardPasting);

            // バックスペースキーが左移動になるかどうかを環境設定により切り替えます
            if (Settings.Default.ENV_BACKSPACE_MOVE_PREV) {
                // Binding Back to MovePrevious makes Backspace move to the previous cell instead
                // of deleting; the PreviewKeyDown handler skips its input check for this case, and
                // the Closing handler clears the bindings again.
                this.tankaZoGenSpread.InputBindings.Add(new InputBinding(this.tankaZoGenSpread.NavigationCommands.MovePrevious,
                    new KeyGesture(Key.Back)));
            }
        }

        /// <summary>
        /// 各項目にテキストを設定する。
        /// </summary>
        public override void setWindowText() {
            // Filter and sort captions start in their OFF text to match the unchecked toggles; the
            // Checked and Unchecked handlers switch them afterwards.
            Title = Display.WIN_E110_020;
            home.Caption = Display.MENU_HOME;
            menu.Header = Display.TXT_MENU;
            close.Caption = Display.BTN_CLOSE;
            koshin.Caption = Display.BTN_OVERWRITE;
            sortFilterGroup.Caption = Display.TXT_SORTFILTER;
            filterOnOff.Caption = Display.BTN_FILTER_OFF;
            sortOnOff.Caption = Display.BTN_SORT_OFF;
            update.Content = Display.BTN_UPDATE;
            cancel.Content = Display.BTN_CLOSE;
        }

        #region イベント

        /// <summary>
        /// 読み込み中イベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void E110_020_Loaded(object sender, RoutedEventArgs e) {

            //画面の小数桁設定を取得
            var frm = (E015_010_UchiwakeMeisaiKensaku)Owner;
            // Owner must be an E015_010_UchiwakeMeisaiKensaku, or the cast above throws; the two
            // selected values may be null, which is why the fields are int?.
            this.hikakuTaisho1 = (int?)frm.hikaku1.SelectedValue;
            this.hikakuTaisho2 = (int?)frm.hikaku2.SelectedValue;

            //比較テーブル情報を取得
            this.hikakuSearchListEdit = new ObservableCollection<VmHikakuSearch>();
            // Edits are made on a deep copy, so the caller's hikakuSearchList is not changed by
            // typing in the grid.
            this.hikakuSearchListEdit = CommonUtility.DeepCopy(this.hikakuSearchList);
            tankaZoGenSpread.ItemsSource = this.hikakuSearchListEdit;
            //スプレッドを調整する
            setSpread();

            // 単価増減スプレッドの背景色で単価増減の登録箇所を区別する
            foreach (VmHikakuSearch item in this.hikakuSearchListEdit) {

                // ロック行を判定し、ロック行の場合には背景色を変更する
                if (item.Lockflg) {
                    // Rownum is used as the grid row index, so it must match each item's position
                    // in the bound collection; a locked row is painted red and locked, and the
                    // comment colours below are not applied to it.
                    this.tankaZoGenSpread.Rows[item.Rownum].Background = Brushes.Red;
                    this.tankaZoGenSpread.Rows[item.Rownum].Locked = true;
                    continue;   // 以降の処理は行わない
                }

                // 単価増減 摘要・コメント登録方法をチェック
                if (item.CommentColor1 != null) {
                    // CommentColor1 and CommentColor2 are nullable ints turned into colours by
                    // Int2Color; a null value leaves the default background of the first or second
                    // column.
                    this.tankaZoGenSpread.Rows[item.Rownum].Cells[0].Background = new SolidColorBrush(CommonUtility.Int2Color((int)item.CommentColor1));
                }

                if (item.CommentColor2 != null) {
                    this.tankaZoGenSpread.Rows[item.Rownum].Cells[1].Background = new SolidColorBrush(CommonUtility.Int2Color((int)item.CommentColor2));
                }
            }

            // Handlers are attached only after the grid is set up and coloured, so changes made
            // while loading do not mark the window as edited.
            foreach (VmHikakuSearch item in this.hikakuSearchListEdit) {
                item.PropertyChanged += item_PropertyChanged;
            }
        }

        /// <summary>
        /// 比較テーブル情報プロパティ変更時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {

            // The sender is always one of the copied rows, since the handler is attached only to
            // items of hikakuSearchListEdit.
            VmHikakuSearch hikakuInfo = (VmHikakuSearch)sender;

            // イベントを一度破棄する
            ((KViewModelBase)hikakuInfo).PropertyChanged -= item_PropertyChanged;

            // The handler is detached just before this point because the code below sets
            // HikakuTn1, HikakuKg1 and UpdateCd on the same row; with it attached, each assignment
            // would raise PropertyChanged and run this method again.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => hikakuInfo.HikakuTn1) ||
                e.PropertyName == CommonUtility.GetPropertyName(() => hikakuInfo.HikakuSu1)) {
                // For set 1, a change to HikakuTn1 first passes the value through the conversion
                // for the current kind of search, using HasuChoseiCd, and then HikakuKg1 is
                // recalculated; a change to HikakuSu1 only recalculates HikakuKg1.
                switch (uchiMeiKbn) {
                    //内訳検索
                    case UCHIMEI_KBN.UCHIWAKE:
                        //フォーカスアウト時は単価の調整を行う
                        if (e.PropertyName == CommonUtility.GetPropertyName(() => hikakuInfo.HikakuTn1)) {
                            // The new value is converted before the product below is taken, so
                            // HikakuKg1 is always based on the converted value.
                            hikakuInfo.HikakuTn1 = this.mitPanel.DataControl.CnvUchiwakeTanka(hikakuInfo.HikakuTn1, hikakuInfo.HasuChoseiCd);
                        }
                        // For example, HikakuTn1 = 120 and HikakuSu1 = 3 give 360, which
                        // AdjustNumeric then adjusts according to KinHasuChoseiCd.
                        hikakuInfo.HikakuKg1 = mitsumoriCalc.HasuKeisan.AdjustNumeric(hikakuInfo.HikakuTn1 * hikakuInfo.HikakuSu1, hikakuInfo.KinHasuChoseiCd);
                        break;

                    //明細検索
                    case UCHIMEI_KBN.MEISAI:
                        //フォーカスアウト時は単価の調整を行う
                        if (e.PropertyName == CommonUtility.GetPropertyName(() => hikakuInfo.HikakuTn1)) {
                            hikakuInfo.HikakuTn1 = this.mitPanel.DataControl.CnvMeisaiTanka(hikakuInfo.HikakuTn1, hikakuInfo.HasuChoseiCd);
                        }
                        hikakuInfo.HikakuKg1 = mitsumoriCalc.HasuKeisan.AdjustNumeric(hikakuInfo.HikakuTn1 * hikakuInfo.HikakuSu1, hikakuInfo.KinHasuChoseiCd);
                        break;
                }
            }
            // Set 2 follows the same steps as set 1, using HikakuTn2, HikakuSu2 and HikakuKg2.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => hikakuInfo.HikakuTn2) ||
                e.PropertyName == CommonUtility.GetPropertyName(() => hikakuInfo.HikakuSu2)) {
                // If uchiMeiKbn is neither UCHIWAKE nor MEISAI, no case matches and nothing is
                // recalculated, but the row is still marked as edited below.
                switch (uchiMeiKbn) {
                    //内訳検索
                    case UCHIMEI_KBN.UCHIWAKE:
                        //フォーカスアウト時は単価の調整を行う
                        if (e.PropertyName == CommonUtility.GetPropertyName(() => hikakuInfo.HikakuTn2)) {
                            hikakuInfo.HikakuTn2 = this.mitPanel.DataControl.CnvUchiwakeTanka(hikakuInfo.HikakuTn2, hikakuInfo.HasuChoseiCd);
                        }
                        hikakuInfo.HikakuKg2 = mitsumoriCalc.HasuKeisan.AdjustNumeric(hikakuInfo.HikakuTn2 * hikakuInfo.HikakuSu2, hikakuInfo.KinHasuChoseiCd);
                        break;

                    //明細検索
                    case UCHIMEI_KBN.MEISAI:
                        //フォーカスアウト時は単価の調整を行う
                        if (e.PropertyName == CommonUtility.GetPropertyName(() => hikakuInfo.HikakuTn2)) {
                            hikakuInfo.HikakuTn2 = this.mitPanel.DataControl.CnvMeisaiTanka(hikakuInfo.HikakuTn2, hikakuInfo.HasuChoseiCd);
                        }
                        hikakuInfo.HikakuKg2 = mitsumoriCalc.HasuKeisan.AdjustNumeric(hikakuInfo.HikakuTn2 * hikakuInfo.HikakuSu2, hikakuInfo.KinHasuChoseiCd);
                        // Any property change reaches the lines below, not just the four watched
                        // ones, so every change on a row marks it "U" and enables updating.
                        break;
                }
            }

            //更新区分を"編集"にしておく
            hikakuInfo.UpdateCd = "U";
            //変更フラグON
            propertyChangeFlg = true;
            //更新ボタンを押下可能にする
            this.update.IsEnabled = true;

            // イベントをもう一度入れる
            ((KViewModelBase)hikakuInfo).PropertyChanged -= item_PropertyChanged;
            ((KViewModelBase)hikakuInfo).PropertyChanged += item_PropertyChanged;
        }

        #endregion

        #region ボタンに関するイベント

        /// <summary>
        /// 閉じるボタンクリックイベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void close_Click(object sender, RoutedEventArgs e) {
            // Closing this way goes through E110_020_Closing, so unsaved edits still bring up the
            // save prompt.
            this.Close();
        }

        /// <summary>
        /// ウィンドウが閉じられる前に発生する。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">キャンセルイベント</param>
        private void E110_020_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // When there are no edits the prompt is skipped and the window closes without setting
            // DialogResult.
            if (propertyChangeFlg) {
                //変更フラグがたっていたら画面を閉じる前に更新メッセージ出す
                MessageBoxResult result = System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.QE015_002,
                    Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
                // The result is either Yes or No, because the box offers only those buttons.
                switch (result) {
                    case MessageBoxResult.Yes:
                        // Yes saves the edits and the window still closes, since the Cancel flag
                        // on e is never set.
                        updateUchiMeiEditData();
                        break;
                    case MessageBoxResult.No:
                        // No discards the edits and returns false to a caller that opened the
                        // window as a dialog.
                        this.DialogResult = false;
                        break;
                }
            }

            // バックスペースキーが左移動になるかどうかを環境設定により切り替えたので元に戻します
            this.tankaZoGenSpread.InputBindings.Clear();
        }

        /// <summary>
        /// 上書きボタンクリックイベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void koshin_Click(object sender, RoutedEventArgs e) {
            // Unlike update_Click, the overwrite button saves straight away with no confirmation,
            // and does nothing when no edits have been made.
            if (propertyChangeFlg) {
                updateUchiMeiEditData();
            }
        }

        /// <summary>
        /// フィルタ実行ボタンチェックイベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void filterOnOff_Checked(object sender, RoutedEventArgs e) {
            tankaZoGenSpread.CanUserFilterColumns = true;
            filterOnOff.Caption = Display.BTN_FILTER_ON;
        }

        /// <summary>
        /// フィルタ実行ボタンチェック解除イベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void filterOnOff_Unchecked(object sender, RoutedEventArgs e) {
            tankaZoGenSpread.CanUserFilterColumns = false;
            // Clearing the descriptions as well brings back rows hidden by a filter that was
            // active when filtering was turned off.
            tankaZoGenSpread.FilterDescriptions.Clear();
            filterOnOff.Caption = Display.BTN_FILTER_OFF;
        }

        /// <summary>
        /// ソート実行ボタンチェックイベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void sortOnOff_Checked(object sender, RoutedEventArgs e) {
            tankaZoGenSpread.CanUserSortColumns = true;
            sortOnOff.Caption = Display.BTN_SORT_ON;
        }

        /// <summary>
        /// ソート実行ボタンチェック解除イベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void sortOnOff_Unchecked(object sender, RoutedEventArgs e) {
            tankaZoGenSpread.CanUserSortColumns = false;
            // The sort order is reset along with the switch, so the grid goes back to the order of
            // the bound collection.
            tankaZoGenSpread.SortDescriptions.Reset();
            sortOnOff.Caption = Display.BTN_SORT_OFF;
        }

        /// <summary>
        /// 更新ボタンクリックイベント。
        /// ここで本番の単価増減テーブルに更新されます。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void update_Click(object sender, RoutedEventArgs e) {
            // The update button is enabled by item_PropertyChanged, but this flag check still
            // guards the save.
            if (propertyChangeFlg) {
                //変更フラグがたっていたら確認メッセージで更新にいく
                MessageBoxResult result = System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.QE015_001,
                    Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
                // Any answer other than Yes returns without saving, and the edits stay pending.
                switch (result) {
                    case MessageBoxResult.Yes:
                        break;
                    default:
                        return;
                }
                updateUchiMeiEditData();
            }
        }

        /// <summary>
        /// キャンセルボタンクリックイベント。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void cancel_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        #endregion

        #region スプレッドに関するイベント

        /// <summary>
        /// キー押下イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void tanakaZoGenSpread_KeyDown(object sender, KeyEventArgs e) {
            // The sender is cast to KSpreadGrid, so this handler is only meant for
            // tankaZoGenSpread.
            GC_CLIENT_CUSTOM.KSpreadGrid targetSpread = (KSpreadGrid)sender;
            switch (e.Key) {
                // 左Ｓｈｉｆｔ、右Ｓｈｉｆｔ、左Ｃｔｒｌ、右Ｃｔｒｌ、左Ａｌｔ、右Ａｌｔ
                case Key.LeftShift: case Key.RightShift:
                case Key.LeftCtrl: case Key.RightCtrl:
                // A modifier key pressed alone changes no cell, so it is let through even when the
                // active cell is not editable; otherwise Ctrl and Shift shortcuts would be
                // blocked.
                case Key.LeftAlt: case Key.RightAlt:
                    // 特殊キー押下時は何もしません
                    break;

                default:
                    // With no active cell there is nothing to check, so the key is left to the
                    // grid.
                    if (targetSpread.ActiveCell == null) {
                        // アクティブセルが無い場合には何もしません
                        return;
                    }

                    // Setting Handled stops the grid from starting an edit or entering the typed
                    // key in a cell that ChkCanInputTanka rejects.
                    if (!ChkCanInputTanka(targetSpread.ActiveCell)) {
                        // 入力可能チェックを行い、true = OK、false = NG
                        // true でなければ入力処理のイベントをキャンセルする
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// スプレッドのプレビューキー押下イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void tankaZoGenSpread_PreviewKeyDown(object sender, KeyEventArgs e) {
            // Back and Delete are caught in the preview phase, before the grid handles them, so a
            // rejected cell is not cleared.
            switch (e.Key) {
                case Key.Back:
                case Key.Delete:
                    GC_CLIENT_CUSTOM.KSpreadGrid targetSpread = (KSpreadGrid)sender;
                    if (targetSpread.ActiveCell == null) {
                        return;
                    }

                    // When Backspace is bound to MovePrevious it only moves to the previous cell
                    // and changes nothing, so no input check is needed.
                    if (e.Key == Key.Back && Settings.Default.ENV_BACKSPACE_MOVE_PREV) {
                        // バックスペースで左移動の時は常に入力可能判定を除外する
                        return;
                    }

                    // Handled here also stops the bubbling KeyDown, so tanakaZoGenSpread_KeyDown
                    // does not check the same key a second time.
                    if (!ChkCanInputTanka(targetSpread.ActiveCell)) {
                        // 入力可能チェックを行い、true = OK、false = NG
                        // true でなければ入力処理のイベントをキャンセルする
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// スプレッドのダブルクリックイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void tanakaZoGenSpread_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) {
            // checkSpreadArea filters out title and header clicks, so only double-clicks on cells
            // are checked.
            if (K_ESCOMPASS_CLIENT.Utility.SpreadUtility.checkSpreadArea((KSpreadGrid)sender, e)) {

                // 判定処理はタイトル・ヘッダでない場合のみ実行する
                GC_CLIENT_CUSTOM.KSpreadGrid targetSpread = (KSpreadGrid)sender;
                if (targetSpread.ActiveCell == null) {
                    return;
                }

                // Marking the double-click handled stops it from opening the cell editor on a row
                // that does not accept input.
                if (!ChkCanInputTanka(targetSpread.ActiveCell)) {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// スプレッドのクリップボード貼り付けイベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void tanakaZoGenSpread_ClipboardPasting(object sender, GrapeCity.Windows.SpreadGrid.ClipboardPastingEventArgs e) {

            GC_CLIENT_CUSTOM.KSpreadGrid targetSpread = (KSpreadGrid)sender;
            if (targetSpread.ActiveCell == null) {
                return;
            }

            // The paste is checked against the active cell only.
            bool isSuccess = ChkCanInputTanka(targetSpread.ActiveCell);

            // When the cell accepts input, nothing is done here and the paste goes ahead normally.
            if (!isSuccess) {

                // 入力不可だとペーストイベントが止められないので
                // ペースト前の状態に戻す処理をする
                e.Handled = true;

                // 編集中の場合には編集をキャンセルする
                GrapeCity.Windows.SpreadGrid.Editors.TextEditElement editElement = (GrapeCity.Windows.SpreadGrid.Editors.TextEditElement)(object)this.tankaZoGenSpread.EditElement;
                // Undo rolls back any text already changed in an open editor, and CancelCellEdit
                // then ends the edit without writing the value to the row, so PropertyChanged does
                // not fire and the row is not marked "U".
                if (editElement != null) {
                    editElement.Undo();
                }

                this.tankaZoGenSpread.CancelCellEdit();
            }
        }

        #endregion
    }
}
