/*
 * Implements undo and redo, import copying, Excel export, new-row creation, change tracking and
 * paste insert for a maintenance screen that edits a master list and its detail list. Undo and
 * redo replace the whole edited view model mstSedaiKanriEdit with a snapshot from a stack, then
 * rebind both grids, re-attach the row change handlers, restore the active cells and update the
 * toolbar buttons and update flags. The PropertyChanged handlers mark each edited row's UPDATE_CD,
 * clear the redo stack and set updateMasterFlg, plus mstDetailUpdateFlg for detail rows. Every way
 * of adding master rows first pushes an undo snapshot, then creates one detail row per
 * masterKbnList entry in mstSedaiKanriDetailListCopy. Export writes mstSedaiKanriList and
 * mstSedaiKanriDetailList to two sheets through excelCreator.
 */
#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using JalvoRia.ExcelCreator;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;

using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using BRATEFEN.Utility;

using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxResult = System.Windows.MessageBoxResult;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    #region
    /// <summary>
    /// 制番管理マスタ保守
    /// </summary>
    public partial class K0B0_002_SedaiKanriMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        #region メソッド

        #region UNDO・REDO

        /// <summary>
        /// UNDO処理
        /// </summary>
        /// <remarks></remarks>
        public override void UndoMasterData()
        {
            // Acts only when a snapshot exists. The current state is pushed onto the redo stack
            // before the pop, so this step can be redone.
            if (this.UndoList.Count > 0)
            {
                // Redoリストに進む前のデータを格納
                this.MyRedoPush(this.mstSedaiKanriEdit);

                // Undo用リストから画面表示データに設定
                this.mstSedaiKanriEdit = (VmMstSedaiKanri)this.MyUndoPop();

                #region 画面表示
                // 制番管理マスタ一覧変更後処理
                foreach (UdtMstSedaiKanri mstSedaiKanri in this.mstSedaiKanriEdit.MstSedaiKanriList)
                {
                    // The restored rows need this handler attached so that later edits set
                    // UPDATE_CD, clear the redo stack and raise the update flags.
                    mstSedaiKanri.PropertyChanged += new PropertyChangedEventHandler(this.sedaiKanriMaster_PropertyChanged);
                }

                // 制番管理マスタ明細一覧変更
                foreach (UdtMstSedaiKanriDetail mstSedaiKanriDetail in this.mstSedaiKanriEdit.MstSedaiKanriDetailList)
                {
                    // Detail rows of the restored snapshot get their handler here, so edits to
                    // them also set mstDetailUpdateFlg.
                    mstSedaiKanriDetail.PropertyChanged +=
                        new PropertyChangedEventHandler(this.sedaiKanriMasterDetail_PropertyChanged);
                }

                #region 制番管理マスタ

                // セル位置取得
                var oldMasterSpreadActiveCell = this.masterSpread.ActiveCellPosition;

                // 制番管理マスタ編集後イベント停止
                this.masterSpread.SelectionChanged -= this.masterSpread_SelectionChanged;

                // 画面一覧表示
                this.masterSpread.ItemsSource = mstSedaiKanriEdit.MstSedaiKanriList;

                // セルにフォーカスをセット
                if (this.masterSpread.RowCount > oldMasterSpreadActiveCell.Row)
                {
                    // The old cell is kept only if its row still exists after rebinding. For
                    // example, an old row index of 5 with RowCount 3 fails the test, and the
                    // cursor moves to the top-left cell.
                    this.masterSpread.ActiveCellPosition = oldMasterSpreadActiveCell;
                }
                else
                {
                    // The SelectionChanged handler stays detached while this position is set and
                    // is attached again further down.
                    this.masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                }
                #endregion

                #region 制番管理マスタ明細

                // セル位置取得
                var oldHanyoMeishoDetailActiveCell = this.masterSpreadDetail.ActiveCellPosition;

                // 画面一覧表示
                this.masterSpreadDetail.ItemsSource = mstSedaiKanriEdit.MstSedaiKanriDetailList;
                // Runs right after the detail grid receives the restored list, both here and in
                // redo.
                this.setSedaiCombo();

                // セル位置取得
                if (this.masterSpreadDetail.RowCount > oldHanyoMeishoDetailActiveCell.Row)
                {
                    this.masterSpreadDetail.ActiveCellPosition = oldHanyoMeishoDetailActiveCell;
                }
                else
                {
                    // Unlike the master grid, the detail grid gets the top-left cell only when it
                    // has rows; with zero rows no active cell is set.
                    if (this.masterSpreadDetail.RowCount > 0)
                    {
                        this.masterSpreadDetail.ActiveCellPosition = TOP_LEFT_CELL;
                    }
                }
                #endregion

                // 制番管理マスタ編集後イベント処理
                this.masterSpread.SelectionChanged += new EventHandler(this.masterSpread_SelectionChanged);
                #endregion
                #region ｸﾘｱ
                // After popping the last snapshot, both undo buttons are disabled.
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;

                    // The update flags are reset only when undoFlg is false; otherwise they keep
                    // their current values.
                    if (!undoFlg)
                    {
                        this.updateMasterFlg = false;
                        this.mstDetailUpdateFlg = false;
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// REDO処理
        /// </summary>
        /// <remarks></remarks>
        public override void RedoMasterData()
        {
            // MakingUndoList pushes the current state first, so a redo can itself be undone.
            if (this.RedoList.Count > 0)
            {
                // Undoリストに進む前データを格納
                this.MakingUndoList();

                // Redo用リストから画面表示データに設定
                this.mstSedaiKanriEdit = (VmMstSedaiKanri)this.MyRedoPop();

                #region 画面表示
                // 制番管理マスタ一覧変更後処理
                foreach (UdtMstSedaiKanri mstSedaiKanri in this.mstSedaiKanriEdit.MstSedaiKanriList)
                {
                    // Only master rows get their handler here; detail rows get theirs in the loop
                    // at the end of this method.
                    mstSedaiKanri.PropertyChanged +=
                        new PropertyChangedEventHandler(this.sedaiKanriMaster_PropertyChanged);
                }

                #region 制番管理マスタ

                // セル位置取得
                var oldMasterSpreadActiveCell = this.masterSpread.ActiveCellPosition;

                // 制番管理マスタ編集後イベント停止
                this.masterSpread.SelectionChanged -= this.masterSpread_SelectionChanged;

                // 画面一覧表示
                this.masterSpread.ItemsSource = mstSedaiKanriEdit.MstSedaiKanriList;

                // セルにフォーカスをセット
                if (this.masterSpread.RowCount > oldMasterSpreadActiveCell.Row)
                {
                    // Same rule as in undo: the old cell is reused only if its row index is below
                    // the new RowCount.
                    this.masterSpread.ActiveCellPosition = oldMasterSpreadActiveCell;
                }
                else
                {
                    // Falls back to the top-left cell when the old row no longer exists.
                    this.masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                }
                #endregion

                #region 制番管理マスタ明細

                // セル位置取得
                var oldHanyoMeishoDetailActiveCell = this.masterSpreadDetail.ActiveCellPosition;

                // 画面一覧表示
                this.masterSpreadDetail.ItemsSource = mstSedaiKanriEdit.MstSedaiKanriDetailList;
                // Called again after the detail grid is rebound, matching the undo path.
                this.setSedaiCombo();

                // セル位置取得
                if (this.masterSpreadDetail.RowCount > oldHanyoMeishoDetailActiveCell.Row)
                {
                    this.masterSpreadDetail.ActiveCellPosition = oldHanyoMeishoDetailActiveCell;
                }
                else
                {
                    // With an empty detail list, no active cell is set.
                    if (this.masterSpreadDetail.RowCount > 0)
                    {
                        this.masterSpreadDetail.ActiveCellPosition = TOP_LEFT_CELL;
                    }
                }
                #endregion

                // 制番管理マスタ編集後イベント処理
                this.masterSpread.SelectionChanged += new EventHandler(this.masterSpread_SelectionChanged);
                #endregion
                #region ｸﾘｱ
                // The redo buttons are disabled once the redo stack is empty. updateMasterFlg
                // below is set to true after every redo.
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // 制番管理マスタ編集後イベント停止
                this.updateMasterFlg = true;

                // This loop re-attaches the detail handlers and recomputes mstDetailUpdateFlg. Any
                // detail row with a non-empty UPDATE_CD sets it true, but the loop never sets it
                // false, so an earlier true value stays.
                foreach (var data in mstSedaiKanriEdit.MstSedaiKanriDetailList)
                {
                    // 制番管理マスタ明細編集後イベント定義
                    data.PropertyChanged +=
                        new PropertyChangedEventHandler(this.sedaiKanriMasterDetail_PropertyChanged);
                    if (!string.IsNullOrEmpty(data.UPDATE_CD))
                    {
                        this.mstDetailUpdateFlg = true;
                    }
                }
                #endregion
            }
        }
        #endregion

        #region 一括インポート

        /// <summary>
        /// 制番管理マスタ、明細エクセル用DataTableをセット
        /// </summary>
        /// <param name="wkImportSedaiKanriDetailList"></param>
        /// <remarks></remarks>        
        private void setImportSedaiKanriDetailList(List<UdtMstSedaiKanriDetailImport> wkImportSedaiKanriDetailList)
        {
            // Copies four fields of each import row into a new detail object and appends it to
            // importSedaiKanriDetailList. Other fields keep their defaults. The target list is not
            // cleared here, so repeated calls keep appending. An empty input adds nothing.
            foreach (UdtMstSedaiKanriDetailImport wkImportSedaiKanriDetail in wkImportSedaiKanriDetailList)
            {
                UdtMstSedaiKanriDetail importSedaiKanriDetail = new UdtMstSedaiKanriDetail();
                importSedaiKanriDetail.UPDATE_CD = wkImportSedaiKanriDetail.UPDATE_CD;
                importSedaiKanriDetail.SEDAI_KANRI_NO = wkImportSedaiKanriDetail.SEDAI_KANRI_NO;
                importSedaiKanriDetail.MASTER_KBN = wkImportSedaiKanriDetail.MASTER_KBN;
                importSedaiKanriDetail.SEDAI_NO = wkImportSedaiKanriDetail.SEDAI_NO;

                this.importSedaiKanriDetailList.Add(importSedaiKanriDetail);
            }
        }

        #endregion

        #region 一括エクスポート
        /// <summary>
        /// 制番管理マスタ保守のエクセル出力処理を行います。
        /// </summary>
        /// <returns>true（正常終了） false（異常終了）</returns>
        /// <remarks></remarks>
        public override bool ExportMasterDataMain()
        {

            // 帳票格納フォルダ、ひな形ファイル存在チェック＆作成
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_SEDAI_KANRI);

            //// テンプレートファイル読み込み
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, xlsxVersion.Excel2007);

            // Pos takes the column first and the row second, both 0-based. Row 0 of each sheet
            // holds the headers.
            int row = 0;
            #region シート① 制番管理マスタ

            //シート番号
            this.excelCreator.SheetName = MstFiles.SHEET_MST_SEDAI_CHOSEI_KANRI;

            // 列ヘッダ表示
            this.excelCreator.Pos(0, row).Str = MstDisplay.TXT_NO;
            // Header columns 0 to 12 line up with the data columns written in the loop below.
            this.excelCreator.Pos(1, row).Str = MstDisplay.TXT_SEDAI_KANRI_NO;
            this.excelCreator.Pos(2, row).Str = MstDisplay.TXT_SEDAI_KANRI_NM;
            this.excelCreator.Pos(3, row).Str = MstDisplay.TXT_SHITEN_CD;
            this.excelCreator.Pos(4, row).Str = MstDisplay.TXT_MITSUMORIKI_KBN;
            this.excelCreator.Pos(5, row).Str = MstDisplay.TXT_DELETE_FLG;
            this.excelCreator.Pos(6, row).Str = MstDisplay.TXT_DISP_NO;
            this.excelCreator.Pos(7, row).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(8, row).Str = MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(9, row).Str = MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(10, row).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(11, row).Str = MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(12, row).Str = MstDisplay.TXT_UPDATE_PG;

            // データ行分ループ処理
            row = 1;
            // Rows come from mstSedaiKanriList, not from the edit view model used by undo and
            // redo. Data starts at row 1, and the NO cell gets the row index, so the first record
            // is numbered 1.
            foreach (var item in this.mstSedaiKanriList)
            {
                this.excelCreator.Pos(0, row).Value = row; // NO
                this.excelCreator.Pos(1, row).Str = item.SEDAI_KANRI_NO.ToString();
                this.excelCreator.Pos(2, row).Str = item.SEDAI_KANRI_NM;
                this.excelCreator.Pos(3, row).Value = item.SHITEN_CD;
                this.excelCreator.Pos(4, row).Value = item.MITSUMORIKI_KBN;
                this.excelCreator.Pos(5, row).Value = item.DELETE_FLG;
                this.excelCreator.Pos(6, row).Value = item.DISP_NO;
                this.excelCreator.Pos(7, row).Str = item.CREATE_LOGIN_ID;
                // Dates are written as the text returned by ToString, not as date values.
                this.excelCreator.Pos(8, row).Value = item.CREATE_DT.ToString();
                this.excelCreator.Pos(9, row).Str = item.CREATE_PG;
                this.excelCreator.Pos(10, row).Str = item.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(11, row).Value = item.UPDATE_DT.ToString();
                this.excelCreator.Pos(12, row).Str = item.UPDATE_PG;

                row++;
            }

            #endregion

            #region シート② 制番管理マスタ明細

            //シート番号
            this.excelCreator.SheetNo = 1;
            // The second sheet is chosen by index 1 before it is named.
            this.excelCreator.SheetName = MstFiles.SHEET_MST_SEDAI_CHOSEI_KANRI_DETAIL;

            // The row counter starts over at 0 for this sheet's header row.
            row = 0;
            // 列ヘッダ表示
            this.excelCreator.Pos(0, row).Str = MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, row).Str = MstDisplay.TXT_SEDAI_KANRI_NO;
            this.excelCreator.Pos(2, row).Str = MstDisplay.TXT_MASTER_KBN;
            this.excelCreator.Pos(3, row).Str = MstDisplay.TXT_SEDAI_NO;
            this.excelCreator.Pos(4, row).Str = MstDisplay.TXT_SEDAI_NM;
            this.excelCreator.Pos(5, row).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(6, row).Str = MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(7, row).Str = MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(8, row).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(9, row).Str = MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(10, row).Str = MstDisplay.TXT_UPDATE_PG;

            // データ行分ループ処理
            row = 1;
            // Detail rows follow the same layout, with columns 0 to 10 under the headers above.
            foreach (UdtMstSedaiKanriDetail item in this.mstSedaiKanriDetailList)
            {
                this.excelCreator.Pos(0, row).Value = row; // NO
                this.excelCreator.Pos(1, row).Str = item.SEDAI_KANRI_NO.ToString();
                this.excelCreator.Pos(2, row).Value = item.MASTER_KBN.ToString();
                this.excelCreator.Pos(3, row).Value = item.SEDAI_NO.ToString();
                // The name is looked up in allSedaiList by SEDAI_NO, and the first match wins. If
                // there is no match, wk is null and the name cell gets null. This is a linear scan
                // for every exported row.
                UdtSedaiRet wk = allSedaiList.Where(x=>x.SEDAI_NO == item.SEDAI_NO).FirstOrDefault();
                this.excelCreator.Pos(4, row).Str = wk?.SEDAI_NM;
                this.excelCreator.Pos(5, row).Str = item.CREATE_LOGIN_ID;
                this.excelCreator.Pos(6, row).Value = item.CREATE_DT.ToString();
                this.excelCreator.Pos(7, row).Str = item.CREATE_PG;
                this.excelCreator.Pos(8, row).Str = item.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(9, row).Value = item.UPDATE_DT.ToString();
                this.excelCreator.Pos(10, row).Str = item.UPDATE_PG;

                row++;
            }

            #endregion

            // 「シート１」をアクティブにする
            this.excelCreator.ActiveSheet = 0;

            // This method has no path that returns false.
            return true;
        }
        #endregion

        #region Grid関連

        #region [マスター]明細行追加時
        /// <summary>
        /// [マスター]明細行追加時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        public override void masterSpread_InitializingNewItem(object sender,
                                                           GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the new row is initialized, so an undo returns the list
            // without it.
            this.MakingUndoList();

            //追加行として新規にエンティティを作成
            UdtMstSedaiKanri data = (UdtMstSedaiKanri)e.NewItem;

            // The initialized row is reassigned to data, and its SEDAI_KANRI_NO then keys the
            // detail rows created below.
            data = this.initNewSedaiKanri(data);

            //gridに制番管理マスタ明細ﾃﾞｰﾀｻｲｽﾞ分追加する
            foreach (UdtHanyoNameRet wk in masterKbnList)
            {
                UdtMstSedaiKanriDetail mstSedaiKanriDetail = new UdtMstSedaiKanriDetail();
                // Each detail row takes the HANYO_MEISHO_KBN of one masterKbnList entry. For
                // example, 3 entries give 3 detail rows for the new master row.
                mstSedaiKanriDetail = this.initNewSedaiKanriDetail(mstSedaiKanriDetail, wk.HANYO_MEISHO_KBN, data.SEDAI_KANRI_NO);

                // Details go into mstSedaiKanriDetailListCopy, not into the list bound to the
                // detail grid.
                this.mstSedaiKanriDetailListCopy.Add(mstSedaiKanriDetail);
            }

            // 制番管理マスタ編集後イベント停止
            this.updateMasterFlg = true;
            // Adding a master row marks the master as changed but resets the detail flag.
            this.mstDetailUpdateFlg = false;
        }
        #endregion

        #region [明細１]明細行追加時
        /// <summary>
        /// [明細１]明細行追加時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        public override void masterSpreadDetail_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
        }

        #region 項目変更時

        /// <summary>
        /// 制番管理マスタ入力中
        /// （PropertyChanged）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void sedaiKanriMaster_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var target = (UdtMstSedaiKanri)sender;
            // Changes to UPDATE_CD itself are ignored. If the assignment below raises
            // PropertyChanged for UPDATE_CD, it therefore does not run this logic again.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => target.UPDATE_CD))
            {
                if (target.UPDATE_CD != "I")
                {
                    // A row already marked "I" keeps that mark; any other value becomes "U".
                    target.UPDATE_CD = "U";
                }
                // Redo不可
                this.RedoList.Clear();
                // 制番管理マスタ編集後イベント停止
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 制番管理マスタ明細入力中
        /// （PropertyChanged）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void sedaiKanriMasterDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var target = (UdtMstSedaiKanriDetail)sender;
            // Same guard as the master handler: a change to UPDATE_CD itself is ignored.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => target.UPDATE_CD))
            {
                if (target.UPDATE_CD != "I")
                {
                    // As for master rows, "I" is kept and anything else becomes "U".
                    target.UPDATE_CD = "U";
                }
                // Redo不可
                this.RedoList.Clear();
                // 制番管理マスタ編集後イベント停止
                this.updateMasterFlg = true;
                // Only detail edits set this flag; master edits leave it unchanged.
                mstDetailUpdateFlg = true;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Undo用リストにデータをセットする
        /// </summary>
        /// <remarks></remarks>
        protected override void MakingUndoList()
        {
            // Undoリストに進む前データを格納
            this.MyUndoPush(this.mstSedaiKanriEdit);
        }

        #endregion

        #endregion



        #region イベント

        #region ツールバー

        #region 貼り付け挿入
        /// <summary>
        /// [貼り付け挿入]プルダウン表示時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void pasteInsert_Click(object sender, RoutedEventArgs e)
        {
            // The grid recorded as active decides the action; any other value does nothing.
            switch (this.activeSpread)
            {
                // [一覧]画面での貼り付け挿入
                case ActiveSpread.ICHIRAN:
                    // Order matters: snapshot first, then blank rows are inserted, then the grid's
                    // own paste runs.
                    this.MakingUndoList();
                    this.PasteInsertMasterData();
                    this.masterSpread.PerformPaste();
                    // The master is marked as changed even though PasteInsertMasterData also sets
                    // the flag when a range exists.
                    this.updateMasterFlg = true;
                    break;

                // [明細１]画面での貼り付け挿入
                case ActiveSpread.DETAIL:
                    // Paste insert is not done on the detail grid; only an information message is
                    // shown and no data changes.
                    MessageBox.Show(
                        MstMessage.IK0B3_002, Display.DLG_INFORMATION,
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    break;
            }
        }
        #endregion

        #region スプレッドデータ貼付
        /// <summary>
        /// スプレッドデータ貼付
        /// </summary>
        /// <remarks></remarks>
        public override void PasteInsertMasterData()
        {
            // With no stored range, nothing is inserted and the flag is left unchanged.
            if (this.range != null)
            {
                // Saved so the cursor can be put back at the same index once rows have been
                // inserted.
                var oldMasterSpreadActiveCell = this.masterSpread.ActiveCellPosition;

                // When the cursor is on the grid's new-row line, blank rows are appended at the
                // end of the list.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    //選択している範囲をループしていく
                    foreach (CellRange item in this.range)
                    {
                        // Adds one blank master row per row of each CellRange. For example, ranges
                        // of 2 and 3 rows append 5 rows, each with masterKbnList.Count detail
                        // rows.
                        for (int j = 1; j <= item.RowCount; j++)
                        {
                            UdtMstSedaiKanri kanri = new UdtMstSedaiKanri();
                            kanri = this.initNewSedaiKanri(kanri);
                            this.mstSedaiKanriEdit.MstSedaiKanriList.Add(kanri);

                            //gridに制番管理マスタ明細ﾃﾞｰﾀｻｲｽﾞ分追加する
                            foreach (var wk in this.masterKbnList)
                            {
                                UdtMstSedaiKanriDetail mstSedaiKanriDetail = new UdtMstSedaiKanriDetail();
                                mstSedaiKanriDetail = this.initNewSedaiKanriDetail(mstSedaiKanriDetail, wk.HANYO_MEISHO_KBN, kanri.SEDAI_KANRI_NO);

                                this.mstSedaiKanriDetailListCopy.Add(mstSedaiKanriDetail);
                            }
                            // Called once after each new master row's details are added.
                            this.shiborikomiDetailData();
                        }
                    }
                }

                // When a row is selected, blank rows are inserted above it instead.
                if ((this.masterSpread.SelectedItem ?? null) != null)
                {
                    //選択している範囲をループしていく
                    foreach (CellRange item in this.range)
                    {
                        // Ranges with no rows add nothing.
                        if (item.RowCount > 0)
                        {
                            for (int j = 1; j <= item.RowCount; j++)
                            {
                                //選択行のIndexを取得
                                int selectRowIndex = this.mstSedaiKanriEdit.MstSedaiKanriList.IndexOf((UdtMstSedaiKanri)this.masterSpread.SelectedItem);

                                // The selected row's index is looked up again each pass. For
                                // example, with the selection at 4, the first row is inserted at 4
                                // and the selection moves to 5, so the next row is inserted at 5,
                                // keeping the inserted rows in order above the selection.
                                UdtMstSedaiKanri kanri = new UdtMstSedaiKanri();
                                kanri = this.initNewSedaiKanri(kanri);
                                // Insert at the selected row's index pushes that row and all rows
                                // after it down by one.
                                this.mstSedaiKanriEdit.MstSedaiKanriList.Insert(selectRowIndex, kanri);

                                //gridに制番管理マスタ明細ﾃﾞｰﾀｻｲｽﾞ分追加する
                                foreach (var wk in this.masterKbnList)
                                {
                                    UdtMstSedaiKanriDetail mstSedaiKanriDetail = new UdtMstSedaiKanriDetail();
                                    mstSedaiKanriDetail = this.initNewSedaiKanriDetail(mstSedaiKanriDetail, wk.HANYO_MEISHO_KBN, kanri.SEDAI_KANRI_NO);

                                    // As in the append path, the detail rows go into
                                    // mstSedaiKanriDetailListCopy, keyed by the new row's
                                    // SEDAI_KANRI_NO.
                                    this.mstSedaiKanriDetailListCopy.Add(mstSedaiKanriDetail);
                                }
                                this.shiborikomiDetailData();
                            }
                        }
                    }
                }

                // This restores the same cell index, not the same record; after inserts above,
                // that index points to a different row.
                this.masterSpread.ActiveCellPosition = oldMasterSpreadActiveCell;
                // The master is marked as changed whenever a range existed, even if neither branch
                // inserted anything.
                this.updateMasterFlg = true;
            }
        }
        #endregion

        #endregion

        #endregion
    }
    #endregion
}
