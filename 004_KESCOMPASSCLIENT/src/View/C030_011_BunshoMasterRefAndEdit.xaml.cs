/*
 * Lets the user view, pick and edit the text lines stored for one text type, grouped into patterns
 * and shown in a SpreadGrid. Every record for the type sits in one list, HanyoBunshoRetAll.
 * Records with LINE_NO -1 are per-pattern header records that supply the pattern choices and the
 * maximum text length; all other records are text lines. Changing the pattern first writes the
 * grid's rows back into that list through setUpdateData, then rebuilds the displayed collection
 * and reattaches the change handlers that set updateFlg. A private constructor opens a second,
 * read-only instance that reuses the owner's list and pattern choices, so another pattern can be
 * viewed while editing. Saving sends the whole list to the service, and closing with unsaved
 * changes asks whether to save first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_011_BunshoMasterRefAndEdit.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_011_BunshoMasterRefAndEdit : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        #region フィールド

        /// <summary>ビュー⇔コード間の紐づくDataContextプロパティに設定する値</summary>
        private VmBunshoMasterRefAndEdit vm { get; set; }
        /// <summary>
        /// Set only by the read-only constructor: the editing window's view model, whose full list
        /// and pattern choices this instance reuses.
        /// </summary>
        private VmBunshoMasterRefAndEdit ownerVm { get; set; }

        /// <summary>参照専用フラグ</summary>
        private bool stopWriteFlg { get; set; }
        
        /// <summary>参照専用画面表示中フラグ</summary>
        private bool refWinDispFlg { get; set; }

        /// <summary>検索条件更新フラグ</summary>
        private bool updateFlg { get; set; }

        /// <summary>文章パターン区分</summary>
        private int? dispBunshoPattern { get; set; }



        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public C030_011_BunshoMasterRefAndEdit(VmBunshoMasterRefAndEdit ivm)
        {
            InitializeComponent();
            // False means this instance loads its data from the service and is allowed to write it
            // back.
            this.stopWriteFlg = false;
            this.vm = ivm;
            this.DataContext = this.vm;
            this.refWinDispFlg = false;
        }

        /// <summary>
        /// コンストラクタ(参照専用)
        /// </summary>
        private C030_011_BunshoMasterRefAndEdit(VmBunshoMasterRefAndEdit ivm,bool refOnly)
        {
            InitializeComponent();
            this.stopWriteFlg = true;
            this.ownerVm = ivm;
            // A separate view model keeps this window's pattern selection and displayed rows apart
            // from the owner's. RefFlg true and AppendFlg false make setDispState pick the
            // read-only layout and stop appended template rows from being added.
            this.vm = new VmBunshoMasterRefAndEdit();
            this.vm.WindowTitle = ivm.WindowTitle;
            this.vm.RefFlg = true;
            this.vm.AppendFlg = false;
            this.DataContext = this.vm;
        }

        /// <summary>
        /// テキスト文言表示設定 
        /// </summary>
        public override void setWindowText()
        {
            // ウィンドウタイトル
            this.Title = vm.WindowTitle;

            this.mongonCol.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MONGON;

            // ボタン
            this.btnEdit.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EDIT;
            this.btnAddRef.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ADD_REF;
            this.btnOk.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            // The save button shows the OK caption too; setDispState shows only one of btnOk and
            // btnSave at a time.
            this.btnSave.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.btnClose.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;
            this.menuDelete.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_DEL_ROW;
            this.setsumei.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SETSUMEI_FUKUSUSENTAKU;
        }
        #endregion

        #region イベント

        /// <summary>
        /// Loadedイベントハンドラ
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The list must load first. If it fails, getHanyoBunsho has already shown the error,
            // and Close proceeds because updateFlg is still false.
            var ret = await getHanyoBunsho();
            if (!ret)
            {
                this.Close();
                return;
            }

            // setComboData assigns SelectBunshoPattern, and this handler builds the displayed rows
            // in response to that property, so it must be attached first.
            this.vm.PropertyChanged += this.vm_PropertyChanged;
            setComboData();
            setDispState();

            // Set after the first display is built so that only later edits count. In append mode
            // the window starts as changed, so closing it prompts to save.
            this.updateFlg = this.vm.AppendFlg;

            // 初期表示用フラグ
            if (this.vm.DefaultCombo2 && this.cmb.Items.Count > 1)
            {
                // 初期表示標準
                this.cmb.SelectedIndex = 1;
            }
        }

        #region 汎用メソッド

        /// <summary>
        /// ビュー表示切分用メソッド
        /// </summary>
        private void setDispState()
        {
            // 参照
            if (this.vm.RefFlg)
            {
                this.Title = this.vm.WindowTitle;

                // 完全参照
                if (!this.stopWriteFlg)
                {
                    // Normal reference mode: the user can pick rows with OK or switch to editing
                    // with Edit.
                    this.btnEdit.Visibility = Visibility.Visible;
                    this.btnAddRef.Visibility = Visibility.Collapsed;
                    this.btnOk.Visibility = Visibility.Visible;
                    this.btnSave.Visibility = Visibility.Collapsed;
                    this.setsumei.Visibility = Visibility.Visible;
                }
                // 参照専用
                else
                {
                    // Read-only reference instance: only the Close button remains.
                    this.btnEdit.Visibility = Visibility.Collapsed;
                    this.btnAddRef.Visibility = Visibility.Collapsed;
                    this.btnOk.Visibility = Visibility.Collapsed;
                    this.btnSave.Visibility = Visibility.Collapsed;
                    this.setsumei.Visibility = Visibility.Collapsed;
                }
                // The grid is locked and selects whole rows, so OK joins complete lines.
                this.spread.Locked = true;
                this.spread.SelectionUnit = SelectionUnit.Row;
                this.spread.CanUserAddRows = false;
                this.menuDelete.IsEnabled = false;
                // 右クリックメニュー無効化
                this.menuDelete.Click -= this.menuDelete_Click;
                return;
            }

            // 編集
            this.Title = this.vm.WindowTitle + "（" + K_ESCOMPASS_CLIENT.Resource.Display.BTN_EDIT + "）";
            this.btnEdit.Visibility = Visibility.Collapsed;
            this.btnAddRef.Visibility = Visibility.Visible;
            this.btnOk.Visibility = Visibility.Collapsed;
            this.btnSave.Visibility = Visibility.Visible;
            this.setsumei.Visibility = Visibility.Collapsed;

            this.spread.Locked = false;
            this.spread.SelectionUnit = SelectionUnit.Cell;
            this.spread.CanUserAddRows = true;
            // The delete handler is attached here and detached in the reference branch, so each
            // switch between edit and reference modes pairs an attach with a detach.
            this.menuDelete.IsEnabled = true;
            // 右クリックメニュー有効化
            this.menuDelete.Click += this.menuDelete_Click;
        }

        /// <summary>
        /// 検索パターンの変更に合わせて表示文章を切替
        /// </summary>
        private void vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a pattern change matters here. setUpdateData first writes the grid rows of the
            // previously shown pattern back into HanyoBunshoRetAll, so edits survive the switch.
            // The display is then rebuilt from the new pattern's text lines, leaving out its
            // LINE_NO -1 header, ordered by LINE_NO.
            if(e.PropertyName == CommonUtility.GetPropertyName(() => this.vm.SelectBunshoPattern))
            {
                // 保持更新
                this.setUpdateData();

                // 表示情報の切替
                this.vm.HanyoBunshoDisp = new System.Collections.ObjectModel.ObservableCollection<UdtHanyoBunshoRet>(
                    this.vm.HanyoBunshoRetAll.Where(x =>
                        (x.BUNSHO_PATTERN_KBN == this.vm.SelectBunshoPattern
                            && x.LINE_NO != -1)).OrderBy(x => x.LINE_NO).Select(x => x));

                // Remembers which pattern the grid now holds. The next setUpdateData needs it
                // because by then SelectBunshoPattern already holds the new value.
                this.dispBunshoPattern = this.vm.SelectBunshoPattern;

                if (this.vm.AppendFlg)
                {
                    // Each pattern switch gets a fresh deep copy of the template rows, stamped
                    // with the current pattern, so the same row objects are never shared between
                    // patterns.
                    var appendRet = CommonUtility.DeepCopy(this.vm.AppendHanyoBunsho);
                    foreach (var ret in appendRet)
                    {
                        ret.BUNSHO_PATTERN_KBN = this.vm.SelectBunshoPattern;
                        this.vm.HanyoBunshoDisp.Add(ret);
                    }
                }
                
                // 再設定
                foreach (var item in this.vm.HanyoBunshoDisp)
                {
                    // Every displayed row, appended ones included, reports BUNSHO_DETAIL edits.
                    // setUpdateData removes these handlers again from rows it folds back when not
                    // saving.
                    item.PropertyChanged += this.bunsho_PropertyChanged;
                }

                // The input limit comes from the pattern header's BUNSHO_KETA. For example, a
                // header with 80 gives 80, and no header or a null value gives 50.
                this.mongonCell.MaxLength = (this.vm.HanyoBunshoRetAll.Where(x =>
                (x.BUNSHO_PATTERN_KBN == this.vm.SelectBunshoPattern
                && x.LINE_NO == -1)).Select(x => x.BUNSHO_KETA).FirstOrDefault()) ?? 50;

                // Attached only after the rows are added, so building the display does not mark
                // the window as changed; later adds and removes in the grid do.
                this.vm.HanyoBunshoDisp.CollectionChanged += this.HanyoBunshoDisp_CollectionChanged;
            }
        }

        /// <summary>
        /// メニュー「行削除」実行時の処理
        /// </summary>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            // 行削除


            // 選択行を列挙
            List<int> row = new List<int>();
            // Collects the row indexes covered by every selected range.
            foreach (CellRange s in this.spread.SelectedRanges)
            {
                switch (s.RangeType)
                {
                    // A column or whole-sheet selection covers every row: indexes 0 to RowCount -
                    // 1.
                    case CellRangeType.Columns:
                    case CellRangeType.All:
                        {
                            var r = 0;
                            var rc = this.spread.RowCount;

                            for (var i = 0; i < rc; i++)
                            {
                                row.Add(r + i);
                            }

                            break;
                        }
                    default:
                        {
                            // A row or cell range covers RowCount rows from its first row. For
                            // example, Row 3 with RowCount 2 gives 3 and 4.
                            var r = s.Row;
                            var rc = s.RowCount;

                            for (var i = 0; i < rc; i++)
                            {
                                row.Add(r + i);
                            }

                            break;
                        }
                }
            }

            // 削除
            foreach (int i in row.Distinct().OrderByDescending(x => x))
            {
                // 行削除
                if(i != this.spread.NewRowIndex)
                {
                    // Overlapping ranges are de-duplicated, and rows are removed from the highest
                    // index down so earlier removals do not shift the rest; {2, 5} removes 5, then
                    // 2. The new-row placeholder is never removed.
                    this.spread.Rows.Remove(i, 1);
                }
            }
        }

        /// <summary>
        /// コレクションがユーザーによる操作で変更された時に呼び出されます。
        /// </summary>
        private void HanyoBunshoDisp_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // 更新フラグon
            this.updateFlg = true;
            // Removals only set the flag. Rows added in the grid get the target text type, the
            // current pattern, the header's length (default 50) and the detail-change handler.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems != null)
                {
                    foreach (var item in e.NewItems)
                    {
                        (item as UdtHanyoBunshoRet).BUNSHO_SHUBETSU_KBN = this.vm.TargetBunshoShubetsuKbn;
                        (item as UdtHanyoBunshoRet).BUNSHO_PATTERN_KBN = this.vm.SelectBunshoPattern;
                        (item as UdtHanyoBunshoRet).BUNSHO_KETA = (this.vm.HanyoBunshoRetAll.Where(x =>
                            (x.BUNSHO_PATTERN_KBN == this.vm.SelectBunshoPattern
                            && x.LINE_NO == -1)).Select(x => x.BUNSHO_KETA).FirstOrDefault()) ?? 50;
                        (item as UdtHanyoBunshoRet).PropertyChanged += this.bunsho_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// 文章に変更が合った場合、更新フラグをOnにする
        /// </summary>
        private void bunsho_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtHanyoBunshoRet)sender).BUNSHO_DETAIL))
            {
                // In the read-only instance this stays false. In the editing window it can only
                // set the flag to true.
                this.updateFlg = !stopWriteFlg;
            }
        }
        #endregion

        #region Serviceメソッド

        /// <summary>
        /// コンボ等の選択肢を設定
        /// </summary>
        private void setComboData()
        {

            // The editing window offers one choice per header record, except pattern -1, ordered
            // by pattern, and selects the first. With no headers, the selection becomes null.
            if (!this.stopWriteFlg)
            {
                // 文章コンボ
                this.vm.BunshoBunshoPatternCombo = this.vm.HanyoBunshoRetAll.Where(x =>
                    (x.BUNSHO_PATTERN_KBN != -1)
                    && x.LINE_NO == -1).OrderBy(x => x.BUNSHO_PATTERN_KBN).Select(x => x);

                this.vm.SelectBunshoPattern =
                    this.vm.BunshoBunshoPatternCombo.Select(x => x.BUNSHO_PATTERN_KBN).FirstOrDefault();
            }
            else
            {
                // The reference window offers the same choices as its owner.
                this.vm.BunshoBunshoPatternCombo = ownerVm.BunshoBunshoPatternCombo;

                if(this.vm.BunshoBunshoPatternCombo.Count() > 1)
                {
                    // Preselects the first pattern the owner is not showing. For example, with the
                    // owner on 1 and choices 1, 2, 3, this selects 2.
                    this.vm.SelectBunshoPattern =
                    this.vm.BunshoBunshoPatternCombo.Where(x => x.BUNSHO_PATTERN_KBN != ownerVm.SelectBunshoPattern).Select(x => x.BUNSHO_PATTERN_KBN).FirstOrDefault();

                }
                else
                {
                    // With a single choice, that one is shown even if the owner shows it too.
                    this.vm.SelectBunshoPattern =
                    this.vm.BunshoBunshoPatternCombo.Select(x => x.BUNSHO_PATTERN_KBN).FirstOrDefault();
                }
            }
        }

        #endregion

        #region ボタンイベント

        /// <summary>
        /// 編集ボタンクリック時処理
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // Switches to editing in place; the loaded rows stay as they are.
            this.vm.RefFlg = false;
            this.setDispState();
        }

        /// <summary>
        /// 参照参照ボタンクリック時処理
        /// </summary>
        private void btnAddRef_Click(object sender, RoutedEventArgs e)
        {
            // Only one reference window at a time; win_Closed clears the flag.
            if (!this.refWinDispFlg)
            {
                // This window's view model is passed, so the reference window reads this list and
                // the pattern selected when it loads.
                var form = new C030_011_BunshoMasterRefAndEdit(this.vm, true);
                form.Owner = this;
                refWinDispFlg = true;
                form.Closed += this.win_Closed;
                form.Show();
            }

        }
        /// <summary>
        /// このウィンドウが閉じられる時に呼び出されます。
        /// </summary>
        private void win_Closed(object sender, EventArgs e)
        {
            this.refWinDispFlg = false;
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // 選択がある場合、文を結合して戻す
            if (this.spread.SelectedItems != null)
            {
                // Joins the selected rows' text with JoinStr. For example, rows "A" and "B" with
                // JoinStr "/" give "A/B". The separator goes before each added piece whenever
                // SelectStr is already non-empty, including text it held before. A null line adds
                // nothing.
                foreach (UdtHanyoBunshoRet item in this.spread.SelectedItems)
                {
                    if (!string.IsNullOrEmpty(this.vm.SelectStr))
                    {
                        this.vm.SelectStr += this.vm.JoinStr;
                    }
                    this.vm.SelectStr += item.BUNSHO_DETAIL == null ? string.Empty : item.BUNSHO_DETAIL;
                }
                this.Close();
                return;
            }

            // Reached only when the grid reports no selection collection.
            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IC030_008, this.Title,
                MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// 保存ボタンクリック時
        /// </summary>
        private async void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // saveProc also returns true when there is nothing to save.
            bool ret = await this.saveProc();
            if (ret)
            {
                // A successful save cleared updateFlg, so closing here does not prompt.
                if (this.vm.AppendFlg)
                {
                    // 新規登録時、自画面を閉じて親画面へ戻す
                    this.Close();
                }
                else
                {
                    // 参照モードへ切替
                    this.vm.RefFlg = true;
                    // Otherwise the window returns to reference mode.
                    this.setDispState();
                }
            }
        }

        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// 終了確認済みフラグ
        /// </summary>
        public bool closeFlg { get; set; }

        /// <summary>
        /// このウィンドウが閉じられる時に呼び出されます。
        /// </summary>
        /// <remarks>
        /// 更新がある場合は、終了時に確認を促す
        /// </remarks>
        private async void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // Set once a close has been confirmed, so the repeated Close call passes straight
            // through.
            if(closeFlg)
            {
                return;
            }

            // ダイアログを出力する命令が出力した後にMessageBox.Show()のダイアログが出力するように処理を待機を挟む
            e.Cancel = true;

            await System.Threading.Tasks.Task.Delay(100);

            // With no unsaved changes, the cancelled close is simply repeated.
            if (!this.updateFlg)
            {
                closeFlg = true; ;
                this.Close();
                return;
            }

            // 画面で変更がある場合、保存チェックを行う
            MessageBoxResult ret =
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IZ999_001, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_CHECK,
                    MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            // Yes closes only if the save succeeds; on failure the window stays open. No discards
            // the changes. Cancel, or dismissing the dialog, keeps the window open.
            switch (ret)
            {
                case MessageBoxResult.Yes:
                    if (await this.saveProc())
                    {
                        closeFlg = true;
                        this.Close();
                    }
                    break;
                case MessageBoxResult.No:
                    closeFlg = true;
                    this.Close();
                    break;
                default:
                    break;
            }
        }

        #endregion

        #endregion

        #region プロパティ

        /// <summary>
        /// ビューリソースに対しての操作時の最初の動作
        /// 一覧を取得して再描画させる
        /// </summary>
        private async Task<bool> getHanyoBunsho()
        {
            // Only the editing instance calls the service, fetching all patterns and header
            // records for TargetBunshoShubetsuKbn.
            if (!this.stopWriteFlg)
            {
                EsHttpClient client = EsHttpClient.Instance;

                HttpResponseMessage response = await client.SendRequestAsync(this, "K0N0_HanyoBunsho.svc/GetHanyoBunsho", this.vm.TargetBunshoShubetsuKbn);
                var status = ServiceUtility.GetStatus(response);
                // The status text is parsed into the enum, and any value other than ERROR counts
                // as success.
                if ((ServiceStatusConstant.K0N0_GET_HANYO_BUNSHO)Enum.Parse(typeof(ServiceStatusConstant.K0N0_GET_HANYO_BUNSHO), status) != ServiceStatusConstant.K0N0_GET_HANYO_BUNSHO.ERROR)
                {
                    // Copied into a List so setUpdateData can Clear and re-add entries.
                    this.vm.HanyoBunshoRetAll = new List<UdtHanyoBunshoRet>(ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoBunshoRet>>(response));

                    return true;
                }
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 参照専用画面の場合、共通なので親が取得した一覧情報を取得
            this.vm.HanyoBunshoRetAll = ownerVm.HanyoBunshoRetAll;
            return true;
        }
        #endregion


        /// <summary>
        /// 更新情報を保持する為のデータ更新
        /// </summary>
        private void setUpdateData(bool saveFlg = false)
        {
            // The grid's item source is the collection built in vm_PropertyChanged.
            var disp = (System.Collections.ObjectModel.ObservableCollection<UdtHanyoBunshoRet>)this.spread.ItemsSource;
            
            // The read-only window never writes back. Before any pattern has been displayed,
            // dispBunshoPattern is unset, so the first pattern selection writes nothing.
            if (this.stopWriteFlg) return;
            if (disp == null) return;
            if (!this.dispBunshoPattern.HasValue) return;
            

            // 更新時の行番号列挙用変数
            var lineNo = 1;

            // クリア前に参照可能な情報のみ抽出しておく
            var temp = new List<UdtHanyoBunshoRet>(
                                    this.vm.HanyoBunshoRetAll.Where(x => !(
                                        x.BUNSHO_PATTERN_KBN == this.dispBunshoPattern
                                        && x.LINE_NO > -1)).Select(x => x));

            // データをクリア
            this.vm.HanyoBunshoRetAll.Clear();

            // 参照可能情報を戻す
            foreach (var ret in temp)
            {
                // The rebuilt list keeps every record except the shown pattern's text lines,
                // namely headers and other patterns. These are snapshotted before Clear because
                // they are read from that same list.
                this.vm.HanyoBunshoRetAll.Add(ret);
            }

            // 参照可能情報の文章区分に対して行番号をつけて戻す(行は全行戻す)
            foreach (UdtHanyoBunshoRet item in disp.Where(x => saveFlg || x.BUNSHO_SHUBETSU_KBN.HasValue))
            {
                // 新規で入力した際、ヘッダー見出し用の空白行が追加された時に、文章区分=nullとなるのでその場合手動で設定
                if (this.vm.AppendFlg)
                {
                    // Outside a save, rows with no text type are skipped. In append mode, rows
                    // added for headings lack it, so it is filled in along with the header's
                    // length.
                    item.BUNSHO_SHUBETSU_KBN = item.BUNSHO_SHUBETSU_KBN ?? this.vm.TargetBunshoShubetsuKbn;
                    item.BUNSHO_KETA = (this.vm.HanyoBunshoRetAll.Where(x =>
                        (x.BUNSHO_PATTERN_KBN == this.dispBunshoPattern
                        && x.LINE_NO == -1)).Select(x => x.BUNSHO_KETA).FirstOrDefault()) ?? 50;
                }

                // Rows are renumbered in grid order from 1, so reordering and deletions become the
                // stored order. For example, rows X, Y, Z get 1, 2, 3.
                item.LINE_NO = lineNo++;

                // イベント解除
                if (!saveFlg) item.PropertyChanged -= this.bunsho_PropertyChanged;

                // When saving, handlers stay attached because the grid keeps showing the same
                // rows.
                this.vm.HanyoBunshoRetAll.Add(item);
            }
        }

        /// <summary>
        /// 更新情報の保存処理
        /// </summary>
        private async Task<bool> saveProc()
        {
            // Read-only or unchanged windows report success without sending anything.
            if ((this.stopWriteFlg) || (!this.updateFlg))
            {
                return true;
            }

            try
            {
                // The window is disabled with a wait cursor during the request; the finally block
                // restores both even if an exception is thrown.
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;

                // 保存用情報取得
                this.setUpdateData(saveFlg: true);

                // 保存処理
                EsHttpClient client = EsHttpClient.Instance;

                // The full list for every pattern is sent, not only the pattern shown, after
                // setUpdateData has folded the grid rows into it.
                HttpResponseMessage response = await client.SendRequestAsync(this, "K0N0_HanyoBunsho.svc/UpdateHanyoBunsho", this.vm.HanyoBunshoRetAll);
                var status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.K0N0_UPD_HANYO_BUNSHO)Enum.Parse(typeof(ServiceStatusConstant.K0N0_UPD_HANYO_BUNSHO), status) != ServiceStatusConstant.K0N0_UPD_HANYO_BUNSHO.ERROR)
                {
                    // The changed flag is cleared only after the service reports success.
                    this.updateFlg = false;
                    return true;
                }
                // Returning false keeps the window open in both the save button and closing paths.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006, K_ESCOMPASS_CLIENT.Resource.Display.DLG_SAVE_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally 
            {
                Mouse.OverrideCursor = null;
                this.IsEnabled = true;
            }
        }

    }
}
