/*
 * Code-behind for a ribbon window that edits rows in a spreadsheet grid. It keeps one row
 * collection per entry of motoTeiKbnList in propDispUchiwakeList, and the grid shows the
 * collection at index motoTei.SelectedValue. Keyboard shortcuts, ribbon buttons and context menu
 * items all call the same helpers for cut, copy, paste, row insert and delete, zokusei setting and
 * tenkai. Before a committed cell edit changes a value, the whole propDispUchiwakeList is
 * deep-copied onto a bounded undo list, and Undo and Redo swap these snapshots with the live data
 * and rebind the grid. Selecting cells sums their numeric columns into the status bar, and the
 * _Change handlers mark the row objects they receive with UPDATE_CD U.
 */
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Editors;
using Infragistics.Windows.Ribbon;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E100_040_HyoshiSakusei.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_040_HyoshiSakusei : KXamRibbonWindow {

        /// <summary>表紙作成ウィンドウ初期表示済フラグ</summary>
        private bool loadFlg { get; set; }
        /// <summary>非表示内訳No(親)</summary>
        private long? oyaUchiwakeNo { get; set; }
        /// <summary>全範囲を集計するかのフラグ</summary>
        private bool sumAllRangeFlg { get; set; }
        /// <summary>Undo保存用リスト</summary>
        private IList<List<ObservableCollection<DObjHyoshiView>>> undoList {
            // Returns the same list instance that the constructor hands to E100_040_Undo, so a
            // snapshot added here is the one the undo command sees. Each entry is a whole copy of
            // propDispUchiwakeList, oldest at index 0.
            get {
                return _undoList;
            }
        }
        /// <summary>Redo保存用リスト</summary>
        private IList<List<ObservableCollection<DObjHyoshiView>>> redoList {
            // Returns the same list instance that E100_040_Redo receives. Entries are added by
            // Undo and consumed from the end by Redo.
            get {
                return _redoList;
            }
        }
        /// <summary>行挿入フラグ</summary>
        private bool insflg { get; set; }
        /// <summary>行選択フラグ</summary>
        private bool selectRowFlg { get; set; }
        /// <summary>プロパティ：読取モードフラグ</summary>
        private bool propReadOnlyFlg { get; set; }
        /// <summary>プロパティ：表示内訳リスト</summary>
        private List<ObservableCollection<DObjHyoshiView>> propDispUchiwakeList { get; set; }
        /// <summary>プロパティ：貼付範囲</summary>
        private CellRange propHaritsukeRange { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        /// <param name="hyoshiNo">表紙No</param>
        /// <param name="bukenSetei">物件設定情報</param>
        public E100_040_HyoshiSakusei(UdtIOProjectBukenInf bukenInf, int hyoshiNo, UdtIOBukenSetei bukenSetei) {
            // Both lists are created before the commands below, which are given them by reference.
            // Capacity only presizes the lists; the CAPACITY_UNDO_REDO_LIST bound itself is kept
            // by addUndoObject and addRedoObject dropping the oldest entry.
            _undoList = new List<List<ObservableCollection<DObjHyoshiView>>>() { Capacity = CAPACITY_UNDO_REDO_LIST };
            _redoList = new List<List<ObservableCollection<DObjHyoshiView>>>() { Capacity = CAPACITY_UNDO_REDO_LIST };
            this.vm = new VmHyoshiSakusei();
            this.vm.UndoCommand = new E100_040_Undo(this, this.undoList);
            this.vm.RedoCommand = new E100_040_Redo(this, this.redoList);
            // The view model is set as DataContext before InitializeComponent, so bindings in the
            // XAML find vm as soon as they are built.
            this.DataContext = vm;

            projectBuken = bukenInf;
            this.hyoshiNo = hyoshiNo;
            hyoshiSelect = new WsHyoshiSelect();
            InitializeComponent();
            ioBukenSetei = bukenSetei;

            // The setting is read once at construction, so changing it later does not affect an
            // open window. It decides whether rows with ZOKUSEI_CD K are counted in the selection
            // sum.
            sumAllRangeFlg = Properties.Settings.Default.SUM_ALL_RANGE;
        }

        /// <summary>
        /// ウインドウテキスト取得
        /// </summary>
        public override void setWindowText() {
            // Every title, caption, header and tooltip comes from Resource.Display. Ribbon buttons
            // use one string for both their Caption and their ToolTip.
            this.Title = Resource.Display.WIN_E100_040;

            // クイックアクセスツールバー
            this.quickSave.ToolTip = Resource.Display.BTN_OVERWRITE;

            // メニュー：
            this.appMenu.Caption = Resource.Display.MENU_HOME;
            this.appSave.Caption = Resource.Display.BTN_OVERWRITE;
            this.appClose.Caption = Resource.Display.BTN_CLOSE;

            // 編集リボンタブ
            this.editTab.Header = Resource.Display.BTN_EDIT;
            this.editGroup.Caption = Resource.Display.TXT_EDIT;
            this.undo.Caption = Resource.Display.BTN_UNDO; this.undo.ToolTip = Resource.Display.BTN_UNDO;
            this.redo.Caption = Resource.Display.BTN_REDO; this.redo.ToolTip = Resource.Display.BTN_REDO;
            this.cut.Caption = Resource.Display.BTN_CUT; this.cut.ToolTip = Resource.Display.BTN_CUT;
            this.copy.Caption = Resource.Display.BTN_COPY; this.copy.ToolTip = Resource.Display.BTN_COPY;
            this.paste.Caption = Resource.Display.BTN_PASTE; this.paste.ToolTip = Resource.Display.BTN_PASTE;
            this.zokusei.Caption = Resource.Display.BTN_ZOKUSEI; this.zokusei.ToolTip = Resource.Display.BTN_ZOKUSEI;
            this.tenkai.Caption = Resource.Display.BTN_TENKAI; this.tenkai.ToolTip = Resource.Display.BTN_TENKAI;
            this.rowGroup.Caption = Resource.Display.TXT_ROW;
            this.addRow.Caption = Resource.Display.BTN_ADD_ROW; this.addRow.ToolTip = Resource.Display.BTN_ADD_ROW;
            this.delRow.Caption = Resource.Display.BTN_DEL_ROW; this.delRow.ToolTip = Resource.Display.BTN_DEL_ROW;

            // 編集エリア
            this.kaisoKingakuLabel.Content = Resource.Display.TXT_KAISO_KINGAKU;

            // グリッドのヘッダ
            this.zokuseiCol.Header = Resource.Display.TXT_ZOKUSEI;
            this.keiBango.Header = Resource.Display.TXT_KEI_BANGO;
            this.meisho.Header = Resource.Display.TXT_NAME;
            this.kikaku.Header = Resource.Display.TXT_KIKAKU;
            this.suryo.Header = Resource.Display.TXT_SURYO;
            this.tani.Header = Resource.Display.TXT_TANI;
            this.tanka.Header = Resource.Display.TXT_TANKA;
            this.kingaku.Header = Resource.Display.TXT_KINGAKU;
            this.biko.Header = Resource.Display.TXT_BIKO;

            // コンテキストメニュー
            this.cMenuCopy.Header = Resource.Display.BTN_COPY;
            this.cMenuCut.Header = Resource.Display.BTN_CUT;
            this.cMenuPaste.Header = Resource.Display.BTN_PASTE;
            this.cMenuZokusei.Header = Resource.Display.BTN_ZOKUSEI;
            this.cMenuTenkai.Header = Resource.Display.BTN_TENKAI;
            this.cMenuAddRow.Header = Resource.Display.BTN_ADD_ROW;
            this.cMenuDelRow.Header = Resource.Display.BTN_DEL_ROW;

        }

        /// <summary>
        /// 初期表示
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">イベント</param>
        private void E100_040_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // The load is SetUcData's; the version of this handler that read a shared dictionary
            // and fixed name lists belongs to another build of the program.
            this.SetUcData();
        }

        /// <summary>
        /// セル編集制限
        /// </summary>
        private void setCellLock() {
            // 小計行と項目行は、数量、単位、単価、金額を編集不可
            var compItems = this.propDispUchiwakeList[(int)motoTei.SelectedValue]
                .Select((data, index) => new { data, index })
                .Where(item => item.data.HyoshiKihon.ZOKUSEI_CD == "S" || item.data.HyoshiKihon.ZOKUSEI_CD == "K");
            // The LINQ index is the row's position in the displayed collection and is used
            // directly as the grid row number, so this holds only while the grid's ItemsSource is
            // that same collection in the same order. Cells are only locked here, never unlocked.
            foreach (var item in compItems) {
                this.spread.Cells[item.index, this.suryo.Index].Locked = true;
                this.spread.Cells[item.index, this.tani.Index].Locked = true;
                this.spread.Cells[item.index, this.tanka.Index].Locked = true;
                this.spread.Cells[item.index, this.kingaku.Index].Locked = true;
            }
        }

        /// <summary>
        /// 表紙作成画面クローズ時処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">イベント</param>
        private void E100_040_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // The close check is Window_Closing's; the version that asked through another
            // framework's message table belongs to another build of the program.
            this.Window_Closing(sender, e);
        }


        /// <summary>
        /// 画面上でのキー押下イベント
        /// </summary>
        /// <param name="sender">objct</param>
        /// <param name="e">イベント</param>
        private async void E100_040_KeyDown(object sender, KeyEventArgs e) {
            // Ctrl is tracked as a flag because each key press arrives alone. Z and Y act as undo
            // and redo only while the flag is set, and the flag is cleared after an undo or redo
            // runs.
            if (e.Key == System.Windows.Input.Key.LeftCtrl || e.Key == System.Windows.Input.Key.RightCtrl) {
                ctrlKey = true;
            } else if ((e.Key == System.Windows.Input.Key.Delete && isValidEditBtn(delRow, e))) {
                deleteRow(1);
            } else if (e.Key == System.Windows.Input.Key.X && (bool)cut.IsEnabled && (bool)cut.IsEnabled && isValidEditBtn(cut, e)) {
                taihiCopyBuffer(1);
            } else if (e.Key == System.Windows.Input.Key.C && (bool)copy.IsEnabled && (bool)copy.IsEnabled && isValidEditBtn(copy, e)) {
                taihiCopyBuffer(0);
            } else if (e.Key == System.Windows.Input.Key.V && (bool)paste.IsEnabled && (bool)paste.IsEnabled && isValidEditBtn(paste, e)) {
                pasteToClipBoard(null);
            } else if (e.Key == System.Windows.Input.Key.Insert && (bool)addRow.IsEnabled && (bool)cut.IsEnabled && isValidEditBtn(addRow, e)) {
                insertNewRow(3);
            } else if (e.Key == System.Windows.Input.Key.Z && ctrlKey && (bool)undo.IsEnabled) {
                VmHyoshiSakusei vm = (VmHyoshiSakusei)this.DataContext;
                // The argument tells the command whether the undo list holds anything, and Execute
                // runs only if CanExecute accepts it.
                if (vm.UndoCommand.CanExecute(undoList.Count > 0)) {
                    vm.UndoCommand.Execute(undoList.Count > 0);
                    ctrlKey = false;
                }
            } else if (e.Key == System.Windows.Input.Key.Y && ctrlKey && (bool)redo.IsEnabled) {
                VmHyoshiSakusei vm = (VmHyoshiSakusei)this.DataContext;
                // Mirrors the undo branch, using the redo list's count as the argument.
                if (vm.RedoCommand.CanExecute(redoList.Count > 0)) {
                    vm.RedoCommand.Execute(redoList.Count > 0);
                    ctrlKey = false;
                }
            } else if (e.Key == System.Windows.Input.Key.T && ctrlKey && (bool)tenkai.IsEnabled && isValidEditBtn(tenkai, e)) {
                // Forwards the KeyEventArgs as the event args to the same method the ribbon and
                // context menu tenkai items call.
                tenkaibtn_Click(sender, e);
            } else if ((e.Key == System.Windows.Input.Key.F10 && isValidEditBtn(quickSave, e))) {
                // F10 saves the same way as the overwrite button but, unlike app_save_Click,
                // leaves the window open whatever updateHyoshiData returns.
                await this.updateHyoshiData();
            }
        }

        /// <summary>
        /// キー操作でリボンのボタンを実行できるか（ボタンが有効で、セル編集中の入力でない）
        /// </summary>
        /// <param name="btn">対応するボタン</param>
        /// <param name="e">イベント</param>
        /// <returns>実行できればtrue</returns>
        private bool isValidEditBtn(UIElement btn, KeyEventArgs e) {
            // While a cell is being typed into, key events come from a TextBoxBase editor.
            // Returning false then leaves keys such as Delete, X, C and V to the editor instead of
            // running the row or clipboard actions.
            return btn.IsEnabled && !(e.OriginalSource is System.Windows.Controls.Primitives.TextBoxBase);
        }

        /// <summary>
        /// 積残区分を選択しなおした（未保存の変更がある）表紙行か
        /// </summary>
        /// <param name="inf">表紙行</param>
        /// <returns>変更があればtrue</returns>
        private bool isChangedMotoTeiKbn(UdtIOHyoshiInf inf) {
            return inf != null && (inf.UPDATE_CD == "I" || inf.UPDATE_CD == "U");
        }

        /// <summary>
        /// 未保存フラグ更新
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">イベント</param>
        private void UdtIOHyoshiInf_Change(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // Any property change sets UPDATE_CD to U, whatever it held before, and
            // isChangedMotoTeiKbn then reports the row as changed. The sender must be a
            // UdtIOHyoshiInf, or the cast throws InvalidCastException.
            UdtIOHyoshiInf inf = (UdtIOHyoshiInf)sender;
            inf.UPDATE_CD = "U";
        }

        private void UdtIOHyoshiDetail_Change(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // Same marking as for UdtIOHyoshiInf, applied to a detail object passed as sender.
            UdtIOHyoshiDetail inf = (UdtIOHyoshiDetail)sender;
            inf.UPDATE_CD = "U";
        }

        private void UdtIOUchiwakeTekiyo_Change(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // Same marking again, for a UdtIOUchiwakeTekiyo sender.
            UdtIOUchiwakeTekiyo inf = (UdtIOUchiwakeTekiyo)sender;
            inf.UPDATE_CD = "U";
        }

        /// <summary>
        /// 選択セルの合計取得処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">イベント</param>
        private void spread_SelectionChanged(object sender, EventArgs e) {

            // 小計処理
            decimal countValue = 0;
            // Only the first selected range is summed. Columns whose cell type is not
            // NumberCellType are skipped as a whole, so text columns never add to the total.
            for (int selectColIndex = 0; selectColIndex < this.spread.SelectedRanges[0].ColumnCount; selectColIndex++) {
                var currColIndex = this.spread.SelectedRanges[0].Column + selectColIndex;
                if (this.spread.Columns[currColIndex].CellType is NumberCellType) {
                    for (int selectRowIndex = 0; selectRowIndex < this.spread.SelectedRanges[0].RowCount; selectRowIndex++) {
                        // With SUM_ALL_RANGE off, rows whose ZOKUSEI_CD is K are left out. The
                        // grid row number indexes the displayed collection directly.
                        if (!this.sumAllRangeFlg) {
                            var currRowIndex = this.spread.SelectedRanges[0].Row + selectRowIndex;
                            if (propDispUchiwakeList[(int)motoTei.SelectedValue][currRowIndex].HyoshiKihon.ZOKUSEI_CD == "K") {
                                continue;
                            }
                        }

                        // Cell text is parsed with decimal.TryParse, which accepts group
                        // separators, so selecting cells showing 1,200 and 300 gives 1500. Text
                        // that does not parse adds nothing.
                        var value = (this.spread.Cells[this.spread.SelectedRanges[0].Row + selectRowIndex, this.spread.SelectedRanges[0].Column + selectColIndex].Text ?? string.Empty).ToString();
                        decimal removeValue;
                        bool ret = decimal.TryParse(value, out removeValue);

                        if (ret) {
                            // The total is shown with the #,# format, which drops the fraction and
                            // shows a zero total as an empty string; for example, 1500.4 shows as
                            // 1,500.
                            countValue += removeValue;
                        }
                    }
                }
            }
            // 金額合計設定
            this.statusSumValue.Content = string.Format("{0:#,#}", countValue);

            // 行選択時のみ挿入・削除を使用可
            if (this.spread.SelectedRanges[0].RangeType == CellRangeType.Rows) {
                // Insert and delete need whole rows selected, and a cell or column selection
                // disables both. The Delete and Insert keys check these same IsEnabled values.
                this.addRow.IsEnabled = true;
                this.delRow.IsEnabled = true;
            } else {
                this.addRow.IsEnabled = false;
                this.delRow.IsEnabled = false;
            }
        }

        /// <summary>
        /// セル編集終了前イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e) {
            // 値変更時のみUndoに追加
            if (e.EditAction == SpreadEditAction.Commit) {

                // The cell still holds its old text at this point, and that text is compared below
                // with the editor's text to decide whether an undo snapshot is needed.
                GC_CLIENT_CUSTOM.KSpreadGrid g = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;
                int row;
                int column;
                Cell beforeValue;

                row = e.CellPosition.Row;
                column = e.CellPosition.Column;
                beforeValue = g.Rows[row].Cells[column];

                beforeValue = g.Rows[row].Cells[column];
                // テキスト入力以外列でEdit値が元データと同じ場合は処理を行わない（単位列はコンボのため対象外とする）
                if (column != this.tani.Index) {
                    // The tani column is a combo, so it takes neither the undo snapshot nor the
                    // early returns and always goes on to the empty-row check.
                    TextEditElement text = g.EditElement as TextEditElement;
                    NumberEditElement number = g.EditElement as NumberEditElement;
                    if (text != null) {
                        // Only a real change records undo and clears redo; committing unchanged
                        // text records nothing.
                        if (beforeValue.Text != text.Text) {
                            addUndoAndClearRedo();
                        }
                        // 摘要列は空でも行挿入チェックを行いたいため、ここを制御
                        if ((text.Text) == "") {
                            return;
                        }
                    } else if (number != null) {
                        // An empty cell reads as 0 before parsing, and clearing the number so that
                        // Value is null also counts as a change.
                        decimal beforValue = decimal.Parse(beforeValue.Text ?? "0");
                        if (beforValue != number.Value || null == number.Value) {
                            addUndoAndClearRedo();
                        }
                        // A committed value of 0 returns here, so it never reaches the empty-row
                        // check.
                        if (number.Value == 0) {
                            return;
                        }
                    }
                }

                // 入力行が空の場合、新規行情報を設定
                int changeRow = e.CellPosition.Row;

                // Counts non-empty cells across every column of the edited row. A row whose cells
                // are all blank here is one being filled for the first time, and it gets
                // setNewRoeInf.
                int emp = 0;
                for (int i = 0; i < this.spread.ColumnCount; i++) {
                    String s = (this.spread.Cells[changeRow, i].Text ?? "");
                    if ((s).ToString() != "") {
                        emp++;
                    }
                }
                if (emp == 0) {
                    setNewRoeInf(changeRow);
                }
            }
        }

		/// <summary>
		/// Undo・Redoリストに追加してRedoリストをクリア
		/// </summary>
		/// <remarks>内訳数量に対して実行するとそこから全部クリアされてしまうため、リストクリアはリスト追加と分離させた</remarks>
        public void addUndoAndClearRedo() {
            // The snapshot is taken first and redo is cleared afterwards. Redo calls addUndoObject
            // directly instead, so that the redo list it is reading from survives.
            addUndoObject();
			//リスト追加後にクリアしないとRedo実行時にRedoリストが無くなるため
			redoList.Clear();
        }

        /// <summary>
        /// セル編集終了後イベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">イベント</param>
        private void spread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e) {
            // 編集途中でバックスペースやリターンキーを押下した時など、セルの値が変わらない場合は後続処理を行わない
            if (e.EditAction == SpreadEditAction.Cancel) {
                // Cancelled edits skip CellEditAfter entirely.
                return;
            }

            cellEditEndedAction(e.CellPosition);
        }

        /// <summary>
        /// セル編集終了後のイベント
        /// </summary>
        public void cellEditEndedAction(CellPosition cellPosition) {
            // The same row index is used for every collection, so the collections in
            // propDispUchiwakeList must line up row for row.
            int row = cellPosition.Row;
            // 経番入力の場合、数量入力を表示工程まで計算
            if (cellPosition.Column == this.keiBango.Index) {
                // A keiBango entry is applied to the same row in every collection, indexed by each
                // HANYO_MEISHO_KBN value of motoTeiKbnList. Any other column touches only the
                // collection on display.
                foreach (UdtHanyoNameRet umTemp in motoTeiKbnList) {
                    var umKbn = umTemp.HANYO_MEISHO_KBN.Value;
                    CellEditAfter(this.propDispUchiwakeList[umKbn][row], cellPosition, umKbn);
                }
            } else {
                CellEditAfter(this.propDispUchiwakeList[(int)motoTei.SelectedValue][row], cellPosition, (int)motoTei.SelectedValue);
            }
        }

        /// <summary>
        /// 上書き保存イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void app_save_Click(object sender, RoutedEventArgs e) {
            //クイックアクセスツールバー・OverWrite＞メニューボタン・OverWriteボタン
            if (await this.updateHyoshiData()) {
                //保存後は画面クローズする
                this.Close();
            }
        }

        /// <summary>
        /// 表紙作成画面クローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void app_close_Click(object sender, RoutedEventArgs e) {
            //メニューボタン・CloseWindow
            this.Close();
        }

        /// <summary>
        /// Undo処理を行う
        /// </summary>
        public void Undo() {
            // The live data goes onto the redo list before it is replaced, so Redo can return to
            // it. Last throws InvalidOperationException on an empty undo list, so callers must
            // check the count first.
            addRedoObject();
            var propDispHyoshiData = undoList.Last();

            this.propDispUchiwakeList = propDispHyoshiData;
            ((GC_CLIENT_CUSTOM.KSpreadGrid)spread).ItemsSource = this.propDispUchiwakeList[(int)motoTei.SelectedValue];
            // The restored snapshot itself becomes the live data rather than a copy. It is removed
            // from the undo list here, so later edits do not alter any stored entry.
            this.undoList.RemoveAt(undoList.Count - 1);
        }

        /// <summary>
        /// 表紙データのRedoリストへの追加
        /// </summary>
        private void addRedoObject() {
            // A deep copy is stored so that later edits to the live collections do not change the
            // entry. When the list is at CAPACITY_UNDO_REDO_LIST, the oldest entry at index 0 is
            // dropped; with a capacity of 3 and entries A, B and C, adding D leaves B, C and D.
            List<ObservableCollection<DObjHyoshiView>> list = CommonUtility.DeepCopy(propDispUchiwakeList);
            if (redoList.Count == CAPACITY_UNDO_REDO_LIST) {
                redoList.RemoveAt(0);
            }
            redoList.Add(list);
           
        }
        
        /// <summary>
        /// Redo処理を行う
        /// </summary>
        public void Redo() {
            // 現在の表紙データをUndoリストへ
            addUndoObject();
            // The reverse of Undo: the current data is snapshotted to the undo list, the newest
            // redo entry becomes live, and the grid is rebound to the collection for
            // motoTei.SelectedValue.
            this.propDispUchiwakeList = redoList.Last();
            ((GC_CLIENT_CUSTOM.KSpreadGrid)spread).ItemsSource = this.propDispUchiwakeList[(int)motoTei.SelectedValue];
            // The used entry is removed, so Redo also needs a non-empty redo list.
            this.redoList.RemoveAt(redoList.Count - 1);
        }

        /// <summary>
        /// 表紙データのUndoリストへの追加　Redo処理時にも使用するためメソッド切り出し
        /// </summary>
        private void addUndoObject() {
            // Same bounded, deep-copied push as addRedoObject, applied to the undo list.
            List<ObservableCollection<DObjHyoshiView>> copyDispHyoshiData = CommonUtility.DeepCopy(this.propDispUchiwakeList);
            if (undoList.Count == CAPACITY_UNDO_REDO_LIST) {
                undoList.RemoveAt(0);
            }
            undoList.Add(copyDispHyoshiData);
        }


        /// <summary>
        /// 切り取り
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbon_cut_Click(object sender, RoutedEventArgs e) {
            // 1 selects cut, matching Ctrl X and the context menu cut item.
            taihiCopyBuffer(1);
        }


        /// <summary>
        /// コピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbon_copy_Click(object sender, RoutedEventArgs e) {
            // 0 selects copy, matching Ctrl C and the context menu copy item.
            taihiCopyBuffer(0);
        }

        /// <summary>
        /// 貼付
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbon_paste_Click(object sender, RoutedEventArgs e) {
            // Every paste route passes null, so the ribbon, context menu and Ctrl V all paste
            // alike.
            pasteToClipBoard(null);
        }

        /// <summary>
        /// 行挿入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbon_addRow_Click(object sender, RoutedEventArgs e) {
            // 3 is the argument every row-insert route passes, including the Insert key.
            insertNewRow(3);
        }

        /// <summary>
        /// 行削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbon_delRow_Click(object sender, RoutedEventArgs e) {
            // 1 is the argument every row-delete route passes, including the Delete key.
            deleteRow(1);
        }

        /// <summary>
        /// 属性ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbon_zokusei_Click(object sender, RoutedEventArgs e) {
            // The ribbon and the context menu both open the zokusei setting through
            // dispZokuseiSetting; no key is bound to it in the key handler.
            dispZokuseiSetting();
        }

        /// <summary>
        /// 展開ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribbon_tenkai_Click(object sender, RoutedEventArgs e) {
            // Shares tenkaibtn_Click with the context menu item and Ctrl T.
            tenkaibtn_Click(sender, e);
        }

        /// <summary>
        /// コンテキストメニュー：コピー押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuCopy_Click(object sender, RoutedEventArgs e) {
            // Same copy path as the ribbon button and Ctrl C.
            taihiCopyBuffer(0);
        }

        /// <summary>
        /// コンテキストメニュー：切り取り押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuCut_Click(object sender, RoutedEventArgs e) {
            // Same cut path as the ribbon button and Ctrl X.
            taihiCopyBuffer(1);
        }

        /// <summary>
        /// コンテキストメニュー：貼付押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuPaste_Click(object sender, RoutedEventArgs e) {
            // Same paste path as the ribbon button and Ctrl V.
            pasteToClipBoard(null);
        }

        /// <summary>
        /// コンテキストメニュー：行挿入押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuAddRow_Click(object sender, RoutedEventArgs e) {
            // Inserts rows in the same way as the ribbon button and the Insert key.
            insertNewRow(3);
        }

        /// <summary>
        /// コンテキストメニュー：行削除押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuDelRow_Click(object sender, RoutedEventArgs e) {
            // Deletes rows in the same way as the ribbon button and the Delete key.
            deleteRow(1);
        }

        /// <summary>
        /// コンテキストメニュー：属性押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuZokusei_Click(object sender, RoutedEventArgs e) {
            // Opens the same zokusei setting as the ribbon button.
            dispZokuseiSetting();
        }

        /// <summary>
        /// コンテキストメニュー：展開押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cMenuTenkai_Click(object sender, RoutedEventArgs e) {
            // Runs the same tenkai handling as the ribbon button and Ctrl T.
            tenkaibtn_Click(sender, e);
        }
    }
}
