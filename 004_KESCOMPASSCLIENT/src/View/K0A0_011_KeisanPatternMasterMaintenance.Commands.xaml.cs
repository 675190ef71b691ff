/*
 * Edits UdtMstKeisanPattern rows in the masterSpread grid, keeping the rows as loaded apart from
 * the list that edits work on. Rows are marked through UPDATE_CD: added rows get "I", and loaded
 * rows whose KEISAN_PATTERN_NO no longer appears among the edit list's non-inserted rows get "D".
 * Private checks count rows with missing key values and find a repeated pattern number. Extraction
 * helpers gather the changed rows and merge a given set of deleted rows into them. Undo and redo
 * swap the whole edit list with the stacks, re-attach keisanPatternMaster_PropertyChanged to every
 * row, rebind the grid and keep the active cell when its row still exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;


using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 計算パターンマスタメンテナンス
    /// </summary>
    public partial class K0A0_011_KeisanPatternMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        #region フィールド

        /// <summary>
        /// Rows as loaded; deleteMstDataShiborikomi compares them with the edit list to find
        /// removed pattern numbers and writes "D" into these same objects.
        /// </summary>
        private IEnumerable<UdtMstKeisanPattern> mstKeisanPatternList { get; set; }
        /// <summary>
        /// Rows bound to masterSpread; undo and redo replace this whole reference, so code must
        /// read the property afresh instead of holding an earlier collection.
        /// </summary>
        private ObservableCollection<UdtMstKeisanPattern> mstKeisanPatternListEdit { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        ///　検索
        /// </summary>
        public override void SearchMasterData()
        {
            //Spreadにデータソースをセットしてアクティブセルの設定
            searchSpread(masterSpread);
        }

        /// <summary>
        /// データコレクション内の照会キーの重複チェック
        /// </summary>
        /// <param name="checkDataList"></param>
        /// <returns></returns>
        private int? primaryCheck(IEnumerable<UdtMstKeisanPattern> checkDataList)
        {
            // Counts rows per KEISAN_PATTERN_NO; for numbers 1, 2, 2, 3 the groups are 1:1, 2:2
            // and 3:1.
            var groupData = from p in checkDataList
                            group p by p.KEISAN_PATTERN_NO into g
                            select new { Key = g.Key, Num = g.Count() };

            foreach (var g in groupData)
            {
                if (g.Num > 1)
                {
                    // Returns the first repeated number in group order, so with both 2 and 5
                    // repeated only one is reported; reaching the end means no number repeats.
                    return g.Key;
                }
            }
            return null;
        }

        /// <summary>
        ///　キー項目必須チェック
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            return (mstKeisanPatternListEdit.Where(mstData =>
            {
                // A row counts when any of the three key values is null, so 0 means every row is
                // complete; three rows with one lacking UCHI_MEI_KBN give 1, and a row just added
                // by AddRowMasterSpread counts until its keys are filled in.
                return !(mstData.KEISAN_PATTERN_NO != null &&
                           mstData.UCHI_MEI_KBN != null &&
                           mstData.KEKKA_HYOJI_KBN != null);
            }).Count());
        }

        /// <summary>
        ///　必要なマスタ削除データ抽出
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstKeisanPattern> deleteMstDataShiborikomi()
        {
            // Keeps each loaded row for which no edit row has the same KEISAN_PATTERN_NO and an
            // UPDATE_CD other than "I". Example: loaded 1, 2, 3 and edit rows 1 and 3 with empty
            // UPDATE_CD plus 5 with "I" keep only 2. A new row typed with number 2 still carries
            // "I", so it does not save loaded row 2. The cross join is rebuilt for each loaded
            // row, so cost grows with the square of the loaded count times the edit count.
            var mstDataWhere = mstKeisanPatternList.Where(delMstData =>
                   !mstKeisanPatternList.SelectMany(mstData => mstKeisanPatternListEdit, (mstData, mstDataEdit) => new { mstData, mstDataEdit })
                                   .Where(a => a.mstData.KEISAN_PATTERN_NO == a.mstDataEdit.KEISAN_PATTERN_NO && a.mstDataEdit.UPDATE_CD != "I")
                                   .Select(a => a.mstData).Contains(delMstData));

            // セットされているマスタデータのみ更新用削除フラグに変更
            foreach (var deleData in mstDataWhere)
            {
                // 「削除」に更新
                deleData.UPDATE_CD = "D";
            }

            // The deferred query is returned, not a list, so every later enumeration, such as
            // Count() or Union, runs the match again against the current UPDATE_CD values.
            return mstDataWhere;
        }


        /// <summary>
        ///　更新データ抽出
        /// </summary>
        /// <param name="deleMstData"></param>
        /// <returns></returns>
        private IEnumerable<UdtMstKeisanPattern> updateMstDataShiborikomi(IEnumerable<UdtMstKeisanPattern> deleMstData)
        {
            // Any non-empty UPDATE_CD marks a changed row, which includes the "I" rows from
            // AddRowMasterSpread.
            var updateData = mstKeisanPatternListEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD));
            if (deleMstData.Count() > 0)
            {
                // Union drops duplicates by the row type's equality, so an object found in both
                // sets is returned once.
                updateData = updateData.Union(deleMstData);
            }
            return updateData;
        }

        /// <summary>
        /// 行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is taken as the active one; later ranges are told apart
            // from it by comparing against this value.
            CellRange activecell = masterSpread.SelectedRanges[0];

            foreach (CellRange seldata in masterSpread.SelectedRanges)
            {
                // 最終行が選択されていた場合最下部に1行追加する
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // The active-row test does not depend on the range, so when the active row is
                    // the grid's new-row position, RowCount blank rows of the first range are
                    // appended and the method returns without looking at other ranges.
                    for (int i = 0; i < seldata.RowCount; i++)
                    {
                        var addData = new UdtMstKeisanPattern();
                        // "I" marks an inserted row: deleteMstDataShiborikomi ignores it when
                        // matching loaded rows, and updateMstDataShiborikomi picks it up as
                        // changed.
                        addData.UPDATE_CD = "I";

                        // Key fields start null so checkKeyKomoku flags the row until filled; text
                        // fields start empty.
                        addData.KEISAN_PATTERN_NO = null;
                        addData.KEISAN_PATTERN_NM = string.Empty;
                        addData.UCHI_MEI_KBN = null;
                        addData.KEKKA_HYOJI_KBN = null;
                        addData.KEISAN_KIGO_1_1 = string.Empty;
                        addData.KEISAN_KIGO_1_2 = string.Empty;
                        addData.KEISAN_KIGO_1_3 = string.Empty;
                        addData.KEISAN_KIGO_1_4 = string.Empty;
                        addData.KEISAN_KIGO_1_5 = string.Empty;
                        addData.KEISANMOTO_MOTO_TEI_KBN_1 = null;
                        addData.KEISANMOTO_COLUMN_KBN_1 = null;
                        addData.KEISAN_KIGO_2_1 = string.Empty;
                        addData.KEISAN_KIGO_2_2 = string.Empty;
                        addData.KEISAN_KIGO_2_3 = string.Empty;
                        addData.KEISAN_KIGO_2_4 = string.Empty;
                        addData.KEISAN_KIGO_2_5 = string.Empty;
                        addData.KEISANMOTO_MOTO_TEI_KBN_2 = null;
                        addData.KEISANMOTO_COLUMN_KBN_2 = null;
                        addData.KEISAN_KIGO_3_1 = string.Empty;
                        addData.KEISAN_KIGO_3_2 = string.Empty;
                        addData.KEISAN_KIGO_3_3 = string.Empty;
                        addData.KEISAN_KIGO_3_4 = string.Empty;
                        addData.KEISAN_KIGO_3_5 = string.Empty;
                        addData.KEISANMOTO_MOTO_TEI_KBN_3 = null;
                        addData.KEISANMOTO_COLUMN_KBN_3 = null;
                        addData.KEISAN_KIGO_4_1 = string.Empty;
                        addData.KEISAN_KIGO_4_2 = string.Empty;
                        addData.KEISAN_KIGO_4_3 = string.Empty;
                        addData.KEISAN_KIGO_4_4 = string.Empty;
                        addData.KEISAN_KIGO_4_5 = string.Empty;

                        // データ変更イベントを追加
                        addData.PropertyChanged += new PropertyChangedEventHandler(keisanPatternMaster_PropertyChanged);
                        // Adding to the bound ObservableCollection puts the row at the grid's end.
                        mstKeisanPatternListEdit.Add(addData);
                    }
                    //処理終了
                    return;
                }
                else
                {
                    //選択セルのみにする
                    if (seldata == activecell)
                    {
                        // 選択中のデータを選択状態にして、行の挿入位置と挿入数を取得する
                        masterSpread.Select(new CellRange(seldata.Row, -1, 1, 1), SelectionType.Row);
                    }
                    else
                    {
                        // 選択中のデータを選択状態にして、行の挿入位置と挿入数を取得する
                        masterSpread.Select(new CellRange(seldata.Row + 1, -1, 1, 1), SelectionType.Row);
                    }
                    // After selecting the range's first row, or the row below it for ranges other
                    // than the first, the selected item's position in the edit list becomes the
                    // insert index.
                    int copyIndex = mstKeisanPatternListEdit.IndexOf((UdtMstKeisanPattern)masterSpread.SelectedItem);

                    // 挿入分データリストに行を追加する
                    for (int i = 0; i < seldata.RowCount; i++)
                    {
                        var addData = new UdtMstKeisanPattern();
                        addData.UPDATE_CD = "I";

                        addData.KEISAN_PATTERN_NO = null;
                        addData.KEISAN_PATTERN_NM = string.Empty;
                        addData.UCHI_MEI_KBN = null;
                        addData.KEKKA_HYOJI_KBN = null;
                        addData.KEISAN_KIGO_1_1 = string.Empty;
                        addData.KEISAN_KIGO_1_2 = string.Empty;
                        addData.KEISAN_KIGO_1_3 = string.Empty;
                        addData.KEISAN_KIGO_1_4 = string.Empty;
                        addData.KEISAN_KIGO_1_5 = string.Empty;
                        addData.KEISANMOTO_MOTO_TEI_KBN_1 = null;
                        addData.KEISANMOTO_COLUMN_KBN_1 = null;
                        addData.KEISAN_KIGO_2_1 = string.Empty;
                        addData.KEISAN_KIGO_2_2 = string.Empty;
                        addData.KEISAN_KIGO_2_3 = string.Empty;
                        addData.KEISAN_KIGO_2_4 = string.Empty;
                        addData.KEISAN_KIGO_2_5 = string.Empty;
                        addData.KEISANMOTO_MOTO_TEI_KBN_2 = null;
                        addData.KEISANMOTO_COLUMN_KBN_2 = null;
                        addData.KEISAN_KIGO_3_1 = string.Empty;
                        addData.KEISAN_KIGO_3_2 = string.Empty;
                        addData.KEISAN_KIGO_3_3 = string.Empty;
                        addData.KEISAN_KIGO_3_4 = string.Empty;
                        addData.KEISAN_KIGO_3_5 = string.Empty;
                        addData.KEISANMOTO_MOTO_TEI_KBN_3 = null;
                        addData.KEISANMOTO_COLUMN_KBN_3 = null;
                        addData.KEISAN_KIGO_4_1 = string.Empty;
                        addData.KEISAN_KIGO_4_2 = string.Empty;
                        addData.KEISAN_KIGO_4_3 = string.Empty;
                        addData.KEISAN_KIGO_4_4 = string.Empty;
                        addData.KEISAN_KIGO_4_5 = string.Empty;

                        // データ変更イベントを追加
                        addData.PropertyChanged += new PropertyChangedEventHandler(keisanPatternMaster_PropertyChanged);
                        // Every insert uses the same index, so the blank rows end up together
                        // before the row that was at copyIndex; with copyIndex 4 and RowCount 2
                        // the new rows sit at 4 and 5 and the old row moves to 6.
                        mstKeisanPatternListEdit.Insert(copyIndex, addData);
                    }
                }
            }
        }
        /// <summary>
        /// 戻る処理
        /// </summary>
        public override void UndoMasterData()
        {
            // Nothing happens when the undo stack is empty.
            if (UndoList.Count > 0)
            {
                // The current list goes onto the redo stack before the pop replaces it, so
                // RedoMasterData can bring it back.
                MyRedoPush(mstKeisanPatternListEdit);

                // Undoスタックからデータリストをポップ
                mstKeisanPatternListEdit = (ObservableCollection<UdtMstKeisanPattern>)MyUndoPop();

                // 変更前データリスト分変更イベントを付ける
                foreach (var setEvent in mstKeisanPatternListEdit)
                {
                    // Each row of the restored list gets the handler so later edits reach
                    // keisanPatternMaster_PropertyChanged. The grid is then rebound and the old
                    // active cell is kept only if its row index is below the new RowCount; active
                    // row 7 with 5 rows restored falls back to (0, 0).
                    setEvent.PropertyChanged += new PropertyChangedEventHandler(keisanPatternMaster_PropertyChanged);
                }

                // 表示データを戻す
                var setActiveCellPosition = ((GcSpreadGrid)masterSpread).ActiveCellPosition;
                ((GcSpreadGrid)masterSpread).ItemsSource = mstKeisanPatternListEdit;

                // 現在のアクティブセルと同じ比率にする
                if (((GcSpreadGrid)masterSpread).RowCount > setActiveCellPosition.Row)
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = setActiveCellPosition;

                }
                else
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = new CellPosition(0, 0);

                }

                // Undoスタックが残っていなければボタンを無効に
                if (UndoList.Count == 0)
                {
                    // With the undo stack empty, both undo buttons are disabled.
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    if (!undoFlg)
                    {
                        // Unless undoFlg is set, updateMasterFlg is cleared once no undo step
                        // remains.
                        updateMasterFlg = false;
                    }
                }
            }

        }

        /// <summary>
        /// 進む処理
        /// </summary>
        public override void RedoMasterData()
        {
            // Nothing happens when the redo stack is empty.
            if (RedoList.Count > 0)
            {
                // MakingUndoList runs while mstKeisanPatternListEdit still holds the current list,
                // before the pop replaces it.
                MakingUndoList();

                // RedoスタックからデータリストをPop
                mstKeisanPatternListEdit = (ObservableCollection<UdtMstKeisanPattern>)MyRedoPop();

                // 変更後データリスト分変更イベントを付ける
                foreach (var setEvent in mstKeisanPatternListEdit)
                {
                    // As in UndoMasterData, every restored row gets the handler, and the active
                    // cell keeps its position only when its row still exists in the rebound grid.
                    setEvent.PropertyChanged += new PropertyChangedEventHandler(keisanPatternMaster_PropertyChanged);
                }

                // 表示データを戻す
                var setActiveCellPosition = ((GcSpreadGrid)masterSpread).ActiveCellPosition;
                ((GcSpreadGrid)masterSpread).ItemsSource = mstKeisanPatternListEdit;

                // 現在のアクティブセルと同じ比率にする
                if (((GcSpreadGrid)masterSpread).RowCount > setActiveCellPosition.Row)
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = setActiveCellPosition;
                }
                else
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = new CellPosition(0, 0);
                }

                // Redoがなくなったらボタンを無効に
                if (RedoList.Count == 0)
                {
                    // With the redo stack empty, both redo buttons are disabled.
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // A redo always sets updateMasterFlg, whereas an undo that empties its stack may
                // clear it.
                updateMasterFlg = true;
            }
        }

        #endregion

    }
}
