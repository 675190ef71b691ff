/*
 * Undo for the estimate screen, from a saved snapshot. restoreData takes a DObjMitsumoriUndoRedo
 * snapshot and swaps in its tree, calculation objects, the three ShitaMitControl lists and update
 * flags. It then rebuilds the invalid-property marks against the restored rows, redraws the spread
 * and puts the cursor back. Undo commits pending edits, pops a snapshot from mitUndoRedo, restores
 * it and activates a row clamped to the new row count. UndoMeisaiSpread uses the separate
 * meisaiUndoRedo buffer: it steps curIdx back, rebinds spreadMeisho to a deep copy of the stored
 * rows and restyles each row. Both restoring paths call ChangeScreenStateOnHighLoadProc(false)
 * first and (true) in a finally block.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRATEFEN.DataObject;
using Microsoft.VisualBasic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// 内訳データ
        /// </summary>
        public VmUchiwakeCalc UchiwakeData
        {
            // Returns null while MitsumoriCalc is unset, so callers must check for null before
            // reading detail lists through it.
            get
            {
                if (MitsumoriCalc == null)
                {
                    return null;
                }
                else
                {
                    return MitsumoriCalc.UchiwakeCalc;
                }
            }
        }

        /// <summary>
        /// 明細データ
        /// </summary>
        public VmMeisaiCalc MeisaiData
        {
            // Same rule as UchiwakeData: null whenever MitsumoriCalc is null, otherwise the
            // MeisaiCalc held by it, which may itself be null.
            get
            {
                if (MitsumoriCalc == null)
                {
                    return null;
                }
                else
                {
                    return MitsumoriCalc.MeisaiCalc;
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// 親見積　子見積表示
        /// </summary>
        /// <param name="objData"></param>
        private void restoreData(DObjMitsumoriUndoRedo objData)
        {
            // The outer try/finally ensures ChangeScreenStateOnHighLoadProc(true) and the command
            // requery run even if any restoring step throws.
            try
            {
                Win.ChangeScreenStateOnHighLoadProc(false);
                bool uchiwakeTreeFocus = uchiwakeTree.IsKeyboardFocusWithin;
                bool meisaiSpreadFocus = spread.IsKeyboardFocusWithin;
                DObjPosition firstCellPosition = null;
                DObjPosition actRowInfo = null;
                // Only the cursor of the grid used by the current mode is captured: the first
                // selected range of spread in NORMAL, the active cell of shitaSpread in
                // SHITA_MITSUMORI. Other modes capture nothing and so restore no position at the
                // end.
                switch(this.ShoriMode)
                {
                    case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                        firstCellPosition = getFirstSelRange(this.spread);
                        break;
                    case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                        actRowInfo = getActiveCellPosition(this.shitaSpread);
                        break;
                }
                // 内訳一覧描画
                try
                {
                    // ツリービューのフォーカスイベントをOFF
                    uchiwakeTree.SelectedItemChanged -= uchiwakeTree_SelectedItemChanged;

                    // ツリーのデータソースを入れ替える
                    treeData = objData.TreeData;
                    // DataControl receives the same tree list so GetBeshiOyaTreeNode searches the
                    // restored tree for the node matching the snapshot's four number keys. The
                    // selection handler was detached just before, so these changes do not fire
                    // uchiwakeTree_SelectedItemChanged.
                    DataControl.BeshiOyaTreeData = this.treeData;
                    this.CurrentNode = DataControl.GetBeshiOyaTreeNode(objData.CurrentNode.Tree.UCHIWAKE_NO,
                                                                       objData.CurrentNode.Tree.KARI_UCHIWAKE_NO,
                                                                       objData.CurrentNode.Tree.MEISAI_NO,
                                                                       objData.CurrentNode.Tree.KARI_MEISAI_NO);
                    // When the tree pane is not pinned, the tree grid is parked in
                    // unVisibleTreeArea while ItemsSource is replaced. The finally block moves it
                    // back whenever treeContent is left empty, so the grid is not left detached
                    // even if the assignment throws.
                    try
                    {
                        if (!(this.treeContent.IsPinned))
                        {
                            this.treeContent.Content = null;
                            this.unVisibleTreeArea.Content = this.uchiwakeTreeGrid;
                        }
                        // ツリーの表示を更新
                        uchiwakeTree.ItemsSource = this.treeData;
                    }
                    finally
                    {
                        if (this.treeContent.Content == null)
                        {
                            this.unVisibleTreeArea.Content = null;
                            this.treeContent.Content = this.uchiwakeTreeGrid;
                        }
                    }

                    // Requires a non-empty tree and a found CurrentNode, since First() throws on
                    // an empty list and Equals on a null node throws. UndoRedoFlg is set only when
                    // the restored node is not the first tree item.
                    if (!(this.CurrentNode.Equals(this.treeData.First())))
                    {
                        UndoRedoFlg = true;
                    }
                }
                finally
                {
                    // ツリービューのフォーカスイベントをON
                    uchiwakeTree.SelectedItemChanged += uchiwakeTree_SelectedItemChanged;
                }

                // 情報更新
                // 下版見積情報
                OyaMeisaiNo = objData.OyaMeisaiNo;
                OyaKariMeisaiNo = objData.OyaKariMeisaiNo;
                MeisaiKaisoKbn = objData.MeisaiKaisoKbn;

                // 見出し金額情報
                this.bukenKingaku = objData.BukenKingaku;
                // The heading amount is written to both the panel field and MitsumoriCalc so both
                // hold the snapshot value.
                MitsumoriCalc.BukenKingaku = this.bukenKingaku;

                // 内訳計算オブジェクト更新
                // 内訳のみ　または　下版見積以外の状態
                MitsumoriCalc.UchiwakeCalc = objData.UchiwakeData;
                // 明細あり　または　下版見積以外の状態
                MitsumoriCalc.MeisaiCalc = objData.MeisaiData;
                // 下版見積関連
                ShitaMitControl.GyoshaList = objData.GyoshaList;
                // The three ShitaMitControl lists are replaced together from the same snapshot, so
                // they stay consistent with the restored calculation objects.
                ShitaMitControl.GyoshaUchiwakeDetailList = objData.GyoshaUchiwakeDetailList;
                ShitaMitControl.GyoshaMeisaiDetailList = objData.GyoshaMeisaiDetailList;

                // データ更新
                MitsumoriCalc.DataUpdateFlg = objData.MitsumoriCalcDataUpdateFlg;
                // テキスト更新
                MitsumoriCalc.TekiyoUpdateFlg = objData.MitsumoriCalcTekiyoUpdateFlg;
                // The update flags and TekiyoUpdateNoList are taken back from the snapshot, so
                // they describe the restored state rather than the edits being undone.
                MitsumoriCalc.TekiyoUpdateNoList = objData.MitsumoriCalcTekiyoUpdateNoList;
                // 回掛行削除更新
                MitsumoriCalc.KaiDeleteFlg = objData.MitsumoriCalcKaiDeleteFlg;
                // 無効プロパティ設定
                IEnumerable<UdtIOUchiwakeDetail> oyaUchiwakeRowList = null;
                // Row sources for re-linking invalid marks. With UchiwakeCalc present, its parent
                // and own uchiwake lists are searched and meisaiRowList stays null. Otherwise
                // MeisaiCalc's parent uchiwake list and meisai list are used and uchiwakeRowList
                // stays null.
                IEnumerable<UdtIOUchiwakeDetail> uchiwakeRowList = null;
                IEnumerable<UdtIOMeisaiDetail> meisaiRowList = null;
                if (MitsumoriCalc.UchiwakeCalc != null)
                {
                    oyaUchiwakeRowList = MitsumoriCalc.UchiwakeCalc.OyaUchiwakeDetailList;
                    uchiwakeRowList = MitsumoriCalc.UchiwakeCalc.UchiwakeDetailList;
                }
                else
                {
                    oyaUchiwakeRowList = MitsumoriCalc.MeisaiCalc.OyaUchiwakeDetailList;
                    meisaiRowList = MitsumoriCalc.MeisaiCalc.MeisaiDetailList;
                }

                // The marks are rebuilt rather than copied. Each snapshot entry is re-pointed at
                // the row object in the restored lists with equal number keys and MOTO_TEI_KBN, so
                // each mark refers to a row actually held by MitsumoriCalc.
                MitsumoriCalc.InvalidProperties.Clear();
                foreach (var invalid in objData.InvalidProperties)
                {
                    if (invalid.UchiwakeObject != null)
                    {
                        // Parent uchiwake rows are searched first. DefaultIfEmpty(null).First()
                        // yields null instead of throwing when no row matches.
                        var uchiwake = oyaUchiwakeRowList.Where(A => A.UCHIWAKE_NO == invalid.UchiwakeObject.UCHIWAKE_NO
                                                                  && A.KARI_UCHIWAKE_NO == invalid.UchiwakeObject.KARI_UCHIWAKE_NO
                                                                  && A.MOTO_TEI_KBN == invalid.UchiwakeObject.MOTO_TEI_KBN)
                                                        .DefaultIfEmpty(null)
                                                        .First();
                        if (uchiwake == null)
                        {
                            // Falls back to the uchiwake list. If neither list matches, the mark
                            // is still added with a null UchiwakeObject.
                            uchiwake = uchiwakeRowList.Where(A => A.UCHIWAKE_NO == invalid.UchiwakeObject.UCHIWAKE_NO
                                                               && A.KARI_UCHIWAKE_NO == invalid.UchiwakeObject.KARI_UCHIWAKE_NO
                                                               && A.MOTO_TEI_KBN == invalid.UchiwakeObject.MOTO_TEI_KBN)
                                                     .DefaultIfEmpty(null)
                                                     .First();
                        }
                        MitsumoriCalc.InvalidProperties.Add(new DObjInvalidProperty() { UchiwakeObject = uchiwake, PropertyName = invalid.PropertyName });
                    }
                    else
                    {
                        // Entries without an UchiwakeObject are matched on MEISAI_NO,
                        // KARI_MEISAI_NO and MOTO_TEI_KBN against meisaiRowList, which is only
                        // filled in the MeisaiCalc branch.
                        var meisai = meisaiRowList.Where(A => A.MEISAI_NO == invalid.MeisaiObject.MEISAI_NO
                                                           && A.KARI_MEISAI_NO == invalid.MeisaiObject.KARI_MEISAI_NO
                                                           && A.MOTO_TEI_KBN == invalid.MeisaiObject.MOTO_TEI_KBN)
                                                  .DefaultIfEmpty(null)
                                                  .First();
                        MitsumoriCalc.InvalidProperties.Add(new DObjInvalidProperty() { MeisaiObject = meisai, PropertyName = invalid.PropertyName });
                    }
                }

                // The spread is redrawn from the restored objects before the saved cursor is
                // applied, so the position refers to the new rows.
                RefreshSpread();
                switch (ShoriMode)
                {
                    // 一覧表示を更新
                    case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                        if (firstCellPosition != null)
                        {
                            setCellRangePosition(spread, new[] { firstCellPosition });
                        }
                        break;
                    case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                        if (actRowInfo != null)
                        {
                            setActiveCellPosition(shitaSpread, actRowInfo);
                        }
                        break;
                }
            }
            finally
            {
                // InvalidateRequerySuggested makes WPF re-evaluate command CanExecute, so enabled
                // states such as undo and redo reflect the restored data.
                Win.ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// CTRL+Z実行
        /// </summary>
        public void Undo()
        {
            //最後のセルをちゃんとバインディングしないと
            //バインディングする前の状態に戻すと同時にリスト数を超えて削除行のデータ数を取るような処理をしてしまう
            this.spread.EditCommands.CommitCellEdit.Execute(null);
            // 行編集コミット
            this.spread.EditCommands.CommitRowEdit.Execute(null);
            // Edits are committed before the snapshot is popped, so the popped state is applied on
            // top of fully bound rows.
            FixHeaderControl();

            // UndoRedoの中身を取り出す
            DObjMitsumoriUndoRedo objData = mitUndoRedo.UndoPop<DObjMitsumoriUndoRedo>();

            // 見積情報設定
            restoreData(objData);
            //内訳数量・見積数量、金額、自動フラグを非表示の列を除き先頭の見えている列を取得
            int colIdx = 0;

            // Picks the first visible column. colIdx stays 0 if no column is visible.
            foreach (Column column in spread.Columns)
            {
                if (column.IsVisible)
                {
                    colIdx = column.Index;
                    break;
                }
            }
            //貼り付け直後の処理が、undoした片方の先頭行のみアクティブにすることが目的なのに、無駄な削除を後始末として処理するから、アクティブにした行が範囲外となるので、その対策
            int totalRowCount = objData.lastRowIdx;
            for (; totalRowCount >= spread.RowCount; totalRowCount--)
                ;


            if (totalRowCount >= 0)
            {
                //片方の先頭セルのアクティブにする
                spread.ActiveCellPosition = new CellPosition(totalRowCount, colIdx);
                // Scrolls so the activated cell is visible, nearest vertically and aligned left.
                spread.ShowCell(totalRowCount, colIdx,
                   VerticalPosition.Nearest, HorizontalPosition.Left);
            }

            //内訳のサムネイル変更
            Win.setTaniBikoHeaderFontWeight();
        }

        /// <summary>
        /// CTRL+Z実行 明細のみ
        /// </summary>
        public void UndoMeisaiSpread()
        {
            // Any exception from the body is caught by the outer catch and ignored, leaving the
            // grid as far as it got. The finally block always restores the screen state and
            // requeries commands.
            try
            {
                Win.ChangeScreenStateOnHighLoadProc(false);

                switchFilterAction(false);
                bool countFlg = false;
                // The current active cell is stored as the default target. rowIdx is overwritten
                // below if a row matching the undone step is found.
                meisaiUndoRedo.colIdx = spreadMeisho.ActiveCell.Position.Column;
                meisaiUndoRedo.rowIdx = spreadMeisho.ActiveCell.Position.Row;
                //アクティブセルの位置を変えるためのフラグ
                meisaiUndoRedo.isUndoFlg = true;
                int rowIndex, colIndex;
                // Undo only proceeds while curIdx > 0. The cell position is read at the current
                // index, then curIdx is decremented and rows are loaded from the new index. For
                // example, with curIdx 3 the position comes from CellPositionList[3] and the rows
                // from meisaiSpreadUndoRedo[2].
                if (meisaiUndoRedo.curIdx > 0)
                {
                    var cellPosition = meisaiUndoRedo.CellPositionList[meisaiUndoRedo.curIdx];
                    colIndex = cellPosition.ColumnIndex;
                    rowIndex = meisaiUndoRedo.CellPositionList[meisaiUndoRedo.curIdx].RowIndex;
                    //Undo操作がスプレッドシートが空なっていることやスプレッドシートのアイテムが0で初回入力後でもUndo操作をしてしまうと保持してるcurIdxから1引いて、「-1」となってしまって処理しない様にする
                    meisaiUndoRedo.curIdx--;
                    // DeepCopy keeps edits in the newly bound list from changing the stored buffer
                    // entry, so the same entry can be restored again later.
                    meisaiUndoRedo.spreadMeisaiDb = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(meisaiUndoRedo.meisaiSpreadUndoRedo[meisaiUndoRedo.curIdx]);
                    spreadMeisho.ItemsSource = meisaiUndoRedo.spreadMeisaiDb;
                    meisaiUndoRedo.deleteMeisaiAllList = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(meisaiUndoRedo.meisaiSpreadDeleteUndoRedo[meisaiUndoRedo.curIdx]);
                    // The weight totals are shown from the same buffer index as the rows.
                    dispTotalKgList(meisaiUndoRedo.TotalKgList[meisaiUndoRedo.curIdx]);
                    // When sorting is on, sortMeisaiSpread handles the redraw. Otherwise each row
                    // is restyled here, which assumes spreadMeisaiDb items and spread rows share
                    // order and count.
                    if (isMeisaiSortOn)
                    {
                        sortMeisaiSpread(false);
                    }
                    else
                    {
                        Brush brush = null;
                        int rowCount = 0;
                        foreach (var undoRedoMeisai in meisaiUndoRedo.spreadMeisaiDb)
                        {
                            if (countFlg == false)
                            {
                                // meisaiNoList[curIdx + 1] identifies the step being undone. A
                                // positive value is compared with the retsuMeisaiNo cell, a
                                // negative one with the retsuBukenNo cell, and zero matches
                                // nothing. countFlg keeps the first matching row.
                                if (meisaiUndoRedo.meisaiNoList[meisaiUndoRedo.curIdx + 1] > 0)
                                {
                                    if (spreadMeisho.Cells[rowCount, retsuMeisaiNo.Index].Value != null && meisaiUndoRedo.meisaiNoList[meisaiUndoRedo.curIdx + 1] == long.Parse(spreadMeisho.Cells[rowCount, retsuMeisaiNo.Index].Value.ToString()))
                                    {
                                        meisaiUndoRedo.rowIdx = rowCount;
                                        countFlg = true;
                                    }
                                }
                                else if (meisaiUndoRedo.meisaiNoList[meisaiUndoRedo.curIdx + 1] < 0)
                                {
                                    if (spreadMeisho.Cells[rowCount, retsuBukenNo.Index].Value != null && meisaiUndoRedo.meisaiNoList[meisaiUndoRedo.curIdx + 1] == long.Parse(spreadMeisho.Cells[rowCount, retsuBukenNo.Index].Value.ToString()))
                                    {
                                        meisaiUndoRedo.rowIdx = rowCount;
                                        countFlg = true;
                                    }
                                }
                            }


                            //折り畳み消し
                            if (undoRedoMeisai.FILTER_HIDDEN_FLG == true)
                            {
                                // Visibility follows FILTER_HIDDEN_FLG as written: true shows the
                                // row, false hides it.
                                spreadMeisho.Rows[rowCount].IsVisible = true;
                            }
                            else
                            {
                                spreadMeisho.Rows[rowCount].IsVisible = false;
                            }
                            //行の高さ変更
                            RowHeightAdjustMeisai(rowCount);
                            initialMitsumoriKakusuMeisaiColorRow(rowCount, undoRedoMeisai.HAIJO_FLG_0, undoRedoMeisai.MEISAI_ZOKUSEI_KBN);

                            // Each colour field that is non-null is turned into a brush by
                            // getCommentBrush and set on its column. A null field leaves that
                            // cell's background as it is.
                            if (undoRedoMeisai.MEISAI_COMMENT_COLOR != null)
                            {
                                //ブラシ作成
                                brush = getCommentBrush(undoRedoMeisai.MEISAI_COMMENT_COLOR, null);
                                //色設定
                                spreadMeisho.Cells[rowCount, retsuMeisaiComment.Index].Background = brush;
                            }
                            //単行のブラシ
                            if (undoRedoMeisai.MEISAI_COMMENT_COLOR_2 != null)
                            {
                                //ブラシ作成
                                brush = getCommentBrush(undoRedoMeisai.MEISAI_COMMENT_COLOR_2, null);
                                //色設定
                                spreadMeisho.Cells[rowCount, retsuMeisaiComment2.Index].Background = brush;
                            }
                            // The teika colour is applied to the retsuTeikaKgDisp column.
                            if (undoRedoMeisai.MEI_TEIKA_COLOR != null)
                            {
                                //ブラシ作成
                                brush = getCommentBrush(undoRedoMeisai.MEI_TEIKA_COLOR, null);
                                spreadMeisho.Cells[rowCount, retsuTeikaKgDisp.Index].Background = brush;
                            }
                            //品名摘要定価
                            if (undoRedoMeisai.MEI_MEISHO_COLOR_0 != null)
                            {
                                //ブラシ作成
                                brush = getCommentBrush(undoRedoMeisai.MEI_MEISHO_COLOR_0, null);
                                //色設定
                                spreadMeisho.Cells[rowCount, retsuMeisaiNm0.Index].Background = brush;
                            }
                            if (undoRedoMeisai.MEI_MEISHO_COLOR_1 != null)
                            {
                                //ブラシ作成
                                brush = getCommentBrush(undoRedoMeisai.MEI_MEISHO_COLOR_1, null);
                                //色設定
                                spreadMeisho.Cells[rowCount, retsuMeisaiNm1.Index].Background = brush;
                            }
                            if (undoRedoMeisai.MEI_TEKIYO_COLOR_0 != null)
                            {
                                //ブラシ作成
                                brush = getCommentBrush(undoRedoMeisai.MEI_TEKIYO_COLOR_0, null);
                                //色設定
                                spreadMeisho.Cells[rowCount, retsuTekiyoNm0.Index].Background = brush;
                            }
                            if (undoRedoMeisai.MEI_TEKIYO_COLOR_1 != null)
                            {
                                //ブラシ作成
                                brush = getCommentBrush(undoRedoMeisai.MEI_TEKIYO_COLOR_1, null);
                                //色設定
                                spreadMeisho.Cells[rowCount, retsuTeikyoNm1.Index].Background = brush;
                            }

                            //数量単位の処理追加
                            if (undoRedoMeisai.MEI_SURYO_COLOR_0 != null)
                            {
                                //ブラシ作成
                                brush = getCommentBrush(undoRedoMeisai.MEI_SURYO_COLOR_0, null);
                                //色設定
                                spreadMeisho.Cells[rowCount, retsuMeisaiSu0Disp.Index].Background = brush;
                            }
                            if (undoRedoMeisai.MEI_SURYO_COLOR_1 != null)
                            {
                                brush = getCommentBrush(undoRedoMeisai.MEI_SURYO_COLOR_1, null);
                                //色設定
                                spreadMeisho.Cells[rowCount, retsuMeisaiSu1Disp.Index].Background = brush;
                            }

                            //複合単価の入力可能状態を設定
                            SetCellSpreadMeisho(rowCount);
                            //見出しセル等の変更
                            changeCellType(rowCount, undoRedoMeisai);
                            // rowCount is the spread row index paired with the current item,
                            // advanced once per item.
                            rowCount++;
                        }
                    }
                    setFilterImage();

                    //明細番と見出し番が０なら次のLine上でアクティブのままUpdateフラグが2でもない
                    if (meisaiUndoRedo.curIdx == 0 && meisaiUndoRedo.UpdateFlg != 2 && !(meisaiUndoRedo.IsOperatedOverMaxBuffer))
                    {
                        //Undoによってスプレッドの増減がおこなった場合のUpdateを0以外にしているので、初回入力のみになったら
                        //UndoするとフラグがあるのでUndoと同じことになるので、ここでもUpdateフラグを書き換えておく
                        meisaiUndoRedo.UpdateFlg = 0;
                    }


                    // Clamps rowIdx below the row count. For example, 8 with 5 rows becomes 4, and
                    // with no rows it ends at -1.
                    while (meisaiUndoRedo.rowIdx >= spreadMeisho.RowCount)
                        meisaiUndoRedo.rowIdx--;

                    // Activation uses rowIndex from CellPositionList and column 0, not the clamped
                    // rowIdx. The catch below ignores the out-of-range case.
                    try
                    {
                        // Scrolls only when the saved cell is not already in view.
                        if (!spreadMeisho.IsCellInView(rowIndex, colIndex))
                        {
                            spreadMeisho.ShowCell(rowIndex, 0, VerticalPosition.Nearest, HorizontalPosition.Left);
                        }
                        spreadMeisho.ActiveCellPosition = new CellPosition(rowIndex, 0);
                    }

                    catch (Exception ex)
                    {
                        //明細が１行しかない状態からのUndoで範囲外行だった時に例外が発生する。
                    }
                }
                // Reached only when no exception escapes the body, including the case where curIdx
                // was 0.
                meisaiUndoRedo.isUndoFlg = false;
                //フィルター画像設定
                setFilterImage();
            }
            catch (Exception meisaiex)
            {
                //Undo操作で、描画用リストの数と、メモリースタック上のリストの数が異なった場合にはそのような時はフォーカスの位置を移動しない様にして、
                //その部分は探さないで処理を終了してしまう
            }
            finally
            {
                // Runs on every path, so the screen leaves the high-load state even after a caught
                // exception.
                Win.ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();
            }
        }
        #endregion
    }
}
