/*
 * Supports the character recognition master maintenance screen: it searches, checks for duplicate
 * keys, adds and inserts rows, undoes and redoes edits, and exports the master to a workbook. Row
 * edits go through the bound collection mstMojiNinshikiListEdit. Each new row is stamped with the
 * value selected in sedaiList and the update code "I", and is hooked to
 * mojiNinshikiMaster_PropertyChanged. Undo and redo replace that whole collection with a snapshot
 * that MakingUndoList pushed earlier, then rebind the grid and restore the cursor. The export
 * writes the loaded master and the mstMojiBuzaiList reference data to two sheets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;
using Microsoft.VisualBasic;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for _016MojiNinshikiMasterMaintenance.xaml
    /// </summary>
    public partial class K0A0_016_MojiNinshikiMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        #region 物材記号品名マスタ検索処理

        /// <summary>
        /// 物材記号品名マスタ検索
        /// </summary>
        public override void SearchMasterData()
        {
            // The whole search is handed to searchSpread, with the grid that shows the master rows
            // passed in.
            searchSpread(masterSpread);
        }
        #endregion
        
        #region 登録前チェック

        /// <summary>
        /// 文字認識マスタ用主キー重複ユーザーチェック
        /// </summary>
        /// <param name="list">チェック対象データリスト</param>
        private UdtMstMojiNinshiki primaryCheck(IEnumerable<UdtMstMojiNinshiki> list)
        {
            //一覧内の各優先順位No重複数をグループ化して取得
            var groupCounts = list.GroupBy(x => new { MEISYO = x.MEISHO_CD.Trim(), TEKIYO = x.TEKIYO_CD.Trim(), YUSEN = x.YUSEN_NO })
                .Select(items => new
                {
                    Key = items.Key,
                    Num = items.Count()
                });

            //一覧内の各優先順位No重複数分ループ
            foreach (var item in groupCounts)
            {
                //該当優先順位No重複数だけの場合のみ
                if (item.Num > 1)
                {
                    //重複エラー表示
                    return new UdtMstMojiNinshiki
                    {
                        MEISHO_CD = item.Key.MEISYO,
                        TEKIYO_CD = item.Key.TEKIYO,
                        YUSEN_NO = item.Key.YUSEN
                    };
                }
            }

            //重複なし
            return null;
        }
        #endregion
        
        #region Spreadのイベント

        /// <summary>
        /// 文字認識マスタ行追加時の処理
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            //Undo用リストの作成
            MakingUndoList();

            //追加されたレコードを取得
            UdtMstMojiNinshiki addNewRecord = (UdtMstMojiNinshiki)e.NewItem;

            //モデル初期化
            addNewRecord.MOJI_TOROKU_KAISHA_NO = ((int)sedaiList.SelectedValue); // セレクトボックスからの選択値
            // The update code "I" marks the row as an insert. MEISHO_CD starts as an empty string
            // rather than null, so primaryCheck can call Trim on it without a null reference.
            addNewRecord.UPDATE_CD = "I";                                        // 更新コード(追加)
            addNewRecord.MEISHO_CD = string.Empty;                               // 名称CD
            addNewRecord.TEI_NM = string.Empty;                                  // テキ品名
            addNewRecord.TEI_TEKIYO_NM = string.Empty;                           // 規格
            addNewRecord.YUSEN_NO = 0;                                           // 優先順位No
        
            //行追加時のイベント処理を追加
            addNewRecord.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

            //スプレッド編集後フラグ更新
            updateMasterFlg = true;
        }

        #region 行追加
        /// <summary>
        /// 文字認識マスタ行追加時の処理
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so the loop below can tell it apart from later
            // ranges when it picks the insertion row.
            CellRange firstCellRange = masterSpread.SelectedRanges[0];
            int selectIndex;

            // Each selected range adds as many blank rows as it spans. Three selected rows give
            // three new rows.
            foreach (CellRange cr in masterSpread.SelectedRanges)
            {
                //最終行(新規入力)に行を追加する場合(削除再追加)
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {

                    // The active row is the grid's new-item row, so the rows are appended to the
                    // end of the list. No position is needed here.
                    for (selectIndex = 0; selectIndex < cr.RowCount; selectIndex++)
                    {
                        //スプレッド・リストに1行追加
                        UdtMstMojiNinshiki newRow = new UdtMstMojiNinshiki();
                        newRow.MOJI_TOROKU_KAISHA_NO = ((int)sedaiList.SelectedValue); // セレクトボックスからの選択値
                        newRow.UPDATE_CD = "I";                                        // 更新コード(追加)
                        newRow.MEISHO_CD = string.Empty;                               // 名称CD
                        newRow.TEI_NM = string.Empty;                                  // テキ品名
                        newRow.TEI_TEKIYO_NM = string.Empty;                           // 規格
                        newRow.YUSEN_NO = 0;                                           // 優先順位No

                        //行追加時のイベント処理を追加
                        newRow.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);
                        
                        mstMojiNinshikiListEdit.Add(newRow);
                    }
                    // Returning here means only the first range's row count is used when the
                    // cursor sits on the new-item row. Any other selected ranges are ignored.
                    return;
                }
                //最終行(新規入力)以外の場合(常時追加)
                else
                {
                    //マルチセル選択が1番目の場合
                    if (cr == firstCellRange)
                    {
                        // The first range adds its own starting row to the selection. Later ranges
                        // use the row below their start instead.
                        this.masterSpread.Select(new CellRange(cr.Row, -1, 1, 1), SelectionType.Add);
                    }
                    else
                    {
                        // Later ranges select cr.Row + 1, one row below where the range starts.
                        this.masterSpread.Select(new CellRange(cr.Row + 1, -1, 1, 1), SelectionType.Add);
                    }
                    // The insertion point is the list position of the selected item, not the grid
                    // row number. Insert at that index pushes the selected record down, so the
                    // blank rows appear above it.
                    int rowIndex = mstMojiNinshikiListEdit.IndexOf((UdtMstMojiNinshiki)masterSpread.SelectedItem);

                    // Every blank row of this range is inserted at the same rowIndex, so each one
                    // lands above the one before. With rowIndex 4 and RowCount 2, blanks end up at
                    // 4 and 5 and the old row moves to 6.
                    for (selectIndex = 0; selectIndex < cr.RowCount; selectIndex++)
                    {
                        //スプレッド・リストに1行追加
                        UdtMstMojiNinshiki newRow = new UdtMstMojiNinshiki();
                        newRow.MOJI_TOROKU_KAISHA_NO = ((int)sedaiList.SelectedValue); // セレクトボックスからの選択値
                        newRow.UPDATE_CD = "I";                                        // 更新コード(追加)
                        newRow.MEISHO_CD = string.Empty;                               // 名称CD
                        newRow.TEI_NM = string.Empty;                                  // テキ品名
                        newRow.TEI_TEKIYO_NM = string.Empty;                           // 規格
                        newRow.YUSEN_NO = 0;                                           // 優先順位No

                        //行追加時のイベント処理を追加
                        newRow.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

                        //追加場所の指定に「rowIndex」を使用
                        mstMojiNinshikiListEdit.Insert(rowIndex, newRow);

                    }
                }
            }
        }
        #endregion

        #region 行挿入・複数行コピー

        /// <summary>
        /// 文字認識マスタ行挿入・複数行コピー
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the copied cell ranges. While it is null, pasting does nothing and the
            // edit flag stays as it was.
            if (range != null)
            {
                //スプレッドのアクティブセルの位置を取得
                CellPosition cp = masterSpread.ActiveCellPosition;

                //コピーしている行数を取得
                int selectRow = 0;
                // The copied row count is the sum over all copied ranges. Ranges of 2 and 3 rows
                // give selectRow = 5.
                foreach (CellRange cr in range)
                {
                    // Only the row count is taken from the copied ranges. The rows inserted below
                    // are blank and carry none of the copied values.
                    selectRow = selectRow + cr.RowCount;
                }

                //最終行(新規入力)に行を追加する場合(削除再追加は考えられない)
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // The cursor is on the new-item row, so selectRow blank rows are appended at
                    // the end of the list.
                    for (int selectIndex = 1; selectIndex <= selectRow; selectIndex++)
                    {
                        // rowIndex is looked up here as well, but Add below appends and never uses
                        // it.
                        int rowIndex = mstMojiNinshikiListEdit.IndexOf((UdtMstMojiNinshiki)masterSpread.SelectedItem);
                        //スプレッド・リストに1行追加
                        UdtMstMojiNinshiki newRow = new UdtMstMojiNinshiki();
                        newRow.MOJI_TOROKU_KAISHA_NO = ((int)sedaiList.SelectedValue); // セレクトボックスからの選択値
                        newRow.UPDATE_CD = "I";                                        // 更新コード(追加)
                        newRow.MEISHO_CD = string.Empty;                               // 名称CD
                        newRow.TEI_NM = string.Empty;                                  // テキ品名
                        newRow.TEI_TEKIYO_NM = string.Empty;                           // 規格
                        newRow.YUSEN_NO = 0;                                           // 優先順位No

                        //行追加時のイベント処理を追加
                        newRow.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

                        // Appending keeps the existing rows in their order. The new blanks always
                        // follow the last record.
                        mstMojiNinshikiListEdit.Add(newRow);
                    }
                }
                else
                {
                    // Inserts selectRow blank rows at the selected item's position. The position
                    // is looked up again on every pass through the loop.
                    for (int selectIndex = 1; selectIndex <= selectRow; selectIndex++)
                    {
                        //追加場所の指定に「rowIndex」を使用
                        int rowIndex = mstMojiNinshikiListEdit.IndexOf((UdtMstMojiNinshiki)masterSpread.SelectedItem);
                        // Each blank row gets the same defaults as a row added through the grid,
                        // including the update code "I".
                        UdtMstMojiNinshiki newRow = new UdtMstMojiNinshiki();

                        newRow.MOJI_TOROKU_KAISHA_NO = ((int)sedaiList.SelectedValue); // セレクトボックスからの選択値
                        newRow.UPDATE_CD = "I";                                        // 更新コード(追加)
                        newRow.MEISHO_CD = string.Empty;                               // 名称CD
                        newRow.TEI_NM = string.Empty;                                  // テキ品名
                        newRow.TEI_TEKIYO_NM = string.Empty;                           // 規格
                        newRow.YUSEN_NO = 0;                                           // 優先順位No

                        //行追加時のイベント処理を追加
                        newRow.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

                        //選択している行に挿入
                        mstMojiNinshikiListEdit.Insert(rowIndex, newRow);
                    }

                }

                //アクティブセルの位置を再配置する
                masterSpread.ActiveCellPosition = cp;


                //スプレッド編集後フラグ更新
                updateMasterFlg = true;
            }
        }
        #endregion

        #region Undo

        /// <summary>
        /// Undo
        /// </summary>
        public override void UndoMasterData()
        {
            // 1つでも変更があり創が空ではない場合実施
            if (UndoList.Count > 0)
            {
                //RedoListに現在動いているReferenceTypeのメモリを保存
                MyRedoPush<ObservableCollection<UdtMstMojiNinshiki>>(this.mstMojiNinshikiListEdit);

                //UndoListから取得したReferenceTypeのメモリをすり替えて現在使っているReferenceTypeのメモリーと交換
                this.mstMojiNinshikiListEdit = (ObservableCollection<UdtMstMojiNinshiki>)MyUndoPop();

                // The restored collection is walked so that edits to its rows again reach
                // mojiNinshikiMaster_PropertyChanged after the swap.
                foreach (UdtMstMojiNinshiki row in this.mstMojiNinshikiListEdit)
                {
                    row.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mojiNinshikiMaster_PropertyChanged);
                }

                // The active cell is saved before ItemsSource is replaced, so the cursor can be
                // put back on the rebuilt rows.
                CellPosition cp = this.masterSpread.ActiveCellPosition;

                //取得したメモリをスプレッドのItemsSourceに代入してDataBindを再度張りなおす
                this.masterSpread.ItemsSource = this.mstMojiNinshikiListEdit;

                // The old position is kept only if that row still exists in the restored list. If
                // the list now has 3 rows and cp.Row is 5, the cursor goes to the top-left cell
                // (0, 0).
                if (this.masterSpread.RowCount > cp.Row)
                {
                    this.masterSpread.ActiveCellPosition = cp;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                //ボタン活性制御
                if (UndoList.Count == 0)
                {
                    // The undo stack is empty, so both undo buttons are turned off.
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    // Unless undoFlg is set, undoing back to the oldest snapshot clears
                    // updateMasterFlg and treats the data as unedited again.
                    if (!this.undoFlg)
                    {
                        // Clearing the flag here is the only place in these methods where it goes
                        // back to false.
                        this.updateMasterFlg = false;
                    }
                }
            }

        }

        #endregion
        #region Redo

        /// <summary>
        /// Redo
        /// </summary>
        public override void RedoMasterData()
        {
            // Redo runs only while a snapshot is waiting on the redo stack. Otherwise the call
            // does nothing.
            if (RedoList.Count > 0)
            {
                //RedoListから取得したReferenceTypeのメモリをすり替えて現在使っているReferenceTypeのメモリーと交換
                this.MakingUndoList();
                // MakingUndoList on the line above has already pushed the current collection onto
                // UndoList. That is why this redo step can itself be undone.
                this.mstMojiNinshikiListEdit = (ObservableCollection<UdtMstMojiNinshiki>)MyRedoPop();


                // Handlers are attached again to the rows of the collection just taken from the
                // redo stack, for the same reason as in UndoMasterData.
                foreach (UdtMstMojiNinshiki row in this.mstMojiNinshikiListEdit)
                {
                    row.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.mojiNinshikiMaster_PropertyChanged);
                }

                // The cursor is saved before rebinding and put back below only if its row still
                // exists.
                CellPosition cp = this.masterSpread.ActiveCellPosition;

                //取得したメモリをスプレッドのItemsSourceに代入してDataBindを再度張りなおす
                this.masterSpread.ItemsSource = this.mstMojiNinshikiListEdit;

                // Same row-count guard as in UndoMasterData: if the cursor's row is gone after the
                // swap, it falls back to (0, 0).
                if (this.masterSpread.RowCount > cp.Row)
                {
                    this.masterSpread.ActiveCellPosition = cp;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // The redo buttons are turned off once the redo stack is empty. The undo buttons
                // are not changed here.
                if (RedoList.Count == 0)
                {
                    // quickRedo and redo are switched off together so that both stay in step.
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }

                //スプレッド編集後フラグ更新
                updateMasterFlg = true;
            }
        }

        #endregion

        #region default処理
        #endregion

        /// <summary>
        /// Undo用リストの作成
        /// </summary>
        protected override void MakingUndoList()
        {
            //UndoListに現在動いているReferenceTypeのメモリを保存
            this.MyUndoPush<ObservableCollection<UdtMstMojiNinshiki>>(this.mstMojiNinshikiListEdit);
        }
        #endregion

        #region 取込

        #endregion

        #region 出力

        /// <summary>
        /// 文字認識マスタを出力します。
        /// </summary>
        /// <returns>出力の結果</returns>
        public override bool ExportMasterDataMain()
        {
            // テンプレートの存在有無チェック
            makingDirectory(K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH, K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_MOJI_NINSHIKI);
            //Bookを作る。
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);
            //1行目
            int currentRow = 0;
            //▼▼▼▼明細フォーム開始▼▼▼▼

            #region 文字認識マスタ
            //Sheet名を文字認識マスタに設定
            excelCreator.SheetName = MstFiles.SHEET_MST_MOJI_NINSHIKI;

            // Row 0 holds the header. Cells are placed by column index, not by statement order, so
            // columns 4, 5, 8 and 9 are filled later in the block. Required columns get
            // TXT_REQUIRED_ITEM appended to their caption.
            excelCreator.Pos(0, currentRow).Str = MstDisplay.TXT_NO;
            excelCreator.Pos(1, currentRow).Str = MstDisplay.TXT_MOJI_TOROKU_KAISHA_NO;
            excelCreator.Pos(2, currentRow).Str = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
            excelCreator.Pos(3, currentRow).Str = MstDisplay.TXT_TEKIYO_CODE + MstDisplay.TXT_REQUIRED_ITEM;
            excelCreator.Pos(6, currentRow).Str = MstDisplay.TXT_NM;
            excelCreator.Pos(7, currentRow).Str = MstDisplay.TXT_KIKAKU;
            excelCreator.Pos(10, currentRow).Str = MstDisplay.TXT_YUSEN_NO + MstDisplay.TXT_REQUIRED_ITEM;
            // The captions for columns 4 and 5 come from CaptionChangeUtility instead of fixed
            // text. The two calls differ only in passing TITLE or STR and in the default caption.
            excelCreator.Pos(4, currentRow).Str = CaptionChangeUtility.CaptionChange((int)GSConstKyoten.KEY_TEI_KAKERITSU_START, (int)GSConstKyoten.TITLE, MstDisplay.TXT_TEI_KAKERITSU_CD);
            excelCreator.Pos(5, currentRow).Str = CaptionChangeUtility.CaptionChange((int)GSConstKyoten.KEY_TEI_KAKERITSU_START, (int)GSConstKyoten.STR, MstDisplay.TXT_TEI_KAKERITSU_NM);

            excelCreator.Pos(11, currentRow).Str = MstDisplay.TXT_OK_WORD_NM;
            excelCreator.Pos(12, currentRow).Str = MstDisplay.TXT_OK_WORD_TEKI_1;
            excelCreator.Pos(13, currentRow).Str = MstDisplay.TXT_OK_WORD_TEKI_2;
            excelCreator.Pos(14, currentRow).Str = MstDisplay.TXT_OK_WORD_TEKI_3;
            excelCreator.Pos(15, currentRow).Str = MstDisplay.TXT_OK_WORD_TEKI_4;
            excelCreator.Pos(16, currentRow).Str = MstDisplay.TXT_OK_WORD_TEKI_5;
            excelCreator.Pos(17, currentRow).Str = MstDisplay.TXT_OK_WORD_TANI;

            excelCreator.Pos(18, currentRow).Str = MstDisplay.TXT_NG_WORD_NM_1;
            excelCreator.Pos(19, currentRow).Str = MstDisplay.TXT_NG_WORD_NM_2;
            excelCreator.Pos(20, currentRow).Str = MstDisplay.TXT_NG_WORD_NM_3;
            excelCreator.Pos(21, currentRow).Str = MstDisplay.TXT_NG_WORD_NM_4;
            excelCreator.Pos(22, currentRow).Str = MstDisplay.TXT_NG_WORD_NM_5;

            excelCreator.Pos(23, currentRow).Str = MstDisplay.TXT_NG_WORD_TEKI_1;
            excelCreator.Pos(24, currentRow).Str = MstDisplay.TXT_NG_WORD_TEKI_2;
            excelCreator.Pos(25, currentRow).Str = MstDisplay.TXT_NG_WORD_TEKI_3;
            excelCreator.Pos(26, currentRow).Str = MstDisplay.TXT_NG_WORD_TEKI_4;
            excelCreator.Pos(27, currentRow).Str = MstDisplay.TXT_NG_WORD_TEKI_5;
            // Column 9 holds the overwrite heading. Its value comes from UWAGAKI_KBN in the data
            // rows.
            excelCreator.Pos(9, currentRow).Str = MstDisplay.TXT_UWAGAKI;


            // Columns 28 to 33 hold the creation and update audit fields.
            excelCreator.Pos(28, currentRow).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(29, currentRow).Str = MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(30, currentRow).Str = MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(31, currentRow).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(32, currentRow).Str = MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(33, currentRow).Str = MstDisplay.TXT_UPDATE_PG;
            excelCreator.Pos(8, currentRow).Str = MstDisplay.TXT_TANI;
            //次の行へ
            currentRow++;

            // The sheet is filled from mstMojiNinshikiList, not from mstMojiNinshikiListEdit,
            // which undo and redo bind to the grid.
            foreach (var row in this.mstMojiNinshikiList)
            {
                // Column 0 gets currentRow as a serial number. The header takes row 0, so the
                // first record is numbered 1 and the tenth is numbered 10.
                excelCreator.Pos(0, currentRow).Value = currentRow;
                // Numeric fields such as MOJI_TOROKU_KAISHA_NO, YUSEN_NO and UWAGAKI_KBN are
                // written through Value. Text fields go through Str.
                excelCreator.Pos(1, currentRow).Value = row.MOJI_TOROKU_KAISHA_NO;
                excelCreator.Pos(2, currentRow).Str = row.MEISHO_CD;
                excelCreator.Pos(3, currentRow).Str = row.TEKIYO_CD;
                excelCreator.Pos(6, currentRow).Str = row.TEI_NM;
                excelCreator.Pos(7, currentRow).Str = row.TEI_TEKIYO_NM;
                excelCreator.Pos(10, currentRow).Value = row.YUSEN_NO;
                excelCreator.Pos(4, currentRow).Str = row.TEI_KAKERITSU_CD;
                excelCreator.Pos(5, currentRow).Str = row.TEI_KAKERITSU_NM;
                // The OK word columns use OK_1_MEISAI_NM for the name and OK_1 to OK_5 TEKIYO_NM
                // for columns 12 to 16.
                excelCreator.Pos(11, currentRow).Str = row.OK_1_MEISAI_NM;
                excelCreator.Pos(12, currentRow).Str = row.OK_1_TEKIYO_NM;
                excelCreator.Pos(13, currentRow).Str = row.OK_2_TEKIYO_NM;
                excelCreator.Pos(14, currentRow).Str = row.OK_3_TEKIYO_NM;
                excelCreator.Pos(15, currentRow).Str = row.OK_4_TEKIYO_NM;
                excelCreator.Pos(16, currentRow).Str = row.OK_5_TEKIYO_NM;
                excelCreator.Pos(17, currentRow).Str = row.OK_1_TANI_NM;
                // The five NG names fill columns 18 to 22 and the five NG TEKIYO values fill
                // columns 23 to 27, matching the header order.
                excelCreator.Pos(18, currentRow).Str = row.NG_1_MEISAI_NM;
                excelCreator.Pos(19, currentRow).Str = row.NG_2_MEISAI_NM;
                excelCreator.Pos(20, currentRow).Str = row.NG_3_MEISAI_NM;
                excelCreator.Pos(21, currentRow).Str = row.NG_4_MEISAI_NM;
                excelCreator.Pos(22, currentRow).Str = row.NG_5_MEISAI_NM;
                excelCreator.Pos(23, currentRow).Str = row.NG_1_TEKIYO_NM;
                excelCreator.Pos(24, currentRow).Str = row.NG_2_TEKIYO_NM;
                excelCreator.Pos(25, currentRow).Str = row.NG_3_TEKIYO_NM;
                excelCreator.Pos(26, currentRow).Str = row.NG_4_TEKIYO_NM;
                excelCreator.Pos(27, currentRow).Str = row.NG_5_TEKIYO_NM;
                excelCreator.Pos(9, currentRow).Value = row.UWAGAKI_KBN;
                excelCreator.Pos(28, currentRow).Str = row.CREATE_LOGIN_ID;
                // The create and update times are turned into text with ToString before they are
                // written, so they are stored as text.
                excelCreator.Pos(29, currentRow).Value = row.CREATE_DT.ToString();
                excelCreator.Pos(30, currentRow).Str = row.CREATE_PG;
                excelCreator.Pos(31, currentRow).Str = row.UPDATE_LOGIN_ID;
                excelCreator.Pos(32, currentRow).Value = row.UPDATE_DT.ToString();
                excelCreator.Pos(33, currentRow).Str = row.UPDATE_PG;
                excelCreator.Pos(8, currentRow).Str = row.TANI_NM;

                //次の行へ
                currentRow++;
            }
            #endregion

            #region 物材記号品名マスタ

            // The row counter starts again at 0 because the next block writes a separate sheet
            // with its own header.
            currentRow = 0;
            //Sheet名を物材記号品名マスタに設定
            excelCreator.SheetNo = 1;
            // CreateBook was asked for 3 sheets. Only the first one and sheet number 1 are filled
            // by this method.
            excelCreator.SheetName = MstFiles.SHEET_MST_BUZAI_REF;

            // The reference sheet has a shorter layout of 8 columns, 0 to 7, with no serial number
            // and no audit columns.
            excelCreator.Pos(0, currentRow).Str = MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(1, currentRow).Str = MstDisplay.TXT_TEKIYO_CODE;
            excelCreator.Pos(2, currentRow).Str = MstDisplay.TXT_NM;
            excelCreator.Pos(3, currentRow).Str = MstDisplay.TXT_KIKAKU;
            excelCreator.Pos(4, currentRow).Str = MstDisplay.TXT_TANI;

            // The same CaptionChangeUtility captions are used as on the first sheet, here in
            // columns 5 and 6.
            excelCreator.Pos(5, currentRow).Str = CaptionChangeUtility.CaptionChange((int)GSConstKyoten.KEY_TEI_KAKERITSU_START, (int)GSConstKyoten.TITLE, MstDisplay.TXT_TEI_KAKERITSU_CD);
            excelCreator.Pos(6, currentRow).Str = CaptionChangeUtility.CaptionChange((int)GSConstKyoten.KEY_TEI_KAKERITSU_START, (int)GSConstKyoten.STR, MstDisplay.TXT_TEI_KAKERITSU_NM);
            excelCreator.Pos(7, currentRow).Str = MstDisplay.TXT_UWAGAKI;

            currentRow++;

            // One line is written per entry of mstMojiBuzaiList, starting at row 1 under the
            // header.
            foreach (var row in this.mstMojiBuzaiList)
            {
                excelCreator.Pos(0, currentRow).Str = row.MEISHO_CD;
                excelCreator.Pos(1, currentRow).Str = row.TEKIYO_CD;
                // The name, specification and unit columns take the OK_1 fields of each reference
                // record.
                excelCreator.Pos(2, currentRow).Str = row.OK_1_MEISAI_NM;
                excelCreator.Pos(3, currentRow).Str = row.OK_1_TEKIYO_NM;
                excelCreator.Pos(4, currentRow).Str = row.OK_1_TANI_NM;

                excelCreator.Pos(5, currentRow).Str = row.TEI_KAKERITSU_CD;
                excelCreator.Pos(6, currentRow).Str = row.TEI_KAKERITSU_NM;
                excelCreator.Pos(7, currentRow).Value = row.UWAGAKI_KBN;

                //次の行へ
                currentRow++;
            }
            #endregion

            // True is returned whenever the end is reached. Failures from the workbook calls come
            // out as exceptions rather than as false.
            return true;
        }

        #endregion


        #region 値のセット用メソッド

        #region null or empty の場合にnullを返します
        /// <summary>
        /// 文字列項目のnull or empty の場合にnullを返します
        /// </summary>
        /// <param name="sVal">比較対象の文字列</param>
        /// <returns>文字列 or null</returns>
        private string checkNullOrEmpty(string sVal)
        {
            // Both null and "" give null, so an empty text field is stored the same way as a
            // missing one.
            if (String.IsNullOrEmpty(sVal))
            {
                // IsNullOrEmpty does not treat whitespace as empty, so a string of spaces is
                // passed through unchanged.
                return null;
            }else
            {
                return sVal;
            }
        }
        #endregion

        #region Stringタイプに修正(Int版)

        /// <summary>
        /// Stringタイプに修正(Int版)
        /// </summary>
        /// <param name="intNum">int数字</param>
        /// <returns>string数字</returns>
        private string convertToString(int? intNum)
        {
            // A null int stays null rather than becoming "". A value of 5 becomes "5".
            return (intNum != null) ? intNum.ToString() : null;
        }
        #endregion

        #region Stringタイプに修正(Long版)

        /// <summary>
        /// Stringタイプに修正(Long版)
        /// </summary>
        /// <param name="longNum">long数字</param>
        /// <returns>string数字 or null</returns>
        private string convertToString(Int64? longNum)
        {
            // Same rule for long values: null stays null, and 1234567890123 becomes
            // "1234567890123".
            return (longNum != null) ? longNum.ToString() : null;
        }
        #endregion

        #endregion

    }
}
