/*
 * Edits one project's rows of the IshikiSeigyoB master in a spread grid, as a subclass of the
 * shared master-maintenance base that holds the undo/redo stacks and the update flag. The rows
 * live in mstIshikiSeigyoBEdit, which is bound as the grid's ItemsSource. New rows come from
 * AddRowMasterSpread or from the grid's own new-item row; both paths mark them UPDATE_CD "I",
 * stamp bukenNO, seed codes from the selected tree node and hook mstIshikiSeigyo_PropertyChanged.
 * Undo and Redo swap whole collections with the base stacks and must re-hook handlers and rebind
 * the grid after each swap. Saving posts an update list to the WriteMstIshikiSeigyoB service and,
 * unless the status is E9999, rebuilds the edit collection from mstIshikiSeigyoBList and searches
 * again.
 */
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRATEFEN.Common;
using JalvoRia.ExcelCreator;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_021_IshikiSeigyoBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region -- 意識・制御区分Ｂマスタデータ --
        #endregion

        #region --物件情報初期データ--
        /// <summary>
        ///　物件プロジェクト番号
        /// </summary>
        private int? bukenNO { get; set; }
        #endregion

        #region -- SearchData --
        /// <summary>
        /// SearchData
        /// </summary>
        public override void SearchMasterData()
        {
            // マスタ検索
            this.searchSpread(this.masterSpread);
        }
        #endregion

        #region -- UpdateData --

        /// <summary>
        /// リスト内のプライマリーキー値が重複しているか調べる
        /// </summary>
        /// <returns></returns>
        private UdtMstIshikiSeigyoB primaryCheck(IEnumerable<UdtMstIshikiSeigyoB> list)
        {
            // Groups rows by the seven key columns. The six code strings are trimmed, so values
            // that differ only in leading or trailing spaces fall into one group. HASEI_SEIGYO_KBN
            // is compared as is, so two rows that are both null there also match.
            var hikakuList = list.GroupBy(aa => new { 
                                                      HASEI_KBN = aa.HASEI_SEIGYO_KBN
                                                    , MEISHO = aa.MEISHO_CD.Trim()
                                                    , TEKIYO = aa.TEKIYO_CD.Trim()
                                                    , SHUMOKU = aa.SHUMOKU_CD.Trim()
                                                    , KAMOKU = aa.KAMOKU_CD.Trim()
                                                    , SAIMOKU = aa.SAIMOKU_CD.Trim()
                                                    , KINGAKU_TAISHOGAI = aa.KINGAKU_TAISHOGAI_CD.Trim()
                                                }).Select(item => new { Key = item.Key, Num = item.Count() });

            // Groups come out in order of first appearance, so only the first key seen twice is
            // reported, even when later keys are duplicated too.
            foreach(var chk in hikakuList)
            {
                if (chk.Num > 1)
                {
                    // Returns a fresh object holding only the trimmed key values, not one of the
                    // rows, so callers can show the key but cannot find the row by reference.
                    // Example: rows with MEISHO_CD "A1 " and "A1" and otherwise equal keys give
                    // Num 2 and a result with MEISHO_CD "A1".
                    return new UdtMstIshikiSeigyoB { HASEI_SEIGYO_KBN = chk.Key.HASEI_KBN
                                                    , MEISHO_CD = chk.Key.MEISHO
                                                    , TEKIYO_CD = chk.Key.TEKIYO
                                                    , SHUMOKU_CD = chk.Key.SHUMOKU
                                                    , KAMOKU_CD = chk.Key.KAMOKU
                                                    , SAIMOKU_CD = chk.Key.SAIMOKU
                                                    , KINGAKU_TAISHOGAI_CD = chk.Key.KINGAKU_TAISHOGAI};
                }
            }
            // Null means no two rows share a key; an empty list also yields null.
            return null;
        }

        /// <summary>
        /// 仕訳摘要区分別のキー重複件数確認
        /// </summary>
        /// <returns>重複件数</returns>
        private int checkKeyKomoku()
        {
            // Counts incomplete rows rather than duplicate keys. A row is counted unless all seven
            // key columns are filled and both coefficients are set, so zero means every row is
            // complete.
            return this.mstIshikiSeigyoBEdit.Where(mstData =>
            {
                // IsNullOrEmpty treats a code of only spaces as filled, unlike the trimming in
                // primaryCheck.
                if (mstData.HASEI_SEIGYO_KBN.HasValue
                    && !string.IsNullOrEmpty(mstData.MEISHO_CD)
                    && !string.IsNullOrEmpty(mstData.TEKIYO_CD)
                    && !string.IsNullOrEmpty(mstData.SHUMOKU_CD)
                    && !string.IsNullOrEmpty(mstData.KAMOKU_CD)
                    && !string.IsNullOrEmpty(mstData.SAIMOKU_CD)
                    && !string.IsNullOrEmpty(mstData.KINGAKU_TAISHOGAI_CD))
                {
                    if ((mstData.MOTO_ISHIKI_KAKE_RT_KEISU != null)
                        && (mstData.TEI_ISHIKI_KAKE_RT_KEISU != null))
                    {
                        // Only a row with every key and both coefficients returns false here and
                        // is left out of the count.
                        return false;
                    }
                }
                    
                // A row missing any key column is counted, and so is a row with all keys but a
                // null coefficient. Example: three rows, one lacking TEI_ISHIKI_KAKE_RT_KEISU and
                // one lacking TEKIYO_CD, give 2.
                return true;
            }).Count();
        }

        /// <summary>
        /// 更新データ作成
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstIshikiSeigyoB> makingUpdateData()
        {
            // 絞込追加で追加行分を統合
            IEnumerable<UdtMstIshikiSeigyoB> returnValue = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            // The result is what updateMstDataShiborikomi builds from the output of
            // deleteMstDataShiborikomi, so the delete step always runs first.
            return returnValue;
        }

        /// <summary>
        /// マスタデータ更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstIshikiSeigyoB> updateDataList)
        {
            // Stays false when the service reports E9999, which leaves the user's edits and the
            // update flag untouched.
            bool returnValue = false;

            // 更新
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstIshikiSeigyoB.svc/WriteMstIshikiSeigyoB", updateDataList);
            // The status string is parsed into the K0E0_MST_ISHIKI_SEIGYO_B enum. Enum.Parse
            // throws if the string names no member, so any status the service returns must exist
            // in that enum.
            var status = ServiceUtility.GetStatus(response);

            // Only E9999 counts as failure; every other member of the enum is treated as a
            // successful write.
            if ((ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B), status) != ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B.E9999)
            {
                // The new ObservableCollection holds the same item objects as
                // mstIshikiSeigyoBList, but not the list itself, so unsaved rows in the old edit
                // collection are dropped.
                this.mstIshikiSeigyoBEdit = new ObservableCollection<UdtMstIshikiSeigyoB>(this.mstIshikiSeigyoBList);

                this.SearchMasterData();
                // Clearing the flag marks the screen as having no pending changes after a
                // successful write.
                base.updateMasterFlg = false;
                returnValue = true;
            }

            return returnValue;
        }
        #endregion

        #region -- AddRow --

        /// <summary>
        /// AddRow
        /// </summary>
        /// <returns></returns>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so the loop can tell it apart from later ranges
            // when choosing which row to select. Indexing throws if nothing is selected.
            GrapeCity.Windows.SpreadGrid.CellRange initalRange = this.masterSpread.SelectedRanges[0];

            foreach (CellRange range in this.masterSpread.SelectedRanges)
            {
                // When the active row is the grid's new-item row, rows are appended to the end
                // instead of inserted.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // One blank row is created per row in the range; for example, a three-row
                    // range adds three rows.
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        // New rows are flagged "I" and tied to the current project. The (int) cast
                        // throws if bukenNO has no value, and the tree node must be a
                        // VmTree<UdtShumokuKamokuSaimokuTree>, or the as-cast gives null and the
                        // code access throws.
                        var addItem = new UdtMstIshikiSeigyoB();
                        // データの初めに操作区分を指定
                        addItem.UPDATE_CD = "I";

                        // データの初めにプロジェクト番号を指定
                        addItem.BUKEN_NO = (int)this.bukenNO;

                        // 発生制御区分
                        addItem.HASEI_SEIGYO_KBN = null;

                        // 名称コード
                        addItem.MEISHO_CD = string.Empty;

                        // 摘要
                        addItem.TEKIYO_CD = string.Empty;

                        // 種目
                        if((this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD != null)
                            addItem.SHUMOKU_CD = (this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD;

                        // 科目
                        if ((this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD != null)
                            addItem.KAMOKU_CD = (this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD;

                        // 細目
                        if ((this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD != null)
                            addItem.SAIMOKU_CD = (this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD;

                        // 税抜金額対象外フラグ
                        addItem.KINGAKU_TAISHOGAI_CD = string.Empty;
                        
                        // 基本項目
                        addItem.MOTO_ISHIKI_KAKE_RT_KEISU = null;                        
                        // Key columns and both coefficients start empty or null, so checkKeyKomoku
                        // counts the row until the user fills them. A tree code that is null
                        // leaves that column at the new object's default.
                        addItem.TEI_ISHIKI_KAKE_RT_KEISU = null;

                        // ロジック追加
                        addItem.PropertyChanged += mstIshikiSeigyo_PropertyChanged;

                        // 行を追加
                        this.mstIshikiSeigyoBEdit.Add(addItem);
                    }
                    // Returning here means any further selected ranges are ignored while the
                    // new-item row is active.
                    return;
                }
                else
                {
                    // 元行を選択
                    if (range == initalRange)
                    {
                        // Selecting the range's top row, or the row below it for later ranges,
                        // makes SelectedItem the row whose index becomes the insertion point.
                        this.masterSpread.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.ColumnRange);
                    }
                    else
                    {
                        this.masterSpread.Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.ColumnRange);
                    }
                    // IndexOf returns -1 when SelectedItem is not in the edit collection, and
                    // Insert would then throw.
                    int insertIndex = this.mstIshikiSeigyoBEdit.IndexOf((UdtMstIshikiSeigyoB)this.masterSpread.SelectedItem);

                    // Every new row is inserted at the same index, so each one pushes the previous
                    // one down. Since all are identical blanks, the result is RowCount rows
                    // directly above the row that was selected.
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        var addItem = new UdtMstIshikiSeigyoB();
                        // データの初めに操作区分を指定
                        addItem.UPDATE_CD = "I";

                        // データの初めにプロジェクト番号を指定
                        addItem.BUKEN_NO = (int)this.bukenNO;

                        // 発生制御区分
                        addItem.HASEI_SEIGYO_KBN = null;

                        // 名称コード
                        addItem.MEISHO_CD = string.Empty;

                        // 摘要
                        addItem.TEKIYO_CD = string.Empty;

                        // 種目
                        if ((this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD != null)
                            addItem.SHUMOKU_CD = (this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD;

                        // 科目
                        if ((this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD != null)
                            addItem.KAMOKU_CD = (this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD;

                        // 細目
                        if ((this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD != null)
                            addItem.SAIMOKU_CD = (this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD;

                        // 税抜金額対象外フラグ
                        addItem.KINGAKU_TAISHOGAI_CD = string.Empty;

                        // 基本項目
                        addItem.MOTO_ISHIKI_KAKE_RT_KEISU = null;
                        addItem.TEI_ISHIKI_KAKE_RT_KEISU = null;

                        // ロジック追加
                        addItem.PropertyChanged += mstIshikiSeigyo_PropertyChanged;

                        // 行を追加
                        this.mstIshikiSeigyoBEdit.Insert(insertIndex, addItem);

                    }
                }
            }
        }
        #endregion

        #region -- MasterMaintenanceUndo --

        /// <summary>
        /// 意識・制御区分ＢマスタのUndo
        /// </summary>
        public override void UndoMasterData()
        {
            // Does nothing when there is nothing to undo.
            if (base.UndoList.Count > 0)
            {
                // The current collection goes onto the redo stack before the undo snapshot
                // replaces it, so a following Redo can bring it back.
                base.MyRedoPush(this.mstIshikiSeigyoBEdit);
                // MyUndoPop's result is cast to the typed collection; anything else on the stack
                // would throw here.
                this.mstIshikiSeigyoBEdit = (ObservableCollection<UdtMstIshikiSeigyoB>)base.MyUndoPop();

                // 復元時に、マスタ変更時のイベントを付与
                // （項目が更新された時、登録ボタンを押下可能にするため)
                // セルの編集不可設定がされていない項目に対して行う
                foreach (var item in this.mstIshikiSeigyoBEdit)
                {
                    // Handlers are attached to every restored row so that later edits still reach
                    // mstIshikiSeigyo_PropertyChanged.
                    item.PropertyChanged += mstIshikiSeigyo_PropertyChanged;
                }

                // スプレッドの更新
                CellPosition cell = this.masterSpread.ActiveCellPosition;
                // The grid has to be rebound because the field now points at a different
                // collection. The active cell is read first so that it can be put back afterwards.
                this.masterSpread.ItemsSource = this.mstIshikiSeigyoBEdit;

                // アクティブセル復元（マスタを削除して戻ると、落ちてしまうため
                if (this.masterSpread.RowCount > cell.Row)
                {
                    // The old position is restored only if that row still exists. For example,
                    // with the cursor on row 10 and a restored collection of 8 rows, the grid
                    // keeps its own position.
                    this.masterSpread.ActiveCellPosition = cell;
                }

                // UNDO操作でリストが空になった時、UNDO、クイックUNDOボタンを使用不可にする
                if (base.UndoList.Count == 0)
                {
                    // With no undo snapshots left, both undo buttons are disabled.
                    base.quickUndo.IsEnabled = false;
                    base.undo.IsEnabled = false;

                    // updateMasterFlg is cleared only while base.undoFlg is false; in that state,
                    // an empty undo stack counts as unchanged.
                    if (base.undoFlg == false)
                    {
                        base.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// 意識・制御区分Ｂマスタのredo
        /// </summary>
        public override void RedoMasterData()
        {
            if (base.RedoList.Count > 0)
            {
                // MakingUndoList runs before the collection is replaced, so it sees the current
                // rows and not the redone ones.
                this.MakingUndoList();

                // As in Undo, the popped snapshot replaces the field and must be re-hooked and
                // rebound below.
                this.mstIshikiSeigyoBEdit = (ObservableCollection<UdtMstIshikiSeigyoB>)base.MyRedoPop();

                // 復元時に、マスタ変更時のイベントを付与
                // （項目が更新された時、登録ボタンを押下可能にするため)
                // セルの編集不可設定がされていない項目に対して行う
                foreach (var item in this.mstIshikiSeigyoBEdit)
                {
                    // Re-hooking is needed for every row of the redone collection, not just the
                    // changed ones.
                    item.PropertyChanged += mstIshikiSeigyo_PropertyChanged;
                }

                // スプレッドの更新
                CellPosition cell = this.masterSpread.ActiveCellPosition;
                // Rebinding points the grid at the redone collection; the cell captured above is
                // restored next.
                this.masterSpread.ItemsSource = this.mstIshikiSeigyoBEdit;

                // アクティブセル復元（マスタを削除して戻ると、落ちてしまうため
                if (this.masterSpread.RowCount > cell.Row)
                {
                    // Same bounds check as in Undo, so a shorter collection cannot leave the
                    // active cell past the last row.
                    this.masterSpread.ActiveCellPosition = cell;
                }

                // Redoリスト操作でリストが空になった時、Redo、クイックRedoボタンを使用不可にする
                if (base.RedoList.Count == 0)
                {
                    // Emptying the redo stack disables both redo buttons; whether or not stacks
                    // remain, Redo then marks the master as changed.
                    base.quickRedo.IsEnabled = false;
                    base.redo.IsEnabled = false;
                }

                // マスタ更新が必要フラグをTrueに設定
                base.updateMasterFlg = true;
            }
        }

        #endregion

        #region ExportMasterDataMain()
        /// <summary>
        /// マスタエクスポート
        /// </summary>
        public override bool ExportMasterDataMain() 
        {
            // テンプレートFileパス
            this.makingDirectory(K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_ISHIKI_SEIGYO);
            // The workbook is created at excelForPrint.FullName after makingDirectory has run with
            // the template path and this master's file name.
            excelCreator.CreateBook(this.excelForPrint.FullName, 3, xlsxVersion.ver2007);

            // 初期行
            int rowCount = 0;

            // パラメータを設定
            excelCreator.SheetName = MstFiles.SHEET_MST_ISHIKI_SEIGYO;   // シート名

            // Row 0 holds sixteen header captions in columns 0 to 15, matching the data columns
            // written below.
            excelCreator.Pos(0, rowCount).Str = MstDisplay.TXT_NO;
            excelCreator.Pos(1, rowCount).Str = MstDisplay.TXT_HASEI_SEIGYO_KBN;
            excelCreator.Pos(2, rowCount).Str = MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(3, rowCount).Str = MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(4, rowCount).Str = MstDisplay.TXT_SHUMOKU_CD;
            excelCreator.Pos(5, rowCount).Str = MstDisplay.TXT_KAMOKU_CD;
            excelCreator.Pos(6, rowCount).Str = MstDisplay.TXT_SAIMOKU_CD;
            excelCreator.Pos(7, rowCount).Str = MstDisplay.TXT_KINGAKU_TAISHOGAI_CD;
            excelCreator.Pos(8, rowCount).Str = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU;
            excelCreator.Pos(9, rowCount).Str = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU;
            excelCreator.Pos(10, rowCount).Str = MstDisplay.TXT_CREATE_LOGIN_ID;    // 作成ログインＩＤ
            excelCreator.Pos(11, rowCount).Str = MstDisplay.TXT_CREATE_DT;          // 作成日時
            excelCreator.Pos(12, rowCount).Str = MstDisplay.TXT_CREATE_PG;          // 作成プログラムＩＤ
            excelCreator.Pos(13, rowCount).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;    // 更新ログインＩＤ
            excelCreator.Pos(14, rowCount).Str = MstDisplay.TXT_UPDATE_DT;          // 更新日時
            excelCreator.Pos(15, rowCount).Str = MstDisplay.TXT_UPDATE_PG;          // 更新プログラムＩＤ

            // Data starts at row 1, so rowCount also serves as a one-based sequence number.
            rowCount++;

            // Exports mstIshikiSeigyoBList, not the edit collection, so unsaved grid edits are not
            // written.
            foreach (UdtMstIshikiSeigyoB mst in this.mstIshikiSeigyoBList)
            {
                // Column 0 gets the row counter: the first record is numbered 1, the second 2, and
                // so on.
                excelCreator.Pos(0, rowCount).Value = rowCount;
                // Numeric fields are written through Value and code fields through Str.
                excelCreator.Pos(1, rowCount).Value = mst.HASEI_SEIGYO_KBN;
                excelCreator.Pos(2, rowCount).Str = mst.MEISHO_CD;
                excelCreator.Pos(3, rowCount).Str = mst.TEKIYO_CD;
                excelCreator.Pos(4, rowCount).Str = mst.SHUMOKU_CD;
                excelCreator.Pos(5, rowCount).Str = mst.KAMOKU_CD;
                excelCreator.Pos(6, rowCount).Str = mst.SAIMOKU_CD;
                excelCreator.Pos(7, rowCount).Str = mst.KINGAKU_TAISHOGAI_CD;
                excelCreator.Pos(8, rowCount).Value = mst.MOTO_ISHIKI_KAKE_RT_KEISU;
                excelCreator.Pos(9, rowCount).Value = mst.TEI_ISHIKI_KAKE_RT_KEISU;
                excelCreator.Pos(10, rowCount).Str = mst.CREATE_LOGIN_ID;
                // Timestamps are written as strings produced by ToString rather than as date
                // values.
                excelCreator.Pos(11, rowCount).Value = mst.CREATE_DT.ToString();
                excelCreator.Pos(12, rowCount).Str = mst.CREATE_PG;
                excelCreator.Pos(13, rowCount).Str = mst.UPDATE_LOGIN_ID;
                excelCreator.Pos(14, rowCount).Value = mst.UPDATE_DT.ToString();
                excelCreator.Pos(15, rowCount).Str = mst.UPDATE_PG;

                rowCount++;
            }
            // Always reports success; a failure in the calls above can only surface as an
            // exception.
            return true;
        }
        #endregion

        #region ◆物件マスタメンテナンス内で使用◆
        /// <summary>
        /// 意識・制御区分Ｂマスタデータ
        /// 新規行追加時に意識・制御区分Ｂマスタの各項目を初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The undo snapshot is taken before the grid-created item is initialized and before
            // the update flag is set.
            this.MakingUndoList();

            // データ項目を初期化
            var addItem = (UdtMstIshikiSeigyoB)e.NewItem;

            // 操作区分
            addItem.UPDATE_CD = "I";

            // データの初めにプロジェクト番号を指定
            addItem.BUKEN_NO = (int)this.bukenNO;

            // 発生制御区分
            addItem.HASEI_SEIGYO_KBN = null;

            // 名称コード
            addItem.MEISHO_CD = string.Empty;

            // 摘要
            addItem.TEKIYO_CD = string.Empty;

            #region 科目情報ツリーから描画しておく値を設定

            // 種目
            if ((this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD != null)
                addItem.SHUMOKU_CD = (this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD;

            // 科目
            if ((this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD != null)
                addItem.KAMOKU_CD = (this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD;

            // 細目
            if ((this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD != null)
                addItem.SAIMOKU_CD = (this.masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SAIMOKU_CD;
            #endregion

            // 税抜金額対象外フラグ
            addItem.KINGAKU_TAISHOGAI_CD = string.Empty;

            // 基本項目
            addItem.MOTO_ISHIKI_KAKE_RT_KEISU = null;
            // Uses the same initial values as AddRowMasterSpread, with the same preconditions on
            // bukenNO and the selected tree node.
            addItem.TEI_ISHIKI_KAKE_RT_KEISU = null;

            // ロジック追加
            addItem.PropertyChanged += mstIshikiSeigyo_PropertyChanged;

            // Unlike AddRowMasterSpread, this path both records an undo snapshot and marks the
            // master as changed.
            base.updateMasterFlg = true;
        }
        #endregion
    }

}
