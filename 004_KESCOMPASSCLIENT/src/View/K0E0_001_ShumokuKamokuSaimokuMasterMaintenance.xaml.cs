/*
 * Lets the user edit three linked master lists (shumoku, kamoku and saimoku) in one spread grid,
 * where spreadMode chooses which of bindingShumokuList, bindingKamokuList or bindingSaimokuList
 * every row operation works on. New rows, whether added, inserted, pasted or typed into the grid's
 * new-row line, are built by the initNew methods, which stamp UPDATE_CD "I", the selected
 * generation and the tree's parent codes, then attach a PropertyChanged handler. Those handlers
 * mark later edits, clear the redo history and set updateMasterFlg, the shared flag for unsaved
 * changes. Undo and redo swap whole lists through the base class history, re-attach handlers and
 * rebind the grid, and export writes the three masters to a three-sheet workbook.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using GrapeCity.Windows.SpreadGrid;

using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using JalvoRia.ExcelCreator;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_001_ShumokuKamokuSaimokuMasterMaintenance 
    /// </summary>
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region 変更イベント
        /// <summary>
        /// 所目マスタ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shumoku_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // 変更された所目BEANを取得
            UdtMstShumoku changedShumoku = sender as UdtMstShumoku;

            // 更新コード、世代番号以外が変更されたとき
            if (e.PropertyName != CommonUtility.GetPropertyName(() => changedShumoku.UPDATE_CD)
                && e.PropertyName != CommonUtility.GetPropertyName(() => changedShumoku.SEDAI_NO))
            {
                // 所目コードが変更された新規行だったら・・・
                if (e.PropertyName == CommonUtility.GetPropertyName(() => changedShumoku.SHUMOKU_CD))
                {
                    // Any change to the code column marks the row for insert, even on a row that
                    // arrived with another UPDATE_CD, so a row whose key was edited is treated as
                    // a new record; the check below then leaves it as "I".
                    changedShumoku.UPDATE_CD = "I";
                }

                // 新規行以外だったら・・・
                if (changedShumoku.UPDATE_CD != "I")
                {
                    // Rows not yet marked "I" become "U"; if the UPDATE_CD setter raises
                    // PropertyChanged, that nested event fails the outer filter because UPDATE_CD
                    // is excluded, which keeps this handler from recursing.
                    changedShumoku.UPDATE_CD = "U";
                }

                // ReDoリストをクリアし、ReDoボタンを非活性化
                RedoList.Clear();
                // A fresh edit starts a new history branch, so redo snapshots taken before it no
                // longer apply and both redo controls are disabled; the undo history is not
                // touched here.
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                // 更新フラグをON
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 科目マスタ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kamoku_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // 変更された科目BEANを取得
            UdtMstKamoku changedKamoku = sender as UdtMstKamoku;

            // 更新コード、世代番号以外が変更されたとき
            if (e.PropertyName != CommonUtility.GetPropertyName(() => changedKamoku.UPDATE_CD)
                && e.PropertyName != CommonUtility.GetPropertyName(() => changedKamoku.SEDAI_NO))
            {
                // 科目コードが変更された新規行だったら・・・
                if (e.PropertyName == CommonUtility.GetPropertyName(() => changedKamoku.KAMOKU_CD))
                {
                    // Same rule as the shumoku handler: editing KAMOKU_CD marks the row "I", and
                    // any other edited column marks a row that is not "I" as "U".
                    changedKamoku.UPDATE_CD = "I";
                }

                // 新規行以外だったら・・・
                if (changedKamoku.UPDATE_CD != "I")
                {
                    changedKamoku.UPDATE_CD = "U";
                }

                // ReDoリストをクリアし、ReDoボタンを非活性化
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                // 更新フラグをON
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 細目マスタ変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saimoku_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // 変更された細目BEANを取得
            UdtMstSaimoku changedSaimoku = sender as UdtMstSaimoku;

            // 更新コード、世代番号以外が変更されたとき
            if (e.PropertyName != CommonUtility.GetPropertyName(() => changedSaimoku.UPDATE_CD)
                && e.PropertyName != CommonUtility.GetPropertyName(() => changedSaimoku.SEDAI_NO))
            {
                // 細目コードが変更された新規行だったら・・・
                if (e.PropertyName == CommonUtility.GetPropertyName(() => changedSaimoku.SAIMOKU_CD))
                {
                    // As in the other two handlers, a SAIMOKU_CD edit forces "I"; the redo reset
                    // and updateMasterFlg below follow for every edited column other than
                    // UPDATE_CD and SEDAI_NO.
                    changedSaimoku.UPDATE_CD = "I";
                }

                // 新規行以外だったら・・・
                if (changedSaimoku.UPDATE_CD != "I")
                {
                    changedSaimoku.UPDATE_CD = "U";
                }

                // ReDoリストをクリアし、ReDoボタンを非活性化
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                // 更新フラグをON
                updateMasterFlg = true;
            }
        }
        #endregion

        #region RowEditEndedイベント

        /// <summary>
        /// 編集終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // コミットを行い、一覧を更新
            CommitMstData();
        }

        #endregion

        #region 行挿入
        /// <summary>
        /// マスタ行挿入
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // アクティブセル範囲を取得
            CellRange activeRange = masterSpread.SelectedRanges[0];

            // すべての範囲について
            foreach (CellRange range in masterSpread.SelectedRanges)
            {
                // 新規行を選択しているときは行追加
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // 範囲内の行数分ループ
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        // 現在のモードを判定
                        switch (spreadMode)
                        {
                            // On the new-row line rows are appended at the end of the list, one
                            // blank row per selected row, e.g. a range covering 3 rows appends 3
                            // rows.
                            case SPREAD_MODE.SHUMOKU:
                                UdtMstShumoku shumoku = new UdtMstShumoku();
                                bindingShumokuList.Add(initNewShumoku(shumoku));
                                break;
                            case SPREAD_MODE.KAMOKU:
                                UdtMstKamoku kamoku = new UdtMstKamoku();
                                bindingKamokuList.Add(initNewKamoku(kamoku));
                                break;
                            case SPREAD_MODE.SAIMOKU:
                                UdtMstSaimoku saimoku = new UdtMstSaimoku();
                                bindingSaimokuList.Add(initNewSaimoku(saimoku));
                                break;
                            default:
                                break;
                        }
                    }
                    return;
                }

                // 選択範囲が一行目だったら・・・
                if (range == activeRange)
                {
                    // 範囲を現在行に設定
                    activeRange = new CellRange(range.Row, -1, 1, 1);
                }
                else
                {
                    // The first range is anchored at its own top row; every later range is
                    // anchored one row below its top row. The single row selected here becomes
                    // SelectedItem, which decides where the inserts below go.
                    activeRange = new CellRange(range.Row + 1, -1, 1, 1);
                }
                // 挿入行を選択行に変更
                masterSpread.Select(activeRange, SelectionType.New);

                // 範囲内の行数分ループ
                for (int i = 0; i < range.RowCount; i++)
                {
                    // Each pass inserts one blank row at the selected item's current index,
                    // directly above it; with a 2-row range whose selected item sits at index 4,
                    // new rows land at indexes 4 and 5 and the selected item moves to 6, as long
                    // as the grid keeps the same selected item.
                    switch (spreadMode)
                    {
                        case SPREAD_MODE.SHUMOKU:
                            // 選択行の位置を取得
                            int shumokuIdx = bindingShumokuList.IndexOf((UdtMstShumoku)masterSpread.SelectedItem);
                            UdtMstShumoku shumoku = new UdtMstShumoku();
                            bindingShumokuList.Insert(shumokuIdx, initNewShumoku(shumoku));
                            break;
                        case SPREAD_MODE.KAMOKU:
                            // 選択行の位置を取得
                            int kamokuIdx = bindingKamokuList.IndexOf((UdtMstKamoku)masterSpread.SelectedItem);
                            UdtMstKamoku kamoku = new UdtMstKamoku();
                            bindingKamokuList.Insert(kamokuIdx, initNewKamoku(kamoku));
                            break;
                        case SPREAD_MODE.SAIMOKU:
                            // 選択行の位置を取得
                            int saimokuIdx = bindingSaimokuList.IndexOf((UdtMstSaimoku)masterSpread.SelectedItem);
                            UdtMstSaimoku saimoku = new UdtMstSaimoku();
                            bindingSaimokuList.Insert(saimokuIdx, initNewSaimoku(saimoku));
                            break;
                        default:
                            break;
                    }
                }
            }
            // Rows inserted here carry UPDATE_CD "I" from the initNew methods, not from the change
            // handlers, so the changes flag is set directly.
            updateMasterFlg = true;
        }

        #region 新しい所目・科目・細目をセット
        /// <summary>
        /// 新しい所目をセットする
        /// </summary>
        /// <returns>新しい所目データ</returns>
        private UdtMstShumoku initNewShumoku(UdtMstShumoku newShumoku)
        {
            // 更新区分に[I：Insert]を設定
            newShumoku.UPDATE_CD = "I";

            // 世代番号
            newShumoku.SEDAI_NO = (int)sedaiList.SelectedValue;

            // 区分F
            newShumoku.KUBUN_FLG = false;
            // プロパティ変更イベントを定義
            newShumoku.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(shumoku_PropertyChanged);

            // Returns the same object it was given, so callers may use the result or ignore it;
            // sedaiList must have an int selected value, since the unboxing cast throws otherwise.
            // The handler is attached after all defaults are set, so these set-up values never
            // count as user edits.
            return newShumoku;
        }

        /// <summary>
        /// 新しい科目をセットする
        /// </summary>
        /// <returns>新しい科目データ</returns>
        private UdtMstKamoku initNewKamoku(UdtMstKamoku newKamoku)
        {
            // 更新区分に[I：Insert]を設定
            newKamoku.UPDATE_CD = "I";

            // 世代番号
            newKamoku.SEDAI_NO = (int)sedaiList.SelectedValue;

            // 所目コード
            if ((masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD != null)
            {
                // Requires a masterTree selection of type VmTree<UdtShumokuKamokuSaimokuTree>; the
                // new kamoku inherits the selected node's SHUMOKU_CD, and when that code is null
                // SHUMOKU_CD keeps whatever the new object already holds.
                newKamoku.SHUMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD;
            }

            // 区分Ｆ
            newKamoku.KUBUN_FLG = false;

            // プロパティ変更イベントを定義
            newKamoku.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(kamoku_PropertyChanged);

            return newKamoku;
        }

        /// <summary>
        /// 新しい細目をセットする
        /// </summary>
        /// <returns>新しい細目データ</returns>
        private UdtMstSaimoku initNewSaimoku(UdtMstSaimoku newSaimoku)
        {
            // 更新区分に[I：Insert]を設定
            newSaimoku.UPDATE_CD = "I";

            // 世代番号
            newSaimoku.SEDAI_NO = (int)sedaiList.SelectedValue;

            // 所目コード
            if ((masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD != null)
            {
                // A new saimoku takes both parent codes from the selected tree node, each only
                // when non-null, so for a node whose KAMOKU_CD is null only SHUMOKU_CD is filled.
                newSaimoku.SHUMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.SHUMOKU_CD;
            }

            // 科目コード
            if ((masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD != null)
            {
                newSaimoku.KAMOKU_CD = (masterTree.SelectedItem as VmTree<UdtShumokuKamokuSaimokuTree>).Tree.KAMOKU_CD;
            }

            // 外注
            newSaimoku.GAICHU_FLG = false;
            // スリーブ有無
            newSaimoku.SLEEVE_UMU_FLG = false;
            // 区分Ｆ
            newSaimoku.KUBUN_FLG = false;

            // プロパティ変更イベントを定義
            newSaimoku.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(saimoku_PropertyChanged);

            // All three flags start false before the handler is attached, so these defaults
            // neither set updateMasterFlg nor turn the row into "U".
            return newSaimoku;
        }
        #endregion

        #endregion

        #region 行追加

        #region Ctrl + v
        /// <summary>
        /// 行挿入・貼り付け
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range is a member of this class whose row counts size the insert; when it is null
            // the method returns with the active cell and updateMasterFlg left unchanged.
            if (range == null)
            {
                return;
            }

            // アクティブセルを格納しておく
            CellPosition activePosition = masterSpread.ActiveCellPosition;

            #region 新規行の場合
            // On the new-row line blank rows are appended at the end, one per row of every range;
            // e.g. ranges of 2 and 3 rows append 5 rows. The loop counts from 1 to RowCount, which
            // gives the same count as a zero-based loop.
            if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
            {
                // すべての範囲について
                foreach (var curRange in range)
                {
                    // 範囲内の行数分ループ
                    for (int i = 1; i <= curRange.RowCount; i++)
                    {
                        // 現在のモードを判定
                        switch (spreadMode)
                        {
                            case SPREAD_MODE.SHUMOKU:
                                UdtMstShumoku shumoku = new UdtMstShumoku();
                                initNewShumoku(shumoku);
                                bindingShumokuList.Add(initNewShumoku(shumoku));
                                break;
                            case SPREAD_MODE.KAMOKU:
                                UdtMstKamoku kamoku = new UdtMstKamoku();
                                bindingKamokuList.Add(initNewKamoku(kamoku));
                                break;
                            case SPREAD_MODE.SAIMOKU:
                                UdtMstSaimoku saimoku = new UdtMstSaimoku();
                                bindingSaimokuList.Add(initNewSaimoku(saimoku));
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            #endregion

            #region 新規行でなければ行挿入
            // This check is skipped when the new-row line is active. If a row is selected, blank
            // rows are inserted above it.
            else if (masterSpread.SelectedItem != null)
            {
                // すべての範囲について
                foreach (var curRange in range)
                {
                    // Ranges with no rows are skipped; for the rest each pass inserts a blank row
                    // at the selected item's current index, so the new rows stack above it as in
                    // AddRowMasterSpread.
                    if (curRange.RowCount > 0)
                    {
                        for (int i = 1; i <= curRange.RowCount; i++)
                        {
                            // 現在のモードを判定
                            switch (spreadMode)
                            {
                                case SPREAD_MODE.SHUMOKU:
                                    int shumokuIdx = bindingShumokuList.IndexOf((UdtMstShumoku)masterSpread.SelectedItem);
                                    UdtMstShumoku shumoku = new UdtMstShumoku();
                                    bindingShumokuList.Insert(shumokuIdx, initNewShumoku(shumoku));
                                    break;
                                case SPREAD_MODE.KAMOKU:
                                    int kamokuIdx = bindingKamokuList.IndexOf((UdtMstKamoku)masterSpread.SelectedItem);
                                    UdtMstKamoku kamoku = new UdtMstKamoku();
                                    bindingKamokuList.Insert(kamokuIdx, initNewKamoku(kamoku));
                                    break;
                                case SPREAD_MODE.SAIMOKU:
                                    int saimokuIdx = bindingSaimokuList.IndexOf((UdtMstSaimoku)masterSpread.SelectedItem);
                                    UdtMstSaimoku saimoku = new UdtMstSaimoku();
                                    bindingSaimokuList.Insert(saimokuIdx, initNewSaimoku(saimoku));
                                    break;
                                default:
                                    break;
                            }
                        }

                    }
                }
            }
            #endregion

            // 行挿入で雑巾がけされるのでアクティブセル位置をもとに戻しておく
            masterSpread.ActiveCellPosition = activePosition;

            updateMasterFlg = true;
        }
        #endregion

        #endregion

        #region  マスタデータ登録コントロールイベント(Enter)
        /// <summary>
        ///  マスタデータ登録コントロールの新規データ設定
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the grid's new item is filled in, so undo returns to
            // the list as it was before the row typed into the new-row line existed.
            MakingUndoList();

            // e.NewItem is the object the grid created for the new-row line; it is cast to the
            // current mode's row type and set up in place, so the initNew return value is not
            // needed. There is no default case: in any other mode the item stays as created.
            switch (spreadMode)
            {
                case SPREAD_MODE.SHUMOKU:
                    UdtMstShumoku shumoku = (UdtMstShumoku)e.NewItem;

                    initNewShumoku(shumoku);
                    break;
                case SPREAD_MODE.KAMOKU:
                    UdtMstKamoku kamoku = (UdtMstKamoku)e.NewItem;

                    initNewKamoku(kamoku);
                    break;
                case SPREAD_MODE.SAIMOKU:
                    UdtMstSaimoku saimoku = (UdtMstSaimoku)e.NewItem;

                    initNewSaimoku(saimoku);
                    break;
            }

            updateMasterFlg = true;
        }
        #endregion

        #region ツリー上部
        #region 作業ツールバー
        #region 取り消し
        #region Ctrl + z
        /// <summary>
        /// UndoListにデータを追加
        /// </summary>
        protected override void MakingUndoList()
        {
            // 現在のモードを判定
            switch (spreadMode)
            {
                // Hands the list now bound for the current mode to the base class undo history;
                // callers run this before each change that should be undoable.
                case SPREAD_MODE.SHUMOKU:
                    // 所目十枠マスタのビューモデルを保存
                    MyUndoPush(bindingShumokuList);
                    break;
                case SPREAD_MODE.KAMOKU:
                    // 科目十枠マスタのビューモデルを保存
                    MyUndoPush(bindingKamokuList);
                    break;
                case SPREAD_MODE.SAIMOKU:
                    // 細目十枠マスタのビューモデルを保存
                    MyUndoPush(bindingSaimokuList);
                    break;
                default:
                    // An unrecognised mode returns without pushing anything, so no undo step is
                    // recorded.
                    return;
            }
        }

        /// <summary>
        /// Undoボタンの処理
        /// </summary>
        public override void UndoMasterData()
        {
            // 戻す内容がなかったら抜ける
            if (UndoList.Count <= 0)
            {
                // With an empty undo history the grid and buttons are left as they are.
                return;
            }

            // アクティブセルを取得する
            CellPosition cellPosition = masterSpread.ActiveCellPosition;

            switch (spreadMode)
            {
                case SPREAD_MODE.SHUMOKU:
                    // The list shown now is pushed to the redo history before being replaced, so
                    // RedoMasterData can bring it back.
                    MyRedoPush(bindingShumokuList);
                    // Requires that the snapshot was pushed while in the same mode, because the
                    // cast throws for a list of another row type.
                    bindingShumokuList = (ObservableCollection<UdtMstShumoku>)MyUndoPop();
                    foreach (var item in bindingShumokuList)
                    {
                        // Handlers are attached to every row of the restored list so that later
                        // edits again mark rows "U" and set updateMasterFlg.
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(shumoku_PropertyChanged);
                    }
                    // Replacing the field alone does not change what the grid shows; ItemsSource
                    // must be pointed at the new list.
                    masterSpread.ItemsSource = bindingShumokuList;
                    break;
                case SPREAD_MODE.KAMOKU:
                    MyRedoPush(bindingKamokuList);
                    bindingKamokuList = (ObservableCollection<UdtMstKamoku>)MyUndoPop();
                    foreach (var item in bindingKamokuList)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(kamoku_PropertyChanged);
                    }
                    masterSpread.ItemsSource = bindingKamokuList;
                    break;
                case SPREAD_MODE.SAIMOKU:
                    MyRedoPush(bindingSaimokuList);
                    bindingSaimokuList = (ObservableCollection<UdtMstSaimoku>)MyUndoPop();
                    foreach (var item in bindingSaimokuList)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(saimoku_PropertyChanged);
                    }
                    masterSpread.ItemsSource = bindingSaimokuList;
                    break;
            }

            // アクティブセルが行数以上だったらセルポジションを左上に戻す処理
            if (masterSpread.RowCount > cellPosition.Row)
            {
                masterSpread.ActiveCellPosition = cellPosition;
            }
            else
            {
                // The cursor is kept only if its row still exists; e.g. a cursor on row 8 with 5
                // rows restored fails 5 > 8 and moves to TOP_LEFT_CELL.
                masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
            }

            //取り消し対象がもうない場合
            if (UndoList.Count == 0)
            {
                quickUndo.IsEnabled = false;
                undo.IsEnabled = false;
                // Once the whole history has been undone the changes flag is cleared, unless
                // undoFlg is set, in which case updateMasterFlg keeps its value.
                if (!undoFlg)
                {
                    //更新フラグOFF
                    updateMasterFlg = false;
                }
            }
        }
        #endregion
        #endregion

        #region やり直し
        #region Ctrl + Y
        /// <summary>
        /// Redoボタンの処理
        /// </summary>
        public override void RedoMasterData()
        {
            // Does nothing when the redo history is empty.
            if (RedoList.Count <= 0)
            {
                return;
            }

            // The current list goes to the undo history before the redo snapshot replaces it, so
            // the redo can itself be undone; unlike undo, nothing is pushed to the redo history
            // here.
            MakingUndoList();

            // アクティブセルを取得する
            CellPosition cellPosition = masterSpread.ActiveCellPosition;

            switch (spreadMode)
            {
                case SPREAD_MODE.SHUMOKU:
                    // As in undo, the cast needs a snapshot of the current mode's row type, and
                    // each restored row gets the change handler again before the grid is rebound.
                    bindingShumokuList = (ObservableCollection<UdtMstShumoku>)MyRedoPop();
                    foreach (var item in bindingShumokuList)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(shumoku_PropertyChanged);
                    }
                    masterSpread.ItemsSource = bindingShumokuList;
                    break;
                case SPREAD_MODE.KAMOKU:
                    bindingKamokuList = (ObservableCollection<UdtMstKamoku>)MyRedoPop();
                    foreach (var item in bindingKamokuList)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(kamoku_PropertyChanged);
                    }
                    masterSpread.ItemsSource = bindingKamokuList;
                    break;
                case SPREAD_MODE.SAIMOKU:
                    bindingSaimokuList = (ObservableCollection<UdtMstSaimoku>)MyRedoPop();
                    foreach (var item in bindingSaimokuList)
                    {
                        item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(saimoku_PropertyChanged);
                    }
                    masterSpread.ItemsSource = bindingSaimokuList;
                    break;
            }

            // アクティブセルが行数以上だったらセルポジションを左上に戻す処理
            if (masterSpread.RowCount > cellPosition.Row)
            {
                masterSpread.ActiveCellPosition = cellPosition;
            }
            else
            {
                // Same rule as in undo: a cursor row at or beyond the restored row count resets to
                // TOP_LEFT_CELL.
                masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
            }

            //やり直し対象がもうない場合
            if (RedoList.Count == 0)
            {
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
            }

            // A redo that gets past the empty check always counts as an unsaved change.
            updateMasterFlg = true;
        }
        #endregion
        #endregion

        #region Search MasterData
        #region Ctrl + F
        /// <summary>
        /// 検索ボタン処理
        /// </summary>
        public override void SearchMasterData()
        {
            // The search runs on the grid itself, so it covers whichever of the three lists is
            // currently bound.
            searchSpread(masterSpread);
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region パターンファイル出力
        /// <summary>
        /// マスタデータ退避
        /// </summary>
        /// <returns>True：正常終了時、False：異常終了時</returns>
        public override bool ExportMasterDataMain()
        {
            // 出力先ディレクトリのフルパスを作成
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_SHUMOKU_KAMOKU_SAIMOKU);

            // excelCreatorでブックを作成する
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.Excel2007);

            // 所目シートを書き込む
            setShumokuSheet();

            // 科目シートを書き込む
            setKamokuSheet();

            // 細目シートを書き込む
            setSaimokuSheet();

            // makingDirectory is called with TEMPLATE_PATH and the master file name before the
            // 3-sheet Excel 2007 book is created at excelForPrint's path; the sheets are then
            // written in shumoku, kamoku, saimoku order, and every path that does not throw
            // returns true.
            return true;
        }
        #endregion
    }
}
