/*
 * Loads pattern records from the E016_MstKeisanPattern service, lets the user edit them in a
 * spread grid, and writes back only what changed. keisanPtn keeps the records as received, and its
 * deep copy copyKeisanPtn is bound to the grid. Handlers on each loaded item and on the copied
 * collection set editFlg and enable OK on any edit, add or removal. The OK button and the Closing
 * handler both run inputCheck and then ptnUpdate, which sends grepUpdateData's list: originals
 * missing from the copy marked "D", plus copy rows whose UPDATE_CD is set.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;
using ServiceStatusConstant = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using UdtMstKeisanPattern = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKeisanPattern;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E016_010_KeisanPatternList.xaml の相互作用ロジック
    /// </summary>
    public partial class E016_010_KeisanPatternList : KXamRibbonWindow {
        /// <summary>
        /// Records as received at load; never bound to the grid, so grepUpdateData can compare
        /// against it to find rows the user removed.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<UdtMstKeisanPattern> keisanPtn { get; set; }
        /// <summary>
        /// Deep copy bound to the grid; every edit, added row, removal and detail-dialog
        /// replacement lands here.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<UdtMstKeisanPattern> copyKeisanPtn { get; set; }

        /// <summary>
        /// Set by item, collection and detail-dialog changes and cleared only after a successful
        /// write; the Closing handler asks about saving only while it is true.
        /// </summary>
        public bool editFlg { get; set; }

        public E016_010_KeisanPatternList() {
            InitializeComponent();
        }

        /// <summary>
        /// Window_Loadedイベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e) {

            // Combo keys 0 and 1 are the UCHI_MEI_KBN values; new rows start at 0.
            IDictionary<int, string> kbnItem = new Dictionary<int, string> {
                { 0,Resource.Display.TXT_UCHIWAKE },
                { 1,Resource.Display.TXT_MEISAI }};

            ((ComboBoxCellType)keisanPatternKbn.CellType).ItemsSource = kbnItem;

            EsHttpClient client = EsHttpClient.Instance;
            int optionCode = KengenUtility.GetOptionCode();
            //取得処理実行
            System.Net.Http.HttpResponseMessage res = await client.SendRequestAsync<int>(this, "E016_MstKeisanPattern.svc/GetMstKeisanPattern", optionCode);
            string statusCode = ServiceUtility.GetStatus(res);
            if ((ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST)Enum.Parse(typeof(ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST), statusCode) == ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST.ERROR) {
                _ = MessageBox.Show(Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                DialogResult = false;
            }

            keisanPtn = new System.Collections.ObjectModel.ObservableCollection<UdtMstKeisanPattern>(ServiceUtility.GetResponseObject<IEnumerable<UdtMstKeisanPattern>>(res));
            // The grid edits this copy, so the objects in keisanPtn stay as loaded apart from the
            // "D" marking done in grepUpdateData.
            copyKeisanPtn = CommonUtility.DeepCopy(keisanPtn);

            // Only rows present at load get this handler here; replaced rows get it in
            // detail_Click.
            foreach (UdtMstKeisanPattern item in copyKeisanPtn) {
                item.PropertyChanged += item_PropertyChanged;
            }
            // Subscribed after the copy is filled, so building it raises no Add actions and does
            // not set editFlg.
            copyKeisanPtn.CollectionChanged += this.copyKeisanPtn_CollectionChanged;

            keisanList.ItemsSource = copyKeisanPtn;
        }

        /// <summary>
        /// Any property edit marks the window edited. A change of UCHI_MEI_KBN also resets
        /// KEKKA_HYOJI_KBN to 1 and clears the KEISAN_KIGO fields of groups 1 to 4 and the
        /// KEISANMOTO fields of groups 1 to 3. If those setters raise PropertyChanged, this handler
        /// runs again, but only UCHI_MEI_KBN triggers the reset.
        /// </summary>
        private void item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            editFlg = true;
            ok.IsEnabled = true;
            UdtMstKeisanPattern item = (UdtMstKeisanPattern)sender;

            if (CommonUtility.GetPropertyName(() => item.UCHI_MEI_KBN) == e.PropertyName) {
                item.KEKKA_HYOJI_KBN = 1;
                item.KEISAN_KIGO_1_1 = null;
                item.KEISAN_KIGO_1_2 = null;
                item.KEISAN_KIGO_1_3 = null;
                item.KEISAN_KIGO_1_4 = null;
                item.KEISAN_KIGO_1_5 = null;
                item.KEISANMOTO_MOTO_TEI_KBN_1 = null;
                item.KEISANMOTO_COLUMN_KBN_1 = null;

                item.KEISAN_KIGO_2_1 = null;
                item.KEISAN_KIGO_2_2 = null;
                item.KEISAN_KIGO_2_3 = null;
                item.KEISAN_KIGO_2_4 = null;
                item.KEISAN_KIGO_2_5 = null;
                item.KEISANMOTO_MOTO_TEI_KBN_2 = null;
                item.KEISANMOTO_COLUMN_KBN_2 = null;

                item.KEISAN_KIGO_3_1 = null;
                item.KEISAN_KIGO_3_2 = null;
                item.KEISAN_KIGO_3_3 = null;
                item.KEISAN_KIGO_3_4 = null;
                item.KEISAN_KIGO_3_5 = null;
                item.KEISANMOTO_MOTO_TEI_KBN_3 = null;
                item.KEISANMOTO_COLUMN_KBN_3 = null;

                item.KEISAN_KIGO_4_1 = null;
                item.KEISAN_KIGO_4_2 = null;
                item.KEISAN_KIGO_4_3 = null;
                item.KEISAN_KIGO_4_4 = null;
                item.KEISAN_KIGO_4_5 = null;
            }

            // Rows marked "I" keep that mark; any other row, including one with a null code,
            // becomes "U" and is therefore picked up by grepUpdateData.
            if (item.UPDATE_CD != "I") {
                item.UPDATE_CD = "U";
            }
        }

        /// <summary>
        /// Opens the E016_020 dialog for the selected row and, if it returns true, swaps that row
        /// for the dialog's copyKeisanPtn object.
        /// </summary>
        private void detail_Click(object sender, RoutedEventArgs e) {
            // 新規レコードは処理しない
            if (keisanList.NewRowIndex == keisanList.ActiveRowIndex) {
                return;
            }

            UdtMstKeisanPattern item = (UdtMstKeisanPattern)keisanList.SelectedItem;
            var kpm = new E016_020_MentenaceKeisanPattern(item);

            if (kpm.ShowDialog() == true) {
                // Unhooked so RemoveAt and Insert do not run the collection handler, whose Add
                // branch would overwrite the inserted item's UCHI_MEI_KBN, KEKKA_HYOJI_KBN,
                // UPDATE_CD and KEISAN_PATTERN_NO.
                copyKeisanPtn.CollectionChanged -= this.copyKeisanPtn_CollectionChanged;
                // Saved because removing the row moves the grid's selection; it is restored after
                // the insert.
                var selCell = keisanList.ActiveCellPosition;
                var selRow = keisanList.ActiveRowIndex;

                copyKeisanPtn.RemoveAt(selRow);
                copyKeisanPtn.Insert(selRow, kpm.copyKeisanPtn);
                // The inserted object is new, so it needs the property handler the replaced one
                // had.
                copyKeisanPtn[selRow].PropertyChanged += this.item_PropertyChanged;

                editFlg = true;
                ok.IsEnabled = true;
                keisanList.ActiveCellPosition = selCell;

                copyKeisanPtn.CollectionChanged += this.copyKeisanPtn_CollectionChanged;
            }
        }

        /// <summary>
        /// Any add or remove marks the window edited. For an add, only the first new item gets the
        /// same defaults as keisanList_InitializingNewItem: UCHI_MEI_KBN 0, KEKKA_HYOJI_KBN 1,
        /// UPDATE_CD "I", KEISAN_PATTERN_NO -1.
        /// </summary>
        private void copyKeisanPtn_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            editFlg = true;
            ok.IsEnabled = true;

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add) {
                UdtMstKeisanPattern item = (UdtMstKeisanPattern)e.NewItems[0];

                item.UCHI_MEI_KBN = 0;
                item.KEKKA_HYOJI_KBN = 1;
                item.UPDATE_CD = "I";
                item.KEISAN_PATTERN_NO = -1;
            }
        }

        /// <summary>
        /// 削除ボタン押下時イベント
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void delete_Click(object sender, RoutedEventArgs e) {
            // 新規レコードは処理しない
            if (keisanList.NewRowIndex == keisanList.ActiveRowIndex) {
                return;
            }

            // The Remove action only sets editFlg and OK. The removed row's original in keisanPtn
            // no longer has a KEISAN_PATTERN_NO match, so grepUpdateData marks it "D".
            copyKeisanPtn.RemoveAt(keisanList.ActiveRowIndex);
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        private bool inputCheck() {
            //OK押下時、入力チェック
            for (int i = 0; i < copyKeisanPtn.Count(); i++) {
                if (copyKeisanPtn[i].UCHI_MEI_KBN == null) {
                    _ = MessageBox.Show(Message.WE016_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    keisanList.ActiveCellPosition = new CellPosition(i, 1);
                    return false;
                }
            }
            return true;
        }

        private async void ok_Click(object sender, RoutedEventArgs e) {
            // Confirm, then check, then write; the window stays open with its data if the check or
            // the write fails.
            if (MessageBox.Show(Message.QZ999_001, Resource.Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK) {
                if (inputCheck()) {
                    // 更新処理実行
                    if (await this.ptnUpdate()) {
                        // Close raises Closing, but ptnUpdate has already cleared editFlg, so no
                        // save prompt appears.
                        Close();
                    }
                }
            }
        }

        private void cancel_Click(object sender, RoutedEventArgs e) {
            // The Closing handler decides whether to ask about unsaved edits.
            Close();
        }

        private async void KXamRibbonWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // 最終編集セル値更新
            if (keisanList != null) {
                // Commits any pending cell and row edit so the last typed value reaches the item,
                // and its change handler can set editFlg before the test below.
                _ = keisanList.CommitCellEdit(true);
                _ = keisanList.CommitRowEdit(true);
            }

            // 内容に変更があるかのチェック
            if (editFlg) {
                // Yes saves and closes, No closes without saving, Cancel keeps the window open.
                switch (MessageBox.Show(Message.QZ999_002, Resource.Display.DLG_QUESTION, MessageBoxButton.YesNoCancel, MessageBoxImage.Question)) {
                    case MessageBoxResult.Cancel:
                        // キャンセル時は閉じない
                        e.Cancel = true;
                        break;
                    case MessageBoxResult.No:
                        break;
                    case MessageBoxResult.Yes:
                        if (!inputCheck()) {
                            e.Cancel = true;
                            break;
                        }

                        // 更新処理実行
                        // The close is held back while saving and done again once the save succeeds.
                        e.Cancel = true;
                        if (await this.ptnUpdate()) {
                            editFlg = false;
                            // Queued so Close runs after the current Closing event; editFlg is
                            // false by then, so the second pass closes without asking.
                            _ = Dispatcher.BeginInvoke(new Action(Close));
                        }
                        break;
                    default:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true without a request when there is nothing to send. On an ERROR status it
        /// shows the update error and returns false, leaving editFlg set.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> ptnUpdate() {
            // 更新処理実行
            EsHttpClient client = EsHttpClient.Instance;
            var updData = grepUpdateData();
            if (updData.Count() == 0) {
                return true;
            }
            System.Net.Http.HttpResponseMessage res = await client.SendRequestAsync(this, "E016_MstKeisanPattern.svc/WriteMstKeisanPattern", updData);
            string statusCode = ServiceUtility.GetStatus(res);
            if ((ServiceStatusConstant.E016_WRITE_KEISAN_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.E016_WRITE_KEISAN_PATTERN), statusCode) == ServiceStatusConstant.E016_WRITE_KEISAN_PATTERN.ERROR) {
                _ = MessageBox.Show(Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            editFlg = false;
            return true;
        }

        /// <summary>
        /// Example: keisanPtn holds numbers 1, 2 and 3, and the copy holds 1, 3 and a new row -1
        /// marked "I". Record 2 is marked "D", and the result lists it first, then the copy rows
        /// with a non-null UPDATE_CD.
        /// </summary>
        private IEnumerable<UdtMstKeisanPattern> grepUpdateData() {
            // 削除データ
            var del = keisanPtn.Where(org => !copyKeisanPtn.Where(edit => edit.KEISAN_PATTERN_NO == org.KEISAN_PATTERN_NO).Select(edit => org).Contains(org));
            foreach (UdtMstKeisanPattern org in del) {
                org.UPDATE_CD = "D";
            }

            // 更新
            var updList = copyKeisanPtn.Where(upd => upd.UPDATE_CD != null);

            List<UdtMstKeisanPattern> result = new List<UdtMstKeisanPattern>();
            result.AddRange(del);
            result.AddRange(updList);
            return result;
        }

        /// <summary>
        /// Sets the window title, column headers and button captions from display resources.
        /// </summary>
        public override void setWindowText() {
            Title = Resource.Display.WIN_E016_010;

            //ヘッダー
            this.keisanPatternNm.Header = Resource.Display.TXT_KEISAN_PATTERN_NM;
            this.keisanPatternKbn.Header = Resource.Display.TXT_UCHIWAKE_MEISAI_KBN;

            //ボタンテキスト
            this.detail.Content = Resource.Display.BTN_DETAIL;
            this.delete.Content = Resource.Display.BTN_DELETE;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// A row added from the grid's new-row line gets the same defaults as the Add branch of the
        /// collection handler.
        /// </summary>
        private void keisanList_InitializingNewItem(object sender, InitializingNewItemEventArgs e) {
            UdtMstKeisanPattern item = e.NewItem as UdtMstKeisanPattern;

            item.UCHI_MEI_KBN = 0;
            item.KEKKA_HYOJI_KBN = 1;
            item.UPDATE_CD = "I";
            item.KEISAN_PATTERN_NO = -1;
        }

        //セル挿入時の挙動変更処理
        private void keisanList_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e) {
            // レコード追加で且つ追加行選択中の時セルポジション補正
            if (e.Action == CollectionChangedAction.Add) {
                // When a row is added while the new-row line is active, the active cell moves up
                // one row, for example from (5, 2) to (4, 2), keeping the same column.
                if (keisanList.NewRowIndex == keisanList.ActiveRowIndex) {
                    var selCell = keisanList.ActiveCellPosition;
                    keisanList.ActiveCellPosition = new CellPosition(selCell.Row - 1, selCell.Column);
                }
            }
        }

        /// <summary>
        /// No handling is done on selection change.
        /// </summary>
        private void keisanList_SelectionChanged(object sender, EventArgs e) {

        }
    }
}
