/*
 * Edits the rows of a grid-bound master list, checks them for duplicates and blank key fields,
 * builds the web-service update payload, supports undo and redo, and exports the list to Excel.
 * mstKamokuKensakuEdit is the shared working collection: grid row adds, undo, redo and the payload
 * builders all read or replace it. The tree selection (masterTree) supplies SHUMOKU_CD and
 * KAMOKU_CD for new rows and for the update key. Undo and redo swap in a whole new collection, so
 * each swap must reattach the per-row PropertyChanged handler and rebind masterSpread.ItemsSource.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using GrapeCity.Windows.SpreadGrid;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_CLIENT.Resource;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using Newtonsoft.Json;
    using Properties;
    using System.ComponentModel;

    /// <summary>
    /// K0E0_002_KamokuKensakuMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_002_KamokuKensakuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region 宣言
        /// <summary>
        /// Loaded master rows; read-only here, used as the second source for SEDAI_NO and as the
        /// sole source for the Excel export.
        /// </summary>
        public IEnumerable<UdtMstKamokuKensaku> mstKamokuKensakuList { get; set; }
        /// <summary>
        /// Working copy shown in masterSpread; replaced wholesale by undo and redo, so code must
        /// not keep references to an old instance.
        /// </summary>
        public ObservableCollection<UdtMstKamokuKensaku> mstKamokuKensakuEdit { get; set; }
        #endregion

        /// <summary>
        /// サーバ上からマスタ情報を取得し、スプレッドに表示させます
        /// </summary>
        public override void SearchMasterData()
        {
            // Delegates entirely to searchSpread with the grid that holds the master rows.
            this.searchSpread(this.masterSpread);
        }

        /// <summary>
        /// 科目内コードが不正である場合の処理
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private UdtMstKamokuKensaku primaryCheck(IEnumerable<UdtMstKamokuKensaku> list)
        {
            // Groups rows by SHUMOKU_CD, KAMOKU_CD and KENSAKU_KAMOKU_NM together and counts each
            // group, using anonymous-type equality: case-sensitive, and null values group
            // together. Example: two rows with ("01","02","A") form a group of 2.
            var Collection = from item in
                                (from aa in list
                                 group aa by new { SHUMOKU = aa.SHUMOKU_CD, KAMOKU = aa.KAMOKU_CD, NM = aa.KENSAKU_KAMOKU_NM }).Select(item => new
                                 {
                                     Key = item.Key,
                                     Num = item.Count(),
                                 })
                            select item;
            foreach (var data in Collection)
            {
                // The first group with more than one row wins, so at most one duplicate is
                // reported per call. The returned object carries only the three key fields.
                if (data.Num > 1)
                {
                    return new UdtMstKamokuKensaku()
                    {
                        SHUMOKU_CD = data.Key.SHUMOKU
                    ,
                        KAMOKU_CD = data.Key.KAMOKU
                    ,
                        KENSAKU_KAMOKU_NM = data.Key.NM
                    };
                }
            }

            // Null means no duplicate key was found, including when the list is empty.
            return null;
        }

        /// <summary>
        /// 細目内コードが不正である場合の処理
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private UdtMstKamokuKensaku primaryCheckSaimoku(IEnumerable<UdtMstKamokuKensaku> list)
        {
            // Same duplicate check as primaryCheck, but SAIMOKU_CD and KENSAKU_SAIMOKU_NM are part
            // of the key. ("01","02","03","A") and ("01","02","04","A") therefore do not collide.
            var Collection = from item in
                                (from aa in list
                                 group aa by new { SHUMOKU = aa.SHUMOKU_CD, KAMOKU = aa.KAMOKU_CD, SAIMOKU = aa.SAIMOKU_CD, NM = aa.KENSAKU_SAIMOKU_NM }).Select(item => new
                                 {
                                     Key = item.Key,
                                     Num = item.Count(),
                                 })
                            select item;
            foreach (var data in Collection)
            {
                if (data.Num > 1)
                {
                    return new UdtMstKamokuKensaku()
                    {
                        SHUMOKU_CD = data.Key.SHUMOKU
                    ,
                        KAMOKU_CD = data.Key.KAMOKU
                    ,
                        SAIMOKU_CD = data.Key.SAIMOKU
                    ,
                        KENSAKU_SAIMOKU_NM = data.Key.NM
                    };
                }
            }

            // Null when every four-part key is unique or the list is empty.
            return null;
        }

        /// <summary>
        /// 科目KEY内検索科目名が空白のデータが無いかどうかのを調べる
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // Counts rows where the name, SHUMOKU_CD or KAMOKU_CD is null or empty. A result of 0
            // means every row passes; an empty working collection also gives 0.
            return mstKamokuKensakuEdit.Where(mstData => string.IsNullOrEmpty(mstData.KENSAKU_KAMOKU_NM) || string.IsNullOrEmpty(mstData.SHUMOKU_CD) || string.IsNullOrEmpty(mstData.KAMOKU_CD)).Count();
        }

        /// <summary>
        /// 細目KEY内検索科目名が空白のデータが無いかどうかのを調べる
        /// </summary>
        /// <returns></returns>
        private int checkKeySaimoku()
        {
            // Same count as checkKeyKomoku, but SAIMOKU_CD and KENSAKU_SAIMOKU_NM must also be
            // filled.
            return mstKamokuKensakuEdit.Where(mstData => string.IsNullOrEmpty(mstData.KENSAKU_SAIMOKU_NM) || string.IsNullOrEmpty(mstData.SHUMOKU_CD) || string.IsNullOrEmpty(mstData.KAMOKU_CD) || string.IsNullOrEmpty(mstData.SAIMOKU_CD)).Count();
        }

        /// <summary>
        /// 書き込みメソッドの引数となる構造体を作成する
        /// </summary>
        /// <returns></returns>
        private WsMstMainteKamokuKensaku makingUpdateData()
        {
            // SEDAI_NO comes from the first edited row, otherwise from the first loaded row. The
            // selected sedaiList value is used only when both collections are empty. Example: edit
            // is empty and the list's first row has 5, so 5 is sent.
            WsMstMainteKamokuKensaku wsData = new WsMstMainteKamokuKensaku();

            //世代現在
            wsData.SEDAI_NO = mstKamokuKensakuEdit.Concat(mstKamokuKensakuList).Select(d => d.SEDAI_NO).DefaultIfEmpty((int)this.sedaiList.SelectedValue).First();

            // The payload holds the working collection itself, so rows of every UPDATE_CD are
            // sent, not only changed ones.
            wsData.KamokuKensakuPrm = mstKamokuKensakuEdit;

            UdtShumokuKamokuSaimokuPrm key = new UdtShumokuKamokuSaimokuPrm();

            //左ツリービューの修正前の値が取れたら
            if (SelectedTreeObj != null)
            {
                // When SelectedTreeObj is set, the key comes from its OldValue, the tree node
                // selected before the change, rather than from the node now selected.
                VmTree<UdtShumokuKamokuSaimokuTree> vmOld = (VmTree<UdtShumokuKamokuSaimokuTree>)SelectedTreeObj.OldValue;
                key.SHUMOKU_CD = vmOld.Tree.SHUMOKU_CD;
                key.KAMOKU_CD = vmOld.Tree.KAMOKU_CD;
            }
            else
            {
                // Without SelectedTreeObj, the key uses the node currently selected in masterTree.
                key.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                key.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
            }

            // The server parameter is a list, but exactly one key is ever placed in it.
            IEnumerable<UdtShumokuKamokuSaimokuPrm> wsKey = new List<UdtShumokuKamokuSaimokuPrm>()
            {
                key
            };

            wsData.ShumokuKamokuSaimokuPrm = wsKey;

            return wsData;
        }

        /// <summary>
        /// 書き込みメソッドの引数となる構造体を作成する
        /// </summary>
        /// <returns></returns>
        private WsMstMainteKamokuKensaku makingUpdateDataSaimoku()
        {
            // Builds the same payload as makingUpdateData, including the same SEDAI_NO fallback
            // order.
            WsMstMainteKamokuKensaku wsData = new WsMstMainteKamokuKensaku();

            //世代現在
            wsData.SEDAI_NO = mstKamokuKensakuEdit.Concat(mstKamokuKensakuList).Select(d => d.SEDAI_NO).DefaultIfEmpty((int)this.sedaiList.SelectedValue).First();

            wsData.KamokuKensakuPrm = mstKamokuKensakuEdit;

            UdtShumokuKamokuSaimokuPrm key = new UdtShumokuKamokuSaimokuPrm();

            // Unlike makingUpdateData, there is no OldValue branch: the key always comes from the
            // currently selected tree node.
            key.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
            key.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;

            IEnumerable<UdtShumokuKamokuSaimokuPrm> wsKey = new List<UdtShumokuKamokuSaimokuPrm>()
            {
                key
            };

            wsData.ShumokuKamokuSaimokuPrm = wsKey;

            return wsData;
        }

        /// <summary>
        /// 行を追加します
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so the loop can tell it apart from later ranges
            // when choosing which row to select.
            CellRange cellCollection = this.masterSpread.SelectedRanges[0];

            foreach (CellRange cellRange in this.masterSpread.SelectedRanges)
            {
                // When the cursor is on the grid's new-row slot, RowCount blank rows are appended
                // to the end and the method returns at once, so any further ranges are ignored.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    for (int i = 0; i < cellRange.RowCount; i++)
                    {
                        UdtMstKamokuKensaku mstKamokuKensaku = new UdtMstKamokuKensaku();
                        // "I" is the same marker masterSpread_InitializingNewItem gives to rows
                        // added directly in the grid.
                        mstKamokuKensaku.UPDATE_CD = "I";
                        mstKamokuKensaku.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                        // Codes are copied from the tree node only when they are non-null;
                        // otherwise the new row keeps its default values.
                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                        {
                            mstKamokuKensaku.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                        }

                        if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                        {
                            mstKamokuKensaku.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                        }

                        // Without this handler, edits to the new row would not reach
                        // mstKamokuKensaku_PropertyChanged.
                        mstKamokuKensaku.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstKamokuKensaku_PropertyChanged);
                        this.mstKamokuKensakuEdit.Add(mstKamokuKensaku);
                    }

                    return;
                }

                // The first range adds its own row header (column -1) to the selection; every
                // later range adds the row one below its start row.
                if (cellRange == cellCollection)
                {
                    this.masterSpread.Select(new CellRange(cellRange.Row, -1, 1, 1), SelectionType.Add);
                }
                else
                {
                    this.masterSpread.Select(new CellRange(cellRange.Row + 1, -1, 1, 1), SelectionType.Add);
                }

                // The insert position is the grid's SelectedItem located in the working collection
                // after the selection change above.
                int index = this.mstKamokuKensakuEdit.IndexOf((UdtMstKamokuKensaku)this.masterSpread.SelectedItem);

                for (int i = 0; i < cellRange.RowCount; i++)
                {
                    UdtMstKamokuKensaku mstKamokuKensaku = new UdtMstKamokuKensaku();
                    mstKamokuKensaku.UPDATE_CD = "I";
                    mstKamokuKensaku.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                    if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
                    {
                        mstKamokuKensaku.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
                    }

                    if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
                    {
                        mstKamokuKensaku.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
                    }

                    mstKamokuKensaku.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstKamokuKensaku_PropertyChanged);
                    // Every insert uses the same index, so the new rows stack above the selected
                    // row. Example: index 5 and RowCount 3 put the new rows at 5 to 7 and shift
                    // the old row to 8.
                    this.mstKamokuKensakuEdit.Insert(index, mstKamokuKensaku);
                }
            }
        }

        /// <summary>
        /// 繰り返し「元に戻す」操作が必要になるので、前の値を取得し、更新する
        /// </summary>
        public override void UndoMasterData()
        {
            // Does nothing when there is no undo history.
            if (this.UndoList.Count > 0)
            {
                //やり直し用のリストを作成
                this.MyRedoPush<ObservableCollection<UdtMstKamokuKensaku>>(this.mstKamokuKensakuEdit);

                //一個前の状態のマスター情報を持ってくる
                this.mstKamokuKensakuEdit = (ObservableCollection<UdtMstKamokuKensaku>)MyUndoPop();

                //新たにインスタンスを生見したのでイベント合成
                foreach (var mstChangeEdit in this.mstKamokuKensakuEdit)
                {
                    // Handlers are attached to every row of the restored collection so its edits
                    // raise mstKamokuKensaku_PropertyChanged.
                    mstChangeEdit.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstKamokuKensaku_PropertyChanged);
                }

                #region スプレッドの再描画
                //スプレッドシートの表示位置を保存
                CellPosition cell = this.masterSpread.ActiveCellPosition;

                //新しくマスター情報のスプレッドへ取得
                this.masterSpread.ItemsSource = this.mstKamokuKensakuEdit;

                //スプレッドの表示位置を元に戻す
                if (this.masterSpread.RowCount > cell.Row)
                {
                    // The cursor stays put only if its row still exists. Example: the active row
                    // is 10 but the restored data has 8 rows, so it falls back to (0,0).
                    this.masterSpread.ActiveCellPosition = cell;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                #endregion

                //戻す動作が終了し、ボタン使用不可
                if (this.UndoList.Count == 0)
                {
                    // Both undo controls are disabled together once the history is empty.
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;

                    if (!this.undoFlg)
                    {
                        // After the last undo, updateMasterFlg is cleared unless undoFlg is set.
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// 繰り返し「やり直し」操作が必要になるので、後の値を取得し、更新する
        /// </summary>
        public override void RedoMasterData()
        {
            // The current state is pushed to the undo history before the redo state is popped, so
            // the change can be undone again.
            if (this.RedoList.Count > 0)
            {
                //「戻る」用のリストを作成
                this.MakingUndoList();

                //一個次の状態の値を持ってくる
                this.mstKamokuKensakuEdit = (ObservableCollection<UdtMstKamokuKensaku>)this.MyRedoPop();

                //新規でインスタンスを作ったのでイベント合成
                foreach (var mstChangeEdit in this.mstKamokuKensakuEdit)
                {
                    // Same handler reattachment as in UndoMasterData, for the collection taken
                    // from the redo history.
                    mstChangeEdit.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstKamokuKensaku_PropertyChanged);
                }

                #region スプレッドの再描画
                //スプレッドシートの表示位置を保存
                CellPosition cell = this.masterSpread.ActiveCellPosition;

                //新しくマスター情報のスプレッドへ取得
                this.masterSpread.ItemsSource = this.mstKamokuKensakuEdit;

                //スプレッドの表示位置を元に戻す
                if (this.masterSpread.RowCount > cell.Row)
                {
                    // Keeps the cursor if its row still exists, otherwise resets it to (0,0), as
                    // in UndoMasterData.
                    this.masterSpread.ActiveCellPosition = cell;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                #endregion

                if (this.RedoList.Count == 0)
                {
                    // Both redo controls are disabled together once the redo history is empty.
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                // Unlike undo, redo always marks the master as changed.
                this.updateMasterFlg = true;
            } 
        }

        /// <summary>
        /// Excelにデータを書き込む
        /// </summary>
        /// <returns></returns>
        public override bool ExportMasterDataMain()
        {
            // Prepares the template directory before the workbook is created at
            // excelForPrint.FullName.
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KAMOKU_KENSAKU);
            excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.ver2007);

            //excelCreatorに値を書き込む
            int i = 0;
            excelCreator.SheetName = MstFiles.SHEET_MST_KAMOKU_KENSAKU;

            //列ヘッダ名を書き込む
            excelCreator.Pos(0, i).Str = MstDisplay.TXT_NO;
            // Pos takes (column, row); row 0 holds the headers for twelve columns, 0 to 11.
            excelCreator.Pos(1, i).Str = MstDisplay.TXT_SHUMOKU_CD;
            excelCreator.Pos(2, i).Str = MstDisplay.TXT_KAMOKU_CD;
            excelCreator.Pos(3, i).Str = MstDisplay.TXT_SAIMOKU_CD;
            excelCreator.Pos(4, i).Str = MstDisplay.TXT_KENSAKU_KAMOKU_NM;
            excelCreator.Pos(5, i).Str = MstDisplay.TXT_KENSAKU_SAIMOKU_NM;
            excelCreator.Pos(6, i).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(7, i).Str = MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(8, i).Str = MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(9, i).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(10, i).Str = MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(11, i).Str = MstDisplay.TXT_UPDATE_PG;

            // Data starts at row 1, directly under the headers.
            i++;

            //列に値を書き込む
            foreach (var mst in mstKamokuKensakuList)
            {
                // The No column repeats the row index, so the first data row shows 1.
                excelCreator.Pos(0, i).Value = i;
                excelCreator.Pos(1, i).Str = mst.SHUMOKU_CD;
                excelCreator.Pos(2, i).Str = mst.KAMOKU_CD;
                excelCreator.Pos(3, i).Str = mst.SAIMOKU_CD;
                excelCreator.Pos(4, i).Str = mst.KENSAKU_KAMOKU_NM;
                excelCreator.Pos(5, i).Str = mst.KENSAKU_SAIMOKU_NM;
                excelCreator.Pos(6, i).Str = mst.CREATE_LOGIN_ID;
                // Dates are written as text using ToString under the current culture, not as Excel
                // date values.
                excelCreator.Pos(7, i).Value = mst.CREATE_DT.ToString();
                excelCreator.Pos(8, i).Str = mst.CREATE_PG;
                excelCreator.Pos(9, i).Str = mst.UPDATE_LOGIN_ID;
                excelCreator.Pos(10, i).Value = mst.UPDATE_DT.ToString();
                excelCreator.Pos(11, i).Str = mst.UPDATE_PG;

                i++;
            }

            // Exports mstKamokuKensakuList only, so unsaved rows in the working collection are not
            // included. Returns true in every case.
            return true;
        }

        /// <summary>
        /// マスタ情報を画面から追加した際のイベントを登録
        /// </summary>
        /// <param name="sender">マスタ情報スプレッド</param>
        /// <param name="e">マスタ情報</param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The undo snapshot is taken before the new grid row is filled in, so undo removes the
            // whole new row.
            this.MakingUndoList();

            // The grid supplies the new item, so this handler only fills it in.
            UdtMstKamokuKensaku mstKamokuKensaku = (UdtMstKamokuKensaku)e.NewItem;
            mstKamokuKensaku.UPDATE_CD = "I";
            mstKamokuKensaku.SEDAI_NO = (int)this.sedaiList.SelectedValue;

            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
            {
                mstKamokuKensaku.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
            }

            if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
            {
                mstKamokuKensaku.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
            }

            // The name is set to an empty string, not left null; checkKeyKomoku still counts it as
            // blank.
            mstKamokuKensaku.KENSAKU_KAMOKU_NM = string.Empty;
            mstKamokuKensaku.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mstKamokuKensaku_PropertyChanged);

            // Marks the master as changed as soon as a row is started in the grid.
            this.updateMasterFlg = true;
        }
    }
}
