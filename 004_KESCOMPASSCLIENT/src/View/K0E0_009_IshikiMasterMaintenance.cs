/*
 * Runs a master-maintenance grid whose rows are keyed by six codes: MEISHO_CD, TEKIYO_CD, YOTO_CD,
 * SEKO_CD, ISHIKI_MEISHO_CD and ISHIKI_TEKIYO_CD. It fills in base-class hooks for search, save,
 * row insertion, undo/redo, Excel import and Excel export. Edited rows live in mstIshikiEdit,
 * which is bound to masterSpread, and each row added here gets mstIshiki_PropertyChanged attached.
 * That handler marks a row "I" when a key code changes and "U" for other edits, clears the redo
 * history and sets updateMasterFlg. Undo and redo swap the whole collection for a snapshot, attach
 * the handler to the restored rows and rebind the grid. primaryCheck, checkKeyKomoku and
 * makingUpdateData are validation and filtering helpers for building the rows to save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows.Input;
using System.Threading.Tasks;
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 論点Masterメインテナンス
    /// </summary>
    public partial class K0E0_009_IshikiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region Function
        #region 表示
        /// <summary>
        /// 論点マスタの検索実行
        /// </summary>
        public override void SearchMasterData()
        {
            // Searching hands this screen's grid to the shared searchSpread routine, which does
            // the actual search.
            searchSpread(masterSpread);
        }
        #endregion

        #region 更新
        /// <summary>
        /// 論点マスタデータの更新処理（非同期）
        /// </summary>
        /// <returns>true：正常 false：異常</returns>
        public override async Task<bool> UpdateMasterData()
        {
            // The save is the screen's own RegisterMaster (input check, key check, write through
            // the ishiki master service).
            return await this.RegisterMaster();
        }
        #endregion
        #region 更新用データの作成処理

        /// <summary>
        /// 重複している主キーがないか確認
        /// </summary>
        /// <param name="list">データリスト</param>
        /// <returns>更新用データの作成処理用構造体</returns>
        private UdtMstIshiki primaryCheck(IEnumerable<UdtMstIshiki> list)
        {
            // Groups rows by the six key codes after trimming each one, so codes that differ only
            // by surrounding spaces count as the same key. For example, two rows whose YOTO_CD
            // values are "A01 " and "A01", with the other five codes equal, fall into one group
            // with Num 2.
            var foundDupe = list.GroupBy(aa => new
            {
                MEISHO_CD = aa.MEISHO_CD.Trim(),
                TEKIYO_CD = aa.TEKIYO_CD.Trim(),
                YOTO_CD = aa.YOTO_CD.Trim(),
                SEKO_CD = aa.SEKO_CD.Trim(),
                ISHIKI_MEISHO_CD = aa.ISHIKI_MEISHO_CD.Trim(),
                ISHIKI_TEKIYO_CD = aa.ISHIKI_TEKIYO_CD.Trim()
            })
             .Select(item => new { Key = item.Key, Num = item.Count() });

            // Groups come out in the order their keys first appear in the list, so the first
            // duplicated key in list order is the one reported.
            foreach (var item in foundDupe)
            {
                if (item.Num > 1)
                {
                    // The returned object carries only the six trimmed key codes of the duplicate
                    // group, and its other fields are left at their defaults.
                    return new UdtMstIshiki
                    {
                        MEISHO_CD = item.Key.MEISHO_CD.Trim(),
                        TEKIYO_CD = item.Key.TEKIYO_CD.Trim(),
                        YOTO_CD = item.Key.YOTO_CD.Trim(),
                        SEKO_CD = item.Key.SEKO_CD.Trim(),
                        ISHIKI_MEISHO_CD = item.Key.ISHIKI_MEISHO_CD.Trim(),
                        ISHIKI_TEKIYO_CD = item.Key.ISHIKI_TEKIYO_CD.Trim()
                    };
                }
            }

            // A null result means every trimmed key occurs once, which includes the case of an
            // empty list.
            return null;
        }

        /// <summary>
        /// 更新データの主キー以外の必須項目の入力チェック
        /// </summary>
        /// <returns>必須項目が未入力のデータ件数</returns>
        private int checkKeyKomoku()
        {
            // Counts rows where any of the six codes is null or empty, or any of IKATSU_SHORI_NO,
            // MOTO_ISHIKI_KAKE_RT and TEI_ISHIKI_KAKE_RT is null. A result of 0 means every row is
            // complete. A code made only of spaces passes this test, because IsNullOrEmpty does
            // not treat whitespace as empty.
            return mstIshikiEdit.Where(mstData => 
                    !(!string.IsNullOrEmpty(mstData.MEISHO_CD) && 
                    !string.IsNullOrEmpty(mstData.TEKIYO_CD) && 
                    !string.IsNullOrEmpty(mstData.YOTO_CD) && 
                    !string.IsNullOrEmpty(mstData.SEKO_CD) && 
                    !string.IsNullOrEmpty(mstData.ISHIKI_MEISHO_CD) && 
                    !string.IsNullOrEmpty(mstData.ISHIKI_TEKIYO_CD) && 
                    (mstData.IKATSU_SHORI_NO != null && 
                    mstData.MOTO_ISHIKI_KAKE_RT != null && 
                    mstData.TEI_ISHIKI_KAKE_RT != null))).
                    Count();

        }

        /// <summary>
        /// 更新用データの作成
        /// </summary>
        /// <returns>更新用データのリスト</returns>
        private IEnumerable<UdtMstIshiki> makingUpdateData()
        {
            // deleteMstDataShiborikomi runs first and its result is the input to
            // updateMstDataShiborikomi, so the update filter only sees rows the delete step passed
            // through.
            var addMasterData =
                this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            return addMasterData;
        }

        #region 更新処理
        #endregion
        #endregion

        #region Spreadの行追加処理
        /// <summary>
        /// マスタSpreadの行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so that later ranges can be told apart from it
            // below. Reading index 0 requires at least one selected range.
            CellRange firstSelection = masterSpread.SelectedRanges[0];

            // 空白行選択時
            foreach (CellRange selectedRange in (this.masterSpread).SelectedRanges)
            {
                // When the active row is the grid's new-item row, new rows are appended at the end
                // of the collection, and the loop stops after this first range.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // 現世代のものを、選択された行数＊行追加
                    for (int i = 0; i < selectedRange.RowCount; i++)
                    {
                        // Each new row starts with UPDATE_CD "I", so it is treated as an insert.
                        // The unboxing cast in the next line requires sedaiList's selected value
                        // to be an int.
                        var addNewIsh = new UdtMstIshiki();
                        addNewIsh.UPDATE_CD = "I";
                        addNewIsh.SEDAI_NO = (int)sedaiList.SelectedValue;
                        // The tree node's codes are copied only when they are non-null; otherwise
                        // the row keeps whatever default UdtMstIshiki gives them.
                        if ((masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.MEISHO_CD != null)
                        {
                            addNewIsh.MEISHO_CD = (masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.MEISHO_CD;
                        }
                        if ((masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.TEKIYO_CD != null)
                        {
                            addNewIsh.TEKIYO_CD = (masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.TEKIYO_CD;
                        }
                        // The remaining codes start empty and the three values start null, so
                        // checkKeyKomoku counts this row as incomplete until they are filled in.
                        addNewIsh.YOTO_CD = string.Empty;//初期表示値
                        addNewIsh.SEKO_CD = string.Empty;//初期表示値
                        addNewIsh.ISHIKI_MEISHO_CD = string.Empty;
                        addNewIsh.ISHIKI_TEKIYO_CD = string.Empty;
                        addNewIsh.IKATSU_SHORI_NO = null;//初期表示値
                        addNewIsh.MOTO_ISHIKI_KAKE_RT = null;//初期表示値
                        addNewIsh.TEI_ISHIKI_KAKE_RT = null;//初期表示値
                        addNewIsh.MOTO_MEISHO_CD = string.Empty;//初期表示値
                        addNewIsh.MOTO_TEKIYO_CD = string.Empty;//初期表示値

                        // プロパティ変更時のイベント設定
                        addNewIsh.PropertyChanged += this.mstIshiki_PropertyChanged;

                        // Rows are added at the end, so selecting three blank rows appends three
                        // new rows.
                        mstIshikiEdit.Add(addNewIsh);
                    }

                    // After appending, any other selected ranges are ignored.
                    break;
                }
                else
                {
                    // 2行目以降に選択された場合、一行追加

                    if (selectedRange == firstSelection)
                    {
                        // 最初のセル選択
                        this.masterSpread.Select(new CellRange(selectedRange.Row, -1, 1, 1), SelectionType.Add);
                    }
                    else
                    {
                        // 最初じゃない場合、selectedRange.Row + 1からの追加
                        this.masterSpread.Select(new CellRange(selectedRange.Row + 1, -1, 1, 1), SelectionType.Add);
                    }

                    //　現世代のものを、選択された行数分追加
                    var index = mstIshikiEdit.IndexOf((UdtMstIshiki)this.masterSpread.SelectedItem);

                    // The insert position is taken from the grid's SelectedItem after the
                    // selection above, and the same index is reused for every new row. Each insert
                    // pushes earlier ones down: with index 3 and RowCount 2, the new rows land at
                    // 3 and 4, and the old row 3 moves to 5.
                    for (int i = 0; i < selectedRange.RowCount; i++)
                    {
                        // Uses the same defaults as the append branch: generation from sediList,
                        // name and description codes from the tree, and everything else empty or
                        // null.
                        var addNewIsh = new UdtMstIshiki();
                        addNewIsh.UPDATE_CD = "I";
                        addNewIsh.SEDAI_NO = (int)sedaiList.SelectedValue;
                        if ((masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.MEISHO_CD != null)
                        {
                            addNewIsh.MEISHO_CD = (masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.MEISHO_CD;
                        }
                        if ((masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.TEKIYO_CD != null)
                        {
                            addNewIsh.TEKIYO_CD = (masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.TEKIYO_CD;
                        }
                        addNewIsh.YOTO_CD = string.Empty;//初期表示値
                        addNewIsh.SEKO_CD = string.Empty;//初期表示値
                        addNewIsh.ISHIKI_MEISHO_CD = string.Empty;
                        addNewIsh.ISHIKI_TEKIYO_CD = string.Empty;
                        addNewIsh.IKATSU_SHORI_NO = null;//初期表示値
                        addNewIsh.MOTO_ISHIKI_KAKE_RT = null;//初期表示値
                        addNewIsh.TEI_ISHIKI_KAKE_RT = null;//初期表示値
                        addNewIsh.MOTO_MEISHO_CD = string.Empty;//初期表示値
                        addNewIsh.MOTO_TEKIYO_CD = string.Empty;//初期表示値

                        // プロパティ変更時のイベント設定
                        addNewIsh.PropertyChanged += this.mstIshiki_PropertyChanged;

                        // Insert rather than Add places the new rows above the selected item
                        // instead of at the end of the list.
                        mstIshikiEdit.Insert(index, addNewIsh);
                    }
                }
            }
        }
        #endregion

        #region undo
        /// <summary>
        /// データを一操作戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // With nothing on the undo stack, the method returns without touching the collection
            // or the grid.
            if (UndoList.Count <= 0) return;

            // The current collection is pushed onto redo before it is replaced, so redo can bring
            // it back.
            MyRedoPush(this.mstIshikiEdit);

            // The popped snapshot becomes the edit collection, and the handler is attached to each
            // of its rows so that edits made after undo are still tracked.
            this.mstIshikiEdit = (ObservableCollection<UdtMstIshiki>)this.MyUndoPop();
            foreach (var undoData in this.mstIshikiEdit)
            {
                undoData.PropertyChanged += this.mstIshiki_PropertyChanged;
            }

            //Spreadを更新（入力中行を保持するため下記を実施）
            // A-1.選択宛先グリッドの選択セル位置(active)を保持
            var activeCell = this.masterSpread.ActiveCellPosition;

            // A-2.マスタ情報Spreadを再描画する
            this.masterSpread.ItemsSource = this.mstIshikiEdit;

            // A-3.アクティブセルが元々選択していたセルのままにする
            if (this.masterSpread.RowCount > activeCell.Row)
            {
                // Setting ItemsSource rebinds the grid, so the saved active cell is put back only
                // if the restored collection still has that row.
                this.masterSpread.ActiveCellPosition = activeCell;
            }
            else
            {
                // Otherwise the active cell falls back to the top-left cell; for example, a saved
                // row 7 with only 5 rows left lands on (0,0).
                this.masterSpread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(0, 0);
            }
            // Spreadを更新　ここまで

            if (UndoList.Count == 0)
            {
                //about simple Undo and Redo
                this.quickUndo.IsEnabled = false;
                // Once the undo stack is empty, both undo controls are disabled.
                this.undo.IsEnabled = false;

                // When the stack is drained, the change flag is cleared only if undoFlg is false.
                if (undoFlg == false)
                {
                    // Clearing updateMasterFlg here means the screen no longer holds the data as
                    // changed once every step has been undone.
                    updateMasterFlg = false;
                }
            }
        }
        #endregion

        #region redo
        /// <summary>
        /// 一操作戻したデータを一操作チャラにする
        /// </summary>
        public override void RedoMasterData()
        {
            // With nothing on the redo stack, the method returns without any change.
            if (RedoList.Count <= 0) return;

            // MakingUndoList runs before the swap, the same call made before a new grid row is set
            // up, so the current state can be returned to by undo.
            MakingUndoList();

            // As in undo, the handler is attached to each row of the restored collection so later
            // edits stay tracked.
            this.mstIshikiEdit = (ObservableCollection<UdtMstIshiki>)this.MyRedoPop();
            foreach (var undoData in this.mstIshikiEdit)
            {
                undoData.PropertyChanged += this.mstIshiki_PropertyChanged;
            }

            //Spreadを更新（入力中行を保持するため下記を実施）
            // A-1.選択宛先グリッドの選択セル位置(active)を保持
            var activeCell = this.masterSpread.ActiveCellPosition;

            // A-2.マスタ情報Spreadを再描画する
            this.masterSpread.ItemsSource = this.mstIshikiEdit;

            // A-3.アクティブセルが元々選択していたセルのままにする
            if (this.masterSpread.RowCount > activeCell.Row)
            {
                // The saved active cell is kept when that row still exists after the rebind.
                this.masterSpread.ActiveCellPosition = activeCell;
            }
            else
            {
                // Otherwise the active cell falls back to (0,0).
                this.masterSpread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(0, 0);
            }
            //Spreadを更新　ここまで

            if (RedoList.Count == 0)
            {
                //about simple Undo and Redo
                this.quickRedo.IsEnabled = false;
                // Once the redo stack is empty, both redo controls are disabled.
                this.redo.IsEnabled = false;
            }
            

            // Unlike undo, redo always sets the change flag, since it reapplies an edit.
            updateMasterFlg = true;
        }
        #endregion

        #region Excel取込
        /// <summary>
        /// Excel取込のメイン処理
        /// </summary>
        /// <returns>true：正常終了、false：異常終了</returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            // The import work runs on a thread-pool thread. It reads the import rows, sets the
            // status, builds a temporary CSV from the grid's current rows together with the
            // imported ones, and then replaces mstIshikiEdit with the imported rows alone.
            await Task.Run(() =>
            {
                //Excel取込時の更新データ取得
                IEnumerable<UdtMstIshiki> masterData = getImportMasterData();

                //status強化対応
                _Status = KESC_Const.SC_STATUS_NAME_KOSHIN;
                // マスタ情報Spreadを作成（テンポラリファイル作成）
                this.tempFile = _logic.CreateTempCsvForMstIshiki(this.masterSpread.ItemsSource as IEnumerable<UdtMstIshiki>, masterData);

                //マスタ情報Spreadを更新
                // Excelデータを取得
                mstIshikiEdit = new ObservableCollection<UdtMstIshiki>(masterData);

            });
            //非同期処理完了報告
            if (_asyncReport == true) _asyncReportCheck = true && _asyncReportCheck;
            // The method returns true once the task has finished; an exception inside the task
            // propagates through the await instead.
            return true;
        }
        #endregion
        #region Excel出力

        /// <summary>
        /// Excel出力のメイン処理
        /// </summary>
        /// <returns>常にtrue</returns>
        public override bool ExportMasterDataMain()
        {
            // The template location and the ishiki file name are prepared first; CreateBook in the
            // next step writes to excelForPrint.FullName.
            this.makingDirectory(
                Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_ISHIKI);

            // Creates the workbook at excelForPrint's path in 2007 format.
            this.excelCreator.CreateBook(
                this.excelForPrint.FullName, 3, xlsxVersion.ver2007);

            //ヘッダ
            int rowCnt = 0;
            // Row 0 holds eighteen header cells in columns 0 to 17, in the same column order the
            // data loop writes below.
            this.excelCreator.SheetName = MstFiles.SHEET_MST_ISHIKI;
            this.excelCreator.Pos(0, rowCnt).Str = MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, rowCnt).Str = MstDisplay.TXT_MEISHO_CD;
            this.excelCreator.Pos(2, rowCnt).Str = MstDisplay.TXT_TEKIYO_CD;
            this.excelCreator.Pos(3, rowCnt).Str = MstDisplay.TXT_YOTO_CD;
            this.excelCreator.Pos(4, rowCnt).Str = MstDisplay.TXT_SEKO_CD;
            this.excelCreator.Pos(5, rowCnt).Str = MstDisplay.TXT_ISHIKI_MEISHO_CD;
            this.excelCreator.Pos(6, rowCnt).Str = MstDisplay.TXT_ISHIKI_TEKIYO_CD;
            this.excelCreator.Pos(7, rowCnt).Str = MstDisplay.TXT_IKATSU_SHORI_NO;
            this.excelCreator.Pos(8, rowCnt).Str = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT;
            this.excelCreator.Pos(9, rowCnt).Str = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT;
            this.excelCreator.Pos(10, rowCnt).Str = MstDisplay.TXT_MOTO_MEISHO_CD;
            this.excelCreator.Pos(11, rowCnt).Str = MstDisplay.TXT_MOTO_TEKIYO_CD;
            this.excelCreator.Pos(12, rowCnt).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(13, rowCnt).Str = MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(14, rowCnt).Str = MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(15, rowCnt).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(16, rowCnt).Str = MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(17, rowCnt).Str = MstDisplay.TXT_UPDATE_PG;
            rowCnt++;

            //データ
            foreach (var item in mstIshikiList)
            {
                // Column 0 receives rowCnt as a sequence number, so the first data row is numbered
                // 1 because the header used row 0.
                this.excelCreator.Pos(0, rowCnt).Value = rowCnt;
                // Rows are read from mstIshikiList, which is a separate collection from the edit
                // collection mstIshikiEdit.
                this.excelCreator.Pos(1, rowCnt).Str = item.MEISHO_CD;
                this.excelCreator.Pos(2, rowCnt).Str = item.TEKIYO_CD;
                this.excelCreator.Pos(3, rowCnt).Str = item.YOTO_CD;
                this.excelCreator.Pos(4, rowCnt).Str = item.SEKO_CD;
                this.excelCreator.Pos(5, rowCnt).Str = item.ISHIKI_MEISHO_CD;
                this.excelCreator.Pos(6, rowCnt).Str = item.ISHIKI_TEKIYO_CD;
                // The three values are written as text through ToString, so a null nullable value
                // is written as an empty string.
                this.excelCreator.Pos(7, rowCnt).Value = item.IKATSU_SHORI_NO.ToString();
                this.excelCreator.Pos(8, rowCnt).Value = item.MOTO_ISHIKI_KAKE_RT.ToString();
                this.excelCreator.Pos(9, rowCnt).Value = item.TEI_ISHIKI_KAKE_RT.ToString();
                this.excelCreator.Pos(10, rowCnt).Str = item.MOTO_MEISHO_CD;
                this.excelCreator.Pos(11, rowCnt).Str = item.MOTO_TEKIYO_CD;
                this.excelCreator.Pos(12, rowCnt).Str = item.CREATE_LOGIN_ID;
                // The create and update timestamps are also written as text through ToString.
                this.excelCreator.Pos(13, rowCnt).Value = item.CREATE_DT.ToString();
                this.excelCreator.Pos(14, rowCnt).Str = item.CREATE_PG;
                this.excelCreator.Pos(15, rowCnt).Str = item.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(16, rowCnt).Value = item.UPDATE_DT.ToString();
                this.excelCreator.Pos(17, rowCnt).Str = item.UPDATE_PG;

                // rowCnt moves down one row per record, so the sheet ends up with one header row
                // plus one row per record.
                rowCnt++;
            }
            // No failure path exists here; the method returns true after the last row.
            return true;
        }
        #endregion

        /// <summary>
        /// データ新規入力
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // A snapshot is taken before the grid's new item is initialised, so undo can return to
            // the state without that row.
            MakingUndoList();

            // 現世代のものを追加
            UdtMstIshiki mstRow = (UdtMstIshiki)e.NewItem;

            // A row entered through the grid is marked as an insert, the same way as rows added
            // through AddRowMasterSpread.
            mstRow.UPDATE_CD = "I";

            // The generation number comes from sedaiList, and the unboxing cast requires an int
            // selection.
            mstRow.SEDAI_NO = (int)sedaiList.SelectedValue;

            //世代切替後に開いた時のエラー対策
            if ((masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.MEISHO_CD != null)
            {
                mstRow.MEISHO_CD = (masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.MEISHO_CD;
            }

            if ((masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.TEKIYO_CD != null)
            {
                mstRow.TEKIYO_CD = (masterTree.SelectedItem as VmTree<UdtMeishoTekiyoTree>).Tree.TEKIYO_CD;
            }

            // Defaults match the rows created in AddRowMasterSpread, so checkKeyKomoku treats the
            // row as incomplete until it is filled in.
            mstRow.YOTO_CD = string.Empty;//初期表示値
            mstRow.SEKO_CD = string.Empty;//初期表示値
            mstRow.ISHIKI_MEISHO_CD = string.Empty;
            mstRow.ISHIKI_TEKIYO_CD = string.Empty;
            mstRow.IKATSU_SHORI_NO = null;//初期表示値
            mstRow.MOTO_ISHIKI_KAKE_RT = null;//初期表示値
            mstRow.TEI_ISHIKI_KAKE_RT = null;//初期表示値
            mstRow.MOTO_MEISHO_CD = string.Empty;//初期表示値
            mstRow.MOTO_TEKIYO_CD = string.Empty;//初期表示値

            // プロパティ変更時のイベント設定
            mstRow.PropertyChanged += this.mstIshiki_PropertyChanged;
            // The new row counts as a change that needs saving.
            updateMasterFlg = true;
        }

        /// <summary>
        /// プロパティ変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstIshiki_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //プロパティ変更時の処理
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstIshiki)sender).UPDATE_CD) &&
                e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstIshiki)sender).SEDAI_NO))
            {
                // データに変更があった場合
                // メイシヨ
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshiki)sender).MEISHO_CD) &&
                    this.masterSpread.ActiveRowIndex != this.masterSpread.NewRowIndex)
                {
                    //new追加データ（MISHO_CD未入力）にて一度でも摘要グリッドが更新（下で）された場合のみ
                    UdtMstIshiki activeMei = mstIshikiEdit.ElementAt(this.masterSpread.ActiveRowIndex);

                    // ElementAt uses the grid row index as the list index, so grid order must
                    // match the list order. When the name code is cleared, the edited row is
                    // selected, the active row's description code is cleared, and column 1 is
                    // locked.
                    if (string.IsNullOrEmpty(((UdtMstIshiki)sender).MEISHO_CD))
                    {
                        // When the name code is cleared, the edited row becomes the grid's
                        // selected item.
                        this.masterSpread.SelectedItem = (UdtMstIshiki)sender;

                        // The description code is cleared as well, because it is chosen under a
                        // name code and has nothing to belong to once that code is gone.
                        activeMei.TEKIYO_CD = null;

                        // Locking column 1 stops a description code from being entered until a
                        // name code exists again.
                        this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = true;
                    }
                    else
                    {
                        //----新たに入力された名称・摘要を絞込に反映----
                        this.masterSpread[this.masterSpread.ActiveRowIndex, 1].Locked = false;
                        // Once the name code is filled in, column 1 is unlocked and the
                        // name/description filter is recomputed with the new value.
                        this.meishoTekiyoShiborikomi();
                    }
                }

                //主キーだったら、UPDATE_CDをIに変更
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshiki)sender).MEISHO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshiki)sender).TEKIYO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshiki)sender).YOTO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshiki)sender).SEKO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshiki)sender).ISHIKI_MEISHO_CD) ||
                    e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstIshiki)sender).ISHIKI_TEKIYO_CD))
                {
                    ((UdtMstIshiki)sender).UPDATE_CD = "I";
                }

                //Iでなかったら
                if (((UdtMstIshiki)sender).UPDATE_CD != "I")
                {
                    ((UdtMstIshiki)sender).UPDATE_CD = "U";
                }

                //Redoを削除→Redoられなくする
                RedoList.Clear();
                // Any real edit drops the redo history. Changes to UPDATE_CD and SEDAI_NO are
                // excluded by the outer condition, which also keeps the handler's own UPDATE_CD
                // writes from entering this block again. A key-code change sets UPDATE_CD to "I",
                // and any other change sets it to "U" unless it is already "I", so a row once
                // marked for insert stays an insert.
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                // Every tracked edit sets the flag that the data has changed and needs saving.
                updateMasterFlg = true;
            }
        }

        #endregion
    }
}
