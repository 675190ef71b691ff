/*
 * Handles editing of the member-master grids: it fills the unit-price grid, tracks changes to
 * rows, runs copy, cut, paste and row add, insert and delete on whichever grid `activeSpread`
 * points at, and takes undo snapshots. Each bound row carries a PropertyChanged handler. On any
 * edit the handler marks the row "U" (rows created here stay "I"), clears the redo history and
 * sets `updateMasterFlg`. Copy and cut store the grid's SelectedRanges in `range`.
 * `PasteInsertMasterData` later reads `range` to decide how many blank rows to insert before
 * pasting. `MakingUndoList` pushes a snapshot of the list behind the selected tab before each
 * edit, so callers must call it before they change the rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /*****************************************************************
     * @class		K0E0_031_BuzaiMasterMaintenance.cs
     * @brief		部材マスタメンテナンス画面
     ****************************************************************/
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region メソッド
        #region KSpreadGridで使用する機能 自作
        /// <summary>
        /// 部材単価データ一覧のSpread生成
        /// </summary>
        private void setBuzaiTankaSpread()
        {
            // Stays empty when the summary list has no rows, so the label then ends with the colon
            // and no name.
            string motoTekiyoNm = string.Empty;
            //摘要区分一覧データを摘要名称に使用
            if (this.boundBuzaiTekiyoList.Count() > 0)
            {
                // Only the first row's MOTO_TEKIYO_NM is shown, whatever the other rows hold.
                motoTekiyoNm = boundBuzaiTekiyoList.First().MOTO_TEKIYO_NM;
            }
            // The label reads as TXT_TEKIYO, then the current `tempTekiyoCd`, then the colon text,
            // then the name.
            panel.tekiyoDispTn.Content = MstDisplay.TXT_TEKIYO + tempTekiyoCd + MstDisplay.TXT_SIGN_COLON + motoTekiyoNm;

            // 部材名称の情報に合致する単価情報を取得する
            IEnumerable<UdtMstBuzaiTanka> tempBuzaiTankaList
                = this.allBuzaiTankaList.Where(b => this.boundBuzaiMeishoList.Any(a => a.MEISHO_CD == b.MEISHO_CD))
                                        .OrderBy(y => y.TEKIYO_CD)
                                        .OrderBy(x => x.MEISHO_CD);
            // 退避用データ
            this.originalBuzaiTankaList = tempBuzaiTankaList;
            // Enumerating the query here keeps unit-price rows whose MEISHO_CD appears in
            // `boundBuzaiMeishoList`. The rows are ordered mainly by MEISHO_CD and, because
            // OrderBy is stable, by TEKIYO_CD within equal MEISHO_CD: (M2,T1),(M1,T3),(M1,T2)
            // becomes (M1,T2),(M1,T3),(M2,T1). `originalBuzaiTankaList` holds the deferred query
            // itself, so it is evaluated again each time it is enumerated.
            this.boundBuzaiTankaList = new ObservableCollection<UdtMstBuzaiTanka>(tempBuzaiTankaList.DeepCopy());
            // Every row now in the grid gets the change handler, so any edit marks it updated and
            // clears redo.
            foreach (var tanka in this.boundBuzaiTankaList)
            {
                //値変更イベント発生時に処理を呼び出す
                tanka.PropertyChanged += buzaiTanka_PropertyChanged;
            }
            // Replacing ItemsSource swaps the whole grid contents for the new collection.
            panel.buzaiTankaSpread.ItemsSource = this.boundBuzaiTankaList;

            // 選択セルを先頭にする
            if (panel.buzaiTankaSpread.ActiveCellPosition == CellPosition.Empty)
            {
                // An existing active cell is kept. Only a grid without one is moved to the
                // top-left cell.
                panel.buzaiTankaSpread.ActiveCellPosition = TOP_LEFT_CELL;
            }
        }
        /// <summary>
        /// Changes to any property other than UPDATE_CD mark the row as changed. The guard also
        /// skips the assignment this handler makes to UPDATE_CD itself.
        /// </summary>
        private void buzaiTekiyo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UdtMstBuzaiTekiyo changedBuzaiTekiyo = sender as UdtMstBuzaiTekiyo;

            if (e.PropertyName != CommonUtility.GetPropertyName(() => changedBuzaiTekiyo.UPDATE_CD))
            {
                // A row created on screen keeps "I" even after later edits, so it is still treated
                // as an insert rather than an update.
                if (changedBuzaiTekiyo.UPDATE_CD != "I")
                {
                    changedBuzaiTekiyo.UPDATE_CD = "U";
                }

                //redo全消去
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                updateMasterFlg = true;
            }
        }
        /// <summary>
        /// Applies the same rule as the summary-row handler to unit-price rows.
        /// `setBuzaiTankaSpread` and `initNewBuzaiTanka` attach it.
        /// </summary>
        private void buzaiTanka_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UdtMstBuzaiTanka changedBuzaiTanka = sender as UdtMstBuzaiTanka;

            if (e.PropertyName != CommonUtility.GetPropertyName(() => changedBuzaiTanka.UPDATE_CD))
            {
                if (changedBuzaiTanka.UPDATE_CD != "I")
                {
                    changedBuzaiTanka.UPDATE_CD = "U";
                }

                //redo全消去
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                updateMasterFlg = true;
            }
        }
        /// <summary>
        /// The generation list is shown only on the unit-price tab. In WRITE mode, insert and
        /// paste-insert are turned off there, and `PasteInsertMasterData` and `AddRowMasterSpread`
        /// have no branch for that grid. In other modes the buttons are left as they are.
        /// </summary>
        private void buzaiTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (panel.buzaiTab.SelectedItem == panel.buzaiTanka)
            {
                //世代リストエリアを表示する
                sedaiArea.Visibility = Visibility.Visible;

                if (myMode == WindowMode.WRITE)
                {
                    insert.IsEnabled = false;
                    pasteInsert.IsEnabled = false;
                }
            }
            else
            {
                //世代リストエリアを非表示にする
                sedaiArea.Visibility = Visibility.Hidden;

                if (myMode == WindowMode.WRITE)
                {
                    insert.IsEnabled = true;
                    pasteInsert.IsEnabled = true;
                }
            }
            //画面表示用マスタを更新する
            refreshMasterFlg();
        }
        #endregion

        /// <summary>
        /// Searches only the grid that is currently active.
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(this.activeSpread);
        }

        /// <summary>
        /// Pushes a snapshot of the list bound to the selected tab. If no listed tab is selected,
        /// nothing is pushed. Callers run this before paste, cut, Delete, paste-insert and at the
        /// end of each cell edit.
        /// </summary>
        protected override void MakingUndoList()
        {
            //今表示している元画面のスプレットから、undoリストを作る
            if (panel.buzaiTab.SelectedItem == panel.buzaiMeisho)        //タブ込み
            {
                this.MyUndoPush(boundBuzaiMeishoList);
            }
            else if (panel.buzaiTab.SelectedItem == panel.buzaiDetail)        //タブ込み
            {
                this.MyUndoPush(boundBuzaiDetailList);
            }
            else if (panel.buzaiTab.SelectedItem == panel.buzaiTekiyo)        //タブ込み
            {
                this.MyUndoPush(boundBuzaiTekiyoList);
            }
            else if (panel.buzaiTab.SelectedItem == panel.buzaiTanka)        //タブ込み
            {
                this.MyUndoPush(boundBuzaiTankaList);
            }
        }

        #region ボタンリンク
        /// <summary>
        /// Runs before the grid's own key handling, so snapshots and clipboard shaping happen
        /// before the grid changes any cells. The Ctrl test is a bit mask, so Ctrl+Shift+V also
        /// counts as paste.
        /// </summary>
        private void spread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (this.activeSpread == null)
            {
                return;
            }
            if ((Keyboard.Modifiers & (ModifierKeys.Control)) > 0)
            {
                //貼付け
                if (e.Key == Key.V)
                {
                    //Undoリスト編集
                    MakingUndoList();
                }
                //切り取り
                else if (e.Key == Key.X)
                {
                    //Undoリスト編集
                    MakingUndoList();

                    //SpreadのKeyDownで選択中のセルをudtの態様に合わせて成型
                    range = this.activeSpread.SelectedRanges;

                    //Excel切り取りは必ず１個目にwholeとrowが来る
                    //Rangeが2個以上の場合はMakingClipBordを使用
                    if (range.Count > 1)
                    {
                        // With several ranges the clipboard is built by `MakingClipBord`. Then
                        // only Cell-type ranges are cleared here, and Whole ranges are left to the
                        // KeyUp row deletion.
                        MakingClipBord(this.activeSpread);
                        foreach (var r in range)
                        {
                            //RangeTypeがwholeの場合は、KeyUpイベントでスプレットのClearCellを実施する
                            if (r.RangeType == CellRangeType.Whole)
                            {
                                // Whole-row ranges are cleared by deleting rows on KeyUp, after
                                // the grid's own cut has run; spread_KeyUp detaches itself so the
                                // deletion runs only once.
                                this.activeSpread.KeyUp -= spread_KeyUp;
                                this.activeSpread.KeyUp += spread_KeyUp;
                            }
                            else if (r.RangeType == CellRangeType.Cell)
                            {
                                // Clears the contents of the cut cells. Their rows stay in the
                                // grid.
                                this.activeSpread.ClearRange(r.Row, r.Column, r.RowCount, r.ColumnCount, ClipboardCopyOptions.All);
                            }
                        }
                    }
                    //Rangeが1個の場合はEXCEL標準のものを使用
                    else
                    {
                        // A single range is left to the grid's own cut. The only extra step is
                        // hooking KeyUp when the range is Whole.
                        foreach (var r in range)
                        {
                            if (r.RangeType == CellRangeType.Whole)
                            {
                                //RangeTypeがwholeの場合は、KeyUpイベントでスプレットのClearCellを実施する
                                this.activeSpread.KeyUp -= spread_KeyUp;
                                this.activeSpread.KeyUp += spread_KeyUp;
                            }
                        }
                    }
                }
                //コピー
                else if (e.Key == Key.C)
                {
                    //SpreadのKeyDownで選択中のセルをudtの態様に合わせて成型
                    range = this.activeSpread.SelectedRanges;

                    //コピーの場合は、Excelのセル選択状態によらないためEXCEL標準のものを使用しない
                    if (range.Count > 1)
                    {
                        // A single-range copy is left to the grid's default copy. No undo snapshot
                        // is taken because copying changes no data.
                        MakingClipBord(this.activeSpread);
                    }
                }
            }
            // Delete needs no modifier. The snapshot is taken here, before the grid clears the
            // selected cells.
            if (e.Key == Key.Delete)
            {
                //Undoリスト編集
                MakingUndoList();

                updateMasterFlg = true;
            }
        }
        /// <summary>
        /// This handler is attached only by a Ctrl+X whole-row cut and removes itself after one
        /// call.
        /// </summary>
        private void spread_KeyUp(object sender, KeyEventArgs e)
        {
            // `DeleteRowMasterSpread` reads the grid's SelectedRanges as they are at key-up.
            if (this.activeSpread != null)
            {
                //６．カットダウンアップしたら両スプレットから行削除を行う
                DeleteRowMasterSpread();

                // The handler is detached here; Ctrl+X attaches it at most once, however many
                // Whole ranges are selected.
                this.activeSpread.KeyUp -= spread_KeyUp;
            }
        }
        /// <summary>
        /// Stores the selection in `range` so a later paste-insert knows how many rows to open up,
        /// then copies through the grid.
        /// </summary>
        protected override void copy_Click(object sender, RoutedEventArgs e)
        {
            //SpreadのKeyDownで選択中のセルをudtの態様に合わせて成型
            range = this.activeSpread.SelectedRanges;
            
            activeSpread.PerformCopy();
        }
        /// <summary>
        /// Stores the selection in `range` and cuts through the grid. Unlike Ctrl+X, this path
        /// takes no undo snapshot and hooks no KeyUp row deletion.
        /// </summary>
        protected override void cut_Click(object sender, RoutedEventArgs e)
        {
            //SpreadのKeyDownで選択中のセルをudtの態様に合わせて成型
            range = this.activeSpread.SelectedRanges;

            //６．カットダウンアップしたら両スプレットから行削除を行う
            activeSpread.PerformCut();

            updateMasterFlg = true;
        }
        /// <summary>
        /// Writes the clipboard over the cells from the active cell on without adding rows.
        /// </summary>
        protected override void pasteUpdate_Click(object sender, RoutedEventArgs e)
        {
            //KSpreadGrid内から貼付けを行う
            this.activeSpread.PerformPaste();

            updateMasterFlg = true;
        }
        /// <summary>
        /// The order matters. The snapshot is taken first, then blank rows are opened, and then the
        /// paste fills them, so no existing rows are overwritten.
        /// </summary>
        protected override void pasteInsert_Click(object sender, RoutedEventArgs e)
        {
            //Undoリスト編集
            this.MakingUndoList();

            //行挿入
            this.PasteInsertMasterData();

            //KSpreadGrid内から貼付けを行う
            this.activeSpread.PerformPaste();

            updateMasterFlg = true;
        }

        /// <summary>
        /// 貼付け挿入を行うメソッド
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // コピーした情報がある場合
            if (range != null)
            {
                // Kept so the active cell can be restored at the end. After the inserts below,
                // this position holds the topmost blank row, which is where the paste lands.
                CellPosition position = this.activeSpread.ActiveCellPosition;
                // On the grid's new-row line, blank rows are appended at the end of the list
                // instead of inserted.
                if (this.activeSpread.ActiveRowIndex == this.activeSpread.NewRowIndex)
                {
                    // コピー元の情報
                    foreach (var cellRange in range)
                    {
                        // Adds RowCount rows per stored range: ranges of 2 and 3 rows give 5 blank
                        // rows. Only the member-name, element and summary grids have branches, so
                        // nothing is added for the unit-price grid.
                        for (int count = 1; count <= cellRange.RowCount; count++)
                        {
                            // 部材名称一覧の場合
                            if (this.activeSpread == this.panel.buzaiMeishoSpread)
                            {
                                UdtMstBuzaiMeisho tmpData = new UdtMstBuzaiMeisho();
                                this.boundBuzaiMeishoList.Add(this.initNewBuzaiMeisho(tmpData));
                            }
                            // 部材積算要素一覧の場合
                            else if (this.activeSpread == this.panel.buzaiDetailSpread)
                            {
                                UdtMstBuzaiDetail tmpData = new UdtMstBuzaiDetail();
                                this.boundBuzaiDetailList.Add(this.initNewBuzaiDetail(tmpData));
                            }
                            // 摘要一覧の場合
                            else if (this.activeSpread == this.panel.buzaiTekiyoSpread)
                            {
                                UdtMstBuzaiTekiyo tmpData = new UdtMstBuzaiTekiyo();
                                this.boundBuzaiTekiyoList.Add(this.initNewBuzaiTekiyo(tmpData));
                            }
                        }
                    }
                }

                //挿入
                // 選択セルに行が存在する場合
                if (this.activeSpread.SelectedItem != null)
                {
                    foreach (var cellRange in range)
                    {
                        for (int cnt = 1; cnt <= cellRange.RowCount; cnt++)
                        {
                            // 部材名称一覧の場合
                            if (this.activeSpread == this.panel.buzaiMeishoSpread)
                            {
                                // IndexOf runs again on every pass. The selected item moves down
                                // after each insert, so the blank rows end up together just above
                                // it. For example, with the item at index 4 and 3 rows, inserts at
                                // 4, 5 and 6 leave the item at 7.
                                int Index = this.boundBuzaiMeishoList.IndexOf((UdtMstBuzaiMeisho)this.activeSpread.SelectedItem);
                                UdtMstBuzaiMeisho tmpData = new UdtMstBuzaiMeisho();
                                this.boundBuzaiMeishoList.Insert(Index, this.initNewBuzaiMeisho(tmpData));
                            }
                            // 部材積算要素一覧の場合
                            else if (this.activeSpread == this.panel.buzaiDetailSpread)
                            {
                                int Index = this.boundBuzaiDetailList.IndexOf((UdtMstBuzaiDetail)this.activeSpread.SelectedItem);
                                UdtMstBuzaiDetail tmpData = new UdtMstBuzaiDetail();
                                this.boundBuzaiDetailList.Insert(Index, this.initNewBuzaiDetail(tmpData));
                            }
                            // 摘要一覧の場合
                            else if (this.activeSpread == this.panel.buzaiTekiyoSpread)
                            {
                                int Index = this.boundBuzaiTekiyoList.IndexOf((UdtMstBuzaiTekiyo)this.activeSpread.SelectedItem);
                                UdtMstBuzaiTekiyo tmpData = new UdtMstBuzaiTekiyo();
                                this.boundBuzaiTekiyoList.Insert(Index, this.initNewBuzaiTekiyo(tmpData));
                            }
                        }
                    }
                }

                // 摘要一覧の場合、表示NOを再採番する
                if (this.activeSpread == this.panel.buzaiTekiyoSpread)
                {
                    // Inserted summary rows shift positions, so display numbers are rebuilt from
                    // list order.
                    this.setDispNoAtBuzaiTekiyoList();
                }

                // Puts the active cell back on the first blank row so that `PerformPaste` fills
                // the new rows.
                this.activeSpread.ActiveCellPosition = position;
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 摘要一覧の表示NOを再採番する
        /// </summary>
        private void setDispNoAtBuzaiTekiyoList()
        {
            // Pairs each row with its position, so DISP_NO becomes 1, 2, 3… in the current list
            // order.
            var list = from x in this.boundBuzaiTekiyoList.Select((x, index) => new { x, index })
                       select x;
            foreach (var item in list)
            {
                item.x.DISP_NO = item.index + 1;  // 表示順
            }
        }

        /// <summary>
        /// The row is marked "I" before the handler is attached, so setting these fields does not
        /// mark it "U", clear redo or set `updateMasterFlg`.
        /// </summary>
        private UdtMstBuzaiMeisho initNewBuzaiMeisho(UdtMstBuzaiMeisho newBuzaiMeisho)
        {
            newBuzaiMeisho.UPDATE_CD = "I";
            newBuzaiMeisho.PropertyChanged += buzaiMeisho_PropertyChanged;
            return newBuzaiMeisho;
        }

        private UdtMstBuzaiDetail initNewBuzaiDetail(UdtMstBuzaiDetail newBuzaiDetail)
        {
            newBuzaiDetail.UPDATE_CD = "I";
            //選択中の部材名称
            newBuzaiDetail.MEISHO_CD = tempMeishoCd;
            // New element rows start with both flags false.
            newBuzaiDetail.KUMIAWASE_BUZAI_FLG = false;
            newBuzaiDetail.FUKUGO_TAISHOGAI_FLG = false;
            newBuzaiDetail.PropertyChanged += buzaiDetail_PropertyChanged;
            return newBuzaiDetail;
        }
        /// <summary>
        /// Fills in the current member-name and summary codes so the new row belongs to the
        /// selected parent.
        /// </summary>
        private UdtMstBuzaiTekiyo initNewBuzaiTekiyo(UdtMstBuzaiTekiyo newBuzaiTekiyo)
        {
            newBuzaiTekiyo.UPDATE_CD = "I";
            //選択中の部材名称
            newBuzaiTekiyo.MEISHO_CD = tempMeishoCd;
            //選択中の摘要
            newBuzaiTekiyo.TEKIYO_CD = tempTekiyoCd;
            newBuzaiTekiyo.PropertyChanged += buzaiTekiyo_PropertyChanged;
            return newBuzaiTekiyo;
        }
        /// <summary>
        /// Requires a generation to be selected in `sedaiList`; otherwise reading SEDAI_NO from the
        /// null cast fails. NAIGAI_KBN, BUI_CD and DELETE_FLG get fixed values, and the handler is
        /// attached last.
        /// </summary>
        private UdtMstBuzaiTanka initNewBuzaiTanka(UdtMstBuzaiTanka newBuzaiTanka)
        {
            newBuzaiTanka.UPDATE_CD = "I";
            // 選択中の世代
            newBuzaiTanka.SEDAI_NO = (sedaiList.SelectedItem as UdtSedaiRet).SEDAI_NO;
            // 選択中の部材名称
            newBuzaiTanka.MEISHO_CD = tempMeishoCd;
            // 選択中の摘要
            newBuzaiTanka.TEKIYO_CD = tempTekiyoCd;
            // 内外区分：0固定（※画面からは変更しない）
            newBuzaiTanka.NAIGAI_KBN = 0;
            // 部位CD：仮で"000"とする。
            newBuzaiTanka.BUI_CD = BUI_CD_000;
            // 削除フラグ：仮でfalseとする。
            newBuzaiTanka.DELETE_FLG = false;
            //値変更イベント発生時に処理を呼び出す
            newBuzaiTanka.PropertyChanged += buzaiTanka_PropertyChanged;
            return newBuzaiTanka;
        }
        /**
		* 行追加処理
        */
        public override void AddRowMasterSpread()
        {
            // アクティブなセル範囲を取得
            var activeRange = this.activeSpread.SelectedRanges[0];

            // 選択範囲ごとに行を追加する
            foreach (var range in this.activeSpread.SelectedRanges)
            {
                // On the new-row line, RowCount blank rows for the first range are appended, and
                // the return ends the method, so any other ranges are not processed.
                if (this.activeSpread.ActiveRowIndex == this.activeSpread.NewRowIndex)
                {
                    for (int cnt = 0; cnt < range.RowCount; cnt++)
                    {
                        // 部材名称マスタの場合
                        if (this.activeSpread == this.panel.buzaiMeishoSpread)
                        {
                            UdtMstBuzaiMeisho tmpData = new UdtMstBuzaiMeisho();
                            this.boundBuzaiMeishoList.Add(this.initNewBuzaiMeisho(tmpData));
                        }
                        // 部材積算要素の場合
                        else if (this.activeSpread == this.panel.buzaiDetailSpread)
                        {
                            UdtMstBuzaiDetail tmpData = new UdtMstBuzaiDetail();
                            this.boundBuzaiDetailList.Add(this.initNewBuzaiDetail(tmpData));
                        }
                        // 摘要の場合
                        else if (this.activeSpread == this.panel.buzaiTekiyoSpread)
                        {
                            UdtMstBuzaiTekiyo tmpData = new UdtMstBuzaiTekiyo();
                            this.boundBuzaiTekiyoList.Add(this.initNewBuzaiTekiyo(tmpData));
                        }
                    }
                    return;
                }
                CellRange newActiveRange;
                // For the first selected range, a one-row selection is made at its top row. For
                // the other ranges, it is made at the row after `range.Row`.
                if (range == activeRange)
                {
                    newActiveRange = new CellRange(range.Row, -1, 1, 1);
                }
                else
                {
                    newActiveRange = new CellRange(range.Row + 1, -1, 1, 1);
                }

                // The inserts below are positioned relative to the grid's SelectedItem after this
                // Select. For example, a first range of rows 2–4 inserts three blank rows before
                // the item at row 2.
                this.activeSpread.Select(newActiveRange, SelectionType.All);
                //挿入位置だけ追加したら終了する
                for (int cnt = 0; cnt < range.RowCount; cnt++)
                {
                    // 部品名称マスタの場合
                    if (this.activeSpread == this.panel.buzaiMeishoSpread)
                    {
                        // As in paste-insert, IndexOf is looked up again on each pass, so the
                        // blank rows stack above the selected item.
                        int Index = this.boundBuzaiMeishoList.IndexOf(
                             (UdtMstBuzaiMeisho)this.activeSpread.SelectedItem);
                        UdtMstBuzaiMeisho tmpData = new UdtMstBuzaiMeisho();
                        this.boundBuzaiMeishoList.Insert(Index, this.initNewBuzaiMeisho(tmpData));
                    }
                    // 部材積算要素の場合
                    else if (this.activeSpread == this.panel.buzaiDetailSpread)
                    {
                        int Index = this.boundBuzaiDetailList.IndexOf(
                             (UdtMstBuzaiDetail)this.activeSpread.SelectedItem);
                        UdtMstBuzaiDetail tmpData = new UdtMstBuzaiDetail();
                        this.boundBuzaiDetailList.Insert(Index, this.initNewBuzaiDetail(tmpData));
                    }
                    // 摘要の場合
                    else if (this.activeSpread == this.panel.buzaiTekiyoSpread)
                    {
                        int Index = this.boundBuzaiTekiyoList.IndexOf(
                             (UdtMstBuzaiTekiyo)this.activeSpread.SelectedItem);
                        UdtMstBuzaiTekiyo tmpData = new UdtMstBuzaiTekiyo();
                        this.boundBuzaiTekiyoList.Insert(Index, this.initNewBuzaiTekiyo(tmpData));
                    }
                }
            }

            updateMasterFlg = true;
        }

        /**
         * 行削除用関数
         */
        public override void DeleteRowMasterSpread()
        {
            //セルがいくつにまたがっていても削除できるように選択範囲の行を削除対象リストにすべて追加する
            List<int> deleteList = new List<int>();

            // Collects row indices from every range, so separate selections are deleted in one
            // pass.
            foreach (var r in this.activeSpread.SelectedRanges)
            {
                // 行指定、列指定の場合
                int beginIndex;
                int rows;
                switch (r.RangeType)
                {
                    // A whole-sheet or column selection is widened to every row from 0 to RowCount - 1, so
                    // selecting a single column header deletes every row in the sheet.
                    case CellRangeType.All: // セル範囲の種類：全体
                    case CellRangeType.Column: // セル範囲の種類：列
                        beginIndex = 0;
                        rows = this.activeSpread.RowCount;
                        break;
                    default:
                        // Row, Cell and Whole ranges delete only the rows they span: a Cell range
                        // at row 5 with RowCount 2 deletes rows 5 and 6.
                        beginIndex = r.Row;
                        rows = r.RowCount;
                        break;
                }

                for (int i = 0; i < rows; i++)
                {
                    deleteList.Add(beginIndex + i);
                }
            }
            // Distinct drops rows counted by overlapping ranges. Descending order keeps the
            // remaining indices valid: deleting {1,3} in ascending order would shift the old row 3
            // to row 2 and remove the wrong row.
            foreach (var item in deleteList.Distinct().OrderByDescending(x => x))
            {
                // The grid's new-row placeholder is never removed, even when a Column or All
                // selection covers it.
                if (item != this.activeSpread.NewRowIndex)
                {
                    this.activeSpread.Rows.Remove(item, 1);
                }
            }

            updateMasterFlg = true;
        }

        /// <summary>
        /// Every finished cell edit pushes a snapshot of the active tab's list.
        /// </summary>
        private void spread_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            //編集終了時にundo用リストを作成
            MakingUndoList();
        }
        #endregion
        #endregion
    }
}
