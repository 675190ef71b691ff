/*
 * Edits a list of rate master rows shown in the masterSpread grid. The grid works on
 * mstTeiKakeritsuListEdit, while mstTeiKakeritsuList holds the rows as loaded. Row insertion
 * builds blank rows flagged "I", and undo and redo swap the whole edit list for a stored snapshot
 * and rebind the grid; each of these attaches teiKakeritsuMaster_PropertyChanged to every row it
 * places in the edit list. Helper checks look for empty or repeated codes.
 * deleteMstDataShiborikomi marks matching original rows "D", and updateMstDataShiborikomi takes
 * that result and merges it with every edit row that carries an UPDATE_CD.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using CellPosition = GrapeCity.Windows.SpreadGrid.CellPosition;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 体系係数Ｂマスタメンテ
    /// </summary>
    internal partial class K0C0_014_TeiKakeritsuBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        #region 基本処理
        /// <summary>
        /// 表示マスタ情報の検索
        /// </summary>
        public override void SearchMasterData()
        {
            // The grid passed here is the same masterSpread that undo, redo and row insertion
            // rebind and select in.
            searchSpread(masterSpread);
        }


        /// <summary>
        /// リスト-コードの重複がないかをチェック
        /// </summary>
        /// <param name="checkDataList"></param>
        /// <returns>重複したコード</returns>
        private string primaryCheck(IEnumerable<UdtMstTeiKakeritsuB> checkDataList)
        {
            // Groups by code with surrounding spaces removed, so "A1" and "A1 " count as the same
            // code, and codes must not be null for Trim to succeed. Example: codes A1, B2 and "A1
            // " give groups A1 with 2 rows and B2 with 1 row, and the method returns "A1".
            var groups = from p in checkDataList
                    group p by p.TEI_KAKERITSU_CD.Trim() into g
                    select new { Key = g.Key, Count = g.Count() };
            // Groups come out in the order their codes first appear, and the loop returns the
            // first one with more than one row, so only one duplicate is reported even when
            // several exist.
            foreach (var item in groups)
            {
                if (item.Count > 1)
                {
                    return item.Key;
                }
            }
            // An empty string means no code repeats, which is also the result for an empty list.
            return string.Empty;
        }

        /// <summary> キー項目にに入力があるかをチェック </summary>
        private int checkKeyKomoku()
        {
            // Rows just added by AddRowMasterSpread start with an empty code and are counted here
            // until a code is typed. A code made only of spaces is not counted, although
            // primaryCheck would trim it.
            return mstTeiKakeritsuListEdit.Where(mstData => string.IsNullOrEmpty(mstData.TEI_KAKERITSU_CD)).Count();
        }

        /// <summary>
        /// 抽出条件による追加・削除対応
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstTeiKakeritsuB> deleteMstDataShiborikomi()
        {
            // Rows flagged "I" by AddRowMasterSpread are left out, so an inserted row whose code
            // matches an original does not count as a match below.
            UdtMstTeiKakeritsuB[] editList = mstTeiKakeritsuListEdit.Where(x => x.UPDATE_CD != "I").ToArray();
            // Original rows whose code matches no remaining edit row; the comparison is exact,
            // without the trimming that primaryCheck uses.
            UdtMstTeiKakeritsuB[] motoList = mstTeiKakeritsuList.Where(x => editList.FirstOrDefault(y => x.TEI_KAKERITSU_CD == y.TEI_KAKERITSU_CD) == null).ToArray();
            // The result is the complement: original rows whose code does match a non-inserted
            // edit row, sorted by code. Example: originals A, B and C, with edit rows A, B and an
            // inserted D, give motoList C and this query A and B. The query is deferred, so it
            // runs again against the lists each time it is enumerated.
            var deleMstData = mstTeiKakeritsuList.Where(x => !motoList.Contains(x)).OrderBy(x => x.TEI_KAKERITSU_CD);

            // Count enumerates the query once, and the loop below enumerates it again.
            if (deleMstData.Count() > 0)
            {
                foreach (UdtMstTeiKakeritsuB col in deleMstData)
                {
                    // The original row objects themselves are changed, so the "D" flag is also
                    // seen through mstTeiKakeritsuList.
                    col.UPDATE_CD = "D";
                }
            }
            // The query is returned without being evaluated, and updateMstDataShiborikomi
            // enumerates it again.
            return deleMstData;
        }

        /// <summary>
        /// 抽出条件による追加・削除対応
        /// </summary>
        /// <param name="deleMstData"></param>
        /// <returns></returns>
        private IEnumerable<UdtMstTeiKakeritsuB> updateMstDataShiborikomi(IEnumerable<UdtMstTeiKakeritsuB> deleMstData)
        {
            // Keeps edit rows with any UPDATE_CD, such as the "I" set by AddRowMasterSpread. Rows
            // with a null or empty flag are treated as unchanged and are dropped.
            var res = mstTeiKakeritsuListEdit.ToArray().Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD)).ToArray();
            // Count runs the deferred query passed from deleteMstDataShiborikomi.
            if (deleMstData.Count() > 0)
            {
                // Union yields the edit rows first and then the marked originals. Any item that
                // equals one already yielded, by the type's default equality, is skipped.
                return res.Union<UdtMstTeiKakeritsuB>(deleMstData);
            }
            // With nothing marked for deletion, only the flagged edit rows are returned.
            return res;
        }


        #endregion

        #region 行追加
        /// <summary>
        /// 行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range decides below which range keeps its own start row; at least
            // one selection must exist for this index to succeed.
            var sel = (masterSpread as GcSpreadGrid).SelectedRanges[0];
            foreach (var rng in (masterSpread as GcSpreadGrid).SelectedRanges)
            {
                //シートの最終行を含む選択の場合
                if ((masterSpread as GcSpreadGrid).ActiveRowIndex == (masterSpread as GcSpreadGrid).NewRowIndex)
                {
                    // When the active row is the grid's new-row position, one blank row per
                    // selected row is appended to the end of the list. Example: a three-row
                    // selection there adds three rows.
                    for (int r = 0; r < rng.RowCount; r++)
                    {
                        // Blank row flagged "I" and tied to the current bukenNo. Codes and names
                        // start empty, rates and numbers start null, display order is 0 and both
                        // BACKCOLOR_KBN values are 1.
                        UdtMstTeiKakeritsuB tkmtData = new UdtMstTeiKakeritsuB();
                        tkmtData.UPDATE_CD = "I";
                        tkmtData.BUKEN_NO = bukenNo;
                        tkmtData.TEI_KAKERITSU_CD = string.Empty;
                        tkmtData.TEI_KAKERITSU_NM = string.Empty;
                        tkmtData.GENKASHUKEI_NO = null;
                        tkmtData.GENKASHUKEI_NM = string.Empty;
                        tkmtData.GROUP_NO = null;
                        tkmtData.GROUP_NM = string.Empty;
                        tkmtData.HYOJUN_RT = null;
                        tkmtData.SBUKKEN_RT = null;
                        tkmtData.MBUKKEN_RT = null;
                        tkmtData.LBUKKEN_RT = null;
                        tkmtData.DISP_NO = 0;
                        tkmtData.BUNSEKIHYO_NO = null;
                        tkmtData.BUNSEKI_NM = string.Empty;
                        tkmtData.BUNSEKISHUKEI_NO = null;
                        tkmtData.BUNSHU_NM = string.Empty;
                        tkmtData.BUGAKARI_BACKCOLOR_KBN = 1;
                        tkmtData.TEIKA_BACKCOLOR_KBN = 1;
                        tkmtData.MAKER_NM = string.Empty;
                        tkmtData.SONOTA_FLG = false;
                        tkmtData.MAKER_1_NM = string.Empty;
                        tkmtData.MAKER_1_HYOJUN_RT = null;
                        tkmtData.MAKER_1_SBUKKEN_RT = null;
                        tkmtData.MAKER_1_MBUKKEN_RT = null;
                        tkmtData.MAKER_1_LBUKKEN_RT = null;
                        tkmtData.MAKER_2_NM = string.Empty;
                        tkmtData.MAKER_2_HYOJUN_RT = null;
                        tkmtData.MAKER_2_SBUKKEN_RT = null;
                        tkmtData.MAKER_2_MBUKKEN_RT = null;
                        tkmtData.MAKER_2_LBUKKEN_RT = null;
                        tkmtData.MAKER_3_NM = string.Empty;
                        tkmtData.MAKER_3_HYOJUN_RT = null;
                        tkmtData.MAKER_3_SBUKKEN_RT = null;
                        tkmtData.MAKER_3_MBUKKEN_RT = null;
                        tkmtData.MAKER_3_LBUKKEN_RT = null;
                        tkmtData.MAKER_4_NM = string.Empty;
                        tkmtData.MAKER_4_HYOJUN_RT = null;
                        tkmtData.MAKER_4_SBUKKEN_RT = null;
                        tkmtData.MAKER_4_MBUKKEN_RT = null;
                        tkmtData.MAKER_4_LBUKKEN_RT = null;
                        tkmtData.MAKER_5_NM = string.Empty;
                        tkmtData.MAKER_5_HYOJUN_RT = null;
                        tkmtData.MAKER_5_SBUKKEN_RT = null;
                        tkmtData.MAKER_5_MBUKKEN_RT = null;
                        tkmtData.MAKER_5_LBUKKEN_RT = null;
                        tkmtData.MAKER_6_NM = string.Empty;
                        tkmtData.MAKER_6_HYOJUN_RT = null;
                        tkmtData.MAKER_6_SBUKKEN_RT = null;
                        tkmtData.MAKER_6_MBUKKEN_RT = null;
                        tkmtData.MAKER_6_LBUKKEN_RT = null;
                        tkmtData.MAKER_7_NM = string.Empty;
                        tkmtData.MAKER_7_HYOJUN_RT = null;
                        tkmtData.MAKER_7_SBUKKEN_RT = null;
                        tkmtData.MAKER_7_MBUKKEN_RT = null;
                        tkmtData.MAKER_7_LBUKKEN_RT = null;
                        tkmtData.MAKER_8_NM = string.Empty;
                        tkmtData.MAKER_8_HYOJUN_RT = null;
                        tkmtData.MAKER_8_SBUKKEN_RT = null;
                        tkmtData.MAKER_8_MBUKKEN_RT = null;
                        tkmtData.MAKER_8_LBUKKEN_RT = null;
                        tkmtData.MAKER_9_NM = string.Empty;
                        tkmtData.MAKER_9_HYOJUN_RT = null;
                        tkmtData.MAKER_9_SBUKKEN_RT = null;
                        tkmtData.MAKER_9_MBUKKEN_RT = null;
                        tkmtData.MAKER_9_LBUKKEN_RT = null;
                        tkmtData.MAKER_10_NM = string.Empty;
                        tkmtData.MAKER_10_HYOJUN_RT = null;
                        tkmtData.MAKER_10_SBUKKEN_RT = null;
                        tkmtData.MAKER_10_MBUKKEN_RT = null;
                        tkmtData.MAKER_10_LBUKKEN_RT = null;
                        // Hooks the same change handler that undo and redo reattach, so edits
                        // typed into this row reach teiKakeritsuMaster_PropertyChanged.
                        tkmtData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(teiKakeritsuMaster_PropertyChanged);
                        mstTeiKakeritsuListEdit.Add(tkmtData);
                    }
                    // Returns after the first range, so other selected ranges add no rows in this
                    // case.
                    return;
                }
                else
                {
                    //選択範囲の下段に置換
                    if (rng == sel)
                        (masterSpread as GcSpreadGrid).Select(new GrapeCity.Windows.SpreadGrid.CellRange(rng.Row, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Replace);
                    else
                        (masterSpread as GcSpreadGrid).Select(new GrapeCity.Windows.SpreadGrid.CellRange(rng.Row + 1, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Replace);
                    // The Select call above narrows the selection to one row: the range's own
                    // start row for the first range, and the row after it for any other range. The
                    // new rows go in front of the row now selected, which must be in the edit
                    // list, because IndexOf gives -1 otherwise.
                    int index = mstTeiKakeritsuListEdit.IndexOf((UdtMstTeiKakeritsuB)(masterSpread as GcSpreadGrid).SelectedItem);
                    // Each new row is inserted at the same index, so the rows pile up in front of
                    // the selected row. Example: index 4 with a two-row range puts the new rows at
                    // 4 and 5 and pushes the selected row to 6.
                    for (int r = 0; r < rng.RowCount; r++)
                    {
                        // Same blank defaults as the appended rows above, flagged "I" for insert.
                        UdtMstTeiKakeritsuB tkmtData = new UdtMstTeiKakeritsuB();
                        tkmtData.UPDATE_CD = "I";
                        tkmtData.BUKEN_NO = bukenNo;
                        tkmtData.TEI_KAKERITSU_CD = string.Empty;
                        tkmtData.TEI_KAKERITSU_NM = string.Empty;
                        tkmtData.GENKASHUKEI_NO = null;
                        tkmtData.GENKASHUKEI_NM = string.Empty;
                        tkmtData.GROUP_NO = null;
                        tkmtData.GROUP_NM = string.Empty;
                        tkmtData.HYOJUN_RT = null;
                        tkmtData.SBUKKEN_RT = null;
                        tkmtData.MBUKKEN_RT = null;
                        tkmtData.LBUKKEN_RT = null;
                        tkmtData.DISP_NO = 0;
                        tkmtData.BUNSEKIHYO_NO = null;
                        tkmtData.BUNSEKI_NM = string.Empty;
                        tkmtData.BUNSEKISHUKEI_NO = null;
                        tkmtData.BUNSHU_NM = string.Empty;
                        tkmtData.BUGAKARI_BACKCOLOR_KBN = 1;
                        tkmtData.TEIKA_BACKCOLOR_KBN = 1;
                        tkmtData.MAKER_NM = string.Empty;
                        tkmtData.SONOTA_FLG = false;
                        tkmtData.MAKER_1_NM = string.Empty;
                        tkmtData.MAKER_1_HYOJUN_RT = null;
                        tkmtData.MAKER_1_SBUKKEN_RT = null;
                        tkmtData.MAKER_1_MBUKKEN_RT = null;
                        tkmtData.MAKER_1_LBUKKEN_RT = null;
                        tkmtData.MAKER_2_NM = string.Empty;
                        tkmtData.MAKER_2_HYOJUN_RT = null;
                        tkmtData.MAKER_2_SBUKKEN_RT = null;
                        tkmtData.MAKER_2_MBUKKEN_RT = null;
                        tkmtData.MAKER_2_LBUKKEN_RT = null;
                        tkmtData.MAKER_3_NM = string.Empty;
                        tkmtData.MAKER_3_HYOJUN_RT = null;
                        tkmtData.MAKER_3_SBUKKEN_RT = null;
                        tkmtData.MAKER_3_MBUKKEN_RT = null;
                        tkmtData.MAKER_3_LBUKKEN_RT = null;
                        tkmtData.MAKER_4_NM = string.Empty;
                        tkmtData.MAKER_4_HYOJUN_RT = null;
                        tkmtData.MAKER_4_SBUKKEN_RT = null;
                        tkmtData.MAKER_4_MBUKKEN_RT = null;
                        tkmtData.MAKER_4_LBUKKEN_RT = null;
                        tkmtData.MAKER_5_NM = string.Empty;
                        tkmtData.MAKER_5_HYOJUN_RT = null;
                        tkmtData.MAKER_5_SBUKKEN_RT = null;
                        tkmtData.MAKER_5_MBUKKEN_RT = null;
                        tkmtData.MAKER_5_LBUKKEN_RT = null;
                        tkmtData.MAKER_6_NM = string.Empty;
                        tkmtData.MAKER_6_HYOJUN_RT = null;
                        tkmtData.MAKER_6_SBUKKEN_RT = null;
                        tkmtData.MAKER_6_MBUKKEN_RT = null;
                        tkmtData.MAKER_6_LBUKKEN_RT = null;
                        tkmtData.MAKER_7_NM = string.Empty;
                        tkmtData.MAKER_7_HYOJUN_RT = null;
                        tkmtData.MAKER_7_SBUKKEN_RT = null;
                        tkmtData.MAKER_7_MBUKKEN_RT = null;
                        tkmtData.MAKER_7_LBUKKEN_RT = null;
                        tkmtData.MAKER_8_NM = string.Empty;
                        tkmtData.MAKER_8_HYOJUN_RT = null;
                        tkmtData.MAKER_8_SBUKKEN_RT = null;
                        tkmtData.MAKER_8_MBUKKEN_RT = null;
                        tkmtData.MAKER_8_LBUKKEN_RT = null;
                        tkmtData.MAKER_9_NM = string.Empty;
                        tkmtData.MAKER_9_HYOJUN_RT = null;
                        tkmtData.MAKER_9_SBUKKEN_RT = null;
                        tkmtData.MAKER_9_MBUKKEN_RT = null;
                        tkmtData.MAKER_9_LBUKKEN_RT = null;
                        tkmtData.MAKER_10_NM = string.Empty;
                        tkmtData.MAKER_10_HYOJUN_RT = null;
                        tkmtData.MAKER_10_SBUKKEN_RT = null;
                        tkmtData.MAKER_10_MBUKKEN_RT = null;
                        tkmtData.MAKER_10_LBUKKEN_RT = null;
                        // The handler must be attached here too, or edits in the inserted rows
                        // would not reach teiKakeritsuMaster_PropertyChanged.
                        tkmtData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(teiKakeritsuMaster_PropertyChanged);
                        mstTeiKakeritsuListEdit.Insert(index, tkmtData);
                    }
                }
            }
        }
        #endregion

        #region Undo処理
        /// <summary>
        /// Undoを行う
        /// </summary>
        public override void UndoMasterData()
        {
            // Does nothing when there is no snapshot to go back to.
            if (UndoList.Count > 0)
            {
                // The current list is pushed to the redo stack before it is replaced, so
                // RedoMasterData can bring it back.
                MyRedoPush(mstTeiKakeritsuListEdit);
                // The popped snapshot must be an ObservableCollection of these rows, or the cast
                // throws.
                mstTeiKakeritsuListEdit = (ObservableCollection<UdtMstTeiKakeritsuB>)MyUndoPop();
                // The handler is attached again to every row of the restored list, so later edits
                // still reach teiKakeritsuMaster_PropertyChanged.
                foreach (UdtMstTeiKakeritsuB dr in mstTeiKakeritsuListEdit)
                {
                    dr.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(teiKakeritsuMaster_PropertyChanged);
                }
                // The active cell is saved before rebinding so that the cursor can be put back
                // afterwards.
                var cp = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstTeiKakeritsuListEdit;
                // The saved position is reused only while the grid has more rows than its row
                // index. Example: active row 5, with 3 rows left after undo, moves the cursor to
                // the top-left cell instead.
                if (masterSpread.RowCount > cp.Row)
                {
                    masterSpread.ActiveCellPosition = cp;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the undo stack is empty, both undo controls are disabled. The changed flag
                // is also cleared, unless undoFlg is set.
                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    if (undoFlg == false)
                        updateMasterFlg = false;
                }
            }
        }

        #endregion

        #region Redo処理
        /// <summary>
        /// Redoを行う
        /// </summary>
        public override void RedoMasterData()
        {
            // Does nothing when the redo stack is empty.
            if (RedoList.Count > 0)
            {
                // MakingUndoList runs while mstTeiKakeritsuListEdit still holds the current rows,
                // before the redo snapshot replaces them.
                MakingUndoList();
                mstTeiKakeritsuListEdit = (ObservableCollection<UdtMstTeiKakeritsuB>)MyRedoPop();
                // Rows from the snapshot get the change handler again, as in UndoMasterData.
                foreach (UdtMstTeiKakeritsuB dr in mstTeiKakeritsuListEdit)
                {
                    dr.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(teiKakeritsuMaster_PropertyChanged);
                }
                var cp = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstTeiKakeritsuListEdit;
                // Same cursor rule as undo: keep the saved cell if its row still exists, else go
                // to the top-left cell.
                if (masterSpread.RowCount > cp.Row)
                {
                    masterSpread.ActiveCellPosition = cp;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                // Only the redo controls are disabled when the stack empties; the undo controls
                // are left as they are.
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // A redo always marks the master as changed, unlike undo, which can clear the
                // flag.
                updateMasterFlg = true;
            }
        }
        #endregion

        #region 取込処理

        #endregion

        #region その他
        #endregion

    }
}
